using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Security;
using MimeKit;
using Xunit;

namespace Imap.Tests
{
    /// <summary>
    /// The IMAP jobs of issue 8 with a real client against TorlaNorImapServer, the config core
    /// and the storage engine.
    /// </summary>
    [Collection("Imap")]
    public class ImapServerTests
    {
        private readonly ImapFixture m_imap;

        public ImapServerTests(ImapFixture imap)
        {
            m_imap = imap;
        }

        private ImapClient Login(string user)
        {
            ImapClient client = new ImapClient();
            client.Connect("127.0.0.1", m_imap.Port, SecureSocketOptions.None);
            client.Authenticate(user, "secret");
            return client;
        }

        [Fact]
        public void WrongPasswordIsRefusedAndFoldersAreListed()
        {
            string user = m_imap.NewUser("login");
            using (ImapClient client = new ImapClient())
            {
                client.Connect("127.0.0.1", m_imap.Port, SecureSocketOptions.None);
                Assert.Throws<AuthenticationException>(() => client.Authenticate(user, "wrong"));
            }
            using (ImapClient client = Login(user))
            {
                string[] names = client.GetFolders(client.PersonalNamespaces[0]).Select(f => f.FullName).ToArray();
                Assert.Contains("INBOX", names);
                Assert.Contains("Sent Items", names);
            }
        }

        [Fact]
        public void LoginWorksOverImplicitTlsOnTheSslPort()
        {
            string user = m_imap.NewUser("secure", "Private");
            using (ImapClient client = new ImapClient())
            {
                client.ServerCertificateValidationCallback = (sender, certificate, chain, errors) => true;
                client.Connect("127.0.0.1", m_imap.SslPort, SecureSocketOptions.SslOnConnect);
                client.Authenticate(user, "secret");
                client.Inbox.Open(FolderAccess.ReadOnly);
                Assert.Equal("Private", client.Inbox.GetMessage(0).Subject);
            }
        }

        [Fact]
        public void DeliveredMailIsReadFlaggedCopiedAndExpunged()
        {
            string user = m_imap.NewUser("reader", "Hello", "Old news");
            using (ImapClient client = Login(user))
            {
                IMailFolder inbox = client.Inbox;
                inbox.Open(FolderAccess.ReadWrite);
                Assert.Equal(2, inbox.Count);
                MimeMessage message = inbox.GetMessage(0);
                Assert.Equal("Hello", message.Subject);
                Assert.Equal("Text of Hello", message.TextBody.Trim());
                inbox.AddFlags(0, MessageFlags.Seen | MessageFlags.Flagged, true);
                inbox.CopyTo(0, client.GetFolder("Sent Items"));
                inbox.AddFlags(1, MessageFlags.Deleted, true);
                inbox.Expunge();
                Assert.Equal(1, inbox.Count);
            }
            using (ImapClient client = Login(user))
            {
                client.Inbox.Open(FolderAccess.ReadOnly);
                IMessageSummary summary = client.Inbox.Fetch(0, -1, MessageSummaryItems.Flags | MessageSummaryItems.Envelope).Single();
                Assert.Equal("Hello", summary.Envelope.Subject);
                Assert.Equal(MessageFlags.Seen | MessageFlags.Flagged, summary.Flags.Value & (MessageFlags.Seen | MessageFlags.Flagged));
                IMailFolder sent = client.GetFolder("Sent Items");
                sent.Open(FolderAccess.ReadOnly);
                Assert.Equal("Hello", sent.GetMessage(0).Subject);
            }
        }

        [Fact]
        public void FoldersAreCreatedRenamedSubscribedDeletedAndMailIsAppended()
        {
            string user = m_imap.NewUser("folders");
            using (ImapClient client = Login(user))
            {
                IMailFolder root = client.GetFolder(client.PersonalNamespaces[0]);
                IMailFolder projects = root.Create("Projects", true);
                projects.Rename(root, "Work");
                IMailFolder work = client.GetFolder("Work");
                work.Subscribe();
                Assert.Contains("Work", client.GetFolders(client.PersonalNamespaces[0], true).Select(f => f.FullName));
                work.Delete();
                Assert.DoesNotContain("Work", client.GetFolders(client.PersonalNamespaces[0]).Select(f => f.FullName));

                MimeMessage sentMail = new MimeMessage();
                sentMail.From.Add(new MailboxAddress("Bob", user));
                sentMail.To.Add(new MailboxAddress("Ann", "ann@example.org"));
                sentMail.Subject = "Sent by a client";
                sentMail.Body = new TextPart("plain") { Text = "Hi Ann" };
                IMailFolder sent = client.GetFolder("Sent Items");
                sent.Append(sentMail, MessageFlags.Seen);
                sent.Open(FolderAccess.ReadOnly);
                Assert.Equal("Sent by a client", sent.GetMessage(sent.Count - 1).Subject);
            }
        }

        [Fact]
        public void SearchAnswersWithSequenceNumbersOrUidsAndRefusesAnUnknownKey()
        {
            string user = m_imap.NewUser("finder", "Gone", "Report one", "Report two", "Lunch");
            UniqueId[] uids;
            using (ImapClient client = Login(user))
            {
                // With the first mail expunged, sequence numbers and UIDs differ.
                client.Inbox.Open(FolderAccess.ReadWrite);
                client.Inbox.AddFlags(0, MessageFlags.Deleted, true);
                client.Inbox.Expunge();
                client.Inbox.AddFlags(1, MessageFlags.Seen, true);
                client.Inbox.Append(new MimeMessage(new[] { new MailboxAddress("Bob", "bob@example.org") }, new[] { new MailboxAddress("", user) }, "Report three", new TextPart("plain")));
                client.Inbox.Append(new MimeMessage(new[] { new MailboxAddress("Ann", "ann@example.org") }, new[] { new MailboxAddress("Carol", "carol@example.org") }, "Lunch again", new TextPart("plain")), MessageFlags.Seen);
                client.Inbox.Open(FolderAccess.ReadOnly);
                uids = client.Inbox.Fetch(0, -1, MessageSummaryItems.UniqueId).Select(m => m.UniqueId).ToArray();
            }
            // MailKit searches by UID only: the commands go over a plain connection as written.
            using (TcpClient tcp = new TcpClient("127.0.0.1", m_imap.Port))
            {
                StreamReader reader = new StreamReader(tcp.GetStream());
                StreamWriter writer = new StreamWriter(tcp.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
                reader.ReadLine();
                Func<string, string> send = command =>
                {
                    writer.WriteLine("t " + command);
                    string answer = "", line;
                    while (!(line = reader.ReadLine()).StartsWith("t "))
                        answer += line + "\n";
                    return answer + line;
                };
                send("LOGIN " + user + " secret");
                send("SELECT INBOX");
                Assert.StartsWith("* SEARCH " + uids[0].Id + " " + uids[3].Id + "\nt OK", send("UID SEARCH UNSEEN SUBJECT report"));
                Assert.StartsWith("* SEARCH 4 5\nt OK", send("SEARCH OR FROM bob TO carol"));
                Assert.StartsWith("t BAD", send("SEARCH UNREAD"));
            }
        }

        [Fact]
        public void OtherSessionsGetImapFlagNamesAndStatusLeavesTheSelectedMailbox()
        {
            string user = m_imap.NewUser("twice", "Shared");
            using (ImapClient first = Login(user))
            using (ImapClient second = Login(user))
            {
                first.Inbox.Open(FolderAccess.ReadWrite);
                second.Inbox.Open(FolderAccess.ReadWrite);
                first.GetFolder("Drafts").Append(new MimeMessage(), MessageFlags.Draft);
                first.GetFolder("Drafts").Append(new MimeMessage(), MessageFlags.Draft);
                first.GetFolder("Drafts").Status(StatusItems.Count);
                Assert.Equal(1, first.Inbox.Count);

                MessageFlags seen = MessageFlags.None;
                second.Inbox.MessageFlagsChanged += (sender, e) => seen = e.Flags;
                first.Inbox.AddFlags(0, MessageFlags.Flagged, true);
                second.NoOp();
                Assert.Equal(MessageFlags.Flagged, seen & MessageFlags.Flagged);
            }
        }

        /// <summary>A raw IMAP session; each command returns its untagged lines and the tagged answer.</summary>
        private Func<string, string> RawSession(TcpClient tcp)
        {
            StreamReader reader = new StreamReader(tcp.GetStream());
            StreamWriter writer = new StreamWriter(tcp.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
            reader.ReadLine();
            return command =>
            {
                writer.WriteLine("t " + command);
                string answer = "", line;
                while (!(line = reader.ReadLine()).StartsWith("t "))
                    answer += line + "\n";
                return answer + line;
            };
        }

        [Fact]
        public void SeenSetOnARecentMailReachedThroughAnotherSessionIsStored()
        {
            string user = m_imap.NewUser("recent", "First");
            using (TcpClient tcpA = new TcpClient("127.0.0.1", m_imap.Port))
            using (TcpClient tcpB = new TcpClient("127.0.0.1", m_imap.Port))
            {
                Func<string, string> a = RawSession(tcpA), b = RawSession(tcpB);
                a("LOGIN " + user + " secret");
                a("SELECT INBOX");
                // A mail arrives; the second session's EXAMINE loads it, still Recent, into the first one.
                string file = Path.Combine(m_imap.Root, Guid.NewGuid().ToString("N") + ".eml");
                File.WriteAllText(file, "From: ann@example.org\r\nSubject: Second\r\n\r\nText of Second\r\n");
                TaldaTec.TorlaNor.Config.TorlaNorConfigManager.Instance.GetUser(user)
                    .GetFolder<TaldaTec.TorlaNor.Config.TorlaNorMailBase>("Inbox").AddItem(new TaldaTec.TorlaNor.Config.TorlaNorMailMessageLight(file));
                b("LOGIN " + user + " secret");
                b("EXAMINE INBOX");
                string uid = System.Text.RegularExpressions.Regex.Match(b("FETCH 2 (UID)"), @"UID (\d+)").Groups[1].Value;
                Assert.Contains("\nt OK", a("UID STORE " + uid + " +FLAGS (\\Seen)"));
            }
            using (ImapClient client = Login(user))
            {
                client.Inbox.Open(FolderAccess.ReadOnly);
                IMessageSummary second = client.Inbox.Fetch(0, -1, MessageSummaryItems.Flags | MessageSummaryItems.Envelope).Single(m => m.Envelope.Subject == "Second");
                Assert.Equal(MessageFlags.Seen, second.Flags.Value & MessageFlags.Seen);
            }
        }
    }
}
