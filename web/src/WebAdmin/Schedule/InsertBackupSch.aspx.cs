using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using TaldaTec.TorlaNor.Config;

public partial class WebAdmin_Schedule_InsertBackupSch : CommonPage
{
    #region Page Load and Control Event Handlers

    /// <summary>
    /// Load the main screen.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Control setup and list loading run only on the first request; on postbacks the lists and
        // their selection come back from view state, and reloading them would reset the user's
        // choice.
        if (!IsPostBack)
        {
            // add client-side code
            opt1.Attributes.Add("onclick", "CheckTypeOption()");
            opt2.Attributes.Add("onclick", "CheckTypeOption()");

            // load combos
            WebAdmin_Schedule.LoadScheduleDays(DropDownDay);
            if (DropDownDay.Items.Count > 9)
            {
                // Index 9 is selected by default only when the day list has at least ten entries,
                // so a shorter list never throws on the index.
                DropDownDay.SelectedIndex = 9;
            }
            WebAdmin_Schedule.LoadInterval(DropDownInterval);
        } 
    }

    /// <summary>
    /// Save the schedule rule
    /// </summary>
    protected void cmdsave_Click(object sender, EventArgs e)
    {
        SaveData();
    }

    #endregion

    #region Save Helper Methods

    /// <summary>
    /// Save the rule
    /// </summary>
    private void SaveData()
    {
        // verify the page is valid
        Validate("gu");
        // Validation group "gu" runs CheckDate and CheckInterval on the server before anything is
        // built, so a blocked save never touches the session collection.
        if (!Page.IsValid) { return; }

        try
        {
            // The backup rule collection must already be in session under "BackupSch"; without it
            // there is nothing to add to, and the error goes to the catch block below.
            if (Session["BackupSch"] == null)
            {
                throw new Exception(Resources.Translation.ExceptionBackupSheduleFailed);
            }

            // get current data
            TorlaNorScheduleRuleCollection c = Session["BackupSch"] as TorlaNorScheduleRuleCollection;
            // Rule stays null when neither option is checked; every later step tests for null, and
            // then nothing is added and no close script is sent.
            TorlaNorScheduleRule rule = null;

            // get the selected day from the combo box
            TorlaNorScheduleRule.ScheduleRuleDay day = (TorlaNorScheduleRule.ScheduleRuleDay)Enum.Parse
                (typeof(TorlaNorScheduleRule.ScheduleRuleDay), DropDownDay.SelectedValue);

            // case 1, fixed time
            // build a typed rule and ignore the rest of the inputs
            if (opt1.Checked)
            {
                int fixedhour;
                int fixedMinute;
                WebAdmin_Schedule.GetHourNMinute(txtfixedtime.TextWithLiterals, out fixedhour, out fixedMinute);
                // Only hour and minute carry meaning; the date part is fixed at 1/1/0001 so rules
                // compare on time of day alone.
                DateTime fixedTime = new DateTime(1, 1, 1, fixedhour, fixedMinute, 0);
                rule = new TorlaNorScheduleRule(fixedTime, day);
            }

            // case 2, interval
            // build a typed rule and ignore the fixed time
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

                // validate hour choices
                if (!WebAdmin_Schedule.IsValidInterval(fromhour, fromMinute, tohour, toMinute))
                {
                    // CheckInterval already ran this test during validation; it is repeated here
                    // so the rule is never built from an invalid window.
                    throw new Exception(Resources.Translation.ExceptionTimeInterval);
                }

                // save
                DateTime fromTime = new DateTime(1, 1, 1, fromhour, fromMinute, 0);
                DateTime toTime = new DateTime(1, 1, 1, tohour, toMinute, 0);
                rule = new TorlaNorScheduleRule(interval, fromTime, toTime, day);
            }

            // add date if One-off selected
            if (day == TorlaNorScheduleRule.ScheduleRuleDay.OneOff)
            {
                if (RadDatePicker1.SelectedDate == null)
                {
                    throw new Exception(Resources.Translation.ExceptionDateSelectPlease);
                }

                DateTime oneOffDate = RadDatePicker1.SelectedDate.Value;
                // The date is still required for a one-off day even when no rule was built, so a
                // missing date is reported first.
                if (rule != null)
                {
                    rule.OneOffDate = oneOffDate;
                }
            }

            // verify immediate schedule completion is same
            if (rule != null)
            {
                rule.StartsImmediately = chk1.Checked;
            }

            if (rule != null)
            {
                // check for overlap
                TorlaNorScheduleRule existing = c.OverlapWithExistingRules(rule);
                // Any overlap rejects the new rule, and the collection is left unchanged because
                // Add is never reached.
                if (existing != null)
                {
                    throw new Exception(Resources.Translation.ExceptionRuleOverlapExisting);
                }

                // append this to backup sch
                c.Add(rule);
                // The collection is written back under the same key, so the caller page reads the
                // list with the new rule appended.
                Session["BackupSch"] = c;


                // inform that rule has been added
                RadAjaxManager1.ResponseScripts.Add("CloseAndRebind('navigateToInserted');");
            }
        }
        catch (Exception ex)
        {
            // Every failure, including the resource messages thrown above, is shown on the client
            // through ShowError instead of a server error page.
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
        // The date rule applies only to the one-off day; for any other day args.IsValid keeps its
        // default of true.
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
            // For a fixed-time rule the window fields are ignored, so they never block saving.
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
