using System;
using System.IO;

namespace TaldaTec.TorlaNor.Logging
{
    [Serializable]
    public class TorlaNorLogTicketPriorityMigration : TorlaNorLogTicket
    {
        public TorlaNorLogTicketPriorityMigration(TorlaNorLogManager logManager, ITorlaNorLogActivityTracker tracker, string ticketID, string domain, string logFileName, string logDirectory, StreamWriter sw)
            : base(logManager, tracker, ticketID, domain, TorlaNorLogType.PriorityMigration, logFileName, logDirectory, sw)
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
