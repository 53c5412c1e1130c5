/*
 * Shows a vehicle damage picture above a lower panel that holds three sub-displays, and edits
 * damage through controllers it obtains on activation. OnActivate picks the vehicle: the
 * damage-maintenance vehicle in that process, otherwise the rental agreement's vehicle. It builds
 * a navigator for that vehicle and gets edit and view controllers from singletons, handing itself
 * over as the IDamageViewPresenter. The presenter methods then set the picture, choose the level
 * of detail and update the exterior/interior indicator. Key presses and timer ticks use the state
 * those methods leave behind.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WM5Pearl;
using WM5Pearl.Classes;
using WM5Pearl.PearlUserControls;
using WM5Pearl.PearlUserControls.Damage;
using WM5PearlClassLibrary;
using WM5PearlClassLibrary.Damage;

namespace WM5Pearl.PearlUserControls
{
    public class DamageEditor : WM5Pearl.PearlUserControls.BaseControl, IDamageViewPresenter, WM5Pearl.Classes.IHandleKeys, WM5Pearl.Classes.IHandleTimer
    {
        private System.Windows.Forms.Panel damagePanel;
        private DamagePictureBox damageArea;
        private System.Windows.Forms.Label labelLine;
        private System.Windows.Forms.Panel lowerPanel;

        private DamageBlank blankDisplay;
        private DamageExteriorInterior extInteriorDisplay;
        private DamageEditPanel damageEditDisplay;

        /// <summary>
        /// These three references are assigned only in OnActivate and cleared in Dispose.
        /// HandleKeys and SetOuterView depend on them being set.
        /// </summary>
        private DamageViewController controller;
        private DamagedVehicleNavigator navigator;
        private DamageEditController editController;

        /// <summary>
        /// Flag used to determine if we are to be flashing damage
        /// areas. Set in SetLevelOfDetail function.
        /// </summary>
        private bool flashDamageAreas;

        /// <summary>
        /// The brand is read from the current rental agreement on every call, whatever the current
        /// process is.
        /// </summary>
        public override string ActiveBrand
        {
            get
            {
                    return DataCache.CurrentRentalAgreement.Brand;
            }
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // InitializeComponent always creates components, so the controller references are
                // released on every disposing call.
                controller = null;
                navigator = null;
                editController = null;
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.damagePanel = new System.Windows.Forms.Panel();
            this.lowerPanel = new System.Windows.Forms.Panel();
            this.damageEditDisplay = new DamageEditPanel();
            this.blankDisplay = new DamageBlank();
            this.extInteriorDisplay = new WM5Pearl.PearlUserControls.Damage.DamageExteriorInterior();
            this.labelLine = new System.Windows.Forms.Label();
            this.damageArea = new WM5Pearl.PearlUserControls.Damage.DamagePictureBox(this.components);
            this.damagePanel.SuspendLayout();
            this.lowerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // damagePanel
            // 
            this.damagePanel.Controls.Add(this.lowerPanel);
            this.damagePanel.Controls.Add(this.labelLine);
            this.damagePanel.Controls.Add(this.damageArea);
            this.damagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.damagePanel.Location = new System.Drawing.Point(0, 0);
            this.damagePanel.Name = "damagePanel";
            this.damagePanel.Size = new System.Drawing.Size(240, 297);
            // 
            // lowerPanel
            // 
            this.lowerPanel.Controls.Add(this.damageEditDisplay);
            this.lowerPanel.Controls.Add(this.blankDisplay);
            this.lowerPanel.Controls.Add(this.extInteriorDisplay);
            this.lowerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lowerPanel.Location = new System.Drawing.Point(0, 226);
            this.lowerPanel.Name = "lowerPanel";
            this.lowerPanel.Size = new System.Drawing.Size(240, 71);
            // 
            // damageEditDisplay
            // 
            this.damageEditDisplay.Location = new System.Drawing.Point(108, 13);
            this.damageEditDisplay.Name = "damageEditDisplay";
            this.damageEditDisplay.Size = new System.Drawing.Size(94, 41);
            this.damageEditDisplay.TabIndex = 2;
            // 
            // blankDisplay
            // 
            this.blankDisplay.Location = new System.Drawing.Point(62, 13);
            this.blankDisplay.Name = "blankDisplay";
            this.blankDisplay.Size = new System.Drawing.Size(40, 41);
            this.blankDisplay.TabIndex = 1;
            // 
            // extInteriorDisplay
            // 
            this.extInteriorDisplay.Location = new System.Drawing.Point(7, 13);
            this.extInteriorDisplay.Name = "extInteriorDisplay";
            this.extInteriorDisplay.Size = new System.Drawing.Size(49, 41);
            this.extInteriorDisplay.TabIndex = 0;
            // 
            // labelLine
            // 
            this.labelLine.BackColor = System.Drawing.Color.Black;
            this.labelLine.Location = new System.Drawing.Point(0, 222);
            this.labelLine.Name = "labelLine";
            this.labelLine.Size = new System.Drawing.Size(240, 1);
            // 
            // damageArea
            // 
            this.damageArea.Location = new System.Drawing.Point(7, 4);
            this.damageArea.Name = "damageArea";
            this.damageArea.Size = new System.Drawing.Size(226, 216);
            // 
            // DamageEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.damagePanel);
            this.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.Name = "DamageEditor";
            this.Size = new System.Drawing.Size(240, 297);
            this.damagePanel.ResumeLayout(false);
            this.lowerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public DamageEditor()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each key passes through up to three stages, and a stage runs only while the key is still
        /// unhandled: the edit panel, then the view controller, then the screen-leaving keys.
        /// </summary>
        public void HandleKeys(KeyPressEventArgs e)
        {
            try
            {
                // The edit panel is visible only after SetLevelOfDetail received a level other
                // than WholeVehicle or BodyPanel. Only then does it get the first chance at the
                // key.
                if (damageEditDisplay.Visible)
                {
                    // First check if the key press is handled by the WhichView 
                    // to which it has been delegated(if it exists).
                    damageEditDisplay.HandleKeys(e);
                    if (WM5PearlClassLibrary.Settings.KeyMappings.IsGoBackChar(e.KeyChar) && this.Parent != null)
                    {
                        this.Parent.Focus();
                    }
                }

                if (!e.Handled)
                {
                    controller.HandleKeys(e);
                    if (this.Parent != null)
                    {
                        this.Parent.Focus();
                    }
                }

                // Go back or Enter leaves the screen. With accident questions enabled, during
                // check-out or check-in, and with new damage on the vehicle, the screen is
                // replaced by LegalQuestions. Otherwise the parameters carry only this control.
                if (!e.Handled)
                {
                    if (WM5PearlClassLibrary.Settings.KeyMappings.IsGoBackChar(e.KeyChar) ||
                        WM5PearlClassLibrary.Settings.KeyMappings.IsEnterChar(e.KeyChar))
                    {
                        if (this.Parent != null)
                        {
                            this.Parent.Focus();
                        }

                        NavigationParameters p = new NavigationParameters(this);

                        if (AccidentQuestionsEnabled())
                        {
                            if ((DataCache.CurrentProcess == DataCache.CurrentProcessEnum.CheckOut) ||
                                (DataCache.CurrentProcess == DataCache.CurrentProcessEnum.CheckIn))
                            {
                                // Only navigate to the LegalQuestions screen if new damage has been created during CheckInOut
                                if (navigator.HiredVehicle.DamageList.HasNewDamage())
                                {
                                    p.RelaceWithControl = typeof(WM5Pearl.PearlUserControls.LegalQuestions);
                                }
                            }
                        }

                        e.Handled = true;

                        NavigateTo(p);

                    }
                    else if (WM5PearlClassLibrary.Settings.KeyMappings.IsRestartChar(e.KeyChar))
                    {
                        // Restart returns to the IdVehicleDamage screen instead of leaving
                        // normally.
                        NavigationParameters p = new NavigationParameters(this);
                        p.GoBackToControl = typeof(WM5Pearl.PearlUserControls.Damage.IdVehicleDamage);
                        e.Handled = true;
                        NavigateTo(p);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from the handlers or from navigation are shown to the user and not
                // rethrown, so the key press ends here.
                Classes.WM5PearlError.ShowError(ex);
            }
        }

        /// <summary>
        /// This determines if the PII/Accident Data charge questions should be shown when
        /// new damage has been recorded on Rental/CheckIn. The questions are only shown
        /// when the CheckinProperties exist and contain the ShowAccidentQuestions setting.
        /// </summary>
        private static bool AccidentQuestionsEnabled()
        {
            // A null CheckinProperties counts as disabled, the same as when the setting is absent.
            if ((WM5PearlClassLibrary.Settings.CheckinProperties != null) &&
                (WM5PearlClassLibrary.Settings.CheckinProperties.Contains(CheckinConstants.ShowAccidentQuestions)))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        protected override void OnActivate(PageActivateEventArgs e)
        {
            try
            {
                // Pending window messages are processed before the navigator and controllers are
                // built.
                Application.DoEvents();
                OnScreenOpened(null, "", true);

                Vehicle vehicle;

                if (DataCache.CurrentProcess == DataCache.CurrentProcessEnum.DamageMaintenance)
                {
                    vehicle = DataCache.DamageVehicle;
                }
                else
                {
                    vehicle = DataCache.CurrentRentalAgreement.RAVehicle;
                }

                // The navigator starts with the "e" value, which SetOuterView compares
                // InteriorExterior against.
                navigator = DamageNavigatorFactory.GetNavigatorForVehicle(vehicle, "e");
                
                editController = DamageEditControllerSingleton.GetInstance(damageEditDisplay, null);

                controller = DamageControllerSingleton.GetInstance(this, navigator, editController);

            }
            catch (Exception ex)
            {
                Classes.WM5PearlError.ShowError(ex);
            }
            // Focus returns to the parent even when the setup above failed.
            if (this.Parent != null)
            {
                this.Parent.Focus();
            }
        }



        #region IDamageViewPresenter Members

        public void SetImageCommand(DamageCommand imageCommand)
        {
            damageArea.Commands = imageCommand.ImageCommands;
            damageArea.Image = imageCommand.CachedImage;
        }

        /// <summary>
        /// All three displays are hidden first, so exactly one is visible afterwards. WholeVehicle
        /// shows the exterior/interior display, and BodyPanel shows the blank display. Both of
        /// those turn flashing on. Any other level shows the edit panel and stops flashing, so Tick
        /// then does nothing.
        /// </summary>
        public void SetLevelOfDetail(DamageViewState lod)
        {
            DisableControl(extInteriorDisplay);
            DisableControl(blankDisplay);
            DisableControl(damageEditDisplay);

            if (lod == DamageViewState.WholeVehicle)
            {
                this.flashDamageAreas = true;
                EnableControl(extInteriorDisplay);
            }
            else if (lod == DamageViewState.BodyPanel)
            {
                this.flashDamageAreas = true;
                EnableControl(blankDisplay);
            }
            else
            {
                this.flashDamageAreas = false;
                EnableControl(damageEditDisplay);
            }
        }

        /// <summary>
        /// The indicator reports damage on the view not currently shown. For example, with BodyType
        /// "X" and InteriorExterior "e", the key looked up is "Xi". It is refreshed only once a
        /// navigator exists and the exterior/interior display is visible, that is, at the
        /// WholeVehicle level.
        /// </summary>
        public void SetOuterView(string exteriorInterior)
        {
            extInteriorDisplay.ExteriorInterior = exteriorInterior;

            // ESBT6001
            if (navigator != null && extInteriorDisplay.Visible)
            {
                Vehicle v = navigator.HiredVehicle;
                string damgeBodyType = navigator.BodyType +
                    (navigator.InteriorExterior == "e" ?
                    "i" : "e");
                bool damagePresent = v.DamageList.DamageExists(damgeBodyType);
                extInteriorDisplay.HasDamage = damagePresent;
            }
        }

        #endregion

        private void DisableControl(Control ctrl)
        {
            ctrl.Visible = false;
        }

        /// <summary>
        /// The control is docked to fill its parent panel. Any exception while setting these
        /// properties is ignored, and the control can be left hidden.
        /// </summary>
        private void EnableControl(Control ctrl)
        {
            try
            {
                ctrl.Location = new System.Drawing.Point(0, 0);
                ctrl.Dock = System.Windows.Forms.DockStyle.Fill;
                ctrl.Visible = true;
            }
            catch { }
        }

        #region IHandleTimer Members

        /// <summary>
        /// Called per timer tick: while flashing is on, both the picture and the exterior/interior
        /// display flash.
        /// </summary>
        public void Tick()
        {
            if (flashDamageAreas)
            {
                damageArea.Flash();
                extInteriorDisplay.Flash();
            }
        }

        #endregion
    }
}
