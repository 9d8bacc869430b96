using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using TaldaTec.TorlaNor.Config;
using TaldaTec.TorlaNor.Logging;
using TaldaTec.TorlaNor.Plugin.Antivirus;
using Xunit;

// The scanner reads its definitions from Antivirus/Clam under the working directory (the
// service's folder): the tests make that folder in a temp directory with a one-line signature
// database for the EICAR test string, so nothing is downloaded.
public class AntivirusTests
{
    const string Eicar = @"X5O!P%@AP[4\PZX54(P^)7CC)7}$EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*";
    static readonly string Root = Path.Combine(Path.GetTempPath(), "av" + Guid.NewGuid().ToString("N"));

    static AntivirusTests()
    {
        string clam = Path.Combine(Root, "Antivirus", "Clam");
        Directory.CreateDirectory(clam);
        string hex = string.Concat(Encoding.ASCII.GetBytes(Eicar).Select(b => b.ToString("x2")));
        File.WriteAllText(Path.Combine(clam, "test.ndb"), "Test.EICAR:0:*:" + hex + "\n");
        Directory.SetCurrentDirectory(Root);
    }

    static string Mail(string body, string headers = "")
    {
        string file = Path.Combine(Root, Guid.NewGuid().ToString("N") + ".eml");
        File.WriteAllText(file, "From: a@one.test\r\nTo: b@two.test\r\nSubject: test\r\n" + headers + "\r\n" + body + "\r\n");
        return file;
    }

    [Fact]
    public void MailCarryingEicarIsFoundAndCleanMailPasses()
    {
        string virusName;
        Assert.True(ClamScanner.Instance.ScanMessage(Mail("see the file:\r\n" + Eicar), out virusName));
        Assert.StartsWith("Test.EICAR", virusName);

        string attached = "--b\r\nContent-Type: text/plain\r\n\r\nsee the file\r\n--b\r\nContent-Type: application/octet-stream; name=eicar.com\r\n"
            + "Content-Transfer-Encoding: base64\r\n\r\n" + Convert.ToBase64String(Encoding.ASCII.GetBytes(Eicar)) + "\r\n--b--";
        Assert.True(ClamScanner.Instance.ScanMessage(Mail(attached, "MIME-Version: 1.0\r\nContent-Type: multipart/mixed; boundary=b\r\n"), out virusName));
        Assert.StartsWith("Test.EICAR", virusName);

        Assert.False(ClamScanner.Instance.ScanMessage(Mail("hello, nothing here"), out virusName));
        Assert.Null(virusName);
    }

    [Fact]
    public void LoadFromFolderWithoutSignaturesFailsAndScansSayWhy()
    {
        string empty = Path.Combine(Root, "NoSignatures");
        Directory.CreateDirectory(empty);
        ClamEngine engine = new ClamEngine();
        try
        {
            Assert.Throws<ClamScannerExceptions>(() => engine.LoadDLL(empty));
            string virusName;
            Assert.Contains(empty, Assert.Throws<ClamScannerExceptions>(() => engine.ScanFile(Mail("hello, nothing here"), out virusName)).Message);
        }
        finally
        {
            // The native engine is shared, so the good definitions are loaded again for the other tests.
            engine.LoadDLL(Path.Combine("Antivirus", "Clam"));
        }
    }

    [Fact]
    public void UpdateWithoutReachableMirrorLogsFreshclamFailure()
    {
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int closedPort = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        File.WriteAllText(Path.Combine(Root, "Antivirus", "Clam", "freshclam.conf"),
            "DatabaseOwner " + Environment.UserName + "\nPrivateMirror http://127.0.0.1:" + closedPort + "\nMaxAttempts 1\n");
        DateTime started = DateTime.Now.AddSeconds(-1);

        UpdateDownloader.Instance.InitialiseUpdateDownloader(TorlaNorConfigManager.Instance, TorlaNorLogManager.Instance);
        UpdateDownloader.Instance.DoUpdateCheck();

        Assert.True(TorlaNorConfigManager.Instance.Settings.GetSettingField<DateTime>("AV Update Last Checked Datetime").SettingValue >= started);
        string logged = string.Concat(Directory.GetFiles(TorlaNorLogManager.Instance.LogPath, "*", SearchOption.AllDirectories)
            .Where(f => File.GetLastWriteTime(f) >= started).Select(f => ReadShared(f)));
        Assert.Contains("Failed to update virus pattern. Error:", logged);
        Assert.Contains("Update failed", logged);
    }

    static string ReadShared(string file)
    {
        using (StreamReader r = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
        {
            return r.ReadToEnd();
        }
    }
}
