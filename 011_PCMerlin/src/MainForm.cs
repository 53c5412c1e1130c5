/*
 * Hosts one docked MerlinControl in a fixed 240x320 window and passes it the form's lifecycle and
 * keyboard events. The constructor stores the auto-update flag in the shared static Settings and
 * keeps the reset flag until Load. At Load the reset flag goes into a MerlinDesktopInitialiser,
 * which is handed to the control. Activated and KeyDown are forwarded unchanged. KeyPreview, set
 * in InitializeComponent, lets the form receive key presses before the focused child control does.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using WM5Pearl.Initialisation;
using WM5PearlClassLibrary;
using WM5Pearl.PearlUserControls;
using WM5Pearl.Navigation;
using System.ComponentModel;

using PCMerlin.Properties;

namespace PCMerlin
{        
    public class MainForm : System.Windows.Forms.Form
    {
        private MerlinControl merlinMainControl;

        private bool doReset;
        private System.ComponentModel.IContainer components;

        public MainForm() : this(false, false)
        {
        }

        public MainForm(bool doReset) : this(doReset, false)
        {
        }

        public MainForm(bool doReset, bool autoUpdateStarted)
        {
            // Written to the shared Settings before InitializeComponent, so the value is in place
            // before the control is created or loaded.
            WM5PearlClassLibrary.Settings.AutoUpdateStarted = autoUpdateStarted;
            this.doReset = doReset;
            this.InitializeComponent();
            this.Icon = PCMerlin.Properties.Resources.MainLogo;
        }

        private void MainForm2_Load(object sender, EventArgs e)
        {
            // The reset request reaches the initialiser only here, at Load, not during
            // construction.
            this.merlinMainControl.LoadHandler(new MerlinDesktopInitialiser(this.doReset));
        }

        private void MainForm2_Activated(object sender, EventArgs e)
        {
            this.merlinMainControl.ActivatedHandler();
        }

        private void MainForm2_KeyDown(object sender, KeyEventArgs e)
        {
            this.merlinMainControl.KeyDownHandler(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.merlinMainControl = new WM5Pearl.PearlUserControls.MerlinControl();
            this.SuspendLayout();
            // 
            // merlinMainControl
            // 
            this.merlinMainControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.merlinMainControl.Location = new System.Drawing.Point(0, 0);
            this.merlinMainControl.Name = "merlinMainControl";
            this.merlinMainControl.Size = new System.Drawing.Size(240, 320);
            this.merlinMainControl.TabIndex = 0;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.ControlBox = true;
            this.Controls.Add(this.merlinMainControl);
            this.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            this.MinimizeBox = true;
            this.MaximizeBox = false;
            this.Text = "PC Merlin";
            this.Activated += new System.EventHandler(this.MainForm2_Activated);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm2_KeyDown);
            this.Load += new System.EventHandler(this.MainForm2_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }

}
