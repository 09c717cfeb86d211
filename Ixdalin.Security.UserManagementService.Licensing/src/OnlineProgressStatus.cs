/*
 * Marks how far an online licensing exchange got; each ActivationError result carries one.
 */
namespace Ixdalin.Security.UserManagementService.Licensing
{
    public enum OnlineProgressStatus
    {
        INITIAL = 0,
        ATTEMPTING_TO_CONNECT,
        CONNECTION_ESTABLISHED,
        REQUEST_SENT,
        RESPONSE_RECEIVED
    }
}
