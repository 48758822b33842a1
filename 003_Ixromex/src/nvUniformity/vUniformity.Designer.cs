using CustomMenuStrip;
using System.Windows.Forms;

namespace Ixromex.nvUniformity
{
	partial class vUniformity
	{
		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose (bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose ();
			}
			base.Dispose (disposing);
		}
		//Windows Forms Designer wymaga tej procedury
		private System.ComponentModel.IContainer components;
		
		//Uwaga: następująca procedura jest wymagana przez program Windows Form Designer
		//Można ją modyfikować, używając programu Windows Form Designer.  
		//Nie należy modyfikować jej za pomocą edytora kodu.
		
		private CustomMenuStrip.cusMenuStrip mstUniformity;
		private System.Windows.Forms.ToolStripMenuItem mnuFile;
		private System.Windows.Forms.ToolStripMenuItem mnuExit;
		private System.Windows.Forms.ToolStripMenuItem mnuHelp;
		
		private System.Windows.Forms.CheckBox chkImageExistsLow;
		private System.Windows.Forms.Button btnSetImageLow;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblDegreeLow;
		private System.Windows.Forms.NumericUpDown nudImageTempLow;
		private System.Windows.Forms.Button btnClearImageLow;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button btnClearImageHi;
		private System.Windows.Forms.Label lblDegreeHi;
		private System.Windows.Forms.NumericUpDown nudImageTempHi;
		private System.Windows.Forms.Button btnSetImageHi;
		private System.Windows.Forms.CheckBox chkImageExistsHi;
		private System.Windows.Forms.Label lblSavedImageTempLow;
		private System.Windows.Forms.Label lblSavedImageTempHi;
		private System.Windows.Forms.Label lblDegreeSavedLow;
		private System.Windows.Forms.Label lblDegreeSavedHi;
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent ()
		{
			mstUniformity = new cusMenuStrip();
			mnuFile = new ToolStripMenuItem();
			mnuExit = new ToolStripMenuItem();
			mnuHelp = new ToolStripMenuItem();
			chkImageExistsLow = new CheckBox();
			btnSetImageLow = new Button();
			groupBox1 = new GroupBox();
			lblDegreeSavedLow = new Label();
			lblSavedImageTempLow = new Label();
			btnClearImageLow = new Button();
			lblDegreeLow = new Label();
			nudImageTempLow = new NumericUpDown();
			groupBox2 = new GroupBox();
			lblDegreeSavedHi = new Label();
			lblSavedImageTempHi = new Label();
			btnClearImageHi = new Button();
			lblDegreeHi = new Label();
			nudImageTempHi = new NumericUpDown();
			btnSetImageHi = new Button();
			chkImageExistsHi = new CheckBox();
			mstUniformity.SuspendLayout();
			groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)nudImageTempLow).BeginInit();
			groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)nudImageTempHi).BeginInit();
			SuspendLayout();
			//
			//mstUniformity
			//
			mstUniformity.Items.AddRange(new ToolStripItem[] {mnuFile, mnuHelp});
			mstUniformity.Location = new System.Drawing.Point(0, 0);
			mstUniformity.Name = "mstUniformity";
			mstUniformity.Size = new System.Drawing.Size(348, 24);
			mstUniformity.TabIndex = 0;
			mstUniformity.Text = "MenuStrip1";
			//
			//mnuFile
			//
			mnuFile.DropDownItems.AddRange(new ToolStripItem[] {mnuExit});
			mnuFile.Name = "mnuFile";
			mnuFile.Size = new System.Drawing.Size(37, 20);
			mnuFile.Text = "&File";
			//
			//mnuExit
			//
			mnuExit.Name = "mnuExit";
			mnuExit.Size = new System.Drawing.Size(93, 22);
			mnuExit.Text = "E&xit";
			//
			//mnuHelp
			//
			mnuHelp.Name = "mnuHelp";
			mnuHelp.Size = new System.Drawing.Size(44, 20);
			mnuHelp.Text = "&Help";
			//
			//chkImageExistsLow
			//
			chkImageExistsLow.AutoCheck = false;
			chkImageExistsLow.AutoSize = true;
			chkImageExistsLow.Enabled = false;
			chkImageExistsLow.Location = new System.Drawing.Point(158, 28);
			chkImageExistsLow.Name = "chkImageExistsLow";
			chkImageExistsLow.Size = new System.Drawing.Size(15, 14);
			chkImageExistsLow.TabIndex = 27;
			chkImageExistsLow.UseVisualStyleBackColor = true;
			//
			//btnSetImageLow
			//
			btnSetImageLow.Location = new System.Drawing.Point(92, 23);
			btnSetImageLow.Name = "btnSetImageLow";
			btnSetImageLow.Size = new System.Drawing.Size(60, 23);
			btnSetImageLow.TabIndex = 1;
			btnSetImageLow.Text = "Set";
			btnSetImageLow.UseVisualStyleBackColor = true;
			//
			//groupBox1
			//
			groupBox1.Controls.Add(lblDegreeSavedLow);
			groupBox1.Controls.Add(lblSavedImageTempLow);
			groupBox1.Controls.Add(btnClearImageLow);
			groupBox1.Controls.Add(lblDegreeLow);
			groupBox1.Controls.Add(nudImageTempLow);
			groupBox1.Controls.Add(btnSetImageLow);
			groupBox1.Controls.Add(chkImageExistsLow);
			groupBox1.Location = new System.Drawing.Point(12, 32);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(325, 54);
			groupBox1.TabIndex = 1;
			groupBox1.TabStop = false;
			groupBox1.Text = "Low Temperature Image";
			//
			//lblDegreeSavedLow
			//
			lblDegreeSavedLow.Location = new System.Drawing.Point(225, 27);
			lblDegreeSavedLow.Name = "lblDegreeSavedLow";
			lblDegreeSavedLow.Size = new System.Drawing.Size(20, 13);
			lblDegreeSavedLow.TabIndex = 36;
			lblDegreeSavedLow.Text = "°C";
			lblDegreeSavedLow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//lblSavedImageTempLow
			//
			lblSavedImageTempLow.Location = new System.Drawing.Point(179, 27);
			lblSavedImageTempLow.Name = "lblSavedImageTempLow";
			lblSavedImageTempLow.Size = new System.Drawing.Size(40, 13);
			lblSavedImageTempLow.TabIndex = 2;
			lblSavedImageTempLow.Text = "20.5";
			lblSavedImageTempLow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//btnClearImageLow
			//
			btnClearImageLow.Location = new System.Drawing.Point(252, 23);
			btnClearImageLow.Name = "btnClearImageLow";
			btnClearImageLow.Size = new System.Drawing.Size(60, 23);
			btnClearImageLow.TabIndex = 3;
			btnClearImageLow.Text = "Clear";
			btnClearImageLow.UseVisualStyleBackColor = true;
			//
			//lblDegreeLow
			//
			lblDegreeLow.Location = new System.Drawing.Point(66, 26);
			lblDegreeLow.Name = "lblDegreeLow";
			lblDegreeLow.Size = new System.Drawing.Size(20, 13);
			lblDegreeLow.TabIndex = 33;
			lblDegreeLow.Text = "°C";
			lblDegreeLow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//nudImageTempLow
			//
			nudImageTempLow.DecimalPlaces = 1;
			nudImageTempLow.Increment = new System.Decimal(new int[] {1, 0, 0, 65536});
			nudImageTempLow.Location = new System.Drawing.Point(10, 24);
			nudImageTempLow.Name = "nudImageTempLow";
			nudImageTempLow.Size = new System.Drawing.Size(50, 20);
			nudImageTempLow.TabIndex = 0;
			nudImageTempLow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			nudImageTempLow.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			nudImageTempLow.Value = new System.Decimal(new int[] {20, 0, 0, 0});
			//
			//groupBox2
			//
			groupBox2.Controls.Add(lblDegreeSavedHi);
			groupBox2.Controls.Add(lblSavedImageTempHi);
			groupBox2.Controls.Add(btnClearImageHi);
			groupBox2.Controls.Add(lblDegreeHi);
			groupBox2.Controls.Add(nudImageTempHi);
			groupBox2.Controls.Add(btnSetImageHi);
			groupBox2.Controls.Add(chkImageExistsHi);
			groupBox2.Location = new System.Drawing.Point(12, 97);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new System.Drawing.Size(325, 54);
			groupBox2.TabIndex = 2;
			groupBox2.TabStop = false;
			groupBox2.Text = "High Temperature Image";
			//
			//lblDegreeSavedHi
			//
			lblDegreeSavedHi.Location = new System.Drawing.Point(225, 27);
			lblDegreeSavedHi.Name = "lblDegreeSavedHi";
			lblDegreeSavedHi.Size = new System.Drawing.Size(20, 13);
			lblDegreeSavedHi.TabIndex = 37;
			lblDegreeSavedHi.Text = "°C";
			lblDegreeSavedHi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//lblSavedImageTempHi
			//
			lblSavedImageTempHi.Location = new System.Drawing.Point(179, 27);
			lblSavedImageTempHi.Name = "lblSavedImageTempHi";
			lblSavedImageTempHi.Size = new System.Drawing.Size(40, 13);
			lblSavedImageTempHi.TabIndex = 2;
			lblSavedImageTempHi.Text = "64.2";
			lblSavedImageTempHi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			//
			//btnClearImageHi
			//
			btnClearImageHi.Location = new System.Drawing.Point(251, 23);
			btnClearImageHi.Name = "btnClearImageHi";
			btnClearImageHi.Size = new System.Drawing.Size(60, 23);
			btnClearImageHi.TabIndex = 3;
			btnClearImageHi.Text = "Clear";
			btnClearImageHi.UseVisualStyleBackColor = true;
			//
			//lblDegreeHi
			//
			lblDegreeHi.Location = new System.Drawing.Point(66, 26);
			lblDegreeHi.Name = "lblDegreeHi";
			lblDegreeHi.Size = new System.Drawing.Size(20, 13);
			lblDegreeHi.TabIndex = 33;
			lblDegreeHi.Text = "°C";
			lblDegreeHi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//nudImageTempHi
			//
			nudImageTempHi.DecimalPlaces = 1;
			nudImageTempHi.Increment = new System.Decimal(new int[] {1, 0, 0, 65536});
			nudImageTempHi.Location = new System.Drawing.Point(10, 24);
			nudImageTempHi.Name = "nudImageTempHi";
			nudImageTempHi.Size = new System.Drawing.Size(50, 20);
			nudImageTempHi.TabIndex = 0;
			nudImageTempHi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			nudImageTempHi.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
			nudImageTempHi.Value = new System.Decimal(new int[] {50, 0, 0, 0});
			//
			//btnSetImageHi
			//
			btnSetImageHi.Location = new System.Drawing.Point(92, 23);
			btnSetImageHi.Name = "btnSetImageHi";
			btnSetImageHi.Size = new System.Drawing.Size(60, 23);
			btnSetImageHi.TabIndex = 1;
			btnSetImageHi.Text = "Set";
			btnSetImageHi.UseVisualStyleBackColor = true;
			//
			//chkImageExistsHi
			//
			chkImageExistsHi.AutoCheck = false;
			chkImageExistsHi.AutoSize = true;
			chkImageExistsHi.Enabled = false;
			chkImageExistsHi.Location = new System.Drawing.Point(158, 28);
			chkImageExistsHi.Name = "chkImageExistsHi";
			chkImageExistsHi.Size = new System.Drawing.Size(15, 14);
			chkImageExistsHi.TabIndex = 27;
			chkImageExistsHi.UseVisualStyleBackColor = true;
			//
			//vUniformity
			//
			AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(348, 160);
			Controls.Add(groupBox2);
			Controls.Add(groupBox1);
			Controls.Add(mstUniformity);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			KeyPreview = true;
			MainMenuStrip = mstUniformity;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "vUniformity";
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			Text = "Uniformity Correction Setup";
			Load += new System.EventHandler(vUniformity_Load);
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(vUniformity_FormClosing);
			FormClosed += new System.Windows.Forms.FormClosedEventHandler(vUniformity_FormClosed);
			Shown += new System.EventHandler(vUniformity_Shown);
			KeyDown += new System.Windows.Forms.KeyEventHandler(vUniformity_KeyDown);
			KeyPress += new System.Windows.Forms.KeyPressEventHandler(vUniformity_KeyPress);
			mnuExit.Click += new System.EventHandler(mnuExit_Click);
			mnuHelp.Click += new System.EventHandler(mnuHelp_Click);
			btnSetImageLow.Click += new System.EventHandler(btnSetImageLow_Click);
			nudImageTempLow.ValueChanged += new System.EventHandler(nudImageTempLow_ValueChanged);
			btnClearImageLow.Click += new System.EventHandler(btnClearImageLow_Click);
			btnClearImageHi.Click += new System.EventHandler(btnClearImageHi_Click);
			nudImageTempHi.ValueChanged += new System.EventHandler(nudImageTempHi_ValueChanged);
			btnSetImageHi.Click += new System.EventHandler(btnSetImageHi_Click);
			mstUniformity.ResumeLayout(false);
			mstUniformity.PerformLayout();
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)nudImageTempLow).EndInit();
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)nudImageTempHi).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
