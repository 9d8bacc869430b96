/*
 * Finishes or undoes a server program's setup from an installer: Main reads a command-line switch.
 * "-install" reads a port from an INI file in the Windows folder and runs the main form.
 * "-uninstall" removes the POP3 and IMAP Python services, stops the main service, and deletes the
 * IIS site or virtual directory chosen by OS name. TorlaNor5OSManager classifies the OS and picks
 * the .NET runtime folder, TorlaNor5Permission grants folder rights to web-server accounts, and
 * TorlaNor5ServiceManager drives sc.exe, pythonservice.exe, Python scripts and ServiceController.
 * The install-side helpers report through the static Program.mainform, while the uninstall path
 * writes only to Trace; off Windows, the WMI, ACL and service-manager steps fall back to chmod and
 * the service's registry key.
 */
using System;
using System.Collections.Generic;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Management;
using System.Threading;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Diagnostics;

namespace TorlaNor5Installation
{
    /// <summary>
    /// Reads the running OS from the environment and WMI so that callers can pick accounts, the
    /// runtime folder and the IIS steps per platform.
    /// </summary>
    public static class TorlaNor5OSManager
    {
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool Wow64DisableWow64FsRedirection(ref IntPtr ptr);

        /// <summary>
        /// These strings are what OS_Name returns, and callers compare its result against them with
        /// ==.
        /// </summary>
        public const string WINDOWS_SERVER_2000 = "Windows Server 2000";
        public const string WINDOWS_2000 = "Windows 2000";
        public const string WINDOWS_XP = "Windows XP";
        public const string WINDOWS_SERVER_2003 = "Windows Server 2003";
        public const string WINDOWS_SERVER_2008 = "Windows Server 2008";
        public const string WINDOWS_VISTA = "Windows Vista";
        public const string WINDOWS_7 = "Windows 7";
        public const string UNKNOWN = "Unknown";

        public static int Major { get { return Environment.OSVersion.Version.Major; } }

        public static int Minor { get { return Environment.OSVersion.Version.Minor; } }

        /// <summary>
        /// The ProgramFiles(x86) variable is defined on 64-bit Windows, so its presence is the
        /// whole test, whether this process runs as 32-bit or 64-bit.
        /// </summary>
        public static bool is_x64()
        {
            if (Environment.GetEnvironmentVariable("ProgramFiles(x86)") == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// On a 32-bit system, where ProgramFiles(x86) is absent, this falls back to ProgramFiles,
        /// so it names the folder for 32-bit programs in both cases.
        /// </summary>
        public static string ProgramFilesX86
        {
            get
            {
                string programfilesx86 = Environment.GetEnvironmentVariable("ProgramFiles(x86)");
                if (programfilesx86 == null)
                {
                    programfilesx86 = Environment.GetEnvironmentVariable("ProgramFiles");
                }
                return programfilesx86;
            }
        }

        /// <summary>
        /// Each read runs a fresh WMI query, lowercases the first Caption and matches substrings in
        /// a fixed order, e.g. "Microsoft Windows XP Professional" contains "xp" and gives
        /// WINDOWS_XP. No instance leaves ret empty, and any caption matching no test gives
        /// UNKNOWN.
        /// </summary>
        public static string OS_Name
        {
            get
            {
                string ret = string.Empty;
                // WMI exists only on Windows; elsewhere the edition is unknown.
                if (Environment.OSVersion.Platform != PlatformID.Win32NT) { return UNKNOWN; }
                ManagementObjectSearcher mos = new ManagementObjectSearcher("SELECT Caption FROM Win32_OperatingSystem");
                // Only the first returned object is used; the break skips any others.
                foreach (ManagementObject managementObject in mos.Get())
                {
                    ret = managementObject["Caption"].ToString().ToLower();
                    break;
                }
                // The server-and-2000 test must come before the plain "2000" test, or a Windows
                // Server 2000 caption would be reported as WINDOWS_2000.
                if (ret.Contains("server") && ret.Contains("2000")) { return WINDOWS_SERVER_2000; }
                if (ret.Contains("2000")) { return WINDOWS_2000; }
                if (ret.Contains("xp")) { return WINDOWS_XP; }
                if (ret.Contains("server") && ret.Contains("2003")) { return WINDOWS_SERVER_2003; }
                if (ret.Contains("server") && ret.Contains("2008")) { return WINDOWS_SERVER_2008; }
                if (ret.Contains("vista")) { return WINDOWS_VISTA; }
                if (ret.Contains("7")) { return WINDOWS_7; }
                return UNKNOWN;
            }
        }
        public static int IIS_Major
        {
            get
            {
                // Reads the file version of inetinfo.exe under the system folder's inetsrv;
                // FileVersionInfo.GetVersionInfo throws FileNotFoundException when that file is
                // absent.
                System.Diagnostics.FileVersionInfo iis_file = System.Diagnostics.FileVersionInfo.GetVersionInfo(Environment.SystemDirectory + "\\inetsrv\\inetinfo.exe");
                return iis_file.FileMajorPart;
            }
        }
        public static int IIS_Minor
        {
            get
            {
                System.Diagnostics.FileVersionInfo iis_file = System.Diagnostics.FileVersionInfo.GetVersionInfo(Environment.SystemDirectory + "\\inetsrv\\inetinfo.exe");
                return iis_file.FileMinorPart;
            }
        }
        /// <summary>
        /// Chooses the 32-bit runtime folder on Server 2003 and on 64-bit XP, the 64-bit folder on
        /// any other 64-bit system, and the 32-bit folder otherwise. OS_Name is queried again for
        /// each comparison.
        /// </summary>
        public static string DotNetRunTimePath()
        {
            if (OS_Name == WINDOWS_SERVER_2003)
            {
                return DotNetRunTimePath32();
            }

            if (OS_Name == WINDOWS_XP && is_x64())
            {
                return DotNetRunTimePath32();
            }

            if (is_x64())
            {
                return DotNetRunTimePath64();
            }

            return DotNetRunTimePath32();
        }

        static string DotNetRunTimePath32()
        {
            // GetRuntimeDirectory gives the folder of the runtime this process itself runs on.
            return System.Runtime.InteropServices.RuntimeEnvironment.GetRuntimeDirectory();
        }

        static string DotNetRunTimePath64()
        {
            string ret = System.Runtime.InteropServices.RuntimeEnvironment.GetRuntimeDirectory();
            // Derives the 64-bit folder by swapping the path segment, e.g.
            // ...\Microsoft.NET\Framework\<version>\ becomes
            // ...\Microsoft.NET\Framework64\<version>\; a path that has no "\Framework\" segment
            // comes back unchanged.
            ret = ret.Replace("\\Framework\\", "\\Framework64\\");
            return ret;
        }

    }

    /// <summary>
    /// Grants the web server's accounts full control over install folders, resolving account names
    /// against the machine's local accounts.
    /// </summary>
    class TorlaNor5Permission
    {
        /// <summary>
        /// Handles each existing directory in turn: it picks target account names by OS, resolves
        /// each to a local account, and adds three allow rules. An empty list returns before any
        /// output; missing directories are skipped silently; an exception for one directory is
        /// reported and the loop moves on.
        /// </summary>
        public static void SetPermission(List<string> directories)
        {
            if(directories.Count==0){ return; }
            // The account list is fetched once and reused for every directory and target.
            List<string> accounts = GetAccounts();
            string account;
            foreach (string dir in directories)
            {
                if (Directory.Exists(dir))
                {
                    try
                    {
                        Program.mainform.SetDetails("+ Setting permission settings for " + Environment.NewLine +
                            "    " + dir);
                        List<string> target_accounts = new List<string>();
                        string os_name = TorlaNor5OSManager.OS_Name;
                        // The 64-bit XP test must precede the branch below, which also matches
                        // every XP and would otherwise take it.
                        if (os_name == TorlaNor5OSManager.WINDOWS_XP && TorlaNor5OSManager.is_x64())
                        {
                            target_accounts.Add("ASPNET");
                            target_accounts.Add("IIS_WPG");
                        }
                        else if (os_name == TorlaNor5OSManager.WINDOWS_2000 ||
                            os_name == TorlaNor5OSManager.WINDOWS_SERVER_2000 ||
                            os_name == TorlaNor5OSManager.WINDOWS_XP)
                        {
                            target_accounts.Add("IUSR");
                            target_accounts.Add("ASPNET");
                        }
                        else if (os_name == TorlaNor5OSManager.WINDOWS_SERVER_2003)
                        {
                            target_accounts.Add("IIS_WPG");
                        }
                        else
                        {
                            // Vista, Windows 7, Server 2008 and UNKNOWN all end up here.
                            target_accounts.Add("IIS_IUSRS"); 
                        }
                        foreach (string t_acct in target_accounts)
                        {
                            // If no listed account contains the target, the bare name is passed on
                            // as is.
                            account = t_acct;
                            foreach (string acct in accounts)
                            {
                                // A substring match, where the first listed account containing the
                                // target wins; for example, "IUSR" matches an account named
                                // "IUSR_HOST".
                                if (acct.Contains(t_acct))
                                {
                                    account = acct;
                                    break;
                                }
                            }
                            // The message names the target, t_acct, while the rule below is added
                            // for the resolved name held in account.
                            Program.mainform.SetDetails("- Setting permission settings for " + Environment.NewLine +
                                "     " + dir + Environment.NewLine + "     for account " + t_acct);
                            // The three rules cover files below (object inherit, inherit only),
                            // subfolders below (container inherit, inherit only) and the folder
                            // itself (no inheritance), which together give full control over the
                            // whole tree.
                            AddPermission(dir, account, FileSystemRights.FullControl, InheritanceFlags.ObjectInherit,
                                    PropagationFlags.InheritOnly, AccessControlType.Allow);

                            AddPermission(dir, account, FileSystemRights.FullControl, InheritanceFlags.ContainerInherit,
                                    PropagationFlags.InheritOnly, AccessControlType.Allow);


                            AddPermission(dir, account, FileSystemRights.FullControl, InheritanceFlags.None,
                                    PropagationFlags.None, AccessControlType.Allow);
                        }
                    }
                    catch (Exception ex) { Program.mainform.SetDetails(ex.Message); }
                }
            }
            // Printed after the loop whatever happened to each directory, because failures were
            // already reported and swallowed inside it.
            Program.mainform.Output("Done setting permission settings");
        }

        /// <summary>
        /// On Windows, reads the directory's current ACL, adds one rule and writes the whole ACL
        /// back. Any failure is reported to the details pane and swallowed, so callers cannot tell
        /// it happened. Off Windows, the account and flags are ignored.
        /// </summary>
        public static void AddPermission(string dirName,
            string account,
            FileSystemRights rights,
            InheritanceFlags inheritFlags,
            PropagationFlags propagateFlags,
            AccessControlType controlType)
        {
            Program.mainform.SetDetails(string.Format("Starting Add Permission method with dirName={0}, account={1}", dirName, account));
            try
            {
                // ACLs exist only on Windows; elsewhere the folder's group stands for the web
                // server's accounts, and full control is read/write/search for it on the whole tree.
                if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                {
                    // In g+rwX, the X gives search rights only to directories and to files that
                    // are already executable. UseShellExecute must be false for the stderr
                    // redirection to work.
                    Process chmod = Process.Start(new ProcessStartInfo("chmod", string.Format("-R g+rwX \"{0}\"", dirName)) { UseShellExecute = false, RedirectStandardError = true });
                    // Reading stderr to its end before WaitForExit lets chmod finish even when its
                    // error output is larger than the pipe can hold.
                    string error = chmod.StandardError.ReadToEnd();
                    chmod.WaitForExit();
                    // A nonzero exit becomes an exception, so it reaches the same catch and report
                    // as an ACL failure.
                    if (chmod.ExitCode != 0) { throw new UnauthorizedAccessException(error.Trim()); }
                }
                else
                {
                // get old rules
                DirectorySecurity dirAcl = Directory.GetAccessControl(dirName);
                // add the new rule
                FileSystemAccessRule fsAccessRule = new FileSystemAccessRule(
                    account, rights, inheritFlags, propagateFlags, controlType);
                dirAcl.AddAccessRule(fsAccessRule);
                // apply the new dirAcl object
                Directory.SetAccessControl(dirName, dirAcl);
                }
            }
            catch (Exception e)
            {
                Program.mainform.SetDetails(e.Message);
            }
            Program.mainform.SetDetails("Ending Add Permission method...");
        }

        /// <summary>
        /// Lists the names of accounts, users and groups alike, whose WMI Domain equals the machine
        /// name, i.e. local ones. A WMI failure is reported and yields whatever was collected
        /// before it, possibly an empty list.
        /// </summary>
        public static List<string> GetAccounts()
        {
            List<string> ret = new List<string>();
            // WMI exists only on Windows; elsewhere no account is listed and the bare names are used.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) { return ret; }
            string st = string.Format("Domain='{0}'", Environment.MachineName);
            SelectQuery sq = new SelectQuery("Win32_Account", st);

            try
            {
                ManagementObjectSearcher os = new ManagementObjectSearcher(sq);

                foreach (ManagementObject mi in os.Get())
                {
                    ret.Add(mi["Name"].ToString());
                }
            }
            catch (Exception HandledException)
            {
                Program.mainform.SetDetails(HandledException.Message);
            }

            return ret;
        }

        /// <summary>
        /// Gives the folder of the mnowsvr service's executable from its ImagePath, after stripping
        /// one leading and one trailing quote: "\"C:\\App\\svc.exe\"" gives C:\App. It returns null
        /// when the key is missing; an empty value fails at ret[0], is reported, and also returns
        /// null.
        /// </summary>
        public static string GetInstallationFolder()
        {
            try
            {
                RegistryKey reg_key = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\mnowsvr", false);

                if (reg_key == null) return null;

                string ret = reg_key.GetValue("ImagePath").ToString();

                if (ret[0] == '\"') ret = ret.Remove(0, 1);

                if (ret[ret.Length - 1] == '\"') ret = ret.Remove(ret.Length - 1, 1);

                reg_key.Close();

                return Path.GetDirectoryName(ret);
            }
            catch (Exception HandledException)
            {
                Program.mainform.SetDetails(HandledException.Message);
            }
            return null;
        }
    }

    public class TorlaNor5ServiceManager
    {
        /// <summary>
        /// Holds the arguments for sc failure: a reset period in seconds and three action/delay
        /// pairs. The parameterless constructor leaves the actions null and every number at zero.
        /// </summary>
        public class RecoverySettings
        {
            public RecoverySettings(int ResetFailCountAfter_in_secs, string Action1, int Delay1, string Action2, int Delay2, string Action3, int Delay3)
            {
                this.reset = ResetFailCountAfter_in_secs;
                this.action1 = Action1;
                this.action2 = Action2;
                this.action3 = Action3;
                this.delay1 = Delay1;
                this.delay2 = Delay2;
                this.delay3 = Delay3;

            }
            public RecoverySettings()
            {
            }

            private string m_action1;
            private int m_delay1;
            private string m_action2;
            private int m_delay2;
            private string m_action3;
            private int m_delay3;
            private int m_reset;

            public string action1 { get { return m_action1; } set { m_action1 = value; } }
            public string action2 { get { return m_action2; } set { m_action2 = value; } }
            public string action3 { get { return m_action3; } set { m_action3 = value; } }
            public int delay1 { get { return m_delay1; } set { m_delay1 = value; } }
            public int delay2 { get { return m_delay2; } set { m_delay2 = value; } }
            public int delay3 { get { return m_delay3; } set { m_delay3 = value; } }
            public int reset { get { return m_reset; } set { m_reset = value; } }
        }
        /// <summary>
        /// Shared by the methods below, each of which assigns a new Process to it, so it only ever
        /// refers to the latest one started.
        /// </summary>
        static Process process;

        /// <summary>
        /// Builds an sc failure command for the service and runs it, or off Windows stores the same
        /// argument string in the service's registry key. Errors are reported and swallowed.
        /// </summary>
        public static void SetRecoverySettings(string servicename, RecoverySettings settings)
        {
            Program.mainform.Output("Recovery Settings Method started..");
            try
            {
                /*sc failure Browser
                    [reset= <Reset_Period_in_Seconds>]
                    [reboot= <Reboot_Message>]
                    [command= <Command_Line>]
                    [actions= <Failure_Actions>]

                actions
                Failure actions and their delay time (in milliseconds), separated by a
                forward slash (/). Valid actions are <restart> , <reboot>, and <run>.
                sc failure Browser reset= 86400 actions= restart/60000/run/3000 reboot= "restart computer"

                */

                process = new Process();
                // Example: settings (86400, "restart", 60000, "restart", 60000, "run", 3000) for
                // service svc give "failure svc reset= 86400 actions=
                // restart/60000/restart/60000/run/3000". sc needs the space after each "=".
                process.StartInfo.Arguments = string.Format("failure {0} reset= {1} actions= {2}/{3}/{4}/{5}/{6}/{7}", servicename, settings.reset, settings.action1, settings.delay1, settings.action2, settings.delay2, settings.action3, settings.delay3);
                // Running sc.exe by its full path in the system folder avoids depending on PATH.
                process.StartInfo.FileName = string.Format("{0}\\sc.exe", Environment.SystemDirectory);
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.RedirectStandardInput = true;

                process.StartInfo.CreateNoWindow = true;
                // Lines that sc writes to stdout go to the details pane through OutputHandler once
                // reading starts.
                process.OutputDataReceived += new DataReceivedEventHandler(OutputHandler);

                // sc.exe exists only on Windows; elsewhere the failure actions are kept in the
                // service's registry key, as sc.exe keeps them.
                if (Environment.OSVersion.Platform != PlatformID.Win32NT) { SetServiceValue(servicename, "FailureActions", process.StartInfo.Arguments); }
                else
                {
                process.Start();
                // BeginOutputReadLine works only after Start and with stdout redirected, which is
                // why it comes here.
                process.BeginOutputReadLine();
                process.WaitForExit();
                process.Close();
                }
            }
            catch (Exception e) { Program.mainform.Output(e.Message); Program.mainform.Output("SetRecoverySettings failed"); }
            Program.mainform.Output("Recovery Settings Method ended..");
        }

        /// <summary>
        /// Runs on a thread-pool thread for each output line; the null Data that marks the end of
        /// the stream is skipped.
        /// </summary>
        private static void OutputHandler(object sendingProcess,
                                DataReceivedEventArgs outLine)
        {
            if (outLine.Data != null)
            {
                String strOut = outLine.Data.ToString().Trim();
                Program.mainform.SetDetails(strOut);
            }
        }

        /// <summary>
        /// Runs pythonservice.exe /register from Lib\site-packages\win32 beside the Python found by
        /// PythonPath. If PythonPath falls back to the bare "python.exe", py_dir is empty and the
        /// file becomes \Lib\site-packages\win32\pythonservice.exe at the current drive's root.
        /// </summary>
        public static void RegisterPythonServiceManager()
        {
            Program.mainform.Output("Starting registration of Python Service Manager..");
            try
            {
                string py_dir = Path.GetDirectoryName(PythonPath);
                process = new Process();
                process.StartInfo.Arguments = string.Format("/register");
                process.StartInfo.FileName = string.Format("{0}\\Lib\\site-packages\\win32\\pythonservice.exe", py_dir);
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.RedirectStandardInput = true;

                process.StartInfo.CreateNoWindow = true;
                process.OutputDataReceived += new DataReceivedEventHandler(OutputHandler);

                process.Start();
                process.BeginOutputReadLine();
                process.WaitForExit();

                process.Close();

            }
            catch (Exception e) { Program.mainform.Output(e.Message); Program.mainform.Output("RegisterPythonServiceManager failed"); }

            Program.mainform.Output("Registration of Python Service Manager completed..");
        }

        /// <summary>
        /// Copies Config.dll from the main service's folder into Python's site-packages\win32
        /// folder, overwriting any copy already there. A failure is reported with the target path,
        /// which is still empty if the error came before to_c was built.
        /// </summary>
        public static void PrepareForPythonRemoting()
        {
            Program.mainform.Output("Setting up remoting for Python..");
            // These are declared outside the try so that the catch can name to_c in its message.
            string service_path = "";
            string main_dir = "";
            string from_c = "";
            string to_c = "";
            try
            { 
                 service_path = GetServicePath("mnowsvr");
                main_dir = Path.GetDirectoryName(service_path);
                from_c = string.Format("{0}\\Config.dll", main_dir);
                to_c = string.Format("{0}\\Lib\\site-packages\\win32\\Config.dll",
                    Path.GetDirectoryName(TorlaNor5ServiceManager.PythonPath));
                File.Copy(from_c, to_c, true);
            }
            catch (Exception e) { Program.mainform.Output(String.Format("Failed to copy Config.dll to {0}. Error:{1}", to_c, e.ToString())); }
            Program.mainform.Output("Finished setting up remoting for Python..");
        }
        

        /// <summary>
        /// Runs the POP3 script from the main service's Protocols folder with "--startup auto
        /// install", then starts mnowpopsvr with a one-second wait. The script's exit code is not
        /// checked, so StartService runs either way and reports its own failure.
        /// </summary>
        public static void InstallPOP3Service()
        {
            Program.mainform.Output("Installing POP3 Service..");
            try
            {
                string service_path = GetServicePath("mnowsvr");
                string main_dir = Path.GetDirectoryName(service_path);
                process = new Process();
                // The script path is quoted so that a folder with spaces reaches Python as one
                // argument.
                process.StartInfo.Arguments = string.Format("\"{0}\\Protocols\\pop3server_win_service.pyc\" --startup auto install", main_dir);
                process.StartInfo.FileName = TorlaNor5ServiceManager.PythonPath;

                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.RedirectStandardInput = true;

                process.StartInfo.CreateNoWindow = true;
                process.OutputDataReceived += new DataReceivedEventHandler(OutputHandler);

                process.Start();
                process.BeginOutputReadLine();
                process.WaitForExit();

                process.Close();
                StartService("mnowpopsvr", 1000);

            }
            catch (Exception e) { Program.mainform.Output(e.Message); Program.mainform.Output("InstallPOP3Service failed"); }

            Program.mainform.Output("Installation of POP3 Service completed..");
        }

        /// <summary>
        /// Same sequence as InstallPOP3Service, with the IMAP script and the mnowimapsvr service.
        /// </summary>
        public static void InstallIMAPService()
        {
            Program.mainform.Output("Installing IMAP Service..");
            try
            {
                string service_path = GetServicePath("mnowsvr");
                string main_dir = Path.GetDirectoryName(service_path);
                process = new Process();
                process.StartInfo.Arguments = string.Format("\"{0}\\Protocols\\imapserver_win_service.pyc\" --startup auto install", main_dir);
                process.StartInfo.FileName = TorlaNor5ServiceManager.PythonPath;

                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.RedirectStandardInput = true;

                process.StartInfo.CreateNoWindow = true;
                process.OutputDataReceived += new DataReceivedEventHandler(OutputHandler);

                process.Start();
                process.BeginOutputReadLine();
                process.WaitForExit();

                process.Close();
                StartService("mnowimapsvr", 1000);

            }
            catch (Exception e) { Program.mainform.Output(e.Message); Program.mainform.Output("InstallIMAPService failed"); }

            Program.mainform.Output("Installation of IMAP Service completed..");
        }

        /// <summary>
        /// On Windows, starts the service and waits up to the timeout for Running; a wait that runs
        /// out throws, and the exception is reported while the start may still finish later. Off
        /// Windows, it records "Running" in the service's registry key instead. The closing message
        /// is printed on success and on failure alike.
        /// </summary>
        public static void StartService(string serviceName, int timeoutMilliseconds)
        {
            Program.mainform.Output(string.Format("Starting service:{0}", serviceName));
            ServiceController service = new ServiceController(serviceName);
            try
            {
                TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

                // The service manager exists only on Windows; elsewhere the state is kept in the
                // service's registry key.
                if (Environment.OSVersion.Platform != PlatformID.Win32NT) { SetServiceValue(serviceName, "Status", ServiceControllerStatus.Running.ToString()); }
                else
                {
                service.Start();
                service.WaitForStatus(ServiceControllerStatus.Running, timeout);
                }
            }
            catch (Exception ex) { Program.mainform.Output(string.Format("Failed to start service {0}: {1}", serviceName, ex.ToString())); }
            Program.mainform.Output(string.Format("Completed the starting of service:{0}", serviceName));
        }

        /// <summary>
        /// Mirrors StartService but writes only to Trace, so the uninstall path can use it without
        /// the main form; failures, a timeout included, are logged and swallowed.
        /// </summary>
        public static void StopService(string serviceName, int timeoutMilliseconds)
        {
            Trace.WriteLine(string.Format("Stopping service:{0}", serviceName));
            ServiceController service = new ServiceController(serviceName);
            try
            {
                TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

                // The service manager exists only on Windows; elsewhere the state is kept in the
                // service's registry key.
                if (Environment.OSVersion.Platform != PlatformID.Win32NT) { SetServiceValue(serviceName, "Status", ServiceControllerStatus.Stopped.ToString()); }
                else
                {
                service.Stop();
                service.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                }
            }
            catch (Exception ex) { Trace.WriteLine(string.Format("Failed to stop service {0}: {1}", serviceName, ex.ToString())); }
            Trace.WriteLine(string.Format("Completed the stopping of service:{0}", serviceName));
        }

        /// <summary>
        /// Where there is no service manager (not Windows), keeps what a service is asked (its
        /// state, its failure actions) in its registry key. An unregistered service fails there
        /// as ServiceController fails.
        /// </summary>
        static void SetServiceValue(string serviceName, string name, object value)
        {
            // Both callers pass strings, so the value is stored as a plain string value; the key
            // is opened for writing.
            RegistryKey key = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\" + serviceName, true);
            if (key == null) { throw new InvalidOperationException(string.Format("Service {0} was not found on computer '.'.", serviceName)); }
            key.SetValue(name, value);
            key.Close();
        }

        /// <summary>
        /// Stops mnowpopsvr first, waiting up to five seconds, then runs the script with "remove".
        /// Its output is redirected but not shown, and failures go only to Trace.
        /// </summary>
        public static void UninstallPOP3Service()
        {
            Trace.WriteLine("Uninstalling POP3 Service..");
            StopService("mnowpopsvr", 5000);
            try
            {
                string service_path = GetServicePath("mnowsvr");
                string main_dir = Path.GetDirectoryName(service_path);
                process = new Process();
                process.StartInfo.Arguments = string.Format("\"{0}\\Protocols\\pop3server_win_service.pyc\" remove", main_dir);
                process.StartInfo.FileName = TorlaNor5ServiceManager.PythonPath;
                
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.RedirectStandardInput = true;

                process.StartInfo.CreateNoWindow = true;

                process.Start();
                process.WaitForExit();

                process.Close();
                
            }
            catch (Exception e) { Trace.WriteLine(e.Message); Trace.WriteLine("UninstallPOP3Service failed"); }
            Trace.WriteLine("Uninstallation of POP3 Service completed..");
        }

        /// <summary>
        /// Same sequence as UninstallPOP3Service, with mnowimapsvr and the IMAP script.
        /// </summary>
        public static void UninstallIMAPService()
        {
            Trace.WriteLine("Uninstalling IMAP Service..");
            StopService("mnowimapsvr", 5000);
            try
            {
                string service_path = GetServicePath("mnowsvr");
                string main_dir = Path.GetDirectoryName(service_path);
                process = new Process();
                process.StartInfo.Arguments = string.Format("\"{0}\\Protocols\\imapserver_win_service.pyc\" remove", main_dir);
                process.StartInfo.FileName = TorlaNor5ServiceManager.PythonPath;
                
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.RedirectStandardOutput = true;
                process.StartInfo.RedirectStandardError = true;
                process.StartInfo.RedirectStandardInput = true;

                process.StartInfo.CreateNoWindow = true;

                process.Start();
                process.WaitForExit();

                process.Close();
            }
            catch (Exception e) { Trace.WriteLine(e.Message); Trace.WriteLine("UninstallIMAPService failed"); }

            Trace.WriteLine("Uninstallation of IMAP Service completed..");
        }

        public static void StopTorlaNorService()
        {
            Trace.WriteLine("Stopping TorlaNor Service..");
            StopService("mnowsvr", 5000);
            Trace.WriteLine("Successfully Stopped TorlaNor Service.");
        }

        /// <summary>
        /// Reads the default value of Python.exe under App Paths. When the key or value is missing
        /// or empty, or the registry read throws, it returns the bare "python.exe", leaving the
        /// process launch to find it on PATH.
        /// </summary>
        public static string PythonPath
        {
            get
            {
                string ret;
                try
                {
                    RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\App Paths\\Python.exe", false);
                    if (key == null || key.GetValue("")==null) { return "python.exe"; }
                    ret = key.GetValue("").ToString();
                    key.Close();
                }
                catch { return "python.exe"; }
                if (!String.IsNullOrEmpty(ret))
                {
                    return ret;
                }
                return "python.exe";
            }
        }

        /// <summary>
        /// Returns the service's full ImagePath with outer quotes stripped, not its folder;
        /// GetServicePath uses it off Windows. There are no null checks, so a missing key or value
        /// throws to the caller.
        /// </summary>
        public static string GetServicePathOld(string name)
        {
            RegistryKey reg_key = Registry.LocalMachine.OpenSubKey("System\\CurrentControlSet\\Services\\" + name, true);

            string ret = (string)reg_key.GetValue("ImagePath");

            if (ret.StartsWith("\"")) ret = ret.Remove(0, 1);

            if (ret.EndsWith("\"")) ret = ret.Remove(ret.Length - 1, 1);

            reg_key.Close();

            return ret;
        }
        /// <summary>
        /// Walks every Win32_Service instance and keeps the PathName of the one whose Name matches
        /// exactly; if several match, the last wins. Outer quotes are stripped, so
        /// "\"C:\\App\\s.exe\"" gives C:\App\s.exe, and an unknown service gives "".
        /// </summary>
        public static string GetServicePath(string ServiceName)
        {
            string ret = "";
            // WMI exists only on Windows; elsewhere the service's registry key tells its path.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) { return GetServicePathOld(ServiceName); }
            ManagementClass managementClass = new ManagementClass("Win32_Service");
            foreach (ManagementObject mo in managementClass.GetInstances())
            {
                if (mo.GetPropertyValue("Name").ToString() == ServiceName)
                {
                    ret = mo.GetPropertyValue("PathName").ToString();
                }
            }
            if (ret.StartsWith("\"")) ret = ret.Remove(0, 1);
            if (ret.EndsWith("\"")) ret = ret.Remove(ret.Length - 1, 1);
            return ret;
        }

        /// <summary>
        /// Replaces the service's dependency list. On Windows this calls WMI Win32_Service.Change;
        /// off Windows it writes DependOnService as a multi-string value, with null becoming an
        /// empty array. It returns false if the service cannot be bound or the call throws.
        /// Change's own return code is converted to text but not examined.
        /// </summary>
        public static bool SetServiceDependencies(string serviceName, string[] dependencies)
        {

            string path;
            ManagementObject wmiService;

            // WMI exists only on Windows; elsewhere the list goes to the service's registry key.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SYSTEM\\CurrentControlSet\\Services\\" + serviceName, true);
                if (key == null) { return false; }
                key.SetValue("DependOnService", dependencies ?? new string[0]);
                key.Close();
                return true;
            }

            try
            {
                path = String.Format("Win32_Service.Name='{0}'", serviceName);
                wmiService = new ManagementObject(new ManagementPath(path));
                PropertyDataCollection svcProps = wmiService.Properties;
            }
            catch (ManagementException ex) { int lastError = (int)ex.ErrorCode; return false; }

            try
            {


                // Change takes eleven positional arguments, and index 10 is ServiceDependencies;
                // passing null for the other ten leaves those settings as they are.
                object[] parameters = new object[]{
                                               null,
                                               null,
                                               null,
                                               null,
                                               null,
                                               null,
                                               null,
                                               null,
                                               null,
                                               null,
                                               dependencies
                                           };
                if ((dependencies == null) || (dependencies.Length == 0))
                {
                    // A null or empty list is sent as one empty string, which clears the
                    // dependencies rather than leaving them unchanged.
                    parameters[10] = new String[] { "" };
                }


                String ret = wmiService.InvokeMethod("Change", parameters).ToString();

            }
            catch (Exception ) { return false; }

            return true;
        }

    }

    /// <summary>
    /// Holds the site and service names, the port chosen at install time and the main form, and
    /// dispatches the two command-line modes.
    /// </summary>
    static class Program
    {
        public const string websitename = "torlanor";
        public const string servicename = "mnowsvr";
        public const string pop3servicename = "mnowpopsvr";
        public const string imapservicename = "mnowimapsvr";
        public const string smtpservicename = "mnowsmtpsvr";
        public const string deliveryservicename = "mnowdelivery";
        public const string schedulerservicename = "mnowscheduler";
        public static ushort port;
        /// <summary>
        /// Assigned only in Post_Installation, so code that reports through it needs that step to
        /// have run first.
        /// </summary>
        public static Form1 mainform;

        /// <summary>
        /// Sends Trace output to MN5InstallerLog.txt at the root of the drive holding the system
        /// folder, e.g. C:\Windows\system32 gives C:\MN5InstallerLog.txt, or in the temp folder if
        /// that path is empty. FileMode.Create replaces the previous run's log, and FileShare.Read
        /// lets it be viewed during a run. If this fails, tracing goes only to the default
        /// listeners.
        /// </summary>
        static void SetUpTraceListeners()
        {
            try
            {
                string dir = Environment.GetFolderPath(System.Environment.SpecialFolder.System);
                
                string basepath = String.Format("{0}{1}", dir.Length > 0 ? Directory.GetDirectoryRoot(dir) : Path.GetTempPath(),
                    "MN5InstallerLog.txt");

                FileStream str = new FileStream(basepath, FileMode.Create, FileAccess.Write, FileShare.Read, 8);
                TextWriterTraceListener trace_listener = new TextWriterTraceListener(str);
                Trace.Listeners.Add(trace_listener);
            }
            catch (Exception) { }

            // AutoFlush is set outside the try, so each write is flushed even when the file
            // listener could not be added.
            Trace.AutoFlush = true;
        }

        /// <summary>
        /// STAThread is needed for the Windows Forms UI that the install path opens.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            SetUpTraceListeners();
            bool x64 = TorlaNor5OSManager.is_x64();

            try
            {
                Trace.WriteLine("Installation Helper.exe started..");

                // Only the first argument counts, and the comparison is exact, so "-Install" or a
                // later argument falls through to the log line below.
                if (args.Length > 0 && args[0] == "-uninstall") { Post_Uninstallation(); return; }
                
                if (args.Length > 0 && args[0] == "-install") { Post_Installation(); return; }
                
                
                Trace.WriteLine("Installation Helper was executed without using an argument");
            }
            catch (Exception ex) { Trace.WriteLine(string.Format("Exception occurred:{0}", ex.ToString())); }
            finally { Trace.WriteLine("Installation Helper ending"); }


        }

        /// <summary>
        /// Reads ServerBindings from [IISSetting] in %WinDir%\MN5Installer.ini. A missing file,
        /// section or key gives an empty string and port 8383, as does a parse failure.
        /// </summary>
        static void Post_Installation()
        {
            string insfile_home = Environment.ExpandEnvironmentVariables("%WinDir%");
            string insfile = Path.Combine(insfile_home, "MN5Installer.ini");
            InfFile iis_file = new InfFile(insfile);
            
            string bindings = string.Empty;
            bindings = iis_file.InfReadValue("IISSetting", "ServerBindings");
            if (!string.IsNullOrEmpty(bindings))
            {
                try
                {
                    // Worked example: ":8080:" trims to ":8080", splits into "" and "8080", and
                    // the second part gives port 8080 (a lone part is used as is). A port part
                    // that is not a number from 0 to 65535 falls to the catch and gives 8383.
                    bindings = bindings.TrimEnd(':');
                    string[] array = bindings.Split(':');
                    port = Convert.ToUInt16(array.Length > 1 ? array[1] : array[0]);
                    Trace.WriteLine("********The Port which is calculated is: " + port.ToString());
                }
                catch (Exception) { port = 8383; }
            }
            else { port = 8383;
            }
            // mainform is assigned before Application.Run, which blocks until the form closes, so
            // code run by the form can report through Program.mainform.
            mainform = new Form1(port, websitename, servicename); Application.Run(mainform);
            
        }

        /// <summary>
        /// Removes POP3 and IMAP, each stopped first, before stopping the main service. It then
        /// removes the IIS entry by OS: a virtual directory on XP and 2000, an IIS5 site on Server
        /// 2000, an IIS6 site on Server 2003, and an IIS7 site for everything else, UNKNOWN
        /// included. IIS failures are logged and swallowed.
        /// </summary>
        static void Post_Uninstallation()
        {
            Trace.WriteLine("Performing postuninstallation routine..");
            TorlaNor5ServiceManager.UninstallPOP3Service();
            TorlaNor5ServiceManager.UninstallIMAPService();
            TorlaNor5ServiceManager.StopTorlaNorService();

            string os = TorlaNor5OSManager.OS_Name;
            if (os == TorlaNor5OSManager.WINDOWS_XP || os == TorlaNor5OSManager.WINDOWS_2000)
            {
                try { TorlaNor5IISManager.DeleteVirtualDirectory(websitename); }
                catch (Exception ex) { Trace.WriteLine(ex.Message); }
            }
            else
            {
                try
                {
                    if (os == TorlaNor5OSManager.WINDOWS_SERVER_2000)
                    {
                        TorlaNor5IISManager.DeleteWebsiteIIS5(websitename);
                    }
                    else if (os == TorlaNor5OSManager.WINDOWS_SERVER_2003)
                    {
                        TorlaNor5IISManager.DeleteWebsiteIIS6(websitename);
                    }
                    else
                    {
                        TorlaNor5IISManager.DeleteWebsiteIIS7(websitename);
                    }
                }
                catch (Exception ex) { Trace.WriteLine(ex.Message); }
            }
        }
    }

    /// <summary>
    /// Reads and writes key=value pairs in an INI-style file through the Windows profile API,
    /// keeping only the file path.
    /// </summary>
    public class InfFile
    {
        public string path;

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, System.Text.StringBuilder retVal, int size, string filePath);
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        private static extern int GetShortPathName([MarshalAs(UnmanagedType.LPTStr)] string path, [MarshalAs(UnmanagedType.LPTStr)] System.Text.StringBuilder shortPath, int shortPathLength);

        public InfFile(string INFPath)
        {
            path = INFPath;
        }

        /// <summary>
        /// Writes Key=Value into [Section] of the file through the Windows profile API; there is no
        /// branch for other platforms.
        /// </summary>
        public void InfWriteValue(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, path);
        }

        /// <summary>
        /// On Windows, a missing file, section or key gives the "" default. Off Windows, lines are
        /// scanned while tracking the current section, and section and key match
        /// case-insensitively: "[IISSetting]" followed by " ServerBindings = :8080: " gives
        /// ":8080:". The split is at the first '=', so "a=b=c" gives "b=c", and keys before any
        /// section never match.
        /// </summary>
        public string InfReadValue(string Section, string Key)
        {
            System.Text.StringBuilder temp = new System.Text.StringBuilder(255);
            // kernel32 exists only on Windows; elsewhere the file is read here.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                string section = null;
                foreach (string line in File.Exists(path) ? File.ReadAllLines(path) : new string[0])
                {
                    string l = line.Trim();
                    if (l.StartsWith("[") && l.EndsWith("]")) { section = l.Substring(1, l.Length - 2); }
                    else if (l.Contains("=") && string.Compare(section, Section, true) == 0 && string.Compare(l.Substring(0, l.IndexOf('=')).Trim(), Key, true) == 0)
                    { return l.Substring(l.IndexOf('=') + 1).Trim(); }
                }
                return "";
            }
            // With a buffer of 255, at most 254 characters plus the terminator are copied, so a
            // longer value comes back cut short.
            GetPrivateProfileString(Section, Key, "", temp, 255, path);
            return temp.ToString();

        }
    }
}
