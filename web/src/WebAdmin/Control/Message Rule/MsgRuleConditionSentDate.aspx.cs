/*
 * Dialog for a sent-date range rule condition. On first load it fills two date pickers from two
 * session values, whose keys are built from base.GetType() plus fixed suffixes. On save it
 * validates the "gu" group and writes both picker dates back under the same keys. It then closes
 * the window through a client script. CheckDateValue is a server-side validator that rejects a
 * start date later than the end date.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

public partial class WebAdmin_Setting_Message_Rule_MsgRuleConditionSentDate 
    : WebAdmin_MsgRuleDialog
{
    protected Telerik.Web.UI.RadScriptBlock RadScriptBlock1;

    protected Telerik.Web.UI.RadScriptManager scm;

    protected Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;

    protected Telerik.Web.UI.RadFormDecorator RadFormDecorator1;

    protected Telerik.Web.UI.RadDatePicker RadDatePicker1;

    protected System.Web.UI.WebControls.RequiredFieldValidator fromRequired;

    protected Telerik.Web.UI.RadDatePicker RadDatePicker2;

    protected System.Web.UI.WebControls.RequiredFieldValidator toRequired;

    protected System.Web.UI.WebControls.CustomValidator validatedate;

    protected System.Web.UI.WebControls.ValidationSummary vs;

    protected System.Web.UI.WebControls.Button cmdsave;

    protected System.Web.UI.HtmlControls.HtmlInputButton cmdcancel;

    protected Telerik.Web.UI.RadAjaxManager RadAjaxManager1;

    protected Telerik.Web.UI.RadAjaxLoadingPanel RadAjaxLoadingPanel1;

    protected Telerik.Web.UI.RadWindowManager Singleton;

    protected System.Web.UI.HtmlControls.HtmlForm form1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            SetData();
        }
    }

    private void SetData()
    {
        string type = base.GetType();
        string impParam = base.GetImpersonateParam();
        string minSessionName = type + "RuleConSendMinDate";
        string maxSessionName = type + "RuleConSendMaxDate";

        DateTime minDate = WebMail_Session.GetSessionValueType<DateTime>(minSessionName, impParam);
        DateTime maxDate = WebMail_Session.GetSessionValueType<DateTime>(maxSessionName, impParam);

        // A stored value equal to default(DateTime) counts as unset and leaves that picker empty
        // rather than showing the minimum date.
        if (minDate != default(DateTime))
        {
            RadDatePicker1.SelectedDate = minDate;
        }
        if (maxDate != default(DateTime))
        {
            RadDatePicker2.SelectedDate = maxDate;
        }
    }

    protected void cmdsave_Click(object sender, EventArgs e)
    {
        SaveData();
    }

    private void SaveData()
    {
        try
        {
            // Only validators in the "gu" group run here. If any fails, the method returns before
            // anything is written, so neither session value changes.
            Validate("gu");
            if (!IsValid)
            {
                return;
            }

            string type = base.GetType();
            string impParam = base.GetImpersonateParam();
            string minSessionName = type + "RuleConSendMinDate";
            string maxSessionName = type + "RuleConSendMaxDate";

            // SelectedDate.Value throws InvalidOperationException if a picker is empty. That
            // exception lands in the catch below and is shown through ShowError.
            WebMail_Session.SetSessionValueType<DateTime>(minSessionName, RadDatePicker1.SelectedDate.Value, impParam);
            WebMail_Session.SetSessionValueType<DateTime>(maxSessionName, RadDatePicker2.SelectedDate.Value, impParam);
            RadAjaxManager1.ResponseScripts.Add("CloseWindow(17);");
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    protected void CheckDateValue(object source, ServerValidateEventArgs args)
    {
        // If either date is missing, args.IsValid keeps its default of true, so this check never
        // reports an empty field itself.
        if (!RadDatePicker1.SelectedDate.HasValue || !RadDatePicker2.SelectedDate.HasValue)
        {
            return;
        }

        // Equal dates pass, so from and to on the same day is valid, while a from date one day
        // after the to date fails.
        args.IsValid = RadDatePicker1.SelectedDate.Value <= RadDatePicker2.SelectedDate.Value;
    }
}
