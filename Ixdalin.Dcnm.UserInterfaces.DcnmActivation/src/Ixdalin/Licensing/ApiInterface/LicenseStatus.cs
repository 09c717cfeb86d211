/*
 * Result codes carried by a license server reply, serialized by name, so renaming a member changes
 * the JSON text. Only Success is treated as success; RestApiAdapter turns the others into log
 * messages.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Ixdalin.Licensing.ApiInterface
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum LicenseStatus
    {
        Success,
        IncorrectProtocolVersion,
        AuthenticationFailed,
        NoTechnicianRights,
        NoAccessToLicense,
        NoPrivilegeToReturnLicense,
        NoPrivilegeToRepairLicense,
        RequestXMLTampered,
        ActivationIdNotDeployed,
        FulfillmentCannotBeRepaired,
        ActivationIdExpired,
        FulfillmentDoesNotBelongToSystem,
        ActivationIdAlreadyDeployed,
        InactiveFulfillment,
        UnknownError
    }
}
