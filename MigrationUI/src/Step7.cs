using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace MigrationUI
{
    /// <summary>
    /// The run: starts the migration engine on a worker thread and shows its progress. The
    /// engine sets the delegate_* texts from that thread; they are kept here and shown on the UI
    /// thread.
    /// </summary>
    public class Step7 : BaseStep
    {
        private ProgressBar progressBar1;
        private Label lblDomains;
        private Label lblUsers;
        private Label lblMails;
        private Label lblSpeed;
        private Label lblStatus;
        private Label lblErrors;
        private TextBox txtDetails;
        private TextBox txtErrors;
        private string m_details = "";
        private string m_errors = "";
        private bool m_started;

        public Step7()
        {
            progressBar1 = new ProgressBar();
            lblDomains = NewLabel("lblDomains", 16, 36, "Domains:");
            lblUsers = NewLabel("lblUsers", 244, 36, "Users:");
            lblMails = NewLabel("lblMails", 16, 56, "");
            lblSpeed = NewLabel("lblSpeed", 244, 56, "");
            lblErrors = NewLabel("lblErrors", 16, 76, "Errors: 0");
            lblStatus = NewLabel("lblStatus", 244, 76, "");
            txtDetails = new TextBox();
            txtErrors = new TextBox();
            progressBar1.Location = new Point(16, 8);
            progressBar1.Size = new Size(450, 20);
            txtDetails.Name = "txtDetails";
            txtDetails.Location = new Point(16, 98);
            txtDetails.Size = new Size(450, 86);
            txtErrors.Name = "txtErrors";
            txtErrors.Location = new Point(16, 190);
            txtErrors.Size = new Size(450, 56);
            txtDetails.Multiline = txtErrors.Multiline = true;
            txtDetails.ReadOnly = txtErrors.ReadOnly = true;
            txtDetails.ScrollBars = txtErrors.ScrollBars = ScrollBars.Vertical;
            Controls.Add(progressBar1);
            Controls.Add(txtDetails);
            Controls.Add(txtErrors);
            Description.Text = "Migrating";
            Name = "Step7";
            NextStep = "Step8";
            StepTitle = "Migration";
            StepDescription = "Migrating TorlaNor! 4 into TorlaNor! 5";
            ShowStep += new ShowStepEventHandler(Step7_ShowStep);
        }

        private Label NewLabel(string name, int x, int y, string text)
        {
            Label label = new Label();
            label.Name = name;
            label.Location = new Point(x, y);
            label.Size = new Size(220, 18);
            label.Text = text;
            Controls.Add(label);
            return label;
        }

        private void SetText(Control control, string text)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<Control, string>(SetText), control, text);
                return;
            }
            control.Text = text;
            TextBox box = control as TextBox;
            if (box != null)
            {
                box.SelectionStart = box.TextLength;
                box.ScrollToCaret();
            }
        }

        public void SetProgressbar(int value)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<int>(SetProgressbar), value);
                return;
            }
            progressBar1.Value = Math.Max(0, Math.Min(100, value));
        }

        public string delegate_lblDomains { set { SetText(lblDomains, value); } }
        public string delegate_lblUsers { set { SetText(lblUsers, value); } }
        public string delegate_lblMails { set { SetText(lblMails, value); } }
        public string delegate_lblSpeed { set { SetText(lblSpeed, value); } }
        public string delegate_lblStatus { set { SetText(lblStatus, value); } }
        public string delegate_lblErrors { set { SetText(lblErrors, value); } }

        public string delegate_txtDetails
        {
            get { return m_details; }
            set { m_details = value; SetText(txtDetails, value); }
        }

        public string delegate_txtErrors
        {
            get { return m_errors; }
            set { m_errors = value; SetText(txtErrors, value); }
        }

        /// <summary>
        /// Starts the run once; Next is enabled when the engine returns.
        /// </summary>
        private void Step7_ShowStep(object sender, ShowStepEventArgs e)
        {
            if (m_started)
                return;
            m_started = true;
            Step4 s4 = Wizard.GetStep("Step4") as Step4;
            MigrationEngine engine = MigrationEngine.Instance;
            engine.SetParent(this);
            engine.domain_exclusion_list = s4.getDomain_exclusion();
            engine.user_exclusion_list = s4.GetUser_exclusion();
            engine.folder_exclusion_list = s4.getFolder_exclusion();
            engine.is_Trash_Excluded = s4.isTrashExcluded();
            s4.exit_wizard();
            Wizard.NextEnabled = false;
            Thread thread = new Thread(() =>
            {
                try
                {
                    engine.Start();
                }
                catch (Exception ex)
                {
                    delegate_lblStatus = "Migration stopped";
                    delegate_txtErrors = m_errors + Environment.NewLine + ex.Message;
                }
                BeginInvoke(new Action(() => { Wizard.NextEnabled = true; }));
            });
            thread.Name = "Migration";
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
