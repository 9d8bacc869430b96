using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Xml;
using Microsoft.Web.Administration;
using Microsoft.Win32;
using TorlaNor5Installation;
using Xunit;

namespace Tools.Tests
{
    public class InstallationHelperTests
    {
        [Fact]
        public void InstallMakesTheSiteOnThePortAndUninstallRemovesIt()
        {
            Machine.Display();
            string home = Path.Combine(Machine.Registry, "..", "mn");
            Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\mnowsvr").SetValue("ImagePath", "\"" + Path.Combine(home, "mnowsvr.exe") + "\"");
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "applicationHost.config"));
            Directory.CreateDirectory(home);

            // -install: Post_Installation's form runs the steps.
            using (var form = new Form1(8383, "torlanor", "mnowsvr"))
            {
                typeof(Form1).Assembly.GetType("TorlaNor5Installation.Program").GetField("mainform").SetValue(null, form);
                typeof(Form1).GetMethod("Install", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
            }
            Assert.NotNull(new ServerManager().Sites["torlanor"]);
            var config = new XmlDocument();
            config.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "applicationHost.config"));
            Assert.Equal("*:8383:", config.SelectSingleNode("//site[@name='torlanor']/bindings/binding/@bindingInformation").Value);
            Assert.Equal(Path.GetDirectoryName(Path.Combine(home, "mnowsvr.exe")), config.SelectSingleNode("//site[@name='torlanor']//virtualDirectory/@physicalPath").Value);
            Assert.Equal("UseExpires", config.SelectSingleNode("//location[@path='torlanor']//clientCache/@cacheControlMode").Value);
            var stat = Process.Start(new ProcessStartInfo("stat", "-c %A \"" + home + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            Assert.Equal("rwx", stat.StandardOutput.ReadToEnd().Substring(4, 3));
            var service = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\mnowsvr");
            Assert.Equal("failure mnowsvr reset= 86400 actions= restart/60000/restart/60000/restart/60000", service.GetValue("FailureActions"));

            // -uninstall
            typeof(Form1).Assembly.GetType("TorlaNor5Installation.Program").GetMethod("Post_Uninstallation", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Assert.Null(new ServerManager().Sites["torlanor"]);
            Assert.Equal("Stopped", Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\mnowsvr").GetValue("Status"));
        }
    }
}
