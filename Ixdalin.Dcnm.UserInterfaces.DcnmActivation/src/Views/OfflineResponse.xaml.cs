/*
 * Lets the user pick an offline response file and processes it through the license view model
 * passed in by the opening window. The window watches that view model's PropertyChanged until it
 * closes. When ProcessResponseResult turns true, the window closes and then restarts the licensing
 * daemon.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.ViewModel;
using Microsoft.Win32;
using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Properties;

namespace Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Views
{
    /// <summary>
    /// Interaction logic for OfflineResponse.xaml
    /// </summary>
    public partial class OfflineResponse
    {
     
        BackgroundWorker _rereadLicensesBackgroundWorker;
        LicenseViewModel _viewModel = null;
        
        public OfflineResponse(LicenseViewModel licenseViewModel)

        {
            InitializeComponent();
            _viewModel = licenseViewModel;
            // Clearing first keeps a message from an earlier attempt out of this dialog.
            _viewModel.ClearPreviousMessage();
            DataContext = _viewModel;
            _viewModel.PropertyChanged += OnviewModelPropertyChanged;
           
        }

        protected override void OnClosed(EventArgs e)
        {
            // The view model outlives this window, so the handler is removed here to stop a closed
            // window from reacting to later changes.
            _viewModel.PropertyChanged -= OnviewModelPropertyChanged;
            base.OnClosed(e);
        }

        void OnviewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ProcessResponseResult")
            {
                if (_viewModel.ProcessResponseResult)
                {
                    Close();
                    _viewModel.RestartLicensingDaemonCommand.Execute(null);
                }
            }
        }

        void OnBrowseButtonClick(object sender, RoutedEventArgs e)
        {
            var openFile = new OpenFileDialog
            {
                FileName = Properties.Resources.OpenDialogDefaultFileName,
                DefaultExt = Properties.Resources.DialogDefaultExtension,
                Filter = Properties.Resources.DialogDefaultFilter
            };

            bool? result = openFile.ShowDialog();
            if (result == true)
            {
                // Only a confirmed choice fills the path box; cancelling keeps the previous text.
                TxtRequestFilePath.Text = openFile.FileName;
            }
        }
    }
}
