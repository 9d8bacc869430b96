using System.Collections.Generic;

namespace TaldaTec.TorlaNor.Migration
{
    /// <summary>
    /// A TorlaNor 4 group policy (GroupPolicy and GroupPolicyList tables) with its quotas, message
    /// tracking (AutoCC) and the filter words expmail.ini gives its owner. Tracking values the
    /// source does not hold keep their defaults.
    /// </summary>
    public class TorlaNor4GroupPolicy : ITorlaNor5GroupPolicyDetails, ITorlaNor5GroupPolicyQuotaAndLimitsSettings, ITorlaNor5GroupPolicyMessageTrackingSettings, ITorlaNor5GroupPolicyFilteringSettings
    {
        public TorlaNor4GroupPolicy()
        {
            Members = new List<string>();
            Attachment_Filter_Words = new List<string>();
            Domain_Filter_Words = new List<string>();
        }

        public string GroupPolicyName { get; set; }
        public string Description { get; set; }
        public string DomainName { get; set; }
        public List<string> Members { get; set; }

        public int QuotaLimitMailbox { get; set; }
        public int QuotaLimitWarningThreshold { get; set; }
        public int QuotaLimitIncomingInternal { get; set; }
        public int QuotaLimitIncomingExternal { get; set; }
        public int QuotaLimitOutgoingExternal { get; set; }
        public int QuotaLimitOutgoingInternal { get; set; }

        public bool Message_Tracking_Enabled { get; set; }
        public string Message_Tracking_Track_To { get; set; }
        public bool Message_Tracking_Incoming_Internal { get; set; }
        public bool Message_Tracking_Incoming_External { get; set; }
        public bool Message_Tracking_Outgoing_Internal { get; set; }
        public bool Message_Tracking_Outgoing_External { get; set; }
        public byte Message_Tracking_Style { get; set; }
        public string Message_Tracking_Custom_Folder { get; set; }
        public byte Message_Tracking_GroupOmitCC { get; set; }

        public List<string> Attachment_Filter_Words { get; set; }
        public List<string> Domain_Filter_Words { get; set; }
    }
}
