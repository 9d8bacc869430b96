using System;
using System.Globalization;
using System.Threading;
using System.Web;

/// <summary>
/// Base of the WebAdmin pages, the sign-in and error pages: runs each request in the language
/// the sign-in stored in the "Language" cookie (Redirect.ashx writes it from the user's
/// "Webmail Gen Language" setting). The pages reach the service through the session
/// (WebAdmin_Config), also those served from their generated classes, which don't ask for it.
/// </summary>
public class CommonPage : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
    protected override void InitializeCulture()
    {
        InitializeCulture(Context);
        base.InitializeCulture();
    }

    /// <summary>
    /// Sets the request thread's culture from the "Language" cookie; the web services call it too.
    /// An empty or unknown language leaves the server's culture.
    /// </summary>
    public static void InitializeCulture(HttpContext context)
    {
        HttpCookie cookie = context.Request.Cookies["Language"];
        if (cookie == null || string.IsNullOrEmpty(cookie.Value))
            return;
        try
        {
            CultureInfo culture = CultureInfo.GetCultureInfo(cookie.Value);
            Thread.CurrentThread.CurrentUICulture = culture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(culture.Name);
        }
        catch (ArgumentException)
        {
        }
    }

    /// <summary>
    /// The name of this dialog's own session entry for a list it edits until Save (the name kept in
    /// the view state), so that two dialogs open at once don't work on one list.
    /// </summary>
    protected string DialogSessionKey(string name)
    {
        if (ViewState[name + "Key"] == null)
        {
            ViewState[name + "Key"] = name + "_" + Guid.NewGuid().ToString("N");
        }
        return ViewState[name + "Key"].ToString();
    }

    public CultureInfo GetCurrentCulture()
    {
        return Thread.CurrentThread.CurrentUICulture;
    }
}
