namespace WM5Pearl.PearlUserControls.Damage.DamageEditPanel
{
    partial class DamageTypeEditor
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DamageTypeEditor));
            this.damageEditPanel = new System.Windows.Forms.Panel();
            this.numericTextBoxLargeCount = new WM5Pearl.PearlUserControls.Input.NumericTextBox();
            this.numericTextBoxMediumCount = new WM5Pearl.PearlUserControls.Input.NumericTextBox();
            this.numericTextBoxSmallCount = new WM5Pearl.PearlUserControls.Input.NumericTextBox();
            this.largeDamage = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.mediumDamage = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.smallDamage = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.imgListSmall = new System.Windows.Forms.ImageList();
            this.imgListMedium = new System.Windows.Forms.ImageList();
            this.imgListLarge = new System.Windows.Forms.ImageList();
            this.readOnlyBoxSmallCount = new WM5Pearl.PearlUserControls.Input.ReadOnlyBox();
            this.readOnlyBoxMediumCount = new WM5Pearl.PearlUserControls.Input.ReadOnlyBox();
            this.readOnlyBoxLargeCount = new WM5Pearl.PearlUserControls.Input.ReadOnlyBox();
            this.damageEditPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // damageEditPanel
            // 
            this.damageEditPanel.Controls.Add(this.readOnlyBoxSmallCount);
            this.damageEditPanel.Controls.Add(this.readOnlyBoxMediumCount);
            this.damageEditPanel.Controls.Add(this.readOnlyBoxLargeCount);
            this.damageEditPanel.Controls.Add(this.numericTextBoxLargeCount);
            this.damageEditPanel.Controls.Add(this.numericTextBoxMediumCount);
            this.damageEditPanel.Controls.Add(this.numericTextBoxSmallCount);
            this.damageEditPanel.Controls.Add(this.largeDamage);
            this.damageEditPanel.Controls.Add(this.mediumDamage);
            this.damageEditPanel.Controls.Add(this.smallDamage);
            this.damageEditPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.damageEditPanel.Location = new System.Drawing.Point(0, 0);
            this.damageEditPanel.Name = "damageEditPanel";
            this.damageEditPanel.Size = new System.Drawing.Size(240, 71);
            this.damageEditPanel.GotFocus += new System.EventHandler(this.damageEditPanel_GotFocus);
            // 
            // numericTextBoxLargeCount
            // 
            this.numericTextBoxLargeCount.IgnoreKeys = true;
            this.numericTextBoxLargeCount.Location = new System.Drawing.Point(110, 46);
            this.numericTextBoxLargeCount.Name = "numericTextBoxLargeCount";
            this.numericTextBoxLargeCount.Size = new System.Drawing.Size(19, 21);
            this.numericTextBoxLargeCount.TabIndex = 13;
            this.numericTextBoxLargeCount.Text = "0";
            // 
            // numericTextBoxMediumCount
            // 
            this.numericTextBoxMediumCount.IgnoreKeys = true;
            this.numericTextBoxMediumCount.Location = new System.Drawing.Point(65, 47);
            this.numericTextBoxMediumCount.Name = "numericTextBoxMediumCount";
            this.numericTextBoxMediumCount.Size = new System.Drawing.Size(19, 21);
            this.numericTextBoxMediumCount.TabIndex = 12;
            this.numericTextBoxMediumCount.Text = "0";
            // 
            // numericTextBoxSmallCount
            // 
            this.numericTextBoxSmallCount.IgnoreKeys = true;
            this.numericTextBoxSmallCount.Location = new System.Drawing.Point(16, 47);
            this.numericTextBoxSmallCount.Name = "numericTextBoxSmallCount";
            this.numericTextBoxSmallCount.Size = new System.Drawing.Size(19, 21);
            this.numericTextBoxSmallCount.TabIndex = 11;
            this.numericTextBoxSmallCount.Text = "0";
            // 
            // largeDamage
            // 
            this.largeDamage.WholeScalingOnly = true;
            this.largeDamage.Image = ((System.Drawing.Image)(resources.GetObject("largeDamage.Image")));
            this.largeDamage.Location = new System.Drawing.Point(100, 5);
            this.largeDamage.Name = "largeDamage";
            this.largeDamage.Size = new System.Drawing.Size(41, 36);
            // 
            // mediumDamage
            // 
            this.mediumDamage.WholeScalingOnly = true;
            this.mediumDamage.Image = ((System.Drawing.Image)(resources.GetObject("mediumDamage.Image")));
            this.mediumDamage.Location = new System.Drawing.Point(53, 5);
            this.mediumDamage.Name = "mediumDamage";
            this.mediumDamage.Size = new System.Drawing.Size(41, 36);
            // 
            // smallDamage
            // 
            this.smallDamage.WholeScalingOnly = true;
            this.smallDamage.Image = ((System.Drawing.Image)(resources.GetObject("smallDamage.Image")));
            this.smallDamage.Location = new System.Drawing.Point(6, 5);
            this.smallDamage.Name = "smallDamage";
            this.smallDamage.Size = new System.Drawing.Size(41, 36);
            // 
            // imgListSmall
            // 
            this.imgListSmall.ImageSize = new System.Drawing.Size(41, 36);
            this.imgListSmall.Images.Clear();
            this.imgListSmall.Images.Add(((System.Drawing.Image)(resources.GetObject("resource"))));
            this.imgListSmall.Images.Add(((System.Drawing.Image)(resources.GetObject("resource1"))));
            this.imgListSmall.Images.Add(((System.Drawing.Image)(resources.GetObject("resource2"))));
            this.imgListSmall.Images.Add(((System.Drawing.Image)(resources.GetObject("resource3"))));
            // 
            // imgListMedium
            // 
            this.imgListMedium.ImageSize = new System.Drawing.Size(41, 36);
            this.imgListMedium.Images.Clear();
            this.imgListMedium.Images.Add(((System.Drawing.Image)(resources.GetObject("resource4"))));
            this.imgListMedium.Images.Add(((System.Drawing.Image)(resources.GetObject("resource5"))));
            this.imgListMedium.Images.Add(((System.Drawing.Image)(resources.GetObject("resource6"))));
            this.imgListMedium.Images.Add(((System.Drawing.Image)(resources.GetObject("resource7"))));
            // 
            // imgListLarge
            // 
            this.imgListLarge.ImageSize = new System.Drawing.Size(41, 36);
            this.imgListLarge.Images.Clear();
            this.imgListLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource8"))));
            this.imgListLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource9"))));
            this.imgListLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource10"))));
            this.imgListLarge.Images.Add(((System.Drawing.Image)(resources.GetObject("resource11"))));
            // 
            // readOnlyBoxSmallCount
            // 
            this.readOnlyBoxSmallCount.Location = new System.Drawing.Point(16, 46);
            this.readOnlyBoxSmallCount.Name = "readOnlyBox1";
            this.readOnlyBoxSmallCount.Size = new System.Drawing.Size(19, 21);
            this.readOnlyBoxSmallCount.TabIndex = 1;
            this.readOnlyBoxSmallCount.Text = "readOnlyBox1";
            // 
            // readOnlyBoxMediumCount
            // 
            this.readOnlyBoxMediumCount.Location = new System.Drawing.Point(65, 46);
            this.readOnlyBoxMediumCount.Name = "readOnlyBox2";
            this.readOnlyBoxMediumCount.Size = new System.Drawing.Size(19, 21);
            this.readOnlyBoxMediumCount.TabIndex = 2;
            this.readOnlyBoxMediumCount.Text = "readOnlyBox2";
            // 
            // readOnlyBoxLargeCount
            // 
            this.readOnlyBoxLargeCount.Location = new System.Drawing.Point(110, 46);
            this.readOnlyBoxLargeCount.Name = "readOnlyBox3";
            this.readOnlyBoxLargeCount.Size = new System.Drawing.Size(19, 21);
            this.readOnlyBoxLargeCount.TabIndex = 3;
            this.readOnlyBoxLargeCount.Text = "readOnlyBox3";
            // 
            // DamageTypeEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.Controls.Add(this.damageEditPanel);
            this.Name = "DamageTypeEditor";
            this.Size = new System.Drawing.Size(240, 71);
            this.damageEditPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel damageEditPanel;
        private Input.NumericTextBox numericTextBoxLargeCount;
        private Input.NumericTextBox numericTextBoxMediumCount;
        private Input.NumericTextBox numericTextBoxSmallCount;
        private Display.ScalingPictureBox largeDamage;
        private Display.ScalingPictureBox mediumDamage;
        private Display.ScalingPictureBox smallDamage;
        private System.Windows.Forms.ImageList imgListSmall;
        private System.Windows.Forms.ImageList imgListMedium;
        private System.Windows.Forms.ImageList imgListLarge;
        private Input.ReadOnlyBox readOnlyBoxSmallCount;
        private Input.ReadOnlyBox readOnlyBoxMediumCount;
        private Input.ReadOnlyBox readOnlyBoxLargeCount;
    }
}
