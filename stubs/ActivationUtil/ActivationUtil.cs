// Stand-in for the native licensing engine (ActivationUtil), whose trusted storage lives on the
// licence server machine and which can't be had here. It has only the members ActivationInterface
// calls. It stands for part of a licence server, so it never grants a licence: licences reach the
// trusted storage only from the licence server, and there is none here.
using System.Collections.Generic;
using System.Xml.Linq;

namespace Ixdalin.Security.UserManagementService.Licensing
{
    public class ActivationUtil
    {
        private readonly string m_logFileName;

        public ActivationUtil(string logFileName)
        {
            m_logFileName = logFileName;
        }

        /// <summary>
        /// Nothing to set up: the log file name is all the stand-in keeps.
        /// </summary>
        public void InitializeActivationLibrary()
        {
        }

        public void TerminateActivationLibrary()
        {
        }

        /// <summary>
        /// The trusted storage holds no fulfillment, so none is added.
        /// </summary>
        public bool GetFulfillmentRecords(IList<FulfillmentInfo> fulfillments)
        {
            return true;
        }

        /// <summary>
        /// Offline, writes the activation request to the given file: each activation id and each
        /// property with its value. Online there is no licence server to reach.
        /// </summary>
        public ActivationError DoActivation(IList<string> activationIds, IDictionary<string, string> dictionary, bool online,
                                            string offlineRequestXmlFileName, CommunicationSettings theCommunicationSettings)
        {
            if (online || string.IsNullOrEmpty(offlineRequestXmlFileName))
            {
                return new ActivationError(false, OnlineProgressStatus.ATTEMPTING_TO_CONNECT);
            }

            var request = new XElement("ActivationRequest");
            foreach (string activationId in activationIds)
            {
                request.Add(new XElement("ActivationId", activationId));
            }
            foreach (KeyValuePair<string, string> property in dictionary)
            {
                request.Add(new XElement("Property", new XAttribute("name", property.Key), property.Value));
            }
            request.Save(offlineRequestXmlFileName);
            return new ActivationError(true, OnlineProgressStatus.INITIAL);
        }

        /// <summary>
        /// There is no fulfillment to return.
        /// </summary>
        public ActivationError DoReturnAll(bool online, string offlineRequestXmlFileName, CommunicationSettings theCommunicationSettings)
        {
            return new ActivationError(false, OnlineProgressStatus.INITIAL);
        }

        public ActivationError DoReturn(IList<string> fulfillmentIds, bool online, string offlineRequestXmlFileName,
                                        CommunicationSettings theCommunicationSettings)
        {
            return new ActivationError(false, OnlineProgressStatus.INITIAL);
        }

        /// <summary>
        /// There is no fulfillment to repair.
        /// </summary>
        public ActivationError DoRepairAll(bool online, string offlineRequestXmlFileName, CommunicationSettings theCommunicationSettings)
        {
            return new ActivationError(false, OnlineProgressStatus.INITIAL);
        }

        /// <summary>
        /// Refuses every response: it holds no key to check one, and no licence server can issue
        /// one here.
        /// </summary>
        public bool ProcessResponse(string responseXmlFileName)
        {
            return false;
        }
    }
}
