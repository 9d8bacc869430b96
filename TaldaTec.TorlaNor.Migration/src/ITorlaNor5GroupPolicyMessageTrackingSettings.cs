/*
 * Adds a byte CC-omission setting to the system message tracking settings.
 */
namespace TaldaTec.TorlaNor.Migration
{
    public interface ITorlaNor5GroupPolicyMessageTrackingSettings : ITorlaNor5SystemMessageTrackingSettings
    {
        byte Message_Tracking_GroupOmitCC { get; set; }

    }
}
