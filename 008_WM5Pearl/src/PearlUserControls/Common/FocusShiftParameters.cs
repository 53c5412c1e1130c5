/*
 * Describes one focus move between check-in fields caused by a key press. It holds the key, the
 * fields behind, at and ahead of the current one, whether text is selected on arrival in each
 * direction, and the panels to show going forward or back. Only ForwardField and DefaultValue can
 * change after construction. The panel lists only grow through the Add methods and are read as
 * array copies.
 */
using System.Collections.Generic;

namespace WM5Pearl.PearlUserControls.Common
{
    public class FocusShiftParameters
    {
        private readonly CheckInFieldEnum backwardField;
        private readonly bool backwardSelectAll;
        private readonly CheckInFieldEnum currentField;
        private readonly bool forwardSelectAll;
        private readonly char keyPressed;
        private readonly bool mandatory;
        private string defaultValue;
        private CheckInFieldEnum forwardField;

        /// <summary>
        /// Defaults: no select-all when moving backward, select-all when moving forward.
        /// </summary>
        public FocusShiftParameters(char keyPressed, CheckInFieldEnum backwardField, CheckInFieldEnum currentField, CheckInFieldEnum forwardField)
            : this(keyPressed, backwardField, currentField, forwardField, false, true)
        {
        }

        public FocusShiftParameters(char keyPressed, CheckInFieldEnum backwardField, CheckInFieldEnum currentField, CheckInFieldEnum forwardField, bool backwardSelectAll, bool forwardSelectAll)
        {
            this.backwardField = backwardField;
            this.backwardSelectAll = backwardSelectAll;
            this.keyPressed = keyPressed;
            this.currentField = currentField;
            this.forwardField = forwardField;
            this.forwardSelectAll = forwardSelectAll;
            // No parameter sets this flag, so every instance reports Mandatory as true.
            this.mandatory = true;
        }

        public char KeyPressed
        {
            get { return keyPressed; }
        }

        public CheckInFieldEnum ForwardField
        {
            get { return forwardField; }
            set { forwardField = value; }
        }

        public CheckInFieldEnum BackwardField
        {
            get { return backwardField; }
        }

        public CheckInFieldEnum CurrentField
        {
            get { return currentField; }
        }

        public bool Mandatory
        {
            get { return mandatory; }
        }

        public bool ForwardSelectAll
        {
            get { return forwardSelectAll; }
        }

        public bool BackwardSelectAll
        {
            get { return backwardSelectAll; }
        }

        public string DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value; }
        }

        /// <summary>
        /// Fills only through AddBackwardPanels; the order of the calls is kept.
        /// </summary>
        private readonly List<CheckInPanelEnum> backwardPanels = new List<CheckInPanelEnum>();
        public CheckInPanelEnum[] BackwardPanels
        {
            // ToArray hands back a fresh copy, so changing the returned array does not change the
            // stored list.
            get { return backwardPanels.ToArray(); }
        }

        private readonly List<CheckInPanelEnum> forwardPanels = new List<CheckInPanelEnum>();
        public CheckInPanelEnum[] ForwardPanels
        {
            get { return forwardPanels.ToArray();  }
        }

        /// <summary>
        /// Appends in the order given and keeps duplicates; a call with no arguments adds nothing.
        /// </summary>
        public void AddForwardPanels(params CheckInPanelEnum[] panels)
        {
            forwardPanels.AddRange(panels);
        }

        public void AddBackwardPanels(params CheckInPanelEnum[] panels)
        {
            backwardPanels.AddRange(panels);
        }
    }
}
