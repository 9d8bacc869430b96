// Stand-in for anmar.SharpMimeTools.SharpTnefMessage (outside code): reads a TNEF stream
// (winmail.dat) into its attachments, with the members the project calls (064 TorlaNorTNEF),
// written from that caller. It hands the TNEF reading on to MimeKit's TnefReader.
using System;
using System.Collections;
using System.IO;
using MimeKit.Tnef;

namespace anmar.SharpMimeTools
{
    public class SharpTnefMessage
    {
        /// <summary>Name under which the rich-text body of the message is given, as the first attachment.</summary>
        private const string RtfBodyName = "RichTextVersion.rtf";

        private Stream m_stream;
        private ArrayList m_attachments;

        public SharpTnefMessage(Stream input)
        {
            m_stream = input;
        }

        /// <summary>The SharpAttachment items read by Parse: the rich-text body first, if the message has one, then the attachments. Null until a successful Parse.</summary>
        public ArrayList Attachments
        {
            get { return m_attachments; }
        }

        /// <summary>Reads the stream; false when it is not TNEF or cannot be read.</summary>
        public bool Parse()
        {
            m_attachments = null;
            try
            {
                TnefReader reader = new TnefReader(m_stream, 0, TnefComplianceMode.Loose);
                if ((reader.ComplianceStatus & TnefComplianceStatus.InvalidTnefSignature) != 0)
                    return false;

                ArrayList attachments = new ArrayList();
                Pending current = null;
                while (reader.ReadNextAttribute())
                {
                    TnefPropertyReader prop = reader.TnefPropertyReader;
                    if (reader.AttributeLevel == TnefAttributeLevel.Message)
                    {
                        if (reader.AttributeTag == TnefAttributeTag.MapiProperties)
                            ReadMessageProperties(prop, attachments);
                        continue;
                    }

                    // Each attachment starts with its rendering data.
                    if (reader.AttributeTag == TnefAttributeTag.AttachRenderData || current == null)
                    {
                        Add(current, attachments);
                        current = new Pending();
                    }
                    switch (reader.AttributeTag)
                    {
                        case TnefAttributeTag.AttachRenderData:
                            // RENDDATA: type (2 bytes), then the position (4 bytes).
                            byte[] render = prop.ReadValueAsBytes();
                            if (render.Length >= 6)
                                current.Position = BitConverter.ToInt32(render, 2);
                            break;
                        case TnefAttributeTag.AttachTitle:
                            current.Title = prop.ReadValueAsString();
                            break;
                        case TnefAttributeTag.AttachData:
                            current.Data = prop.ReadValueAsBytes();
                            break;
                        case TnefAttributeTag.Attachment:
                            ReadAttachmentProperties(prop, current);
                            break;
                    }
                }
                Add(current, attachments);

                m_attachments = attachments;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Closes the stream the message was read from.</summary>
        public void Close()
        {
            if (m_stream != null)
                m_stream.Close();
        }

        private static void ReadMessageProperties(TnefPropertyReader prop, ArrayList attachments)
        {
            while (prop.ReadNextProperty())
            {
                if (prop.PropertyTag.Id != TnefPropertyId.RtfCompressed)
                    continue;

                byte[] compressed = prop.ReadValueAsBytes();
                RtfCompressedToRtf filter = new RtfCompressedToRtf();
                int index, length;
                byte[] output = filter.Flush(compressed, 0, compressed.Length, out index, out length);
                byte[] rtf = new byte[length];
                Buffer.BlockCopy(output, index, rtf, 0, length);
                attachments.Insert(0, new SharpAttachment(RtfBodyName, rtf, null, -1));
            }
        }

        private static void ReadAttachmentProperties(TnefPropertyReader prop, Pending current)
        {
            while (prop.ReadNextProperty())
            {
                switch (prop.PropertyTag.Id)
                {
                    case TnefPropertyId.AttachLongFilename:
                        current.LongName = prop.ReadValueAsString();
                        break;
                    case TnefPropertyId.AttachFilename:
                        current.ShortName = prop.ReadValueAsString();
                        break;
                    case TnefPropertyId.AttachContentId:
                        current.ContentID = prop.ReadValueAsString();
                        break;
                    case TnefPropertyId.RenderingPosition:
                        current.Position = prop.ReadValueAsInt32();
                        break;
                    case TnefPropertyId.AttachData:
                        if (prop.PropertyTag.ValueTnefType == TnefPropertyType.Object)
                        {
                            // An object value starts with the 16-byte interface id of its kind.
                            using (Stream raw = prop.GetRawValueReadStream())
                            using (MemoryStream data = new MemoryStream())
                            {
                                raw.CopyTo(data);
                                byte[] bytes = data.ToArray();
                                current.Data = new byte[Math.Max(0, bytes.Length - 16)];
                                Buffer.BlockCopy(bytes, bytes.Length - current.Data.Length, current.Data, 0, current.Data.Length);
                            }
                        }
                        else
                        {
                            current.Data = prop.ReadValueAsBytes();
                        }
                        break;
                }
            }
        }

        /// <summary>Adds a finished attachment under its long file name, else its short name, else its title.</summary>
        private static void Add(Pending pending, ArrayList attachments)
        {
            if (pending == null)
                return;
            string name = !String.IsNullOrEmpty(pending.LongName) ? pending.LongName
                : !String.IsNullOrEmpty(pending.ShortName) ? pending.ShortName
                : !String.IsNullOrEmpty(pending.Title) ? pending.Title
                : "Untitled Attachment";
            attachments.Add(new SharpAttachment(name, pending.Data, pending.ContentID, pending.Position));
        }

        private sealed class Pending
        {
            public string LongName;
            public string ShortName;
            public string Title;
            public string ContentID;
            public int Position = -1;
            public byte[] Data;
        }
    }
}
