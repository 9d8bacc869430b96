// Stand-in for TaldaTec.TorlaNor.Plugin.Antispam, the wrapper of an outside antispam engine
// (native vrcpp.dll) and of its phrase database and update service, none of which this machine
// has. It lets the mail inspector's and the update task's code run: the engine scores every
// message as negative, the phrase database blocks nothing, and an update reports that there is
// no update source. The blacklist and whitelist checks around it are the project's own.
using System;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.Logging;

namespace TaldaTec.TorlaNor.Plugin.Antispam
{
    public enum ResultState
    {
        Negative,
        Positive,
        Virus
    }

    [Flags]
    public enum ScanFlags : uint
    {
        ScanBlockRussian = 1,
        ScanBlockChinese = 2,
        ScanAllowNonDelivery = 4,
        ScanBusyHoursOff = 8
    }

    public class Result
    {
        public int SpamScore;
        public string Version;
        public string Details;
        public ResultState SpamState;
    }

    public sealed class VrScanner
    {
        public static readonly VrScanner Instance = new VrScanner();

        private VrScanner()
        {
        }

        public Result ScanMessage(string mimeMessage, uint scanFlags)
        {
            Result result = new Result();
            result.SpamScore = 0;
            result.Version = "stand-in";
            result.Details = "";
            result.SpamState = ResultState.Negative;
            return result;
        }
    }

    public sealed class INowDatabase
    {
        public static readonly INowDatabase Instance = new INowDatabase();

        private INowDatabase()
        {
        }

        public bool IsMailBlockedByPhraseB(string from, string subject, string headers, string body, out string reason)
        {
            reason = "";
            return false;
        }
    }

    public sealed class UpdateDownloader
    {
        public static readonly UpdateDownloader Instance = new UpdateDownloader();

        private TorlaNorLogManager m_logManager;

        private UpdateDownloader()
        {
        }

        public void InitialiseUpdateDownloader(int port, string tempDirectory, TorlaNorConfigManager configManager, TorlaNorLogManager logManager)
        {
            m_logManager = logManager;
        }

        public void DoUpdateCheck()
        {
            if (m_logManager == null)
                return;
            TorlaNorLogTicket ticket = m_logManager.CreateTicket(TorlaNorLogType.SpamUpdate, "Combined", "Antispam update");
            ticket.Error("No antispam update source is available");
            ticket.Close();
        }
    }

    public class SpamUpdateScheduledTask : TorlaNorScheduledTaskBase
    {
        public SpamUpdateScheduledTask(string taskName)
            : base(taskName)
        {
        }

        protected override void RunTaskActual()
        {
            UpdateDownloader.Instance.DoUpdateCheck();
        }
    }
}
