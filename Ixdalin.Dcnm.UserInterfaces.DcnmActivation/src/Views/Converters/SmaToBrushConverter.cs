/*
 * Chooses a foreground brush from two bound values: a flag and an expiration date. A false flag
 * gives dark red; otherwise a date parsed with en-US rules that lies before the current local time
 * gives orange. All other cases give black.
 */
using System;
using System.Windows.Media;
using System.Windows.Data;
using System.Globalization;

namespace Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Views.Converters
{
    /// <summary>
    /// Convert Boolean to Brush converter for UI. Boolean indicates wehether the entry has subscription or not.
    /// </summary>
    [ValueConversion(typeof(bool), typeof(System.Windows.Media.Brush))]
    public class SmaToBrushConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            System.Windows.Media.Brush brushObject = Brushes.Black;
            // When fewer than two values are bound, the default black brush is returned.
            if (values.Length >= 2)
            {
                // A null flag is not treated as false; it falls through to the date check.
                if (values[0] != null && !(bool)values[0])
                {
                    brushObject = new SolidColorBrush(Color.FromRgb(176, 21, 26));
                }
                else if (values[1] != null)
                {
                    DateTime expirationDate;
                    // The second value is parsed from its ToString text, so a string or a DateTime
                    // both work. Unparseable text keeps the brush black.
                    if (DateTime.TryParse(values[1].ToString(), new CultureInfo("en-US"), DateTimeStyles.None, out expirationDate))
                    {
                        if (expirationDate < DateTime.Now)
                        {
                            brushObject = new SolidColorBrush(Color.FromRgb(245, 130, 32));
                        }
                    }
                }
            }
            return brushObject;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            // Only one-way multi-bindings can use this converter, because writing a value back
            // throws.
            throw new NotImplementedException();
        }
    }
}
