/*
 * Runs the online activation and log-on paths against a local licence web API that each test
 * starts on a free loopback port. The code under test finds the server's address through the
 * DCNM_LICENSEWEBAPIURL environment variable. xUnit builds a new instance for each test, so the
 * constructor starts a server and clears the shared log, and Dispose removes the variable and
 * closes the server. The commands run asynchronously, so each test waits in LogUntil for its final
 * log message before it checks the log order and the view model state.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Model;
using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Properties;
using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.ViewModel;
using Ixdalin.Licensing.ApiInterface;
using Xunit;

namespace DcnmActivation.Tests
{
    /// <summary>
    /// The online jobs against the licence web API stand-in, started on a free loopback port.
    /// </summary>
    public sealed class OnlineTests : IDisposable
    {
        /// <summary>
        /// The server the constructor starts. This class owns it and closes it in Dispose.
        /// </summary>
        private readonly HttpListener _licenseWebApi;
        private readonly string _url;

        public OnlineTests()
        {
            // Binding to port 0 lets the operating system pick a free port, which is read and then
            // released so the web API can take it.
            var socket = new TcpListener(IPAddress.Loopback, 0);
            socket.Start();
            int port = ((IPEndPoint)socket.LocalEndpoint).Port;
            socket.Stop();
            _url = string.Format(CultureInfo.InvariantCulture, "http://127.0.0.1:{0}/", port);
            _licenseWebApi = LicenseWebApi.Program.Start(_url);
            // Set after the server is up. This process-wide variable is how the code under test
            // finds the address.
            Environment.SetEnvironmentVariable("DCNM_LICENSEWEBAPIURL", _url);
            LoggingViewModel.Instance.ClearLogMessages();
        }

        public void Dispose()
        {
            // Removing the variable keeps later code from reaching the closed server.
            Environment.SetEnvironmentVariable("DCNM_LICENSEWEBAPIURL", null);
            _licenseWebApi.Close();
        }

        /// <summary>
        /// Waits, for at most half a minute, until the log holds the message, and returns the log.
        /// </summary>
        private static async Task<string[]> LogUntil(string message)
        {
            // A live reference to the log. Each check takes a ToArray snapshot because the running
            // command may still be adding entries.
            var log = LoggingViewModel.Instance.LoggerMessages;
            // 300 polls of 100 ms give the thirty-second limit, and the loop stops early once the
            // message appears.
            for (int i = 0; i < 300 && !log.ToArray().Contains(message); i++)
            {
                await Task.Delay(100);
            }
            // Fails the test if the message never arrived.
            Assert.Contains(message, log);
            return log.ToArray();
        }

        [Fact]
        public async Task OnlineActivationSendsTheRequestAndIsRefused()
        {
            var viewModel = ActivateLicenseTests.FilledForm();

            viewModel.ActivateOnlineCommand.Execute(new LogOn { UserName = "technician", Password = "secret" });

            // The refusal message is the resource format filled with an empty string.
            string[] log = await LogUntil(string.Format(Resources.FnoErrorUnknown, string.Empty));
            // User authentication and request file creation must be the first two log entries, in
            // that order.
            Assert.Equal(new[] { Resources.UserAuthenticated, Resources.RequestFileCreated }, log.Take(2));
            // The status is expected to be true after authentication and request creation, even
            // with the refusal logged.
            Assert.True(viewModel.ActivationStatus);
        }

        [Fact]
        public async Task OnlineActivationStopsWhenAuthenticationFails()
        {
            var viewModel = ActivateLicenseTests.FilledForm();

            // The empty password is the only difference from the previous test.
            viewModel.ActivateOnlineCommand.Execute(new LogOn { UserName = "technician", Password = string.Empty });

            string[] log = await LogUntil(Resources.UserAuthenticationFailed);
            // Nothing else is logged after the failed authentication, and the status stays false.
            Assert.Single(log);
            Assert.False(viewModel.ActivationStatus);
        }

        [Fact]
        public async Task LogOnFailsOnAStatusOtherThanSuccess()
        {
            // Points the adapter at a path the server answers with Not Found. Dispose clears the
            // variable afterwards.
            Environment.SetEnvironmentVariable("DCNM_LICENSEWEBAPIURL", _url + "missing/");

            // Built after the variable changes, so it targets the missing path.
            var result = await new RestApiAdapter(null).LogOn(new LogOn { UserName = "technician", Password = "secret" });

            Assert.Equal(RestApiAdapter.LogOnResult.Failed, result);
            // A non-success status gives Failed and logs the status code with its matching
            // message.
            Assert.Contains(string.Format(CultureInfo.InvariantCulture, Resources.WebRequestError, HttpStatusCode.NotFound, Resources.NotFoundError),
                LoggingViewModel.Instance.LoggerMessages);
        }
    }
}
