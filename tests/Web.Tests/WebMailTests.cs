using System;
using System.Net;
using System.Net.Mail;
using System.Text.RegularExpressions;
using Service.Tests;
using TaldaTec.TorlaNor.Config;
using Xunit;

namespace Web.Tests
{
    /// <summary>
    /// WebMail's jobs through the served pages, signed in as the fixture's mail user: mail delivered
    /// by SMTP to the service's port is seen in the grid and opened; a mail composed on the site
    /// reaches another local user's grid; a folder is created, renamed and deleted in the folder tree.
    /// </summary>
    public class WebMailTests : IClassFixture<SiteFixture>
    {
        private readonly SiteFixture m_site;
        private readonly CookieContainer m_cookies = new CookieContainer();

        public WebMailTests(SiteFixture site)
        {
            m_site = site;
            m_site.SignIn(SiteFixture.MailUser, SiteFixture.MailPassword, m_cookies);
        }

        /// <summary>The mail grid page once it lists this subject (delivery is queued).</summary>
        private string WaitForGrid(CookieContainer cookies, string subject)
        {
            string grid = null;
            Assert.True(ServiceFixture.WaitFor(() => (grid = SiteFixture.Text(m_site.Get("WebMail/Default.aspx", cookies))).Contains(subject), 30), grid);
            return grid;
        }

        /// <summary>GETs the page (after its redirect), then posts its form back with these fields filled in.</summary>
        private string Post(string path, string fields)
        {
            using (HttpWebResponse r = m_site.Get(path, m_cookies))
                if (r.Headers["Location"] != null)
                    path = "WebMail/" + r.Headers["Location"].Substring(r.Headers["Location"].LastIndexOf('/') + 1);
            return m_site.Post(path, fields, m_cookies);
        }

        [Fact]
        public void DeliveredMailShowsInTheInboxGridAndOpens()
        {
            using (SmtpClient client = new SmtpClient("127.0.0.1", m_site.Service.SmtpPort))
                client.Send("someone@remote.test", SiteFixture.MailUser, "Delivered by SMTP", "hello alice");
            string grid = WaitForGrid(m_cookies, "Delivered by SMTP");
            string id = Regex.Match(grid, "keys:\\{\"ID\":\"([^\"]*)\",\"Unread\":\"[^\"]*\",\"FolderPath\":\"Inbox\"\\}").Groups[1].Value;
            string mail = SiteFixture.Text(m_site.Get("WebMail/Open.aspx?id=" + id + "&fpath=Inbox", m_cookies));
            Assert.Contains("<span id=\"lblSubject\" class=\"subjecttext\">Delivered by SMTP</span>", mail);
            Assert.Contains("hello alice", mail);
        }

        [Fact]
        public void SearchListsTheMailsWhoseSubjectMatches()
        {
            using (SmtpClient client = new SmtpClient("127.0.0.1", m_site.Service.SmtpPort))
            {
                client.Send("someone@remote.test", SiteFixture.MailUser, "Quarterly numbers", "q");
                client.Send("someone@remote.test", SiteFixture.MailUser, "Lunch plans", "l");
            }
            // The page bounds the search by the days received in the user's time zone: the machine's here.
            TorlaNorSettings settings = m_site.Service.ConfigMgr.GetUser(SiteFixture.MailUser).Settings;
            TorlaNorSettingField<byte> zone = settings.GetSettingField<byte>("Webmail Gen TimeZone");
            zone.OverridingOrInheriting = true;
            zone.SettingValue = (byte)TorlaNorTimeZoneInfo.GetTimeZones().FindIndex(z => z.DisplayName == TorlaNorTimeZoneInfo.CurrentTimeZone.DisplayName);
            settings.Save();
            WaitForGrid(m_cookies, "Quarterly numbers");
            WaitForGrid(m_cookies, "Lunch plans");
            string page = Post("WebMail/Default.aspx", "__EVENTTARGET=ctl00%24cphContent%24RadAjaxManager1&__EVENTARGUMENT=SearchMail" +
                "&ctl00%24cphContent%24txtsub=lunch&ctl00%24cphContent%24RadioDateOption=1&ctl00%24cphContent%24RadioSearchOption=0");
            Assert.Contains("Lunch plans", page);
            Assert.DoesNotContain("Quarterly numbers", page);
        }

        [Fact]
        public void ComposedMailReachesAnotherLocalUser()
        {
            // The page takes addresses whose top-level domain has 2 to 4 letters: bob is in a domain of his own.
            m_site.Service.ConfigMgr.AddDomain(new TorlaNorDomainXML("mail.test"));
            TorlaNorDomainXML domain = (TorlaNorDomainXML)m_site.Service.ConfigMgr.GetDomain("mail.test");
            TorlaNorUser bob = new TorlaNorUser("bob");
            bob.Password = "bobs";
            domain.AddUser(bob);
            domain.Save();

            Assert.Contains("Proceed cant until recipient.", Post("WebMail/Compose.aspx", "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Send&txtSubject=To+no+one"));
            Post("WebMail/Compose.aspx", "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Send&RadComboBox_To=bob%40mail.test&txtSubject=Composed+on+the+site&RadEditor1=hello+bob");

            CookieContainer bobs = new CookieContainer();
            m_site.SignIn("bob@mail.test", "bobs", bobs);
            string grid = WaitForGrid(bobs, "Composed on the site");

            // Bob's reply (the reading window's Reply) puts "Re: " before the subject, and "From: " and the sender above the quote.
            string id = Regex.Match(grid, "keys:\\{\"ID\":\"([^\"]*)\",\"Unread\":\"[^\"]*\",\"FolderPath\":\"Inbox\"\\}").Groups[1].Value;
            string reply;
            using (HttpWebResponse r = m_site.Get("WebMail/Compose.aspx?type=Reply&id=" + id + "&fpath=Inbox", bobs))
                reply = SiteFixture.Text(m_site.Get(r.Headers["Location"].TrimStart('/'), bobs));
            Assert.Contains("value=\"Re: Composed on the site\"", reply);
            Assert.Contains("From: " + SiteFixture.MailUser + "<br />Sent: ", WebUtility.HtmlDecode(reply));
        }

        [Fact]
        public void FolderIsCreatedRenamedAndDeletedInTheFolderTree()
        {
            const string ajax = "__EVENTTARGET=ctl00%24cphContent%24RadAjaxManager1&__EVENTARGUMENT=";
            string page = Post("WebMail/Default.aspx", ajax + "NewFolder%7CMail");
            TorlaNorUser alice = m_site.Service.ConfigMgr.GetUser(SiteFixture.MailUser);
            Assert.NotNull(alice.GetFolder<TorlaNorMailBase>("New Folder"));

            string node = Regex.Match(page, "RadTreeViewSideNav_n([0-9_]+)\" class=\"rtLI\"><div class=\"rtTop\">\\s*<a [^>]*><span class=\"rText\">New Folder</span>").Groups[1].Value;
            page = m_site.Post("WebMail/Default.aspx", "__EVENTTARGET=ctl00%24cphContent%24RadTreeViewSideNav&__EVENTARGUMENT=edit%3A" + node + "%3AProjects", m_cookies, page);
            Assert.Null(alice.GetFolder<TorlaNorMailBase>("New Folder"));
            Assert.NotNull(alice.GetFolder<TorlaNorMailBase>("Projects"));

            page = m_site.Post("WebMail/Default.aspx", ajax + "DeleteFolder%7Cprojects", m_cookies, page);
            Assert.Null(alice.GetFolder<TorlaNorMailBase>("Projects"));
            Assert.DoesNotContain("Projects", page);
        }
    }
}
