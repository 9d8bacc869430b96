using System.Net;
using TaldaTec.TorlaNor.Config;
using Xunit;

namespace Web.Tests
{
    /// <summary>
    /// WebAdmin's user-level QuotaLimits and Autoreply pages (User/Setting) and home info page, the user
    /// in the query string: a page is fetched and its form posted back as the browser does, and the result read
    /// from the service over remoting or from mail delivered by SMTP.
    /// </summary>
    public class UserSettingsPagesTests : IClassFixture<SiteFixture>
    {
        private readonly SiteFixture m_site;
        private readonly CookieContainer m_cookies = new CookieContainer();
        private const string Save = "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1";

        public UserSettingsPagesTests(SiteFixture site)
        {
            m_site = site;
            m_site.SignIn("admin", SiteFixture.AdminPassword, m_cookies);
        }

        /// <summary>The toolbar field of SettingInfo sinfoN: override (inherit off), lock, visible.</summary>
        private static string Toolbar(int n, bool overriding, bool locked)
        {
            return string.Format("&sinfo{0}%24stool1%24checked={1}%2C{2}%2C1%2C0%2C0%2C0%2C0", n, overriding ? 1 : 0, locked ? 1 : 0);
        }

        [Fact]
        public void QuotaLockedAtDomainShowsDisabledOnTheUserPageAndStays()
        {
            Assert.Contains("ShowError(\"Updated.\")", m_site.Post("WebAdmin/Domain/Setting/QuotaLimits.aspx?domain=web.example", Save + "&txtmboxsize=51200" + Toolbar(1, true, true), m_cookies));

            const string page = "WebAdmin/User/Setting/QuotaLimits.aspx?domain=web.example&accName=alice";
            string html = SiteFixture.Text(m_site.Get(page, m_cookies));
            Assert.Contains("<input id=\"txtmboxsize\" name=\"txtmboxsize\" class=\"riTextBox\" type=\"text\" value=\"51200\" disabled=\"disabled\"", html);
            Assert.Contains("<span id=\"sinfo1_lbllockedby\" style=\"font-family:Verdana;font-size:X-Small;\">admin</span>", html);

            m_site.Post(page, Save + "&txtmboxsize=1024" + Toolbar(1, true, true), m_cookies, html);
            Assert.Equal(51200, m_site.Service.ConfigMgr.GetUser(SiteFixture.MailUser).Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota").EffectiveValue);
        }

        [Fact]
        public void UserHomeInfoSavedOnItsPageIsKept()
        {
            const string page = "WebAdmin/User/EditHomeInfo.aspx?domain=web.example&accName=alice";
            Assert.Contains("ShowError(\"User home info updated\")", m_site.Post(page, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Save&txtstreet=1+Elm+Street&txtcity=Springfield&txtphone=555-0100", m_cookies));

            Assert.Equal("Springfield", m_site.Service.ConfigMgr.GetUser(SiteFixture.MailUser).HomeInfo.Address.City);
            Assert.Contains("value=\"1 Elm Street\"", SiteFixture.Text(m_site.Get(page, m_cookies)));
        }

        [Fact]
        public void UserAutoreplySetOnItsPageAnswersAMailSentBySmtp()
        {
            TorlaNorDomainXML domain = (TorlaNorDomainXML)m_site.Service.ConfigMgr.GetDomain("web.example");
            TorlaNorUser bob = new TorlaNorUser("bob");
            bob.Password = "bobs";
            domain.AddUser(bob);
            domain.Save();

            Assert.Contains("ShowError(\"Updated\")", m_site.Post("WebAdmin/User/Setting/Autoreply.aspx?domain=web.example&accName=alice", Save + Toolbar(1, true, false) + Toolbar(3, true, false)
                + Toolbar(4, true, false) + Toolbar(7, true, false) + "&RadioAutoReply=1&RadioAutoReplyFreq=0&txtsubject=Alice+is+away&RadEditor1=back+soon", m_cookies));

            using (System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient("127.0.0.1", m_site.Service.SmtpPort))
                client.Send("bob@web.example", SiteFixture.MailUser, "Are you there", "hello alice");
            CookieContainer cookies = new CookieContainer();
            m_site.SignIn("bob@web.example", "bobs", cookies);
            string grid = null;
            Assert.True(Service.Tests.ServiceFixture.WaitFor(() => (grid = SiteFixture.Text(m_site.Get("WebMail/Default.aspx", cookies))).Contains("Alice is away"), 30), grid);
        }
    }
}
