/*
 * Describes one fulfillment record as read-only data. ActivationInterface.GetFulfillmentRecords
 * fills a caller-supplied list with these records. The expiration date and feature lines stay as
 * unparsed strings, and the constructor validates nothing.
 */
namespace Ixdalin.Security.UserManagementService.Licensing
{
    public class FulfillmentInfo
    {
        private string m_fulfillmentId;

        private bool m_enabled;

        private string m_activationId;

        private string m_productId;

        private string m_expirationDate;

        /// <summary>
        /// Feature lines are held as one string; splitting or parsing them is left to the reader.
        /// </summary>
        private string m_featureLines;

        private bool m_fullyTrusted;

        /// <summary>
        /// Count is a plain int with no range check, so zero or negative values pass through.
        /// </summary>
        private int m_count;

        /// <summary>
        /// All eight values are fixed here and there are no setters, so an updated record needs a
        /// new instance.
        /// </summary>
        public FulfillmentInfo(string fulfillmentId, bool enabled, string activationId, string productId,
                               string expirationDate, string featureLines, bool fullyTrusted, int count)
        {
            m_fulfillmentId = fulfillmentId;
            m_enabled = enabled;
            m_activationId = activationId;
            m_productId = productId;
            m_expirationDate = expirationDate;
            m_featureLines = featureLines;
            m_fullyTrusted = fullyTrusted;
            m_count = count;
        }

        public string getFulfillmentId()
        {
            return m_fulfillmentId;
        }
        public bool getEnabled()
        {
            return m_enabled;
        }
        public string getActivationId()
        {
            return m_activationId;
        }
        public string getProductId()
        {
            return m_productId;
        }
        public string getExpirationDate()
        {
            return m_expirationDate;
        }
        public string getFeatureLines()
        {
            return m_featureLines;
        }
        public bool getFullyTrusted()
        {
            return m_fullyTrusted;
        }
        public int getCount()
        {
            return m_count;
        }
    }
}
