using System.Drawing;
using System.Windows.Forms;

namespace MigrationUI
{
    /// <summary>
    /// Last page before the run: Next starts the migration.
    /// </summary>
    public class Step6 : BaseStep
    {
        private Label lblReady;

        public Step6()
        {
            lblReady = new Label();
            lblReady.Location = new Point(40, 40);
            lblReady.Size = new Size(410, 120);
            lblReady.Text = "The wizard is ready to migrate the selected domains, users and mailboxes into TorlaNor! 5.\r\n\r\n" +
                "Existing domains and users in TorlaNor! 5 are kept; their settings are updated.\r\n\r\nClick Next to start the migration.";
            Controls.Add(lblReady);
            Description.Text = "Ready to migrate";
            Name = "Step6";
            NextStep = "Step7";
            PreviousStep = "Step5";
            StepTitle = "Ready";
            StepDescription = "Ready to migrate";
        }
    }
}
