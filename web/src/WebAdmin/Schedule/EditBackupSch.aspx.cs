/*
 * Fills the backup schedule edit control on first load. It takes the shared Session["BackupSch"]
 * collection and the values of the rule being edited, which arrive as query-string parameters.
 * Only ReadWrite users stay on the page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using TaldaTec.TorlaNor.Config;


public partial class WebAdmin_Schedule_EditBackupSch : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (WebAdmin_Utility.GetPermissionLevel(this.Page.User.Identity.Name) != TorlaNorUser.AccessLevel.ReadWrite)
        {
            Response.Redirect("~/Logout.aspx", true);
        }
        if (!this.IsPostBack)
        {
            // Gives the control the same working collection the backup page uses, when one exists.
            if (this.Session["BackupSch"] != null)
            {
                this.WebAdmin_Control_Edit_Backup_Schedule1.Schedules = (TorlaNorScheduleRuleCollection)this.Session["BackupSch"];
            }
            SetData();
        }

    }

    private void SetData()
    {
        if (Request.QueryString["day"] != null)
        {
            int day = Convert.ToInt32(Request.QueryString["day"]);
            // A day value of 10 puts the control in one-off date mode with the "onedate"
            // parameter; any other value checks that day's checkbox.
            if (day == 10)
            {
                string onedate = Request.QueryString["onedate"];
                WebAdmin_Control_Edit_Backup_Schedule1.IsOneOffDateChecked = true;
                WebAdmin_Control_Edit_Backup_Schedule1.SelectedDate = onedate;
            }
            else
                this.WebAdmin_Control_Edit_Backup_Schedule1.SetCheckBoxChecked(day);
        }
        if (Request.QueryString["fixedTime"] != null)
        {
            // Expects an hour:minute value; the first part is the hour and the second the minute.
            string[] time = Request.QueryString["fixedTime"].Split(':');
            this.WebAdmin_Control_Edit_Backup_Schedule1.SetFixedTimeSelect(time[0], time[1]);
        }

        if (Request.QueryString["intervalTimeFrom"] != null)
        {
            string[] time = Request.QueryString["intervalTimeFrom"].Split(':');
            this.WebAdmin_Control_Edit_Backup_Schedule1.HourFrom = time[0];
            this.WebAdmin_Control_Edit_Backup_Schedule1.MinuteFrom = time[1];
        }
        if (Request.QueryString["intervalTimeTo"] != null)
        {
            string[] time = Request.QueryString["intervalTimeTo"].Split(':');
            this.WebAdmin_Control_Edit_Backup_Schedule1.HourTo = time[0];
            this.WebAdmin_Control_Edit_Backup_Schedule1.MinuteTo = time[1];
        }

        if (Request.QueryString["timeSelect"] != null)
        {
            this.WebAdmin_Control_Edit_Backup_Schedule1.SelectTimerType = Request.QueryString["timeSelect"];
        }

        if (Request.QueryString["interval"] != null)
        {
            int interval = Convert.ToInt32(Request.QueryString["interval"]);
            // Integer division by 60 before the value is shown, so 900 becomes "15".
            this.WebAdmin_Control_Edit_Backup_Schedule1.Interval = Convert.ToString(interval / 60); //min
        }
    }
}
