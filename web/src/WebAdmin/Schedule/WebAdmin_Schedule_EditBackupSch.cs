/// <summary>
/// An ASP.NET page edits one backup schedule rule. The rule lives in a
/// TorlaNorScheduleRuleCollection kept in session under "BackupSch", and the query string "index"
/// picks the rule. On the first request the page fills the combo boxes, stores the index in
/// ViewState and copies the rule into the controls. On save, the CheckDate and CheckInterval
/// validators must pass first, and then the control values are written back onto the same rule
/// object in the session collection. The page then emits either CloseAndRebind() or ShowError(...)
/// as client script through RadAjaxManager1.
/// </summary>
public class WebAdmin_Schedule_EditBackupSch : CommonPage, System.Web.SessionState.IRequiresSessionState {
    protected Telerik.Web.UI.RadScriptBlock RadScriptBlock1;
    
    protected Telerik.Web.UI.RadScriptManager scm;
    
    protected Telerik.Web.UI.RadStyleSheetManager RadStyleSheetManager1;
    
    protected Telerik.Web.UI.RadFormDecorator RadFormDecorator1;
    
    protected Telerik.Web.UI.RadComboBox DropDownDay;
    
    protected Telerik.Web.UI.RadDatePicker RadDatePicker1;
    
    protected System.Web.UI.WebControls.CustomValidator dateRequired;
    
    protected System.Web.UI.HtmlControls.HtmlGenericControl datediv;
    
    protected System.Web.UI.WebControls.RadioButton opt1;
    
    protected Telerik.Web.UI.RadMaskedTextBox txtfixedtime;
    
    protected System.Web.UI.WebControls.RadioButton opt2;
    
    protected Telerik.Web.UI.RadComboBox DropDownInterval;
    
    protected Telerik.Web.UI.RadMaskedTextBox txtfromtime;
    
    protected Telerik.Web.UI.RadMaskedTextBox txttotime;
    
    protected System.Web.UI.WebControls.CustomValidator validateInterval;
    
    protected System.Web.UI.WebControls.CheckBox chk1;
    
    protected System.Web.UI.WebControls.Button cmdsave;
    
    protected System.Web.UI.HtmlControls.HtmlInputButton cmdcancel;
    
    protected System.Web.UI.WebControls.ValidationSummary vs;
    
    protected Telerik.Web.UI.RadAjaxManager RadAjaxManager1;
    
    protected Telerik.Web.UI.RadWindowManager Singleton;
    
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    
    /// <summary>
    /// Runs only on the first request. The combo boxes must be loaded before SetData, because
    /// SetData selects items by index. Keeping the index in ViewState lets later postbacks address
    /// the same rule.
    /// </summary>
    protected void Page_Load(object sender, System.EventArgs e) {
        if ((this.IsPostBack == false)) {
            this.opt1.Attributes.Add("onclick", "CheckTypeOption()");
            this.opt2.Attributes.Add("onclick", "CheckTypeOption()");
            WebAdmin_Schedule.LoadInterval(this.DropDownInterval);
            WebAdmin_Schedule.LoadScheduleDays(this.DropDownDay);
            string indexStr = this.Request.QueryString["index"];
            this.ViewState["index"] = indexStr;
            this.SetData();
        }
    }
    
    /// <summary>
    /// Returns without change when the index or the session collection is missing. Any exception is
    /// swallowed, for example from a non-numeric index, an out-of-range index, or a session value
    /// of another type (the `as` cast gives null). In those cases the controls stay partly filled.
    /// </summary>
    private void SetData() {
        if (((this.ViewState["index"] == null) 
                    || (this.Session["BackupSch"] == null))) {
            return;
        }
        try {
            TaldaTec.TorlaNor.Config.TorlaNorScheduleRuleCollection Schedule = (this.Session["BackupSch"] as TaldaTec.TorlaNor.Config.TorlaNorScheduleRuleCollection);
            string rawIndex = this.ViewState["index"].ToString();
            int index = System.Convert.ToInt32(rawIndex);
            TaldaTec.TorlaNor.Config.TorlaNorScheduleRule rule = Schedule.Rules[index];
            if ((rule == null)) {
                return;
            }
            // Casts the enum to an item position, so the order of the day items must match the
            // enum's numeric values. For example, enum value 3 selects the fourth item.
            this.DropDownDay.SelectedIndex = ((int)(rule.Day));
            if ((rule.Day == TaldaTec.TorlaNor.Config.TorlaNorScheduleRule.ScheduleRuleDay.OneOff)) {
                // The comparison is strict, so a stored date equal to or outside the picker's
                // bounds leaves the picker empty. The date div is still shown.
                if (((rule.OneOffDate > this.RadDatePicker1.MinDate) 
                            && (rule.OneOffDate < this.RadDatePicker1.MaxDate))) {
                    this.RadDatePicker1.SelectedDate = rule.OneOffDate;
                }
                this.datediv.Style.Value = "display: block;";
            }
            if ((rule.RuleType == TaldaTec.TorlaNor.Config.TorlaNorScheduleRule.ScheduleRuleType.FixedTime)) {
                this.opt1.Checked = true;
                // The masked box gets four digits with no separator, so 9:05 becomes "0905".
                this.txtfixedtime.Text = string.Format("{0:D2}{1:D2}", rule.FixedTime.Hour, rule.FixedTime.Minute);
            }
            if ((rule.RuleType == TaldaTec.TorlaNor.Config.TorlaNorScheduleRule.ScheduleRuleType.Interval)) {
                this.opt2.Checked = true;
                this.DropDownInterval.SelectedIndex = WebAdmin_Schedule.GetSelectedIndex(rule.Interval);
                this.txtfromtime.Text = string.Format("{0:D2}{1:D2}", rule.IntervalFromTime.Hour, rule.IntervalFromTime.Minute);
                this.txttotime.Text = string.Format("{0:D2}{1:D2}", rule.IntervalToTime.Hour, rule.IntervalToTime.Minute);
                // Only the interval branch changes which controls are enabled. In fixed-time mode
                // they keep whatever state the markup gives them.
                this.txtfixedtime.Enabled = false;
                this.DropDownInterval.Enabled = true;
                this.txtfromtime.Enabled = true;
                this.txttotime.Enabled = true;
            }
            this.chk1.Checked = rule.StartsImmediately;
        }
        catch (System.Exception) {
        }
    }
    
    protected void cmdsave_Click(object sender, System.EventArgs e) {
        // IsValid includes the server results of CheckDate and CheckInterval, so an invalid
        // interval or a missing one-off date stops the save here.
        if ((this.IsValid == false)) {
            return;
        }
        if ((this.ViewState["index"] == null)) {
            this.RadAjaxManager1.ResponseScripts.Add(string.Concat("ShowError(\'", Resources.Translation.ExceptionRuleNotFound, "\');"));
            return;
        }
        try {
            TaldaTec.TorlaNor.Config.TorlaNorScheduleRuleCollection Schedule = (this.Session["BackupSch"] as TaldaTec.TorlaNor.Config.TorlaNorScheduleRuleCollection);
            string rawIndex = this.ViewState["index"].ToString();
            int index = System.Convert.ToInt32(rawIndex);
            // The rule is changed in place inside the session collection. No copy is made and
            // nothing is written elsewhere by this handler.
            TaldaTec.TorlaNor.Config.TorlaNorScheduleRule rule = Schedule.Rules[index];
            if ((rule == null)) {
                throw new System.Exception(Resources.Translation.ExceptionRuleNotFound);
            }
            // Enum.Parse means each DropDownDay value must be an enum member name, the same
            // assumption CheckDate makes when it compares with OneOff.ToString(). An unmatched
            // value throws and is reported by the catch.
            TaldaTec.TorlaNor.Config.TorlaNorScheduleRule.ScheduleRuleDay day = ((TaldaTec.TorlaNor.Config.TorlaNorScheduleRule.ScheduleRuleDay)(System.Enum.Parse(typeof(TaldaTec.TorlaNor.Config.TorlaNorScheduleRule.ScheduleRuleDay), this.DropDownDay.SelectedValue)));
            rule.Day = day;
            if ((day == TaldaTec.TorlaNor.Config.TorlaNorScheduleRule.ScheduleRuleDay.OneOff)) {
                // CheckDate looks only at the raw input text, so this check of the parsed
                // SelectedDate catches text that did not yield a date.
                if ((this.RadDatePicker1.SelectedDate.HasValue == false)) {
                    throw new System.Exception(Resources.Translation.ExceptionDateSelectPlease);
                }
                System.DateTime oneOffDay = this.RadDatePicker1.SelectedDate.Value;
                rule.OneOffDate = oneOffDay;
            }
            // The two radio buttons are tested separately. If neither is checked, RuleType and its
            // times stay as they were.
            if (this.opt1.Checked) {
                int hour = 0;
                int minute = 0;
                WebAdmin_Schedule.GetHourNMinute(this.txtfixedtime.TextWithLiterals, out hour, out minute);
                // Year 1, January 1 is only a carrier for the time of day. An hour above 23 or a
                // minute above 59 makes the constructor throw, and the error reaches ShowError.
                System.DateTime fixedTime = new System.DateTime(1, 1, 1, hour, minute, 0);
                rule.RuleType = TaldaTec.TorlaNor.Config.TorlaNorScheduleRule.ScheduleRuleType.FixedTime;
                rule.FixedTime = fixedTime;
            }
            if (this.opt2.Checked) {
                int interval = WebAdmin_Schedule.GetInterval(this.DropDownInterval.SelectedIndex);
                int fromH = 0;
                int fromM = 0;
                WebAdmin_Schedule.GetHourNMinute(this.txtfromtime.TextWithLiterals, out fromH, out fromM);
                int toH = 0;
                int toM = 0;
                WebAdmin_Schedule.GetHourNMinute(this.txttotime.TextWithLiterals, out toH, out toM);
                System.DateTime fromT = new System.DateTime(1, 1, 1, fromH, fromM, 0);
                System.DateTime toT = new System.DateTime(1, 1, 1, toH, toM, 0);
                rule.RuleType = TaldaTec.TorlaNor.Config.TorlaNorScheduleRule.ScheduleRuleType.Interval;
                rule.Interval = interval;
                rule.IntervalFromTime = fromT;
                rule.IntervalToTime = toT;
            }
            rule.StartsImmediately = this.chk1.Checked;
            // The close-and-rebind script is queued only after every field has been assigned
            // without an exception.
            this.RadAjaxManager1.ResponseScripts.Add(string.Concat("CloseAndRebind();"));
        }
        catch (System.Exception ex) {
            // The message goes through FormatMessage before it is placed inside a double-quoted
            // JavaScript string literal.
            this.RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }
    
    /// <summary>
    /// Checks only when the day is OneOff. Otherwise args.IsValid keeps its default and the date is
    /// ignored. It tests for empty text, not for a parsable date.
    /// </summary>
    protected void CheckDate(object source, System.Web.UI.WebControls.ServerValidateEventArgs args) {
        if ((this.DropDownDay.SelectedValue != TaldaTec.TorlaNor.Config.TorlaNorScheduleRule.ScheduleRuleDay.OneOff.ToString())) {
            return;
        }
        if ((string.IsNullOrEmpty(this.RadDatePicker1.DateInput.Text) == true)) {
            args.IsValid = false;
            return;
        }
        args.IsValid = true;
    }
    
    /// <summary>
    /// Skips fixed-time mode. Otherwise it parses both masked times into hours and minutes and
    /// leaves the range rule to IsValidInterval.
    /// </summary>
    protected void CheckInterval(object source, System.Web.UI.WebControls.ServerValidateEventArgs args) {
        if ((this.opt2.Checked == false)) {
            return;
        }
        int fromH = 0;
        int fromM = 0;
        WebAdmin_Schedule.GetHourNMinute(this.txtfromtime.TextWithLiterals, out fromH, out fromM);
        int toH = 0;
        int toM = 0;
        WebAdmin_Schedule.GetHourNMinute(this.txttotime.TextWithLiterals, out toH, out toM);
        if ((WebAdmin_Schedule.IsValidInterval(fromH, fromM, toH, toM) == false)) {
            args.IsValid = false;
            return;
        }
        args.IsValid = true;
    }
    
    /// <summary>
    /// Hides the inherited Profile and returns the context profile cast to DefaultProfile. The cast
    /// throws if the profile is of another type.
    /// </summary>
    protected new System.Web.Profile.DefaultProfile Profile {
        get {
            return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
        }
    }
    
    /// <summary>
    /// Returns the context's application instance cast to ASP.global_asax.
    /// </summary>
    protected ASP.global_asax ApplicationInstance {
        get {
            return ((ASP.global_asax)(this.Context.ApplicationInstance));
        }
    }
}
