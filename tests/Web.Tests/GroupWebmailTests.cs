using System.Net;
using TaldaTec.TorlaNor.Config;
using Xunit;

namespace Web.Tests
{
    /// <summary>
    /// WebAdmin's group policy webmail settings page: a setting changed there is saved in the
    /// group policy's settings, not the domain's.
    /// </summary>
    public class GroupWebmailTests : IClassFixture<SiteFixture>
    {
        private readonly SiteFixture m_site;
        private readonly CookieContainer m_cookies = new CookieContainer();

        public GroupWebmailTests(SiteFixture site)
        {
            m_site = site;
            m_site.SignIn("admin", SiteFixture.AdminPassword, m_cookies);
        }

        [Fact]
        public void GroupWebmailSettingIsSavedInTheGroupPolicy()
        {
            TorlaNorDomainXML domain = (TorlaNorDomainXML)m_site.Service.ConfigMgr.GetDomain("web.example");
            if (domain.GetGroupPolicy("office") == null)
                m_site.Post("WebAdmin/Group/InsertGroupPolicy.aspx?domain=web.example", "cmdsave=Save&txtgpname=office&txtdesc=Office&cbgp=", m_cookies);
            byte inherited = domain.Settings.GetSettingField<byte>("Webmail Gen Initial Page").EffectiveValue;
            byte other = (byte)(inherited == 1 ? 2 : 1);

            Assert.Contains("ShowError(\"Updated", m_site.Post("WebAdmin/Group/Setting/Webmail.aspx?domain=web.example&gpName=office",
                "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1&RadTabStrip1%24index=0&RadioInitOption=" + other
                + "&sinfogen1%24stool1%24checked=1%2C0%2C1%2C0%2C0%2C0%2C0", m_cookies));
            TorlaNorSettingField<byte> field = ((TorlaNorDomainXML)m_site.Service.ConfigMgr.GetDomain("web.example")).GetGroupPolicy("office").Settings.GetSettingField<byte>("Webmail Gen Initial Page");
            Assert.Equal(other, field.EffectiveValue);
            Assert.True(field.OverridingOrInheriting);
            Assert.Equal(inherited, m_site.Service.ConfigMgr.GetDomain("web.example").Settings.GetSettingField<byte>("Webmail Gen Initial Page").EffectiveValue);
        }
    }
}
