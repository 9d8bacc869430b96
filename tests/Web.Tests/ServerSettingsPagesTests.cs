using System.Net;
using TaldaTec.TorlaNor.Config;
using Xunit;

namespace Web.Tests
{
    /// <summary>
    /// The rest of WebAdmin's server setting and schedule pages and dialogs render for the admin
    /// against the running service.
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
        public void SettingAndSchedulePagesRender()
        {
            string[] pages =
            {
                "Setting/General", "Setting/SMTPServer", "Setting/SMTPSecurity", "Setting/SMTPGateway", "Setting/SMTPDomainAliasing",
                "Setting/InsertSMTPDomainAliasing", "Setting/SMTPRelay", "Setting/EditSMTPRelay?domain=relay.example", "Setting/SMTPDelivery",
                "Setting/SMTPServer", "Setting/InsertSSLConfig?type=SMTP", "Setting/EditSSLConfig?type=SMTP&index=0",
                "Setting/TrustedIP", "Setting/EditTrustedIP?ip=10.1.1.1", "Setting/POP3Download", "Setting/LDAPServer",
                "Setting/StorageEngine", "Setting/Backup", "Setting/BBDirectSync", "Schedule/AntispamUpdate", "Schedule/AntispamPurge",
                "Schedule/AntivirusUpdate", "Schedule/POP3Download", "Schedule/InsertAntispamSch?type=Update",
                "Schedule/EditAntispamSch?type=Update&index=0", "Schedule/EditBackupSch?index=0", "Schedule/EditPOP3Sch?index=0",
                "Schedule/EditAntivirusSch?type=Update&index=0",
            };
            var failed = new System.Collections.Generic.List<string>();
            foreach (string page in pages)
            {
                string path = "WebAdmin/" + page.Replace("?", ".aspx?") + (page.Contains("?") ? "" : ".aspx");
                using (HttpWebResponse r = m_site.Get(path, m_cookies))
                {
                    string text = SiteFixture.Text(r);
                    if (r.StatusCode != HttpStatusCode.OK || text.Contains("err-head"))
                        failed.Add(path + " " + r.StatusCode);
                }
            }
            Assert.Empty(failed);
        }
    }
}
