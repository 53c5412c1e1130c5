/*
 * Splash screen shown at start-up. It displays the operating system and version, starts loading
 * the damage navigators on a background thread, then checks whether the server answers and reports
 * the result in a status label. ProcessScreen runs on the calling thread, so the caller waits
 * through the server check while the navigator load carries on in the background.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using WM5Pearl.PearlUserControls.Display;
using WM5PearlClassLibrary.Damage;
using WM5Pearl.Connection;

namespace WM5Pearl.PearlUserControls
{
    public class StartUp : BaseControl
    {
        private Thread navigatorThread;
        private System.ComponentModel.IContainer components = null;
        private ScalingPictureBox pictureBox1;
        private Label lblStatusInfo;
        private Label lblVersion;
        private Label lblOpSys;

        public StartUp()
        {
            InitializeComponent();
            lblOpSys.Text = VelreNexUtilities.CommonFunctions.GetOpSys();
        }

        public string Version
        {
            set
            {
                this.lblVersion.Text = value;
            }
        }

        /// <summary>
        /// The start-up screen runs without the shared header bar, so MerlinControl hides its
        /// header while this screen is shown.
        /// </summary>
        public override bool PageHeaderRequired { get { return false; } }

        public string ProcessScreen()
        {
            try
            {
                //Load damage navigators off the main thread
                this.navigatorThread = new Thread(new ThreadStart(DamageNavigatorFactory.LoadAllNavigators));
                // Below-normal priority gives the server check and painting on the UI thread
                // preference over the navigator load.
                this.navigatorThread.Priority = ThreadPriority.BelowNormal;
                this.navigatorThread.Start();

                lblStatusInfo.Text = "Checking Server";
                // Forces an immediate repaint, because the server test below blocks this thread
                // and no paint messages are handled until it returns.
                Refresh();

                SwitchOnPhoneIfRequired();

                if (TestConnection.Test())
                {
                    lblStatusInfo.Text = "Server Available";
                }
                else
                {
                    lblStatusInfo.Text = "Server Not Available";
                }

                Refresh();
            }
            catch (Exception ex)
            {
                // Errors appear in the status label instead of propagating to the caller.
                lblStatusInfo.Text = ex.Message;
                return "";
            }

            return "";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.lblStatusInfo = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblOpSys = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(2, 2);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.ResourceName = "splashscreen.gif";
            this.pictureBox1.Size = new System.Drawing.Size(240, 288);
            // 
            // lblStatusInfo
            // 
            this.lblStatusInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblStatusInfo.Location = new System.Drawing.Point(0, 293);
            this.lblStatusInfo.Name = "lblStatusInfo";
            this.lblStatusInfo.Size = new System.Drawing.Size(247, 42);
            this.lblStatusInfo.Text = "Status";
            this.lblStatusInfo.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblVersion
            // 
            this.lblVersion.BackColor = System.Drawing.Color.Transparent;
            this.lblVersion.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblVersion.Location = new System.Drawing.Point(125, 255);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(98, 14);
            this.lblVersion.Text = "Version 1.0.0";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblOpSys
            // 
            this.lblOpSys.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblOpSys.Location = new System.Drawing.Point(17, 255);
            this.lblOpSys.Name = "lblOpSys";
            this.lblOpSys.Size = new System.Drawing.Size(98, 14);
            this.lblOpSys.Text = "label1";
            // 
            // StartUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lblOpSys);
            this.Controls.Add(this.lblStatusInfo);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.pictureBox1);
            this.Name = "StartUp";
            this.Size = new System.Drawing.Size(247, 335);
            this.ResumeLayout(false);
        }

    }
}
