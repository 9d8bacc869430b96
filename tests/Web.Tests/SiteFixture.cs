using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Service.Tests;
using TaldaTec.TorlaNor.Config;

namespace Web.Tests
{
    /// <summary>
    /// The service (from a copy of its build, ServiceFixture) with the admin password set and one
    /// mail user, and the site served from web/ by web/serve.sh (nginx + fastcgi-mono-server4) on
    /// 127.0.0.1. Dispose stops the site, then the service.
    /// </summary>
    public sealed class SiteFixture : IDisposable
    {
        public const string AdminPassword = "Adm1n#pass";
        public const string MailUser = "alice@web.example";
        public const string MailPassword = "secret";

        public readonly ServiceFixture Service = new ServiceFixture();
        public readonly string BaseUrl;
        private readonly string m_site;
        private readonly string m_run = Path.Combine(Path.GetTempPath(), "site-" + Guid.NewGuid().ToString("N"));

        public SiteFixture()
        {
            try
            {
                TorlaNorConfigManager cm = Service.ConfigMgr;
                cm.SetAdminPassword(AdminPassword);
                cm.Settings.Save();
                TorlaNorDomainXML domain = new TorlaNorDomainXML("web.example");
                cm.AddDomain(domain);
                TorlaNorUser user = new TorlaNorUser("alice");
                user.Password = MailPassword;
                cm.GetDomain("web.example").AddUser(user);
                domain.Save();

                m_site = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(m_site, "web", "serve.sh")))
                    m_site = Path.GetDirectoryName(m_site.TrimEnd('/'));
                m_site = Path.Combine(m_site, "web");
                int port = FreePort();
                BaseUrl = "http://127.0.0.1:" + port + "/";
                Run("bash", string.Format("\"{0}/serve.sh\" {1} \"{2}\"", m_site, port, m_run));
            }
            catch (Exception)
            {
                Dispose();
                throw;
            }
        }

        /// <summary>
        /// A request as the browser sends it (the session and sign-in cookies in cookies), without
        /// following redirects; the first requests wait for the site to compile.
        /// </summary>
        public HttpWebResponse Get(string path, CookieContainer cookies, string json = null)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(BaseUrl + path);
            request.CookieContainer = cookies;
            request.AllowAutoRedirect = false;
            request.Timeout = 120000;
            if (json != null)
            {
                request.Method = "POST";
                request.ContentType = "application/json; charset=utf-8";
                byte[] body = Encoding.UTF8.GetBytes(json);
                using (Stream s = request.GetRequestStream())
                    s.Write(body, 0, body.Length);
            }
            try { return (HttpWebResponse)request.GetResponse(); }
            catch (WebException e) when (e.Response != null) { return (HttpWebResponse)e.Response; }
        }

        public static string Text(HttpWebResponse response)
        {
            using (response)
            using (StreamReader r = new StreamReader(response.GetResponseStream()))
                return r.ReadToEnd();
        }

        /// <summary>Signs in as the sign-in page's script does: AuthService.Login, then Redirect.ashx.</summary>
        public string SignIn(string user, string password, CookieContainer cookies)
        {
            string result = Text(Get("AuthService.asmx/Login", cookies,
                string.Format("{{\"userName\":\"{0}\",\"password\":\"{1}\",\"createPersistentCookie\":true}}", user, password)));
            if (result != "{\"d\":true}")
                return result;
            using (HttpWebResponse redirect = Get("Redirect.ashx", cookies))
                return redirect.Headers["Location"];
        }

        public void Dispose()
        {
            if (File.Exists(Path.Combine(m_run, "nginx.pid")))
                Run("bash", string.Format("\"{0}/serve.sh\" stop \"{1}\"", m_site, m_run));
            if (Directory.Exists(m_run))
                Directory.Delete(m_run, true);
            Service.Dispose();
        }

        private static void Run(string file, string args)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, args) { UseShellExecute = false };
            info.EnvironmentVariables["NO_BUILD"] = "1";
            using (Process p = Process.Start(info))
            {
                p.WaitForExit();
                if (p.ExitCode != 0)
                    throw new Exception(file + " " + args + " exited with " + p.ExitCode);
            }
        }

        private static int FreePort()
        {
            System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
    }
}
