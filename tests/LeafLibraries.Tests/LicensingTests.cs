using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using TaldaTec.TorlaNor.Licensing;
using Xunit;

public class LicensingTests
{
    [Fact]
    public void ActivationIsRefusedByTheLicenceServer()
    {
        string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/LicenseServer/license_server.py"));
        using (Process server = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" 8587") { UseShellExecute = false }))
        {
            try
            {
                for (int i = 0; i < 50 && !Loopback.IsListening(8587); i++)
                    Thread.Sleep(100);
                string token = null;
                Assert.Equal(2, TorlaNorLicenseManager.Instance.ActivateKey("MADE-UP-KEY", ref token));
                Assert.Null(token);
                Assert.Throws<WebException>(() => TorlaNorLicenseManager.Instance.ReadIntField("MADE-UP-KEY", "token", TorlaNorLicenseFields.numberOfDomains));
            }
            finally
            {
                server.Kill();
            }
        }
    }
}
