// Stand-in for Chilkat.Mime (outside code): the members the project calls (047 TorlaNorMailMessage),
// written from those callers. A Mime object is one node of the message tree and hands on to MimeKit.
using System;
using System.IO;
using System.Text;
using MimeKit;

namespace Chilkat
{
    public class Mime
    {
        private MimeEntity m_entity;

        internal Mime(MimeEntity entity)
        {
            m_entity = entity;
        }

        /// <summary>The MimeKit node this object works on; changes go straight into the message tree.</summary>
        internal MimeEntity Entity
        {
            get { return m_entity; }
        }

        /// <summary>Component unlock: the stand-in has no licensing of its own.</summary>
        public bool UnlockComponent(string unlockCode)
        {
            return true;
        }

        public int NumParts
        {
            get
            {
                Multipart multipart = m_entity as Multipart;
                return multipart == null ? 0 : multipart.Count;
            }
        }

        /// <summary>The index-th sub-part (0-based), or null when there is none.</summary>
        public Mime GetPart(int index)
        {
            Multipart multipart = m_entity as Multipart;
            if (multipart == null || index < 0 || index >= multipart.Count)
                return null;
            return new Mime(multipart[index]);
        }

        public bool IsMultipartRelated()
        {
            return m_entity is Multipart && m_entity.ContentType.IsMimeType("multipart", "related");
        }

        public bool IsMultipartMixed()
        {
            return m_entity is Multipart && m_entity.ContentType.IsMimeType("multipart", "mixed");
        }

        public bool IsMultipartAlternative()
        {
            return m_entity is Multipart && m_entity.ContentType.IsMimeType("multipart", "alternative");
        }

        public bool IsPlainText()
        {
            return m_entity.ContentType.IsMimeType("text", "plain");
        }

        public bool IsHtml()
        {
            return m_entity.ContentType.IsMimeType("text", "html");
        }

        /// <summary>The body with its transfer encoding undone, as text in the part's charset.</summary>
        public string GetBodyDecoded()
        {
            TextPart text = m_entity as TextPart;
            if (text != null)
                return text.Text;
            MimePart part = m_entity as MimePart;
            if (part == null || part.Content == null)
                return String.Empty;
            return Encoding.GetEncoding("iso-8859-1").GetString(DecodeContent(part));
        }

        /// <summary>Replaces the body of this part with the given text.</summary>
        public void SetBody(string text)
        {
            MimePart part = m_entity as MimePart;
            if (part == null)
                return;
            SetText(part, "utf-8", text);
        }

        /// <summary>Writes text into a part in the given charset and picks a 7-bit-safe transfer encoding for it.</summary>
        internal static void SetText(MimePart part, string charset, string text)
        {
            TextPart textPart = part as TextPart;
            if (textPart != null)
            {
                textPart.SetText(String.IsNullOrEmpty(charset) ? "utf-8" : charset, text ?? String.Empty);
            }
            else
            {
                part.Content = new MimeContent(new MemoryStream(Encoding.UTF8.GetBytes(text ?? String.Empty)));
            }

            switch (part.ContentTransferEncoding)
            {
                case ContentEncoding.Default:
                case ContentEncoding.SevenBit:
                case ContentEncoding.EightBit:
                case ContentEncoding.Binary:
                    part.ContentTransferEncoding = part.GetBestEncoding(EncodingConstraint.SevenBit);
                    break;
            }
        }

        /// <summary>The content of a leaf part with its transfer encoding undone.</summary>
        internal static byte[] DecodeContent(MimePart part)
        {
            if (part.Content == null)
                return new byte[0];
            using (MemoryStream stream = new MemoryStream())
            {
                part.Content.DecodeTo(stream);
                return stream.ToArray();
            }
        }
    }
}
