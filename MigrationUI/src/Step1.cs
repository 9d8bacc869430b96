using System.Drawing;
using System.Windows.Forms;

namespace MigrationUI
{
    /// <summary>
    /// Welcome page: what the wizard does and what it needs.
    /// </summary>
    public class Step1 : BaseStep
    {
        private MigrationUI.Controls.BulletList lblWelcome;

        public Step1()
        {
            lblWelcome = new MigrationUI.Controls.BulletList();
            lblWelcome.Location = new Point(24, 16);
            lblWelcome.Size = new Size(440, 200);
            lblWelcome.Text = "This wizard moves the domains, users, aliases, group policies, address books, mails and " +
                "system settings of an existing TorlaNor! 4 installation into TorlaNor! 5.\r\n\r\n" +
                "The TorlaNor! 5 service must be running. You will be asked for the TorlaNor! 5 administrator " +
                "login and the location of the TorlaNor! 4 installation.\r\n\r\nClick Next to continue.";
            Controls.Add(lblWelcome);
            Description.Text = "Welcome to the TorlaNor! migration wizard";
            Name = "Step1";
            NextStep = "Step2";
            StepTitle = "Welcome";
            StepDescription = "Welcome to the TorlaNor! migration wizard";
        }
    }
}
