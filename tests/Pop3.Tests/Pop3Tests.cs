using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.SMTP;
using TaldaTec.TorlaNor.Logging;
using TaldaTec.TorlaNor.POP3;
using TaldaTec.TorlaNor.POP3.Downloader;
using Xunit;

/// <summary>
/// The storage engine, the configuration with one domain, and the POP3 server (a plain listener
/// and one implicit-TLS listener) as the service starts them, all on 127.0.0.1.
/// </summary>
public sealed class MailServerFixture : IDisposable
{
    public const string Domain = "pop3.test";
    public readonly int Pop3Port = Loopback.FreePort();
    public readonly int SslPort = Loopback.FreePort();
    public readonly string WorkDir = Path.Combine(Path.GetTempPath(), "pop3tests-" + Guid.NewGuid().ToString("N"));
    public readonly TorlaNorConfigManager Config;
    private readonly Process m_engine;
    private readonly TorlaNorPOP3Server m_server;

    public MailServerFixture()
    {
        Directory.CreateDirectory(Path.Combine(WorkDir, "smtpqueue", "new"));
        // The downloader writes its queue files relative to the working directory, as in the service.
        Directory.SetCurrentDirectory(WorkDir);
        int enginePort = Loopback.FreePort();
        string script = FindUp(Path.Combine("stubs", "StorageEngine", "webserverii.py"));
        m_engine = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" " + enginePort) { WorkingDirectory = WorkDir, UseShellExecute = false });
        WaitForPort(enginePort);

        Config = TorlaNorConfigManager.Instance;
        Config.Settings.GetSettingField<ushort>("Storage Engine Port").SettingValue = (ushort)enginePort;
        Config.Settings.GetSettingField<string>("Storage Engine Path").SettingValue = Path.Combine(WorkDir, "Mailbox");
        Config.Settings.GetSettingField<List<ushort>>("POP3 Server Port").SettingValue = new List<ushort> { (ushort)Pop3Port };
        TorlaNorSettingsSystemLevel settings = (TorlaNorSettingsSystemLevel)Config.Settings;
        string pfx = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pop3test.pfx");
        TorlaNorSettingField<Dictionary<string, object>> rule = settings.GetSSLConfig(TorlaNorSettings.SSL_PROTOCOL.POP3);
        ((TorlaNorSettingField<string>)rule.SettingValue["SSL Config Rule IP"]).SettingValue = "127.0.0.1";
        ((TorlaNorSettingField<ushort>)rule.SettingValue["SSL Config Rule Port"]).SettingValue = (ushort)SslPort;
        ((TorlaNorSettingField<string>)rule.SettingValue["SSL Config Rule Certificate"]).SettingValue = pfx;
        Config.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("POP3 Server SSL").SettingValue = new List<TorlaNorSettingField<Dictionary<string, object>>> { rule };
        TorlaNorSettingField<Dictionary<string, object>> cert = settings.GetSSLCert();
        ((TorlaNorSettingField<string>)cert.SettingValue["SSL Cert Path"]).SettingValue = pfx;
        ((TorlaNorSettingField<string>)cert.SettingValue["SSL Cert Password"]).SettingValue = "pw";
        Config.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("SSL Cert List").SettingValue = new List<TorlaNorSettingField<Dictionary<string, object>>> { cert };
        Config.InitStorageEngine();

        if (Config.GetDomain(Domain) == null)
        {
            TorlaNorDomainXML domain = new TorlaNorDomainXML(Domain);
            Config.AddDomain(domain);
            domain.Save();
        }
        m_server = new TorlaNorPOP3Server();
        m_server.Start();
    }

    /// <summary>A new user whose Inbox holds one message per subject.</summary>
    public TorlaNorUser NewUser(string password, params string[] subjects)
    {
        TorlaNorUser user = new TorlaNorUser("u" + Guid.NewGuid().ToString("N").Substring(0, 10));
        user.Password = password;
        Config.GetDomain(Domain).AddUser(user);
        user = Config.GetUser(user.AccountName + "@" + Domain);
        foreach (string subject in subjects)
        {
            string file = Path.Combine(WorkDir, Guid.NewGuid().ToString("N") + ".eml");
            File.WriteAllText(file, "From: Sender <sender@remote.test>\r\nTo: " + user.AccountName + "@" + Domain + "\r\nSubject: " + subject + "\r\nMessage-ID: <" + Guid.NewGuid().ToString("N") + "@remote.test>\r\n\r\nBody of " + subject + "\r\n");
            Inbox(user).AddItem(new TorlaNorMailMessage(file));
        }
        return user;
    }

    public ITorlaNorFolder Inbox(TorlaNorUser user)
    {
        return user.GetFolder<TorlaNorMailBase>("Inbox");
    }

    public void Dispose()
    {
        m_server.Stop();
        if (!m_engine.HasExited)
            m_engine.Kill();
    }

    private static void WaitForPort(int port)
    {
        for (int i = 0; i < 100; i++)
        {
            try { using (new TcpClient("127.0.0.1", port)) return; }
            catch (SocketException) { Thread.Sleep(100); }
        }
        throw new TimeoutException("storage engine did not start");
    }

    private static string FindUp(string relative)
    {
        for (DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null; d = d.Parent)
            if (File.Exists(Path.Combine(d.FullName, relative)))
                return Path.Combine(d.FullName, relative);
        throw new FileNotFoundException(relative);
    }
}

/// <summary>A line-based POP3 client session.</summary>
sealed class Pop3Session : IDisposable
{
    private readonly TcpClient m_client;
    private readonly Stream m_stream;
    private readonly StreamReader m_reader;
    public readonly string Greeting;

    public Pop3Session(int port, bool tls)
    {
        m_client = new TcpClient("127.0.0.1", port);
        m_stream = m_client.GetStream();
        if (tls)
        {
            SslStream ssl = new SslStream(m_stream, false, delegate { return true; });
            ssl.AuthenticateAsClient("localhost");
            m_stream = ssl;
        }
        m_reader = new StreamReader(m_stream, Encoding.ASCII);
        Greeting = m_reader.ReadLine();
    }

    public string Send(string command)
    {
        byte[] bytes = Encoding.ASCII.GetBytes(command + "\r\n");
        m_stream.Write(bytes, 0, bytes.Length);
        return m_reader.ReadLine();
    }

    /// <summary>Sends a command with a multi-line answer and returns the lines after the status line.</summary>
    public List<string> SendMulti(string command)
    {
        string status = Send(command);
        Assert.StartsWith("+OK", status);
        List<string> lines = new List<string>();
        for (string line = m_reader.ReadLine(); line != "."; line = m_reader.ReadLine())
            lines.Add(line);
        return lines;
    }

    public void Login(string user, string password)
    {
        Assert.StartsWith("+OK", Send("USER " + user));
        Assert.StartsWith("+OK", Send("PASS " + password));
    }

    public void Dispose()
    {
        m_client.Close();
    }
}

public class Pop3ServerTests : IClassFixture<MailServerFixture>
{
    private readonly MailServerFixture m_f;

    public Pop3ServerTests(MailServerFixture fixture)
    {
        m_f = fixture;
    }

    private string Address(TorlaNorUser user)
    {
        return user.AccountName + "@" + MailServerFixture.Domain;
    }

    [Fact]
    public void UserListsRetrievesAndDeletesFromTheInbox()
    {
        TorlaNorUser user = m_f.NewUser("secret", "first", "second");
        using (Pop3Session pop = new Pop3Session(m_f.Pop3Port, false))
        {
            Assert.StartsWith("+OK", pop.Greeting);
            pop.Login(Address(user), "secret");
            Assert.StartsWith("+OK 2 ", pop.Send("STAT"));
            Assert.Equal(2, pop.SendMulti("UIDL").Count);
            Assert.Contains("Subject: second", pop.SendMulti("RETR 2"));
            Assert.StartsWith("+OK", pop.Send("DELE 1"));
            Assert.StartsWith("+OK", pop.Send("QUIT"));
        }
        List<ITorlaNorFolderItem> left = m_f.Inbox(user).GetItemSummary(0, 10);
        Assert.Single(left);
        Assert.Equal("second", ((TorlaNorMailBase)left[0]).Subject);
    }

    [Fact]
    public void WrongPasswordIsRefusedAndRsetKeepsTheMessages()
    {
        TorlaNorUser user = m_f.NewUser("secret", "kept");
        using (Pop3Session pop = new Pop3Session(m_f.Pop3Port, false))
        {
            Assert.StartsWith("+OK", pop.Send("USER " + Address(user)));
            Assert.StartsWith("-ERR", pop.Send("PASS wrong"));
            Assert.StartsWith("-ERR", pop.Send("STAT"));
            pop.Login(Address(user), "secret");
            Assert.StartsWith("+OK", pop.Send("DELE 1"));
            Assert.StartsWith("-ERR", pop.Send("RETR 1"));
            Assert.StartsWith("+OK", pop.Send("RSET"));
            Assert.StartsWith("+OK", pop.Send("QUIT"));
        }
        Assert.Equal(1, m_f.Inbox(user).ItemsCount);
    }

    [Fact]
    public void ImplicitTlsListenerServesTheInbox()
    {
        TorlaNorUser user = m_f.NewUser("secret", "over tls");
        using (Pop3Session pop = new Pop3Session(m_f.SslPort, true))
        {
            Assert.StartsWith("+OK", pop.Greeting);
            pop.Login(Address(user), "secret");
            Assert.Contains("Subject: over tls", pop.SendMulti("RETR 1"));
            pop.Send("QUIT");
        }
    }

    /// <summary>Points a download account of a new user at another user's mailbox on this server.</summary>
    private TorlaNorUser AddDownloadAccount(TorlaNorUser source, byte deleteOption)
    {
        TorlaNorUser owner = m_f.NewUser("pw2");
        TorlaNorSettingField<Dictionary<string, object>> account = ((TorlaNorSettingsUserLevel)owner.Settings).GetPOP3Download();
        ((TorlaNorSettingField<bool>)account.SettingValue["POP3 Download Account Enabled"]).SettingValue = true;
        ((TorlaNorSettingField<string>)account.SettingValue["POP3 Download Account Server"]).SettingValue = "127.0.0.1";
        ((TorlaNorSettingField<ushort>)account.SettingValue["POP3 Download Account Port"]).SettingValue = (ushort)m_f.Pop3Port;
        ((TorlaNorSettingField<string>)account.SettingValue["POP3 Download Account Username"]).SettingValue = Address(source);
        ((TorlaNorSettingField<string>)account.SettingValue["POP3 Download Account Password"]).SettingValue = "secret";
        ((TorlaNorSettingField<byte>)account.SettingValue["POP3 Download Account Delete Option"]).SettingValue = deleteOption;
        owner.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("POP3 Download Account").SettingValue = new List<TorlaNorSettingField<Dictionary<string, object>>> { account };
        return owner;
    }

    /// <summary>Runs the scheduled "POP3 Downloader" pass and returns the job files it queued for the owner.</summary>
    private List<string> Download(TorlaNorUser owner)
    {
        string queue = Path.Combine(".", "smtpqueue", "new");
        List<string> before = new List<string>(Directory.GetFiles(queue));
        new TorlaNorPOP3DownloaderTask("POP3 Downloader", new TorlaNorPOP3DownloadManager(m_f.Config, TorlaNorLogManager.Instance)).RunTask();
        List<string> jobs = new List<string>();
        foreach (string file in Directory.GetFiles(queue, "*." + TorlaNorSMTPJob.JOB_FILE_EXTENSION))
            if (!before.Contains(file) && File.ReadAllText(file).Contains(Address(owner)))
                jobs.Add(file);
        // The account stays enabled; later passes in other tests must not fetch it again.
        owner.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("POP3 Download Account").SettingValue = new List<TorlaNorSettingField<Dictionary<string, object>>>();
        return jobs;
    }

    [Fact]
    public void DownloadAccountIsQueuedForTheOwnerAndDeletedAtTheSource()
    {
        TorlaNorUser source = m_f.NewUser("secret", "remote one", "remote two");
        TorlaNorUser owner = AddDownloadAccount(source, 1);
        List<string> jobs = Download(owner);
        Assert.Equal(2, jobs.Count);
        foreach (string job in jobs)
            Assert.True(File.Exists(Path.ChangeExtension(job, "DAT")));
        Assert.Equal(0, m_f.Inbox(source).ItemsCount);
    }

    [Fact]
    public void BatchOptionKeepsMessagesAndRemembersTheLastUid()
    {
        TorlaNorUser source = m_f.NewUser("secret", "kept one", "kept two");
        TorlaNorUser owner = AddDownloadAccount(source, 2);
        TorlaNorSettingField<Dictionary<string, object>> account = owner.Settings.GetSettingField<List<TorlaNorSettingField<Dictionary<string, object>>>>("POP3 Download Account").EffectiveValue[0];
        Assert.Equal(2, Download(owner).Count);
        Assert.Equal(2, m_f.Inbox(source).ItemsCount);
        string lastUid = ((TorlaNorSettingField<string>)account.EffectiveValue["The UID of the last message downloaded from this POP3 account"]).EffectiveValue;
        using (Pop3Session pop = new Pop3Session(m_f.Pop3Port, false))
        {
            pop.Login(Address(source), "secret");
            Assert.Equal("2 " + lastUid, pop.SendMulti("UIDL")[1]);
            pop.Send("QUIT");
        }
    }
}
