/*
 * POP3 server log ticket that only fixes its log type to POP3Server and adds no fields, so its
 * summary line is always empty.
 */
using System;
using System.IO;

namespace TaldaTec.TorlaNor.Logging
{
    [Serializable]
    public class TorlaNorLogTicketPOP3Server : TorlaNorLogTicket
    {
        public TorlaNorLogTicketPOP3Server(TorlaNorLogManager logManager, ITorlaNorLogActivityTracker tracker, string ticketID, string domain, string logFileName, string logDirectory, StreamWriter sw)
            : base(logManager, tracker, ticketID, domain, TorlaNorLogType.POP3Server, logFileName, logDirectory, sw)
        {
        }

        public override string SummaryLine
        {
            get
            {
                return "";
            }
        }
    }
}
