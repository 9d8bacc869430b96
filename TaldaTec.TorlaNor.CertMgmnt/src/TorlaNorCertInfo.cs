/*
 * Holds a read-only snapshot of a loaded certificate's subject, issuer, validity window and
 * repository file name; the certificate manager's GetCertInfo fills it once through the
 * constructor.
 */
using System;

namespace TaldaTec.TorlaNor.CertMgmnt
{
    [Serializable]
    public class TorlaNorCertInfo
    {
        private string m_issuedTo;
        private string m_issuedBy;
        private DateTime m_validFrom;
        private DateTime m_validTo;
        private string m_fileName;

        public TorlaNorCertInfo(string issuedTo, string issuedBy, 
            DateTime validFrom, DateTime validTo, string fileName)
        {
            m_issuedTo = issuedTo;
            m_issuedBy = issuedBy;
            // ToLocalTime converts UTC or Unspecified values to local time and leaves Local values
            // unchanged, so ValidFrom and ValidTo are always returned as local times.
            m_validFrom = validFrom.ToLocalTime();
            m_validTo = validTo.ToLocalTime();
            m_fileName = fileName;
        }


        public string IssuedTo
        {
            get
            {
                return m_issuedTo;
            }
        }

        public string IssuedBy
        {
            get
            {
                return m_issuedBy;
            }
        }

        public DateTime ValidFrom
        {
            get
            {
                return m_validFrom;
            }
        }

        public DateTime ValidTo
        {
            get
            {
                return m_validTo;
            }
        }

        public string FileName
        {
            get
            {
                return m_fileName;
            }
        }
    }
}
