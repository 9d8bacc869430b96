/*
 * Shows and edits the signed-in user's home contact details: phone, fax, website and a postal
 * address. On first load SetData copies the stored values into the text boxes. An Ajax request
 * with a non-empty argument builds new details from the boxes and passes them to EditInfo.
 * EditInfo puts them on the user, saves, and updates LDAP when the save succeeds. The outcome is
 * sent back as a ShowError script call.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using TaldaTec.TorlaNor.Config;

using ASP;

using Telerik.Web.UI;

public class WebMail_Setting_HomeInfo : WebMail_Page
{
    protected RadScriptBlock RadScriptBlock1;
    protected RadScriptManager scm;
    protected RadStyleSheetManager RadStyleSheetManager1;
    protected RadToolBar stoolmain;
    protected TextBox txtphone;
    protected TextBox txtstreet;
    protected TextBox txtfax;
    protected TextBox txtcity;
    protected TextBox txtwebsite;
    protected TextBox txtstate;
    protected TextBox txtpcode;
    protected TextBox txtcountry;
    protected RadAjaxManager RadAjaxManager1;
    protected RadAjaxLoadingPanel RadAjaxLoadingPanel1;
    protected RadWindowManager Singleton;
    protected HtmlInputHidden ScriptScriptMisc_JavaGeneralSettingIfYouContinue;
    protected HtmlForm form1;

    /// <summary>
    /// Typed view of Context.Profile; it is a cast, so a profile of another type would throw here.
    /// </summary>
    protected new System.Web.Profile.DefaultProfile Profile
    {
        get {
            return (System.Web.Profile.DefaultProfile) Context.Profile;
        }
    }

    protected new ASP.global_asax ApplicationInstance
    {
        get {
            return (ASP.global_asax) Context.ApplicationInstance;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Filling only on first load keeps a postback from replacing what the user typed with
        // stored values.
        if (!IsPostBack)
        {
            SetData();            
        }
    }

    private void SetData()
    {
        TorlaNorUser currentuser = WebAdmin_Config.ConfigManager.GetUser(GetUserName());

        // With no user the boxes stay blank and the session entry below is not written.
        if (currentuser == null)
            return;

        // Stores "HomeInfo" as the "SettingPage" session value, together with the impersonation
        // parameter.
        WebMail_Session.SetSessionRefType<string>("SettingPage", "HomeInfo", GetImpersonateParam());

        TorlaNorHomeInfo hinfo = currentuser.HomeInfo;

        if (null == hinfo)
            return;

        txtphone.Text = hinfo.Phone;
        txtfax.Text = hinfo.Fax;
        txtwebsite.Text = hinfo.Website;

        // Phone, fax and website are already filled at this point; with no address only the five
        // address boxes stay empty.
        if (null == hinfo.Address)
            return;

        txtstreet.Text = hinfo.Address.Street;
        txtcity.Text = hinfo.Address.City;
        txtstate.Text = hinfo.Address.State;
        txtpcode.Text = hinfo.Address.PostalCode;
        txtcountry.Text = hinfo.Address.Country;
    }

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        // An empty argument saves nothing and adds no response script.
        if (String.IsNullOrEmpty(e.Argument))
            return;

        // A new TorlaNorHomeInfo and address are built from the trimmed text boxes, so blank fields
        // overwrite stored values with empty strings.
        TorlaNorHomeInfo hinfo = new TorlaNorHomeInfo();

        TorlaNorPhysicalAddress address = new TorlaNorPhysicalAddress();
        address.Street = txtstreet.Text.Trim();
        address.City = txtcity.Text.Trim();
        address.State = txtstate.Text.Trim();
        address.PostalCode = txtpcode.Text.Trim();
        address.Country = txtcountry.Text.Trim();

        hinfo.Address = address;
        hinfo.Phone = txtphone.Text.Trim();
        hinfo.Fax = txtfax.Text.Trim();
        hinfo.Website = txtwebsite.Text.Trim();

        string errormsg;
        bool bresult = EditInfo(hinfo, out errormsg);

        // Failure with a message sends the message escaped by FormatMessage. Failure without one,
        // such as a null info or a false SaveInfo, sends the not-found text. Success sends the
        // updated text.
        if (!bresult && !String.IsNullOrEmpty(errormsg))
        {
            RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(errormsg)));
        }
        else if (!bresult && String.IsNullOrEmpty(errormsg))
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');");
        }
        else if (bresult)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
        }
    }

    /// <summary>
    /// Returns SaveInfo's result; errormsg is set only when an exception is caught.
    /// </summary>
    private bool EditInfo(TorlaNorHomeInfo info, out string errormsg)
    {
        errormsg = null;
        TorlaNorHomeInfo olduserinfo = null;
        TorlaNorUser currentuser = null;

        if (null == info)
            return false;

        try
        {
            currentuser = WebAdmin_Config.ConfigManager.GetUser(GetUserName());            
            if (null == currentuser)
                throw new Exception(Resources.Translation.ExceptionUserNotFound);

            // Only users whose domain is a TorlaNorDomainXML can be edited here; any other domain
            // type is reported as domain not found.
            if (!(currentuser.Domain is TorlaNorDomainXML))
                throw new Exception(Resources.Translation.ExceptionDomainNotFound);
                       
            // The previous details are kept so the catch block can put them back.
            olduserinfo = currentuser.HomeInfo;

            currentuser.HomeInfo = info;
            bool bsave = currentuser.SaveInfo();
            // LDAP is updated only after a save that returned true.
            if (bsave)
                WebAdmin_Users.EditUserInLDAP(currentuser);

            return bsave;
        }
        catch (Exception e)
        {
            // currentuser is still null if GetUser threw or returned nothing, so there is nothing
            // to restore.
            if (null != currentuser)
                currentuser.HomeInfo = olduserinfo;

            // The exception text goes to the client via the caller's first branch.
            errormsg = e.Message;
        }

        return false;
    }

}
