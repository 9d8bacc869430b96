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
            string list = FolderPage();
            Assert.Contains("Carol Jones", list);
            string id = ItemIds(list)[before.Length];

            string edit = "WebAdmin/Domain/EditContact.aspx?domain=web.example&fp=new+folder&id=" + id;
            Assert.Contains("CloseAndRebind", Post(edit, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Save&txtmobile=777&txtcompany=Acme"));
            TorlaNorContactBase carol = (TorlaNorContactBase)StoredFolder().GetItem(id);
            Assert.Equal("777", carol.PersonalInfo.Mobile);
            Assert.Equal("Acme", carol.BusinessInfo.Company);
            Assert.Equal(new[] { "carol@acme.com" }, carol.PersonalInfo.Emails);

            Assert.DoesNotContain(id, ItemIds(DeleteItem(id)));
            Assert.Null(StoredFolder().GetItem(id));
        }
    }
}
