using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using Ixromex.nuUtility;
using Ixromex.npException;

namespace Ixromex.nvImageFolder
{
	partial class vImageFolder : Form
	{
		// Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vImageFolder));
			this.lsvThumbnails = new System.Windows.Forms.ListView();
			this.imlThumbnails = new System.Windows.Forms.ImageList(this.components);
			this.btnOpen = new System.Windows.Forms.Button();
			this.fbdFolders = new System.Windows.Forms.FolderBrowserDialog();
			this.btnSelectFolder = new System.Windows.Forms.Button();
			this.chkAutoScalePalette = new System.Windows.Forms.CheckBox();
			this.StaBottom = new System.Windows.Forms.StatusStrip();
			this.lblFolderLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblFolder = new System.Windows.Forms.ToolStripStatusLabel();
			this.chkOpenPaletteData = new System.Windows.Forms.CheckBox();
			this.mstImageFolder = new CustomMenuStrip.cusMenuStrip();
			this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.StaBottom.SuspendLayout();
			this.mstImageFolder.SuspendLayout();
			this.SuspendLayout();
			// 
			//lsvThumbnails
			// 
			this.lsvThumbnails.HideSelection = false;
			this.lsvThumbnails.Location = new System.Drawing.Point(12, 61);
			this.lsvThumbnails.MultiSelect = false;
			this.lsvThumbnails.Name = "lsvThumbnails";
			this.lsvThumbnails.Size = new System.Drawing.Size(360, 184);
			this.lsvThumbnails.TabIndex = 2;
			this.lsvThumbnails.UseCompatibleStateImageBehavior = false;
			this.lsvThumbnails.SelectedIndexChanged += new System.EventHandler(lsvImages_SelectedIndexChanged);
			this.lsvThumbnails.DoubleClick += new System.EventHandler(lsvImages_DoubleClick);
			// 
			//imlThumbnails
			// 
			this.imlThumbnails.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlThumbnails.ImageStream")));
			this.imlThumbnails.TransparentColor = System.Drawing.Color.Transparent;
			this.imlThumbnails.Images.SetKeyName(0, "FreehandRegionNew.bmp");
			this.imlThumbnails.Images.SetKeyName(1, "MoveUpNew.bmp");
			// 
			//btnOpen
			// 
			this.btnOpen.Enabled = false;
			this.btnOpen.Location = new System.Drawing.Point(118, 32);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(75, 23);
			this.btnOpen.TabIndex = 1;
			this.btnOpen.Text = "Open";
			this.btnOpen.UseVisualStyleBackColor = true;
			this.btnOpen.Click += new System.EventHandler(btnOpen_Click);
			// 
			//btnSelectFolder
			// 
			this.btnSelectFolder.Location = new System.Drawing.Point(12, 32);
			this.btnSelectFolder.Name = "btnSelectFolder";
			this.btnSelectFolder.Size = new System.Drawing.Size(100, 23);
			this.btnSelectFolder.TabIndex = 0;
			this.btnSelectFolder.Text = "Select Folder";
			this.btnSelectFolder.UseVisualStyleBackColor = true;
			this.btnSelectFolder.Click += new System.EventHandler(btnSelectFolder_Click);
			// 
			//chkAutoScalePalette
			// 
			this.chkAutoScalePalette.AutoCheck = false;
			this.chkAutoScalePalette.AutoSize = true;
			this.chkAutoScalePalette.Location = new System.Drawing.Point(127, 257);
			this.chkAutoScalePalette.Name = "chkAutoScalePalette";
			this.chkAutoScalePalette.Size = new System.Drawing.Size(114, 17);
			this.chkAutoScalePalette.TabIndex = 4;
			this.chkAutoScalePalette.Text = "Auto Scale Palette";
			this.chkAutoScalePalette.UseVisualStyleBackColor = true;
			this.chkAutoScalePalette.Click += new System.EventHandler(chkAutoScalePalette_Click);
			// 
			//StaBottom
			// 
			this.StaBottom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.lblFolderLabel,
			this.lblFolder});
			this.StaBottom.Location = new System.Drawing.Point(0, 289);
			this.StaBottom.Name = "StaBottom";
			this.StaBottom.Size = new System.Drawing.Size(384, 22);
			this.StaBottom.SizingGrip = false;
			this.StaBottom.TabIndex = 4;
			this.StaBottom.Text = "StatusStrip1";
			// 
			//lblFolderLabel
			// 
			this.lblFolderLabel.Name = "lblFolderLabel";
			this.lblFolderLabel.Size = new System.Drawing.Size(43, 17);
			this.lblFolderLabel.Text = "Folder:";
			// 
			//lblFolder
			//
			this.lblFolder.Name = "lblFolder";
			this.lblFolder.Size = new System.Drawing.Size(124, 17);
			this.lblFolder.Text = "c:\\Ixromex\\Images";
			//
			// chkOpenPaletteData
			//
			this.chkOpenPaletteData.AutoCheck = false;
			this.chkOpenPaletteData.AutoSize = true;
			this.chkOpenPaletteData.Location = new System.Drawing.Point(12, 257);
			this.chkOpenPaletteData.Name = "chkOpenPaletteData";
			this.chkOpenPaletteData.Size = new System.Drawing.Size(109, 17);
			this.chkOpenPaletteData.TabIndex = 3;
			this.chkOpenPaletteData.Text = "Open Palette Info";
			this.chkOpenPaletteData.UseVisualStyleBackColor = true;
			this.chkOpenPaletteData.Click += new System.EventHandler(chkOpenPaletteData_Click);
			// 
			//mstImageFolder
			// 
			this.mstImageFolder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuFile,
			this.mnuHelp});
			this.mstImageFolder.Location = new System.Drawing.Point(0, 0);
			this.mstImageFolder.Name = "mstImageFolder";
			this.mstImageFolder.Size = new System.Drawing.Size(384, 24);
			this.mstImageFolder.TabIndex = 0;
			this.mstImageFolder.Text = "MenuStrip1";
			// 
			//mnuFile
			// 
			this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuExit});
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.Size = new System.Drawing.Size(37, 20);
			this.mnuFile.Text = "&File";
			// 
			//mnuExit
			//
			this.mnuExit.Name = "mnuExit";
			this.mnuExit.Size = new System.Drawing.Size(93, 22);
			this.mnuExit.Text = "E&xit";
			this.mnuExit.Click += new System.EventHandler(mnuExit_Click);
			// 
			//mnuHelp
			//
			this.mnuHelp.Name = "mnuHelp";
			this.mnuHelp.Size = new System.Drawing.Size(44, 20);
			this.mnuHelp.Text = "&Help";
			this.mnuHelp.Click += new System.EventHandler(mnuHelp_Click);
			// 
			//vImageFolder
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(384, 311);
			this.Controls.Add(this.mstImageFolder);
			this.Controls.Add(this.chkOpenPaletteData);
			this.Controls.Add(this.StaBottom);
			this.Controls.Add(this.chkAutoScalePalette);
			this.Controls.Add(this.btnSelectFolder);
			this.Controls.Add(this.btnOpen);
			this.Controls.Add(this.lsvThumbnails);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.KeyPreview = true;
			this.MainMenuStrip = this.mstImageFolder;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "vImageFolder";
			this.ShowInTaskbar = false;
			this.Text = "Image Folder";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(vImageFolder_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(vImageFolder_FormClosed);
			this.Load += new System.EventHandler(vImageFolder_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(vImageFolder_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(vImageFolder_KeyPress);
			this.Resize += new System.EventHandler(vImageFolder_Resize);
			this.StaBottom.ResumeLayout(false);
			this.StaBottom.PerformLayout();
			this.mstImageFolder.ResumeLayout(false);
			this.mstImageFolder.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private CustomMenuStrip.cusMenuStrip mstImageFolder;
		private System.Windows.Forms.ToolStripMenuItem mnuFile;
		private System.Windows.Forms.ToolStripMenuItem mnuExit;
		private System.Windows.Forms.ToolStripMenuItem mnuHelp;
		private System.Windows.Forms.ListView lsvThumbnails;
		private System.Windows.Forms.Button btnOpen;
		private System.Windows.Forms.Button btnSelectFolder;
		private System.Windows.Forms.CheckBox chkAutoScalePalette;
		private System.Windows.Forms.StatusStrip StaBottom;
		private System.Windows.Forms.ToolStripStatusLabel lblFolderLabel;
		private System.Windows.Forms.ToolStripStatusLabel lblFolder;
		private System.Windows.Forms.CheckBox chkOpenPaletteData;
		private System.Windows.Forms.ImageList imlThumbnails;
		private System.Windows.Forms.FolderBrowserDialog fbdFolders;
	}
}
