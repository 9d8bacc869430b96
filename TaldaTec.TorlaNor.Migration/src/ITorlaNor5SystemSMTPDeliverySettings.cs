/*
 * SMTP delivery tuning: separate thread caps for local and external delivery, retry count and
 * interval, and a scheduled-delivery flag.
 */
namespace TaldaTec.TorlaNor.Migration
{
    public interface ITorlaNor5SystemSMTPDeliverySettings
    {
        int SMTPDeliveryMaxLocalDeliveryThreads { get; set; }
        int SMTPDeliveryMaxExternalDeliveryThreads { get; set; }
        int SMTPDeliveryRetryCount { get; set; }
        int SMTPDeliveryRetryInterval { get; set; }   
        bool SMTPDeliveryScheduled { get; set; }
    }
}
