/*
 * Carries the settings for creating a new certificate (a bare file name, expiry, password,
 * organization and common name), which the certificate manager's Generate reads to build, export
 * and import the certificate.
 */
using System;

namespace TaldaTec.TorlaNor.CertMgmnt
{
    [Serializable]
    public class TorlaNorCertGenerationInfo
    {
        private string m_certName;
        private DateTime m_validTo;
        private string m_password;
        private string m_issuedTo;
        private string m_commonName;

        public string CertName
        {
            get { return m_certName; }
            set
            {
                // Directory separators count as invalid file name characters, so a name such as
                // "sub\cert.pfx" is rejected and the stored value stays a bare file name.
                if (value.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) != -1)
                {
                    throw new ArgumentException("The file name passed is invalid");
                }

                m_certName = value;
            }
        }

        public DateTime ValidTo
        {
            get { return m_validTo; }
            set { m_validTo = value; }
        }

        public string Password
        {
            get { return m_password; }
            set { m_password = value; }
        }


        public string IssueTo
        {
            get { return m_issuedTo; }
            set { m_issuedTo = value; }
        }


        public string CommonName
        {
            get { return m_commonName; }
            set { m_commonName = value; }
        }
    }
}
