using System;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using TaldaTec.TorlaNor.Config;
using Xunit;

namespace Web.Tests
{
    /// <summary>
    /// WebAdmin's settings pages at system, domain, group policy and user level, with the lock and
    /// apply of their SettingInfo toolbars: a page is fetched and its form posted back as the
    /// browser does (the toolbar's checked buttons in its "checked" field), and the result read from
    /// the service over remoting, from a page or from mail delivered by SMTP.
    /// </summary>
    public class LevelSettingsTests : IClassFixture<SiteFixture>
    {
        private readonly SiteFixture m_site;
        private readonly CookieContainer m_cookies = new CookieContainer();

        public LevelSettingsTests(SiteFixture site)
        {
            m_site = site;
            m_site.SignIn("admin", SiteFixture.AdminPassword, m_cookies);
        }

        private string Get(string path)
        {
            return SiteFixture.Text(m_site.Get(path, m_cookies));
        }

        private string Post(string path, string fields)
        {
            return m_site.Post(path, fields, m_cookies);
        }

        /// <summary>The toolbar field of SettingInfo sinfoN: override (inherit off), lock, visible.</summary>
        private static string Toolbar(int n, bool overriding, bool locked)
        {
            return string.Format("&sinfo{0}%24stool1%24checked={1}%2C{2}%2C1%2C0%2C0%2C0%2C0", n, overriding ? 1 : 0, locked ? 1 : 0);
        }

        [Fact]
        public void DomainQuotaLockedIsInheritedByItsUserWhoCannotChangeIt()
        {
            string page = "WebAdmin/Domain/Setting/QuotaLimits.aspx?domain=web.example";
            const string save = "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1";
            Assert.Contains("ShowError(\"Updated.\")", Post(page, save + "&txtmboxsize=51200" + Toolbar(1, true, true)));

            TorlaNorSettingFieldMaximumLimitInt quota = m_site.Service.ConfigMgr.GetUser(SiteFixture.MailUser).Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota");
            Assert.Equal(51200, quota.EffectiveValue);
            Assert.True(quota.Locked);
            Assert.Throws<InvalidOperationException>(() => quota.OverridingOrInheriting = true);

            CookieContainer alice = new CookieContainer();
            m_site.SignIn(SiteFixture.MailUser, SiteFixture.MailPassword, alice);
            Assert.Contains("<nobr>50 MB</nobr>", SiteFixture.Text(m_site.Get("WebMail/Default.aspx", alice)));
        }

        [Fact]
        public void SystemQuotaDefaultIsInheritedByADomain()
        {
            const string save = "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1&txtmboxsize=";
            Assert.Contains("ShowError(\"Updated\")", Post("WebAdmin/Setting/QuotaLimits.aspx", save + "40960"));
            try
            {
                m_site.Service.ConfigMgr.AddDomain(new TorlaNorDomainXML("quota.test"));
                Assert.Equal(40960, m_site.Service.ConfigMgr.GetDomain("quota.test").Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota").EffectiveValue);
            }
            finally
            {
                // The class's other mail users and domains take no system quota.
                Post("WebAdmin/Setting/QuotaLimits.aspx", save + "0");
            }
        }

        [Fact]
        public void DomainMessageTrackingChosenOnTheFirstVisitIsSavedAndKept()
        {
            string page = "WebAdmin/Domain/Setting/MsgTracking.aspx?domain=web.example";
            Assert.Contains("ShowError(\"Updated\")", Post(page, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1&chken_hiddeninp=checked&select_style=opt3&txtfolder=Tracked"
                + Toolbar(1, true, false) + Toolbar(7, true, false) + Toolbar(8, true, false)));
            TorlaNorSettingsDomainLevel settings = m_site.Service.ConfigMgr.GetDomain("web.example").Settings;
            Assert.True(settings.GetSettingField<bool>("Msg Tracking Enabled").EffectiveValue);
            Assert.Equal(2, settings.GetSettingField<byte>("Msg Tracking Style").EffectiveValue);
            Assert.Equal("Tracked", settings.GetSettingField<string>("Msg Tracking Custom Folder").EffectiveValue);
            Assert.Contains("id=\"opt3\" type=\"radio\" name=\"select_style\" value=\"opt3\" checked=\"checked\"", Get(page));
        }

        [Fact]
        public void GroupPolicyQuotaIsSavedAtItsLevel()
        {
            AddUser("mail.test", "dora", "doras");
            Assert.Contains("CloseAndRebind", Post("WebAdmin/Group/InsertGroupPolicy.aspx?domain=mail.test", "cmdsave=Save&txtgpname=staff&txtdesc=Staff&cbgp="));
            Assert.Contains("ShowError(\"Updated\")", Post("WebAdmin/Group/Setting/QuotaLimits.aspx?domain=mail.test&gpName=staff",
                "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1&txtmboxsize=2048" + Toolbar(1, true, false)));
            TorlaNorSettingFieldMaximumLimitInt quota = m_site.Service.ConfigMgr.GetDomain("mail.test").GetGroupPolicy("staff").Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota");
            Assert.Equal(2048, quota.EffectiveValue);
            Assert.Equal(0, m_site.Service.ConfigMgr.GetDomain("mail.test").Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota").EffectiveValue);
        }

        [Fact]
        public void GroupPolicyTrackingStyleChosenAsItsOverrideIsTurnedOnIsSaved()
        {
            Post("WebAdmin/Group/InsertGroupPolicy.aspx?domain=web.example", "cmdsave=Save&txtgpname=trackers&txtdesc=Trackers&cbgp=");
            // The style radios were disabled when the page was made (style inherited): the browser posts the group's choice.
            Assert.Contains("ShowError(\"Updated\")", Post("WebAdmin/Group/Setting/MsgTracking.aspx?domain=web.example&gpName=trackers",
                "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1&select_style=opt3" + Toolbar(7, true, false)));
            Assert.Equal(2, m_site.Service.ConfigMgr.GetDomain("web.example").GetGroupPolicy("trackers").Settings.GetSettingField<byte>("Msg Tracking Style").EffectiveValue);
        }

        [Fact]
        public void GroupPolicyCustomTrackingFolderIsSavedAndKept()
        {
            Post("WebAdmin/Group/InsertGroupPolicy.aspx?domain=web.example", "cmdsave=Save&txtgpname=folders&txtdesc=Folders&cbgp=");
            string page = "WebAdmin/Group/Setting/MsgTracking.aspx?domain=web.example&gpName=folders";
            Assert.Contains("ShowError(\"Updated\")", Post(page, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1&select_style=opt3&txtfolder=Group+Tracked"
                + Toolbar(7, true, false) + Toolbar(8, true, false)));
            Assert.Contains("value=\"Group Tracked\"", Get(page));
        }

        [Fact]
        public void SystemTrackingStyleIsOneChoiceOfItsRadiosSavedAndKept()
        {
            string page = "WebAdmin/Setting/MsgTracking.aspx";
            Assert.Contains("ShowError(\"Updated\")", Post(page, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1&select_style=opt3&txtfolder=System+Tracked"));
            Assert.Equal(2, m_site.Service.ConfigMgr.Settings.GetSettingField<byte>("Msg Tracking Style").EffectiveValue);
            Assert.Contains("id=\"opt3\" type=\"radio\" name=\"select_style\" value=\"opt3\" checked=\"checked\"", Get(page));
        }

        /// <summary>A mail user of a domain of its own (the pages take top-level domains of 2 to 4 letters).</summary>
        private void AddUser(string domainName, string account, string password)
        {
            if (m_site.Service.ConfigMgr.GetDomain(domainName) == null)
                m_site.Service.ConfigMgr.AddDomain(new TorlaNorDomainXML(domainName));
            TorlaNorDomainXML domain = (TorlaNorDomainXML)m_site.Service.ConfigMgr.GetDomain(domainName);
            TorlaNorUser user = new TorlaNorUser(account);
            user.Password = password;
            domain.AddUser(user);
            domain.Save();
        }

        private const string Forwarding = "WebAdmin/User/Setting/Forwarding.aspx?domain=web.example&accName=alice";

        [Fact]
        public void UserForwardingAndDomainAutoreplyAnswerAMailSentBySmtp()
        {
            AddUser("mail.test", "bob", "bobs");
            const string save = "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1";
            Assert.Contains("ShowError(\"Updated\")", Post(Forwarding, save + "&chkforward=on&chkforward_hiddeninp=checked&txtforward=bob%40mail.test&chkleavecopy=on&chkleavecopy_hiddeninp=checked"));
            Assert.Contains("ShowError(\"Updated\")", Post("WebAdmin/Domain/Setting/Autoreply.aspx?domain=web.example", save + Toolbar(1, true, false) + Toolbar(3, true, false)
                + Toolbar(4, true, false) + Toolbar(7, true, false) + "&RadioAutoReply=1&RadioAutoReplyFreq=0&txtsubject=Alice+is+away&RadEditor1=back+soon"));

            using (System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient("127.0.0.1", m_site.Service.SmtpPort))
                client.Send("bob@mail.test", SiteFixture.MailUser, "Are you there", "hello alice");
            CookieContainer bob = new CookieContainer();
            m_site.SignIn("bob@mail.test", "bobs", bob);
            string grid = null;
            Assert.True(Service.Tests.ServiceFixture.WaitFor(() => (grid = SiteFixture.Text(m_site.Get("WebMail/Default.aspx", bob))).Contains("Alice is away") && grid.Contains("Are you there"), 30), grid);
        }

        [Fact]
        public void MessageRuleBuiltThroughTheDialogsFilesADeliveredMail()
        {
            AddUser("mail.test", "carl", "carls");
            m_site.Service.ConfigMgr.GetUser("carl@mail.test").AddFolder<TorlaNorMailBase>("Invoices");
            string rules = "WebAdmin/User/Setting/MsgRule.aspx?domain=mail.test&accName=carl";
            string insert = "WebAdmin/User/Setting/InsertMsgRule.aspx?domain=mail.test&accName=carl";
            string list = Get(rules), dialog = Get(insert);
            // The rule dialog's condition 4 (subject) and action 3 (move to folder), each set in its own dialog (type 3: user).
            Assert.Contains("CloseWindow(4)", Post("WebAdmin/Control/Message%20Rule/MsgRuleConditionSubject.aspx?type=3", "cmdsave=OK&txt=Invoice"));
            Assert.Contains("CloseWindow(3)", Post("WebAdmin/Control/Message%20Rule/MsgRuleActionMoveToFolder.aspx?type=3", "cmdsave=OK&txtuser=carl%40mail.test&txtfolder=Invoices"));
            Assert.Contains("CloseAndRebind()", m_site.Post(insert, "cmdsave=OK&txtname=Invoices&chkenabled=on&cbpred=OR&cbpred%24value=OR&selectedcon=4&selectedact=3", m_cookies, dialog));
            list = m_site.Post(rules, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=ReloadList", m_cookies, list);
            Assert.Contains("ShowError(\"Updated\")", m_site.Post(rules, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1&lst1%24i0%24chkenabled=on", m_cookies, list));

            using (System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient("127.0.0.1", m_site.Service.SmtpPort))
                client.Send("someone@remote.test", "carl@mail.test", "Invoice 42", "please pay");
            TorlaNorUser carl = m_site.Service.ConfigMgr.GetUser("carl@mail.test");
            Assert.True(Service.Tests.ServiceFixture.WaitFor(() => carl.GetFolder<TorlaNorMailBase>("Invoices").ItemsCount == 1, 30));
            Assert.Equal(0, carl.GetFolder<TorlaNorMailBase>("Inbox").ItemsCount);
        }

        [Fact]
        public void ForwardingToAnInvalidAddressShowsThePageMessage()
        {
            string page = Post(Forwarding, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1&chkforward=on&chkforward_hiddeninp=checked&txtforward=not+an+address");
            Assert.Contains("Email address invalid.", page);
            Assert.DoesNotContain("ShowError(\"Updated\")", page);
        }

        [Fact]
        public void SystemWhitelistEntryIsAddedThroughItsDialogAndSaved()
        {
            string page = Get("WebAdmin/Setting/Whitelist.aspx");
            Assert.Contains("CloseAndRebind('navigateToInserted')", Post("WebAdmin/Setting/InsertWhitelist.aspx", "cmdsave=Save&txt=friend%40good.test"));
            Assert.Contains("ShowError(\"Updated\")", m_site.Post("WebAdmin/Setting/Whitelist.aspx", "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1", m_cookies, page));
            Assert.Contains("friend@good.test", m_site.Service.ConfigMgr.Settings.GetSettingField<System.Collections.Generic.List<string>, TorlaNorSettingFieldStringList>("Whitelist System").EffectiveValue);
        }
    }
}
