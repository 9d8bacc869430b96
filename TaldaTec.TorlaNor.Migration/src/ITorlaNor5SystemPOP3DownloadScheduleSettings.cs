/*
 * Holds the list of schedule rules for POP3 downloads.
 */
using System.Collections.Generic;

namespace TaldaTec.TorlaNor.Migration
{
    public interface ITorlaNor5SystemPOP3DownloadScheduleSettings
    {
        List<ITorlaNor5SystemScheduleRuleSettings> POP3DownloadSchedule { get; set; }
    }
}
