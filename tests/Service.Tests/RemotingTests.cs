using System;
using System.Diagnostics;
using TaldaTec.TorlaNor.Config;
using Xunit;

namespace Service.Tests
{
    /// <summary>
    /// A second process (this one) works on the running service's configuration over the IPC
    /// channel, the way WebAdmin does (WebAdmin_DomainXML.AddDomain, WebAdmin_Users.AddUser).
    /// </summary>
    public class RemotingTests : IClassFixture<ServiceFixture>
    {
        private readonly TorlaNorConfigManager m_configMgr;
        private readonly ServiceFixture m_fixture;

        public RemotingTests(ServiceFixture fixture)
        {
            m_configMgr = fixture.ConfigMgr;
            m_fixture = fixture;
        }

        [Fact]
        public void ListsAddsAndDeletesADomainAndAUser()
        {
            TorlaNorDomainXML domain = new TorlaNorDomainXML("remoting.example");
            Assert.True(m_configMgr.AddDomain(domain));
            Assert.True(domain.Save());
            Assert.Contains(m_configMgr.GetDomain(), d => d.DomainName == "remoting.example");

            TorlaNorUser user = new TorlaNorUser("alice");
            user.Password = "secret";
            Assert.True(m_configMgr.GetDomain("remoting.example").AddUser(user));
            Assert.True(domain.Save());
            Assert.Equal("alice", m_configMgr.GetUser("alice@remoting.example").AccountName);
            Assert.True(m_configMgr.Authenticate("alice@remoting.example", "secret"));
            // A contact folder is reached over the channel too.
            Assert.Equal(0, m_configMgr.GetUser("alice@remoting.example").GetFolder<TorlaNorContactBase>("Personal Address Book").ItemsCount);

            Assert.True(domain.DeleteUser("alice"));
            Assert.Null(m_configMgr.GetUser("alice@remoting.example"));
            Assert.True(m_configMgr.DeleteDomain("remoting.example"));
            Assert.Null(m_configMgr.GetDomain("remoting.example"));

            // The settings pages read fields over the channel in both forms.
            Assert.NotNull(m_configMgr.Settings.GetSettingField<string>("Misc Host Name"));
            Assert.NotNull(m_configMgr.Settings.GetSettingField<string, TorlaNorSettingField<string>>("Misc Host Name"));
            Assert.NotEmpty(m_configMgr.Settings.GetSettingField<System.Collections.Generic.List<ushort>>("IMAP Server Port").EffectiveValue);
        }

        [Fact]
        public void LicenceLimitsHoldAcrossTheChannel()
        {
            // Unlicensed (the licence stand-in refuses every key): 3 domains and 10 users.
            string[] names = { "limit1.example", "limit2.example", "limit3.example" };
            foreach (string name in names)
                m_configMgr.AddDomain(new TorlaNorDomainXML(name));
            Assert.Throws<InvalidOperationException>(() => m_configMgr.AddDomain(new TorlaNorDomainXML("limit4.example")));

            TorlaNorDomainBase domain = m_configMgr.GetDomain(names[0]);
            for (int i = m_configMgr.NoOfUsers; i < 10; i++)
                Assert.True(domain.AddUser(new TorlaNorUser("user" + i)));
            Assert.Throws<InvalidOperationException>(() => domain.AddUser(new TorlaNorUser("oneTooMany")));

            foreach (string name in names)
                m_configMgr.DeleteDomain(name);
        }

        [Fact]
        public void LicenceCheckTaskAgainstTheRefusingServerKeepsTheLimits()
        {
            // The service's own task (as its schedule runs it) with a made-up key and token in the
            // settings asks the stand-in, which refuses, and the unlicensed limits stay.
            m_configMgr.Settings.GetSettingField<string>("License Key").SettingValue = "MADE-UP-KEY";
            m_configMgr.Settings.GetSettingField<string>("License ID Token").SettingValue = "made-up-token";
            string script = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LicenseServer", "license_server.py");
            Process server = Process.Start(new ProcessStartInfo("python3", script + " " + m_fixture.LicensePort) { UseShellExecute = false, RedirectStandardError = true });
            try
            {
                Assert.True(ServiceFixture.WaitFor(() => Loopback.IsListening(m_fixture.LicensePort), 20));
                m_configMgr.ScheduleManager.GetTask("LICENSE_CHECK_SCHEDULED_TASK").RunTask();
            }
            finally
            {
                server.Kill();
            }
            string requests = server.StandardError.ReadToEnd();
            Assert.Contains("/read_license_field.aspx key=MADE-UP-KEY -> Invalid_token", requests);
            Assert.Equal(3, m_configMgr.Settings.GetSettingField<int>("License No Of Domains").EffectiveValue);
            Assert.Equal(10, m_configMgr.Settings.GetSettingField<int>("License No Of Users").EffectiveValue);
        }
    }
}
