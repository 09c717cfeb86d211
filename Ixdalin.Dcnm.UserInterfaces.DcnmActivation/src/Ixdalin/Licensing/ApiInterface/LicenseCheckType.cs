/*
 * Lists two kinds of license IDs; Newtonsoft writes them to JSON as member names rather than
 * numbers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Ixdalin.Licensing.ApiInterface
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum LicenseCheckType
    {
        ActivationIds,
        FulfillmentIds
    }
}
