/*
 * Backs a license activation form that collects customer details and a list of activation IDs,
 * checks them through IDataErrorInfo, and passes them to the wrapped LicenseViewModel to build an
 * activation request. Offline activation writes a request file to a caller-given path. Online
 * activation logs on through RestApiAdapter, checks the user's access to the listed IDs, runs the
 * offline step into a temp file, uploads that file, and feeds the returned response back to
 * LicenseViewModel. Every field setter re-evaluates the add command's can-execute state, because
 * that state depends on all fields being valid. Customer details are read from Settings.Default at
 * construction and written back only after a successful offline activation.
 */
using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Model;
using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Properties;
using Ixdalin.Licensing.ApiInterface;
using Ixdalin.Operational;
using Ixdalin.UserInterfaces.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Input;

namespace Ixdalin.Dcnm.UserInterfaces.DcnmActivation.ViewModel
{
    /// <summary>
    /// Bound controls query the IDataErrorInfo indexer per property to show field errors, and
    /// IsValid combines the same checks for command logic.
    /// </summary>
    public sealed class ActivateLicenseViewModel : ViewModelBase<ActivateLicenseViewModel>, IDataErrorInfo
    {
        /// <summary>
        /// Raised when logon reports a proxy authentication failure. The argument carries the same
        /// LogOn model and a fresh command that reruns OnlineActivation, so a handler can collect
        /// proxy credentials and retry.
        /// </summary>
        public event EventHandler<ParameterEventArgs<CommandFunc>> ProxyAuthenticationRequired;

        private ICommand _addActivationIdCommand;
        private ICommand _removeActivationIdCommand;
        private ICommand _activateOfflineCommand;
        private ICommand _activateOnlineCommand;
        private ICommand _openProxySettingDialogcommand;
        /// <summary>
        /// Readonly so the view's binding always points at the same instance. Its contents are
        /// handed to LicenseViewModel for offline activation and sent to the REST access check for
        /// online activation.
        /// </summary>
        private readonly ObservableCollection<string> _activationIdList = new ObservableCollection<string>();
        private bool _activationStatus;
        private Collection<string> _countriesList = new Collection<string>();
        private string _selectedActivationId;
        private string _locationName;
        private string _customerName;
        private string _address;
        private string _city;
        private string _email;
        private string _country;
        /// <summary>
        /// Maps each region's display name, as shown in CountriesList, to its two-letter ISO code.
        /// It is filled only by FillCountryList, so it stays empty until CountriesList is first
        /// read.
        /// </summary>
        private Dictionary<string, string> _regionList = new Dictionary<string, string>();
        /// <summary>
        /// Owned by this view model: Dispose disposes it along with this instance.
        /// </summary>
        private readonly LicenseViewModel _licenseViewModel;
        private string _activationId;

        /// <summary>
        /// These strings must equal the property names, because bindings pass property names to the
        /// IDataErrorInfo indexer and GetValidationError switches on these constants.
        /// </summary>
        private const string StrLocationName = "LocationName";
        private const string StrCustomerName = "CustomerName";
        private const string StrAddress = "Address";
        private const string StrCity = "City";
        private const string StrCountry = "Country";
        private const string StrEmail = "Email";
        private const string StrActivationId = "ActivationId";

        public ActivateLicenseViewModel(LicenseViewModel licenseViewModel)
        {
            _licenseViewModel = licenseViewModel;

            // Restores the details saved by the last successful offline activation; the SiteName
            // setting feeds LocationName. Empty saved values become null, and the setters also
            // refresh the add command's state.
            if (Settings.Default != null)
            {
                CustomerName = string.IsNullOrEmpty(Settings.Default.CustomerName) ? null : Settings.Default.CustomerName;
                Address = string.IsNullOrEmpty(Settings.Default.Address) ? null : Settings.Default.Address;
                City = string.IsNullOrEmpty(Settings.Default.City) ? null : Settings.Default.City;
                Country = string.IsNullOrEmpty(Settings.Default.Country) ? null : Settings.Default.Country;
                Email = string.IsNullOrEmpty(Settings.Default.Email) ? null : Settings.Default.Email;
                LocationName = string.IsNullOrEmpty(Settings.Default.SiteName) ? null : Settings.Default.SiteName;
            }
        }

        /// <summary>
        /// Each command is created on first read and then cached, so bindings and
        /// RaiseCanExecuteAddActivationIdChanged all see the same instance.
        /// </summary>
        public ICommand AddActivationIdCommand { get { return _addActivationIdCommand ?? (_addActivationIdCommand = new DelegateCommand<string>(OnAddActivationId, CanExecuteAddActivationCommand)); } }
        public ICommand RemoveActivationIdCommand { get { return _removeActivationIdCommand ?? (_removeActivationIdCommand = new DelegateCommand<string>(OnRemoveActivationId)); } }
        public ICommand ActivateOfflineCommand { get { return _activateOfflineCommand ?? (_activateOfflineCommand = new DelegateCommand<string>(OnActivateOffline)); } }
        public ICommand ActivateOnlineCommand { get { return _activateOnlineCommand ?? (_activateOnlineCommand = new DelegateCommand<LogOn>(OnlineActivation)); } }
        public ICommand OpenProxySettingDialogCommand { get { return _openProxySettingDialogcommand ?? (_openProxySettingDialogcommand = new DelegateCommand(OpenProxySettingDialog)); } }
        public LicenseViewModel LicenseViewModel { get { return _licenseViewModel; } }

        public bool ActivationStatus
        {
            get { return _activationStatus; }
            set
            {
                _activationStatus = value;
                NotifyPropertyChanged(vm => vm.ActivationStatus);
            }
        }

        public ObservableCollection<string> ActivationIdList { get { return _activationIdList; } }

        /// <summary>
        ///     Gets or sets the selected activation id.
        /// </summary>
        public string SelectedActivationId
        {
            get
            {
                return _selectedActivationId;
            }
            set
            {
                if (value == _selectedActivationId) return;
                _selectedActivationId = value;
                NotifyPropertyChanged(vm => vm.SelectedActivationId);
            }
        }

        /// <summary>
        ///     Gets or sets the location name.
        /// </summary>
        /// <value>
        ///     The location name.
        /// </value>
        public string LocationName
        {
            get
            {
                return _locationName;
            }
            set
            {
                // The equality check skips redundant change notifications. Every validated field
                // setter also raises CanExecuteChanged for the add command, since its can-execute
                // result depends on all fields.
                if (value == _locationName) return;
                _locationName = value;
                NotifyPropertyChanged(vm => vm.LocationName);
                RaiseCanExecuteAddActivationIdChanged();
            }
        }

        /// <summary>
        ///     Gets or sets the customer name.
        /// </summary>
        /// <value>
        ///     The name of the customer.
        /// </value>
        public string CustomerName
        {
            get
            {
                return _customerName;
            }
            set
            {
                if (value == _customerName) return;
                _customerName = value;
                NotifyPropertyChanged(vm => vm.CustomerName);
                RaiseCanExecuteAddActivationIdChanged();
            }
        }

        /// <summary>
        ///     Gets or sets the address.
        /// </summary>
        /// <value>
        ///     The address.
        /// </value>
        public string Address
        {
            get { return _address; }
            set
            {
                if (value == _address) return;
                _address = value;
                NotifyPropertyChanged(vm => vm.Address);
                RaiseCanExecuteAddActivationIdChanged();
            }
        }

        /// <summary>
        ///     Gets or sets the city.
        /// </summary>
        /// <value>
        ///     The city.
        /// </value>
        public string City
        {
            get { return _city; }
            set
            {
                if (value == _city) return;
                _city = value;
                NotifyPropertyChanged(vm => vm.City);
                RaiseCanExecuteAddActivationIdChanged();
            }
        }

        /// <summary>
        ///     Gets or sets the email.
        /// </summary>
        /// <value>
        ///     The email.
        /// </value>
        public string Email
        {
            get { return _email; }
            set
            {
                if (value == _email) return;
                _email = value;
                NotifyPropertyChanged(vm => vm.Email);
                RaiseCanExecuteAddActivationIdChanged();
            }
        }

        /// <summary>
        ///     Gets the countries list.
        /// </summary>
        /// <value>
        ///     The countries list.
        /// </value>
        public IOrderedEnumerable<string> CountriesList
        {
            get
            {
                // The list is built lazily on the first read, which is also when _regionList gets
                // its country-to-code entries.
                if (_countriesList.Count == 0)
                {
                    FillCountryList();
                }

                // The list is sorted again on every read; the backing collection keeps culture
                // enumeration order.
                return _countriesList.OrderBy(a => a);
            }
        }

        /// <summary>
        ///     Gets or sets the country.
        /// </summary>
        /// <value>
        ///     The country.
        /// </value>
        public string Country
        {
            get { return _country; }
            set
            {
                if (value == _country) return;
                _country = value;
                NotifyPropertyChanged(vm => vm.Country);
                RaiseCanExecuteAddActivationIdChanged();
            }
        }

        /// <summary>
        ///     Gets or sets the activation id.
        /// </summary>
        /// <value>
        ///     The activation id.
        /// </value>
        public string ActivationId
        {
            get { return _activationId; }
            set
            {
                if (value == _activationId) return;
                // Empty input is stored as null, so CanExecuteAddActivationCommand sees a cleared
                // text box as having no ID. Whitespace-only text is kept as it is.
                if (string.IsNullOrEmpty(value)) value = null;
                _activationId = value;
                NotifyPropertyChanged(vm => vm.ActivationId);
                RaiseCanExecuteAddActivationIdChanged();
            }
        }

        public bool OfflineActivationStatus { get; set; }

        public bool OnlineActivationStatus { get; set; }

        /// <summary>
		///     Called when [activate offline].
		/// </summary>
		/// <param name="fileName">The activation filename.</param>
		private void OnActivateOffline(string fileName)
        {
            // The return value is not used here. The call turns null fields into empty strings,
            // which raises change notifications so the view shows their errors. Whether activation
            // proceeds depends only on the list holding at least one ID.
            ValidateFields();

            if (_activationIdList.Count > 0)
            {
                _licenseViewModel.SetActivationIds(new Collection<string>(_activationIdList));
                _licenseViewModel.CustomerLocation = LocationName;
                _licenseViewModel.CustomerName = CustomerName;
                _licenseViewModel.CustomerAddress = Address;
                _licenseViewModel.CustomerCity = City;
                _licenseViewModel.CustomerEmail = Email;

                try
                {
                    // Converts the selected display name to its ISO code, for example a display
                    // name of Germany becomes DE. If no key matches, FirstOrDefault yields a
                    // default pair, so the code is null rather than an exception being thrown.
                    _licenseViewModel.CustomerCountry = _regionList.FirstOrDefault(x => x.Key == Country).Value;
                }
                catch (Exception)
                {
                    _licenseViewModel.CustomerCountry = Country;
                }

                // The result is stored in ActivationStatus, which OnlineActivation reads
                // afterwards to decide whether the request file is usable.
                ActivationStatus = _licenseViewModel.ActivateOffline(fileName);

                // The details are saved only on success, so the next construction pre-fills the
                // form with details that worked.
                if (ActivationStatus)
                {
                    Settings.Default.CustomerName = CustomerName;
                    Settings.Default.Address = Address;
                    Settings.Default.City = City;
                    Settings.Default.Country = Country;
                    Settings.Default.Email = Email;
                    Settings.Default.SiteName = LocationName;
                    Settings.Default.Save();
                }
            }
        }

        /// <summary>
        /// Async void because it is a command handler. Control flows as logon, then the access
        /// check for all listed IDs, then the offline request, then upload, then response
        /// processing, then daemon restart. Any failed step logs a message and skips the rest. Any
        /// logon result other than Success or ProxyAuthenticationFailed ends the method with no
        /// action.
        /// </summary>
        private async void OnlineActivation(LogOn model)
        {
            // The adapter is built with the shared static proxy credentials, which the proxy
            // dialog and retry path can supply before OnlineActivation runs again.
            var restApi = new RestApiAdapter(RestApiAdapter.ProxyCredentials);

            RestApiAdapter.LogOnResult result = await restApi.LogOn(model);
            var isLoginSuccess = result == RestApiAdapter.LogOnResult.Success;

            if (isLoginSuccess)
            {
                var licenseCheckModel = new LicenseCheck()
                {
                    CheckType = LicenseCheckType.ActivationIds,
                    Ids = _activationIdList.ToArray()
                };

                // Sends every ID in the list. When access is denied, nothing is logged here and
                // the method goes straight to log off.
                var hasAccessToLicense = await restApi.CheckUserAccessForLicense(licenseCheckModel);

                if (hasAccessToLicense)
                {
                    // GetTempFileName creates empty files on disk. The offline step writes its
                    // request into the first file, and the response is written over the second,
                    // which is why the second one is expected to exist below.
                    var requestFilePath = Path.GetTempFileName();
                    var responseFilePath = Path.GetTempFileName();

                    // The offline step runs only when all fields are valid. The request-file check
                    // that follows relies on the ActivationStatus it sets.
                    if (ValidateFields())
                    {
                        ActivateOfflineCommand.Execute(requestFilePath);
                    }

                    if (ActivationStatus && File.Exists(requestFilePath))
                    {
                        LoggingViewModel.Instance.LogMessage(Resources.RequestFileCreated);

                        LicenseResponse licenseResponse = await restApi.ProcessLicense(requestFilePath);

                        // Both a payload and a Success status are required. Otherwise, the status
                        // is turned into a message and logged together with any result text.
                        if (licenseResponse.ResponseData != null && licenseResponse.Status == LicenseStatus.Success)
                        {

                            if (File.Exists(responseFilePath))
                            {
                                // The response bytes are decoded with the system default encoding
                                // before LicenseViewModel reads the file back.
                                File.WriteAllText(responseFilePath, Encoding.Default.GetString(licenseResponse.ResponseData));

                                _licenseViewModel.ProcessMessageCommand.Execute(responseFilePath);

                                // ProcessResponseResult and ProcessMessageContent are set by the
                                // ProcessMessageCommand that just ran. The licensing daemon is
                                // restarted only after a successful response.
                                if (_licenseViewModel.ProcessResponseResult)
                                {
                                    LoggingViewModel.Instance.LogMessage(Resources.ActivationSuccessful);
                                    _licenseViewModel.RestartLicensingDaemonCommand.Execute(null);
                                }
                                else
                                {
                                    LoggingViewModel.Instance.LogMessage(_licenseViewModel.ProcessMessageContent);
                                }
                            }
                            else
                            {
                                LoggingViewModel.Instance.LogMessage(Resources.ProcessMessageFileNotExists);
                            }
                        }
                        else
                        {
                            LoggingViewModel.Instance.LogMessage(restApi.GetMessageFromStatus(licenseResponse.Status), licenseResponse.ResultData ?? string.Empty);
                        }
                    }
                    else
                    {
                        LoggingViewModel.Instance.LogMessage(Resources.RequestFileError);
                    }
                }

                // Reached after a successful logon whether or not access or activation succeeded,
                // so the session always ends.
                await restApi.LogOff();
            }
            else if (result == RestApiAdapter.LogOnResult.ProxyAuthenticationFailed)
            {
                // Wraps the same model and handler so that the event subscriber can run the whole
                // online activation again once proxy credentials are available.
                var retry = new CommandFunc
                {
                    Parameters = model,
                    Command = new DelegateCommand<LogOn>(OnlineActivation)
                };

                ProxyAuthenticationRequired?.Invoke(this, new ParameterEventArgs<CommandFunc>(retry));
            }
        }

        public bool ValidateFields()
        {
            // Country is not normalized. All five fields stay invalid when empty, because their
            // validators reject both null and empty text. The assignments raise change
            // notifications, so controls that were never edited also show their errors.
            CustomerName = CustomerName ?? string.Empty;
            Address = Address ?? string.Empty;
            City = City ?? string.Empty;
            Email = Email ?? string.Empty;
            LocationName = LocationName ?? string.Empty;

            return IsValid;
        }

        private void FillCountryList()
        {
            // Several specific cultures can share a region, for example en-US and es-US. Region
            // entries are therefore deduplicated by display name below, and the first culture
            // found wins.
            var cultures = CultureInfo.GetCultures(CultureTypes.SpecificCultures);
            _countriesList.Clear();

            foreach (CultureInfo culture in cultures)
            {
                if (culture.CultureTypes != CultureTypes.NeutralCultures)
                {
                    // RegionInfo display names follow the current UI culture, so the keys and the
                    // list entries are localized text.
                    var region = new RegionInfo(culture.LCID);

                    if (!_regionList.ContainsKey(region.DisplayName))
                    {
                        _regionList.Add(region.DisplayName, region.TwoLetterISORegionName);
                        _countriesList.Add(region.DisplayName);
                    }
                }
            }
        }

        /// <summary>
		///     Removes the activation key from the key list.
		/// </summary>
		public void OnRemoveActivationId(string parameter)
        {
            // Removing an ID that is not in the list does nothing.
            if (_activationIdList.Contains(parameter))
            {
                _activationIdList.Remove(parameter);
            }
        }

        /// <summary>
		///     Add the activation key to the key list.
		/// </summary>
		/// <param name="parameter">Options from command parameter.</param>
		public void OnAddActivationId(string parameter)
        {
            // IsValid checks the ActivationId property and all customer fields, while the ID that
            // gets added is the command parameter. A null or empty parameter adds nothing.
            if (IsValid)
            {
                if (!string.IsNullOrEmpty(parameter))
                {
                    if (!ActivationIdList.Contains(parameter))
                    {
                        ActivationIdList.Add(parameter);
                    }

                    // The input is cleared even when the ID was already in the list, so the
                    // duplicate is dropped without a message.
                    ActivationId = null;
                }
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1", Justification = "This method is called by the command binding that has no real parameter instance. It works with the control this. Since this is a handler method no parameter constraint is needed because of no real parameter in deeper context."), SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
        private bool CanExecuteAddActivationCommand(string args)
        {
            // IsValid treats a null ActivationId as valid, so the separate null check is what
            // keeps the command disabled until an ID is typed.
            return (IsValid) && (ActivationId != null);
        }

        /// <summary>
        ///     Raises the can execute add activation id changed.
        /// </summary>
        private void RaiseCanExecuteAddActivationIdChanged()
        {
            // Only a DelegateCommand<string> can raise CanExecuteChanged; AddActivationIdCommand
            // always creates one.
            if (AddActivationIdCommand is DelegateCommand<string> delegateCommand)
            {
                delegateCommand.RaiseCanExecuteChanged();
            }
        }

        public override void BindToModel()
        {
            //NOP
        }

        public override void UnbindFromModel()
        {
            //NOP
        }

        // Dispose underlaying viewmodel
        [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
        protected override void Dispose(bool disposing)
        {
            // The Disposed guard stops a second Dispose from disposing the wrapped
            // LicenseViewModel again, and the finally block ensures the base cleanup runs even if
            // that call throws.
            if (!Disposed)
            {
                try
                {
                    if (disposing)
                    {
                        this._licenseViewModel.Dispose();
                    }
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }

        #region Implementation of IDataErrorInfo

        #region Properties

        /// <summary>
        /// Each name is one of the Str constants. A name with no matching case gets no error, so
        /// IsValid would ignore it.
        /// </summary>
        private static readonly string[] ValidatedProperties =
                {
                    StrLocationName,
                    StrCustomerName,
                    StrAddress,
                    StrCity,
                    StrCountry,
                    StrEmail,
                    StrActivationId
                };

        /// <summary>
        /// Returns null, so only per-property errors are reported.
        /// </summary>
        string IDataErrorInfo.Error { get { return null; } }

        /// <summary>
        /// WPF calls this indexer with a bound property's name. A non-null result marks that
        /// control as invalid and supplies the error text.
        /// </summary>
        string IDataErrorInfo.this[string propertyName] { get { return GetValidationError(propertyName); } }

        public bool IsValid
        {
            get
            {
                // Checks run in array order and stop at the first error.
                foreach (var property in ValidatedProperties)
                {
                    if (GetValidationError(property) != null)
                        return false;
                }
                return true;
            }
        }

        #endregion

        private string GetValidationError(string propertyName)
        {
            string error = null;

            // A name with no case, and Email in every case, yields null, which means no error.
            switch (propertyName)
            {
                case StrLocationName:
                    error = ValidateLocation(LocationName);
                    break;
                case StrCustomerName:
                    error = ValidateCustomer(CustomerName);
                    break;
                case StrAddress:
                    error = ValidateAddress(Address);
                    break;
                case StrCity:
                    error = ValidateCity(City);
                    break;
                case StrCountry:
                    error = ValidateCountry(Country);
                    break;
                case StrEmail:
                    error = null;
                    break;
                case StrActivationId:
                    error = ValidateActivationId(ActivationId);
                    break;
            }

            return error;
        }

        /// <summary>
        ///     Check the activation key validation.
        ///     ActivationId has 41 characters including dashes; the weighted sum of its
        ///     35 hexadecimal digits must be a non-zero multiple of 37.
        /// </summary>
        /// <param name="activationId">The activation id.</param>
        private string ValidateActivationId(string activationId)
        {
            // A blank ID counts as valid here; whether an ID is required is decided by
            // CanExecuteAddActivationCommand. Surrounding spaces are trimmed before the format
            // check.
            if (!string.IsNullOrWhiteSpace(activationId))
            {
                activationId = activationId.Trim();

                if (!ValidateId(activationId))
                {
                    return Resources.ErrorActivaationId;
                }
            }

            return null;
        }

        private bool ValidateId(string id)
        {
            bool ret = false;

            // The length of 41 with 35 characters left after removing dashes means exactly 6
            // dashes, but their positions are not checked.
            if (id != null && id.Length == 41)
            {
                id = id.Replace("-", string.Empty);
                if (id.Length == 35)
                {
                    int checkSum = 0; // don't use CalcIdCheckSum(id) here
                    var count = id.Length;
                    // The first digit is weighted 35 and the last is weighted 1. For example, 33
                    // zeros followed by B and F give 11×2 + 15×1 = 37, which passes.
                    for (int i = 0; i < id.Length; i++)
                    {
                        int value;
                        // Each character is parsed as one hex digit, with upper and lower case
                        // both accepted.
                        if (int.TryParse(id[i].ToString(), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
                        {
                            checkSum += value * count;
                            count--;
                        }
                        else
                        {
                            // A non-hex character resets the sum to zero, and a zero sum is
                            // rejected below, so the ID fails.
                            checkSum = 0;
                            break;
                        }
                    }

                    // A nonzero sum is required, so an all-zero ID fails even though 0 is a
                    // multiple of 37.
                    ret = ((checkSum % 37) == 0) && (checkSum != 0);
                }
            }

            return ret;
        }

        private string CalcIdCheckSum(string id)
        {
            int crc = 0x1eb;
            for (int i = 0; i < id.Length; i++)
            {
                int b = Convert.ToInt32(id[i].ToString(CultureInfo.InvariantCulture), 16);
                crc <<= 1;
                if (crc > 0x0aaa) crc = (crc + 1) & 0xfff;
                crc ^= b;
            }
            return crc.ToString("x3", CultureInfo.InvariantCulture);
        }

        private string ValidateCity(string city)
        {
            return string.IsNullOrEmpty(city) ? Resources.ErrorActivationCity : null;
        }

        private string ValidateCountry(string country)
        {
            return string.IsNullOrEmpty(country) ? Resources.ErrorActivationCountry : null;
        }

        private string ValidateAddress(string address)
        {
            return string.IsNullOrEmpty(address) ? Resources.ErrorActivationAddress : null;
        }

        private string ValidateCustomer(string customer)
        {
            return string.IsNullOrEmpty(customer) ? Resources.ErrorActivationCustomer : null;
        }

        private string ValidateLocation(string location)
        {
            return string.IsNullOrEmpty(location) ? Resources.ErrorActivationLocation : null;
        }

        private string ValidateEmail(string emailId)
        {
            if (emailId == null) return null;
            Regex emailIdRegEx = new Regex("^([0-9a-zA-Z]([\\+\\-_\\.][0-9a-zA-Z]+)*)+@(([0-9a-zA-Z][-\\w]*[0-9a-zA-Z]*\\.)+[a-zA-Z0-9]{2,17})$");
            Match match = emailIdRegEx.Match(emailId);
            return !match.Success ? Resources.ErrorActivationEmail : null;
        }

        /// <summary>
        ///     Opens the proxy setting dialog.
        /// </summary>
        private void OpenProxySettingDialog()
        {
            // Forwards to LicenseViewModel, which owns the proxy settings UI.
            _licenseViewModel.OpenProxySettingDialog();
        }

        #endregion Implementation of IDataErrorInfo
    }
}
