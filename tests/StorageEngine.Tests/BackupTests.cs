using System.Collections.Generic;
using System.IO;
using TaldaTec.TorlaNor.BackUp;
using TaldaTec.TorlaNor.Config;
using Xunit;

namespace StorageEngine.Tests
{
    [Collection("StorageEngine")]
    public class BackupTests
    {
        private readonly StorageEngineFixture m_se;

        public BackupTests(StorageEngineFixture se)
        {
            m_se = se;
        }

        [Fact]
        public void BackUpTaskCopiesTheMailboxesLeavingExcludedFoldersOut()
        {
            TorlaNorConfigManager config = m_se.Config;
            TorlaNorUser user = new TorlaNorUser("saved");
            config.GetDomain(StorageEngineFixture.Domain).AddUser(user);
            user = config.GetUser("saved@" + StorageEngineFixture.Domain);
            string mail = Path.Combine(m_se.Root, "saved.eml");
            File.WriteAllText(mail, "From: a@example.org\r\nSubject: Keep\r\n\r\nKeep me\r\n");
            user.GetFolder<TorlaNorMailBase>("Inbox").AddItem(new TorlaNorMailMessageLight(mail));

            string destination = Path.Combine(m_se.Root, "backup");
            config.Settings.GetSettingField<string>("Backup Destination Dir").SettingValue = destination;
            config.Settings.GetSettingField<bool>("Backup Setting").SettingValue = false;
            config.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Backup Exclude List").SettingValue = new List<string> { "Junk" };

            new TorlaNorBackUpTask(TorlaNorBackUpTask.BACK_UP_SCHEDULED_TASK, config).RunTask();

            string saved = Path.Combine(destination, "Mails", StorageEngineFixture.Domain, "saved");
            Assert.Contains("Keep me", File.ReadAllText(Directory.GetFiles(Path.Combine(saved, "inbox", "new"))[0]));
            Assert.True(Directory.Exists(Path.Combine(saved, "drafts")));
            Assert.False(Directory.Exists(Path.Combine(saved, "junk")));
        }
    }
}
