using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Service.Tests;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.Migration;
using Xunit;

namespace Migration.Tests
{
    public class MigrationTests : IClassFixture<ServiceFixture>
    {
        private readonly ServiceFixture m_service;

        public MigrationTests(ServiceFixture service)
        {
            m_service = service;
        }

        /// <summary>
        /// The wizard's run (MigrationEngine.Start without its form) into the running service:
        /// the domain, users, groups as aliases, group policies, then per user the mail folders,
        /// the mails (copied by the engine's CopyMails and re-indexed by SE/mn5rebuildall.py) and
        /// the address book with its distribution list.
        /// </summary>
        [Fact]
        public void MigratesTorlaNor4DataSetIntoTheService()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            File.Copy(Path.Combine(bin, "SE", "mn5rebuildall.py"), Path.Combine(m_service.Root, "SE", "mn5rebuildall.py"));
            TorlaNor4 source = TorlaNor4.Instance;
            source.TorlaNor4InstallationPath = Path.Combine(bin, "torlanor4");
            source.TorlaNor4INIPath = Torlanor4DataSet.Create(source.TorlaNor4InstallationPath, Path.Combine(bin, "windows"));
            TorlaNor5 target = TorlaNor5.Instance;
            Assert.True(target.Authenticate("admin", ""));
            // The engine (internal to the wizard) copies the mails and prepares the indexer.
            Type engineType = typeof(MigrationUI.Step7).Assembly.GetType("MigrationUI.MigrationEngine");
            object engine = Activator.CreateInstance(engineType);
            engineType.GetField("storage_engine_path", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(engine, target.StorageEnginePath);

            string domain = Assert.Single(source.GetDomains());
            target.CreateDomain(domain);
            foreach (TorlaNor4User user in source.GetUsers(domain))
                target.CreateUser(user, domain, "admin", "");
            foreach (TorlaNor4Group group in source.GetGroups(domain))
                target.CreateAlias(group, domain);
            foreach (TorlaNor4GroupPolicy policy in source.GetGroupPolicies(domain))
                target.CreateGroupPolicy(policy, domain);
            foreach (TorlaNor4User user in source.GetUsers(domain))
            {
                target.CreateFolders(user.AccountName, domain, source.GetUserFolders(user));
                foreach (string folder in source.GetUserFolders(user))
                    engineType.GetMethod("CopyMails").Invoke(engine, new object[] { user.AccountName, domain, folder, source.GetMailFiles(user, folder) });
                target.CreateContacts(user.AccountName, domain, source.GetContactFiles(user, user.AccountName));
                target.CreateDistributionLists(user.AccountName, domain, source.GetContactGroups(user, user.AccountName));
            }
            engineType.GetMethod("InitialiseMailIndexer").Invoke(engine, null);
            Process indexer = (Process)engineType.GetField("mailIndexer", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(engine);
            indexer.Start();
            Assert.Equal("alice@" + domain + "\nbob@" + domain + "\n", indexer.StandardOutput.ReadToEnd());
            indexer.WaitForExit();

            TorlaNorConfigManager config = m_service.ConfigMgr;
            TorlaNorDomainBase migrated = config.GetDomain(domain);
            TorlaNorUser alice = config.GetUser("alice@" + domain);
            Assert.Equal("Alice", alice.FirstName);
            Assert.Equal("Smith", alice.LastName);
            Assert.True(config.Authenticate("bob@" + domain, "secret2"));
            Assert.Equal(new[] { "alice@" + domain, "bob@" + domain }, migrated.GetAlias("sales").GetMembers().OrderBy(m => m));
            Assert.NotNull(migrated.GetGroupPolicy("staff"));
            ITorlaNorFolder inbox = alice.GetFolder<TorlaNorMailBase>("Inbox");
            Assert.Equal(2, inbox.ItemsCount);
            Assert.Equal(1, inbox.ItemsUnread);
            Assert.Equal(1, alice.GetFolder<TorlaNorMailBase>("Sent Items").ItemsCount);
            Assert.Equal(1, config.GetUser("bob@" + domain).GetFolder<TorlaNorMailBase>("Inbox").ItemsCount);
            // Carol and Dave, and the list "Friends" with its two members added again as contacts.
            Assert.Equal(5, alice.GetFolder<TorlaNorContactBase>("Personal Address Book").ItemsCount);
        }

        /// <summary>
        /// A contact whose name begins another one's ("Ann", "Anna") is read from its own
        /// addrbook.ini section only: IniReader matches a section header whole.
        /// </summary>
        [Fact]
        public void ContactSectionIsNotMixedWithALongerNamedOne()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            TorlaNor4 source = TorlaNor4.Instance;
            source.TorlaNor4InstallationPath = Path.Combine(bin, "torlanor4");
            source.TorlaNor4INIPath = Torlanor4DataSet.Create(source.TorlaNor4InstallationPath, Path.Combine(bin, "windows"));
            File.WriteAllText(Path.Combine(source.TorlaNor4InstallationPath, "users", Torlanor4DataSet.Domain, "alice", "addrbook.ini"),
                "[Users]\r\nAnn=1\r\nAnna=1\r\n[Ann]\r\nEmailAddress=ann@other.org\r\nFirstName=Ann\r\n[Anna]\r\nEmailAddress=anna@other.org\r\nFirstName=Anna\r\n");
            TorlaNor4User alice = source.GetUsers(Torlanor4DataSet.Domain).Single(u => u.AccountName == "alice");
            Assert.Equal(new[] { "ann@other.org", "anna@other.org" }, source.GetContactFiles(alice, "alice").Select(c => c.Email));
        }

        /// <summary>
        /// A TorlaNor 3.x message's flags come from the .INI beside its .tmp file: a message
        /// without one is migrated with no flag set, not as deleted, draft or flagged.
        /// </summary>
        [Fact]
        public void Version3MessageWithoutFlagFileHasNoFlags()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            TorlaNor4 source = TorlaNor4.Instance;
            source.TorlaNor4InstallationPath = Path.Combine(bin, "torlanor4");
            source.TorlaNor4INIPath = Torlanor4DataSet.Create(source.TorlaNor4InstallationPath, Path.Combine(bin, "windows"));
            File.WriteAllText(source.TorlaNor4INIPath, File.ReadAllText(source.TorlaNor4INIPath).Replace("Version=4.508", "Version=3.5"));
            File.WriteAllText(Path.Combine(source.TorlaNor4InstallationPath, "users", Torlanor4DataSet.Domain, "alice", "00000002.INI"), "Flagged=1\r\nSeened=0\r\n");
            TorlaNor4User alice = source.GetUsers(Torlanor4DataSet.Domain).Single(u => u.AccountName == "alice");
            ITorlaNor5Mail[] inbox = source.GetMailFiles(alice, "Inbox").OrderBy(m => m.FileName).ToArray();
            Assert.Equal(2, inbox.Length);
            Assert.False(inbox[0].Deleted || inbox[0].Draft || inbox[0].Flagged || inbox[0].Forwarded || inbox[0].Replied || inbox[0].Unread);
            Assert.True(inbox[1].Flagged && inbox[1].Unread);
            Assert.False(inbox[1].Deleted || inbox[1].Draft);
        }
    }
}
