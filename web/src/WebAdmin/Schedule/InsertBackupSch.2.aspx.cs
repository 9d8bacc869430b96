/*
 * Adds backup schedule rules to the shared Session["BackupSch"] collection from the insert
 * control, then asks the opener window to rebind its grid. Only ReadWrite users stay on the page.
 * The insert control returns parallel arrays: each index is one time row, with its own day flags,
 * hour and minute range and interval.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using TaldaTec.TorlaNor.Config;


public partial class WebAdmin_Schedule_InsertBackupSch : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (WebAdmin_Utility.GetPermissionLevel(this.Page.User.Identity.Name) != TorlaNorUser.AccessLevel.ReadWrite)
        {
            Response.Redirect("~/Logout.aspx", true);
        }
    }

    /// <summary>
    /// Runs one pass per weekday and adds a rule through AddSchedule for each row whose flag is set
    /// for that day. A row checked for three days therefore adds three rules. Every array is read
    /// at the same index, so all must be at least as long as the day arrays.
    /// </summary>
    private void InsertSchedule(String[] HourFrom, String[] HourTo, int[] MinFrom, int[] MinTo,
        bool[] Monday, bool[] Tuesday, bool[] Wednesday, bool[] Thursday, bool[] Friday, bool[] Saturday, bool[] Sunday, int[] Interval)
    {
        for (int i = 0; i < Monday.Length; i++)
        {
            if (Monday[i] == true)
            {
                WebAdmin_Utility.AddSchedule(this.Session, (int)TorlaNorScheduleRule.ScheduleRuleDay.Monday,
                    HourFrom[i], HourTo[i], MinFrom[i], MinTo[i], Interval[i]);
            }
        }
        for (int i = 0; i < Tuesday.Length; i++)
        {
            if (Tuesday[i] == true)
            {
                WebAdmin_Utility.AddSchedule(this.Session, (int)TorlaNorScheduleRule.ScheduleRuleDay.Tuesday,
                    HourFrom[i], HourTo[i], MinFrom[i], MinTo[i], Interval[i]);
            }
        }
        for (int i = 0; i < Wednesday.Length; i++)
        {
            if (Wednesday[i] == true)
            {
                WebAdmin_Utility.AddSchedule(this.Session, (int)TorlaNorScheduleRule.ScheduleRuleDay.Wednesday,
                    HourFrom[i], HourTo[i], MinFrom[i], MinTo[i], Interval[i]);
            }
        }
        for (int i = 0; i < Thursday.Length; i++)
        {
            if (Thursday[i] == true)
            {
                WebAdmin_Utility.AddSchedule(this.Session, (int)TorlaNorScheduleRule.ScheduleRuleDay.Thursday,
                    HourFrom[i], HourTo[i], MinFrom[i], MinTo[i], Interval[i]);
            }
        }
        for (int i = 0; i < Friday.Length; i++)
        {
            if (Friday[i] == true)
            {
                WebAdmin_Utility.AddSchedule(this.Session, (int)TorlaNorScheduleRule.ScheduleRuleDay.Friday,
                    HourFrom[i], HourTo[i], MinFrom[i], MinTo[i], Interval[i]);
            }
        }
        for (int i = 0; i < Saturday.Length; i++)
        {
            if (Saturday[i] == true)
            {
                WebAdmin_Utility.AddSchedule(this.Session, (int)TorlaNorScheduleRule.ScheduleRuleDay.Saturday,
                    HourFrom[i], HourTo[i], MinFrom[i], MinTo[i], Interval[i]);
            }
        }
        for (int i = 0; i < Sunday.Length; i++)
        {
            if (Sunday[i] == true)
            {
                WebAdmin_Utility.AddSchedule(this.Session, (int)TorlaNorScheduleRule.ScheduleRuleDay.Sunday,
                    HourFrom[i], HourTo[i], MinFrom[i], MinTo[i], Interval[i]);
            }
        }
    }

    #region Directed Method

    protected void WebAdmin_Control_InsertSchedule_InsertButton_OnClick(object sender, EventArgs e)
    {
        // Nothing is added unless every validator on the page passed.
        if (this.Page.IsValid)
        {
            String[] HourFrom, HourTo;
            int[] MinFrom, MinTo;
            bool[] Monday, Tuesday, Wednesday, Thursday, Friday, Saturday, Sunday;
            int[] Interval;

            // A false result means the input gave no usable day or time, and the user gets an
            // alert instead.
            if (WebAdmin_Control_InsertSchedule.GetScheDule(out HourFrom, out HourTo, out MinFrom, out MinTo,
                out Monday, out Tuesday, out Wednesday, out Thursday, out Friday, out Saturday, out Sunday, out Interval))
            {
                // Creates the shared collection when none exists yet, so AddSchedule has something
                // to add to.
                if (Session["BackupSch"] == null)
                {
                    Session["BackupSch"] = new TorlaNorScheduleRuleCollection();
                }

                InsertSchedule(HourFrom, HourTo, MinFrom, MinTo, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday, Sunday, Interval);
                
                // Calls RefreshAndClose in the browser with the 'RebindGrid' argument, which the
                // backup page's ajax handler accepts.
                ClientScript.RegisterStartupScript(this.GetType(), "Key", String.Format("RefreshAndClose('.webadmin_schedule_backup_aspx', 'RebindGrid');"), true);
            }
            else
            {
                ClientScript.RegisterStartupScript(this.GetType(), "illegal", "alert('" + Resources.Translation.ScheduleMsgSelectDayFrTime + "');", true);
            }
        }
    }

    #endregion


}
