/*
 * A migration wizard step that collects and checks the folder and configuration file of an
 * existing TorlaNor! installation. The constructor fills both text boxes with the paths detected
 * by the TorlaNor4 singleton. Typing the path of an existing file sends it back to the singleton
 * and refreshes the version text. When the wizard validates the step, the inputs are checked in a
 * fixed order and a failure cancels navigation, but both paths are written to the singleton either
 * way. After that, Step4 reloads its domains if the accepted paths changed, and the INI file is
 * scanned for features that will not be migrated, which can end the process.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
namespace MigrationUI
{
#pragma warning disable
    public class Step3 : BaseStep
    {
        private System.Windows.Forms.Label lblDetection;
        private System.Windows.Forms.TextBox txtInstallPath;
        private System.Windows.Forms.TextBox txtINIpath;
        private System.Windows.Forms.Button cmdBrowse1;
        private System.Windows.Forms.Button cmdBrowse2;
        private System.Windows.Forms.Label lblInstallationpath;
        private System.Windows.Forms.Label lblINIpath;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Values captured at the last validation, not the live text box contents; they stay null
        /// until ValidateStep first runs.
        /// </summary>
        private string InstallPath;
        private string INIPath;
        /// <summary>
        /// The last accepted paths, compared on each validation to decide whether Step4 must reload
        /// its domains.
        /// </summary>
        private string previous_InstallPath;
        private string previous_INIPath;

        public Step3()
        {
            InitializeComponent();

            // Seeding these with the detected values means accepting the detected paths unchanged
            // never triggers a Step4 reload.
            previous_InstallPath = TaldaTec.TorlaNor.Migration.TorlaNor4.Instance.GetTorlaNor4InstallationFolder();
            previous_INIPath = TaldaTec.TorlaNor.Migration.TorlaNor4.Instance.GetTorlaNor4INIPath();

            // Setting txtINIpath.Text raises TextChanged, so if the detected INI file exists the
            // labels are already showing the version when the step first appears.
            txtInstallPath.Text = previous_InstallPath;
            txtINIpath.Text = previous_INIPath;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.lblDetection = new System.Windows.Forms.Label();
            this.txtInstallPath = new System.Windows.Forms.TextBox();
            this.txtINIpath = new System.Windows.Forms.TextBox();

            this.cmdBrowse1 = new System.Windows.Forms.Button();
            this.cmdBrowse2 = new System.Windows.Forms.Button();
            this.lblInstallationpath = new System.Windows.Forms.Label();
            this.lblINIpath = new System.Windows.Forms.Label();

            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // Description
            // 
            this.Description.Text = "The location of TorlaNor!4.508";

            this.lblDetection.Location = new System.Drawing.Point(62, 13);
            this.lblDetection.Name = "lblDetection";
            this.lblDetection.Size = new System.Drawing.Size(308, 44);
            this.lblDetection.TabIndex = 1;
            this.lblDetection.Text = "The location of the existing TorlaNor! 4.508 has been detected as below. If " +
                "this is not correct, please change the paths below.";
            // 
            // txtInstallPath
            // 
            this.txtInstallPath.Location = new System.Drawing.Point(67, 103);
            this.txtInstallPath.Name = "txtInstallPath";
            this.txtInstallPath.Size = new System.Drawing.Size(239, 20);
            this.txtInstallPath.TabIndex = 2;
            // 
            // txtINIpath
            // 
            this.txtINIpath.Location = new System.Drawing.Point(65, 168);
            this.txtINIpath.Name = "txtINIpath";
            this.txtINIpath.Size = new System.Drawing.Size(241, 20);
            this.txtINIpath.TabIndex = 3;
            this.txtINIpath.TextChanged += new System.EventHandler(this.txtINIpath_TextChanged);
            // 
            // cmdBrowse1
            // 
            this.cmdBrowse1.Location = new System.Drawing.Point(332, 100);
            this.cmdBrowse1.Name = "cmdBrowse1";
            this.cmdBrowse1.Size = new System.Drawing.Size(77, 23);
            this.cmdBrowse1.TabIndex = 4;
            this.cmdBrowse1.Text = "Browse";
            this.cmdBrowse1.UseVisualStyleBackColor = true;
            this.cmdBrowse1.Click += new System.EventHandler(this.cmdBrowse1_Click);
            // 
            // cmdBrowse2
            // 
            this.cmdBrowse2.Location = new System.Drawing.Point(332, 168);
            this.cmdBrowse2.Name = "cmdBrowse2";
            this.cmdBrowse2.Size = new System.Drawing.Size(77, 20);
            this.cmdBrowse2.TabIndex = 5;
            this.cmdBrowse2.Text = "Browse";
            this.cmdBrowse2.UseVisualStyleBackColor = true;
            this.cmdBrowse2.Click += new System.EventHandler(this.cmdBrowse2_Click);
            // 
            // lblInstallationpath
            // 
            this.lblInstallationpath.AutoSize = true;
            this.lblInstallationpath.Location = new System.Drawing.Point(64, 87);
            this.lblInstallationpath.Name = "lblInstallationpath";
            this.lblInstallationpath.Size = new System.Drawing.Size(157, 13);
            this.lblInstallationpath.TabIndex = 6;
            this.lblInstallationpath.Text = "TorlaNor! 4.508 installation path";
            // 
            // lblINIpath
            // 
            this.lblINIpath.AutoSize = true;
            this.lblINIpath.Location = new System.Drawing.Point(63, 151);
            this.lblINIpath.Name = "lblINIpath";
            this.lblINIpath.Size = new System.Drawing.Size(109, 13);
            this.lblINIpath.TabIndex = 7;
            this.lblINIpath.Text = "Configuration file path";
            //  
            // openFileDialog1 
            //
            this.openFileDialog1.FileName = "openFileDialog1";

            //
            // Step3
            //
            this.Controls.Add(this.lblINIpath);
            this.Controls.Add(this.cmdBrowse1);
            this.Controls.Add(this.cmdBrowse2);
            this.Controls.Add(this.lblInstallationpath);
            this.Controls.Add(this.lblDetection);
            this.Controls.Add(this.txtInstallPath);
            this.Controls.Add(this.txtINIpath);
            this.Name = "Step3";
            this.NextStep = "Step4";
            this.PreviousStep = "Step1";
            this.StepDescription = "The location of TorlaNor!4.508";
            this.StepTitle = "Location";
            this.ResetStep += new System.EventHandler(this.Step3_ResetStep);
            this.ShowStep += new MigrationUI.ShowStepEventHandler(this.Step3_ShowStep);
            this.ValidateStep += new System.ComponentModel.CancelEventHandler(this.Step3_ValidateStep);
            this.Controls.SetChildIndex(this.txtINIpath, 0);
            this.Controls.SetChildIndex(this.txtInstallPath, 0);
            this.Controls.SetChildIndex(this.lblDetection, 0);
            this.Controls.SetChildIndex(this.lblInstallationpath, 0);
            this.Controls.SetChildIndex(this.cmdBrowse2, 0);
            this.Controls.SetChildIndex(this.cmdBrowse1, 0);
            this.Controls.SetChildIndex(this.lblINIpath, 0);
            this.Controls.SetChildIndex(this.Description, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// Replaces the fixed "4.508" wording set in InitializeComponent with the version the
        /// singleton reports, updating the detection label, the step description, the header text
        /// and the install path label.
        /// </summary>
        private void updateversion()
        {
            lblDetection.Text = "The location of the existing TorlaNor! " + TaldaTec.TorlaNor.Migration.TorlaNor4.Instance.GetVersion() + " has been detected as below. If " +
                "this is not correct, please change the paths below.";
            StepDescription = "The location of TorlaNor!" + TaldaTec.TorlaNor.Migration.TorlaNor4.Instance.GetVersion();
            this.Description.Text = "The location of TorlaNor!" + TaldaTec.TorlaNor.Migration.TorlaNor4.Instance.GetVersion();
            lblInstallationpath.Text = "TorlaNor! " + TaldaTec.TorlaNor.Migration.TorlaNor4.Instance.GetVersion() + " installation path";
        }
        private void Step3_ResetStep(object sender, EventArgs e)
        {

        }

        private void Step3_ShowStep(object sender, MigrationUI.ShowStepEventArgs e)
        {

        }

        /// <summary>
        /// Returns the path as of the last ValidateStep call, which can differ from what is
        /// currently typed.
        /// </summary>
        public string getInstallationPath()
        {
            return InstallPath;
        }

        public string getINIPath()
        {
            return INIPath;
        }

        /// <summary>
        /// Checks run in order and the else-if chain stops at the first failure, so only one
        /// warning is shown per attempt. For example, a missing folder is reported even when the
        /// INI file is also missing.
        /// </summary>
        private void Step3_ValidateStep(object sender, System.ComponentModel.CancelEventArgs e)
        {
            InstallPath = txtInstallPath.Text;
            INIPath = txtINIpath.Text;

            // if installation path or ini file dosenot exist, do not continue
            if (!Directory.Exists(txtInstallPath.Text))
            {
                MessageBox.Show("The installation path is not valid or the folder does not exist.", "Installation Path", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            }
            else if (!File.Exists(txtINIpath.Text))
            {
                MessageBox.Show("The INI path is not valid or the file does not exist.", "INI Path", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            }

            else if (!File.Exists(Path.Combine(txtInstallPath.Text, "config.mdb")))
            {
                MessageBox.Show(Path.Combine(txtInstallPath.Text, "config.mdb") + " not found. The folder is not a valid TorlaNor! folder", "Installation Path", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            }
            else if (!Directory.Exists(Path.Combine(txtInstallPath.Text, "users")))
            {
                MessageBox.Show("User folder not found. The installation folder is not a valid TorlaNor! folder", "Installation Path", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            }

            // These assignments run even when a check above cancelled, so the singleton always
            // holds the last typed paths.
            TaldaTec.TorlaNor.Migration.TorlaNor4.Instance.TorlaNor4InstallationPath = InstallPath;
            TaldaTec.TorlaNor.Migration.TorlaNor4.Instance.TorlaNor4INIPath = INIPath;

            // Runs only when validation passed above: Step4 domains reload whenever either path
            // differs from the last value accepted.
            if (!e.Cancel && (previous_InstallPath != InstallPath || previous_INIPath != INIPath))
            {
                Step4 s4 = Wizard.GetStep("Step4") as Step4;

                // The previous values are updated before the reload, so the next validation with
                // the same paths skips it.
                previous_INIPath = INIPath;
                previous_InstallPath = InstallPath;

                s4.ReloaddDomains();
            }
            // Runs after every validation, including cancelled ones. Any exception, for example
            // from reading the INI file, is swallowed so it cannot stop the wizard.
            try
            {
                check_for_unsupported_features();
            }
            catch { }

        }

        private void cmdBrowse1_Click(object sender, System.EventArgs e)
        {
            folderBrowserDialog1.Description = "Select Installation Folder";
            // The dialog opens at the current text, and choosing Cancel leaves the text box
            // unchanged.
            folderBrowserDialog1.SelectedPath = txtInstallPath.Text;

            if (folderBrowserDialog1.ShowDialog() != DialogResult.Cancel)
            {
                txtInstallPath.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void cmdBrowse2_Click(object sender, System.EventArgs e)
        {
            openFileDialog1.Title = "Select INI file";
            openFileDialog1.Filter = "INI file|*.ini|All files|*.*";
            // Pre-fills the dialog with the current path, while the starting folder is set on the
            // next line.
            openFileDialog1.FileName = txtINIpath.Text;
            // Always opens in the Windows directory, named by the windir variable.
            openFileDialog1.InitialDirectory = System.Environment.GetEnvironmentVariable("windir") ?? "";
            if (openFileDialog1.ShowDialog() != DialogResult.Cancel)
            {
                txtINIpath.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Fires on every keystroke. The singleton and the labels change only once the text names
        /// an existing file, so partial paths are ignored.
        /// </summary>
        private void txtINIpath_TextChanged(object sender, EventArgs e)
        {
            if (File.Exists(txtINIpath.Text))
            {
                TaldaTec.TorlaNor.Migration.TorlaNor4.Instance.TorlaNor4INIPath = txtINIpath.Text;
                updateversion();
            }

        }

        /// <summary>
        /// Reads the INI file at the path captured during validation and sets three flags. UUCP
        /// counts as used if the UUCPHosts section has any non-blank line. Dial-up counts as used
        /// if DialUpProfileUser is non-empty. Script stripping counts as used only if
        /// VirusStripScripts is exactly "1".
        /// </summary>
        private void check_for_unsupported_features()
        {
            IniReader ini = new IniReader(INIPath);

            bool UUCP_Used = false;
            bool DialupUsed = false;
            bool HTMLScriptStripper = false;

            List<string> lines = new List<string>();

            ini.GetSectionData("UUCPHosts", ref lines);
            foreach (string line in lines)
            {
                if (line.Trim() != "")
                {
                    UUCP_Used = true;
                    break;
                }
            }

            if (!string.IsNullOrEmpty(ini.ReadString("System", "DialUpProfileUser")))
            {
                DialupUsed = true;
            }

            if (ini.ReadString("System", "VirusStripScripts") == "1")
            {
                HTMLScriptStripper = true;
            }
            string msg;
            if (UUCP_Used || DialupUsed || HTMLScriptStripper)
            {
                // Convert.ToInt32 turns each bool into 1 or 0, so the sum counts the features
                // found. With UUCP and dial-up both found, the sum is 2 and the plural wording is
                // chosen.
                if ((Convert.ToInt32(UUCP_Used) + Convert.ToInt32(DialupUsed) + Convert.ToInt32(HTMLScriptStripper) > 1))
                {
                    msg = "We notice that you are using the following features in the old TorlaNor! which are no longer supported in TorlaNor! 5.\n\n\n";
                }
                else
                {
                    msg = "We notice that you are using the following feature in the old TorlaNor! which is no longer supported in TorlaNor! 5.\n\n\n";
                }


                // Each feature found adds one tab-indented line to the message, in a fixed order.
                if (UUCP_Used)
                {
                    msg = msg + "\t-UUCP" + Environment.NewLine;
                }
                if (DialupUsed)
                {
                    msg = msg + "\t-Dialup connection" + Environment.NewLine;
                }
                if (HTMLScriptStripper)
                {
                    msg = msg + "\t-Stripping of HTML scripts from mails" + Environment.NewLine;
                }
                if ((Convert.ToInt32(UUCP_Used) + Convert.ToInt32(DialupUsed) + Convert.ToInt32(HTMLScriptStripper) > 1))
                {
                    msg = msg + "\n\nPlease take note that those features will not be migrated. Would you like to proceed with the migration?\n\n(Click 'No' to end the migration tool)";
                }
                else
                {
                    msg = msg + "\n\nPlease take note that that feature will not be migrated. Would you like to proceed with the migration?\n\n(Click 'No' to end the migration tool)";
                }

                if (UUCP_Used ||
                    DialupUsed ||
                    HTMLScriptStripper)
                {
                    DialogResult ans = MessageBox.Show(msg, "Unsupported features", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (ans == DialogResult.No)
                    {
                        // Answering No ends the whole process at once with exit code 0, without
                        // returning to the wizard.
                        Environment.Exit(0);

                    }
                }
            }
        }


    }

#pragma warning restore
}
