/*
 * Defines the log severity levels and the log categories; each ticket subclass passes one
 * TorlaNorLogType to its base constructor to fix its category.
 */
namespace TaldaTec.TorlaNor.Logging
{
    /// <summary>
    /// The levels take the values 0 to 4 in declared order, so comparing them ranks Debug lowest
    /// and Fatal highest.
    /// </summary>
    public enum TorlaNorLogLevel
    {
        Debug,
        Info,
        Warn,
        Error,
        Fatal
    }

    public enum TorlaNorLogType
    {
        POP3Download,
        POP3Server,
        IMAP,
        SMTP,
        Delivery,
        WebMail,
        WebAdmin,
        LDAP,
        Service,
        CriticalError,
        MailboxCleaner,
        SpamUpdate,
        PasswordConversion,
        AntivirusUpdate,
        BackUp,
        CloudSync,
        PriorityMigration
    }
}
