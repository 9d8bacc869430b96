using System.Collections.Generic;
using System.Net;
using TaldaTec.TorlaNor.Config;
using Xunit;

namespace Web.Tests
{
    /// <summary>
    /// WebAdmin's server setting pages that keep a list or a choice: a page's form (and its dialog's)
    /// is posted back as the browser does and the saved setting read from the service over remoting.
    /// </summary>
    public class SettingsListsTests : IClassFixture<SiteFixture>
    {
        private const string Ajax = "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=";
        private readonly SiteFixture m_site;
        private readonly CookieContainer m_cookies = new CookieContainer();

        public SettingsListsTests(SiteFixture site)
        {
            m_site = site;
            m_site.SignIn("admin", SiteFixture.AdminPassword, m_cookies);
        }

        private string Get(string path)
        {
            return SiteFixture.Text(m_site.Get(path, m_cookies));
        }

        private string Post(string path, string fields, string page = null)
        {
            return m_site.Post(path, fields, m_cookies, page);
        }

        [Fact]
        public void DomainWhitelistEntryIsAddedThroughTheDialogAndSaved()
        {
            string path = "WebAdmin/Domain/Setting/Whitelist.aspx?domain=web.example";
            string page = Get(path);
            Assert.Contains("CloseAndRebind('navigateToInserted')", Post("WebAdmin/Setting/InsertWhitelist.aspx?domain=web.example", "cmdsave=Save&txt=partner%40good.test"));
            Assert.Contains("ShowError(\"Updated\")", Post(path, Ajax + "SaveCurrent1", page));
            TorlaNorDomainXML domain = (TorlaNorDomainXML)m_site.Service.ConfigMgr.GetDomain("web.example");
            Assert.Contains("partner@good.test", domain.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Whitelist Domain").EffectiveValue);
        }

        [Fact]
        public void PermissionSavesTheChosenOptionsAndCheckBoxes()
        {
            Assert.Contains("ShowError(\"Updated\")", Post("WebAdmin/Setting/Permission.aspx",
                Ajax + "SaveCurrent1&RadioSendingOption=1&chks1_hiddeninp=checked&RadioReceivingOption=2&chkr1_hiddeninp="));
            TorlaNorSettings settings = m_site.Service.ConfigMgr.Settings;
            Assert.Equal((byte)(1 | 4), settings.GetSettingField<byte>("Permission Sending").EffectiveValue);
            Assert.Equal((byte)2, settings.GetSettingField<byte>("Permission Receiving").EffectiveValue);
            // A domain's lists are enabled once it overrides the system's setting (its first save).
            string domain = "WebAdmin/Domain/Setting/Permission.aspx?domain=web.example", overriding = "&sinfo11%24stool1%24checked=1%2C0%2C1%2C0%2C0%2C0%2C0";
            Post(domain, Ajax + "SaveCurrent1&RadioSendingOption=2&chks1_hiddeninp=" + overriding, Post(domain, Ajax + "SaveCurrent1" + overriding));
            Assert.Equal((byte)2, m_site.Service.ConfigMgr.GetDomain("web.example").Settings.GetSettingField<byte>("Permission Sending").EffectiveValue);
        }

        [Fact]
        public void Pop3DownloadAccountIsAddedAsTheBrowserPostsTheDialog()
        {
            const string user = "?domain=web.example&accName=alice";
            Get("WebAdmin/User/Setting/POP3Download.aspx" + user); // the list the dialog adds to
            // The dialog's own hidden fields (its __EVENTVALIDATION) and checked delete option, and what a user types.
            Assert.Contains("CloseAndRebind('navigateToInserted')", Post("WebAdmin/User/Setting/InsertPOP3.aspx" + user,
                "cmdsave=Save&chk1=on&txtusername=remote&txtpwd=pw&txtserver=pop.remote.test&txtport=110&DropDownIgnoreCertError=No"));
        }

        [Fact]
        public void AliasAddedInTheDomainAliasingEditDialogIsSaved()
        {
            string path = "WebAdmin/Setting/SMTPDomainAliasing.aspx", insert = "WebAdmin/Setting/InsertSMTPDomainAliasing.aspx";
            string edit = "WebAdmin/Setting/EditSMTPDomainAliasing.aspx?domain=aliased.example";
            string page = Get(path);
            Assert.Contains("CloseAndRebind", Post(insert, Ajax + "Save&txtdmname=aliased.example", Post(insert, Ajax + "first.example")));
            // The alias box's Enter sends the alias as the AJAX request's argument.
            Assert.Contains("CloseAndRebind()", Post(edit, "cmdsave=OK&txtdmname=aliased.example", Post(edit, Ajax + "second.example")));
            page = Post(path, Ajax + "RebindAndNavigate", page);
            Assert.Contains("ShowError(\"Updated\")", Post(path, Ajax + "SaveCurrent1", page));
            TorlaNorSettingField<Dictionary<string, object>> rule = m_site.Service.ConfigMgr.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("SMTP Domain Aliasing").EffectiveValue
                .Find(r => ((TorlaNorSettingField<string>)r.EffectiveValue["SMTP Domain Aliasing Rule Domain"]).EffectiveValue == "aliased.example");
            Assert.Equal(new List<string> { "first.example", "second.example" }, ((TorlaNorSettingField<List<string>>)rule.EffectiveValue["SMTP Domain Aliasing Rule Aliases"]).EffectiveValue);
        }
    }
}
