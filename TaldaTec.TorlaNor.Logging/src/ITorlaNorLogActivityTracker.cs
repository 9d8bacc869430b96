/*
 * Declares the callbacks for reporting that a ticket was updated, by its ID, or closed, with its
 * domain and log type.
 */
namespace TaldaTec.TorlaNor.Logging
{
    public interface ITorlaNorLogActivityTracker
    {
        void TicketHasBeenUpdated(string ticketID);
        void TicketHasBeenClosed(string domain, TorlaNorLogType logType, string ticketID);
    }
}
