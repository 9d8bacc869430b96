using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace Tools.Tests
{
    public class DeactivateTests
    {
        // Runs Deactivate.exe with Mono's emulated registry kept in a folder of its own.
        static int RunDeactivate(string registry)
        {
            var psi = new ProcessStartInfo("mono", "Deactivate.exe") { UseShellExecute = false, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory };
            psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
            psi.EnvironmentVariables.Remove("DISPLAY"); // a dialog would fail instead of waiting
            using (var p = Process.Start(psi))
            {
                Assert.True(p.WaitForExit(60000));
                return p.ExitCode;
            }
        }

        [Fact]
        public void ExitsZeroWithoutAskingWhenNoInstallPathOrNoKey()
        {
            Assert.Equal(0, RunDeactivate(Machine.Registry));

            // The installer's key, and a Setting.xml holding a key but no token.
            string inst = Path.Combine(Machine.Registry, "..", "inst") + "/";
            Directory.CreateDirectory(Path.Combine(inst, "users"));
            File.WriteAllText(Path.Combine(inst, "users", "Setting.xml"),
                "<Settings><License><Setting><Name>License Key</Name><Value>K</Value><Properties/></Setting></License></Settings>");
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\TaldaTec!\TorlaNor! 5\Path").SetValue("Path", inst);
            Assert.Equal(0, RunDeactivate(Machine.Registry));
        }
    }
}
