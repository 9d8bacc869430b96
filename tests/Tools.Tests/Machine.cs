using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// The forms share one display and Mono's WinForms one UI thread state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tools.Tests
{
    /// <summary>
    /// What the tools need of this machine: Mono's emulated registry kept in a folder of the tests
    /// (read once per process, so one folder for all tests), and an X display for the forms
    /// (an Xvfb of its own, ending with the tests).
    /// </summary>
    static class Machine
    {
        public static readonly string Registry = Path.Combine(Path.GetTempPath(), "tools-tests-" + Guid.NewGuid().ToString("N"), "reg");

        static Machine()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Registry);
        }

        static bool displayed;

        public static void Display()
        {
            if (displayed)
                return;
            displayed = true;
            // Xvfb picks a free display and writes its number once it takes connections (a DISPLAY
            // set by the caller may name no running server); a watcher ends it when this process is gone.
            var xvfb = Process.Start(new ProcessStartInfo("sh", string.Format("-c \"Xvfb -displayfd 1 -screen 0 800x600x24 2>/dev/null & x=$!; exec >/dev/null; while kill -0 {0} 2>/dev/null; do sleep 1; done; kill $x\"",
                Process.GetCurrentProcess().Id)) { UseShellExecute = false, RedirectStandardOutput = true });
            Environment.SetEnvironmentVariable("DISPLAY", ":" + xvfb.StandardOutput.ReadLine());
        }
    }
}
