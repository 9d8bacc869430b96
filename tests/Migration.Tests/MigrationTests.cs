using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.Migration;
using TaldaTec.TorlaNor.Remoting;
using Xunit;

namespace Migration.Tests
{
    /// <summary>
    /// The TorlaNor 5 side in a second AppDomain of the test process: the storage engine stand-in,
    /// the configuration manager and the remoting endpoint "torlanor_server" as the service
    /// publishes them. The migration classes reach it as they reach the service.
    /// </summary>
    public class ServerHost : MarshalByRefObject
    {
        private Process m_engine;
        private IpcChannel m_channel;

        public void Start(string root)
        {
            // The configuration kept by an earlier run (users/ beside the assembly) is dropped.
            string users = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "users");
            if (Directory.Exists(users))
                Directory.Delete(users, true);
            string mailbox = Path.Combine(root, "Mailbox");
            string temp = Path.Combine(root, "temp") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(temp);
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SE", "webserverii.py");
            m_engine = Process.Start(new ProcessStartInfo("python3", string.Format("\"{0}\" {1}", script, port)) { UseShellExecute = false });
            for (int i = 0; i < 100 && !IsListening(port); i++)
                Thread.Sleep(100);
            TorlaNorConfigManager.Instance.Settings.GetSettingField<ushort>("Storage Engine Port").SettingValue = (ushort)port;
            TorlaNorConfigManager.Instance.Settings.GetSettingField<string>("Storage Engine Path").SettingValue = mailbox;
            InitStorageEngine(temp);

            Dictionary<string, string> properties = new Dictionary<string, string>();
            properties.Add("portName", "torlanor_server");
            BinaryServerFormatterSinkProvider serverSink = new BinaryServerFormatterSinkProvider();
            serverSink.TypeFilterLevel = TypeFilterLevel.Full;
            m_channel = new IpcChannel(properties, new BinaryClientFormatterSinkProvider(), serverSink);
            ChannelServices.RegisterChannel(m_channel, false);
            RemotingConfiguration.ApplicationName = "TorlaNorServer";
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(TorlaNorConfigManagerWrapper), "TorlaNorConfigManagerWrapper", WellKnownObjectMode.Singleton);
            foreach (Type type in new Type[] { typeof(TorlaNorDomainXML), typeof(TorlaNorUser), typeof(TorlaNorGroupPolicy), typeof(TorlaNorAlias),
                typeof(TorlaNorSettings), typeof(TorlaNorSettingsDomainLevel), typeof(TorlaNorSettingsGroupPolicyLevel), typeof(TorlaNorSettingsSystemLevel),
                typeof(TorlaNorSettingsUserLevel), typeof(TorlaNorFolderMailDir), typeof(TorlaNorFolderContactXML), typeof(TorlaNorContact),
                typeof(TorlaNorDistList), typeof(TorlaNorScheduleRule), typeof(TorlaNorScheduleRuleCollection), typeof(TorlaNorMailMessageLight),
                typeof(TorlaNorGroupHierarchy), typeof(TorlaNorMailMessage), typeof(TorlaNorAttachment), typeof(TorlaNorScheduledTaskBase),
                typeof(TorlaNorScheduleManager), typeof(TorlaNorIPRange) })
                RemotingConfiguration.RegisterActivatedServiceType(type);
        }

        /// <summary>
        /// Apart from Start: the folders manager reads the port setting in its type initializer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void InitStorageEngine(string temp)
        {
            TorlaNorFoldersManager.m_tempdir = temp;
            TorlaNorConfigManager.Instance.InitStorageEngine();
        }

        private static bool IsListening(int port)
        {
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    client.Connect("127.0.0.1", port);
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        public void Stop()
        {
            ChannelServices.UnregisterChannel(m_channel);
            try { TorlaNorConfigManager.Instance.StopStorageEngine(); } catch (Exception) { }
            if (!m_engine.WaitForExit(5000)) m_engine.Kill();
        }
    }

    public class MigrationTests : IDisposable
    {
        private readonly string m_root = Path.Combine(Path.GetTempPath(), "migration-tests-" + Guid.NewGuid().ToString("N"));
        private readonly AppDomain m_serverDomain;
        private readonly ServerHost m_server;

        public MigrationTests()
        {
            m_serverDomain = AppDomain.CreateDomain("TorlaNor 5", null, AppDomain.CurrentDomain.SetupInformation);
            m_server = (ServerHost)m_serverDomain.CreateInstanceAndUnwrap(typeof(ServerHost).Assembly.FullName, typeof(ServerHost).FullName);
            m_server.Start(m_root);
        }

        public void Dispose()
        {
            m_server.Stop();
            AppDomain.Unload(m_serverDomain);
            try { Directory.Delete(m_root, true); } catch (Exception) { }
        }

        /// <summary>
        /// The wizard's run (MigrationEngine) without its mail copy: the domain, its users, groups
        /// as aliases, group policies and mail folders, and the mails and address book read.
        /// </summary>
        [Fact]
        public void MigratesTorlaNor4DataSetIntoTheService()
        {
            string install = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "torlanor4");
            string ini = Torlanor4DataSet.Create(install, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "windows"));
            TorlaNor4 source = TorlaNor4.Instance;
            source.TorlaNor4InstallationPath = install;
            source.TorlaNor4INIPath = ini;
            TorlaNor5 target = TorlaNor5.Instance;
            Assert.True(target.Authenticate("admin", ""));

            string domain = Assert.Single(source.GetDomains());
            target.CreateDomain(domain);
            foreach (TorlaNor4User user in source.GetUsers(domain))
                target.CreateUser(user, domain, "admin", "");
            foreach (TorlaNor4Group group in source.GetGroups(domain))
                target.CreateAlias(group, domain);
            foreach (TorlaNor4GroupPolicy policy in source.GetGroupPolicies(domain))
                target.CreateGroupPolicy(policy, domain);
            TorlaNor4User alice = source.GetUsers(domain).Single(u => u.AccountName == "alice");
            List<string> folders = source.GetUserFolders(alice);
            target.CreateFolders("alice", domain, folders);
            Assert.Equal(new[] { "carol@other.org", "dave@other.org" }, source.GetContactFiles(alice, "alice").Select(c => c.Email));
            Assert.Equal(2, Assert.Single(source.GetContactGroups(alice, "alice")).members.Count);

            List<ITorlaNor5Mail> inbox = source.GetMailFiles(alice, "Inbox");
            Assert.Equal(2, inbox.Count);
            Assert.True(inbox.All(m => File.Exists(m.FileName)));
            Assert.True(inbox[0].Unread);
            Assert.True(inbox[1].Flagged && !inbox[1].Unread);
            Assert.True(File.Exists(Assert.Single(source.GetMailFiles(alice, "Sent Items")).FileName));

            TorlaNorConfigManager config;
            TorlaNorRemotingHelper.SetUpClientRemoting(out config);
            TorlaNorDomainBase migrated = config.GetDomain(domain);
            Assert.NotNull(migrated);
            TorlaNorUser aliceUser = config.GetUser("alice@" + domain);
            Assert.Equal("Alice", aliceUser.FirstName);
            Assert.Equal("Smith", aliceUser.LastName);
            Assert.True(config.Authenticate("bob@" + domain, "secret2"));
            Assert.Equal(new[] { "alice@" + domain, "bob@" + domain }, migrated.GetAlias("sales").GetMembers().OrderBy(m => m));
            Assert.NotNull(migrated.GetGroupPolicy("staff"));
            Assert.NotNull(aliceUser.GetFolder<TorlaNorMailBase>("Sent Items"));
        }
    }
}
