// Code-behind of the antivirus update schedule page (its generated class webadmin_schedule_antivirusupdate_aspx
// derives from it): the antispam update page's code for the "AV Update Scheduled Task" rules, kept in
// Session "UpdateSchTask" as the EditAntivirusSch dialog reads them and handed to the AV_CLAM_UPDATE_SCHEDULED_TASK task.
public partial class WebAdmin_Schedule_AntivirusUpdate : WebAdmin_Schedule_AntispamUpdate
{
    protected override string ScheduleSetting { get { return "AV Update Scheduled Task"; } }
    protected override string SessionName { get { return "UpdateSchTask"; } }
    protected override string TaskName { get { return "AV_CLAM_UPDATE_SCHEDULED_TASK"; } }
}
