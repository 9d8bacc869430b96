// Stand-in for Chilkat.Email (outside code): the members the project calls (047 TorlaNorMailMessage),
// written from those callers. It keeps the message as a MimeKit MimeMessage and hands the MIME work
// on to MimeKit.
//
// How the message tree is read: the first text/plain and the first text/html part that are not
// attachments are the bodies; message/rfc822 parts are attached messages; the parts after the
// root of a multipart/related are related items, unless marked "attachment"; every other leaf
// part is an attachment. Indexes count in document order within each kind.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using MimeKit;

namespace Chilkat
{
    public class Email
    {
        private MimeMessage m_message;
        private string m_charset = "utf-8";

        public Email()
        {
            m_message = new MimeMessage();
            OverwriteExisting = true;
        }

        private Email(MimeMessage message)
        {
            m_message = message;
            OverwriteExisting = true;
        }

        #region Properties

        /// <summary>When false, saving never replaces an existing file.</summary>
        public bool OverwriteExisting { get; set; }

        /// <summary>When true, new header fields go to the top of the header instead of the bottom.</summary>
        public bool PrependHeaders { get; set; }

        public string Subject
        {
            get { return m_message.Subject ?? String.Empty; }
            set { m_message.Subject = value ?? String.Empty; }
        }

        /// <summary>The From field as text, such as <c>"Name" &lt;user@host&gt;</c>.</summary>
        public string From
        {
            get { return m_message.From.ToString(); }
            set { SetAddresses(m_message.From, value); }
        }

        public string ReplyTo
        {
            get { return m_message.ReplyTo.ToString(); }
            set { SetAddresses(m_message.ReplyTo, value); }
        }

        /// <summary>The Date field in UTC; a value set is written as given.</summary>
        public DateTime EmailDate
        {
            get { return HasDate ? m_message.Date.UtcDateTime : DateTime.MinValue; }
            set { m_message.Date = new DateTimeOffset(value); }
        }

        /// <summary>The Date field in local time, or DateTime.MinValue when the message has no valid date.</summary>
        public DateTime LocalDate
        {
            get { return HasDate ? m_message.Date.LocalDateTime : DateTime.MinValue; }
        }

        /// <summary>Charset of the body text. Setting it re-encodes the bodies and is used for bodies added later.</summary>
        public string Charset
        {
            get
            {
                Parts parts = Walk();
                TextPart body = parts.Plain ?? parts.Html;
                if (body != null && !String.IsNullOrEmpty(body.ContentType.Charset))
                    return body.ContentType.Charset;
                return m_charset;
            }
            set
            {
                m_charset = value;
                Parts parts = Walk();
                foreach (TextPart body in new TextPart[] { parts.Plain, parts.Html })
                {
                    if (body != null)
                        Mime.SetText(body, value, body.Text);
                }
            }
        }

        /// <summary>The plain-text body.</summary>
        public string Body
        {
            get { return GetPlainTextBody(); }
            set
            {
                TextPart plain = Walk().Plain;
                if (plain != null)
                    Mime.SetText(plain, m_charset, value);
                else
                    AddPlainTextAlternativeBody(value);
            }
        }

        /// <summary>The whole header block as it is written to the file, lines joined by CRLF.</summary>
        public string Header
        {
            get
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    m_message.WriteTo(FileFormat, stream, true);
                    return Encoding.UTF8.GetString(stream.ToArray()).TrimEnd('\r', '\n');
                }
            }
        }

        /// <summary>Size of the message in bytes as it would be saved.</summary>
        public int Size
        {
            get
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    m_message.WriteTo(FileFormat, stream);
                    return (int)stream.Length;
                }
            }
        }

        public int NumTo { get { return m_message.To.Mailboxes.Count(); } }
        public int NumCC { get { return m_message.Cc.Mailboxes.Count(); } }
        public int NumBcc { get { return m_message.Bcc.Mailboxes.Count(); } }

        public int NumHeaderFields { get { return AllHeaders().Count; } }
        public int NumAttachments { get { return Walk().Attachments.Count; } }
        public int NumAttachedMessages { get { return Walk().Messages.Count; } }
        public int NumRelatedItems { get { return Walk().Related.Count; } }

        #endregion

        #region Load and save

        public bool LoadEml(string path)
        {
            try
            {
                m_message = MimeMessage.Load(path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool SaveEml(string path)
        {
            if (!OverwriteExisting && File.Exists(path))
                return false;
            try
            {
                using (FileStream stream = File.Create(path))
                    m_message.WriteTo(FileFormat, stream);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Loads the message from MIME text; a header block alone gives a message with headers only.</summary>
        public bool SetFromMimeText(string mimeText)
        {
            try
            {
                m_message = MimeMessage.Load(new MemoryStream(Encoding.UTF8.GetBytes(mimeText ?? String.Empty)));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>The body tree of the message. Changes made through it go into this message.</summary>
        public Mime GetMimeObject()
        {
            if (m_message.Body == null)
                m_message.Body = new TextPart("plain") { Text = String.Empty };
            return new Mime(m_message.Body);
        }

        /// <summary>Makes the given tree the body of the message.</summary>
        public bool SetFromMimeObject(Mime mime)
        {
            if (mime == null)
                return false;
            m_message.Body = mime.Entity;
            return true;
        }

        #endregion

        #region Header fields

        /// <summary>The value of the first field of that name, or null when there is none.</summary>
        public string GetHeaderField(string fieldName)
        {
            Header header = AllHeaders().FirstOrDefault(h => IsNamed(h, fieldName));
            return header == null ? null : header.Value;
        }

        public string GetHeaderFieldName(int index)
        {
            List<Header> headers = AllHeaders();
            return index >= 0 && index < headers.Count ? headers[index].Field : null;
        }

        public string GetHeaderFieldValue(int index)
        {
            List<Header> headers = AllHeaders();
            return index >= 0 && index < headers.Count ? headers[index].Value : null;
        }

        /// <summary>Sets a field: the first field of that name takes the value and the others go; a new field is added.</summary>
        public void AddHeaderField(string fieldName, string fieldValue)
        {
            HeaderList headers = HeadersFor(fieldName);
            int index = headers.IndexOf(fieldName);
            if (index < 0)
            {
                AddHeaderField2(fieldName, fieldValue);
                return;
            }
            headers[index] = new Header(fieldName, fieldValue ?? String.Empty);
            for (int i = headers.Count - 1; i > index; i--)
            {
                if (IsNamed(headers[i], fieldName))
                    headers.RemoveAt(i);
            }
            HeaderChanged(fieldName);
        }

        /// <summary>Adds a field even when one of that name exists already.</summary>
        public void AddHeaderField2(string fieldName, string fieldValue)
        {
            HeaderList headers = HeadersFor(fieldName);
            Header header = new Header(fieldName, fieldValue ?? String.Empty);
            if (PrependHeaders)
                headers.Insert(0, header);
            else
                headers.Add(header);
            HeaderChanged(fieldName);
        }

        /// <summary>Removes the first field of that name.</summary>
        public void RemoveHeaderField(string fieldName)
        {
            HeaderList headers = HeadersFor(fieldName);
            int index = headers.IndexOf(fieldName);
            if (index < 0)
                return;
            headers.RemoveAt(index);
            HeaderChanged(fieldName);
        }

        #endregion

        #region Recipients

        public string GetTo(int index) { return m_message.To.Mailboxes.ElementAt(index).ToString(); }
        public string GetCC(int index) { return m_message.Cc.Mailboxes.ElementAt(index).ToString(); }
        public string GetBcc(int index) { return m_message.Bcc.Mailboxes.ElementAt(index).ToString(); }

        public bool AddTo(string friendlyName, string emailAddress) { return AddAddress(m_message.To, friendlyName, emailAddress); }
        public bool AddCC(string friendlyName, string emailAddress) { return AddAddress(m_message.Cc, friendlyName, emailAddress); }
        public bool AddBcc(string friendlyName, string emailAddress) { return AddAddress(m_message.Bcc, friendlyName, emailAddress); }

        public void ClearTo() { m_message.To.Clear(); }
        public void ClearCC() { m_message.Cc.Clear(); }
        public void ClearBcc() { m_message.Bcc.Clear(); }

        #endregion

        #region Bodies

        public bool HasPlainTextBody() { return Walk().Plain != null; }
        public bool HasHtmlBody() { return Walk().Html != null; }

        /// <summary>The plain-text body, or an empty string when there is none.</summary>
        public string GetPlainTextBody()
        {
            TextPart plain = Walk().Plain;
            return plain == null ? String.Empty : plain.Text;
        }

        /// <summary>The HTML body, or an empty string when there is none.</summary>
        public string GetHtmlBody()
        {
            TextPart html = Walk().Html;
            return html == null ? String.Empty : html.Text;
        }

        /// <summary>Replaces the HTML body, or adds one as an alternative when there is none.</summary>
        public void SetHtmlBody(string html)
        {
            TextPart part = Walk().Html;
            if (part != null)
                Mime.SetText(part, m_charset, html);
            else
                AddHtmlAlternativeBody(html);
        }

        public bool AddPlainTextAlternativeBody(string body)
        {
            return AddAlternativeBody("plain", body);
        }

        public bool AddHtmlAlternativeBody(string body)
        {
            return AddAlternativeBody("html", body);
        }

        #endregion

        #region Attachments

        /// <summary>Adds the file as an attachment; returns its content type (from the file extension), or null on failure.</summary>
        public string AddFileAttachment(string path)
        {
            string contentType = MimeTypes.GetMimeType(path);
            return AddFileAttachment2(path, contentType) ? contentType : null;
        }

        /// <summary>Adds the file as an attachment of the given content type. The file is read at once.</summary>
        public bool AddFileAttachment2(string path, string contentType)
        {
            byte[] data;
            try
            {
                data = File.ReadAllBytes(path);
            }
            catch (Exception)
            {
                return false;
            }

            ContentType type;
            if (!ContentType.TryParse(contentType ?? String.Empty, out type))
                type = new ContentType("application", "octet-stream");
            MimeEntity part;
            if (type.IsMimeType("message", "rfc822"))
            {
                // A mail file goes in as an attached message, which may not be base64-encoded.
                part = new MessagePart("rfc822") { Message = MimeMessage.Load(new MemoryStream(data)) };
            }
            else
            {
                part = new MimePart(type)
                {
                    Content = new MimeContent(new MemoryStream(data)),
                    ContentTransferEncoding = ContentEncoding.Base64
                };
            }
            part.ContentDisposition = new ContentDisposition(ContentDisposition.Attachment);
            part.ContentDisposition.FileName = Path.GetFileName(path);

            Multipart mixed = m_message.Body as Multipart;
            if (mixed == null || !mixed.ContentType.IsMimeType("multipart", "mixed"))
            {
                mixed = new Multipart("mixed");
                if (m_message.Body != null)
                    mixed.Add(m_message.Body);
                m_message.Body = mixed;
            }
            mixed.Add(part);
            return true;
        }

        /// <summary>Sets a header field of the index-th attachment.</summary>
        public void AddAttachmentHeader(int index, string fieldName, string fieldValue)
        {
            Walk().Attachments[index].Entity.Headers[fieldName] = fieldValue;
        }

        public string GetAttachmentFilename(int index) { return FileNameOf(Walk().Attachments[index].Entity); }
        public string GetAttachmentContentType(int index) { return Walk().Attachments[index].Entity.ContentType.MimeType; }
        public string GetAttachmentContentID(int index) { return Walk().Attachments[index].Entity.ContentId ?? String.Empty; }
        public int GetAttachmentSize(int index) { return DataOf(Walk().Attachments[index].Entity).Length; }

        /// <summary>Writes the index-th attachment into the folder under its own file name.</summary>
        public bool SaveAttachedFile(int index, string directory)
        {
            return SaveItem(Walk().Attachments, index, directory);
        }

        public bool DropSingleAttachment(int index)
        {
            return Drop(Walk().Attachments, index);
        }

        public Email GetAttachedMessage(int index)
        {
            return new Email(((MessagePart)Walk().Messages[index].Entity).Message);
        }

        public string GetAttachedMessageFilename(int index)
        {
            return FileNameOf(Walk().Messages[index].Entity);
        }

        public void RemoveAttachedMessage(int index)
        {
            Drop(Walk().Messages, index);
        }

        public string GetRelatedFilename(int index) { return FileNameOf(Walk().Related[index].Entity); }
        public string GetRelatedContentType(int index) { return Walk().Related[index].Entity.ContentType.MimeType; }
        public string GetRelatedContentID(int index) { return Walk().Related[index].Entity.ContentId ?? String.Empty; }
        public byte[] GetRelatedData(int index) { return DataOf(Walk().Related[index].Entity); }

        public bool SaveRelatedItem(int index, string directory)
        {
            return SaveItem(Walk().Related, index, directory);
        }

        public void DropRelatedItem(int index)
        {
            Drop(Walk().Related, index);
        }

        #endregion

        #region Helpers

        /// <summary>Files are written with CRLF line ends, as mail files are on the wire.</summary>
        private static readonly FormatOptions FileFormat = CreateFileFormat();

        private static FormatOptions CreateFileFormat()
        {
            FormatOptions options = FormatOptions.Default.Clone();
            options.NewLineFormat = NewLineFormat.Dos;
            return options;
        }

        private bool HasDate
        {
            get { return m_message.Headers.Contains(HeaderId.Date) && m_message.Date != DateTimeOffset.MinValue; }
        }

        private static bool IsNamed(Header header, string fieldName)
        {
            return String.Equals(header.Field, fieldName, StringComparison.OrdinalIgnoreCase);
        }

        private static bool IsContentField(string fieldName)
        {
            return fieldName != null && fieldName.StartsWith("Content-", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>MimeKit keeps the Content-* fields of the top level on the body, the others on the message.</summary>
        private HeaderList HeadersFor(string fieldName)
        {
            if (!IsContentField(fieldName))
                return m_message.Headers;
            if (m_message.Body == null)
                m_message.Body = new TextPart("plain") { Text = String.Empty };
            return m_message.Body.Headers;
        }

        private List<Header> AllHeaders()
        {
            List<Header> headers = new List<Header>(m_message.Headers);
            if (m_message.Body != null)
                headers.AddRange(m_message.Body.Headers);
            return headers;
        }

        /// <summary>A changed Content-* field of the top level can change the body's kind, so the message is read again.</summary>
        private void HeaderChanged(string fieldName)
        {
            if (!IsContentField(fieldName))
                return;
            using (MemoryStream stream = new MemoryStream())
            {
                m_message.WriteTo(FileFormat, stream);
                stream.Position = 0;
                m_message = MimeMessage.Load(stream);
            }
        }

        private static void SetAddresses(InternetAddressList list, string value)
        {
            list.Clear();
            InternetAddressList parsed;
            if (InternetAddressList.TryParse(value ?? String.Empty, out parsed))
                list.AddRange(parsed);
            else if (!String.IsNullOrEmpty(value))
                list.Add(new MailboxAddress(String.Empty, value.Trim()));
        }

        private static bool AddAddress(InternetAddressList list, string friendlyName, string emailAddress)
        {
            try
            {
                list.Add(new MailboxAddress(friendlyName ?? String.Empty, emailAddress ?? String.Empty));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Adds a text body of the given subtype as an alternative to the body there is: into a
        /// multipart/alternative, or by making one around the existing body (in place of the first
        /// part of a multipart/mixed).
        /// </summary>
        private bool AddAlternativeBody(string subtype, string text)
        {
            TextPart part = new TextPart(subtype);
            Mime.SetText(part, m_charset, text);
            bool plain = subtype == "plain";

            Multipart mixed = m_message.Body as Multipart;
            if (mixed != null && mixed.ContentType.IsMimeType("multipart", "mixed"))
            {
                MimeEntity first = mixed.Count > 0 ? mixed[0] : null;
                if (first == null || first.IsAttachment || !(first is TextPart || first is Multipart))
                {
                    mixed.Insert(0, part);
                    return true;
                }
                mixed[0] = MakeAlternative(first, part, plain);
                return true;
            }

            m_message.Body = m_message.Body == null ? part : MakeAlternative(m_message.Body, part, plain);
            return true;
        }

        private static MimeEntity MakeAlternative(MimeEntity body, TextPart part, bool plain)
        {
            Multipart alternative = body as Multipart;
            if (alternative == null || !alternative.ContentType.IsMimeType("multipart", "alternative"))
            {
                alternative = new Multipart("alternative");
                alternative.Add(body);
            }
            // The plain text goes first and the HTML last, the richer form last as usual.
            if (plain)
                alternative.Insert(0, part);
            else
                alternative.Add(part);
            return alternative;
        }

        private static string FileNameOf(MimeEntity entity)
        {
            MimePart part = entity as MimePart;
            if (part != null)
                return part.FileName ?? String.Empty;
            if (entity.ContentDisposition != null && !String.IsNullOrEmpty(entity.ContentDisposition.FileName))
                return entity.ContentDisposition.FileName;
            return entity.ContentType.Name ?? String.Empty;
        }

        private static byte[] DataOf(MimeEntity entity)
        {
            MimePart part = entity as MimePart;
            if (part != null)
                return Mime.DecodeContent(part);
            using (MemoryStream stream = new MemoryStream())
            {
                ((MessagePart)entity).Message.WriteTo(FileFormat, stream);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Writes an item into the folder under its file name with the characters a file name
        /// cannot hold replaced by '_', or ATTnnnnn (1-based) when it has none. With
        /// OverwriteExisting off, a name in use gets a number: name(1).ext.
        /// </summary>
        private bool SaveItem(List<Item> items, int index, string directory)
        {
            try
            {
                string fileName = FileNameOf(items[index].Entity);
                foreach (char c in Path.GetInvalidFileNameChars())
                    fileName = fileName.Replace(c, '_');
                if (fileName.Length == 0)
                    fileName = String.Format("ATT{0:D5}", index + 1);

                if (!String.IsNullOrEmpty(directory))
                    Directory.CreateDirectory(directory);
                string path = Path.Combine(directory ?? String.Empty, fileName);
                for (int n = 1; !OverwriteExisting && File.Exists(path); n++)
                    path = Path.Combine(directory ?? String.Empty, String.Format("{0}({1}){2}",
                        Path.GetFileNameWithoutExtension(fileName), n, Path.GetExtension(fileName)));

                File.WriteAllBytes(path, DataOf(items[index].Entity));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private bool Drop(List<Item> items, int index)
        {
            if (index < 0 || index >= items.Count)
                return false;
            Item item = items[index];
            if (item.Parent != null)
                item.Parent.Remove(item.Entity);
            else
                m_message.Body = new TextPart("plain") { Text = String.Empty };
            return true;
        }

        private sealed class Item
        {
            public MimeEntity Entity;
            public Multipart Parent;
        }

        private sealed class Parts
        {
            public TextPart Plain;
            public TextPart Html;
            public readonly List<Item> Attachments = new List<Item>();
            public readonly List<Item> Messages = new List<Item>();
            public readonly List<Item> Related = new List<Item>();
        }

        private Parts Walk()
        {
            Parts parts = new Parts();
            Walk(m_message.Body, null, false, parts);
            return parts;
        }

        private static void Walk(MimeEntity entity, Multipart parent, bool related, Parts parts)
        {
            if (entity == null)
                return;

            Multipart multipart = entity as Multipart;
            if (multipart != null)
            {
                bool isRelated = multipart.ContentType.IsMimeType("multipart", "related");
                for (int i = 0; i < multipart.Count; i++)
                    Walk(multipart[i], multipart, isRelated && i > 0, parts);
                return;
            }

            Item item = new Item { Entity = entity, Parent = parent };
            if (entity is MessagePart)
            {
                parts.Messages.Add(item);
                return;
            }

            TextPart text = entity as TextPart;
            if (text != null && !related && !text.IsAttachment && String.IsNullOrEmpty(text.FileName))
            {
                if (text.IsPlain && parts.Plain == null)
                {
                    parts.Plain = text;
                    return;
                }
                if (text.IsHtml && parts.Html == null)
                {
                    parts.Html = text;
                    return;
                }
            }

            if (related && !entity.IsAttachment)
                parts.Related.Add(item);
            else
                parts.Attachments.Add(item);
        }

        #endregion
    }
}
