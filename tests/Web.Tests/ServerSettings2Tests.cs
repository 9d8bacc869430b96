using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Text.RegularExpressions;
using TaldaTec.TorlaNor.Config;
using Xunit;

namespace Web.Tests
{
    /// <summary>
    /// More of WebAdmin's server setting pages through the served site: SMTP relay rules, a form's
    /// check of a bad value, a quota below its box's minimum, schedules, server status, the IMAP port and certificates.
    /// </summary>
    public class ServerSettings2Tests : IClassFixture<SiteFixture>
    {
        private readonly SiteFixture m_site;
        private readonly CookieContainer m_cookies = new CookieContainer();

        public ServerSettings2Tests(SiteFixture site)
        {
            m_site = site;
            m_site.SignIn("admin", SiteFixture.AdminPassword, m_cookies);
        }

        private string Get(string path)
        {
            return SiteFixture.Text(m_site.Get(path, m_cookies));
        }

        private string Ajax(string path, string page, string argument)
        {
            return m_site.Post(path, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=" + argument, m_cookies, page);
        }

        [Fact]
        public void SmtpRelayRuleIsAddedThenRemoved()
        {
            string path = "WebAdmin/Setting/SMTPRelay.aspx";
            string page = Get(path);
            Assert.Contains("CloseAndRebind", m_site.Post("WebAdmin/Setting/InsertSMTPRelay.aspx", "cmdsave=OK&txtdmname=relay.example&opt=opt2", m_cookies));
            page = Ajax(path, page, "SaveCurrent1");
            Assert.Contains("ShowError(\"Updated\")", page);
            Func<bool> relayed = () => m_site.Service.ConfigMgr.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("SMTP Relay").EffectiveValue
                .Exists(r => ((TorlaNorSettingField<string>)r.EffectiveValue["SMTP Relay Domain"]).EffectiveValue == "relay.example");
            Assert.True(relayed());

            Assert.Contains("ShowError(\"Updated\")", Ajax(path, m_site.DeleteRow(path, "relay.example", m_cookies), "SaveCurrent1"));
            Assert.False(relayed());
        }

        [Fact]
        public void SmtpRelayRouteAddedThroughTheDialogsGridIsSaved()
        {
            string path = "WebAdmin/Setting/SMTPRelay.aspx", dialog = "WebAdmin/Setting/InsertSMTPRelay.aspx", rule = "txtdmname=route.example&opt=opt1";
            string page = Get(path);
            string form = m_site.Post(dialog, "__EVENTTARGET=RadGrid1%24cmd%24insertlink&" + rule, m_cookies);
            form = m_site.Post(dialog, "RadGrid1%24ins%24cmdsaveedit=Ok&RadGrid1%24ins%24txthostedit=127.0.0.1&RadGrid1%24ins%24txtport1edit=2525&" + rule, m_cookies, form);
            Assert.Contains("CloseAndRebind", m_site.Post(dialog, "cmdsave=OK&" + rule, m_cookies, form));
            Assert.Contains("ShowError(\"Updated\")", Ajax(path, page, "SaveCurrent1"));

            Dictionary<string, object> route = ((TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>)m_site.Service.ConfigMgr.Settings
                .GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("SMTP Relay").EffectiveValue
                .Find(r => ((TorlaNorSettingField<string>)r.EffectiveValue["SMTP Relay Domain"]).EffectiveValue == "route.example")
                .EffectiveValue["SMTP Relay Route To List"]).EffectiveValue[0].EffectiveValue;
            Assert.Equal("127.0.0.1", ((TorlaNorSettingField<string>)route["SMTP Relay Route To Remote Host"]).EffectiveValue);
            Assert.Equal(2525, ((TorlaNorSettingField<ushort>)route["SMTP Relay Route To Remote Port"]).EffectiveValue);
        }

        [Fact]
        public void TrustedIPGivenTwiceShowsThePageMessage()
        {
            Get("WebAdmin/Setting/TrustedIP.aspx");
            string path = "WebAdmin/Setting/InsertTrustedIP.aspx";
            Assert.Contains("CloseAndRebind", m_site.Post(path, "cmdsave=Save&txtip=10.7.7.7", m_cookies));
            Assert.Contains("ShowError(\"Trusted IP already exists.\")", m_site.Post(path, "cmdsave=Save&txtip=10.7.7.7", m_cookies));
        }

        [Fact]
        public void BackupScheduleRuleIsAddedToTheBackUpTask()
        {
            string path = "WebAdmin/Schedule/Backup.aspx";
            string page = Get(path);
            Func<int> rules = () => m_site.Service.ConfigMgr.ScheduleManager.GetTask("Back Up").ScheduleRules.Rules.Count;
            int before = rules();
            Assert.Contains("CloseAndRebind", m_site.Post("WebAdmin/Schedule/InsertBackupSch.aspx", "cmdsave=OK&opt=opt1&txtfixedtime=03%3A30", m_cookies));
            page = Ajax(path, page, "RebindAndNavigate");
            Assert.Contains("ShowError(\"Updated\")", Ajax(path, page, "SaveCurrent1"));
            Assert.Equal(before + 1, rules());
            Assert.Equal(before + 1, m_site.Service.ConfigMgr.Settings.GetSettingField<TorlaNorScheduleRuleCollection>("Backup Schedule").EffectiveValue.Rules.Count);

            // The rule is in the service's backup settings file: read again as the service starts, it is still there.
            string users = Path.Combine(m_site.Service.Root, "users");
            Assert.True(m_site.Service.ConfigMgr.Settings.LoadBackup(Path.Combine(users, "Backup.xml"), Path.Combine(users, "backup.includelist"), Path.Combine(users, "backup.excludelist")));
            Assert.Equal(before + 1, m_site.Service.ConfigMgr.Settings.GetSettingField<TorlaNorScheduleRuleCollection>("Backup Schedule").EffectiveValue.Rules.Count);
        }

        [Fact]
        public void CurrentActivitiesShowAndSearchLogsFindAMail()
        {
            Assert.Matches("<title>\\s*Current activities\\s*</title>", Get("WebAdmin/ServerStatus/CurrentActivities.aspx"));
            using (SmtpClient client = new SmtpClient("127.0.0.1", m_site.Service.SmtpPort))
                client.Send("searched@remote.test", SiteFixture.MailUser, "Searched", "hello alice");
            string path = "WebAdmin/ServerStatus/SearchLogs.aspx";
            string page = Get(path);
            string recipient = Regex.Match(page, "name=\"([^\"]*txtrecp)\"").Groups[1].Value;
            Assert.NotEqual("", recipient);
            Assert.Contains("S:searched@remote.test,R:(" + SiteFixture.MailUser + "),127.0.0.1", Ajax(path, page, "Search1&" + Uri.EscapeDataString(recipient) + "=" + Uri.EscapeDataString(SiteFixture.MailUser)));
        }

        [Fact]
        public void ImapPortChangeIsSaved()
        {
            string path = "WebAdmin/Setting/IMAPServer.aspx";
            Assert.Contains("ShowError(\"Updated\")", m_site.Post(path, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1&txtport=1143", m_cookies));
            Assert.Equal(new ushort[] { 1143 }, m_site.Service.ConfigMgr.Settings.GetSettingField<List<ushort>>("IMAP Server Port").EffectiveValue);
        }

        [Fact]
        public void SystemMailboxQuotaBelowItsMinValueIsStoredAsTheMinValue()
        {
            Assert.Contains("ShowError(\"Updated\")", m_site.Post("WebAdmin/Setting/QuotaLimits.aspx", "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1&txtmboxsize=-5", m_cookies));
            Assert.Equal(0, m_site.Service.ConfigMgr.Settings.GetSettingField<int, TorlaNorSettingFieldMaximumLimitInt>("MailBox Quota").EffectiveValue);
        }

        [Fact]
        public void GeneratedAndImportedCertificatesAreListed()
        {
            Assert.Contains("CloseAndRebind", m_site.Post("WebAdmin/Setting/GenerateSSLCert.aspx",
                "cmdgen=Generate&txtfname=mail1&txtcommonname=mail.web.example&txtissuedto=Web+Example&txtpwd=certpw", m_cookies));
            Assert.Contains("mail1.pfx", Get("WebAdmin/Setting/Certificate.aspx"));

            byte[] pfx = File.ReadAllBytes(Path.Combine(m_site.Service.Root, "Certs", "mail1.pfx"));
            string path = "WebAdmin/Setting/ImportSSLCert.aspx";
            Assert.Contains("CloseAndRebind", SiteFixture.Text(m_site.Upload(path, "txtpwd=certpw&btnUpload=OK", "RadUpload1", "imported.pfx", pfx, m_cookies)));
            string list = Get("WebAdmin/Setting/Certificate.aspx");
            Assert.Contains("imported.pfx", list);
            Assert.Contains("mail.web.example", list);
        }

        [Fact]
        public void SmtpRelayRouteEditedInTheDialogWaitsForTheDialogsSave()
        {
            string path = "WebAdmin/Setting/SMTPRelay.aspx", dialog = "WebAdmin/Setting/InsertSMTPRelay.aspx";
            string edit = "WebAdmin/Setting/EditSMTPRelay.aspx?domain=edit.example", rule = "txtdmname=edit.example&opt=opt1";
            Func<Dictionary<string, object>> route = () => ((TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>)m_site.Service.ConfigMgr.Settings
                .GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("SMTP Relay").EffectiveValue
                .Find(r => ((TorlaNorSettingField<string>)r.EffectiveValue["SMTP Relay Domain"]).EffectiveValue == "edit.example")
                .EffectiveValue["SMTP Relay Route To List"]).EffectiveValue[0].EffectiveValue;
            string page = Get(path);
            string form = m_site.Post(dialog, "__EVENTTARGET=RadGrid1%24cmd%24insertlink&" + rule, m_cookies);
            form = m_site.Post(dialog, "RadGrid1%24ins%24cmdsaveedit=Ok&RadGrid1%24ins%24txthostedit=127.0.0.1&RadGrid1%24ins%24txtport1edit=2525&RadGrid1%24ins%24txtusersmtpedit=relayer&" + rule, m_cookies, form);
            Assert.Contains("CloseAndRebind", m_site.Post(dialog, "cmdsave=OK&" + rule, m_cookies, form));
            Assert.Contains("ShowError(\"Updated\")", Ajax(path, page, "SaveCurrent1"));
            // The route row is edited in the edit dialog's grid; until the dialog is saved the rule keeps its route.
            page = Get(path);
            form = m_site.Post(edit, "__EVENTTARGET=RadGrid1&__EVENTARGUMENT=Command%3AEdit%3A0", m_cookies);
            form = m_site.Post(edit, "RadGrid1%24e0%24cmdsaveedit=Ok&RadGrid1%24e0%24txthostedit=127.0.0.2&RadGrid1%24e0%24txtport1edit=2526&RadGrid1%24e0%24txtusersmtpedit=relayer&" + rule, m_cookies, form);
            Assert.DoesNotContain("ShowError(\"", form);
            Assert.Equal("127.0.0.1", ((TorlaNorSettingField<string>)route()["SMTP Relay Route To Remote Host"]).EffectiveValue);
            Assert.Contains("CloseAndRebind", m_site.Post(edit, "cmdsave=OK&" + rule, m_cookies, form));
            Assert.Contains("ShowError(\"Updated\")", Ajax(path, page, "SaveCurrent1"));
            Assert.Equal("127.0.0.2", ((TorlaNorSettingField<string>)route()["SMTP Relay Route To Remote Host"]).EffectiveValue);
            Assert.Equal(2526, ((TorlaNorSettingField<ushort>)route()["SMTP Relay Route To Remote Port"]).EffectiveValue);
            Assert.Equal("relayer", ((TorlaNorSettingField<string>)route()["SMTP Relay Route To Remote SMTP Auth Account"]).EffectiveValue);
        }
    }
}
