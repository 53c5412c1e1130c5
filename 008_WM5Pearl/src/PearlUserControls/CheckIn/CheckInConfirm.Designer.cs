namespace WM5Pearl.PearlUserControls.CheckIn {
    partial class CheckInConfirm {

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer
        #pragma warning disable 1591

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.panSign = new System.Windows.Forms.Panel();
            this.txtSigned = new WM5Pearl.PearlUserControls.YesNoTextBox(this.components);
            this.lblOptionA = new System.Windows.Forms.Label();
            this.lblSignText = new System.Windows.Forms.Label();
            this.dotted4 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.txtAnother = new WM5Pearl.PearlUserControls.YesNoTextBox(this.components);
            this.lblOptionB = new System.Windows.Forms.Label();
            this.lblAnotherText = new System.Windows.Forms.Label();
            this.lUlineAnother = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.picTick = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.panSuccess = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.dotted3 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panTurnback = new System.Windows.Forms.Panel();
            this.title = new System.Windows.Forms.Label();
            this.turnbackDistance = new System.Windows.Forms.Label();
            this.distanceLabel = new System.Windows.Forms.Label();
            this.turnbackDate = new System.Windows.Forms.Label();
            this.dateLabel = new System.Windows.Forms.Label();
            this.turnbackStatus = new System.Windows.Forms.Label();
            this.statusLabel = new System.Windows.Forms.Label();
            this.dotted6 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panHeader = new System.Windows.Forms.Panel();
            this.lblHeader = new System.Windows.Forms.Label();
            this.dotted5 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panMethod = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.dotted8 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panHQ = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.dotted1 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panGoToOffice = new System.Windows.Forms.Panel();
            this.lblGoToOffice = new System.Windows.Forms.Label();
            this.dotted12 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panUnsuccessful = new System.Windows.Forms.Panel();
            this.pictureBox1 = new WM5Pearl.PearlUserControls.Display.ScalingPictureBox();
            this.checkinUnsuccessfulLabel = new System.Windows.Forms.Label();
            this.dotted13 = new WM5Pearl.PearlUserControls.Display.DottedLineBox();
            this.panelAnotherReciept = new System.Windows.Forms.Panel();
            this.panSign.SuspendLayout();
            this.panSuccess.SuspendLayout();
            this.panTurnback.SuspendLayout();
            this.panHeader.SuspendLayout();
            this.panMethod.SuspendLayout();
            this.panHQ.SuspendLayout();
            this.panGoToOffice.SuspendLayout();
            this.panUnsuccessful.SuspendLayout();
            this.panelAnotherReciept.SuspendLayout();
            this.SuspendLayout();
            // 
            // panSign
            // 
            this.panSign.Controls.Add(this.txtSigned);
            this.panSign.Controls.Add(this.lblOptionA);
            this.panSign.Controls.Add(this.lblSignText);
            this.panSign.Controls.Add(this.dotted4);
            this.panSign.Dock = System.Windows.Forms.DockStyle.Top;
            this.panSign.Location = new System.Drawing.Point(0, 28);
            this.panSign.Name = "panSign";
            this.panSign.Size = new System.Drawing.Size(240, 44);
            // 
            // txtSigned
            // 
            this.txtSigned.Location = new System.Drawing.Point(208, 4);
            this.txtSigned.Name = "txtSigned";
            this.txtSigned.Size = new System.Drawing.Size(29, 23);
            this.txtSigned.TabIndex = 0;
            // 
            // lblOptionA
            // 
            this.lblOptionA.BackColor = System.Drawing.SystemColors.WindowText;
            this.lblOptionA.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblOptionA.ForeColor = System.Drawing.Color.White;
            this.lblOptionA.Location = new System.Drawing.Point(3, 4);
            this.lblOptionA.Name = "lblOptionA";
            this.lblOptionA.Size = new System.Drawing.Size(17, 18);
            this.lblOptionA.Text = "A";
            this.lblOptionA.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblSignText
            // 
            this.lblSignText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblSignText.Location = new System.Drawing.Point(21, 4);
            this.lblSignText.Name = "lblSignText";
            this.lblSignText.Size = new System.Drawing.Size(184, 33);
            this.lblSignText.Text = "Has the customer signed the receipt?";
            // 
            // dotted4
            // 
            this.dotted4.Location = new System.Drawing.Point(0, 40);
            this.dotted4.Name = "dotted4";
            this.dotted4.Size = new System.Drawing.Size(239, 1);
            this.dotted4.TabIndex = 3;
            // 
            // txtAnother
            // 
            this.txtAnother.Location = new System.Drawing.Point(208, 1);
            this.txtAnother.Name = "txtAnother";
            this.txtAnother.Size = new System.Drawing.Size(29, 23);
            this.txtAnother.TabIndex = 1;
            // 
            // lblOptionB
            // 
            this.lblOptionB.BackColor = System.Drawing.SystemColors.WindowText;
            this.lblOptionB.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.lblOptionB.ForeColor = System.Drawing.Color.White;
            this.lblOptionB.Location = new System.Drawing.Point(3, 3);
            this.lblOptionB.Name = "lblOptionB";
            this.lblOptionB.Size = new System.Drawing.Size(17, 18);
            this.lblOptionB.Text = "B";
            this.lblOptionB.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblAnotherText
            // 
            this.lblAnotherText.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.lblAnotherText.Location = new System.Drawing.Point(21, 3);
            this.lblAnotherText.Name = "lblAnotherText";
            this.lblAnotherText.Size = new System.Drawing.Size(176, 19);
            this.lblAnotherText.Text = "Another Receipt?";
            // 
            // lUlineAnother
            // 
            this.lUlineAnother.Location = new System.Drawing.Point(1, 25);
            this.lUlineAnother.Name = "lUlineAnother";
            this.lUlineAnother.Size = new System.Drawing.Size(238, 1);
            this.lUlineAnother.TabIndex = 3;
            // 
            // picTick
            // 
            this.picTick.Location = new System.Drawing.Point(2, 2);
            this.picTick.Name = "picTick";
            this.picTick.ResourceName = "tick.gif";
            this.picTick.Size = new System.Drawing.Size(20, 17);
            this.picTick.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // panSuccess
            // 
            this.panSuccess.Controls.Add(this.label2);
            this.panSuccess.Controls.Add(this.picTick);
            this.panSuccess.Controls.Add(this.dotted3);
            this.panSuccess.Dock = System.Windows.Forms.DockStyle.Top;
            this.panSuccess.Location = new System.Drawing.Point(0, 153);
            this.panSuccess.Name = "panSuccess";
            this.panSuccess.Size = new System.Drawing.Size(240, 23);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(24, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(145, 18);
            this.label2.Text = "Check-in successful";
            // 
            // dotted3
            // 
            this.dotted3.Location = new System.Drawing.Point(0, 22);
            this.dotted3.Name = "dotted3";
            this.dotted3.Size = new System.Drawing.Size(239, 1);
            this.dotted3.TabIndex = 2;
            // 
            // panTurnback
            // 
            this.panTurnback.Controls.Add(this.title);
            this.panTurnback.Controls.Add(this.turnbackDistance);
            this.panTurnback.Controls.Add(this.distanceLabel);
            this.panTurnback.Controls.Add(this.turnbackDate);
            this.panTurnback.Controls.Add(this.dateLabel);
            this.panTurnback.Controls.Add(this.turnbackStatus);
            this.panTurnback.Controls.Add(this.statusLabel);
            this.panTurnback.Controls.Add(this.dotted6);
            this.panTurnback.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTurnback.Location = new System.Drawing.Point(0, 176);
            this.panTurnback.Name = "panTurnback";
            this.panTurnback.Size = new System.Drawing.Size(240, 90);
            // 
            // title
            // 
            this.title.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.title.Location = new System.Drawing.Point(24, 2);
            this.title.Name = "title";
            this.title.Size = new System.Drawing.Size(100, 20);
            this.title.Text = "Turnback";
            // 
            // turnbackDistance
            // 
            this.turnbackDistance.Location = new System.Drawing.Point(90, 69);
            this.turnbackDistance.Name = "turnbackDistance";
            this.turnbackDistance.Size = new System.Drawing.Size(147, 20);
            // 
            // distanceLabel
            // 
            this.distanceLabel.Location = new System.Drawing.Point(24, 69);
            this.distanceLabel.Name = "distanceLabel";
            this.distanceLabel.Size = new System.Drawing.Size(59, 20);
            this.distanceLabel.Text = "Max Miles";
            // 
            // turnbackDate
            // 
            this.turnbackDate.Location = new System.Drawing.Point(90, 47);
            this.turnbackDate.Name = "turnbackDate";
            this.turnbackDate.Size = new System.Drawing.Size(147, 20);
            // 
            // dateLabel
            // 
            this.dateLabel.Location = new System.Drawing.Point(24, 47);
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Size = new System.Drawing.Size(59, 20);
            this.dateLabel.Text = "Date";
            // 
            // turnbackStatus
            // 
            this.turnbackStatus.Location = new System.Drawing.Point(90, 25);
            this.turnbackStatus.Name = "turnbackStatus";
            this.turnbackStatus.Size = new System.Drawing.Size(147, 20);
            // 
            // statusLabel
            // 
            this.statusLabel.Location = new System.Drawing.Point(24, 25);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(59, 20);
            this.statusLabel.Text = "Status";
            // 
            // dotted6
            // 
            this.dotted6.Location = new System.Drawing.Point(0, 89);
            this.dotted6.Name = "dotted6";
            this.dotted6.Size = new System.Drawing.Size(239, 1);
            // 
            // panHeader
            // 
            this.panHeader.Controls.Add(this.lblHeader);
            this.panHeader.Controls.Add(this.dotted5);
            this.panHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHeader.Location = new System.Drawing.Point(0, 0);
            this.panHeader.Name = "panHeader";
            this.panHeader.Size = new System.Drawing.Size(240, 28);
            // 
            // lblHeader
            // 
            this.lblHeader.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblHeader.Location = new System.Drawing.Point(11, 5);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(226, 18);
            this.lblHeader.Text = "BALANCE DUE  £9984.00";
            this.lblHeader.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // dotted5
            // 
            this.dotted5.Location = new System.Drawing.Point(0, 25);
            this.dotted5.Name = "dotted5";
            this.dotted5.Size = new System.Drawing.Size(238, 1);
            this.dotted5.TabIndex = 1;
            // 
            // panMethod
            // 
            this.panMethod.Controls.Add(this.label1);
            this.panMethod.Controls.Add(this.label6);
            this.panMethod.Controls.Add(this.dotted8);
            this.panMethod.Dock = System.Windows.Forms.DockStyle.Top;
            this.panMethod.Location = new System.Drawing.Point(0, 99);
            this.panMethod.Name = "panMethod";
            this.panMethod.Size = new System.Drawing.Size(240, 27);
            this.panMethod.Visible = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.WindowText;
            this.label1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(3, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 18);
            this.label1.Text = "K";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(21, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(176, 21);
            this.label6.Text = "HQ";
            // 
            // dotted8
            // 
            this.dotted8.Location = new System.Drawing.Point(0, 23);
            this.dotted8.Name = "dotted8";
            this.dotted8.Size = new System.Drawing.Size(239, 1);
            this.dotted8.TabIndex = 2;
            // 
            // panHQ
            // 
            this.panHQ.Controls.Add(this.label9);
            this.panHQ.Controls.Add(this.label10);
            this.panHQ.Controls.Add(this.dotted1);
            this.panHQ.Dock = System.Windows.Forms.DockStyle.Top;
            this.panHQ.Location = new System.Drawing.Point(0, 126);
            this.panHQ.Name = "panHQ";
            this.panHQ.Size = new System.Drawing.Size(240, 27);
            this.panHQ.Visible = false;
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.SystemColors.WindowText;
            this.label9.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(3, 4);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 18);
            this.label9.Text = "T";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.label10.Location = new System.Drawing.Point(21, 4);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(176, 21);
            this.label10.Text = "Cash";
            // 
            // dotted1
            // 
            this.dotted1.Location = new System.Drawing.Point(0, 23);
            this.dotted1.Name = "dotted1";
            this.dotted1.Size = new System.Drawing.Size(239, 1);
            this.dotted1.TabIndex = 2;
            // 
            // panGoToOffice
            // 
            this.panGoToOffice.Controls.Add(this.lblGoToOffice);
            this.panGoToOffice.Controls.Add(this.dotted12);
            this.panGoToOffice.Dock = System.Windows.Forms.DockStyle.Top;
            this.panGoToOffice.Location = new System.Drawing.Point(0, 266);
            this.panGoToOffice.Name = "panGoToOffice";
            this.panGoToOffice.Size = new System.Drawing.Size(240, 38);
            this.panGoToOffice.Visible = false;
            // 
            // lblGoToOffice
            // 
            this.lblGoToOffice.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblGoToOffice.Location = new System.Drawing.Point(6, 2);
            this.lblGoToOffice.Name = "lblGoToOffice";
            this.lblGoToOffice.Size = new System.Drawing.Size(221, 35);
            this.lblGoToOffice.Text = "Cash Rental: Send customer inside to settle bill";
            // 
            // dotted12
            // 
            this.dotted12.Location = new System.Drawing.Point(0, 37);
            this.dotted12.Name = "dotted12";
            this.dotted12.Size = new System.Drawing.Size(239, 1);
            this.dotted12.TabIndex = 1;
            // 
            // panUnsuccessful
            // 
            this.panUnsuccessful.BackColor = System.Drawing.Color.White;
            this.panUnsuccessful.Controls.Add(this.pictureBox1);
            this.panUnsuccessful.Controls.Add(this.checkinUnsuccessfulLabel);
            this.panUnsuccessful.Controls.Add(this.dotted13);
            this.panUnsuccessful.Dock = System.Windows.Forms.DockStyle.Top;
            this.panUnsuccessful.Location = new System.Drawing.Point(0, 304);
            this.panUnsuccessful.Name = "panUnsuccessful";
            this.panUnsuccessful.Size = new System.Drawing.Size(240, 114);
            this.panUnsuccessful.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(0, 72);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.ResourceName = "iconCustomerOffice.gif";
            this.pictureBox1.Size = new System.Drawing.Size(91, 30);
            // 
            // checkinUnsuccessfulLabel
            // 
            this.checkinUnsuccessfulLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.checkinUnsuccessfulLabel.Location = new System.Drawing.Point(2, 4);
            this.checkinUnsuccessfulLabel.Name = "checkinUnsuccessfulLabel";
            this.checkinUnsuccessfulLabel.Size = new System.Drawing.Size(226, 68);
            this.checkinUnsuccessfulLabel.Text = "Advise office: Unsuccessful check-in";
            // 
            // dotted13
            // 
            this.dotted13.Location = new System.Drawing.Point(1, 105);
            this.dotted13.Name = "dotted13";
            this.dotted13.Size = new System.Drawing.Size(238, 1);
            this.dotted13.TabIndex = 2;
            // 
            // panelAnotherReciept
            // 
            this.panelAnotherReciept.Controls.Add(this.txtAnother);
            this.panelAnotherReciept.Controls.Add(this.lblOptionB);
            this.panelAnotherReciept.Controls.Add(this.lUlineAnother);
            this.panelAnotherReciept.Controls.Add(this.lblAnotherText);
            this.panelAnotherReciept.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAnotherReciept.Location = new System.Drawing.Point(0, 72);
            this.panelAnotherReciept.Name = "panelAnotherReciept";
            this.panelAnotherReciept.Size = new System.Drawing.Size(240, 27);
            // 
            // CheckInConfirm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.panUnsuccessful);
            this.Controls.Add(this.panGoToOffice);
            this.Controls.Add(this.panTurnback);
            this.Controls.Add(this.panSuccess);
            this.Controls.Add(this.panHQ);
            this.Controls.Add(this.panMethod);
            this.Controls.Add(this.panelAnotherReciept);
            this.Controls.Add(this.panSign);
            this.Controls.Add(this.panHeader);
            this.Name = "CheckInConfirm";
            this.Size = new System.Drawing.Size(240, 297);
            this.panSign.ResumeLayout(false);
            this.panSuccess.ResumeLayout(false);
            this.panTurnback.ResumeLayout(false);
            this.panHeader.ResumeLayout(false);
            this.panMethod.ResumeLayout(false);
            this.panHQ.ResumeLayout(false);
            this.panGoToOffice.ResumeLayout(false);
            this.panUnsuccessful.ResumeLayout(false);
            this.panelAnotherReciept.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panSign;
        private System.Windows.Forms.Label lblOptionA;
        private System.Windows.Forms.Label lblSignText;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted4;
        private WM5Pearl.PearlUserControls.Display.ScalingPictureBox picTick;
        private System.Windows.Forms.Panel panSuccess;
        private System.Windows.Forms.Label label2;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted3;
        private System.Windows.Forms.Panel panTurnback;
        private System.Windows.Forms.Label title;
        private System.Windows.Forms.Label turnbackDistance;
        private System.Windows.Forms.Label distanceLabel;
        private System.Windows.Forms.Label turnbackDate;
        private System.Windows.Forms.Label dateLabel;
        private System.Windows.Forms.Label turnbackStatus;
        private System.Windows.Forms.Label statusLabel;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted6;
        private System.Windows.Forms.Panel panHeader;
        private System.Windows.Forms.Label lblHeader;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted5;
        private System.Windows.Forms.Label lblOptionB;
        private System.Windows.Forms.Label lblAnotherText;
        private System.Windows.Forms.Panel panMethod;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted8;
        private System.Windows.Forms.Panel panHQ;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted1;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox lUlineAnother;
        private System.Windows.Forms.Panel panGoToOffice;
        private System.Windows.Forms.Label lblGoToOffice;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted12;
        private System.Windows.Forms.Panel panUnsuccessful;
        private System.Windows.Forms.Label checkinUnsuccessfulLabel;
        private WM5Pearl.PearlUserControls.Display.DottedLineBox dotted13;
        private WM5Pearl.PearlUserControls.Display.ScalingPictureBox pictureBox1;
        private YesNoTextBox txtAnother;
        private YesNoTextBox txtSigned;
        private System.Windows.Forms.Panel panelAnotherReciept;

        #pragma warning restore 1591
    }
}
