/*
 * Keeps a back-stack of full-screen BaseControl pages inside a control collection supplied by the
 * caller. AddControl pushes a page onto controlList, docks it to fill and activates it. Goback
 * pops the top page and reactivates the one beneath it. GobackToSpecificControl keeps popping
 * until a page of a given type is on top. After each of these calls, currentControl is the last
 * entry in the list and previousControl is the page just left. ClearAll empties both the
 * collection and the history but leaves currentControl as it was.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WM5Pearl.PearlUserControls;

namespace WM5Pearl.Classes
{
    class PageControl
    {
        #region Variable Declarations

        private BaseControl currentControl;
        private BaseControl previousControl;
        /// <summary>
        /// Navigation history: the last element is the page on screen, and earlier elements are the
        /// pages Back returns to.
        /// </summary>
        List<BaseControl> controlList = new List<BaseControl>();

        #endregion

        #region Properties

        public BaseControl CurrentControl
        {
            get { return currentControl; }
        }

        public BaseControl PreviousControl
        {
            get { return previousControl; }
            set { previousControl = value; }
        }

        #endregion

        #region Methods

        public void ClearAll(ref Control.ControlCollection controls)
        {
            // The loop runs backwards because each Remove shifts the later indices down.
            for (int i = controls.Count - 1; i >= 0; i--)
            {
                controls.Remove(controls[i]);
            }
            controlList.Clear();
        }

        public void AddControl(BaseControl ctl, ref Control.ControlCollection controls, char? keyPressed)
        {
            // Set Current Control
            currentControl = ctl;
            // Add it to the history for Back Key functionality
            controlList.Add(ctl);

            // Add Control 
            controls.Add(ctl);
            ctl.Dock = DockStyle.Fill;
            ctl.BringToFront();
            ctl.Focus();
            // Passing true marks a fresh arrival; the back paths pass false.
            ctl.InvokeActivation(true, keyPressed);

            // The page's chosen first field gets focus after the page itself, overriding
            // ctl.Focus().
            if (ctl.firstFocusControl != null)
            {
                ctl.firstFocusControl.Focus();
            }
        }

        public void Goback(ref Control.ControlCollection controls, char? keyPressed)
        {
            previousControl = currentControl;
            controls.Remove(currentControl);
            // At least two pages must be in the history: with one, the next line indexes -1 and
            // throws ArgumentOutOfRangeException.
            controlList.RemoveAt(controlList.Count - 1);
            currentControl = controlList[controlList.Count - 1];
            currentControl.Dock = DockStyle.Fill;
            currentControl.BringToFront();
            // The remembered field is captured before Focus() and written back afterwards, so it
            // is kept even if the focus change updates it.
            Control tempControl = currentControl.lastFocusedControl;
            currentControl.Focus();
            currentControl.lastFocusedControl = tempControl;
            currentControl.InvokeActivation(false, keyPressed);
        }

        public List<BaseControl> GobackToSpecificControl(Type goBackToControl, ref Control.ControlCollection controls, char? keyPressed)
        {
            previousControl = currentControl;
            controls.Remove(currentControl);
            controlList.RemoveAt(controlList.Count - 1);
            currentControl = controlList[controlList.Count - 1];

            // The index stays -1 when no trimming is needed, either because the page now on top
            // already has the wanted type or because no page of that type is in the history.
            int removeToIndex = -1;

            List<BaseControl> removedControls = new List<BaseControl>();

            if (currentControl.GetType() != goBackToControl)
            {
                // walk back through the list of controls unitl we find the control to go back to
                for (int i = controlList.Count - 1; i >= 0; i--)
                {
                    BaseControl t = controlList[i];
                    if (t.GetType() == goBackToControl)
                    {
                        removeToIndex = i;
                        break;
                    }
                }
            }

            if (removeToIndex != -1)
            {
                // remove any controls after the control that is to be brought to the front
                for (int i = controlList.Count - 1; i > removeToIndex; i--)
                {
                    removedControls.Add(controlList[i]);
                    controls.Remove(controlList[i]);
                    controlList.RemoveAt(i);
                }
            }
            currentControl = controlList[controlList.Count - 1];
            currentControl.Dock = DockStyle.Fill;
            currentControl.BringToFront();
            currentControl.Focus();
            // The extra true argument tells the page it was reached by a multi-step jump.
            currentControl.InvokeActivation(false, keyPressed, true);
            // The page that was current on entry is removed but is not in this list.
            return removedControls;
        }

        #endregion
    }
}
