/*
 * Drives license activation from one window. Offline, it writes a request file at a path the user
 * picks, and a separate dialog processes the response; online, it sends the credentials through
 * the activation view model. The constructor subscribes to LicenseUpdated and the proxy event, and
 * Dispose removes both handlers and disposes the activation view model, so Dispose must be called
 * once the window is finished. A true license update closes the window five seconds later.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using System.Threading.Tasks;
using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.ViewModel;
using Microsoft.Win32;
using System.Windows.Controls;
using Ixdalin.Licensing.ApiInterface;
using Ixdalin.Operational;
using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Properties;

namespace Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Views
{
    /// <summary>
    /// Interaction logic for ActivateLicense.xaml
    /// </summary>
    public sealed partial class ActivateLicense: IDisposable
    {
        readonly ActivateLicenseViewModel _viewModel;
        readonly LicenseViewModel _licenseViewModel;

       
        public ActivateLicense(LicenseViewModel licenseViewModel)
        {
            InitializeComponent();

            // The activation view model wraps the shared license view model, which is also kept so
            // its LicenseUpdated handler can be detached in Dispose.
            _viewModel = new ActivateLicenseViewModel(licenseViewModel);
            _licenseViewModel = licenseViewModel;
            _viewModel.ProxyAuthenticationRequired += OnProxyAuthenticationRequired;
            _licenseViewModel.LicenseUpdated += OnLicenseUpdated;
            DataContext = _viewModel;
           
        }
        
        void OnActivateButtonClick(object sender, RoutedEventArgs e)
        {
            // Nothing happens unless the activation ID list has entries and the view model accepts
            // the fields.
            if (LstActivationIdList.HasItems)
            {
                if (_viewModel.ValidateFields())
                {
                   
                    var saveFile = new SaveFileDialog
                    {
                        FileName = Properties.Resources.SaveDialogDefaultFileName,
                        DefaultExt = Properties.Resources.DialogDefaultExtension,
                        Filter = Properties.Resources.DialogDefaultFilter
                    };

                    bool? result = saveFile.ShowDialog();
                    // ShowDialog returns a nullable bool; only true continues, so cancelling or
                    // closing the dialog writes nothing.
                    if (result == true)
                    {
                        _viewModel.ActivateOfflineCommand.Execute(saveFile.FileName);
                        // ActivationStatus is read as soon as Execute returns, and it decides
                        // which message goes to the shared log.
                        if (_viewModel.ActivationStatus)
                        {
                            LoggingViewModel.Instance.LogMessage(Properties.Resources.RequestFileCreatedOffline);
                        }
                        else
                        {
                            LoggingViewModel.Instance.LogMessage(Properties.Resources.RequestFileError);
                        }
                    }
                }
            }
        }
      
        void OnProcessResponse(object sender, RoutedEventArgs e)
        {
            var openOfflineResponseFile = new OfflineResponse(_licenseViewModel);
            openOfflineResponseFile.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            openOfflineResponseFile.WindowState = WindowState.Normal;
            openOfflineResponseFile.ShowDialog();
            
        }

        void OnLicenseUpdated(object sender, ParameterEventArgs<bool> e)
        {
            // Only a true parameter closes the window; a false update leaves it open.
            if(e.Parameter)
                Dispatcher.CurrentDispatcher.InvokeAsync(CloseWindow);
        }

        /// <summary>
        /// Static and internal so other windows can reuse it. The retry command is stored on the
        /// shared proxy view model before the modal dialog opens, so the dialog's authenticate
        /// button can run it.
        /// </summary>
        internal static void OnProxyAuthenticationRequired(object sender, ParameterEventArgs<CommandFunc> e)
        {
            var proxyAuth = new ProxyAuthentication();
            proxyAuth.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            proxyAuth.WindowState = WindowState.Normal;
            ProxyAuthenticationViewModel.ViewModel.LogOnRetryCommand = e.Parameter;
            proxyAuth.ShowDialog();
        }

        async Task CloseWindow()
        {
            // The five second pause leaves the result visible before the window closes.
            await Task.Delay(5000);
            Close();
        }
        public void Dispose()
        {
            _licenseViewModel.LicenseUpdated -= OnLicenseUpdated;
            _viewModel.ProxyAuthenticationRequired -= OnProxyAuthenticationRequired;
            _viewModel.Dispose();
        }

        void OnActivateLicenseClick(object sender, RoutedEventArgs e)
        {
            // The user name is trimmed; the password is sent as it was typed.
            if (LstActivationIdList.HasItems && LstActivationIdList.Items.Count > 0)
            {
                var logOn = new LogOn
                {
                    UserName = textUserName.Text.Trim(),
                    Password = textPassword.Password
                };
                _viewModel.ActivateOnlineCommand.Execute(logOn);
            }

        }
        
        void OnTabControlSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e == null)
                return;
            // SelectionChanged bubbles up from inner selectors, so changes raised inside the
            // logger control are ignored, and any other selection change clears the shared log.
            if (e.Source is LoggerControl == false)
            {
                LoggingViewModel.Instance.ClearLogMessages();
            }
        }

        void OnWindowLoaded(object sender, RoutedEventArgs e)
        {
            
        }

        void OnWindowUnLoaded(object sender, RoutedEventArgs e)
        {
          
        }
    }
}
