/*
 * Modal dialog bound to the static ProxyAuthenticationViewModel. Its button copies the password
 * box's SecurePassword into the view model, calls AuthenticateProxy and ends the dialog with a
 * true result.
 */
using System.Windows;
using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.ViewModel;

namespace Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Views
{
    /// <summary>
    /// Interaction logic for ProxyAuthentication.xaml
    /// </summary>
    public partial class ProxyAuthentication
    {
        public ProxyAuthentication()
        {
            InitializeComponent();
            DataContext = ProxyAuthenticationViewModel.ViewModel;
        }

        void OnButtonAuthenticateClick(object sender, RoutedEventArgs e)
        {
            ProxyAuthenticationViewModel.ViewModel.Password = _passwordBoxPassword.SecurePassword;
            ProxyAuthenticationViewModel.ViewModel.AuthenticateProxy();
            // DialogResult true is what ShowDialog returns to the caller.
            DialogResult = true;
            Close();
            
        }
    }
}
