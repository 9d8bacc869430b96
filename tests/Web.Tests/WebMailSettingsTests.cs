using System;
using System.Collections.Generic;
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
    /// The mail user's own settings through the served WebMail pages, each seen taking effect on
    /// mail delivered by SMTP to the service: bob, a second local user, receives what alice's
    /// settings send.
    /// </summary>
    public class WebMailSettingsTests : IClassFixture<SiteFixture>
    {
        // The pages take addresses whose top-level domain has 2 to 4 letters: bob is in a domain of his own.
        private const string Bob = "bob@mail.test";
        private readonly SiteFixture m_site;
        private readonly CookieContainer m_cookies = new CookieContainer();

        public WebMailSettingsTests(SiteFixture site)
        {
            m_site = site;
            if (m_site.Service.ConfigMgr.GetDomain("mail.test") == null)
            {
                m_site.Service.ConfigMgr.AddDomain(new TorlaNorDomainXML("mail.test"));
                TorlaNorDomainXML domain = (TorlaNorDomainXML)m_site.Service.ConfigMgr.GetDomain("mail.test");
                TorlaNorUser bob = new TorlaNorUser("bob");
                bob.Password = "bobs";
                domain.AddUser(bob);
                domain.Save();
            }
            m_site.SignIn(SiteFixture.MailUser, SiteFixture.MailPassword, m_cookies);
        }

        /// <summary>GETs the page, then posts its form back with its hidden fields and these fields, as the browser does.</summary>
        private string Post(string path, string fields)
        {
            return m_site.Post(path, fields, m_cookies);
        }

        private void SendToAlice(string from, string subject)
        {
            using (SmtpClient client = new SmtpClient("127.0.0.1", m_site.Service.SmtpPort))
                client.Send(from, SiteFixture.MailUser, subject, "hello alice");
        }

        /// <summary>Bob's mail grid once it lists this subject (delivery is queued).</summary>
        private string WaitForBob(string subject)
        {
            CookieContainer bobs = new CookieContainer();
            m_site.SignIn(Bob, "bobs", bobs);
            string grid = null;
            Assert.True(ServiceFixture.WaitFor(() => (grid = SiteFixture.Text(m_site.Get("WebMail/Default.aspx", bobs))).Contains(subject), 30), grid);
            return grid;
        }

        [Fact]
        public void AutoreplyAnswersTheSender()
        {
            // The settings window (its header built in code) opens with the autoreply page in its pane,
            // its control IDs given to script (not shown as text).
            string settings = SiteFixture.Text(m_site.Get("WebMail/Setting.aspx", m_cookies));
            Assert.Contains("Setting/Autoreply.aspx", settings);
            Assert.Matches("<script[^>]*>\\s*RadSplitter1 = \"", settings);
            // Status, subject and message are taken over from the domain (each one's override toggle,
            // which the page's script answers by enabling the subject box and the editor; the editor
            // posts its content URI-encoded).
            const string ooi = "%24stool1%24checked=1%2C0%2C0";
            Assert.Contains("ShowError(\"Updated\")", Post("WebMail/Setting/Autoreply.aspx",
                "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent&RadioAutoReply=1&sinfo1" + ooi + "&sinfo4" + ooi + "&sinfo7" + ooi
                + "&txtsubject=Away+this+week&RadEditor1=" + Uri.EscapeDataString(Uri.EscapeDataString("<p>Back on Monday</p>"))));
            SendToAlice(Bob, "Are you there");
            WaitForBob("Away this week");
        }

        [Fact]
        public void ForwardingSendsACopyToAnotherUser()
        {
            Assert.Contains("ShowError(\"Updated\")", Post("WebMail/Setting/Forwarding.aspx",
                "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent&chkforward=on&chkforward_hiddeninp=checked&txtforward=" + Uri.EscapeDataString(Bob)));
            SendToAlice("carol@remote.test", "Pass this on");
            WaitForBob("Pass this on");
        }
    
        [Fact]
        public void SignatureStandsInTheNextComposedMail()
        {
            // The signature tab (index 4) of the webmail settings; the editor posts its content URI-encoded.
            Assert.Contains("ShowError(\"Updated\")", Post("WebMail/Setting/Webmail.aspx",
                "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent&RadTabStrip1%24index=4&RadEditor1=" + Uri.EscapeDataString(Uri.EscapeDataString("<b>Alice of Web</b>"))));
            string compose;
            using (HttpWebResponse r = m_site.Get("WebMail/Compose.aspx", m_cookies))
                compose = SiteFixture.Text(m_site.Get(r.Headers["Location"].TrimStart('/'), m_cookies));
            Assert.Contains("<br /><br /><b>Alice of Web</b>", compose);
        }
    
        [Fact]
        public void TimeZoneFromTheEndOfTheListIsSavedAndKept()
        {
            // The general tab (index 0), its time zone overridden here; the setting keeps the position in a byte.
            // (The page answers by reloading the window: its theme, Lite, is not the skin, Default.)
            List<TorlaNorTimeZoneInfo> zones = TorlaNorTimeZoneInfo.GetTimeZones();
            TorlaNorTimeZoneInfo last = zones[zones.Count - 1];
            Post("WebMail/Setting/Webmail.aspx", "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent&RadTabStrip1%24index=0"
                + "&sinfogen2%24stool1%24checked=1%2C0%2C0&DropDownTimezone=" + Uri.EscapeDataString(last.DisplayName) + "&DropDownTimezone%24value=" + Uri.EscapeDataString(last.StandardName));
            Assert.Equal(zones.Count - 1, m_site.Service.ConfigMgr.GetUser(SiteFixture.MailUser).Settings.GetSettingField<byte>("Webmail Gen TimeZone").EffectiveValue);
            Assert.Contains("id=\"DropDownTimezone_Input\" value=\"" + last.DisplayName + "\"", SiteFixture.Text(m_site.Get("WebMail/Setting/Webmail.aspx", m_cookies)));
        }

        [Fact]
        public void WebmailPageNamesTheInitialPageItems()
        {
            // The general tab's choices read as the page's class writes them (GeneralLblSvrInbox), not as their values.
            Assert.Contains("<label for=\"RadioInitOption_1\">Inbox</label>", SiteFixture.Text(m_site.Get("WebMail/Setting/Webmail.aspx", m_cookies)));
        }

        [Fact]
        public void PasswordIsChangedOnTheUserInfoPage()
        {
            // A user of its own, so that the others sign in as before.
            TorlaNorDomainXML domain = (TorlaNorDomainXML)m_site.Service.ConfigMgr.GetDomain("mail.test");
            TorlaNorUser dave = new TorlaNorUser("dave");
            dave.Password = "daves";
            dave.FirstName = "Dave";
            domain.AddUser(dave);
            domain.Save();
            CookieContainer daves = new CookieContainer();
            m_site.SignIn("dave@mail.test", "daves", daves);

            // The toolbar's Save (Misc.js) posts the form back with the AJAX manager's "SaveCurrent";
            // the account name box is disabled, so the browser does not post it.
            const string page = "WebMail/Setting/UserInfo.aspx", save = "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent&txtfnm=Dave&txtmnm=&txtlnm=";
            string mismatch = m_site.Post(page, save + "&txtpwd=n3wpass&txtcpwd=other", daves);
            Assert.Contains("Password and cofirm must match.", mismatch);
            Assert.DoesNotContain("ShowError('Updated')", mismatch);
            Assert.Contains("ShowError('Updated')", m_site.Post(page, save + "&txtpwd=n3wpass&txtcpwd=n3wpass", daves));

            Assert.Equal("{\"d\":false}", m_site.SignIn("dave@mail.test", "daves", new CookieContainer()));
            Assert.Contains("WebMail/Default.aspx", m_site.SignIn("dave@mail.test", "n3wpass", new CookieContainer()));
        }

        [Fact]
        public void WhitelistEntryIsAddedAndSaved()
        {
            // The list page keeps its entries in the session; its insert dialog adds to them, and the
            // page's own postbacks (rebind, save) follow, as in the browser.
            const string page = "WebMail/Setting/Whitelist.aspx";
            string list = SiteFixture.Text(m_site.Get(page, m_cookies));
            Post("WebMail/Setting/InsertWhitelist.aspx", "txt=friend%40partner.org&cmdsave=Ok");
            list = m_site.Post(page, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=RebindAndNavigate", m_cookies, list);
            Assert.Contains("ShowError(\"Updated\")", m_site.Post(page, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent", m_cookies, list));
            TorlaNorUser alice = m_site.Service.ConfigMgr.GetUser(SiteFixture.MailUser);
            Assert.Contains("friend@partner.org", alice.Settings.GetSettingField<List<string>>("Whitelist User").EffectiveValue);
        }

        [Fact]
        public void MailToADistributionListReachesItsMembers()
        {
            // The contacts page picks the address book; the list's dialog makes alice's contact for
            // bob as it saves the list. Compose expands "Team <mail@distribution.list>" to its members
            // (the storage engine's contactsearch line of the list goes on with ",UID:Name <email>" of each).
            m_site.Get("WebMail/Contact.aspx", m_cookies).Close();
            string dialog = Post("WebMail/InsertDistList.aspx", "txtname1=Bob&txtemail1=bob%40mail.test&cmdsaveadd=Add");
            Assert.Contains("CloseAndRebind(", m_site.Post("WebMail/InsertDistList.aspx", "txtname=Team&cmdsave=Save", m_cookies, dialog));
            // Compose's lookup (its web service, with the param its client script adds) offers the list.
            Assert.Contains("Team \\u003cmail@distribution.list\\u003e", SiteFixture.Text(m_site.Get("WebMail/ContactService.asmx/GetContactEmails", m_cookies,
                "{\"context\":{\"Text\":\"Team\",\"NumberOfItems\":0,\"param\":\"\"}}")));
            string compose;
            using (HttpWebResponse r = m_site.Get("WebMail/Compose.aspx", m_cookies))
                compose = r.Headers["Location"].TrimStart('/');
            m_site.Post(compose, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Send&RadComboBox_To=" + Uri.EscapeDataString("Team <mail@distribution.list>")
                + "&txtSubject=To+the+team&RadEditor1=hello+team", m_cookies);
            WaitForBob("To the team");
        }

        [Fact]
        public void MessageRuleFilesADeliveredMail()
        {
            // Subject contains "Invoice" (condition 4) moves the mail to Invoices (action 3), each set in
            // its own dialog (type 3: user); the rule dialog adds to the page's list, which is saved.
            m_site.Service.ConfigMgr.GetUser(SiteFixture.MailUser).AddFolder<TorlaNorMailBase>("Invoices");
            const string rules = "WebMail/Setting/MsgRule.aspx", insert = "WebMail/Setting/InsertMsgRule.aspx";
            string list = SiteFixture.Text(m_site.Get(rules, m_cookies)), dialog = SiteFixture.Text(m_site.Get(insert, m_cookies));
            Assert.Contains("CloseWindow(4)", Post("WebAdmin/Control/Message%20Rule/MsgRuleConditionSubject.aspx?type=3", "cmdsave=OK&txt=Invoice"));
            Assert.Contains("CloseWindow(3)", Post("WebAdmin/Control/Message%20Rule/MsgRuleActionMoveToFolder.aspx?type=3", "cmdsave=OK&txtuser=" + Uri.EscapeDataString(SiteFixture.MailUser) + "&txtfolder=Invoices"));
            Assert.Contains("CloseAndRebind()", m_site.Post(insert, "cmdsave=OK&txtname=Invoices&chkenabled=on&cbpred=OR&cbpred%24value=OR&selectedcon=4&selectedact=3", m_cookies, dialog));
            list = m_site.Post(rules, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=ReloadList", m_cookies, list);
            Assert.Contains("ShowError(\"Updated\")", m_site.Post(rules, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent&lst1%24i0%24chkenabled=on", m_cookies, list));

            SendToAlice("someone@remote.test", "Invoice 42");
            TorlaNorUser alice = m_site.Service.ConfigMgr.GetUser(SiteFixture.MailUser);
            Assert.True(ServiceFixture.WaitFor(() => alice.GetFolder<TorlaNorMailBase>("Invoices").ItemsCount == 1, 30));
        }
    }
}
