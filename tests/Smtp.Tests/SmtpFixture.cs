using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using AllaTia;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.Logging;
using TaldaTec.TorlaNor.SMTP;
using Xunit;

namespace Smtp.Tests
{
    /// <summary>
    /// The SMTP server as the service runs it: the config manager on the storage engine stand-in
    /// (stubs/StorageEngine/webserverii.py, on a free 127.0.0.1 port), domain example.org with a
    /// few users, TorlaNorSMTPServer on a free port with the queue manager, and a "*" relay rule
    /// routing remote mail to an SMTP sink on 127.0.0.1. The working folder (queue, temp) is a
    /// fresh folder, as the service works in its own; it holds the antivirus signature database
    /// (Antivirus/Clam, one signature for the EICAR test string) and the build's templates.
    /// </summary>
    public sealed class SmtpFixture : IDisposable
    {
        public const string Domain = "example.org";
        public static readonly string[] Users = { "alice", "carol", "dave", "erin", "frank", "grace", "henry", "irene" };
        public const string Eicar = @"X5O!P%@AP[4\PZX54(P^)7CC)7}$EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*";

        public readonly int SmtpPort = Loopback.FreePort();
        public readonly int SinkPort = Loopback.FreePort();
        public readonly int EnginePort = Loopback.FreePort();
        public readonly string Root = Path.Combine(Path.GetTempPath(), "smtp-tests-" + Guid.NewGuid().ToString("N"));
        public readonly ConcurrentQueue<string> SinkMessages = new ConcurrentQueue<string>();
        public TorlaNorSMTPServer Server;
        private readonly wodSmtpServerComClass m_sink = new wodSmtpServerComClass();
        private readonly Process m_engine;
        private readonly Dictionary<string, long> m_logStart = new Dictionary<string, long>();

        public SmtpFixture()
        {
            Directory.CreateDirectory(Path.Combine(Root, "temp"));
            Directory.CreateDirectory(Path.Combine(Root, "Antivirus", "Clam"));
            File.WriteAllText(Path.Combine(Root, "Antivirus", "Clam", "test.ndb"), "Test.EICAR:0:*:" + BitConverter.ToString(Encoding.ASCII.GetBytes(Eicar)).Replace("-", "") + "\n");
            Directory.CreateDirectory(Path.Combine(Root, "templates"));
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "templates")))
                File.Copy(file, Path.Combine(Root, "templates", Path.GetFileName(file)));
            Directory.SetCurrentDirectory(Root);
            foreach (string file in Directory.GetFiles(TorlaNorLogManager.Instance.LogPath, "*", SearchOption.AllDirectories))
                m_logStart[file] = new FileInfo(file).Length;
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SE", "webserverii.py");
            m_engine = Process.Start(new ProcessStartInfo("python3", string.Format("\"{0}\" {1}", script, EnginePort)) { UseShellExecute = false, WorkingDirectory = Root });
            for (int i = 0; i < 100 && !Loopback.IsListening(EnginePort); i++)
                Thread.Sleep(100);

            m_sink.Port = SinkPort;
            m_sink.MailReceived += delegate(SmtpUser user, ref SmtpActions action) { SinkMessages.Enqueue(user.MailTo + "\n" + File.ReadAllText(user.MessageFile)); };
            m_sink.Start();

            TorlaNorConfigManager config = TorlaNorConfigManager.Instance;
            config.Settings.GetSettingField<ushort>("Storage Engine Port").SettingValue = (ushort)EnginePort;
            config.Settings.GetSettingField<string>("Storage Engine Path").SettingValue = Path.Combine(Root, "Mailbox");
            Configure(config);
            Server = new TorlaNorSMTPServer(config, TorlaNorLogManager.Instance);
            Server.Start();
        }

        /// <summary>Apart from the port setting: the folders manager reads it in its type initializer.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Configure(TorlaNorConfigManager config)
        {
            TorlaNorFoldersManager.m_tempdir = Path.Combine(Root, "temp") + Path.DirectorySeparatorChar;
            config.InitStorageEngine();
            if (config.GetDomain(Domain) == null)
                config.AddDomain(new TorlaNorDomainXML(Domain));
            TorlaNorDomainBase domain = config.GetDomain(Domain);
            foreach (string name in Users)
            {
                if (domain.GetUser(name) == null)
                {
                    TorlaNorUser user = new TorlaNorUser(name);
                    user.Password = name + "-secret";
                    domain.AddUser(user);
                }
            }

            TorlaNorSettings settings = config.Settings;
            settings.GetSettingField<List<ushort>>("SMTP Server Port").SettingValue = new List<ushort>(new ushort[] { (ushort)SmtpPort });
            settings.GetSettingField<TorlaNorIPRange>("Security Trusted IP").SettingValue.Clear();
            TorlaNorSettingField<Dictionary<string, object>> rule = config.Settings.GetSMTPRelay();
            ((TorlaNorSettingField<string>)rule.SettingValue["SMTP Relay Domain"]).SettingValue = "*";
            ((TorlaNorSettingField<byte>)rule.SettingValue["SMTP Relay Option"]).SettingValue = 1;
            TorlaNorSettingField<Dictionary<string, object>> route = config.Settings.GetSMTPRelayRouteToRemote();
            ((TorlaNorSettingField<string>)route.SettingValue["SMTP Relay Route To Remote Host"]).SettingValue = "127.0.0.1";
            ((TorlaNorSettingField<ushort>)route.SettingValue["SMTP Relay Route To Remote Port"]).SettingValue = (ushort)SinkPort;
            ((TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>)rule.SettingValue["SMTP Relay Route To List"]).SettingValue.Add(route);
            settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("SMTP Relay").SettingValue = new List<TorlaNorSettingField<Dictionary<string, object>>>(new TorlaNorSettingField<Dictionary<string, object>>[] { rule });
        }

        public TorlaNorUser User(string name)
        {
            return TorlaNorConfigManager.Instance.GetUser(name + "@" + Domain);
        }

        /// <summary>Waits up to 30 s (tries of 0.2 s) for a mail whose subject contains the text in the user's folder.</summary>
        public TorlaNorMailBase WaitForMail(string userName, string folderName, string subject, int tries = 150)
        {
            for (int i = 0; i < tries; i++)
            {
                ITorlaNorFolder folder = User(userName).GetFolder<TorlaNorMailBase>(folderName);
                if (folder != null)
                {
                    foreach (ITorlaNorFolderItem item in folder.GetItemSummary(0, 1000))
                    {
                        TorlaNorMailBase mail = item as TorlaNorMailBase;
                        if (mail != null && mail.Subject != null && mail.Subject.Contains(subject))
                            return mail;
                    }
                }
                Thread.Sleep(200);
            }
            return null;
        }

        /// <summary>Waits up to 30 s for the text in what the log files got since the fixture started.</summary>
        public bool WaitForLog(string text)
        {
            for (int i = 0; i < 150; i++)
            {
                foreach (string file in Directory.GetFiles(TorlaNorLogManager.Instance.LogPath, "*", SearchOption.AllDirectories))
                {
                    using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        long start;
                        stream.Position = m_logStart.TryGetValue(file, out start) ? start : 0;
                        if (new StreamReader(stream).ReadToEnd().Contains(text))
                            return true;
                    }
                }
                Thread.Sleep(200);
            }
            return false;
        }

        public string WaitForSinkMessage(string text)
        {
            for (int i = 0; i < 150; i++)
            {
                foreach (string message in SinkMessages)
                    if (message.Contains(text))
                        return message;
                Thread.Sleep(200);
            }
            return null;
        }

        public void Dispose()
        {
            try { Server.Stop(); } catch (Exception) { }
            m_sink.Stop();
            try { TorlaNorConfigManager.Instance.StopStorageEngine(); } catch (Exception) { }
            if (!m_engine.WaitForExit(5000)) m_engine.Kill();
            try { Directory.Delete(Root, true); } catch (Exception) { }
        }
    }

    [CollectionDefinition("Smtp")]
    public class SmtpCollection : ICollectionFixture<SmtpFixture> { }
}
