/*
 * Code-behind for the page header user control: it shows a license warning, the signed-in name and
 * level, an optional impersonated name, a link into the admin area, and the mailbox quota. The
 * hosting page calls InitWebMailHeader, which picks one of two paths. If the signed-in and
 * impersonated names match, InitWebMail runs; otherwise InitWebMailCurrent runs and then
 * InitWebMailImpersonate. Each path ends with DisplayQuota. The public properties pass straight
 * through to the markup controls, so the Init methods and the hosting page share the same link and
 * label state.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TaldaTec.TorlaNor.Config;

public partial class Control_Header : System.Web.UI.UserControl
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Only the first GET checks the license, so a postback keeps whatever alert text the label
        // already holds rather than rebuilding it.
        if (!IsPostBack)
        {
            CheckExpiry();
        }
    }

    #region ASCX Properties & Methods

    /// <summary>
    /// Each property below reads or writes one property of a control in the markup, so setting it
    /// here is the same as setting it on the control.
    /// </summary>
    public String WebAdminLinkNavigateUrl
    {
        get { return webadminlink.NavigateUrl; }
        set { webadminlink.NavigateUrl = value; }
    }

    public Boolean WebAdminLinkVisible
    {
        get { return webadminlink.Visible; }
        set { webadminlink.Visible = value; }
    }

    public Boolean WebMailLinkVisible
    {
        get { return webmaillink.Visible; }
        set { webmaillink.Visible = value; }
    }

    public Boolean LoginNameVisible
    {
        get { return LoginName.Visible; }
        set { LoginName.Visible = value; }
    }

    public String LoginNameCssClass
    {
        get { return LoginName.CssClass; }
        set { LoginName.CssClass = value; }
    }

    public String LoginNameToolTip
    {
        get { return LoginName.ToolTip; }
        set { LoginName.ToolTip = value; }
    }

    public Boolean ImpersonateNameVisible
    {
        get { return ImpersonateName.Visible; }
        set { ImpersonateName.Visible = value; }
    }

    public String ImpersonateNameText
    {
        get { return ImpersonateName.Text; }
        set { ImpersonateName.Text = value; }
    }

    public String ImpersonateNameToolTip
    {
        get { return ImpersonateName.ToolTip; }
        set { ImpersonateName.ToolTip = value; }
    }

    /// <summary>
    /// Names are compared case-insensitively, so "Bob" and "bob" take the single-user path. A null
    /// currentUserName throws here. On the impersonation path the impersonation method must run
    /// second, because it overwrites the admin link's visibility and URL with the impersonated
    /// user's rights.
    /// </summary>
    public void InitWebMailHeader(String currentUserName, String impersonateUserName, TorlaNorUser user)
    {
        if (currentUserName.Equals(impersonateUserName, StringComparison.OrdinalIgnoreCase))
        {
            InitWebMail(currentUserName, user);
            DisplayQuota(user);
        }
        else
        {
            InitWebMailCurrent(currentUserName);
            InitWebMailImpersonate(impersonateUserName, user);
            DisplayQuota(user);
        }
    }

    /// <summary>
    /// Does nothing when the user object is null, so the login name keeps its markup defaults.
    /// </summary>
    private void InitWebMail(String currentUserName, TorlaNorUser user)
    {
        if (user == null)
            return;

        // The admin account's tooltip comes from its name; every other account's comes from its
        // stored permission level.
        LoginNameToolTip = (currentUserName == TorlaNorConfigManager.ADMIN)
            ? WebAdmin_Utility.GetUserLevel(currentUserName)
            : WebAdmin_Utility.GetAccessName(user.PermissionLevel.ToString());

        switch (user.PermissionLevel)
        {
            case TorlaNorUser.AccessLevel.SystemAdmin:
                LoginNameCssClass = @"header-user-system";
                break;
            case TorlaNorUser.AccessLevel.DomainAdmin:
                LoginNameCssClass = @"header-user-domain";
                break;
            default:
                LoginNameCssClass = @"header-user-normal";
                break;
        }

        // The login name is shown only when a tooltip text was found; with an empty tooltip its
        // visibility is left as the markup sets it.
        if (!String.IsNullOrEmpty(LoginNameToolTip))
        {
            LoginNameVisible = true;
        }

        if (currentUserName == TorlaNorConfigManager.ADMIN)
        {
            // With endResponse true, Redirect ends the request here, so the admin account never
            // gets the rest of the header.
            Response.Redirect(@"~/Logout.aspx", true);
        }
        else
        {
            switch (user.PermissionLevel)
            {
                // Levels not listed in this switch leave the admin link's visibility unchanged.
                case TorlaNorUser.AccessLevel.NormalUser:
                    WebAdminLinkVisible = false;
                    break;
                case TorlaNorUser.AccessLevel.DomainAdmin:
                case TorlaNorUser.AccessLevel.SystemAdmin:
                    WebAdminLinkVisible = true;
                    break;
            }

            if (user.PermissionLevel == TorlaNorUser.AccessLevel.DomainAdmin)
            {
                // A domain admin's link opens the users page filtered to the domain taken from the
                // name. If no domain is found, the link keeps its previous URL.
                String userDomain = WebAdmin_Utility.GetDomain(currentUserName);

                if (!String.IsNullOrEmpty(userDomain))
                {
                    WebAdminLinkNavigateUrl = ResolveUrl(@"~/WebAdmin/Default.aspx") + "#page=UsersPage.aspx?domain=" + userDomain;
                }
            }
        }
    }

    /// <summary>
    /// Works only from the user name: the level is looked up as text, then mapped back to an access
    /// level. A text that maps to no listed level is styled as a normal user and leaves the admin
    /// link's visibility unchanged.
    /// </summary>
    public void InitWebMailCurrent(String currentUserName)
    {
        LoginNameToolTip = WebAdmin_Utility.GetUserLevel(currentUserName);
        TorlaNorUser.AccessLevel accessLevel = WebAdmin_Utility.GetAccessLevel(LoginNameToolTip);

        switch (accessLevel)
        {
            case TorlaNorUser.AccessLevel.SystemAdmin:
                LoginNameCssClass = @"header-user-system";
                break;
            case TorlaNorUser.AccessLevel.DomainAdmin:
                LoginNameCssClass = @"header-user-domain";
                break;
            default:
                LoginNameCssClass = @"header-user-normal";
                break;
        }

        if (!String.IsNullOrEmpty(LoginNameToolTip))
        {
            LoginNameVisible = true;
        }

        switch (accessLevel)
        {
            case TorlaNorUser.AccessLevel.NormalUser:
                WebAdminLinkVisible = false;
                break;
            case TorlaNorUser.AccessLevel.DomainAdmin:
            case TorlaNorUser.AccessLevel.SystemAdmin:
                WebAdminLinkVisible = true;
                break;
        }

        if (accessLevel == TorlaNorUser.AccessLevel.DomainAdmin)
        {
            String userDomain = WebAdmin_Utility.GetDomain(currentUserName);

            if (!String.IsNullOrEmpty(userDomain))
            {
                WebAdminLinkNavigateUrl = ResolveUrl(@"~/WebAdmin/Default.aspx") + "#page=UsersPage.aspx?domain=" + userDomain;
            }
        }
    }

    /// <summary>
    /// Writes to the separate impersonation label, which shows as the name in parentheses. For
    /// example, "jo" becomes " (jo)".
    /// </summary>
    public void InitWebMailImpersonate(String impersonateUserName, TorlaNorUser user)
    {
        if (user == null)
            return;

        ImpersonateNameText = " (" + impersonateUserName + ")";
        ImpersonateNameToolTip = WebAdmin_Utility.GetAccessName(user.PermissionLevel.ToString());

        switch (user.PermissionLevel)
        {
            case TorlaNorUser.AccessLevel.SystemAdmin:
                ImpersonateName.CssClass = @"header-user-system";
                break;
            case TorlaNorUser.AccessLevel.DomainAdmin:
                ImpersonateName.CssClass = @"header-user-domain";
                break;
            default:
                ImpersonateName.CssClass = @"header-user-normal";
                break;
        }

        if (!String.IsNullOrEmpty(ImpersonateNameToolTip))
        {
            ImpersonateNameVisible = true;
        }

        // This runs after InitWebMailCurrent, so the impersonated user's level decides the final
        // visibility of the admin link.
        switch (user.PermissionLevel)
        {
            case TorlaNorUser.AccessLevel.NormalUser:
                WebAdminLinkVisible = false;
                break;
            case TorlaNorUser.AccessLevel.DomainAdmin:
            case TorlaNorUser.AccessLevel.SystemAdmin:
                WebAdminLinkVisible = true;
                break;
        }

        if (user.PermissionLevel == TorlaNorUser.AccessLevel.DomainAdmin)
        {
            // The domain is taken from the impersonated name, not the signed-in one.
            String userDomain = WebAdmin_Utility.GetDomain(impersonateUserName);

            if (!String.IsNullOrEmpty(userDomain))
            {
                WebAdminLinkNavigateUrl = ResolveUrl(@"~/WebAdmin/Default.aspx") + "#page=UsersPage.aspx?domain=" + userDomain;
            }
        }
    }
    #endregion
    
    #region Control Methods

    /// <summary>
    /// Reads the effective quota setting, where 0 means unlimited. Any other value is multiplied by
    /// 1024 before formatting; for example, 500 becomes 512000 bytes.
    /// </summary>
    private void DisplayQuota(TorlaNorUser user)
    {
        if (user == null)
            return;

        TorlaNorSettingFieldMaximumLimitInt valueMaxLimInt =
            user.Settings.GetSettingField<Int32, TorlaNorSettingFieldMaximumLimitInt>(@"MailBox Quota");

        if (valueMaxLimInt.EffectiveValue == 0)
        {
            quotalbl.Text = Resources.Translation.GeneralUnlimitedMailBoxSize;
            quotalbl.Visible = true;
        }
        else
        {
            UInt64 size = 0;
            Boolean conversionError = false;
            try
            {
                // Convert.ToUInt64 throws OverflowException for a negative value, which sends the
                // label to the conversion-error text.
                size = Convert.ToUInt64(valueMaxLimInt.EffectiveValue) * 1024;
            }
            catch (Exception)
            {
                conversionError = true;
            }

            // The used size counts items of every folder type.
            String quotaSize = WebMail_CommonFunctions.GetSizeText(user.GetSizeInBytes(TorlaNorFoldersManager.FolderItemType.All));
            String maxQuota = conversionError == true ? "Conversion Error!" : WebMail_CommonFunctions.GetSizeText(size);

            quotalbl.Text = String.Format(Resources.Translation.GeneralUserOutOfAvailable, quotaSize, maxQuota);
            quotalbl.Visible = true;
        }
    }

    /// <summary>
    /// Sets the alert label from the license settings. The only outputs are the label text and an
    /// early return; any exception inside is swallowed, leaving the label unchanged.
    /// </summary>
    private void CheckExpiry()
    {
        TorlaNorConfigManager config = WebAdmin_Config.ConfigManager;
        if (config == null) return;
        try
        {
            StringBuilder sb = new StringBuilder();

            TorlaNorSettingField<String> _mnid = config.Settings.GetSettingField<String>(@"License Key");
            TorlaNorSettingField<String> _mnlic = config.Settings.GetSettingField<String>(@"License ID Token");
            TorlaNorSettingField<DateTime> _licexp = config.Settings.GetSettingField<DateTime>(@"License Expiry Date");
            TorlaNorSettingField<Boolean> _hamsg = config.Settings.GetSettingField<Boolean>(@"License Hide Webmail Alert");

            // A missing license key or ID token shows the server warning and skips the expiry
            // check, even when the hide-alert setting is on.
            if (String.IsNullOrEmpty(_mnid.EffectiveValue) || String.IsNullOrEmpty(_mnlic.EffectiveValue))
            {
                lblalert.Text = Resources.Translation.LoginPgLblSvrWarning;
                return;
            }

            if (_hamsg.EffectiveValue)
                return;

            // TimeSpan.Days truncates toward zero. Expiry 10 days 5 hours away gives 10, while 20
            // hours away gives 0, which counts as expired below.
            TimeSpan ts = _licexp.EffectiveValue.ToUniversalTime() - DateTime.UtcNow;

            // Days 1 to 14 give the expiring message with the count. DateTime.MaxValue is treated
            // as no expiry, and more than 14 days adds nothing.
            if (_licexp.EffectiveValue != DateTime.MaxValue && ts.Days <= 14 && ts.Days > 0)
            {
                sb.Append(Resources.Translation.LoginPgLblSvrTorlaNorExpiring + ts.Days + " " + Resources.Translation.LoginPgLblSvrDays);
            }
            else if (ts.Days <= 0)
            {
                sb.Append(Resources.Translation.LoginPgLblSvrTorlaNorExpired);
            }

            // The label is only written when a message was built, so it keeps its markup text
            // otherwise.
            if (sb.Length > 0)
            {
                lblalert.Text = sb.ToString();
            }
        }
        catch (Exception) { }
    } 
    #endregion
}
