using System;
using System.Collections.Generic;
using System.IO;
using TaldaTec.TorlaNor.Logging;
using Xunit;

public class LoggingTests
{
    [Fact]
    public void TicketLinesAreFoundAgainBySearchAndChildLog()
    {
        TorlaNorLogManager manager = TorlaNorLogManager.Instance;
        string sender = "s" + Guid.NewGuid().ToString("N") + "@example.test";
        TorlaNorLogTicketSMTP ticket = (TorlaNorLogTicketSMTP)manager.CreateTicket(TorlaNorLogType.SMTP, "Combined", "test");
        ticket.Sender = sender;
        ticket.RecipientsList.Add("r@example.test");
        ticket.IP = "127.0.0.1";
        ticket.Info("child line one");
        ticket.Close();

        Dictionary<string, object> param = new Dictionary<string, object>
        {
            { "SENDER_ADDRESS", sender }, { "RECIPIENT_ADDRESS", "*" }, { "SENDER_IP", "*" }
        };
        List<TorlaNorLogTicket> found = manager.SearchLogFiles(TorlaNorLogType.SMTP, DateTime.Today, DateTime.Today, DateTime.Today, DateTime.Today, param);

        TorlaNorLogTicket hit = Assert.Single(found);
        Assert.Equal(ticket.TicketID, hit.TicketID);
        Assert.Contains(hit.MasterLines, l => l.Contains("New transaction started. test"));
        Assert.Contains(hit.MasterLines, l => l.EndsWith("Transaction ended: S:" + sender + ",R:(r@example.test),127.0.0.1"));
        Assert.Contains(hit.ChildLines, l => l.Contains("child line one"));
        Assert.Contains(manager.ReadChildLog(Path.Combine(ticket.LogFileDirectory, ticket.LogFileName)), l => l.Contains("child line one"));
    }

    [Fact]
    public void ChildLogOutsideTheLogFolderIsRefused()
    {
        List<string> lines = TorlaNorLogManager.Instance.ReadChildLog("/etc/hostname");
        Assert.DoesNotContain(lines, l => l == File.ReadAllText("/etc/hostname").Trim());
    }
}
