using System;
using System.Net;
using Xunit;

namespace Web.Tests
{
    /// <summary>
    /// The jobs through the site as served: first run (SiteFixture sets the admin password in the
    /// wizard), WebAdmin, WebMail, refusal, sign-out, 404.
    /// </summary>
    public class SignInTests : IClassFixture<SiteFixture>
    {
        private readonly SiteFixture m_site;

        public SignInTests(SiteFixture site)
        {
            m_site = site;
        }

        [Fact]
        public void AdminSignsInToWebAdminAndSignsOut()
        {
            CookieContainer cookies = new CookieContainer();
            Assert.EndsWith("/WebAdmin/Default.aspx", m_site.SignIn("admin", SiteFixture.AdminPassword, cookies));
            string page = SiteFixture.Text(m_site.Get("WebAdmin/Default.aspx", cookies));
            Assert.Contains("RadTreeView1", page);

            using (HttpWebResponse logout = m_site.Get("Logout.aspx", cookies))
                Assert.EndsWith("/Login.aspx", logout.Headers["Location"]);
            using (HttpWebResponse again = m_site.Get("WebAdmin/Default.aspx", cookies))
                Assert.Contains("/Login.aspx?ReturnUrl=", again.Headers["Location"]);
        }

        [Fact]
        public void WizardHandsOverToSignInOnceThePasswordIsSet()
        {
            using (HttpWebResponse page = m_site.Get("InstallWizard/Default.aspx", new CookieContainer()))
                Assert.EndsWith("/Login.aspx", page.Headers["Location"]);
        }

        [Fact]
        public void MailUserSignsInToWebMail()
        {
            CookieContainer cookies = new CookieContainer();
            Assert.EndsWith("/WebMail/Default.aspx", m_site.SignIn(SiteFixture.MailUser, SiteFixture.MailPassword, cookies));
            Assert.Contains("RadTreeViewSideNav", SiteFixture.Text(m_site.Get("WebMail/Default.aspx", cookies)));
        }

        [Fact]
        public void AuthPageSignsInFromAFormPostAndNotFromTheQueryString()
        {
            CookieContainer cookies = new CookieContainer();
            string credentials = "username=admin&pwd=" + Uri.EscapeDataString(SiteFixture.AdminPassword);
            using (HttpWebResponse get = m_site.Get("Auth.aspx?" + credentials, cookies))
                Assert.Null(get.Headers["Location"]);
            using (HttpWebResponse post = m_site.Get("Auth.aspx", cookies, credentials, "application/x-www-form-urlencoded"))
                Assert.EndsWith("/Redirect.ashx", post.Headers["Location"]);
            using (HttpWebResponse redirect = m_site.Get("Redirect.ashx", cookies))
                Assert.EndsWith("/WebAdmin/Default.aspx", redirect.Headers["Location"]);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            CookieContainer cookies = new CookieContainer();
            Assert.Equal("{\"d\":false}", m_site.SignIn("admin", "wrong", cookies));
            using (HttpWebResponse page = m_site.Get("WebAdmin/Default.aspx", cookies))
                Assert.Contains("/Login.aspx?ReturnUrl=", page.Headers["Location"]);
        }

        [Fact]
        public void UnknownPageShowsThe404Page()
        {
            CookieContainer cookies = new CookieContainer();
            m_site.SignIn("admin", SiteFixture.AdminPassword, cookies);
            Assert.Contains("Error_404.aspx", SiteFixture.Text(m_site.Get("WebAdmin/NoSuchPage.aspx", cookies)));
        }
    }
}
