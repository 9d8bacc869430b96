using System.Net;
using TaldaTec.TorlaNor.Config;
using Xunit;

namespace Web.Tests
{
    /// <summary>
    /// WebAdmin's domain, user and group policy pages as the shell's tree opens them for the domain, user and
    /// group policy chosen in their grids (Default.js LoadPage: ?domain=, then &amp;accName= or &amp;gpName=): a page is fetched
    /// and its form posted back as the browser does, and the result read from the service over remoting.
    /// A second domain holds a user of the same name, so a save that misses the choice shows.
    /// </summary>
    public class ChosenDomainAndUserTests : IClassFixture<SiteFixture>
    {
        private readonly SiteFixture m_site;
        private readonly CookieContainer m_cookies = new CookieContainer();

        public ChosenDomainAndUserTests(SiteFixture site)
        {
            m_site = site;
            m_site.SignIn("admin", SiteFixture.AdminPassword, m_cookies);
            AddUser("web.example", "bob");
            AddUser("chosen.test", "bob");
        }

        private void AddUser(string domainName, string account)
        {
            if (m_site.Service.ConfigMgr.GetDomain(domainName) == null)
                m_site.Service.ConfigMgr.AddDomain(new TorlaNorDomainXML(domainName));
            TorlaNorDomainXML domain = (TorlaNorDomainXML)m_site.Service.ConfigMgr.GetDomain(domainName);
            if (domain.GetUser(account) != null)
                return;
            TorlaNorUser user = new TorlaNorUser(account);
            user.Password = "bobs";
            domain.AddUser(user);
            domain.Save();
        }

        private static int Quota(TorlaNorDomainBase domain)
        {
            return domain.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota").EffectiveValue;
        }

        [Fact]
        public void DomainSettingPageOpenedForTheChosenDomainSavesToIt()
        {
            Assert.Contains("ShowError(\"Updated.\")", m_site.Post("WebAdmin/Domain/Setting/QuotaLimits.aspx?domain=chosen.test",
                "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1&txtmboxsize=2048&sinfo1%24stool1%24checked=1%2C0%2C1%2C0%2C0%2C0%2C0", m_cookies));
            Assert.Equal(2048, Quota(m_site.Service.ConfigMgr.GetDomain("chosen.test")));
            Assert.NotEqual(2048, Quota(m_site.Service.ConfigMgr.GetDomain("web.example")));
        }

        [Fact]
        public void EditPersonalInfoOpenedForTheChosenUserSavesToThatUser()
        {
            Assert.Contains("ShowError(\"User personal info updated\")", m_site.Post("WebAdmin/User/EditPersonalInfo.aspx?domain=chosen.test&accName=bob",
                "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Save&txtmobile=0123", m_cookies));
            Assert.Equal("0123", m_site.Service.ConfigMgr.GetDomain("chosen.test").GetUser("bob").PersonalInfo.Mobile);
            Assert.Null(m_site.Service.ConfigMgr.GetDomain("web.example").GetUser("bob").PersonalInfo);
        }

        [Fact]
        public void GroupPermissionOpenedForTheChosenGroupPolicySavesToIt()
        {
            foreach (string name in new[] { "staff", "sales" })
                if (m_site.Service.ConfigMgr.GetDomain("chosen.test").GetGroupPolicy(name) == null)
                    m_site.Post("WebAdmin/Group/InsertGroupPolicy.aspx?domain=chosen.test", "cmdsave=Save&txtgpname=" + name + "&txtdesc=&cbgp=", m_cookies);
            Assert.Contains("ShowError(\"Updated\")", m_site.Post("WebAdmin/Group/Setting/Permission.aspx?domain=chosen.test&gpName=staff",
                "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1&RadioSendingOption=1&chks1_hiddeninp=&sinfo11%24stool1%24checked=1%2C0%2C1%2C0%2C0%2C0%2C0", m_cookies));
            TorlaNorDomainXML domain = (TorlaNorDomainXML)m_site.Service.ConfigMgr.GetDomain("chosen.test");
            Assert.Equal((byte)1, domain.GetGroupPolicy("staff").Settings.GetSettingField<byte>("Permission Sending").EffectiveValue);
            Assert.NotEqual((byte)1, domain.GetGroupPolicy("sales").Settings.GetSettingField<byte>("Permission Sending").EffectiveValue);
        }

        /// <summary>The domain administrator boss@chosen.test, added by the system administrator and signed in.</summary>
        private CookieContainer SignedInDomainAdministrator()
        {
            m_site.Post("WebAdmin/User/InsertUser.aspx?domain=chosen.test",
                "cmdsave=Save&txtaccname=boss&txtpwd=pw1&txtcpwd=pw1&txtfnm=Boss&txtmnm=&txtlnm=&cbpm=Domain+administrator&cbpm%24value=DomainAdmin", m_cookies);
            CookieContainer boss = new CookieContainer();
            m_site.SignIn("boss@chosen.test", "pw1", boss);
            return boss;
        }

        [Fact]
        public void DomainAdministratorsTreeNamesAndChoosesHisDomain()
        {
            CookieContainer boss = SignedInDomainAdministrator();
            Assert.Contains("{value:\"Domains\",text:\"Domains (chosen.test)\",enabled:true,visible:true,attributes:{\"nodetxt\":\"Domains\",\"help\":\"40\",\"chosen\":\"chosen.test\"}",
                SiteFixture.Text(m_site.Get("WebAdmin/Default.aspx", boss)));
        }

        [Fact]
        public void DomainAdministratorsSaveOfAServerSettingsPageChangesNothing()
        {
            CookieContainer boss = SignedInDomainAdministrator();
            // The page as the system administrator is served it, its save posted back by the domain administrator.
            string path = "WebAdmin/Setting/SMTPDelivery.aspx";
            m_site.Post(path, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1&txtretrycount=17", boss, SiteFixture.Text(m_site.Get(path, m_cookies)));
            Assert.NotEqual(17, m_site.Service.ConfigMgr.Settings.GetSettingField<int>("SMTP Delivery Retry Count").EffectiveValue);
        }
    }
}
