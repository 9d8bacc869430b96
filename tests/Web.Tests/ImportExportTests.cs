using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using TaldaTec.TorlaNor.Config;
using Xunit;

namespace Web.Tests
{
    /// <summary>
    /// The CSV and vCard imports and exports of WebAdmin and WebMail through the served pages: the
    /// file is uploaded as the browser posts a file input (multipart form with the page's hidden
    /// fields), each step follows the page the previous one leads to, and the export's download link
    /// is fetched and read back.
    /// </summary>
    public class ImportExportTests : IClassFixture<SiteFixture>
    {
        private readonly SiteFixture m_site;

        public ImportExportTests(SiteFixture site)
        {
            m_site = site;
        }

        private string Get(string path, CookieContainer cookies)
        {
            return SiteFixture.Text(m_site.Get(path, cookies));
        }

        /// <summary>The Location of a redirect, relative to the folder of path.</summary>
        private static string Next(string path, HttpWebResponse response)
        {
            using (response)
            {
                if (response.StatusCode != HttpStatusCode.Found)
                    Assert.Fail(path + " answered " + response.StatusCode + ":\n" + SiteFixture.Text(response));
                return new Uri(new Uri("http://h/" + path), response.Headers["Location"]).PathAndQuery.Substring(1);
            }
        }

        /// <summary>The file behind the page's download link (a link relative to the page's folder).</summary>
        private string Download(string path, string page, CookieContainer cookies)
        {
            string link = WebUtility.HtmlDecode(Regex.Match(page, "<a href=\"([^\"]*)\"").Groups[1].Value);
            return Get(new Uri(new Uri("http://h/" + path), link).PathAndQuery.Substring(1), cookies);
        }

        [Fact]
        public void AdminImportsUsersFromCsvWithABadRowReportedAndExportsThem()
        {
            CookieContainer cookies = new CookieContainer();
            m_site.SignIn("admin", SiteFixture.AdminPassword, cookies);
            string csv = "Account,Password,First Name,Last Name,Mobile Phone\r\n" +
                         "carol,pw1,Carol,Jones,555-0101\r\n" +
                         "dave,pw2,,Smith,\r\n" +
                         "erin,pw3,Erin,Brown,\r\n";
            string step1 = Next("WebAdmin/ImportUser.aspx?domain=web.example",
                m_site.Upload("WebAdmin/ImportUser.aspx?domain=web.example", "cmdimport=OK", "RadUpload1", "users.csv", Encoding.UTF8.GetBytes(csv), cookies));
            Assert.Equal("WebAdmin/ImportUser1.aspx?domain=web.example", step1);
            string mapping = Get(step1, cookies);
            string step2 = Next(step1, m_site.PostResponse(step1, "cmdfinish=Finish", cookies, mapping));
            Assert.Equal("WebAdmin/ImportUserStatus.aspx?domain=web.example", step2);
            string status = Get(step2, cookies);
            string query = WebUtility.HtmlDecode(Regex.Match(status, "id=\"qry\"[^>]*value=\"([^\"]*)\"").Groups[1].Value);
            Assert.Equal("?it=3&ital=2&ithaf=0&iter=1", query);
            string report = Get("WebAdmin/ImportUserReport.aspx" + query, cookies);
            Assert.Contains("Imp user empty first name.", report);

            TorlaNorDomainXML domain = (TorlaNorDomainXML)m_site.Service.ConfigMgr.GetDomain("web.example");
            Assert.Equal("555-0101", domain.GetUser("carol").PersonalInfo.Mobile);
            Assert.Null(domain.GetUser("dave"));

            string export = Get("WebAdmin/ExportUser.aspx?domain=web.example", cookies);
            string[] lines = Download("WebAdmin/ExportUser.aspx", export, cookies).Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            Assert.StartsWith("Account,Password,First Name", lines[0]);
            Assert.Contains(lines, l => l.StartsWith("\"carol\",,\"Carol\",,\"Jones\""));
            Assert.Contains(lines, l => l.StartsWith("\"erin\","));
        }

        [Fact]
        public void AdminImportsContactsIntoADomainAddressBookWithABadRowReportedAndExportsThem()
        {
            CookieContainer cookies = new CookieContainer();
            m_site.SignIn("admin", SiteFixture.AdminPassword, cookies);
            // Folder, e-mail, job title, company, department, name, phone, city, fax; the second row's e-mail is no address.
            string csv = ",hank@partner.example,Buyer,Acme,Sales,Hank Hill,555-0505,Arlen,555-0506\r\n" +
                         ",not-an-address,,,,Ivy Bad,,,\r\n";
            const string import = "WebAdmin/Domain/ContactImport.aspx?domain=web.example&fp=Partners";
            string status = Next(import, m_site.Upload(import, "cmdnext=Next", "RadUpload1", "partners.csv", Encoding.UTF8.GetBytes(csv), cookies));
            Assert.Equal("WebAdmin/Domain/ContactImportStatus.aspx?domain=web.example&fp=Partners", status);
            string query = WebUtility.HtmlDecode(Regex.Match(Get(status, cookies), "id=\"qry\"[^>]*value=\"([^\"]*)\"").Groups[1].Value);
            Assert.Equal("tu=2&td=0&tiu=1&tid=0&eiu=1&eid=0&e=", query);
            Assert.Contains("<td>not-an-address</td><td>2</td>", Get("WebAdmin/Domain/ContactImportReport.aspx?" + query, cookies));

            ITorlaNorFolder folder = m_site.Service.ConfigMgr.GetDomain("web.example").GetFolder<TorlaNorContactBase>("Partners");
            TorlaNorContact hank = (TorlaNorContact)Assert.Single(folder.GetItemSummary(0, folder.ItemsCount));
            Assert.Equal("Acme", hank.BusinessInfo.Company);

            const string export = "WebAdmin/ExportDLABContact.aspx?type=0&domain=web.example&fp=Partners";
            Assert.Equal(",hank@partner.example,Buyer,Acme,Sales,Hank Hill,555-0505,Arlen,555-0506",
                Download(export, Get(export, cookies), cookies).TrimEnd());
            const string book = "WebAdmin/ExportAddress.aspx?Type=cont&domain=web.example&fp=Partners";
            string opened = m_site.Post(book, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Export", cookies);
            string file = Regex.Match(opened, "OpenContactFile\\('([^']*)'\\)").Groups[1].Value;
            Assert.Contains("hank@partner.example", Get("WebAdmin/ExportHandler.ashx?folder=" + file, cookies));
        }

        [Fact]
        public void MailUserImportsContactsFromCsvAndVCardAndExportsThemAsCsvAndVCard()
        {
            CookieContainer cookies = new CookieContainer();
            m_site.SignIn(SiteFixture.MailUser, SiteFixture.MailPassword, cookies);
            Get("WebMail/Contact.aspx", cookies);
            string step1 = Next("WebMail/ContactImport.aspx", m_site.Upload("WebMail/ContactImport.aspx", "cmdnext=OK", "RadUpload1", "c.csv",
                Encoding.UTF8.GetBytes("Name,E-mail Address,Mobile Phone\r\nFrank Csv,frank@csv.example,555-0303\r\n"), cookies));
            Assert.Equal("WebMail/ContactImport1.aspx", step1);
            string step2 = Next(step1, m_site.PostResponse(step1, "cmdfinish=Finish", cookies));
            Assert.Contains("id=\"qry\" type=\"hidden\" value=\"1\"", Get(step2, cookies));
            string vcf = Next("WebMail/ContactImport.aspx", m_site.Upload("WebMail/ContactImport.aspx", "cmdnext=OK", "RadUpload1", "g.vcf",
                Encoding.UTF8.GetBytes("BEGIN:VCARD\r\nVERSION:3.0\r\nN:Vee;Grace;;;\r\nFN:Grace Vee\r\nEMAIL;TYPE=INTERNET:grace@vcf.example\r\nTEL;TYPE=HOME,VOICE:555-0404\r\nEND:VCARD\r\n"), cookies));
            Assert.Equal("WebMail/ContactImportStatus.aspx?t=vcf", vcf);
            Assert.Contains("id=\"qry\" type=\"hidden\" value=\"1\"", Get(vcf, cookies));

            string csv = Download("WebMail/ExportContact.aspx", Get("WebMail/ExportContact.aspx?t=0", cookies), cookies);
            Assert.Contains("\"Frank\",,\"Csv\"", csv);
            Assert.Contains("\"frank@csv.example\"", csv);
            Assert.Contains("\"grace@vcf.example\"", csv);
            Assert.Contains("\"555-0404\"", csv);

            string contacts = Get("WebMail/Contact.aspx", cookies);
            string item = Regex.Match(contacts, "mainToolBar_i(\\d+)\"[^>]*><a [^>]*><span class=\"rText\">Export torla nor<").Groups[1].Value;
            string file = Regex.Match(m_site.Post("WebMail/Contact.aspx", "__EVENTTARGET=ctl00%24cphContent%24mainToolBar&__EVENTARGUMENT=" + item, cookies, contacts),
                "OpenContactFile\\('([^']*)'\\)").Groups[1].Value;
            Assert.Contains(",Frank Csv,frank@csv.example,", Get("WebMail/ExportContact.ashx?folder=" + file, cookies));
            string exported = m_site.Post("WebMail/Contact.aspx",
                "__EVENTTARGET=ctl00%24cphContent%24RadAjaxManager1&__EVENTARGUMENT=Export+to+VCARD&ctl00%24cphContent%24RadGrid1%24selected=0%2C1", cookies, contacts);
            Match files = Regex.Match(exported, "OpenMultipleFile\\('([^']*)', 2\\)");
            Assert.True(files.Success);
            string frank = Get("WebAdmin/ExportHandler.ashx?vcf=1&idx=0&folder=" + files.Groups[1].Value, cookies);
            Assert.Contains("\nN:Csv;Frank;;;\nFN:Frank Csv\nEMAIL;PREF;INTERNET:frank@csv.example\n", frank);
            Assert.Contains("\nTEL;CELL;VOICE:555-0303\n", frank);
            // The vCard import stored no address: the export goes on without one.
            string grace = Get("WebAdmin/ExportHandler.ashx?vcf=1&idx=1&folder=" + files.Groups[1].Value, cookies);
            Assert.Contains("\nEMAIL;PREF;INTERNET:grace@vcf.example\n", grace);
            Assert.Contains("\nTEL;HOME;VOICE:555-0404\n", grace);
        }

        [Fact]
        public void MailUserExportsACompanyWithACommaEscapedInTheVCard()
        {
            CookieContainer cookies = new CookieContainer();
            string contacts;
            Assert.Contains("\nORG:Initech\\, Ltd.", SaveAndExportContact(cookies, "txtfullname=Lee+Vcf&txtcompany=Initech%2C+Ltd.", c => c?.BusinessInfo?.Company == "Initech, Ltd.", out contacts));
        }

        [Fact]
        public void MailUserExportsAChineseNoteAndStreetThatTheVCardImportReadsBack()
        {
            CookieContainer cookies = new CookieContainer();
            string contacts;
            byte[] vcf = Encoding.UTF8.GetBytes(SaveAndExportContact(cookies, "txtfullname=Wu+Note&txtnotes=" + Uri.EscapeDataString("中文") + "&txtstreet=" + Uri.EscapeDataString("长街"),
                c => c?.PersonalInfo?.Notes == "中文", out contacts));
            Get(Next("WebMail/ContactImport.aspx", m_site.Upload("WebMail/ContactImport.aspx", "cmdnext=OK", "RadUpload1", "wu.vcf", vcf, cookies)), cookies);
            // The imported contact is the one the list did not hold.
            ITorlaNorFolder book = m_site.Service.ConfigMgr.GetUser(SiteFixture.MailUser).GetFolder<TorlaNorContactBase>("Personal Address Book");
            string uid = book.GetItemSummary(0, book.ItemsCount).Find(i => !contacts.Contains("keys:{\"ID\":\"" + i.UID + "\"")).UID;
            TorlaNorContact wu = (TorlaNorContact)book.GetItem(uid);
            book.DeleteItem(uid);
            Assert.Equal("中文", wu.PersonalInfo.Notes);
            Assert.Equal("长街", wu.HomeInfo.Address.Street);
        }

        /// <summary>
        /// The mail user saves a contact from the given form fields and exports it with the contact
        /// list's Export to VCARD; the contact is deleted and its vCard returned. contacts is the
        /// list's page that held it.
        /// </summary>
        private string SaveAndExportContact(CookieContainer cookies, string fields, Func<TorlaNorContact, bool> isTheContact, out string contacts)
        {
            m_site.SignIn(SiteFixture.MailUser, SiteFixture.MailPassword, cookies);
            Get("WebMail/Contact.aspx", cookies);
            m_site.Post("WebMail/ContactItem.aspx", "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Save&" + fields, cookies);
            contacts = Get("WebMail/Contact.aspx", cookies);
            MatchCollection ids = Regex.Matches(contacts, "keys:\\{\"ID\":\"([^\"]*)\"");
            ITorlaNorFolder book = m_site.Service.ConfigMgr.GetUser(SiteFixture.MailUser).GetFolder<TorlaNorContactBase>("Personal Address Book");
            int row = 0;
            while (!isTheContact(book.GetItem(ids[row].Groups[1].Value) as TorlaNorContact)) row++;
            string exported = m_site.Post("WebMail/Contact.aspx",
                "__EVENTTARGET=ctl00%24cphContent%24RadAjaxManager1&__EVENTARGUMENT=Export+to+VCARD&ctl00%24cphContent%24RadGrid1%24selected=" + row, cookies, contacts);
            string folder = Regex.Match(exported, "OpenMultipleFile\\('([^']*)', 1\\)").Groups[1].Value;
            book.DeleteItem(ids[row].Groups[1].Value);
            return Get("WebAdmin/ExportHandler.ashx?vcf=1&idx=0&folder=" + folder, cookies);
        }

        [Fact]
        public void AdminImportsAVCardIntoADomainAddressBookWithItsCompany()
        {
            CookieContainer cookies = new CookieContainer();
            m_site.SignIn("admin", SiteFixture.AdminPassword, cookies);
            m_site.Service.ConfigMgr.GetDomain("web.example").AddFolder<TorlaNorContactBase>("Vendors");
            const string import = "WebAdmin/Domain/ContactImport.aspx?domain=web.example&fp=Vendors";
            byte[] vcf = Encoding.UTF8.GetBytes("BEGIN:VCARD\r\nVERSION:3.0\r\nN:Ode;Olga;;;\r\nFN:Olga Ode\r\nORG:Globex\r\nEMAIL;TYPE=INTERNET:olga@globex.example\r\nEND:VCARD\r\n");
            string status = Next(import, m_site.Upload(import, "cmdnext=Next", "RadUpload1", "olga.vcf", vcf, cookies));
            Assert.Equal("WebAdmin/Domain/ContactImportStatus.aspx?domain=web.example&fp=Vendors&t=vcf", status);
            Get(status, cookies);
            ITorlaNorFolder folder = m_site.Service.ConfigMgr.GetDomain("web.example").GetFolder<TorlaNorContactBase>("Vendors");
            Assert.Equal("Globex", ((TorlaNorContact)Assert.Single(folder.GetItemSummary(0, folder.ItemsCount))).BusinessInfo.Company);
        }

        [Fact]
        public void MailUserExportsACompanyWithACommaAsOneThunderbirdColumn()
        {
            CookieContainer cookies = new CookieContainer();
            m_site.SignIn(SiteFixture.MailUser, SiteFixture.MailPassword, cookies);
            Get("WebMail/Contact.aspx", cookies);
            Assert.Contains("CloseAndRebind()", m_site.Post("WebMail/ContactItem.aspx",
                "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Save&txtfullname=Kim+Comma&txtcompany=Acme%2C+Inc.&txtphoneoffice=555-0707", cookies));
            // Thunderbird's layout (t=3): every value is a quoted field.
            string csv = Download("WebMail/ExportContact.aspx", Get("WebMail/ExportContact.aspx?t=3", cookies), cookies);
            string row = Array.Find(csv.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None), l => l.Contains("555-0707"));
            Assert.Contains("\"555-0707\"", row);
            Assert.Contains(",\"Acme, Inc.\",", row);
            ITorlaNorFolder book = m_site.Service.ConfigMgr.GetUser(SiteFixture.MailUser).GetFolder<TorlaNorContactBase>("Personal Address Book");
            foreach (ITorlaNorFolderItem contact in book.GetItemSummary(0, book.ItemsCount))
                if (contact is TorlaNorContact && ((TorlaNorContact)contact).BusinessInfo != null && ((TorlaNorContact)contact).BusinessInfo.Phone == "555-0707")
                    book.DeleteItem(contact.UID);
        }
    }
}
