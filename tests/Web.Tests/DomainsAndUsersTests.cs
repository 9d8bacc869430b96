using System;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using TaldaTec.TorlaNor.Config;
using Xunit;

// Each class fixture starts a service, and one service answers per temp folder: the classes run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Web.Tests
{
    /// <summary>
    /// WebAdmin's domain and user jobs through the served pages: each page is fetched, then its form is
    /// posted back with the page's hidden fields (view state, event validation) as the browser does, and
    /// the result is read from the service over remoting.
    /// </summary>
    public class DomainsAndUsersTests : IClassFixture<SiteFixture>
    {
        private readonly SiteFixture m_site;
        private readonly CookieContainer m_cookies = new CookieContainer();

        public DomainsAndUsersTests(SiteFixture site)
        {
            m_site = site;
            m_site.SignIn("admin", SiteFixture.AdminPassword, m_cookies);
        }

        private string Post(string path, string fields, string page = null) { return m_site.Post(path, fields, m_cookies, page); }

        private string DeleteRow(string path, string key) { return m_site.DeleteRow(path, key, m_cookies); }

        [Fact]
        public void AdminAddsEditsAndDeletesDomainsUpToTheLicenceLimit()
        {
            Assert.Contains("CloseAndRebind", Post("WebAdmin/Domain/InsertDomain.aspx", "cmdsave=Save&txtdmname=two.example"));
            Assert.Contains("CloseAndRebind", Post("WebAdmin/Domain/InsertDomain.aspx", "cmdsave=Save&txtdmname=three.example"));
            Assert.Contains("limit of number of domains", Post("WebAdmin/Domain/InsertDomain.aspx", "cmdsave=Save&txtdmname=four.example"));
            Assert.Null(m_site.Service.ConfigMgr.GetDomain("four.example"));

            Assert.Contains("Domain required name", Post("WebAdmin/Domain/EditDomain.aspx?domain=two.example", "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Save&txtdmname="));
            string renamed = Post("WebAdmin/Domain/EditDomain.aspx?domain=two.example", "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Save&txtdmname=renamed2.example");
            Assert.Contains("ShowError('Domain updated')", renamed);
            // A second Save on the page renames the renamed domain.
            Assert.Contains("ShowError('Domain updated')", Post("WebAdmin/Domain/EditDomain.aspx?domain=two.example", "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Save&txtdmname=renamed.example", renamed));
            Assert.Null(m_site.Service.ConfigMgr.GetDomain("two.example"));
            Assert.Null(m_site.Service.ConfigMgr.GetDomain("renamed2.example"));
            Assert.NotNull(m_site.Service.ConfigMgr.GetDomain("renamed.example"));

            string list = DeleteRow("WebAdmin/DomainsPage.aspx", "renamed.example");
            Assert.DoesNotContain("renamed.example", list);
            Assert.Null(m_site.Service.ConfigMgr.GetDomain("renamed.example"));
            Assert.NotNull(m_site.Service.ConfigMgr.GetDomain("three.example"));
        }

        [Fact]
        public void AdminAddsAUserWithPersonalInfoAndDeletesIt()
        {
            Assert.Contains("CloseAndRebind", Post("WebAdmin/User/InsertUser.aspx?domain=web.example",
                "cmdsave=Save&txtaccname=bob&txtpwd=pw1&txtcpwd=pw1&txtfnm=Bob&txtmnm=&txtlnm=Builder&cbpm%24value=NormalUser"));
            Assert.Contains("ShowError(\"User personal info updated\")", Post("WebAdmin/User/EditPersonalInfo.aspx?domain=web.example&accName=bob",
                "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Save&txtimaddr=bob%40im.example&txtmobile=0123&txtphone=456&txtnotes=hello"));
            TorlaNorUser bob = m_site.Service.ConfigMgr.GetDomain("web.example").GetUser("bob");
            Assert.Equal("Builder", bob.LastName);
            Assert.Equal("0123", bob.PersonalInfo.Mobile);

            string list = DeleteRow("WebAdmin/UsersPage.aspx?domain=web.example", "bob");
            Assert.DoesNotContain("\"bob\"", list);
            Assert.Null(m_site.Service.ConfigMgr.GetDomain("web.example").GetUser("bob"));
        }
    }
}
