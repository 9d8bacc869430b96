/*
 * Lets the signed-in user view and edit their business contact details. On the first, non-postback
 * load, SetData copies the job, company, phone and address values into the text boxes and records
 * this page as the current setting page in session. An Ajax request from the client then builds a
 * complete business-info object from the trimmed text boxes and passes it to EditInfo, which puts
 * it on the user, saves it and, on success, updates the user in LDAP. The result goes back to the
 * browser as a ShowError script call.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using TaldaTec.TorlaNor.Config;

public partial class WebMail_Setting_BusinessInfo : WebMail_Page
{
    #region Event handler

    protected void Page_Load(object sender, EventArgs e)
    {
        // Fill the boxes only on the first load, so that on a postback the values the user typed
        // are kept for the Ajax save to read.
        if (!IsPostBack)
        {
            SetData();
        }
    }

    #region Method

    private void SetData()
    {
        TorlaNorUser user = WebAdmin_Config.ConfigManager.GetUser(GetUserName());
        if (user == null)
        {
            return;
        }

        // This is reached only when the user exists; it runs before the BusinessInfo check, so a
        // user with no business info still gets the session entry.
        WebMail_Session.SetSessionRefType("SettingPage", "BusinessInfo", GetImpersonateParam());
        TorlaNorBusinessInfo info = user.BusinessInfo;
        if (info == null)
        {
            return;
        }
        txtjobtitle.Text = info.JobTitle;
        txtdept.Text = info.Department;
        txtoff.Text = info.Office;
        txtcompany.Text = info.Company;
        txtphone.Text = info.Phone;
        txtfax.Text = info.Fax;
        txtpager.Text = info.Pager;
        txtwebsite.Text = info.Website;

        // A missing address leaves the five address boxes as they are, while the fields above are
        // already filled.
        if (info.Address == null)
        {
            return;
        }
        txtstreet.Text = info.Address.Street;
        txtcity.Text = info.Address.City;
        txtstate.Text = info.Address.State;
        txtpcode.Text = info.Address.PostalCode;
        txtcountry.Text = info.Address.Country;
    }

    #endregion

    protected void RadAjaxManager1_AjaxRequest(object sender, Telerik.Web.UI.AjaxRequestEventArgs e)
    {
        // An empty argument is ignored. Any other value triggers a save, and its content is not
        // used.
        if (string.IsNullOrEmpty(e.Argument))
        {
            return;
        }

        // A new object is always built, with an Address even when every box is empty, so the save
        // replaces the whole stored record rather than merging fields into it.
        TorlaNorBusinessInfo info = new TorlaNorBusinessInfo();
        TorlaNorPhysicalAddress addr = new TorlaNorPhysicalAddress();
        addr.Street = txtstreet.Text.Trim();
        addr.City = txtcity.Text.Trim();
        addr.State = txtstate.Text.Trim();
        addr.PostalCode = txtpcode.Text.Trim();
        addr.Country = txtcountry.Text.Trim();

        info.Address = addr;
        info.JobTitle = txtjobtitle.Text.Trim();
        info.Department = txtdept.Text.Trim();
        info.Office = txtoff.Text.Trim();
        info.Company = txtcompany.Text.Trim();
        info.Phone = txtphone.Text.Trim();
        info.Fax = txtfax.Text.Trim();
        info.Pager = txtpager.Text.Trim();
        info.Website = txtwebsite.Text.Trim();

        string errormsg;
        bool ret = EditInfo(info, out errormsg);
        // There are three outcomes. An exception gives false with its message, a refused save
        // gives false with a null message and the generic not-found text, and success shows the
        // updated message.
        if (!ret && !string.IsNullOrEmpty(errormsg))
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(errormsg)));
            return;
        }

        if (!ret && string.IsNullOrEmpty(errormsg))
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionConfigureNotFound + "');");
            return;
        }

        if (ret)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Resources.Translation.SucMsgSvrUpdated + "\");");
        }
    }

    private bool EditInfo(TorlaNorBusinessInfo info, out string errormsg)
    {
        errormsg = null;

        TorlaNorBusinessInfo oldinfo = null;
        TorlaNorUser user = null;

        // The refusal happens before the user is looked up, so the error message stays null.
        if (info == null)
        {
            return false;
        }

        try
        {
            user = WebAdmin_Config.ConfigManager.GetUser(GetUserName());
            if (user == null)
            {
                throw new Exception(Resources.Translation.ExceptionUserNotFound);
            }

            // The domain must be a TorlaNorDomainXML; otherwise the edit is refused before anything
            // is changed.
            TorlaNorDomainXML domain = user.Domain as TorlaNorDomainXML;
            if (domain == null)
            {
                throw new Exception(Resources.Translation.ExceptionDomainNotFound);
            }

            oldinfo = user.BusinessInfo;

            // The old value is kept in oldinfo first, so that any exception thrown from here on
            // can put it back on the in-memory user object.
            user.BusinessInfo = info;
            bool userSaved = user.SaveInfo();
            if (userSaved)
            {
                // LDAP is updated only after SaveInfo reports success.
                WebAdmin_Users.EditUserInLDAP(user);
            }
            
            return userSaved;
        }
        catch (Exception e)
        {
            if (user != null)
            {
                user.BusinessInfo = oldinfo;
            }

            errormsg = e.Message;
        }

        return false;
    }
    #endregion
}
