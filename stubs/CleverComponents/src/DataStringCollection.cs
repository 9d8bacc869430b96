// Stand-in for CleverComponents.InetSuite.DataStringCollection (outside code): the lines of a
// mail message as the POP3 server sends them and the POP3 client receives them. Bytes are kept
// as they are (one char per byte), so saving returns the message unchanged.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace CleverComponents.InetSuite
{
    public class DataStringCollection
    {
        internal static readonly Encoding Raw = Encoding.GetEncoding(28591);

        private readonly List<string> m_lines = new List<string>();

        public int Count
        {
            get { return m_lines.Count; }
        }

        public string this[int index]
        {
            get { return m_lines[index]; }
        }

        public void LoadFromStream(Stream stream)
        {
            MemoryStream ms = new MemoryStream();
            stream.CopyTo(ms);
            SetText(Raw.GetString(ms.GetBuffer(), 0, (int)ms.Length));
        }

        public void SaveToStream(Stream stream)
        {
            foreach (string line in m_lines)
            {
                byte[] bytes = Raw.GetBytes(line + "\r\n");
                stream.Write(bytes, 0, bytes.Length);
            }
        }

        internal void SetText(string text)
        {
            m_lines.Clear();
            string[] lines = text.Split('\n');
            int count = lines.Length;
            if (count > 0 && lines[count - 1].Length == 0)
                count--;
            for (int i = 0; i < count; i++)
                m_lines.Add(lines[i].EndsWith("\r") ? lines[i].Substring(0, lines[i].Length - 1) : lines[i]);
        }
    }
}
