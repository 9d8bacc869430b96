using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Threading;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.Remoting;

namespace Service.Tests
{
    /// <summary>
    /// Sets up an install folder from the build output (the service and its assemblies, SE/ with
    /// the storage engine stand-in, the config's licence server on a free port, users/Setting.xml
    /// with free ports for the storage engine, SMTP, POP3 and IMAP), starts mnowsvr.exe under
    /// mono-service, waits for "service started successfully" in Logs/ and connects through
    /// TorlaNorRemotingHelper as WebAdmin does. Dispose stops it and throws unless the service
    /// logged its clean stop and the storage engine is gone.
    /// </summary>
    public sealed class ServiceFixture : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        public readonly int StoragePort = Loopback.FreePort();
        public readonly int LicensePort = Loopback.FreePort();
        public readonly int SmtpPort = Loopback.FreePort();
        public readonly TorlaNorConfigManager ConfigMgr;

        public ServiceFixture()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Path.Combine(Root, "SE"));
            Directory.CreateDirectory(Path.Combine(Root, "users"));
            foreach (string f in Directory.GetFiles(bin))
                File.Copy(f, Path.Combine(Root, Path.GetFileName(f)));
            File.Copy(Path.Combine(bin, "SE", "webserverii.py"), Path.Combine(Root, "SE", "webserverii.py"));
            string config = Path.Combine(Root, "mnowsvr.exe.config");
            File.WriteAllText(config, File.ReadAllText(config).Replace("127.0.0.1:8586", "127.0.0.1:" + LicensePort));
            File.WriteAllText(Path.Combine(Root, "users", "Setting.xml"), string.Format(
                "<TorlaNorSettings><SMTPServer>{0}</SMTPServer><POP3Server>{1}</POP3Server><IMAPServer>{2}</IMAPServer><StorageEngine>{3}</StorageEngine></TorlaNorSettings>",
                Setting("SMTP Server Port", "<Port>" + SmtpPort + "</Port>"), Setting("POP3 Server Port", "<Port>" + Loopback.FreePort() + "</Port>"),
                Setting("IMAP Server Port", "<Port>" + Loopback.FreePort() + "</Port>"), Setting("Storage Engine Port", StoragePort.ToString())));

            Run("mono-service", string.Format("-d:{0} -l:{0}/mnowsvr.lock mnowsvr.exe", Root));
            try
            {
                if (!WaitFor(() => LogText().Contains("service started successfully"), 60) || !Loopback.IsListening(StoragePort))
                    throw new Exception("The service did not start with its storage engine:\n" + LogText());
                TorlaNorRemotingHelper.SetUpClientRemoting(out ConfigMgr);
                if (!RemotingServices.IsTransparentProxy(ConfigMgr))
                    throw new Exception("The config manager was created in the test process, not reached over the channel");
            }
            catch (Exception)
            {
                Dispose();
                throw;
            }
        }

        public string LogText()
        {
            string dir = Path.Combine(Root, "Logs", "Combined");
            return Directory.Exists(dir) ? string.Join("\n", Array.ConvertAll(Directory.GetFiles(dir, "Service-*.log"), File.ReadAllText)) : "";
        }

        public void Dispose()
        {
            string lockFile = Path.Combine(Root, "mnowsvr.lock");
            string pid = File.Exists(lockFile) ? File.ReadAllText(lockFile).Trim() : null;
            if (pid != null)
                Run("kill", pid);
            if (!WaitFor(() => (pid == null || !Directory.Exists("/proc/" + pid)) && LogText().Contains("Successfully stopped TorlaNor! service") && !Loopback.IsListening(StoragePort), 90))
                throw new Exception("The service did not stop cleanly:\n" + LogText());
            Directory.Delete(Root, true);
        }

        private static string Setting(string name, string value)
        {
            return string.Format("<Setting><Name>{0}</Name><Value>{1}</Value><Properties>1100</Properties></Setting>", name, value);
        }

        private static void Run(string file, string args)
        {
            using (Process p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false }))
                p.WaitForExit();
        }

        internal static bool WaitFor(Func<bool> condition, int seconds)
        {
            for (int i = 0; i < seconds * 2; i++, Thread.Sleep(500))
                if (condition()) return true;
            return false;
        }

    }
}
