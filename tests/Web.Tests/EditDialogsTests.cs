using System.Net;
using TaldaTec.TorlaNor.Config;
using Xunit;

namespace Web.Tests
{
    /// <summary>
    /// WebAdmin's alias and group policy edit dialogs with members picked in their user lookups, and each
    /// WebAdmin form posted once with an empty required field, through the served pages (posted as
    /// DomainsAndUsersTests does).
    /// </summary>
    public class EditDialogsTests : IClassFixture<SiteFixture>
    {
        private readonly SiteFixture m_site;
        private readonly CookieContainer m_cookies = new CookieContainer();

        public EditDialogsTests(SiteFixture site)
        {
            m_site = site;
            m_site.SignIn("admin", SiteFixture.AdminPassword, m_cookies);
        }

        private string Get(string path) { return SiteFixture.Text(m_site.Get(path, m_cookies)); }

        private string Post(string path, string fields, string page = null) { return m_site.Post(path, fields, m_cookies, page); }

        private TorlaNorDomainXML Domain() { return (TorlaNorDomainXML)m_site.Service.ConfigMgr.GetDomain("web.example"); }

        /// <summary>User bob, alias "sales" of alice and group policy "staff" with alice, made in their add dialogs once.</summary>
        private void AddBobSalesAndStaff()
        {
            if (Domain().GetUser("bob") != null)
                return;
            Assert.Contains("CloseAndRebind", Post("WebAdmin/User/InsertUser.aspx?domain=web.example",
                "cmdsave=Save&txtaccname=bob&txtpwd=pw1&txtcpwd=pw1&txtfnm=Bob&txtmnm=&txtlnm=Brown&cbpm%24value=NormalUser"));
            const string alias = "WebAdmin/Alias/InsertAlias.aspx?domain=web.example";
            Assert.Contains("CloseAndRebind", Post(alias, "cmdsave=Save&txtalsname=sales&txtdesc=Sales&chkvi=on",
                Post(alias, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=alice%40web.example")));
            const string group = "WebAdmin/Group/InsertGroupPolicy.aspx?domain=web.example";
            Assert.Contains("CloseAndRebind", Post(group, "cmdsave=Save&txtgpname=staff&txtdesc=Staff&cbgp=",
                Post(group, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=alice")));
        }

        [Fact]
        public void AdminEditsAnAliasAndAGroupPolicyWithUsersFromTheLookups()
        {
            AddBobSalesAndStaff();
            // Each lookup lists the domain's users; picking one hands the account to the dialog.
            Assert.Contains("InsertItem('bob');", Get("WebAdmin/Alias/LookupUser.aspx?domain=web.example"));
            Assert.Contains("InsertEditItem('bob');", Get("WebAdmin/Alias/LookupUser1.aspx?domain=web.example"));
            const string alias = "WebAdmin/Alias/EditAlias.aspx?domain=web.example&alsName=sales";
            Assert.Contains("CloseAndRebind", Post(alias, "cmdsave=Save&txtdesc=Sales+team&chkvi=on", Post(alias, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=bob%40web.example")));
            string shown = Get(alias);
            Assert.Contains("keys:{\"StringValue\":\"bob@web.example\"}", shown);
            Assert.Contains("value=\"Sales team\"", shown);
            Assert.Equal(new[] { SiteFixture.MailUser, "bob@web.example" }, Domain().GetAlias("sales").GetMembers());

            Assert.Contains("InsertItem('bob', '');", Get("WebAdmin/Group/LookupUser.aspx?domain=web.example"));
            Assert.Contains("InsertEditItem('bob', '');", Get("WebAdmin/Group/LookupUser1.aspx?domain=web.example"));
            const string group = "WebAdmin/Group/EditGroupPolicy.aspx?domain=web.example&gpName=staff";
            Assert.Contains("ShowError('Updated')", Post(group, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Save&txtdesc=Staff+members", Post(group, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=bob")));
            shown = Get(group);
            Assert.Contains("keys:{\"AccountName\":\"bob\"}", shown);
            Assert.Contains("value=\"Staff members\"", shown);
            Assert.Equal("staff", Domain().GetUser("bob").GroupPolicy.GroupPolicyName);
        }

        [Fact]
        public void EachFormShowsItsMessageForAnEmptyRequiredField()
        {
            AddBobSalesAndStaff();
            string sales = Domain().GetAlias("sales").Description, staff = Domain().GetGroupPolicy("staff").Description;
            Assert.Contains("<li>Domain required name.</li>", Post("WebAdmin/Domain/InsertDomain.aspx", "cmdsave=Save&txtdmname="));
            Assert.Contains("<li>User account name require.</li>", Post("WebAdmin/User/InsertUser.aspx?domain=web.example",
                "cmdsave=Save&txtaccname=&txtpwd=pw1&txtcpwd=pw1&txtfnm=Ann&txtmnm=&txtlnm=Lee&cbpm%24value=NormalUser"));
            Assert.Contains("<span id=\"pwdRequired\" style=\"color:Red;\">", Post("WebAdmin/User/EditUserInfo.aspx?domain=web.example&accName=bob",
                "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Save&txtpwd=&txtcpwd=&txtfnm=Bob&txtmnm=&txtlnm=Brown&cbpm%24value=NormalUser"));
            Assert.True(m_site.Service.ConfigMgr.Authenticate("bob@web.example", "pw1"));
            Assert.Contains("<li>Alias required name.</li>", Post("WebAdmin/Alias/InsertAlias.aspx?domain=web.example", "cmdsave=Save&txtalsname=&txtdesc=Support"));
            Assert.Contains("<li>Description required.</li>", Post("WebAdmin/Alias/EditAlias.aspx?domain=web.example&alsName=sales", "cmdsave=Save&txtdesc=&chkvi=on"));
            Assert.Equal(sales, Domain().GetAlias("sales").Description);
            Assert.Contains("<span id=\"gpnameRequired\" style=\"color:Red;\">", Post("WebAdmin/Group/InsertGroupPolicy.aspx?domain=web.example", "cmdsave=Save&txtgpname=&txtdesc=Office&cbgp="));
            Assert.Contains("<li>Description required.</li>", Post("WebAdmin/Group/EditGroupPolicy.aspx?domain=web.example&gpName=staff", "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Save&txtdesc="));
            Assert.Equal(staff, Domain().GetGroupPolicy("staff").Description);
            Assert.Contains("<li>Name is required.</li>", Post("WebAdmin/Domain/InsertDistList.aspx?domain=web.example&fp=x", "cmdsave=Save&txtname="));
        }
    }
}
