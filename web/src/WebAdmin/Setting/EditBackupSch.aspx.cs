/*
 * Lets a user edit one backup schedule rule that is kept in the session as a
 * TorlaNorScheduleRuleCollection under "BackupSch" and picked by the "index" query-string value.
 * On the first load it fills the drop-downs, stores that index in ViewState and copies the rule's
 * fields into the controls. On save it writes the control values back into the same rule object in
 * the session. It then answers with client script: CloseAndRebind on success, or ShowError. Two
 * server validators check the one-off date and the interval times before the save runs.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using TaldaTec.TorlaNor.Config;
using Telerik.Web.UI;
using Resources;

public class WebAdmin_Setting_EditBackupSch : CommonPage
{
    protected RadScriptBlock RadScriptBlock1;
    protected RadScriptManager scm;
    protected RadStyleSheetManager RadStyleSheetManager1;
    protected RadFormDecorator RadFormDecorator1;
    protected RadComboBox DropDownDay;
    protected RadDatePicker RadDatePicker1;
    protected CustomValidator dateRequired;
    protected HtmlGenericControl datediv;
    protected RadioButton opt1;
    protected RadMaskedTextBox txtfixedtime;
    protected RadioButton opt2;
    protected RadComboBox DropDownInterval;
    protected RadMaskedTextBox txtfromtime;
    protected RadMaskedTextBox txttotime;
    protected CustomValidator validateInterval;
    protected CheckBox chk1;
    protected Button cmdsave;
    protected HtmlInputButton cmdcancel;
    protected ValidationSummary vs;
    protected RadAjaxManager RadAjaxManager1;
    protected RadWindowManager Singleton;
    protected HtmlForm form1;

    protected new DefaultProfile Profile
    {
       get{return(DefaultProfile)(Context.Profile);}
    }
    protected new ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)(Context.ApplicationInstance); }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Controls are filled only on the first request, so later postbacks keep the values the
        // user typed instead of reloading the stored rule.
        if (! IsPostBack)
        {
            opt1.Attributes.Add("onclick", "CheckTypeOption()");
            opt2.Attributes.Add("onclick", "CheckTypeOption()");
            WebAdmin_Schedule.LoadInterval(DropDownInterval);
            WebAdmin_Schedule.LoadScheduleDays(DropDownDay);                

            string index = Request.QueryString["index"];
            // cmdsave_Click reads the rule index from ViewState, not from the query string.
            ViewState["index"] = index;
            
            SetData();
        }
    }

    /// <summary>
    /// Returns silently when the index or the session collection is missing. Any exception is
    /// swallowed and leaves the controls at their defaults, such as a non-numeric index, an index
    /// out of range, or a session object of another type that makes rules null.
    /// </summary>
    private void SetData()
    {
        if(ViewState["index"] == null || Session["BackupSch"] == null)
            return;

        try
        {
            TorlaNorScheduleRuleCollection rules = Session["BackupSch"] as TorlaNorScheduleRuleCollection;
            string itmIndex = ViewState["index"].ToString();
            int index = Convert.ToInt32(itmIndex);

            TorlaNorScheduleRule rule = rules.Rules[index];
            if(rule == null)
                return;

            // Casting the enum to a position requires the DropDownDay items to be listed in
            // ScheduleRuleDay's numeric order.
            DropDownDay.SelectedIndex = (int) rule.Day;
            if (rule.Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff)
            {
                // The stored date is applied only when it lies strictly inside the picker's
                // MinDate to MaxDate range. Otherwise the picker stays empty.
                if(rule.OneOffDate > RadDatePicker1.MinDate && rule.OneOffDate < RadDatePicker1.MaxDate)
                    RadDatePicker1.SelectedDate = rule.OneOffDate;

                // The date section is shown only for one-off rules.
                datediv.Style.Value = "display: block;";
            }

            if (rule.RuleType == TorlaNorScheduleRule.ScheduleRuleType.FixedTime)
            {
                opt1.Checked = true;
                // D2 pads each part to two digits, so 7:05 becomes "0705" for the masked box.
                txtfixedtime.Text = String.Format("{0:D2}{1:D2}", rule.FixedTime.Hour, rule.FixedTime.Minute);
            }

            if (rule.RuleType == TorlaNorScheduleRule.ScheduleRuleType.Interval)
            {
                opt2.Checked = true;
                DropDownInterval.SelectedIndex = WebAdmin_Schedule.GetSelectedIndex(rule.Interval);
                txtfromtime.Text = String.Format("{0:D2}{1:D2}", rule.IntervalFromTime.Hour, rule.IntervalFromTime.Minute);
                txttotime.Text = String.Format("{0:D2}{1:D2}", rule.IntervalToTime.Hour, rule.IntervalToTime.Minute); ;

                // Interval mode disables the fixed-time box and enables the interval inputs.
                txtfixedtime.Enabled = false;
                DropDownInterval.Enabled = true;
                txtfromtime.Enabled = true;
                txttotime.Enabled = true;
            }

            chk1.Checked = rule.StartsImmediately;                
        }
        catch (Exception)
        {
            return;
        }
    }

    protected void cmdsave_Click(object sender, EventArgs e)
    {
        if (!Page.IsValid)
            return;

        if(ViewState["index"] == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Translation.ExceptionRuleNotFound + "');");
            return;
        }

        try
        {
            // If the session has expired, rules is null. The resulting exception is caught below
            // and reported through ShowError.
            TorlaNorScheduleRuleCollection rules = Session["BackupSch"] as TorlaNorScheduleRuleCollection;
            string itmIndex = ViewState["index"].ToString();
            int index = Convert.ToInt32(itmIndex);

            TorlaNorScheduleRule rule = rules.Rules[index];
            if (rule == null)
                throw new Exception(Translation.ExceptionRuleNotFound);
            
            // Enum.Parse needs each DropDownDay value to be an enum name. CheckDate relies on the
            // same rule when it compares against OneOff.ToString().
            TorlaNorScheduleRule.ScheduleRuleDay oday = (TorlaNorScheduleRule.ScheduleRuleDay)Enum.Parse(typeof(TorlaNorScheduleRule.ScheduleRuleDay),DropDownDay.SelectedValue);
            rule.Day = oday;

            DateTime date;
            if (oday == TorlaNorScheduleRule.ScheduleRuleDay.OneOff)
            {
                // Repeats the CheckDate test, so a missing date also fails here.
                if(RadDatePicker1.SelectedDate == null)
                    throw new Exception(Translation.ExceptionDateSelectPlease);

                date = (DateTime) RadDatePicker1.SelectedDate;
                rule.OneOffDate = date;
            }

            // When neither radio button is checked, the rule keeps its existing type and times.
            int shour, sminute;
            if (opt1.Checked == true)
            {
                WebAdmin_Schedule.GetHourNMinute(txtfixedtime.TextWithLiterals, out shour, out sminute);
                // Only the hour and minute are used. The date part is fixed at 0001-01-01.
                DateTime dtstart = new DateTime(1, 1, 1, shour, sminute, 0);

                rule.RuleType = TorlaNorScheduleRule.ScheduleRuleType.FixedTime;
                rule.FixedTime = dtstart;
            }

            
            if (opt2.Checked == true)
            {
                // Turns the drop-down position into an interval value. SetData uses
                // GetSelectedIndex to go the other way.
                int interval = WebAdmin_Schedule.GetInterval(DropDownInterval.SelectedIndex);

                WebAdmin_Schedule.GetHourNMinute(txtfromtime.TextWithLiterals, out shour, out sminute);
                int ehour, eminute;
                WebAdmin_Schedule.GetHourNMinute(txttotime.TextWithLiterals, out ehour, out eminute);

                DateTime dtfrom = new DateTime(1, 1, 1, shour, sminute, 0);
                DateTime dtto = new DateTime(1, 1, 1, ehour, eminute, 0);

                rule.RuleType = TorlaNorScheduleRule.ScheduleRuleType.Interval;
                rule.Interval = interval;
                rule.IntervalFromTime = dtfrom;
                rule.IntervalToTime = dtto;                        
            }
            
            rule.StartsImmediately = chk1.Checked;

            // The edited rule exists only in the session collection at this point. Nothing is
            // saved elsewhere by this page.
            RadAjaxManager1.ResponseScripts.Add("CloseAndRebind();");
        }
        catch (Exception ex)
        {
            // The exception text goes through FormatMessage before it is placed inside the
            // double-quoted script argument.
            RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    /// <summary>
    /// Validates only when OneOff is chosen. Otherwise args.IsValid is left unchanged. An empty
    /// date input text fails validation.
    /// </summary>
    protected void CheckDate(object source, ServerValidateEventArgs args)
    {
        if (DropDownDay.SelectedValue != TorlaNorScheduleRule.ScheduleRuleDay.OneOff.ToString())
            return;

        if (string.IsNullOrEmpty(RadDatePicker1.DateInput.Text))
        {
            args.IsValid = false;
            return;
        }

        args.IsValid = true;
    }

    protected void CheckInterval(object source, ServerValidateEventArgs args)
    {
        // continously from
        if (!opt2.Checked)
            return;

        // From
        int fhour, fminute;
        // The masked text with literals is split into hour and minute for both ends of the range.
        WebAdmin_Schedule.GetHourNMinute(txtfromtime.TextWithLiterals, out fhour, out fminute);
        int thour, tminute;
        WebAdmin_Schedule.GetHourNMinute(txttotime.TextWithLiterals, out thour, out tminute);

        // IsValidInterval decides whether the from and to times form an acceptable range.
        if (!WebAdmin_Schedule.IsValidInterval(fhour, fminute, thour, tminute))
        {
            args.IsValid = false;
            return;
        }

        args.IsValid = true;
    }
}
