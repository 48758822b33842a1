namespace Ixromex.nvPlanck
{
    partial class vPlanck
    {
        private System.ComponentModel.IContainer components = null;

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
            this.nudTempC = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblRadiance = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblTemperature = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.nudRadiance = new System.Windows.Forms.NumericUpDown();
            this.nudAmbC = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.nudEmiss = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnGetTemp = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnGetRadiance = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudTempC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRadiance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAmbC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEmiss)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // nudTempC
            // 
            this.nudTempC.Cursor = System.Windows.Forms.Cursors.Default;
            this.nudTempC.DecimalPlaces = 2;
            this.nudTempC.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.nudTempC.Location = new System.Drawing.Point(14, 37);
            this.nudTempC.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudTempC.Name = "nudTempC";
            this.nudTempC.Size = new System.Drawing.Size(60, 20);
            this.nudTempC.TabIndex = 0;
            this.nudTempC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudTempC.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudTempC.ValueChanged += new System.EventHandler(this.nudTempC_ValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Temperature [C]";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Black Body Radiance:";
            // 
            // lblRadiance
            // 
            this.lblRadiance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRadiance.Location = new System.Drawing.Point(14, 78);
            this.lblRadiance.Name = "lblRadiance";
            this.lblRadiance.Size = new System.Drawing.Size(60, 15);
            this.lblRadiance.TabIndex = 2;
            this.lblRadiance.Text = "2350";
            this.lblRadiance.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(80, 78);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "[W/cm2 sr]";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(80, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "[C]";
            // 
            // lblTemperature
            // 
            this.lblTemperature.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTemperature.Location = new System.Drawing.Point(14, 78);
            this.lblTemperature.Name = "lblTemperature";
            this.lblTemperature.Size = new System.Drawing.Size(60, 15);
            this.lblTemperature.TabIndex = 2;
            this.lblTemperature.Text = "2350";
            this.lblTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 65);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(106, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "Black Body Setpoint:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 21);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(109, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Radiance [W/cm2 sr]";
            // 
            // nudRadiance
            // 
            this.nudRadiance.Cursor = System.Windows.Forms.Cursors.Default;
            this.nudRadiance.DecimalPlaces = 4;
            this.nudRadiance.Increment = new decimal(new int[] { 1, 0, 0, 262144 });
            this.nudRadiance.Location = new System.Drawing.Point(14, 37);
            this.nudRadiance.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudRadiance.Name = "nudRadiance";
            this.nudRadiance.Size = new System.Drawing.Size(80, 20);
            this.nudRadiance.TabIndex = 0;
            this.nudRadiance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudRadiance.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudRadiance.ValueChanged += new System.EventHandler(this.nudRadiance_ValueChanged);
            // 
            // nudAmbC
            // 
            this.nudAmbC.Cursor = System.Windows.Forms.Cursors.Default;
            this.nudAmbC.DecimalPlaces = 2;
            this.nudAmbC.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.nudAmbC.Location = new System.Drawing.Point(15, 30);
            this.nudAmbC.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudAmbC.Name = "nudAmbC";
            this.nudAmbC.Size = new System.Drawing.Size(60, 20);
            this.nudAmbC.TabIndex = 0;
            this.nudAmbC.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudAmbC.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudAmbC.ValueChanged += new System.EventHandler(this.nudAmbC_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Ambient [C]";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(103, 14);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(52, 13);
            this.label8.TabIndex = 13;
            this.label8.Text = "Emissivity";
            // 
            // nudEmiss
            // 
            this.nudEmiss.Cursor = System.Windows.Forms.Cursors.Default;
            this.nudEmiss.DecimalPlaces = 3;
            this.nudEmiss.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            this.nudEmiss.Location = new System.Drawing.Point(106, 30);
            this.nudEmiss.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudEmiss.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
            this.nudEmiss.Name = "nudEmiss";
            this.nudEmiss.Size = new System.Drawing.Size(60, 20);
            this.nudEmiss.TabIndex = 1;
            this.nudEmiss.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudEmiss.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
            this.nudEmiss.Value = new decimal(new int[] { 1, 0, 0, 65536 });
            this.nudEmiss.ValueChanged += new System.EventHandler(this.nudEmiss_ValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnGetTemp);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.nudTempC);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lblRadiance);
            this.groupBox1.Location = new System.Drawing.Point(12, 61);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(213, 106);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Radiance Calculator";
            // 
            // btnGetTemp
            // 
            this.btnGetTemp.Location = new System.Drawing.Point(113, 35);
            this.btnGetTemp.Name = "btnGetTemp";
            this.btnGetTemp.Size = new System.Drawing.Size(90, 21);
            this.btnGetTemp.TabIndex = 1;
            this.btnGetTemp.Text = "Get Temp";
            this.btnGetTemp.UseVisualStyleBackColor = true;
            this.btnGetTemp.Click += new System.EventHandler(this.btnGetTemp_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnGetRadiance);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.nudRadiance);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.lblTemperature);
            this.groupBox2.Location = new System.Drawing.Point(12, 178);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(213, 105);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Temperature Calculator";
            // 
            // btnGetRadiance
            // 
            this.btnGetRadiance.Location = new System.Drawing.Point(113, 35);
            this.btnGetRadiance.Name = "btnGetRadiance";
            this.btnGetRadiance.Size = new System.Drawing.Size(90, 21);
            this.btnGetRadiance.TabIndex = 1;
            this.btnGetRadiance.Text = "Get Radiance";
            this.btnGetRadiance.UseVisualStyleBackColor = true;
            this.btnGetRadiance.Click += new System.EventHandler(this.btnGetRadiance_Click);
            // 
            // vPlanck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(235, 293);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.nudAmbC);
            this.Controls.Add(this.nudEmiss);
            this.Controls.Add(this.label5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "vPlanck";
            this.ShowInTaskbar = false;
            this.Text = "Planck";
            this.Load += new System.EventHandler(this.vPlanck_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudTempC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRadiance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAmbC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEmiss)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.NumericUpDown nudTempC;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblRadiance;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblTemperature;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown nudRadiance;
        private System.Windows.Forms.NumericUpDown nudAmbC;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown nudEmiss;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnGetTemp;
        private System.Windows.Forms.Button btnGetRadiance;
    }
}
