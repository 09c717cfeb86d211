/*
 * Hosts the log display, bound to the single shared LoggingViewModel instance, so every logger
 * control shows the same messages that the windows write and clear.
 */
using System.Windows.Controls;
using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.ViewModel;

namespace Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Views
{
    /// <summary>
    /// Interaction logic for LoggerControl.xaml
    /// </summary>
    public partial class LoggerControl : UserControl
    {
       
        LoggingViewModel _viewmodel;

        public LoggerControl()
        {
            InitializeComponent();
            _viewmodel = LoggingViewModel.Instance;
            DataContext = _viewmodel;
        }

       
    }
}
