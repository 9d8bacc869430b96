namespace TaldaTec.TorlaNor.Migration
{
    /// <summary>
    /// The "everyone" group policy of a domain, whose values also become the domain's defaults.
    /// It copies the values of the wrapped policy; the domain-only limits have no source and stay 0.
    /// </summary>
    public class TorlaNor4EveryoneGroupPolicy : TorlaNor4GroupPolicy, ITorlaNor5DomainQuotaAndLimitsSettings, ITorlaNor5DomainFilteringSettings
    {
        public TorlaNor4EveryoneGroupPolicy(TorlaNor4GroupPolicy policy)
        {
            GroupPolicyName = policy.GroupPolicyName;
            Description = policy.Description;
            DomainName = policy.DomainName;
            Members = policy.Members;
            QuotaLimitMailbox = policy.QuotaLimitMailbox;
            QuotaLimitWarningThreshold = policy.QuotaLimitWarningThreshold;
            QuotaLimitIncomingInternal = policy.QuotaLimitIncomingInternal;
            QuotaLimitIncomingExternal = policy.QuotaLimitIncomingExternal;
            QuotaLimitOutgoingExternal = policy.QuotaLimitOutgoingExternal;
            QuotaLimitOutgoingInternal = policy.QuotaLimitOutgoingInternal;
            Message_Tracking_Enabled = policy.Message_Tracking_Enabled;
            Message_Tracking_Track_To = policy.Message_Tracking_Track_To;
            Message_Tracking_Incoming_Internal = policy.Message_Tracking_Incoming_Internal;
            Message_Tracking_Incoming_External = policy.Message_Tracking_Incoming_External;
            Message_Tracking_Outgoing_Internal = policy.Message_Tracking_Outgoing_Internal;
            Message_Tracking_Outgoing_External = policy.Message_Tracking_Outgoing_External;
            Message_Tracking_Style = policy.Message_Tracking_Style;
            Message_Tracking_Custom_Folder = policy.Message_Tracking_Custom_Folder;
            Message_Tracking_GroupOmitCC = policy.Message_Tracking_GroupOmitCC;
            Attachment_Filter_Words = policy.Attachment_Filter_Words;
            Domain_Filter_Words = policy.Domain_Filter_Words;
        }

        public int QuotaLimitDomainMailbox { get; set; }
        public int QuotaLimitDomainSMTPQueueSize { get; set; }
        public int QuotaLimitDomainSMTPQueueCount { get; set; }
    }
}
