using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Schedule_EditAntivirusSch : CommonPage
{
    #region Page Load and Control Event Handlers

    /// <summary>
    /// Load the main screen.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Setup runs only on the first request so that postbacks do not reload the lists and
        // overwrite the user's edits with stored values.
        if (!IsPostBack)
        {
            // add client-side code
            opt1.Attributes.Add("onclick", "CheckTypeOption()");
            opt2.Attributes.Add("onclick", "CheckTypeOption()");

            // load combos
            WebAdmin_Schedule.LoadInterval(DropDownInterval);
            WebAdmin_Schedule.LoadScheduleDays(DropDownDay);

            // store index in hidden variable - so it persists across postbacks
            string index = Request.QueryString["index"];
            // The query string index is copied into view state, and cmdsave_Click checks only view
            // state for it.
            ViewState["index"] = index;

            // only edit has populate values - insert starts off blanking
            if (this.Request.QueryString["type"] == "1")
            {
                // Fields are filled from the session collection only when type is "1"; any other
                // type leaves the form blank.
                SetData("UpdateSchTask");
            }
        }
    }

    #endregion

    #region Edit Helper Methods

    /// <summary>
    /// Load rule data for selected rule
    /// </summary>
    private void SetData(string sessionObj)
    {
        // Missing index or collection leaves the form at its defaults without an error.
        if (ViewState["index"] == null)
        {
            return;
        }

        if (Session[sessionObj] == null)
        {
            return;
        }

        try
        {
            // get rules
            TorlaNorScheduleRuleCollection c = Session[sessionObj] as TorlaNorScheduleRuleCollection;

            // get selected rule
            string index = ViewState["index"].ToString();
            // A non-numeric index throws here, and an out-of-range one throws on the next line;
            // the empty catch below then swallows it and the form stays partly filled.
            int indexInt = Convert.ToInt32(index);
            TorlaNorScheduleRule rule = c.Rules[indexInt];
            if (rule == null)
            {
                return;
            }

            // day option
            int day = (int)rule.Day;
            // The numeric enum value is used as the list position, so the day list order must
            // match the ScheduleRuleDay member order.
            DropDownDay.SelectedIndex = day;

            // onetimedate option
            if (rule.Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff)
            {
                // A date outside the picker's range is not assigned, because the picker would
                // reject it; the date box is still shown with no date picked.
                if (rule.OneOffDate > RadDatePicker1.MinDate && rule.OneOffDate < RadDatePicker1.MaxDate)
                {
                    RadDatePicker1.SelectedDate = rule.OneOffDate;
                }

                datediv.Style.Value = "display: block;";    // show date div
            }

            // case 1, fixed time
            if (rule.RuleType == TorlaNorScheduleRule.ScheduleRuleType.FixedTime)
            {
                opt1.Checked = true;
                // Hours and minutes are padded to two digits each, for example 7:05 becomes
                // "0705", which the time box shows with its literals as 07:05.
                txtfixedtime.Text = string.Format("{0:D2}{1:D2}", rule.FixedTime.Hour, rule.FixedTime.Minute);
            }


            // case 2, interval
            if (rule.RuleType == TorlaNorScheduleRule.ScheduleRuleType.Interval)
            {
                opt2.Checked = true;

                DropDownInterval.SelectedIndex = WebAdmin_Schedule.GetSelectedIndex(rule.Interval);
                txtfromtime.Text = string.Format("{0:D2}{1:D2}",
                    rule.IntervalFromTime.Hour, rule.IntervalFromTime.Minute);
                txttotime.Text = string.Format("{0:D2}{1:D2}",
                    rule.IntervalToTime.Hour, rule.IntervalToTime.Minute);

                // update ux
                txtfixedtime.Enabled = false;
                DropDownInterval.Enabled = true;
                txtfromtime.Enabled = true;
                txttotime.Enabled = true;
            }

            chk1.Checked = rule.StartsImmediately;
        }
        catch (Exception)
        {
        }
    } 

    #endregion

    #region Save Helper Methods


    /// <summary>
    /// Save Settings
    /// </summary>
    protected void cmdsave_Click(object sender, EventArgs e)
    {
        // validators report their own messages
        if (!Page.IsValid)
        {
            return;
        }

        // verify required index exists
        if (ViewState["index"] == null)
        {
            // The rule cannot be located once the index is lost from view state, so the save stops
            // here with an error.
            RadAjaxManager1.ResponseScripts.Add("ShowError('" +
                Resources.Translation.ExceptionRuleNotFound + "');");
            return;
        }

        try
        {
            // get current data
            string index = null;
            if (Request.QueryString["type"] == "1")
            {
                // The session key is set only for type "1"; for any other type Session[null]
                // yields no collection, c is null, and the next access fails into the catch block.
                index = "UpdateSchTask";
            }

            TorlaNorScheduleRuleCollection c = Session[index] as TorlaNorScheduleRuleCollection;

            // get selected rule
            string ruleindex = ViewState["index"].ToString();
            int ruleindexInt = Convert.ToInt32(ruleindex);
            // The rule is changed in place inside the session collection, so no write back to
            // session is needed.
            TorlaNorScheduleRule rule = c.Rules[ruleindexInt];
            if (rule == null)
            {
                throw new Exception(Resources.Translation.ExceptionRuleNotFound);
            }

            
            // update the rule with selected day
            TorlaNorScheduleRule.ScheduleRuleDay day = (TorlaNorScheduleRule.ScheduleRuleDay)Enum.Parse
                (typeof(TorlaNorScheduleRule.ScheduleRuleDay), DropDownDay.SelectedValue);
            // Day is assigned before the one-off date is checked, so a missing date leaves the
            // rule already changed to OneOffDate.
            rule.Day = day;

            // if day selected, verify date is not null - date picker validates necessary year range
            if (day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff)
            {
                if (RadDatePicker1.SelectedDate == null)
                {
                    throw new Exception(Resources.Translation.ExceptionDateSelectPlease);
                }

                // get date
                DateTime oneOffDate = RadDatePicker1.SelectedDate.Value;
                rule.OneOffDate = oneOffDate;
            }

            // case 1, fixed time
            if (opt1.Checked)
            {
                // update fixed time
                int fixedhour;
                int fixedMinute;
                WebAdmin_Schedule.GetHourNMinute(txtfixedtime.TextWithLiterals, out fixedhour, out fixedMinute);
                DateTime fixedTime = new DateTime(1, 1, 1, fixedhour, fixedMinute, 0);
                // Only the fields for the chosen type are written; values of the other type stay
                // on the rule.
                rule.RuleType = TorlaNorScheduleRule.ScheduleRuleType.FixedTime;
                rule.FixedTime = fixedTime;
            }

            // case 2, interval
            if (opt2.Checked)
            {
                // get interval
                int interval = WebAdmin_Schedule.GetInterval(DropDownInterval.SelectedIndex);

                // get from time
                int fromhour;
                int fromMinute;
                WebAdmin_Schedule.GetHourNMinute(txtfromtime.TextWithLiterals, out fromhour, out fromMinute);

                // get to time
                int tohour;
                int toMinute;
                WebAdmin_Schedule.GetHourNMinute(txttotime.TextWithLiterals, out tohour, out toMinute);
                // Unlike the insert page, the window is not checked again here; only the
                // CheckInterval validator guards it.
                DateTime fromTime = new DateTime(1, 1, 1, fromhour, fromMinute, 0);
                DateTime toTime = new DateTime(1, 1, 1, tohour, toMinute, 0);

                // save
                rule.RuleType = TorlaNorScheduleRule.ScheduleRuleType.Interval;
                rule.Interval = interval;
                rule.IntervalFromTime = fromTime;
                rule.IntervalToTime = toTime;
            }

            // verify immediate schedule completion is same
            rule.StartsImmediately = chk1.Checked;

            // inform that rule has been updated
            RadAjaxManager1.ResponseScripts.Add("CloseAndRebind();");
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    #endregion

    #region VALIDATION FUNCTIONS

    /// <summary>
    /// A date is required when user has selected an "One Off" date day choice
    /// </summary>
    protected void CheckDate(object source, ServerValidateEventArgs args)
    {
        if (DropDownDay.SelectedValue != TorlaNorScheduleRule.ScheduleRuleDay.OneOff.ToString())
        {
            return;
        }

        // user must have selected a date if date is blank
        if (string.IsNullOrEmpty(RadDatePicker1.DateInput.Text))
        {
            args.IsValid = false;
        }
        else
        {
            args.IsValid = true;
        }
    }

    /// <summary>
    /// A correct time interval must be selected
    /// </summary>
    protected void CheckInterval(object source, ServerValidateEventArgs args)
    {
        // verify this only applies if interval is selected
        if (!opt2.Checked)
        {
            return;
        }

        // default interval validation
        int fromHour;
        int fromMinute;
        WebAdmin_Schedule.GetHourNMinute(txtfromtime.TextWithLiterals, out fromHour, out fromMinute);

        int toHour;
        int toMinute;
        WebAdmin_Schedule.GetHourNMinute(txttotime.TextWithLiterals, out toHour, out toMinute);

        if (!WebAdmin_Schedule.IsValidInterval(fromHour, fromMinute, toHour, toMinute))
        {
            args.IsValid = false;
        }
        else
        {
            args.IsValid = true;
        }
    } 
    #endregion
}
