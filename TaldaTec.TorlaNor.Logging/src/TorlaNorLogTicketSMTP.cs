/*
 * SMTP log ticket that records a sender, an IP and a list of recipients, and joins them into one
 * summary line. Callers set the sender and IP and add to the recipient list.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace TaldaTec.TorlaNor.Logging
{
    [Serializable]
    public class TorlaNorLogTicketSMTP : TorlaNorLogTicket
    {
        private string m_sender;
        private string m_IP;
        /// <summary>
        /// Created with the ticket and exposed only through a getter, so callers add recipients to
        /// this same list rather than replacing it.
        /// </summary>
        private List<string> m_recipientsList = new List<string>();

        public TorlaNorLogTicketSMTP(TorlaNorLogManager logManager, ITorlaNorLogActivityTracker tracker, string ticketID, string domain, string logFileName, string logFileDirectory, StreamWriter sw)
            : base(logManager, tracker, ticketID, domain, TorlaNorLogType.SMTP, logFileName, logFileDirectory, sw)
        {
        }

        public string Sender
        {
            get { return m_sender; }
            set { m_sender = value; }
        }

        public List<string> RecipientsList
        {
            get { return m_recipientsList; }
        }

        public string IP
        {
            get { return m_IP; }
            set { m_IP = value; }
        }

        public override string SummaryLine
        {
            get
            {
                string recipients = string.Empty;
                // The separator depends on whether the built string is still empty, not on the
                // position, so an empty first recipient adds no comma: entries "" and "b" give
                // "b".
                foreach (string recipient in m_recipientsList)
                {
                    if (string.IsNullOrEmpty(recipients) == false)
                        recipients += ",";
                    recipients += recipient;
                }

                // Example: sender x, recipients b and c, IP y give S:x,R:(b,c),y; a null sender or
                // IP prints as nothing.
                return string.Format("S:{0},R:({1}),{2}", m_sender, recipients, m_IP);
            }
        }
    }
}
