/*
 * Manages a repository of certificate files kept in a "Certs" folder under the configured service
 * directory, through one shared instance. GetCertInfo and Import open a file with a COM
 * certificate object to prove the password works before reading it or copying it in. Remove
 * renames a file with a "_DELETED" suffix rather than deleting it. Generate first probes
 * GetCertInfo for a name clash, then creates and exports a new certificate and hands the exported
 * file to Import. GetCertInfo and Remove check their built path with EnsureInCertificateDirectory,
 * while Import keeps only the file name part of its source.
 */
using System;
using System.IO;
using TaldaTec.TorlaNor.Config;
using WODCERTMNGLib;

namespace TaldaTec.TorlaNor.CertMgmnt
{
    public sealed class TorlaNorCertManager : MarshalByRefObject
    {
        private const string CERTIFICATE_DIRECTORY = "Certs";
        /// <summary>
        /// Volatile ensures that a thread reading a non-null instance outside the lock sees a fully
        /// constructed object.
        /// </summary>
        private static volatile TorlaNorCertManager instance;
        private static object syncRoot = new Object();

        public static TorlaNorCertManager Instance
        {
            get
            {
                // The outer test skips the lock once the instance exists. The inner test stops two
                // threads that both passed the outer test from each creating an instance.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                            instance = new TorlaNorCertManager();
                    }
                }

                return instance;
            }
        }

        public TorlaNorCertInfo GetCertInfo(string certFileName, string password)
        {
            string certPath = Path.Combine(
                TorlaNorConfigManager.Instance.TorlaNorServiceDirectory,
                CERTIFICATE_DIRECTORY,
                certFileName);

            EnsureInCertificateDirectory(certPath);

            if (File.Exists(certPath) == false)
            {
                throw new
                    FileNotFoundException(
                    string.Format("Certificate file not found at {0}", certPath));
            }

            // The key is loaded before the certificate, with the same password, and a COM failure
            // from either call becomes an ArgumentException.
            Certificate cert = new CertificateClass();

            try
            {
                cert.LoadKey(certPath, password);
                cert.Load(certPath, password);
            }
            catch (System.Runtime.InteropServices.COMException exception)
            {
                // Only an exact match of this COM message text is reported as a wrong password;
                // any other COM error becomes the generic load failure.
                if (exception.Message == "Could not import key from file. Password invalid?")
                {
                    throw new ArgumentException("The password passed is invalid for this certificate");
                }
                else
                {
                    throw new ArgumentException("Failed to load certificate");
                }
            }
            
            // The caller's name is stored as given, not the full path, so the info names the file
            // within the repository.
            TorlaNorCertInfo certInfo =
                new TorlaNorCertInfo(cert.CommonName, cert.IssuerCommonName, cert.ValidFrom, cert.ValidTo,
                                    certFileName);

            return certInfo;
        }

        public void Import(string pathToCert, string password)
        {
            // The source is loaded before it is copied, so a file whose password fails never
            // reaches the repository.
            if (File.Exists(pathToCert) == false)
            {
                throw new FileNotFoundException("The certificate file specified does not exist");
            }
            
            Certificate cert = new CertificateClass();

            try
            {
                cert.LoadKey(pathToCert, password);
                cert.Load(pathToCert, password);
            }
            catch (System.Runtime.InteropServices.COMException exception)
            {
                if (exception.Message == "Could not import key from file. Password invalid?")
                {
                    throw new ArgumentException("The password supplied is not correct for this certificate");
                }
                else
                {
                    throw new ArgumentException("Failed to load certificate");
                }
            }
            
            // Only the source's file name is kept, so "D:\in\a.pfx" lands at "<service
            // dir>\Certs\a.pfx" whatever folder it came from.
            string destPath = Path.Combine(
                TorlaNorConfigManager.Instance.TorlaNorServiceDirectory,
                CERTIFICATE_DIRECTORY,
                Path.GetFileName(pathToCert));

            // An existing repository file of that name is never overwritten.
            if (File.Exists(destPath))
            {
                throw new InvalidOperationException("There is already another certificate with the same name in the repository");
            }

            if (Directory.Exists(Path.GetDirectoryName(destPath)) == false)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(destPath));
            }

            try
            {
                File.Copy(pathToCert, destPath);
            }
            catch (Exception exception)
            {
                throw new IOException("Failed to copy the certificate file into the repository directory", exception);
            }
        }

        public void Remove(string certificateName)
        {
            string certPath = Path.Combine(
                TorlaNorConfigManager.Instance.TorlaNorServiceDirectory,
                CERTIFICATE_DIRECTORY,
                certificateName);

            EnsureInCertificateDirectory(certPath);

            // Removal only renames, so the old file stays on disk as "name_DELETED".
            string deletedCertPath = certPath + "_DELETED";

            // check for the deleted cert path in case a cert was deleted and then
            // another one with the same name was created and also deleted
            if (File.Exists(certPath) && File.Exists(deletedCertPath))
            {
                File.Delete(deletedCertPath);
            }

            try
            {
                // File.Move throws when certPath is missing or the target still exists; either
                // case is rethrown as IOException with the cause kept.
                File.Move(certPath, deletedCertPath);
            }
            catch (Exception exception)
            {
                throw new IOException("Failed to rename the certificate file during deletion process", exception);
            }
        }

        private static void EnsureInCertificateDirectory(string certPath)
        {
            string certDirectory = Path.Combine(
                TorlaNorConfigManager.Instance.TorlaNorServiceDirectory,
                CERTIFICATE_DIRECTORY);

            // The trailing separator makes the prefix test match whole folder names. With
            // "C:\Svc\Certs\" as prefix, "C:\Svc\CertsOld\a.pfx" fails while "C:\Svc\Certs\a.pfx"
            // passes.
            string fullDirectory = Path.GetFullPath(certDirectory)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // GetFullPath resolves ".." segments, so "..\x.pfx" becomes "C:\Svc\x.pfx" and fails
            // the prefix test.
            string fullPath = Path.GetFullPath(certPath);

            // Case is ignored in the prefix test, and the length test rejects a path that resolves
            // to the Certs folder itself.
            if (!fullPath.StartsWith(fullDirectory, StringComparison.OrdinalIgnoreCase) ||
                fullPath.Length == fullDirectory.Length)
            {
                throw new ArgumentException("The certificate name passed is invalid");
            }
        }

        public void Generate(TorlaNorCertGenerationInfo newCertInfo)
        {
            // make sure we don't already have a certificate with the same name
            try
            {
                // GetCertInfo never returns null, so a successful load always means a clash. A
                // FileNotFoundException is the only outcome that lets generation go on.
                if (GetCertInfo(newCertInfo.CertName, newCertInfo.Password) != null)
                {
                    throw new InvalidOperationException("There is already a certificate with the same name");
                }
            }
            catch (FileNotFoundException)
            {
                // ignore, cert does not exist, we're good
            }
            catch (ArgumentException)
            {
                // Any ArgumentException is reported as a name clash, including a wrong password
                // for an existing file and a name rejected by EnsureInCertificateDirectory.
                throw new InvalidOperationException("There is already a certificate with the same name");
            }
            

            // save cert
            string certName = newCertInfo.CertName;

            Certificate cert = new CertificateClass();

            cert.GenerateKey(0);
            cert.CommonName = newCertInfo.CommonName;
            cert.Organization = newCertInfo.IssueTo;
            // Validity starts at the moment of generation.
            cert.ValidFrom = DateTime.UtcNow;
            // Local input is converted to UTC to match ValidFrom; TorlaNorCertInfo converts back on
            // read.
            cert.ValidTo = newCertInfo.ValidTo.ToUniversalTime();
            cert.Generate();
            // certName is a bare file name, so the export resolves against the process's current
            // directory. Import then copies the file from there into the repository, and the
            // exported file stays in place.
            cert.Export(certName, newCertInfo.Password);

            // second step of 'generating' is to import it in our repository.
            try
            {
                Import(certName, newCertInfo.Password);
            }
            catch(Exception exception)
            {
                // Any import failure is wrapped as IOException with the original kept as the inner
                // exception.
                throw new IOException("Failed to import certificate", exception);
            }
        }
    }
}
