using System;
using System.Collections.Generic;
using System.IO;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.MessageRules;
using Xunit;

public class ScheduleAndRuleTests
{
    [Fact]
    public void FixedTimeRuleFiresInItsMinuteOnly()
    {
        TorlaNorScheduleRule rule = new TorlaNorScheduleRule(new DateTime(2000, 1, 1, 10, 30, 0), TorlaNorScheduleRule.ScheduleRuleDay.Everyday);
        Assert.True(rule.IsTimeToRun(new DateTime(2026, 3, 4, 10, 30, 20)));
        Assert.False(rule.IsTimeToRun(new DateTime(2026, 3, 4, 10, 31, 0)));

        TorlaNorScheduleRule saturday = new TorlaNorScheduleRule(new DateTime(2000, 1, 1, 10, 30, 0), TorlaNorScheduleRule.ScheduleRuleDay.Saturday);
        Assert.False(saturday.IsTimeToRun(new DateTime(2026, 3, 4, 10, 30, 0)));   // a Wednesday
        Assert.True(saturday.IsTimeToRun(new DateTime(2026, 3, 7, 10, 30, 0)));
    }

    private static string WriteMail(string subject, string from)
    {
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".eml");
        File.WriteAllText(path, "From: " + from + "\r\nTo: bob@one.test\r\nSubject: " + subject +
            "\r\nDate: Wed, 04 Mar 2026 10:00:00 +0000\r\nMIME-Version: 1.0\r\nContent-Type: text/plain\r\n\r\nPlease pay.\r\n");
        return path;
    }

    [Fact]
    public void MessageRuleActsOnlyWhenAllConditionsHold()
    {
        foreach (bool match in new[] { true, false })
        {
            string path = WriteMail("Invoice 42", match ? "ann@one.test" : "eve@two.test");
            try
            {
                TorlaNorMessageRule rule = new TorlaNorMessageRule(
                    new List<ITorlaNorMessageRuleCondition> {
                        new TorlaNorMessageRuleConditionSubjectField(new List<string> { "invoice" }, false),
                        new TorlaNorMessageRuleConditionFromField(new List<string> { "ann@one.test" }) },
                    MessageRulePredicate.AND,
                    new List<ITorlaNorMessageRuleAction> { new TorlaNorMessageRuleActionPrefixSubject("[billing]") },
                    path, "billing", true);

                Assert.Equal(match, rule.Check(new TorlaNorMailMessage(path)));
                Assert.Equal(match ? "Invoice 42 - [billing]" : "Invoice 42", new TorlaNorMailMessage(path).Subject);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }

    private class FailingOnceTask : TorlaNorScheduledTaskBase
    {
        public int Runs;

        public FailingOnceTask() : base("Failing once") { }

        protected override void RunTaskActual()
        {
            Runs++;
            if (Runs == 1)
                throw new InvalidOperationException("first run fails");
        }
    }

    [Fact]
    public void TaskWhoseRunThrewRunsAgainNextTime()
    {
        // The schedule manager starts RunTask on a thread of its own, so nothing may escape it.
        FailingOnceTask task = new FailingOnceTask();
        Assert.Null(Record.Exception(() => task.RunTask()));
        Assert.False(task.IsAlreadyRunning);
        task.RunTask();
        Assert.Equal(2, task.Runs);
    }

    [Fact]
    public void RemoveAttachmentActionIsSavedAndRestored()
    {
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
        try
        {
            TorlaNorMessageRule rule = new TorlaNorMessageRule(
                new List<ITorlaNorMessageRuleCondition> { new TorlaNorMessageRuleConditionAttachmentName(new List<string> { ".exe" }, false, false) },
                MessageRulePredicate.AND,
                new List<ITorlaNorMessageRuleAction> { new TorlaNorMessageRuleActionRemoveAttachment() },
                "", "strip programs", true);
            TorlaNorMessageRule.Save(path, new List<TorlaNorMessageRule> { rule });

            TorlaNorMessageRule restored = Assert.Single(TorlaNorMessageRule.Restore(path));
            Assert.IsType<TorlaNorMessageRuleActionRemoveAttachment>(Assert.Single(restored.Actions));
        }
        finally
        {
            File.Delete(path);
        }
    }
}
