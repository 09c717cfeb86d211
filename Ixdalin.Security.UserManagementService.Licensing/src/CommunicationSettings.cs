/*
 * Bundles the server address and the proxy, SSL, timeout and poll-interval options for online
 * licensing calls. ActivationInterface passes an instance unchanged to its activation, return and
 * repair operations. Each optional group is paired with a boolean switch, and every value,
 * including ports and durations, is kept as a string with no parsing or validation.
 */
namespace Ixdalin.Security.UserManagementService.Licensing
{
    public class CommunicationSettings
    {
        private string m_address;

        /// <summary>
        /// Each use flag travels beside its values; nothing here checks that the values are filled
        /// in when a flag is true.
        /// </summary>
        private bool m_useProxy;
        private string m_proxyHost;
        private string m_proxyPort;
        private string m_proxyUserId;
        /// <summary>
        /// The proxy password stays in memory as a plain string for the object's lifetime, and
        /// getProxyPassword returns it unchanged.
        /// </summary>
        private string m_proxyPassword;

        private bool m_useSsl;
        private string m_sslCaCert;
        private string m_sslCaPath;

        private bool m_useNonDefaultTimeout;
        /// <summary>
        /// Timeout and poll interval are stored as text, so no unit, format or range is enforced at
        /// this point.
        /// </summary>
        private string m_nonDefaultTimeout;

        private bool m_useNonDefaultPollInterval;
        private string m_nonDefaultPollInterval;

        /// <summary>
        /// The constructor only assigns fields, so null or empty strings are accepted and later
        /// returned as-is.
        /// </summary>
        public CommunicationSettings(string address, bool useProxy, string proxyHost, string proxyPort,
                                     string proxyUserId, string proxyPassword,
                                     bool useSsl, string sslCaCert, string sslCaPath,
                                     bool useNonDefaultTimeout, string nonDefaultTimeout,
                                     bool useNonDefaultPollInterval, string nonDefaultPollInterval)
        {
            m_address = address;

            m_useProxy = useProxy;
            m_proxyHost = proxyHost;
            m_proxyPort = proxyPort;
            m_proxyUserId = proxyUserId;
            m_proxyPassword = proxyPassword;

            m_useSsl = useSsl;
            m_sslCaCert = sslCaCert;
            m_sslCaPath = sslCaPath;

            m_useNonDefaultTimeout = useNonDefaultTimeout;
            m_nonDefaultTimeout = nonDefaultTimeout;

            m_useNonDefaultPollInterval = useNonDefaultPollInterval;
            m_nonDefaultPollInterval = nonDefaultPollInterval;
        }

        /// <summary>
        /// Getters apply no defaults, so callers should check the matching use flag before relying
        /// on a value.
        /// </summary>
        public string getAddress()
        {
            return m_address;
        }
        public bool getUseProxy()
        {
            return m_useProxy;
        }
        public string getProxyHost()
        {
            return m_proxyHost;
        }
        public string getProxyPort()
        {
            return m_proxyPort;
        }
        public string getProxyUserId()
        {
            return m_proxyUserId;
        }
        public string getProxyPassword()
        {
            return m_proxyPassword;
        }
        public bool getUseSsl()
        {
            return m_useSsl;
        }
        public string getSslCaCert()
        {
            return m_sslCaCert;
        }
        public string getSslCaPath()
        {
            return m_sslCaPath;
        }
        public bool getUseNonDefaultTimeout()
        {
            return m_useNonDefaultTimeout;
        }
        public string getNonDefaultTimeout()
        {
            return m_nonDefaultTimeout;
        }
        public bool getUseNonDefaultPollInterval()
        {
            return m_useNonDefaultPollInterval;
        }
        public string getNonDefaultPollInterval()
        {
            return m_nonDefaultPollInterval;
        }
    }
}
