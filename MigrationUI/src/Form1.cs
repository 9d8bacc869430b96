/*
 * Main window of the migration wizard: it lays out the base wizard's controls, registers nine step
 * pages when the base raises LoadSteps, and on closing asks the migration engine and the duration
 * estimator to stop.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Threading;

namespace MigrationUI
{
    public class Form1 : BaseWizard
    {
        public Form1() : base()
        {
            InitializeComponent();
            Thread.CurrentThread.Name = "MigrationUI - Main Thread";
        }

        // Clean up any resources being used
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            wizardTop.Size = new Size(490, 64);
            cancel.Location = new Point(14, 8);
            back.Location = new Point(292, 8);
            next.Location = new Point(388, 8);
            panelStep.BackColor = SystemColors.Control;
            panelStep.Location = new Point(0, 66);
            panelStep.Size = new Size(490, 251);
            AllowClose = AllowClose.Ask;
            AutoScaleBaseSize = new Size(5, 13);
            ClientSize = new Size(490, 357);
            FirstStepName = "Step1";
            Icon = SystemIcons.Application;
            MaximizeBox = false;
            Name = "Form1";
            Text = "Migration";
            LoadSteps += new EventHandler(DemoWizard_LoadSteps);
            FormClosing += new FormClosingEventHandler(Form1_Closing);
            ResumeLayout(false);
        }

        /// <summary>
        /// Step keys must match FirstStepName ("Step1") set in InitializeComponent, and the names
        /// the steps use to refer to each other.
        /// </summary>
        private void DemoWizard_LoadSteps(object sender, EventArgs e)
        {
            AddStep("Step1", new Step1());
            AddStep("Step2", new Step2());
            AddStep("Step3", new Step3());
            AddStep("Step4", new Step4());
            AddStep("Step4A", new Step4A());
            AddStep("Step5", new Step5());
            AddStep("Step6", new Step6());
            AddStep("Step7", new Step7());
            AddStep("Step8", new Step8());
        }

        /// <summary>
        /// Runs on every close attempt, before any answer to the Ask prompt. DurationEstimator.Stop
        /// sets its flag and ignores a failed Kill, even if Start was never called.
        /// </summary>
        private void Form1_Closing(object sender, System.EventArgs e)
        {
            MigrationEngine.Instance.Stop();
            DurationEstimator.Instance.Stop();
        }

        #region Member Variables

        private System.ComponentModel.IContainer components;

        #endregion
    }
}
