using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Service.Tests;
using TaldaTec.TorlaNor.Config;
using Xunit;

namespace Web.Tests
{
    /// <summary>
    /// WebAdmin's server setting, licence and version pages through the served site: a page is
    /// fetched, its form posted back with its hidden fields as the browser does, and the result read
    /// from the service's Setting.xml, over remoting, or from the page.
    /// </summary>
    public class ServerSettingsTests : IClassFixture<SiteFixture>
    {
        private readonly SiteFixture m_site;
        private readonly CookieContainer m_cookies = new CookieContainer();

        public ServerSettingsTests(SiteFixture site)
        {
            m_site = site;
            m_site.SignIn("admin", SiteFixture.AdminPassword, m_cookies);
        }

        private string Get(string path)
        {
            return SiteFixture.Text(m_site.Get(path, m_cookies));
        }

        /// <summary>Posts the form of this page (as last served) back with these fields filled in.</summary>
        private string PostBack(string path, string page, string fields)
        {
            return m_site.Post(path, fields, m_cookies, page);
        }

        private string Save(string path, string fields)
        {
            return PostBack(path, Get(path), "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1&" + fields);
        }

        private string SettingXml()
        {
            return File.ReadAllText(Path.Combine(m_site.Service.Root, "users", "Setting.xml"));
        }

        /// <summary>The grid row (0-based) whose data key is this value.</summary>
        private static int Row(string page, string key)
        {
            MatchCollection keys = Regex.Matches(page, "keys:\\{\"[A-Za-z]+\":\"([^\"]*)\"\\}");
            int row = 0;
            while (keys[row].Groups[1].Value != key) row++;
            return row;
        }

        [Fact]
        public void SmtpPortChangeIsSavedAndShownAfterReload()
        {
            Assert.Contains("ShowError(\"Updated\")", Save("WebAdmin/Setting/SMTPServer.aspx", "txtport=2525%2C+2526"));
            Assert.Matches("<Name>SMTP Server Port</Name>\\s*<Value>\\s*<Port>2525</Port>\\s*<Port>2526</Port>\\s*</Value>", SettingXml());
            Assert.Matches("name=\"txtport\"[^>]*value=\"2525, 2526\"", Get("WebAdmin/Setting/SMTPServer.aspx"));
        }

        [Fact]
        public void SmtpRelayChoiceIsSavedAndKept()
        {
            // "Any body" ticked for external mails: the page's Uncheck11 clears the other two choices' hidden fields.
            string path = "WebAdmin/Setting/SMTPSecurity.aspx";
            Assert.Contains("ShowError(\"Updated\")", Save(path, "chkls13=on&chkls11_hiddeninp=&chkls12_hiddeninp=&chkls13_hiddeninp=checked"));
            Assert.Equal(4, m_site.Service.ConfigMgr.Settings.GetSettingField<int>("SMTP Security Relay External Mails For").EffectiveValue);
            Assert.Matches("id=\"chkls11\" type=\"checkbox\" onclick=\"[^\"]*\" />[\\s\\S]*id=\"chkls13\"[^>]*checked=\"checked\"", Get(path));
        }

        [Fact]
        public void Pop3PortChangeIsSaved()
        {
            Assert.Contains("ShowError(\"Updated\")", Save("WebAdmin/Setting/POP3Server.aspx", "txtport=1110"));
            Assert.Matches("<Name>POP3 Server Port</Name>\\s*<Value>\\s*<Port>1110</Port>\\s*</Value>", SettingXml());
        }

        [Fact]
        public void Pop3SaveWithANonNumericBoxKeepsTheSslRules()
        {
            string path = "WebAdmin/Setting/POP3Server.aspx", dialog = "WebAdmin/Setting/InsertSSLConfig.aspx?type=POP3";
            string page = Get(path);
            Assert.Contains("CloseAndRebind", PostBack(dialog, Get(dialog), "cmdsave=OK&txtport=9995"));
            page = PostBack(path, page, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1");
            Assert.Contains("ShowError(\"Updated\")", page);
            Func<int> rules = () => m_site.Service.ConfigMgr.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("POP3 Server SSL").EffectiveValue.Count;
            Assert.Equal(1, rules());

            // The failed save puts every setting back as it was, the SSL rules too.
            Assert.DoesNotContain("ShowError(\"Updated\")", PostBack(path, page, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1&txtmaxcon=many"));
            Assert.Equal(1, rules());
        }

        [Fact]
        public void TrustedIPIsAddedThenRemoved()
        {
            string path = "WebAdmin/Setting/TrustedIP.aspx";
            string page = Get(path);
            Assert.Contains("CloseAndRebind", PostBack("WebAdmin/Setting/InsertTrustedIP.aspx", Get("WebAdmin/Setting/InsertTrustedIP.aspx"), "cmdsave=Save&txtip=10.9.8.7"));
            page = PostBack(path, page, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1");
            Assert.Contains("ShowError(\"Updated\")", page);
            Func<bool> trusted = () => m_site.Service.ConfigMgr.Settings.GetSettingField<TorlaNorIPRange, TorlaNorSettingFieldIPRange>("Security Trusted IP").EffectiveValue.TrustedIPs.Contains("10.9.8.7");
            Assert.True(trusted());

            page = PostBack(path, page, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Delete&RadGrid1%24selected=" + Row(page, "10.9.8.7"));
            Assert.Contains("ShowError(\"Updated\")", PostBack(path, page, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1"));
            Assert.False(trusted());
        }

        [Fact]
        public void LicencePageShowsTheDefaultLicenceAndTheStandInRefusesAMadeUpKey()
        {
            string page = Get("WebAdmin/License.aspx");
            Assert.Contains("Using default license", page);
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LicenseServer", "license_server.py");
            Process server = Process.Start(new ProcessStartInfo("python3", script + " " + m_site.Service.LicensePort) { UseShellExecute = false, RedirectStandardError = true });
            try
            {
                Assert.True(ServiceFixture.WaitFor(() => Loopback.IsListening(m_site.Service.LicensePort), 20));
                Assert.Contains("The key not recognised by licensing server", PostBack("WebAdmin/License.aspx", page, "cmdactivate=Activate&txt=MADE-UP-KEY"));
            }
            finally
            {
                server.Kill();
            }
            Assert.Contains("/activate.aspx key=MADE-UP-KEY -> Unknown", server.StandardError.ReadToEnd());
            Assert.Contains("Using default license", Get("WebAdmin/License.aspx"));
        }

        [Fact]
        public void VersionPageListsTheAssemblies()
        {
            string page = Get("WebAdmin/Version.aspx");
            Assert.Contains("Version No.", page);
            // A built assembly of the service is found: its version, not N/A.
            Assert.Matches("<span class=\"formlabel\">TaldaTec.TorlaNor.Config.dll</span></td><td><span class=\"formlabel\">\\d+\\.\\d+\\.\\d+\\.\\d+</span>", page);
        }
    }
}
