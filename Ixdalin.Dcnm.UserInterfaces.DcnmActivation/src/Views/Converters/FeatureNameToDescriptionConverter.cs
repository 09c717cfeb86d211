/*
 * Maps a feature name to a localized description for display, looking up a resource string whose
 * key is "Description_" followed by the name with its dashes removed. Names with the "TRD-CSOFT-"
 * prefix keep only their first three dash-separated parts in the key, and any remaining text fills
 * a "{0}" placeholder in the found description. A missing or blank name, or a key with no
 * resource, yields an empty string.
 */
using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Properties;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Views.Converters
{
    /// <summary>
    /// Feature name to description converter
    /// </summary>
    [ValueConversion(typeof(string), typeof(string))]
    public class FeatureNameToDescriptionConverter : IValueConverter
    {
        /// <summary>
        /// Converts product name to description that is shown in UI, Description is gathered from resource files (Language dependent)
        /// </summary>
        /// <param name="value"></param>
        /// <param name="targetType"></param>
        /// <param name="parameter"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var name = value as string;
            // Null, non-string or whitespace-only input skips every lookup and returns an empty
            // string.
            if (!string.IsNullOrWhiteSpace(name))
            {
                if (name.StartsWith("TRD-CSOFT-"))
                {
                    var description = string.Empty;
                    // The limit of 4 keeps any later dashes inside the last field, so
                    // "TRD-CSOFT-A-B-C" gives "TRD", "CSOFT", "A" and "B-C".
                    string[] fields = name.Split(new[] { '-' }, 4);
                    if (fields.Length == 3)
                    {
                        // With exactly three parts, as in "TRD-CSOFT-A", the key is
                        // "Description_TRDCSOFTA".
                        var key = "Description_" + string.Join(string.Empty, fields, 0, 3);
                        description = Resources.ResourceManager.GetString(key, Resources.Culture) ?? string.Empty;
                    }
                    else if (fields.Length == 4)
                    {
                        var key = "Description_" + string.Join(string.Empty, fields, 0, 3);
                        // The lookup uses Resources.Culture rather than the converter's culture
                        // argument, and a missing key becomes an empty string.
                        description = Resources.ResourceManager.GetString(key, Resources.Culture) ?? string.Empty;
                        if (description.Contains("{0}"))
                        {
                            // Continuing the example, a description of "Extra {0}" becomes "Extra
                            // B-C".
                            description = description.Replace("{0}", fields[3]);
                        }
                    }
                    return description ?? string.Empty;
                }
                else
                {
                    // Names without the prefix drop every dash, so "AB-CD" looks up
                    // "Description_ABCD".
                    var key = "Description_" + name.Replace("-", string.Empty);
                    return Resources.ResourceManager.GetString(key, Resources.Culture) ?? string.Empty;
                }
            }
            else
                return string.Empty;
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
            // Only one-way bindings can use this converter, because writing a value back throws.
            throw new NotImplementedException();
        }
    }
}
