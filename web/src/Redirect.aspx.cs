/*
 * Sends a signed-in user to a start page, first writing year-long Theme and Language cookies from
 * settings. The admin account uses the global settings and goes to the admin console, or to its
 * license page when IsExpired reports the license as expired or close to expiring. Other users use
 * their own settings, and for them the license check only redirects levels above normal user. A
 * "redirect" query value is followed through DoRedirect only when the text after the first '=' in
 * the raw URL passes IsLocalUrl; otherwise the user lands on a default page.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using System.Net.Cache;
using System.IO;


#pragma warning disable 1591

using TaldaTec.TorlaNor.Config;
public class Redirect : System.Web.IHttpHandler, System.Web.SessionState.IRequiresSessionState
{
    #region IHttpHandler 成员

    public void ProcessRequest(HttpContext context)
    {
        // Any exception thrown inside is discarded by the empty catch below, so such a failure
        // leaves the response without a redirect.
        try
        {
            // An exact match with the configured admin name selects the admin path; every other
            // name is looked up as a mail user.
            String userName = context.User.Identity.Name;

            if (userName == TorlaNorConfigManager.ADMIN)
            {
                string iosTheme = ((TorlaNorSettings)WebAdmin_Config.ConfigManager.Settings).GetSettingField<string>("Webmail Gen Skin").EffectiveValue;
                string iosLanguage = ((TorlaNorSettings)WebAdmin_Config.ConfigManager.Settings).GetSettingField<string>("Webmail Gen Language").EffectiveValue;

                // The cookies are added before the redirect so they travel with the redirect
                // response.
                HttpCookie cookie = new HttpCookie("Theme", iosTheme);
                cookie.Expires = DateTime.Now.AddYears(1);
                context.Response.Cookies.Add(cookie);

                HttpCookie cookie2 = new HttpCookie("Language", iosLanguage);
                cookie2.Expires = DateTime.Now.AddYears(1);
                context.Response.Cookies.Add(cookie2);

                // The local-URL check looks at the raw URL text after its first '=', not at the
                // decoded "redirect" value, because that raw text is what DoRedirect sends the
                // browser to.
                string redirect = context.Request["redirect"];
                string redirectRawUrl = context.Request.RawUrl;

                // For the admin the license check comes first, so an expired or nearly expired
                // license overrides any requested target.
                if (IsExpired()) // Expired
                {
                    context.Response.Redirect("WebAdmin/Default.aspx#page=License.aspx", true);
                }
                else if (String.IsNullOrEmpty(redirect) || !IsLocalUrl(GetRedirectString(redirectRawUrl)))
                {
                    context.Response.Redirect("WebAdmin/Default.aspx", true);
                }
                else
                {
                    DoRedirect(context, redirect, redirectRawUrl);
                }
            }
            else
            {
                // Per-user settings replace the global ones for theme, language and start page.
                TorlaNorUser webMailUser = WebAdmin_Config.ConfigManager.GetUser(userName);

                string iosTheme = ((TorlaNorSettings)webMailUser.Settings).GetSettingField<string>("Webmail Gen Skin").EffectiveValue;
                string iosLanguage = ((TorlaNorSettings)webMailUser.Settings).GetSettingField<string>("Webmail Gen Language").EffectiveValue;
                byte iosInitPage = ((TorlaNorSettings)webMailUser.Settings).GetSettingField<byte>("Webmail Gen Initial Page").EffectiveValue;

                HttpCookie cookie = new HttpCookie("Theme", iosTheme);
                cookie.Expires = DateTime.Now.AddYears(1);
                context.Response.Cookies.Add(cookie);

                HttpCookie cookie2 = new HttpCookie("Language", iosLanguage);
                cookie2.Expires = DateTime.Now.AddYears(1);
                context.Response.Cookies.Add(cookie2);

                string redirect = context.Request["redirect"];
                string redirectRawUrl = context.Request.RawUrl;

                // Normal users pass even when the license has expired; higher levels go to the
                // license page instead.
                if (!IsExpired() || webMailUser.PermissionLevel == TorlaNorUser.AccessLevel.NormalUser)
                {
                    if (String.IsNullOrEmpty(redirect) || !IsLocalUrl(GetRedirectString(redirectRawUrl)))
                    {
                        // A stored initial page of 1 opens the mail summary view; any other value
                        // opens the default mail page.
                        if (iosInitPage == 1)
                        {
                            context.Response.Redirect("WebMail/Default.aspx?type=summary", true);
                        }
                        else
                        {
                            context.Response.Redirect("WebMail/Default.aspx", true);
                        }
                    }
                    else
                    {
                        DoRedirect(context, redirect, redirectRawUrl);
                    }
                }
                else
                {
                    context.Response.Redirect("WebAdmin/Default.aspx#page=License.aspx", true);
                }
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Determine whether over the use time
    /// </summary>
    private bool IsExpired()
    {
        TorlaNorConfigManager configMan = WebAdmin_Config.ConfigManager;

        // Without a config manager the license counts as not expired.
        if (configMan == null)
            return false;

        try
        {
            TorlaNorSettingField<string> licenseKey = ((TorlaNorSettings)configMan.Settings).GetSettingField<string>("License Key");
            TorlaNorSettingField<string> licenseIDToken = ((TorlaNorSettings)configMan.Settings).GetSettingField<string>("License ID Token");
            TorlaNorSettingField<DateTime> licenseExpiryDate = ((TorlaNorSettings)configMan.Settings).GetSettingField<DateTime>("License Expiry Date");

            bool isEmpty = String.IsNullOrEmpty(licenseKey.EffectiveValue) || String.IsNullOrEmpty(licenseIDToken.EffectiveValue);
            // A missing key or ID token counts as not expired, so the date is only judged when
            // both are set.
            if (isEmpty) return false;

            // span.Days truncates toward zero: an expiry 10 days ahead gives 10 and returns true,
            // 20 days ahead returns false, and half a day ahead or any past date gives 0 or less
            // and returns true.
            TimeSpan span = licenseExpiryDate.EffectiveValue.ToUniversalTime() - DateTime.UtcNow;
            if ((licenseExpiryDate.EffectiveValue != DateTime.MaxValue &&
                span.Days <= 14 && span.Days > 0) ||
                span.Days <= 0)
            {
                return true;
            }
        }
        catch (Exception)
        {

        }

        return false;
    }

    /// <summary>
    /// check whether the especial theme exists
    /// </summary>
    private bool ThemeExists(HttpContext context, string theme)
    {
        // Maps the theme name to a folder under ~/App_Themes and reports whether that folder
        // exists on disk.
        string path = context.Server.MapPath("~/App_Themes/" + theme);
        return System.IO.Directory.Exists(path);
    }

    private void DoRedirect(HttpContext context, string redirect, string redirectRawUrl)
    {
        // Recomputed from the raw URL, the target keeps any later parameters:
        // "?redirect=WebMail/Setting.aspx&page=x" yields "WebMail/Setting.aspx&page=x".
        string redirectStr = GetRedirectString(redirectRawUrl);

        if (redirectStr.IndexOf("WebMail/", StringComparison.OrdinalIgnoreCase) >= 0)
        {
            string pageName = context.Request["page"];
            string impersonateParam = GetImpersonateParam(context);

            // Without a "page" value the mail target is used as is.
            if (String.IsNullOrEmpty(pageName))
            {
                context.Response.Redirect(redirectStr, true);
                return;
            }

            // Only a target exactly equal to the settings page, ignoring case, stores the page
            // name in session with the impersonation parameters and then rebuilds the URL from the
            // query string.
            if (redirect.Equals("WebMail/Setting.aspx", StringComparison.OrdinalIgnoreCase))
            {
                WebMail_Session.SetSessionRefType<string>("SettingPage", pageName, impersonateParam);
                context.Response.Redirect(GetSettingPageUrl(redirect, context), true);
                return;
            }

            context.Response.Redirect(redirectStr, true);
            return;
        }

        // Other targets turn their first '?' into a hash fragment, so
        // "WebAdmin/Default.aspx?page=Users.aspx" becomes "WebAdmin/Default.aspx#page=Users.aspx".
        int pos = redirectStr.IndexOf('?');
        if (pos >= 0)
        {
            redirectStr = ReplaceCharAt(redirectStr, pos, '#');
            context.Response.Redirect(redirectStr, true);
            return;
        }

        context.Response.Redirect(redirectStr, true);
    }

    private string GetSettingPageUrl(string settingPage, HttpContext context)
    {
        string paramStr = null;
        System.Collections.Specialized.NameValueCollection querys = context.Request.QueryString;
        // Copies each query pair except the "page" key and any pair whose value equals the
        // settings page, re-encoding the values; "redirect=WebMail/Setting.aspx&page=x&acc=a"
        // gives "WebMail/Setting.aspx?acc=a".
        for (int i = 0; i < querys.Count; i++)
        {
            if (!querys.GetKey(i).Equals("page", StringComparison.OrdinalIgnoreCase) &&
                !querys[i].Equals(settingPage, StringComparison.OrdinalIgnoreCase))
            {
                if (String.IsNullOrEmpty(paramStr))
                {
                    paramStr = querys.GetKey(i) + "=" + context.Server.UrlEncode(querys[i]);
                }
                else
                {
                    paramStr += "&" + querys.GetKey(i) + "=" + context.Server.UrlEncode(querys[i]);
                }
            }
        }

        if (String.IsNullOrEmpty(paramStr))
        {
            return settingPage;
        }

        return settingPage + "?" + paramStr;
    }

    private string GetRedirectString(string s)
    {
        try
        {
            // Returns the text after the first '=', or the whole string when there is none; a null
            // input lands in the catch and comes back null.
            int i = s.IndexOf('=');
            if (i >= 0)
                return s.Substring(i + 1);
            else
                return s;
        }
        catch (Exception)
        {
            return s;
        }
    }

    private static bool IsLocalUrl(string url)
    {
        if (String.IsNullOrEmpty(url))
            return false;

        // Control characters are dropped and backslashes become slashes, so a target such as
        // "\\host" is judged as "//host".
        System.Text.StringBuilder sb = new System.Text.StringBuilder(url.Length);
        foreach (char c in url)
        {
            if (!Char.IsControl(c))
                sb.Append(c == '\\' ? '/' : c);
        }

        string u = sb.ToString().Trim();
        // Targets starting with "//" are rejected.
        if (u.StartsWith("//", StringComparison.Ordinal))
            return false;

        int colon = u.IndexOf(':');
        int end = u.IndexOfAny(new char[] { '/', '?', '#' });
        // A colon before the first '/', '?' or '#', as in "http:", is rejected;
        // "WebMail/a.aspx?x=1:2" passes because its colon comes after '/'.
        return colon < 0 || (end >= 0 && colon > end);
    }

    private string ReplaceCharAt(string s, int i, char r)
    {
        try
        {
            // An index inside the string replaces that one character; an index at or past the end
            // cuts the string at that index.
            if (i + 1 <= s.Length)
            {
                return s.Substring(0, i) + r + s.Substring(i + 1);
            }
            else
            {
                return s.Substring(0, i);
            }
        }
        catch (Exception)
        {
            return s;
        }
    }

    private string GetImpersonateParam(HttpContext context)
    {
        string account = context.Request.QueryString["acc"];
        string domain = context.Request.QueryString["domain"];
        // Both "acc" and "domain" must be present, otherwise there is no impersonation parameter.
        if (String.IsNullOrEmpty(account) || String.IsNullOrEmpty(domain))
            return null;

        account = context.Server.UrlEncode(account);
        domain = context.Server.UrlEncode(domain);

        return String.Format("domain={0}&acc={1}", domain, account);
    }

    /// <summary>
    /// The handler has no instance fields, so one instance can serve several requests.
    /// </summary>
    public bool IsReusable
    {
        get { return true; }
    }

    #endregion
}
#pragma warning restore 1591
