using System.Net;
using TaldaTec.TorlaNor.Config;
using Xunit;

namespace Web.Tests
{
    /// <summary>
    /// WebAdmin's user limit, user edit, alias and group policy jobs through the served pages, posted
    /// as DomainsAndUsersTests does; the dialogs that gather members in the session post back the page
    /// their previous post returned.
    /// </summary>
    public class AliasesAndGroupsTests : IClassFixture<SiteFixture>
    {
        private readonly SiteFixture m_site;
        private readonly CookieContainer m_cookies = new CookieContainer();

        public AliasesAndGroupsTests(SiteFixture site)
        {
            m_site = site;
            m_site.SignIn("admin", SiteFixture.AdminPassword, m_cookies);
        }

        private string Post(string path, string fields, string page = null) { return m_site.Post(path, fields, m_cookies, page); }

        private static string NewUser(string name)
        {
            return "cmdsave=Save&txtaccname=" + name + "&txtpwd=pw1&txtcpwd=pw1&txtfnm=" + name + "&txtmnm=&txtlnm=Test&cbpm%24value=NormalUser";
        }

        [Fact]
        public void TheLicenceRefusesTheEleventhUser()
        {
            for (int i = m_site.Service.ConfigMgr.NoOfUsers; i < 10; i++)
                Assert.Contains("CloseAndRebind", Post("WebAdmin/User/InsertUser.aspx?domain=web.example", NewUser("user" + i)));
            Assert.Contains("limit of number of users", Post("WebAdmin/User/InsertUser.aspx?domain=web.example", NewUser("eleventh")));
            Assert.Null(m_site.Service.ConfigMgr.GetDomain("web.example").GetUser("eleventh"));
        }

        [Fact]
        public void AdminEditsAUsersInfo()
        {
            Assert.Contains("ShowError('User info updated')", Post("WebAdmin/User/EditUserInfo.aspx?domain=web.example&accName=alice",
                "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Save&txtpwd=**********&txtcpwd=**********&txtfnm=Alice&txtmnm=B&txtlnm=Cooper&cbpm%24value=NormalUser"));
            TorlaNorUser alice = m_site.Service.ConfigMgr.GetDomain("web.example").GetUser("alice");
            Assert.Equal("Cooper", alice.LastName);
            Assert.True(m_site.Service.ConfigMgr.Authenticate(SiteFixture.MailUser, SiteFixture.MailPassword));
        }

        [Fact]
        public void AdminAddsAnAliasForAUserAndDeletesIt()
        {
            const string dialog = "WebAdmin/Alias/InsertAlias.aspx?domain=web.example";
            string page = Post(dialog, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=" + WebUtility.UrlEncode(SiteFixture.MailUser));
            Assert.Contains("CloseAndRebind", Post(dialog, "cmdsave=Save&txtalsname=sales&txtdesc=Sales&chkvi=on", page));
            TorlaNorAlias alias = m_site.Service.ConfigMgr.GetDomain("web.example").GetAlias("sales");
            Assert.Equal(new[] { SiteFixture.MailUser }, alias.GetMembers());

            Assert.DoesNotContain("\"sales\"", m_site.DeleteRow("WebAdmin/AliasesPage.aspx?domain=web.example", "sales", m_cookies));
            Assert.Null(m_site.Service.ConfigMgr.GetDomain("web.example").GetAlias("sales"));
        }

        [Fact]
        public void AdminAddsAGroupPolicyWithMembers()
        {
            const string dialog = "WebAdmin/Group/InsertGroupPolicy.aspx?domain=web.example";
            string page = Post(dialog, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=alice");
            Assert.Contains("CloseAndRebind", Post(dialog, "cmdsave=Save&txtgpname=staff&txtdesc=Staff&cbgp=", page));
            Assert.NotNull(m_site.Service.ConfigMgr.GetDomain("web.example").GetGroupPolicy("staff"));
            Assert.Equal("staff", m_site.Service.ConfigMgr.GetDomain("web.example").GetUser("alice").GroupPolicy.GroupPolicyName);
            Assert.Contains("staff", SiteFixture.Text(m_site.Get("WebAdmin/GroupPoliciesPage.aspx?domain=web.example", m_cookies)));
        }
    }
}
