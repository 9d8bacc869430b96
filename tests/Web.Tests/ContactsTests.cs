using System;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using TaldaTec.TorlaNor.Config;
using Xunit;

namespace Web.Tests
{
    /// <summary>
    /// WebMail's contact and own-settings jobs, and Compose's contact window, as the mail user through the
    /// served pages: each form is posted back from the page the previous step returned, with its hidden
    /// fields, as the browser does.
    /// </summary>
    public class ContactsTests : IClassFixture<SiteFixture>
    {
        private const string Contacts = "WebMail/Contact.aspx";
        private const string ContactsCommand = "__EVENTTARGET=ctl00%24cphContent%24RadAjaxManager1&__EVENTARGUMENT=";
        private readonly SiteFixture m_site;
        private readonly CookieContainer m_cookies = new CookieContainer();

        public ContactsTests(SiteFixture site)
        {
            m_site = site;
            m_site.SignIn(SiteFixture.MailUser, SiteFixture.MailPassword, m_cookies);
        }

        private string Get(string path)
        {
            return SiteFixture.Text(m_site.Get(path, m_cookies));
        }

        /// <summary>Posts the form of this page (as last returned) back with these fields filled in.</summary>
        private string Post(string page, string path, string fields)
        {
            return m_site.Post(path, fields, m_cookies, page);
        }

        private static string[] ContactIds(string list)
        {
            MatchCollection keys = Regex.Matches(list, "keys:\\{\"ID\":\"([^\"]*)\"");
            string[] ids = new string[keys.Count];
            for (int i = 0; i < ids.Length; i++) ids[i] = keys[i].Groups[1].Value;
            return ids;
        }

        private TorlaNorContact StoredContact(string id)
        {
            TorlaNorUser alice = m_site.Service.ConfigMgr.GetDomain("web.example").GetUser("alice");
            return alice.GetFolder<TorlaNorContactBase>("Personal Address Book").GetItem(id) as TorlaNorContact;
        }

        [Fact]
        public void MailUserAddsEditsFindsAndDeletesAContact()
        {
            // The contacts page picks the address book the contact window saves into.
            Get(Contacts);
            string item = Get("WebMail/ContactItem.aspx");
            Assert.Contains("DisplayError(\"Name is not set\")",
                Post(item, "WebMail/ContactItem.aspx", "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Save&txtfullname="));

            item = Post(Get("WebMail/ContactItem.aspx"), "WebMail/ContactItem.aspx", "__EVENTTARGET=RadGrid1%24cmd%24insertlink");
            item = Post(item, "WebMail/ContactItem.aspx", "RadGrid1%24ins%24txtemail=carol%40friends.org&RadGrid1%24ins%24cmdsavem=Ok");
            Assert.Contains("carol@friends.org", item);
            Assert.Contains("CloseAndRebind()", Post(item, "WebMail/ContactItem.aspx",
                "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Save&txtfullname=Carol+Contact&txtphonehome=555-0101"));
            string id = Assert.Single(ContactIds(Get(Contacts)));
            Assert.Equal("555-0101", StoredContact(id).HomeInfo.Phone);
            Assert.Equal("carol@friends.org", Assert.Single(StoredContact(id).PersonalInfo.Emails));

            string edit = "WebMail/ContactItem.aspx?id=" + id;
            Assert.Contains("CloseAndRebind()", Post(Get(edit), edit,
                "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Save&txtfullname=Carol+Changed&txtphonehome=555-0202"));
            Assert.Equal("Carol Changed", StoredContact(id).PersonalInfo.Name.NameFull);
            Assert.Equal("555-0202", StoredContact(id).HomeInfo.Phone);

            string list = Get(Contacts);
            Assert.Equal(new[] { id }, ContactIds(Post(list, Contacts, ContactsCommand + "SearchContact&ctl00%24cphContent%24txtsearch=Changed")));
            Assert.Empty(ContactIds(Post(list, Contacts, ContactsCommand + "SearchContact&ctl00%24cphContent%24txtsearch=nobody")));

            Assert.Empty(ContactIds(Post(Get(Contacts), Contacts, ContactsCommand + "DeleteContact&ctl00%24cphContent%24RadGrid1%24selected=0")));
            Assert.Null(StoredContact(id));
        }

        [Fact]
        public void ContactWindowListsTheContactsOfTheAddressBookPickedInItsTree()
        {
            Get(Contacts);
            string item = Post(Get("WebMail/ContactItem.aspx"), "WebMail/ContactItem.aspx", "__EVENTTARGET=RadGrid1%24cmd%24insertlink");
            item = Post(item, "WebMail/ContactItem.aspx", "RadGrid1%24ins%24txtemail=dora%40friends.org&RadGrid1%24ins%24cmdsavem=Ok");
            Post(item, "WebMail/ContactItem.aspx", "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Save&txtfullname=Dora+Window");

            // The address book combo's tree: "My Contacts" expands to the user's address books; choosing one
            // (tvcb1_ClientNodeClicking) posts its value and category, and the grid lists its entries.
            const string window = "WebMail/ContactWindow.aspx";
            string page = Post(Get(window), window, "__EVENTTARGET=cb1%24i0%24tvcb1&__EVENTARGUMENT=expand%3A1");
            Match book = Regex.Match(page, "\\{value:\"(Personal Address Book)\",[^{]*\\{\\},items:\\[\\],x:\\{category:\"([^\"]*)\"");
            Assert.True(book.Success, page);
            Assert.Contains("dora@friends.org", Post(page, window, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=RebindGrid1&txtnodeval=" +
                Uri.EscapeDataString(book.Groups[1].Value) + "&txtnodecat=" + book.Groups[2].Value));

            Post(Get(Contacts), Contacts, ContactsCommand + "DeleteContact&ctl00%24cphContent%24RadGrid1%24selected=0");
        }

        [Fact]
        public void MailUserEditsADistributionList()
        {
            // A list saved by the New › Distribution list dialog: Team, with Ann and Bob (each also kept as a contact).
            Get(Contacts);
            const string insert = "WebMail/InsertDistList.aspx";
            string page = Post(Get(insert), insert, "txtname1=Ann&txtemail1=ann%40team.org&cmdsaveadd=Add");
            page = Post(page, insert, "txtname1=Bob&txtemail1=bob%40team.org&cmdsaveadd=Add");
            Post(page, insert, "txtname=Team&cmdsave=Save");

            // The contacts grid gives a list's row its image in the IsContact key; its edit page shows its members.
            Func<string> edit = () => "WebMail/EditDistList.aspx?id=" + Regex.Match(Get(Contacts), "keys:\\{\"ID\":\"([^\"]*)\",\"IsContact\":\"[^\"]+\"").Groups[1].Value;
            string path = edit();
            page = Get(path);
            Assert.Contains("value=\"Team\"", page);
            Assert.Contains("bob@team.org", page);

            // Cara is added, Bob (the second row) deleted, and the list saved: it is read back as saved.
            page = Post(page, path, "txtname1=Cara&txtemail1=cara%40team.org&cmdsaveadd=Add");
            page = Post(page, path, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Delete&RadGrid1%24selected=1");
            Assert.Contains("CloseAndRebind('navigateToInserted')", Post(page, path, "txtname=Team&cmdsave=Save"));
            page = Get(edit());
            Assert.Contains("ann@team.org", page);
            Assert.Contains("cara@team.org", page);
            Assert.DoesNotContain("bob@team.org", page);

            // The list and its three member contacts are deleted.
            Assert.Empty(ContactIds(Post(Get(Contacts), Contacts, ContactsCommand + "DeleteContact&ctl00%24cphContent%24RadGrid1%24selected=0%2C1%2C2%2C3")));
        }

        [Fact]
        public void MailUserChangesPersonalInfo()
        {
            const string page = "WebMail/Setting/PersonalInfo.aspx";
            Assert.Contains("ShowError(\"Updated\")", Post(Get(page), page,
                "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Save&txtimaddr=alice%40im.org&txtmobile=0123&txtphone=456&txtnotes=hello"));
            TorlaNorUser alice = m_site.Service.ConfigMgr.GetDomain("web.example").GetUser("alice");
            Assert.Equal("0123", alice.PersonalInfo.Mobile);
            Assert.Equal("hello", alice.PersonalInfo.Notes);

            const string business = "WebMail/Setting/BusinessInfo.aspx";
            Post(Get(business), business, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent&txtcompany=Acme&txtcity=Ipoh");
            alice = m_site.Service.ConfigMgr.GetDomain("web.example").GetUser("alice");
            Assert.Equal("Acme", alice.BusinessInfo.Company);
            Assert.Equal("Ipoh", alice.BusinessInfo.Address.City);
        }

        [Fact]
        public void MailUserSetsAnAutoreply()
        {
            // The status field is taken over from the domain (override toggle) and set to "on".
            const string page = "WebMail/Setting/Autoreply.aspx";
            Assert.Contains("ShowError(\"Updated\")", Post(Get(page), page,
                "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent&RadioAutoReply=1&sinfo1%24stool1%24checked=1%2C0%2C0"));
            TorlaNorUser alice = m_site.Service.ConfigMgr.GetDomain("web.example").GetUser("alice");
            Assert.Equal((byte)1, alice.Settings.GetSettingField<byte>("Autoreply Enabled").EffectiveValue);
        }
    }
}
