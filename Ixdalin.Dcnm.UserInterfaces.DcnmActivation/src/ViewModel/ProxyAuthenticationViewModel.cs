/*
 * Backs a proxy sign-in prompt through a single static instance. It starts with the default
 * network credentials in RestApiAdapter.ProxyCredentials and shows the proxy host and domain. Once
 * a user name is entered, it stores new credentials there and runs the retry command that was
 * supplied.
 */
using System.Linq.Expressions;
using System.Net;
using System.Security;
using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Model;
using Ixdalin.UserInterfaces.Mvvm;

namespace Ixdalin.Dcnm.UserInterfaces.DcnmActivation.ViewModel
{
    internal sealed class ProxyAuthenticationViewModel : ViewModelBase<ProxyAuthenticationViewModel>
    {
        private string _userName = string.Empty;
        public static ProxyAuthenticationViewModel ViewModel = new ProxyAuthenticationViewModel();
        public CommandFunc LogOnRetryCommand { private get; set; }

        /// <summary>
        /// Initializes new instance of the <see cref="ProxyAuthenticationViewModel"/> class.
        /// </summary>
        private ProxyAuthenticationViewModel()
        {
            // Runs once, when the static ViewModel field is initialized. DomainName reports this
            // credential's domain until AuthenticateProxy replaces it.
            RestApiAdapter.ProxyCredentials = CredentialCache.DefaultNetworkCredentials;
        }

        public override void BindToModel()
        {
        }

        public override void UnbindFromModel()
        {
        }

        /// <summary>
        /// Check whether the user credentials are correct and retry Certificate Login.
        /// </summary>
        public void AuthenticateProxy()
        {
            // Does nothing unless a retry command has been assigned and a user name entered.
            if (LogOnRetryCommand != null && !string.IsNullOrEmpty(_userName))
            {
                RestApiAdapter.ProxyCredentials = new NetworkCredential(_userName, Password);
                LogOnRetryCommand.Command.Execute(LogOnRetryCommand.Parameters);
            }
        }

        public bool CanAuthenticate
        {
            get { return !string.IsNullOrEmpty(_userName); }
        }


         public string WebProxyName
        {
            // Asks the system default proxy which proxy it would use for the URL most recently
            // stored by a RestApiAdapter constructor.
            get { return WebRequest.DefaultWebProxy.GetProxy(RestApiAdapter.WebApiUrl).Host; }
        }

        public string DomainName
        {
            get { return RestApiAdapter.ProxyCredentials.Domain; }
        }

        public string UserName
        {
            get { return _userName; }
            set
            {
                if (value != _userName)
                {
                    _userName = value;
                    // Only CanAuthenticate is notified, since its value depends on the user name.
                    NotifyPropertyChanged(vm => vm.CanAuthenticate);
                }
            }
        }

        public SecureString Password { private get; set; }
    }
}
