/*
 * Message tracking settings inherited by the group policy and user versions: an enable flag, a
 * Track_To target, four flags for incoming or outgoing, internal or external mail, and a byte
 * style with a custom folder.
 */
namespace TaldaTec.TorlaNor.Migration
{
    public interface ITorlaNor5SystemMessageTrackingSettings
    {
        bool Message_Tracking_Enabled { get; set; }
        string Message_Tracking_Track_To { get; set; }
        bool Message_Tracking_Incoming_Internal { get; set; }
        bool Message_Tracking_Incoming_External { get; set; }
        bool Message_Tracking_Outgoing_Internal { get; set; }
        bool Message_Tracking_Outgoing_External { get; set; }
        byte Message_Tracking_Style { get; set; }
        string Message_Tracking_Custom_Folder { get; set; }

    }
}
