/*
 * Checks whether the local TCP ports 8383, 110, 25, 143 and 389 are already taken and whether an
 * mmc process is running, and shows each result in the form. Load starts a BackgroundWorker whose
 * DoWork runs check(); check probes each port by connecting to a local IPv4 address, and for 389
 * asks netstat which process owns it, treating slapd as acceptable. UI changes made from the
 * worker thread go through the SetControl* helpers, which marshal onto the UI thread with Invoke.
 * check leaves two volatile flags that RunWorkerCompleted reads on the UI thread: one closes the
 * form when everything is clear, and the other asks the user whether to kill all mmc processes,
 * then reruns the check or exits with -1.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text;
using System.Drawing;
using System.IO;

namespace TorlaNor5PreInstallation
{
    public partial class Form1 : Form
    {
        // variables below written on BackGround thread;
        // could be accessed via IsBusy
        private volatile bool m_mmcDetected = false;
        /// <summary>
        /// Set to true by check only when every port is free (389 may be held by slapd) and no mmc
        /// process is found; RunWorkerCompleted then closes the form.
        /// </summary>
        private volatile bool m_canCloseApp = false;

        /// <summary>
        /// Delegate types used to call a method again on the UI thread through Control.Invoke; each
        /// signature matches the method it wraps.
        /// </summary>
        private delegate void CloseInvoker(Form1 form);
        private delegate int JustAbortCallback();
        private delegate void SetControlColorInvoker(Label ctl, Color col);
        private delegate void SetControlEnableInvoker(Control ctl, bool var);
        private delegate void SetControlLocationInvoker(Control ctl, Point var);
        private delegate void SetControlPictureInvoker(PictureBox ctl, Image image);
        private delegate void SetControlSizeInvoker(Control ctl, Size var);
        private delegate void SetControlTextInvoker(Control ctl, string text);
        private delegate void SetControlVisibilityInvoker(Control ctl, bool var);

        /// <summary>
        /// The worker's events are wired here, before Load fires and starts the worker.
        /// </summary>
        public Form1()
        {
            Trace.WriteLine("TorlaNor5PreInstallation - started");
            InitializeComponent();
            InitializeBackgoundWorker();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Runs check on a pool thread so the blocking socket connects and the netstat run do
            // not freeze the window.
            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Only DoWork and RunWorkerCompleted do work; the ProgressChanged handler is empty.
        /// </summary>
        private void InitializeBackgoundWorker()
        {
            this.backgroundWorker1.DoWork +=
                new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted +=
                new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
            this.backgroundWorker1.ProgressChanged +=
                new System.ComponentModel.ProgressChangedEventHandler(backgroundWorker1_ProgressChanged);
        }

        /// <summary>
        /// Returns true when a TCP connect to the local address on this port succeeds, meaning
        /// something is listening. A refused or failed connect throws inside the try and yields
        /// false; for example, with nothing on 110 the connect is refused and the result is false.
        /// </summary>
        private bool is_port_used(UInt16 portnumber)
        {
            string strHostName = "localhost";
            IPAddress iplocalhost = Array.Find(Dns.GetHostAddresses(strHostName),
                                               ip => ip.AddressFamily == AddressFamily.InterNetwork) ?? IPAddress.Loopback;
            try
            {
                Socket server = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                server.Connect(iplocalhost, portnumber);

                // Socket.Connect either completes or throws, so the false branch is reached only
                // if Connected reads false after a returned Connect.
                if (server.Connected)
                {
                    server.Close();
                    return true;
                }
                else
                {
                    server.Close();
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// True when at least one process with this name (given without ".exe") exists; check uses
        /// it for "mmc".
        /// </summary>
        private bool is_process_running(string processname)
        {
            Process[] processList = Process.GetProcessesByName(processname);

            if (processList.Length > 0)
                return true;
            return false;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on the worker thread, so every control change inside check has to go through
            // the SetControl* helpers.
            check();
        }

        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Runs on the UI thread after check returns; a form close and the mmc prompt are both
        /// handled here.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (m_canCloseApp == true)
            {
                Close();
            }

            // ask the user about mmc process running
            if (m_mmcDetected == true)
            {
                // Cleared before the dialog, so a later completion asks again only if check finds
                // mmc again.
                m_mmcDetected = false;

                DialogResult res = MessageBox.Show(null, Resource1.WarningText, Resource1.WarningTitle,
                                             MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (res == DialogResult.Yes)
                {
                    // On Yes, every mmc process is killed; if killing throws, the process exits
                    // with -1, otherwise check runs again, repaints the results and may close the
                    // form.
                    if (KillAllInstances("mmc") == false)
                    {
                        Environment.Exit(-1);
                    }

                    backgroundWorker1.RunWorkerAsync();
                }
                else
                {
                    // On No, the whole process ends with exit code -1 instead of closing the form
                    // normally.
                    Environment.Exit(-1);
                }
            }
        }

        /// <summary>
        /// Off the UI thread it runs itself again on the UI thread through Invoke; on either thread
        /// the only effect is returning -1.
        /// </summary>
        private int JustAbort()
        {
            if (InvokeRequired == true)
            {
                JustAbortCallback d = new JustAbortCallback(this.JustAbort);
                this.Invoke(d);
            }

           return -1;
        }

        /// <summary>
        /// Probes the five ports in a fixed order (8383, 110, 25, 143, 389). For each port it
        /// writes the status text, colors the name, port and status labels red or green, and shows
        /// the image from the hidden wrong or right picture box. bckResult becomes false as soon as
        /// any port is used. The mmc check then sets the layout and the flags that
        /// RunWorkerCompleted reads.
        /// </summary>
        private void check()
        {
            // Refresh is disabled and relabelled while the checks run, and it is restored at the
            // end.
            SetControlEnable(cmdRefresh, false);
            SetControlText(cmdRefresh, Resource1.Checking);

            bool bckResult = true;

            // checking webmail port
            if (is_port_used(8383))
            {
                SetControlText(lblWebmail, Resource1.StatusUsed);
                SetControlColor(lblWebmail, Color.Red);
                SetControlColor(lblWebmail1, Color.Red);
                SetControlColor(lblWebmail2, Color.Red);
                SetControlPicture(picWebmail, wrong.Image);
                bckResult = false;
            }
            else
            {
                SetControlText(lblWebmail, Resource1.StatusFree);
                SetControlColor(lblWebmail, Color.Green);
                SetControlColor(lblWebmail1, Color.Green);
                SetControlColor(lblWebmail2, Color.Green);
                SetControlPicture(picWebmail, right.Image);
            }

            // checking POP3 port
            if (is_port_used(110))
            {
                SetControlText(lblPop3, Resource1.StatusUsed);
                SetControlColor(lblPop3, Color.Red);
                SetControlColor(lblPop31, Color.Red);
                SetControlColor(lblPOP32, Color.Red);
                SetControlPicture(picPop3, wrong.Image);
                bckResult = false;
            }
            else
            {
                SetControlText(lblPop3, Resource1.StatusFree);
                SetControlColor(lblPop3, Color.Green);
                SetControlColor(lblPop31, Color.Green);
                SetControlColor(lblPOP32, Color.Green);
                SetControlPicture(picPop3, right.Image);
            }

            // checking SMTP port
            if (is_port_used(25))
            {
                SetControlText(lblSMTP, Resource1.StatusUsed);
                SetControlColor(lblSMTP, Color.Red);
                SetControlColor(lblSMTP1, Color.Red);
                SetControlColor(lblSMTP2, Color.Red);
                SetControlPicture(picSMTP, wrong.Image);
                bckResult = false;
            }
            else
            {
                SetControlText(lblSMTP, Resource1.StatusFree);
                SetControlColor(lblSMTP, Color.Green);
                SetControlColor(lblSMTP1, Color.Green);
                SetControlColor(lblSMTP2, Color.Green);
                SetControlPicture(picSMTP, right.Image);
            }

            // checking IMAP port
            if (is_port_used(143))
            {
                SetControlText(lblIMAP, Resource1.StatusUsed);
                SetControlColor(lblIMAP, Color.Red);
                SetControlColor(lblIMAP1, Color.Red);
                SetControlColor(lblIMAP2, Color.Red);
                SetControlPicture(picIMAP, wrong.Image);
                bckResult = false;
            }
            else
            {
                SetControlText(lblIMAP, Resource1.StatusFree);
                SetControlColor(lblIMAP, Color.Green);
                SetControlColor(lblIMAP1, Color.Green);
                SetControlColor(lblIMAP2, Color.Green);
                SetControlPicture(picIMAP, right.Image);
            }

            // checking LDAP port
            if (is_port_used(389))
            {
                // A port 389 held by slapd counts as free; any other holder counts as used, and so
                // does a failed netstat lookup, because isOpenLdap then returns false.
                if (isOpenLdap() == false) // not openldap
                {
                    SetControlText(lblLDAP, Resource1.StatusUsed);
                    SetControlColor(lblLDAP, Color.Red);
                    SetControlColor(lblLDAP1, Color.Red);
                    SetControlColor(lblLDAP2, Color.Red);
                    SetControlPicture(picLDAP, wrong.Image);
                    bckResult = false;
                }
                else // openldap
                {
                    SetControlText(lblLDAP, Resource1.StatusFree);
                    SetControlColor(lblLDAP, Color.Green);
                    SetControlColor(lblLDAP1, Color.Green);
                    SetControlColor(lblLDAP2, Color.Green);
                    SetControlPicture(picLDAP, right.Image);
                }
            }
            else
            {
                SetControlText(lblLDAP, Resource1.StatusFree);
                SetControlColor(lblLDAP, Color.Green);
                SetControlColor(lblLDAP1, Color.Green);
                SetControlColor(lblLDAP2, Color.Green);
                SetControlPicture(picLDAP, right.Image);
            }

            // When mmc is found, panel2 moves down to y=70 and the window grows to 382 px high so
            // that the warning labels above it show, and Proceed is disabled. Without mmc, the
            // panel moves up 61 px and the window shrinks by 60 px, hiding the warning area.
            if (is_process_running("mmc"))
            {
                m_mmcDetected = true;

                // mmc found
                SetControlLocation(panel2, new Point(-9, 70));
                // Size is set on the form itself, so these values are outer window sizes, not
                // client sizes.
                SetControlSize(this, new Size(369, 382));
                SetControlVisibility(lblServices, true);
                SetControlVisibility(lblConsole, true);
                SetControlVisibility(lblServicesMSC, true);
                SetControlEnable(cmdProceed, false);
            }
            else
            {
                // mmc not found
                SetControlLocation(panel2, new Point(-9, 9));
                SetControlSize(this, new Size(369, 322));
                SetControlVisibility(lblServices, false);
                SetControlVisibility(lblConsole, false);
                SetControlVisibility(lblServicesMSC, false);
                SetControlEnable(cmdProceed, true);
            }

            // check results
            if (bckResult == true && is_process_running("mmc") == false)
            {
                // we can close dialog
                m_canCloseApp = true;
            }
            else if (bckResult == true)
            {
                // mmc console only
                SetControlVisibility(lblPorts, false);
            }
            else
            {
                // Reached when any port is used, so the port explanation is shown; when all ports
                // are free but mmc runs, it is hidden and only the mmc warning shows. mmc is
                // queried a second time for this decision.
                SetControlVisibility(lblPorts, true);
            }

            // Refresh is restored after every run, including a run that has set the close flag.
            SetControlText(cmdRefresh, Resource1.Refresh);
            SetControlEnable(cmdRefresh, true);

        }

        private void Form1_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// RunWorkerAsync throws InvalidOperationException if the worker is still busy; check keeps
        /// Refresh disabled while it runs.
        /// </summary>
        private void cmdRefresh_Click(object sender, EventArgs e)
        {
            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Off the control's creating thread, it calls itself again synchronously through Invoke
        /// with the same arguments and returns; on the UI thread it sets the property and swallows
        /// any exception. The other SetControl* helpers and WClose follow the same pattern, each
        /// for a single property or action.
        /// </summary>
        private void SetControlText(Control ctl, string text)
        {
            if (ctl.InvokeRequired == true)
            {
                Control cs = ctl;
                SetControlTextInvoker d = new SetControlTextInvoker(SetControlText);
                cs.Invoke(d, new object[] { ctl, text });
                return;
            }

            try
            {
                ctl.Text = text;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets ForeColor; check uses it to color the name, port and status labels together.
        /// </summary>
        private void SetControlColor(Label ctl, Color col)
        {
            if (ctl.InvokeRequired == true)
            {
                Label cs = ctl;
                SetControlColorInvoker d = new SetControlColorInvoker(SetControlColor);
                cs.Invoke(d, new object[] { ctl, col });
                return;
            }

            try
            {
                ctl.ForeColor = col;
            }
            catch
            {
            }
        }

        /// <summary>
        /// The Image reference is assigned, so the row icon shares the image object held by the
        /// right or wrong picture box.
        /// </summary>
        private void SetControlPicture(PictureBox ctl, Image image)
        {
            if (ctl.InvokeRequired == true)
            {
                PictureBox cs = ctl;
                SetControlPictureInvoker d = new SetControlPictureInvoker(SetControlPicture);
                cs.Invoke(d, new object[] { ctl, image });
                return;
            }

            try
            {
                ctl.Image = image;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows or hides the mmc warning labels and the port explanation.
        /// </summary>
        private void SetControlVisibility(Control ctl, bool var)
        {
            if (ctl.InvokeRequired == true)
            {
                Control cs = ctl;
                SetControlVisibilityInvoker d = new SetControlVisibilityInvoker(SetControlVisibility);
                cs.Invoke(d, new object[] { ctl, var });
                return;
            }

            try
            {
                ctl.Visible = var;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Enables or disables a control; used for Refresh during a run and for Proceed when mmc is
        /// found.
        /// </summary>
        private void SetControlEnable(Control ctl, bool var)
        {
            if (ctl.InvokeRequired == true)
            {
                Control cs = ctl;
                SetControlEnableInvoker d = new SetControlEnableInvoker(SetControlEnable);
                cs.Invoke(d, new object[] { ctl, var });
                return;
            }

            try
            {
                ctl.Enabled = var;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Moves panel2 between its two vertical positions.
        /// </summary>
        private void SetControlLocation(Control ctl, Point var)
        {
            if (ctl.InvokeRequired == true)
            {
                Control cs = ctl;
                SetControlLocationInvoker d = new SetControlLocationInvoker(SetControlLocation);
                cs.Invoke(d, new object[] { ctl, var });
                return;
            }

            try
            {
                ctl.Location = var;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Used on the form itself to resize the window for the two layouts.
        /// </summary>
        private void SetControlSize(Control ctl, Size var)
        {
            if (ctl.InvokeRequired == true)
            {
                Control cs = ctl;
                SetControlSizeInvoker d = new SetControlSizeInvoker(SetControlSize);
                cs.Invoke(d, new object[] { ctl, var });
                return;
            }

            try
            {
                ctl.Size = var;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Closes the given form on its own UI thread, using the same Invoke pattern as the
        /// setters.
        /// </summary>
        private void WClose(Form1 form)
        {
            if (form.InvokeRequired == true)
            {
                Form1 tmp = form;
                CloseInvoker d = new CloseInvoker(WClose);
                tmp.Invoke(d, new object[] { form });
                return;
            }

            try
            {
                form.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Proceed is enabled by check only when no mmc process was found.
        /// </summary>
        private void cmdProceed_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs "netstat -aon", finds the first output line containing ":389 ", and takes the last
        /// token of that line as the owning PID. It then returns true only if that PID's process
        /// name equals "slapd" ignoring case. Any exception along the way returns false.
        /// </summary>
        private bool isOpenLdap()
        {
            Process netstatProcess = null;
            StreamReader spOutput = null;
            try
            {
                bool bOpenLdap = false;
                string strPidLdap = string.Empty;
                netstatProcess = new Process();
                netstatProcess.StartInfo.FileName = "netstat.exe";
                netstatProcess.StartInfo.CreateNoWindow = true;
                netstatProcess.StartInfo.Arguments = "-aon";
                netstatProcess.StartInfo.RedirectStandardOutput = true;
                netstatProcess.StartInfo.UseShellExecute = false;
                netstatProcess.Start();
                spOutput = netstatProcess.StandardOutput;
                string strOutput = string.Empty;
                // Stops at the first matching line; if no line matches, strOutput ends as null and
                // the check below returns false.
                while ((strOutput = spOutput.ReadLine()) != null)
                {
                    //TCP    0.0.0.0:389            0.0.0.0:0              LISTENING       3044
                    if (strOutput.Contains(":389 "))
                        break;
                }
                if (string.IsNullOrEmpty(strOutput))
                    return false;

                // Trimming removes trailing spaces, so the backward scan starts on the last digit
                // of the PID.
                strOutput = strOutput.Trim();

                // pid
                StringBuilder sbPid = new StringBuilder();
                int nCharCounter = 0;
                // Walks backwards to the nearest space, collecting characters in reverse; for "...
                // LISTENING       3044" it collects '4','4','0','3', and the reversal below turns
                // that into "3044". A line with no space runs the index below zero, which throws
                // and lands in the catch.
                while (strOutput[strOutput.Length - 1 - nCharCounter] != ' ')
                {
                    sbPid.Append(strOutput[strOutput.Length - 1 - nCharCounter]);
                    nCharCounter++;
                }

                char[] rev = sbPid.ToString().ToCharArray();
                Array.Reverse(rev);
                strPidLdap = new string(rev);

                if (string.IsNullOrEmpty(strPidLdap))
                    return false;

                // Convert.ToInt32 throws on a non-numeric token, and GetProcessById throws if the
                // PID no longer exists; both lead to false.
                string processName = Process.GetProcessById(Convert.ToInt32(strPidLdap)).ProcessName;

                if (string.Compare(processName.Trim(), "slapd", true) == 0)
                    bOpenLdap = true;

                return bOpenLdap;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Kills every process whose name matches AppName ignoring case. Refresh updates the cached
        /// process state before HasExited is read. Returns true when the loop finishes; the first
        /// exception (for example, access denied) returns false and leaves any later matches
        /// running.
        /// </summary>
        private bool KillAllInstances(string AppName)
        {
            bool bResult = false;
            try
            {
                Process[] list = Process.GetProcesses();
                foreach (Process process in list)
                {
                    if (string.Compare(process.ProcessName,AppName,true) == 0)
                    {
                        process.Refresh();
                        // Process running?
                        if (!process.HasExited)
                        {
                            process.Kill();
                        }
                    }
                }

                bResult = true;
            }
            catch (Exception)
            {
                bResult = false;
            }

            return bResult;
        }

    }
}
