using System;
using System.Collections.Generic;
using System.Net;
using TaldaTec.TorlaNor.Config;
using Xunit;

namespace Web.Tests
{
    /// <summary>
    /// WebAdmin's settings pages of a group policy and of a user that the tree links: a page's form
    /// is posted back as the browser does and the saved setting read from the service over remoting.
    /// </summary>
    public class MoreLevelPagesTests : IClassFixture<SiteFixture>
    {
        private const string Save = "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=SaveCurrent1";
        private readonly SiteFixture m_site;
        private readonly CookieContainer m_cookies = new CookieContainer();

        public MoreLevelPagesTests(SiteFixture site)
        {
            m_site = site;
            m_site.SignIn("admin", SiteFixture.AdminPassword, m_cookies);
        }

        private string Post(string path, string fields)
        {
            return m_site.Post(path, fields, m_cookies);
        }

        /// <summary>The toolbar field of SettingInfo sinfoN: override (inherit off), not locked, visible.</summary>
        private static string Overriding(int n)
        {
            return string.Format("&sinfo{0}%24stool1%24checked=1%2C0%2C1%2C0%2C0%2C0%2C0", n);
        }

        /// <summary>A group policy of web.example, made once.</summary>
        private TorlaNorGroupPolicy GroupPolicy(string name)
        {
            if (m_site.Service.ConfigMgr.GetDomain("web.example").GetGroupPolicy(name) == null)
                Assert.Contains("CloseAndRebind", Post("WebAdmin/Group/InsertGroupPolicy.aspx?domain=web.example", "cmdsave=Save&txtgpname=" + name + "&txtdesc=More&cbgp="));
            return m_site.Service.ConfigMgr.GetDomain("web.example").GetGroupPolicy(name);
        }

        [Fact]
        public void GroupAutoreplyIsSavedToThePolicy()
        {
            GroupPolicy("more");
            Assert.Contains("ShowError(\"Updated\")", Post("WebAdmin/Group/Setting/Autoreply.aspx?domain=web.example&gpName=more",
                Save + Overriding(1) + Overriding(4) + "&RadioAutoReply=1&RadioAutoReplyFreq=0&txtsubject=Team+away"));
            TorlaNorSettings settings = GroupPolicy("more").Settings;
            Assert.Equal("Team away", settings.GetSettingField<string>("Autoreply Subject").EffectiveValue);
            Assert.Equal((byte)1, settings.GetSettingField<byte>("Autoreply Enabled").EffectiveValue);
        }

        [Fact]
        public void GroupSignatureIsSavedToThePolicy()
        {
            GroupPolicy("more");
            Assert.Contains("ShowError(\"Updated\")", Post("WebAdmin/Group/Setting/Signature.aspx?domain=web.example&gpName=more",
                Save + Overriding(1) + Overriding(3) + "&chken=on&chken_hiddeninp=checked&txt=--+The+team"));
            TorlaNorSettings settings = GroupPolicy("more").Settings;
            Assert.True(settings.GetSettingField<bool>("Sign Enabled").EffectiveValue);
            Assert.Equal("-- The team", settings.GetSettingField<string>("Sign Plain").EffectiveValue);
        }

        [Fact]
        public void UserBlacklistEntryDeletedIsSaved()
        {
            TorlaNorUser alice = m_site.Service.ConfigMgr.GetUser(SiteFixture.MailUser);
            alice.Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Blacklist User").SettingValue = new List<string> { "spam@junk.test", "ads@junk.test" };
            Assert.True(alice.Settings.SaveBlacklist());
            string path = "WebAdmin/User/Setting/Blacklist.aspx?domain=web.example&accName=alice";
            string page = m_site.DeleteRow(path, "ads@junk.test", m_cookies);
            Assert.Contains("ShowError(\"Updated\")", m_site.Post(path, Save, m_cookies, page));
            Assert.Equal(new List<string> { "spam@junk.test" }, m_site.Service.ConfigMgr.GetUser(SiteFixture.MailUser).Settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Blacklist User").EffectiveValue);
        }

        [Fact]
        public void UserPermissionIsSavedToTheUser()
        {
            Assert.Contains("ShowError(\"Updated\")", Post("WebAdmin/User/Setting/Permission.aspx?domain=web.example&accName=alice",
                Save + Overriding(11) + Overriding(13) + "&RadioSendingOption=1&RadioReceivingOption=3&chks2_hiddeninp=checked&txtsendopt=boss%40web.example"));
            TorlaNorSettings settings = m_site.Service.ConfigMgr.GetUser(SiteFixture.MailUser).Settings;
            Assert.Equal((byte)9, settings.GetSettingField<byte>("Permission Sending").EffectiveValue);
            Assert.Equal(new List<string> { "boss@web.example" }, settings.GetSettingField<List<string>, TorlaNorSettingFieldStringList>("Permission Sending Custom Addresses").EffectiveValue);
        }
    }
}
