using System.Windows;
using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.ViewModel;
using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Views;

namespace Ixdalin.Dcnm.UserInterfaces.DcnmActivation
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App
    {
        void OnStartup(object sender, StartupEventArgs e)
        {
            // Creating the proxy view model starts RestApiAdapter.ProxyCredentials as the signed-in
            // user's credentials.
            _ = ProxyAuthenticationViewModel.ViewModel;
            new MainWindow().Show();
        }
    }
}
