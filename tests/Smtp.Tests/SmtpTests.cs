using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using MailKit;
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;
using TaldaTec.TorlaNor.BackUp;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.Logging;
using TaldaTec.TorlaNor.MessageRules;
using TaldaTec.TorlaNor.SMTP;
using Xunit;

namespace Smtp.Tests
{
    /// <summary>One test per SMTP job (issue 6) and per inspection or scheduled task of issue 9, each through a real SMTP session or the task as the scheduler runs it.</summary>
    [Collection("Smtp")]
    public class SmtpTests
    {
        private readonly SmtpFixture m_fixture;

        public SmtpTests(SmtpFixture fixture)
        {
            m_fixture = fixture;
        }

        private static string Address(string name)
        {
            return name + "@" + SmtpFixture.Domain;
        }

        private void Send(string from, string to, string subject, string body, string login = null, string password = null, MimeEntity content = null)
        {
            MimeMessage message = new MimeMessage();
            message.From.Add(MailboxAddress.Parse(from));
            message.To.AddRange(InternetAddressList.Parse(to));
            message.Subject = subject;
            message.Body = content ?? new TextPart("plain") { Text = body };
            using (SmtpClient client = new SmtpClient())
            {
                client.Connect("127.0.0.1", m_fixture.SmtpPort, SecureSocketOptions.None);
                if (login != null)
                    client.Authenticate(login, password);
                client.Send(message);
                client.Disconnect(true);
            }
        }

        private static TorlaNorSettingField<T> Setting<T>(TorlaNorUser user, string name)
        {
            TorlaNorSettingField<T> field = user.Settings.GetSettingField<T>(name);
            field.OverridingOrInheriting = true;
            return field;
        }

        private static TorlaNorSettingField<T> DomainSetting<T>(string name)
        {
            TorlaNorSettingField<T> field = ((TorlaNorSettings)TorlaNorConfigManager.Instance.GetDomain(SmtpFixture.Domain).Settings).GetSettingField<T>(name);
            field.OverridingOrInheriting = true;
            return field;
        }

        [Fact]
        public void MailToLocalUserLandsInInbox()
        {
            Send("someone@remote.test", Address("alice") + ", " + Address("frank"), "local delivery", "hello alice");
            Assert.NotNull(m_fixture.WaitForMail("alice", "Inbox", "local delivery").Headers["Received"]);
            Assert.NotNull(m_fixture.WaitForMail("frank", "Inbox", "local delivery").Headers["Received"]);
        }

        [Fact]
        public void AuthenticatedMailToRemoteDomainIsRelayedToTheRouteHost()
        {
            Send(Address("alice"), "bob@remote.test", "relayed out", "hello bob", Address("alice"), "alice-secret");
            string relayed = m_fixture.WaitForSinkMessage("relayed out");
            Assert.NotNull(relayed);
            Assert.StartsWith("bob@remote.test", relayed);
        }

        [Fact]
        public void ComposedMailAfterAMailToLocalAndRemoteRecipientsIsDelivered()
        {
            Send(Address("alice"), Address("frank") + ", bob@remote.test", "local and remote", "both", Address("alice"), "alice-secret");
            Assert.NotNull(m_fixture.WaitForMail("frank", "Inbox", "local and remote"));
            Assert.NotNull(m_fixture.WaitForSinkMessage("local and remote"));

            // Queued as WebMail's Compose queues it (DeliverToLocalRecipients): no log ticket id.
            string id = TorlaNorUtils.GenerateUniqueID();
            string queue = Path.Combine(m_fixture.Root, "smtpqueue", "new");
            File.WriteAllText(Path.Combine(queue, "LIN" + id + ".DAT"), "From: " + Address("alice") + "\r\nTo: " + Address("frank") + "\r\nSubject: composed after\r\n\r\nhello\r\n");
            new TorlaNorSMTPJob(Address("alice"), new List<string> { Address("frank") }, 2, string.Empty, DateTime.MinValue, true, IPAddress.Loopback, Address("alice")).SaveJobFile(id, queue);
            Assert.NotNull(m_fixture.WaitForMail("frank", "Inbox", "composed after"));
            string bad = Path.Combine(m_fixture.Root, "smtpqueue", "bad");
            Assert.False(Directory.Exists(bad) && Directory.EnumerateFileSystemEntries(bad).Any());
        }

        [Fact]
        public void RelayWithoutAuthFromUntrustedSourceIsRefused()
        {
            SmtpCommandException refused = Assert.Throws<SmtpCommandException>(() => Send(Address("alice"), "bob@remote.test", "open relay", "no"));
            Assert.Equal(SmtpErrorCode.RecipientNotAccepted, refused.ErrorCode);
        }

        [Fact]
        public void AuthWithWrongPasswordIsRefused()
        {
            Assert.Throws<AuthenticationException>(() => Send(Address("alice"), "bob@remote.test", "bad login", "no", Address("alice"), "wrong"));
        }

        [Fact]
        public void MessageRuleMovesMailToFolder()
        {
            TorlaNorUser carol = m_fixture.User("carol");
            if (carol.GetFolder<TorlaNorMailBase>("Reports") == null)
                carol.AddFolder<TorlaNorMailBase>("Reports");
            TorlaNorMessageRule rule = new TorlaNorMessageRule(
                new List<ITorlaNorMessageRuleCondition>(new ITorlaNorMessageRuleCondition[] { new TorlaNorMessageRuleConditionSubjectField(new List<string>(new string[] { "quarterly" }), false) }),
                MessageRulePredicate.AND,
                new List<ITorlaNorMessageRuleAction>(new ITorlaNorMessageRuleAction[] { new TorlaNorMessageRuleActionMoveToFolder(Address("carol"), "Reports") }),
                "reports", true);
            Setting<List<TorlaNorMessageRule>>(carol, TorlaNorSettings.MESSAGE_RULE_USER).SettingValue = new List<TorlaNorMessageRule>(new TorlaNorMessageRule[] { rule });

            Send(Address("alice"), Address("carol"), "quarterly report", "numbers");
            Assert.NotNull(m_fixture.WaitForMail("carol", "Reports", "quarterly report"));
            Assert.Equal(0, carol.GetFolder<TorlaNorMailBase>("Inbox").ItemsCount);
        }

        [Fact]
        public void AutoreplyAnswersTheSender()
        {
            TorlaNorUser dave = m_fixture.User("dave");
            Setting<byte>(dave, "Autoreply Enabled").SettingValue = 1;
            Setting<string>(dave, "Autoreply Subject").SettingValue = "dave is away";
            Setting<string>(dave, "Autoreply Msg").SettingValue = "back next week";

            Send(Address("alice"), Address("dave"), "are you there", "question");
            Assert.NotNull(m_fixture.WaitForMail("alice", "Inbox", "dave is away"));
            Assert.NotNull(m_fixture.WaitForMail("dave", "Inbox", "are you there"));
        }

        [Fact]
        public void ForwardingSendsTheMailOnWithoutACopy()
        {
            TorlaNorUser erin = m_fixture.User("erin");
            Dictionary<string, object> forwarding = Setting<Dictionary<string, object>>(erin, "Forwarding").SettingValue;
            ((TorlaNorSettingField<bool>)forwarding["Forwarding Enabled"]).SettingValue = true;
            ((TorlaNorSettingField<string>)forwarding["Forwarding Address"]).SettingValue = Address("frank");
            ((TorlaNorSettingField<bool>)forwarding["Forwarding Leave Copy"]).SettingValue = false;

            Send(Address("alice"), Address("erin"), "for frank", "pass it on");
            Assert.NotNull(m_fixture.WaitForMail("frank", "Inbox", "for frank"));
            Assert.Equal(0, erin.GetFolder<TorlaNorMailBase>("Inbox").ItemsCount);
        }

        [Fact]
        public void RequestFormChangesTheSettingAndAnswers()
        {
            string form = "TorlaNor! user settings\r\n"
                + "Existing password:[alice-secret] your password\r\n"
                + "New password:[] blank keeps it\r\n"
                + "Enabled:[1] 0-2\r\n"
                + "From:[01/01/2020] dd/mm/yyyy\r\n"
                + "To:[31/12/2099] dd/mm/yyyy\r\n"
                + "Only reply to messages addressed directly:[N] Y/N\r\n"
                + "Frequency of reply:[0] 0-2\r\n"
                + "Subject:[alice on leave] text\r\n"
                + "Message:[see you] text\r\n"
                + "Enabled:[N] Y/N\r\n"
                + "Forward to:[] addresses\r\n"
                + "Leave a copy of the message:[Y] Y/N\r\n";
            Send(Address("alice"), "usersettings@" + SmtpFixture.Domain, "settings", form);
            TorlaNorMailBase reply = m_fixture.WaitForMail("alice", "Inbox", "User settings form");
            Assert.NotNull(reply);
            Assert.Contains("Subject:[alice on leave]", reply.BodyPlain);
            Assert.Equal("alice on leave", m_fixture.User("alice").Settings.GetSettingField<string>("Autoreply Subject").EffectiveValue);
        }

        [Fact]
        public void MailOverQuotaIsBouncedWithAnUndeliverableNotification()
        {
            TorlaNorUser grace = m_fixture.User("grace");
            ((TorlaNorSettings)grace.Settings).GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota").OverridingOrInheriting = true;
            ((TorlaNorSettings)grace.Settings).GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota").SettingValue = 1;
            Setting<byte>(grace, "MailBox Quota Limits Action").SettingValue = 2;

            Send(Address("alice"), Address("grace"), "too big for grace", new string('x', 4096));
            Assert.NotNull(m_fixture.WaitForMail("alice", "Inbox", "Undeliverable"));
            Assert.Equal(0, grace.GetFolder<TorlaNorMailBase>("Inbox").ItemsCount);
        }

        [Fact]
        public void MailCarryingEicarIsCaughtAsVirus()
        {
            DomainSetting<bool>("AV Enabled").SettingValue = true;
            Send("someone@remote.test", Address("henry"), "infected", "see the file:\r\n" + SmtpFixture.Eicar);
            Assert.True(m_fixture.WaitForLog("Detected as virus (Test.EICAR"));
            Assert.Null(m_fixture.WaitForMail("henry", "Inbox", "infected", 1));
        }

        [Fact]
        public void RelayedMailWithoutLocalSenderIsScannedByTheServerAVSetting()
        {
            TorlaNorSettingField<bool> antispam = TorlaNorConfigManager.Instance.Settings.GetSettingField<bool>("Antispam Enabled");
            antispam.SettingValue = false;
            try
            {
                // Queued as the server queues an unauthenticated relay from a foreign sender.
                string id = TorlaNorUtils.GenerateUniqueID();
                string queue = Path.Combine(m_fixture.Root, "smtpqueue", "new");
                File.WriteAllText(Path.Combine(queue, "EOU" + id + ".DAT"), "From: someone@remote.test\r\nTo: bob@remote.test\r\nSubject: relayed virus\r\n\r\n" + SmtpFixture.Eicar + "\r\n");
                new TorlaNorSMTPJob("someone@remote.test", new List<string> { "bob@remote.test" }, 2, string.Empty, DateTime.MinValue, false, IPAddress.Loopback, "remote.test").SaveJobFile(id, queue);
                for (int i = 0; i < 150 && Directory.GetFiles(Path.Combine(m_fixture.Root, "smtpqueue"), "*" + id + "*", SearchOption.AllDirectories).Length > 0; i++)
                    Thread.Sleep(200);
                Assert.Empty(Directory.GetFiles(Path.Combine(m_fixture.Root, "smtpqueue"), "*" + id + "*", SearchOption.AllDirectories));
                Assert.DoesNotContain(m_fixture.SinkMessages, m => m.Contains("relayed virus"));
            }
            finally
            {
                antispam.SettingValue = true;
            }
        }

        [Fact]
        public void BlacklistedSenderIsRefusedAndWhitelistedOnePasses()
        {
            DomainSetting<byte>("Antispam Scan Direction").SettingValue = (byte)(ScanningDirection.ExternalSender | ScanningDirection.InternalSender);
            ((TorlaNorSettings)TorlaNorConfigManager.Instance.GetDomain(SmtpFixture.Domain).Settings).GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Blacklist Domain").SettingValue = new List<string> { "*@spam.test" };
            ((TorlaNorSettings)TorlaNorConfigManager.Instance.GetDomain(SmtpFixture.Domain).Settings).GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Whitelist Domain").SettingValue = new List<string> { "friend@pals.test" };

            Send("seller@spam.test", Address("irene"), "cheap offer", "buy");
            Send("friend@pals.test", Address("irene"), "from a friend", "hi");
            Assert.NotNull(m_fixture.WaitForMail("irene", "Inbox", "from a friend"));
            Assert.True(m_fixture.WaitForLog("Sender (friend@pals.test) allowed in by domain level whitelist"));
            Assert.True(m_fixture.WaitForLog("Sender (seller@spam.test) blocked by domain level blacklist"));
            Assert.Null(m_fixture.WaitForMail("irene", "Inbox", "cheap offer", 1));
        }

        [Fact]
        public void CleanerTaskPurgesOldJunkAndTheAutocleanAccounts()
        {
            TorlaNorUser henry = m_fixture.User("henry");
            ITorlaNorFolder junk = henry.GetFolder<TorlaNorMailBase>("Junk") ?? henry.AddFolder<TorlaNorMailBase>("Junk");
            junk.AddItem(Stored("old junk", 10));
            junk.AddItem(Stored("new junk", 0));
            henry.GetFolder<TorlaNorMailBase>("Inbox").AddItem(Stored("old inbox", 30));
            ITorlaNorFolder sent = henry.GetFolder<TorlaNorMailBase>("Sent Items");
            sent.AddItem(Stored("old sent", 30));
            sent.AddItem(Stored("new sent", 0));
            DomainSetting<bool>("Antispam Purge Enabled").SettingValue = true;
            DomainSetting<ushort>("Antispam Purge Days To Keep").SettingValue = 7;
            File.WriteAllText("autoclean", Address("henry") + "\n20\n");

            TorlaNorMailboxCleaner.Instance.InitiliaseMailboxCleaner(TorlaNorConfigManager.Instance, TorlaNorLogManager.Instance);
            new MailboxCleanerScheduledTask(MailboxCleanerScheduledTask.MAILBOX_CLEANER_SCHEDULED_TASK).RunTask();

            Assert.Equal(new[] { "new junk" }, junk.GetItemSummary(0, 100).Select(m => ((TorlaNorMailBase)m).Subject));
            Assert.Null(m_fixture.WaitForMail("henry", "Inbox", "old inbox", 1));
            Assert.Equal(new[] { "new sent" }, sent.GetItemSummary(0, 100).Select(m => ((TorlaNorMailBase)m).Subject));
        }

        [Fact]
        public void CleanerGoesOnPastAMailItCannotDelete()
        {
            TorlaNorUser frank = m_fixture.User("frank");
            ITorlaNorFolder archive = frank.GetFolder<TorlaNorMailBase>("Archive") ?? frank.AddFolder<TorlaNorMailBase>("Archive");
            archive.AddItem(Stored("old archive", 30));
            // A folder where a mail file should be: the storage engine cannot delete it. Newest, so walked first.
            string uid = archive.AddItem(Stored("undeletable", 30));
            string broken = archive.GetFileNames(0, 100)[uid];
            File.Delete(broken);
            Directory.CreateDirectory(broken);
            Directory.SetLastWriteTime(broken, DateTime.Now.AddHours(1));
            File.WriteAllText("autoclean", Address("frank") + "\n20\n");

            TorlaNorMailboxCleaner.Instance.InitiliaseMailboxCleaner(TorlaNorConfigManager.Instance, TorlaNorLogManager.Instance);
            Thread run = new Thread(() => new MailboxCleanerScheduledTask(MailboxCleanerScheduledTask.MAILBOX_CLEANER_SCHEDULED_TASK).RunTask()) { IsBackground = true };
            run.Start();
            try
            {
                Assert.True(run.Join(TimeSpan.FromSeconds(30)));
                Assert.DoesNotContain("old archive", archive.GetItemSummary(0, 100).Select(m => ((TorlaNorMailBase)m).Subject));
            }
            finally
            {
                Directory.Delete(broken);
                run.Join(TimeSpan.FromSeconds(30));
            }
        }

        /// <summary>A mail received the given number of days ago, as a file.</summary>
        private TorlaNorMailBase Stored(string subject, int daysAgo)
        {
            string file = Path.Combine(m_fixture.Root, Guid.NewGuid().ToString("N") + ".eml");
            File.WriteAllText(file, "Received: from remote.test by example.org; " + DateTime.UtcNow.AddDays(-daysAgo).ToString("r") + "\r\nFrom: a@remote.test\r\nSubject: " + subject + "\r\n\r\nbody\r\n");
            return new TorlaNorMailMessageLight(file);
        }

        [Fact]
        public void WinmailDatArrivesWithItsAttachmentsUnpacked()
        {
            Setting<byte>(m_fixture.User("irene"), "Msg Processing TNEF Parsing Incoming Enabled").SettingValue = 2;
            MemoryStream tnef = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(tnef);
            writer.Write(0x223E9F78);
            writer.Write((ushort)1);
            TnefAttribute(writer, 1, 0x00089006, BitConverter.GetBytes(0x00010000));
            TnefAttribute(writer, 2, 0x00069002, new byte[14]);
            TnefAttribute(writer, 2, 0x00018010, Encoding.ASCII.GetBytes("notes.txt\0"));
            TnefAttribute(writer, 2, 0x0006800F, Encoding.ASCII.GetBytes("packed inside"));
            tnef.Position = 0;
            Multipart mixed = new Multipart("mixed");
            mixed.Add(new TextPart("plain") { Text = "see attached" });
            mixed.Add(new MimePart("application", "ms-tnef") { FileName = "winmail.dat", Content = new MimeContent(tnef), ContentTransferEncoding = ContentEncoding.Base64 });

            Send("someone@remote.test", Address("irene"), "outlook mail", null, content: mixed);
            TorlaNorMailBase mail = m_fixture.WaitForMail("irene", "Inbox", "outlook mail");
            Assert.NotNull(mail);
            Assert.Equal(new[] { "notes.txt" }, mail.Attachments.Select(a => a.Name));
        }

        /// <summary>One TNEF attribute: level, tag, length, data, then the data's 16-bit byte sum.</summary>
        private static void TnefAttribute(BinaryWriter writer, byte level, int tag, byte[] data)
        {
            writer.Write(level);
            writer.Write(tag);
            writer.Write(data.Length);
            writer.Write(data);
            writer.Write((ushort)data.Sum(b => b));
        }

        [Fact]
        public void CorporateSignatureIsAddedOnceToOutgoingMail()
        {
            DomainSetting<string>("Sign Plain").SettingValue = "ACME Ltd, registered in Nowhere";
            DomainSetting<bool>("Sign Enabled").SettingValue = true;
            try
            {
                Send(Address("carol"), "bob@remote.test", "signed out", "regards", Address("carol"), "carol-secret");
                string relayed = m_fixture.WaitForSinkMessage("signed out");
                Assert.NotNull(relayed);
                string text = MimeMessage.Load(new MemoryStream(Encoding.UTF8.GetBytes(relayed.Substring(relayed.IndexOf('\n') + 1)))).TextBody;
                Assert.StartsWith("regards", text);
                Assert.Single(text.Split(new[] { "ACME Ltd, registered in Nowhere" }, StringSplitOptions.None).Skip(1));
            }
            finally
            {
                DomainSetting<bool>("Sign Enabled").SettingValue = false;
            }
        }

        [Fact]
        public void ScheduledBackupCopiesTheSettings()
        {
            TorlaNorConfigManager config = TorlaNorConfigManager.Instance;
            string destination = Path.Combine(m_fixture.Root, "backup");
            config.Settings.GetSettingField<string>("Backup Destination Dir").SettingValue = destination;
            config.Settings.GetSettingField<bool>("Backup Setting").SettingValue = true;

            new TorlaNorBackUpTask(TorlaNorBackUpTask.BACK_UP_SCHEDULED_TASK, config).RunTask();

            string[] settings = Directory.GetFiles(config.UsersDirectory).Select(Path.GetFileName).OrderBy(n => n).ToArray();
            Assert.NotEmpty(settings);
            Assert.Equal(settings, Directory.GetFiles(Path.Combine(destination, "Users")).Select(Path.GetFileName).OrderBy(n => n));
        }
    }
}
