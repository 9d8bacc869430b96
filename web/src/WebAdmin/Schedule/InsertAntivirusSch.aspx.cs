using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TaldaTec.TorlaNor.Config;

/// <summary>
/// Adds a rule to the antivirus update rules in session ("UpdateSchTask", type=1, read by AntivirusUpdate.aspx and
/// EditAntivirusSch.aspx), as InsertAntispamSch does to the antispam ones; the page saves them to the setting.
/// </summary>
public partial class WebAdmin_Schedule_InsertAntivirusSch : CommonPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            opt1.Attributes.Add("onclick", "CheckTypeOption()");
            opt2.Attributes.Add("onclick", "CheckTypeOption()");

            WebAdmin_Schedule.LoadScheduleDays(DropDownDay);
            if (DropDownDay.Items.Count > 9)
            {
                DropDownDay.SelectedIndex = 9;
            }
            WebAdmin_Schedule.LoadInterval(DropDownInterval);
        }
    }

    protected void cmdsave_Click(object sender, EventArgs e)
    {
        Validate("gu");
        if (!IsValid) { return; }

        try
        {
            TorlaNorScheduleRuleCollection c = null;
            if (Request.QueryString["type"] == "1")
            {
                c = Session["UpdateSchTask"] as TorlaNorScheduleRuleCollection;
            }
            if (c == null)
            {
                throw new Exception(Resources.Translation.ExceptionAntivirusUpdateSheduleFailed);
            }

            TorlaNorScheduleRule.ScheduleRuleDay day = (TorlaNorScheduleRule.ScheduleRuleDay)Enum.Parse
                (typeof(TorlaNorScheduleRule.ScheduleRuleDay), DropDownDay.SelectedValue);
            TorlaNorScheduleRule rule = null;

            if (opt1.Checked)
            {
                int fixedhour, fixedMinute;
                WebAdmin_Schedule.GetHourNMinute(txtfixedtime.TextWithLiterals, out fixedhour, out fixedMinute);
                rule = new TorlaNorScheduleRule(new DateTime(1, 1, 1, fixedhour, fixedMinute, 0), day);
            }
            if (opt2.Checked)
            {
                int fromhour, fromMinute, tohour, toMinute;
                WebAdmin_Schedule.GetHourNMinute(txtfromtime.TextWithLiterals, out fromhour, out fromMinute);
                WebAdmin_Schedule.GetHourNMinute(txttotime.TextWithLiterals, out tohour, out toMinute);
                if (!WebAdmin_Schedule.IsValidInterval(fromhour, fromMinute, tohour, toMinute))
                {
                    throw new Exception(Resources.Translation.ExceptionTimeInterval);
                }
                rule = new TorlaNorScheduleRule(WebAdmin_Schedule.GetInterval(DropDownInterval.SelectedIndex),
                    new DateTime(1, 1, 1, fromhour, fromMinute, 0), new DateTime(1, 1, 1, tohour, toMinute, 0), day);
            }

            if (day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff)
            {
                if (RadDatePicker1.SelectedDate == null)
                {
                    throw new Exception(Resources.Translation.ExceptionDateSelectPlease);
                }
                if (rule != null)
                {
                    rule.OneOffDate = RadDatePicker1.SelectedDate.Value;
                }
            }

            if (rule != null)
            {
                rule.StartsImmediately = chk1.Checked;
                if (c.OverlapWithExistingRules(rule) != null)
                {
                    throw new Exception(Resources.Translation.ExceptionRuleOverlapExisting);
                }
                c.Add(rule);
                RadAjaxManager1.ResponseScripts.Add("CloseAndRebind('navigateToInserted');");
            }
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add(string.Format("ShowError(\"{0}\");", WebAdmin_Utility.FormatMessage(ex.Message)));
        }
    }

    /// <summary>
    /// A one-off day needs a date.
    /// </summary>
    protected void CheckDate(object source, ServerValidateEventArgs args)
    {
        if (DropDownDay.SelectedValue == TorlaNorScheduleRule.ScheduleRuleDay.OneOff.ToString())
        {
            args.IsValid = !string.IsNullOrEmpty(RadDatePicker1.DateInput.Text);
        }
    }

    /// <summary>
    /// An interval rule needs a valid time window.
    /// </summary>
    protected void CheckInterval(object source, ServerValidateEventArgs args)
    {
        if (!opt2.Checked)
        {
            return;
        }

        int fromHour, fromMinute, toHour, toMinute;
        WebAdmin_Schedule.GetHourNMinute(txtfromtime.TextWithLiterals, out fromHour, out fromMinute);
        WebAdmin_Schedule.GetHourNMinute(txttotime.TextWithLiterals, out toHour, out toMinute);
        args.IsValid = WebAdmin_Schedule.IsValidInterval(fromHour, fromMinute, toHour, toMinute);
    }
}
