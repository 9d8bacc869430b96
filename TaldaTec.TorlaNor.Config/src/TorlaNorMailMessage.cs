/*
 * Wraps one MIME email, held as a Chilkat Email object, behind the TorlaNorMailBase API. The class
 * works in two modes. While IsLoaded is false, most properties only read and write plain fields.
 * Once the full constructor or ParseMIMEFile has run ResetForLoadedState and set IsLoaded,
 * addresses, bodies, headers and priority are read from and written to the back-end message.
 * Attachments are tracked in three per-type descriptor lists whose Index values must match
 * positions in the back-end's matching collection, and AddAttachment and RemoveAttachment keep the
 * two in step. Static helpers edit or read MIME files on disk without building an instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Collections.Specialized;
using System.Text;
using System.Net.Mail;
using Chilkat;
using System.Collections.ObjectModel;

namespace TaldaTec.TorlaNor.Config
{
    [Serializable]
    public class TorlaNorMailMessage : TorlaNorMailBase
    {
        /// <summary>
        /// Header read by GetMailPriority and written by SetMailPriority, using the numbers 1, 3
        /// and 5 for High, Normal and Low.
        /// </summary>
        private const string FieldNamePriority = "X-Priority";

        #region Private Members
        /// <summary>
        /// Null until ResetForLoadedState runs. BodyEncoding, the header helpers and the attachment
        /// methods use it without checking IsLoaded, so they need a prior load or the full
        /// constructor.
        /// </summary>
        private Chilkat.Email m_backEndMailMessage = null;
        /// <summary>
        /// These status flags live only in this object. No code here writes them into the back-end
        /// message, so SaveToMIMEFile does not persist them.
        /// </summary>
        private bool m_forwarded = false;
        private bool m_flagged = false;
        /// <summary>
        /// Read only when not loaded. In loaded mode HasAttachments is computed from the three
        /// attachment lists instead.
        /// </summary>
        private bool m_hasAttachments = false;
        private bool m_replied = false;
        private bool m_unread = false;
        private bool m_recent = false;
        private bool m_draft = false;
        private bool m_deleted = false;
        /// <summary>
        /// Cached priority. ParseMIMEFile fills it from the header and the setter updates it, and
        /// the getter returns it in both modes.
        /// </summary>
        private MailPriority m_priority = MailPriority.Normal;
        /// <summary>
        /// Returned by From only when not loaded, but the setter keeps it current in both modes.
        /// </summary>
        private TorlaNorMailAddress m_from = null;
        /// <summary>
        /// Backs SendDateTime while unloaded. ParseMIMEFile also copies the back-end date here.
        /// </summary>
        private DateTime m_sendDateTime;
        /// <summary>
        /// MinValue means no usable Received date was found.
        /// </summary>
        private DateTime m_receiveDateTime = DateTime.MinValue;
        /// <summary>
        /// Subject always reads this field. It is copied from the back-end on parse and kept in
        /// step by the setter.
        /// </summary>
        private string m_subject;
        /// <summary>
        /// Byte length of the loaded file, or 0 when the length does not fit in a uint.
        /// </summary>
        private uint m_size = 0;
        /// <summary>
        /// Returned by To only when not loaded. CC and BCC have no such field.
        /// </summary>
        private List<TorlaNorMailAddress> m_to = null;
        /// <summary>
        /// Lazy cache for Headers. It is built on the first loaded read and then reused until it is
        /// replaced or reset to null.
        /// </summary>
        private NameValueCollection m_headers = null;
        /// <summary>
        /// One list per attachment type. Each entry's Index is both its position in this list and
        /// its index in the back-end collection of the same type.
        /// </summary>
        private List<TorlaNorAttachment> m_attachmentList = null;
        private List<TorlaNorAttachment> m_attactmentListEmbeddedMail = null;
        private List<TorlaNorAttachment> m_attachmentListRelatedItem = null;
        #endregion

        #region Ctor/ Dtor

        /// <summary>
        /// New empty TorlaNorMail object - Unloaded
        /// </summary>
        public TorlaNorMailMessage()
        {
            // New objects, loaded or not, start out unread.
            Unread = true;
        }

        /// <summary>
        /// Copy ctor
        /// </summary>
        /// <param name="copy"></param>
        public TorlaNorMailMessage(TorlaNorMailMessage copy)
        {
        }

        /// <summary>
        /// Create a Mail from a file
        /// </summary>
        /// <param name="pathToMIMEFile"></param>
        public TorlaNorMailMessage(String pathToMIMEFile)
        {
            // The result of ParseMIMEFile is ignored. When the file is missing, the object keeps a
            // fresh back-end and empty lists but stays unloaded.
            Unread = true;
            ParseMIMEFile(pathToMIMEFile);
        }

        /// <summary>
        /// Create a new email object
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        /// <param name="CC"></param>
        /// <param name="BCC"></param>
        /// <param name="subject"></param>
        /// <param name="priority"></param>
        /// <param name="plainTextBody"></param>
        /// <param name="HTMLBody"></param>
        public TorlaNorMailMessage(TorlaNorMailAddress from,
                                    List<TorlaNorMailAddress> to,
                                    List<TorlaNorMailAddress> CC,
                                    List<TorlaNorMailAddress> BCC,
                                    string subject,
                                    MailPriority priority,
                                    string plainTextBody,
                                    string HTMLBody,
                                    List<TorlaNorAttachment> attachments,
                                    List<string> attachmentsPath)
        {
            // IsLoaded must be true before the setters below run, because each setter writes to
            // the back-end only in loaded mode. ResetForLoadedState must run before them as well,
            // so that the back-end they dereference exists.
            IsLoaded = true;
            ResetForLoadedState();
            From = from;
            To = to;
            this.CC = CC;
            this.BCC = BCC;

            Subject = subject;
            Priority = priority;
            BodyPlain = plainTextBody;
            BodyHTML = HTMLBody;

            // Attachments are added pairwise, descriptor with path, only when both lists have the
            // same length. With unequal lengths none are added. Both lists must be non-null.
            if (attachments.Count == attachmentsPath.Count)
            {
                for (int i = 0; i < attachments.Count; i++)
                {
                    AddAttachment(attachments[i], attachmentsPath[i]);
                }
            }
            // In loaded mode this stores the current time as UTC in the back-end's date.
            SendDateTime = DateTime.Now;
            // Forces Headers to rebuild its cache from the back-end on the next read.
            m_headers = null;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Collection of attachments
        /// </summary>
        public override ReadOnlyCollection<TorlaNorAttachment> Attachments
        {
            // Builds a new list on every call: normal entries, then embedded mails, then related
            // items. A position in this list is not the entry's Index. With two normal attachments
            // and one embedded mail, the embedded one sits at position 2 but has Index 0. The
            // lists must exist, which requires a prior load.
            get
            {
                List<TorlaNorAttachment> combinedList = new List<TorlaNorAttachment>();
                combinedList.AddRange(m_attachmentList);
                combinedList.AddRange(m_attactmentListEmbeddedMail);
                combinedList.AddRange(m_attachmentListRelatedItem);
                return combinedList.AsReadOnly();
            }
        }

        /// <summary>
        /// List of recievers in BCC
        /// </summary>
        public override List<TorlaNorMailAddress> BCC
        {
            // Unloaded returns null, because BCC is not kept outside the back-end. Loaded with no
            // recipients returns an empty list. Otherwise every raw BCC string is collected and
            // parsed through BuildMailAddressCollection.
            get
            {
                List<TorlaNorMailAddress> result = new List<TorlaNorMailAddress>();
                if (IsLoaded)
                {
                    if (m_backEndMailMessage.NumBcc == 0)
                    {
                        return result;
                    }

                    List<string> allBCC = new List<string>();
                    for (int i = 0; i < m_backEndMailMessage.NumBcc; i++)
                    {
                        allBCC.Add(m_backEndMailMessage.GetBcc(i));
                    }

                    if (!BuildMailAddressCollection(result, allBCC))
                    {
                        return null;
                    }

                    return result;
                }

                return null;
            }
            // Replaces every BCC recipient in the back-end. When not loaded, the value is dropped.
            set
            {
                if (IsLoaded)
                {
                    m_backEndMailMessage.ClearBcc();
                    for (int i = 0; i < value.Count; i++)
                        m_backEndMailMessage.AddBcc(value[i].DisplayName, value[i].Address);
                }
            }
        }

        /// <summary>
        /// Plain text body of the email
        /// </summary>
        public override String BodyPlain
        {
            // Asks the back-end for the plain body first. Only when that is empty does it try one
            // fixed layout: a related root whose first part is mixed, whose first part is
            // alternative, returning the first text/plain child decoded. For a related root
            // holding mixed, which holds alternative with text/plain and text/html children, this
            // returns the decoded text/plain part. Any other layout returns the back-end's empty
            // value.
            get
            {
                if (!IsLoaded)
                    return String.Empty;

                String plainText = m_backEndMailMessage.GetPlainTextBody();

                if (String.IsNullOrEmpty(plainText))
                {
                    // Every MIME object taken from the message is unlocked before use, including
                    // each part fetched below.
                    Chilkat.Mime rootPart = m_backEndMailMessage.GetMimeObject();
                    rootPart.UnlockComponent("CHILKAT_UNLOCK_CODE");

                    if (rootPart.IsMultipartRelated()
                        && rootPart.NumParts > 0)
                    {
                        rootPart = rootPart.GetPart(0);
                        rootPart.UnlockComponent("CHILKAT_UNLOCK_CODE");
                        if (rootPart.IsMultipartMixed()
                            && rootPart.NumParts > 0)
                        {
                            rootPart = rootPart.GetPart(0);
                            rootPart.UnlockComponent("CHILKAT_UNLOCK_CODE");

                            if (rootPart.IsMultipartAlternative()
                                && rootPart.NumParts > 0)
                            {
                                int numParts = rootPart.NumParts;
                                for (int partNumber = 0; partNumber < numParts; partNumber++)
                                {
                                    Chilkat.Mime subPart = rootPart.GetPart(partNumber);
                                    subPart.UnlockComponent("CHILKAT_UNLOCK_CODE");
                                    if (subPart.IsPlainText())
                                        return subPart.GetBodyDecoded();
                                }
                            }
                        }
                    }
                }

                return plainText;
            }
            // If the message already has a plain body, it is replaced through Body. Otherwise a
            // plain alternative is added.
            set
            {
                if (!IsLoaded)
                    return;

                if (m_backEndMailMessage.HasPlainTextBody())
                {
                    m_backEndMailMessage.Body = value;
                    return;
                }

                m_backEndMailMessage.AddPlainTextAlternativeBody(value);
            }
        }

        /// <summary>
        /// HTML body of the Email
        /// </summary>
        public override String BodyHTML
        {
            // Same search as BodyPlain, with the same fixed related, mixed, alternative nesting,
            // but picks the first text/html child.
            get
            {
                if (!IsLoaded)
                    return String.Empty;

                String html = m_backEndMailMessage.GetHtmlBody();

                if (String.IsNullOrEmpty(html))
                {
                    Chilkat.Mime rootPart = m_backEndMailMessage.GetMimeObject();
                    rootPart.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    if (rootPart.IsMultipartRelated()
                        && rootPart.NumParts > 0)
                    {
                        rootPart = rootPart.GetPart(0);
                        rootPart.UnlockComponent("CHILKAT_UNLOCK_CODE");

                        if (rootPart.IsMultipartMixed()
                            && rootPart.NumParts > 0)
                        {
                            rootPart = rootPart.GetPart(0);
                            rootPart.UnlockComponent("CHILKAT_UNLOCK_CODE");

                            if (rootPart.IsMultipartAlternative()
                                && rootPart.NumParts > 0)
                            {
                                int numParts = rootPart.NumParts;

                                for (int partNumber = 0; partNumber < numParts; partNumber++)
                                {
                                    Chilkat.Mime subPart = rootPart.GetPart(partNumber);
                                    subPart.UnlockComponent("CHILKAT_UNLOCK_CODE");

                                    if (subPart.IsHtml())
                                        return subPart.GetBodyDecoded();
                                }
                            }
                        }
                    }
                }

                return html;
            }
            // A null value is ignored. When an HTML body exists, the setter looks through up to
            // three levels of parts for one whose decoded body equals the current HTML, replaces
            // that part's body and writes the edited tree back into the message. Without an
            // existing HTML body it adds an HTML alternative.
            set
            {
                if (!IsLoaded)
                    return;

                if (value == null)
                {
                    return;
                }

                if (m_backEndMailMessage.HasHtmlBody())
                {
                    Chilkat.Mime rootPart = m_backEndMailMessage.GetMimeObject();
                    rootPart.UnlockComponent("CHILKAT_UNLOCK_CODE");
                    int numParts = rootPart.NumParts;
                    bool isFound = false;
                    // Depth-first search: each part is compared before its children, and the
                    // isFound checks carry a match out through all three loops.
                    for (int partNumber = 0; partNumber < numParts; partNumber++)
                    {
                        Chilkat.Mime subPart = rootPart.GetPart(partNumber);
                        subPart.UnlockComponent("CHILKAT_UNLOCK_CODE");
                        // BodyHTML is re-read through the getter for every comparison, so the
                        // target text is the HTML as the getter reports it, including the nested
                        // fallback.
                        if (String.Compare(subPart.GetBodyDecoded(), BodyHTML) == 0)
                        {
                            subPart.SetBody(value);
                            isFound = true;
                            break;
                        }

                        for (int numSubpart = 0; numSubpart < subPart.NumParts; numSubpart++)
                        {
                            Chilkat.Mime sub1Part = subPart.GetPart(numSubpart);
                            sub1Part.UnlockComponent("CHILKAT_UNLOCK_CODE");
                            if (String.Compare(sub1Part.GetBodyDecoded(), BodyHTML) == 0)
                            {
                                sub1Part.SetBody(value);
                                isFound = true;
                                break;
                            }

                            for (int numSub1Part = 0; numSub1Part < sub1Part.NumParts; numSub1Part++)
                            {
                                Chilkat.Mime sub2Part = sub1Part.GetPart(numSub1Part);
                                sub2Part.UnlockComponent("CHILKAT_UNLOCK_CODE");
                                if (String.Compare(sub2Part.GetBodyDecoded(), BodyHTML) == 0)
                                {
                                    sub2Part.SetBody(value);
                                    isFound = true;
                                    break;
                                }
                            }
                            if (isFound)
                                break;
                        }
                        if (isFound)
                            break;
                    }
                    // If no part matched, SetHtmlBody is used. Otherwise the edited root replaces
                    // the message contents.
                    if (!isFound)
                    m_backEndMailMessage.SetHtmlBody(value);
                    else
                        m_backEndMailMessage.SetFromMimeObject(rootPart);
                    return;
                }

                m_backEndMailMessage.AddHtmlAlternativeBody(value);
            }
        }

        /// <summary>
        /// Encoding of the body of the email
        /// </summary>
        public override Encoding BodyEncoding
        {
            // Maps the back-end charset name to a .NET Encoding, for example "utf-8" to UTF-8. A
            // name that .NET does not know throws ArgumentException and falls back to ISO-8859-1.
            get
            {
                Encoding bodyEncoding;
                try
                {
                    bodyEncoding = Encoding.GetEncoding(m_backEndMailMessage.Charset);
                }
                catch (ArgumentException)
                {
                    bodyEncoding = Encoding.GetEncoding(@"iso-8859-1");
                }
                return bodyEncoding;
            }
            set
            {
                // BodyName is the mail-style charset name, for example "utf-8" for Encoding.UTF8.
                m_backEndMailMessage.Charset = value.BodyName;
            }
        }

        /// <summary>
        /// List of Addresses of persons in CC of the email
        /// </summary>
        public override List<TorlaNorMailAddress> CC
        {
            // Same pattern as BCC: null when not loaded, an empty list when there are no CC
            // entries, and otherwise the parsed addresses.
            get
            {
                List<TorlaNorMailAddress> result = new List<TorlaNorMailAddress>();
                if (IsLoaded)
                {
                    if (m_backEndMailMessage.NumCC == 0)
                        return result;

                    List<string> allCC = new List<string>();
                    for (int i = 0; i < m_backEndMailMessage.NumCC; i++)
                    {
                        allCC.Add(m_backEndMailMessage.GetCC(i));
                    }

                    if (!BuildMailAddressCollection(result, allCC))
                        return null;

                    return result;
                }

                return null;
            }
            // Clears and re-adds every CC entry in the back-end. When not loaded, nothing is
            // stored.
            set
            {
                if (IsLoaded)
                {
                    m_backEndMailMessage.ClearCC();
                    for (int i = 0; i < value.Count; i++)
                        m_backEndMailMessage.AddCC(value[i].DisplayName, value[i].Address);
                }
            }
        }

        /// <summary>
        /// Flagged or not
        /// </summary>
        public override bool Flagged
        {
            get
            {
                return m_flagged;
            }
            set
            {
                m_flagged = value;
            }
        }

        /// <summary>
        /// Forwarded or no
        /// </summary>
        public override bool Forwarded
        {
            get
            {
                return m_forwarded;
            }
            set
            {
                m_forwarded = value;
            }
        }

        /// <summary>
        /// Address of the sender
        /// </summary>
        public override TorlaNorMailAddress From
        {
            // In loaded mode the single raw From string goes through BuildMailAddressCollection,
            // which yields exactly one entry, and that entry is returned. When not loaded, the
            // stored field is returned.
            get
            {
                if (IsLoaded)
                {
                    List<TorlaNorMailAddress> result = new List<TorlaNorMailAddress>();
                    List<string> fromList = new List<string>();
                    fromList.Add(m_backEndMailMessage.From);
                    if (!BuildMailAddressCollection(result, fromList))
                        return new TorlaNorMailAddress("noaddress@provided.com", "");

                    if (result.Count == 1)
                        return result[0];

                    return result[0];
                }
                return m_from;
            }
            set
            {
                if (IsLoaded)
                {
                    // The CleverComponents helper joins display name and address into one From
                    // string. In loaded mode a null value throws here.
                    m_backEndMailMessage.From = CleverComponents.InetSuite.MailMessage.GetCompleteEmailAddress(value.DisplayName, value.Address);
                }
                m_from = value;
            }
        }

        /// <summary>
        /// Whether it has attachments
        /// </summary>
        public override bool HasAttachments
        {
            // Computed from the three lists in loaded mode, so the setter below refuses writes
            // then.
            get
            {
                if (IsLoaded)
                    return m_attachmentList.Count > 0
                        || m_attactmentListEmbeddedMail.Count > 0
                        || m_attachmentListRelatedItem.Count > 0;
                else
                    return m_hasAttachments;
            }
            set
            {
                if (IsLoaded)
                    throw new InvalidOperationException("You cannot set whether this mail has attachment or not if its loaded. " +
                                            "This property is decided based on the content of the mail.");
                m_hasAttachments = value;
            }
        }

        /// <summary>
        /// Headers collection
        /// </summary>
        public override NameValueCollection Headers
        {
            // Null when not loaded. Repeated header names such as Received end up under one key,
            // and the indexer returns their values joined with commas.
            get
            {
                if (!IsLoaded)
                    return null;

                if (m_headers != null)
                    return m_headers;

                m_headers = new NameValueCollection();
                for (int i = 0; i < m_backEndMailMessage.NumHeaderFields; i++)
                    m_headers.Add(m_backEndMailMessage.GetHeaderFieldName(i), m_backEndMailMessage.GetHeaderFieldValue(i));

                return m_headers;
            }
            set
            {
                // Replaces only the cache. The back-end headers are untouched, and while unloaded
                // the getter still returns null.
                m_headers = value;
            }
        }
        
        public override string HeadersText
        {
            // Raw header block text from the back-end. Throws when not loaded.
            get
            {
                if (!IsLoaded)
                    throw new InvalidOperationException("This method is can only be called when in loaded");
                return m_backEndMailMessage.Header;
            }
        }

        /// <summary>
        /// Notes, if any on th email
        /// </summary>
        public override string Notes
        {
            // Both accessors throw, so callers must not touch Notes on this type.
            get
            {
                throw new Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        /// <summary>
        /// Priority of the mail
        /// </summary>
        public override MailPriority Priority
        {
            // Returns the cached value in both modes. In loaded mode that is the parsed header
            // value or the last value set.
            get
            {
                return m_priority;
            }
            set
            {
                if (IsLoaded)
                {
                    // Rewrites the X-Priority header so a later SaveToMIMEFile carries the new
                    // priority.
                    SetMailPriority(m_backEndMailMessage, value);
                }
                m_priority = value;
            }
        }

        /// <summary>
        /// Date of reception
        /// </summary>
        public override DateTime ReceiveDateTime
        {
            get
            {
                return m_receiveDateTime;
            }
            set
            {
                m_receiveDateTime = value;
            }
        }

        /// <summary>
        /// Whether it was replied to
        /// </summary>
        public override bool Replied
        {
            get
            {
                return m_replied;
            }
            set
            {
                m_replied = value;
            }
        }

        /// <summary>
        /// Address used to reply to the email
        /// </summary>
        public override TorlaNorMailAddress ReplyTo
        {
            // Null when not loaded. A blank Reply-To yields the fixed default address. Any
            // exception, including Trim on a null value, also yields null.
            get
            {
                if (!IsLoaded)
                {
                    return null;
                }

                TorlaNorMailAddress result;

                try
                {
                    if (String.IsNullOrEmpty(m_backEndMailMessage.ReplyTo.Trim()))
                        result = new TorlaNorMailAddress("noaddress@provided.com", "");
                    else
                        result = new TorlaNorMailAddress(m_backEndMailMessage.ReplyTo);
                }
                catch (Exception)
                {
                    return null;
                }

                return result;
            }
            set
            {
                if (!IsLoaded)
                {
                    return;
                }

                // Only the bare address is stored, so the display name is lost.
                m_backEndMailMessage.ReplyTo = value.Address;
            }
        }

        /// <summary>
        /// date at wich the email was sent
        /// </summary>
        public override DateTime SendDateTime
        {
            // Loaded mode reads the back-end's local date. The setter stores the value converted
            // with ToUniversalTime, so at UTC+2 a value of 12:00 is stored as 10:00 UTC.
            get
            {
                if (IsLoaded)
                    return m_backEndMailMessage.LocalDate;
                else
                    return m_sendDateTime;
            }
            set
            {
                if (IsLoaded)
                    m_backEndMailMessage.EmailDate = value.ToUniversalTime();
                else
                    m_sendDateTime = value;
            }
        }

        /// <summary>
        /// Size of the email
        /// </summary>
        public override uint Size
        {
            // Plain field. ParseMIMEFile sets it to the file length.
            get
            {
                return m_size;
            }
            set
            {
                m_size = value;
            }
        }

        /// <summary>
        /// Subject of the emai;
        /// </summary>
        public override string Subject
        {
            // Returns the field even in loaded mode, so the value comes from parse time or the
            // last set, not a fresh back-end read.
            get
            {
                return m_subject;
            }
            set
            {
                if (IsLoaded)
                {
                    m_backEndMailMessage.Subject = value;
                }
                m_subject = value;
            }
        }

        /// <summary>
        /// Encoding of the subject
        /// </summary>
        public override System.Text.Encoding SubjectEncoding
        {
            // Always returns ISO-8859-1, whatever the message's actual charset. The setter throws.
            get
            {
                Encoding encoding;
                try
                {
                    string charset = "iso-8859-1";
                    encoding = Encoding.GetEncoding(charset);
                }
                catch (ArgumentException)
                {
                    encoding = Encoding.GetEncoding(@"iso-8859-1");
                }
                return encoding;
            }
            set
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        /// <summary>
        /// List of addresses in TO of the email
        /// </summary>
        public override List<TorlaNorMailAddress> To
        {
            // Loaded mode parses the back-end's To list. Unloaded mode returns the stored list,
            // which may be null.
            get
            {
                List<TorlaNorMailAddress> result = new List<TorlaNorMailAddress>();
                if (IsLoaded)
                {
                    if (m_backEndMailMessage.NumTo == 0)
                        return result;

                    List<string> allTo = new List<string>();
                    for (int i = 0; i < m_backEndMailMessage.NumTo; i++)
                    {
                        allTo.Add(m_backEndMailMessage.GetTo(i));
                    }

                    if (!BuildMailAddressCollection(result, allTo))
                        return null;

                    return result;
                }

                return m_to;
            }
            set
            {
                // In loaded mode all To entries are replaced. The list is stored in both modes, so
                // To, unlike CC and BCC, keeps its value while unloaded.
                if (IsLoaded)
                {
                    m_backEndMailMessage.ClearTo();
                    for (int i = 0; i < value.Count; i++)
                        m_backEndMailMessage.AddTo(value[i].DisplayName, value[i].Address);
                }
                m_to = value;
            }
        }

        /// <summary>
        /// Whether the email has been read
        /// </summary>
        public override bool Unread
        {
            // Plain flag. It is set to true by both the default and the file constructor.
            get
            {
                return m_unread;
            }
            set
            {
                m_unread = value;
            }
        }

        /// <summary>
        /// If the mail is recent (Not read)
        /// </summary>
        public override bool Recent
        {
            // Independent of Unread: setting one does not change the other.
            get
            {
                return m_recent;
            }
            set
            {
                m_recent = value;
            }
        }

        /// <summary>
        /// Whether the email is a draft
        /// </summary>
        public override bool Draft
        {
            get
            {
                return m_draft;
            }
            set
            {
                m_draft = value;
            }
        }

        /// <summary>
        /// Wheter it was set as deleted
        /// </summary>
        public override bool Deleted
        {
            get
            {
                return m_deleted;
            }
            set
            {
                m_deleted = value;
            }
        }

        /// <summary>
        /// List of categories
        /// </summary>
        public override List<string> Categories
        {
            get
            {
                // Reading throws NotSupportedException, while writing is silently ignored.
                throw new NotSupportedException();
            }
            set
            {
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Changes the attributes of the email
        /// </summary>
        /// <param name="newValues"></param>
        /// <returns></returns>
        public override bool ChangeAttribute(NameValueCollection newValues)
        {
            // Keys are applied in collection order through the property setters, and unknown keys
            // are skipped. A recognised key with an unexpected value returns false at once, so
            // changes from earlier keys stay applied. For example, FLAGGED=SET followed by
            // UNREAD=YES leaves Flagged true and returns false. Values are matched
            // case-sensitively.
            foreach (String attribute in newValues.Keys)
            {
                switch (attribute)
                {
                    case "FLAGGED":
                        if (newValues[attribute] == "SET")
                            Flagged = true;
                        else if (newValues[attribute] == "NOTSET")
                            Flagged = false;
                        else
                            return false;
                        break;
                    case "FORWARDED":
                        if (newValues[attribute] == "SET")
                            Forwarded = true;
                        else if (newValues[attribute] == "NOTSET")
                            Forwarded = false;
                        else
                            return false;
                        break;
                    // Goes through the Priority setter, so in loaded mode the X-Priority header is
                    // rewritten as well.
                    case "PRIORITY":
                        if (newValues[attribute] == "HIGHPRIORITY")
                            Priority = MailPriority.High;
                        else if (newValues[attribute] == "LOWPRIORITY")
                            Priority = MailPriority.Low;
                        else if (newValues[attribute] == "NORMALPRIORITY")
                            Priority = MailPriority.Normal;
                        else
                            return false;
                        break;
                    case "REPLIED":
                        if (newValues[attribute] == "SET")
                            Replied = true;
                        else if (newValues[attribute] == "NOTSET")
                            Replied = false;
                        else
                            return false;
                        break;
                    case "UNREAD":
                        if (newValues[attribute] == "SET")
                            Unread = true;
                        else if (newValues[attribute] == "NOTSET")
                            Unread = false;
                        else
                            return false;
                        break;
                }
            }

            return true;
        }

        /// <summary>
        /// Read the contents of the MIME file into the current instance
        /// (Note that any changes made after load will not persist)
        /// </summary>
        /// <param name="pathToMIMEFile"></param>
        public override bool ParseMIMEFile(String pathToMIMEFile)
        {
            // The reset runs before the existence check. A missing file therefore discards any
            // previously loaded content and returns false without changing IsLoaded.
            ResetForLoadedState();

            if (!File.Exists(pathToMIMEFile))
                return false;

            m_backEndMailMessage.LoadEml(pathToMIMEFile);

            // From here on, the properties read the back-end instead of the plain fields.
            IsLoaded = true;

            // Rebuilds all three descriptor lists so their indexes match the just-loaded message.
            ParseAttachments(m_backEndMailMessage);

            m_sendDateTime = m_backEndMailMessage.LocalDate;
            // Taken from the Received header of the loaded message, or MinValue.
            m_receiveDateTime = ParseReceivedDateTime(m_backEndMailMessage);
            FileInfo fi = new FileInfo(pathToMIMEFile);
            try
            {
                // Convert.ToUInt32 throws OverflowException for files of 4294967296 bytes or more,
                // and the size is then recorded as 0.
                m_size = Convert.ToUInt32(fi.Length);
            }
            catch (Exception)
            {
                m_size = 0;
            }
            m_subject = m_backEndMailMessage.Subject;
            // Derived from the X-Priority header, with Normal when the header is absent.
            m_priority = GetMailPriority(m_backEndMailMessage);

            return true;
        }

        #region Helper Methods

        /// <summary>
        /// Like every per-type helper below, it switches over the three attachment types and throws
        /// ArgumentException for any other value.
        /// </summary>
        private void _CreateAttachmentList(AttachmentType attType)
        {
            switch (attType)
            {
                case AttachmentType.Normal:
                    m_attachmentList = new List<TorlaNorAttachment>();
                    return;
                case AttachmentType.EmbeddedEmail:
                    m_attactmentListEmbeddedMail = new List<TorlaNorAttachment>();
                    return;
                case AttachmentType.RelatedItem:
                    m_attachmentListRelatedItem = new List<TorlaNorAttachment>();
                    return;
            }
            throw new ArgumentException("Unknown attachment type");
        }

        /// <summary>
        /// Empties the existing list of the given type in place.
        /// </summary>
        private void _ClearAttachmentDict(AttachmentType attType)
        {
            switch (attType)
            {
                case AttachmentType.Normal:
                    m_attachmentList.Clear();
                    return;
                case AttachmentType.EmbeddedEmail:
                    m_attactmentListEmbeddedMail.Clear();
                    return;
                case AttachmentType.RelatedItem:
                    m_attachmentListRelatedItem.Clear();
                    return;
            }
            throw new ArgumentException("Unknown attachment type");
        }

        /// <summary>
        /// One-based, zero-padded to five digits: index 0 gives "ATT00001" and index 41 gives
        /// "ATT00042".
        /// </summary>
        private string _GetAttachmentDefaultFilename(int index)
        {
            string defaultFileName = string.Format("ATT{0:D5}", index + 1);
            return defaultFileName;
        }

        /// <summary>
        /// Normal and related items use the back-end's file name with invalid characters replaced
        /// by '_', or the ATT default when the name is empty. Embedded mails always end in ".eml":
        /// "report.EML" is kept as is, "note" becomes "note.eml", and an unnamed third message
        /// becomes "ATT00003.eml".
        /// </summary>
        private string _GetAttachmentFilename(Email email, AttachmentType attType, int index)
        {
            string fileName = null;

            switch (attType)
            {
                case AttachmentType.Normal:
                    fileName = email.GetAttachmentFilename(index);
                    if (!String.IsNullOrEmpty(fileName))
                    {
                        return TorlaNorUtils.ReplaceInvalidFileNameChar(fileName, '_');
                    }
                    else
                    {
                        return _GetAttachmentDefaultFilename(index);
                    }

                case AttachmentType.EmbeddedEmail:
                    fileName = email.GetAttachedMessageFilename(index);
                    if (string.IsNullOrEmpty(fileName))
                    {
                        return _GetAttachmentDefaultFilename(index) + ".eml";
                    }

                    string filePathTemp = TorlaNorUtils.ReplaceInvalidFileNameChar(fileName, '_');
                    if (filePathTemp.EndsWith(".eml", StringComparison.OrdinalIgnoreCase))
                        return filePathTemp;
                   
                    return filePathTemp + ".eml";
                    

                case AttachmentType.RelatedItem:
                    fileName = email.GetRelatedFilename(index);
                    if (!String.IsNullOrEmpty(fileName))
                    {
                        return TorlaNorUtils.ReplaceInvalidFileNameChar(fileName, '_');
                    }
                    else
                    {
                        return _GetAttachmentDefaultFilename(index);
                    }
            }
            throw new ArgumentException("Unknown attachment type");
        }

        /// <summary>
        /// Embedded mails get an empty content type. The other types report the back-end's value.
        /// </summary>
        private string _GetAttachmentContentType(Email email, AttachmentType attType, int index)
        {
            switch (attType)
            {
                case AttachmentType.Normal:
                    return email.GetAttachmentContentType(index);

                case AttachmentType.EmbeddedEmail:
                    return "";

                case AttachmentType.RelatedItem:
                    return email.GetRelatedContentType(index);
            }
            throw new ArgumentException("Unknown attachment type");
        }

        /// <summary>
        /// Embedded mails get an empty content id. Normal and related items return the back-end's
        /// id.
        /// </summary>
        private string _GetAttachmentContentID(Email email, AttachmentType attType, int index)
        {
            switch (attType)
            {
                case AttachmentType.Normal:
                    return email.GetAttachmentContentID(index);

                case AttachmentType.EmbeddedEmail:
                    return "";

                case AttachmentType.RelatedItem:
                    return email.GetRelatedContentID(index);
            }
            throw new ArgumentException("Unknown attachment type");
        }

        /// <summary>
        /// Normal attachments use the back-end's attachment size, embedded mails the Size of the
        /// attached message, and related items the length in bytes of their data.
        /// </summary>
        private int _GetAttachmentSize(Email email, AttachmentType attType, int index)
        {
            switch (attType)
            {
                case AttachmentType.Normal:
                    return m_backEndMailMessage.GetAttachmentSize(index);

                case AttachmentType.EmbeddedEmail:
                    return m_backEndMailMessage.GetAttachedMessage(index).Size;

                case AttachmentType.RelatedItem:
                    return m_backEndMailMessage.GetRelatedData(index).Length;
            }
            throw new ArgumentException("Unknown attachment type");
        }


        /// <summary>
        /// Index is set to the entry's position after appending. It only matches the back-end's
        /// index when entries are appended in back-end order from an empty list, as parsing and
        /// AddAttachment do.
        /// </summary>
        private void _AddAttachmentToList(AttachmentType attType, TorlaNorAttachment attachment)
        {
            switch (attType)
            {
                case AttachmentType.Normal:
                    m_attachmentList.Add(attachment);
                    attachment.Index = m_attachmentList.Count - 1;
                    return;

                case AttachmentType.EmbeddedEmail:
                    m_attactmentListEmbeddedMail.Add(attachment);
                    attachment.Index = m_attactmentListEmbeddedMail.Count - 1;
                    return;

                case AttachmentType.RelatedItem:
                    m_attachmentListRelatedItem.Add(attachment);
                    attachment.Index = m_attachmentListRelatedItem.Count - 1;
                    return;
            }
            throw new ArgumentException("Unknown attachment type");
        }

        /// <summary>
        /// The three lists are independent, so the order of these calls does not affect the result.
        /// </summary>
        private void ParseAttachments(Email email)
        {
            _ParseAttachmentsByType(email, AttachmentType.Normal);
            _ParseAttachmentsByType(email, AttachmentType.EmbeddedEmail);
            _ParseAttachmentsByType(email, AttachmentType.RelatedItem);
        }

        /// <summary>
        /// Reuses or creates the list for the type, then creates one descriptor per back-end item
        /// of that type, indexed 0 to count minus 1.
        /// </summary>
        private void _ParseAttachmentsByType(Email email, AttachmentType attType)
        {
            // Create new Attachments list
            if (_GetAttachmentList(attType) == null)
            {
                _CreateAttachmentList(attType);
            }
            else
            {
                _ClearAttachmentDict(attType);
            }

            // add the attachments in the list
            var attachmentCount = _GetAttachmentCount(email, attType);
            for (int i = 0; i < attachmentCount; i++)
            {
                TorlaNorAttachment att = new TorlaNorAttachment(_GetAttachmentFilename(email, attType, i),
                                                           _GetAttachmentContentType(email, attType, i));
                att.ContentId = _GetAttachmentContentID(email, attType, i);
                att.AttachmentType = attType;

                try
                {
                    // A negative size from the back-end makes ToUInt64 throw, and the size is then
                    // recorded as 0.
                    att.Size = Convert.ToUInt64(_GetAttachmentSize(email, attType, i));
                }
                catch (Exception)
                {
                    att.Size = 0;
                }
                _AddAttachmentToList(attType, att);
            }
        }


        /// <summary>
        /// Looks only at the first line starting with "Received:", ignoring case and leading space.
        /// The line must split on ';' into exactly two pieces, and the part after the semicolon is
        /// parsed by SharpMimeTools. A line with two semicolons gives three pieces and yields
        /// MinValue. The loop stops at the first Received line whatever the outcome.
        /// </summary>
        private DateTime ParseReceivedDateTime(string[] headers)
        {
            DateTime recvDateTime = DateTime.MinValue;

            // parse the received header
            foreach (string h in headers)
            {
                if (h.Trim().StartsWith("Received:", StringComparison.CurrentCultureIgnoreCase))
                {
                    string[] parts = h.Split(new char[] { ';' });

                    // 1th part is our guy
                    if (parts.Length != 2)
                    {
                        break;
                    }

                    try
                    {
                        recvDateTime = anmar.SharpMimeTools.SharpMimeTools.parseDate(parts[1].Trim());
                    }
                    catch (FormatException)
                    {
                        recvDateTime = DateTime.MinValue;
                    }
                    break;
                }
            }
            return recvDateTime;
        }

        /// <summary>
        /// Same rule as the string-array overload, applied to the Received field as returned by the
        /// back-end. An absent or empty field, a split that is not exactly two pieces, or a
        /// FormatException all give MinValue.
        /// </summary>
        private DateTime ParseReceivedDateTime(Email email)
        {
            DateTime recvDateTime = DateTime.MinValue;

            try
            {
                string headerReceived = email.GetHeaderField("Received");
                if (string.IsNullOrEmpty(headerReceived))
                {
                    return recvDateTime;
                }
                string[] parts = headerReceived.Split(new char[] { ';' });

                // 1th part is our guy
                if (parts.Length != 2)
                {
                    return recvDateTime;
                }

                try
                {
                    recvDateTime = anmar.SharpMimeTools.SharpMimeTools.parseDate(parts[1].Trim());
                }
                catch (FormatException)
                {
                    recvDateTime = DateTime.MinValue;
                }
            }
            catch (FormatException)
            {
                recvDateTime = DateTime.MinValue;
            }

            return recvDateTime;
        }

        /// <summary>
        /// Take the current object in memory and write it to
        /// a MIME file
        /// </summary>
        /// <returns></returns>
        public bool SaveToMIMEFile(string MIMEFilePath, bool overwriteExisting)
        {
            // Unloaded objects never save. With overwriteExisting false, an existing target
            // returns false before any write. Otherwise the back-end's overwrite setting is forced
            // on, which SaveAllAttachments turns off again, and the result of the back-end save is
            // returned.
            if (IsLoaded)
            {
                if (!overwriteExisting)
                {
                    if (File.Exists(MIMEFilePath))
                        return false;
                }
                m_backEndMailMessage.OverwriteExisting = true;
                return m_backEndMailMessage.SaveEml(MIMEFilePath);
            }
            else
            {
                return false;
            }
        }

        public override bool SaveToMIMEFile(String MIMEFilePath)
        {
            // Always overwrites an existing file.
            return SaveToMIMEFile(MIMEFilePath, true);
        }

        /// <summary>
        /// Normal and related items are saved into the directory pathToSaveTo under the back-end's
        /// own file name, while embedded mails are written to the full path fullpath. Callers must
        /// pass the argument that matches the type.
        /// </summary>
        private bool _SaveAttachment(Email email, AttachmentType attType, int index,
            string pathToSaveTo, string fullpath)
        {
            switch (attType)
            {
                case AttachmentType.Normal:
                    return email.SaveAttachedFile(index, pathToSaveTo);

                case AttachmentType.EmbeddedEmail:
                    return email.GetAttachedMessage(index).SaveEml(fullpath);

                case AttachmentType.RelatedItem:
                    return email.SaveRelatedItem(index, pathToSaveTo);
            }
            throw new ArgumentException("Unknown attachment type");
        }

        /// <summary>
        /// Save an Email attacvhment as a file
        /// </summary>
        /// <param name="attachment"></param>
        /// <param name="pathToSaveTo"></param>
        public override bool SaveAttachment(TorlaNorAttachment attachment, string pathToSaveTo)
        {
            // The descriptor's Index is checked against the back-end's live count for its type,
            // and an existing target file is refused. The item is then saved into the target's
            // directory. For a normal attachment named a.pdf, requested as out\b.pdf, the file is
            // written as out\a.pdf and then moved to out\b.pdf. If the move fails, the written
            // file is deleted and false is returned.
            if (_GetAttachmentCount(m_backEndMailMessage, attachment.AttachmentType) == 0)
            {
                return false;
            }

            if ((attachment.Index < 0) || (attachment.Index > (_GetAttachmentCount(m_backEndMailMessage, attachment.AttachmentType) - 1)))
                return false;

            if (File.Exists(pathToSaveTo))
            {
                return false;
            }
            if (_SaveAttachment(m_backEndMailMessage, attachment.AttachmentType, attachment.Index,
                System.IO.Path.GetDirectoryName(pathToSaveTo), pathToSaveTo))
            {
                // Chilkat allows only saving with a fixed filename. Name changes come later.
                string newName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(pathToSaveTo),
                    _GetAttachmentFilename(m_backEndMailMessage, attachment.AttachmentType, attachment.Index));
                // Embedded mails are already written to the exact target path, and a name that
                // matches ignoring case needs no move.
                if (attachment.AttachmentType != AttachmentType.EmbeddedEmail
                    && string.Compare(System.IO.Path.GetFileName(newName), System.IO.Path.GetFileName(pathToSaveTo), true) != 0)
                {
                    try
                    {
                        if (File.Exists(newName))
                            File.Move(newName, pathToSaveTo);
                    }
                    catch (Exception)
                    {
                        if (File.Exists(newName))
                            File.Delete(newName);

                        return false;
                    }
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Save all attachments into the specified path
        /// </summary>
        /// <param name="pathToSaveTo"></param>
        /// <returns></returns>
        public override bool SaveAllAttachments(String pathToSaveTo)
        {
            // Turning the back-end's overwrite setting off first keeps existing files in the
            // directory, as far as the back-end honours that setting, and the setting stays off
            // afterwards. All three types are attempted even when one fails, and the result is
            // true when at least one item of any type was saved.
            m_backEndMailMessage.OverwriteExisting = false;
            bool normalResult = SaveAllNormal(pathToSaveTo);
            bool embeddedEmailResult = SaveAllEmbeddedEmail(pathToSaveTo);
            bool relatedItemResult = SaveAllRelatedItems(pathToSaveTo);

            if (normalResult || embeddedEmailResult || relatedItemResult)
                return true;
            return false;
        }

        /// <summary>
        /// Returns false when the back-end has no normal attachments. Otherwise it walks the
        /// descriptor list rather than the back-end count. An exception on one item is swallowed so
        /// the remaining items are still tried.
        /// </summary>
        private bool SaveAllNormal(string pathToSaveTo)
        {
            if (_GetAttachmentCount(m_backEndMailMessage, AttachmentType.Normal) < 1)
            {
                return false;
            }

            bool atleastSaved = false;
            var attachmentList = _GetAttachmentList(AttachmentType.Normal);

            for (int i = 0; i < attachmentList.Count; i++)
            {
                try
                {
                    var attachment = attachmentList[i];
                    if (attachment == null)
                        continue;

                    if (attachment.AttachmentType == AttachmentType.Normal)
                    {
                        if (_SaveAttachment(m_backEndMailMessage, AttachmentType.Normal,
                            attachment.Index, pathToSaveTo, null))
                            atleastSaved = true;
                    }
                }
                catch (Exception)
                {
                }
            }

            return atleastSaved;
        }

        /// <summary>
        /// Same pattern as SaveAllNormal, except that each embedded mail is given a full target
        /// path, because its save writes to a file path rather than a directory.
        /// </summary>
        private bool SaveAllEmbeddedEmail(string pathToSaveTo)
        {
            if (_GetAttachmentCount(m_backEndMailMessage, AttachmentType.EmbeddedEmail) < 1)
            {
                return false;
            }

            bool atleastSaved = false;
            var attachmentList = _GetAttachmentList(AttachmentType.EmbeddedEmail);

            for (int i = 0; i < attachmentList.Count; i++)
            {
                try
                {
                    var attachment = attachmentList[i];
                    if (attachment == null)
                        continue;

                    if (attachment.AttachmentType == AttachmentType.EmbeddedEmail)
                    {
                        string fileName = _GetAttachmentFilename(m_backEndMailMessage, AttachmentType.EmbeddedEmail, attachment.Index);
                        // The name from _GetAttachmentFilename is already sanitised, so this
                        // second replacement leaves it as it is.
                        fileName = TorlaNorUtils.ReplaceInvalidFileNameChar(fileName, '_');
                       
                        string newLocation = Path.Combine(pathToSaveTo, fileName);                
                        if (_SaveAttachment(m_backEndMailMessage,
                            AttachmentType.EmbeddedEmail, attachment.Index, pathToSaveTo, newLocation))
                            atleastSaved = true;
                    }
                }
                catch (Exception)
                {
                }
            }

            return atleastSaved;
        }

        /// <summary>
        /// Same pattern as SaveAllNormal, for related items saved into the directory under their
        /// back-end names.
        /// </summary>
        private bool SaveAllRelatedItems(string pathToSaveTo)
        {
            if (_GetAttachmentCount(m_backEndMailMessage, AttachmentType.RelatedItem) < 1)
            {
                return false;
            }

            bool atleastSaved = false;
            var attachmentList = _GetAttachmentList(AttachmentType.RelatedItem);

            for (int i = 0; i < attachmentList.Count; i++)
            {
                try
                {
                    var attachment = attachmentList[i];
                    if (attachment == null)
                        continue;

                    if (attachment.AttachmentType == AttachmentType.RelatedItem)
                    {
                        if (_SaveAttachment(m_backEndMailMessage,
                            AttachmentType.RelatedItem, attachment.Index, pathToSaveTo, null))
                            atleastSaved = true;
                    }
                }
                catch (Exception)
                {
                }
            }

            return atleastSaved;
        }

        /// <summary>
        /// Add an attachment to email
        /// </summary>
        /// <param name="pathToAttachment">Path to the attachment file</param>
        public override bool AddAttachment(TorlaNorAttachment attachment, string pathToAttachment)
        {
            // The count taken before the add lets success be judged by whether the back-end count
            // grew. Without a media type, the back-end picks the content type and returns it, and
            // an empty result aborts the add. With a media type, that type is passed through
            // AddFileAttachment2.
            int oldCount = _GetAttachmentCount(m_backEndMailMessage, AttachmentType.Normal);
            string currentContentType;
            bool result = false;
            if (String.IsNullOrEmpty(attachment.ContentType_MediaType))
            {
                currentContentType = m_backEndMailMessage.AddFileAttachment(pathToAttachment);
                if (String.IsNullOrEmpty(currentContentType))
                    return false;
            }
            else
            {
                currentContentType = attachment.ContentType_MediaType;
                result = m_backEndMailMessage.AddFileAttachment2(pathToAttachment, currentContentType);
                if (!result)
                    return false;
            }

            int newCount = _GetAttachmentCount(m_backEndMailMessage, AttachmentType.Normal);

            // This result only decides whether the Content-ID step below runs.
            if (oldCount == newCount)
                result = false;
            else
                result = true;

            // The new attachment is the last one, so it gets a Content-ID header in angle brackets
            // ("img1" becomes "<img1>"). The top-level Content-Type is then switched from
            // multipart/mixed to multipart/related.
            if (result && !String.IsNullOrEmpty(attachment.ContentId))
            {
                m_backEndMailMessage.AddAttachmentHeader(_GetAttachmentCount(m_backEndMailMessage, AttachmentType.Normal) - 1,
                    "Content-ID",
                    String.Format("<{0}>", attachment.ContentId));
                string contentType = m_backEndMailMessage.GetHeaderField("Content-Type");
                string newContentType = contentType;
                if (!String.IsNullOrEmpty(contentType))
                {
                    // Replace multipart.mixed with multipart/related
                    newContentType = contentType.Replace("multipart/mixed", "multipart/related");
                }

                // AddHeaderField sets this single field, unlike AddHeaderField2, which the header
                // helpers below use to add a duplicate.
                m_backEndMailMessage.AddHeaderField("Content-Type", newContentType);
            }

            // The descriptor is named after the file part of the path. It gets the content type
            // but not the caller's ContentId.
            TorlaNorAttachment attach = new TorlaNorAttachment(Path.GetFileName(pathToAttachment), currentContentType);
            // The back-end file is always added as a normal attachment, so the entry is filed
            // as a normal attachment too.
            attach.AttachmentType = AttachmentType.Normal;
            _AddAttachmentToList(AttachmentType.Normal, attach);
            return true;
        }

        /// <summary>
        /// Live counts from the back-end. The descriptor lists are checked against these counts
        /// before saving or removing.
        /// </summary>
        private int _GetAttachmentCount(Email email, AttachmentType attType)
        {
            switch (attType)
            {
                case AttachmentType.Normal:
                    return email.NumAttachments;

                case AttachmentType.EmbeddedEmail:
                    return email.NumAttachedMessages;

                case AttachmentType.RelatedItem:
                    return email.NumRelatedItems;
            }
            throw new ArgumentException("Unknown attachment type");
        }

        /// <summary>
        /// Normal attachments report the back-end's result, while the other two types report true
        /// once the drop call returns.
        /// </summary>
        private bool _DropSingleAttachment(Chilkat.Email email, AttachmentType attType, int index)
        {
            switch (attType)
            {
                case AttachmentType.Normal:
                    return email.DropSingleAttachment(index);

                case AttachmentType.EmbeddedEmail:
                    email.RemoveAttachedMessage(index);
                    return true;

                case AttachmentType.RelatedItem:
                    email.DropRelatedItem(index);
                    return true;
            }
            throw new ArgumentException("Unknown attachment type");
        }

        /// <summary>
        /// Returns the live list, not a copy, so callers can change entries and their Index values
        /// in place.
        /// </summary>
        private List<TorlaNorAttachment> _GetAttachmentList(AttachmentType attType)
        {
            switch (attType)
            {
                case AttachmentType.Normal:
                    return m_attachmentList;

                case AttachmentType.EmbeddedEmail:
                    return m_attactmentListEmbeddedMail;

                case AttachmentType.RelatedItem:
                    return m_attachmentListRelatedItem;
            }
            throw new ArgumentException("Unknown attachment type");
        }

        /// <summary>
        /// Remove attachment - Only applicable for loaded emails
        /// </summary>
        /// <param name="attachment"></param>
        public override bool RemoveAttachment(TorlaNorAttachment attachment)
        {
            // Validates Index against the back-end count. After a successful drop, every later
            // descriptor's Index is decreased by one and the entry at Index is removed. With
            // indexes 0, 1 and 2, removing 1 turns the old 2 into 1, so list and back-end
            // positions stay aligned. The descriptor passed in must carry the Index of its own
            // list entry.
            if (_GetAttachmentCount(m_backEndMailMessage, attachment.AttachmentType) == 0)
                return false;

            if ((attachment.Index < 0) || (attachment.Index > (_GetAttachmentCount(m_backEndMailMessage, attachment.AttachmentType) - 1)))
                return false;

            if (_DropSingleAttachment(m_backEndMailMessage, attachment.AttachmentType, attachment.Index))
            {
                for (int i = attachment.Index + 1; i < _GetAttachmentList(attachment.AttachmentType).Count; i++)
                    _GetAttachmentList(attachment.AttachmentType)[i].Index -= 1;
                
                _GetAttachmentList(attachment.AttachmentType).RemoveAt(attachment.Index);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Since a file name should ideally be base64 encoded we may be required a base64 encoded file name.
        /// This function returns whether the base64 encoded form is required.
        /// </summary>
        /// <param name="unicodeFileName"></param>
        /// <param name="base64FileName"></param>
        /// <returns></returns>
        public static bool GetBase64FileName(string unicodeFileName, out string base64FileName)
        {
            // Method assumes UTF-8 charset
            bool useBase64 = false;
            // Round-tripping through ASCII turns every non-ASCII character into '?', so any
            // difference means the name needs encoding. The encoded form is produced in every
            // case: "a.txt" returns false with "=?utf-8?B?YS50eHQ=?=". InsertLineBreaks adds a
            // line break after every 76 Base64 characters in long names.
            string str = Encoding.ASCII.GetString(Encoding.ASCII.GetBytes(unicodeFileName));
            if (str != unicodeFileName)
                useBase64 = true;

            UTF8Encoding utf = new UTF8Encoding();
            base64FileName = String.Format("=?utf-8?B?{0}?=", Convert.ToBase64String(utf.GetBytes(unicodeFileName), Base64FormattingOptions.InsertLineBreaks));
            return useBase64;
        }

        /// <summary>
        /// Sets the field on the in-memory message only. The change reaches disk through
        /// SaveToMIMEFile.
        /// </summary>
        public void ChangeHeaderField(string fieldName, string fieldValue)
        {
            m_backEndMailMessage.AddHeaderField(fieldName, fieldValue);
        }

        /// <summary>
        /// Change the header field in the email. If a field does not exist it will be created.
        /// </summary>
        /// <param name="mimeFilePath"></param>
        /// <param name="fieldName"></param>
        /// <param name="fieldValue"></param>
        public static bool ChangeHeaderField(string mimeFilePath, string fieldName, string fieldValue)
        {
            // Loads the file into a separate Email, sets the field and saves the result. Any
            // exception, including from the file replacement, returns false. The instance state of
            // this class is not involved.
            Email email = new Email();

            if (!File.Exists(mimeFilePath))
                return false;

            try
            {
                email.LoadEml(mimeFilePath);
                email.AddHeaderField(fieldName, fieldValue);
                // The message is first saved to a temporary file; the original is replaced only
                // after that save succeeds.
                string tempPath = Path.GetTempFileName();
                email.OverwriteExisting = true;
                if (!email.SaveEml(tempPath))
                {
                    File.Delete(tempPath);
                    return false;
                }
                // File.Move fails when the destination exists, so the original is deleted first.
                if (File.Exists(mimeFilePath))
                    File.Delete(mimeFilePath);
                File.Move(tempPath, mimeFilePath);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Parse a given email header section
        /// </summary>
        /// <param name="input"></param>
        public static NameValueCollection ParseEmailHeader(String input)
        {
            // Parses the text as a whole MIME message and copies only its header fields. Repeated
            // names are merged under one key, as NameValueCollection does.
            NameValueCollection collection = new NameValueCollection();
            Email mail = new Email();
            mail.SetFromMimeText(input);
            for (int i = 0; i < mail.NumHeaderFields; i++)
                collection.Add(mail.GetHeaderFieldName(i), mail.GetHeaderFieldValue(i));

            return collection;            
        }
        /// <summary>
        /// Copies the input file to the output file with its header block replaced. Input lines are
        /// skipped up to the first empty line, or to the end of the file, then newHeader is
        /// written, then the rest of the input unchanged. The output is created, or truncated,
        /// before the input is opened.
        /// </summary>
        public static void WriteHeaderToEmail(string pathToInputMIMEFile, string pathToOutputMIMEFile, string newHeader)
        {
            FileStream sw_stream = null;
            StreamWriter sw = null;

            FileStream sr_stream = null;
            StreamReader sr = null;

            try
            {
                sw_stream = new FileStream(pathToOutputMIMEFile, FileMode.Create, FileAccess.Write, FileShare.None);
                sw = new StreamWriter(sw_stream);

                sr_stream = new FileStream(pathToInputMIMEFile, FileMode.Open, FileAccess.Read);
                sr = new StreamReader(sr_stream);

                // The loop ends on the blank line that separates header from body, or at the end
                // of the stream, where ReadLine returns null.
                while (!String.IsNullOrEmpty(sr.ReadLine()))
                {
                }

                // A header already ending in CRLF gets one more line break from WriteLine,
                // producing the blank separator line. "Subject: x" without a trailing CRLF is
                // followed by WriteLine and an empty WriteLine, giving the same separator.
                if (newHeader.EndsWith("\r\n"))
                {
                    sw.WriteLine(newHeader);
                }
                else
                {
                    sw.WriteLine(newHeader);
                    sw.WriteLine();
                }

                if (!sr.EndOfStream)
                {
                    sw.Write(sr.ReadToEnd());          
                }
            }
            finally
            {
                // Closing the writer flushes buffered output. Both streams are closed even when
                // copying throws.
                if (sw != null)
                {
                    sw.Close();
                }
                sw = null;
                sw_stream = null;

                if (sr != null)
                {
                    sr.Close();
                }
                sr = null;
                sr_stream = null;
            }

        }

        /// <summary>
        /// The rewritten copy goes to a uniquely named file under a temp folder relative to the
        /// current directory, and that folder must already exist. The original is then deleted and
        /// replaced by the copy.
        /// </summary>
        public static void UpdateHeaderOfEmail(string pathToMIMEFile, string newHeader)
        {
            string tempFilePath = Path.GetFullPath
                (@".\temp\" + TorlaNorUtils.GenerateUniqueID());
            WriteHeaderToEmail(pathToMIMEFile, tempFilePath, newHeader);
            File.Delete(pathToMIMEFile);
            File.Move(tempFilePath, pathToMIMEFile);
        }

        /// <summary>
        /// Returns the lines before the first empty line, or the whole file if there is none,
        /// joined with Environment.NewLine and without a trailing line break. A missing file throws
        /// FileNotFoundException.
        /// </summary>
        public static string GetHeader(string pathToMIMEFile)
        {
            StringBuilder header = new StringBuilder();

            if (!File.Exists(pathToMIMEFile))
                throw new System.IO.FileNotFoundException("The file passed does not exist");

            using (StreamReader reader = new StreamReader(pathToMIMEFile))
            {
                string line = reader.ReadLine();
                while (line != null && (line.Length != 0))
                {
                    if (header.Length > 0)
                    {
                        header.AppendLine();
                    }
                    header.Append(line);
                    line = reader.ReadLine();
                }
            }

            return header.ToString();
        }

        /// <summary>
        /// Adds a header field at bottom
        ///  NOTICE: This happens in memory. You will need to call the save to file or the appropriate method
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="fieldValue"></param>
        public string AddHeaderFieldAtBottom(String fieldName, String fieldValue)
        {
            // Defaults to replacing any existing field of the same name rather than adding a
            // second one.
            return AddHeaderFieldAtBottom(fieldName, fieldValue, false);
        }

        /// <summary>
        /// PrependHeaders is turned off only for this call and restored afterwards, so later header
        /// additions keep their previous placement. With addDuplicate true, AddHeaderField2 adds
        /// another field of the same name; otherwise AddHeaderField sets the single field. Returns
        /// the resulting full header text.
        /// </summary>
        public string AddHeaderFieldAtBottom(String fieldName, String fieldValue, bool addDuplicate)
        {
            bool oldPrependHeaders = m_backEndMailMessage.PrependHeaders;
            m_backEndMailMessage.PrependHeaders = false;

            if (addDuplicate)
            {
                m_backEndMailMessage.AddHeaderField2(fieldName, fieldValue);
            }
            else
            {
                m_backEndMailMessage.AddHeaderField(fieldName, fieldValue);
            }

            m_backEndMailMessage.PrependHeaders = oldPrependHeaders;
            return m_backEndMailMessage.Header;
        }

        /// <summary>
        /// Adds a header field at top
        /// NOTICE: This happens in memory. You will need to call the save to file or the appropriate method
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="fieldValue"></param>
        public string AddHeaderFieldAtTop(String fieldName, String fieldValue)
        {
            // Defaults to replacing any existing field of the same name.
            return AddHeaderFieldAtTop(fieldName, fieldValue, false);
        }

        /// <summary>
        /// Mirror of AddHeaderFieldAtBottom with PrependHeaders on for the call, so the new field
        /// goes to the top of the header block. The previous setting is restored and the full
        /// header text is returned.
        /// </summary>
        public string AddHeaderFieldAtTop(String fieldName, String fieldValue, bool addDuplicate)
        {
            bool oldPrependHeaders = m_backEndMailMessage.PrependHeaders;
            m_backEndMailMessage.PrependHeaders = true;

            if (addDuplicate)
            {
                m_backEndMailMessage.AddHeaderField2(fieldName, fieldValue);
            }
            else
            {
                m_backEndMailMessage.AddHeaderField(fieldName, fieldValue);
            }

            m_backEndMailMessage.PrependHeaders = oldPrependHeaders;
            return m_backEndMailMessage.Header;
        }

        /// <summary>
        /// Remove the first instance of the header field with the specified name
        /// NOTICE: This happens in memory. You will need to call the save to file or the appropriate method
        /// </summary>
        /// <param name="fieldName"></param>
        public string RemoveHeaderField(String fieldName)
        {
            // Changes only the in-memory message and returns the resulting header text.
            m_backEndMailMessage.RemoveHeaderField(fieldName);
            return m_backEndMailMessage.Header;
        }

        #endregion

        #endregion

        #region Private Methods

        /// <summary>
        /// Reset this object to a fresh state - Use before loading a new email message
        /// </summary>
        private void ResetForLoadedState()
        {
            // Always starts from a new back-end Email and leaves all three lists present and
            // empty. IsLoaded, the flags and the cached subject, size and dates are not touched
            // here, so callers must set them.
            if (m_backEndMailMessage == null)
            {
                m_backEndMailMessage = new Email();
            }
            else
            {
                m_backEndMailMessage = null;
                m_backEndMailMessage = new Email();
            }

            if (m_attachmentList == null)
                m_attachmentList = new List<TorlaNorAttachment>();
            else
                m_attachmentList.Clear();

            if (m_attactmentListEmbeddedMail == null)
                m_attactmentListEmbeddedMail = new List<TorlaNorAttachment>();
            else
                m_attactmentListEmbeddedMail.Clear();

            if (m_attachmentListRelatedItem == null)
                m_attachmentListRelatedItem = new List<TorlaNorAttachment>();
            else
                m_attachmentListRelatedItem.Clear();

        }

        /// <summary>
        /// Generically parse email addresses
        /// </summary>
        /// <param name="result"></param>
        /// <param name="addressList"></param>
        /// <returns></returns>
        private bool BuildMailAddressCollection(List<TorlaNorMailAddress> result, List<string> addressList)
        {
            // Every raw string yields exactly one address, and the method returns true after
            // processing all of them. When the CleverComponents split succeeds with an empty
            // address part, the fixed default address is used. When TorlaNorMailAddress rejects
            // the address, the default address is used with the parsed display name.
            foreach (string ea in addressList)
            {
                string displayName = "", emailAddress = "";
                bool success = CleverComponents.InetSuite.MailMessage.GetEmailAddressParts(ea, ref displayName, ref emailAddress);

                // if => true and empty => we do not have a mailbox
                if (success && String.IsNullOrEmpty(emailAddress))
                {
                    emailAddress = "noaddress@provided.com";
                }

                TorlaNorMailAddress addr;
                try
                {
                    addr = new TorlaNorMailAddress(emailAddress, displayName);
                }
                catch (Exception)
                {
                    addr = new TorlaNorMailAddress("noaddress@provided.com", displayName);
                }
                result.Add(addr);
            }
            return true;
        }

        /// <summary>
        /// Gets the priority of an email
        /// </summary>
        /// <param name="email">The Chilkat Email object to read the priority of</param>
        /// <returns></returns>
        private MailPriority GetMailPriority(Email email)
        {
            // Missing or empty header gives Normal. A header that does not convert to an integer
            // counts as 3, so "3 (Normal)" gives Normal. Values below 3 map to High, so "1" and
            // "2" give High. Values above 3 map to Low, so "5" gives Low.
            string priority = email.GetHeaderField(FieldNamePriority);

            int imp = 0;

            if (string.IsNullOrEmpty(priority))
            {
                return MailPriority.Normal;
            }

            try
            {
                imp = Convert.ToInt32(priority);
            }
            catch (Exception)
            {
                imp = 3;
            }

            if (imp == 3)
            {
                return MailPriority.Normal;
            }
            else if (imp < 3)
            {
                return MailPriority.High;
            }
            return MailPriority.Low;
        }

        /// <summary>
        /// Sets the priority of an email
        /// </summary>
        /// <param name="email">The Chilkat Email object to be set the priority of</param>
        /// <param name="priority">The priority to set</param>
        private void SetMailPriority(Email email, MailPriority priority)
        {
            // Any existing X-Priority header is removed first. High, Normal and Low are then
            // written as 1, 3 and 5, which GetMailPriority maps back to the same priorities. Any
            // other enum value leaves the header absent.
            email.RemoveHeaderField(FieldNamePriority);
            switch (priority)
            {
                case MailPriority.High:
                    email.AddHeaderField(FieldNamePriority, "1");
                    break;
                case MailPriority.Low:
                    email.AddHeaderField(FieldNamePriority, "5");
                    break;
                case MailPriority.Normal:
                    email.AddHeaderField(FieldNamePriority, "3");
                    break;
                default:
                    break;
            }
        }

        #endregion
    }
}
