using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

// The forms share one display and Mono's WinForms one UI thread state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tools.Tests
{
    /// <summary>
    /// What the tools need of this machine: Mono's emulated registry kept in a folder of the tests
    /// (read once per process, so one folder for all tests), and an X display for the forms
    /// (an Xvfb of its own when none is set, ending with the tests).
    /// </summary>
    static class Machine
    {
        public static readonly string Registry = Path.Combine(Path.GetTempPath(), "tools-tests-" + Guid.NewGuid().ToString("N"), "reg");

        static Machine()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Registry);
        }

        public static void Display()
        {
            if (Environment.GetEnvironmentVariable("DISPLAY") != null)
                return;
            string display = ":" + (90 + Process.GetCurrentProcess().Id % 400);
            // A watcher ends the Xvfb when this process is gone.
            Process.Start(new ProcessStartInfo("sh", string.Format("-c \"Xvfb {0} -screen 0 800x600x24 2>/dev/null & x=$!; while kill -0 {1} 2>/dev/null; do sleep 1; done; kill $x\"",
                display, Process.GetCurrentProcess().Id)) { UseShellExecute = false });
            for (int i = 0; i < 50 && !File.Exists("/tmp/.X11-unix/X" + display.Substring(1)); i++)
                Thread.Sleep(100);
            Environment.SetEnvironmentVariable("DISPLAY", display);
        }
    }
}
