/*
 * Hosts four damage-editing sub-controls in one panel. They are created on first access and added
 * hidden to this control's children. Callers fetch a sub-control through the indexer and show or
 * hide it themselves, and the first visible one in array order counts as active. Key presses reach
 * that sub-control only while this panel is visible and only if the sub-control handles keys
 * itself. Any exception is shown through the app's error display instead of propagating.
 */
using System;
using System.Windows.Forms;
using Symbol.Barcode;
using VelreNexUtilities;
using WM5Pearl.Classes;
using WM5PearlClassLibrary;
using WM5PearlClassLibrary.Damage;
using WM5Pearl.PearlUserControls.Damage;

namespace WM5Pearl.PearlUserControls
{
    public partial class DamageEditPanel : UserControl, IHandleKeys
    {
        private IDamageControl[] panelStateControls;

        private IDamageControl[] PanelStateControls
        {
            get
            {
                // The array is built lazily, so the sub-controls are created and parented only
                // once, and later reads return the same array.
                if (panelStateControls == null)
                {
                    panelStateControls = new IDamageControl[] 
                    {
                        new WM5Pearl.PearlUserControls.Damage.DamageEditPanel.DamageTypeSelection(),
                        new WM5Pearl.PearlUserControls.Damage.DamageEditPanel.DamageTypeEditor(),
                        new WM5Pearl.PearlUserControls.Damage.DamageEditPanel.DamageTypeMissingEdit(),
                        new WM5Pearl.PearlUserControls.Damage.DamageEditPanel.DamageConfirmation() 
                    };

                    Control displayControl;

                    // The field has already been assigned at this point, so reading the property
                    // here returns the new array and does not rebuild it.
                    foreach (IDamageControl damageControl in PanelStateControls)
                    {
                        displayControl = (Control)damageControl;
                        this.Controls.Add((Control)damageControl);
                        displayControl.Visible = false;
                    }
                }

                return panelStateControls;
            }
        }   

        public DamageEditPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The enum's numeric value is used as the array position, so a member with value 0 gets
        /// DamageTypeSelection and one with value 3 gets DamageConfirmation.
        /// </summary>
        public IDamageControl this[EditPanelControls index]
        {
            get
            {
                return PanelStateControls[(int)index];
            }
        }
    
        #region IHandleKeys Members

        public void HandleKeys(KeyPressEventArgs e)
        {
            try
            {
                if (Visible)
                {
                    IDamageControl activeDamageControl = ActiveDamageControl();

                    if (activeDamageControl is IHandleKeys)
                        ((IHandleKeys)activeDamageControl).HandleKeys(e);
                }
            }
            catch (Exception ex)
            {
                WM5PearlError.ShowError(ex);
            }
        }

        #endregion

        /// <summary>
        /// Returns the first visible sub-control in array order, or null when none is visible, in
        /// which case HandleKeys passes the key on to nothing.
        /// </summary>
        private IDamageControl ActiveDamageControl()
        {
            IDamageControl retVal = null;
            Control displayControl;

            foreach (IDamageControl damageControl in PanelStateControls)
            {
                displayControl = (Control)damageControl;
                if (displayControl.Visible)
                {
                    retVal = damageControl;
                    break;
                }
            }

            return retVal;
        }
    }
}
