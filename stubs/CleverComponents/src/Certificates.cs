// Stand-in for CleverComponents.InetSuite certificate types (outside code): a PFX store whose
// certificates serve the implicit-TLS POP3 listeners, on X509Certificate2. TlsFlags (in the Sspi
// namespace the project imports) chooses the TLS versions a listener accepts.
using System;
using System.Collections.Generic;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace CleverComponents.InetSuite.Sspi
{
    [Flags]
    public enum TlsFlags
    {
        None = 0,
        UseTLS = 1,
        UseTLS11 = 2,
        UseTLS12 = 4
    }
}

namespace CleverComponents.InetSuite
{
    public class Certificate
    {
        internal Certificate(X509Certificate2 certificate)
        {
            X509 = certificate;
        }

        internal X509Certificate2 X509 { get; private set; }
    }

    public class CertificateList
    {
        private readonly List<Certificate> m_items = new List<Certificate>();

        public int Count
        {
            get { return m_items.Count; }
        }

        public Certificate this[int index]
        {
            get { return m_items[index]; }
        }

        internal void Add(Certificate certificate)
        {
            m_items.Add(certificate);
        }
    }

    public class CertificateStore
    {
        private readonly CertificateList m_items = new CertificateList();

        public CertificateList Items
        {
            get { return m_items; }
        }

        /// <summary>Loads the certificates of a PFX file, those with a private key first.</summary>
        public void ImportFromPFX(string fileName, string password)
        {
            X509Certificate2Collection collection = new X509Certificate2Collection();
            try
            {
                collection.Import(fileName, password, X509KeyStorageFlags.Exportable);
            }
            catch (CryptographicException ex)
            {
                throw new CryptError(ex.Message, ex);
            }
            catch (System.IO.IOException ex)
            {
                throw new CryptError(ex.Message, ex);
            }
            foreach (X509Certificate2 cert in collection)
                if (cert.HasPrivateKey)
                    m_items.Add(new Certificate(cert));
            foreach (X509Certificate2 cert in collection)
                if (!cert.HasPrivateKey)
                    m_items.Add(new Certificate(cert));
        }
    }

    public class CryptError : Exception
    {
        public CryptError(string message, Exception inner) : base(message, inner)
        {
        }
    }

    public class SocketError : Exception
    {
        public SocketError(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
