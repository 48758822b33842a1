namespace Ixromex.nvTsUi
{
    partial class vTsUi
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        [System.Diagnostics.DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.lblCurrentLabel = new System.Windows.Forms.Label();
            this.lblPreviousLabel = new System.Windows.Forms.Label();
            this.lblCoreEstimate = new System.Windows.Forms.Label();
            this.lblPrevious = new System.Windows.Forms.Label();
            this.StatusStrip1 = new System.Windows.Forms.StatusStrip();
            this.ToolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblPerson = new System.Windows.Forms.Label();
            this.lblPass = new System.Windows.Forms.Label();
            this.lblFail = new System.Windows.Forms.Label();
            this.grpScreeningParameters = new System.Windows.Forms.GroupBox();
            this.chkVidTextBackground = new System.Windows.Forms.CheckBox();
            this.lblFeverThreshold = new System.Windows.Forms.Label();
            this.lblSkinOffset = new System.Windows.Forms.Label();
            this.lblDegreeSkinOffset = new System.Windows.Forms.Label();
            this.nudSkinOffset = new System.Windows.Forms.NumericUpDown();
            this.lblDegreeFeverThreshold = new System.Windows.Forms.Label();
            this.nudFeverThreshold = new System.Windows.Forms.NumericUpDown();
            this.StatusStrip1.SuspendLayout();
            this.grpScreeningParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSkinOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFeverThreshold)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCurrentLabel
            // 
            this.lblCurrentLabel.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentLabel.Location = new System.Drawing.Point(0, 290);
            this.lblCurrentLabel.Name = "lblCurrentLabel";
            this.lblCurrentLabel.Size = new System.Drawing.Size(300, 40);
            this.lblCurrentLabel.TabIndex = 3;
            this.lblCurrentLabel.Text = "Current";
            this.lblCurrentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPreviousLabel
            // 
            this.lblPreviousLabel.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPreviousLabel.Location = new System.Drawing.Point(0, 411);
            this.lblPreviousLabel.Name = "lblPreviousLabel";
            this.lblPreviousLabel.Size = new System.Drawing.Size(300, 40);
            this.lblPreviousLabel.TabIndex = 4;
            this.lblPreviousLabel.Text = "Previous";
            this.lblPreviousLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCoreEstimate
            // 
            this.lblCoreEstimate.BackColor = System.Drawing.Color.Black;
            this.lblCoreEstimate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCoreEstimate.Font = new System.Drawing.Font("Arial", 48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCoreEstimate.ForeColor = System.Drawing.Color.Lime;
            this.lblCoreEstimate.Location = new System.Drawing.Point(0, 330);
            this.lblCoreEstimate.Name = "lblCoreEstimate";
            this.lblCoreEstimate.Size = new System.Drawing.Size(300, 80);
            this.lblCoreEstimate.TabIndex = 5;
            this.lblCoreEstimate.Text = "37.5 °C";
            this.lblCoreEstimate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPrevious
            // 
            this.lblPrevious.BackColor = System.Drawing.Color.Black;
            this.lblPrevious.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPrevious.Font = new System.Drawing.Font("Arial", 48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrevious.ForeColor = System.Drawing.Color.Lime;
            this.lblPrevious.Location = new System.Drawing.Point(0, 451);
            this.lblPrevious.Name = "lblPrevious";
            this.lblPrevious.Size = new System.Drawing.Size(300, 80);
            this.lblPrevious.TabIndex = 6;
            this.lblPrevious.Text = "104.5 °F";
            this.lblPrevious.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // StatusStrip1
            // 
            this.StatusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripStatusLabel1,
            this.lblStatus});
            this.StatusStrip1.Location = new System.Drawing.Point(0, 699);
            this.StatusStrip1.Name = "StatusStrip1";
            this.StatusStrip1.Size = new System.Drawing.Size(326, 22);
            this.StatusStrip1.SizingGrip = false;
            this.StatusStrip1.TabIndex = 11;
            this.StatusStrip1.Text = "StatusStrip1";
            // 
            // ToolStripStatusLabel1
            // 
            this.ToolStripStatusLabel1.Name = "ToolStripStatusLabel1";
            this.ToolStripStatusLabel1.Size = new System.Drawing.Size(42, 17);
            this.ToolStripStatusLabel1.Text = "Status:";
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(23, 17);
            this.lblStatus.Text = "OK";
            // 
            // lblPerson
            // 
            this.lblPerson.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(0)))));
            this.lblPerson.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPerson.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPerson.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(110)))), ((int)(((byte)(0)))));
            this.lblPerson.Location = new System.Drawing.Point(0, 9);
            this.lblPerson.Name = "lblPerson";
            this.lblPerson.Size = new System.Drawing.Size(300, 60);
            this.lblPerson.TabIndex = 18;
            this.lblPerson.Text = "Person";
            this.lblPerson.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPass
            // 
            this.lblPass.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(0)))));
            this.lblPass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPass.Font = new System.Drawing.Font("Microsoft Sans Serif", 42F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(90)))), ((int)(((byte)(0)))));
            this.lblPass.Location = new System.Drawing.Point(0, 80);
            this.lblPass.Name = "lblPass";
            this.lblPass.Size = new System.Drawing.Size(300, 100);
            this.lblPass.TabIndex = 19;
            this.lblPass.Text = "PASS";
            this.lblPass.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFail
            // 
            this.lblFail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblFail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFail.Font = new System.Drawing.Font("Microsoft Sans Serif", 42F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblFail.Location = new System.Drawing.Point(0, 190);
            this.lblFail.Name = "lblFail";
            this.lblFail.Size = new System.Drawing.Size(300, 100);
            this.lblFail.TabIndex = 20;
            this.lblFail.Text = "FAIL";
            this.lblFail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpScreeningParameters
            // 
            this.grpScreeningParameters.Controls.Add(this.chkVidTextBackground);
            this.grpScreeningParameters.Controls.Add(this.lblFeverThreshold);
            this.grpScreeningParameters.Controls.Add(this.lblSkinOffset);
            this.grpScreeningParameters.Controls.Add(this.lblDegreeSkinOffset);
            this.grpScreeningParameters.Controls.Add(this.nudSkinOffset);
            this.grpScreeningParameters.Controls.Add(this.lblDegreeFeverThreshold);
            this.grpScreeningParameters.Controls.Add(this.nudFeverThreshold);
            this.grpScreeningParameters.Location = new System.Drawing.Point(0, 548);
            this.grpScreeningParameters.Name = "grpScreeningParameters";
            this.grpScreeningParameters.Size = new System.Drawing.Size(300, 100);
            this.grpScreeningParameters.TabIndex = 21;
            this.grpScreeningParameters.TabStop = false;
            this.grpScreeningParameters.Text = "Fever Screening Parameters";
            // 
            // chkVidTextBackground
            // 
            this.chkVidTextBackground.AutoCheck = false;
            this.chkVidTextBackground.AutoSize = true;
            this.chkVidTextBackground.Location = new System.Drawing.Point(14, 73);
            this.chkVidTextBackground.Name = "chkVidTextBackground";
            this.chkVidTextBackground.Size = new System.Drawing.Size(138, 17);
            this.chkVidTextBackground.TabIndex = 24;
            this.chkVidTextBackground.Text = "Black Text Background";
            this.chkVidTextBackground.UseVisualStyleBackColor = true;
            this.chkVidTextBackground.Click += new System.EventHandler(this.chkVidTextBackground_Click);
            // 
            // lblFeverThreshold
            // 
            this.lblFeverThreshold.AutoSize = true;
            this.lblFeverThreshold.Location = new System.Drawing.Point(132, 21);
            this.lblFeverThreshold.Name = "lblFeverThreshold";
            this.lblFeverThreshold.Size = new System.Drawing.Size(84, 13);
            this.lblFeverThreshold.TabIndex = 4;
            this.lblFeverThreshold.Text = "Fever Threshold";
            // 
            // lblSkinOffset
            // 
            this.lblSkinOffset.AutoSize = true;
            this.lblSkinOffset.Location = new System.Drawing.Point(11, 21);
            this.lblSkinOffset.Name = "lblSkinOffset";
            this.lblSkinOffset.Size = new System.Drawing.Size(59, 13);
            this.lblSkinOffset.TabIndex = 0;
            this.lblSkinOffset.Text = "Skin Offset";
            // 
            // lblDegreeSkinOffset
            // 
            this.lblDegreeSkinOffset.Location = new System.Drawing.Point(66, 39);
            this.lblDegreeSkinOffset.Name = "lblDegreeSkinOffset";
            this.lblDegreeSkinOffset.Size = new System.Drawing.Size(20, 13);
            this.lblDegreeSkinOffset.TabIndex = 2;
            this.lblDegreeSkinOffset.Text = "°C";
            this.lblDegreeSkinOffset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudSkinOffset
            // 
            this.nudSkinOffset.DecimalPlaces = 1;
            this.nudSkinOffset.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudSkinOffset.Location = new System.Drawing.Point(14, 37);
            this.nudSkinOffset.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudSkinOffset.Name = "nudSkinOffset";
            this.nudSkinOffset.Size = new System.Drawing.Size(50, 20);
            this.nudSkinOffset.TabIndex = 1;
            this.nudSkinOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudSkinOffset.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudSkinOffset.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudSkinOffset.ValueChanged += new System.EventHandler(this.nudSkinOffset_ValueChanged);
            // 
            // lblDegreeFeverThreshold
            // 
            this.lblDegreeFeverThreshold.Location = new System.Drawing.Point(187, 39);
            this.lblDegreeFeverThreshold.Name = "lblDegreeFeverThreshold";
            this.lblDegreeFeverThreshold.Size = new System.Drawing.Size(20, 13);
            this.lblDegreeFeverThreshold.TabIndex = 6;
            this.lblDegreeFeverThreshold.Text = "°C";
            this.lblDegreeFeverThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudFeverThreshold
            // 
            this.nudFeverThreshold.DecimalPlaces = 1;
            this.nudFeverThreshold.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudFeverThreshold.Location = new System.Drawing.Point(135, 37);
            this.nudFeverThreshold.Name = "nudFeverThreshold";
            this.nudFeverThreshold.Size = new System.Drawing.Size(50, 20);
            this.nudFeverThreshold.TabIndex = 5;
            this.nudFeverThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudFeverThreshold.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudFeverThreshold.Value = new decimal(new int[] {
            38,
            0,
            0,
            0});
            this.nudFeverThreshold.ValueChanged += new System.EventHandler(this.nudFeverThreshold_ValueChanged);
            // 
            // vTsUi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(326, 721);
            this.ControlBox = false;
            this.Controls.Add(this.grpScreeningParameters);
            this.Controls.Add(this.lblFail);
            this.Controls.Add(this.lblPass);
            this.Controls.Add(this.lblPerson);
            this.Controls.Add(this.StatusStrip1);
            this.Controls.Add(this.lblPrevious);
            this.Controls.Add(this.lblCoreEstimate);
            this.Controls.Add(this.lblPreviousLabel);
            this.Controls.Add(this.lblCurrentLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "vTsUi";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Fever Screening Results";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vTsUi_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vTsUi_FormClosed);
            this.Load += new System.EventHandler(this.vTsUi_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vTsUi_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vTsUi_KeyPress);
            this.StatusStrip1.ResumeLayout(false);
            this.StatusStrip1.PerformLayout();
            this.grpScreeningParameters.ResumeLayout(false);
            this.grpScreeningParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSkinOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFeverThreshold)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblCurrentLabel;
        private System.Windows.Forms.Label lblPreviousLabel;
        private System.Windows.Forms.Label lblCoreEstimate;
        private System.Windows.Forms.Label lblPrevious;
        private System.Windows.Forms.StatusStrip StatusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblPerson;
        private System.Windows.Forms.Label lblPass;
        private System.Windows.Forms.Label lblFail;
        private System.Windows.Forms.GroupBox grpScreeningParameters;
        private System.Windows.Forms.Label lblFeverThreshold;
        private System.Windows.Forms.Label lblSkinOffset;
        private System.Windows.Forms.Label lblDegreeSkinOffset;
        private System.Windows.Forms.NumericUpDown nudSkinOffset;
        private System.Windows.Forms.Label lblDegreeFeverThreshold;
        private System.Windows.Forms.NumericUpDown nudFeverThreshold;
        private System.Windows.Forms.CheckBox chkVidTextBackground;
    }
}
