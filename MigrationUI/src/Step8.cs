using System.Drawing;
using System.Windows.Forms;

namespace MigrationUI
{
    /// <summary>
    /// End page: Finish closes the wizard.
    /// </summary>
    public class Step8 : BaseStep
    {
        private Label lblDone;

        public Step8()
        {
            lblDone = new Label();
            lblDone.Location = new Point(40, 40);
            lblDone.Size = new Size(410, 120);
            lblDone.Text = "The migration has finished. The migrated domains, users and mailboxes are now served by TorlaNor! 5.\r\n\r\n" +
                "Click Finish to close the wizard.";
            Controls.Add(lblDone);
            Description.Text = "Migration finished";
            Name = "Step8";
            StepTitle = "Finished";
            StepDescription = "Migration finished";
        }
    }
}
