using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ixromex.nvPemSettings
{
	 internal partial class vPemSettings : Form
	 {
		  
		  //Form overrides dispose to clean up the component list.
		  protected override void Dispose(bool disposing)
		  {
				if (disposing && components != null)
				{
					 components.Dispose();
				}
				base.Dispose(disposing);
		  }

		  //Required by the Windows Form Designer
		  private System.ComponentModel.IContainer components;

		  //NOTE: The following procedure is required by the Windows Form Designer
		  //It can be modified using the Windows Form Designer.  
		  //Do not modify it using the code editor.
		  private CustomMenuStrip.cusMenuStrip mstPemSettings;
		  private System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
		  private System.Windows.Forms.ToolStripMenuItem mnuExit;
		  private System.Windows.Forms.ToolStripMenuItem mnuHelp;
		  private System.Windows.Forms.Button btnGenicamProperties;
		  private System.Windows.Forms.Label label11;
		  private System.Windows.Forms.NumericUpDown nudCommandDelay;
		  private System.Windows.Forms.Label lblCommandDelay;
		  private System.Windows.Forms.NumericUpDown nudNumBuffers;
		  private System.Windows.Forms.Label label1;

		  private void InitializeComponent()
		  {
				this.mstPemSettings = new CustomMenuStrip.cusMenuStrip();
				this.FileToolStripMenuItem = new ToolStripMenuItem();
				this.mnuExit = new ToolStripMenuItem();
				this.mnuHelp = new ToolStripMenuItem();
				this.btnGenicamProperties = new Button();
				this.label11 = new Label();
				this.nudCommandDelay = new NumericUpDown();
				this.lblCommandDelay = new Label();
				this.nudNumBuffers = new NumericUpDown();
				this.label1 = new Label();
				this.mstPemSettings.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)this.nudCommandDelay).BeginInit();
				((System.ComponentModel.ISupportInitialize)this.nudNumBuffers).BeginInit();
				this.SuspendLayout();
				// 
				// mstPemSettings
				// 
				this.mstPemSettings.Items.AddRange(new ToolStripItem[]{this.FileToolStripMenuItem, this.mnuHelp});
				this.mstPemSettings.Location = new Point(0, 0);
				this.mstPemSettings.Name = "mstPemSettings";
				this.mstPemSettings.Size = new Size(219, 24);
				this.mstPemSettings.TabIndex = 0;
				this.mstPemSettings.Text = "MenuStrip1";
				// 
				// FileToolStripMenuItem
				// 
				this.FileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]{this.mnuExit});
				this.FileToolStripMenuItem.Name = "FileToolStripMenuItem";
				this.FileToolStripMenuItem.Size = new Size(37, 20);
				this.FileToolStripMenuItem.Text = "&File";
				// 
				// mnuExit
				// 
				this.mnuExit.Name = "mnuExit";
				this.mnuExit.Size = new Size(93, 22);
				this.mnuExit.Text = "E&xit";
				this.mnuExit.Click += new EventHandler(this.mnuExit_Click);
				// 
				// mnuHelp
				// 
				this.mnuHelp.Name = "mnuHelp";
				this.mnuHelp.Size = new Size(44, 20);
				this.mnuHelp.Text = "&Help";
				this.mnuHelp.Click += new EventHandler(this.mnuHelp_Click);
				// 
				// btnGenicamProperties
				// 
				this.btnGenicamProperties.Location = new Point(15, 76);
				this.btnGenicamProperties.Name = "btnGenicamProperties";
				this.btnGenicamProperties.Size = new Size(120, 23);
				this.btnGenicamProperties.TabIndex = 5;
				this.btnGenicamProperties.Text = "GenICam Properties";
				this.btnGenicamProperties.UseVisualStyleBackColor = true;
				this.btnGenicamProperties.Click += new EventHandler(this.btnGenicamProperties_Click);
				// 
				// Label11
				// 
				this.label11.AutoSize = true;
				this.label11.Location = new Point(68, 47);
				this.label11.Name = "label11";
				this.label11.Size = new Size(24, 13);
				this.label11.TabIndex = 29;
				this.label11.Text = "sec";
				// 
				// nudCommandDelay
				// 
				this.nudCommandDelay.DecimalPlaces = 1;
				this.nudCommandDelay.Increment = new decimal(new int[]{1, 0, 0, 65536});
				this.nudCommandDelay.Location = new Point(15, 45);
				this.nudCommandDelay.Maximum = new decimal(new int[]{2, 0, 0, 0});
				this.nudCommandDelay.Name = "nudCommandDelay";
				this.nudCommandDelay.Size = new Size(50, 20);
				this.nudCommandDelay.TabIndex = 0;
				this.nudCommandDelay.TextAlign = HorizontalAlignment.Right;
				this.nudCommandDelay.ThousandsSeparator = true;
				this.nudCommandDelay.UpDownAlign = LeftRightAlignment.Left;
				this.nudCommandDelay.Value = new decimal(new int[]{2, 0, 0, 0});
				this.nudCommandDelay.ValueChanged += new EventHandler(this.nudCommandDelay_ValueChanged);
				// 
				// lblCommandDelay
				// 
				this.lblCommandDelay.AutoSize = true;
				this.lblCommandDelay.Location = new Point(12, 29);
				this.lblCommandDelay.Name = "lblCommandDelay";
				this.lblCommandDelay.Size = new Size(84, 13);
				this.lblCommandDelay.TabIndex = 27;
				this.lblCommandDelay.Text = "Command Delay";
				// 
				// nudNumBuffers
				// 
				this.nudNumBuffers.Location = new Point(112, 45);
				this.nudNumBuffers.Name = "nudNumBuffers";
				this.nudNumBuffers.Size = new Size(50, 20);
				this.nudNumBuffers.TabIndex = 0;
				this.nudNumBuffers.TextAlign = HorizontalAlignment.Right;
				this.nudNumBuffers.UpDownAlign = LeftRightAlignment.Left;
				this.nudNumBuffers.Value = new decimal(new int[]{100, 0, 0, 0});
				this.nudNumBuffers.ValueChanged += new EventHandler(this.nudNumBuffers_ValueChanged);
				// 
				// Label1
				// 
				this.label1.AutoSize = true;
				this.label1.Location = new Point(109, 29);
				this.label1.Name = "label1";
				this.label1.Size = new Size(72, 13);
				this.label1.TabIndex = 30;
				this.label1.Text = "Image Buffers";
				// 
				// vPemSettings
				// 
				this.AutoScaleDimensions = new SizeF(6.0f, 13.0f);
				this.AutoScaleMode = AutoScaleMode.Font;
				this.ClientSize = new Size(219, 112);
				this.Controls.Add(this.nudNumBuffers);
				this.Controls.Add(this.label1);
				this.Controls.Add(this.label11);
				this.Controls.Add(this.nudCommandDelay);
				this.Controls.Add(this.lblCommandDelay);
				this.Controls.Add(this.btnGenicamProperties);
				this.Controls.Add(this.mstPemSettings);
				this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
				this.MainMenuStrip = this.mstPemSettings;
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				this.Name = "vPemSettings";
				this.ShowInTaskbar = false;
				this.Text = "Photon Emission Camera Settings";
				this.FormClosing += new FormClosingEventHandler(this.vPemSettings_FormClosing);
				this.FormClosed += new FormClosedEventHandler(this.vPemSettings_FormClosed);
				this.Load += new EventHandler(this.vPemSettings_Load);
				this.KeyDown += new KeyEventHandler(this.vPemSettings_KeyDown);
				this.KeyPress += new KeyPressEventHandler(this.vPemSettings_KeyPress);
				this.mstPemSettings.ResumeLayout(false);
				this.mstPemSettings.PerformLayout();
				((System.ComponentModel.ISupportInitialize)this.nudCommandDelay).EndInit();
				((System.ComponentModel.ISupportInitialize)this.nudNumBuffers).EndInit();
				this.ResumeLayout(false);
				this.PerformLayout();
		  }
	 }
}
