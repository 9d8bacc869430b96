/*
 * System-wide POP3 download tuning: concurrency, retry count and delay, timeout, message count,
 * the fields to parse as one string, and whether duplicate message IDs are checked.
 */
namespace TaldaTec.TorlaNor.Migration
{
    public interface ITorlaNor5SystemPOP3DownloadSettings
    {    
        int POP3DownloadMaxConcurrentConnections { get; set; }
        int POP3DownloadConnectionRetry { get; set; }
        int POP3DownloadRetryTime { get; set; }
        int POP3DownloadTimeOut { get; set; }
        string POP3DownloadFieldsToParse { get; set; }
        int POP3DownloadNoOfMessages { get; set; }
        bool POP3DownloadMsgIDDuplicateCheck { get; set; }
        
    }
}
