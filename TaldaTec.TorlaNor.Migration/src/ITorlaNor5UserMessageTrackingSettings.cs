/*
 * Adds a boolean CC-omission flag; the group policy version uses a byte.
 */
namespace TaldaTec.TorlaNor.Migration
{
	public interface ITorlaNor5UserMessageTrackingSettings : ITorlaNor5SystemMessageTrackingSettings
	{
		bool Message_Tracking_UserOmitCC { get; set; }
	}
}
