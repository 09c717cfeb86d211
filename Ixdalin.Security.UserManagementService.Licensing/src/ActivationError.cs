/*
 * Holds the outcome of a licensing operation: a success flag and a progress status, fixed at
 * construction and read back through two getters.
 */
namespace Ixdalin.Security.UserManagementService.Licensing
{
    public class ActivationError
    {
        private bool m_success;

        private OnlineProgressStatus m_onlineProgressStatus;

        /// <summary>
        /// ActivationInterface builds one with INITIAL status when required input lists are null.
        /// </summary>
        public ActivationError(bool success, OnlineProgressStatus onlineProgressStatus)
        {
            m_success = success;
            m_onlineProgressStatus = onlineProgressStatus;
        }

        public bool getSuccess()
        {
            return m_success;
        }
        public OnlineProgressStatus getOnlineProgressStatus()
        {
            return m_onlineProgressStatus;
        }
    }
}
