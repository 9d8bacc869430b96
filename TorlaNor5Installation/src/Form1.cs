using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace TorlaNor5Installation
{
    /// <summary>
    /// The post-installation window: it runs the installation steps for the detected Windows
    /// edition on a worker thread, lists each step's messages (Output) and shows the lines of the
    /// tools it runs (SetDetails). Every line also goes to the trace log.
    /// </summary>
    public class Form1 : Form
    {
        private ushort m_port;
        private string m_websitename;
        private string m_servicename;
        private ListBox lstOutput = new ListBox();
        private TextBox txtDetails = new TextBox();
        private Button cmdClose = new Button();

        private delegate void TextInvoker(string text);

        public Form1(ushort port, string websitename, string servicename)
        {
            m_port = port;
            m_websitename = websitename;
            m_servicename = servicename;

            Text = "TorlaNor! 5 - Installation";
            ClientSize = new Size(560, 420);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            lstOutput.SetBounds(10, 10, 540, 220);
            txtDetails.SetBounds(10, 240, 540, 130);
            txtDetails.Multiline = true;
            txtDetails.ReadOnly = true;
            txtDetails.ScrollBars = ScrollBars.Vertical;
            cmdClose.SetBounds(450, 380, 100, 28);
            cmdClose.Text = "Close";
            cmdClose.Enabled = false;
            cmdClose.Click += delegate { Close(); };
            Controls.AddRange(new Control[] { lstOutput, txtDetails, cmdClose });
            Shown += delegate { new Thread(Install) { IsBackground = true }.Start(); };
        }

        /// <summary>A step's progress line.</summary>
        public void Output(string text)
        {
            if (InvokeRequired)
            {
                Invoke(new TextInvoker(Output), text);
                return;
            }
            Trace.WriteLine(text);
            lstOutput.Items.Add(text);
            lstOutput.TopIndex = lstOutput.Items.Count - 1;
        }

        /// <summary>A detail line: tool output and error messages.</summary>
        public void SetDetails(string text)
        {
            if (InvokeRequired)
            {
                Invoke(new TextInvoker(SetDetails), text);
                return;
            }
            Trace.WriteLine(text);
            txtDetails.AppendText(text + Environment.NewLine);
        }

        /// <summary>
        /// The web site (or, on XP and 2000, the virtual directory) is made on the IIS of the
        /// edition, rooted at the folder of the service, on the port from the installer's settings;
        /// then permissions, service recovery and the Python protocol services follow. The site
        /// choices mirror Program.Post_Uninstallation, which undoes them.
        /// </summary>
        private void Install()
        {
            Output(string.Format("Installing the web site {0} on port {1}..", m_websitename, m_port));
            string home = null;
            try { home = Path.GetDirectoryName(TorlaNor5ServiceManager.GetServicePath(m_servicename)); }
            catch (Exception ex) { SetDetails(ex.Message); }
            if (string.IsNullOrEmpty(home))
            {
                Output(string.Format("The service {0} is not installed; nothing to do.", m_servicename));
                Finish();
                return;
            }

            try
            {
                string os = TorlaNor5OSManager.OS_Name;
                if (os == TorlaNor5OSManager.WINDOWS_XP || os == TorlaNor5OSManager.WINDOWS_2000)
                {
                    TorlaNor5IISManager.CreateVirtualDirectory(m_websitename, home, m_port);
                    TorlaNor5IISManager.RegisterIISASP();
                    TorlaNor5IISManager.EnableCachingForIIS5_6();
                    TorlaNor5IISManager.RememberCertificateForIIS6sp1();
                }
                else if (os == TorlaNor5OSManager.WINDOWS_SERVER_2000 || os == TorlaNor5OSManager.WINDOWS_SERVER_2003)
                {
                    TorlaNor5IISManager.ExtractScripts();
                    if (os == TorlaNor5OSManager.WINDOWS_SERVER_2000)
                        TorlaNor5IISManager.CreateWebsiteIIS5(m_websitename, m_port, home);
                    else
                        TorlaNor5IISManager.CreateWebsiteIIS6(m_websitename, m_port, home);
                    TorlaNor5IISManager.RegisterIISASP();
                    TorlaNor5IISManager.EnableASPNetForIIS6();
                    if (TorlaNor5OSManager.is_x64())
                        TorlaNor5IISManager.Enable32BitAppOnWin64ForIIS6x64(true);
                    TorlaNor5IISManager.EnableCachingForIIS5_6();
                    TorlaNor5IISManager.RememberCertificateForIIS6sp1();
                }
                else
                {
                    TorlaNor5IISManager.CreateWebsiteIIS7(m_websitename, m_port, home);
                    if (TorlaNor5OSManager.is_x64())
                        TorlaNor5IISManager.Enable32BitAppOnWin64ForIIS7x64(true);
                    TorlaNor5IISManager.EnableCachingForIIS7();
                    TorlaNor5IISManager.RememberCertificateForIIS7();
                }
            }
            catch (Exception ex)
            {
                Output(ex.Message);
            }

            TorlaNor5Permission.SetPermission(new List<string> { home });
            TorlaNor5ServiceManager.SetRecoverySettings(m_servicename,
                new TorlaNor5ServiceManager.RecoverySettings(86400, "restart", 60000, "restart", 60000, "restart", 60000));
            TorlaNor5ServiceManager.RegisterPythonServiceManager();
            TorlaNor5ServiceManager.PrepareForPythonRemoting();
            TorlaNor5ServiceManager.InstallPOP3Service();
            TorlaNor5ServiceManager.InstallIMAPService();
            TorlaNor5ServiceManager.SetServiceDependencies(Program.pop3servicename, new string[] { m_servicename });
            TorlaNor5ServiceManager.SetServiceDependencies(Program.imapservicename, new string[] { m_servicename });
            Finish();
        }

        private void Finish()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(Finish));
                return;
            }
            Output("Installation Helper finished.");
            cmdClose.Enabled = true;
        }
    }
}
