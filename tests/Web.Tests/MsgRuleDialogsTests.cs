using System.Net;
using TaldaTec.TorlaNor.Config;
using Xunit;

namespace Web.Tests
{
    /// <summary>
    /// The message rule condition dialogs that have markup of their own: a condition set in its
    /// dialog (posted as the browser does) becomes part of the rule the rule editor saves.
    /// </summary>
    public class MsgRuleDialogsTests : IClassFixture<SiteFixture>
    {
        private readonly SiteFixture m_site;
        private readonly CookieContainer m_cookies = new CookieContainer();

        public MsgRuleDialogsTests(SiteFixture site)
        {
            m_site = site;
            m_site.SignIn("admin", SiteFixture.AdminPassword, m_cookies);
        }

        [Fact]
        public void FromAddressSetInItsDialogFilesTheSendersMail()
        {
            TorlaNorUser user = new TorlaNorUser("dora");
            user.Password = "doras";
            TorlaNorDomainXML domain = (TorlaNorDomainXML)m_site.Service.ConfigMgr.GetDomain("web.example");
            domain.AddUser(user);
            domain.Save();
            m_site.Service.ConfigMgr.GetUser("dora@web.example").AddFolder<TorlaNorMailBase>("Billing");
            string rules = "WebAdmin/User/Setting/MsgRule.aspx?domain=web.example&accName=dora";
            string insert = "WebAdmin/User/Setting/InsertMsgRule.aspx?domain=web.example&accName=dora";
            string list = SiteFixture.Text(m_site.Get(rules, m_cookies)), dialog = SiteFixture.Text(m_site.Get(insert, m_cookies));
            // Condition 0 (from address) in its dialog, action 3 (move to folder) in its own (type 3: user).
            Assert.Contains("CloseWindow(0)", m_site.Post("WebAdmin/Control/Message%20Rule/MsgRuleConditionFromAddr.aspx?type=3", "cmdsave=OK&txt=billing%40remote.test", m_cookies));
            Assert.Contains("CloseWindow(3)", m_site.Post("WebAdmin/Control/Message%20Rule/MsgRuleActionMoveToFolder.aspx?type=3", "cmdsave=OK&txtuser=dora%40web.example&txtfolder=Billing", m_cookies));
            Assert.Contains("CloseAndRebind()", m_site.Post(insert, "cmdsave=OK&txtname=Billing&chkenabled=on&cbpred=OR&cbpred%24value=OR&selectedcon=0&selectedact=3", m_cookies, dialog));
            list = m_site.Post(rules, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=ReloadList", m_cookies, list);
            Assert.Contains("ShowError(\"Updated\")", m_site.Post(rules, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1&lst1%24i0%24chkenabled=on", m_cookies, list));

            using (System.Net.Mail.SmtpClient client = new System.Net.Mail.SmtpClient("127.0.0.1", m_site.Service.SmtpPort))
                client.Send("billing@remote.test", "dora@web.example", "Your account", "see attached");
            TorlaNorUser dora = m_site.Service.ConfigMgr.GetUser("dora@web.example");
            Assert.True(Service.Tests.ServiceFixture.WaitFor(() => dora.GetFolder<TorlaNorMailBase>("Billing").ItemsCount == 1, 30));
        }

        [Fact]
        public void RuleEditedInWebAdminKeepsItsPredicate()
        {
            TorlaNorDomainXML domain = (TorlaNorDomainXML)m_site.Service.ConfigMgr.GetDomain("web.example");
            domain.AddUser(new TorlaNorUser("edna") { Password = "ednas" });
            domain.Save();
            string rules = "WebAdmin/User/Setting/MsgRule.aspx?domain=web.example&accName=edna";
            string insert = "WebAdmin/User/Setting/InsertMsgRule.aspx?domain=web.example&accName=edna";
            string edit = "WebAdmin/User/Setting/EditMsgRule.aspx?index=0&domain=web.example&accName=edna";
            string list = SiteFixture.Text(m_site.Get(rules, m_cookies)), dialog = SiteFixture.Text(m_site.Get(insert, m_cookies));
            const string rule = "cmdsave=OK&txtname=Either&chkenabled=on&cbpred=OR&cbpred%24value=OR&selectedcon=&selectedact=";
            Assert.Contains("CloseAndRebind()", m_site.Post(insert, rule, m_cookies, dialog));
            list = m_site.Post(rules, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=ReloadList", m_cookies, list);
            m_site.Post(rules, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1&lst1%24i0%24chkenabled=on", m_cookies, list);

            // The edit dialog shows the rule's predicate, and its Finish keeps it.
            dialog = SiteFixture.Text(m_site.Get(edit, m_cookies));
            Assert.Contains("id=\"cbpred_Input\" value=\"OR\"", dialog);
            Assert.Contains("CloseAndRebind()", m_site.Post(edit, rule, m_cookies, dialog));
            list = m_site.Post(rules, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=ReloadList", m_cookies, list);
            Assert.Contains("ShowError(\"Updated\")", m_site.Post(rules, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1&lst1%24i0%24chkenabled=on", m_cookies, list));
            Assert.Equal(TaldaTec.TorlaNor.MessageRules.MessageRulePredicate.OR, m_site.Service.ConfigMgr.GetUser("edna@web.example").Settings
                .GetSettingField<System.Collections.Generic.List<TaldaTec.TorlaNor.MessageRules.TorlaNorMessageRule>>("Message Rule User").EffectiveValue[0].Predicate);
        }

        [Fact]
        public void DateConditionDialogsOpenAndTakeARange()
        {
            Assert.Contains("CloseWindow(16)", m_site.Post("WebAdmin/Control/Message%20Rule/MsgRuleConditionRecvDate.aspx?type=3", "cmdsave=OK&RadDatePicker1=2019-05-01&RadDatePicker2=2019-05-31", m_cookies));
            Assert.Contains("CloseWindow(17)", m_site.Post("WebAdmin/Control/Message%20Rule/MsgRuleConditionSentDate.aspx?type=3", "cmdsave=OK&RadDatePicker1=2019-05-01&RadDatePicker2=2019-05-31", m_cookies));
        }
    }
}
