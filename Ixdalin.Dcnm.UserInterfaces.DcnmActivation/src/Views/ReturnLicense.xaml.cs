using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Properties;
using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.ViewModel;
using Ixdalin.Licensing.ApiInterface;
using Microsoft.Win32;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Views
{
    /// <summary>
    /// Interface logic for ReturnLicense.xaml.
    /// </summary>
    public sealed partial class ReturnLicense : Window, IDisposable
    {
        private readonly LicenseViewModel _viewModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReturnLicense"/> class.
        /// </summary>
        /// <param name="licenseViewModel"></param>
        public ReturnLicense(LicenseViewModel licenseViewModel)
        {
            InitializeComponent();
            _viewModel = licenseViewModel;
            _viewModel.LicenseUpdated += OnLicenseUpdated;
            DataContext = _viewModel;
        }

        /// <summary>
        /// Click event of offline request button, shows file save dialog and triggers viewmodels ReturnLicenseOfflineCommand command
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCreateRequestButtonClick(object sender, RoutedEventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog()
            {
                FileName = Properties.Resources.ReturnRequestFileName,
                DefaultExt = Properties.Resources.DialogDefaultExtension,
                Filter = Properties.Resources.DialogDefaultFilter
            };
            bool? result = saveFileDialog.ShowDialog();
            if (result == true)
            {
                // The command receives an object array whose order is fixed: the fulfillment ids
                // first, then the chosen file path.
                _viewModel.ReturnLicenseOfflineCommand.Execute(new object[] { GetReturnFulfillmentIds(), saveFileDialog.FileName });
                // ReturnLicenseStatus is read right after Execute, so this relies on the command
                // finishing synchronously.
                if (_viewModel.ReturnLicenseStatus)
                {
                    LoggingViewModel.Instance.LogMessage(Properties.Resources.RequestFileCreated);
                    // Disabled after a successful request so a second request file is not created
                    // for the same return.
                    buttonCreateRequest.IsEnabled = false;
                }
                else
                {
                    LoggingViewModel.Instance.LogMessage(Properties.Resources.RequestFileError);
                }
            }
        }

        private void OnProcessResponse(object sender, RoutedEventArgs e)
        {
            OfflineResponse offlineResponse = new OfflineResponse(_viewModel)
            {
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                WindowState = WindowState.Normal
            };
            offlineResponse.ShowDialog();
        }


        /// <summary>
        /// License updated event. Close the window after 5 seconds, so that the notification of license update can be viewed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLicenseUpdated(object sender, Operational.ParameterEventArgs<bool> e)
        {
            if (e.Parameter)
            {
                // The event may be raised off the UI thread, so closing is queued on a dispatcher
                // rather than called directly; the wait in CloseWindow keeps the notification
                // visible for five seconds.
                Dispatcher.CurrentDispatcher.InvokeAsync(CloseWindow);
            }
        }

        /// <summary>
        /// Closes the current window after a delay
        /// </summary>
        /// <returns></returns>
        private async Task CloseWindow()
        {
            await Task.Delay(5000);
            Close();
        }

        /// <summary>
        /// Dispose method. Unsubscribes from the view model and disposes it
        /// </summary>
        public void Dispose()
        {
            // Unsubscribe before disposing so no close is queued against a disposed view model.
            _viewModel.LicenseUpdated -= OnLicenseUpdated;
            _viewModel.Dispose();
        }

        /// <summary>
        /// Returns the return fulfillment Id's
        /// </summary>
        /// <returns></returns>
        private Collection<string> GetReturnFulfillmentIds()
        {
            Collection<string> returnIds = new Collection<string>();
            foreach (var fulfillmentEntry in _viewModel.ReturnFulfillments)
            {
                // An entry with no product id stands for the service fulfillment; finding one
                // discards the ids gathered so far and returns every fulfillment that has a
                // product id, so the service entry itself is never in the result.
                if (string.IsNullOrEmpty(fulfillmentEntry.ProductId))
                {
                    // Service fulfillment id found, process all available fulfillments
                    returnIds.Clear();
                    foreach (var innerFulfillmentEntry in _viewModel.Fulfillments)
                    {
                        if (!string.IsNullOrEmpty(innerFulfillmentEntry.ProductId))
                        {
                            returnIds.Add(innerFulfillmentEntry.FulfillmentId);
                        }
                    }
                    // Later return entries are ignored once the full list has been built.
                    break;
                }
                returnIds.Add(fulfillmentEntry.FulfillmentId);
            }
            return returnIds;
        }

        private void OnReturnFulfillmentsClick(object sender, RoutedEventArgs e)
        {
            // The user name is trimmed; the password is sent as it was typed.
            LogOn loginInformation = new LogOn()
            {
                UserName = textUserName.Text.Trim(),
                Password = textPassword.Password
            };
            // Here the order differs from the offline command: log-on details first, then the ids.
            _viewModel.ReturnLicenseOnlineCommand.Execute(new object[] { loginInformation, GetReturnFulfillmentIds() });
        }

        private void OnTabControlSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection changes bubble up from child selectors; changes raised by the logger
            // control must not clear the log.
            if (e != null && !(e.Source is LoggerControl))
            {
                LoggingViewModel.Instance.ClearLogMessages();
            }
        }

        private void OnWindowLoaded(object sender, RoutedEventArgs e)
        {
        }

        private void OnWindowUnLoaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
