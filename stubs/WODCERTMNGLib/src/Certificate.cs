// Stand-in for the WeOnlyDo wodCertMng COM library (Certificate / CertificateClass), which cannot
// be created on Mono: the members TorlaNorCertManager calls. Loading and reading go through
// X509Certificate2; generating a key, a self-signed certificate and the PFX export go through
// BouncyCastle. Failures surface as COMException, as the caller expects of the COM library.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace WODCERTMNGLib
{
    public interface Certificate
    {
        void LoadKey(string path, string password);
        void Load(string path, string password);
        void GenerateKey(int keyType);
        void Generate();
        void Export(string path, string password);
        string CommonName { get; set; }
        string Organization { get; set; }
        string IssuerCommonName { get; }
        DateTime ValidFrom { get; set; }
        DateTime ValidTo { get; set; }
    }

    public class CertificateClass : Certificate
    {
        private const string KEY_ERROR = "Could not import key from file. Password invalid?";

        private X509Certificate2 m_loaded;
        private AsymmetricCipherKeyPair m_keyPair;
        private Org.BouncyCastle.X509.X509Certificate m_generated;
        private string m_commonName;
        private string m_organization;
        private DateTime m_validFrom;
        private DateTime m_validTo;

        /// <summary>
        /// Reads the private key of a PKCS#12 file; a wrong password or a file without a key
        /// throws COMException.
        /// </summary>
        public void LoadKey(string path, string password)
        {
            X509Certificate2 cert;
            try
            {
                cert = new X509Certificate2(path, password, X509KeyStorageFlags.Exportable);
            }
            catch (CryptographicException)
            {
                throw new COMException(KEY_ERROR);
            }
            if (!cert.HasPrivateKey)
            {
                throw new COMException(KEY_ERROR);
            }
        }

        public void Load(string path, string password)
        {
            try
            {
                m_loaded = new X509Certificate2(path, password);
            }
            catch (CryptographicException exception)
            {
                throw new COMException("Could not load certificate: " + exception.Message);
            }
            m_commonName = m_loaded.GetNameInfo(X509NameType.SimpleName, false);
            m_validFrom = m_loaded.NotBefore.ToUniversalTime();
            m_validTo = m_loaded.NotAfter.ToUniversalTime();
        }

        /// <summary>
        /// A new 2048-bit RSA key pair; the key type argument is not used.
        /// </summary>
        public void GenerateKey(int keyType)
        {
            RsaKeyPairGenerator generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            m_keyPair = generator.GenerateKeyPair();
        }

        /// <summary>
        /// A self-signed certificate for CommonName/Organization, valid from ValidFrom to ValidTo
        /// (UTC), signed with the generated key.
        /// </summary>
        public void Generate()
        {
            if (m_keyPair == null)
            {
                throw new COMException("No key generated");
            }
            string subject = "CN=" + m_commonName;
            if (!string.IsNullOrEmpty(m_organization))
            {
                subject += ", O=" + m_organization;
            }
            X509Name name = new X509Name(subject);
            X509V3CertificateGenerator generator = new X509V3CertificateGenerator();
            generator.SetSerialNumber(BigInteger.ProbablePrime(64, new SecureRandom()));
            generator.SetIssuerDN(name);
            generator.SetSubjectDN(name);
            generator.SetNotBefore(m_validFrom);
            generator.SetNotAfter(m_validTo);
            generator.SetPublicKey(m_keyPair.Public);
            m_generated = generator.Generate(new Asn1SignatureFactory("SHA256WithRSA", m_keyPair.Private));
        }

        /// <summary>
        /// Writes the generated certificate and its key as a PKCS#12 file.
        /// </summary>
        public void Export(string path, string password)
        {
            if (m_generated == null)
            {
                throw new COMException("No certificate generated");
            }
            Pkcs12Store store = new Pkcs12StoreBuilder().Build();
            X509CertificateEntry entry = new X509CertificateEntry(m_generated);
            store.SetKeyEntry(m_commonName ?? "certificate", new AsymmetricKeyEntry(m_keyPair.Private), new X509CertificateEntry[] { entry });
            using (FileStream stream = File.Create(path))
            {
                store.Save(stream, (password ?? "").ToCharArray(), new SecureRandom());
            }
        }

        /// <summary>
        /// The loaded certificate, for the protocol servers' stand-ins that serve TLS with it.
        /// </summary>
        public X509Certificate2 X509Certificate2
        {
            get { return m_loaded; }
        }

        public string CommonName
        {
            get { return m_commonName; }
            set { m_commonName = value; }
        }

        public string Organization
        {
            get { return m_organization; }
            set { m_organization = value; }
        }

        public string IssuerCommonName
        {
            get { return m_loaded == null ? m_commonName : m_loaded.GetNameInfo(X509NameType.SimpleName, true); }
        }

        public DateTime ValidFrom
        {
            get { return m_validFrom; }
            set { m_validFrom = value; }
        }

        public DateTime ValidTo
        {
            get { return m_validTo; }
            set { m_validTo = value; }
        }
    }
}
