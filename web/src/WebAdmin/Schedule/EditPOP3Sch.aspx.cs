/*
 * Edits one schedule rule in a rule collection kept in session, chosen by the "index" query-string
 * value. On first load, Page_Load fills the interval and day lists, keeps the index in ViewState,
 * and SetData copies the rule's day, one-off date, type, times and start flag into the controls.
 * On save, cmdsave_Click writes the control values back onto the rule object taken from the
 * session collection, then sends a client script that either closes and rebinds or shows an error.
 * CheckDate and CheckInterval are server validators whose results feed IsValid before saving.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using TaldaTec.TorlaNor.Config;
using Telerik.Web.UI;

public partial class WebAdmin_Schedule_EditPOP3Sch : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            // Both radio buttons run the client-side CheckTypeOption function when clicked.
            this.opt1.Attributes.Add("onclick", "CheckTypeOption()");
            this.opt2.Attributes.Add("onclick", "CheckTypeOption()");

            WebAdmin_Schedule.LoadInterval(this.DropDownInterval);
            WebAdmin_Schedule.LoadScheduleDays(this.DropDownDay);

            string idx = Request.QueryString["index"];
            // The query string is read only on first load; later postbacks, including save, get
            // the index from ViewState. A missing parameter stores null, so SetData does nothing
            // and save reports the rule as not found.
            this.ViewState["index"] = idx;

            this.SetData();
        }
    }


    private void SetData()
    {
        // If either value is missing, the controls keep their default values.
        if (this.ViewState["index"]==null || this.Session["POP3DownloadSch"] == null)
            return;

        // Any exception in this block is swallowed, so controls set before the failure keep their
        // new values.
        try
        {
            TorlaNorScheduleRuleCollection coll =
                this.Session["POP3DownloadSch"] as TorlaNorScheduleRuleCollection;

            string key = this.ViewState["index"].ToString();

            int idx = Convert.ToInt32(key);

            TorlaNorScheduleRule rule = coll.Rules[idx];
            
            if (rule == null)
                return;
            
            // The enum's numeric value is used as a list position, so the day list's item order
            // must match the enum order; save parses the selected value by enum name instead.
            this.DropDownDay.SelectedIndex = (int)rule.Day;

            if (rule.Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff)
            {
                // The date is assigned only when it falls strictly inside the picker's range;
                // otherwise the picker stays empty and CheckDate fails on save until a date is
                // chosen.
                if (rule.OneOffDate > this.RadDatePicker1.MinDate && rule.OneOffDate < this.RadDatePicker1.MaxDate)
                    this.RadDatePicker1.SelectedDate = rule.OneOffDate;

                this.datediv.Style.Value = "display: block;";
            }

            if(rule.RuleType == TorlaNorScheduleRule.ScheduleRuleType.FixedTime)
            {
                this.opt1.Checked = true;
                // Times are shown as four digits, for example 9:05 becomes "0905"; save reads them
                // back through GetHourNMinute.
                this.txtfixedtime.Text = string.Format("{0:D2}{1:D2}", rule.FixedTime.Hour, rule.FixedTime.Minute);
            }

            if (rule.RuleType == TorlaNorScheduleRule.ScheduleRuleType.Interval)
            {
                this.opt2.Checked = true;
                this.DropDownInterval.SelectedIndex = WebAdmin_Schedule.GetSelectedIndex(rule.Interval);
                this.txtfromtime.Text = string.Format("{0:D2}{1:D2}", rule.IntervalFromTime.Hour, rule.IntervalFromTime.Minute);
                this.txttotime.Text = string.Format("{0:D2}{1:D2}", rule.IntervalToTime.Hour, rule.IntervalToTime.Minute);

                this.txtfixedtime.Enabled = false;
                this.DropDownInterval.Enabled = true;
                this.txtfromtime.Enabled = true;
                this.txttotime.Enabled = true;
            }

            this.chk1.Checked = rule.StartsImmediately;

        }
        catch(Exception)
        {
        }
    }


    protected void cmdsave_Click(object sender, EventArgs e)
    {
        // IsValid includes the results of CheckDate and CheckInterval.
        if (!this.IsValid)
            return;

        if (this.ViewState["index"] == null)
        {
            this.RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError('{0}');", Resources.Translation.ExceptionRuleNotFound));
            return;
        }

        try
        {
            TorlaNorScheduleRuleCollection coll = this.Session["POP3DownloadSch"] as TorlaNorScheduleRuleCollection;

            string key = this.ViewState["index"].ToString();

            int idx = Convert.ToInt32(key);

            TorlaNorScheduleRule rule = coll.Rules[idx];

            if (rule == null)
                throw new Exception(Resources.Translation.ExceptionRuleNotFound);


            // applies to all types
            TorlaNorScheduleRule.ScheduleRuleDay day = (TorlaNorScheduleRule.ScheduleRuleDay)
                Enum.Parse(typeof(TorlaNorScheduleRule.ScheduleRuleDay), this.DropDownDay.SelectedValue);
            // Fields are assigned as they are read, so an exception later in this block leaves the
            // earlier assignments on the rule.
            rule.Day = day;
            if (day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff)
            {
                if (!this.RadDatePicker1.SelectedDate.HasValue)
                    throw new Exception(Resources.Translation.ExceptionDateRequired);
                
                DateTime d = this.RadDatePicker1.SelectedDate.Value;
                rule.OneOffDate = d;
            }


            // Fixed time
            if (this.opt1.Checked)
            {
                int hh = 0, mm = 0;
                WebAdmin_Schedule.GetHourNMinute(this.txtfixedtime.TextWithLiterals, out hh, out mm);
                // Only the time of day matters; the date part is fixed at 1 January of year 1.
                DateTime d = new DateTime(1, 1, 1, hh, mm, 0);

                rule.RuleType = TorlaNorScheduleRule.ScheduleRuleType.FixedTime;
                rule.FixedTime = d;
            }


            // Intervals 
            if (this.opt2.Checked)
            {
                // The interval value comes from the selected list position, not from the item's
                // value.
                int interval = WebAdmin_Schedule.GetInterval(this.DropDownInterval.SelectedIndex);

                int h1 = 0, m1 = 0, h2 = 0, m2 = 0;
                WebAdmin_Schedule.GetHourNMinute(this.txtfromtime.TextWithLiterals, out h1, out m1);
                WebAdmin_Schedule.GetHourNMinute(this.txttotime.TextWithLiterals, out h2, out m2);

                DateTime t1 = new DateTime(1, 1, 1, h1, m1, 0);
                DateTime t2 = new DateTime(1, 1, 1, h2, m2, 0);
                
                rule.RuleType = TorlaNorScheduleRule.ScheduleRuleType.Interval;
                rule.Interval = interval;
                rule.IntervalFromTime = t1;
                rule.IntervalToTime = t2;



            }

            rule.StartsImmediately = this.chk1.Checked;

            // This is reached only when every step above succeeded.
            this.RadAjaxManager1.ResponseScripts.Add("CloseAndRebind();");
        }
        catch (Exception ex)
        {
            // The exception message is passed through FormatMessage before it is placed inside the
            // double-quoted script string.
            this.RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", 
                WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }


    protected void CheckDate(object source, ServerValidateEventArgs args)
    {
        // For any day other than OneOff the validator returns without setting args.IsValid, which
        // leaves it valid. The check compares against the enum name, matching how save parses the
        // day.
        if (this.DropDownDay.SelectedValue != TorlaNorScheduleRule.ScheduleRuleDay.OneOff.ToString())
            return;

        // Only an empty date text fails; the text's content is not checked here.
        if (string.IsNullOrEmpty(this.RadDatePicker1.DateInput.Text))
        {
            args.IsValid = false;
            return;
        }

        args.IsValid = true;
        return;
    }

    protected void CheckInterval(object source, ServerValidateEventArgs args)
    {
        // Fixed-time rules skip this check.
        if(!this.opt2.Checked)
            return;

        int hh1 = 0, mm1 = 0;
        WebAdmin_Schedule.GetHourNMinute(this.txtfromtime.TextWithLiterals, out hh1, out mm1);

        int hh2 = 0, mm2 = 0;
        WebAdmin_Schedule.GetHourNMinute(this.txttotime.TextWithLiterals, out hh2, out mm2);

        // The from and to times are parsed the same way save parses them, so a pair that passes
        // here yields the same values when saved.
        bool f = WebAdmin_Schedule.IsValidInterval(hh1, mm1, hh2, mm2);

        if(!f)
        {
            args.IsValid = false;
            return;
        }

        args.IsValid = true;
        return;
    }
    
}
