using System.Drawing;
using System.Windows.Forms;

using WM5Pearl.PearlUserControls.Display;

namespace WM5Pearl.PearlUserControls.FuelReconcilliation
{
	public partial class VehicleDetailFuel
	{
		private System.ComponentModel.IContainer components = null;

		private Label lblDistance;
		private Label lblDistanceText;
		private DottedLineBox dotted1;
		private Label lblModelText;
		private Label lblReg;
		private DottedLineBox dotted2;
		private Label lblDocNumLetter;
		private Label lblDOCNumText;
		private Panel panModel;
		private Label lblModel;
		private Label lblDocNum;
		private DottedLineBox dotted3;
		private Label lblMessage;
		private Panel panDocument;
		private Panel panDistance;
		private Label lblMVA;
		private DottedLineBox dotted4;
		private Panel panReg;
		private Label lblRegText;
		private Label lblMVAText;
		private Panel panMVA;
		private DottedLineBox dotted5;
		private Panel panNoRefuel;
		private Label lblLetterNoRefueling;
		private Label lblNoRefuelingText;
		private DottedLineBox dotted6;
		private Panel panCapture;
		private Label lblLetterCaptureFuel;
		private Label lblCaptureText;
		private DottedLineBox dotted7;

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

		private void InitializeComponent()
		{
			this.lblDistance = new Label();
			this.lblDistanceText = new Label();
			this.dotted1 = new DottedLineBox();
			this.lblModelText = new Label();
			this.lblReg = new Label();
			this.dotted2 = new DottedLineBox();
			this.lblDocNumLetter = new Label();
			this.lblDOCNumText = new Label();
			this.panModel = new Panel();
			this.lblModel = new Label();
			this.lblDocNum = new Label();
			this.dotted3 = new DottedLineBox();
			this.lblMessage = new Label();
			this.panDocument = new Panel();
			this.panDistance = new Panel();
			this.lblMVA = new Label();
			this.dotted4 = new DottedLineBox();
			this.panReg = new Panel();
			this.lblRegText = new Label();
			this.lblMVAText = new Label();
			this.panMVA = new Panel();
			this.dotted5 = new DottedLineBox();
			this.panNoRefuel = new Panel();
			this.lblLetterNoRefueling = new Label();
			this.lblNoRefuelingText = new Label();
			this.dotted6 = new DottedLineBox();
			this.panCapture = new Panel();
			this.lblLetterCaptureFuel = new Label();
			this.lblCaptureText = new Label();
			this.dotted7 = new DottedLineBox();
			this.panModel.SuspendLayout();
			this.panDocument.SuspendLayout();
			this.panDistance.SuspendLayout();
			this.panReg.SuspendLayout();
			this.panMVA.SuspendLayout();
			this.panNoRefuel.SuspendLayout();
			this.panCapture.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblDistance
			// 
			this.lblDistance.Font = new Font("Tahoma", 10F, FontStyle.Bold);
			this.lblDistance.Location = new Point(164, 9);
			this.lblDistance.Name = "lblDistance";
			this.lblDistance.Size = new Size(73, 18);
			this.lblDistance.Text = "1000";
			this.lblDistance.TextAlign = ContentAlignment.TopRight;
			// 
			// lblDistanceText
			// 
			this.lblDistanceText.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.lblDistanceText.Location = new Point(0, 1);
			this.lblDistanceText.Name = "lblDistanceText";
			this.lblDistanceText.Size = new Size(59, 31);
			this.lblDistanceText.Text = "C/I Distance";
			// 
			// dotted1
			// 
			this.dotted1.Location = new Point(0, 34);
			this.dotted1.Name = "dotted1";
			this.dotted1.Size = new Size(239, 1);
			this.dotted1.TabIndex = 2;
			// 
			// lblModelText
			// 
			this.lblModelText.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.lblModelText.Location = new Point(0, 1);
			this.lblModelText.Name = "lblModelText";
			this.lblModelText.Size = new Size(47, 18);
			this.lblModelText.Text = "Model";
			// 
			// lblReg
			// 
			this.lblReg.Font = new Font("Tahoma", 10F, FontStyle.Bold);
			this.lblReg.Location = new Point(119, 1);
			this.lblReg.Name = "lblReg";
			this.lblReg.Size = new Size(118, 18);
			this.lblReg.Text = "XX-GBPP03DAN";
			this.lblReg.TextAlign = ContentAlignment.TopRight;
			// 
			// dotted2
			// 
			this.dotted2.Font = new Font("Arial", 7F, FontStyle.Regular);
			this.dotted2.Location = new Point(0, 37);
			this.dotted2.Name = "dotted2";
			this.dotted2.Size = new Size(239, 1);
			this.dotted2.TabIndex = 2;
			// 
			// lblDocNumLetter
			// 
			this.lblDocNumLetter.BackColor = SystemColors.WindowText;
			this.lblDocNumLetter.Font = new Font("Tahoma", 11F, FontStyle.Bold);
			this.lblDocNumLetter.ForeColor = Color.White;
			this.lblDocNumLetter.Location = new Point(3, 2);
			this.lblDocNumLetter.Name = "lblDocNumLetter";
			this.lblDocNumLetter.Size = new Size(17, 17);
			this.lblDocNumLetter.Text = "A";
			this.lblDocNumLetter.TextAlign = ContentAlignment.TopCenter;
			// 
			// lblDOCNumText
			// 
			this.lblDOCNumText.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.lblDOCNumText.Location = new Point(24, 2);
			this.lblDOCNumText.Name = "lblDOCNumText";
			this.lblDOCNumText.Size = new Size(77, 18);
			this.lblDOCNumText.Text = "Document No.";
			// 
			// panModel
			// 
			this.panModel.Controls.Add(this.lblModel);
			this.panModel.Controls.Add(this.lblModelText);
			this.panModel.Controls.Add(this.dotted2);
			this.panModel.Dock = DockStyle.Top;
			this.panModel.Location = new Point(0, 48);
			this.panModel.Name = "panModel";
			this.panModel.Size = new Size(240, 38);
			// 
			// lblModel
			// 
			this.lblModel.Font = new Font("Tahoma", 10F, FontStyle.Bold);
			this.lblModel.Location = new Point(55, 1);
			this.lblModel.Name = "lblModel";
			this.lblModel.Size = new Size(182, 33);
			this.lblModel.Text = "RENAULT MEGANE RS 225";
			this.lblModel.TextAlign = ContentAlignment.TopRight;
			// 
			// lblDocNum
			// 
			this.lblDocNum.Font = new Font("Tahoma", 10F, FontStyle.Bold);
			this.lblDocNum.Location = new Point(119, 1);
			this.lblDocNum.Name = "lblDocNum";
			this.lblDocNum.Size = new Size(118, 18);
			this.lblDocNum.Text = "03053899";
			this.lblDocNum.TextAlign = ContentAlignment.TopRight;
			// 
			// dotted3
			// 
			this.dotted3.Location = new Point(0, 21);
			this.dotted3.Name = "dotted3";
			this.dotted3.Size = new Size(239, 1);
			this.dotted3.TabIndex = 3;
			// 
			// lblMessage
			// 
			this.lblMessage.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.lblMessage.Location = new Point(7, 254);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new Size(225, 33);
			this.lblMessage.TextAlign = ContentAlignment.TopCenter;
			// 
			// panDocument
			// 
			this.panDocument.Controls.Add(this.lblDocNumLetter);
			this.panDocument.Controls.Add(this.lblDocNum);
			this.panDocument.Controls.Add(this.lblDOCNumText);
			this.panDocument.Controls.Add(this.dotted3);
			this.panDocument.Dock = DockStyle.Top;
			this.panDocument.Location = new Point(0, 121);
			this.panDocument.Name = "panDocument";
			this.panDocument.Size = new Size(240, 24);
			// 
			// panDistance
			// 
			this.panDistance.Controls.Add(this.lblDistance);
			this.panDistance.Controls.Add(this.lblDistanceText);
			this.panDistance.Controls.Add(this.dotted1);
			this.panDistance.Dock = DockStyle.Top;
			this.panDistance.Location = new Point(0, 86);
			this.panDistance.Name = "panDistance";
			this.panDistance.Size = new Size(240, 35);
			// 
			// lblMVA
			// 
			this.lblMVA.Font = new Font("Tahoma", 10F, FontStyle.Bold);
			this.lblMVA.Location = new Point(119, 1);
			this.lblMVA.Name = "lblMVA";
			this.lblMVA.Size = new Size(118, 18);
			this.lblMVA.Text = "2745901";
			this.lblMVA.TextAlign = ContentAlignment.TopRight;
			// 
			// dotted4
			// 
			this.dotted4.Location = new Point(0, 21);
			this.dotted4.Name = "dotted4";
			this.dotted4.Size = new Size(239, 1);
			this.dotted4.TabIndex = 2;
			// 
			// panReg
			// 
			this.panReg.Controls.Add(this.lblReg);
			this.panReg.Controls.Add(this.lblRegText);
			this.panReg.Controls.Add(this.dotted4);
			this.panReg.Dock = DockStyle.Top;
			this.panReg.Location = new Point(0, 24);
			this.panReg.Name = "panReg";
			this.panReg.Size = new Size(240, 24);
			// 
			// lblRegText
			// 
			this.lblRegText.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.lblRegText.Location = new Point(0, 1);
			this.lblRegText.Name = "lblRegText";
			this.lblRegText.Size = new Size(74, 18);
			this.lblRegText.Text = "Reg.";
			// 
			// lblMVAText
			// 
			this.lblMVAText.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.lblMVAText.Location = new Point(0, 1);
			this.lblMVAText.Name = "lblMVAText";
			this.lblMVAText.Size = new Size(73, 18);
			this.lblMVAText.Text = "MVA";
			// 
			// panMVA
			// 
			this.panMVA.Controls.Add(this.lblMVA);
			this.panMVA.Controls.Add(this.lblMVAText);
			this.panMVA.Controls.Add(this.dotted5);
			this.panMVA.Dock = DockStyle.Top;
			this.panMVA.Location = new Point(0, 0);
			this.panMVA.Name = "panMVA";
			this.panMVA.Size = new Size(240, 24);
			// 
			// dotted5
			// 
			this.dotted5.Location = new Point(0, 21);
			this.dotted5.Name = "dotted5";
			this.dotted5.Size = new Size(239, 1);
			this.dotted5.TabIndex = 2;
			// 
			// panNoRefuel
			// 
			this.panNoRefuel.Controls.Add(this.lblLetterNoRefueling);
			this.panNoRefuel.Controls.Add(this.lblNoRefuelingText);
			this.panNoRefuel.Controls.Add(this.dotted6);
			this.panNoRefuel.Dock = DockStyle.Top;
			this.panNoRefuel.Location = new Point(0, 145);
			this.panNoRefuel.Name = "panNoRefuel";
			this.panNoRefuel.Size = new Size(240, 24);
			// 
			// lblLetterNoRefueling
			// 
			this.lblLetterNoRefueling.BackColor = SystemColors.WindowText;
			this.lblLetterNoRefueling.Font = new Font("Tahoma", 11F, FontStyle.Bold);
			this.lblLetterNoRefueling.ForeColor = Color.White;
			this.lblLetterNoRefueling.Location = new Point(3, 2);
			this.lblLetterNoRefueling.Name = "lblLetterNoRefueling";
			this.lblLetterNoRefueling.Size = new Size(17, 17);
			this.lblLetterNoRefueling.Text = "B";
			this.lblLetterNoRefueling.TextAlign = ContentAlignment.TopCenter;
			// 
			// lblNoRefuelingText
			// 
			this.lblNoRefuelingText.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.lblNoRefuelingText.Location = new Point(24, 2);
			this.lblNoRefuelingText.Name = "lblNoRefuelingText";
			this.lblNoRefuelingText.Size = new Size(164, 18);
			this.lblNoRefuelingText.Text = "No Refuelling Required";
			// 
			// dotted6
			// 
			this.dotted6.Location = new Point(0, 21);
			this.dotted6.Name = "dotted6";
			this.dotted6.Size = new Size(239, 1);
			this.dotted6.TabIndex = 2;
			// 
			// panCapture
			// 
			this.panCapture.Controls.Add(this.lblLetterCaptureFuel);
			this.panCapture.Controls.Add(this.lblCaptureText);
			this.panCapture.Controls.Add(this.dotted7);
			this.panCapture.Dock = DockStyle.Top;
			this.panCapture.Location = new Point(0, 169);
			this.panCapture.Name = "panCapture";
			this.panCapture.Size = new Size(240, 24);
			// 
			// lblLetterCaptureFuel
			// 
			this.lblLetterCaptureFuel.BackColor = SystemColors.WindowText;
			this.lblLetterCaptureFuel.Font = new Font("Tahoma", 11F, FontStyle.Bold);
			this.lblLetterCaptureFuel.ForeColor = Color.White;
			this.lblLetterCaptureFuel.Location = new Point(3, 2);
			this.lblLetterCaptureFuel.Name = "lblLetterCaptureFuel";
			this.lblLetterCaptureFuel.Size = new Size(17, 17);
			this.lblLetterCaptureFuel.Text = "C";
			this.lblLetterCaptureFuel.TextAlign = ContentAlignment.TopCenter;
			// 
			// lblCaptureText
			// 
			this.lblCaptureText.Font = new Font("Tahoma", 10F, FontStyle.Regular);
			this.lblCaptureText.Location = new Point(24, 2);
			this.lblCaptureText.Name = "lblCaptureText";
			this.lblCaptureText.Size = new Size(172, 18);
			this.lblCaptureText.Text = "Capture Refuelling Info";
			// 
			// dotted7
			// 
			this.dotted7.Font = new Font("Arial", 7F, FontStyle.Regular);
			this.dotted7.Location = new Point(0, 21);
			this.dotted7.Name = "dotted7";
			this.dotted7.Size = new Size(239, 1);
			this.dotted7.TabIndex = 2;
			// 
			// VehicleDetailFuel
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.panCapture);
			this.Controls.Add(this.panNoRefuel);
			this.Controls.Add(this.panDocument);
			this.Controls.Add(this.panDistance);
			this.Controls.Add(this.panModel);
			this.Controls.Add(this.panReg);
			this.Controls.Add(this.panMVA);
			this.Name = "VehicleDetailFuel";
			this.Size = new Size(240, 297);
			this.panModel.ResumeLayout(false);
			this.panDocument.ResumeLayout(false);
			this.panDistance.ResumeLayout(false);
			this.panReg.ResumeLayout(false);
			this.panMVA.ResumeLayout(false);
			this.panNoRefuel.ResumeLayout(false);
			this.panCapture.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
