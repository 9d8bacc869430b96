/*
 * Adds one schedule rule, either a fixed daily time or a repeating interval between two times, to
 * a rule collection held in session state. The query string "type" chooses the session key: 1 uses
 * "UpdateSch" and 2 uses "PurgeSch". That collection must already be in session, or saving reports
 * an error. On save, the "gu" validators run first, including CheckDate and CheckInterval below.
 * The rule is then built, checked for overlap, added, and written back. The client is then told to
 * close and rebind through a script.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Setting_InsertAntispamSch : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Both radio options call the same client function, so the page can react when the
            // user switches between fixed and interval mode.
            opt1.Attributes.Add("onclick", "CheckTypeOption()");
            opt2.Attributes.Add("onclick", "CheckTypeOption()");
            WebAdmin_Schedule.LoadScheduleDays(DropDownDay);
            if (DropDownDay.Items.Count > 9)
            {
                // Index 9 becomes the default day only when the list is long enough; otherwise the
                // first item stays selected.
                DropDownDay.SelectedIndex = 9;
            }
            WebAdmin_Schedule.LoadInterval(this.DropDownInterval);
        }
    }

    protected void cmdsave_Click(object sender, EventArgs e)
    {
        SaveData();
    }

    private void SaveData()
    {
        Page.Validate("gu");
        if (!IsValid)
        {
            return;
        }
        try
        {
            // If "type" is neither 1 nor 2, this stays null and the session read below uses a null
            // key.
            string sessionName = null;
            if (Request.QueryString["type"] == "1")
            {
                if (this.Session["UpdateSch"] == null)
                {
                    throw new Exception(Resources.Translation.ErrMsgSvrAddedFailed);
                }
                sessionName = "UpdateSch";
            }
            else if (Request.QueryString["type"] == "2")
            {
                if (this.Session["PurgeSch"] == null)
                {
                    throw new Exception(Resources.Translation.ErrMsgSvrAddedFailed);
                }
                sessionName = "PurgeSch";
            }

            TorlaNorScheduleRuleCollection col = this.Session[sessionName] as TorlaNorScheduleRuleCollection;
            TorlaNorScheduleRule rule = null;
            // Enum.Parse throws if the selected value is not a member name. The catch below turns
            // that into a client error message.
            TorlaNorScheduleRule.ScheduleRuleDay day = (TorlaNorScheduleRule.ScheduleRuleDay)Enum.Parse(typeof(TorlaNorScheduleRule.ScheduleRuleDay), this.DropDownDay.SelectedValue);
            // If neither option is checked, rule stays null. Every later step is then skipped,
            // nothing is saved, and no script is sent.
            if (opt1.Checked)
            {
                int h, m;
                WebAdmin_Schedule.GetHourNMinute(this.txtfixedtime.TextWithLiterals, out h, out m);
                // The date part is fixed at 1 January of year 1, so only the hour and minute
                // differ between rules.
                DateTime fTime = new DateTime(1, 1, 1, h, m, 0);
                rule = new TorlaNorScheduleRule(fTime, day);
            }
            if (opt2.Checked)
            {
                int interval = WebAdmin_Schedule.GetInterval(DropDownInterval.SelectedIndex);
                int fHour, fMin, tHour, tMin;
                WebAdmin_Schedule.GetHourNMinute(this.txtfromtime.TextWithLiterals, out fHour, out fMin);
                WebAdmin_Schedule.GetHourNMinute(this.txttotime.TextWithLiterals, out tHour, out tMin);
                // This repeats the CheckInterval test, so a bad range still fails here with a
                // readable message.
                if (!WebAdmin_Schedule.IsValidInterval(fHour, fMin, tHour, tMin))
                {
                    throw new System.Exception(Resources.Translation.ExceptionTimeInterval);
                }
                DateTime fTime = new DateTime(1, 1, 1, fHour, fMin, 0);
                DateTime tTime = new DateTime(1, 1, 1, tHour, tMin, 0);
                rule = new TorlaNorScheduleRule(interval, fTime, tTime, day);
            }
            // A one-off rule needs a calendar date as well as a time; every other day value
            // ignores the date picker.
            if (day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff)
            {
                if (!this.RadDatePicker1.SelectedDate.HasValue)
                {
                    throw new Exception(Resources.Translation.ExceptionDateSelectPlease);
                }
                DateTime date = this.RadDatePicker1.SelectedDate.Value;
                if (rule != null)
                {
                    rule.OneOffDate = date;
                }
            }
            if (rule != null)
            {
                rule.StartsImmediately = chk1.Checked;
            }

            //server side validation
            if (rule != null)
            {
                // Adding is refused whenever the new rule overlaps any existing one, so the
                // collection never gains a conflicting rule.
                TorlaNorScheduleRule conflitngRule = col.OverlapWithExistingRules(rule);
                if (conflitngRule != null)
                {
                    throw new Exception(Resources.Translation.ExceptionRuleOverlapExisting);
                }
                col.Add(rule);
                // The collection is stored back under the same key it came from.
                this.Session[sessionName] = col;
                if (sessionName == "UpdateSch")
                {
                    // Each collection has its own client rebind function, matched to the session
                    // key.
                    this.RadAjaxManager1.ResponseScripts.Add("CloseAndRebind1('navigateToInserted');");
                }
                else if (sessionName == "PurgeSch")
                {
                    this.RadAjaxManager1.ResponseScripts.Add("CloseAndRebind2('navigateToInserted');");
                }
            }
        }
        catch (Exception ee)
        {
            // Every failure above, including the session and validation errors, ends here. The
            // message is formatted before being placed inside a double-quoted script string.
            this.RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ee.Message)));
        }
    }

    protected void CheckDate(object source, ServerValidateEventArgs args)
    {
        // For any day other than OneOff, this returns without changing args.
        if (this.DropDownDay.SelectedValue != TorlaNorScheduleRule.ScheduleRuleDay.OneOff.ToString())
        {
            return;
        }
        if (string.IsNullOrEmpty(this.RadDatePicker1.DateInput.Text))
        {
            args.IsValid = false;
            return;
        }
        args.IsValid = true;
    }

    protected void CheckInterval(object source, ServerValidateEventArgs args)
    {
        // Only interval mode has a from/to range to check; in fixed-time mode args is left
        // unchanged.
        if (!this.opt2.Checked)
        {
            return;
        }
        int fHour, fMin;
        WebAdmin_Schedule.GetHourNMinute(this.txtfromtime.TextWithLiterals, out fHour, out fMin);
        int tHour, tMin;
        WebAdmin_Schedule.GetHourNMinute(this.txttotime.TextWithLiterals, out tHour, out tMin);
        if (!WebAdmin_Schedule.IsValidInterval(fHour, fMin, tHour, tMin))
        {
            args.IsValid = false;
            return;
        }
        args.IsValid = true;
    }
}
