/// <summary>
/// Holds the shared constants of the web mail code: a mail status enumeration, fixed folder, view
/// and settings-section names, mail header field names, import and export file names, and paging
/// and navigation numbers. All of it is compile-time constant, so code that references these
/// members gets the values built in when it is compiled.
/// </summary>
public enum MailStatus
{
    /// <summary>
    /// Read is 0, so it is also default(MailStatus) for any unset field or new array element.
    /// </summary>
    Read = 0,
    Replied = 1,
    Forwarded = 2,
    /// <summary>
    /// The value 3 equals Replied | Forwarded (1 | 2), though the enum has no Flags attribute.
    /// </summary>
    RepliedForwarded = 3,
    Unread = 4,
}

public static class WebMail_CommonVar
{
    public const string pSkin = "WebBlue";
    /// <summary>
    /// An HTML non-breaking space entity, so it only shows as a space once written into markup.
    /// </summary>
    public const string _HiddenDelimeter = "&nbsp;";
    public const string projectName = "Torlanor 5.0";
    public const int mailSideNavNodeIndex = 1;
    public const int contactSideNavNodeIndex = 2;
    public const int gridPageCount = 100;
    public const string importCSVFile = "import.csv";
    public const string exportCSVFile = "export.csv";
    public const string importVcf = "import.vcf";
    public const string exportVcf = "export.vcf";
    public const string DistributionList = "mail@distribution.list";
    public const string DomainDistributionList = "mail@domain.distribution.list";
    public const int mailItemFolderCount = 50;
    /// <summary>
    /// These three must match the mail header field names exactly, hyphens included.
    /// </summary>
    public const string Disposition_Notification_To = "Disposition-Notification-To";
    public const string Reply_To = "Reply-To";
    public const string X_Mailer = "X-Mailer";
}

public static class defaultContactFolder
{
    public const string rootContacts = "Contacts";
    public const string Personal = "Personal Address Book";
}

public static class defaultContactView
{
    public const string Name = "Name";
    public const string Phone = "Phone List";
    public const string Category = "By Category";
    public const string Company = "By Company";
    public const string Location = "By Location";
    public const string FollowUp = "By Follow-up Flag";
}

public static class defaultMailFolder
{
    public const string rootSummary = "Summary";
    public const string rootMail = "Mail";
    public const string Inbox = "Inbox";
    public const string SentItems = "Sent Items";
    public const string Drafts = "Drafts";
    /// <summary>
    /// The member name and the stored folder text differ: code refers to Trash while the folder is
    /// named Deleted Items.
    /// </summary>
    public const string Trash = "Deleted Items";
    public const string Junk = "Junk";
    public const string Outbox = "Outbox";
}

public static class defaultSetting
{
    public const string rootSetting = "Settings";
    public const string Webmail = "Webmail";
    public const string General = "General";
    public const string Reading = "Reading";
    public const string Sending = "Sending";
    public const string Composing = "Composing";
    public const string Signature = "Signature";
    public const string ReadReceipts = "Read-receipts";
    public const string Forwarding = "Forwarding";
    public const string Autoreply = "Autoreply";
    public const string POP3Download = "POP3Download";
    public const string BlackList = "Blacklist";
    public const string WhiteList = "Whitelist";
    public const string MessageRule = "MsgRule";
    public const string UserInfo = "UserInfo";
    public const string BusinessInfo = "BusinessInfo";
    public const string HomeInfo = "HomeInfo";
    public const string PersonalInfo = "PersonalInfo";
}
