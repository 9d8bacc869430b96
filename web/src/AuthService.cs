/*
 * Authenticates web-admin logins as a script-callable service, checking credentials through the
 * shared configuration manager. On success it issues a forms-authentication cookie and stores the
 * user name in session. The built-in admin account and other users take separate paths. Other
 * names get a domain appended if needed and must also map to a non-empty user level.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.Script.Serialization;
using System.Web.Security;
using System.Web.Services;

using TaldaTec.TorlaNor.Config;

[WebService(Namespace = "http://tempuri.org/")]
[WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
[System.Web.Script.Services.ScriptService]
public class AuthService : System.Web.Services.WebService
{
    public AuthService()
    {
    }

    #region Login
    /// <summary>
    /// The true argument enables session state for this method, which the Session writes below rely
    /// on.
    /// </summary>
    [WebMethod(true)]
    public bool Login(string userName, string password, bool createPersistentCookie)
    {
        if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password)) return false;
        if (WebAdmin_Config.ConfigManager == null) return false;

        try
        {
            // The admin account is matched by exact, case-sensitive name and authenticated without
            // any domain suffix.
            if (userName == TorlaNorConfigManager.ADMIN)
            {
                TorlaNorSettingField<string> objPassword = WebAdmin_Config.ConfigManager.Settings.GetSettingField<string>("Misc Admin Password");
                // Admin login is refused before any credential check when the admin password
                // setting has no effective value.
                if (objPassword.EffectiveValue == null)
                    return false;

                if (WebAdmin_Config.ConfigManager.Authenticate(userName, password))
                {
                    FormsAuthentication.SetAuthCookie(userName, createPersistentCookie);
                    Session["CurrentUser"] = userName;

                    return true;
                }
            }
            else
            {
                // The same domain-qualified name is used for authentication, level lookup, cookie
                // and session, so all four agree.
                if (WebAdmin_Config.ConfigManager.Authenticate(TorlaNorUtils.AppendDomainToUsernameIfNecessary(userName, WebAdmin_Config.ConfigManager), password))
                {
                    String Level = WebAdmin_Utility.GetUserLevel(TorlaNorUtils.AppendDomainToUsernameIfNecessary(userName, WebAdmin_Config.ConfigManager));
                    // Valid credentials are not enough: a user with no level gets no cookie.
                    if (string.IsNullOrEmpty(Level)) return false;

                    FormsAuthentication.SetAuthCookie(TorlaNorUtils.AppendDomainToUsernameIfNecessary(userName, WebAdmin_Config.ConfigManager), createPersistentCookie);
                    Session["CurrentUser"] = TorlaNorUtils.AppendDomainToUsernameIfNecessary(userName, WebAdmin_Config.ConfigManager);

                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        catch (Exception ex)
        {            
            throw ex;
        }

        // Reached only when admin authentication fails.
        return false;
    }
    #endregion

    #region Logout
    [WebMethod(true)]
    public void Logout()
    { }
    #endregion

}
