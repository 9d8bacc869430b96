// Stand-in for the WeOnlyDo wodSmtpServer COM component (outside code): the header block of a
// message being received (HeadersReceived), in place of the ComImport SmtpHeaderClass and
// SmtpHeadersClass of 051 AllaTia.cs. What the handler adds or removes is what the message file
// gets.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace AllaTia
{
    internal class SmtpHeaderObject : SmtpHeader
    {
        internal string Name;
        internal string Value;

        internal SmtpHeaderObject(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public override string ToString()
        {
            return Name + ": " + Value;
        }
    }

    internal class SmtpHeadersObject : SmtpHeaders
    {
        private readonly List<SmtpHeaderObject> m_headers = new List<SmtpHeaderObject>();

        internal int Count
        {
            get { return m_headers.Count; }
        }

        /// <summary>A folded line (starting with a space or tab) continues the last header.</summary>
        internal void AppendContinuation(string line)
        {
            SmtpHeaderObject last = m_headers[m_headers.Count - 1];
            last.Value += "\r\n" + line;
        }

        public SmtpHeader Add(string Name, object Value)
        {
            SmtpHeaderObject header = new SmtpHeaderObject(Name, Value == null ? "" : Value.ToString());
            m_headers.Add(header);
            return header;
        }

        public void Remove(object Index)
        {
            if (Index is string)
            {
                m_headers.RemoveAll(h => String.Equals(h.Name, (string)Index, StringComparison.OrdinalIgnoreCase));
            }
            else
            {
                m_headers.RemoveAt(Convert.ToInt32(Index));
            }
        }

        public void RemoveAll()
        {
            m_headers.Clear();
        }

        public IEnumerator GetEnumerator()
        {
            return new List<SmtpHeaderObject>(m_headers).GetEnumerator();
        }

        /// <summary>The header block, each header ending in CRLF.</summary>
        public override string ToString()
        {
            StringBuilder block = new StringBuilder();
            foreach (SmtpHeaderObject header in m_headers)
            {
                block.Append(header.ToString()).Append("\r\n");
            }
            return block.ToString();
        }
    }
}
