using TaldaTec.TorlaNor.Config;

namespace TaldaTec.TorlaNor.Plugin.Antivirus
{
	/// <summary>
	/// This class is instantiated by the ScheduledTasks manager and invoked
	/// on a periodic basis for checking for updates to the Antivirus
	/// </summary>
	public class AntivirusUpdateScheduledTask : TorlaNorScheduledTaskBase
	{
		/// <summary>
		/// This is the name of this type of scheduled task
		/// </summary>
		public const string AV_UPDATE_SCHEDULED_TASK = "AV_CLAM_UPDATE_SCHEDULED_TASK";

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="taskName">Name of the task</param>
		public AntivirusUpdateScheduledTask(string taskName)
			: base(taskName)
		{
		}

		/// <summary>
		/// This is the method where the work is done - the base class calls this
		/// </summary>
		protected override void RunTaskActual()
		{
			// DoUpdateCheck catches its own errors and returns quietly if the downloader was never
			// initialised.
			UpdateDownloader.Instance.DoUpdateCheck();
		}
	}
}
