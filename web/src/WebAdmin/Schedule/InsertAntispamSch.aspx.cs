/*
 * Dialog that builds one schedule rule from its form and appends it to a session rule collection.
 * The query string "type" picks the collection: 1 for "UpdateSch" and 2 for "PurgeSch". The new
 * rule is a fixed-time rule or an interval rule depending on the checked option. It can carry a
 * one-off date and the starts-immediately flag. It is rejected if it overlaps an existing rule,
 * and on success client script closes the dialog and rebinds the opener.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Schedule_InsertAntispamSch : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            this.opt1.Attributes.Add("onclick", "CheckTypeOption()");
            this.opt2.Attributes.Add("onclick", "CheckTypeOption()");

            WebAdmin_Schedule.LoadScheduleDays(this.DropDownDay);
            // The tenth day entry is preselected only when the list is long enough to have one.
            if (DropDownDay.Items.Count > 9)
            {
                DropDownDay.SelectedIndex = 9;
            }
            WebAdmin_Schedule.LoadInterval(this.DropDownInterval);
        }
    }

    protected void cmdsave_Click(object sender, EventArgs e)
    {
        SaveData();
    }
    /// <summary>
    /// Runs the "gu" validators first, then reports any failure below through ShowError instead of
    /// closing the dialog.
    /// </summary>
    private void SaveData()
    {
        this.Validate("gu");

        if (!this.IsValid) return;

        try
        {
            string stype = null;
            if (Request.QueryString["type"] == "1")
            {
                if (Session["UpdateSch"] == null)
                {
                    throw new Exception(Resources.Translation.ExceptionAntispamUpdataSheduleFailedAdd);
                }
                stype = "UpdateSch";
            }
            else if (Request.QueryString["type"] == "2")
            {
                if (Session["PurgeSch"] == null)
                {
                    throw new Exception(Resources.Translation.ExceptionAntispamPurgeSheduleFailedAdd);
                }
                stype = "PurgeSch";
            }

            TorlaNorScheduleRuleCollection tmp = Session[stype] as TorlaNorScheduleRuleCollection;
            TorlaNorScheduleRule srnew = null;
            // The selected dropdown value must match a ScheduleRuleDay name, or Enum.Parse throws
            // and the error is shown.
            TorlaNorScheduleRule.ScheduleRuleDay srd = (TorlaNorScheduleRule.ScheduleRuleDay)Enum.Parse(typeof(TorlaNorScheduleRule.ScheduleRuleDay), this.DropDownDay.SelectedValue);
            
            if (this.opt1.Checked)
            {
                int h1 = 0, m1 = 0;
                WebAdmin_Schedule.GetHourNMinute(this.txtfixedtime.TextWithLiterals, out h1, out m1);
                // The date part is fixed at 1/1/0001, so the rule carries only the hour and
                // minute.
                DateTime fixedtime = new DateTime(1, 1, 1, h1, m1, 0);
                srnew = new TorlaNorScheduleRule(fixedtime, srd);
            }
            if (this.opt2.Checked)
            {
                // The interval is looked up by the dropdown's position, not by its value.
                int ival = WebAdmin_Schedule.GetInterval(this.DropDownInterval.SelectedIndex);

                int h1 = 0, m1 = 0, h2 = 0, m2 = 0;
                WebAdmin_Schedule.GetHourNMinute(this.txtfromtime.TextWithLiterals, out h1, out m1);
                WebAdmin_Schedule.GetHourNMinute(this.txttotime.TextWithLiterals, out h2, out m2);
                // The same check as CheckInterval, repeated here so the save is still refused if
                // validation is skipped.
                if (!WebAdmin_Schedule.IsValidInterval(h1, m1, h2, m2))
                {
                    throw new Exception(Resources.Translation.ExceptionTimeInterval);
                }

                DateTime ft = new DateTime(1, 1, 1, h1, m1, 0);
                DateTime tt = new DateTime(1, 1, 1, h2, m2, 0);
                srnew = new TorlaNorScheduleRule(ival, ft, tt, srd);
            }

            if (srd == TorlaNorScheduleRule.ScheduleRuleDay.OneOff)
            {
                // A one-off rule needs a chosen date; a rule for any other day ignores the picker.
                if (!this.RadDatePicker1.SelectedDate.HasValue)
                {
                    throw new Exception(Resources.Translation.ExceptionDateSelectPlease);
                }
                DateTime dtmp = this.RadDatePicker1.SelectedDate.Value;
                if (srnew != null)
                {
                    srnew.OneOffDate = dtmp;
                }
            }

            // When neither option is checked srnew stays null, so these steps are skipped and no
            // script is sent.
            if (srnew != null)
            {
                srnew.StartsImmediately = this.chk1.Checked;
            }

            if (srnew != null)
            {
                TorlaNorScheduleRule tmpRule = tmp.OverlapWithExistingRules(srnew);
                // Unlike the grid page's load, which drops overlapping rules without notice, an
                // overlap here is reported to the user.
                if (tmpRule != null)
                {
                    throw new Exception(Resources.Translation.ExceptionRuleOverlapExisting);
                }
                tmp.Add(srnew);
                Session[stype] = tmp;
                RadAjaxManager1.ResponseScripts.Add(@"CloseAndRebind('navigateToInserted');");
            }
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }
    /// <summary>
    /// Server validator that requires date text only when the one-off day is selected; other days
    /// leave args.IsValid untouched.
    /// </summary>
    protected void CheckDate(object source, ServerValidateEventArgs args)
    {
        if (DropDownDay.SelectedValue != TorlaNorScheduleRule.ScheduleRuleDay.OneOff.ToString()) return;

        if (string.IsNullOrEmpty(RadDatePicker1.DateInput.Text)) { args.IsValid = false; return; }
        args.IsValid = true;
    }
    /// <summary>
    /// Server validator that checks the from and to times only for interval rules.
    /// </summary>
    protected void CheckInterval(object source, ServerValidateEventArgs args)
    {
        if (!opt2.Checked) return;

        int h1 = 0, m1 = 0;
        WebAdmin_Schedule.GetHourNMinute(this.txtfromtime.TextWithLiterals, out h1, out m1);

        int h2 = 0, m2 = 0;
        WebAdmin_Schedule.GetHourNMinute(this.txttotime.TextWithLiterals, out h2, out m2);

        if (!WebAdmin_Schedule.IsValidInterval(h1, m1, h2, m2))
        {
            args.IsValid = false; return;
        }
        args.IsValid = true;
    }

}
