using System;
using System.Collections.Generic;
using System.Text;
using MailKit;
using MailKit.Net.Smtp;
using MailKit.Security;
using MimeKit;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.MessageRules;
using Xunit;

namespace Smtp.Tests
{
    /// <summary>One test per SMTP job (issue 6), each through a real SMTP session.</summary>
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

        private void Send(string from, string to, string subject, string body, string login = null, string password = null)
        {
            MimeMessage message = new MimeMessage();
            message.From.Add(MailboxAddress.Parse(from));
            message.To.Add(MailboxAddress.Parse(to));
            message.Subject = subject;
            message.Body = new TextPart("plain") { Text = body };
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

        [Fact]
        public void MailToLocalUserLandsInInbox()
        {
            Send("someone@remote.test", Address("alice"), "local delivery", "hello alice");
            Assert.NotNull(m_fixture.WaitForMail("alice", "Inbox", "local delivery"));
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
            Assert.NotNull(m_fixture.WaitForMail("alice", "Inbox", "User settings form"));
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
    }
}
