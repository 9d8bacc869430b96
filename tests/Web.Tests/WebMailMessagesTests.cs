using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Service.Tests;
using TaldaTec.TorlaNor.Config;
using Xunit;

namespace Web.Tests
{
    /// <summary>
    /// WebMail's mail jobs through the served site, signed in as the fixture's mail user: the grid's
    /// mark, move and delete (the pages' MailService.asmx); a mail opened from the grid marked read;
    /// Compose's draft; a delivered mail's attachment opened and downloaded; a mail composed with an
    /// uploaded attachment sent to a local user and, through the relay route, to an SMTP sink.
    /// </summary>
    public class WebMailMessagesTests : IClassFixture<SiteFixture>
    {
        private readonly SiteFixture m_site;
        private readonly CookieContainer m_cookies = new CookieContainer();

        public WebMailMessagesTests(SiteFixture site)
        {
            m_site = site;
            m_site.SignIn(SiteFixture.MailUser, SiteFixture.MailPassword, m_cookies);
        }

        /// <summary>Sends a mail to alice by SMTP and returns its ID once the Inbox grid lists it.</summary>
        private string Deliver(string subject, MailMessage message = null)
        {
            message = message ?? new MailMessage("someone@remote.test", SiteFixture.MailUser, subject, "text of " + subject);
            using (SmtpClient client = new SmtpClient("127.0.0.1", m_site.Service.SmtpPort))
                client.Send(message);
            return InGrid("Inbox", subject).Groups[1].Value;
        }

        /// <summary>
        /// The grid keys ("ID":"..","Unread":"..") of the mail with this subject in the folder's grid,
        /// waiting for it to show; null when it does not.
        /// </summary>
        private Match InGrid(string folder, string subject, int seconds = 30, CookieContainer cookies = null)
        {
            Match keys = Match.Empty;
            ServiceFixture.WaitFor(() => (keys = FindInGrid(folder, subject, cookies ?? m_cookies)).Success, seconds);
            return keys.Success ? keys : null;
        }

        private Match FindInGrid(string folder, string subject, CookieContainer cookies = null)
        {
            // The grid shows the folder clicked in the folder tree.
            cookies = cookies ?? m_cookies;
            string grid = SiteFixture.Text(m_site.Get("WebMail/Default.aspx", cookies));
            string node = Regex.Match(grid, "RadTreeViewSideNav_n([0-9_]+)\" class=\"rtLI\"><div class=\"rt[A-Za-z]+\">\\s*<a [^>]*><span class=\"rText\">" + Regex.Escape(folder) + "\\b").Groups[1].Value;
            grid = m_site.Post("WebMail/Default.aspx", "__EVENTTARGET=ctl00%24cphContent%24RadTreeViewSideNav&__EVENTARGUMENT=click%3A" + node, cookies, grid);
            string row = Regex.Match(grid, "<tr id=\"([^\"]*_r[0-9]+)\"(?:(?!</tr>).)*title=\"" + Regex.Escape(subject) + "\"", RegexOptions.Singleline).Groups[1].Value;
            return Regex.Match(grid, "id:\"" + Regex.Escape(row) + "\",keys:\\{\"ID\":\"([^\"]*)\",\"Unread\":\"([^\"]*)\"");
        }

        /// <summary>Compose's path after its redirect (which names the compose's attachment folder).</summary>
        private string ComposePath()
        {
            using (HttpWebResponse r = m_site.Get("WebMail/Compose.aspx", m_cookies))
                return "WebMail/" + r.Headers["Location"].Substring(r.Headers["Location"].LastIndexOf('/') + 1);
        }

        /// <summary>Posts Compose back with these fields and its toolbar's button pressed.</summary>
        private string Compose(string path, string button, string fields)
        {
            string page = SiteFixture.Text(m_site.Get(path, m_cookies));
            string items = Regex.Match(page, "Telerik.create\\(\"ToolBar\",\"RadToolBar1\".*").Value;
            int index = 0;
            foreach (Match item in Regex.Matches(items, "\\{value:\"([^\"]*)\""))
                if (item.Groups[1].Value == button) break; else index++;
            return m_site.Post(path, "__EVENTTARGET=RadToolBar1&__EVENTARGUMENT=" + index + "&" + fields, m_cookies, page);
        }

        /// <summary>Uploads a file on Compose_attach as its form does (multipart, the upload button pressed).</summary>
        private void Attach(string composePath, string name, string content)
        {
            string path = "WebMail/Compose_attach.aspx" + composePath.Substring(composePath.IndexOf('?'));
            SiteFixture.Text(m_site.Upload(path, "btnUpload=Upload", "RadUpload1", name, Encoding.UTF8.GetBytes(content), m_cookies));
        }

        /// <summary>Calls a MailService method as the page script's proxy does (JSON).</summary>
        private string Call(string method, string json)
        {
            return SiteFixture.Text(m_site.Get("WebMail/MailService.asmx/" + method, m_cookies, json));
        }

        [Fact]
        public void SelectedMailsAreMarkedMovedAndDeleted()
        {
            TorlaNorUser alice = m_site.Service.ConfigMgr.GetUser(SiteFixture.MailUser);
            alice.AddFolder<TorlaNorMailBase>("Archive");
            string moved = Deliver("To be moved");
            string deleted = Deliver("To be deleted");

            Assert.Contains("\"Success\":true", Call("MarkSelectedMails", "{\"idarr\":[\"" + moved + "\"],\"indexarr\":[0],\"unread\":false,\"folderenc\":\"Inbox\",\"param\":null}"));
            Assert.Equal("False", InGrid("Inbox", "To be moved").Groups[2].Value);

            Assert.Contains("\"Success\":true", Call("MoveSelectedMails", "{\"destfolderpath\":\"Archive\",\"idarr\":[\"" + moved + "\"],\"indexarr\":[0],\"folderenc\":\"Inbox\",\"param\":null}"));
            Assert.NotNull(InGrid("Archive", "To be moved"));
            Assert.False(FindInGrid("Inbox", "To be moved").Success);

            Assert.Contains("\"Success\":true", Call("DeleteSelectedMails", "{\"idarr\":[\"" + deleted + "\"],\"indexarr\":[0],\"folderenc\":\"Inbox\",\"param\":null}"));
            Assert.NotNull(InGrid("Deleted Items", "To be deleted"));
            Assert.False(FindInGrid("Inbox", "To be deleted").Success);
        }

        [Fact]
        public void SearchInSentItemsListsEveryRecipientOfAMail()
        {
            // A recipient whose name holds a comma ("Doe, John") is one address of the To line.
            using (TcpClient client = new TcpClient("127.0.0.1", m_site.Service.SmtpPort))
            using (StreamReader reader = new StreamReader(client.GetStream()))
            using (StreamWriter writer = new StreamWriter(client.GetStream()) { NewLine = "\r\n", AutoFlush = true })
            {
                reader.ReadLine();
                foreach (string line in new[] { "HELO remote.test", "MAIL FROM:<someone@remote.test>", "RCPT TO:<" + SiteFixture.MailUser + ">", "DATA",
                    "From: someone@remote.test\r\nTo: \"Doe, John\" <john@remote.test>, " + SiteFixture.MailUser + "\r\nSubject: Two recipients\r\n\r\ntext\r\n.", "QUIT" })
                {
                    writer.WriteLine(line);
                    reader.ReadLine();
                }
            }
            string id = InGrid("Inbox", "Two recipients").Groups[1].Value;
            Assert.Contains("\"Success\":true", Call("MoveSelectedMails", "{\"destfolderpath\":\"Sent Items\",\"idarr\":[\"" + id + "\"],\"indexarr\":[0],\"folderenc\":\"Inbox\",\"param\":null}"));
            Assert.NotNull(InGrid("Sent Items", "Two recipients"));

            // The page bounds the search by the days received in the user's time zone: the machine's here.
            TorlaNorSettings settings = m_site.Service.ConfigMgr.GetUser(SiteFixture.MailUser).Settings;
            TorlaNorSettingField<byte> zone = settings.GetSettingField<byte>("Webmail Gen TimeZone");
            zone.OverridingOrInheriting = true;
            zone.SettingValue = (byte)TorlaNorTimeZoneInfo.GetTimeZones().FindIndex(z => z.DisplayName == TorlaNorTimeZoneInfo.CurrentTimeZone.DisplayName);
            settings.Save();
            // Sent Items' grid shows the To column; the search lists the mail with both recipients in it.
            string page = m_site.Post("WebMail/Default.aspx", "__EVENTTARGET=ctl00%24cphContent%24RadAjaxManager1&__EVENTARGUMENT=SearchMail" +
                "&ctl00%24cphContent%24txtsub=two+recipients&ctl00%24cphContent%24RadioDateOption=1&ctl00%24cphContent%24RadioSearchOption=0", m_cookies);
            Assert.Contains("Two recipients", page);
            Assert.Contains("john@remote.test", page);
            Assert.Contains(SiteFixture.MailUser, page);
        }

        [Fact]
        public void SubjectWithTagsIsShownAsTextInTheGrid()
        {
            // An outside sender's subject is text: the grid's Subject cell shows its tags, encoded.
            using (SmtpClient client = new SmtpClient("127.0.0.1", m_site.Service.SmtpPort))
                client.Send(new MailMessage("someone@remote.test", SiteFixture.MailUser, "Tags <b>kept</b> as text", "text"));

            string grid = null;
            ServiceFixture.WaitFor(() => (grid = SiteFixture.Text(m_site.Get("WebMail/Default.aspx", m_cookies))).Contains("Tags "), 30);
            Assert.Contains("<nobr>Tags &lt;b&gt;kept&lt;/b&gt; as text</nobr>", grid);
            Assert.DoesNotContain("<b>kept</b>", grid);
        }

        [Fact]
        public void MailOpenedFromTheGridIsMarkedRead()
        {
            const string subject = "Opened from the grid";
            Deliver(subject);

            // Opening a row (OpenMail) fires the grid's "RowClick" command with the row's index.
            string grid = SiteFixture.Text(m_site.Get("WebMail/Default.aspx", m_cookies));
            string row = Regex.Match(grid, "<tr id=\"[^\"]*_r([0-9]+)\"(?:(?!</tr>).)*title=\"" + subject + "\"", RegexOptions.Singleline).Groups[1].Value;
            Func<string, string> rowTag = page => Regex.Match(page, "<tr id=\"[^\"]*_r" + row + "\"[^>]*>").Value;
            Assert.Contains("font-weight:bold", rowTag(grid));
            grid = m_site.Post("WebMail/Default.aspx", "__EVENTTARGET=ctl00%24cphContent%24RadGrid1&__EVENTARGUMENT=Command%3ARowClick%3A" + row, m_cookies, grid);
            Assert.DoesNotContain("font-weight:bold", rowTag(grid));
            Assert.Equal("False", InGrid("Inbox", subject).Groups[2].Value);
        }

        [Fact]
        public void SavedDraftIsInDrafts()
        {
            Compose(ComposePath(), "Save as Draft", "RadComboBox_To=bob%40mail.test&txtSubject=Saved+as+draft&RadEditor1=unfinished");
            Assert.NotNull(InGrid("Drafts", "Saved as draft", 5));
        }

        [Fact]
        public void AttachmentOfADeliveredMailIsShownAndDownloaded()
        {
            MailMessage message = new MailMessage("someone@remote.test", SiteFixture.MailUser, "With an attachment", "see the report");
            message.Attachments.Add(new Attachment(new MemoryStream(Encoding.ASCII.GetBytes("%PDF report 42")), "report.pdf", "application/pdf"));
            string id = Deliver("With an attachment", message);

            Assert.Contains("report.pdf", SiteFixture.Text(m_site.Get("WebMail/Open.aspx?id=" + id + "&fpath=Inbox", m_cookies)));
            using (HttpWebResponse file = m_site.Get("WebMail/File.aspx?id=" + id + "&file=0&fpath=Inbox", m_cookies))
            {
                Assert.Contains("report.pdf", file.Headers["Content-Disposition"]);
                Assert.Equal("%PDF report 42", SiteFixture.Text(file));
            }
        }

        [Fact]
        public void ComposedMailWithAnAttachmentReachesALocalUserAndIsRelayedToARemoteOne()
        {
            m_site.Service.ConfigMgr.AddDomain(new TorlaNorDomainXML("mail.test"));
            TorlaNorDomainXML domain = (TorlaNorDomainXML)m_site.Service.ConfigMgr.GetDomain("mail.test");
            TorlaNorUser bob = new TorlaNorUser("bob");
            bob.Password = "bobs";
            domain.AddUser(bob);
            domain.Save();
            using (SmtpSink sink = new SmtpSink())
            {
                // The relay rule for every domain routes remote mail to the sink.
                TorlaNorSettingsSystemLevel settings = (TorlaNorSettingsSystemLevel)m_site.Service.ConfigMgr.Settings;
                TorlaNorSettingField<Dictionary<string, object>> rule = settings.GetSMTPRelay();
                ((TorlaNorSettingField<string>)rule.SettingValue["SMTP Relay Domain"]).SettingValue = "*";
                ((TorlaNorSettingField<byte>)rule.SettingValue["SMTP Relay Option"]).SettingValue = 1;
                TorlaNorSettingField<Dictionary<string, object>> route = settings.GetSMTPRelayRouteToRemote();
                ((TorlaNorSettingField<string>)route.SettingValue["SMTP Relay Route To Remote Host"]).SettingValue = "127.0.0.1";
                ((TorlaNorSettingField<ushort>)route.SettingValue["SMTP Relay Route To Remote Port"]).SettingValue = (ushort)sink.Port;
                ((TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>)rule.SettingValue["SMTP Relay Route To List"]).SettingValue = new List<TorlaNorSettingField<Dictionary<string, object>>> { route };
                settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("SMTP Relay").SettingValue = new List<TorlaNorSettingField<Dictionary<string, object>>> { rule };

                string path = ComposePath();
                Attach(path, "plan.pdf", "%PDF the plan");
                Compose(path, "Send", "RadComboBox_To=bob%40mail.test%3Bcarol%40remote.test&txtSubject=Plan+attached&RadEditor1=see+the+plan");

                string relayed = null;
                Assert.True(ServiceFixture.WaitFor(() => { lock (sink.Messages) return (relayed = sink.Messages.Find(m => m.Contains("Plan attached"))) != null; }, 30));
                Assert.Contains("plan.pdf", relayed);

                CookieContainer bobs = new CookieContainer();
                m_site.SignIn("bob@mail.test", "bobs", bobs);
                string id = InGrid("Inbox", "Plan attached", 30, bobs).Groups[1].Value;
                Assert.Contains("plan.pdf", SiteFixture.Text(m_site.Get("WebMail/Open.aspx?id=" + id + "&fpath=Inbox", bobs)));
            }
        }

        /// <summary>A tiny SMTP server on 127.0.0.1 that keeps the messages it is given: the remote host of the relay route.</summary>
        private sealed class SmtpSink : IDisposable
        {
            public readonly int Port = Loopback.FreePort();
            public readonly List<string> Messages = new List<string>();
            private readonly TcpListener m_listener;

            public SmtpSink()
            {
                m_listener = new TcpListener(IPAddress.Loopback, Port);
                m_listener.Start();
                new Thread(Serve) { IsBackground = true }.Start();
            }

            private void Serve()
            {
                try
                {
                    while (true)
                        using (TcpClient client = m_listener.AcceptTcpClient())
                        using (StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII))
                        using (StreamWriter writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" })
                        {
                            writer.WriteLine("220 sink");
                            StringBuilder data = null;
                            for (string line; (line = reader.ReadLine()) != null && !line.StartsWith("QUIT", StringComparison.OrdinalIgnoreCase); )
                            {
                                if (data == null && line.StartsWith("DATA", StringComparison.OrdinalIgnoreCase))
                                    writer.WriteLine("354 go on");
                                else if (data == null || line == ".")
                                    writer.WriteLine("250 ok");
                                if (line == ".")
                                    lock (Messages) Messages.Add(data.ToString());
                                data = line == "." ? null : data != null ? data.AppendLine(line) : line.StartsWith("DATA", StringComparison.OrdinalIgnoreCase) ? new StringBuilder() : null;
                            }
                            writer.WriteLine("221 bye");
                        }
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }

            public void Dispose()
            {
                m_listener.Stop();
            }
        }
    }
}
