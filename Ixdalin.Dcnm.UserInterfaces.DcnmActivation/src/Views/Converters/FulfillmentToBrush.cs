using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Model;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Views.Converters
{
    /// <summary>
    /// Fulfillment to Brush converter
    /// </summary>
    [ValueConversion(typeof(FulfillmentEntry), typeof(Brush))]
    public class FulfillmentToBrush : IValueConverter
    {
        /// <summary>
        /// Convert fulfillment object to Brush object depending on trust, availabilty and expiration of fulfillment
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var fulfillment = value as FulfillmentEntry;
            // Null or non-fulfillment values also get black.
            Brush brushObject = Brushes.Black;
            if (fulfillment != null)
            {
                // Checks run in priority order: untrusted wins over returned, and returned wins
                // over expired.
                if (!fulfillment.FullyTrusted)
                {
                    brushObject = new SolidColorBrush(Color.FromRgb(245, 130, 32));
                }
                else if (!fulfillment.Enabled)
                {
                    brushObject = new SolidColorBrush(Color.FromRgb(64, 69, 69));
                }
                else if (!fulfillment.ExpirationDate.Equals("-"))
                {
                    DateTime expirationDate;
                    // Dates are parsed with US culture whatever the UI language is, so
                    // "03/04/2025" means March 4. An unparsable date leaves the entry black
                    // instead of throwing.
                    if (DateTime.TryParse(fulfillment.ExpirationDate, new CultureInfo("en-US"), DateTimeStyles.None, out expirationDate))
                    {
                        // Compared against local time, so an entry turns grey from the moment its
                        // date-time has passed.
                        if (expirationDate < DateTime.Now)
                        {
                            brushObject = new SolidColorBrush(Color.FromRgb(64, 69, 69));
                        }
                    }
                }
            }
            return brushObject;
        }

        /// <summary>
        /// Not implemented
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
