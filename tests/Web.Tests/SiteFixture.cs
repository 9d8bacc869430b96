using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Service.Tests;
using TaldaTec.TorlaNor.Config;

namespace Web.Tests
{
    /// <summary>
    /// The service (from a copy of its build, ServiceFixture) and the site served from web/ by
    /// web/serve.sh (nginx + fastcgi-mono-server4) on 127.0.0.1; the first-run wizard sets the admin
    /// password and the default domain, where one mail user is added. Dispose stops the site, then
    /// the service.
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
                m_site = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(m_site, "web", "serve.sh")))
                    m_site = Path.GetDirectoryName(m_site.TrimEnd('/'));
                m_site = Path.Combine(m_site, "web");
                int port = Loopback.FreePort();
                BaseUrl = "http://127.0.0.1:" + port + "/";
                Run("bash", string.Format("\"{0}/serve.sh\" {1} \"{2}\"", m_site, port, m_run));

                string result = RunWizard(AdminPassword, "web.example", "127.0.0.1");
                if (!result.Contains("id=\"tableSuccess\"") || result.Contains("id=\"lblerror\""))
                    throw new Exception("The first-run wizard did not save:\n" + result);
                TorlaNorDomainXML domain = (TorlaNorDomainXML)Service.ConfigMgr.GetDomain("web.example");
                TorlaNorUser user = new TorlaNorUser("alice");
                user.Password = MailPassword;
                domain.AddUser(user);
                domain.Save();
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
        public HttpWebResponse Get(string path, CookieContainer cookies, string content = null, string type = "application/json; charset=utf-8")
        {
            return Get(path, cookies, content == null ? null : Encoding.UTF8.GetBytes(content), type);
        }

        private HttpWebResponse Get(string path, CookieContainer cookies, byte[] body, string type)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(BaseUrl + path);
            request.CookieContainer = cookies;
            request.AllowAutoRedirect = false;
            request.Timeout = 120000;
            if (body != null)
            {
                request.Method = "POST";
                request.ContentType = type;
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

        /// <summary>
        /// GETs the page (or takes the page a previous post returned), then posts its form back with
        /// these fields filled in.
        /// </summary>
        public string Post(string path, string fields, CookieContainer cookies, string page = null)
        {
            return Text(PostResponse(path, fields, cookies, page));
        }

        /// <summary>Post, answering the response itself (its status and headers).</summary>
        public HttpWebResponse PostResponse(string path, string fields, CookieContainer cookies, string page = null)
        {
            return Get(path, cookies, Form(page ?? Text(Get(path, cookies)), fields), "application/x-www-form-urlencoded");
        }

        /// <summary>
        /// GETs the page and posts its form back as the browser uploads a file: multipart/form-data
        /// with these fields, the page's other hidden fields and the file in the input named fileField.
        /// </summary>
        public HttpWebResponse Upload(string path, string fields, string fileField, string fileName, byte[] file, CookieContainer cookies)
        {
            string boundary = "----b" + Guid.NewGuid().ToString("N");
            MemoryStream body = new MemoryStream();
            Action<string> write = text => { byte[] b = Encoding.UTF8.GetBytes(text); body.Write(b, 0, b.Length); };
            foreach (string pair in Form(Text(Get(path, cookies)), fields).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                write(string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"\r\n\r\n{2}\r\n", boundary, WebUtility.UrlDecode(pair.Split('=')[0]), WebUtility.UrlDecode(pair.Split('=')[1])));
            write(string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; filename=\"{2}\"\r\nContent-Type: application/octet-stream\r\n\r\n", boundary, fileField, fileName));
            body.Write(file, 0, file.Length);
            write("\r\n--" + boundary + "--\r\n");
            return Get(path, cookies, body.ToArray(), "multipart/form-data; boundary=" + boundary);
        }

        /// <summary>
        /// These fields and the page's hidden fields and checked radio buttons (enabled) that they don't set,
        /// URL-encoded as the browser posts them (WebUtility: Uri.EscapeDataString refuses a view state over 64K characters).
        /// </summary>
        private static string Form(string page, string fields)
        {
            StringBuilder form = new StringBuilder(fields);
            foreach (Match m in Regex.Matches(page, "<input (?:type=\"hidden\" name=\"(?<n>[^\"]*)\" id=\"[^\"]*\" value=\"(?<v>[^\"]*)\""
                + "|id=\"[^\"]*\" type=\"radio\" name=\"(?<n>[^\"]*)\" value=\"(?<v>[^\"]*)\" checked=\"checked\")"))
                if (!Regex.IsMatch(fields, "(^|&)" + Regex.Escape(Uri.EscapeDataString(m.Groups["n"].Value)) + "="))
                    form.AppendFormat("&{0}={1}", Uri.EscapeDataString(m.Groups["n"].Value), WebUtility.UrlEncode(WebUtility.HtmlDecode(m.Groups["v"].Value)));
            return form.ToString();
        }

        /// <summary>Posts the grid page's "Delete" with the row of this key selected.</summary>
        public string DeleteRow(string path, string key, CookieContainer cookies)
        {
            string page = Text(Get(path, cookies));
            MatchCollection keys = Regex.Matches(page, "keys:\\{\"[A-Za-z]+\":\"([^\"]*)\"\\}");
            int row = 0;
            while (keys[row].Groups[1].Value != key) row++;
            return Post(path, "__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Delete&RadGrid1%24selected=" + row, cookies);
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

        /// <summary>
        /// Fills in the first-run wizard and presses its last Next, as a first-run user does: the page's
        /// SaveSettings posts the form back with the AJAX manager's "Save" (the paths are the page's own).
        /// </summary>
        private string RunWizard(string password, string domain, string dns)
        {
            CookieContainer cookies = new CookieContainer();
            StringBuilder form = new StringBuilder("__EVENTTARGET=RadAjaxManager1&__EVENTARGUMENT=Save");
            foreach (Match m in Regex.Matches(Text(Get("InstallWizard/Default.aspx", cookies)), "<input type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
                if (m.Groups[1].Value != "__EVENTTARGET" && m.Groups[1].Value != "__EVENTARGUMENT")
                    form.AppendFormat("&{0}={1}", m.Groups[1].Value, Uri.EscapeDataString(WebUtility.HtmlDecode(m.Groups[2].Value)));
            form.AppendFormat("&txtpwd={0}&txtcpwd={0}&txtdmname={1}&txtdns={2}&txtiplist=127.0.0.1", Uri.EscapeDataString(password), domain, dns);
            return Text(Get("InstallWizard/Default.aspx", cookies, form.ToString(), "application/x-www-form-urlencoded"));
        }

        /// <summary>Every log of the service, the delivery sessions' too, as they are being written.</summary>
        public string Logs()
        {
            StringBuilder text = new StringBuilder();
            foreach (string file in Directory.GetFiles(Path.Combine(Service.Root, "Logs"), "*", SearchOption.AllDirectories))
                using (StreamReader r = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                    text.AppendLine(r.ReadToEnd());
            return text.ToString();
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

    }
}
