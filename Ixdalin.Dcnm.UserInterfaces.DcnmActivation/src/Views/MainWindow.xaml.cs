using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Model;
using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.ViewModel;

namespace Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Views
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        readonly LicenseViewModel _viewModel = new LicenseViewModel();
        readonly ProxyConfigurationHelper _proxyConfigurationHelper = new ProxyConfigurationHelper();

        public MainWindow()
        {
            InitializeComponent();
            DataContext = _viewModel;
            _proxyConfigurationHelper.InternetConnectionChanged += OnInternetConnectionChanged;
            _proxyConfigurationHelper.Init();
        }

        void OnWindowLoaded(object sender, RoutedEventArgs e)
        {
            _viewModel.ReadLicense();
        }

        void OnWindowClosed(object sender, EventArgs e)
        {
            _proxyConfigurationHelper.Dispose();
            _viewModel.Dispose();
        }

        /// <summary>
        /// Raised on a worker thread, so the button is changed through the window's dispatcher.
        /// </summary>
        void OnInternetConnectionChanged(object sender, InternetStatusEventArgs e)
        {
            Dispatcher.InvokeAsync(() => ProxySettingsButton.Visibility = e.HasInternetConnection ? Visibility.Collapsed : Visibility.Visible);
        }

        void OnActivateClick(object sender, RoutedEventArgs e)
        {
            ShowLicenseDialog(new ActivateLicense(CreateLicenseViewModel()));
        }

        void OnReturnClick(object sender, RoutedEventArgs e)
        {
            var licenseViewModel = CreateLicenseViewModel();
            // The return window lists the fulfillments of its own view model when the combined
            // entry is selected.
            licenseViewModel.ReadLicense();
            licenseViewModel.SetReturnFulfillments(new Collection<FulfillmentEntry>(FulfillmentList.SelectedItems.Cast<FulfillmentEntry>().ToList()));
            ShowLicenseDialog(new ReturnLicense(licenseViewModel));
        }

        void OnRepairClick(object sender, RoutedEventArgs e)
        {
            ShowLicenseDialog(new RepairLicense(CreateLicenseViewModel()));
        }

        void OnAboutClick(object sender, RoutedEventArgs e)
        {
            new About { Owner = this }.ShowDialog();
        }

        /// <summary>
        /// Each dialog disposes the LicenseViewModel that it is given, so each gets one of its own.
        /// </summary>
        static LicenseViewModel CreateLicenseViewModel()
        {
            var licenseViewModel = new LicenseViewModel();
            licenseViewModel.ProxyAuthenticationRequired += ActivateLicense.OnProxyAuthenticationRequired;
            return licenseViewModel;
        }

        void ShowLicenseDialog(Window dialog)
        {
            dialog.Owner = this;
            dialog.ShowDialog();
            ((IDisposable)dialog).Dispose();
            _viewModel.ReadLicense();
        }
    }
}
