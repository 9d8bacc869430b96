using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MigrationUI
{
    /// <summary>
    /// One page of the wizard. It names the steps before and after it; the wizard raises ShowStep
    /// when it is shown, ValidateStep (cancellable) before leaving it forward, and ResetStep.
    /// </summary>
    public class BaseStep : UserControl
    {
        protected Label Description;
        private string m_nextStep;
        private string m_previousStep;
        private string m_stepTitle;
        private string m_stepDescription;
        private BaseWizard m_wizard;

        public event EventHandler ResetStep;
        public event ShowStepEventHandler ShowStep;
        public event CancelEventHandler ValidateStep;

        public BaseStep()
        {
            // The wizard's header shows the title and description, so this label stays hidden.
            Description = new Label();
            Description.Name = "Description";
            Description.Location = new Point(8, 0);
            Description.Size = new Size(400, 20);
            Description.Visible = false;
            Controls.Add(Description);
            Size = new Size(490, 251);
        }

        public string NextStep
        {
            get { return m_nextStep; }
            set { m_nextStep = value; }
        }

        public string PreviousStep
        {
            get { return m_previousStep; }
            set { m_previousStep = value; }
        }

        public string StepTitle
        {
            get { return m_stepTitle; }
            set { m_stepTitle = value; }
        }

        public string StepDescription
        {
            get { return m_stepDescription; }
            set
            {
                m_stepDescription = value;
                if (m_wizard != null)
                    m_wizard.UpdateHeader(this);
            }
        }

        [Browsable(false)]
        public BaseWizard Wizard
        {
            get { return m_wizard; }
            set { m_wizard = value; }
        }

        internal void OnShowStep(ShowStepEventArgs e)
        {
            if (ShowStep != null)
                ShowStep(this, e);
        }

        /// <summary>
        /// Returns false when a handler cancelled leaving the step.
        /// </summary>
        internal bool OnValidateStep()
        {
            CancelEventArgs e = new CancelEventArgs();
            if (ValidateStep != null)
                ValidateStep(this, e);
            return !e.Cancel;
        }

        internal void OnResetStep()
        {
            if (ResetStep != null)
                ResetStep(this, EventArgs.Empty);
        }
    }
}
