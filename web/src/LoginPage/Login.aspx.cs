/*
 * Runs the login page, which on first load shows license warnings and signs out any authenticated
 * user. CheckExpiry reads license settings from WebAdmin_Config.ConfigManager and builds alert
 * text in lblalert. The base license, antispam and antivirus sections are joined by "<br />".
 * Page_Load runs the check before logging out. Postbacks skip both steps.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TaldaTec.TorlaNor.Config;

namespace LoginPage
{
    public partial class Login : CommonPage
    {
        #region Properties

        protected new System.Web.Profile.DefaultProfile Profile
        {
            get { return (System.Web.Profile.DefaultProfile)(Context.Profile); }
        }

        protected new ASP.global_asax ApplicationInstance
        {
            get { return (ASP.global_asax)(Context.ApplicationInstance); }
        }

        #endregion

        #region Page Events

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
				// Runs before the logout, so the alert is prepared regardless of whether the user
				// was authenticated.
				CheckExpiry();
                if (Page.User.Identity.IsAuthenticated == true)
                {
                    Global.Logout();
                }
            }
        }

        #endregion
        /// <summary>
        /// Does nothing when no config manager exists. Any exception in the try block is swallowed,
        /// leaving whatever label text was already set.
        /// </summary>
        private void CheckExpiry()
        {
	        TorlaNorConfigManager cm = WebAdmin_Config.ConfigManager;
	        if (cm == null)
		        return;
	        try
	        {
		        System.Text.StringBuilder failure = new System.Text.StringBuilder();
		        TorlaNorSettingField<string> license = cm.Settings.GetSettingField<string>("License Key");
		        TorlaNorSettingField<string> license_id = cm.Settings.GetSettingField<string>("License ID Token");
		        TorlaNorSettingField<bool> antispam_purchased = cm.Settings.GetSettingField<bool>("License Antispam Purchased");
		        TorlaNorSettingField<DateTime> antispam_expiry = cm.Settings.GetSettingField<DateTime>("License Antispam Expiry Date");
		        TorlaNorSettingField<bool> antivirus_purchased = cm.Settings.GetSettingField<bool>("License Antivirus Purchased");
		        TorlaNorSettingField<DateTime> antivirus_expiry = cm.Settings.GetSettingField<DateTime>("License Antivirus Expiry Date");
		        TorlaNorSettingField<DateTime> torlanor_expiry = cm.Settings.GetSettingField<DateTime>("License Expiry Date");
				TorlaNorSettingField<bool> hide_webmail_alert = cm.Settings.GetSettingField<bool>("License Hide Webmail Alert");
		        // A missing license key or ID shows only the server warning and skips every expiry
		        // check.
		        if (string.IsNullOrEmpty(license.EffectiveValue) || string.IsNullOrEmpty(license_id.EffectiveValue))
		        {
			        lblalert.Text = Resources.Translation.LoginPgLblSvrWarning;
			        return;
		        }
				// With the hide flag set, no expiry messages are built at all.
				if (hide_webmail_alert.EffectiveValue == true)
					return;

		        // TimeSpan.Days truncates toward zero. For example, 14.9 days left gives 14 and a
		        // warning, 15.2 gives 15 and no message, and 0.5 gives 0 and the expired message.
		        // DateTime.MaxValue marks no expiry and is excluded from the warning branch.
		        TimeSpan mn_expiry = torlanor_expiry.EffectiveValue.ToUniversalTime() - DateTime.UtcNow;
		        if (torlanor_expiry.EffectiveValue != DateTime.MaxValue && mn_expiry.Days <= 14 && mn_expiry.Days > 0) 
			        failure.Append(Resources.Translation.LoginPgLblSvrTorlaNorExpiring + mn_expiry.Days + Resources.Translation.LoginPgLblSvrDays);
		        else if (mn_expiry.Days <= 0)
			        failure.Append(Resources.Translation.LoginPgLblSvrTorlaNorExpired);
		        if (antispam_purchased.EffectiveValue == true)
		        {
			        // The separator is appended whenever earlier text exists, before this section
			        // decides whether it adds anything.
			        if (failure.Length > 0)
				        failure.Append("<br />");
			        TimeSpan as_expiry = antispam_expiry.EffectiveValue.ToUniversalTime() - DateTime.UtcNow;
			        if (antispam_expiry.EffectiveValue != DateTime.MaxValue && as_expiry.Days <= 14 && as_expiry.Days > 0) 
				        failure.Append(Resources.Translation.LoginPgLblSvrAntispamExpiring + as_expiry.Days + Resources.Translation.LoginPgLblSvrDays);
			        else if (as_expiry.Days <= 0)
				        failure.Append(Resources.Translation.LoginPgLblSvrAntispamExpired);
		        }
		        if (antivirus_purchased.EffectiveValue == true)
		        {
			        if (failure.Length > 0)
				        failure.Append("<br />");
			        TimeSpan av_expiry = antivirus_expiry.EffectiveValue.ToUniversalTime() - DateTime.UtcNow;
			        if (antivirus_expiry.EffectiveValue != DateTime.MaxValue && av_expiry.Days <= 14 && av_expiry.Days > 0) 
				        failure.Append(Resources.Translation.LoginPgLblSvrAntivirusExpiring + av_expiry.Days + Resources.Translation.LoginPgLblSvrDays);
			        else if (av_expiry.Days <= 0)
				        failure.Append(Resources.Translation.LoginPgLblSvrAntivirusExpired);
		        }
		        // The label is overwritten only when some message was built. An empty builder
		        // leaves any existing text in place.
		        if (failure.Length > 0)
			        lblalert.Text = failure.ToString();

		        // The panel is made visible only here, when the label holds text.
		        if (!string.IsNullOrEmpty(lblalert.Text))
			        panelalert.Visible = true;
	        }
	        catch (Exception)
	        {
	        }
        }

    }
    
   
}
