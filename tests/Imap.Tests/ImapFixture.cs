using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using StorageEngineApi;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.Imap;
using Xunit;

namespace Imap.Tests
{
    /// <summary>
    /// The storage engine stand-in and the config core on a fresh mailbox, and the IMAP server as
    /// the service creates it (port from "IMAP Server Port"), bound to 127.0.0.1, with one
    /// "IMAP Server SSL" rule for implicit TLS on SslPort.
    /// </summary>
    public sealed class ImapFixture : IDisposable
    {
        public const string Domain = "example.org";
        public readonly int Port;
        public readonly int SslPort;
        public readonly string Root;
        private readonly Process m_engine;
        private readonly TorlaNorImapServer m_server;

        public ImapFixture()
        {
            Root = Path.Combine(Path.GetTempPath(), "imap-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(Root, "temp"));
            int enginePort = Loopback.FreePort();
            m_engine = Process.Start(new ProcessStartInfo("python3", string.Format("\"{0}\" {1}",
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SE", "webserverii.py"), enginePort)) { UseShellExecute = false });
            for (int i = 0; i < 100 && !Loopback.IsListening(enginePort); i++)
                Thread.Sleep(100);

            TorlaNorConfigManager config = TorlaNorConfigManager.Instance;
            config.Settings.GetSettingField<ushort>("Storage Engine Port").SettingValue = (ushort)enginePort;
            config.Settings.GetSettingField<string>("Storage Engine Path").SettingValue = Path.Combine(Root, "Mailbox");
            Port = Loopback.FreePort();
            config.Settings.GetSettingField<List<ushort>>("IMAP Server Port").SettingValue = new List<ushort> { (ushort)Port };
            StartEngine(config);
            SslPort = Loopback.FreePort();
            AddSslRule(config, Path.Combine(Root, "imap.pfx"));

            m_server = new TorlaNorImapServer();
            m_server.BindIP = "127.0.0.1";
            m_server.Start();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartEngine(TorlaNorConfigManager config)
        {
            TorlaNorFoldersManager.m_tempdir = Path.Combine(Root, "temp") + Path.DirectorySeparatorChar;
            config.InitStorageEngine();
            if (config.GetDomain(Domain) == null)
                config.AddDomain(new TorlaNorDomainXML(Domain));
        }

        /// <summary>
        /// A self-signed certificate, listed in "SSL Cert List" and named by an "IMAP Server SSL"
        /// rule for 127.0.0.1:SslPort, as WebAdmin sets them.
        /// </summary>
        private void AddSslRule(TorlaNorConfigManager config, string pfx)
        {
            WODCERTMNGLib.Certificate certificate = new WODCERTMNGLib.CertificateClass();
            certificate.GenerateKey(0);
            certificate.CommonName = "localhost";
            certificate.ValidFrom = DateTime.UtcNow.AddDays(-1);
            certificate.ValidTo = DateTime.UtcNow.AddDays(30);
            certificate.Generate();
            certificate.Export(pfx, "secret");

            TorlaNorSettingField<Dictionary<string, object>> rule = config.Settings.GetSSLConfig(TorlaNorSettings.SSL_PROTOCOL.IMAP);
            ((TorlaNorSettingField<string>)rule.EffectiveValue["SSL Config Rule IP"]).SettingValue = "127.0.0.1";
            ((TorlaNorSettingField<ushort>)rule.EffectiveValue["SSL Config Rule Port"]).SettingValue = (ushort)SslPort;
            ((TorlaNorSettingField<string>)rule.EffectiveValue["SSL Config Rule Certificate"]).SettingValue = pfx;
            config.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("IMAP Server SSL").EffectiveValue.Add(rule);
            TorlaNorSettingField<Dictionary<string, object>> entry = config.Settings.GetSSLCert();
            ((TorlaNorSettingField<string>)entry.EffectiveValue["SSL Cert Path"]).SettingValue = pfx;
            ((TorlaNorSettingField<string>)entry.EffectiveValue["SSL Cert Password"]).SettingValue = "secret";
            config.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("SSL Cert List").EffectiveValue.Add(entry);
        }

        /// <summary>A new user with password "secret" and the given mails in its Inbox.</summary>
        public string NewUser(string account, params string[] subjects)
        {
            TorlaNorUser user = new TorlaNorUser(account);
            user.Password = "secret";
            TorlaNorConfigManager.Instance.GetDomain(Domain).AddUser(user);
            user = TorlaNorConfigManager.Instance.GetUser(account + "@" + Domain);
            TorlaNorFolderMailBase inbox = (TorlaNorFolderMailBase)user.GetFolder<TorlaNorMailBase>("Inbox");
            foreach (string subject in subjects)
            {
                string file = Path.Combine(Root, Guid.NewGuid().ToString("N") + ".eml");
                File.WriteAllText(file, "From: Ann <ann@example.org>\r\nTo: " + account + "@example.org\r\nSubject: " + subject +
                    "\r\nDate: Mon, 14 Dec 2026 10:00:00 +0000\r\n\r\nText of " + subject + "\r\n");
                inbox.AddItem(new TorlaNorMailMessageLight(file));
            }
            return account + "@" + Domain;
        }

        public void Dispose()
        {
            m_server.Stop();
            try { new Api().Call("quit", new string[0]); } catch (Exception) { }
            if (!m_engine.WaitForExit(5000)) m_engine.Kill();
            try { Directory.Delete(Root, true); } catch (Exception) { }
        }
    }

    [CollectionDefinition("Imap")]
    public class ImapCollection : ICollectionFixture<ImapFixture> { }
}
