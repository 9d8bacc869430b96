/*
 * Shows a translated refusal message picked by the "t" query value when the page first loads; any
 * other value, or no value, leaves the label with whatever text the markup gives it.
 */
using System;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

#pragma warning disable 1591

/// <summary>
/// Shows why an impersonation request was refused.
/// </summary>
public class AccessDenied : CommonPage, System.Web.SessionState.IRequiresSessionState
{
    protected Label txt;
    protected HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        // The message is chosen only on the first request, so a postback does not set the label
        // text again.
        if (!IsPostBack)
        {
            string reason = Request.QueryString["t"];
            if (!string.IsNullOrEmpty(reason))
            {
                if (reason == "0")
                {
                    txt.Text = Resources.Translation.ExceptionNotAuthorizeToImpersonate;
                    return;
                }
                if (reason == "1")
                {
                    txt.Text = Resources.Translation.ExceptionAuthorizeToImpersonateDomain;
                }
            }
        }
    }
}

#pragma warning restore 1591
