/*
 * Wraps an IActivationInterface so callers reach the activation library through one object with
 * fixed settings. The constructor prepares a log file under the common application data folder, in
 * a company, product and version subfolder, and grants the built-in Users group read and write
 * access to it. The library instance is created lazily on first use with that log path, unless one
 * was attached beforehand. Every later call, Dispose included, goes to that same instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using Ixdalin.Security.UserManagementService.Licensing;
using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Properties;

namespace Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Model
{
    public class ActivationLibraryAdapter
    {
        /// <summary>
        /// The path is built from assembly attributes, so a new assembly version gives a new folder
        /// and a new log file.
        /// </summary>
        private readonly string _logfile =
        Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            ApplicationInfo.GetAssemblyCompany(), ApplicationInfo.GetAssemblyProduct(),
            ApplicationInfo.GetAssemblyVersion(),
        "DcnmActivation.log");
        private IActivationInterface _activationInterface = null;
        /// <summary>
        /// Built once from the ServiceUri setting with every other argument empty or false, then
        /// passed unchanged to each pass-through call that takes settings.
        /// </summary>
        private readonly CommunicationSettings _commSettings = new CommunicationSettings(Settings.Default.ServiceUri,
            false, string.Empty, string.Empty, string.Empty, string.Empty, false, string.Empty, string.Empty, false, string.Empty, false, string.Empty);

        public ActivationLibraryAdapter()
        {
            // The boolean result is ignored, so construction succeeds even when the file or its
            // access rule could not be set up.
            CreateLogFileAndSetFileSecurity();
        }

        /// <summary>
        /// Attaches the activation library explicitly. If the instance is not attached explicitly, the default one will be used.
        /// </summary>
        /// <param name="value"></param>
        public void AttachActivationLibrary(IActivationInterface value)
        {
            // Calling this after any pass-through method replaces the instance already created,
            // and later calls use the attached one.
            if (value == null) { throw new ArgumentNullException(nameof(value)); }
            _activationInterface = value;
        }

        private IActivationInterface ActivationInterface()
        {
            // The first caller that finds no attached instance builds the default one, and that
            // instance is reused afterwards.
            if (_activationInterface == null)
            {
                _activationInterface = CreateDefaultActivation();
            }
            return _activationInterface;
        }

        private IActivationInterface CreateDefaultActivation()
        {
            if (_logfile == null)
            {
                throw new FileNotFoundException("Log file path does not exist.");
            }
            return new ActivationInterface(_logfile);
        }

        /// <summary>
        /// Returns false if any step throws, for example when there are no rights to the folder. An
        /// existing file is not recreated, but the Users rule is added again on every construction.
        /// </summary>
        private bool CreateLogFileAndSetFileSecurity()
        {
            bool bResult = true;
            try
            {
                SecurityIdentifier usersSid =
                    new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);

                // Check if file exists with its full path    
                if (!File.Exists(_logfile))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(_logfile));
                    FileStream fs = File.Create(_logfile);
                    fs.Close();
                }

                // read and write access for all local users
                FileSecurity fileSecurity = File.GetAccessControl(_logfile);
                fileSecurity.AddAccessRule(new FileSystemAccessRule(usersSid,
                    FileSystemRights.Read | FileSystemRights.Write | FileSystemRights.Synchronize, AccessControlType.Allow));
                File.SetAccessControl(_logfile, fileSecurity);
            }
            catch (Exception)
            {
                bResult = false;
            }
            return bResult;
        }

        #region Pass-through methods
        public ActivationError DoActivation(IList<string> activationIds,
             IDictionary<string, string> dictionary, string offlineRequestXmlFileName)
        {
            // Each of the four Do wrappers passes false as the boolean argument, and the library's
            // result is returned unchanged.
            return ActivationInterface().DoActivation(activationIds, dictionary, false, offlineRequestXmlFileName, _commSettings);
        }

        public ActivationError DoRepairAll(string offlineRequestXmlFileName)
        {
            return ActivationInterface().DoRepairAll(false, offlineRequestXmlFileName, _commSettings);
        }

        public ActivationError DoReturn(IList<string> fulfillmentIds, string offlineRequestXmlFileName)
        {
            return ActivationInterface().DoReturn(fulfillmentIds, false, offlineRequestXmlFileName, _commSettings);
        }

        public ActivationError DoReturnAll(string offlineRequestXmlFileName)
        {
            return ActivationInterface().DoReturnAll(false, offlineRequestXmlFileName, _commSettings);
        }

        public bool GetFulfillmentRecords(IList<FulfillmentInfo> fulfillments)
        {
            return ActivationInterface().GetFulfillmentRecords(fulfillments);
        }

        public bool ProcessResponse(string responseXmlFileName)
        {
            return ActivationInterface().ProcessResponse(responseXmlFileName);
        }
        #endregion

        /// <summary>
        /// This goes through the lazy getter, so disposing before any other call first creates the
        /// default library and then disposes it.
        /// </summary>
        public void Dispose()
        {
            ActivationInterface().Dispose();
        }
    }
}
