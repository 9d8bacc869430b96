using System;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Text.RegularExpressions;
using Service.Tests;
using TaldaTec.TorlaNor.Config;
using Xunit;

namespace Web.Tests
{
    /// <summary>
    /// WebMail's mail jobs through the served site, signed in as the fixture's mail user: the grid's
    /// move, mark and delete (the pages' MailService.asmx).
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
        private Match InGrid(string folder, string subject, int seconds = 30)
        {
            Match keys = Match.Empty;
            ServiceFixture.WaitFor(() => (keys = FindInGrid(folder, subject)).Success, seconds);
            return keys.Success ? keys : null;
        }

        private Match FindInGrid(string folder, string subject)
        {
            // The grid shows the folder clicked in the folder tree.
            string grid = SiteFixture.Text(m_site.Get("WebMail/Default.aspx", m_cookies));
            string node = Regex.Match(grid, "RadTreeViewSideNav_n([0-9_]+)\" class=\"rtLI\"><div class=\"rt[A-Za-z]+\">\\s*<a [^>]*><span class=\"rText\">" + Regex.Escape(folder) + "\\b").Groups[1].Value;
            grid = m_site.Post("WebMail/Default.aspx", "__EVENTTARGET=ctl00%24cphContent%24RadTreeViewSideNav&__EVENTARGUMENT=click%3A" + node, m_cookies, grid);
            string row = Regex.Match(grid, "<tr id=\"([^\"]*_r[0-9]+)\"(?:(?!</tr>).)*title=\"" + Regex.Escape(subject) + "\"", RegexOptions.Singleline).Groups[1].Value;
            return Regex.Match(grid, "id:\"" + Regex.Escape(row) + "\",keys:\\{\"ID\":\"([^\"]*)\",\"Unread\":\"([^\"]*)\"");
        }

        /// <summary>Opens Compose (after its redirect) and posts it back with these fields and its toolbar's button pressed.</summary>
        private string Compose(string button, string fields)
        {
            string path = "WebMail/Compose.aspx";
            using (HttpWebResponse r = m_site.Get(path, m_cookies))
                if (r.Headers["Location"] != null)
                    path = "WebMail/" + r.Headers["Location"].Substring(r.Headers["Location"].LastIndexOf('/') + 1);
            string page = SiteFixture.Text(m_site.Get(path, m_cookies));
            string items = Regex.Match(page, "Telerik.create\\(\"ToolBar\",\"RadToolBar1\".*").Value;
            int index = 0;
            foreach (Match item in Regex.Matches(items, "\\{value:\"([^\"]*)\""))
                if (item.Groups[1].Value == button) break; else index++;
            return m_site.Post(path, "__EVENTTARGET=RadToolBar1&__EVENTARGUMENT=" + index + "&" + fields, m_cookies, page);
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
        public void SavedDraftIsInDrafts()
        {
            Compose("Save as Draft", "RadComboBox_To=bob%40mail.test&txtSubject=Saved+as+draft&RadEditor1=unfinished");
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
    }
}
