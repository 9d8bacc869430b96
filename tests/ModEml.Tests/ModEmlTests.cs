using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using TaldaTec.TorlaNor.Config;
using Xunit;

// ModEml.exe is started as the corporate-signature step starts it: a separate process with the
// input and output files and base64 (UTF-16LE) texts.
public class ModEmlTests
{
    static int Run(string arguments, out string output)
    {
        ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ModEml.exe") + "\" " + arguments);
        start.UseShellExecute = false;
        start.RedirectStandardOutput = true;
        using (Process p = Process.Start(start))
        {
            output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return p.ExitCode;
        }
    }

    static string B64(string text)
    {
        return Convert.ToBase64String(Encoding.Unicode.GetBytes(text));
    }

    static string InputMail()
    {
        string file = Path.GetTempFileName();
        File.WriteAllText(file, "From: a@one.test\r\nTo: b@two.test\r\nSubject: hi\r\nMIME-Version: 1.0\r\n" +
            "Content-Type: multipart/alternative; boundary=\"XX\"\r\n\r\n" +
            "--XX\r\nContent-Type: text/plain; charset=utf-8\r\n\r\nplain body\r\n" +
            "--XX\r\nContent-Type: text/html; charset=utf-8\r\n\r\n<html><body>html body</BODY></html>\r\n--XX--\r\n");
        return file;
    }

    [Fact]
    public void SignatureGoesBeforeClosingBodyTagAndAfterPlainBody()
    {
        string input = InputMail();
        string output = input + ".out";
        string log;
        Assert.Equal(0, Run("\"" + input + "\" \"" + output + "\" -a " + B64("<p>Sig é</p>") + " -b " + B64(" -- Sig é"), out log));
        TorlaNorMailMessage mail = new TorlaNorMailMessage();
        Assert.True(mail.ParseMIMEFile(output));
        Assert.Contains("html body<p>Sig é</p></BODY>", mail.BodyHTML);
        Assert.Contains("plain body -- Sig é", mail.BodyPlain);
    }

    [Fact]
    public void UnknownSwitchGivesItsErrorAndMinusOne()
    {
        string input = InputMail();
        string log;
        int code = Run("\"" + input + "\" \"" + input + ".out\" -A " + B64("x"), out log);
        Assert.Equal(255, code); // -1, as the system reports an exit code
        Assert.Equal("Unknown command\nInvalid parameters\n", log);
        Assert.False(File.Exists(input + ".out"));
    }
}
