/*
 * Shows and saves the signed-in user's contact details: IM address, mobile, other phone and notes.
 * Page_Load fills the text boxes from the user's stored personal info on first load. Any non-empty
 * ajax request builds a new info object from the trimmed fields and passes it to EditInfo, which
 * saves it, and the outcome or error message goes back to the browser through a ShowError script.
 */
using System;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.MessageRules;
using Resources;
using Telerik.Web.UI;

public partial class WebMail_Setting_PersonalInfo : WebMail_Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
            SetData();
    }

    private void SetData()
    {
        TorlaNorUser user = WebAdmin_Config.ConfigManager.GetUser(GetUserName());
        if(user == null)
            return;

        WebMail_Session.SetSessionRefType("SettingPage", "PersonalInfo", GetImpersonateParam());

        TorlaNorPersonalInfo pi = user.PersonalInfo;
        if (pi == null) 
            return;

        txtimaddr.Text = pi.IMAddress;
        txtmobile.Text = pi.Mobile;
        txtphone.Text = pi.OtherPhone;
        txtnotes.Text = pi.Notes;
    }

    protected void RadAjaxManager1_AjaxRequest(object sender, AjaxRequestEventArgs e)
    {
        if (string.IsNullOrEmpty(e.Argument))
            return;

        // A new object replaces the stored info as a whole rather than editing its fields.
        TorlaNorPersonalInfo pi = new TorlaNorPersonalInfo();
        pi.IMAddress = txtimaddr.Text.Trim();
        pi.Mobile = txtmobile.Text.Trim();
        pi.OtherPhone = txtphone.Text.Trim();
        pi.Notes = txtnotes.Text.Trim();

        string errormsg;
        bool done = EditInfo(pi, out errormsg);
        if (!done && !string.IsNullOrEmpty(errormsg))
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(errormsg)));
            return;
        }
        // A false result with no message, such as SaveInfo returning false, shows the
        // configuration-not-found text.
        if(!done && string.IsNullOrEmpty(errormsg))
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Translation.ExceptionConfigureNotFound + "');");
            return;
        }

        if(done)
            RadAjaxManager1.ResponseScripts.Add("ShowError(\"" + Translation.SucMsgSvrUpdated + "\");");
    }

    private bool EditInfo(TorlaNorPersonalInfo info, out string errormsg)
    {
        errormsg = null;
        TorlaNorPersonalInfo tmp  = null;
        TorlaNorUser tmpuser = null;
        if (info == null)
            return false;
        try
        {
            tmpuser = WebAdmin_Config.ConfigManager.GetUser(GetUserName());
            if (tmpuser == null)
                throw new Exception(Translation.ExceptionUserNotFound);

            // Saving requires the user's domain to be a TorlaNorDomainXML; any other domain type
            // is treated as not found.
            TorlaNorDomainXML domain = tmpuser.Domain as TorlaNorDomainXML;
            if (domain == null)
                throw new Exception(Translation.ExceptionDomainNotFound);

            // Keeps the previous info so the catch block can put it back if saving or the LDAP
            // update throws.
            tmp = tmpuser.PersonalInfo;
            tmpuser.PersonalInfo = info;

            bool done = tmpuser.SaveInfo();
            // The LDAP copy of the user is updated only after the local save succeeds.
            if(done)
                WebAdmin_Users.EditUserInLDAP(tmpuser);

            return done;
        }
        catch(Exception ee)
        {
            if(tmpuser != null)
                tmpuser.PersonalInfo = tmp;
            errormsg = ee.Message;
        }
        return false;
    }
}
