using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TaldaTec.TorlaNor.Migration;

namespace MigrationUI
{
    /// <summary>
    /// TorlaNor 5 administrator login. The credentials are checked against the running service
    /// and handed to the migration engine, which needs them to set user permission levels.
    /// </summary>
    public class Step2 : BaseStep
    {
        private Label lblUsername;
        private Label lblPassword;
        private TextBox txtUsername;
        private TextBox txtPassword;

        public Step2()
        {
            lblUsername = new Label();
            lblPassword = new Label();
            txtUsername = new TextBox();
            txtPassword = new TextBox();
            lblUsername.Location = new Point(64, 60);
            lblUsername.Size = new Size(100, 20);
            lblUsername.Text = "Username";
            txtUsername.Location = new Point(170, 58);
            txtUsername.Size = new Size(200, 20);
            txtUsername.Name = "txtUsername";
            txtUsername.Text = "admin";
            lblPassword.Location = new Point(64, 100);
            lblPassword.Size = new Size(100, 20);
            lblPassword.Text = "Password";
            txtPassword.Location = new Point(170, 98);
            txtPassword.Size = new Size(200, 20);
            txtPassword.Name = "txtPassword";
            txtPassword.UseSystemPasswordChar = true;
            Controls.Add(lblUsername);
            Controls.Add(txtUsername);
            Controls.Add(lblPassword);
            Controls.Add(txtPassword);
            Description.Text = "Log in as the TorlaNor! 5 system administrator";
            Name = "Step2";
            NextStep = "Step3";
            PreviousStep = "Step1";
            StepTitle = "Login";
            StepDescription = "Log in as the TorlaNor! 5 system administrator";
            ValidateStep += new CancelEventHandler(Step2_ValidateStep);
        }

        private void Step2_ValidateStep(object sender, CancelEventArgs e)
        {
            bool ok;
            try
            {
                ok = TorlaNor5.Instance.Authenticate(txtUsername.Text, txtPassword.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Cannot reach the TorlaNor! 5 service: " + ex.Message, "Login", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
                return;
            }
            if (!ok)
            {
                MessageBox.Show("The username or password is wrong, or the account is not a system administrator.", "Login", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
                return;
            }
            MigrationEngine.Instance.username = txtUsername.Text;
            MigrationEngine.Instance.password = txtPassword.Text;
        }
    }
}
