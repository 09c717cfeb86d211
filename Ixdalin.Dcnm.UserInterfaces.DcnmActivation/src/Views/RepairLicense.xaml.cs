/*
 * Repairs license fulfillments in one of two ways. Offline, it writes a repair request file and
 * later processes a response in OfflineResponse; online, it sends a trimmed user name and the
 * password as typed. It works directly on the license view model it receives and subscribes to
 * LicenseUpdated in the constructor. Dispose detaches that handler and disposes the view model,
 * and a true update closes the window after five seconds.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using System.Threading.Tasks;
using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.ViewModel;
using Microsoft.Win32;
using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Properties;
using System.Windows.Controls;
using Ixdalin.Licensing.ApiInterface;
using Ixdalin.Operational;

namespace Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Views
{
    /// <summary>
    /// Interaction logic for RepairLicense.xaml
    /// </summary>
    public sealed partial class RepairLicense: IDisposable
    {
        readonly LicenseViewModel _viewModel;
        
        public RepairLicense(LicenseViewModel licenseViewModel)
        {
         
            InitializeComponent();
            _viewModel = licenseViewModel;
            _viewModel.LicenseUpdated += OnLicenseUpdated;
            DataContext = _viewModel;
        }

        void OnCreateRequestButtonClick(object sender, RoutedEventArgs e)
        {
            var saveFile = new SaveFileDialog
            {
                FileName = Properties.Resources.RepairRequestFileName,
                DefaultExt = Properties.Resources.DialogDefaultExtension,
                Filter = Properties.Resources.DialogDefaultFilter
            };

            bool? result = saveFile.ShowDialog();
            if (result == true)
            {
                // The chosen path is passed as the command parameter; a cancelled dialog runs
                // nothing.
                _viewModel.RepairLicenseCommand.Execute(saveFile.FileName);
            }
        }

        void OnProcessResponse(object sender, RoutedEventArgs e)
        {
            // The response dialog gets this window's view model, so its result and the daemon
            // restart act on the same state.
            var openOfflineResponseFile = new OfflineResponse(_viewModel);
            openOfflineResponseFile.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            openOfflineResponseFile.WindowState = WindowState.Normal;
            openOfflineResponseFile.ShowDialog();
            
        }

        void OnLicenseUpdated(object sender, ParameterEventArgs<bool> e)
        {
            // InvokeAsync queues CloseWindow on the dispatcher of the thread that raised the
            // event, rather than closing at once.
            if(e.Parameter)
                Dispatcher.CurrentDispatcher.InvokeAsync(CloseWindow);
        }

        async Task CloseWindow()
        {
            await Task.Delay(5000);
            Close();
           
        }

        public void Dispose()
        {
            _viewModel.LicenseUpdated -= OnLicenseUpdated;
            _viewModel.Dispose();
        }

        void OnRepairFulfillmentsClick(object sender, RoutedEventArgs e)
        {

            var logOn = new LogOn
            {
                UserName = textUserName.Text.Trim(),
                Password = textPassword.Password
            };

            _viewModel.RepairLicenseOnlineCommand.Execute(logOn);

        }
        void OnTabControlSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e == null)
                return;
            // As in the activation window, selection changes from the logger control keep the log,
            // and all others clear it.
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
