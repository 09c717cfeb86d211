/*
 * Defines a disposable contract for license activation work: listing fulfillment records,
 * activating, returning, repairing, and processing a response file. Activate, return and repair
 * calls each take an online flag, an offline request XML file name and communication settings, and
 * report an ActivationError.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Ixdalin.Security.UserManagementService.Licensing
{
    public interface IActivationInterface : IDisposable
    {
        /// <summary>
        /// The U1 attribute marshals the bool result across interop as a single byte; the caller
        /// supplies the list.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetFulfillmentRecords(IList<FulfillmentInfo> fulfillments);

        ActivationError DoActivation
        (
            IList<string> activationIds,
            IDictionary<string, string> dictionary,
            [MarshalAs(UnmanagedType.U1)] bool online, 
            string offlineRequestXmlFileName,
            CommunicationSettings theCommunicationSettings
        );
        
        ActivationError DoReturnAll
        (
            [MarshalAs(UnmanagedType.U1)] bool online, 
            string offlineRequestXmlFileName,
            CommunicationSettings theCommunicationSettings
        );

        ActivationError DoReturn
        (
            IList<string> fulfillmentIds,
            [MarshalAs(UnmanagedType.U1)] bool online, 
            string offlineRequestXmlFileName,
            CommunicationSettings theCommunicationSettings
        );

        ActivationError DoRepairAll
        (
            [MarshalAs(UnmanagedType.U1)] bool online, 
            string offlineRequestXmlFileName,
            CommunicationSettings theCommunicationSettings
        );

        /// <summary>
        /// As with GetFulfillmentRecords, the result crosses interop as a one-byte boolean.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ProcessResponse
        (
            string responseXmlFileName
        );
    }
}
