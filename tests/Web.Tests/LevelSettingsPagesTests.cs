using System.Collections.Generic;
using System.Net;
using TaldaTec.TorlaNor.Config;
using Xunit;

namespace Web.Tests
{
    /// <summary>
    /// WebAdmin's per-level settings pages (system, domain, group policy, user) open for the
    /// administrator, and a domain's webmail setting and a user's POP3 download account are saved.
    /// </summary>
    public class LevelSettingsPagesTests : IClassFixture<SiteFixture>
    {
        private readonly SiteFixture m_site;
        private readonly CookieContainer m_cookies = new CookieContainer();

        public LevelSettingsPagesTests(SiteFixture site)
        {
            m_site = site;
            m_site.SignIn("admin", SiteFixture.AdminPassword, m_cookies);
        }

        [Fact]
        public void EachLevelsSettingsPagesOpen()
        {
            if (m_site.Service.ConfigMgr.GetDomain("web.example").GetGroupPolicy("office") == null)
                m_site.Post("WebAdmin/Group/InsertGroupPolicy.aspx?domain=web.example", "cmdsave=Save&txtgpname=office&txtdesc=Office&cbgp=", m_cookies);
            const string domain = "?domain=web.example", group = "?domain=web.example&gpName=office", user = "?domain=web.example&accName=alice";
            string[] pages =
            {
                "Setting/Signature.aspx", "Setting/Webmail.aspx", "Setting/Blacklist.aspx", "Setting/EditWhitelist.aspx?str=a%40b.example",
                "Setting/MsgTracking.aspx", "Setting/Antispam.aspx", "Setting/Antivirus.aspx", "Setting/Permission.aspx", "Setting/Tnef.aspx",
                "Setting/Autoreply.aspx", "Setting/EditMsgRule.aspx?index=0", "Setting/POP3Download.aspx",
                "Domain/Setting/Signature.aspx" + domain, "Domain/Setting/Webmail.aspx" + domain, "Domain/Setting/Blacklist.aspx" + domain,
                "Domain/Setting/Whitelist.aspx" + domain, "Domain/Setting/MsgTracking.aspx" + domain, "Domain/Setting/Antispam.aspx" + domain,
                "Domain/Setting/Antivirus.aspx" + domain, "Domain/Setting/Permission.aspx" + domain, "Domain/Setting/Tnef.aspx" + domain,
                "Domain/Setting/LDAPServer.aspx" + domain, "Domain/Setting/EditMsgRule.aspx" + domain + "&index=0",
                "Group/Setting/MsgTracking.aspx" + group, "Group/Setting/Permission.aspx" + group, "Group/Setting/Tnef.aspx" + group,
                "Group/Setting/EditMsgRule.aspx" + group + "&index=0",
                "User/Setting/Webmail.aspx" + user, "User/Setting/Whitelist.aspx" + user, "User/Setting/InsertWhitelist.aspx" + user,
                "User/Setting/MsgTracking.aspx" + user, "User/Setting/Tnef.aspx" + user, "User/Setting/EditMsgRule.aspx" + user + "&index=0",
                "User/Setting/POP3Download.aspx" + user, "User/Setting/InsertPOP3.aspx" + user, "User/Setting/EditPOP3.aspx" + user + "&index=0",
            };
            List<string> failed = new List<string>();
            foreach (string page in pages)
                using (HttpWebResponse response = m_site.Get("WebAdmin/" + page, m_cookies))
                    if (response.StatusCode != HttpStatusCode.OK || SiteFixture.Text(response).Contains("id=\"err-wrapper\""))
                        failed.Add(page + " " + (int)response.StatusCode);
            Assert.True(failed.Count == 0, string.Join(", ", failed));
        }

        [Fact]
        public void DomainWebmailSettingAndUserPop3DownloadAccountAreSaved()
        {
            string webmail = "WebAdmin/Domain/Setting/Webmail.aspx?domain=web.example";
            m_site.Post(webmail, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1&RadTabStrip1%24index=0&RadioInitOption=1"
                + "&sinfogen1%24stool1%24checked=1%2C0%2C1%2C0%2C0%2C0%2C0", m_cookies);
            Assert.Equal(1, m_site.Service.ConfigMgr.GetDomain("web.example").Settings.GetSettingField<byte>("Webmail Gen Initial Page").EffectiveValue);

            const string user = "?domain=web.example&accName=alice";
            string accounts = "WebAdmin/User/Setting/POP3Download.aspx" + user, page = SiteFixture.Text(m_site.Get(accounts, m_cookies));
            Assert.Contains("CloseAndRebind", m_site.Post("WebAdmin/User/Setting/InsertPOP3.aspx" + user,
                "cmdsave=Save&chk1=on&txtusername=remote&txtpwd=pw&txtserver=127.0.0.1&txtport=110&leave=opt1&DropDownIgnoreCertError=No", m_cookies));
            page = m_site.Post(accounts, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Rebind", m_cookies, page); // the dialog's CloseAndRebind
            m_site.Post(accounts, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1&sinfo1%24stool1%24checked=1%2C0%2C1%2C0%2C0%2C0%2C0", m_cookies, page);
            List<TorlaNorSettingField<Dictionary<string, object>>> saved = m_site.Service.ConfigMgr.GetUser(SiteFixture.MailUser).Settings
                .GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("POP3 Download Account").EffectiveValue;
            Assert.Contains(saved, a => ((TorlaNorSettingField<string>)a.EffectiveValue["POP3 Download Account Username"]).EffectiveValue == "remote");
        }
    }
}
