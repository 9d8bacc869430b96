using System.Net;
using System.Text.RegularExpressions;
using TaldaTec.TorlaNor.Config;
using Xunit;

namespace Web.Tests
{
    /// <summary>
    /// WebAdmin's address book jobs through the served pages (posted as DomainsAndUsersTests does): a
    /// folder of the domain address book, its contacts and distribution lists, shown in the address
    /// book page's grid and read back from the service.
    /// </summary>
    public class AddressBooksTests : IClassFixture<SiteFixture>
    {
        private const string AddressBooks = "WebAdmin/AddressBooks.aspx?domain=web.example";
        private const string Folder = "new folder";
        private readonly SiteFixture m_site;
        private readonly CookieContainer m_cookies = new CookieContainer();

        public AddressBooksTests(SiteFixture site)
        {
            m_site = site;
            m_site.SignIn("admin", SiteFixture.AdminPassword, m_cookies);
        }

        private string Post(string path, string fields, string page = null) { return m_site.Post(path, fields, m_cookies, page); }

        private ITorlaNorFolder StoredFolder()
        {
            return m_site.Service.ConfigMgr.GetDomain("web.example").GetFolder<TorlaNorContactBase>(Folder);
        }

        /// <summary>
        /// The address book page with the domain's folder "new folder" clicked in its tree (the folder is
        /// made by the tree's "new folder" menu the first time): its grid lists the folder's items.
        /// </summary>
        private string FolderPage()
        {
            if (StoredFolder() == null)
                Assert.Contains("StartEditNode('Value1', 'new folder')", Post(AddressBooks, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=NewFolder%7CDomainAddressBook%7C0"));
            return Post(AddressBooks, "__EVENTTARGET=tv&__EVENTARGUMENT=click%3A0_1&txtnodeval=new+folder&txtnodecat=DomainFolder");
        }

        private static string[] ItemIds(string page)
        {
            MatchCollection keys = Regex.Matches(page, "keys:\\{\"ID\":\"([^\"]*)\"");
            string[] ids = new string[keys.Count];
            for (int i = 0; i < ids.Length; i++) ids[i] = keys[i].Groups[1].Value;
            return ids;
        }

        /// <summary>The id of the one item the folder's grid lists now and did not list before.</summary>
        private string AddedId(string[] before)
        {
            string[] now = ItemIds(FolderPage());
            Assert.Equal(before.Length + 1, now.Length);
            return System.Array.Find(now, id => System.Array.IndexOf(before, id) < 0);
        }

        private string DeleteItem(string id)
        {
            string page = FolderPage();
            int row = System.Array.IndexOf(ItemIds(page), id);
            return Post(AddressBooks, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=DeleteContact&txtnodeval=new+folder&txtnodecat=DomainFolder&RadGrid3%24selected=" + row, page);
        }

        [Fact]
        public void AdminAddsEditsAndDeletesAContact()
        {
            string[] before = ItemIds(FolderPage());
            const string dialog = "WebAdmin/Domain/InsertContact.aspx?domain=web.example&fp=new+folder";
            string page = Post(dialog, "__EVENTTARGET=RadGrid1&__EVENTARGUMENT=Command%3AInitInsert");
            page = Post(dialog, "RadGrid1%24ins%24txtemail=carol%40acme.com&RadGrid1%24ins%24cmdsavem=Ok", page);
            Assert.Contains("CloseAndRebind", Post(dialog, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Save&txtfullname=Carol+Jones&HiddenNameFirst=Carol&HiddenNameLast=Jones&txtmobile=555", page));
            Assert.Contains("Carol Jones", FolderPage());
            string id = AddedId(before);

            string edit = "WebAdmin/Domain/EditContact.aspx?domain=web.example&fp=new+folder&id=" + id;
            Assert.Contains("CloseAndRebind", Post(edit, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Save&txtmobile=777&txtcompany=Acme"));
            TorlaNorContactBase carol = (TorlaNorContactBase)StoredFolder().GetItem(id);
            Assert.Equal("777", carol.PersonalInfo.Mobile);
            Assert.Equal("Acme", carol.BusinessInfo.Company);
            Assert.Equal(new[] { "carol@acme.com" }, carol.PersonalInfo.Emails);

            Assert.DoesNotContain(id, ItemIds(DeleteItem(id)));
            Assert.Null(StoredFolder().GetItem(id));
        }

        [Fact]
        public void AdminAddsEditsAndDeletesADistributionListWithALookedUpMember()
        {
            string[] before = ItemIds(FolderPage());
            Assert.Contains("CloseAndRebind", Post("WebAdmin/Domain/InsertContact.aspx?domain=web.example&fp=new+folder",
                "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Save&txtfullname=Erin+Lee&HiddenNameFirst=Erin&HiddenNameLast=Lee"));
            string contact = AddedId(before);
            // The lookup lists the folder's contacts; picking one posts it to the dialog as "Insert,name,email,uid".
            Match picked = Regex.Match(SiteFixture.Text(m_site.Get("WebAdmin/Domain/LookupContact1.aspx?domain=web.example&fp=new+folder", m_cookies)),
                "InsertEditItem\\('(Erin Lee)', '([^']*)', '" + contact + "'\\)");
            Assert.True(picked.Success);

            const string dialog = "WebAdmin/Domain/InsertDistList.aspx?domain=web.example&fp=new+folder";
            string page = Post(dialog, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=" + WebUtility.UrlEncode("Insert," + picked.Groups[1].Value + "," + picked.Groups[2].Value + "," + contact));
            before = ItemIds(FolderPage());
            Assert.Contains("CloseAndRebind", Post(dialog, "cmdsave=Save&txtname=team", page));
            string list = AddedId(before);
            Assert.Equal("Erin Lee", ((TorlaNorDistList)StoredFolder().GetItem(list)).Members[0].PersonalInfo.Name.NameFull);

            string edit = "WebAdmin/Domain/EditDistList.aspx?domain=web.example&fp=new+folder&id=" + list;
            page = Post(edit, "cmdsaveadd=Add&txtname1=Dan+Smith&txtemail1=dan%40smith.com");
            // The dialog saves the list as a new item in place of the old one.
            before = ItemIds(FolderPage());
            Assert.Contains("CloseAndRebind", Post(edit, "cmdsave=Save&txtname=team2", page));
            Assert.Null(StoredFolder().GetItem(list));
            list = System.Array.Find(ItemIds(FolderPage()), id => System.Array.IndexOf(before, id) < 0);
            TorlaNorDistList team = (TorlaNorDistList)StoredFolder().GetItem(list);
            Assert.Equal("team2", team.Name);
            Assert.Equal(2, team.Members.Count);

            Assert.DoesNotContain(list, ItemIds(DeleteItem(list)));
            Assert.Null(StoredFolder().GetItem(list));
        }

        [Fact]
        public void AdminExportsTheAddressBookWithAContactThatHasNoEmail()
        {
            FolderPage();
            Assert.Contains("CloseAndRebind", Post("WebAdmin/Domain/InsertContact.aspx?domain=web.example&fp=new+folder",
                "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Save&txtfullname=Nora+Phone&HiddenNameFirst=Nora&HiddenNameLast=Phone"));

            // The address book's contact export (ExportAddress) keeps a contact that has no e-mail.
            const string book = "WebAdmin/ExportAddress.aspx?Type=cont&domain=web.example&fp=new+folder";
            string file = Regex.Match(Post(book, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Export"), "OpenContactFile\\('([^']*)'\\)").Groups[1].Value;
            Assert.Contains("Nora Phone", SiteFixture.Text(m_site.Get("WebAdmin/ExportHandler.ashx?folder=" + file, m_cookies)));
        }

        [Fact]
        public void AdminRegeneratesTheLdapAddressBookAndSeesItsStatus()
        {
            // The page's Generate and its progress bar call the admin web service as its script does.
            Assert.Contains("id=\"cmdgen\"", SiteFixture.Text(m_site.Get("WebAdmin/Setting/GenerateLDAPDb.aspx", m_cookies)));
            Assert.Equal("{\"d\":true}", SiteFixture.Text(m_site.Get("WebAdmin/AdminService.asmx/StartGenerateLDAPDB", m_cookies,
                "{\"generateDLAB\":true,\"generateGlobal\":true,\"generatePersonal\":true}")));
            string status = null;
            for (int i = 0; i < 30 && status != "{\"d\":100}"; i++)
                status = SiteFixture.Text(m_site.Get("WebAdmin/AdminService.asmx/CheckGenerateStatus", m_cookies, "{}"));
            Assert.Equal("{\"d\":100}", status);

            // A domain's own page regenerates that domain's books the same way; its address book's
            // contacts and lists are kept.
            string[] before = ItemIds(FolderPage());
            Assert.Contains("CloseAndRebind", Post("WebAdmin/Domain/InsertContact.aspx?domain=web.example&fp=new+folder",
                "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Save&txtfullname=Gil+Moss&HiddenNameFirst=Gil&HiddenNameLast=Moss"));
            string contact = AddedId(before);
            const string dialog = "WebAdmin/Domain/InsertDistList.aspx?domain=web.example&fp=new+folder";
            string page = Post(dialog, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=" + WebUtility.UrlEncode("Insert,Gil Moss,," + contact));
            before = ItemIds(FolderPage());
            Assert.Contains("CloseAndRebind", Post(dialog, "cmdsave=Save&txtname=crew", page));
            string list = AddedId(before);
            Assert.Contains("domain = 'web.example'", SiteFixture.Text(m_site.Get("WebAdmin/Domain/Setting/GenerateLDAPDb.aspx?domain=web.example", m_cookies)));
            Assert.Equal("{\"d\":true}", SiteFixture.Text(m_site.Get("WebAdmin/AdminService.asmx/StartGenerateLDAPDBForDomain", m_cookies,
                "{\"generateDLAB\":true,\"generateGlobal\":true,\"generatePersonal\":false,\"domain\":\"web.example\"}")));
            status = null;
            for (int i = 0; i < 30 && status != "{\"d\":100}"; i++)
                status = SiteFixture.Text(m_site.Get("WebAdmin/AdminService.asmx/CheckGenerateStatus", m_cookies, "{}"));
            Assert.Equal("{\"d\":100}", status);
            string ldif = System.IO.File.ReadAllText(System.IO.Path.Combine(m_site.Service.Root, "LDAP", "addressbook.ldif"));
            string folder = ",ou=" + StoredFolder().Name + ",dc=web.example,dc=torlanor";
            Assert.Contains("dn: uid=" + contact + folder + "\nobjectClass: inetOrgPerson\nuid: " + contact + "\ncn: Gil Moss\n", ldif);
            Assert.Contains("dn: uid=" + list + folder + "\nobjectClass: groupOfNames\nuid: " + list + "\ncn: crew\nmember: uid=" + contact + folder + "\n", ldif);
        }
    }
}
