/*
 * Scheduled task whose run step calls the shared mailbox cleaner's combined junk and old-mail
 * purge, which does nothing until the cleaner has been initialised.
 */
using System;

using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.Logging;

namespace TaldaTec.TorlaNor.SMTP {
    public class MailboxCleanerScheduledTask : TorlaNorScheduledTaskBase {
        public const String MAILBOX_CLEANER_SCHEDULED_TASK = "MAILBOX_CLEANER_SCHEDULED_TASK";

        public MailboxCleanerScheduledTask(String taskName) : base(taskName) {}

        protected override void RunTaskActual() {
            TorlaNorMailboxCleaner.Instance.SafeJunkMailsCleaner();
        }
    }
}
