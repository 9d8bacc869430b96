/*
 * Edits one schedule rule held in session, picked by the query string: type 1 reads the
 * "UpdateSch" collection, type 2 reads "PurgeSch", and index selects the rule. On first load,
 * Page_Load fills the day and interval lists, and SetData copies the rule's day, one-off date,
 * fixed time or interval window, and start flag into the controls. On save, cmdsave_Click runs
 * once the page validators pass. It writes the control values back into the rule object taken from
 * session, then sends a client script that either closes and rebinds or shows the error. CheckDate
 * and CheckInterval are the server-side checks for the date and the interval window.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TaldaTec.TorlaNor.Config;
using Resources;

/// <summary>
/// Session state is required because the rules being edited are read from and written to Session
/// entries.
/// </summary>
public class WebAdmin_Schedule_EditAntispamSch : CommonPage, IRequiresSessionState
{
    #region Controls

    protected Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    protected Telerik.Web.UI.RadScriptManager scm;
    protected Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
    protected Telerik.Web.UI.RadFormDecorator RadFormDecorator1;
    protected Telerik.Web.UI.RadComboBox DropDownDay;
    protected Telerik.Web.UI.RadDatePicker RadDatePicker1;
    protected CustomValidator dateRequired;
    protected HtmlGenericControl datediv;
    protected RadioButton opt1;
    protected Telerik.Web.UI.RadMaskedTextBox txtfixedtime;
    protected RadioButton opt2;
    protected Telerik.Web.UI.RadComboBox DropDownInterval;
    protected Telerik.Web.UI.RadMaskedTextBox txtfromtime;
    protected Telerik.Web.UI.RadMaskedTextBox txttotime;
    protected CustomValidator validateInterval;
    protected CheckBox chk1;
    protected Button cmdsave;
    protected HtmlInputButton cmdcancel;
    protected ValidationSummary vs;
    protected Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    protected Telerik.Web.UI.RadWindowManager Singleton;
    protected HtmlForm form1;

    #endregion

    #region Properties
    
    /// <summary>
    /// Hides the base Profile with a typed cast of the request's profile.
    /// </summary>
    protected new System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)this.Context.Profile;
        }
    }

    protected new ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)this.Context.ApplicationInstance;
        }
    }
    
    #endregion

    /// <summary>
    /// All setup runs only on the first request. On postback the controls keep the posted values,
    /// and rerunning SetData here would overwrite the user's edits before cmdsave_Click reads them.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // Clicking either radio button runs the client-side CheckTypeOption.
            opt1.Attributes.Add("onclick", "CheckTypeOption()");
            opt2.Attributes.Add("onclick", "CheckTypeOption()");

            // Create a list of Intervals
            WebAdmin_Schedule.LoadInterval(DropDownInterval);

            // Create a list of Weekdays
            WebAdmin_Schedule.LoadScheduleDays(DropDownDay);

            // The index is kept in ViewState so cmdsave_Click finds the same rule on postback. A
            // missing index stays null, which makes SetData return and the save report
            // ExceptionRuleNotFound.
            string i = Request.QueryString["index"];
            ViewState["index"] = i;

            // Load the setting
            if (Request.QueryString["type"] == "1")
            {
                // Any type other than 1 or 2 loads nothing, and the controls keep their defaults.
                SetData("UpdateSch");
            }
            else if (Request.QueryString["type"] == "2")
            {
                SetData("PurgeSch");
            }
        }
    }

    /// <summary>
    /// Any failure is swallowed and leaves the controls partly or wholly unset. That covers a
    /// non-numeric index, a session entry that is not a TorlaNorScheduleRuleCollection (rules is
    /// then null), or a bad position.
    /// </summary>
    private void SetData(string sessionObj)
    {
        if ((ViewState["index"] == null) || (Session[sessionObj] == null)) 
            return;

        try
        {
            TorlaNorScheduleRuleCollection rules = Session[sessionObj] as TorlaNorScheduleRuleCollection;

            string stringPos = ViewState["index"].ToString();
            int pos = Convert.ToInt32(stringPos);
            TorlaNorScheduleRule rule = rules.Rules[pos];
            
            if (rule == null) 
                return;

            // The enum's numeric value is used as the list position, so LoadScheduleDays must add
            // the days in enum order.
            DropDownDay.SelectedIndex = (int)rule.Day;
            if (rule.Day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff)
            {
                // Add Date support
                if ((rule.OneOffDate > RadDatePicker1.MinDate)
                    && (rule.OneOffDate < RadDatePicker1.MaxDate))
                    RadDatePicker1.SelectedDate = rule.OneOffDate;

                // Reveals the date section, which applies only to one-off rules.
                datediv.Style.Value = "display: block;";
            }

            if (rule.RuleType == TorlaNorScheduleRule.ScheduleRuleType.FixedTime)
            {
                opt1.Checked = true;
                // Produces four digits for the masked box, for example 9:05 becomes "0905".
                txtfixedtime.Text = string.Format("{0:D2}{1:D2}", rule.FixedTime.Hour, rule.FixedTime.Minute);
            }

            if (rule.RuleType == TorlaNorScheduleRule.ScheduleRuleType.Interval)
            {
                opt2.Checked = true;
                DropDownInterval.SelectedIndex = WebAdmin_Schedule.GetSelectedIndex(rule.Interval);
                txtfromtime.Text = string.Format("{0:D2}{1:D2}", rule.IntervalFromTime.Hour, rule.IntervalFromTime.Minute);
                txttotime.Text = string.Format("{0:D2}{1:D2}", rule.IntervalToTime.Hour, rule.IntervalToTime.Minute);

                // Only the interval branch changes the enabled state; a fixed-time rule keeps the
                // controls as declared.
                txtfixedtime.Enabled = false;
                DropDownInterval.Enabled = true;
                txtfromtime.Enabled = true;
                txttotime.Enabled = true;
            }

            chk1.Checked = rule.StartsImmediately;
        }
        catch (System.Exception)
        {
        
        }
    }

    /// <summary>
    /// Exceptions thrown here, including the rule-not-found and missing-date ones, are all turned
    /// into a ShowError script rather than a page error.
    /// </summary>
    protected void cmdsave_Click(object sender, EventArgs e)
    {
        if (!Page.IsValid)
            return;

        if (ViewState["index"] == null)
        {
            RadAjaxManager1.ResponseScripts.Add("ShowError('" + Resources.Translation.ExceptionRuleNotFound + "');");
            return;
        }

        try
        {
            string d = null;

            if (Request.QueryString["type"] == "1")
            {
                // Schedule update
                d = "UpdateSch";
            }
            else if (Request.QueryString["type"] == "2")
            {
                // Schedule purge
                d = "PurgeSch";
            }

            TorlaNorScheduleRuleCollection rules = Session[d] as TorlaNorScheduleRuleCollection;

            string stringPos = ViewState["index"].ToString();
            int pos = System.Convert.ToInt32(stringPos);
            TorlaNorScheduleRule rule = rules.Rules[pos];
            
            if (rule == null)
                throw new Exception(Resources.Translation.ExceptionRuleNotFound);

            // Parses the combo's value by enum name or number, so the list values must match
            // ScheduleRuleDay; a parse failure reaches the catch.
            TorlaNorScheduleRule.ScheduleRuleDay TheDay = (TorlaNorScheduleRule.ScheduleRuleDay) Enum.Parse(typeof (TorlaNorScheduleRule.ScheduleRuleDay), DropDownDay.SelectedValue);
            rule.Day = TheDay;
            if (TheDay == TorlaNorScheduleRule.ScheduleRuleDay.OneOff)
            {
                // Add Date support
                if (!RadDatePicker1.SelectedDate.HasValue)
                    throw new Exception(Resources.Translation.ExceptionDateSelectPlease);

                DateTime d1 = RadDatePicker1.SelectedDate.Value;
                rule.OneOffDate = d1;
            }

            // The two branches are tested independently; if neither radio is checked, RuleType and
            // its times stay as they were.
            if (opt1.Checked)
            {
                int fh = 0;
                int fm = 0;
                WebAdmin_Schedule.GetHourNMinute(txtfixedtime.TextWithLiterals, out fh, out fm);
                // The date part is fixed at 1 January of year 1, so only hour and minute matter.
                // An hour or minute outside the DateTime range throws and is reported via
                // ShowError.
                DateTime ft = new DateTime(1, 1, 1, fh, fm, 0);

                rule.RuleType = TorlaNorScheduleRule.ScheduleRuleType.FixedTime;
                rule.FixedTime = ft;
            }

            if (opt2.Checked)
            {
                // Maps the list position back to a value; this is the inverse of GetSelectedIndex
                // used in SetData.
                int interval = WebAdmin_Schedule.GetInterval(DropDownInterval.SelectedIndex);

                int fh = 0;
                int fm = 0;
                WebAdmin_Schedule.GetHourNMinute(txtfromtime.TextWithLiterals, out fh, out fm);
                DateTime ft = new DateTime(1, 1, 1, fh, fm, 0);

                int th = 0;
                int tm = 0;
                WebAdmin_Schedule.GetHourNMinute(txttotime.TextWithLiterals, out th, out tm);
                DateTime tt = new DateTime(1, 1, 1, th, tm, 0);

                rule.RuleType = TorlaNorScheduleRule.ScheduleRuleType.Interval;
                rule.Interval = interval;
                rule.IntervalFromTime = ft;
                rule.IntervalToTime = tt;
            }
            rule.StartsImmediately = chk1.Checked;

            // Reached only after every field has been written, so a failure part way leaves
            // earlier fields already changed on the session rule.
            RadAjaxManager1.ResponseScripts.Add("CloseAndRebind();");
        }
        catch (Exception ex)
        {
            // The message is passed through FormatMessage before being placed inside a
            // double-quoted script string.
            RadAjaxManager1.ResponseScripts.Add(String.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    /// <summary>
    /// Applies only when the one-off day is selected; for other days args is left unchanged. An
    /// empty date input fails validation.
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

    /// <summary>
    /// Checks only interval rules. It parses both masked times the same way the save does and
    /// rejects windows that IsValidInterval refuses.
    /// </summary>
    protected void CheckInterval(object source, ServerValidateEventArgs args)
    {
        if (!opt2.Checked) 
            return;

        int fh = 0;
        int fm = 0;
        WebAdmin_Schedule.GetHourNMinute(txtfromtime.TextWithLiterals, out fh, out fm);

        int th = 0;
        int tm = 0;
        WebAdmin_Schedule.GetHourNMinute(txttotime.TextWithLiterals, out th, out tm);

        if (!WebAdmin_Schedule.IsValidInterval(fh, fm, th, tm))
        {
            args.IsValid = false;
            return;
        }

        args.IsValid = true;
    }
}
