using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using StorageEngineApi;
using TaldaTec.TorlaNor.Config;
using Xunit;

namespace StorageEngine.Tests
{
    /// <summary>
    /// Starts the storage engine stand-in (stubs/StorageEngine/webserverii.py) on 127.0.0.1 on a
    /// free port, with a fresh mailbox and exchange folder, points the settings at it and inits
    /// it the way the service does (TorlaNorConfigManager.InitStorageEngine).
    /// </summary>
    public sealed class StorageEngineFixture : IDisposable
    {
        public const string Domain = "example.org";
        public readonly int Port;
        public readonly string Root;
        public readonly string MailBox;
        public readonly string TempDir;
        public readonly Api Api = new Api();
        private readonly Process m_process;

        public StorageEngineFixture()
        {
            Root = Path.Combine(Path.GetTempPath(), "se-tests-" + Guid.NewGuid().ToString("N"));
            MailBox = Path.Combine(Root, "Mailbox");
            TempDir = Path.Combine(Root, "temp") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(TempDir);

            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SE", "webserverii.py");
            m_process = Process.Start(new ProcessStartInfo("python3", string.Format("\"{0}\" {1}", script, Port)) { UseShellExecute = false });
            for (int i = 0; i < 100 && !Loopback.IsListening(Port); i++)
                Thread.Sleep(100);
            try
            {
                Config.Settings.GetSettingField<ushort>("Storage Engine Port").SettingValue = (ushort)Port;
                Config.Settings.GetSettingField<string>("Storage Engine Path").SettingValue = MailBox;
                StartEngine();
            }
            catch (Exception)
            {
                Dispose();
                throw;
            }
        }

        public TorlaNorConfigManager Config
        {
            get { return TorlaNorConfigManager.Instance; }
        }

        /// <summary>
        /// Apart from the constructor that sets the port: the folders manager reads the port
        /// setting in its type initializer, which Mono may run when a method using it is compiled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void StartEngine()
        {
            TorlaNorFoldersManager.m_tempdir = TempDir;
            Config.InitStorageEngine();
            if (Config.GetDomain(Domain) == null)
                Config.AddDomain(new TorlaNorDomainXML(Domain));
        }

        public void Dispose()
        {
            try { Api.Call("quit", new string[0]); } catch (Exception) { }
            if (!m_process.WaitForExit(5000)) m_process.Kill();
            try { Directory.Delete(Root, true); } catch (Exception) { }
        }
    }

    [CollectionDefinition("StorageEngine")]
    public class StorageEngineCollection : ICollectionFixture<StorageEngineFixture> { }
}
