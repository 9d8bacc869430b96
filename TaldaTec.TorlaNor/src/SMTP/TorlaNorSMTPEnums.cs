namespace TaldaTec.TorlaNor.SMTP
{
    /// <summary>
    /// "Msg Tracking Style": the option index of the message tracking page (0 into the Inbox,
    /// 1 separate folders, 2 a custom folder).
    /// </summary>
    public enum MessageTrackingStlye : byte
    {
        IntoInbox = 0,
        SeparateFolders = 1,
        CustomFolder = 2
    }

    /// <summary>
    /// "MailBox Quota Limits Action": the index of the quota page's action list; 0 is
    /// TorlaNorMailboxQuotaHandler.QuotaValue.NO_ACTION.
    /// </summary>
    public enum MailboxQuotaAction : byte
    {
        NoAction = 0,
        DisableSendProhibitSend = 1,
        DisableSendAndReceiveProhibitSendAndReceive = 2
    }

    /// <summary>
    /// Bits of "Antispam Scan Direction" as the antispam pages sum them: 4 outgoing mail, 8
    /// incoming mail from hosts that are not trusted, 16 incoming mail from trusted hosts.
    /// </summary>
    public enum ScanningDirection : byte
    {
        ExternalRecipient = 4,
        ExternalSender = 8,
        InternalSender = 16
    }
}
