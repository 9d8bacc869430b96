/*
 * Settable anti-spam configuration grouped by prefix: Update_ and Subscription_ fields record when
 * a check last ran and its outcome, Update_ and Purge_ each pair an enable flag with an
 * ITorlaNor5SystemScheduleRuleSettings schedule, and Scan_ fields hold per-message scanning
 * options.
 */
using System;

namespace TaldaTec.TorlaNor.Migration
{
    public interface ITorlaNor5AntiSpamSettings
    {
   
        bool Enabled { get; set; }
        DateTime Update_Last_Checked_Datetime { get; set; }
        string Update_Last_Checked_Outcome { get; set; }
        DateTime Update_VR_Lastmodifieddatetime { get; set; }
        DateTime Update_DB_Lastmodifieddatetime { get; set; }       
        bool Update_Enabled { get; set; }
        ITorlaNor5SystemScheduleRuleSettings Update_Schedule { get; set; }
        DateTime Subscription_Last_Checked_Datetime { get; set; }
        string Subscription_Last_Checked_Outcome { get; set; }
        bool Purge_Enabled { get; set; }
        ITorlaNor5SystemScheduleRuleSettings Purge_Schedule { get; set; }
        bool Purge_Logging_Enabled { get; set; }
        /// <summary>
        /// Purge_Days_To_Keep is an unsigned 16-bit value, so it ranges from 0 to 65535.
        /// </summary>
        ushort Purge_Days_To_Keep { get; set; }
        bool Scan_Block_Russian { get; set; }
        bool Scan_Block_Cjk { get; set; }
        bool Scan_Allow_Non_Delivery { get; set; }
        int Scan_Max_Size { get; set; }
    }
}
