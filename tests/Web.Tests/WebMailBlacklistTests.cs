using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using Service.Tests;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.SMTP;
using Xunit;

namespace Web.Tests
{
    /// <summary>
    /// The mail user's blacklist and POP3 download accounts through the served WebMail settings pages.
    /// </summary>
    public class WebMailBlacklistTests : IClassFixture<SiteFixture>
    {
        private readonly SiteFixture m_site;
        private readonly CookieContainer m_cookies = new CookieContainer();

        public WebMailBlacklistTests(SiteFixture site)
        {
            m_site = site;
            m_site.SignIn(SiteFixture.MailUser, SiteFixture.MailPassword, m_cookies);
        }

        [Fact]
        public void BlacklistedSenderIsAddedSavedAndBlocked()
        {
            // The list page keeps its entries in the session; its insert dialog adds to them, and the
            // page's own postbacks (rebind, save) follow, as in the browser.
            const string page = "WebMail/Setting/Blacklist.aspx";
            string list = SiteFixture.Text(m_site.Get(page, m_cookies));
            Assert.Contains("CloseAndRebind('navigateToInserted')", m_site.Post("WebMail/Setting/InsertBlacklist.aspx", "txt=seller%40spam.org&cmdsave=Ok", m_cookies));
            list = m_site.Post(page, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=RebindAndNavigate", m_cookies, list);
            Assert.Contains("ShowError(\"Updated\")", m_site.Post(page, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent", m_cookies, list));
            TorlaNorUser alice = m_site.Service.ConfigMgr.GetUser(SiteFixture.MailUser);
            Assert.Contains("seller@spam.org", alice.Settings.GetSettingField<List<string>>("Blacklist User").EffectiveValue);

            // The blacklists are read by the antispam check, here for senders on this machine too.
            TorlaNorSettingField<byte> direction = m_site.Service.ConfigMgr.GetDomain("web.example").Settings.GetSettingField<byte>("Antispam Scan Direction");
            direction.OverridingOrInheriting = true;
            direction.SettingValue = (byte)(ScanningDirection.ExternalSender | ScanningDirection.InternalSender);
            using (SmtpClient client = new SmtpClient("127.0.0.1", m_site.Service.SmtpPort))
                client.Send("seller@spam.org", SiteFixture.MailUser, "cheap offer", "buy");
            Assert.True(ServiceFixture.WaitFor(() => m_site.Logs().Contains("Sender (seller@spam.org) blocked by user level blacklist"), 30));
        }

        [Fact]
        public void Pop3DownloadAccountIsEditedAndSaved()
        {
            // WebMail has no dialog to add an account: the administrator adds it for the user.
            CookieContainer admin = new CookieContainer();
            m_site.SignIn("admin", SiteFixture.AdminPassword, admin);
            const string user = "?domain=web.example&accName=alice", accounts = "WebAdmin/User/Setting/POP3Download.aspx" + user;
            string page = SiteFixture.Text(m_site.Get(accounts, admin));
            m_site.Post("WebAdmin/User/Setting/InsertPOP3.aspx" + user,
                "cmdsave=Save&chk1=on&txtusername=remote&txtpwd=pw&txtserver=127.0.0.1&txtport=110&leave=opt1&DropDownIgnoreCertError=No", admin);
            page = m_site.Post(accounts, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Rebind", admin, page);
            m_site.Post(accounts, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1&sinfo1%24stool1%24checked=1%2C0%2C1%2C0%2C0%2C0%2C0", admin, page);

            // The user sees it, renames it in the edit dialog and saves the list.
            const string mine = "WebMail/Setting/POP3Download.aspx";
            string list = SiteFixture.Text(m_site.Get(mine, m_cookies));
            Assert.Contains("remote", list);
            Assert.Contains("CloseAndRebind", m_site.Post("WebMail/Setting/EditPOP3.aspx?userName=remote",
                "cmdsave=Save&chk1=on&txtusername=remote2&txtpwd=pw&txtserver=127.0.0.1&txtport=110&txtdesc=Old+mailbox&select_action=opt1&DropDownIgnoreCertError=No", m_cookies));
            list = m_site.Post(mine, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Rebind", m_cookies, list);
            Assert.Contains("ShowError(\"Updated\")", m_site.Post(mine, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent&RadGrid1%24r0%24chkenabled=on", m_cookies, list));
            List<TorlaNorSettingField<Dictionary<string, object>>> saved = m_site.Service.ConfigMgr.GetUser(SiteFixture.MailUser).Settings
                .GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("POP3 Download Account").EffectiveValue;
            Assert.Contains(saved, a => ((TorlaNorSettingField<string>)a.EffectiveValue["POP3 Download Account Username"]).EffectiveValue == "remote2"
                && ((TorlaNorSettingField<string>)a.EffectiveValue["POP3 Download Account Description"]).EffectiveValue == "Old mailbox");
        }
    }
}
