/*
 * Wraps a message stored as a MIME file: constructing it only records the path, and the file is
 * parsed the first time a property is used. Every overridden getter, and every setter except the
 * one for HasAttachments, calls EnsureMIMEFileParsed before delegating to the base class.
 * EnsureMIMEFileParsed flips a one-way flag after ParseMIMEFile returns. SaveToMIMEFile checks the
 * same flag: while the message is still unparsed it copies the source file as is, and once parsed
 * it defers to the base class's own saving.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Net.Mail;
using System.Text;

namespace TaldaTec.TorlaNor.Config
{
    /// <summary>
    /// A mail message backed by a MIME file that is parsed only when its content is first needed
    /// </summary>
    [Serializable]
    public class TorlaNorMailMessageLight : TorlaNorMailMessage
    {
        #region Private Members
        /// <summary>
        /// Path given to the constructor. ParseMIMEFile reads it on first access, and
        /// SaveToMIMEFile uses it as the copy source while the message is still unparsed.
        /// </summary>
        private string m_originalMIMEFilePath;
        /// <summary>
        /// One-way flag: false until ParseMIMEFile has returned without throwing, then true for the
        /// life of the object. It also chooses which path SaveToMIMEFile takes.
        /// </summary>
        private bool m_originalMIMEFileParsed;
        #endregion

        public TorlaNorMailMessageLight(TorlaNorMailMessageLight copy)
        {
        }

        /// <summary>
        /// Only stores the path and marks the message unread. The file is not opened here, so any
        /// problem with it surfaces only when a property is first used or the message is saved.
        /// </summary>
        public TorlaNorMailMessageLight(string pathToMIMEFile)
        {
            Unread = true;
            m_originalMIMEFilePath = pathToMIMEFile;
            m_originalMIMEFileParsed = false;
        }

        private void EnsureMIMEFileParsed()
        {
            // The flag is set only after ParseMIMEFile returns. If parsing throws, the exception
            // reaches the caller of the property, and the next access tries the file again.
            if (!m_originalMIMEFileParsed)
            {
                ParseMIMEFile(m_originalMIMEFilePath);
                m_originalMIMEFileParsed = true;
            }
        }

        #region Properties
        public override ReadOnlyCollection<TorlaNorAttachment> Attachments
        {
            get
            {
                EnsureMIMEFileParsed();
                return base.Attachments;
            }
        }

        public override List<TorlaNorMailAddress> BCC
        {
            get
            {
                EnsureMIMEFileParsed();
                return base.BCC;
            }
            // Parsing before the assignment means no later access can run ParseMIMEFile after this
            // value is stored; the setters below follow the same order.
            set
            {
                EnsureMIMEFileParsed();
                base.BCC = value;
            }
        }

        public override Encoding BodyEncoding
        {
            get
            {
                EnsureMIMEFileParsed();
                return base.BodyEncoding;
            }
            set
            {
                EnsureMIMEFileParsed();
                base.BodyEncoding = value;
            }
        }

        public override string BodyHTML
        {
            get
            {
                EnsureMIMEFileParsed();
                return base.BodyHTML;
            }
            set
            {
                EnsureMIMEFileParsed();
                base.BodyHTML = value;
            }
        }

        public override string BodyPlain
        {
            get
            {
                EnsureMIMEFileParsed();
                return base.BodyPlain;
            }
            set
            {
                EnsureMIMEFileParsed();
                base.BodyPlain = value;
            }
        }

        public override List<string> Categories
        {
            get
            {
                EnsureMIMEFileParsed();
                return base.Categories;
            }
            set
            {
                EnsureMIMEFileParsed();
                base.Categories = value;
            }
        }

        public override List<TorlaNorMailAddress> CC
        {
            get
            {
                EnsureMIMEFileParsed();
                return base.CC;
            }
            set
            {
                EnsureMIMEFileParsed();
                base.CC = value;
            }
        }

        public override TorlaNorMailAddress From
        {
            get
            {
                EnsureMIMEFileParsed();
                return base.From;
            }
            set
            {
                EnsureMIMEFileParsed();
                base.From = value;
            }
        }

        public override bool HasAttachments
        {
            get
            {
                EnsureMIMEFileParsed();
                return base.HasAttachments;
            }
            set
            {
                base.HasAttachments = value;
            }
        }

        public override NameValueCollection Headers
        {
            get
            {
                EnsureMIMEFileParsed();
                return base.Headers;
            }
            set
            {
                EnsureMIMEFileParsed();
                base.Headers = value;
            }
        }

        public override MailPriority Priority
        {
            get
            {
                EnsureMIMEFileParsed();
                return base.Priority;
            }
            set
            {
                EnsureMIMEFileParsed();
                base.Priority = value;
            }
        }

        public override TorlaNorMailAddress ReplyTo
        {
            get
            {
                EnsureMIMEFileParsed();
                return base.ReplyTo;
            }
            set
            {
                EnsureMIMEFileParsed();
                base.ReplyTo = value;
            }
        }

        public override DateTime SendDateTime
        {
            get
            {
                EnsureMIMEFileParsed();
                return base.SendDateTime;
            }
            set
            {
                EnsureMIMEFileParsed();
                base.SendDateTime = value;
            }
        }

        public override DateTime ReceiveDateTime
        {
            get
            {
                EnsureMIMEFileParsed();
                return base.ReceiveDateTime;
            }
            set
            {
                EnsureMIMEFileParsed();
                base.ReceiveDateTime = value;
            }
        }

        public override uint Size
        {
            get
            {
                EnsureMIMEFileParsed();
                return base.Size;
            }
            set
            {
                EnsureMIMEFileParsed();
                base.Size = value;
            }
        }

        public override Encoding SubjectEncoding
        {
            get
            {
                EnsureMIMEFileParsed();
                return base.SubjectEncoding;
            }
            set
            {
                EnsureMIMEFileParsed();
                base.SubjectEncoding = value;
            }
        }

        public override string Subject
        {
            get
            {
                EnsureMIMEFileParsed();
                return base.Subject;
            }
            set
            {
                EnsureMIMEFileParsed();
                base.Subject = value;
            }
        }

        public override List<TorlaNorMailAddress> To
        {
            get
            {
                EnsureMIMEFileParsed();
                return base.To;
            }
            set
            {
                EnsureMIMEFileParsed();
                base.To = value;
            }
        }
        #endregion

        /// <summary>
        /// While nothing has been read, the original file is copied unchanged, which avoids parsing
        /// it only to write it out again. Using any property that triggers parsing first switches
        /// this call to the base class's save.
        /// </summary>
        public override bool SaveToMIMEFile(string MIMEFilePath)
        {
            if (!m_originalMIMEFileParsed)
            {
                try
                {
                    // File.Copy without an overwrite argument throws when MIMEFilePath already
                    // exists. That and any other failure, such as a missing source file, is
                    // reported as false rather than thrown.
                    File.Copy(m_originalMIMEFilePath, MIMEFilePath);
                }
                catch (Exception)
                {
                    return false;
                }
                return true;
            }
            return base.SaveToMIMEFile(MIMEFilePath);
        }
    }
}
