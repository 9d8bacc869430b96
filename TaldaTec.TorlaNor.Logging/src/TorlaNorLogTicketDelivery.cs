/*
 * Delivery log ticket that holds counts of successful, failed and bounced deliveries and whether
 * the run completed or was rescheduled, and reports them as one summary line. Callers set each
 * value through its property; the ticket never increments or checks them itself.
 */
using System;
using System.IO;

namespace TaldaTec.TorlaNor.Logging
{
    [Serializable]
    public class TorlaNorLogTicketDelivery : TorlaNorLogTicket
    {
        public enum DeliveryCompletionStatus
        {
            Completed,
            Rescheduled
        }

        private int m_noOfSuccessfulDeliveries = 0;
        private int m_noOfFailedDeliveries = 0;
        private int m_noOfBouncedBacks = 0;
        /// <summary>
        /// Defaults to Completed, so a ticket whose status is never set reports OC:Completed.
        /// </summary>
        private DeliveryCompletionStatus m_completionStatus = DeliveryCompletionStatus.Completed;


        /// <summary>
        /// Fixes the log type to Delivery and passes every other argument to the base ticket
        /// unchanged.
        /// </summary>
        public TorlaNorLogTicketDelivery(TorlaNorLogManager logManager, ITorlaNorLogActivityTracker tracker, string ticketID, string domain, string logFileName, string logDirectory, StreamWriter sw)
            : base(logManager, tracker, ticketID, domain, TorlaNorLogType.Delivery, logFileName, logDirectory, sw)
        {
        }


        public override string SummaryLine
        {
            get
            {
                // Example: 3 successes, 1 failure, 0 bounces and a rescheduled run give
                // SC:3,F:1,B:0,OC:Rescheduled; the status prints by its enum name.
                return string.Format("SC:{0},F:{1},B:{2},OC:{3}", m_noOfSuccessfulDeliveries, m_noOfFailedDeliveries, m_noOfBouncedBacks, m_completionStatus);
            }
        }

        public int NoOfSuccessfulDeliveries
        {
            get { return m_noOfSuccessfulDeliveries; }
            set { m_noOfSuccessfulDeliveries = value; }
        }

        public int NoOfFailedDeliveries
        {
            get { return m_noOfFailedDeliveries; }
            set { m_noOfFailedDeliveries = value; }
        }

        public int NoOfBouncedBacks
        {
            get { return m_noOfBouncedBacks; }
            set { m_noOfBouncedBacks = value; }
        }

        public DeliveryCompletionStatus CompletionStatus
        {
            get { return m_completionStatus; }
            set { m_completionStatus = value; }
        }
    }
}
