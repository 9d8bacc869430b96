/*
 * Edits a received-date range for a message rule condition. On first load it reads a minimum and a
 * maximum date from session storage into two date pickers. On save it validates the range and
 * writes both dates back. Session keys are the string returned by GetType() joined to a fixed name
 * and passed with the impersonation parameter, so loading and saving must build them the same way.
 * Success and errors reach the browser as scripts queued on the AJAX manager.
 */
using System;
using System.Resources;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Net.Security;

using Telerik.Web.UI;

public partial class WebAdmin_Setting_Message_Rule_MsgRuleConditionRecvDate : WebAdmin_MsgRuleDialog, System.Web.SessionState.IRequiresSessionState
{
    public WebAdmin_Setting_Message_Rule_MsgRuleConditionRecvDate()
    {
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Filling the pickers only on the first request keeps a postback from overwriting the
        // user's choices before the save handler reads them.
        if (!IsPostBack)
            SetData();
    }

    #region "Private Methods"
    private void SetData()
    {
        string sPrefix = GetType();
        string impersonate = GetImpersonateParam();
        // get the filter values
        string sRuleConRecvMinDate = "RuleConRecvMinDate";
        string sRuleConRecvMaxDate = "RuleConRecvMaxDate";
        
        string sSessionKeyRecvMinDate = sPrefix + sRuleConRecvMinDate;
        string sSessionKeyRecvMaxDate = sPrefix + sRuleConRecvMaxDate;        

        DateTime oValueRecvMinDate = WebMail_Session.GetSessionValueType<DateTime>(sSessionKeyRecvMinDate, impersonate);
        DateTime oValueRecvMaxDate = WebMail_Session.GetSessionValueType<DateTime>(sSessionKeyRecvMaxDate, impersonate);

        // default(DateTime) means nothing was stored, so the picker stays empty instead of showing
        // the minimum DateTime.
        if (oValueRecvMinDate != default(DateTime))
            RadDatePicker1.SelectedDate = oValueRecvMinDate;

        if (oValueRecvMaxDate != default(DateTime))
            RadDatePicker2.SelectedDate = oValueRecvMaxDate;        
    }
    #endregion

    #region "Button Clicks"
    // save data
    protected void cmdsave_Click(object sender, EventArgs e)
    {
        SaveData();
    }
    #endregion

    #region "Save Changes"
    private void SaveData()
    {
        try
        {
            // Runs only the validators in group "gu"; if any of them fails, nothing is saved and
            // the dialog stays open.
            Page.Validate("gu");

            if (!IsValid) 
            { 
                return; 
            }

            string sPrefix = GetType();
            string impersonate = GetImpersonateParam();
            // get the filter values
            string sRuleConRecvMinDate = "RuleConRecvMinDate";
            string sRuleConRecvMaxDate = "RuleConRecvMaxDate";

            string sSessionKeyRecvMinDate = sPrefix + sRuleConRecvMinDate;
            string sSessionKeyRecvMaxDate = sPrefix + sRuleConRecvMaxDate;

            // set the session value
            WebMail_Session.SetSessionValueType<DateTime>(sSessionKeyRecvMinDate, (DateTime)RadDatePicker1.SelectedDate, impersonate);
            // Casting an empty SelectedDate throws. If only the maximum is empty, the minimum
            // written on the line above stays in session, and the catch below shows the message
            // through ShowError.
            WebMail_Session.SetSessionValueType<DateTime>(sSessionKeyRecvMaxDate, (DateTime)RadDatePicker2.SelectedDate, impersonate);

            RadAjaxManager1.ResponseScripts.Add("CloseWindow(16);");
        }
        catch (Exception ex)
        { RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message))); }
    }
    protected void CheckDateValue(object source, System.Web.UI.WebControls.ServerValidateEventArgs args)
    {
        // When either date is missing, this returns without setting args.IsValid, which a
        // CustomValidator starts as true, so the range check passes.
        if (RadDatePicker1.SelectedDate == null || RadDatePicker2.SelectedDate == null)
            return;
        // Equal dates pass. A minimum later than the maximum fails: a minimum on the 5th and a
        // maximum on the 3rd sets IsValid to false.
        if (RadDatePicker1.SelectedDate.Value <= RadDatePicker2.SelectedDate.Value)
        {
            args.IsValid = true;
        }
        else
        {
            args.IsValid = false;
        }
    }
    #endregion
}
