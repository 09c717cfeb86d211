using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixdalin.Security.UserManagementService.Licensing
{
    /// <summary>
    /// Every call is forwarded to a single ActivationUtil that is created in the constructor and
    /// torn down in Dispose.
    /// </summary>
    public class ActivationInterface : IActivationInterface
    {
        private object m_impl;

        public ActivationInterface(string logFileName)
        {
            // must be defined as "object" for .Net 3.0 and .NET 3.5 compilations
            // avoid compile error in .Net 3.0 or .Net 3.5
            var activationUtil = new ActivationUtil(logFileName);
            // Stored before initialization, so the engine object is already in place for Dispose
            // if InitializeActivationLibrary throws.
            m_impl = activationUtil;
            activationUtil.InitializeActivationLibrary();
        }

        /// <summary>
        /// Populates the provided fulfillments object with current access and features information.
        /// </summary>
        /// <param name="fulfillments">may not be null</param>
        /// <returns>True if no error</returns>
        public virtual bool GetFulfillmentRecords(IList<FulfillmentInfo> fulfillments)
        {
            // A null list returns false without ever reaching the engine; an empty list is passed
            // through and filled in.
            return fulfillments == null ? false : ((ActivationUtil)m_impl).GetFulfillmentRecords(fulfillments);
        }

        /// <summary>
        /// Starts the activation process.
        /// </summary>
        /// <param name="activationIds">An array of activation ID</param>
        /// <param name="dictionary">Dictionary of properties</param>
        /// <param name="online">whether to do online activation or not</param>
        /// <param name="offlineRequestXmlFileName">the offline request file path, only used into offline mode</param>
        /// <returns>An ActivationError object that contains whether activation was successful and an appropriate progress indicator</returns>
        public virtual ActivationError DoActivation(IList<string> activationIds, IDictionary<string,string> dictionary, bool online, string offlineRequestXmlFileName,
                                            CommunicationSettings theCommunicationSettings)
        {
            // A null ID list or a null dictionary is reported as a failure with status INITIAL, so
            // no request is sent at all.
            return activationIds == null || dictionary == null
                ? new ActivationError(false, OnlineProgressStatus.INITIAL)
                : ((ActivationUtil) m_impl).DoActivation(activationIds, dictionary, online, offlineRequestXmlFileName,
                                                         theCommunicationSettings);
        }

        /// <summary>
        /// Return all fulfillments.
        /// </summary>
        /// <returns>An ActivationError object that contains whether returning was successful and an appropriate progress indicator</returns>
        public virtual ActivationError DoReturnAll(bool online, string offlineRequestXmlFileName, CommunicationSettings theCommunicationSettings)
        {
            return ((ActivationUtil)m_impl).DoReturnAll(online, offlineRequestXmlFileName, theCommunicationSettings);
        }

        /// <summary>
        /// Return specific fulfillment.
        /// </summary>
        public virtual ActivationError DoReturn(IList<string> fulfillmentIds, bool online, string offlineRequestXmlFileName,
                                        CommunicationSettings theCommunicationSettings )
        {
            // A null ID list counts as success, because there is nothing to return; it is not
            // treated as an error the way DoActivation treats null input.
            return fulfillmentIds == null
                ? new ActivationError(true, OnlineProgressStatus.INITIAL)
                : ((ActivationUtil)m_impl).DoReturn(fulfillmentIds, online, offlineRequestXmlFileName, theCommunicationSettings);
        }

        /// <summary>
        /// Re-Activate protected features again. This operation is used to repair feature set from license server. 
        /// </summary>
        /// <param name="offlineRequestXmlFileName">indicates the xml file name of offline request.</param>
        /// <returns>An ActivationError object that contains whether returning was successful and an appropriate progress indicator</returns>
        public virtual ActivationError DoRepairAll(bool online, string offlineRequestXmlFileName,
                                           CommunicationSettings theCommunicationSettings)
        {
            return ((ActivationUtil)m_impl).DoRepairAll(online, offlineRequestXmlFileName, theCommunicationSettings);
        }

        /// <summary>
        /// Processes response.
        /// </summary>
        /// <param name="responseXmlFileName">the xml file to be processed.</param>
        public virtual bool ProcessResponse(string responseXmlFileName)
        {
            return ((ActivationUtil)m_impl).ProcessResponse(responseXmlFileName);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The engine is only terminated on an explicit Dispose. The class declares no
                // finalizer, so an object that is never disposed leaves the engine running.
                Terminate();
            }
        }

        /// <summary>
        /// Termination runs before the IDisposable check, so the engine is shut down whether or not
        /// the wrapped object is disposable.
        /// </summary>
        private void Terminate()
        {
            ((ActivationUtil)m_impl).TerminateActivationLibrary();
            IDisposable disposable = m_impl as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization is harmless here, since there is no finalizer, but it keeps
            // the standard dispose pattern intact for subclasses that override Dispose(bool).
            GC.SuppressFinalize(this);
        }
    }
}
