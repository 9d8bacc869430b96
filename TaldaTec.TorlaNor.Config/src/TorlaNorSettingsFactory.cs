/*
 * Builds the default configuration for the mail server from three parts: a lazily built,
 * process-wide dictionary of display metadata for each setting, a dispatcher that creates an empty
 * settings collection for one of four levels, and a long set of factory methods that each return
 * one new setting field holding its starting value. Each field factory takes the owning settings
 * collection and returns null when that collection is null. It names its field with a string that
 * is also a key in the metadata dictionary, so the text for a field can be found under the field's
 * name. Composite factories build a dictionary of sub-fields by calling the single-field factories
 * with the same container, and list factories start empty so that records can be appended later.
 * The metadata dictionary is filled only on the first read of its property, and none of the field
 * factories read it.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using TaldaTec.TorlaNor.MessageRules;

namespace TaldaTec.TorlaNor.Config
{
    /// <summary>
    /// This class is used to generate all of the TorlaNor settings. This class contains the DefaultSettingPropertiesDictionary as well. The DefaultSettingPropertiesDictionary contains properties of each TorlaNor setting and will be  displayed in the admin console to document what the settings are for.
    /// </summary>
    static class TorlaNorSettingsFactory
    {
        #region Private Settings
        /// <summary>
        /// Dictionary containing all of the information on all of the settings. The admin console will extract the info from this dictionary to explain all the settings. Every setting should have one and only one entry in this dictionary. The only reason this is not placed inside the TorlaNorSettings generation methods is for extensibility so more settings can be added without affecting the rest of the program.
        /// </summary>
        private static Dictionary<string, DefaultSettingFieldProperties> m_defaultSettingPropertiesDictionary;
        #endregion

        #region Public Settings
        /// <summary>
        /// Returns the default setting properties dictionary.
        /// </summary>
        public static Dictionary<string, DefaultSettingFieldProperties> DefaultSettingPropertiesDictionary
        {
            // The getter builds the dictionary on first use and after that returns the same
            // instance, so every caller shares one dictionary for the life of the process, and any
            // change made through it is seen by all later readers.
            get
            {
                // A null field means the dictionary has not been built yet. Nothing else in this
                // class assigns the field, so once it is built it is never replaced or rebuilt.
                if (m_defaultSettingPropertiesDictionary == null)
                {
                    // The initialiser assigns the static field itself instead of returning a
                    // value, which is why the getter returns the field rather than a local
                    // variable.
                    InitialiseDefaultSettingsDictionary();
                }

                // After the first call this is the only line that runs. A caller that holds on to
                // the returned reference keeps seeing later changes, because no copy is made.
                return m_defaultSettingPropertiesDictionary;
            }
        }
        #endregion

        #region Public Methods
        #region Factory Methods
        /// <summary>
        /// Creates the dictionary and adds one metadata entry per setting name. The keys are the
        /// same strings the field factories below pass as field names, so renaming a key on one
        /// side alone breaks the link between a field and its text. Dictionary.Add throws
        /// ArgumentException on a duplicate key. Because the field is assigned before the first
        /// Add, such an exception leaves a partly filled dictionary that the getter will not
        /// rebuild.
        /// </summary>
        private static void InitialiseDefaultSettingsDictionary()
        {
            // Mailbox settings
            m_defaultSettingPropertiesDictionary = new Dictionary<string, DefaultSettingFieldProperties>();
            // Each entry repeats its key as the first constructor argument, followed by the help
            // text and three flags. In this dictionary the second flag is false in every entry,
            // and the third is false only for the Msg Tracking group. This entry pairs with
            // MakeSettingFieldMailboxQuota, whose field starts at 0 and which this text documents
            // in kilobytes.
            m_defaultSettingPropertiesDictionary.Add("MailBox Quota", new DefaultSettingFieldProperties("MailBox Quota", "This setting specifies the maximum size that a user's mailbox can be. This figure applies to the total size of all the folders in the user's mailbox (including the Trash folder). This setting is in kilobytes (KB). 1024KB is equivalent to 1 megabyte.", false, false, true));
            // Pairs with MakeSettingFieldMailboxQuotaLimitsAction, which stores the chosen action
            // as a byte cast from the quota handler's NO_ACTION value. The action is therefore
            // held as a number, not as a name.
            m_defaultSettingPropertiesDictionary.Add("MailBox Quota Limits Action", new DefaultSettingFieldProperties("MailBox Quota Limits Action", "This setting specifies what action will be taken when a particular mailbox has hit the limit.", false, false, true));
            // Pairs with MakeSettingFieldWarningThreshold. This text reads the value as a
            // percentage of the mailbox quota, and the factory starts it at 0.
            m_defaultSettingPropertiesDictionary.Add("MailBox Quota Warning Threshold", new DefaultSettingFieldProperties("MailBox Quota Warning Threshold", "This setting specifies, in term of percentage, when the user will be warned about his/her mailbox reaching the maximum mailbox quota.", false, false, true));
            // This entry and the next three each match one of the four MakeSettingField...Limit
            // factories. All four fields start at 0 and are documented here in kilobytes, so a
            // value of 1024 stands for one megabyte.
            m_defaultSettingPropertiesDictionary.Add("Incoming Internal Limit", new DefaultSettingFieldProperties("Incoming Internal Limit", "This setting specifies the maximum email size that this user can receive from another internal user. The setting is in kilobytes (KB). 1024KB is equivalent to 1 megabyte.", false, false, true));
            m_defaultSettingPropertiesDictionary.Add("Incoming External Limit", new DefaultSettingFieldProperties("Incoming External Limit", "This setting specifies the maximum email size that this user can receive from an external user. The setting is in kilobytes (KB). 1024KB is equivalent to 1 megabyte.", false, false, true));
            m_defaultSettingPropertiesDictionary.Add("Outgoing Internal Limit", new DefaultSettingFieldProperties("Outgoing Internal Limit", "This setting specifies the maximum email size that this user can send to an internal user. The setting is in kilobytes (KB). 1024KB is equivalent to 1 megabyte.", false, false, true));
            m_defaultSettingPropertiesDictionary.Add("Outgoing External Limit", new DefaultSettingFieldProperties("Outgoing External Limit", "This setting specifies the maximum email size that this user can send to an external user. The setting is in kilobytes (KB). 1024KB is equivalent to 1 megabyte.", false, false, true));

            // Unlike the per-user quota above, this domain-wide limit is documented in megabytes,
            // and the text says 0 means no limit. MakeSettingFieldDomainMailboxLimit starts the
            // field at 0, which by this text is the unlimited value.
            m_defaultSettingPropertiesDictionary.Add("Domain MailBox Quota Limit", new DefaultSettingFieldProperties("Domain MailBox Quota Limit", "This setting specifies the maximum size that the sum of a particular domain's mailboxes can be. In other words this setting specifies the mailbox space that a domain can occupy. This figure is calculated by totalling all of the users' folders (including the Trash folder). This setting is in megabytes (MB). 0 indicates there is no limit.", false, false, true));
            // Limits the bytes a domain may hold in the SMTP queue, in megabytes. Its factory also
            // starts at 0, the value this text calls no limit.
            m_defaultSettingPropertiesDictionary.Add("Domain SMTP Queue Size Limit", new DefaultSettingFieldProperties("Domain SMTP Queue Size Limit", "This setting specifies the maximum space that a particular domain can use up in the SMTP queue. If it exceeds this amount no more incoming or outgoing mails will be accepted. This setting is in megabytes (MB). 0 indicates there is no limit.", false, false, true));
            // Counts queued mails instead of their size, which is the only difference from the
            // entry above. The factory default is 0 again, which this text calls no limit.
            m_defaultSettingPropertiesDictionary.Add("Domain SMTP Queue Count Limit", new DefaultSettingFieldProperties("Domain SMTP Queue Count Limit", "This setting specifies the maximum number of mails that a particular domain can have in the SMTP queue. If it exceeds this amount no more incoming or outgoing mails will be accepted. 0 indicates there is no limit.", false, false, true));

            // Incoming mail forward settings
            m_defaultSettingPropertiesDictionary.Add("Forwarding", new DefaultSettingFieldProperties("Forwarding", "The forwarding settings of a particular users.", true, false, true));
            // MakeSettingFieldForwardingEnabled starts this sub-field at false.
            m_defaultSettingPropertiesDictionary.Add("Forwarding Enabled", new DefaultSettingFieldProperties("Forwarding Enabled", "This setting specifies whether message forwarding is enabled for this user.", true, false, true));
            // Held as one string, so several forwarding addresses share a single comma-separated
            // value instead of a list. Its factory starts it at null.
            m_defaultSettingPropertiesDictionary.Add("Forwarding Address", new DefaultSettingFieldProperties("Forwarding Address", "This setting specifies where the incoming mails for this user should be forwarded to. Multiple addresses should be separated using a comma.", true, false, true));
            // Boolean sub-field that MakeSettingFieldForwardingLeaveCopy starts at false. It is
            // the third and last key that the forwarding composite adds.
            m_defaultSettingPropertiesDictionary.Add("Forwarding Leave Copy", new DefaultSettingFieldProperties("Forwarding Leave Copy", "This setting specifies whether to leave the original copy of the mail after its forwarded or to delete it.", true, false, true));

            // Autoreply Settings
            m_defaultSettingPropertiesDictionary.Add("Autoreply Enabled", new DefaultSettingFieldProperties("Autoreply Enabled", "This setting specifies whether the autoreply is turned on or not.", false, false, true));
            // Its factory starts this at true, making it the only autoreply boolean that begins
            // enabled.
            m_defaultSettingPropertiesDictionary.Add("Autoreply Reply Direct", new DefaultSettingFieldProperties("Autoreply Reply Direct", "This setting should be turned on if you do not want to reply to messages which are not addressed to you directly (e.g. when the mail is emailed to an alias that you are a member of).", false, false, true));
            // The text lists three frequency choices and notes that remembered senders are kept
            // only until the service restarts. The factory stores the choice in a byte.
            m_defaultSettingPropertiesDictionary.Add("Autoreply Frequency", new DefaultSettingFieldProperties("Autoreply Frequency", "This setting specifies how often the autoreply message is sent to a particular sender. You may configure to reply to every email sent by the same sender, or only once a day to the same sender, or only once through the whole duration of the vacation. If you choose option two and three, TorlaNor! will remember all the senders that it has replied to as long as the TorlaNor! service is not restarted.", false, false, true));
            // Subject and message text both start as string.Empty in their factories, not null.
            m_defaultSettingPropertiesDictionary.Add("Autoreply Subject", new DefaultSettingFieldProperties("Autoreply Subject", "This setting specifies the subject line of the autoreply.", false, false, true));
            // Both From and To start at default(DateTime), the earliest DateTime value, so a new
            // field carries no real date window until one is written.
            m_defaultSettingPropertiesDictionary.Add("Autoreply From", new DefaultSettingFieldProperties("Autoreply From", "This setting specifies from when the autoreply should be turned on.", false, false, true));
            // Pairs with MakeSettingFieldAutoreplyTo, which uses the same starting value as
            // Autoreply From.
            m_defaultSettingPropertiesDictionary.Add("Autoreply To", new DefaultSettingFieldProperties("Autoreply To", "This setting specifies until when the autoreply should be turned on.", false, false, true));
            // The message body starts as string.Empty. Attachments are held in a separate list
            // setting, the next entry.
            m_defaultSettingPropertiesDictionary.Add("Autoreply Msg", new DefaultSettingFieldProperties("Autoreply Msg", "This setting specifies the actual text of the auto reply mail.", false, false, true));
            // Backed by TorlaNorSettingFieldStringList with an empty list, which is a different
            // field class from the plain List<string> fields used for the DNS and alias lists.
            m_defaultSettingPropertiesDictionary.Add("Autoreply Attachments", new DefaultSettingFieldProperties("Autoreply Attachments", "This setting specifies the attachments included in the autoreply message.", false, false, true));

            // Webmail Settings
            m_defaultSettingPropertiesDictionary.Add("Webmail Gen Initial Page", new DefaultSettingFieldProperties("Webmail Gen Initial Page", "This setting specifies which page is automatically displayed once a user logs into the webmail.", false, false, true));
            // Stored as a byte starting at 0, so the timezone is held as a numeric code rather
            // than a zone name.
            m_defaultSettingPropertiesDictionary.Add("Webmail Gen TimeZone", new DefaultSettingFieldProperties("Webmail Gen TimeZone", "This setting specifies the timezone that this webmail user is in. This setting is used to, amongst others, display messages received dates to the local time.", false, false, true));
            // The skin is the only webmail value with a literal text default, the name Default.
            m_defaultSettingPropertiesDictionary.Add("Webmail Gen Skin", new DefaultSettingFieldProperties("Webmail Gen Skin", "This setting specifies the skin used for your webmail's appearance.", false, false, true));
            // The language starts as string.Empty in its factory, not null.
            m_defaultSettingPropertiesDictionary.Add("Webmail Gen Language", new DefaultSettingFieldProperties("Webmail Gen Language", "This setting specifies the language used for your webmail's language.", false, false, true));
            // Its factory starts at 50 messages per page, held in a ushort.
            m_defaultSettingPropertiesDictionary.Add("Webmail Read Msg Per Page", new DefaultSettingFieldProperties("Webmail Read Msg Per Page", "This setting specifies the number of mails displayed per page.", false, false, true));
            // Stored as a byte starting at 6. The codes for the sort fields are defined outside
            // this file.
            m_defaultSettingPropertiesDictionary.Add("Webmail Read Sort Field", new DefaultSettingFieldProperties("Webmail Read Sort Field", "This setting specifies which field the mailbox is automatically sorted by.", false, false, true));
            // Stored as a bool starting at false, so the two sort directions are encoded as true
            // and false.
            m_defaultSettingPropertiesDictionary.Add("Webmail Read Sort Dir", new DefaultSettingFieldProperties("Webmail Read Sort Dir", "This setting specifies whether you want to sort descendingly or ascending.", false, false, true));
            // Byte starting at 5. Neither this text nor the factory states the unit of the check
            // interval.
            m_defaultSettingPropertiesDictionary.Add("Webmail Read Check Fre", new DefaultSettingFieldProperties("Webmail Read Check Fre", "This setting specifies how often the webmail should check for new arrivals of messages.", false, false, true));
            // Byte starting at 3. The alert styles it selects are defined outside this file.
            m_defaultSettingPropertiesDictionary.Add("Webmail Read Alert", new DefaultSettingFieldProperties("Webmail Read Alert", "This setting specifies how new arrival of messages is alerted to the user.", false, false, true));
            // The text names three choices, right-hand side, bottom or hidden, so the factory uses
            // a byte instead of a bool. It starts at 1.
            m_defaultSettingPropertiesDictionary.Add("Webmail Read Pre Pane Location", new DefaultSettingFieldProperties("Webmail Read Pre Pane Location", "This setting specifies whether the preview pane will be located on the right-hand side or at the bottom of the screen. Alternatively it could also be hidden.", false, false, true));
            // Starts at true, so a new setting previews messages automatically.
            m_defaultSettingPropertiesDictionary.Add("Webmail Read Auto Pre", new DefaultSettingFieldProperties("Webmail Read Auto Pre", "If this setting is enabled, the preview pane will automatically display the content of the message. Otherwise, the user must manual open the message in the preview pane.", false, false, true));
            // Starts at false, so a new setting does not force plain-text display.
            m_defaultSettingPropertiesDictionary.Add("Webmail Read Plain Text", new DefaultSettingFieldProperties("Webmail Read Plain Text", "If this setting is enabled, all messages will be displayed in plain text.", false, false, true));
            // Image attachments start at true. The text-attachment entry below starts at false.
            m_defaultSettingPropertiesDictionary.Add("Webmail Read Disp Img Att", new DefaultSettingFieldProperties("Webmail Read Disp Img Att", "If this setting is enabled, all image attachments are automatically displayed in the message. If this setting is disabled, you will need to open the image attachments one by one to view them.", false, false, true));
            // Pairs with MakeSettingFieldWebmailReadDispTxtAtt, which starts at default(bool),
            // that is false.
            m_defaultSettingPropertiesDictionary.Add("Webmail Read Disp Txt Att", new DefaultSettingFieldProperties("Webmail Read Disp Txt Att", "If this setting is enabled, all text attachments are automatically displayed in the message. If this setting is disabled, you will need to open the text attachments one by one to view them.", false, false, true));
            // One of only three webmail entries whose first flag is true, with Send Reply To and
            // Sign Text. All three are string fields starting at null.
            m_defaultSettingPropertiesDictionary.Add("Webmail Send Disp Name", new DefaultSettingFieldProperties("Webmail Send Disp Name", "This setting specifies the name that will be used as the sender name for all outgoing mails.", true, false, true));
            // Starts at null, the same as the display name above.
            m_defaultSettingPropertiesDictionary.Add("Webmail Send Reply To", new DefaultSettingFieldProperties("Webmail Send Reply To", "This setting specifies the address that your outgoing mails will be replied to.", true, false, true));
            // Its factory starts this at true, so a new setting keeps copies of sent mail in Sent
            // Items.
            m_defaultSettingPropertiesDictionary.Add("Webmail Send Save To Sent Items", new DefaultSettingFieldProperties("Webmail Send Save To Sent Items", "If this setting is enabled, all mails sent out will be made a copy and saved in the \"Sent Items\" folder.", false, false, true));
            // Starts at false, so sender addresses are not added to the address book until this is
            // set.
            m_defaultSettingPropertiesDictionary.Add("Webmail Send Auto Add To Addr Book", new DefaultSettingFieldProperties("Webmail Send Auto Add To Addr Book", "If this setting is enabled, the sender of the messages that you reply to are automatically added to your personal address book.", false, false, true));
            // Byte starting at 1. The encoding codes are defined outside this file.
            m_defaultSettingPropertiesDictionary.Add("Webmail Comp Def Encoding", new DefaultSettingFieldProperties("Webmail Comp Def Encoding", "This setting specifies the encoding that is used by default to compose new mails.", false, false, true));
            // The text offers plain text or HTML, and the factory stores the choice as a byte
            // starting at 2.
            m_defaultSettingPropertiesDictionary.Add("Webmail Comp Format", new DefaultSettingFieldProperties("Webmail Comp Format", "This setting specifies whether new mails are automatically composed in the plain text or HTML format.", false, false, true));
            // Byte starting at 2. The codes for how the original is included are defined outside
            // this file.
            m_defaultSettingPropertiesDictionary.Add("Webmail Comp Fwd Org Ml", new DefaultSettingFieldProperties("Webmail Comp Fwd Org Ml", "This setting specifies whether how to include the original message when forwarding an email.", false, false, true));
            // Bool starting at true in MakeSettingFieldWebmailCompFwdInc.
            m_defaultSettingPropertiesDictionary.Add("Webmail Comp Fwd Inc", new DefaultSettingFieldProperties("Webmail Comp Fwd Inc", "This setting specifies whether the original message is included when an email is replied.", false, false, true));
            // Byte starting at 2. The text describes a save frequency without giving its unit.
            m_defaultSettingPropertiesDictionary.Add("Webmail Comp Save Draft Fre", new DefaultSettingFieldProperties("Webmail Comp Save Draft Fre", "This setting specifies the frequency that a mail being composed is saved into the draft folder.", false, false, true));
            // Personal signature starting at null, while the corporate Sign Text and Sign Plain
            // start at string.Empty.
            m_defaultSettingPropertiesDictionary.Add("Webmail Sign Text", new DefaultSettingFieldProperties("Webmail Sign Text", "This setting specifies the signature text of the user.", true, false, true));
            // Byte starting at 2 in MakeSettingFieldWebmailRRcptAction. The list of read-receipt
            // actions is defined outside this file.
            m_defaultSettingPropertiesDictionary.Add("Webmail RRcpt Action", new DefaultSettingFieldProperties("Webmail RRcpt Action", "This setting specifies that action the webmail will automatically take when a mail with read-receipt is read.", false, false, true));
            // Starts at false, so outgoing mails do not request read receipts until this is set.
            m_defaultSettingPropertiesDictionary.Add("Webmail RRcpt Req For RR", new DefaultSettingFieldProperties("Webmail RRcpt Req For RR", "If this setting is enabled, all outgoing mails are set to request for a read-receipt.", false, false, true));

            // Corporate Signature Settings
            m_defaultSettingPropertiesDictionary.Add("Sign Enabled", new DefaultSettingFieldProperties("Sign Enabled", "This setting specifies whether the corporate signature feature is turned on. If its turned on, the corporate signature will be automatically added to bottom of outgoing mails.", false, false, true));
            // The rich-text and plain versions are two independent strings, so a change to the
            // corporate signature has to be written to both settings.
            m_defaultSettingPropertiesDictionary.Add("Sign Text", new DefaultSettingFieldProperties("Sign Text", "This setting specifies any corporate signature that is to be attached to the end of the user's outgoing emails. This setting is the rich-text version of the corporate signature.", false, false, true));
            // Pairs with MakeSettingFieldSignPlain, which also starts at string.Empty.
            m_defaultSettingPropertiesDictionary.Add("Sign Plain", new DefaultSettingFieldProperties("Sign Plain", "This setting specifies any corporate signature that is to be attached to the end of the user's outgoing emails. This setting is the plain text version of the corporate signature.", false, false, true));

            // Webmail Maintenance Settings
            m_defaultSettingPropertiesDictionary.Add("Webmail Maintenance Del Perm", new DefaultSettingFieldProperties("Webmail Maintenance Del Perm", "This setting specifies whether a mail that is deleted is sent to the Trash folder or is permanently deleted.", false, false, true));

            #region POP3 Download Settings
            // Names both the list field from MakeSettingFieldPOP3DownloadAccount and each
            // per-account composite from MakeSettingFieldPOP3DownloadComposite, so the two levels
            // share one metadata entry.
            m_defaultSettingPropertiesDictionary.Add("POP3 Download Account", new DefaultSettingFieldProperties("POP3 Download Account", "POP3 accounts that are to be downloaded for a user", true, false, true));
            // The entries from here down to the parse-drop option key the thirteen sub-fields of
            // the POP3 account composite, in the same order in which that method adds them.
            m_defaultSettingPropertiesDictionary.Add("POP3 Download Account Enabled", new DefaultSettingFieldProperties("POP3 Download Account Enabled", "If enabled, this POP3 account will be downloaded by TorlaNor!", true, false, true));
            // Username, password, server and description all start at null in their factories, so
            // an account that has not been filled in holds null strings.
            m_defaultSettingPropertiesDictionary.Add("POP3 Download Account Username", new DefaultSettingFieldProperties("POP3 Download Account Username", "This setting specifies the username of the POP3 account. Normally this is the email address of the POP3 account you are trying to download.", true, false, true));
            // Password sub-field starting at null.
            m_defaultSettingPropertiesDictionary.Add("POP3 Download Account Password", new DefaultSettingFieldProperties("POP3 Download Account Password", "This setting specifies the password for the POP3 account you are trying to download.", true, false, true));
            // The text accepts a server name or an IP address, and both are held in the same
            // string.
            m_defaultSettingPropertiesDictionary.Add("POP3 Download Account Server", new DefaultSettingFieldProperties("POP3 Download Account Server", "This setting specifies the POP3 server you are trying to download from. You may enter the server name or IP address.", true, false, true));
            // Its factory starts at 110, the standard POP3 port that the text mentions.
            m_defaultSettingPropertiesDictionary.Add("POP3 Download Account Port", new DefaultSettingFieldProperties("POP3 Download Account Port", "This setting specifies the port number that the POP3 server is listening at. Normally this port number is 110.", true, false, true));
            // Bool starting at false, so a new account does not use SSL.
            m_defaultSettingPropertiesDictionary.Add("POP3 Download Account SSL", new DefaultSettingFieldProperties("POP3 Download Account SSL", "If enabled, TorlaNor! will connect to the POP3 server and download the mail using a secured SSL connection. The POP3 server that you are downloading must support SSL in order for you to enable this option.", true, false, true));
            // Stored as a byte cast from the POP3 download account's ignore-certificate enum,
            // starting at its No member.
            m_defaultSettingPropertiesDictionary.Add("POP3 Download Account Ignore Cert Error", new DefaultSettingFieldProperties("POP3 Download Account Ignore Cert Error", "This setting specifies whether to continue downloading mails from this account even if the certificate presented by the remote server is invalid.", true, false, true));
            // The factory starts at the Yes member of the delete-message enum, which matches the
            // text's statement that removal is the default.
            m_defaultSettingPropertiesDictionary.Add("POP3 Download Account Delete Option", new DefaultSettingFieldProperties("POP3 Download Account Delete Option", "This option specifies whether to remove the email from the POP3 server once downloaded. The default option is to remove them.", true, false, true));
            // Starts at false. Turning it on is what the parse-drop option at the end of this
            // group depends on, according to its text.
            m_defaultSettingPropertiesDictionary.Add("POP3 Download Account Parse Headers", new DefaultSettingFieldProperties("POP3 Download Account Parse Headers", "This option should only be turned on if you are instructed by email hosting vendor. By turning on this option, the headers of the emails downloaded from this POP3 account will be parsed and delivered to all the local recipients that are found in the header. Normally this option is used in conjuction with virtual or catchall POP3 accounts.", true, false, true));
            // Free-text notes starting at null.
            m_defaultSettingPropertiesDictionary.Add("POP3 Download Account Description", new DefaultSettingFieldProperties("POP3 Download Account Description", "This setting specifies any additional notes that you wish to enter to document this account.", true, false, true));
            // Held in a ushort, so at most 65535 days can be stored.
            m_defaultSettingPropertiesDictionary.Add("POP3 Download Account Delete After No. Of Days", new DefaultSettingFieldProperties("POP3 Download Account Delete After No. Of Days", "This option specifies the number of days a mail will be kept on the POP3 server before it is removed.", true, false, true));
            // This key is a full sentence, and the same sentence is its help text. It must stay
            // identical here, in the composite and in
            // MakeSettingFieldPOP3DownloadLastDownloadedMsgUID, whose default is an empty string
            // rather than null.
            m_defaultSettingPropertiesDictionary.Add("The UID of the last message downloaded from this POP3 account", new DefaultSettingFieldProperties("The UID of the last message downloaded from this POP3 account", "The UID of the last message downloaded from this POP3 account.", true, false, true));
            // Its text makes it take effect only when header parsing is on. Its factory starts at
            // false.
            m_defaultSettingPropertiesDictionary.Add("POP3 Download Account Parse Drop Non Local Recipients", new DefaultSettingFieldProperties("POP3 Download Account Parse Drop Non Local Recipients", "This options specifies whether to straight away drop any non-existant recipient address (i.e. a recipient address with a local domain but does not exist in the list of local users) parsed from the header. Enable this option with caution because by dropping non-existant addresses, no non-delivery bounce back will be generated. So if an external party accidentally mistyped your email address, he/she will not not know about it. This setting will only take effect if the \"Parse messages' header\" is enabled.", true, false, true));
            #endregion

            #region SMTP Relay Settings
            // Names both the relay rule list and each rule composite. The help text is the key
            // repeated.
            m_defaultSettingPropertiesDictionary.Add("SMTP Relay", new DefaultSettingFieldProperties("SMTP Relay", "SMTP Relay", true, false, true));
            // This entry and the next three key the four sub-fields of
            // MakeSettingFieldSMTPRelayComposite.
            m_defaultSettingPropertiesDictionary.Add("SMTP Relay Domain", new DefaultSettingFieldProperties("SMTP Relay Domain", "The recipient domain that this SMTP relay rule apply to.", true, false, true));
            // Byte starting at 0. The relay option codes are defined outside this file.
            m_defaultSettingPropertiesDictionary.Add("SMTP Relay Option", new DefaultSettingFieldProperties("SMTP Relay Option", "This option specifies how mails sent to this domain should be relayed to the recipient server.", true, false, true));
            // The value of this sub-field is itself a list of route composites, each built by
            // MakeSettingFieldSMTPRelayRTRComposite under this same name.
            m_defaultSettingPropertiesDictionary.Add("SMTP Relay Route To List", new DefaultSettingFieldProperties("SMTP Relay Route To List", "This option specifies the list of host names or IP address that TorlaNor! should forward email for this domain to.", true, false, true));
            // A List<string> of DNS servers starting empty.
            m_defaultSettingPropertiesDictionary.Add("SMTP Relay DNS List", new DefaultSettingFieldProperties("SMTP Relay DNS List", "This option specified the list of Domain Name Servers (DNS) to be used to resolve the MX record of the recipient domain in order to send out this mail.", true, false, true));
            // The entries from here to POP Auth Ignore Cert Error key the thirteen sub-fields of a
            // route composite. The remote port starts at 25 and the POP auth port at 110.
            m_defaultSettingPropertiesDictionary.Add("SMTP Relay Route To Remote Host", new DefaultSettingFieldProperties("SMTP Relay Route To Remote Host", "The host name or IP address to route the mails to.", true, false, true));
            // Pairs with MakeSettingFieldSMTPRelayRTRPort, which starts at 25, the standard SMTP
            // port.
            m_defaultSettingPropertiesDictionary.Add("SMTP Relay Route To Remote Port", new DefaultSettingFieldProperties("SMTP Relay Route To Remote Port", "The port number to route the mails to on the remote host.", true, false, true));
            // Byte starting at 1. The codes for the authentication types are defined outside this
            // file.
            m_defaultSettingPropertiesDictionary.Add("SMTP Relay Route To Remote Auth Type", new DefaultSettingFieldProperties("SMTP Relay Route To Remote Auth Type", "The type of authentication that this SMTP server requires in order for mails to be allowed to be relayed to it.", true, false, true));
            // The SMTP auth account and password both start at null.
            m_defaultSettingPropertiesDictionary.Add("SMTP Relay Route To Remote SMTP Auth Account", new DefaultSettingFieldProperties("SMTP Relay Route To Remote SMTP Auth Account", "The username of the account to be used to authenticate with the remote SMTP host.", true, false, true));
            // The key's letter case must match the composite's Add call and the factory's field
            // name character for character, because the dictionary uses the default comparer,
            // which is case-sensitive.
            m_defaultSettingPropertiesDictionary.Add("SMTP Relay Route To Remote SMTP Auth PAssword", new DefaultSettingFieldProperties("SMTP Relay Route To Remote SMTP Auth PAssword", "The password of the account to be used to authenticate with the remote SMTP host.", true, false, true));
            // Bool starting at false.
            m_defaultSettingPropertiesDictionary.Add("SMTP Relay Route To Remote Use SSL", new DefaultSettingFieldProperties("SMTP Relay Route To Remote Use SSL", "If this is enabled, TorlaNor! will use SSL when connecting to the remote IP.", true, false, true));
            // Reuses the POP3 download ignore-certificate enum for its byte default, as does the
            // POP auth variant below.
            m_defaultSettingPropertiesDictionary.Add("SMTP Relay Route To Remote SMTP Ignore Cert Error", new DefaultSettingFieldProperties("SMTP Relay Route To Remote SMTP Ignore Cert Error", "This setting specifies whether to continue relaying mails to this SMTP even if the certificate presented by the remote server is invalid.", true, false, true)); 
            // The four POP auth string and port entries describe a POP3 server to authenticate
            // with before sending, according to the server entry's text.
            m_defaultSettingPropertiesDictionary.Add("SMTP Relay Route To Remote POP Auth Account", new DefaultSettingFieldProperties("SMTP Relay Route To Remote POP Auth Account", "The username of the account to be used to authenticate with the remote POP3 host.", true, false, true));
            m_defaultSettingPropertiesDictionary.Add("SMTP Relay Route To Remote POP Auth Password", new DefaultSettingFieldProperties("SMTP Relay Route To Remote POP Auth Password", "The password of the account to be used to authenticate with the remote POP3 host.", true, false, true));
            // Host name or IP address held in one string starting at null.
            m_defaultSettingPropertiesDictionary.Add("SMTP Relay Route To Remote POP Auth Server", new DefaultSettingFieldProperties("SMTP Relay Route To Remote POP Auth Server", "The host name or IP address of the POP3 server that we must authenticate with before we can send mail through it.", true, false, true));
            // Port starting at 110 in MakeSettingFieldSMTPRelayRTRPOPAuthPort.
            m_defaultSettingPropertiesDictionary.Add("SMTP Relay Route To Remote POP Auth Port", new DefaultSettingFieldProperties("SMTP Relay Route To Remote POP Auth Port", "The port number to connect to on the POP3 server for authentication.", true, false, true));
            // Bool starting at false, so the POP auth connection does not use SSL by default.
            m_defaultSettingPropertiesDictionary.Add("SMTP Relay Route To Remote POP Auth Use SSL", new DefaultSettingFieldProperties("SMTP Relay Route To Remote POP Auth Use SSL", "If this is enabled, TorlaNor! will use SSL when connecting to the remote POP3 server.", true, false, true));
            // Byte starting at the No member of the POP3 download certificate enum, the same as
            // the SMTP variant above.
            m_defaultSettingPropertiesDictionary.Add("SMTP Relay Route To Remote POP Auth Ignore Cert Error", new DefaultSettingFieldProperties("SMTP Relay Route To Remote POP Auth Ignore Cert Error", "This setting specifies whether to authenticate with this POP3 server even if the certificate presented by the remote server is invalid.", true, false, true));
            #endregion

            // Pairs with MakeSettingFieldSchedulePOP3Download, which starts with an empty schedule
            // collection, unlike the antispam and antivirus schedules, which start with one rule.
            m_defaultSettingPropertiesDictionary.Add("Schedule POP3 Download", new DefaultSettingFieldProperties("Schedule POP3 Download", "This setting specifies how often TorlaNor! download the external POP3 accounts that the users have configured.", true, false, true));
            // Backed by TorlaNorSettingFieldIPRange, starting from a new TorlaNorIPRange. The text
            // gives subnet and dash notation as the accepted forms.
            m_defaultSettingPropertiesDictionary.Add("Security Trusted IP", new DefaultSettingFieldProperties("Security Trusted IP", "This setting specifies a list of IP addresses or IP address ranges which are considered as trusted. An IP range can be represented using the subnet notation (e.g. 10.8.1.2/24) or using the dash notation, e.g. 10.8.24-10.8.0.27", true, false, true));
            // Stored as a byte cast from the SMTP server mode enum, starting at its Normal member.
            // The text describes four modes.
            m_defaultSettingPropertiesDictionary.Add("SMTP Server Mode", new DefaultSettingFieldProperties("SMTP Server Mode", "This setting specifies the role that this TorlaNor! is playing. \"Normal\" means it is just a normal mail server. \"Gateway\" indicates that it is acting as incoming mail gateway which is responsible for filtering all the incoming mails from the Internet before relaying the mail to another internal mail server (via SMTP). \"Hybrid\" indicates that this server is a mixture of a \"normal\" and \"gateway\" server, that is it will filter incoming mails and relay them to another internal server. However if the recipient of the mail exists locally on this TorlaNor! server, the mail be dropped into the local maibox rather than be relayed to the internal server. \"Back-up MX\" indicates that this server is used a secondary MX for a particular domain. In this mode, TorlaNor! will receive and keep incoming mails when the primary MX is down. Once the primary MX is up, the mails will be relayed back to it.", true, false, true));
            // A List<ushort> starting with the single standard SMTP port 25, so more than one
            // listening port can be held.
            m_defaultSettingPropertiesDictionary.Add("SMTP Server Port", new DefaultSettingFieldProperties("SMTP Server Port", "This setting specifies the port number which SMTP is listening on. Multiple ports can be specified by separating them using a comma.", true, false, true));
            // Int starting at 60 seconds.
            m_defaultSettingPropertiesDictionary.Add("SMTP Server Time Out", new DefaultSettingFieldProperties("SMTP Server Time Out", "This setting specifies how long TorlaNor! will wait (in seconds) before it disconnects an incoming SMTP connection due to inactivity.", true, false, true));
            // Int starting at 100 concurrent connections. The POP3 and IMAP servers start at 50
            // each.
            m_defaultSettingPropertiesDictionary.Add("SMTP Server Max Connections", new DefaultSettingFieldProperties("SMTP Server Max Connections", "This setting specifies the number of concurrent incoming SMTP connections that TorlaNor! will accept.", true, false, true));
            // This key is also produced by the SSL config list and composite factories when they
            // are called with the SMTP protocol. Their per-rule port starts at 465.
            m_defaultSettingPropertiesDictionary.Add("SMTP Server SSL", new DefaultSettingFieldProperties("SMTP Server SSL", "This setting specifies the SSL configuration for the SMTP server. You can specify the IP address, port number and certificate for SSL support.", true, false, true));
            // Its default is an absolute path that Path.GetFullPath computes when the field is
            // built, not a constant.
            m_defaultSettingPropertiesDictionary.Add("SMTP Server Spool Path", new DefaultSettingFieldProperties("SMTP Server Spool Path", "This setting specifies the location of the SMTP spool which contains the incoming and outgoing mails yet to be processed.", true, false, true));
            // Byte from the VRFY-support enum, starting at its No member, which matches the text's
            // statement that VRFY is disabled by default.
            m_defaultSettingPropertiesDictionary.Add("SMTP Server Support VRFY", new DefaultSettingFieldProperties("SMTP Server Support VRFY", "This setting specifies whether the VRFY command is supported. By default this command is disabled since many spammers use this command to check if a particular email address exist on your server. Enable it only if you really need it.", true, false, true));
            // In kilobytes. The factory's 20480 default divided by 1024 gives 20 MB.
            m_defaultSettingPropertiesDictionary.Add("SMTP Server Max Mail Size", new DefaultSettingFieldProperties("SMTP Server Max Mail Size", "This setting specifies the maximum email that the SMTP server will accept in kilobytes (KB).", true, false, true));

            // Local delivery starts at 10 threads and external delivery, the next entry, at 25.
            m_defaultSettingPropertiesDictionary.Add("SMTP Delivery Max Local Delivery Threads", new DefaultSettingFieldProperties("SMTP Delivery Max Local Delivery Threads", "This setting specifies the number of concurrent threads responsible for delivering local mails.", true, false, true));
            // Pairs with MakeSettingFieldSMTPDelMaxExtDelThreads, which starts at 25.
            m_defaultSettingPropertiesDictionary.Add("SMTP Delivery Max External Delivery Threads", new DefaultSettingFieldProperties("SMTP Delivery Max External Delivery Threads", "This setting specifies the number of concurrent threads responsible for delivering non-local (external) mails.", true, false, true));
            // The factory starts at 5. By this text that means one first attempt plus 5 retries, 6
            // tries in all, and -1 means retrying without end, which is why the field is a signed
            // int.
            m_defaultSettingPropertiesDictionary.Add("SMTP Delivery Retry Count", new DefaultSettingFieldProperties("SMTP Delivery Retry Count", "This setting specifies the number of times that TorlaNor! will attempt to deliver a mail before giving up and bouncing back the mail. The default value of 5 means TorlaNor! will attempt to deliver the mail 6 times (one initial attempt followed by 5 retries). -1 indicates that TorlaNor! will never give up (note that this should not be set in normal circumstances. It will be set automatically if this server is configured to be in the \"Back-up MX\" mode.", true, false, true));
            // The factory stores 0, while this text describes a stepped wait of 10, 20, 40 and 60
            // minutes followed by retries every three hours. Nothing in this file maps 0 onto that
            // schedule.
            m_defaultSettingPropertiesDictionary.Add("SMTP Delivery Retry Interval", new DefaultSettingFieldProperties("SMTP Delivery Retry Interval", "This setting specifies how long TorlaNor! will wait (in minutes) between each attempt to deliver a particular mail. By default TorlaNor retry after 10 minutes, then 20, 40 and 60 minutes. Subsequently it will retry every 3 hours.", true, false, true));
            // Bool starting at false. When it is true, this text ties outgoing delivery to the
            // scheduler's rules.
            m_defaultSettingPropertiesDictionary.Add("SMTP Delivery Scheduled", new DefaultSettingFieldProperties("SMTP Delivery Scheduled", "If this setting is turned on, then the outgoing mails will be delivered based on the scheduled defined under the scheduler.", true, false, true));

            #region SMTP Domain Aliasing Settings
            // Names the alias rule list and each alias composite. The two entries below key that
            // composite's sub-fields.
            m_defaultSettingPropertiesDictionary.Add("SMTP Domain Aliasing", new DefaultSettingFieldProperties("SMTP Domain Aliasing", "This setting specifies the list of domain aliasing that is configured on this server. A domain alias is useful if you want to configure an alternative name for an existing domain. For example if the existing domain is company.example and you wish company-alt.example to be mapped to the same domain, you can configure company-alt.example as a domain alias of company.example. Any mails sent to user@company-alt.example will be delivered to user@company.example.", true, false, true));
            // Existing domain name, starting at null in a private factory that only the composite
            // calls.
            m_defaultSettingPropertiesDictionary.Add("SMTP Domain Aliasing Rule Domain", new DefaultSettingFieldProperties("SMTP Domain Aliasing Rule Domain", "This is the existing domain in created in TorlaNor.", true, false, true));
            // A List<string> starting empty, so one existing domain can carry several alias
            // domains.
            m_defaultSettingPropertiesDictionary.Add("SMTP Domain Aliasing Rule Aliases", new DefaultSettingFieldProperties("SMTP Domain Aliasing Rule Aliases", "This is the domains that you would like to \"alias\" to the existing domain.", true, false, true));
            #endregion

            // Stored as an int starting at 3. How the numbers map onto the choices, including the
            // Anybody choice the text warns about, is defined outside this file.
            m_defaultSettingPropertiesDictionary.Add("SMTP Security Relay External Mails For", new DefaultSettingFieldProperties("SMTP Security Relay External Mails For", "This setting specifies which users this server is allowed to relay external mails for. Warning: If you set to \"Anybody\", this server might become an \"open relay\" server.", true, false, true));
            // Int cast from the foreign-domain sender enum, starting at its None member.
            m_defaultSettingPropertiesDictionary.Add("SMTP Security Relay Foreign Address", new DefaultSettingFieldProperties("SMTP Security Relay Foreign Address", "This setting specifies which users are allowed to relay mails with external MAIL FROM address.", true, false, true));
            // Bool starting at false, so SMTP authentication stays available until this is set.
            m_defaultSettingPropertiesDictionary.Add("SMTP Security Disable SMTP Auth", new DefaultSettingFieldProperties("SMTP Security Disable SMTP Auth", "This setting disables SMTP authentication. This is useful if you want to prevent external users from authenticating with this server and then relay mails out.", true, false, true));
            // Byte from the gateway verification enum, starting at Off. By this text, the list in
            // the next entry is used only when verification selects the users list.
            m_defaultSettingPropertiesDictionary.Add("SMTP Gateway Verify Using", new DefaultSettingFieldProperties("SMTP Gateway Verify Using", "This setting specifies how TorlaNor! verifies in an incoming mail's recipient address exist when its in Gateway or Hybrid mode.", true, false, true));
            // A List<string> starting empty. The text asks for one address per line in the
            // console.
            m_defaultSettingPropertiesDictionary.Add("SMTP Gateway Verify User List", new DefaultSettingFieldProperties("SMTP Gateway Verify User List", "This setting specifies the list of accepted email addresses. Used when this server is configured in Gateway or Hybrid mode and verification is set to \"Users list\". One address per line.", true, false, true));
            // Int starting at 0, which this text describes as automatic sizing: above 100 accounts
            // it uses one thread per 10 accounts, so 200 accounts give 20 concurrent downloads.
            m_defaultSettingPropertiesDictionary.Add("POP3 Download Max Concurrent Download", new DefaultSettingFieldProperties("POP3 Download Max Concurrent Download", "This setting specifies the maximum number of POP3 accounts that TorlaNor! can concurrently download. 0 indicates that TorlaNor! will automatically set the number to 10 (if there are 10 more less POP3 accounts to download). If there are more than 100 POP3 accounts, TorlaNor! will create one thread per 10 accounts (i.e. if there are 200 accounts then 20 accounts will be downloaded concurrently).", true, false, true));
            // Int starting at 3 connection attempts. The wait between attempts comes from POP3
            // Download Retry Time, which starts at 60 seconds.
            m_defaultSettingPropertiesDictionary.Add("POP3 Download Connection Retry", new DefaultSettingFieldProperties("POP3 Download Connection Retry", "This setting specifies the number of times we will try to connect to the POP3 server that we are supposed to download from before giving up.", true, false, true));
            // Seconds between connection attempts, starting at 60.
            m_defaultSettingPropertiesDictionary.Add("POP3 Download Retry Time", new DefaultSettingFieldProperties("POP3 Download Retry Time", "This setting specifies how long TorlaNor! will wait (in seconds) before it reattempt to connection to the destination POP3 server if the initial connection failed.", true, false, true));
            // Idle timeout in seconds, starting at 60.
            m_defaultSettingPropertiesDictionary.Add("POP3 Download Time Out", new DefaultSettingFieldProperties("POP3 Download Time Out", "This setting specifies in seconds the duration that TorlaNor! will wait before it disconnects from non-activity during a POP3 download connection.", true, false, true));
            // Stored as one comma-separated string, not a list. Its default names sixteen header
            // fields.
            m_defaultSettingPropertiesDictionary.Add("POP3 Download Fields To Parse", new DefaultSettingFieldProperties("POP3 Download Fields To Parse", "This setting specifies the list of MIME header fields which are parsed from the downloaded mails' header to extract the recipient email addresses. Normally this is used in conjuction with virtual or catchall POP3 accounts.", true, false, true));
            // Int starting at 0, which this text describes as downloading all messages. A positive
            // value caps how many messages are downloaded at a time.
            m_defaultSettingPropertiesDictionary.Add("POP3 Download No Of Messages", new DefaultSettingFieldProperties("POP3 Download No Of Messages", "This setting specifies the number of messages that are downloaded at a time. 0 indicates that all of the messages should be downloaded. Setting a number that is other than 0 is useful in  preventing TorlaNor! from spending too much time on huge POP3 accounts. By setting to only download a certain number of mails at a time, it will ensure that TorlaNor! will have the time to service all of the POP3 accounts. Another scenario when it is useful to set a number of messages to download is when the connection to the POP3 server is slow. Some POP3 servers will only delete the mails that has been downloaded after the POP3 connection is closed. So if the POP3 connection is slow, the connection might be disconnnected, resulting in the downloaded mails not being deleted by the POP server. Subsequent connection to the server will result in the same mails to be downloaded and hence duplicate mails.", true, false, true));
            // Bool starting at false, so removing duplicate Message-IDs has to be turned on.
            m_defaultSettingPropertiesDictionary.Add("POP3 Download Msg ID Duplicate Check", new DefaultSettingFieldProperties("POP3 Download Msg ID Duplicate Check", "If this setting is enabled, TorlaNor! will make sure that redundant mails with the same MESSAGE-ID during a single POP3 download will be removed.", true, false, true));
            
            // The POP3 server listens on a List<ushort> starting with port 110. SSL listeners are
            // separate composites under POP3 Server SSL, whose port starts at 995.
            m_defaultSettingPropertiesDictionary.Add("POP3 Server Port", new DefaultSettingFieldProperties("POP3 Server Port", "This setting specifies the port number which POP3 is listening on. Multiple ports can be specified by separating them using a comma.", true, false, true));
            // Int starting at 50 connections, the same as the IMAP server.
            m_defaultSettingPropertiesDictionary.Add("POP3 Server Max Connections", new DefaultSettingFieldProperties("POP3 Server Max Connections", "This setting specifies the number of concurrent incoming POP3 connections that TorlaNor! will accept.", true, false, true));
            // Seconds of inactivity, starting at 60.
            m_defaultSettingPropertiesDictionary.Add("POP3 Server Time Out", new DefaultSettingFieldProperties("POP3 Server Time Out", "This setting specifies how long TorlaNor! will wait (in seconds) before it disconnects an incoming POP3 connection due to inactivity.", true, false, true));
            // Key produced by the SSL config factories for the POP3 protocol value.
            m_defaultSettingPropertiesDictionary.Add("POP3 Server SSL", new DefaultSettingFieldProperties("POP3 Server SSL", "This setting specifies the SSL configuration for the SSL server. You can specify the IP address, port number and certificate for SSL support.", true, false, true));

            // IMAP starts at port 143, and its SSL composites under IMAP Server SSL start at 993.
            m_defaultSettingPropertiesDictionary.Add("IMAP Server Port", new DefaultSettingFieldProperties("IMAP Server Port", "This setting specifies the port number which IMAP is listening on. Multiple ports can be specified by separating them using a comma.", true, false, true));
            // Pairs with MakeSettingFieldIMAPServerMaxConnections, which starts at 50.
            m_defaultSettingPropertiesDictionary.Add("IMAP Server Max Connections", new DefaultSettingFieldProperties("IMAP Server Max Connections", "This setting specifies the number of concurrent incoming POP3 connections that TorlaNor! will accept.", true, false, true));
            // Starts at 60 seconds, the same as the POP3 and SMTP server timeouts.
            m_defaultSettingPropertiesDictionary.Add("IMAP Server Time Out", new DefaultSettingFieldProperties("IMAP Server Time Out", "This setting specifies how long TorlaNor! will wait (in seconds) before it disconnects an incoming IMAP connection due to inactivity.", true, false, true));
            // Key produced by the SSL config factories for the IMAP protocol value.
            m_defaultSettingPropertiesDictionary.Add("IMAP Server SSL", new DefaultSettingFieldProperties("IMAP Server SSL", "This setting specifies the SSL configuration for the IMAP server. You can specify the IP address, port number and certificate for SSL support.", true, false, true));

            // Stored as a List<ushort> seeded with 389, the standard LDAP port. The text limits
            // the server to one port.
            m_defaultSettingPropertiesDictionary.Add("LDAP Server Port", new DefaultSettingFieldProperties("LDAP Server Port", "This setting specifies the port number which LDAP is listening on. The LDAP server can only listen on one port at the moment.", true, false, true));
            // Bool starting at false. It is the only entry in the server-wide block from Schedule
            // POP3 Download to Misc Webmail Address whose first flag is false.
            m_defaultSettingPropertiesDictionary.Add("LDAP Server Publish Personal Address Book", new DefaultSettingFieldProperties("LDAP Server Publish Personal Address Book", "This setting specifies whether the users personal address books are also published to the LDAP server. Normally personal address books are not published to the LDAP server since they are large and take a long time to publish. Furthermore they are not accessed by typical LDAP clients. TorlaNor! Outlook Address Book plugin is needed to access such address books.This setting specifies whether the users personal address books are also published to the LDAP server. Normally personal address books are not published to the LDAP server since they are large and take a long time to publish. Furthermore they are not accessed by typical LDAP clients. TorlaNor! Outlook Address Book plugin is needed to access such address books.", false, false, true));

            // The storage engine port starts at 12080 in its ushort factory.
            m_defaultSettingPropertiesDictionary.Add("Storage Engine Port", new DefaultSettingFieldProperties("Storage Engine Port", "This setting specifies the port that the storage engine web server is listening on.", true, false, true));
            // Its default is Path.GetFullPath of Mailbox, resolved against the working directory
            // when the field is built, the same way as the SMTP spool path.
            m_defaultSettingPropertiesDictionary.Add("Storage Engine Path", new DefaultSettingFieldProperties("Storage Engine Path", "This setting specifies directory in which the users' mailboxes are stored.", true, false, true));

            // This entry and the next two key the sub-fields of each SSL config composite. The
            // port's default depends on the protocol passed in.
            m_defaultSettingPropertiesDictionary.Add("SSL Config Rule IP", new DefaultSettingFieldProperties("SSL Config Rule IP", "This setting specifies the IP address that the SSL protocol is listening on.", true, false, true));
            // POP3 starts at 995, IMAP at 993 and SMTP at 465, and any other protocol value at 0.
            m_defaultSettingPropertiesDictionary.Add("SSL Config Rule Port", new DefaultSettingFieldProperties("SSL Config Rule Port", "This setting specifies the port number that the SSL protocol is listening on.", true, false, true));
            // Certificate reference held as a string starting at null.
            m_defaultSettingPropertiesDictionary.Add("SSL Config Rule Certificate", new DefaultSettingFieldProperties("SSL Config Rule Certificate", "This setting specifies which of the imported certificate that this SSL protocol is using.", true, false, true));
            // Names the certificate list and each certificate composite. Path and Password below
            // are that composite's two sub-fields.
            m_defaultSettingPropertiesDictionary.Add("SSL Cert List", new DefaultSettingFieldProperties("SSL Cert List", "This setting specifies the list of imported certificates.", true, false, true));
            // The path starts at string.Empty, while the password starts at null.
            m_defaultSettingPropertiesDictionary.Add("SSL Cert Path", new DefaultSettingFieldProperties("SSL Cert Path", "This setting specifies the full path to the certificate file (.cer or .pfx).", true, false, true));
            // Pairs with MakeSettingFieldSSLCertPassword, which starts at null.
            m_defaultSettingPropertiesDictionary.Add("SSL Cert Password", new DefaultSettingFieldProperties("SSL Cert Password", "This setting specifies the password for the certificate.", true, false, true));

            // All six blacklist and whitelist entries use TorlaNorSettingFieldStringList fields
            // that start empty. The order of the system, domain and user lists is described in
            // this text and is not enforced in this file.
            m_defaultSettingPropertiesDictionary.Add("Blacklist System", new DefaultSettingFieldProperties("Blacklist System", "This setting specifies the list of senders which have been blacklisted from being able to send emails to this TorlaNor! server. Since this is a system-level setting, this list has a higher precedence than its domain or user-level equivalents and will be evaluated first.", true, false, true));
            // Domain-level blacklist, built by MakeSettingFieldBlacklistDomain with a fresh empty
            // list.
            m_defaultSettingPropertiesDictionary.Add("Blacklist Domain", new DefaultSettingFieldProperties("Blacklist Domain", "This setting specifies the list of senders which have been blacklisted from being able to send emails to this TorlaNor! server. Since this is a domain-level setting, this list has the second highest level of precedence after the system-level blacklist but higher than the user-level blacklist. Therefore this list will be evaluated after the system-level list but before the user-level list.", true, false, true));
            // User-level blacklist, built the same way as the two above.
            m_defaultSettingPropertiesDictionary.Add("Blacklist User", new DefaultSettingFieldProperties("Blacklist User", "This setting specifies the list of senders which have been blacklisted from being able to send emails to this TorlaNor! server. Since this is a user-level setting, this list has the lowest level of precedence after the system and domain-level blacklist. It, therefore, be evaluated after the system and domain-level blacklists.", true, false, true));

            // Whitelists use the same three levels and the same described order as the blacklists.
            m_defaultSettingPropertiesDictionary.Add("Whitelist System", new DefaultSettingFieldProperties("Whitelist System", "This setting specifies the list of senders which have been whitelisted from being blocked when sending emails to this TorlaNor! server. Since this is a system-level setting, this list has a higher precedence than its domain or user-level equivalents and will be evaluated first.", true, false, true));
            // Domain-level whitelist with an empty list to start with.
            m_defaultSettingPropertiesDictionary.Add("Whitelist Domain", new DefaultSettingFieldProperties("Whitelist Domain", "This setting specifies the list of senders which have been whitelisted from being blocked when sending emails to this TorlaNor! server. Since this is a domain-level setting, this list has the second highest level of precedence after the system-level whitelist but higher than the user-level whitelist. Therefore this list will be evaluated after the system-level list but before the user-level list.", true, false, true));
            // User-level whitelist with an empty list to start with.
            m_defaultSettingPropertiesDictionary.Add("Whitelist User", new DefaultSettingFieldProperties("Whitelist User", "This setting specifies the list of senders which have been whitelisted from being blocked when sending emails to this TorlaNor! server. Since this is a user-level setting, this list has the lowest level of precedence after the system and domain-level whitelist. It, therefore, be evaluated after the system and domain-level whitelists.", true, false, true));

            // String starting at null. The text's example shows the default domain being appended
            // to a bare username.
            m_defaultSettingPropertiesDictionary.Add("Misc Default Domain", new DefaultSettingFieldProperties("Misc Default Domain", "This setting specifies the default domain which will be assumed if the username supplied for authentication with this TorlaNor! server does not contain the domain. Normally when a user supplies the username to log into the TorlaNor! webmail, POP3 or IMAP, the full email address is entered (e.g. john@company.example). However if this setting is configured to \"company.example\", then the user only has to supply \"john\" as the username. The default domain will be automatically appended to form a username of \"john@company.example\".", true, false, true));
            // Starts at null, so an unset admin password is held as null rather than an empty
            // string.
            m_defaultSettingPropertiesDictionary.Add("Misc Admin Password", new DefaultSettingFieldProperties("Misc Admin Password", "This setting specifies the password for the \"admin\" user which is the super administrator.", true, false, true));
            // Proxy host string starting at null.
            m_defaultSettingPropertiesDictionary.Add("Misc Http Proxy Host", new DefaultSettingFieldProperties("Misc Http Proxy Host", "This setting specifies the hostname or IP address of the HTTP proxy that should be used for any outgoing HTTP connections (e.g. to check for license, download antispam or antivirus update)", true, false, true));
            // Held as a string, not a number, so this factory does not check that the port is in
            // range.
            m_defaultSettingPropertiesDictionary.Add("Misc Http Proxy Port", new DefaultSettingFieldProperties("Misc Http Proxy Port", "This setting specifies the port number of the HTTP proxy that should be used for any outgoing HTTP connections (e.g. to check for license, download antispam or antivirus update)", true, false, true));
            // String starting at null.
            m_defaultSettingPropertiesDictionary.Add("Misc Host Name", new DefaultSettingFieldProperties("Misc Host Name", "This setting specifies the complete host name of this server (e.g. mail.company.example). Its adviced that this host name can be resolved to an IP on the Internet (i.e.the host name exists in public DNS).", true, false, true));
            // String starting at null. The text notes that changing it does not change the web
            // server binding.
            m_defaultSettingPropertiesDictionary.Add("Misc Webmail Address", new DefaultSettingFieldProperties("Misc Webmail Address", "Some of the features in TorlaNor! (like the user setting configuration via email) refers to the webmail address. Through this setting you can specify what that address should be, e.g. http://mail.company.example:8383. The address that you specifies here will be the one displayed in those features. Note that changing this setting will not change your webmail address in IIS. If you wish to change your webmail address or port, you still have to manually do it in IIS.", true, false, true));

            // The Msg Tracking entries are the only ones here whose third flag is false. Their
            // factories start with tracking disabled, all four direction flags true, style byte 1,
            // and the target and custom folder at string.Empty.
            m_defaultSettingPropertiesDictionary.Add("Msg Tracking Enabled", new DefaultSettingFieldProperties("Msg Tracking Enabled", "This setting specifies whether this message tracking rule is enforced.", false, false, false));
            // A single string holding comma-separated addresses, starting at string.Empty.
            m_defaultSettingPropertiesDictionary.Add("Msg Tracking Track To", new DefaultSettingFieldProperties("Msg Tracking Track To", "This setting specifies the email address that the tracked emails should be automatically CCed to. Multiple address can be specified by separating them with a comma in between.", false, false, false));
            // Incoming tracking from internal senders starts at true.
            m_defaultSettingPropertiesDictionary.Add("Msg Tracking Track Incoming Internal", new DefaultSettingFieldProperties("Msg Tracking Track Incoming Internal", "This setting specifies whether mails that the user received from internal (same domain) senders should be tracked.", false, false, false));
            // Incoming tracking from external senders starts at true.
            m_defaultSettingPropertiesDictionary.Add("Msg Tracking Track Incoming External", new DefaultSettingFieldProperties("Msg Tracking Track Incoming External", "This setting specifies whether mails that the user received from external senders should be tracked.", false, false, false));
            // The Outcoming spelling is part of both the key and the factory's field name, so a
            // change to one has to be made to the other as well.
            m_defaultSettingPropertiesDictionary.Add("Msg Tracking Track Outcoming Internal", new DefaultSettingFieldProperties("Msg Tracking Track Outcoming Internal", "This setting specifies whether mails that the user sent to internal (same domain) recipients should be tracked.", false, false, false));
            // Pairs with MakeSettingFieldMsgTrkTrackOutcomingExternal, which starts at true.
            m_defaultSettingPropertiesDictionary.Add("Msg Tracking Track Outcoming External", new DefaultSettingFieldProperties("Msg Tracking Track Outcoming External", "This setting specifies whether mails that the user sent to extternal recipients should be tracked.", false, false, false));
            // Byte starting at 1. The codes for the delivery styles are defined outside this file.
            m_defaultSettingPropertiesDictionary.Add("Msg Tracking Style", new DefaultSettingFieldProperties("Msg Tracking Style", "This setting specifies where the tracked mails are delivered to.", false, false, false));
            // Folder name starting at string.Empty.
            m_defaultSettingPropertiesDictionary.Add("Msg Tracking Custom Folder", new DefaultSettingFieldProperties("Msg Tracking Custom Folder", "This setting specifies the folder that the tracked messages are delivered to.", false, false, false));

            // Its factory default is the relative string Logs. It is not passed through
            // Path.GetFullPath, unlike the spool and mailbox paths.
            m_defaultSettingPropertiesDictionary.Add("Logging Logs Path", new DefaultSettingFieldProperties("Logging Logs Path", "This setting specifies the location of the log files generated by TorlaNor! for the purpose auditing and troubleshooting.", true, false, true));

            // Antispam and antivirus both start enabled.
            m_defaultSettingPropertiesDictionary.Add("Antispam Enabled", new DefaultSettingFieldProperties("Antispam Enabled", "This setting specifies if the antispam filtering module is turned on.", false, false, true));
            // The timestamp entries start at DateTime.MinValue, which equals default(DateTime).
            m_defaultSettingPropertiesDictionary.Add("Antispam Update Last Checked Datetime", new DefaultSettingFieldProperties("Antispam Update Last Checked Datetime", "This setting specifies when the spam updates (engine and database) were last checked.", true, false, true));
            // The outcome string starts at null.
            m_defaultSettingPropertiesDictionary.Add("Antispam Update Last Checked Outcome", new DefaultSettingFieldProperties("Antispam Update Last Checked Outcome", "This setting specifies the failure reason if the last check for new spam update failed.", true, false, true));
            // Starts at DateTime.MinValue, like the other update timestamps.
            m_defaultSettingPropertiesDictionary.Add("Antispam Update Vr Lastmodifieddatetime", new DefaultSettingFieldProperties("Antispam Update Vr Lastmodifieddatetime", "This setting specifies the modified date time of the engine currently being used.", true, false, true));
            m_defaultSettingPropertiesDictionary.Add("Antispam Update Db Lastmodifieddatetime", new DefaultSettingFieldProperties("Antispam Update Db Lastmodifieddatetime", "This setting specifies the modified date time of the spam database currently being used.", true, false, true));
            // Bool starting at true.
            m_defaultSettingPropertiesDictionary.Add("Antispam Update Enabled", new DefaultSettingFieldProperties("Antispam Update Enabled", "This setting specifies whether we should check for any new spam update.", true, false, true));
            // Starts with one schedule rule covering every day from 00:00 to 23:59, with 900 as
            // its first argument. The antivirus update schedule is built the same way.
            m_defaultSettingPropertiesDictionary.Add("Antispam Update Schedule", new DefaultSettingFieldProperties("Antispam Update Schedule", "This setting specifies when the check for new spam update is done.", true, false, true));
            // Subscription timestamp starting at DateTime.MinValue.
            m_defaultSettingPropertiesDictionary.Add("Antispam Subscription Last Checked Datetime", new DefaultSettingFieldProperties("Antispam Subscription Last Checked Datetime", "This setting specifies the date and time the subscription to the antispam package was last checked.", true, false, true));
            // Starts at null.
            m_defaultSettingPropertiesDictionary.Add("Antispam Subscription Last Checked Outcome", new DefaultSettingFieldProperties("Antispam Subscription Last Checked Outcome", "This setting specifies the failure reason if the last check for antispam package subscription expiry failed.", true, false, true));
            // Purge starts enabled, keeping 7 days according to
            // MakeSettingFieldAntispamPurgeDaysToKeep, and is scheduled by one rule that runs
            // every day at 00:00.
            m_defaultSettingPropertiesDictionary.Add("Antispam Purge Enabled", new DefaultSettingFieldProperties("Antispam Purge Enabled", "This setting specifies whether old spam mail will be automatically purged from the \"Junk\" folder.", false, false, true));
            // Uses the single-time overload of the schedule rule, unlike the update schedule
            // above.
            m_defaultSettingPropertiesDictionary.Add("Antispam Purge Schedule", new DefaultSettingFieldProperties("Antispam Purge Schedule", "This setting specifies when the purging of old spam is done.", true, false, true));
            // Starts at false.
            m_defaultSettingPropertiesDictionary.Add("Antispam Purge Logging Enabled", new DefaultSettingFieldProperties("Antispam Purge Logging Enabled", "This setting specifies whether the logging for spam purging is enabled", false, false, true));
            // A ushort starting at 7.
            m_defaultSettingPropertiesDictionary.Add("Antispam Purge Days To Keep", new DefaultSettingFieldProperties("Antispam Purge Days To Keep", "This setting specifies the number of days the spam mails are kept before they are purged.", false, false, true));
            // Starts at true, while the CJK block below starts at false.
            m_defaultSettingPropertiesDictionary.Add("Antispam Scan Block Russian", new DefaultSettingFieldProperties("Antispam Scan Block Russian", "This setting specifies whether Russian (Cyrillic) mails are blocked", false, false, true));
            // Pairs with MakeSettingFieldAntispamScanBlockCjk, which starts at false.
            m_defaultSettingPropertiesDictionary.Add("Antispam Scan Block Cjk", new DefaultSettingFieldProperties("Antispam Scan Block Cjk", "This setting specifies whether Chinese, Japanese and Korean mails are blocked", false, false, true));
            // Starts at false, which matches the text's statement that non-delivery notices are
            // blocked by default.
            m_defaultSettingPropertiesDictionary.Add("Antispam Scan Allow Non Delivery", new DefaultSettingFieldProperties("Antispam Scan Allow Non Delivery", "This setting specifies whether to allow non delivery notifications to go through the spam filter. Non delivery notifications are email messages generated by other mails servers to indicate that the emails sent by your users could not be delivered. These mails are blocked by default because many a times, the notifications are not real but rather generated due activities by spammers.", false, false, true));
            // In kilobytes, starting at 1024, which is 1 MB at 1024 KB per MB. By this text,
            // larger mails are not scanned.
            m_defaultSettingPropertiesDictionary.Add("Antispam Scan Max Size", new DefaultSettingFieldProperties("Antispam Scan Max Size", "This setting specifies the maximum size of mails that will be considered for spam scanning in kilobytes. Anything bigger than this limit will not be scanned and be allowed to come through.", false, false, true));
            // Byte starting at 8. The direction codes are defined outside this file.
            m_defaultSettingPropertiesDictionary.Add("Antispam Scan Direction", new DefaultSettingFieldProperties("Antispam Scan Direction", "This setting specifies which direction of mails are scanned (incoming or outgoing, or both).", false, false, true));

            // Sending and receiving both start at byte 3. The custom address entries below are
            // TorlaNorSettingFieldStringList fields that start empty.
            m_defaultSettingPropertiesDictionary.Add("Permission Sending", new DefaultSettingFieldProperties("Permission Sending", "This setting specifies whether a particular user is allowed to send out mails to external users (i.e. to a different domain), internal users, both or neither.", false, false, true));
            // Pairs with MakeSettingFieldPermissionReceiving, which also starts at 3.
            m_defaultSettingPropertiesDictionary.Add("Permission Receiving", new DefaultSettingFieldProperties("Permission Receiving", "This setting specifies whether a particular user is allowed to receive mails from external users (i.e. to a different domain), internal users, both or neither.", false, false, true));
            // Send-to list starting empty.
            m_defaultSettingPropertiesDictionary.Add("Permission Sending Custom Addresses", new DefaultSettingFieldProperties("Permission Sending Custom Addresses", "This setting specifies the list of addresses that a user is allowed to send to.", false, false, true));
            // Receive-from list starting empty.
            m_defaultSettingPropertiesDictionary.Add("Permission Receiving Custom Addresses", new DefaultSettingFieldProperties("Permission Receiving Custom Addresses", "This setting specified the list of addresses (or domains) that a user is allowed to receive from.", false, false, true));
            
            // The license entries pass null as their help text, so any code that shows
            // descriptions must handle null for these keys.
            m_defaultSettingPropertiesDictionary.Add("License Key", new DefaultSettingFieldProperties("License Key", null, false, false, true));
            // The license ID token starts at null, like the key.
            m_defaultSettingPropertiesDictionary.Add("License ID Token", new DefaultSettingFieldProperties("License ID Token", null, false, false, true));
            // The factories start at 3 domains and 10 users.
            m_defaultSettingPropertiesDictionary.Add("License No Of Domains", new DefaultSettingFieldProperties("License No Of Domains", null, false, false, true));
            // Pairs with MakeSettingFieldLicenseNoOfUsers, which starts at 10.
            m_defaultSettingPropertiesDictionary.Add("License No Of Users", new DefaultSettingFieldProperties("License No Of Users", null, false, false, true));
            // Starts at false, like the antivirus purchase flag.
            m_defaultSettingPropertiesDictionary.Add("License Antispam Purchased", new DefaultSettingFieldProperties("License Antispam Purchased", null, false, false, true));
            // The expiry dates start at default(DateTime).
            m_defaultSettingPropertiesDictionary.Add("License Antispam Expiry Date", new DefaultSettingFieldProperties("License Antispam Expiry Date", null, false, false, true));
            // Starts at false.
            m_defaultSettingPropertiesDictionary.Add("License Antivirus Purchased", new DefaultSettingFieldProperties("License Antivirus Purchased", null, false, false, true));
            // Starts at default(DateTime).
            m_defaultSettingPropertiesDictionary.Add("License Antivirus Expiry Date", new DefaultSettingFieldProperties("License Antivirus Expiry Date", null, false, false, true));
            // Starts at false.
            m_defaultSettingPropertiesDictionary.Add("License Hide Webmail Alert", new DefaultSettingFieldProperties("License Hide Webmail Alert", null, false, false, true));
            // Starts at default(DateTime).
            m_defaultSettingPropertiesDictionary.Add("License Expiry Date", new DefaultSettingFieldProperties("License Expiry Date", null, false, false, true));

            // AV Enabled starts at true. Its update schedule factory repeats the antispam update
            // rule: 900, from 00:00 to 23:59, every day.
            m_defaultSettingPropertiesDictionary.Add("AV Enabled", new DefaultSettingFieldProperties("AV Enabled", "This setting specifies if the antivirus filtering module is turned on.", false, false, true));
            // Starts at DateTime.MinValue.
            m_defaultSettingPropertiesDictionary.Add("AV Update Last Checked Datetime", new DefaultSettingFieldProperties("AV Update Last Checked Datetime", "This setting specifies when the spam updates (engine and database) were last checked.", false, false, true));
            // Pairs with MakeSettingFieldAVUpdateScheduledTask, which starts with one rule.
            m_defaultSettingPropertiesDictionary.Add("AV Update Scheduled Task", new DefaultSettingFieldProperties("AV Update Scheduled Task", "This setting specifies when the check for new virus pattern update is done.", false, false, true));

            // Every backup entry except Backup Schedule passes an empty string as its help text,
            // rather than the null used by the license entries.
            m_defaultSettingPropertiesDictionary.Add("Backup Setting", new DefaultSettingFieldProperties("Backup Setting", "", true, false, true));
            // Include list starting empty.
            m_defaultSettingPropertiesDictionary.Add("Backup Include List", new DefaultSettingFieldProperties("Backup Include List", "", true, false, true));
            // Exclude list starting empty.
            m_defaultSettingPropertiesDictionary.Add("Backup Exclude List", new DefaultSettingFieldProperties("Backup Exclude List", "", true, false, true));
            // Starts with an empty schedule collection, unlike the antispam and antivirus
            // schedules.
            m_defaultSettingPropertiesDictionary.Add("Backup Schedule", new DefaultSettingFieldProperties("Backup Schedule", "This setting specifies the schedule for TorlaNor! backup.", true, false, true));
            // The default destination is the fixed absolute path C:\TorlaNorBackup, not one
            // derived from the working directory.
            m_defaultSettingPropertiesDictionary.Add("Backup Destination Dir", new DefaultSettingFieldProperties("Backup Destination Dir", "", true, false, true));
            // A byte starting at 14. Backup Duration Limit is a float starting at 6. Neither unit
            // is stated here.
            m_defaultSettingPropertiesDictionary.Add("Backup Rollback Interval", new DefaultSettingFieldProperties("Backup Rollback Interval", "", true, false, true));
            // Pairs with MakeSettingFieldBackupDurationLimit, which starts at 6.
            m_defaultSettingPropertiesDictionary.Add("Backup Duration Limit", new DefaultSettingFieldProperties("Backup Duration Limit", "", true, false, true));

            // The first three TNEF entries are bools. The incoming and outgoing ones are bytes:
            // Enabled starts at 1 for incoming and at 0 for both outgoing cases, and every Extract
            // Atts Only byte starts at 1.
            m_defaultSettingPropertiesDictionary.Add("Msg Processing TNEF Parsing", new DefaultSettingFieldProperties("Msg Processing TNEF Parsing", "This setting specifies TorlaNor! will automatically convert any winmail.dat (TNEF) attachment that it sees in incoming or outgoing mails. If a mail was composed using Outlook Rich Text format, all the attachments in the mail will be encapsulated in a single TNEF attachment called winmail.dat. TorlaNor! will now extract all the attachments in this file so any the recipients do not need Outlook to see the attachments. Additionally Outlook will also stored the rich-text formatting in winmail.dat. TorlaNor! will extract this information and display the email with all its formatting.", true, false, true));
            // Starts at false.
            m_defaultSettingPropertiesDictionary.Add("Msg Processing TNEF Parsing Webmail Only", new DefaultSettingFieldProperties("Msg Processing TNEF Parsing Webmail Only", "This setting specifies if TNEF parsing should only be done when the mail is being accessed via the webmail. When this option is turned on TNEF parsing is done real-time when the mail is being opened in the webmail. This might cause the opening of mails with TNEF attachment to take longer however. Those users who are using POP3 or IMAP will see the TNEF attachment unparsed.", true, false, true));
            // Starts at true.
            m_defaultSettingPropertiesDictionary.Add("Msg Processing TNEF Parsing Extract Atts Only", new DefaultSettingFieldProperties("Msg Processing TNEF Parsing Extract Atts Only", "This setting specifies whether to just extract the attachments found in the TNEF attachments while any rich text email (RTF) in it will not be extracted. The extraction of RTF email consumes a lot of CPU and if you are fine with the plain-text version of the email, turn on this option.", true, false, true));
            // Unlike the three entries above, these six have a first flag of false.
            m_defaultSettingPropertiesDictionary.Add("Msg Processing TNEF Parsing Incoming Enabled", new DefaultSettingFieldProperties("Msg Processing TNEF Parsing Incoming Enabled", "This setting specifies that TorlaNor! will automatically convert any winmail.dat (TNEF) attachment that it sees in incoming mails. If a mail is composed using Outlook Rich Text format, all the attachments in the mail will be encapsulated in a single TNEF attachment called winmail.dat. TorlaNor! will now extract all the attachments in this file so any the recipients do not need Outlook to see the attachments. Additionally Outlook will also store the rich-text version of the mail in winmail.dat. TorlaNor! will extract this information and display the email with all its formatting.", false, false, true));
            // Byte starting at 1.
            m_defaultSettingPropertiesDictionary.Add("Msg Processing TNEF Parsing Incoming Extract Atts Only", new DefaultSettingFieldProperties("Msg Processing TNEF Parsing Incoming Extract Atts Only", "This setting specifies whether to just extract the attachments found in the TNEF attachments while any rich text email (RTF) in it will not be extracted. The extraction of RTF email consumes a lot of CPU and if you are fine with the plain-text version of the email, turn on this option.", false, false, true));
            // Byte starting at 0, so TNEF parsing for outgoing mail to local domains starts off.
            m_defaultSettingPropertiesDictionary.Add("Msg Processing TNEF Parsing Outgoing Local Domains Enabled", new DefaultSettingFieldProperties("Msg Processing TNEF Parsing Outgoing Local Domains Enabled", "This setting specifies that TorlaNor! will automatically convert any winmail.dat (TNEF) attachment that it sees in outgoing mails sent to local domains (i.e. domains created in this TorlaNor! server) If a mail is composed using Outlook Rich Text format, all the attachments in the mail will be encapsulated in a single TNEF attachment called winmail.dat. TorlaNor! will now extract all the attachments in this file so any the recipients do not need Outlook to see the attachments. Additionally Outlook will also store the rich-text version of the mail in winmail.dat. TorlaNor! will extract this information and display the email with all its formatting.", false, false, true));
            // Byte starting at 1.
            m_defaultSettingPropertiesDictionary.Add("Msg Processing TNEF Parsing Outgoing Local Domains Extract Atts Only", new DefaultSettingFieldProperties("Msg Processing TNEF Parsing Outgoing Local Domains Extract Atts Only", "This setting specifies whether to just extract the attachments found in the TNEF attachments while any rich text email (RTF) in it will not be extracted. The extraction of RTF email consumes a lot of CPU and if you are fine with the plain-text version of the email, turn on this option.", false, false, true));
            // Byte starting at 0.
            m_defaultSettingPropertiesDictionary.Add("Msg Processing TNEF Parsing Outgoing Non Local Domains Enabled", new DefaultSettingFieldProperties("Msg Processing TNEF Parsing Outgoing Non Local Domains Enabled", "This setting specifies that TorlaNor! will automatically convert any winmail.dat (TNEF) attachment that it sees in outgoing mails sent to non-local domains (i.e. domains not created in this TorlaNor! server) If a mail is composed using Outlook Rich Text format, all the attachments in the mail will be encapsulated in a single TNEF attachment called winmail.dat. TorlaNor! will now extract all the attachments in this file so any the recipients do not need Outlook to see the attachments. Additionally Outlook will also store the rich-text version of the mail in winmail.dat. TorlaNor! will extract this information and display the email with all its formatting.", false, false, true));
            // Byte starting at 1.
            m_defaultSettingPropertiesDictionary.Add("Msg Processing TNEF Parsing Outgoing Non Local Domains Extract Atts Only", new DefaultSettingFieldProperties("Msg Processing TNEF Parsing Outgoing Non Local Domains Extract Atts Only", "This setting specifies whether to just extract the attachments found in the TNEF attachments while any rich text email (RTF) in it will not be extracted. The extraction of RTF email consumes a lot of CPU and if you are fine with the plain-text version of the email, turn on this option.", false, false, true));

            // Names the composite from MakeSettingFieldBBConfig. Its three sub-fields are the next
            // three keys, while Blackberry Auth List is built separately and is not part of that
            // composite.
            m_defaultSettingPropertiesDictionary.Add("Blackberry Config", new DefaultSettingFieldProperties("Blackberry Config", "Black Berry Direct Sync configurations.", true, false, true));
            // Port starts at 1389. The LDAP server port starts at 0 and the host at null.
            m_defaultSettingPropertiesDictionary.Add("Blackberry Port", new DefaultSettingFieldProperties("Blackberry Port", "The port that the Black Berry Direct Sync service listens to.", true, false, true));
            // Pairs with MakeSettingFieldBBConfigLDAPServerPort, which starts at 0.
            m_defaultSettingPropertiesDictionary.Add("Blackberry LDAP Server Port", new DefaultSettingFieldProperties("Blackberry LDAP Server Port", "The LDAP server port that the Black Berry Direct Sync service will connect to query the information.", true, false, true));
            // Host string starting at null.
            m_defaultSettingPropertiesDictionary.Add("Blackberry Host", new DefaultSettingFieldProperties("Blackberry Host", "The IP address or domain name that is hosting the LDAP server.", true, false, true));
            // A List<string> starting empty. The text expects one PIN per line.
            m_defaultSettingPropertiesDictionary.Add("Blackberry Auth List", new DefaultSettingFieldProperties("Blackberry Auth List", "The BlackBerry PIN that is allowed to sync. One PIN per line.", true, false, true));

            // Message Rule settings
            m_defaultSettingPropertiesDictionary.Add("Message Rule System", new DefaultSettingFieldProperties("Message Rule System", "", true, false, true));
            // Domain-level rule list key.
            m_defaultSettingPropertiesDictionary.Add("Message Rule Domain", new DefaultSettingFieldProperties("Message Rule Domain", "", true, false, true));
            // Group-level rule list key.
            m_defaultSettingPropertiesDictionary.Add("Message Rule Group", new DefaultSettingFieldProperties("Message Rule Group", "", true, false, true));
            // User-level rule list key.
            m_defaultSettingPropertiesDictionary.Add("Message Rule User", new DefaultSettingFieldProperties("Message Rule User", "", true, false, true));
        }

        /// <summary>
        /// Returns a new settings collection for the requested level and passes owner through
        /// unchanged. An enum value outside the four named members, for example one made by casting
        /// an int, reaches the default branch and gives null.
        /// </summary>
        public static TorlaNorSettings MakeTorlaNorSettings(SettingsCollectionType settingType, object owner)
        {
            // Set to null up front so that every path through the switch leaves a defined result.
            TorlaNorSettings interim = null;
            // Each case calls a private helper that constructs the level-specific subclass and
            // nothing more.
            switch (settingType)
            {
                case SettingsCollectionType.SystemLevel:
                    // System level is built by MakeSystemLevelTorlaNorSettings.
                    interim = MakeSystemLevelTorlaNorSettings(owner);
                    break;
                case SettingsCollectionType.DomainLevel:
                    // Domain level is built by MakeDomainLevelTorlaNorSettings.
                    interim = MakeDomainLevelTorlaNorSettings(owner);
                    break;
                case SettingsCollectionType.GroupLevel:
                    // GroupLevel maps to the subclass named GroupPolicyLevel.
                    interim = MakeGroupLevelTorlaNorSettings(owner);
                    break;
                case SettingsCollectionType.UserLevel:
                    // User level is built by MakeUserLevelTorlaNorSettings.
                    interim = MakeUserLevelTorlaNorSettings(owner);
                    break;
                default:
                    // Unknown levels give null, so callers have to check the result before using
                    // it.
                    interim = null;
                    break;
            }
            // The result is typed as the TorlaNorSettings base class whatever level was built.
            return interim;
        }

        /// <summary>
        /// Constructs the system-level subclass and returns it as the base type. It adds no fields
        /// itself.
        /// </summary>
        private static TorlaNorSettings MakeSystemLevelTorlaNorSettings(object owner)
        {
            // owner is passed straight to the constructor with no null check here.
            TorlaNorSettingsSystemLevel settings = new TorlaNorSettingsSystemLevel(owner);

            return settings;
        }

        /// <summary>
        /// Constructs the domain-level subclass, the same way as the system helper.
        /// </summary>
        private static TorlaNorSettings MakeDomainLevelTorlaNorSettings(object owner)
        {
            TorlaNorSettingsDomainLevel settings = new TorlaNorSettingsDomainLevel(owner);
            return settings;
        }

        /// <summary>
        /// Constructs the group policy subclass. It is the only helper whose class name differs
        /// from its enum member.
        /// </summary>
        private static TorlaNorSettings MakeGroupLevelTorlaNorSettings(object owner)
        {
            TorlaNorSettingsGroupPolicyLevel settings = new TorlaNorSettingsGroupPolicyLevel(owner);
            return settings;
        }

        /// <summary>
        /// Constructs the user-level subclass.
        /// </summary>
        private static TorlaNorSettings MakeUserLevelTorlaNorSettings(object owner)
        {
            TorlaNorSettingsUserLevel settings = new TorlaNorSettingsUserLevel(owner);
            return settings;
        }
		
		// Mailbox Settings...

        /// <summary>
        /// Generates the Mailbox Quota setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingFieldMaximumLimitInt MakeSettingFieldMailboxQuota(TorlaNorSettings container)
        {
            // A null container gives null instead of an exception. Every field factory below
            // follows this pattern, so callers get null back rather than a field bound to nothing.
            if (container == null)
                return null;

            // default(int) is 0. The TorlaNorSettingFieldMaximumLimitInt type is used here for the
            // quota and size limits, not the plain generic field.
            TorlaNorSettingFieldMaximumLimitInt temp = new TorlaNorSettingFieldMaximumLimitInt(default(int), container, "MailBox Quota");

            return temp;
        }

        /// <summary>
        /// Generates the Mailbox Quota limits action setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<byte> MakeSettingFieldMailboxQuotaLimitsAction(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // The enum is cast to byte because the field is generic over byte, so the stored value
            // is the enum's underlying number.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>((byte)TorlaNor.TorlaNorMailboxQuotaHandler.QuotaValue.NO_ACTION, container, "MailBox Quota Limits Action");
            
            return temp;
        }

        /// <summary>
        /// Generates the notification warning threshold setting in percentage.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingFieldMaximumLimitInt MakeSettingFieldWarningThreshold(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Also starts at 0. The metadata text reads this value as a percentage.
            TorlaNorSettingFieldMaximumLimitInt temp = new TorlaNorSettingFieldMaximumLimitInt(default(int), container, "MailBox Quota Warning Threshold");

            return temp;
        }

        /// <summary>
        /// Generates the limit in KB on emails sent and received internally (i.e. between 2 domains hosted by the same TorlaNor server).
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingFieldMaximumLimitInt MakeSettingFieldIncomingInternalLimit(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at 0. The incoming internal and external limits and the two outgoing ones are
            // four separate fields with the same type and default that differ only by name.
            TorlaNorSettingFieldMaximumLimitInt temp = new TorlaNorSettingFieldMaximumLimitInt(default(int), container, "Incoming Internal Limit");

            return temp;
        }

        /// <summary>
        /// Generates the limit in KB on emails sent or received externally (i.e. to another domain).
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingFieldMaximumLimitInt MakeSettingFieldIncomingExternalLimit(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // The name must equal the key Incoming External Limit in the metadata dictionary.
            TorlaNorSettingFieldMaximumLimitInt temp = new TorlaNorSettingFieldMaximumLimitInt(default(int), container, "Incoming External Limit");

            return temp;
        }

        /// <summary>
        /// Generates the limit in KB on emails sent and received internally (i.e. between 2 domains hosted by the same TorlaNor server).
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingFieldMaximumLimitInt MakeSettingFieldOutgoingInternalLimit(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at 0 under the name Outgoing Internal Limit.
            TorlaNorSettingFieldMaximumLimitInt temp = new TorlaNorSettingFieldMaximumLimitInt(default(int), container, "Outgoing Internal Limit");

            return temp;
        }

        /// <summary>
        /// Generates the limit in KB on emails sent or received externally (i.e. to another domain).
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingFieldMaximumLimitInt MakeSettingFieldOutgoingExternalLimit(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at 0 under the name Outgoing External Limit.
            TorlaNorSettingFieldMaximumLimitInt temp = new TorlaNorSettingFieldMaximumLimitInt(default(int), container, "Outgoing External Limit");

            return temp;
        }
        
        // Domain Settings...
		
        /// <summary>
        /// Generates the Mailbox Quota setting (i.e. the maximum space that one domain can occupy).
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingFieldMaximumLimitInt MakeSettingFieldDomainMailboxLimit(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at 0, which the metadata text describes as unlimited for this domain-wide
            // value in megabytes.
            TorlaNorSettingFieldMaximumLimitInt temp = new TorlaNorSettingFieldMaximumLimitInt(default(int), container, "Domain MailBox Quota Limit");

            return temp;
        }

        /// <summary>
        /// Generates the total domain SMTP queue size limit setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingFieldMaximumLimitInt MakeSettingFieldDomainSMTPQueueSizeLimit(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at 0 megabytes, described as no limit.
            TorlaNorSettingFieldMaximumLimitInt temp = new TorlaNorSettingFieldMaximumLimitInt(default(int), container, "Domain SMTP Queue Size Limit");

            return temp;
        }

        /// <summary>
        /// Generates the total domain SMTP queue count limit setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingFieldMaximumLimitInt MakeSettingFieldDomainSMTPQueueCountLimit(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Counts queued mails. It starts at 0, described as no limit.
            TorlaNorSettingFieldMaximumLimitInt temp = new TorlaNorSettingFieldMaximumLimitInt(default(int), container, "Domain SMTP Queue Count Limit");

            return temp;
        }
        
        // POP3 Download Settings...
        /// <summary>
        /// Generates the POP3 download account setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> MakeSettingFieldPOP3DownloadAccount(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // The list starts empty and is typed to hold composites of the kind built by
            // MakeSettingFieldPOP3DownloadComposite. Both carry the name POP3 Download Account.
            TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> temp = new TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>(new List<TorlaNorSettingField<Dictionary<string, object>>>(), container, "POP3 Download Account");
            return temp;
        }

        /// <summary>
        /// Generates the POP3 download account settings.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<Dictionary<string, object>> MakeSettingFieldPOP3DownloadComposite(TorlaNorSettings container)
        {
            // Checked once here. The sub-field factories check again, but with a non-null
            // container none of them returns null.
            if (container == null)
                return null;
            
            // The composite's value maps each sub-setting name to its field object, typed as
            // object because the sub-fields have different generic types: bool, string, ushort and
            // byte.
            TorlaNorSettingField<Dictionary<string, object>> record = new TorlaNorSettingField<Dictionary<string, object>>(new Dictionary<string, object>(), container, "POP3 Download Account");
            // Every sub-field is built with the same container, so the whole account record
            // belongs to one settings collection.
            record.SettingValue.Add("POP3 Download Account Enabled", MakeSettingFieldPOP3DownloadEnabled(container));
            record.SettingValue.Add("POP3 Download Account Username", MakeSettingFieldPOP3DownloadUsername(container));
            record.SettingValue.Add("POP3 Download Account Password", MakeSettingFieldPOP3DownloadPassword(container));
            record.SettingValue.Add("POP3 Download Account Server", MakeSettingFieldPOP3DownloadServer(container));
            record.SettingValue.Add("POP3 Download Account Port", MakeSettingFieldPOP3DownloadPort(container));
            // The SSL flag and the certificate-error byte are independent sub-fields, so either
            // can be read without the other.
            record.SettingValue.Add("POP3 Download Account SSL", MakeSettingFieldPOP3DownloadSSL(container));
            record.SettingValue.Add("POP3 Download Account Ignore Cert Error", MakeSettingFieldPOP3DownloadIgnoreCertError(container));
            record.SettingValue.Add("POP3 Download Account Delete Option", MakeSettingFieldPOP3DownloadDeleteOption(container));
            record.SettingValue.Add("POP3 Download Account Parse Headers", MakeSettingFieldPOP3DownloadParseHeaders(container));
            record.SettingValue.Add("POP3 Download Account Description", MakeSettingFieldPOP3DownloadDescription(container));
            record.SettingValue.Add("POP3 Download Account Delete After No. Of Days", MakeSettingFieldPOP3DownloadDeleteAfterNoOfDays(container));
            // This key is a full sentence but works like any other key. It must match the string
            // used inside MakeSettingFieldPOP3DownloadLastDownloadedMsgUID.
            record.SettingValue.Add("The UID of the last message downloaded from this POP3 account", MakeSettingFieldPOP3DownloadLastDownloadedMsgUID(container));
            record.SettingValue.Add("POP3 Download Account Parse Drop Non Local Recipients", MakeSettingFieldPOP3DownloadParseDropNonLocalRecipients(container));
            // The returned record holds thirteen entries. Dictionary.Add would throw if two calls
            // used the same key.
            return record;
        }

        /// <summary>
        /// Generates the POP3 download account enabled setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldPOP3DownloadEnabled(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // New accounts start disabled.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(false, container, "POP3 Download Account Enabled");
            return temp;
        }

        /// <summary>
        /// Generates the POP3 download account username setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldPOP3DownloadUsername(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at null rather than an empty string.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(null, container, "POP3 Download Account Username");
            return temp;
        }

        /// <summary>
        /// Generates the POP3 download account password setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldPOP3DownloadPassword(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Password starts at null.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(null, container, "POP3 Download Account Password");
            return temp;
        }

        /// <summary>
        /// Generates the POP3 download account server setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldPOP3DownloadServer(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Server starts at null.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(null, container, "POP3 Download Account Server");
            return temp;
        }

        /// <summary>
        /// Generates the POP3 download account port no setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<ushort> MakeSettingFieldPOP3DownloadPort(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // 110 is the standard POP3 port. The int literal converts to ushort implicitly because
            // it is a constant in range.
            TorlaNorSettingField<ushort> temp = new TorlaNorSettingField<ushort>(110, container, "POP3 Download Account Port");
            return temp;
        }

        /// <summary>
        /// Generates the POP3 download account ssl setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldPOP3DownloadSSL(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // SSL starts off.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(false, container, "POP3 Download Account SSL");
            return temp;
        }

        /// <summary>
        /// Generates the POP3 download account ignore SSL cert setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<byte> MakeSettingFieldPOP3DownloadIgnoreCertError(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Casts the enum's No member to byte. The same enum value also seeds both
            // certificate-error fields of SMTP relay routes.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>((byte)TorlaNor.POP.TorlaNorPOP3DownloadAccount.DownloadOptionIgnoreSSLCertError.No, container, "POP3 Download Account Ignore Cert Error");
            return temp;
        }

        /// <summary>
        /// Generates the POP3 delete download message option setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<byte> MakeSettingFieldPOP3DownloadDeleteOption(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // The Yes member cast to byte, which matches the metadata text's statement that
            // removal is the default.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>((byte)TorlaNor.POP.TorlaNorPOP3DownloadAccount.DownloadOptionDeleteMessage.Yes, container, "POP3 Download Account Delete Option"); 
            return temp;
        }

        /// <summary>
        /// Generates the POP3 parse header delete download message option setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldPOP3DownloadParseHeaders(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Header parsing starts off.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(false, container, "POP3 Download Account Parse Headers");
            return temp;
        }


        /// <summary>
        /// Generates the POP3 download account description setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldPOP3DownloadDescription(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Description starts at null.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(null, container, "POP3 Download Account Description"); 
            return temp;
        }

        /// <summary>
        /// Generates the POP3 download account last downloaded message UID setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldPOP3DownloadLastDownloadedMsgUID(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts as an empty string, unlike the other string sub-fields of this record, which
            // start at null.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>("", container, "The UID of the last message downloaded from this POP3 account");
            return temp;
        }

        /// <summary>
        /// Generates the POP3 download account delete after no. of days setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<ushort> MakeSettingFieldPOP3DownloadDeleteAfterNoOfDays(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Held in a ushort, so 65535 is the largest number of days it can hold.
            TorlaNorSettingField<ushort> temp = new TorlaNorSettingField<ushort>(0 /* do not delete */, container, "POP3 Download Account Delete After No. Of Days"); 
            return temp;
        }


        /// <summary>
        /// Generates the POP3 download account parse drop non local recipients setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldPOP3DownloadParseDropNonLocalRecipients(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts false. By the metadata text it matters only when header parsing is on.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(false, container, "POP3 Download Account Parse Drop Non Local Recipients"); 
            return temp;
        }
        
        // Incoming Mail Forwarding Settings...
        /// <summary>
        /// Generates the forwarding setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<Dictionary<string, object>> MakeSettingFieldForwarding(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Unlike the POP3 account list, forwarding is a single composite rather than a list of
            // them, so a settings collection built with this holds one forwarding record.
            TorlaNorSettingField<Dictionary<string, object>> temp = new TorlaNorSettingField<Dictionary<string, object>>(new Dictionary<string, object>(), container, "Forwarding");
            // The three Add calls use the same keys as the forwarding metadata entries. A
            // different key here would leave that sub-field without a matching entry.
            temp.SettingValue.Add("Forwarding Enabled", MakeSettingFieldForwardingEnabled(container));
            temp.SettingValue.Add("Forwarding Address", MakeSettingFieldForwardingAddress(container));
            temp.SettingValue.Add("Forwarding Leave Copy", MakeSettingFieldForwardingLeaveCopy(container));
            return temp;
        }

        /// <summary>
        /// Generates the forwarding enabled setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldForwardingEnabled(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Forwarding starts disabled.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(false, container, "Forwarding Enabled");
            return temp;
        }

        /// <summary>
        /// Generates the forwarding forwarding address setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldForwardingAddress(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at null. Several addresses share this one string, separated by commas,
            // according to the metadata.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(null, container, "Forwarding Address");
            return temp;
        }

        /// <summary>
        /// Generates the forwarding leave copy setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldForwardingLeaveCopy(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at false.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(false, container, "Forwarding Leave Copy");
            return temp;
        }
		
		// Autoreply Settings...
        /// <summary>
        /// Generates the autoreply enabled setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<byte> MakeSettingFieldAutoreplyEnabled(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Stored as a byte rather than a bool, so more than two states can be encoded.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>((byte)(0x00/*autoreply disabled*/), container, "Autoreply Enabled");
            return temp;
        }

        /// <summary>
        /// Generates the autoreply reply direct setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldAutoreplyReplyDirect(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at true.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(true, container, "Autoreply Reply Direct");
            return temp;
        }

        /// <summary>
        /// Generates the autoreply reply frequency setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<byte> MakeSettingFieldAutoreplyFrequency(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // The metadata describes three frequency choices, so the selection is held in a byte.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>((byte)(0x01/*one a day*/), container, "Autoreply Frequency");
            return temp;
        }

        /// <summary>
        /// Generates the autoreply subject line setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldAutoreplySubject(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // string.Empty rather than null, so subject and message start as empty text.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(string.Empty, container, "Autoreply Subject");
            return temp;
        }

        /// <summary>
        /// Generates the autoreply active from datetime setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<DateTime> MakeSettingFieldAutoreplyFrom(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // default(DateTime) is midnight on 1 January of year 1, the same value as
            // DateTime.MinValue.
            TorlaNorSettingField<DateTime> temp = new TorlaNorSettingField<DateTime>(default(DateTime), container, "Autoreply From");
            return temp;
        }

        /// <summary>
        /// Generates the autoreply active till datetime setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<DateTime> MakeSettingFieldAutoreplyTo(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Same starting value as Autoreply From, so a fresh field has equal start and end
            // times.
            TorlaNorSettingField<DateTime> temp = new TorlaNorSettingField<DateTime>(default(DateTime), container, "Autoreply To");
            return temp;
        }

        /// <summary>
        /// Generates the autoreply message setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldAutoreplyMsg(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Message body starts as string.Empty.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(string.Empty, container, "Autoreply Msg");
            return temp;
        }

        /// <summary>
        /// Generates the autoreply attachments setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingFieldStringList MakeSettingFieldAutoreplyAttachments(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Seeded with a new empty list on each call, so two containers never share one
            // attachment list.
            TorlaNorSettingFieldStringList temp = new TorlaNorSettingFieldStringList(new List<string>(), container, "Autoreply Attachments");
            return temp;
        }

        // Webmail Settings...
        /// <summary>
        /// Generates the webmail general initial page setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<byte> MakeSettingFieldWebmailGenInitialPage(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Byte 2. The page codes are defined outside this file.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>((byte)2, container, "Webmail Gen Initial Page");
            return temp;
        }

        /// <summary>
        /// Generates the webmail general timezone setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<byte> MakeSettingFieldWebmailGenTimeZone(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // default(byte) is 0.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>(default(byte), container, "Webmail Gen TimeZone");
            return temp;
        }

        /// <summary>
        /// Generates the webmail general skin setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldWebmailGenSkin(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // The skin is stored by its name, here the literal Default.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>("Default", container, "Webmail Gen Skin");
            return temp;
        }

        /// <summary>
        /// Generates the webmail general language setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldWebmailGenLanguage(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts as string.Empty.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(string.Empty, container, "Webmail Gen Language");
            return temp;
        }

        /// <summary>
        /// Generates the webmail read messages per page setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<ushort> MakeSettingFieldWebmailReadMsgPerPage(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // 50 messages per page, cast to ushort.
            TorlaNorSettingField<ushort> temp = new TorlaNorSettingField<ushort>((ushort)50, container, "Webmail Read Msg Per Page");
            return temp;
        }

        /// <summary>
        /// Generates the webmail read messages default sort field setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<byte> MakeSettingFieldWebmailReadSortField(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Byte 6 selects the starting sort field.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>((byte)6, container, "Webmail Read Sort Field");
            return temp;
        }

        /// <summary>
        /// Generates the webmail read messages default sort direction setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldWebmailReadSortDir(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // default(bool) is false.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(default(bool), container, "Webmail Read Sort Dir");
            return temp;
        }

        /// <summary>
        /// Generates the webmail read message check frequency setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<byte> MakeSettingFieldWebmailReadCheckFre(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Byte 5, with no unit stated here.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>((byte)5, container, "Webmail Read Check Fre");
            return temp;
        }

        /// <summary>
        /// Generates the webmail read message alert setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<byte> MakeSettingFieldWebmailReadAlert(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Byte 3.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>((byte)3, container, "Webmail Read Alert");
            return temp;
        }

        /// <summary>
        /// Generates the webmail read message preview pane location setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<byte> MakeSettingFieldWebmailReadPrePaneLocation(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Byte 1, one of the three pane choices named in the metadata.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>((byte)1, container, "Webmail Read Pre Pane Location");
            return temp;
        }

        /// <summary>
        /// Generates the webmail read message automatically preview message setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldWebmailReadAutoPre(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Automatic preview starts on.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(true, container, "Webmail Read Auto Pre");
            return temp;
        }

        /// <summary>
        /// Generates the webmail read message in plain text setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldWebmailReadPlainText(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Plain-text display starts off.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(default(bool), container, "Webmail Read Plain Text");
            return temp;
        }

        /// <summary>
        /// Generates the webmail read message display image attachment setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldWebmailReadDispImgAtt(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Image attachments start displayed inline, while text attachments, below, start at
            // false.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(true, container, "Webmail Read Disp Img Att");
            return temp;
        }

        /// <summary>
        /// Generates the webmail read message display text attachment setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldWebmailReadDispTxtAtt(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at false.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(default(bool), container, "Webmail Read Disp Txt Att");
            return temp;
        }

        /// <summary>
        /// Generates the webmail send message display name setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldWebmailSendDispName(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Display name starts at null, as does the reply-to address below.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(null, container, "Webmail Send Disp Name");
            return temp;
        }

        /// <summary>
        /// Generates the webmail send message reply to setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldWebmailSendReplyTo(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Reply-to address starts at null.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(null, container, "Webmail Send Reply To");
            return temp;
        }

        /// <summary>
        /// Generates the save to sent items setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldWebmailSendSaveToSentItems(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at true.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(true, container, "Webmail Send Save To Sent Items");
            return temp;
        }

        /// <summary>
        /// Generates the webmail send auto add to addr book setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldWebmailSendAutoAddToAddrBook(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at false.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(default(bool), container, "Webmail Send Auto Add To Addr Book");
            return temp;
        }

        /// <summary>
        /// Generates the webmail compose message default encoding setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<byte> MakeSettingFieldWebmailCompDefEncoding(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Byte 1.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>((byte)1, container, "Webmail Comp Def Encoding");
            return temp;
        }

        /// <summary>
        /// Generates the webmail compose message format setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<byte> MakeSettingFieldWebmailCompFormat(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Byte 2.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>((byte)2, container, "Webmail Comp Format");
            return temp;
        }

        /// <summary>
        /// Generates the webmail compose message forward original message setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<byte> MakeSettingFieldWebmailCompFwdOrgMl(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Byte 2.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>((byte)2, container, "Webmail Comp Fwd Org Ml");
            return temp;
        }

        /// <summary>
        /// Generates the webmail compose message forward include original message setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldWebmailCompFwdInc(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at true.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(true, container, "Webmail Comp Fwd Inc");
            return temp;
        }

        /// <summary>
        /// Generates the webmail compose message save message in draft folder frequency setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<byte> MakeSettingFieldWebmailCompSaveDraftFre(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Byte 2.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>((byte)2, container, "Webmail Comp Save Draft Fre");
            return temp;
        }

        /// <summary>
        /// Generates the webmail signature text setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldWebmailSignText(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at null, unlike the corporate Sign Text and Sign Plain, which start as
            // string.Empty.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(null, container, "Webmail Sign Text"); 
            return temp;
        }

        /// <summary>
        /// Generates the webmail read receipt reply action setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<byte> MakeSettingFieldWebmailRRcptAction(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Byte 2.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>((byte)2, container, "Webmail RRcpt Action");
            return temp;
        }

        /// <summary>
        /// Generates the webmail request read receipt setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldWebmailRRcptReqForRR(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at false.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(default(bool), container, "Webmail RRcpt Req For RR");
            return temp;
        }

        /// <summary>
        /// Generates the webmail message delete permanently setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldWebmailMaintenanceDelPerm(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at false.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(default(bool), container, "Webmail Maintenance Del Perm");
            return temp;
        }

        /// <summary>
        /// Generates the webmail sign enabled setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldSignEnabled(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // The corporate signature starts disabled.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(false, container, "Sign Enabled");
            return temp;
        }

        /// <summary>
        /// Generates the rich-text version of the webmail signature setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldSignText(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Rich-text version starts as string.Empty.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(string.Empty, container, "Sign Text"); 
            return temp;
        }

        /// <summary>
        /// Generates the plain-text version of the webmail signature setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldSignPlain(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Plain version starts as string.Empty.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(string.Empty, container, "Sign Plain"); 
            return temp;
        }


        // SMTP Relay Rule Settings...
        /// <summary>
        /// Generates SMTP relay rule setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> MakeSettingFieldSMTPRelay(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Relay rules are a list field that starts empty. Each element is a composite from
            // MakeSettingFieldSMTPRelayComposite, which carries the same name, SMTP Relay.
            TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> temp = new TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>(new List<TorlaNorSettingField<Dictionary<string, object>>>(), container, "SMTP Relay");
            return temp;
        }

        /// <summary>
        /// Generates SMTP relay rule setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<Dictionary<string, object>> MakeSettingFieldSMTPRelayComposite(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Four sub-fields: the domain, the option, a nested list of routes and a list of DNS
            // servers.
            TorlaNorSettingField<Dictionary<string, object>> record = new TorlaNorSettingField<Dictionary<string, object>>(new Dictionary<string, object>(), container, "SMTP Relay");
            record.SettingValue.Add("SMTP Relay Domain", MakeSettingFieldSMTPRelayDomain(container));
            record.SettingValue.Add("SMTP Relay Option", MakeSettingFieldSMTPRelayOption(container));
            // The route list is a list field nested inside this composite. Its elements are built
            // separately by MakeSettingFieldSMTPRelayRTRComposite, so a new rule has no routes.
            record.SettingValue.Add("SMTP Relay Route To List", MakeSettingFieldSMTPRelayRTRList(container));
            // DNS servers are a plain List<string> field, not a TorlaNorSettingFieldStringList.
            record.SettingValue.Add("SMTP Relay DNS List", MakeSettingFieldSMTPRelayDNSList(container));
            return record;
        }

        /// <summary>
        /// Private, and called in this class only from MakeSettingFieldSMTPRelayComposite.
        /// </summary>
        private static TorlaNorSettingField<string> MakeSettingFieldSMTPRelayDomain(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at null until a domain is set.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(null, container, "SMTP Relay Domain"); 
            return temp;
        }

        /// <summary>
        /// Private, and called only from the relay composite.
        /// </summary>
        private static TorlaNorSettingField<byte> MakeSettingFieldSMTPRelayOption(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Byte 0. The relay option codes are defined outside this file.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>((byte)0, container, "SMTP Relay Option"); 
            return temp;
        }

        /// <summary>
        /// Generates SMTP relay route to host setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> MakeSettingFieldSMTPRelayRTRList(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts empty. The name matches the route composites that go into it.
            TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> temp = new TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>(new List<TorlaNorSettingField<Dictionary<string, object>>>(), container, "SMTP Relay Route To List"); 
            return temp;
        }

        /// <summary>
        /// Generates SMTP relay DNS list setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<List<string>> MakeSettingFieldSMTPRelayDNSList(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // New empty list on each call.
            TorlaNorSettingField<List<string>> temp = new TorlaNorSettingField<List<string>>(new List<string>(), container, "SMTP Relay DNS List"); 
            return temp;
        }

        /// <summary>
        /// Generates SMTP relay route to remote host setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<Dictionary<string, object>> MakeSettingFieldSMTPRelayRTRComposite(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // The route composite is named SMTP Relay Route To List, the same name as the list
            // field that holds it.
            TorlaNorSettingField<Dictionary<string, object>> record = new TorlaNorSettingField<Dictionary<string, object>>(new Dictionary<string, object>(), container, "SMTP Relay Route To List");
            // Thirteen sub-fields follow: the target host and port, SMTP auth details, SSL, and
            // details of a POP3 server to authenticate with before sending, according to the
            // metadata text.
            record.SettingValue.Add("SMTP Relay Route To Remote Host", MakeSettingFieldSMTPRelayRTRHost(container));
            record.SettingValue.Add("SMTP Relay Route To Remote Port", MakeSettingFieldSMTPRelayRTRPort(container));
            record.SettingValue.Add("SMTP Relay Route To Remote Auth Type", MakeSettingFieldSMTPRelayRTRAuthType(container));
            record.SettingValue.Add("SMTP Relay Route To Remote SMTP Auth Account", MakeSettingFieldSMTPRelayRTRSMTPAuthAccount(container));
            // This key must match the factory's field name and the dictionary entry exactly,
            // capital A included.
            record.SettingValue.Add("SMTP Relay Route To Remote SMTP Auth PAssword", MakeSettingFieldSMTPRelayRTRSMTPAuthPassword(container));
            record.SettingValue.Add("SMTP Relay Route To Remote Use SSL", MakeSettingFieldSMTPRelayRTRUseSSL(container));
            record.SettingValue.Add("SMTP Relay Route To Remote SMTP Ignore Cert Error", MakeSettingFieldSMTPRelayRTRSMTPIgnoreCertError(container));
            record.SettingValue.Add("SMTP Relay Route To Remote POP Auth Account", MakeSettingFieldSMTPRelayRTRPOPAuthAccount(container));
            record.SettingValue.Add("SMTP Relay Route To Remote POP Auth Password", MakeSettingFieldSMTPRelayRTRPOPAuthPassword(container));
            record.SettingValue.Add("SMTP Relay Route To Remote POP Auth Server", MakeSettingFieldSMTPRelayRTRPOPAuthServer(container));
            record.SettingValue.Add("SMTP Relay Route To Remote POP Auth Port", MakeSettingFieldSMTPRelayRTRPOPAuthPort(container));
            record.SettingValue.Add("SMTP Relay Route To Remote POP Auth Use SSL", MakeSettingFieldSMTPRelayRTRPOPAuthUseSSL(container));
            // Last of the thirteen Add calls. A repeated key among them would make Dictionary.Add
            // throw.
            record.SettingValue.Add("SMTP Relay Route To Remote POP Auth Ignore Cert Error", MakeSettingFieldSMTPRelayRTRPOPAuthIgnoreCertError(container));
            return record;
        }

        /// <summary>
        /// Private helper, called only from the route composite.
        /// </summary>
        private static TorlaNorSettingField<string> MakeSettingFieldSMTPRelayRTRHost(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Host starts at null.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(null, container, "SMTP Relay Route To Remote Host"); 
            return temp;
        }

        /// <summary>
        /// Private helper, called only from the route composite.
        /// </summary>
        private static TorlaNorSettingField<ushort> MakeSettingFieldSMTPRelayRTRPort(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // 25 is the standard SMTP port.
            TorlaNorSettingField<ushort> temp = new TorlaNorSettingField<ushort>((ushort)25, container, "SMTP Relay Route To Remote Port"); 
            return temp;
        }

        /// <summary>
        /// Private helper, called only from the route composite.
        /// </summary>
        private static TorlaNorSettingField<byte> MakeSettingFieldSMTPRelayRTRAuthType(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Byte 1 for the auth type. The codes are defined outside this file.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>((byte)1, container, "SMTP Relay Route To Remote Auth Type"); 
            return temp;
        }

        /// <summary>
        /// Private helper, called only from the route composite.
        /// </summary>
        private static TorlaNorSettingField<string> MakeSettingFieldSMTPRelayRTRSMTPAuthAccount(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Account starts at null.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(null, container, "SMTP Relay Route To Remote SMTP Auth Account"); 
            return temp;
        }

        /// <summary>
        /// Private helper, called only from the route composite.
        /// </summary>
        private static TorlaNorSettingField<string> MakeSettingFieldSMTPRelayRTRSMTPAuthPassword(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Password starts at null, under the exact key spelling used by the composite.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(null, container, "SMTP Relay Route To Remote SMTP Auth PAssword"); 
            return temp;
        }

        /// <summary>
        /// Private helper, called only from the route composite.
        /// </summary>
        private static TorlaNorSettingField<bool> MakeSettingFieldSMTPRelayRTRUseSSL(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // SSL to the remote host starts off.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(default(bool), container, "SMTP Relay Route To Remote Use SSL"); 
            return temp;
        }

        /// <summary>
        /// Generates the ignore SSL cert error setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<byte> MakeSettingFieldSMTPRelayRTRSMTPIgnoreCertError(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Borrows the No member from the POP3 download account's certificate enum, so the
            // relay and download fields share one byte encoding.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>((byte)TorlaNor.POP.TorlaNorPOP3DownloadAccount.DownloadOptionIgnoreSSLCertError.No, container, "SMTP Relay Route To Remote SMTP Ignore Cert Error"); 
            return temp;
        }

        /// <summary>
        /// Private helper, called only from the route composite.
        /// </summary>
        private static TorlaNorSettingField<string> MakeSettingFieldSMTPRelayRTRPOPAuthAccount(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // POP auth account starts at null.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(null, container, "SMTP Relay Route To Remote POP Auth Account"); 
            return temp;
        }

        /// <summary>
        /// Private helper, called only from the route composite.
        /// </summary>
        private static TorlaNorSettingField<string> MakeSettingFieldSMTPRelayRTRPOPAuthPassword(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // POP auth password starts at null.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(null, container, "SMTP Relay Route To Remote POP Auth Password"); 
            return temp;
        }

        /// <summary>
        /// Private helper, called only from the route composite.
        /// </summary>
        private static TorlaNorSettingField<string> MakeSettingFieldSMTPRelayRTRPOPAuthServer(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // POP auth server starts at null.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(null, container, "SMTP Relay Route To Remote POP Auth Server"); 
            return temp;
        }

        /// <summary>
        /// Private helper, called only from the route composite.
        /// </summary>
        private static TorlaNorSettingField<ushort> MakeSettingFieldSMTPRelayRTRPOPAuthPort(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // 110 is the standard POP3 port.
            TorlaNorSettingField<ushort> temp = new TorlaNorSettingField<ushort>((ushort)110, container, "SMTP Relay Route To Remote POP Auth Port"); 
            return temp;
        }

        /// <summary>
        /// Private helper, called only from the route composite.
        /// </summary>
        private static TorlaNorSettingField<bool> MakeSettingFieldSMTPRelayRTRPOPAuthUseSSL(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts off.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(default(bool), container, "SMTP Relay Route To Remote POP Auth Use SSL"); 
            return temp;
        }

        /// <summary>
        /// Generates the POP3 ignore SSL cert error setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<byte> MakeSettingFieldSMTPRelayRTRPOPAuthIgnoreCertError(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Same No member and same enum as the SMTP certificate-error field above.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>((byte)TorlaNor.POP.TorlaNorPOP3DownloadAccount.DownloadOptionIgnoreSSLCertError.No, container, "SMTP Relay Route To Remote POP Auth Ignore Cert Error"); 
            return temp;
        }

        /// <summary>
        /// Generates the POP3 download schedule setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<TorlaNorScheduleRuleCollection> MakeSettingFieldSchedulePOP3Download(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts with an empty schedule collection, so no download times exist until rules are
            // added.
            TorlaNorSettingField<TorlaNorScheduleRuleCollection> temp = new TorlaNorSettingField<TorlaNorScheduleRuleCollection>(new TorlaNorScheduleRuleCollection(), container, "Schedule POP3 Download");
            return temp;
        }

        #region Security Settings Generators

        /// <summary>
        /// Generates the Security Trusted IP rule setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingFieldIPRange MakeSettingFieldSecurityTrustedIP(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts from a new TorlaNorIPRange inside a field class specific to IP ranges.
            TorlaNorSettingFieldIPRange temp = new TorlaNorSettingFieldIPRange(new TorlaNorIPRange(), container, "Security Trusted IP"); 
            return temp;
        }

        #endregion

        // SMTP Settings...
        /// <summary>
        /// Generates the SMTP server mode setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<byte> MakeSettingFieldSMTPServerMode(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // The Normal member of the server-mode enum, cast to byte.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>((byte)TorlaNor.SMTP.TorlaNorSMTPServerConfiguration.SmtpServerMode.Normal, container, "SMTP Server Mode");
            return temp;
        }

        /// <summary>
        /// Generates the SMTP server listening port setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<List<ushort>> MakeSettingFieldSMTPServerPort(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // A new single-element list holding 25, built on each call so containers never share
            // it.
            TorlaNorSettingField<List<ushort>> temp = new TorlaNorSettingField<List<ushort>>(new List<ushort>(new ushort[] { 25 }), container, "SMTP Server Port");
            return temp;
        }

        /// <summary>
        /// Generates the SMTP server timeout setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<int> MakeSettingFieldSMTPServerTimeOut(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // 60 seconds.
            TorlaNorSettingField<int> temp = new TorlaNorSettingField<int>((int)60 /*one minute*/, container, "SMTP Server Time Out");
            return temp;
        }

        /// <summary>
        /// Generates the SMTP server maximum no. of incoming connections setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<int> MakeSettingFieldSMTPServerMaxConnections(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // 100 concurrent connections.
            TorlaNorSettingField<int> temp = new TorlaNorSettingField<int>((int)100, container, "SMTP Server Max Connections");
            return temp;
        }

        /// <summary>
        /// Generates the SMTP server spool path setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldSMTPServerSpoolPath(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Path.GetFullPath resolves "SMTPQueue" against the process's current directory at
            // the time of the call, so the default depends on where the process was started.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(Path.GetFullPath("SMTPQueue"), container, "SMTP Server Spool Path"); //default TorlaNor Spool Folder
            // The returned path is already absolute, so later changes of working directory do not
            // affect this field.
            return temp;
        }

        /// <summary>
        /// Generates the SMTP server support vrfy command setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<byte> MakeSettingFieldSMTPServerSupportVRFY(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // The No member of the VRFY enum, cast to byte.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>((byte)TorlaNor.SMTP.TorlaNorSMTPServerConfiguration.SmtpServerVRFYSupport.No, container, "SMTP Server Support VRFY"); //no
            return temp;
        }


        /// <summary>
        /// Generates the SMTP server maximum size for incoming emails setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingFieldMaximumLimitInt MakeSettingFieldSMTPServerMaxMailSize(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // 20480 KB is 20 × 1024, that is 20 MB at 1024 KB per MB, held in the maximum-limit
            // int field type.
            TorlaNorSettingFieldMaximumLimitInt temp = new TorlaNorSettingFieldMaximumLimitInt(20480 /*20MB*/, container, "SMTP Server Max Mail Size");
            return temp;
        }

        /// <summary>
        /// Generates the SMTP delivery maximum no. of threads for local delivery setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<int> MakeSettingFieldSMTPDelMaxLocalDelThreads(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // 10 local delivery threads.
            TorlaNorSettingField<int> temp = new TorlaNorSettingField<int>((int)10, container, "SMTP Delivery Max Local Delivery Threads");
            return temp;
        }

        /// <summary>
        /// Generates the SMTP delivery maximum no. of threads for external delivery setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<int> MakeSettingFieldSMTPDelMaxExtDelThreads(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // 25 external delivery threads.
            TorlaNorSettingField<int> temp = new TorlaNorSettingField<int>((int)25, container, "SMTP Delivery Max External Delivery Threads");
            return temp;
        }

        /// <summary>
        /// Generates the SMTP delivery retry count setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<int> MakeSettingFieldSMTPDelRetryCount(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // 5 retries. The field is a signed int so that -1 can be stored, which the metadata
            // text describes as never giving up.
            TorlaNorSettingField<int> temp = new TorlaNorSettingField<int>((int)5, container, "SMTP Delivery Retry Count");
            return temp;
        }

        /// <summary>
        /// Generates the SMTP delivery retry interval setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<int> MakeSettingFieldSMTPDelRetryInterval(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // 0 is stored. This file does not turn 0 into the stepped schedule the metadata text
            // describes.
            TorlaNorSettingField<int> temp = new TorlaNorSettingField<int>((int)0, container, "SMTP Delivery Retry Interval");
            return temp;
        }

        /// <summary>
        /// Generates the SMTP delivery scheduled setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldSMTPDelScheduled(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Scheduled delivery starts off.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(false, container, "SMTP Delivery Scheduled");
            return temp;
        }

        /// <summary>
        /// Generates SMTP Domain Aliasing rule setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> MakeSettingFieldSMTPDomainAliasing(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts empty. The elements are composites built by
            // MakeSettingFieldSMTPDomainAliasingComposite under the same name.
            TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> temp = new TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>(new List<TorlaNorSettingField<Dictionary<string, object>>>(), container, "SMTP Domain Aliasing");
            return temp;
        }

        /// <summary>
        /// Generates SMTP Domain Aliasing rule setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<Dictionary<string, object>> MakeSettingFieldSMTPDomainAliasingComposite(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Two sub-fields: the existing domain and its list of aliases.
            TorlaNorSettingField<Dictionary<string, object>> record = new TorlaNorSettingField<Dictionary<string, object>>(new Dictionary<string, object>(), container, "SMTP Domain Aliasing");
            record.SettingValue.Add("SMTP Domain Aliasing Rule Domain", MakeSettingFieldSMTPDomainAliasingRuleDomain(container));
            record.SettingValue.Add("SMTP Domain Aliasing Rule Aliases", MakeSettingFieldSMTPDomainAliasingRuleAliases(container));
            return record;
        }
        
        /// <summary>
        /// Generates the SMTP Domain Aliasing rule domain setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        private static TorlaNorSettingField<string> MakeSettingFieldSMTPDomainAliasingRuleDomain(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Existing domain starts at null.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(null, container, "SMTP Domain Aliasing Rule Domain");
            return temp;
        }

        /// <summary>
        /// Generates SMTP Domain Aliasing rule setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<List<string>> MakeSettingFieldSMTPDomainAliasingRuleAliases(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // New empty alias list on each call.
            TorlaNorSettingField<List<string>> temp = new TorlaNorSettingField<List<string>>(new List<string>(), container, "SMTP Domain Aliasing Rule Aliases");
            return temp;
        }


        /// <summary>
        /// Generates the SMTP security relay external mails for which users setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<int> MakeSettingFieldSMTPSecurityRelayExtMailsFor(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Int 3. The meaning of each number is defined outside this file.
            TorlaNorSettingField<int> temp = new TorlaNorSettingField<int>((int)3, container, "SMTP Security Relay External Mails For");
            return temp;
        }

        /// <summary>
        /// Generates the SMTP security relay foreign sender address setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<int> MakeSettingFieldSMTPSecurityRelayForeignSenderAddress(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // The None member of the foreign-domain sender enum, cast to int.
            TorlaNorSettingField<int> temp = new TorlaNorSettingField<int>((int)TorlaNor.SMTP.TorlaNorSMTPServerConfiguration.SmtpForeignDomainSenderAcceptanceLimitation.None, container, "SMTP Security Relay Foreign Address");
            return temp;
        }

        /// <summary>
        /// Generates the SMTP security disable SMTP authentication setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldSMTPSecurityDisableSMTPAuth(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // SMTP authentication stays enabled by default.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(false, container, "SMTP Security Disable SMTP Auth");
            return temp;
        }

        /// <summary>
        /// Generates the SMTP gateway verify recipient address exist setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<byte> MakeSettingFieldSMTPGatewayVerifyUsing(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // The Off member of the gateway verification enum, cast to byte.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>((byte)TorlaNor.SMTP.TorlaNorSMTPServerConfiguration.GatewayUserVerification.Off, container, "SMTP Gateway Verify Using");
            return temp;
        }

        /// <summary>
        /// Generates the SMTP gateway verify recipient email address list setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<List<string>> MakeSettingFieldSMTPGatewayVerifyUserList(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Accepted address list starts empty.
            TorlaNorSettingField<List<string>> temp = new TorlaNorSettingField<List<string>>(new List<string>(), container, "SMTP Gateway Verify User List"); 
            return temp;
        }

        // POP3 Settings...
        /// <summary>
        /// Generates the POP3 download concurrent download thread setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<int> MakeSettingFieldPOP3DownloadMaxConcurrentDownload(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // 0, which the metadata text describes as automatic: 10 threads when there are few
            // accounts and one per 10 accounts past 100, so 200 accounts give 20.
            TorlaNorSettingField<int> temp = new TorlaNorSettingField<int>((int)0, container, "POP3 Download Max Concurrent Download");
            return temp;
        }

        /// <summary>
        /// Generates the POP3 download connection retry threshold setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<int> MakeSettingFieldPOP3DownloadConnectionRetry(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // 3 connection attempts.
            TorlaNorSettingField<int> temp = new TorlaNorSettingField<int>((int)3, container, "POP3 Download Connection Retry");
            return temp;
        }

        /// <summary>
        /// Generates the POP3 download retry time setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<int> MakeSettingFieldPOP3DownloadRetryTime(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // 60 seconds between attempts.
            TorlaNorSettingField<int> temp = new TorlaNorSettingField<int>((int)60, container, "POP3 Download Retry Time");
            return temp;
        }

        /// <summary>
        /// Generates the POP3 download time out setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<int> MakeSettingFieldPOP3DownloadTimeOut(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // 60 seconds of inactivity.
            TorlaNorSettingField<int> temp = new TorlaNorSettingField<int>((int)60, container, "POP3 Download Time Out");
            return temp;
        }

        /// <summary>
        /// Generates the POP3 fields to parse email header for recipient email address setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldPOP3DownloadFieldsToParse(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // One comma-separated string of sixteen header names, in mixed letter case, held as a
            // single string rather than a list.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>("to,cc,received,x-rcpt-to,bcc,Apparently-To,Delivered-To,Envelope-Recipients,Apparently-Resent-To,X-Envelope-To,Envelope-To,X-Delivered-To,X-Original-To,X-Rcpt-To,X-Real-To,x-pop3-rcpt", container, "POP3 Download Fields To Parse");
            return temp;
        }

        /// <summary>
        /// Generates the POP3 download number of messages setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<int> MakeSettingFieldPOP3DownloadFieldNoOfMessages(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // 0 means all messages, according to the metadata text.
            TorlaNorSettingField<int> temp = new TorlaNorSettingField<int>((int)0, container, "POP3 Download No Of Messages");
            return temp;
        }

        /// <summary>
        /// Generates the POP3 download check for duplicate message id setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldPOP3DownloadMsgIDDuplicateCheck(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // The duplicate check starts off.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(false, container, "POP3 Download Msg ID Duplicate Check");
            return temp;
        }

        // POP3 Server Settings...
        /// <summary>
        /// Generates the POP3 server listening port setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<List<ushort>> MakeSettingFieldPOP3ServerPort(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // New list holding 110 on each call.
            TorlaNorSettingField<List<ushort>> temp = new TorlaNorSettingField<List<ushort>>(new List<ushort>(new ushort[] { 110 }), container, "POP3 Server Port");
            return temp;
        }

        /// <summary>
        /// Generates the POP3 server maximum no. of incoming connections setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<int> MakeSettingFieldPOP3ServerMaxConnections(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // 50 connections.
            TorlaNorSettingField<int> temp = new TorlaNorSettingField<int>((int)50, container, "POP3 Server Max Connections");
            return temp;
        }

        /// <summary>
        /// Generates the POP3 server timeout setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<int> MakeSettingFieldPOP3ServerTimeOut(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Same 60-second default as the SMTP server timeout.
            TorlaNorSettingField<int> temp = new TorlaNorSettingField<int>((int)60 /*one minute*/, container, "POP3 Server Time Out");
            return temp;
        }

        // IMAP Server Settings...
        /// <summary>
        /// Generates the IMAP server listening port setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<List<ushort>> MakeSettingFieldIMAPServerPort(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // 143 is the standard IMAP port.
            TorlaNorSettingField<List<ushort>> temp = new TorlaNorSettingField<List<ushort>>(new List<ushort>(new ushort[] { 143 }), container, "IMAP Server Port");
            return temp;
        }

        /// <summary>
        /// Generates the IMAP server maximum no. of incoming connections setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<int> MakeSettingFieldIMAPServerMaxConnections(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // 50 connections, the same as POP3.
            TorlaNorSettingField<int> temp = new TorlaNorSettingField<int>((int)50, container, "IMAP Server Max Connections");
            return temp;
        }

        /// <summary>
        /// Generates the IMAP server timeout setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<int> MakeSettingFieldIMAPServerTimeOut(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // 60 seconds.
            TorlaNorSettingField<int> temp = new TorlaNorSettingField<int>((int)60, container, "IMAP Server Time Out");
            return temp;
        }

        // LDAP Server Settings...
        /// <summary>
        /// Generates the LDAP server listening port setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<List<ushort>> MakeSettingFieldLDAPServerPort(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // 389 is the standard LDAP port, held in a list type.
            TorlaNorSettingField<List<ushort>> temp = new TorlaNorSettingField<List<ushort>>(new List<ushort>(new ushort[] { 389 }), container, "LDAP Server Port");
            return temp;
        }

        /// <summary>
        /// Generates the LDAP publish personal address book to LDAP server.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldLDAPPublishPersonalAddressBook(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Personal address books are not published by default.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(false, container, "LDAP Server Publish Personal Address Book");
            return temp;
        }

        // Storage Engine Settings...
        /// <summary>
        /// Generates the storage engine listening port setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<ushort> MakeSettingFieldStorageEnginePort(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // 12080 as a ushort.
            TorlaNorSettingField<ushort> temp = new TorlaNorSettingField<ushort>((ushort)12080, container, "Storage Engine Port");
            return temp;
        }

        /// <summary>
        /// Generates the path of the databse root folder setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldStorageEnginePath(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Resolved with Path.GetFullPath when the field is built, so the mailbox root follows
            // the working directory of the process at that moment.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(Path.GetFullPath("Mailbox"), container, "Storage Engine Path");
            return temp;
        }

        #region SSL Settings
        /// <summary>
        /// Generates SSL config setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> MakeSettingFieldSSLConfig(TorlaNorSettings container, TorlaNorSettings.SSL_PROTOCOL t)
        {
            // Null container, null result, checked before the protocol is looked at.
            if (container == null)
                return null;
            
            // Null survives the switch when t is none of POP3, IMAP or SMTP, and that null is then
            // used as the field name.
            string sslConfigName = null;
            // The three names produced here are the SSL keys in the metadata dictionary.
            switch (t)
            {
                case TorlaNorSettings.SSL_PROTOCOL.POP3:
                    sslConfigName = "POP3 Server SSL";
                    break;
                case TorlaNorSettings.SSL_PROTOCOL.IMAP:
                    sslConfigName = "IMAP Server SSL";
                    break;
                case TorlaNorSettings.SSL_PROTOCOL.SMTP:
                    sslConfigName = "SMTP Server SSL";
                    break;
            }
            
            // An empty list for SSL composites built by MakeSettingFieldSSLConfigComposite with
            // the same protocol.
            TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> temp = new TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>(new List<TorlaNorSettingField<Dictionary<string, object>>>(), container, sslConfigName);
            return temp;
        }

        /// <summary>
        /// Generates SSL config setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<Dictionary<string, object>> MakeSettingFieldSSLConfigComposite(TorlaNorSettings container, TorlaNorSettings.SSL_PROTOCOL t)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Same protocol-to-name mapping as MakeSettingFieldSSLConfig. The two switches must
            // stay in step so that a list and its composites share a name.
            string sslConfigName = null;
            switch (t)
            {
                case TorlaNorSettings.SSL_PROTOCOL.POP3:
                    sslConfigName = "POP3 Server SSL";
                    break;
                case TorlaNorSettings.SSL_PROTOCOL.IMAP:
                    sslConfigName = "IMAP Server SSL";
                    break;
                case TorlaNorSettings.SSL_PROTOCOL.SMTP:
                    sslConfigName = "SMTP Server SSL";
                    break;
            }
            
            // The composite carries the protocol's SSL name, so it matches its list field.
            TorlaNorSettingField<Dictionary<string, object>> record = new TorlaNorSettingField<Dictionary<string, object>>(new Dictionary<string, object>(), container, sslConfigName);
            // IP and certificate sub-fields do not depend on the protocol.
            record.SettingValue.Add("SSL Config Rule IP", MakeSettingFieldSSLConfigRuleIP(container));
            // Only the port sub-field needs the protocol, to choose its default.
            record.SettingValue.Add("SSL Config Rule Port", MakeSettingFieldSSLConfigRulePort(container, t));
            record.SettingValue.Add("SSL Config Rule Certificate", MakeSettingFieldSSLConfigRuleCertificate(container));
            // Returns a record holding three entries.
            return record;
        }

        /// <summary>
        /// Generates the SSL IP setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldSSLConfigRuleIP(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // The IP starts at null.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(null, container, "SSL Config Rule IP");
            return temp;
        }

        /// <summary>
        /// Generates the SSL port setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<ushort> MakeSettingFieldSSLConfigRulePort(TorlaNorSettings container, TorlaNorSettings.SSL_PROTOCOL t)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // 0 remains the default for a protocol that none of the cases handle.
            ushort defaultProtocolPort = 0;
            switch (t)
            {
                case TorlaNorSettings.SSL_PROTOCOL.POP3:
                    // 995, 993 and 465 are the standard implicit-TLS ports for POP3, IMAP and
                    // SMTP.
                    defaultProtocolPort = 995;
                    break;
                case TorlaNorSettings.SSL_PROTOCOL.IMAP:
                    defaultProtocolPort = 993;
                    break;
                case TorlaNorSettings.SSL_PROTOCOL.SMTP:
                    defaultProtocolPort = 465;
                    break;
            }
            
            // The field name is the same for every protocol, and only the default port differs.
            TorlaNorSettingField<ushort> temp = new TorlaNorSettingField<ushort>(defaultProtocolPort, container, "SSL Config Rule Port");
            return temp;

        }

        /// <summary>
        /// Generates the SSL certificate setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldSSLConfigRuleCertificate(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // The certificate reference starts at null.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(null, container, "SSL Config Rule Certificate"); 
            return temp;
        }

        /// <summary>
        /// Generates the SSL cert setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> MakeSettingFieldSSLCertList(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts empty. Its elements are composites built by
            // MakeSettingFieldSSLCertListComposite.
            TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>> temp = new TorlaNorSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>(new List<TorlaNorSettingField<Dictionary<string, object>>>(), container, "SSL Cert List");
            return temp;
        }


        /// <summary>
        /// Generates the SSL cert setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<Dictionary<string, object>> MakeSettingFieldSSLCertListComposite(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Two sub-fields, a path and a password, under the list's name.
            TorlaNorSettingField<Dictionary<string, object>> record = new TorlaNorSettingField<Dictionary<string, object>>(new Dictionary<string, object>(), container, "SSL Cert List");
            record.SettingValue.Add("SSL Cert Path", MakeSettingFieldSSLCertPath(container));
            record.SettingValue.Add("SSL Cert Password", MakeSettingFieldSSLCertPassword(container));
            return record;
        }

        /// <summary>
        /// Generates the SSL cert setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldSSLCertPath(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts as string.Empty.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(string.Empty, container, "SSL Cert Path"); 
            return temp;
        }

        /// <summary>
        /// Generates the SSL cert setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldSSLCertPassword(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at null, unlike the path, which starts as string.Empty.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(null, container, "SSL Cert Password");
            return temp;

        }
        #endregion

        #region BlackList/WhiteList Settings Generators

        // Blacklist Settings...
        /// <summary>
        /// Generates the blacklist system setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingFieldStringList MakeSettingFieldBlacklistSystem(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // New empty list on each call.
            TorlaNorSettingFieldStringList temp = new TorlaNorSettingFieldStringList(new List<string>(), container, "Blacklist System"); 
            return temp;
        }

        /// <summary>
        /// Generates the blacklist domain setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingFieldStringList MakeSettingFieldBlacklistDomain(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // New empty list on each call.
            TorlaNorSettingFieldStringList temp = new TorlaNorSettingFieldStringList(new List<string>(), container, "Blacklist Domain"); 
            return temp;
        }

        /// <summary>
        /// Generates the blacklist user setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingFieldStringList MakeSettingFieldBlacklistUser(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // New empty list on each call.
            TorlaNorSettingFieldStringList temp = new TorlaNorSettingFieldStringList(new List<string>(), container, "Blacklist User");
            return temp;
        }

        // Whitelist Settings...
        /// <summary>
        /// Generates the whitelist system setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingFieldStringList MakeSettingFieldWhitelistSystem(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // New empty list on each call.
            TorlaNorSettingFieldStringList temp = new TorlaNorSettingFieldStringList(new List<string>(), container, "Whitelist System");
            return temp;
        }

        /// <summary>
        /// Generates the whitelist domain setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingFieldStringList MakeSettingFieldWhitelistDomain(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // New empty list on each call.
            TorlaNorSettingFieldStringList temp = new TorlaNorSettingFieldStringList(new List<string>(), container, "Whitelist Domain");
            return temp;
        }

        /// <summary>
        /// Generates the whitelist user setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingFieldStringList MakeSettingFieldWhitelistUser(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // New empty list on each call.
            TorlaNorSettingFieldStringList temp = new TorlaNorSettingFieldStringList(new List<string>(), container, "Whitelist User");
            return temp;
        }

        #endregion


        #region Misc Settings
        /// <summary>
        /// Generates the misc default domain setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldMiscDefaultDomain(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at null, so no domain is appended to bare usernames until this is set.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(null, container, "Misc Default Domain"); 
            return temp;
        }

        /// <summary>
        /// Generates the misc admin password setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldMiscAdminPassword(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at null.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(null, container, "Misc Admin Password");
            return temp;
        }

        /// <summary>
        /// Generates the misc http proxy hostname setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldMiscHttpProxyHost(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at null.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(null, container, "Misc Http Proxy Host");
            return temp;
        }
        
        /// <summary>
        /// Generates the misc http proxy port setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldMiscHttpProxyPort(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // The port is a string starting at null, so it is not checked as a number here.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(null, container, "Misc Http Proxy Port");
            return temp;
        }

        /// <summary>
        /// Generates the misc host name setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldMiscHostName(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at null.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(null, container, "Misc Host Name");
            return temp;
        }

        /// <summary>
        /// Generates the misc webmail address setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldMiscWebmailAddress(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at null.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(null, container, "Misc Webmail Address");
            return temp;
        }

        #endregion

        #region Message Tracking Settings Generators
        // Message Tracking Settings...
        
        /// <summary>
        /// Generates the message tracking enabled setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldMsgTrkEnabled(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Tracking starts off.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(false, container, "Msg Tracking Enabled");
            return temp;
        }

        /// <summary>
        /// Generates the message tracking email address to cc to setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldMsgTrkTrackTo(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // string.Empty, so the target exists as text even when no address is set.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(string.Empty, container, "Msg Tracking Track To");
            return temp;
        }

        /// <summary>
        /// Generates the message track incoming internal email messages setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldMsgTrkTrackIncomingInternal(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at true.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(true, container, "Msg Tracking Track Incoming Internal");
            return temp;
        }

        /// <summary>
        /// Generates the message track incoming external email messages setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldMsgTrkTrackIncomingExternal(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at true.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(true, container, "Msg Tracking Track Incoming External");
            return temp;
        }

        /// <summary>
        /// Generates the message track outcoming internal email messages setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldMsgTrkTrackOutcomingInternal(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at true.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(true, container, "Msg Tracking Track Outcoming Internal");
            return temp;
        }

        /// <summary>
        /// Generates the message track outcoming external email messages setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldMsgTrkTrackOutcomingExternal(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at true.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(true, container, "Msg Tracking Track Outcoming External");
            return temp;
        }

        /// <summary>
        /// Generates the message tracking style setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<byte> MakeSettingFieldMsgTrkStyle(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Byte 1.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>((byte)1, container, "Msg Tracking Style");
            return temp;
        }

        /// <summary>
        /// Generates the message tracking custom folder setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldMsgTrkCustomFolder(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts as string.Empty.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(string.Empty, container, "Msg Tracking Custom Folder");
            return temp;
        }

        #endregion


        #region Service Trace Settings

        /// <summary>
        /// Generates the log path setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldLoggingLogsPath(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;


            // The relative string Logs, not passed through Path.GetFullPath like the spool and
            // mailbox paths.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>("Logs", container, "Logging Logs Path");
            return temp;
        }


        #endregion


        #region Spam Settings
        /// <summary>
        /// Generates the antispam enabled setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldAntispamEnabled(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Antispam starts on.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(true, container, "Antispam Enabled");
            return temp;
        }

        /// <summary>
        /// Generates the antispam last checked datetime setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<DateTime> MakeSettingFieldAntispamUpdateLastChkDatetime(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // DateTime.MinValue, so no check has been recorded yet.
            TorlaNorSettingField<DateTime> temp = new TorlaNorSettingField<DateTime>(DateTime.MinValue, container, "Antispam Update Last Checked Datetime");
            return temp;
        }

        /// <summary>
        /// Generates the antispam last checked outcome setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldAntispamUpdateLastChkOutcome(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at null.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(null, container, "Antispam Update Last Checked Outcome");
            return temp;
        }

        /// <summary>
        /// Generates the antispam VR last updated datetime setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<DateTime> MakeSettingFieldAntispamUpdateVRLastModDatetime(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // DateTime.MinValue.
            TorlaNorSettingField<DateTime> temp = new TorlaNorSettingField<DateTime>(DateTime.MinValue, container, "Antispam Update Vr Lastmodifieddatetime");
            return temp;
        }

        /// <summary>
        /// Generates the antispam DB last updated datetime setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<DateTime> MakeSettingFieldAntispamUpdateDBLastModDatetime(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // DateTime.MinValue.
            TorlaNorSettingField<DateTime> temp = new TorlaNorSettingField<DateTime>(DateTime.MinValue, container, "Antispam Update Db Lastmodifieddatetime");
            return temp;
        }

        /// <summary>
        /// Generates the antispam auto update enabled setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldAntispamUpdateEnabled(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Automatic update checks start on.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(true, container, "Antispam Update Enabled");
            return temp;
        }

        /// <summary>
        /// Generates the antispam auto update scheduled task setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<TorlaNorScheduleRuleCollection> MakeSettingFieldAntispamUpdateSchedule(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            TorlaNorScheduleRuleCollection msrc = new TorlaNorScheduleRuleCollection();
            // 900 is the rule's first argument. Both DateTime values use 1 January of year 1, so
            // only their times differ, 00:00 and 23:59, and Everyday applies the rule on every
            // day.
            TorlaNorScheduleRule msr = new TorlaNorScheduleRule(900, new DateTime(1, 1, 1, 0, 0, 0), new DateTime(1, 1, 1, 23, 59, 0), TorlaNorScheduleRule.ScheduleRuleDay.Everyday);
            // The collection holds exactly this one rule.
            msrc.Add(msr);
            TorlaNorSettingField<TorlaNorScheduleRuleCollection> temp = new TorlaNorSettingField<TorlaNorScheduleRuleCollection>(msrc, container, "Antispam Update Schedule");
            return temp;
        }
        /// <summary>
        /// Generates the antispam subscription last checked datetime setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<DateTime> MakeSettingFieldAntispamSubsLastChkDatetime(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // DateTime.MinValue.
            TorlaNorSettingField<DateTime> temp = new TorlaNorSettingField<DateTime>(DateTime.MinValue, container, "Antispam Subscription Last Checked Datetime");
            return temp;
        }

        /// <summary>
        /// Generates the antispam subscription last checked outcome setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldAntispamSubsLastChkOutcome(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at null.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(null, container, "Antispam Subscription Last Checked Outcome");
            return temp;
        }

        /// <summary>
        /// Generates the antispam purge enabled setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldAntispamPurgeEnabled(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Purging starts on.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(true, container, "Antispam Purge Enabled");
            return temp;
        }

        /// <summary>
        /// Generates the antispam purge scheduled task setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<TorlaNorScheduleRuleCollection> MakeSettingFieldAntispamPurgeSchedule(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            TorlaNorScheduleRuleCollection msrc = new TorlaNorScheduleRuleCollection();
            // A different constructor overload that takes a single time, 00:00, plus Everyday.
            TorlaNorScheduleRule msr = new TorlaNorScheduleRule(new DateTime(1, 1, 1, 0, 0, 0), TorlaNorScheduleRule.ScheduleRuleDay.Everyday);
            // The collection holds exactly this one rule.
            msrc.Add(msr);
            TorlaNorSettingField<TorlaNorScheduleRuleCollection> temp = new TorlaNorSettingField<TorlaNorScheduleRuleCollection>(msrc, container, "Antispam Purge Schedule");
            return temp;
        }

        /// <summary>
        /// Generates the antispam purge logging enabled setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldAntispamPurgeLoggingEnabled(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Purge logging starts off.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(false, container, "Antispam Purge Logging Enabled");
            return temp;
        }

        /// <summary>
        /// Generates the antispam purge no. of days to keep setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<ushort> MakeSettingFieldAntispamPurgeDaysToKeep(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // 7 days.
            TorlaNorSettingField<ushort> temp = new TorlaNorSettingField<ushort>(7, container, "Antispam Purge Days To Keep");
            return temp;
        }

        /// <summary>
        /// Generates the antispam scan block russian setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldAntispamScanBlockRussian(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at true.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(true, container, "Antispam Scan Block Russian");
            return temp;
        }

        /// <summary>
        /// Generates the antispam scan block cjk setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldAntispamScanBlockCjk(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at false.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(false, container, "Antispam Scan Block Cjk");
            return temp;
        }

        /// <summary>
        /// Generates the antispam scan allow non-delivery notifications setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldAntispamScanAllowNonDelivery(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at false.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(false, container, "Antispam Scan Allow Non Delivery");
            return temp;
        }

        /// <summary>
        /// Generates the antispam scan maximum size in kilobytes setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<int> MakeSettingFieldAntispamScanMaxSize(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // 1024 KB, which is 1 MB.
            TorlaNorSettingField<int> temp = new TorlaNorSettingField<int>(1024, container, "Antispam Scan Max Size");
            return temp;
        }

        /// <summary>
        /// Generates the antispam scan direction setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<byte> MakeSettingFieldAntispamScanDirection(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Byte 8.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>((byte)8, container, "Antispam Scan Direction");
            return temp;
        }

        #endregion


        #region Antispam per User Settings
        /// <summary>
        /// Generates the permission to send settings.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<byte> MakeSettingFieldPermissionSending(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Byte 3.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>((byte)3, container, "Permission Sending");
            return temp;
        }

        /// <summary>
        /// Generates the permission to receive settings.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<byte> MakeSettingFieldPermissionReceiving(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Byte 3, the same as sending.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>((byte)3, container, "Permission Receiving");
            return temp;
        }

        /// <summary>
        /// Generates the permission to send to custom addresses setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingFieldStringList MakeSettingFieldPermissionSendingCustomAddr(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // New empty list on each call.
            TorlaNorSettingFieldStringList temp = new TorlaNorSettingFieldStringList(new List<string>(), container, "Permission Sending Custom Addresses");
            return temp;
        }

        /// <summary>
        /// Generates the permission to receive from custom addresses setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingFieldStringList MakeSettingFieldPermissionReceivingCustomAddr(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // New empty list on each call.
            TorlaNorSettingFieldStringList temp = new TorlaNorSettingFieldStringList(new List<string>(), container, "Permission Receiving Custom Addresses");
            return temp;
        }

        #endregion

        #region License Credentials Settings
        /// <summary>
        /// Generates the license key setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldLicenseKey(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // The key starts at null.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(null, container, "License Key");
            return temp;
        }

        /// <summary>
        /// Generates the license ID token setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldLicenseIDToken(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // The token starts at null.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(null, container, "License ID Token");
            return temp;
        }

        /// <summary>
        /// Generates the license no of domain setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<int> MakeSettingFieldLicenseNoOfDomains(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // 3 domains.
            TorlaNorSettingField<int> temp = new TorlaNorSettingField<int>(3, container, "License No Of Domains");
            return temp;
        }

        /// <summary>
        /// Generates the license no of users setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<int> MakeSettingFieldLicenseNoOfUsers(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // 10 users.
            TorlaNorSettingField<int> temp = new TorlaNorSettingField<int>(10, container, "License No Of Users");
            return temp;
        }

        /// <summary>
        /// Generates the license antispam purchased setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldLicenseAntispamPurchased(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at false.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(false, container, "License Antispam Purchased");
            return temp;
        }

        /// <summary>
        /// Generates the license antispam expiry date setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<DateTime> MakeSettingFieldLicenseAntispamExpiryDate(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // default(DateTime).
            TorlaNorSettingField<DateTime> temp = new TorlaNorSettingField<DateTime>(default(DateTime), container, "License Antispam Expiry Date");
            return temp;
        }

        /// <summary>
        /// Generates the license antivirus purchased setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldLicenseAntivirusPurchased(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at false.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(false, container, "License Antivirus Purchased");
            return temp;
        }

        /// <summary>
        /// Generates the license antivirus expiry date setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<DateTime> MakeSettingFieldLicenseAntivirusExpiryDate(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // default(DateTime).
            TorlaNorSettingField<DateTime> temp = new TorlaNorSettingField<DateTime>(default(DateTime), container, "License Antivirus Expiry Date");
            return temp;
        }

        /// <summary>
        /// Generates the license hide webmail alert setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldLicenseHideWebmailAlert(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at false.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(false, container, "License Hide Webmail Alert");
            return temp;
        }

        /// <summary>
        /// Generates the license expiry date setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<DateTime> MakeSettingFieldLicenseExpiryDate(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // default(DateTime).
            TorlaNorSettingField<DateTime> temp = new TorlaNorSettingField<DateTime>(default(DateTime), container, "License Expiry Date");
            return temp;
        }

        #endregion

        #region Antivirus Settings
        /// <summary>
        /// Generates the antivirus enabled setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldAVEnabled(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Antivirus starts on.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(true, container, "AV Enabled");
            return temp;
        }

        /// <summary>
        /// Generates the antivirus last checked datetime setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<DateTime> MakeSettingFieldAVUpdateLastChkDatetime(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // DateTime.MinValue.
            TorlaNorSettingField<DateTime> temp = new TorlaNorSettingField<DateTime>(DateTime.MinValue, container, "AV Update Last Checked Datetime");
            return temp;
        }

        /// <summary>
        /// Generates the antivirus auto update scheduled task setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<TorlaNorScheduleRuleCollection> MakeSettingFieldAVUpdateScheduledTask(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            TorlaNorScheduleRuleCollection msrc = new TorlaNorScheduleRuleCollection();
            // Same arguments as the antispam update rule: 900, 00:00 to 23:59, every day.
            TorlaNorScheduleRule msr = new TorlaNorScheduleRule(900, new DateTime(1, 1, 1, 0, 0, 0), new DateTime(1, 1, 1, 23, 59, 0), TorlaNorScheduleRule.ScheduleRuleDay.Everyday);
            // The collection holds exactly this one rule.
            msrc.Add(msr);
            TorlaNorSettingField<TorlaNorScheduleRuleCollection> temp = new TorlaNorSettingField<TorlaNorScheduleRuleCollection>(msrc, container, "AV Update Scheduled Task");
            return temp;
        }

        #endregion

        #region Backup Settings
        /// <summary>
        /// Generates the backup setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldBackupSetting(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at true.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(true, container, "Backup Setting");
            return temp;
        }

        /// <summary>
        /// Generates the backup include list setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingFieldStringList MakeSettingFieldBackupIncludeList(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // New empty list on each call.
            TorlaNorSettingFieldStringList temp = new TorlaNorSettingFieldStringList(new List<string>(), container, "Backup Include List");
            return temp;
        }

        /// <summary>
        /// Generates the backup exclude list setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingFieldStringList MakeSettingFieldBackupExcludeList(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // New empty list on each call.
            TorlaNorSettingFieldStringList temp = new TorlaNorSettingFieldStringList(new List<string>(), container, "Backup Exclude List");
            return temp;
        }

        /// <summary>
        /// Generates the backup schedule setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<TorlaNorScheduleRuleCollection> MakeSettingFieldBackupSchedule(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // An empty schedule, unlike the antispam and antivirus schedules.
            TorlaNorSettingField<TorlaNorScheduleRuleCollection> temp = new TorlaNorSettingField<TorlaNorScheduleRuleCollection>(new TorlaNorScheduleRuleCollection(), container, "Backup Schedule");
            return temp;
        }

        /// <summary>
        /// Generates the backup destination directory setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldBackupDestinationDir(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // A verbatim string literal, so the backslash is taken literally. It is a fixed
            // absolute Windows path.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(@"C:\TorlaNorBackup", container, "Backup Destination Dir");
            return temp;
        }

        /// <summary>
        /// Generates the backup rollback interval setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<byte> MakeSettingFieldBackupRollbackInterval(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // 14 as a byte. The constant fits, so it converts implicitly.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>(14, container, "Backup Rollback Interval");
            return temp;
        }

        /// <summary>
        /// Generates the backup processing duration limit setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<float> MakeSettingFieldBackupDurationLimit(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // The int constant 6 converts implicitly to float.
            TorlaNorSettingField<float> temp = new TorlaNorSettingField<float>(6, container, "Backup Duration Limit");
            return temp;
        }
        #endregion

        #region Message Processing Settings
        /// <summary>
        /// Generates the TNEF parsing setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldMsgProcessingTNEFParsing(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at false.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(false, container, "Msg Processing TNEF Parsing");
            return temp;
        }

        /// <summary>
        /// Generates the TNEF parsing webmail only setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldMsgProcessingTNEFParsingWebmailOnly(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at false.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(false, container, "Msg Processing TNEF Parsing Webmail Only");
            return temp;
        }

        /// <summary>
        /// Generates the TNEF parsing extract attachments only setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<bool> MakeSettingFieldMsgProcessingTNEFParsingExtractAttsOnly(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at true.
            TorlaNorSettingField<bool> temp = new TorlaNorSettingField<bool>(true, container, "Msg Processing TNEF Parsing Extract Atts Only");
            return temp;
        }

        /// <summary>
        /// Generates the TNEF parsing incoming email enabled setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<byte> MakeSettingFieldMsgProcessingTNEFParsingIncomingEnabled(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Byte 1.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>((byte)1, container, "Msg Processing TNEF Parsing Incoming Enabled");
            return temp;
        }

        /// <summary>
        /// Generates the TNEF parsing incoming email extract attachments only setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<byte> MakeSettingFieldMsgProcessingTNEFParsingIncomingExtractAttsOnly(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Byte 1.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>((byte)1, container, "Msg Processing TNEF Parsing Incoming Extract Atts Only");
            return temp;
        }

        /// <summary>
        /// Generates the TNEF parsing outgoing to local domains email enabled setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<byte> MakeSettingFieldMsgProcessingTNEFParsingOutgoingLocalDomainsEnabled(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Byte 0.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>((byte)0, container, "Msg Processing TNEF Parsing Outgoing Local Domains Enabled");
            return temp;
        }

        /// <summary>
        /// Generates the TNEF parsing outgoing to local domains email extract attachments only setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<byte> MakeSettingFieldMsgProcessingTNEFParsingOutgoingLocalDomainsExtractAttsOnly(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Byte 1.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>((byte)1, container, "Msg Processing TNEF Parsing Outgoing Local Domains Extract Atts Only");
            return temp;
        }

        /// <summary>
        /// Generates the TNEF parsing outgoing to non local domains email enabled setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<byte> MakeSettingFieldMsgProcessingTNEFParsingOutgoingNonLocalDomainsEnabled(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Byte 0.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>((byte)0, container, "Msg Processing TNEF Parsing Outgoing Non Local Domains Enabled");
            return temp;
        }

        /// <summary>
        /// Generates the TNEF parsing outgoing to non local domains email extract attachments only setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<byte> MakeSettingFieldMsgProcessingTNEFParsingOutgoingNonLocalDomainsExtractAttsOnly(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Byte 1.
            TorlaNorSettingField<byte> temp = new TorlaNorSettingField<byte>((byte)1, container, "Msg Processing TNEF Parsing Outgoing Non Local Domains Extract Atts Only");
            return temp;
        }

        #endregion

        #region BlackBerry Packages (Direct Sync) Settings
        /// <summary>
        /// Generates the Blackberry configuration setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<Dictionary<string, object>> MakeSettingFieldBBConfig(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;
            
            // Composite with three sub-fields. The auth list is built separately by
            // MakeSettingFieldBBAuthList.
            TorlaNorSettingField<Dictionary<string, object>> record = new TorlaNorSettingField<Dictionary<string, object>>(new Dictionary<string, object>(), container, "Blackberry Config");
            record.SettingValue.Add("Blackberry Port", MakeSettingFieldBBConfigPort(container));
            record.SettingValue.Add("Blackberry LDAP Server Port", MakeSettingFieldBBConfigLDAPServerPort(container));
            record.SettingValue.Add("Blackberry Host", MakeSettingFieldBBConfigHost(container));
            return record;
        }

        /// <summary>
        /// Generates the Blackberry port setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<ushort> MakeSettingFieldBBConfigPort(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // 1389 as a ushort.
            TorlaNorSettingField<ushort> temp = new TorlaNorSettingField<ushort>((ushort)1389, container, "Blackberry Port");
            return temp;
        }

        /// <summary>
        /// Generates the Blackberry LDAP Server port setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<ushort> MakeSettingFieldBBConfigLDAPServerPort(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at 0.
            TorlaNorSettingField<ushort> temp = new TorlaNorSettingField<ushort>(0, container, "Blackberry LDAP Server Port");
            return temp;
        }

        /// <summary>
        /// Generates the Blackberry Host setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<string> MakeSettingFieldBBConfigHost(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // Starts at null.
            TorlaNorSettingField<string> temp = new TorlaNorSettingField<string>(null, container, "Blackberry Host");
            return temp;
        }

        /// <summary>
        /// Generates the Blackberry list of accepted PINs setting.
        /// </summary>
        /// <param name="container"></param>
        /// <returns></returns>
        public static TorlaNorSettingField<List<string>> MakeSettingFieldBBAuthList(TorlaNorSettings container)
        {
            // Null container, null result.
            if (container == null)
                return null;

            // New empty list on each call.
            TorlaNorSettingField<List<string>> temp = new TorlaNorSettingField<List<string>>(new List<string>(), container, "Blackberry Auth List");
            return temp;
        }
        #endregion

        #region Message Rule Settings

        /// <summary>
        /// Chooses the field name from the container's runtime type. The tests run in the order
        /// written, and a container of any other TorlaNorSettings type leaves the name null.
        /// </summary>
        public static TorlaNorSettingField<List<TorlaNorMessageRule>> MakeSettingFieldMessageRule(TorlaNorSettings container)
        {
            // Null container, null result, checked before any type test.
            if (container == null)
                return null;

            // Stays null when none of the four type tests matches.
            string settingFieldName = null;
            // Only the first matching test sets the name.
            if (container is TorlaNorSettingsSystemLevel)
                settingFieldName = "Message Rule System";
            else if (container is TorlaNorSettingsDomainLevel)
                settingFieldName = "Message Rule Domain";
            else if (container is TorlaNorSettingsGroupPolicyLevel)
                settingFieldName = "Message Rule Group";
            else if (container is TorlaNorSettingsUserLevel)
                settingFieldName = "Message Rule User";

            // An empty list of TorlaNorMessageRule, a type from the MessageRules namespace
            // imported at the top of the file.
            TorlaNorSettingField<List<TorlaNorMessageRule>> temp = new TorlaNorSettingField<List<TorlaNorMessageRule>>(new List<TorlaNorMessageRule>(), container, settingFieldName);
            return temp;
        }

        #endregion

        #endregion
        #endregion

        /// <summary>
        /// Types of setting collections.
        /// </summary>
        public enum SettingsCollectionType
        {
            /// <summary>
            /// SystemLevel is 0 and the rest follow as 1, 2 and 3 in declaration order, so
            /// inserting a member shifts the numbers of those after it.
            /// </summary>
            SystemLevel,
            /// <summary>
            /// Value 1, handled by MakeDomainLevelTorlaNorSettings.
            /// </summary>
            DomainLevel,
            /// <summary>
            /// Value 2, which builds the GroupPolicyLevel subclass.
            /// </summary>
            GroupLevel,
            /// <summary>
            /// Value 3, the last level that MakeTorlaNorSettings handles.
            /// </summary>
            UserLevel
        }
    }
}
