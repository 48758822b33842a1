using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Ixromex.npShortcuts;
using Ixromex.nuUtility;
using Ixromex.npException;

namespace Ixromex.nvShortcuts
{
    partial class vShortcuts : Form
    {
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.Container components;
        private CustomMenuStrip.cusMenuStrip mstShortcuts;
        private ToolStripMenuItem mnuFile;
        private ToolStripMenuItem mnuExit;
        private ToolStripMenuItem mnuHelp;
        private ComboBox cboColPalAutoKey;
        private Label lblAutoPalette;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label1;
        private ComboBox cboLargeImageSizeKey;
        private CheckBox chkEnableShortcuts;
        private GroupBox groupBox3;
        private Label label2;
        private ComboBox cboCaptThermImagesKey;
        private Label label3;
        private ComboBox cboImageAvgEnableKey;
        private CheckBox chkRequireControlKey;
        private GroupBox groupBox4;
        private Label label4;
        private ComboBox cboSequenceRecordKey;
        private GroupBox groupBox5;
        private Label label5;
        private ComboBox cboImageSaveKey;
        private Label label6;
        private ComboBox cboImageOpenKey;
        private GroupBox groupBox6;
        private Label label7;
        private ComboBox cboRegPointerKey;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.mstShortcuts = new CustomMenuStrip.cusMenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.cboColPalAutoKey = new System.Windows.Forms.ComboBox();
            this.lblAutoPalette = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboLargeImageSizeKey = new System.Windows.Forms.ComboBox();
            this.chkEnableShortcuts = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboImageAvgEnableKey = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboCaptThermImagesKey = new System.Windows.Forms.ComboBox();
            this.chkRequireControlKey = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cboSequenceRecordKey = new System.Windows.Forms.ComboBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cboImageSaveKey = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cboImageOpenKey = new System.Windows.Forms.ComboBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cboRegPointerKey = new System.Windows.Forms.ComboBox();
            this.mstShortcuts.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // mstShortcuts
            // 
            this.mstShortcuts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuHelp});
            this.mstShortcuts.Location = new System.Drawing.Point(0, 0);
            this.mstShortcuts.Name = "mstShortcuts";
            this.mstShortcuts.Size = new System.Drawing.Size(302, 24);
            this.mstShortcuts.TabIndex = 0;
            this.mstShortcuts.Text = "MenuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(37, 20);
            this.mnuFile.Text = "&File";
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(93, 22);
            this.mnuExit.Text = "E&xit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Size = new System.Drawing.Size(44, 20);
            this.mnuHelp.Text = "&Help";
            this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
            // 
            // cboColPalAutoKey
            // 
            this.cboColPalAutoKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboColPalAutoKey.FormattingEnabled = true;
            this.cboColPalAutoKey.Location = new System.Drawing.Point(165, 18);
            this.cboColPalAutoKey.Name = "cboColPalAutoKey";
            this.cboColPalAutoKey.Size = new System.Drawing.Size(110, 21);
            this.cboColPalAutoKey.TabIndex = 150;
            this.cboColPalAutoKey.SelectionChangeCommitted += new System.EventHandler(this.cboColPalAutoKey_SelectionChangeCommitted);
            // 
            // lblAutoPalette
            // 
            this.lblAutoPalette.AutoSize = true;
            this.lblAutoPalette.Location = new System.Drawing.Point(11, 21);
            this.lblAutoPalette.Name = "lblAutoPalette";
            this.lblAutoPalette.Size = new System.Drawing.Size(29, 13);
            this.lblAutoPalette.TabIndex = 151;
            this.lblAutoPalette.Text = "Auto";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblAutoPalette);
            this.groupBox1.Controls.Add(this.cboColPalAutoKey);
            this.groupBox1.Location = new System.Drawing.Point(12, 385);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(281, 50);
            this.groupBox1.TabIndex = 152;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Color Palette";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.cboLargeImageSizeKey);
            this.groupBox2.Location = new System.Drawing.Point(12, 136);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(281, 50);
            this.groupBox2.TabIndex = 153;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Setup";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 13);
            this.label1.TabIndex = 151;
            this.label1.Text = "Large Image Size";
            // 
            // cboLargeImageSizeKey
            // 
            this.cboLargeImageSizeKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLargeImageSizeKey.FormattingEnabled = true;
            this.cboLargeImageSizeKey.Location = new System.Drawing.Point(165, 18);
            this.cboLargeImageSizeKey.Name = "cboLargeImageSizeKey";
            this.cboLargeImageSizeKey.Size = new System.Drawing.Size(110, 21);
            this.cboLargeImageSizeKey.TabIndex = 150;
            this.cboLargeImageSizeKey.SelectionChangeCommitted += new System.EventHandler(this.cboLargeImageSizeKey_SelectionChangeCommitted);
            // 
            // chkEnableShortcuts
            // 
            this.chkEnableShortcuts.AutoCheck = false;
            this.chkEnableShortcuts.AutoSize = true;
            this.chkEnableShortcuts.Location = new System.Drawing.Point(12, 32);
            this.chkEnableShortcuts.Name = "chkEnableShortcuts";
            this.chkEnableShortcuts.Size = new System.Drawing.Size(107, 17);
            this.chkEnableShortcuts.TabIndex = 154;
            this.chkEnableShortcuts.Text = "Enable Shortcuts";
            this.chkEnableShortcuts.UseVisualStyleBackColor = true;
            this.chkEnableShortcuts.Click += new System.EventHandler(this.chkEnableShortcuts_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.cboImageAvgEnableKey);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.cboCaptThermImagesKey);
            this.groupBox3.Location = new System.Drawing.Point(12, 55);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(280, 75);
            this.groupBox3.TabIndex = 155;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Camera";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(123, 13);
            this.label3.TabIndex = 153;
            this.label3.Text = "Image Averaging Enable";
            // 
            // cboImageAvgEnableKey
            // 
            this.cboImageAvgEnableKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImageAvgEnableKey.FormattingEnabled = true;
            this.cboImageAvgEnableKey.Location = new System.Drawing.Point(164, 45);
            this.cboImageAvgEnableKey.Name = "cboImageAvgEnableKey";
            this.cboImageAvgEnableKey.Size = new System.Drawing.Size(110, 21);
            this.cboImageAvgEnableKey.TabIndex = 152;
            this.cboImageAvgEnableKey.SelectionChangeCommitted += new System.EventHandler(this.cboImageAvgEnableKey_SelectionChangeCommitted);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(122, 13);
            this.label2.TabIndex = 151;
            this.label2.Text = "Capture Thermal Images";
            // 
            // cboCaptThermImagesKey
            // 
            this.cboCaptThermImagesKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCaptThermImagesKey.FormattingEnabled = true;
            this.cboCaptThermImagesKey.Location = new System.Drawing.Point(164, 18);
            this.cboCaptThermImagesKey.Name = "cboCaptThermImagesKey";
            this.cboCaptThermImagesKey.Size = new System.Drawing.Size(110, 21);
            this.cboCaptThermImagesKey.TabIndex = 150;
            this.cboCaptThermImagesKey.SelectionChangeCommitted += new System.EventHandler(this.cboCaptThermImagesKey_SelectionChangeCommitted);
            // 
            // chkRequireControlKey
            // 
            this.chkRequireControlKey.AutoCheck = false;
            this.chkRequireControlKey.AutoSize = true;
            this.chkRequireControlKey.Location = new System.Drawing.Point(166, 32);
            this.chkRequireControlKey.Name = "chkRequireControlKey";
            this.chkRequireControlKey.Size = new System.Drawing.Size(120, 17);
            this.chkRequireControlKey.TabIndex = 155;
            this.chkRequireControlKey.Text = "Require Control Key";
            this.chkRequireControlKey.UseVisualStyleBackColor = true;
            this.chkRequireControlKey.Click += new System.EventHandler(this.chkRequireControlKey_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.cboSequenceRecordKey);
            this.groupBox4.Location = new System.Drawing.Point(12, 273);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(281, 50);
            this.groupBox4.TabIndex = 156;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Sequence";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 13);
            this.label4.TabIndex = 151;
            this.label4.Text = "Record";
            // 
            // cboSequenceRecordKey
            // 
            this.cboSequenceRecordKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSequenceRecordKey.FormattingEnabled = true;
            this.cboSequenceRecordKey.Location = new System.Drawing.Point(165, 18);
            this.cboSequenceRecordKey.Name = "cboSequenceRecordKey";
            this.cboSequenceRecordKey.Size = new System.Drawing.Size(110, 21);
            this.cboSequenceRecordKey.TabIndex = 150;
            this.cboSequenceRecordKey.SelectionChangeCommitted += new System.EventHandler(this.cboSequenceRecordKey_SelectionChangeCommitted);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label5);
            this.groupBox5.Controls.Add(this.cboImageSaveKey);
            this.groupBox5.Controls.Add(this.label6);
            this.groupBox5.Controls.Add(this.cboImageOpenKey);
            this.groupBox5.Location = new System.Drawing.Point(12, 192);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(280, 75);
            this.groupBox5.TabIndex = 157;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Image";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 13);
            this.label5.TabIndex = 153;
            this.label5.Text = "Save";
            // 
            // cboImageSaveKey
            // 
            this.cboImageSaveKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImageSaveKey.FormattingEnabled = true;
            this.cboImageSaveKey.Location = new System.Drawing.Point(164, 45);
            this.cboImageSaveKey.Name = "cboImageSaveKey";
            this.cboImageSaveKey.Size = new System.Drawing.Size(110, 21);
            this.cboImageSaveKey.TabIndex = 152;
            this.cboImageSaveKey.SelectionChangeCommitted += new System.EventHandler(this.cboImageSaveKey_SelectionChangeCommitted);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(33, 13);
            this.label6.TabIndex = 151;
            this.label6.Text = "Open";
            // 
            // cboImageOpenKey
            // 
            this.cboImageOpenKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImageOpenKey.FormattingEnabled = true;
            this.cboImageOpenKey.Location = new System.Drawing.Point(164, 18);
            this.cboImageOpenKey.Name = "cboImageOpenKey";
            this.cboImageOpenKey.Size = new System.Drawing.Size(110, 21);
            this.cboImageOpenKey.TabIndex = 150;
            this.cboImageOpenKey.SelectionChangeCommitted += new System.EventHandler(this.cboImageOpenKey_SelectionChangeCommitted);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label7);
            this.groupBox6.Controls.Add(this.cboRegPointerKey);
            this.groupBox6.Location = new System.Drawing.Point(11, 329);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(281, 50);
            this.groupBox6.TabIndex = 158;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Regions";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 21);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(73, 13);
            this.label7.TabIndex = 151;
            this.label7.Text = "Select Pointer";
            // 
            // cboRegPointerKey
            // 
            this.cboRegPointerKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRegPointerKey.FormattingEnabled = true;
            this.cboRegPointerKey.Location = new System.Drawing.Point(165, 18);
            this.cboRegPointerKey.Name = "cboRegPointerKey";
            this.cboRegPointerKey.Size = new System.Drawing.Size(110, 21);
            this.cboRegPointerKey.TabIndex = 150;
            this.cboRegPointerKey.SelectionChangeCommitted += new System.EventHandler(this.cboRegPointerKey_SelectionChangeCommitted);
            // 
            // vShortcuts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(302, 445);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.chkRequireControlKey);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.chkEnableShortcuts);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.mstShortcuts);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MainMenuStrip = this.mstShortcuts;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "vShortcuts";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Keyboard Shortcuts";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vShortcuts_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vShortcuts_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vShortcuts_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vShortcuts_KeyPress);
            this.Load += new System.EventHandler(this.vShortcuts_Load);
            this.mstShortcuts.ResumeLayout(false);
            this.mstShortcuts.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    } // end of partial class vShortcuts
} // end of namespace Ixromex.nvShortcuts
