namespace PCMerlinMessageListener
{
    partial class MessageDisplay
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.messageParts = new System.Windows.Forms.SplitContainer();
            this.messageSplit = new System.Windows.Forms.SplitContainer();
            this.sbRequest = new Alsing.Windows.Forms.SyntaxBoxControl();
            this.syntaxDocument3 = new Alsing.SourceCode.SyntaxDocument(this.components);
            this.sbResponse = new Alsing.Windows.Forms.SyntaxBoxControl();
            this.syntaxDocument4 = new Alsing.SourceCode.SyntaxDocument(this.components);
            this.lstMessageHistory = new System.Windows.Forms.ListBox();
            this.messageParts.Panel1.SuspendLayout();
            this.messageParts.Panel2.SuspendLayout();
            this.messageParts.SuspendLayout();
            this.messageSplit.Panel1.SuspendLayout();
            this.messageSplit.Panel2.SuspendLayout();
            this.messageSplit.SuspendLayout();
            this.SuspendLayout();
            // 
            // messageParts
            // 
            this.messageParts.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.messageParts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.messageParts.Location = new System.Drawing.Point(0, 0);
            this.messageParts.Name = "messageParts";
            this.messageParts.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // messageParts.Panel1
            // 
            this.messageParts.Panel1.Controls.Add(this.messageSplit);
            // 
            // messageParts.Panel2
            // 
            this.messageParts.Panel2.Controls.Add(this.lstMessageHistory);
            this.messageParts.Size = new System.Drawing.Size(529, 418);
            this.messageParts.SplitterDistance = 320;
            this.messageParts.TabIndex = 0;
            // 
            // messageSplit
            // 
            this.messageSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.messageSplit.Location = new System.Drawing.Point(0, 0);
            this.messageSplit.Name = "messageSplit";
            this.messageSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // messageSplit.Panel1
            // 
            this.messageSplit.Panel1.Controls.Add(this.sbRequest);
            // 
            // messageSplit.Panel2
            // 
            this.messageSplit.Panel2.Controls.Add(this.sbResponse);
            this.messageSplit.Size = new System.Drawing.Size(525, 316);
            this.messageSplit.SplitterDistance = 168;
            this.messageSplit.TabIndex = 0;
            // 
            // sbRequest
            // 
            this.sbRequest.ActiveView = Alsing.Windows.Forms.ActiveView.BottomRight;
            this.sbRequest.AutoListPosition = null;
            this.sbRequest.AutoListSelectedText = "a123";
            this.sbRequest.AutoListVisible = false;
            this.sbRequest.BackColor = System.Drawing.Color.White;
            this.sbRequest.BorderStyle = Alsing.Windows.Forms.BorderStyle.None;
            this.sbRequest.CopyAsRTF = false;
            this.sbRequest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbRequest.Document = this.syntaxDocument3;
            this.sbRequest.FontName = "Courier new";
            this.sbRequest.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.sbRequest.InfoTipCount = 1;
            this.sbRequest.InfoTipPosition = null;
            this.sbRequest.InfoTipSelectedIndex = 1;
            this.sbRequest.InfoTipVisible = false;
            this.sbRequest.Location = new System.Drawing.Point(0, 0);
            this.sbRequest.LockCursorUpdate = false;
            this.sbRequest.Name = "sbRequest";
            this.sbRequest.ReadOnly = true;
            this.sbRequest.ShowScopeIndicator = false;
            this.sbRequest.Size = new System.Drawing.Size(525, 168);
            this.sbRequest.SmoothScroll = false;
            this.sbRequest.SplitviewH = -4;
            this.sbRequest.SplitviewV = -4;
            this.sbRequest.TabGuideColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(243)))), ((int)(((byte)(234)))));
            this.sbRequest.TabIndex = 0;
            this.sbRequest.Text = "syntaxBoxControl1";
            this.sbRequest.WhitespaceColor = System.Drawing.SystemColors.ControlDark;
            // 
            // syntaxDocument3
            // 
            this.syntaxDocument3.Lines = new string[] {
        ""};
            this.syntaxDocument3.MaxUndoBufferSize = 1000;
            this.syntaxDocument3.Modified = false;
            this.syntaxDocument3.UndoStep = 0;
            // 
            // sbResponse
            // 
            this.sbResponse.ActiveView = Alsing.Windows.Forms.ActiveView.BottomRight;
            this.sbResponse.AutoListPosition = null;
            this.sbResponse.AutoListSelectedText = "a123";
            this.sbResponse.AutoListVisible = false;
            this.sbResponse.BackColor = System.Drawing.Color.White;
            this.sbResponse.BorderStyle = Alsing.Windows.Forms.BorderStyle.None;
            this.sbResponse.CopyAsRTF = false;
            this.sbResponse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sbResponse.Document = this.syntaxDocument4;
            this.sbResponse.FontName = "Courier new";
            this.sbResponse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.sbResponse.InfoTipCount = 1;
            this.sbResponse.InfoTipPosition = null;
            this.sbResponse.InfoTipSelectedIndex = 1;
            this.sbResponse.InfoTipVisible = false;
            this.sbResponse.Location = new System.Drawing.Point(0, 0);
            this.sbResponse.LockCursorUpdate = false;
            this.sbResponse.Name = "sbResponse";
            this.sbResponse.ReadOnly = true;
            this.sbResponse.ShowScopeIndicator = false;
            this.sbResponse.Size = new System.Drawing.Size(525, 144);
            this.sbResponse.SmoothScroll = false;
            this.sbResponse.SplitviewH = -4;
            this.sbResponse.SplitviewV = -4;
            this.sbResponse.TabGuideColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(243)))), ((int)(((byte)(234)))));
            this.sbResponse.TabIndex = 0;
            this.sbResponse.Text = "syntaxBoxControl2";
            this.sbResponse.WhitespaceColor = System.Drawing.SystemColors.ControlDark;
            // 
            // syntaxDocument4
            // 
            this.syntaxDocument4.Lines = new string[] {
        ""};
            this.syntaxDocument4.MaxUndoBufferSize = 1000;
            this.syntaxDocument4.Modified = false;
            this.syntaxDocument4.UndoStep = 0;
            // 
            // lstMessageHistory
            // 
            this.lstMessageHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstMessageHistory.FormattingEnabled = true;
            this.lstMessageHistory.Location = new System.Drawing.Point(0, 0);
            this.lstMessageHistory.Name = "lstMessageHistory";
            this.lstMessageHistory.Size = new System.Drawing.Size(525, 82);
            this.lstMessageHistory.TabIndex = 0;
            this.lstMessageHistory.SelectedIndexChanged += new System.EventHandler(this.lstMessageHistory_SelectedIndexChanged);
            // 
            // MessageDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(529, 418);
            this.Controls.Add(this.messageParts);
            this.Name = "MessageDisplay";
            this.Text = "MessageDisplay";
            this.messageParts.Panel1.ResumeLayout(false);
            this.messageParts.Panel2.ResumeLayout(false);
            this.messageParts.ResumeLayout(false);
            this.messageSplit.Panel1.ResumeLayout(false);
            this.messageSplit.Panel2.ResumeLayout(false);
            this.messageSplit.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer messageParts;
        private System.Windows.Forms.SplitContainer messageSplit;
        private Alsing.Windows.Forms.SyntaxBoxControl sbRequest;
        private Alsing.SourceCode.SyntaxDocument syntaxDocument3;
        private Alsing.Windows.Forms.SyntaxBoxControl sbResponse;
        private Alsing.SourceCode.SyntaxDocument syntaxDocument4;
        private System.Windows.Forms.ListBox lstMessageHistory;
    }
}
