using System.Collections.Generic;
using System.Net;
using Service.Tests;
using TaldaTec.TorlaNor.Config;
using Xunit;

namespace Web.Tests
{
    /// <summary>
    /// WebAdmin's system Blacklist page: an entry added through its insert dialog and saved is the
    /// service's "Blacklist System" setting, and the service then refuses mail from that sender; the
    /// user's Blacklist page adds through the same dialog to the user's "Blacklist User" setting.
    /// </summary>
    public class BlacklistTests : IClassFixture<SiteFixture>
    {
        private readonly SiteFixture m_site;
        private readonly CookieContainer m_cookies = new CookieContainer();

        public BlacklistTests(SiteFixture site)
        {
            m_site = site;
            m_site.SignIn("admin", SiteFixture.AdminPassword, m_cookies);
        }

        [Fact]
        public void SystemBlacklistEntryAddedThroughItsDialogIsSavedAndItsSenderRefused()
        {
            string page = SiteFixture.Text(m_site.Get("WebAdmin/Setting/Blacklist.aspx", m_cookies));
            Assert.Contains("CloseAndRebind('navigateToInserted')", m_site.Post("WebAdmin/Setting/InsertBlacklist.aspx", "cmdsave=Save&txt=spammer%40bad.test", m_cookies));
            Assert.Contains("ShowError(\"Updated\")", m_site.Post("WebAdmin/Setting/Blacklist.aspx", "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1", m_cookies, page));
            TorlaNorSettings settings = m_site.Service.ConfigMgr.Settings;
            Assert.Contains("spammer@bad.test", settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Blacklist System").EffectiveValue);

            // The test's mail comes from this machine: antispam (and so the blacklist) scans internal senders too.
            settings.GetSettingField<byte>("Antispam Scan Direction").SettingValue = 8 | 16;
            using (System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient("127.0.0.1", m_site.Service.SmtpPort))
                client.Send("spammer@bad.test", SiteFixture.MailUser, "Cheap offer", "buy");
            Assert.True(ServiceFixture.WaitFor(() => m_site.Logs().Contains("Sender (spammer@bad.test) blocked by system level blacklist"), 30));
            Assert.Equal(0, m_site.Service.ConfigMgr.GetUser(SiteFixture.MailUser).GetFolder<TorlaNorMailBase>("Inbox").ItemsCount);
        }

        [Fact]
        public void UserBlacklistEntryAddedThroughTheDialogLandsInTheUsersList()
        {
            // The user's page opens the insert dialog with its own query; the dialog's reply makes the page rebind.
            string query = "?domain=web.example&accName=alice", path = "WebAdmin/User/Setting/Blacklist.aspx" + query;
            string page = SiteFixture.Text(m_site.Get(path, m_cookies));
            Assert.Contains("CloseAndRebind('navigateToInserted')", m_site.Post("WebAdmin/Setting/InsertBlacklist.aspx" + query, "cmdsave=Save&txt=pest%40user.test", m_cookies));
            page = m_site.Post(path, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=RebindAndNavigate", m_cookies, page);
            Assert.Contains("pest@user.test", page);
            Assert.Contains("ShowError(\"Updated\")", m_site.Post(path, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1", m_cookies, page));
            TorlaNorUser user = m_site.Service.ConfigMgr.GetUser(SiteFixture.MailUser);
            Assert.Contains("pest@user.test", user.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Blacklist User").EffectiveValue);
        }

        [Fact]
        public void SystemBlacklistSetToDefaultFromItsSecondPageIsSavedAndShown()
        {
            const string path = "WebAdmin/Setting/Blacklist.aspx";
            string page = SiteFixture.Text(m_site.Get(path, m_cookies));
            for (int i = 0; i < 11; i++)
                m_site.Post("WebAdmin/Setting/InsertBlacklist.aspx", "cmdsave=Save&txt=bulk" + i + "%40bad.test", m_cookies);
            page = m_site.Post(path, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1", m_cookies, page);
            page = m_site.Post(path, "__EVENTTARGET=RadGrid1&__EVENTARGUMENT=Page%3A1", m_cookies, page);
            Assert.Contains("bulk", page);
            // Set to default (the toolbar's fifth button) and Save: the list empties while page 2 is shown.
            page = m_site.Post(path, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1&sinfo1%24stool1%24checked=1%2C0%2C1%2C0%2C1%2C0%2C0", m_cookies, page);
            Assert.Contains("ShowError(\"Updated\")", page);
            Assert.Empty(m_site.Service.ConfigMgr.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Blacklist System").EffectiveValue);
        }
    }
}
