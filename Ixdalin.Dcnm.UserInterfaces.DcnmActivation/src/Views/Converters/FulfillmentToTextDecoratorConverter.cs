using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Model;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Views.Converters
{
    /// <summary>
    /// Fulfillment to TextDecorator convert. Adds a strikethrough in UI to entries that are inactive or expired
    /// </summary>
    [ValueConversion(typeof(FulfillmentEntry), typeof(TextDecorationCollection))]
    public class FulfillmentToTextDecoratorConverter : IValueConverter
    {
        /// <summary>
        /// Convert fulfillment oject to TextDecorationCollection. Converted when an entry is inactive or expired
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var fulfillment = value as FulfillmentEntry;
            if (fulfillment != null)
            {
                // Unlike the brush and tooltip converters, trust is not checked here, so an
                // untrusted entry is struck through only when it is disabled or expired.
                if (!fulfillment.Enabled)
                {
                    return TextDecorations.Strikethrough;
                }
                else if (!fulfillment.ExpirationDate.Equals("-"))
                {
                    DateTime expirationDate;
                    // US-culture parsing matches the other fulfillment converters; a date that
                    // fails to parse is treated as not expired.
                    if (DateTime.TryParse(fulfillment.ExpirationDate, new CultureInfo("en-US"), DateTimeStyles.None, out expirationDate))
                    {
                        if (expirationDate < DateTime.Now)
                        {
                            return TextDecorations.Strikethrough;
                        }
                    }
                }
            }
            // Null leaves the text undecorated.
            return null;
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
