/*
 * Represents one queued outgoing message as two files that share a base name: a .QJB text file
 * holding the envelope data and a .DAT file holding the MIME body. A job is built in one of two
 * ways. It can be built in memory from envelope values, either directly or through
 * SafelyCreateSMTPJob, which swaps blank or rejected addresses for placeholders so the validating
 * setters do not throw. It can also be built by parsing an existing .QJB file line by line. The
 * address setters validate with MailAddress and keep the derived primary sender and recipient
 * domains current. SaveJobFile writes the fields back in the same line order the reading
 * constructor expects, MoveJobFiles relocates both files together, and RemoveRecipientAddresses
 * edits the list and rewrites the job file in place.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.IO;
using TaldaTec.TorlaNor.Config;
using System.Net.Mail;
namespace TaldaTec.TorlaNor.SMTP
{
    public class TorlaNorSMTPJob
    {
        /// <summary>
        /// Extensions written and matched by SaveJobFile and the reading constructor, e.g. job
        /// "EOU123.QJB" pairs with body "EOU123.DAT".
        /// </summary>
        public const string JOB_FILE_EXTENSION = "QJB";
        public const string MIME_FILE_EXTENSION = "DAT";
        public const string WINMAIL_EXPANDED_FILE_EXTENSION = "WME";

        /// <summary>
        /// SaveJobFile prefixes job file names with INTERNAL_MAIL_CODE or EXTERNAL_MAIL_CODE, but
        /// the reading constructor checks only whether the first letter is L or l, so any name
        /// starting with that letter is read as local.
        /// </summary>
        public const string EXTERNAL_MAIL_CODE = "EOU";
        public const string INTERNAL_MAIL_CODE = "LIN";
        public const string EXTERNAL_UNDELIVERABLE_MAIL_CODE = "EUN";
        public const string INTERNAL_UNDELIVERABLE_MAIL_CODE = "LUN";

        /// <summary>Job priorities as the webmail compose page sets them.</summary>
        public enum SMTPAllJobPriority : byte
        {
            /// <summary>
            /// Priority is held as a raw byte, and neither the constructors nor the setter check it
            /// against these values.
            /// </summary>
            Low = 1,
            Normal = 2,
            High = 3
        }
   
        bool m_isLocal;

        /// <summary>
        /// DateTime.MinValue means no scheduled time and is written to the job file as "-".
        /// </summary>
        System.DateTime m_nextSendDateTime;
        int m_noOfFailuresDelivering;
        
        /// <summary>
        /// Set only by the RecipientAddresses setter, from the host of the first recipient; the
        /// property has no setter of its own.
        /// </summary>
        private string m_primaryRecipientDomain;
        /// <summary>
        /// Recomputed by UpdatePrimarySenderDomain whenever SenderAddress or
        /// SMTPAuthenticatedAccount is assigned.
        /// </summary>
        private string m_primarySenderDomain;
      
        byte m_priority;
        string m_pathToMIMEFile;
        string m_pathToQueueJobFile;
        /// <summary>
        /// Holds the very list object passed to the RecipientAddresses setter, with its entries
        /// untrimmed.
        /// </summary>
        List<string> m_recipientAddresses;
        /// <summary>
        /// Both constructors give this a list so SaveJobFile can iterate it; the list may be empty
        /// even though the setter refuses an empty list.
        /// </summary>
        List<string> m_failedRecipientAddresses;
        string m_senderAddress;
        /// <summary>
        /// The empty string means no authenticated account, which the job file stores as "-".
        /// </summary>
        string m_SMTPAuthenticationAccount;


        /// <summary>
        /// Null or empty means absent; SaveJobFile writes either as "-", and the reader turns "-"
        /// back into an empty string.
        /// </summary>
        string m_logFileName;
        string m_logDirectory;
        string m_logTicketID;

        /// <summary>
        /// Loopback stands in when the job file line is blank or SafelyCreateSMTPJob receives null;
        /// SaveJobFile calls ToString on it, so it must be set before saving.
        /// </summary>
        System.Net.IPAddress m_originatorIPAddress;
        string m_senderHELODomain;
        /// <summary>
        /// Stored in the job file as "1" or "0", and only "1" reads back as true.
        /// </summary>
        bool m_isHeaderStamped;

        /// <summary>
        /// constructor for non-delivery reports
        /// </summary>
        /// <param name="senderAddress"></param>
        /// <param name="recipientAddresses"></param>
        /// <param name="priority"></param>
        public TorlaNorSMTPJob(string senderAddress, List<string> recipientAddresses, byte priority, string SMTPAuthenticatedAccount, System.DateTime nextDeliveryDateTime, bool isLocal, System.Net.IPAddress originatorIPAddress, string senderHELODomain)
        {
            // SenderAddress must be assigned before SMTPAuthenticatedAccount. Its setter computes
            // the sender domain while the account field is still null, so it falls back to the
            // sender's host, and the account setter then recomputes the domain. The setters throw
            // FormatException on a bad address, which SafelyCreateSMTPJob avoids by cleaning the
            // input first. Both path fields stay null here, so RemoveRecipientAddresses will not
            // save until PathToQueueJobFile is set.
            this.SenderAddress = senderAddress;
            this.RecipientAddresses = recipientAddresses;
            this.m_failedRecipientAddresses = new List<string>();
            this.Priority = priority;
            this.SMTPAuthenticatedAccount = SMTPAuthenticatedAccount;
            this.NextSendDateTime = nextDeliveryDateTime;
            this.IsLocal = isLocal;
            this.OriginatorIPAddress = originatorIPAddress;
            this.SenderHELODomain = senderHELODomain;
            this.IsHeaderStamped = false;
        }

        /// <summary>
        /// Rebuilds a job from a .QJB file whose lines are, in order: sender, comma-separated
        /// recipients, priority, account or "-", "date,failures", "ticket,file,directory", failed
        /// recipients, originator IP, HELO domain and the header-stamp flag. The first six lines
        /// must exist, and the last four may be missing. The matching .DAT file must exist beside
        /// the job file.
        /// </summary>
        public TorlaNorSMTPJob(string pathToJobFile)
        {
            if (File.Exists(pathToJobFile) == false)
            {
                throw new FileNotFoundException(string.Format("The queue job file (.QJB) specified ({0}) not found.", Path.GetFullPath(pathToJobFile)));
            }
            // The reader is disposed in the finally block below, also when a FormatException is
            // thrown part-way through parsing.
            TextReader reader = TorlaNorUtils.PatientlyCreateStreamReader(pathToJobFile);
            string line;
            try
            {


                //Local or external based on filename
                char prefix = Path.GetFileName(pathToJobFile)[0];

                // Only the first character of the file name decides locality, e.g. "LIN123.QJB" is
                // local and "EOU123.QJB" is external.
                if (prefix == 'L' || prefix == 'l')
                {
                    IsLocal = true;
                }
                else
                {
                    IsLocal = false;
                }

                //Sender
                line = reader.ReadLine();
                // ReadLine returns null only at end of file; an empty line passes this check and
                // is then rejected by the SenderAddress setter.
                if (line == null)
                {
                    throw new FormatException("The sender address line is empty");
                }
                try
                {
                    // The setter keeps only the parsed address and also sets the primary sender
                    // domain from it, because the account field is still unset at this point.
                    this.SenderAddress = line.Trim();
                }
                catch (Exception)
                {
                    throw new FormatException(string.Format("The sender address ({0}) is not a recognized email format", line));
                }

                //Recipient(s)
                line = reader.ReadLine();
                if (line == null)
                {
                    throw new FormatException("The recipient addresses line is empty");
                }

                string[] recipients = line.Split(',');
                List<string> recipientsAsList = new List<string>();
                for (int i = 0; i < recipients.Length; i++)
                {
                    recipientsAsList.Add(recipients[i]);
                }
                try
                {

                    // Throws on an empty entry, such as one produced by a trailing comma, and sets
                    // the primary recipient domain from the first entry.
                    this.RecipientAddresses = recipientsAsList;
                }
                catch (Exception ex)
                {
                    throw new FormatException(string.Format("The recipient addresses list is not valid ({0})", ex.Message));
                }

                //Priority
                line = reader.ReadLine();
                if (line == null)
                {
                    throw new FormatException("The priority line is empty");
                }
                try
                {
                    // Convert.ToByte accepts only 0 to 255, so out-of-range and non-numeric text
                    // both end in the FormatException below.
                    this.m_priority = System.Convert.ToByte(line.Trim());
                }
                catch (Exception)
                {
                    throw new FormatException(string.Format("The priority ({0}) is invalid", line));
                }

                //SMTP Authentication Account
                line = reader.ReadLine();
                if (line == null)
                {
                    throw new FormatException("The SMTP authentication account line is empty");
                }
                // "-" marks no account; writing the field directly leaves the primary sender
                // domain as already taken from the sender address.
                if (String.Compare(line.Trim(), "-", true) == 0)
                {
                    this.m_SMTPAuthenticationAccount = "";
                }
                else
                {
                    try
                    {
                        this.SMTPAuthenticatedAccount = line.Trim();
                    }
                    catch (Exception ex)
                    {
                        throw new FormatException(string.Format("The SMTP authentication account ({0}) is not a valid email address", line), ex);
                    }
                }

                //Last Reattempted date and Tries in failure (02/03/2008 13:31:57,0)
                line = reader.ReadLine();
                if (line == null)
                {
                    throw new FormatException("The delivery date time line is empty");
                }
                // The expected form is "date,count", with "-" allowed in either part, e.g. "-,2"
                // gives no scheduled time and two failures. Any other number of parts, or a value
                // that fails to parse, resets to MinValue and zero instead of failing the load.
                string[] Params = line.Split(',');
                //Check that the array contains exactly two items
                if (Params.Length == 2)
                {
                    if (String.Compare(Params[0].Trim(), "-", true) == 0)
                    {
                        this.m_nextSendDateTime = System.DateTime.MinValue;
                    }
                    else
                    {
                        try
                        {
                            // Parsed with the current culture, which is also the culture
                            // DateTime.ToString uses when SaveJobFile writes this value.
                            this.m_nextSendDateTime = Convert.ToDateTime(Params[0].Trim());
                        }
                        catch (Exception)
                        {
                            this.m_nextSendDateTime = System.DateTime.MinValue;
                        }
                    }
                    if (String.Compare(Params[1].Trim(), "-", true) == 0)
                    {
                        this.m_noOfFailuresDelivering = 0;
                    }
                    else
                    {
                        try
                        {
                            this.m_noOfFailuresDelivering = int.Parse(Params[1]);
                        }
                        catch (Exception)
                        {
                            this.m_noOfFailuresDelivering = 0;
                        }
                    }

                }
                else
                {
                    this.m_nextSendDateTime = System.DateTime.MinValue;
                    this.m_noOfFailuresDelivering = 0;
                }


                //Log ticket ID, filename and directory (- is used for empty values)
                line = reader.ReadLine();
                if (line == null)
                {
                    throw new FormatException("The log ticket ID line is empty");
                }
                // Exactly three parts are needed; a value that itself contains a comma gives more
                // parts, and then all three fields become empty.
                string[] logParams = line.Split(',');

                if (logParams.Length == 3)
                {
                    if (String.Compare(logParams[0].Trim(), "-", true) == 0)
                    {
                        this.m_logTicketID = "";
                    }
                    else
                    {

                        this.m_logTicketID = logParams[0].Trim();

                    }

                    if (String.Compare(logParams[1].Trim(), "-", true) == 0)
                    {
                        this.m_logFileName = "";
                    }

                    else
                    {
                        this.m_logFileName = logParams[1].Trim();
                    }

                    if (String.Compare(logParams[2].Trim(), "-", true) == 0)
                    {
                        this.m_logDirectory = "";
                    }

                    else
                    {
                        this.m_logDirectory = logParams[2].Trim();
                    }
                }

                else
                {
                    this.m_logTicketID = "";
                    this.m_logFileName = "";
                    this.m_logDirectory = "";
                }

                //Failed recipients
                line = reader.ReadLine();
                // Unlike the earlier lines, a missing or blank line is allowed here and gives an
                // empty list. In that case the setter is bypassed because it refuses an empty
                // list.
                if (!String.IsNullOrEmpty(line))
                {
                    string[] failedRecipients = line.Split(',');
                    List<string> failedRecipientsAsList = new List<string>();
                    for (int i = 0; i < failedRecipients.Length; i++)
                    {
                        failedRecipientsAsList.Add(failedRecipients[i]);
                    }
                    try
                    {

                        this.FailedRecipientAddresses = failedRecipientsAsList;
                    }
                    catch (Exception ex)
                    {
                        throw new FormatException(string.Format("The failed recipient addresses list is not valid ({0})", ex.Message));
                    }
                }

                else
                {
                    m_failedRecipientAddresses = new List<string>();
                }


                //Originator IP
                line = reader.ReadLine();
                // A missing or blank line falls back to Loopback, but a line that IPAddress.Parse
                // rejects fails the whole load.
                if (!String.IsNullOrEmpty(line))
                {
                    try
                    {

                        m_originatorIPAddress = IPAddress.Parse(line.Trim());
                    }
                    catch (Exception ex)
                    {
                        throw new FormatException(string.Format("The IP address is not valid ({0})", ex.Message));
                    }
                }
                else
                {
                    m_originatorIPAddress = IPAddress.Loopback;
                }


                //HELO domain
                line = reader.ReadLine();
                if (!String.IsNullOrEmpty(line))
                {
                    m_senderHELODomain = line.Trim();
                }
                else
                {
                    m_senderHELODomain = "";
                }

                line = reader.ReadLine();
                if (!String.IsNullOrEmpty(line))
                {
                    // Only "1" counts as stamped; any other text, a blank line or end of file
                    // gives false.
                    if (String.Compare(line.Trim(), "1", true) == 0)
                    {
                        m_isHeaderStamped = true;
                    }
                    else
                    {
                        m_isHeaderStamped = false;
                    }
                }
                else
                {
                    m_isHeaderStamped = false;
                }

                // The MIME file is the job path with its extension swapped to .DAT, so both files
                // must keep the same base name, which MoveJobFiles preserves.
                this.m_pathToMIMEFile = Path.ChangeExtension(pathToJobFile, MIME_FILE_EXTENSION);
                this.m_pathToQueueJobFile = pathToJobFile;
                // Checked only after every line has parsed, so a well-formed job file without its
                // body still fails to load.
                if (File.Exists(this.m_pathToMIMEFile) == false)
                {
                    throw new System.IO.FileNotFoundException(string.Format("The MIME file ({0})for this SMTP job  is missing", Path.GetFullPath(this.m_pathToMIMEFile)));
                }
            }
            finally
            {
                if (reader != null)
                {
                    reader.Dispose();
                }
            }
        }

        public static TorlaNorSMTPJob SafelyCreateSMTPJob(string senderAddress, List<string> recipientAddresses, byte priority, string SMTPAuthenticatedAccount, System.DateTime nextDeliveryDateTime, bool isLocal, System.Net.IPAddress originatorIP, string senderHELODomain)
        {
            MailAddress address = null; // parsing is done here purposefully to catch any failure when constructing the SMTP job below

            if (string.IsNullOrEmpty(senderAddress.Trim()))
            {
                senderAddress = "noaddress@provided.com";
            }
            else if (TorlaNorUtils.IsValidEmailAddress(senderAddress, ref address) == false)
            {
                senderAddress = "invalidaddress@provided.com";
            }

            List<string> validRecipients = new List<string>();

            foreach (string recipientAddress in recipientAddresses)
            {
                if (string.IsNullOrEmpty(recipientAddress.Trim()))
                {
                    // we need something to rely the delivery failure on
                    validRecipients.Add("noaddress@provided.com");
                }
                else if (TorlaNorUtils.IsValidEmailAddress(recipientAddress.Trim(), ref address) == false)
                {
                    validRecipients.Add("invalidaddress@provided.com");
                }
                else
                {
                    // Accepted entries are kept exactly as given, untrimmed.
                    validRecipients.Add(recipientAddress);
                }
            }

            // A blank account is passed through unchanged, and the setter then stores it as the
            // empty string.
            if (!string.IsNullOrEmpty(SMTPAuthenticatedAccount.Trim()))
            {
                if (TorlaNorUtils.IsValidEmailAddress(SMTPAuthenticatedAccount, ref address) == false)
                {
                    SMTPAuthenticatedAccount = "invalidaddress@provided.com";
                }
            }


            // SaveJobFile calls ToString on the originator IP, so a null value is replaced with
            // Loopback here.
            if (originatorIP == null)
            {
                originatorIP = IPAddress.Loopback;
            }

            return new TorlaNorSMTPJob(senderAddress, validRecipients, priority, SMTPAuthenticatedAccount, nextDeliveryDateTime, isLocal, originatorIP, senderHELODomain);
        }


        public System.DateTime NextSendDateTime
        {
            get { return m_nextSendDateTime; }
            set { m_nextSendDateTime = value; }
        }
        /// <summary>
        /// Saved and loaded on the same line as NextSendDateTime; a missing or malformed count
        /// loads as zero.
        /// </summary>
        public int NoOfFailuresDelivering
        {
            get { return m_noOfFailuresDelivering; }
            set { m_noOfFailuresDelivering = value; }
        }



        public byte Priority
        {
            get { return m_priority; }
            set { m_priority = value; }
        }


        public bool IsLocal
        {
            get { return m_isLocal; }
            set { m_isLocal = value; }
        }

        public string PrimaryRecipientDomain
        {
            get { return m_primaryRecipientDomain; }          
        }

        /// <summary>
        /// Gets the sender domain: the domain of the SMTP authenticated account if there is one, otherwise that of the sender address.
        /// </summary>
        public string PrimarySenderDomain
        {
            get
            {
                return m_primarySenderDomain;
            }           
        }
       

        /// <summary>
        /// The setter neither moves the file nor checks that it exists, while MoveJobFiles uses
        /// this path as its move source.
        /// </summary>
        public string PathToMIMEFile
        {
            get { return m_pathToMIMEFile; }
            set
            {
                m_pathToMIMEFile = value;
            }
        }


        public List<string> RecipientAddresses
        {
            get { return m_recipientAddresses; }
            set
            {
                // Every entry is validated before anything is stored, so on a FormatException the
                // previous list and primary domain stay unchanged.
                if (value.Count == 0)
                {
                    throw new FormatException("No recipients were specified in queue job file");
                }

                foreach (string recipient in value)
                {
                    try
                    {
                        new MailAddress(recipient.Trim(), "");
                    }
                    catch (Exception)
                    {
                        throw new FormatException(string.Format("Recipient address ({0}) is not a recognized email format", recipient.Trim()));
                    }
                }

                // Stores the caller's list object itself, so later changes to that list show
                // through the getter.
                m_recipientAddresses = value;

                try
                {
                    MailAddress parsedAddress = new MailAddress(this.m_recipientAddresses[0], "");
                    m_primaryRecipientDomain = parsedAddress.Host;
                }
                catch (Exception ex)
                {
                    throw new FormatException(string.Format("The email address supplied is invalid due to \"{0}\"", ex.Message));
                }
            }
        }

        public string SenderAddress
        {
            get { return m_senderAddress; }
            set
            {
                try
                {
                    // The input is trimmed, and only the parsed address part is kept. A null or
                    // malformed value becomes a FormatException, and the old address stays in
                    // place.
                    MailAddress parsedAddress = new MailAddress(value.Trim(), "");
                    this.m_senderAddress = parsedAddress.Address;




                }
                catch (Exception ex)
                {
                    throw new FormatException(string.Format("The email address supplied is invalid due to \"{0}\"", ex.Message));
                }

                // Runs only after a successful parse, because it reads the newly stored sender
                // address.
                UpdatePrimarySenderDomain();
            }
        }


        private void UpdatePrimarySenderDomain()
        {
            if (!string.IsNullOrEmpty(m_SMTPAuthenticationAccount))
            {
                MailAddress parsedAddress = new MailAddress(m_SMTPAuthenticationAccount, "");
                m_primarySenderDomain = parsedAddress.Host;
            }

            else
            {
                MailAddress parsedAddress = new MailAddress(m_senderAddress, "");
                m_primarySenderDomain = parsedAddress.Host;

            }

        }

        public string SMTPAuthenticatedAccount
        {
            get { return m_SMTPAuthenticationAccount; }
            set
            {
                // The value must not be null, since it is trimmed before the try block. Blank
                // input clears the account, so the sender domain falls back to the sender address.
                if (!string.IsNullOrEmpty(value.Trim()))
                {
                    try
                    {
                        MailAddress parsedAddress = new MailAddress(value, "");
                        this.m_SMTPAuthenticationAccount = parsedAddress.Address;


                    }
                    catch (Exception ex)
                    {
                        throw new FormatException(string.Format("The email address supplied is invalid due to \"{0}\"", ex.Message));
                    }
                }
                else
                {
                    this.m_SMTPAuthenticationAccount = "";
                }

                UpdatePrimarySenderDomain();
            }
        }


        public List<string> FailedRecipientAddresses
        {
            get { return m_failedRecipientAddresses; }
            set
            {
                // The setter demands at least one entry, although the field itself may hold an
                // empty list. To record no failures, assign the field directly, as the reading
                // constructor does.
                if (value.Count == 0)
                {
                    throw new FormatException("No failed recipients were specified in queue job file");
                }

                foreach (string recipient in value)
                {
                    try
                    {
                        new MailAddress(recipient.Trim(), "");
                    }
                    catch (Exception)
                    {
                        throw new FormatException(string.Format("Failed recipient address ({0}) is not a recognized email format", recipient.Trim()));
                    }
                }
                // Stored as given, untrimmed, like RecipientAddresses.
                m_failedRecipientAddresses = value;
            }
        }

        public IPAddress OriginatorIPAddress
        {
            get { return m_originatorIPAddress; }
            set { m_originatorIPAddress = value; }
        }
        public string SenderHELODomain
        {
            get { return m_senderHELODomain; }
            set { m_senderHELODomain = value; }
        }

        public bool IsHeaderStamped
        {
            get { return m_isHeaderStamped; }
            set { m_isHeaderStamped = value; }
        }

        /// <summary>
        /// Moves the .DAT file first and then the .QJB file, updating each path right after its own
        /// move. If the second move throws, PathToMIMEFile already points at the new folder while
        /// PathToQueueJobFile still points at the old one.
        /// </summary>
        public void MoveJobFiles(string destinationFolder)
        {
            if (Directory.Exists(destinationFolder) == false)
            {
                Directory.CreateDirectory(destinationFolder);
            }
            // File.Move throws if the destination file already exists.
            File.Move(m_pathToMIMEFile, Path.Combine(destinationFolder, Path.GetFileName(m_pathToMIMEFile)));
            m_pathToMIMEFile = Path.Combine(destinationFolder, Path.GetFileName(m_pathToMIMEFile));
            File.Move(m_pathToQueueJobFile, Path.Combine(destinationFolder, Path.GetFileName(m_pathToQueueJobFile)));
            m_pathToQueueJobFile = Path.Combine(destinationFolder, Path.GetFileName(m_pathToQueueJobFile));
        }

        /// <summary>
        /// Takes a bare queue id and lets the three-argument overload add the LIN or EOU prefix and
        /// the .QJB extension.
        /// </summary>
        public void SaveJobFile(string jobFileName, string destinationFolder)
        {
            SaveJobFile(jobFileName, destinationFolder, false);

        }

        /// <summary>
        /// Treats the path as complete, so the file name is used exactly as given;
        /// RemoveRecipientAddresses relies on this to rewrite the job file in place.
        /// </summary>
        public void SaveJobFile(string fullPath)
        {
            string directoryName = "";
            string fileName = "";
            try
            {
                directoryName = Path.GetDirectoryName(fullPath);
                fileName = Path.GetFileName(fullPath);
            }
            catch (Exception ex)
            {
                Exception e = new Exception("Failed to parse the path. See inner exception for more information", ex);
            }
            SaveJobFile(fileName, directoryName, true);
        }

        /// <summary>
        /// Writes the lines in the exact order and format the reading constructor parses. The
        /// folder is created when absent, and StreamWriter replaces any existing file of that name.
        /// </summary>
        public void SaveJobFile(string jobFileName, string destinationFolder, Boolean jobFileNameAlreadyComplete)
        {

            String queueId = jobFileName;

            if (Directory.Exists(destinationFolder) == false)
            {
                Directory.CreateDirectory(destinationFolder);
            }

            // Unless the name is complete, it gains "LIN" or "EOU" in front and ".QJB" after, e.g.
            // "123" for an external job becomes "EOU123.QJB". The prefix letter is what the
            // reading constructor uses to restore IsLocal.
            if (jobFileNameAlreadyComplete == false)
            {

                if (this.IsLocal == true)
                {
                    queueId = INTERNAL_MAIL_CODE + jobFileName;
                }
                else
                {
                    queueId = EXTERNAL_MAIL_CODE + jobFileName;
                }
                queueId = queueId + "." + JOB_FILE_EXTENSION;
            }

            using (TextWriter writer = new StreamWriter(Path.Combine(destinationFolder, queueId)))
            {
                //Sender
                writer.WriteLine(this.m_senderAddress);

                //Recipient(s)
                string recipients = "";
                // Joined with commas and no added spaces; entries that already carry spaces keep
                // them, so they round-trip unchanged.
                for (int i = 0; i < this.m_recipientAddresses.Count; i++)
                {
                    if (i != 0)
                    {
                        recipients += ",";
                    }
                    recipients += this.m_recipientAddresses[i];
                }

                writer.WriteLine(recipients);

                //Priority
                writer.WriteLine((int)this.m_priority);

                //SMTP Authentication Account
                if (String.IsNullOrEmpty(this.m_SMTPAuthenticationAccount))
                {
                    writer.WriteLine("-");
                }
                else
                {
                    writer.WriteLine(this.m_SMTPAuthenticationAccount);
                }

                //Last Reattempted date and Tries in failure (02/03/2008 13:31:57,0)
                writer.WriteLine(string.Format("{0},{1}",
                    this.m_nextSendDateTime == System.DateTime.MinValue ? "-" : this.m_nextSendDateTime.ToString(),
                    this.m_noOfFailuresDelivering)
                    );

                //Log ticket ID, filename and directory
                writer.WriteLine(string.Format("{0},{1},{2}",
                    String.IsNullOrEmpty(this.m_logTicketID) ? "-" : this.m_logTicketID,
                    String.IsNullOrEmpty(this.m_logFileName) ? "-" : this.m_logFileName,
                    String.IsNullOrEmpty(this.m_logDirectory) ? "-" : this.m_logDirectory)
                    );


                //Failed recipients
                string failedRecipients = "";
                // An empty list writes an empty line, which the reader turns back into an empty
                // list.
                for (int i = 0; i < this.m_failedRecipientAddresses.Count; i++)
                {
                    if (i != 0)
                    {
                        failedRecipients += ",";
                    }
                    failedRecipients += this.m_failedRecipientAddresses[i];
                }

                writer.WriteLine(failedRecipients);
                // ToString is called directly, so the originator IP must be set before saving.
                writer.WriteLine(this.m_originatorIPAddress.ToString());
                // A null HELO domain writes an empty line, which reads back as the empty string.
                writer.WriteLine(this.m_senderHELODomain);

                // Uses Write rather than WriteLine, so the file ends without a newline; ReadLine
                // still returns this last line.
                writer.Write(this.m_isHeaderStamped ? "1" : "0");

            }
        }


        public string PathToQueueJobFile
        {
            get { return m_pathToQueueJobFile; }
            set { m_pathToQueueJobFile = value; }
        }
        public string LogFileName
        {
            get { return m_logFileName; }
            set { m_logFileName = value; }
        }

        public string LogDirectory
        {
            get { return m_logDirectory; }
            set { m_logDirectory = value; }
        }

        public string LogTicketID
        {
            get { return m_logTicketID; }
            set { m_logTicketID = value; }
        }

        /// <summary>
        /// Removes addresses from recipient list
        /// </summary>
        /// <param name="addressesToRemove"></param>
        public void RemoveRecipientAddresses(List<String> addressesToRemove)
        {
            List<String> newRecipients = new List<string>(m_recipientAddresses);

            foreach (String address in addressesToRemove)
            {
                int index = newRecipients.FindIndex(
                    delegate(string s)
                    {
                        return (String.Compare(s, address, true) == 0);
                    });
                if (index != -1)
                {
                    newRecipients.RemoveAt(index);
                }
            }

            // Goes through the validating setter, so removing every recipient throws
            // FormatException and nothing is saved. The primary recipient domain is recomputed
            // from the new first entry.
            RecipientAddresses = newRecipients;

            // Jobs built in memory have no job file path and are not saved here; otherwise the
            // file is rewritten at its current path under the same name.
            if (!String.IsNullOrEmpty(m_pathToQueueJobFile))
            {
                SaveJobFile(m_pathToQueueJobFile);
            }
        }

       
    }
}
