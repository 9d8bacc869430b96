using System;
using System.Net;
using TaldaTec.TorlaNor.Config;
using Xunit;

namespace Web.Tests
{
    /// <summary>
    /// WebAdmin's POP3 download and antivirus update schedules through the served site.
    /// </summary>
    public class SchedulesTests : IClassFixture<SiteFixture>
    {
        private readonly SiteFixture m_site;
        private readonly CookieContainer m_cookies = new CookieContainer();

        public SchedulesTests(SiteFixture site)
        {
            m_site = site;
            m_site.SignIn("admin", SiteFixture.AdminPassword, m_cookies);
        }

        private string Ajax(string path, string page, string argument)
        {
            return m_site.Post(path, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=" + argument, m_cookies, page);
        }

        [Fact]
        public void POP3DownloadRuleIsAddedToThePOP3DownloaderTask()
        {
            string path = "WebAdmin/Schedule/POP3Download.aspx";
            string page = SiteFixture.Text(m_site.Get(path, m_cookies));
            Func<int> rules = () => m_site.Service.ConfigMgr.ScheduleManager.GetTask("POP3 Downloader").ScheduleRules.Rules.Count;
            int before = rules();
            Assert.Contains("CloseAndRebind", m_site.Post("WebAdmin/Schedule/InsertPOP3Sch.aspx", "cmdsave=OK&opt=opt1&txtfixedtime=04%3A15", m_cookies));
            page = Ajax(path, page, "RebindAndNavigate");
            Assert.Contains("ShowError(\"Updated\")", Ajax(path, page, "SaveCurrent1"));
            Assert.Equal(before + 1, rules());
            Assert.Equal(before + 1, m_site.Service.ConfigMgr.Settings.GetSettingField<TorlaNorScheduleRuleCollection>("Schedule POP3 Download").EffectiveValue.Rules.Count);
        }

        [Fact]
        public void AntivirusUpdateRuleIsAddedThroughItsDialog()
        {
            string path = "WebAdmin/Schedule/AntivirusUpdate.aspx";
            string page = SiteFixture.Text(m_site.Get(path, m_cookies));
            Func<int> rules = () => m_site.Service.ConfigMgr.Settings.GetSettingField<TorlaNorScheduleRuleCollection>("AV Update Scheduled Task").EffectiveValue.Rules.Count;
            int before = rules();
            Assert.Contains("CloseAndRebind", m_site.Post("WebAdmin/Schedule/InsertAntivirusSch.aspx?type=1", "cmdsave=OK&opt=opt1&txtfixedtime=05%3A25", m_cookies));
            page = Ajax(path, page, "RebindAndNavigate");
            Assert.Contains("05:25", page);
            Assert.Contains("ShowError(\"Updated\")", Ajax(path, page, "SaveCurrent1"));
            Assert.Equal(before + 1, rules());
        }
    }
}
