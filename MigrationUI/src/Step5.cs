using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace MigrationUI
{
    /// <summary>
    /// Estimates how long the migration takes: the duration estimator copies up to a few
    /// megabytes of mail as a trial, and its time is scaled to the size of the users folder.
    /// </summary>
    public class Step5 : BaseStep
    {
        private const long trial_size_mb = 10;
        private Label lblStatus;
        private ProgressBar progressBar1;
        private bool m_estimated;

        public Step5()
        {
            lblStatus = new Label();
            progressBar1 = new ProgressBar();
            lblStatus.Location = new Point(40, 40);
            lblStatus.Size = new Size(410, 60);
            lblStatus.Name = "lblStatus";
            progressBar1.Location = new Point(40, 110);
            progressBar1.Size = new Size(410, 20);
            Controls.Add(lblStatus);
            Controls.Add(progressBar1);
            Description.Text = "Estimating the duration of the migration";
            Name = "Step5";
            NextStep = "Step6";
            PreviousStep = "Step4";
            StepTitle = "Duration";
            StepDescription = "Estimating the duration of the migration";
            ShowStep += new ShowStepEventHandler(Step5_ShowStep);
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

        private void Step5_ShowStep(object sender, ShowStepEventArgs e)
        {
            if (m_estimated || e.Direction != BaseWizard.StepDirection.Next)
                return;
            Step4 s4 = Wizard.GetStep("Step4") as Step4;
            Step3 s3 = Wizard.GetStep("Step3") as Step3;
            DurationEstimator estimator = DurationEstimator.Instance;
            estimator.SetParent(this);
            estimator.domain_exclusion_list = s4.getDomain_exclusion();
            estimator.user_exclusion_list = s4.GetUser_exclusion();
            estimator.folder_exclusion_list = s4.getFolder_exclusion();
            estimator.is_Trash_Excluded = s4.isTrashExcluded();
            estimator.size_limit = trial_size_mb;
            string users = Path.Combine(s3.getInstallationPath(), "users");

            lblStatus.Text = "Copying a sample of the mails to measure the speed...";
            Wizard.NextEnabled = false;
            Wizard.BackEnabled = false;
            Thread thread = new Thread(() =>
            {
                string text;
                try
                {
                    estimator.Start();
                    long total = 0;
                    foreach (string file in Directory.GetFiles(users, "*", SearchOption.AllDirectories))
                        total += new FileInfo(file).Length;
                    text = "The migration is estimated to take " + estimator.estimated_time_text(estimator.estimated_time_mins(total)).Trim() + ".";
                }
                catch (Exception ex)
                {
                    text = "The duration could not be estimated: " + ex.Message;
                }
                BeginInvoke(new Action(() =>
                {
                    m_estimated = true;
                    lblStatus.Text = text + "\r\n\r\nClick Next to continue.";
                    Wizard.NextEnabled = true;
                    Wizard.BackEnabled = true;
                }));
            });
            thread.Name = "Duration estimator";
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
