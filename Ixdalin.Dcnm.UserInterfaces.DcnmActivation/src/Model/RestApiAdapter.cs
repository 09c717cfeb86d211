/*
 * Client for the license web API: each public call posts JSON to a relative endpoint under one
 * base URL and turns the outcome into a simple result. The base URL comes from the
 * DCNM_LICENSEWEBAPIURL environment variable, or from the LicenseWebApiURL setting when that is
 * blank, and is published through the static WebApiUrl. Each public call catches its own
 * exceptions and logs them to the LoggingViewModel singleton instead of throwing; HTTP and license
 * errors are logged there too. IsRequestSuccessful decides and logs HTTP-level failures, and
 * GetMessageFromStatus turns a license status into resource text.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Threading.Tasks;
using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Properties;
using Ixdalin.Dcnm.UserInterfaces.DcnmActivation.ViewModel;
using Ixdalin.Licensing.ApiInterface;

namespace Ixdalin.Dcnm.UserInterfaces.DcnmActivation.Model
{
    public class RestApiAdapter : IDisposable
    {
        /// <summary>
        /// This is static, so each new adapter overwrites it, and WebApiUrl, which the proxy prompt
        /// reads, returns the URL of the last adapter constructed.
        /// </summary>
        private static Uri _webApiUrl;
        private readonly WebRequestHandler _webRequestHandler;
        private readonly HttpClient _httpClient;
        /// <summary>
        /// Stamped onto each LogOn model before it is sent.
        /// </summary>
        private const int PROTOCOL_VERSION = 1;

        /// <summary>
        /// These relative paths resolve against BaseAddress. Under URI resolution rules, a base URL
        /// without a trailing slash has its last path segment replaced rather than extended.
        /// </summary>
        private readonly string LogOnURI = @"api/License/LogOn";
        private readonly string LogOffURI = @"api/License/LogOff";
        private readonly string ProcessLicenseURI = @"api/License/ProcessLicense";
        private readonly string CheckUserAccessForLicenseURI = @"api/License/CheckUserAccessForLicense";


        public RestApiAdapter(ICredentials credentials)
        {
            var serverUrl = Environment.GetEnvironmentVariable("DCNM_LICENSEWEBAPIURL");
            if (string.IsNullOrWhiteSpace(serverUrl))
            {
                serverUrl = Settings.Default.LicenseWebApiURL;
            }
            // This is outside any try block, so an unparsable URL makes the constructor throw
            // instead of being logged.
            _webApiUrl = new Uri(serverUrl);
            _webRequestHandler = CreateWebRequestHandler(credentials);

            _httpClient = new HttpClient(_webRequestHandler) { BaseAddress = _webApiUrl };
            // Turns off the Expect: 100-continue header, so a POST sends its body at once instead
            // of first waiting for the server's go-ahead.
            _httpClient.DefaultRequestHeaders.ExpectContinue = false;
        }

        public static Uri WebApiUrl
        {
            get { return _webApiUrl; }
        }

        /// <summary>
        /// ProxyAuthenticationViewModel sets this. Nothing in this class reads it; the handler uses
        /// the credentials passed to the constructor.
        /// </summary>
        public static NetworkCredential ProxyCredentials { get; set; }

        /// <summary>
        /// Returns Success only when the HTTP call succeeds and the body's Status is Success. A 2xx
        /// reply with another status logs that status's message and returns
        /// UserAuthenticationFailed. A 407 returns ProxyAuthenticationFailed, and other HTTP
        /// failures or exceptions return Failed.
        /// </summary>
        public async Task<LogOnResult> LogOn(LogOn model)
        {
            LogOnResult result = LogOnResult.Failed;

            try
            {
                // This writes into the caller's model, so the object passed in carries version 1
                // afterwards.
                model.ProtocolVersion = PROTOCOL_VERSION;
                // Placeholder response: when the send throws a protocol error, only its status
                // code is copied in below, so the checks after the try treat it like a normal
                // reply.
                HttpResponseMessage httpResponse = new HttpResponseMessage(HttpStatusCode.NotFound);
                try
                {
                    httpResponse = await _httpClient.PostAsJsonAsync(LogOnURI, model);
                }
                catch (HttpRequestException e)
                {
                    WebException we = e.InnerException as WebException;
                    // Example: a ProtocolError WebException whose response has status 407 has that
                    // code copied, so the branch below returns ProxyAuthenticationFailed. Any
                    // other send failure is rethrown to the outer catch and ends as Failed.
                    if (we != null && we.Status == WebExceptionStatus.ProtocolError)
                    {
                        using (WebResponse response = we.Response)
                        {
                            var rs = (HttpWebResponse)response;
                            httpResponse.StatusCode = rs.StatusCode;
                        }
                    }
                    else
                        throw;
                }
                    
                // For a non-2xx reply, IsRequestSuccessful has already logged the HTTP error
                // before the 407 check runs.
                if (IsRequestSuccessful(httpResponse))
                {
                    var responseData = await httpResponse.Content.ReadAsAsync<LicenseResponse>();
                    if (responseData != null && responseData.Status == LicenseStatus.Success)
                    {
                        LoggingViewModel.Instance.LogMessage(Resources.UserAuthenticated);
                        result = LogOnResult.Success;
                    }
                    else
                    {
                        LoggingViewModel.Instance.LogMessage(GetMessageFromStatus(responseData.Status));
                        result = LogOnResult.UserAuthenticationFailed;
                    }
                }
                else if (httpResponse.StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
                {
                    result = LogOnResult.ProxyAuthenticationFailed;
                }
            }
            catch (Exception ex)
            {
                LoggingViewModel.Instance.LogMessage(ex.Message);
                result =  LogOnResult.Failed;
            }
            return result;
        }

        /// <summary>
        /// True only for a 2xx reply whose Status is Success. Otherwise the status message is used
        /// as a format string with ResultData as its argument, so a message containing {0} shows
        /// the data; a null ResultData is replaced by an empty string.
        /// </summary>
        public async Task<bool> CheckUserAccessForLicense(LicenseCheck model)
        {
            var response = new LicenseResponse();
            bool success = false;
            try
            {
                var httpResponse = await _httpClient.PostAsJsonAsync(CheckUserAccessForLicenseURI, model);
                if (IsRequestSuccessful(httpResponse))
                {
                    response = await httpResponse.Content.ReadAsAsync<LicenseResponse>();
                    if (response != null && response.Status == LicenseStatus.Success)
                        success = true;
                    else
                        LoggingViewModel.Instance.LogMessage(string.Format(GetMessageFromStatus(response.Status),
                             response.ResultData ?? string.Empty));
                }
            }
            catch (Exception ex)
            {
                LoggingViewModel.Instance.LogMessage(ex.Message);
            }
            return success;
        }

        public async Task LogOff()
        {
            try
            {
                // The body is an empty string serialized as JSON. The boolean the server returns
                // is read and discarded, so the caller learns nothing beyond what is logged.
                var httpResponse = await _httpClient.PostAsJsonAsync(LogOffURI, "");
                if (IsRequestSuccessful(httpResponse))
                {
                    await httpResponse.Content.ReadAsAsync<bool>();
                }
            }
            catch (Exception ex)
            {
                LoggingViewModel.Instance.LogMessage(ex.Message);
            }
        }

        /// <summary>
        /// Sends the whole request file as bytes. On an HTTP failure, a file read error or any
        /// exception, the caller gets the LicenseResponse constructed on the first line rather than
        /// null, so a failure can be told apart only by its contents.
        /// </summary>
        public async Task<LicenseResponse> ProcessLicense(string requestFilePath)
        {
            var response = new LicenseResponse();
            try
            {
                var request = new LicenseRequest() { RequestData = File.ReadAllBytes(requestFilePath) };
                var httpResponse = await _httpClient.PostAsJsonAsync(ProcessLicenseURI, request);
                if (IsRequestSuccessful(httpResponse))
                {
                    response = await httpResponse.Content.ReadAsAsync<LicenseResponse>();
                }
            }
            catch (Exception ex)
            {
                LoggingViewModel.Instance.LogMessage(ex.Message);
            }
            return response;
        }

        /// <summary>
        /// IsSuccessStatusCode covers 200 through 299. For any other code, one message is logged,
        /// built from the WebRequestError resource with the status name and a detail text. For
        /// example, 403 gives the name Forbidden plus ForbiddenError, and an unlisted code such as
        /// 409 gives its name with an empty detail.
        /// </summary>
        private bool IsRequestSuccessful(HttpResponseMessage httpResponse)
        {
            bool status = false;
            try
            {
                if (httpResponse.IsSuccessStatusCode)
                {
                    //success
                    status = true;
                }
                else
                {
                    var message = string.Empty;
                    //error reading response data
                    switch (httpResponse.StatusCode)
                    {
                        case HttpStatusCode.NotFound:
                            message = string.Format(CultureInfo.InvariantCulture,
                                                    Resources.WebRequestError, HttpStatusCode.NotFound,
                                                    Resources.NotFoundError);
                            break;
                        case HttpStatusCode.Forbidden:
                            message = string.Format(CultureInfo.InvariantCulture,
                                                    Resources.WebRequestError, HttpStatusCode.Forbidden,
                                                    Resources.ForbiddenError);
                            break;
                        case HttpStatusCode.InternalServerError:
                            message = string.Format(CultureInfo.InvariantCulture,
                                                    Resources.WebRequestError, HttpStatusCode.InternalServerError,
                                                    Resources.InternalServerError);
                            break;
                        case HttpStatusCode.GatewayTimeout:
                            message = string.Format(CultureInfo.InvariantCulture,
                                                    Resources.WebRequestError, HttpStatusCode.GatewayTimeout,
                                                    Resources.GatewayTimeoutError);
                            break;
                        case HttpStatusCode.ProxyAuthenticationRequired:
                            message = string.Format(CultureInfo.InvariantCulture,
                                                    Resources.WebRequestError, HttpStatusCode.ProxyAuthenticationRequired,
                                                    Resources.ProxyAuthenticationRequired);
                            break;
                        case HttpStatusCode.BadRequest:
                            message = string.Format(CultureInfo.InvariantCulture,
                                                    Resources.WebRequestError, HttpStatusCode.BadRequest,
                                                    Resources.BadRequestError);
                            break;
                        default:
							 message = string.Format(CultureInfo.InvariantCulture,
                                                    Resources.WebRequestError, 
                                                    httpResponse.StatusCode, string.Empty);
                            break;
                    }
                    LoggingViewModel.Instance.LogMessage(message);
                }
            }
            catch (Exception ex)
            {
                LoggingViewModel.Instance.LogMessage(ex.Message);
            }

            return status;
        }

        private WebRequestHandler CreateWebRequestHandler(ICredentials credentials)
        {
            var webRequestHandler = new WebRequestHandler();
            try
            {
                // Accepts a server certificate only when the platform reports no SSL policy errors
                // at all.
                webRequestHandler.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => errors == SslPolicyErrors.None;
                webRequestHandler.AllowPipelining = true;

                // With credentials, requests go through the system default proxy, and the
                // credentials are set on the object that WebRequest.DefaultWebProxy returns.
                // Without them, the handler's own proxy default applies.
                if (credentials != null)
                {
                    webRequestHandler.Proxy = WebRequest.DefaultWebProxy;
                    webRequestHandler.Proxy.Credentials = credentials;
                }
            }
            catch (Exception ex)
            {
                LoggingViewModel.Instance.LogMessage(ex.Message);
            }
            return webRequestHandler;
        }

        /// <summary>
        /// Success has no case of its own, so it falls to the default and yields the unknown-error
        /// text. NoTechnicianRights puts the authenticated text before the rights error, on
        /// separate lines.
        /// </summary>
        public string GetMessageFromStatus(LicenseStatus status)
        {
            var message = string.Empty;
            switch (status)
            {
                case LicenseStatus.NoPrivilegeToReturnLicense:
                    message = Resources.NoPrivilegeToReturnLicense;
                    break;
                case LicenseStatus.NoPrivilegeToRepairLicense:
                    message = Resources.NoPrivilegeToRepairLicense;
                    break;
                case LicenseStatus.RequestXMLTampered:
                    message = Resources.RequestXMLTampered;
                    break;
                case LicenseStatus.ActivationIdNotDeployed:
                    message = Resources.ActivationIdNotDeployed;
                    break;
                case LicenseStatus.FulfillmentCannotBeRepaired:
                    message = Resources.FulfillmentCanNotBeRepaired;
                    break;
                case LicenseStatus.ActivationIdExpired:
                    message = Resources.ActivationIdExpired;
                    break;
                case LicenseStatus.FulfillmentDoesNotBelongToSystem:
                    message = Resources.FulfillmentDoesNotBelongToSystem;
                    break;
                case LicenseStatus.ActivationIdAlreadyDeployed:
                    message = Resources.ActivationIdAlreadyDeployed;
                    break;
                case LicenseStatus.InactiveFulfillment:
                    message = Resources.InactiveFulfillment;
                    break;
                case LicenseStatus.NoTechnicianRights:
                    message = Resources.UserAuthenticated + Environment.NewLine + Resources.TechnicianRightsError;
                    break;
                case LicenseStatus.IncorrectProtocolVersion:
                    message = Resources.IncorrectProtocolVersion;
                    break;
                case LicenseStatus.AuthenticationFailed:
                    message = Resources.UserAuthenticationFailed;
                    break;
                case LicenseStatus.NoAccessToLicense:
                    message = Resources.LicenseAccessError;
                    break;
                case LicenseStatus.UnknownError:
                default:
                    message = Resources.FnoErrorUnknown;
                    break;
            }
            return message;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the handler and the client only when disposing is true; the false path does
        /// nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _webRequestHandler.Dispose();
                _httpClient.Dispose();
            }
        }

        /// <summary>
        /// Implicit values count up from -2: ProxyAuthenticationFailed -2, UserAuthenticationFailed
        /// -1, Failed 0, Success 1, so Failed is also the enum's default value.
        /// </summary>
        public enum LogOnResult { ProxyAuthenticationFailed = -2, UserAuthenticationFailed, Failed, Success }
    }
}
