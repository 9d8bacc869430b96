/*
 * Shows the signed-in user's account name and names, and lets them change their password and
 * names. On first load, SetData looks up the user, records this settings page in session and fills
 * the form, putting a fixed mask into both password boxes. An Ajax request with a non-empty
 * argument runs group "gu" validation and then EditUser, which changes the user object, saves its
 * domain and then updates LDAP. The browser is told the result through a ShowError script call,
 * for success as well as for errors. If anything throws, the old names are put back on the user
 * object.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;
using System.Web.Profile;

public partial class WebMail_Setting_UserInfo : WebMail_Page
{
    protected Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    protected Telerik.Web.UI.RadScriptManager scm;
    protected Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
    protected Telerik.Web.UI.RadToolBar stoolmain;
    protected System.Web.UI.WebControls.TextBox txtaccname;
    protected System.Web.UI.WebControls.RequiredFieldValidator accnameRequired;
    protected System.Web.UI.WebControls.TextBox txtpwd;
    protected System.Web.UI.WebControls.RequiredFieldValidator pwdRequired;
    protected System.Web.UI.WebControls.TextBox txtcpwd;
    protected System.Web.UI.WebControls.RequiredFieldValidator cpwdRequired;
    protected System.Web.UI.WebControls.TextBox txtfnm;
    protected System.Web.UI.WebControls.RequiredFieldValidator firstNameRequired;
    protected System.Web.UI.WebControls.TextBox txtmnm;
    protected System.Web.UI.WebControls.TextBox txtlnm;
    protected System.Web.UI.WebControls.CompareValidator validatePwd;
    protected System.Web.UI.WebControls.ValidationSummary vs;
    protected Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected Telerik.Web.UI.RadWindowManager Singleton;
    protected System.Web.UI.HtmlControls.HtmlInputHidden ScriptScriptMisc_JavaGeneralSettingIfYouContinue;
    protected System.Web.UI.HtmlControls.HtmlForm form1;

    /// <summary>
    /// The `as` cast gives null rather than throwing if the context profile is of another type.
    /// </summary>
    protected new DefaultProfile Profile
    {
        get
        {
            return (this.Context.Profile as DefaultProfile);
        }
    }
    /// <summary>
    /// This direct cast throws if the application instance is not the site's global_asax type.
    /// </summary>
    protected new global::ASP.global_asax ApplicationInstance
    {
        get
        {
            return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }

    /// <summary> 
    /// Handles the Load event of the Page control. 
    /// </summary> 
    /// <param name="sender">The source of the event.</param> 
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param> 
    protected void Page_Load(object sender, EventArgs e)
    {
        // Filling the form only on the first request stops stored values from overwriting the
        // user's posted edits.
        if (!IsPostBack)
        {
            SetData();
        }
    }

    /// <summary> 
    /// Sets the data. 
    /// </summary> 
    private void SetData()
    {
        TorlaNorUser user = WebAdmin_Config.ConfigManager.GetUser(base.GetUserName());

        // With no user found, the form stays empty and the session entry is not written.
        if (user == null) return;

        WebMail_Session.SetSessionRefType<string>("SettingPage", "UserInfo", base.GetImpersonateParam());

        this.txtaccname.Text = user.AccountName;
        // Password boxes do not render their Text, so the value attribute carries the mask;
        // EditUser treats that same mask as "password unchanged".
        this.txtpwd.Attributes.Add("value", "**********");
        this.txtpwd.Text = "**********";
        this.txtcpwd.Attributes.Add("value", "**********");
        this.txtcpwd.Text = "**********";
        this.txtfnm.Text = user.FirstName;
        this.txtmnm.Text = user.MiddleName;
        this.txtlnm.Text = user.LastName;

    }

    #region Ajax
    /// <summary>
    /// Rad the ajax manager1_ ajax request.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="Telerik.Web.UI.AjaxRequestEventArgs" /> instance containing the event data.</param>
    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // An empty argument ends the request with no response script.
        if (String.IsNullOrEmpty(e.Argument))
        {
            return;
        }

        // Only validators in group "gu" run; if any fails, nothing is sent back to the browser.
        this.Validate("gu");
        if (!IsValid)
        {
            return;
        }

        string errormsg;

        // The password is passed untrimmed and the names are trimmed; EditUser reads them by
        // position 0 to 3, so this order must match.
        bool result = this.EditUser(out errormsg, this.txtpwd.Text, this.txtfnm.Text.Trim(), this.txtmnm.Text.Trim(), this.txtlnm.Text.Trim());
        // A failure with a message shows that message after WebAdmin_Utility formatting, a failure
        // without one shows a fixed not-found text, and success shows the updated text.
        if (!result && !String.IsNullOrEmpty(errormsg))
        {
            this.RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(errormsg)));
            return;
        }
        else if (!result && string.IsNullOrEmpty(errormsg))
        {
            this.RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');");
            return;
        }
        else if (result)
        {
            this.RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.SucMsgSvrUpdated + "');");
            return;
        }

    }

    /// <summary>
    /// Edits the user.
    /// </summary>
    /// <param name="errormsg">The errormsg.</param>
    /// <param name="str">The password, first name, middle name and last name.</param>
    private bool EditUser(out string errormsg, params string[] str)
    {
        // This stays null when the method returns true.
        errormsg = null;

        string oldfname = null;
        string oldmidname = null;
        string oldlname = null;
        TaldaTec.TorlaNor.Config.TorlaNorUser user = null;

        try
        {
            user = WebAdmin_Config.ConfigManager.GetUser(GetUserName());
            if (user == null)
                throw new Exception(Resources.Translation.ExceptionUserNotFound);

            // Changes are written by saving the whole domain, so the user must belong to a
            // TorlaNorDomainXML.
            TorlaNorDomainXML domain = user.Domain as TorlaNorDomainXML;
            if (domain == null)
                throw new Exception(Resources.Translation.ExceptionDomainNotFound);

            // Only the names are kept for rollback; a new password set below stays on the user
            // object even if a later step throws.
            oldfname = user.FirstName;
            oldmidname = user.MiddleName;
            oldlname = user.LastName;

            // An empty box or the untouched mask keeps the current password; for example,
            // "**********" is skipped while "abc" becomes the new password.
            if (!String.IsNullOrEmpty(str[0]) && str[0] != "**********")
                user.Password = str[0];
            user.FirstName = str[1];
            user.MiddleName = str[2];
            user.LastName = str[3];

            bool saveresult = domain.Save();
            if (!saveresult)
                throw new Exception(Resources.Translation.ExceptionUnableToSaveChanges);

            // This runs only after the domain save succeeds; if it throws, the catch still returns
            // false and restores the names, although the save has already happened.
            WebAdmin_Users.EditUserInLDAP(user);

            return saveresult;

        }
        catch (Exception ex)
        {
            RestoreUserInfo(user, oldfname, oldmidname, oldlname);
            errormsg = ex.Message;
        }

        return false;
    }

    /// <summary>
    /// Restores only the three names; a null user, which happens when the lookup itself failed, is
    /// left alone.
    /// </summary>
    private static void RestoreUserInfo(TaldaTec.TorlaNor.Config.TorlaNorUser user, string fname, string midname, string lname)
    {
        if (user == null)
            return;

        user.FirstName = fname;
        user.MiddleName = midname;
        user.LastName = lname;
    }
    #endregion
}
