// Stand-in for anmar.SharpMimeTools.SharpAttachment (outside code): an attachment taken out of a
// TNEF (winmail.dat) stream, with the members the project calls (064 TorlaNorTNEF and
// TorlaNorMailInspector, web ExtractWinDat), written from those callers.
using System;
using System.IO;

namespace anmar.SharpMimeTools
{
    public class SharpAttachment
    {
        private string m_name;
        private string m_contentID;
        private int m_rtfRenderingPosition;
        private MemoryStream m_stream;

        internal SharpAttachment(string name, byte[] data, string contentID, int rtfRenderingPosition)
        {
            m_name = name;
            m_stream = new MemoryStream(data ?? new byte[0]);
            m_contentID = contentID;
            m_rtfRenderingPosition = rtfRenderingPosition;
        }

        /// <summary>File name of the attachment.</summary>
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        /// <summary>Content-ID by which the message body refers to the attachment, or null.</summary>
        public string ContentID
        {
            get { return m_contentID; }
        }

        /// <summary>Character position in the rich-text body where the attachment is shown, or -1.</summary>
        public int RTFRenderingPosition
        {
            get { return m_rtfRenderingPosition; }
        }

        /// <summary>The content (a MemoryStream).</summary>
        public Stream Stream
        {
            get { return m_stream; }
        }
    }
}
