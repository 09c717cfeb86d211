/*
 * Picks a localized tooltip explaining why a fulfillment entry is shown as unusable. Checks run in
 * priority order: an entry that is not fully trusted, then one that is not enabled, then one whose
 * expiration date has passed. An entry that passes all three checks, a null value or a
 * non-FulfillmentEntry value gets a null tooltip, so no text is shown.
 */
using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Model;
using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Properties;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Views.Converters
{
    /// <summary>
    /// Fulfillment to Tooltip converter
    /// </summary>
    [ValueConversion(typeof(FulfillmentEntry), typeof(string))]
    public class FulfillmentToTooltipConverter : IValueConverter
    {
        /// <summary>
        /// Converts a fulfillmnet depending on status to tooltip message
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            FulfillmentEntry fulfillment = value as FulfillmentEntry;
            string tooltip = null;
            // Casting with "as" turns any other input type into null, which leads to no tooltip.
            if (fulfillment != null)
            {
                if (!fulfillment.FullyTrusted)
                {
                    tooltip = Resources.TooltipFulfillmentNotTrusted;
                }
                else if (!fulfillment.Enabled)
                {
                    tooltip = Resources.TooltipFulfillmentReturned;
                }
                else if (!fulfillment.ExpirationDate.Equals("-"))
                {
                    DateTime expirationDate;
                    // The date is parsed with en-US rules, which read it month first. Text that
                    // does not parse leaves the tooltip null.
                    if (DateTime.TryParse(fulfillment.ExpirationDate, new CultureInfo("en-US"), DateTimeStyles.None, out expirationDate))
                    {
                        // A date without a time parses as midnight, so the entry counts as expired
                        // from the start of that day in local time.
                        if (expirationDate < DateTime.Now)
                        {
                            tooltip = Resources.TooltipFulfillmentExpired;
                        }
                    }
                }
            }
            // Null means no tooltip.
            return tooltip;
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
