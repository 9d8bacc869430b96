/*
 * Builds one backup schedule rule from form input and appends it to a rule collection kept in
 * session state under "BackupSch". On first load, the page wires the two type option buttons to a
 * client script and fills the day and interval lists. On save, the "gu" validation group runs
 * first, including the CheckDate and CheckInterval server validators. SaveData then builds a
 * fixed-time rule (opt1) or an interval rule (opt2), rejects overlaps with existing rules, and
 * asks the client to close and rebind. Failures are reported through a client ShowError script
 * instead of reaching the page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Telerik.Web.UI;

using TaldaTec.TorlaNor.Config;
using Resources;
using System.Data.OleDb;
using System.Net.NetworkInformation;

public partial class WebAdmin_Setting_InsertBackupSch : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            opt1.Attributes.Add("onclick", "CheckTypeOption()");
            opt2.Attributes.Add("onclick", "CheckTypeOption()");

           
            WebAdmin_Schedule.LoadScheduleDays(DropDownDay);
            // Index 9 is preselected only when the list has at least ten items; which day that is
            // depends on LoadScheduleDays.
            if (DropDownDay.Items.Count > 9)
                DropDownDay.SelectedIndex = 9;
            
            WebAdmin_Schedule.LoadInterval(DropDownInterval);
        }
    }


    protected void cmdsave_Click(object sender, EventArgs e)
    {
        SaveData();
    }

    private void SaveData()
    {
        this.Validate("gu");
        if (!this.IsValid)
            return;

        try
        {
            // The collection must already be in session; without it the save stops with the
            // added-failed message.
            if (Session["BackupSch"] == null)
                throw new Exception(Resources.Translation.ErrMsgSvrAddedFailed);

            TorlaNorScheduleRuleCollection rules = Session["BackupSch"] as TorlaNorScheduleRuleCollection;
            TorlaNorScheduleRule rule = null;

            // Enum.Parse throws if the selected value is not a member name; the catch below turns
            // that into a shown error.
            TorlaNorScheduleRule.ScheduleRuleDay day = (TorlaNorScheduleRule.ScheduleRuleDay)Enum.Parse(typeof(TorlaNorScheduleRule.ScheduleRuleDay), DropDownDay.SelectedValue);

            if (opt1.Checked)
            {
                int hour, minute;
                WebAdmin_Schedule.GetHourNMinute(txtfixedtime.TextWithLiterals, out hour, out minute);

                // The date part is fixed at year 1, January 1, so the rule carries only a time of
                // day.
                DateTime time = new DateTime(1, 1, 1, hour, minute, 0);
                rule = new TorlaNorScheduleRule(time, day);
            }

            // If both options were checked, this rule replaces the fixed-time one; if neither is,
            // rule stays null and nothing is saved or reported.
            if (opt2.Checked)
            {
                int interval = WebAdmin_Schedule.GetInterval(DropDownInterval.SelectedIndex);

                int fHour, fMinute, tHour, tMinute;
                WebAdmin_Schedule.GetHourNMinute(txtfromtime.TextWithLiterals, out fHour, out fMinute);
                WebAdmin_Schedule.GetHourNMinute(txttotime.TextWithLiterals, out tHour, out tMinute);

                if (!WebAdmin_Schedule.IsValidInterval(fHour,fMinute,tHour,tMinute))
                    throw new Exception(Resources.Translation.ExceptionTimeInterval);

                DateTime fromTime = new DateTime(1, 1, 1, fHour, fMinute, 0);
                DateTime toTime = new DateTime(1, 1, 1, tHour, tMinute, 0);

                rule = new TorlaNorScheduleRule(interval, fromTime, toTime, day);
            }

            if (day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff)
            {
                if (!RadDatePicker1.SelectedDate.HasValue)
                    throw new Exception(Resources.Translation.ExceptionDateSelectPlease);

                DateTime date = RadDatePicker1.SelectedDate.Value;

                // The date is applied after construction so it works for either rule kind.
                if (rule != null)
                    rule.OneOffDate = date;
            }

            if (rule != null)
                rule.StartsImmediately = chk1.Checked;

            if (rule != null)
            {
                // Overlap is checked before Add, so a conflicting rule never enters the session
                // collection.
                TorlaNorScheduleRule overlappingRule = rules.OverlapWithExistingRules(rule);
                if (overlappingRule != null)
                    throw new Exception(Resources.Translation.ExceptionRuleOverlapExisting);
                
                rules.Add(rule);
                Session["BackupSch"] = rules;

                RadAjaxManager1.ResponseScripts.Add(@"CloseAndRebind('navigateToInserted');");
            }
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format(@"ShowError(""{0}"");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }
    protected void CheckDate(object source, ServerValidateEventArgs args)
    {
        // For any other day the validator returns without touching args.IsValid, leaving its
        // default.
        if (DropDownDay.SelectedValue != TorlaNorScheduleRule.ScheduleRuleDay.OneOff.ToString())
        {
            return;
        }

        if (string.IsNullOrEmpty(RadDatePicker1.DateInput.Text))
        {
            args.IsValid = false;
            return;
        }

        args.IsValid = true;
    }

    protected void CheckInterval(object source, ServerValidateEventArgs args)
    {
        // Only the interval mode has a from/to range to check.
        if (!opt2.Checked)
        {
            return;
        }

        int fHour, fMinute;
        WebAdmin_Schedule.GetHourNMinute(txtfromtime.TextWithLiterals, out fHour, out fMinute);

        int tHour, tMinute;
        WebAdmin_Schedule.GetHourNMinute(txttotime.TextWithLiterals, out tHour, out tMinute);

        if (!WebAdmin_Schedule.IsValidInterval(fHour, fMinute, tHour, tMinute))
        {
            args.IsValid = false;
            return;
        }

        args.IsValid = true;
    }
}
