// Stand-in for the wodImapServer COM component (outside code, interop namespace
// Interop.calretro): the FETCH data of a message (RFC 3501 section 7.4.2) read from the message
// file, with MimeKit parsing the MIME structure for ENVELOPE, BODYSTRUCTURE, part sections and
// the text that SEARCH looks in.
namespace Interop.calretro
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Text.RegularExpressions;
    using MimeKit;
    using MimeKit.Utils;

    /// <summary>Bytes of a response, with literals where a string needs one.</summary>
    internal class ResponseWriter
    {
        private readonly MemoryStream m_data = new MemoryStream();

        public void Append(string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            m_data.Write(bytes, 0, bytes.Length);
        }

        public void Literal(byte[] data)
        {
            Append("{" + data.Length + "}\r\n");
            m_data.Write(data, 0, data.Length);
        }

        /// <summary>NIL, a quoted string, or a literal for text that a quoted string cannot hold.</summary>
        public void NString(string text)
        {
            if (text == null)
            {
                Append("NIL");
                return;
            }
            foreach (char c in text)
            {
                if (c < 0x20 || c > 0x7e)
                {
                    Literal(Encoding.UTF8.GetBytes(text));
                    return;
                }
            }
            Append("\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"");
        }

        public byte[] ToArray()
        {
            return m_data.ToArray();
        }
    }

    /// <summary>One message file: raw bytes (CRLF line ends), internal date and MIME tree.</summary>
    internal class ImapMessageData
    {
        public readonly int Uid;
        public readonly string File;
        public readonly byte[] Raw;
        public readonly DateTime InternalDate;
        private MimeMessage m_mime;

        public ImapMessageData(int uid, string file)
        {
            Uid = uid;
            File = file;
            Raw = ToCrlf(System.IO.File.ReadAllBytes(file));
            InternalDate = System.IO.File.GetLastWriteTime(file);
        }

        public MimeMessage Mime
        {
            get
            {
                if (m_mime == null)
                {
                    m_mime = MimeMessage.Load(new MemoryStream(Raw, false));
                }
                return m_mime;
            }
        }

        /// <summary>SEARCH: whether a header field (any field when null) holds text, ignoring case.</summary>
        public bool HeaderContains(string field, string text)
        {
            foreach (Header header in Mime.Headers)
            {
                if ((field == null || string.Equals(header.Field, field, StringComparison.OrdinalIgnoreCase)) &&
                    header.Value.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>SEARCH: whether the decoded text parts hold text, ignoring case.</summary>
        public bool BodyContains(string text)
        {
            foreach (MimeEntity part in Mime.BodyParts)
            {
                TextPart textPart = part as TextPart;
                if (textPart != null && textPart.Text.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return true;
                }
            }
            return false;
        }

        private static byte[] ToCrlf(byte[] data)
        {
            bool bare = false;
            for (int i = 0; i < data.Length && !bare; i++)
            {
                bare = data[i] == '\n' && (i == 0 || data[i - 1] != '\r');
            }
            if (!bare)
            {
                return data;
            }
            MemoryStream result = new MemoryStream(data.Length + data.Length / 20);
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] == '\n' && (i == 0 || data[i - 1] != '\r'))
                {
                    result.WriteByte((byte)'\r');
                }
                result.WriteByte(data[i]);
            }
            return result.ToArray();
        }

        /// <summary>Length of the header including the empty line that ends it.</summary>
        public static int HeaderLength(byte[] data)
        {
            if (data.Length >= 2 && data[0] == '\r' && data[1] == '\n')
            {
                return 2;
            }
            for (int i = 0; i + 3 < data.Length; i++)
            {
                if (data[i] == '\r' && data[i + 1] == '\n' && data[i + 2] == '\r' && data[i + 3] == '\n')
                {
                    return i + 4;
                }
            }
            return data.Length;
        }

        public static byte[] Slice(byte[] data, int start, int length)
        {
            byte[] result = new byte[length];
            Array.Copy(data, start, result, 0, length);
            return result;
        }

        /// <summary>An entity as it is sent: its header and its (still encoded) body.</summary>
        public static byte[] Serialize(MimeEntity entity)
        {
            FormatOptions options = FormatOptions.Default.Clone();
            options.NewLineFormat = NewLineFormat.Dos;
            MemoryStream stream = new MemoryStream();
            entity.WriteTo(options, stream);
            return stream.ToArray();
        }

        public static byte[] Serialize(MimeMessage message)
        {
            FormatOptions options = FormatOptions.Default.Clone();
            options.NewLineFormat = NewLineFormat.Dos;
            MemoryStream stream = new MemoryStream();
            message.WriteTo(options, stream);
            return stream.ToArray();
        }
    }

    /// <summary>One item of a FETCH command.</summary>
    internal class FetchItem
    {
        public string Name;        // FLAGS, UID, ENVELOPE, BODY, BODYSTRUCTURE, BODY[], RFC822...
        public string Section;     // inside the brackets, as the client wrote it
        public long PartialStart = -1;
        public long PartialLength;
        public bool SetsSeen;

        private static readonly Regex BodySection = new Regex(@"^(BODY|BODY\.PEEK)\[(.*)\](?:<(\d+)\.(\d+)>)?$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        public static List<FetchItem> Parse(List<Tok> args)
        {
            List<Tok> tokens = args.Count == 1 && args[0].IsList ? args[0].List : args;
            List<FetchItem> items = new List<FetchItem>();
            foreach (Tok token in tokens)
            {
                if (token.IsList || token.Text == null)
                {
                    return null;
                }
                string text = token.Text;
                switch (text.ToUpperInvariant())
                {
                    case "ALL":
                        AddNames(items, "FLAGS", "INTERNALDATE", "RFC822.SIZE", "ENVELOPE");
                        continue;
                    case "FAST":
                        AddNames(items, "FLAGS", "INTERNALDATE", "RFC822.SIZE");
                        continue;
                    case "FULL":
                        AddNames(items, "FLAGS", "INTERNALDATE", "RFC822.SIZE", "ENVELOPE", "BODY");
                        continue;
                    case "FLAGS":
                    case "UID":
                    case "INTERNALDATE":
                    case "RFC822.SIZE":
                    case "ENVELOPE":
                    case "BODY":
                    case "BODYSTRUCTURE":
                    case "RFC822.HEADER":
                        AddNames(items, text.ToUpperInvariant());
                        continue;
                    case "RFC822":
                    case "RFC822.TEXT":
                        items.Add(new FetchItem { Name = text.ToUpperInvariant(), SetsSeen = true });
                        continue;
                }
                Match m = BodySection.Match(text);
                if (!m.Success)
                {
                    return null;
                }
                FetchItem item = new FetchItem();
                item.Name = "BODY[]";
                item.Section = m.Groups[2].Value;
                item.SetsSeen = m.Groups[1].Value.ToUpperInvariant() == "BODY";
                if (m.Groups[3].Success)
                {
                    item.PartialStart = long.Parse(m.Groups[3].Value, CultureInfo.InvariantCulture);
                    item.PartialLength = long.Parse(m.Groups[4].Value, CultureInfo.InvariantCulture);
                }
                items.Add(item);
            }
            return items;
        }

        private static void AddNames(List<FetchItem> items, params string[] names)
        {
            foreach (string name in names)
            {
                items.Add(new FetchItem { Name = name });
            }
        }

        public void Write(ResponseWriter writer, ImapMessageData data)
        {
            int headerLength = ImapMessageData.HeaderLength(data.Raw);
            switch (Name)
            {
                case "INTERNALDATE":
                    DateTime date = data.InternalDate;
                    string zone = date.ToString("zzz", CultureInfo.InvariantCulture).Replace(":", "");
                    writer.Append("INTERNALDATE \"" + date.Day.ToString(CultureInfo.InvariantCulture).PadLeft(2) +
                        date.ToString("-MMM-yyyy HH:mm:ss ", CultureInfo.InvariantCulture) + zone + "\"");
                    return;
                case "RFC822.SIZE":
                    writer.Append("RFC822.SIZE " + data.Raw.Length);
                    return;
                case "ENVELOPE":
                    writer.Append("ENVELOPE ");
                    Envelope(writer, data.Mime);
                    return;
                case "BODY":
                case "BODYSTRUCTURE":
                    writer.Append(Name + " ");
                    Structure(writer, data.Mime.Body, Name == "BODYSTRUCTURE");
                    return;
                case "RFC822":
                    writer.Append("RFC822 ");
                    writer.Literal(data.Raw);
                    return;
                case "RFC822.HEADER":
                    writer.Append("RFC822.HEADER ");
                    writer.Literal(ImapMessageData.Slice(data.Raw, 0, headerLength));
                    return;
                case "RFC822.TEXT":
                    writer.Append("RFC822.TEXT ");
                    writer.Literal(ImapMessageData.Slice(data.Raw, headerLength, data.Raw.Length - headerLength));
                    return;
            }
            byte[] content = SectionBytes(data, Section.Trim()) ?? new byte[0];
            writer.Append("BODY[" + Section.ToUpperInvariant() + "]");
            if (PartialStart >= 0)
            {
                writer.Append("<" + PartialStart + ">");
                long start = Math.Min(PartialStart, content.Length);
                long length = Math.Min(PartialLength, content.Length - start);
                content = ImapMessageData.Slice(content, (int)start, (int)length);
            }
            writer.Append(" ");
            writer.Literal(content);
        }

        // ---- sections ----

        private static byte[] SectionBytes(ImapMessageData data, string section)
        {
            List<int> numbers = new List<int>();
            string rest = section;
            Match m;
            while ((m = Regex.Match(rest, @"^(\d+)(\.|$)")).Success)
            {
                numbers.Add(int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture));
                rest = rest.Substring(m.Length);
            }
            string spec = rest.ToUpperInvariant();
            if (numbers.Count == 0)
            {
                return MessageSection(data.Raw, spec, rest);
            }
            MimeEntity entity = FindPart(data.Mime, numbers);
            if (entity == null)
            {
                return null;
            }
            MessagePart message = entity as MessagePart;
            if (spec.Length == 0)
            {
                if (message != null && message.Message != null)
                {
                    return ImapMessageData.Serialize(message.Message);
                }
                byte[] whole = ImapMessageData.Serialize(entity);
                int length = ImapMessageData.HeaderLength(whole);
                return ImapMessageData.Slice(whole, length, whole.Length - length);
            }
            if (spec == "MIME")
            {
                byte[] whole = ImapMessageData.Serialize(entity);
                return ImapMessageData.Slice(whole, 0, ImapMessageData.HeaderLength(whole));
            }
            if (message == null || message.Message == null)
            {
                return null;
            }
            return MessageSection(ImapMessageData.Serialize(message.Message), spec, rest);
        }

        /// <summary>"", HEADER, TEXT, HEADER.FIELDS (...) or HEADER.FIELDS.NOT (...) of a message.</summary>
        private static byte[] MessageSection(byte[] raw, string spec, string original)
        {
            int headerLength = ImapMessageData.HeaderLength(raw);
            if (spec.Length == 0)
            {
                return raw;
            }
            if (spec == "HEADER")
            {
                return ImapMessageData.Slice(raw, 0, headerLength);
            }
            if (spec == "TEXT")
            {
                return ImapMessageData.Slice(raw, headerLength, raw.Length - headerLength);
            }
            Match m = Regex.Match(original, @"^HEADER\.FIELDS(\.NOT)?\s*\((.*)\)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!m.Success)
            {
                return null;
            }
            bool not = m.Groups[1].Success;
            HashSet<string> names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (string name in m.Groups[2].Value.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                names.Add(name.Trim('"'));
            }
            string header = Encoding.UTF8.GetString(raw, 0, headerLength);
            StringBuilder result = new StringBuilder();
            bool keep = false;
            foreach (string line in header.Split(new string[] { "\r\n" }, StringSplitOptions.None))
            {
                if (line.Length == 0)
                {
                    continue;
                }
                if (line[0] != ' ' && line[0] != '\t')
                {
                    int colon = line.IndexOf(':');
                    string name = colon > 0 ? line.Substring(0, colon).Trim() : line;
                    keep = names.Contains(name) != not;
                }
                if (keep)
                {
                    result.Append(line).Append("\r\n");
                }
            }
            result.Append("\r\n");
            return Encoding.UTF8.GetBytes(result.ToString());
        }

        /// <summary>The entity a part number names (1-based, '.' separated).</summary>
        private static MimeEntity FindPart(MimeMessage message, List<int> numbers)
        {
            MimeEntity current = message.Body;
            for (int i = 0; i < numbers.Count; i++)
            {
                Multipart multipart = current as Multipart;
                if (multipart != null)
                {
                    if (numbers[i] < 1 || numbers[i] > multipart.Count)
                    {
                        return null;
                    }
                    current = multipart[numbers[i] - 1];
                }
                else if (numbers[i] != 1)
                {
                    return null;
                }
                MessagePart inner = current as MessagePart;
                if (i < numbers.Count - 1 && inner != null && inner.Message != null)
                {
                    current = inner.Message.Body;
                }
            }
            return current;
        }

        // ---- ENVELOPE and BODYSTRUCTURE ----

        private static string RawHeader(HeaderList headers, string field)
        {
            foreach (Header header in headers)
            {
                if (string.Equals(header.Field, field, StringComparison.OrdinalIgnoreCase))
                {
                    string value = Encoding.UTF8.GetString(header.RawValue);
                    return value.Replace("\r", "").Replace("\n", "").Trim();
                }
            }
            return null;
        }

        /// <summary>Text that must stay 7-bit in a structure: RFC 2047 encoded if it is not.</summary>
        private static string Ascii(string text, bool phrase)
        {
            if (text == null)
            {
                return null;
            }
            foreach (char c in text)
            {
                if (c > 0x7e)
                {
                    byte[] encoded = phrase ? Rfc2047.EncodePhrase(Encoding.UTF8, text) : Rfc2047.EncodeText(Encoding.UTF8, text);
                    return Encoding.ASCII.GetString(encoded);
                }
            }
            return text;
        }

        private static void Envelope(ResponseWriter writer, MimeMessage message)
        {
            HeaderList headers = message.Headers;
            string from = RawHeader(headers, "From");
            writer.Append("(");
            writer.NString(RawHeader(headers, "Date"));
            writer.Append(" ");
            writer.NString(RawHeader(headers, "Subject"));
            writer.Append(" ");
            Addresses(writer, from);
            writer.Append(" ");
            Addresses(writer, RawHeader(headers, "Sender") ?? from);
            writer.Append(" ");
            Addresses(writer, RawHeader(headers, "Reply-To") ?? from);
            writer.Append(" ");
            Addresses(writer, RawHeader(headers, "To"));
            writer.Append(" ");
            Addresses(writer, RawHeader(headers, "Cc"));
            writer.Append(" ");
            Addresses(writer, RawHeader(headers, "Bcc"));
            writer.Append(" ");
            writer.NString(RawHeader(headers, "In-Reply-To"));
            writer.Append(" ");
            writer.NString(RawHeader(headers, "Message-ID"));
            writer.Append(")");
        }

        private static void Addresses(ResponseWriter writer, string value)
        {
            InternetAddressList list;
            if (string.IsNullOrEmpty(value) || !InternetAddressList.TryParse(value, out list) || list.Count == 0)
            {
                writer.Append("NIL");
                return;
            }
            writer.Append("(");
            foreach (InternetAddress address in list)
            {
                Address(writer, address);
            }
            writer.Append(")");
        }

        private static void Address(ResponseWriter writer, InternetAddress address)
        {
            GroupAddress group = address as GroupAddress;
            if (group != null)
            {
                writer.Append("(NIL NIL ");
                writer.NString(Ascii(group.Name, true));
                writer.Append(" NIL)");
                foreach (InternetAddress member in group.Members)
                {
                    Address(writer, member);
                }
                writer.Append("(NIL NIL NIL NIL)");
                return;
            }
            MailboxAddress mailbox = (MailboxAddress)address;
            writer.Append("(");
            writer.NString(string.IsNullOrEmpty(mailbox.Name) ? null : Ascii(mailbox.Name, true));
            writer.Append(" NIL ");
            writer.NString(mailbox.LocalPart);
            writer.Append(" ");
            writer.NString(string.IsNullOrEmpty(mailbox.Domain) ? null : mailbox.Domain);
            writer.Append(")");
        }

        private static void Parameters(ResponseWriter writer, ParameterList parameters)
        {
            if (parameters == null || parameters.Count == 0)
            {
                writer.Append("NIL");
                return;
            }
            writer.Append("(");
            bool first = true;
            foreach (Parameter parameter in parameters)
            {
                if (!first)
                {
                    writer.Append(" ");
                }
                first = false;
                writer.NString(parameter.Name.ToUpperInvariant());
                writer.Append(" ");
                writer.NString(Ascii(parameter.Value, false));
            }
            writer.Append(")");
        }

        private static void Extension(ResponseWriter writer, MimeEntity entity)
        {
            writer.Append(" ");
            ContentDisposition disposition = entity.ContentDisposition;
            if (disposition == null)
            {
                writer.Append("NIL");
            }
            else
            {
                writer.Append("(");
                writer.NString(disposition.Disposition.ToUpperInvariant());
                writer.Append(" ");
                Parameters(writer, disposition.Parameters);
                writer.Append(")");
            }
            writer.Append(" ");
            writer.NString(RawHeader(entity.Headers, "Content-Language"));
            writer.Append(" ");
            writer.NString(RawHeader(entity.Headers, "Content-Location"));
        }

        private static void Structure(ResponseWriter writer, MimeEntity entity, bool extended)
        {
            Multipart multipart = entity as Multipart;
            if (multipart != null)
            {
                writer.Append("(");
                foreach (MimeEntity child in multipart)
                {
                    Structure(writer, child, extended);
                }
                if (multipart.Count == 0)
                {
                    writer.Append("(\"TEXT\" \"PLAIN\" NIL NIL NIL \"7BIT\" 0 0)");
                }
                writer.Append(" ");
                writer.NString(multipart.ContentType.MediaSubtype.ToUpperInvariant());
                if (extended)
                {
                    writer.Append(" ");
                    Parameters(writer, multipart.ContentType.Parameters);
                    Extension(writer, multipart);
                }
                writer.Append(")");
                return;
            }

            byte[] whole = ImapMessageData.Serialize(entity);
            int headerLength = ImapMessageData.HeaderLength(whole);
            int size = whole.Length - headerLength;
            int lines = 0;
            for (int i = headerLength; i < whole.Length; i++)
            {
                if (whole[i] == '\n')
                {
                    lines++;
                }
            }
            if (size > 0 && whole[whole.Length - 1] != '\n')
            {
                lines++;
            }
            ContentType type = entity.ContentType;
            string encoding = RawHeader(entity.Headers, "Content-Transfer-Encoding");
            writer.Append("(");
            writer.NString(type.MediaType.ToUpperInvariant());
            writer.Append(" ");
            writer.NString(type.MediaSubtype.ToUpperInvariant());
            writer.Append(" ");
            Parameters(writer, type.Parameters);
            writer.Append(" ");
            writer.NString(RawHeader(entity.Headers, "Content-ID"));
            writer.Append(" ");
            writer.NString(Ascii(RawHeader(entity.Headers, "Content-Description"), false));
            writer.Append(" ");
            writer.NString(string.IsNullOrEmpty(encoding) ? "7BIT" : encoding.ToUpperInvariant());
            writer.Append(" " + size);
            MessagePart message = entity as MessagePart;
            if (message != null && message.Message != null && type.IsMimeType("message", "rfc822"))
            {
                writer.Append(" ");
                Envelope(writer, message.Message);
                writer.Append(" ");
                Structure(writer, message.Message.Body, extended);
                writer.Append(" " + lines);
            }
            else if (type.IsMimeType("text", "*"))
            {
                writer.Append(" " + lines);
            }
            if (extended)
            {
                writer.Append(" ");
                writer.NString(RawHeader(entity.Headers, "Content-MD5"));
                Extension(writer, entity);
            }
            writer.Append(")");
        }
    }
}
