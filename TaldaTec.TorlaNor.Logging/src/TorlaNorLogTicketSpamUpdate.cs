using System;
using System.IO;

namespace TaldaTec.TorlaNor.Logging
{
    [Serializable]
    public class TorlaNorLogTicketSpamUpdate : TorlaNorLogTicket
    {
        public TorlaNorLogTicketSpamUpdate(TorlaNorLogManager logManager, ITorlaNorLogActivityTracker tracker, string ticketID, string domain, string logFileName, string logDirectory, StreamWriter sw)
            : base(logManager, tracker, ticketID, domain, TorlaNorLogType.SpamUpdate, logFileName, logDirectory, sw)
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
