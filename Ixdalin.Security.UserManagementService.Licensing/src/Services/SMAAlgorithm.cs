using System;

namespace Ixdalin.Security.UserManagementService.Services
{
    /// <summary>
    /// Software maintenance agreement (SMA) rule. The SMA period starts at the earliest start date
    /// of a system licence, and each SMA licence adds its years per unit of quantity to it.
    /// </summary>
    public class SMAAlgorithm
    {
        private const string SystemLicense = "DCNM-LSYS";

        private DateTime m_smaStartDate = DateTime.MinValue;

        private int m_smaYears;

        private DateTime m_smaExpirationDate = DateTime.MinValue;

        private bool m_smaValidity;

        public bool HasSystemLicense { get; private set; }

        /// <summary>
        /// Counts one active feature. Products other than the system licence and the SMA licences
        /// leave the SMA unchanged.
        /// </summary>
        public void ProcessLicense(string product, int quantity, DateTime startDate)
        {
            switch (product)
            {
                case SystemLicense:
                    if (!HasSystemLicense || startDate < m_smaStartDate)
                    {
                        m_smaStartDate = startDate;
                    }
                    HasSystemLicense = true;
                    break;
                case "DCNM-1SMA":
                    m_smaYears += quantity;
                    break;
                case "DCNM-2SMA":
                    m_smaYears += 2 * quantity;
                    break;
                case "DCNM-5SMA":
                    m_smaYears += 5 * quantity;
                    break;
                default:
                    return;
            }
            CalculateSMAValidity();
        }

        /// <summary>
        /// The SMA expires at the period's start plus the years added, and is valid up to and
        /// including that day. Without a system licence there is no SMA.
        /// </summary>
        public void CalculateSMAValidity()
        {
            m_smaExpirationDate = HasSystemLicense ? m_smaStartDate.AddYears(m_smaYears) : DateTime.MinValue;
            m_smaValidity = HasSystemLicense && m_smaExpirationDate >= DateTime.Today;
        }

        public DateTime GetSMAExpirationDate()
        {
            return m_smaExpirationDate;
        }

        public bool GetSMAValidity()
        {
            return m_smaValidity;
        }
    }
}
