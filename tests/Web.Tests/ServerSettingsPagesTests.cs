using System;
using System.Collections.Generic;
using System.Net;
using TaldaTec.TorlaNor.Config;
using Xunit;

namespace Web.Tests
{
    /// <summary>
    /// The rest of WebAdmin's server setting and schedule pages and their dialogs against the
    /// running service.
    /// </summary>
    public class ServerSettingsPagesTests : IClassFixture<SiteFixture>
    {
        private readonly SiteFixture m_site;
        private readonly CookieContainer m_cookies = new CookieContainer();

        public ServerSettingsPagesTests(SiteFixture site)
        {
            m_site = site;
            m_site.SignIn("admin", SiteFixture.AdminPassword, m_cookies);
        }

        [Fact]
        public void SettingAndSchedulePagesRenderForTheAdmin()
        {
            string[] pages =
            {
                "Setting/General", "Setting/SMTPServer", "Setting/SMTPSecurity", "Setting/SMTPGateway", "Setting/SMTPDomainAliasing",
                "Setting/EditSMTPDomainAliasing", "Setting/EditSMTPRelay", "Setting/SMTPDelivery", "Setting/InsertSSLConfig?type=SMTP",
                "Setting/EditSSLConfig?type=SMTP&index=0", "Setting/EditTrustedIP?ip=10.1.1.1", "Setting/POP3Download", "Setting/LDAPServer",
                "Setting/StorageEngine", "Setting/Backup", "Setting/BBDirectSync", "Schedule/AntispamUpdate", "Schedule/AntispamPurge",
                "Schedule/AntivirusUpdate", "Schedule/POP3Download", "Schedule/InsertAntispamSch?type=1", "Schedule/EditAntispamSch?type=1&index=0",
                "Schedule/EditBackupSch?index=0", "Schedule/EditPOP3Sch?index=0", "Schedule/EditAntivirusSch?type=1&index=0",
            };
            List<string> failed = new List<string>();
            foreach (string page in pages)
            {
                string path = "WebAdmin/" + (page.Contains("?") ? page.Replace("?", ".aspx?") : page + ".aspx");
                HttpWebResponse response = m_site.Get(path, m_cookies);
                HttpStatusCode status = response.StatusCode;
                if (status != HttpStatusCode.OK || SiteFixture.Text(response).Contains("class=\"err-head\""))
                    failed.Add(path + " " + status);
            }
            Assert.Empty(failed);
        }

        [Fact]
        public void AntispamPageListsItsUpdateScheduleRule()
        {
            TorlaNorScheduleRule rule = m_site.Service.ConfigMgr.Settings.GetSettingField<TorlaNorScheduleRuleCollection>("Antispam Update Schedule").EffectiveValue.Rules[0];
            string page = SiteFixture.Text(m_site.Get("WebAdmin/Setting/Antispam.aspx", m_cookies));
            Assert.Contains("When minute " + rule.Interval / 60, page);
        }

        [Fact]
        public void SmtpDomainAliasingRuleIsSavedAndItsDomainTakenOnce()
        {
            string path = "WebAdmin/Setting/SMTPDomainAliasing.aspx", dialog = "WebAdmin/Setting/InsertSMTPDomainAliasing.aspx";
            string page = SiteFixture.Text(m_site.Get(path, m_cookies));
            string ajax = "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=";
            string added = m_site.Post(dialog, ajax + "alt.example", m_cookies);
            Assert.Contains("CloseAndRebind", m_site.Post(dialog, ajax + "Save&txtdmname=web.example", m_cookies, added));
            Assert.Contains("ShowError(\"Domain already exist.\")", m_site.Post(dialog, ajax + "Save&txtdmname=WEB.example", m_cookies));

            page = m_site.Post(path, ajax + "RebindAndNavigate", m_cookies, page);
            Assert.Contains("ShowError(\"Updated\")", m_site.Post(path, ajax + "SaveCurrent1", m_cookies, page));
            Assert.Contains(m_site.Service.ConfigMgr.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("SMTP Domain Aliasing").EffectiveValue,
                r => ((TorlaNorSettingField<List<string>>)r.EffectiveValue["SMTP Domain Aliasing Rule Aliases"]).EffectiveValue.Contains("alt.example"));
        }
    }
}
