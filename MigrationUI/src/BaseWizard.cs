using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace MigrationUI
{
    /// <summary>
    /// A wizard form: a header with the current step's title and description, the step's page, and
    /// Cancel, Back and Next buttons. Steps are added by the LoadSteps handler and found by name;
    /// Next validates the current step and moves to its NextStep, Back moves to its PreviousStep,
    /// and Next on a step without a NextStep finishes the wizard.
    /// </summary>
    public class BaseWizard : Form
    {
        public enum StepDirection
        {
            Next,
            Back
        }

        protected Panel wizardTop;
        protected Panel panelStep;
        protected Button cancel;
        protected Button back;
        protected Button next;
        private Panel panelButtons;
        private Label lblTitle;
        private Label lblDescription;
        private Dictionary<string, BaseStep> m_steps = new Dictionary<string, BaseStep>();
        private BaseStep m_current;
        private string m_firstStepName;
        private AllowClose m_allowClose = AllowClose.Always;
        private bool m_finished;

        public event EventHandler LoadSteps;

        public BaseWizard()
        {
            wizardTop = new Panel();
            panelStep = new Panel();
            panelButtons = new Panel();
            cancel = new Button();
            back = new Button();
            next = new Button();
            lblTitle = new Label();
            lblDescription = new Label();
            MigrationUI.Controls.EtchedLine topLine = new MigrationUI.Controls.EtchedLine();
            MigrationUI.Controls.EtchedLine bottomLine = new MigrationUI.Controls.EtchedLine();

            wizardTop.BackColor = Color.White;
            wizardTop.Location = new Point(0, 0);
            lblTitle.Font = new Font(Font, FontStyle.Bold);
            lblTitle.Location = new Point(14, 8);
            lblTitle.Size = new Size(460, 18);
            lblDescription.Location = new Point(30, 28);
            lblDescription.Size = new Size(444, 32);
            wizardTop.Controls.Add(lblTitle);
            wizardTop.Controls.Add(lblDescription);

            topLine.Location = new Point(0, 64);
            topLine.Width = 490;
            bottomLine.Dock = DockStyle.Bottom;

            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Height = 40;
            cancel.Text = "Cancel";
            back.Text = "< Back";
            next.Text = "Next >";
            cancel.Size = back.Size = next.Size = new Size(88, 23);
            cancel.Click += delegate { Close(); };
            back.Click += delegate { MoveBack(); };
            next.Click += delegate { MoveNext(); };
            panelButtons.Controls.Add(cancel);
            panelButtons.Controls.Add(back);
            panelButtons.Controls.Add(next);

            Controls.Add(panelStep);
            Controls.Add(topLine);
            Controls.Add(wizardTop);
            Controls.Add(bottomLine);
            Controls.Add(panelButtons);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            AcceptButton = next;
        }

        public AllowClose AllowClose
        {
            get { return m_allowClose; }
            set { m_allowClose = value; }
        }

        public string FirstStepName
        {
            get { return m_firstStepName; }
            set { m_firstStepName = value; }
        }

        public bool NextEnabled
        {
            get { return next.Enabled; }
            set { next.Enabled = value; }
        }

        public bool BackEnabled
        {
            get { return back.Enabled; }
            set { back.Enabled = value; }
        }

        public void AddStep(string name, BaseStep step)
        {
            step.Wizard = this;
            step.Visible = false;
            step.Dock = DockStyle.Fill;
            m_steps[name] = step;
            panelStep.Controls.Add(step);
        }

        public BaseStep GetStep(string name)
        {
            BaseStep step;
            return m_steps.TryGetValue(name, out step) ? step : null;
        }

        /// <summary>
        /// Validates the current step and shows its NextStep; without one, the wizard finishes.
        /// </summary>
        public void MoveNext()
        {
            if (m_current == null || !m_current.OnValidateStep())
                return;
            if (string.IsNullOrEmpty(m_current.NextStep))
            {
                m_finished = true;
                Close();
                return;
            }
            GoTo(m_current.NextStep, StepDirection.Next);
        }

        public void MoveBack()
        {
            if (m_current != null && !string.IsNullOrEmpty(m_current.PreviousStep))
                GoTo(m_current.PreviousStep, StepDirection.Back);
        }

        internal void UpdateHeader(BaseStep step)
        {
            if (step != m_current)
                return;
            lblTitle.Text = step.StepTitle;
            lblDescription.Text = step.StepDescription;
        }

        private void GoTo(string name, StepDirection direction)
        {
            BaseStep step = GetStep(name);
            if (step == null)
                return;
            if (m_current != null)
                m_current.Visible = false;
            m_current = step;
            back.Enabled = true;
            next.Enabled = true;
            step.OnResetStep();
            step.Visible = true;
            step.OnShowStep(new ShowStepEventArgs(direction));
            UpdateHeader(step);
            back.Enabled = back.Enabled && !string.IsNullOrEmpty(step.PreviousStep);
            next.Text = string.IsNullOrEmpty(step.NextStep) ? "Finish" : "Next >";
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (LoadSteps != null)
                LoadSteps(this, EventArgs.Empty);
            GoTo(m_firstStepName, StepDirection.Next);
        }

        /// <summary>
        /// Closing before the end is refused or asked about as AllowClose says; a refused close
        /// does not reach the FormClosing handlers.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!m_finished && e.CloseReason == CloseReason.UserClosing)
            {
                if (m_allowClose == AllowClose.Never)
                    e.Cancel = true;
                else if (m_allowClose == AllowClose.Ask)
                    e.Cancel = MessageBox.Show("Do you want to exit the migration?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes;
                if (e.Cancel)
                    return;
            }
            base.OnFormClosing(e);
        }
    }
}
