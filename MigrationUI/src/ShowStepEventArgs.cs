/*
 * Event data carrying a wizard step direction; the direction is set once in the constructor and
 * can then only be read, through Direction.
 */
using System;

namespace MigrationUI
{
    public class ShowStepEventArgs : EventArgs
    {
        private BaseWizard.StepDirection direction;

        public ShowStepEventArgs(BaseWizard.StepDirection direction)
        {
            this.direction = direction;
        }

        public BaseWizard.StepDirection Direction
        {
            get
            {
                return direction;
            }
        }


    }
}
