/*
 * Edits one schedule rule, chosen by position from a rule collection in the session under
 * "UpdateSchTask", which is used when the query-string type is "1". First load fills the interval
 * and day drop-downs, then copies the rule's day, one-off date, fixed-time or interval times and
 * start-immediately flag into the controls. Save reads the controls back onto the rule object
 * taken from the collection and sends a close-and-rebind script. The rule is not written back to
 * the session explicitly. Two server validators check the one-off date and the interval range
 * before the save runs.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Setting_EditAntivirusSch : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Both radio buttons run the same client-side CheckTypeOption handler when clicked.
            opt1.Attributes.Add("onclick", "CheckTypeOption()");
            opt2.Attributes.Add("onclick", "CheckTypeOption()");

            // The drop-downs are filled before SetData, so it can set their SelectedIndex.
            WebAdmin_Schedule.LoadInterval(DropDownInterval); 
            WebAdmin_Schedule.LoadScheduleDays(DropDownDay);

            string idx = Request.QueryString["index"];
            // The index is kept in view state because the save handler reads it from there on
            // postback.
            ViewState["index"] = idx;

            // Only type "1" loads an existing rule; any other value leaves the controls at their
            // defaults.
            if (Request.QueryString["type"] == "1")
            {
                SetData("UpdateSchTask");
            }
        }        
    }

    
    private void SetData(string sessionObj)
    {
        if (ViewState["index"] == null || Session[sessionObj] == null)
        {
            return;
        }
        try
        {
            TorlaNorScheduleRuleCollection col = Session[sessionObj] as TorlaNorScheduleRuleCollection;
            string strIdx = ViewState["index"].ToString();
            // A non-numeric index throws here and lands in the catch below, which leaves the
            // controls unfilled.
            int idx = Convert.ToInt32(strIdx);
            TorlaNorScheduleRule r = col.Rules[idx];
            if (r == null) 
            {
                return;
            }            

            // The drop-down position is set from the enum's numeric value, so the list order must
            // match the enum's order.
            DropDownDay.SelectedIndex = (int)r.Day;
            if (r.Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff)
            {
                // A date at or beyond the picker's limits is not assigned, but the date area is
                // shown either way.
                if (r.OneOffDate > RadDatePicker1.MinDate && r.OneOffDate < RadDatePicker1.MaxDate)
                {
                    RadDatePicker1.SelectedDate = r.OneOffDate;                    
                }
                datediv.Style.Value = "display: block;";
            }
            
            if (r.RuleType == TorlaNorScheduleRule.ScheduleRuleType.FixedTime)
            {
                opt1.Checked = true;
                // Hour and minute are zero-padded to four digits, e.g. 9:05 becomes "0905".
                txtfixedtime.Text = string.Format("{0:D2}{1:D2}", r.FixedTime.Hour, r.FixedTime.Minute);
            }
            if (r.RuleType == TorlaNorScheduleRule.ScheduleRuleType.Interval)
            {
                opt2.Checked = true;

                DropDownInterval.SelectedIndex = WebAdmin_Schedule.GetSelectedIndex(r.Interval);    
                txtfromtime.Text = string.Format("{0:D2}{1:D2}", r.IntervalFromTime.Hour, r.IntervalFromTime.Minute);
                txttotime.Text = string.Format("{0:D2}{1:D2}", r.IntervalToTime.Hour, r.IntervalToTime.Minute);

                // In interval mode the fixed-time box is disabled and the three interval inputs
                // are enabled.
                txtfixedtime.Enabled = false;
                DropDownInterval.Enabled = true;
                txtfromtime.Enabled = true;
                txttotime.Enabled = true;
            }
            chk1.Checked = r.StartsImmediately;
        }
        catch (Exception)
        { 
        }
    }

    protected void cmdsave_Click(object sender, EventArgs e)
    {
        // CheckDate and CheckInterval have already run; an invalid page stops the save without any
        // script from here.
        if (!Page.IsValid)
        {
            return;
        }
        if (ViewState["index"] == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionRuleNotFound + "');");
            return;
        }
        
        try
        {
            string sessionObj = null;
            // The session key is chosen from the same query-string type used on first load.
            if (Request.QueryString["type"] == "1")
            {
                sessionObj = "UpdateSchTask";
            }
            TorlaNorScheduleRuleCollection col = Session[sessionObj] as TorlaNorScheduleRuleCollection;
            string strIdx = ViewState["index"].ToString();
            int idx = Convert.ToInt32(strIdx);
            TorlaNorScheduleRule r = col.Rules[idx];
            if (r == null) 
            {
                throw new Exception(Resources.Translation.ExceptionRuleNotFound);
            }        

            // SelectedValue must be an enum member name or number; Enum.Parse throws otherwise,
            // and the catch shows the message.
            TorlaNorScheduleRule.ScheduleRuleDay day = (TorlaNorScheduleRule.ScheduleRuleDay)Enum.Parse(typeof(TorlaNorScheduleRule.ScheduleRuleDay), DropDownDay.SelectedValue);
            r.Day = day;
            if (day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff)
            {
                // CheckDate looks only at the input text, so this also requires a parsed date
                // before accepting a one-off day.
                if (!RadDatePicker1.SelectedDate.HasValue)
                {
                    throw new Exception(Resources.Translation.ExceptionDateSelectPlease);
                }
                DateTime date = RadDatePicker1.SelectedDate.Value;
                r.OneOffDate = date;
            }

            // Each radio button sets its own rule type; if neither is checked, the rule keeps its
            // previous type.
            if (opt1.Checked)
            {
                int hour, minute;
                WebAdmin_Schedule.GetHourNMinute(txtfixedtime.TextWithLiterals, out hour, out minute);
                // Only the time of day counts here; the date part is fixed at year 1, month 1, day
                // 1.
                DateTime d0 = new DateTime(1, 1, 1, hour, minute, 0);
                r.RuleType = TorlaNorScheduleRule.ScheduleRuleType.FixedTime;
                r.FixedTime = d0;
            }

            if (opt2.Checked)
            {
                int interval;
                int fromHour, fromMinute;
                int toHour, toMinute;
                // The interval is looked up from the drop-down's position, not its value.
                interval = WebAdmin_Schedule.GetInterval(DropDownInterval.SelectedIndex);
                WebAdmin_Schedule.GetHourNMinute(txtfromtime.TextWithLiterals, out fromHour, out fromMinute);
                WebAdmin_Schedule.GetHourNMinute(txttotime.TextWithLiterals, out toHour, out toMinute);

                DateTime start = new DateTime(1, 1, 1, fromHour, fromMinute, 0);
                DateTime end = new DateTime(1, 1, 1, toHour, toMinute, 0);
                r.RuleType = TorlaNorScheduleRule.ScheduleRuleType.Interval;
                r.Interval = interval;
                r.IntervalFromTime = start;
                r.IntervalToTime = end;
            }
            

            r.StartsImmediately = chk1.Checked;

            // A success closes the dialog only for the "UpdateSchTask" case; otherwise no script
            // is sent on success.
            if (sessionObj == "UpdateSchTask")
            {
                RadAjaxManager1.ResponseScripts.Add("CloseAndRebind1();");
            }
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
        
        
        return;
    }
    protected void CheckDate(object source, ServerValidateEventArgs args)
    {
        // For any day other than one-off, args.IsValid keeps its default of true.
        if (DropDownDay.SelectedValue != TorlaNorScheduleRule.ScheduleRuleDay.OneOff.ToString())
        {
            return;
        }

        // This checks that the raw date input is not empty; it does not check that the text parses
        // to a date.
        if (String.IsNullOrEmpty(RadDatePicker1.DateInput.Text))
        {
            args.IsValid = false;
            return;
        }
        
        args.IsValid = true;
    }

    protected void CheckInterval(object source, ServerValidateEventArgs args)
    {
        // In fixed-time mode the interval range is not checked.
        if (!opt2.Checked)
        {
            return;
        }

        int fromHour, fromMinute;
        WebAdmin_Schedule.GetHourNMinute(txtfromtime.TextWithLiterals, out fromHour, out fromMinute);
        int toHour, toMinute;
        WebAdmin_Schedule.GetHourNMinute(txttotime.TextWithLiterals, out toHour, out toMinute);

        // WebAdmin_Schedule.IsValidInterval decides whether the from and to times form an
        // acceptable range.
        if (!WebAdmin_Schedule.IsValidInterval(fromHour, fromMinute, toHour, toMinute))
        {
            args.IsValid = false;
            return;
        }

        args.IsValid = true;

    }
}
