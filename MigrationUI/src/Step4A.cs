using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MigrationUI
{
    /// <summary>
    /// Advanced settings: how a TorlaNor 4 description becomes the user's name. By default it is
    /// split into first, middle and last name; shifted, the whole description goes into the first
    /// or the last name.
    /// </summary>
    public class Step4A : BaseStep
    {
        private CheckBox chkNameShift;
        private RadioButton rdoFirst;
        private RadioButton rdoLast;

        public Step4A()
        {
            chkNameShift = new CheckBox();
            rdoFirst = new RadioButton();
            rdoLast = new RadioButton();
            chkNameShift.Location = new Point(40, 30);
            chkNameShift.Size = new Size(400, 24);
            chkNameShift.Text = "Do not split the user description: put it whole into one name field";
            chkNameShift.CheckedChanged += delegate { rdoFirst.Enabled = rdoLast.Enabled = chkNameShift.Checked; };
            rdoFirst.Location = new Point(64, 64);
            rdoFirst.Size = new Size(200, 20);
            rdoFirst.Text = "First name";
            rdoFirst.Enabled = false;
            rdoLast.Location = new Point(64, 90);
            rdoLast.Size = new Size(200, 20);
            rdoLast.Text = "Last name";
            rdoLast.Checked = true;
            rdoLast.Enabled = false;
            Controls.Add(chkNameShift);
            Controls.Add(rdoFirst);
            Controls.Add(rdoLast);
            Description.Text = "Advanced settings";
            Name = "Step4A";
            NextStep = "Step5";
            PreviousStep = "Step4";
            StepTitle = "Advanced Settings";
            StepDescription = "How user names are taken from the TorlaNor! 4 description";
            ValidateStep += new CancelEventHandler(Step4A_ValidateStep);
        }

        private void Step4A_ValidateStep(object sender, CancelEventArgs e)
        {
            MigrationEngine.Instance.isNameShift = chkNameShift.Checked;
            MigrationEngine.Instance.namePosition = rdoFirst.Checked ? "first" : "last";
        }
    }
}
