using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using StorageEngineApi;
using TaldaTec.TorlaNor.Config;
using Xunit;

namespace StorageEngine.Tests
{
    /// <summary>
    /// The jobs of issue 4 through the config core, as the programs call them: a user of a
    /// domain added to TorlaNorConfigManager, its folders from TorlaNorUser/TorlaNorFoldersManager.
    /// </summary>
    [Collection("StorageEngine")]
    public class FolderTests
    {
        private readonly StorageEngineFixture m_se;

        public FolderTests(StorageEngineFixture se)
        {
            m_se = se;
        }

        private TorlaNorUser NewUser(string account)
        {
            TorlaNorConfigManager config = m_se.Config;
            TorlaNorUser user = new TorlaNorUser(account);
            config.GetDomain(StorageEngineFixture.Domain).AddUser(user);
            return config.GetUser(account + "@" + StorageEngineFixture.Domain);
        }

        private TorlaNorMailMessageLight NewMail(string subject)
        {
            string file = Path.Combine(m_se.Root, System.Guid.NewGuid().ToString("N") + ".eml");
            File.WriteAllText(file, "From: Ann <ann@example.org>\r\nTo: bob@example.org\r\nSubject: " + subject +
                "\r\nDate: Mon, 14 Dec 2026 10:00:00 +0000\r\n\r\nText of " + subject + "\r\n");
            return new TorlaNorMailMessageLight(file);
        }

        private static TorlaNorContact NewContact(string first, string last, string mail)
        {
            TorlaNorContact contact = new TorlaNorContact();
            contact.PersonalInfo.Name.NameFirst = first;
            contact.PersonalInfo.Name.NameLast = last;
            contact.PersonalInfo.Name.NameFull = first + " " + last;
            contact.PersonalInfo.Emails.Add(mail);
            return contact;
        }

        [Fact]
        public void MailFoldersAreCreatedListedRenamedAndDeleted()
        {
            TorlaNorUser user = NewUser("folders");
            Assert.NotNull(user.AddFolder<TorlaNorMailBase>("Projects"));
            Assert.NotNull(user.AddFolder<TorlaNorMailBase>("Projects/Plans"));
            Assert.True(user.GetFolder<TorlaNorMailBase>("Inbox").IsPermanent);
            Assert.True(Directory.Exists(Path.Combine(m_se.MailBox, StorageEngineFixture.Domain, "folders", "projects.mail", "plans.mail", "cur")));

            List<ITorlaNorFolder> folders = user.GetFolderNames(TorlaNorFoldersManager.FolderItemType.Mail, TorlaNorFoldersManager.FolderPermanencyType.Both);
            ITorlaNorFolder projects = folders.Find(f => f.Name == "Projects");
            Assert.Equal("Projects/Plans", projects.Subfolders[0].Name);
            Assert.Equal(7, user.GetFoldersCount(TorlaNorFoldersManager.FolderItemType.Mail));

            Assert.True(user.RenameFolder<TorlaNorMailBase>("Projects", "Work"));
            Assert.NotNull(user.GetFolder<TorlaNorMailBase>("Work/Plans"));
            Assert.True(user.DeleteFolder<TorlaNorMailBase>("Work"));
            Assert.Null(user.GetFolder<TorlaNorMailBase>("Work"));
            Assert.False(user.CheckMailbox("Work"));
        }

        [Fact]
        public void MessagesAreStoredReadFlaggedMovedFoundAndDeleted()
        {
            TorlaNorUser user = NewUser("mails");
            TorlaNorFolderMailBase inbox = (TorlaNorFolderMailBase)user.GetFolder<TorlaNorMailBase>("Inbox");
            TorlaNorFolderMailBase archive = (TorlaNorFolderMailBase)user.AddFolder<TorlaNorMailBase>("Archive");
            string first = inbox.AddItem(NewMail("Hello"));
            string second = inbox.AddItem(NewMail("Agenda"));
            Assert.Equal("3", inbox.GetNextItemUID());

            List<ITorlaNorFolderItem> page = inbox.GetItemSummary(0, 10);
            Assert.Equal(new[] { first, second }, page.ConvertAll(i => i.UID));
            Assert.Equal(2, inbox.ItemsUnread);
            Assert.Equal("Hello", ((TorlaNorMailBase)inbox.GetItem(first)).Subject);
            Assert.Contains("Text of Hello", File.ReadAllText(inbox.GetFileName(first)));
            Assert.Equal(second, inbox.GetNextItem(first).UID);
            Assert.Equal(first, inbox.GetPreviousItem(second).UID);

            NameValueCollection read = new NameValueCollection();
            read.Add(TorlaNorMailBase.Attributes.Unread, TorlaNorMailBase.Attributes.NotSet);
            Assert.True(inbox.ChangeAttribute(new List<string> { first }, read));
            Assert.Equal(1, inbox.ItemsUnread);
            Assert.False(((TorlaNorMailBase)inbox.GetItemSummary(0, 1)[0]).Unread);

            Assert.StartsWith(second + "||", Assert.Single(inbox.FindItem("Body,agenda")));
            Assert.True(inbox.CopyItem(first, archive));
            Assert.True(inbox.MoveItem(second, archive));
            Assert.Equal(1, inbox.ItemsCount);
            Assert.Equal(2, archive.ItemsCount);
            Assert.Equal(3, user.GetItemsCount(TorlaNorFoldersManager.FolderItemType.Mail));
            Assert.True(inbox.DeleteItem(first));
            Assert.False(inbox.DeleteItem(first));
            Assert.Equal(0, inbox.ItemsCount);
        }

        [Fact]
        public void ContactsAndDistributionListsWorkInAddressBooks()
        {
            TorlaNorUser user = NewUser("contacts");
            ITorlaNorFolder book = user.GetFolder<TorlaNorContactBase>("Personal Address Book");
            ITorlaNorFolder work = user.AddFolder<TorlaNorContactBase>("Work");
            string zed = book.AddItem(NewContact("Zoe", "Zed", "zoe@example.org"));
            List<string> batch = book.AddItem(new List<ITorlaNorFolderItem> {
                NewContact("Al", "Alpha", "al@example.org"), NewContact("Mo", "Mid", "mo@example.org") });
            Assert.Equal(2, batch.Count);
            TorlaNorDistList list = new TorlaNorDistList();
            list.Name = "Team";
            list.AddMember((TorlaNorContactBase)book.GetItem(zed));
            string team = book.AddItem(list);

            NameValueCollection company = new NameValueCollection();
            company.Add(TorlaNorContactBase.Attributes.Company, "Acme");
            Assert.True(book.ChangeAttribute(new List<string> { zed }, company));
            TorlaNorContact read = (TorlaNorContact)book.GetItem(zed);
            Assert.Equal("Acme", read.BusinessInfo.Company);
            Assert.Equal("zoe@example.org", read.PersonalInfo.Emails[0]);
            Assert.Equal("Zed", ((TorlaNorDistList)book.GetItem(team)).Members[0].PersonalInfo.Name.NameLast);

            book.SortBy = TorlaNorFolderContactBase.SortByKeys.NameLast;
            List<ITorlaNorFolderItem> page = book.GetItemSummary(0, 2);
            Assert.Equal(new[] { batch[0], batch[1] }, page.ConvertAll(i => i.UID));
            Assert.Equal(4, book.ItemsCount);
            Assert.Equal(new List<string> { zed + ":Zoe Zed <zoe@example.org>" }, book.FindItem("zoe"));

            Assert.True(book.CopyItem(zed, work));
            Assert.True(book.MoveItem(batch, work));
            Assert.Equal(3, work.ItemsCount);
            Assert.True(book.DeleteItem(team));
            Assert.Equal(1, book.ItemsCount);
            Assert.True(work.Clear());
            Assert.Equal(0, work.ItemsCount);
        }

        [Fact]
        public void UnknownAccountsAndMissingFoldersAreReportedAsTheClientExpects()
        {
            TorlaNorFoldersManager manager = TorlaNorFoldersManager.Instance;
            Assert.Equal(0, manager.GetItemsCount("nobody@" + StorageEngineFixture.Domain, TorlaNorFoldersManager.FolderItemType.Mail));
            Assert.False(manager.CheckMailbox("nobody@" + StorageEngineFixture.Domain, "Inbox"));

            TorlaNorUser user = NewUser("gone");
            ITorlaNorFolder folder = user.AddFolder<TorlaNorMailBase>("Temporary");
            Assert.True(user.DeleteFolder<TorlaNorMailBase>("Temporary"));
            StorageEngineException ex = Assert.Throws<StorageEngineException>(() => folder.GetItemSummary(0, 10));
            Assert.Equal("Folder not found", ex.Message);
        }

        [Fact]
        public void ContactCategoriesAreStoredWithTheContact()
        {
            TorlaNorUser user = NewUser("categories");
            ITorlaNorFolder book = user.GetFolder<TorlaNorContactBase>("Personal Address Book");
            TorlaNorContact contact = NewContact("Cat", "Egory", "cat@example.org");
            contact.Categories.Add("Family");
            contact.Categories.Add("Golf");
            string uid = book.AddItem(contact);
            Assert.Equal(new List<string> { "Family", "Golf" }, ((TorlaNorContact)book.GetItem(uid)).Categories);
        }
    }
}
