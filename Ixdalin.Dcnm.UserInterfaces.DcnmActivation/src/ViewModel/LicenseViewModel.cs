using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows;
using System.Windows.Input;
using System.Text.RegularExpressions;
using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Model;
using Ixdalin.UserInterfaces.Mvvm;
using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Properties;
using Ixdalin.Operational;
using Ixdalin.Licensing.ApiInterface;

/// <summary>
/// Contains view model part of MVVM pattern used as a DataContext of MainWindow view.
/// </summary>
namespace Ixdalin.Dcnm.UserInterfaces.DcnmActivation.ViewModel
{
   using System.Diagnostics;
   using System.Globalization;
   using System.Linq.Expressions;
   using System.Security.Principal;
   using System.ComponentModel;

   using Newtonsoft.Json;

   using Ixdalin.Security.UserManagementService.Services;
   
   /// <summary>
   /// Provides an instance of the license model and a collection of fulfillments.
   /// </summary>
   public class LicenseViewModel : ViewModelBase<LicenseViewModel>, IDisposable
   {
      #region Fields
      private bool _isAnyFulfillmentBroken;

      private ICommand _repairLicenseCommand = null;
      private ICommand _repairLicenseOnlineCommand = null;
      private ICommand _returnLicenseOfflineCommand = null;
      private ICommand _returnLicenseOnlineCommand = null;
      private readonly ActivationLibraryAdapter _activationAdapter;
      private string _processMessageContent;
      private ICommand _processMessageCommand = null;

      private ICommand _restartLicensingDaemonCommand = null;
      private ICommand _openProxySettingDialogcommand = null;

      private BackgroundWorker _rereadLicensesBackgroundWorker = null;

      CultureInfo parseCulture = new CultureInfo("en-US");

      SMAAlgorithm smaAlgoritm = new SMAAlgorithm();
      #endregion

      private bool _processResponseResult = false;
      private ProxyConfigurationHelper _proxyConfigurationHelper = null;

      #region Constructor

      /// <summary>
      /// Creates an instance of view model.
      /// </summary>
      public LicenseViewModel(ActivationLibraryAdapter adapter)
      {
         _activationAdapter = adapter;
         Fulfillments = new ObservableCollection<FulfillmentEntry>();
         Products = new ObservableCollection<FeatureEntry>();
      }

      /// <summary>
      /// Creates an instance of view model.
      /// </summary>
      public LicenseViewModel()
      {
         _activationAdapter = new ActivationLibraryAdapter();
         Fulfillments = new ObservableCollection<FulfillmentEntry>();
         Products = new ObservableCollection<FeatureEntry>();
      }

      #endregion

      #region Public properties

      /// <summary>
      /// Gets or sets path to the response license file to process.
      /// </summary>
      public string ProcessMessageContent
      {
         get
         {
            return _processMessageContent;
         }
         set
         {
            // Null is ignored, so the message can be cleared only with an empty string, as
            // ClearPreviousMessage does.
            if (value != null)
            {
               if (value != _processMessageContent)
               {
                  //if same response is browsed again then Current value(_processMessageContent) and responsefilepath(value) both are same, so we wont get the binding activated.
                  // So change the status
                  _processMessageContent = value;
                  NotifyPropertyChanged(vm => vm.ProcessMessageContent);
               }

            }
         }
      }

      /// <summary>
      /// Gets the command to process the given license response file.
      /// </summary>
      public ICommand ProcessMessageCommand
      {
         get
         {
            // Commands are created on first access and cached, so every binding gets the same
            // instance.
            if (_processMessageCommand == null)
            {
               _processMessageCommand = new DelegateCommand<string>(ProcessMessage);
            }
            return _processMessageCommand;
         }
      }

      /// <summary>
      /// Gets or sets whether any fulfillment is broken.
      /// </summary>
      public bool IsAnyFulfillmentBroken
      {
         get
         {
            return _isAnyFulfillmentBroken;
         }
         set
         {
            _isAnyFulfillmentBroken = value;
            NotifyPropertyChanged(vm => vm.IsAnyFulfillmentBroken);
         }
      }

      /// <summary>
      /// Gets the command to call repair API.
      /// </summary>
      public ICommand RepairLicenseCommand
      {
         get
         {
            if (_repairLicenseCommand == null)
            {
               _repairLicenseCommand = new DelegateCommand<string>(RepairLicense);
            }
            return _repairLicenseCommand;
         }
      }

      /// <summary>
      /// Gets the command to call repair online API.
      /// </summary>
      public ICommand RepairLicenseOnlineCommand
      {
         get
         {
            if (_repairLicenseOnlineCommand == null)
            {
               _repairLicenseOnlineCommand = new DelegateCommand<LogOn>(RepairLicenseOnline);
            }

            return _repairLicenseOnlineCommand;
         }
      }

      /// <summary>
      /// Gets the command to call return offline API.
      /// </summary>
      public ICommand ReturnLicenseOfflineCommand
      {
         get
         {
            if (_returnLicenseOfflineCommand == null)
            {
               _returnLicenseOfflineCommand = new DelegateCommand<object>(ReturnLicensesOffline);
            }
            return _returnLicenseOfflineCommand;
         }
      }

      /// <summary>
      /// Gets the command to call return online API.
      /// </summary>
      public ICommand ReturnLicenseOnlineCommand
      {
         get
         {
            if (_returnLicenseOnlineCommand == null)
            {
               _returnLicenseOnlineCommand = new DelegateCommand<object>(ReturnLicensesOnline);
            }
            return _returnLicenseOnlineCommand;
         }
      }

      /// <summary>
      /// Gets or sets the return operation status
      /// </summary>
      public bool ReturnLicenseStatus
      {
         get
         ;
         set;
      }

      /// <summary>
      /// Gets or sets the repair operation status
      /// </summary>
      public bool RepairLicenseStatus
      {
         get
         ;
         set;
      }
      /// <summary>
      /// Gets the list of fulfillments.
      /// </summary>
      public ObservableCollection<FulfillmentEntry> Fulfillments
      {
         get;
         private set;
      }

      /// <summary>
      /// Gets the list of products.
      /// </summary>
      public ObservableCollection<FeatureEntry> Products
      {
         get;
         private set;
      }

      /// <summary>
      /// Gets the SMA expiration date
      /// </summary>
      public DateTime SMAExpirationDate
      {
         get
         {
            return smaAlgoritm.GetSMAExpirationDate();
         }
      }

      /// <summary>
      /// Gets whether there is a system license
      /// </summary>
      public bool HasSystemLicense
      {
         get
         {
            return smaAlgoritm.HasSystemLicense;
         }
      }

      /// <summary>
      /// Gets whether the system can operate
      /// </summary>
      public bool CanSystemOperate
      {
         get
         {
            return smaAlgoritm.GetSMAValidity();
         }
      }

      /// <summary>
      /// Gets the Ids to be activated.
      /// </summary>
      public Collection<string> ActivationListIds
      {
         get;
         private set;
      }

      /// <summary>
      /// Gets the fulfillment Ids to be returned.
      /// </summary>
      public Collection<FulfillmentEntry> ReturnFulfillments
      {
         get;
         private set;
      }

      /// <summary>
      /// Gets or sets the Customer Location to be used for activation
      /// </summary>
      public string CustomerLocation { get; set; }

      /// <summary>
      /// Gets or sets the Customer Name to be used for activation
      /// </summary>
      public string CustomerName { get; set; }

      /// <summary>
      /// Gets or sets the Customer Address to be used for activation
      /// </summary>
      public string CustomerAddress { get; set; }

      /// <summary>
      /// Gets or sets the Customer City to be used for activation
      /// </summary>
      public string CustomerCity { get; set; }

      /// <summary>
      /// Gets or sets the Customer Email to be used for activation
      /// </summary>
      public string CustomerEmail { get; set; }

      /// <summary>
      /// Gets or sets the Customer Country to be used for activation
      /// </summary>
      public string CustomerCountry { get; set; }

      /// <summary>
      /// Gets whether the process response for repair is successful.
      /// This will be used to save the response file after success process response call
      /// </summary>
      public bool ProcessResponseResult
      {
         get
         {
            return _processResponseResult;
         }
         private set
         {
            _processResponseResult = value;
            // Only a true value raises a notification. The reset to false at the start of
            // ProcessMessage stays silent, so bindings keep the last success until the next one.
            if (_processResponseResult)
            {
               NotifyPropertyChanged(vm => vm.ProcessResponseResult);
            }
         }
      }
      #endregion



      #region Private Methods
      /// <summary>
      /// ProcessResponseResult is reset first so every failing path leaves it false. Licences are
      /// reread only when the file exists, and only ArgumentNullException is turned into a message.
      /// LicenseUpdated is raised on every path, with false when the file is missing.
      /// </summary>
      void ProcessMessage(string filename)
      {
         //If this property is never updated, the process failed with unknown issue
         ProcessResponseResult = false;

         if (filename != null && File.Exists(filename))
         {
            try
            {
               ProcessResponseResult = ProcessResponse(filename);
               ProcessMessageContent = ProcessResponseResult ? Resources.RESPONSE_FILE_PROCESSED : Resources.RESPONSE_FILE_PROCESS_ERROR;

            }
            catch (ArgumentNullException)
            {
               // ProcessResponse throws this for a null or empty name; other exceptions from the
               // adapter are not caught here.
               ProcessMessageContent = Resources.Processingfailed;
            }

            ReadLicense();
         }
         else
         {
            ProcessMessageContent = Resources.ProcessMessageFileNotExists;
         }

         LoggingViewModel.Instance.LogMessage(ProcessMessageContent);

         //Raise event to save response file from main window view.cs after repair is successfull
         LicenseUpdated?.Invoke(this, new ParameterEventArgs<bool>(ProcessResponseResult));
      }

      /// <summary>
      /// Removes the contents of the previous message being shown at the button. This is to be called before Exit.
      /// </summary>
      public void ClearPreviousMessage()
      {
         ProcessMessageContent = String.Empty;
      }

      private void RepairLicense(string fileName)
      {
         // A null name is ignored; an empty one reaches RepairAll, which throws
         // ArgumentNullException.
         if (fileName != null)
         {
            RepairAll(fileName);
         }
      }

      async void RepairLicenseOnline(LogOn model)
      {
          RestApiAdapter restApi = new RestApiAdapter(RestApiAdapter.ProxyCredentials);
          List<string> fulfillmentList = new List<string>();

          // If reading the records fails, the message box is shown and the list stays empty, and
          // the online flow still goes on with no Ids.
          List<Security.UserManagementService.Licensing.FulfillmentInfo> fulfillmentInfo = new List<Security.UserManagementService.Licensing.FulfillmentInfo>();
          try
          {
              //Get the valid fulfillments before sending for repair :: To reduce the Web server usage
              _activationAdapter.GetFulfillmentRecords(fulfillmentInfo);
          }
          catch (Exception)
          {
              MessageBox.Show(Resources.Error_Fetching_Licenses, Resources.Error, MessageBoxButton.OK);
          }

          foreach (var info in fulfillmentInfo)
          {

              // Only fulfillments that are not fully trusted are checked with the service, so a
              // machine with none of them sends an empty Ids array.
              if (info.getFullyTrusted() == false)
              {
                  fulfillmentList.Add(info.getFulfillmentId());
              }
          }
          // Only a proxy authentication failure is handled here; any other failed logon ends the
          // method without a message.
          RestApiAdapter.LogOnResult result = await restApi.LogOn(model);
          bool isLoginSuccess = (result == RestApiAdapter.LogOnResult.Success); 

          if (isLoginSuccess)
          {
              LicenseCheck licenseCheckModel = new LicenseCheck()
              {
                  CheckType = LicenseCheckType.FulfillmentIds,
                  Ids = fulfillmentList.ToArray()
              };
              bool hasAccessToLicense = await restApi.CheckUserAccessForLicense(licenseCheckModel);
              if (hasAccessToLicense)
              {
                  // Path.GetTempFileName creates each file, empty, on disk. Both paths therefore
                  // exist before the repair runs, so the File.Exists checks below pass even when
                  // nothing was written. RepairLicenseStatus is what shows that the request was
                  // produced.
                  string requestFilePath = Path.GetTempFileName();
                  string responseFilePath = Path.GetTempFileName();

                  // RepairLicenseStatus is read on the next line, so this relies on the command
                  // running RepairAll to completion before Execute returns.
                  RepairLicenseCommand.Execute(requestFilePath);
                 if (RepairLicenseStatus && File.Exists(requestFilePath))
                 {
                     LoggingViewModel.Instance.LogMessage(Resources.RequestFileCreated);

                     LicenseResponse licenseResponse = await restApi.ProcessLicense(requestFilePath);
                     if (licenseResponse.ResponseData != null && licenseResponse.Status == LicenseStatus.Success)
                     {
                         if (File.Exists(responseFilePath))
                         {
                             // The bytes are decoded with the system ANSI code page and written
                             // back as UTF-8, so only ASCII content ends up byte-for-byte the same
                             // as what the service sent.
                             File.WriteAllText(responseFilePath, Encoding.Default.GetString(licenseResponse.ResponseData));
                             // ProcessMessage resets and then sets ProcessResponseResult, rereads
                             // the licences and raises LicenseUpdated, so the check below sees the
                             // outcome of this response.
                             ProcessMessageCommand.Execute(responseFilePath);
                             if (ProcessResponseResult)
                             {
                                 LoggingViewModel.Instance.LogMessage(Resources.RepairSuccessful);
                                 // The licence-server reread runs on a background worker and is
                                 // skipped if one is already running.
                                 RestartLicensingDaemonCommand.Execute(null);
                             }
                             else
                             {
                                 LoggingViewModel.Instance.LogMessage(ProcessMessageContent);
                             }
                         }
                         else
                         {
                             LoggingViewModel.Instance.LogMessage(Resources.ProcessMessageFileNotExists);
                         }
                     }
                     else
                     {
                         LoggingViewModel.Instance.LogMessage(restApi.GetMessageFromStatus(licenseResponse.Status),
                           licenseResponse.ResultData ?? string.Empty);
                     }
                 }
                 else
                 {
                   LoggingViewModel.Instance.LogMessage(Resources.RequestFileError);
                 }
             }
              // Logoff follows every successful logon, including when the access check fails.
              await restApi.LogOff();
          }
          else if (result == RestApiAdapter.LogOnResult.ProxyAuthenticationFailed)
          {
              // The same logon model is wrapped with this method so the UI can run it again once
              // proxy credentials are entered.
              CommandFunc retry = new CommandFunc()
              {
                  Parameters = model,
                  Command = new DelegateCommand<LogOn>(RepairLicenseOnline)
              };
              ProxyAuthenticationRequired?.Invoke(this, new ParameterEventArgs<CommandFunc>(retry));
          }

      }

      /// <summary>
      /// Sets the Ids to be activated.
      /// </summary>
      /// <param name="activationIdList">The collection of activation Ids to be activated.</param>
      public void SetActivationIds(Collection<string> activationIdList)
      {
         ActivationListIds = activationIdList;
      }

      /// <summary>
      /// Sets the list of fulfillments to be returned.
      /// </summary>
      /// <param name="fulfillments">The list of fulfillments to be returned.</param>
      public void SetReturnFulfillments(Collection<FulfillmentEntry> fulfillments)
      {
         // An entry with no product id, such as the combined entry built in ReadLicense, replaces
         // the whole selection, and only the first such entry is kept. A null collection throws.
         bool isSingleFlag = false;
         foreach (var feature in fulfillments)
         {
            if (string.IsNullOrEmpty(feature.ProductId))
            {
               ReturnFulfillments = new Collection<FulfillmentEntry>() { feature };
               isSingleFlag = true;
               break;
            }
         } 

         if (!isSingleFlag)
         {
            ReturnFulfillments = fulfillments;
         }
      }

      #endregion

      #region Disposing

      #region Overridden methods

      /// <summary>
      /// Releases managed and optionally unmanaged resources.
      /// </summary>
      /// <param name="disposing"><b>True</b> to release both managed and unmanaged resources;
      /// <b>false</b> to release only unmanaged resources.</param>
      protected override void Dispose(bool disposing)
      {
         if (!Disposed)
         {
            try
            {
               if (disposing)
               {
                  // The adapter is disposed whether it was passed in or created here, so a caller
                  // that passes one in hands over its ownership.
                  _activationAdapter.Dispose();
                  if (_proxyConfigurationHelper != null)
                  {
                     _proxyConfigurationHelper.Dispose();
                  }
               }
            }
            finally
            {
               // In finally so the base cleanup runs even when a Dispose call above throws; once
               // Disposed is true, later calls do nothing.
               base.Dispose(disposing);
            }
         }
      }
      #endregion

      #region IDisposable implementation

      /// <summary>
      /// Performs application-defined tasks associated with freeing, releasing, or 
      /// resetting managed and unmanaged resources.
      /// </summary>
      public void Dispose()
      {
         Dispose(true);
         GC.SuppressFinalize(this);
      }

      #endregion

      #endregion

      #region Model support implementation

      /// <summary>
      /// Dummy method. This class doesn't implement IModelBound interface, and these methods are
      /// only implemented to provide solid design through the entire application.
      /// </summary>
      public override void BindToModel()
      {
      }

      /// <summary>
      /// Dummy method. This class doesn't implement IModelBound interface, and these methods are
      /// only implemented to provide solid design through the entire application.
      /// </summary>
      public override void UnbindFromModel()
      {
      }
      #endregion

      #region Business methods

      /// <summary>
      /// Clears the fulfillment list and reads all the fulfillment entitlement objects from the dongle.
      /// </summary>
      public void ReadLicense()
      {
         Products.Clear();
         Fulfillments.Clear();
         // A fresh algorithm for each read keeps quantities from an earlier read from being
         // counted again. SMAExpirationDate, HasSystemLicense and CanSystemOperate read from it,
         // hence the notifications at the end.
         smaAlgoritm = new SMAAlgorithm();
         List<Security.UserManagementService.Licensing.FulfillmentInfo> fulfillmentInfo = new List<Security.UserManagementService.Licensing.FulfillmentInfo>();
         // This is the combined entry. Its fulfillment id is the caption, its product id and
         // feature lines are empty, its expiration is "-" and it counts as fully trusted.
         // GetProductList fills its Features with every product read below.
         FulfillmentEntry allEntry = new FulfillmentEntry(Resources.AllFulfillmentCaption, true, string.Empty, string.Empty, "-", string.Empty, true, 0);
         try
         {
            _activationAdapter.GetFulfillmentRecords(fulfillmentInfo);
         }
         catch (Exception)
         {
            // On failure the lists stay empty and the SMA values are calculated from no licences.
            MessageBox.Show(Resources.Error_Fetching_Licenses, Resources.Error, MessageBoxButton.OK);
         }

         bool isAnyBroken = false;
         foreach (var info in fulfillmentInfo)
         {
            string expirationDate = info.getExpirationDate();
            // "PERMANENT" in any letter case becomes "-", which GetProductList treats as never
            // expiring.
            if (expirationDate.ToUpperInvariant().Equals("PERMANENT"))
            {
               expirationDate = "-";
            }
            var fulfillment = new FulfillmentEntry(info.getFulfillmentId(), info.getEnabled(), info.getActivationId(), info.getProductId(), expirationDate, info.getFeatureLines(), info.getFullyTrusted(), info.getCount());
            if (fulfillment.FullyTrusted == false)
            {
               isAnyBroken = true;
            }

            GetProductList(fulfillment, allEntry);
            Fulfillments.Add(fulfillment);
         }
         //Since it shows not the always 1st line we need to search and move;
         if (Fulfillments.Count > 1)
         {
           // The combined entry is listed only when there are at least two fulfillments; with one
           // it still collects features but is not shown.
           Fulfillments.Insert(0, allEntry);
         }

         // This must run after every ProcessLicense call made through GetProductList above.
         smaAlgoritm.CalculateSMAValidity();
         IsAnyFulfillmentBroken = isAnyBroken;
         NotifyPropertyChanged(vm => vm.Fulfillments);
         NotifyPropertyChanged(vm => vm.HasSystemLicense);
         NotifyPropertyChanged(vm => vm.CanSystemOperate);
         NotifyPropertyChanged(vm => vm.SMAExpirationDate);
      }

      /// <summary>
      /// Performs the activation and offline the response in the specified file.
      /// </summary>
      /// <param name="offlineRequestXmlFileName">The activation offline request file to be generated.</param>
      /// <returns>True if method completes successfully, false otherwise.</returns>
      public bool ActivateOffline(string offlineRequestXmlFileName)
      {
         if (string.IsNullOrEmpty(offlineRequestXmlFileName))
         {
            throw new ArgumentNullException(nameof(offlineRequestXmlFileName), Resources.LicenseViewModel_ActivateOffline_offlineRequestXmlFileName_cannot_be_null_or_empty);
         }

         IDictionary<string, string> customAttributes = GetDictionaryWithCustomAttributes();

         // Passing a request file name makes this an offline activation that writes the request to
         // that file; ActivateOnline passes null to the same call. ActivationListIds is whatever
         // SetActivationIds last set.
         return _activationAdapter.DoActivation(ActivationListIds, customAttributes, offlineRequestXmlFileName).getSuccess();
      }

      /// <summary>
      /// Calls follow-on online activation for the prevously specified Ids
      /// </summary>
      /// <returns>True if the activation succeeds, false otherwise.</returns>
      public bool ActivateOnline()
      {
         IDictionary<string, string> customAttributes = GetDictionaryWithCustomAttributes();
         // A null file name makes the activation online. On success the licences are reread and
         // the licence-server reread is started.
         Security.UserManagementService.Licensing.ActivationError activationError = _activationAdapter.DoActivation(ActivationListIds, customAttributes, null);
         if (activationError.getSuccess() == false)
         {
            return false;
         }
         
         //ReadLicense is called after single activation too.
         ReadLicense();
         RestartLicensingDaemonCommand.Execute(null);
         return true;
      }

      /// <summary>
      /// Calls repair APIs
      /// </summary>
      /// <param name="filePathRequestXml">The file to be created as part of repair</param>
      /// <returns>Repair License Status</returns>

      public bool RepairAll( string filePathRequestXml)
      {
         if (string.IsNullOrEmpty(filePathRequestXml))
         {
            throw new ArgumentNullException(nameof(filePathRequestXml), Resources.LicenseViewModel_RepairAll_filePathRequestXml_cannot_be_null_or_empty);
         }
         // Set before the call because RepairLicenseOnline reads this property, not the return
         // value, right after executing the command.
         RepairLicenseStatus = true;
         Security.UserManagementService.Licensing.ActivationError activationError = _activationAdapter.DoRepairAll(filePathRequestXml);        
         if (activationError.getSuccess() == false)
         {
            RepairLicenseStatus = false;
         }
         return RepairLicenseStatus;
        
      }

      /// <summary>
      /// Performs the return function offline
      /// </summary>
      /// <param name="parameters">Contains collection of Ids to return and the filename as part of parameters</param>
      private void ReturnLicensesOffline(object parameters)
      {
         if (parameters == null)
         {
            throw new ArgumentNullException(nameof(parameters),"parameters is null or empty");
         }

         // parameters must be an object array of exactly { Collection<string> ids, string file
         // name }; any other type throws InvalidCastException here.
         object[] paramValues = (object[])parameters;

         if (paramValues.Length != 2)
         {
            throw new ArgumentException("This method expects two parameters fulfillments ids and filename",nameof(parameters));
         }
         if (!(paramValues[0] is Collection<string>))
         {
            throw new ArgumentException("Invalid parameter.", nameof(parameters));   
         }
         if (!(paramValues[1] is string))
         {
            throw new ArgumentException("Invalid parameter.", nameof(parameters));   
         }

         Collection<string> returnEntitlements = paramValues[0] as Collection<string>;
         string fileName = paramValues[1] as string;

         if (string.IsNullOrEmpty(fileName))
         {
            throw new ArgumentNullException(nameof(parameters), "File name is null or empty");
         }

         if (returnEntitlements == null || returnEntitlements.Count == 0)
         {
             throw new ArgumentNullException(nameof(parameters), "Fulfillment ids is null or empty");
         }
         Security.UserManagementService.Licensing.ActivationError activationError = _activationAdapter.DoReturn(returnEntitlements, fileName);


         ReturnLicenseStatus = activationError.getSuccess();

         // Licences are reread whether or not the return succeeded; ReturnLicenseStatus holds the
         // outcome for the caller.
         ReadLicense();
      }

      async void ReturnLicensesOnline(object parameters)
      {
        // Because this is async void, these exceptions do not reach the command caller; they are
        // rethrown on the synchronization context the method started on.
        if (parameters == null)
        {
          throw new ArgumentNullException(nameof(parameters), "parameters is null or empty");
        }
        // The order differs from the offline return: { LogOn model, Collection<string> ids }.
        object[] values = (object[]) parameters;
        if (values.Length != 2)
        {
          throw new ArgumentException("This method expects two parameters LogOnModel and return IDs",
            nameof(parameters));
        }
        if (!(values[0] is LogOn))
        {
          throw new ArgumentException("Invalid parameter.", nameof(parameters));
        }
        if (!(values[1] is Collection<string>))
        {
          throw new ArgumentException("Invalid parameter.", nameof(parameters));
        }


        LogOn model = (LogOn) values[0];
        RestApiAdapter restApi = new RestApiAdapter(RestApiAdapter.ProxyCredentials);
        RestApiAdapter.LogOnResult result = await restApi.LogOn(model);
        bool isLoginSuccess = (result == RestApiAdapter.LogOnResult.Success);
        if (isLoginSuccess)
        {
          // The ids are copied into a new collection, which is used both for the access check and
          // as the offline return parameter.
          Collection<string> fulfillmentIds = new Collection<string>();
          foreach (string id in (Collection<string>)values[1])
          {
            fulfillmentIds.Add(id);
          }
          
          LicenseCheck licenseCheckModel = new LicenseCheck()
          {
            CheckType = LicenseCheckType.FulfillmentIds,
            Ids = fulfillmentIds.ToArray()
          };
          bool hasAccessToLicense = await restApi.CheckUserAccessForLicense(licenseCheckModel);

          if (hasAccessToLicense)
          {
            string requestFilePath = Path.GetTempFileName();
            string responseFilePath = Path.GetTempFileName();

            // Built in the order ReturnLicensesOffline expects: ids first, request file second.
            object[] offlineParameters = new object[2];
            offlineParameters[0] = fulfillmentIds;
            offlineParameters[1] = requestFilePath;


            ReturnLicenseOfflineCommand.Execute(offlineParameters);
            if (ReturnLicenseStatus && File.Exists(requestFilePath))
            {
              LoggingViewModel.Instance.LogMessage(Resources.RequestFileCreated);
              LicenseResponse licenseResponse = await restApi.ProcessLicense(requestFilePath);
              if (licenseResponse.ResponseData != null && licenseResponse.Status == LicenseStatus.Success)
              {

                 if (File.Exists(responseFilePath))
                 {
                     File.WriteAllText(responseFilePath, Encoding.Default.GetString(licenseResponse.ResponseData));

                     ProcessMessageCommand.Execute(responseFilePath);
                     if (ProcessResponseResult)
                     {
                        LoggingViewModel.Instance.LogMessage(Resources.ReturnSuccessful);
                     }
                     else
                     {
                        LoggingViewModel.Instance.LogMessage(ProcessMessageContent);
                     }
                 }
                 else
                 {
                    LoggingViewModel.Instance.LogMessage(Resources.ProcessMessageFileNotExists);
                 }

                  // Here the reread starts after any successful service response, whether or not
                  // the response file was processed.
                  RestartLicensingDaemonCommand.Execute(null);
              }
              else
              {                  
                  LoggingViewModel.Instance.LogMessage(restApi.GetMessageFromStatus(licenseResponse.Status),
                    licenseResponse.ResultData ?? string.Empty);
              }
            }
            else
            {
              LoggingViewModel.Instance.LogMessage(Resources.RequestFileError);
            }
          }
          await restApi.LogOff();
        }
        else if (result == RestApiAdapter.LogOnResult.ProxyAuthenticationFailed)
        {
          // The original parameter array is kept so the retry runs with the same model and ids.
          CommandFunc retry = new CommandFunc()
          {
            Parameters = parameters,
            Command = new DelegateCommand<object>(ReturnLicensesOnline)
          };
          ProxyAuthenticationRequired?.Invoke(this, new ParameterEventArgs<CommandFunc>(retry));
        }


      }
      
      /// <summary>
      /// Performs the process response which is util to unlock containers in TUC case.
      /// </summary>
      /// <param name="responseXmlFileName">The response XML file that has to be procecssed.</param>
      /// <returns>True if method completes successfully, false otherwise.</returns>
      public bool ProcessResponse(string responseXmlFileName)
      {
         if (string.IsNullOrEmpty(responseXmlFileName))
         {
            throw new ArgumentNullException(nameof(responseXmlFileName), Resources.LicenseViewModel_ProcessResponse_responseXmlFileName_cannot_be_null_or_empty);
         }
         return _activationAdapter.ProcessResponse(responseXmlFileName);
      }

      /// <summary>
      /// Gets the feature list of an entitlement.
      /// </summary>
      /// <param name="info">Information of the entitlement whose product list has to be found.</param>
      /// <param name="allEntry">The entry collecting the features of all entitlements.</param>
      public void GetProductList(FulfillmentEntry info, FulfillmentEntry allEntry)
      {
         string featureLines = info.FeatureLines;

         // Each "INCREMENT " starts a feature. Text before the first one forms the first element
         // and is dropped when it does not begin with a product token. For example, "INCREMENT
         // CONF-A 1.0 31-DEC-2030 5 ISSUER=X START=1-JAN-2024" gives product "CONF-A", quantity 5
         // and start date 1 January 2024.
         string[] strFeaturesList = Regex.Split(featureLines.ToUpperInvariant(), "INCREMENT ");
         CultureInfo licenseCulture = new CultureInfo("en-US");

         string strExpirationDate = info.ExpirationDate;
         if (strFeaturesList.Length > 0)
         {
            int quantity = 0;
            DateTime startDate = DateTime.MinValue;
            foreach (string individualFeature in strFeaturesList)
            {

               // The searched string is a space, a backslash, a newline and a tab, so a continued
               // licence line is joined back into one before matching.
               string feature = individualFeature.Replace(" \\\n\t", " ");
               Match m = Regex.Match(feature, @"^(?<product>[A-Z0-9\-]+)\s+");
               if (m.Success)
               {
                  string product = m.Groups["product"].Value;
                  m = Regex.Match(feature, @"(?<quantity>\d+) ISSUER");

                  if (m.Success)
                  {
                     // Parsed with the en-US culture; a digit run too large for int throws
                     // OverflowException.
                     quantity = int.Parse(m.Groups["quantity"].Value, licenseCulture);
                  }
                  m = Regex.Match(feature, @"START=(?<startdate>\d+-\w+-\d+)");
                  if (m.Success)
                  {
                     startDate = DateTime.Parse(m.Groups["startdate"].Value, licenseCulture);
                  }

                  // Every feature goes into Products, into its own entry and into the combined
                  // entry, active or not. Only active ones reach the SMA algorithm below: enabled,
                  // fully trusted, and either "-" or an en-US expiration date later than now.
                  var featureEntry = new FeatureEntry(product, startDate, strExpirationDate, quantity, info);
                  Products.Add(featureEntry);
                  info.Features.Add(featureEntry);
                  allEntry.Features.Add(featureEntry);

                  //Check if its active
                  if (info.Enabled && info.FullyTrusted && (strExpirationDate.Equals("-") || DateTime.Parse(strExpirationDate, licenseCulture) > DateTime.Now))
                  {
                     //Process it
                     smaAlgoritm.ProcessLicense(product, quantity, startDate);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Gets a custom attributes dictionary with new keys assigned to the customer type value
      /// </summary>
      /// <returns>The dictionary of custom attributes.</returns>
      private IDictionary<string, string> GetDictionaryWithCustomAttributes()
      {
         // Each non-blank customer field is sent under two keys, the plain name and the name with
         // "2" appended. Blank or whitespace-only fields are left out entirely.
         Dictionary<string, string> customAttributeDictionary = new Dictionary<string, string>();
         //Please make sure this key is only added once in the response file for the customer_location field  as FlexNet Adapter doesnt suport adding duplicate keys 
         if (!string.IsNullOrWhiteSpace(CustomerLocation))
         {
            customAttributeDictionary.Add("CUSTOMER_LOCATION", CustomerLocation);
            customAttributeDictionary.Add("CUSTOMER_LOCATION2", CustomerLocation);
         }
         //Please make sure this key is only added once in the response file for customer_name field  as FlexNet Adapter doesnt suport adding duplicate keys 
         if (!string.IsNullOrWhiteSpace(CustomerName))
         {
            customAttributeDictionary.Add("CUSTOMER_NAME", CustomerName);
            customAttributeDictionary.Add("CUSTOMER_NAME2", CustomerName);
         }
         //Please make sure this key is only added once in the response file for customer_address field as FlexNet Adapter doesnt suport adding duplicate keys 
         if (!string.IsNullOrWhiteSpace(CustomerAddress))
         {
            customAttributeDictionary.Add("CUSTOMER_ADDRESS", CustomerAddress);
            customAttributeDictionary.Add("CUSTOMER_ADDRESS2", CustomerAddress);
         }
         //Please make sure this key is only added once in the response file for customer_city field  as FlexNet Adapter doesnt suport adding duplicate keys 
         if (!string.IsNullOrWhiteSpace(CustomerCity))
         {
            customAttributeDictionary.Add("CUSTOMER_CITY", CustomerCity);
            customAttributeDictionary.Add("CUSTOMER_CITY2", CustomerCity);
         }
         //Please make sure this key is only added once in the response file for customer_email field as FlexNet Adapter doesnt suport adding duplicate keys 
         if (!string.IsNullOrWhiteSpace(CustomerEmail))
         {
            customAttributeDictionary.Add("CUSTOMER_EMAIL", CustomerEmail);
            customAttributeDictionary.Add("CUSTOMER_EMAIL2", CustomerEmail);
         }
         //Please make sure this key is only added once in the response file for customer_country field as FlexNet Adapter doesnt suport adding duplicate keys 
         if (!string.IsNullOrWhiteSpace(CustomerCountry))
         {
            customAttributeDictionary.Add("CUSTOMER_COUNTRY", CustomerCountry);
            customAttributeDictionary.Add("CUSTOMER_COUNTRY2", CustomerCountry);
         }

         return customAttributeDictionary;
      }

      #endregion

      #region Proxy

      /// <summary>
      /// Event to inform the UI about 407 and ask for credentials again.
      /// </summary>
      public event EventHandler<ParameterEventArgs<CommandFunc>> ProxyAuthenticationRequired;
      /// <summary>
      /// Event to inform about process response result
      /// This will be used to save the repaired response button to Display the save respone button
      /// </summary>
      public event EventHandler<ParameterEventArgs<bool>> LicenseUpdated;
      /// <summary>
      /// Function to show proxy setting dialog.
      /// </summary>
      public void OpenProxySettingDialog()
      {
         // The helper is created on first use and kept; Dispose releases it only if it was ever
         // created.
         if (_proxyConfigurationHelper == null)
         {
            _proxyConfigurationHelper = new ProxyConfigurationHelper();
         }
         _proxyConfigurationHelper.OpenProxySettingDialog();
      }

      /// <summary>
      /// Gets the command to show the proxy setting dialog.
      /// </summary>
      public ICommand OpenProxySettingDialogCommand
      {
         get
         {
            if (_openProxySettingDialogcommand == null)
            {
               _openProxySettingDialogcommand = new DelegateCommand(OpenProxySettingDialog);
            }
            return _openProxySettingDialogcommand;
         }
      }

      public ICommand RestartLicensingDaemonCommand
      {
         get
         {
            if (_restartLicensingDaemonCommand == null)
            {
               _restartLicensingDaemonCommand = new DelegateCommand(StartWorkerToRereadLicenses);
            }
            return _restartLicensingDaemonCommand;
         }
      }

      private void StartWorkerToRereadLicenses()
      {
         // The worker and its handlers are attached once and reused by later calls.
         if (_rereadLicensesBackgroundWorker == null)
         {
            _rereadLicensesBackgroundWorker = new BackgroundWorker();
            _rereadLicensesBackgroundWorker.DoWork += RereadLicenses;
            _rereadLicensesBackgroundWorker.RunWorkerCompleted += OnRereadLicensesComplete;
         }
         // RunWorkerAsync throws while the worker is busy, so a request made during a running
         // reread is dropped, not queued.
         if (_rereadLicensesBackgroundWorker.IsBusy != true)
         {
            _rereadLicensesBackgroundWorker.RunWorkerAsync();
         }
      }

      /// <summary>
      /// Runs on a thread-pool thread through the background worker, so it must not touch UI-bound
      /// collections.
      /// </summary>
      private void RereadLicenses(object sender, DoWorkEventArgs e)
      {
         UriBuilder uri = new UriBuilder(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
         string path = Uri.UnescapeDataString(uri.Path);
         string filePath = Path.Combine(Path.GetDirectoryName(path), "lmreread.exe");

         if (File.Exists(filePath))
         {
            Process proc = new Process(); //This process will redirect the output and execute not visibly.
            proc.StartInfo.FileName = filePath;
            proc.StartInfo.Arguments = " -vendor BOSCHST";
            proc.StartInfo.UseShellExecute = false;
            proc.StartInfo.CreateNoWindow = true;
            proc.StartInfo.RedirectStandardOutput = true;
            proc.Start();

            // Standard output is read to the end before WaitForExit so the child process cannot
            // block on a full output pipe.
            proc.StandardOutput.ReadToEnd();

            proc.WaitForExit(); //lmreread gets finished.
            proc.Close();
         }
      }

      private void OnRereadLicensesComplete(object sender, RunWorkerCompletedEventArgs e)
      {
         // Exceptions thrown in RereadLicenses arrive here in e.Error instead of being thrown.
         // This handler runs on the synchronization context that started the worker.
         if (e.Error != null)
         {  
         }
      }


      #endregion
   }


}
