/*
 * Shows a window in which up to four fixed and four adjustable positioning blocks are placed on a
 * hole grid drawn over a platform image, dragged from hole to hole, rotated through four
 * orientations and removed. The block data lives in shared pPosBlocks arrays (exists flag, hole
 * column and row, rotation); InitControls reads them to lay out the eight picture boxes, and the
 * mouse, add, rotate and remove handlers write them back, so the arrays and the pictures stay in
 * step. One active block, tracked by type and slot index, is outlined by a lime picture box sized
 * and placed just around it. File commands save or load the arrays through pPosBlocks as .opos
 * files, and the window can be exported to an image or printed through uExport. Load restores the
 * window position and sets shared "open" flags; closing stores the position and clears those
 * flags.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Drawing.Printing;
using Ixromex.npPosBlocks;
using Ixromex.npTmcUi;
using Ixromex.nuUtility;
using Ixromex.nuINI;
using Ixromex.nuExport;
using Ixromex.npException;
using Ixromex.npMsgBox;
using Ixromex.npUserPref;

namespace Ixromex.nvPosBlocks
{
	/// <summary>
	/// Each block slot has its own picture box and its own MouseDown/MouseMove handler pair; the
	/// digit 0–3 in those names is the index into the pPosBlocks arrays for that block type.
	/// </summary>
	internal class vPosBlocks : Form
	{
		#region Variable Declarations
		/// <summary>
		/// Pixel geometry of the platform image: hole column X maps to 40 + (X−1)·20 px from the
		/// platform's left edge, and hole row Y maps to the same distance up from its bottom edge.
		/// For example, column 3 maps to 80 px.
		/// </summary>
		const int PLATFORM_BORDER_SIZE = 40;
		const int PLATFORM_HOLE_SPACING = 20;
		/// <summary>
		/// Slot counts for each block type; the pPosBlocks arrays for each type are indexed 0 to
		/// count−1. Changing a count also means changing the literal 4 in the add handlers and the
		/// four hard-wired picture boxes per type.
		/// </summary>
		const short NUM_FIXED_BLOCKS = 4;
		const short NUM_ADJ_BLOCKS = 4;
		/// <summary>
		/// Outline thickness in pixels: the outline is the block's size plus 2·2 px each way and
		/// sits 2 px up and left of the block. A 30×15 block gets a 34×19 outline.
		/// </summary>
		const short ACTIVE_BLOCK_BORDER = 2;
		
		/// <summary>
		/// Tells which set of slots an index refers to: the picFixedBlock* boxes with the fixed
		/// arrays, or the picAdjBlock* boxes with the adjustable arrays.
		/// </summary>
		public enum e_BlockType 
		{
			fixed_		  = 1,
			adjustable  = 2
		}
		/// <summary>
		/// Together with p_ActiveBlockIndex, identifies the selected block; the type only matters
		/// while the index is 0–3.
		/// </summary>
		private e_BlockType p_ActiveBlockType = e_BlockType.fixed_;
		/// <summary>
		/// Slot of the selected block, or -1 when none is selected. initVariables and both remove
		/// handlers set -1. Rotate and remove refuse to act on -1, and processMouseMoveOnBlock
		/// ignores moves while it is -1.
		/// </summary>
		private short p_ActiveBlockIndex;
		/// <summary>
		/// Set by blockJustClicked on every MouseDown on a block and cleared by the next MouseMove
		/// on a block. The first move event after a press is therefore skipped, so a plain click
		/// selects a block without snapping it to a new hole.
		/// </summary>
		private bool p_BlockJustClicked;
		/// <summary>
		/// Document for the current print job; showPrintDialog creates a fresh one on each call,
		/// subscribes the page handler and disposes it when that call ends.
		/// </summary>
		private static PrintDocument p_PrintDoc;
		#endregion
		internal ToolStripLabel ToolStripLabel1;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Platform image behind the blocks. AutoSize makes its Height follow the image, and every
        /// hole-row calculation measures up from its bottom edge, so a different image height
        /// shifts the row-to-pixel mapping.
        /// </summary>
        private PictureBox picPlatform;

        private ToolStripMenuItem mnuFile;
        private ToolStripMenuItem mnuExit;
        private PictureBox picFixedBlock0;

        private PictureBox picFixedBlock1;

        private PictureBox picFixedBlock2;
        private PictureBox picFixedBlock3;
        private PictureBox picAdjBlock0;
        private PictureBox picAdjBlock1;
        private PictureBox picAdjBlock2;
        private PictureBox picAdjBlock3;
        /// <summary>
        /// Solid box kept behind the active block and ACTIVE_BLOCK_BORDER larger on every side, so
        /// only its edge shows, as a frame.
        /// </summary>
        private PictureBox picActiveBorder;
        private ToolStripButton btnAddFixedBlock;
        private ToolStripButton btnAddAdjBlock;
        private ToolStripButton btnRemoveActiveBlock;
        private ToolStripButton btnRemoveAllBlocks;
        private ToolStripButton btnRotateActiveBlock;
        private ToolStripSeparator ToolStripSeparator1;
        private ToolStripSeparator ToolStripSeparator2;
        private ToolStripMenuItem mnuPrint;
        private ToolStripSeparator ToolStripSeparator3;
        private ToolStripLabel ToolStripLabel2;
        private ToolStripLabel ToolStripLabel3;
        private ToolStripMenuItem mnuSave;
        private ToolStripMenuItem mnuOpen;
        private ToolStripSeparator ToolStripSeparator4;
        private ToolStripMenuItem mnuExport;
        private StatusStrip StaBottom;
        private ToolStripStatusLabel lblFileNameLabel;
        private ToolStripStatusLabel lblFilename;
        private CustomMenuStrip.cusMenuStrip mstPosBlocks;
        /// <summary>
        /// Indexed by number in assignPicture: 0/1 are fixed up/down and 2/3 are adjustable
        /// up/down. imlVertBlocks uses the same order for left/right. Reordering either list
        /// changes which picture each rotation shows.
        /// </summary>
        private ImageList imlHorizBlocks;

        private ImageList imlVertBlocks;

        private ToolStripMenuItem mnuPrintPreview;

        private CustomToolStrip.cusToolStrip tstTop;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem mnuHelp;
        private ContextMenuStrip cmsForm;
        private ToolStripMenuItem cmsOpen;
        private ToolStripMenuItem cmsSave;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripMenuItem cmsAddFixedBlock;
        private ToolStripMenuItem cmsAddAdjBlock;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem cmsRotateActiveBlock;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem cmsRemoveActiveBlock;
        private ToolStripMenuItem cmsRemoveAllBlocks;
        private ToolStripButton btnOpen;

        internal ToolStripLabel toolStripLabel4;
        private ToolStripButton btnSave;

        private ToolStripSeparator toolStripSeparator9;

        /// <summary>
        /// Disposes the designer container, which owns the two image lists and the context menu
        /// created with it. The base Form cleanup runs in finally, even if that disposal throws.
        /// </summary>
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

		/// <summary>
		/// Designer layout. It creates the menus, toolbar, context menu and picture boxes, wires
		/// each block box to its own MouseDown/MouseMove pair and each command item to its handler,
		/// and loads the platform and toolbar images from the form resources. It also sets
		/// KeyPreview, a manual start position and the form-wide context menu. The block positions
		/// given here are replaced by InitControls on load.
		/// </summary>
		[DebuggerStepThrough()]
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vPosBlocks));
			this.picPlatform = new System.Windows.Forms.PictureBox();
			this.mstPosBlocks = new CustomMenuStrip.cusMenuStrip();
			this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuSave = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuExport = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.picFixedBlock0 = new System.Windows.Forms.PictureBox();
			this.picFixedBlock1 = new System.Windows.Forms.PictureBox();
			this.picFixedBlock2 = new System.Windows.Forms.PictureBox();
			this.picFixedBlock3 = new System.Windows.Forms.PictureBox();
			this.picAdjBlock0 = new System.Windows.Forms.PictureBox();
			this.picAdjBlock1 = new System.Windows.Forms.PictureBox();
			this.picAdjBlock2 = new System.Windows.Forms.PictureBox();
			this.picAdjBlock3 = new System.Windows.Forms.PictureBox();
			this.imlHorizBlocks = new System.Windows.Forms.ImageList(this.components);
			this.imlVertBlocks = new System.Windows.Forms.ImageList(this.components);
			this.picActiveBorder = new System.Windows.Forms.PictureBox();
			this.tstTop = new CustomToolStrip.cusToolStrip();
			this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
			this.btnOpen = new System.Windows.Forms.ToolStripButton();
			this.btnSave = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.btnAddFixedBlock = new System.Windows.Forms.ToolStripButton();
			this.btnAddAdjBlock = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
			this.btnRotateActiveBlock = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
			this.btnRemoveActiveBlock = new System.Windows.Forms.ToolStripButton();
			this.btnRemoveAllBlocks = new System.Windows.Forms.ToolStripButton();
			this.StaBottom = new System.Windows.Forms.StatusStrip();
			this.lblFileNameLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblFilename = new System.Windows.Forms.ToolStripStatusLabel();
			this.cmsForm = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cmsOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsSave = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.cmsAddFixedBlock = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsAddAdjBlock = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.cmsRotateActiveBlock = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.cmsRemoveActiveBlock = new System.Windows.Forms.ToolStripMenuItem();
			this.cmsRemoveAllBlocks = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.picPlatform)).BeginInit();
			this.mstPosBlocks.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picFixedBlock0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picFixedBlock1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picFixedBlock2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picFixedBlock3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picAdjBlock0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picAdjBlock1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picAdjBlock2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picAdjBlock3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picActiveBorder)).BeginInit();
			this.tstTop.SuspendLayout();
			this.StaBottom.SuspendLayout();
			this.cmsForm.SuspendLayout();
			this.SuspendLayout();
			// 
			// picPlatform
			// 
			this.picPlatform.Image = ((System.Drawing.Image)(resources.GetObject("picPlatform.Image")));
			this.picPlatform.Location = new System.Drawing.Point(12, 61);
			this.picPlatform.Name = "picPlatform";
			this.picPlatform.Size = new System.Drawing.Size(660, 600);
			this.picPlatform.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picPlatform.TabIndex = 0;
			this.picPlatform.TabStop = false;
			// 
			// mstPosBlocks
			// 
			this.mstPosBlocks.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuHelp});
			this.mstPosBlocks.Location = new System.Drawing.Point(0, 0);
			this.mstPosBlocks.Name = "mstPosBlocks";
			this.mstPosBlocks.Size = new System.Drawing.Size(684, 24);
			this.mstPosBlocks.TabIndex = 0;
			this.mstPosBlocks.Text = "MenuStrip1";
			// 
			// mnuFile
			// 
			this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOpen,
            this.toolStripSeparator5,
            this.mnuSave,
            this.ToolStripSeparator4,
            this.mnuExport,
            this.mnuPrint,
            this.mnuPrintPreview,
            this.ToolStripSeparator3,
            this.mnuExit});
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.Size = new System.Drawing.Size(37, 20);
			this.mnuFile.Text = "&File";
			// 
			// mnuOpen
			// 
			this.mnuOpen.Name = "mnuOpen";
			this.mnuOpen.Size = new System.Drawing.Size(258, 22);
			this.mnuOpen.Text = "&Open Positioning Blocks (opos)";
			this.mnuOpen.Click += new System.EventHandler(this.mnuOpen_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(255, 6);
			// 
			// mnuSave
			// 
			this.mnuSave.Name = "mnuSave";
			this.mnuSave.Size = new System.Drawing.Size(258, 22);
			this.mnuSave.Text = "&Save Positioning Blocks (opos)";
			this.mnuSave.Click += new System.EventHandler(this.mnuSave_Click);
			// 
			// ToolStripSeparator4
			// 
			this.ToolStripSeparator4.Name = "ToolStripSeparator4";
			this.ToolStripSeparator4.Size = new System.Drawing.Size(255, 6);
			// 
			// mnuExport
			// 
			this.mnuExport.Name = "mnuExport";
			this.mnuExport.Size = new System.Drawing.Size(258, 22);
			this.mnuExport.Text = "&Export Window (bmp, jpg, png, tif)";
			this.mnuExport.Click += new System.EventHandler(this.mnuExport_Click);
			// 
			// mnuPrint
			// 
			this.mnuPrint.Name = "mnuPrint";
			this.mnuPrint.Size = new System.Drawing.Size(258, 22);
			this.mnuPrint.Text = "&Print";
			this.mnuPrint.Click += new System.EventHandler(this.mnuPrint_Click);
			// 
			// mnuPrintPreview
			// 
			this.mnuPrintPreview.Name = "mnuPrintPreview";
			this.mnuPrintPreview.Size = new System.Drawing.Size(258, 22);
			this.mnuPrintPreview.Text = "Print with Pre&view";
			this.mnuPrintPreview.Click += new System.EventHandler(this.mnuPrintPreview_Click);
			// 
			// ToolStripSeparator3
			// 
			this.ToolStripSeparator3.Name = "ToolStripSeparator3";
			this.ToolStripSeparator3.Size = new System.Drawing.Size(255, 6);
			// 
			// mnuExit
			// 
			this.mnuExit.Name = "mnuExit";
			this.mnuExit.Size = new System.Drawing.Size(258, 22);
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
			// picFixedBlock0
			// 
			this.picFixedBlock0.BackColor = System.Drawing.Color.White;
			this.picFixedBlock0.Location = new System.Drawing.Point(103, 72);
			this.picFixedBlock0.Margin = new System.Windows.Forms.Padding(0);
			this.picFixedBlock0.Name = "picFixedBlock0";
			this.picFixedBlock0.Size = new System.Drawing.Size(30, 15);
			this.picFixedBlock0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picFixedBlock0.TabIndex = 2;
			this.picFixedBlock0.TabStop = false;
			this.picFixedBlock0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picFixedBlock0_MouseDown);
			this.picFixedBlock0.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picFixedBlock0_MouseMove);
			// 
			// picFixedBlock1
			// 
			this.picFixedBlock1.BackColor = System.Drawing.Color.White;
			this.picFixedBlock1.Location = new System.Drawing.Point(149, 72);
			this.picFixedBlock1.Name = "picFixedBlock1";
			this.picFixedBlock1.Size = new System.Drawing.Size(30, 15);
			this.picFixedBlock1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picFixedBlock1.TabIndex = 3;
			this.picFixedBlock1.TabStop = false;
			this.picFixedBlock1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picFixedBlock1_MouseDown);
			this.picFixedBlock1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picFixedBlock1_MouseMove);
			// 
			// picFixedBlock2
			// 
			this.picFixedBlock2.BackColor = System.Drawing.Color.White;
			this.picFixedBlock2.Location = new System.Drawing.Point(195, 72);
			this.picFixedBlock2.Name = "picFixedBlock2";
			this.picFixedBlock2.Size = new System.Drawing.Size(30, 15);
			this.picFixedBlock2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picFixedBlock2.TabIndex = 4;
			this.picFixedBlock2.TabStop = false;
			this.picFixedBlock2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picFixedBlock2_MouseDown);
			this.picFixedBlock2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picFixedBlock2_MouseMove);
			// 
			// picFixedBlock3
			// 
			this.picFixedBlock3.BackColor = System.Drawing.Color.White;
			this.picFixedBlock3.Location = new System.Drawing.Point(242, 72);
			this.picFixedBlock3.Name = "picFixedBlock3";
			this.picFixedBlock3.Size = new System.Drawing.Size(30, 15);
			this.picFixedBlock3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picFixedBlock3.TabIndex = 5;
			this.picFixedBlock3.TabStop = false;
			this.picFixedBlock3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picFixedBlock3_MouseDown);
			this.picFixedBlock3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picFixedBlock3_MouseMove);
			// 
			// picAdjBlock0
			// 
			this.picAdjBlock0.BackColor = System.Drawing.Color.White;
			this.picAdjBlock0.Location = new System.Drawing.Point(341, 72);
			this.picAdjBlock0.Name = "picAdjBlock0";
			this.picAdjBlock0.Size = new System.Drawing.Size(30, 15);
			this.picAdjBlock0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picAdjBlock0.TabIndex = 6;
			this.picAdjBlock0.TabStop = false;
			this.picAdjBlock0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picAdjBlock0_MouseDown);
			this.picAdjBlock0.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picAdjBlock0_MouseMove);
			// 
			// picAdjBlock1
			// 
			this.picAdjBlock1.BackColor = System.Drawing.Color.White;
			this.picAdjBlock1.Location = new System.Drawing.Point(401, 72);
			this.picAdjBlock1.Name = "picAdjBlock1";
			this.picAdjBlock1.Size = new System.Drawing.Size(30, 15);
			this.picAdjBlock1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picAdjBlock1.TabIndex = 7;
			this.picAdjBlock1.TabStop = false;
			this.picAdjBlock1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picAdjBlock1_MouseDown);
			this.picAdjBlock1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picAdjBlock1_MouseMove);
			// 
			// picAdjBlock2
			// 
			this.picAdjBlock2.BackColor = System.Drawing.Color.White;
			this.picAdjBlock2.Location = new System.Drawing.Point(453, 72);
			this.picAdjBlock2.Name = "picAdjBlock2";
			this.picAdjBlock2.Size = new System.Drawing.Size(30, 15);
			this.picAdjBlock2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picAdjBlock2.TabIndex = 8;
			this.picAdjBlock2.TabStop = false;
			this.picAdjBlock2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picAdjBlock2_MouseDown);
			this.picAdjBlock2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picAdjBlock2_MouseMove);
			// 
			// picAdjBlock3
			// 
			this.picAdjBlock3.BackColor = System.Drawing.Color.White;
			this.picAdjBlock3.Location = new System.Drawing.Point(499, 72);
			this.picAdjBlock3.Name = "picAdjBlock3";
			this.picAdjBlock3.Size = new System.Drawing.Size(30, 15);
			this.picAdjBlock3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picAdjBlock3.TabIndex = 9;
			this.picAdjBlock3.TabStop = false;
			this.picAdjBlock3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picAdjBlock3_MouseDown);
			this.picAdjBlock3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picAdjBlock3_MouseMove);
			// 
			// imlHorizBlocks
			// 
			this.imlHorizBlocks.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlHorizBlocks.ImageStream")));
			this.imlHorizBlocks.TransparentColor = System.Drawing.Color.Transparent;
			this.imlHorizBlocks.Images.SetKeyName(0, "Fixed Block - horiz up.bmp");
			this.imlHorizBlocks.Images.SetKeyName(1, "Fixed Block - horiz down.bmp");
			this.imlHorizBlocks.Images.SetKeyName(2, "Adj Block - horiz up.bmp");
			this.imlHorizBlocks.Images.SetKeyName(3, "Adj Block - horiz down.bmp");
			// 
			// imlVertBlocks
			// 
			this.imlVertBlocks.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlVertBlocks.ImageStream")));
			this.imlVertBlocks.TransparentColor = System.Drawing.Color.Transparent;
			this.imlVertBlocks.Images.SetKeyName(0, "Fixed Block - vert left.bmp");
			this.imlVertBlocks.Images.SetKeyName(1, "Fixed Block - vert right.bmp");
			this.imlVertBlocks.Images.SetKeyName(2, "Adj Block - vert left.bmp");
			this.imlVertBlocks.Images.SetKeyName(3, "Adj Block - vert right.bmp");
			// 
			// picActiveBorder
			// 
			this.picActiveBorder.BackColor = System.Drawing.Color.Lime;
			this.picActiveBorder.Location = new System.Drawing.Point(47, 72);
			this.picActiveBorder.Name = "picActiveBorder";
			this.picActiveBorder.Size = new System.Drawing.Size(30, 15);
			this.picActiveBorder.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picActiveBorder.TabIndex = 10;
			this.picActiveBorder.TabStop = false;
			// 
			// tstTop
			// 
			this.tstTop.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tstTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel4,
            this.btnOpen,
            this.btnSave,
            this.toolStripSeparator9,
            this.ToolStripLabel1,
            this.btnAddFixedBlock,
            this.btnAddAdjBlock,
            this.ToolStripSeparator1,
            this.ToolStripLabel2,
            this.btnRotateActiveBlock,
            this.ToolStripSeparator2,
            this.ToolStripLabel3,
            this.btnRemoveActiveBlock,
            this.btnRemoveAllBlocks});
			this.tstTop.Location = new System.Drawing.Point(0, 24);
			this.tstTop.Name = "tstTop";
			this.tstTop.Size = new System.Drawing.Size(684, 25);
			this.tstTop.TabIndex = 1;
			this.tstTop.Text = "ToolStrip1";
			// 
			// toolStripLabel4
			// 
			this.toolStripLabel4.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
			this.toolStripLabel4.Name = "toolStripLabel4";
			this.toolStripLabel4.Size = new System.Drawing.Size(25, 22);
			this.toolStripLabel4.Text = "File";
			// 
			// btnOpen
			// 
			this.btnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOpen.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen.Image")));
			this.btnOpen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnOpen.ImageTransparentColor = System.Drawing.Color.White;
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(23, 22);
			this.btnOpen.Text = "ToolStripButton3";
			this.btnOpen.ToolTipText = "open positioning blocks";
			this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
			// 
			// btnSave
			// 
			this.btnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
			this.btnSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnSave.ImageTransparentColor = System.Drawing.Color.White;
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(23, 22);
			this.btnSave.ToolTipText = "save positioning blocks";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
			// 
			// ToolStripLabel1
			// 
			this.ToolStripLabel1.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
			this.ToolStripLabel1.Name = "ToolStripLabel1";
			this.ToolStripLabel1.Size = new System.Drawing.Size(61, 22);
			this.ToolStripLabel1.Text = "Add Block";
			// 
			// btnAddFixedBlock
			// 
			this.btnAddFixedBlock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnAddFixedBlock.Image = ((System.Drawing.Image)(resources.GetObject("btnAddFixedBlock.Image")));
			this.btnAddFixedBlock.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnAddFixedBlock.ImageTransparentColor = System.Drawing.Color.White;
			this.btnAddFixedBlock.Name = "btnAddFixedBlock";
			this.btnAddFixedBlock.Size = new System.Drawing.Size(23, 22);
			this.btnAddFixedBlock.Text = "ToolStripButton1";
			this.btnAddFixedBlock.ToolTipText = "add fixed block";
			this.btnAddFixedBlock.Click += new System.EventHandler(this.btnAddFixedBlock_Click);
			// 
			// btnAddAdjBlock
			// 
			this.btnAddAdjBlock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnAddAdjBlock.Image = ((System.Drawing.Image)(resources.GetObject("btnAddAdjBlock.Image")));
			this.btnAddAdjBlock.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnAddAdjBlock.ImageTransparentColor = System.Drawing.Color.White;
			this.btnAddAdjBlock.Name = "btnAddAdjBlock";
			this.btnAddAdjBlock.Size = new System.Drawing.Size(23, 22);
			this.btnAddAdjBlock.Text = "ToolStripButton2";
			this.btnAddAdjBlock.ToolTipText = "add adjustable block";
			this.btnAddAdjBlock.Click += new System.EventHandler(this.btnAddAdjBlock_Click);
			// 
			// ToolStripSeparator1
			// 
			this.ToolStripSeparator1.Name = "ToolStripSeparator1";
			this.ToolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// ToolStripLabel2
			// 
			this.ToolStripLabel2.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
			this.ToolStripLabel2.Name = "ToolStripLabel2";
			this.ToolStripLabel2.Size = new System.Drawing.Size(73, 22);
			this.ToolStripLabel2.Text = "Rotate Block";
			// 
			// btnRotateActiveBlock
			// 
			this.btnRotateActiveBlock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnRotateActiveBlock.Image = ((System.Drawing.Image)(resources.GetObject("btnRotateActiveBlock.Image")));
			this.btnRotateActiveBlock.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnRotateActiveBlock.ImageTransparentColor = System.Drawing.Color.White;
			this.btnRotateActiveBlock.Name = "btnRotateActiveBlock";
			this.btnRotateActiveBlock.Size = new System.Drawing.Size(23, 22);
			this.btnRotateActiveBlock.Text = "ToolStripButton5";
			this.btnRotateActiveBlock.ToolTipText = "rotate active block";
			this.btnRotateActiveBlock.Click += new System.EventHandler(this.btnRotateActiveBlock_Click);
			// 
			// ToolStripSeparator2
			// 
			this.ToolStripSeparator2.Name = "ToolStripSeparator2";
			this.ToolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// ToolStripLabel3
			// 
			this.ToolStripLabel3.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
			this.ToolStripLabel3.Name = "ToolStripLabel3";
			this.ToolStripLabel3.Size = new System.Drawing.Size(82, 22);
			this.ToolStripLabel3.Text = "Remove Block";
			// 
			// btnRemoveActiveBlock
			// 
			this.btnRemoveActiveBlock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnRemoveActiveBlock.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveActiveBlock.Image")));
			this.btnRemoveActiveBlock.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnRemoveActiveBlock.ImageTransparentColor = System.Drawing.Color.White;
			this.btnRemoveActiveBlock.Name = "btnRemoveActiveBlock";
			this.btnRemoveActiveBlock.Size = new System.Drawing.Size(23, 22);
			this.btnRemoveActiveBlock.Text = "ToolStripButton3";
			this.btnRemoveActiveBlock.ToolTipText = "remove active block";
			this.btnRemoveActiveBlock.Click += new System.EventHandler(this.btnRemoveActiveBlock_Click);
			// 
			// btnRemoveAllBlocks
			// 
			this.btnRemoveAllBlocks.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnRemoveAllBlocks.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveAllBlocks.Image")));
			this.btnRemoveAllBlocks.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.btnRemoveAllBlocks.ImageTransparentColor = System.Drawing.Color.White;
			this.btnRemoveAllBlocks.Name = "btnRemoveAllBlocks";
			this.btnRemoveAllBlocks.Size = new System.Drawing.Size(23, 22);
			this.btnRemoveAllBlocks.Text = "ToolStripButton4";
			this.btnRemoveAllBlocks.ToolTipText = "remove all blocks";
			this.btnRemoveAllBlocks.Click += new System.EventHandler(this.btnRemoveAllBlocks_Click);
			// 
			// StaBottom
			// 
			this.StaBottom.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblFileNameLabel,
            this.lblFilename});
			this.StaBottom.Location = new System.Drawing.Point(0, 674);
			this.StaBottom.Name = "StaBottom";
			this.StaBottom.Size = new System.Drawing.Size(684, 22);
			this.StaBottom.SizingGrip = false;
			this.StaBottom.TabIndex = 2;
			this.StaBottom.Text = "StatusStrip1";
			// 
			// lblFileNameLabel
			// 
			this.lblFileNameLabel.Name = "lblFileNameLabel";
			this.lblFileNameLabel.Size = new System.Drawing.Size(63, 17);
			this.lblFileNameLabel.Text = "File Name:";
			// 
			// lblFilename
			// 
			this.lblFilename.Name = "lblFilename";
			this.lblFilename.Size = new System.Drawing.Size(81, 17);
			this.lblFilename.Text = "filename.bmp";
			// 
			// cmsForm
			// 
			this.cmsForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmsOpen,
            this.cmsSave,
            this.toolStripSeparator6,
            this.cmsAddFixedBlock,
            this.cmsAddAdjBlock,
            this.toolStripSeparator8,
            this.cmsRotateActiveBlock,
            this.toolStripSeparator7,
            this.cmsRemoveActiveBlock,
            this.cmsRemoveAllBlocks});
			this.cmsForm.Name = "cmsForm";
			this.cmsForm.Size = new System.Drawing.Size(204, 176);
			// 
			// cmsOpen
			// 
			this.cmsOpen.Name = "cmsOpen";
			this.cmsOpen.Size = new System.Drawing.Size(203, 22);
			this.cmsOpen.Text = "&Open Positioning Blocks";
			this.cmsOpen.Click += new System.EventHandler(this.cmsOpen_Click);
			// 
			// cmsSave
			// 
			this.cmsSave.Name = "cmsSave";
			this.cmsSave.Size = new System.Drawing.Size(203, 22);
			this.cmsSave.Text = "&Save Positioning Blocks";
			this.cmsSave.Click += new System.EventHandler(this.cmsSave_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(200, 6);
			// 
			// cmsAddFixedBlock
			// 
			this.cmsAddFixedBlock.Name = "cmsAddFixedBlock";
			this.cmsAddFixedBlock.Size = new System.Drawing.Size(203, 22);
			this.cmsAddFixedBlock.Text = "Add &Fixed Block";
			this.cmsAddFixedBlock.Click += new System.EventHandler(this.cmsAddFixedBlock_Click);
			// 
			// cmsAddAdjBlock
			// 
			this.cmsAddAdjBlock.Name = "cmsAddAdjBlock";
			this.cmsAddAdjBlock.Size = new System.Drawing.Size(203, 22);
			this.cmsAddAdjBlock.Text = "Add &Adjustable Block";
			this.cmsAddAdjBlock.Click += new System.EventHandler(this.cmsAddAdjBlock_Click);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size(200, 6);
			// 
			// cmsRotateActiveBlock
			// 
			this.cmsRotateActiveBlock.Name = "cmsRotateActiveBlock";
			this.cmsRotateActiveBlock.Size = new System.Drawing.Size(203, 22);
			this.cmsRotateActiveBlock.Text = "&Rotate Block";
			this.cmsRotateActiveBlock.Click += new System.EventHandler(this.cmsRotateActiveBlock_Click);
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(200, 6);
			// 
			// cmsRemoveActiveBlock
			// 
			this.cmsRemoveActiveBlock.Name = "cmsRemoveActiveBlock";
			this.cmsRemoveActiveBlock.Size = new System.Drawing.Size(203, 22);
			this.cmsRemoveActiveBlock.Text = "Re&move Block";
			this.cmsRemoveActiveBlock.Click += new System.EventHandler(this.cmsRemoveActiveBlock_Click);
			// 
			// cmsRemoveAllBlocks
			// 
			this.cmsRemoveAllBlocks.Name = "cmsRemoveAllBlocks";
			this.cmsRemoveAllBlocks.Size = new System.Drawing.Size(203, 22);
			this.cmsRemoveAllBlocks.Text = "Remo&ve All Blocks";
			this.cmsRemoveAllBlocks.Click += new System.EventHandler(this.cmsRemoveAllBlocks_Click);
			// 
			// vPosBlocks
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(684, 696);
			this.ContextMenuStrip = this.cmsForm;
			this.Controls.Add(this.StaBottom);
			this.Controls.Add(this.tstTop);
			this.Controls.Add(this.picAdjBlock3);
			this.Controls.Add(this.picAdjBlock2);
			this.Controls.Add(this.picAdjBlock1);
			this.Controls.Add(this.picAdjBlock0);
			this.Controls.Add(this.picFixedBlock3);
			this.Controls.Add(this.picFixedBlock2);
			this.Controls.Add(this.picFixedBlock1);
			this.Controls.Add(this.picFixedBlock0);
			this.Controls.Add(this.mstPosBlocks);
			this.Controls.Add(this.picActiveBorder);
			this.Controls.Add(this.picPlatform);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.MainMenuStrip = this.mstPosBlocks;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "vPosBlocks";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Positioning Blocks";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vPosBlocks_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vPosBlocks_FormClosed);
			this.Load += new System.EventHandler(this.vPosBlocks_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vPosBlocks_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vPosBlocks_KeyPress);
			((System.ComponentModel.ISupportInitialize)(this.picPlatform)).EndInit();
			this.mstPosBlocks.ResumeLayout(false);
			this.mstPosBlocks.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picFixedBlock0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picFixedBlock1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picFixedBlock2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picFixedBlock3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picAdjBlock0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picAdjBlock1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picAdjBlock2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picAdjBlock3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picActiveBorder)).EndInit();
			this.tstTop.ResumeLayout(false);
			this.tstTop.PerformLayout();
			this.StaBottom.ResumeLayout(false);
			this.StaBottom.PerformLayout();
			this.cmsForm.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        /// <summary>
        /// Builds the controls only; window placement, selection and block layout are set up in
        /// vPosBlocks_Load.
        /// </summary>
        public vPosBlocks()
		{

			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// Add any initialization after the InitializeComponent() call
			this.Text = "Positioning Blocks";
			this.ShowInTaskbar = false;
		}
        #region Load/Close

        /// <summary>
        /// Runs when the form is first shown. It positions the window, records in shared flags that
        /// the tool is open, checks the toggle buttons that open it, then clears the selection and
        /// lays out the blocks from pPosBlocks. An exception skips the remaining steps and is
        /// passed to pException.ProcessException.
        /// </summary>
        private void vPosBlocks_Load(object sender, System.EventArgs e)
        {

            try
            {

                this.KeyPreview = true;

                setFormSizeAndLocation();

                // The flag and toggle states set here are reversed in vPosBlocks_FormClosed. The
                // pTmcUi form's button is touched only while pTmcUi.g_FLoaded is true.
                pPosBlocks.g_FLoaded = true;
                uMain.VUi.IbtnPosBlocks_Checked = true;
                if (pTmcUi.g_FLoaded)
                {
                    pTmcUi.g_Form.IbtnPosBlocks_Checked = true;
                }

                SetupTopMenubarVisibility();

                // Clear the selection before the re-layout; InitControls then hides the outline to
                // match.
                initVariables();
                InitControls();

            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        /// <summary>
        /// Places the window either at its saved position or beside the main window's slider panel.
        /// Because StartPosition is Manual, the Top/Left/Location assigned here are the ones used.
        /// </summary>
        private void setFormSizeAndLocation()
        {
            Point thePoint = new Point();
            Point newLoc = new Point();

            try
            {
                // The saved spot is used only when the remember preference is on and both
                // coordinates lie between 0 and the main window's size minus this form's size. For
                // example, a 700-px-wide form in a 1000-px-wide main window needs a saved Left of
                // 300 or less.
                if (pUserPref.g_RemWindowLocAndSize && (pPosBlocks.g_WindowTop >= 0) && (pPosBlocks.g_WindowLeft >= 0) && (pPosBlocks.g_WindowTop <= uMain.VUi.Height - this.Height) && (pPosBlocks.g_WindowLeft <= uMain.VUi.Width - this.Width))
                {
                    this.Top = pPosBlocks.g_WindowTop;
                    this.Left = pPosBlocks.g_WindowLeft;
                }
                else
                {
                    // Fallback: the point just right of the slider panel, in the main window's
                    // client coordinates, is converted with PointToScreen so it can be assigned as
                    // this form's Location.
                    thePoint.X = uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width;
                    thePoint.Y = uMain.VUi.IpanSlider_Top;
                    newLoc = uMain.VUi.PointToScreen(thePoint);
                    this.Location = newLoc;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        /// <summary>
        /// Stores the position for setFormSizeAndLocation on the next open. It is stored whatever
        /// the preference, but it is only read back when the remember preference is on.
        /// </summary>
        private void vPosBlocks_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            pPosBlocks.g_WindowTop = this.Top;
            pPosBlocks.g_WindowLeft = this.Left;
        }
        /// <summary>
        /// Undoes the flags set in vPosBlocks_Load. Block data in pPosBlocks is left untouched, so
        /// reopening the tool shows the same layout.
        /// </summary>
        private void vPosBlocks_FormClosed(object sender, FormClosedEventArgs e)
        {
            pPosBlocks.g_FLoaded = false;
            uMain.VUi.IbtnPosBlocks_Checked = false;
            if (pTmcUi.g_FLoaded)
            {
                pTmcUi.g_Form.IbtnPosBlocks_Checked = false;
            }
        }

        #endregion
        #region Key Commands

        /// <summary>
        /// KeyPreview is set, so keys pressed while any child control has focus reach this form
        /// first and go to the shared handling in uUtility.
        /// </summary>
        private void vPosBlocks_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //this gets the Key Press and handles hotkeys
            uUtility.KeyIsDown(e);
        }
        /// <summary>
        /// Character input goes through KeyPress to a separate uUtility entry, apart from the key
        /// codes sent from KeyDown.
        /// </summary>
        private void vPosBlocks_KeyPress(object sender, KeyPressEventArgs e)
        {
            //this gets the Key Press and handles hotkeys
            uUtility.KeyIsPress(e);
        }

        #endregion
        #region Menu Bar
        public void SetupTopMenubarVisibility()
        {
        }

        #endregion
        #region Init
        /// <summary>
        /// Resets only the selection; block data is not touched. Called on load and after a file is
        /// opened, each time before InitControls.
        /// </summary>
        private void initVariables()
        {
            p_ActiveBlockIndex = -1;
        }
        /// <summary>
        /// Rebuilds the view from pPosBlocks. In each type's four slots, an existing slot gets the
        /// picture for its stored rotation and is placed at its stored hole; other slots are
        /// hidden. It also blanks the file-name label and hides the outline, so a caller that wants
        /// a file name shown must set it afterwards.
        /// </summary>
        public void InitControls()
        {
            lblFilename.Text = "";

            picActiveBorder.Visible = false;

            if (pPosBlocks.g_FixedBlockExists[0])
            {
                assignPicture(e_BlockType.fixed_, pPosBlocks.g_FixedBlockRotPos[0], picFixedBlock0);
                // Column X gives Left = platform.Left + 40 + (X−1)·20 − 10, so column 1 → +30 and
                // column 3 → +70. Row Y is counted up from the platform's bottom: with a
                // 600-px-high platform, row 1 → Top + 550 and row 27 → Top + 30.
                // processMouseMoveOnBlock produces the same placement.
                picFixedBlock0.Left = picPlatform.Left + PLATFORM_BORDER_SIZE + (pPosBlocks.g_FixedBlockHoleNumX[0] - 1) * PLATFORM_HOLE_SPACING - 10;
                picFixedBlock0.Top = picPlatform.Top + picPlatform.Height - (PLATFORM_BORDER_SIZE + (pPosBlocks.g_FixedBlockHoleNumY[0] - 1) * PLATFORM_HOLE_SPACING + 10);
                picFixedBlock0.Visible = true;
            }
            else
            {
                picFixedBlock0.Visible = false;
            }

            if (pPosBlocks.g_FixedBlockExists[1])
            {
                assignPicture(e_BlockType.fixed_, pPosBlocks.g_FixedBlockRotPos[1], picFixedBlock1);
                picFixedBlock1.Left = picPlatform.Left + PLATFORM_BORDER_SIZE + (pPosBlocks.g_FixedBlockHoleNumX[1] - 1) * PLATFORM_HOLE_SPACING - 10;
                picFixedBlock1.Top = picPlatform.Top + picPlatform.Height - (PLATFORM_BORDER_SIZE + (pPosBlocks.g_FixedBlockHoleNumY[1] - 1) * PLATFORM_HOLE_SPACING + 10);
                picFixedBlock1.Visible = true;
            }
            else
            {
                picFixedBlock1.Visible = false;
            }

            if (pPosBlocks.g_FixedBlockExists[2])
            {
                assignPicture(e_BlockType.fixed_, pPosBlocks.g_FixedBlockRotPos[2], picFixedBlock2);
                picFixedBlock2.Left = picPlatform.Left + PLATFORM_BORDER_SIZE + (pPosBlocks.g_FixedBlockHoleNumX[2] - 1) * PLATFORM_HOLE_SPACING - 10;
                picFixedBlock2.Top = picPlatform.Top + picPlatform.Height - (PLATFORM_BORDER_SIZE + (pPosBlocks.g_FixedBlockHoleNumY[2] - 1) * PLATFORM_HOLE_SPACING + 10);
                picFixedBlock2.Visible = true;
            }
            else
            {
                picFixedBlock2.Visible = false;
            }

            if (pPosBlocks.g_FixedBlockExists[3])
            {
                assignPicture(e_BlockType.fixed_, pPosBlocks.g_FixedBlockRotPos[3], picFixedBlock3);
                picFixedBlock3.Left = picPlatform.Left + PLATFORM_BORDER_SIZE + (pPosBlocks.g_FixedBlockHoleNumX[3] - 1) * PLATFORM_HOLE_SPACING - 10;
                picFixedBlock3.Top = picPlatform.Top + picPlatform.Height - (PLATFORM_BORDER_SIZE + (pPosBlocks.g_FixedBlockHoleNumY[3] - 1) * PLATFORM_HOLE_SPACING + 10);
                picFixedBlock3.Visible = true;
            }
            else
            {
                picFixedBlock3.Visible = false;
            }

            if (pPosBlocks.g_AdjBlockExists[0])
            {
                assignPicture(e_BlockType.adjustable, pPosBlocks.g_AdjBlockRotPos[0], picAdjBlock0);
                picAdjBlock0.Left = picPlatform.Left + PLATFORM_BORDER_SIZE + (pPosBlocks.g_AdjBlockHoleNumX[0] - 1) * PLATFORM_HOLE_SPACING - 10;
                picAdjBlock0.Top = picPlatform.Top + picPlatform.Height - (PLATFORM_BORDER_SIZE + (pPosBlocks.g_AdjBlockHoleNumY[0] - 1) * PLATFORM_HOLE_SPACING + 10);
                picAdjBlock0.Visible = true;
            }
            else
            {
                picAdjBlock0.Visible = false;
            }

            if (pPosBlocks.g_AdjBlockExists[1])
            {
                assignPicture(e_BlockType.adjustable, pPosBlocks.g_AdjBlockRotPos[1], picAdjBlock1);
                picAdjBlock1.Left = picPlatform.Left + PLATFORM_BORDER_SIZE + (pPosBlocks.g_AdjBlockHoleNumX[1] - 1) * PLATFORM_HOLE_SPACING - 10;
                picAdjBlock1.Top = picPlatform.Top + picPlatform.Height - (PLATFORM_BORDER_SIZE + (pPosBlocks.g_AdjBlockHoleNumY[1] - 1) * PLATFORM_HOLE_SPACING + 10);
                picAdjBlock1.Visible = true;
            }
            else
            {
                picAdjBlock1.Visible = false;
            }

            if (pPosBlocks.g_AdjBlockExists[2])
            {
                assignPicture(e_BlockType.adjustable, pPosBlocks.g_AdjBlockRotPos[2], picAdjBlock2);
                picAdjBlock2.Left = picPlatform.Left + PLATFORM_BORDER_SIZE + (pPosBlocks.g_AdjBlockHoleNumX[2] - 1) * PLATFORM_HOLE_SPACING - 10;
                picAdjBlock2.Top = picPlatform.Top + picPlatform.Height - (PLATFORM_BORDER_SIZE + (pPosBlocks.g_AdjBlockHoleNumY[2] - 1) * PLATFORM_HOLE_SPACING + 10);
                picAdjBlock2.Visible = true;
            }
            else
            {
                picAdjBlock2.Visible = false;
            }

            if (pPosBlocks.g_AdjBlockExists[3])
            {
                assignPicture(e_BlockType.adjustable, pPosBlocks.g_AdjBlockRotPos[3], picAdjBlock3);
                picAdjBlock3.Left = picPlatform.Left + PLATFORM_BORDER_SIZE + (pPosBlocks.g_AdjBlockHoleNumX[3] - 1) * PLATFORM_HOLE_SPACING - 10;
                picAdjBlock3.Top = picPlatform.Top + picPlatform.Height - (PLATFORM_BORDER_SIZE + (pPosBlocks.g_AdjBlockHoleNumY[3] - 1) * PLATFORM_HOLE_SPACING + 10);
                picAdjBlock3.Visible = true;
            }
            else
            {
                picAdjBlock3.Visible = false;
            }

        }

        /// <summary>
        /// Picks the bitmap for a block type and rotation: horizontal rotations come from
        /// imlHorizBlocks and vertical ones from imlVertBlocks, with indexes 0/1 for fixed and 2/3
        /// for adjustable blocks. A rotation that matches no case leaves the previous image in
        /// place.
        /// </summary>
        private void assignPicture(e_BlockType blockType_, pPosBlocks.E_BlockRotation position_, PictureBox picBox_)
        {
            if (blockType_ == e_BlockType.fixed_)
            {
                switch (position_)
                {
                    case pPosBlocks.E_BlockRotation.horizUp:
                        picBox_.Image = imlHorizBlocks.Images[0];
                        break;
                    case pPosBlocks.E_BlockRotation.horizDown:
                        picBox_.Image = imlHorizBlocks.Images[1];
                        break;
                    case pPosBlocks.E_BlockRotation.vertLeft:
                        picBox_.Image = imlVertBlocks.Images[0];
                        break;
                    case pPosBlocks.E_BlockRotation.vertRight:
                        picBox_.Image = imlVertBlocks.Images[1];
                        break;
                }
            }
            else if (blockType_ == e_BlockType.adjustable)
            {
                switch (position_)
                {
                    case pPosBlocks.E_BlockRotation.horizUp:
                        picBox_.Image = imlHorizBlocks.Images[2];
                        break;
                    case pPosBlocks.E_BlockRotation.horizDown:
                        picBox_.Image = imlHorizBlocks.Images[3];
                        break;
                    case pPosBlocks.E_BlockRotation.vertLeft:
                        picBox_.Image = imlVertBlocks.Images[2];
                        break;
                    case pPosBlocks.E_BlockRotation.vertRight:
                        picBox_.Image = imlVertBlocks.Images[3];
                        break;
                }
            }

            // setActiveBorderDimensions reads these sizes, so it must run after any call here for
            // the active block.
            picBox_.Width = picBox_.Image.Width;
            picBox_.Height = picBox_.Image.Height;
        }

        /// <summary>
        /// Sizes the outline to the active block plus ACTIVE_BLOCK_BORDER on each side and fixes
        /// the z-order. The outline is raised first and the active block after it, so the block
        /// covers the outline's centre and also sits above the other blocks. With index -1 no case
        /// matches and only the outline is raised.
        /// </summary>
        private void setActiveBorderDimensions()
        {
            try
            {
                picActiveBorder.BringToFront();

                if (p_ActiveBlockType == e_BlockType.fixed_)
                {
                    switch (p_ActiveBlockIndex)
                    {
                        case 0:
                            picActiveBorder.Width = picFixedBlock0.Width + (2 * ACTIVE_BLOCK_BORDER);
                            picActiveBorder.Height = picFixedBlock0.Height + (2 * ACTIVE_BLOCK_BORDER);
                            picFixedBlock0.BringToFront();

                            break;
                        case 1:
                            picActiveBorder.Width = picFixedBlock1.Width + (2 * ACTIVE_BLOCK_BORDER);
                            picActiveBorder.Height = picFixedBlock1.Height + (2 * ACTIVE_BLOCK_BORDER);
                            picFixedBlock1.BringToFront();

                            break;
                        case 2:
                            picActiveBorder.Width = picFixedBlock2.Width + (2 * ACTIVE_BLOCK_BORDER);
                            picActiveBorder.Height = picFixedBlock2.Height + (2 * ACTIVE_BLOCK_BORDER);
                            picFixedBlock2.BringToFront();

                            break;
                        case 3:
                            picActiveBorder.Width = picFixedBlock3.Width + (2 * ACTIVE_BLOCK_BORDER);
                            picActiveBorder.Height = picFixedBlock3.Height + (2 * ACTIVE_BLOCK_BORDER);
                            picFixedBlock3.BringToFront();

                            break;
                    }
                }

                if (p_ActiveBlockType == e_BlockType.adjustable)
                {
                    switch (p_ActiveBlockIndex)
                    {
                        case 0:
                            picActiveBorder.Width = picAdjBlock0.Width + (2 * ACTIVE_BLOCK_BORDER);
                            picActiveBorder.Height = picAdjBlock0.Height + (2 * ACTIVE_BLOCK_BORDER);
                            picAdjBlock0.BringToFront();

                            break;
                        case 1:
                            picActiveBorder.Width = picAdjBlock1.Width + (2 * ACTIVE_BLOCK_BORDER);
                            picActiveBorder.Height = picAdjBlock1.Height + (2 * ACTIVE_BLOCK_BORDER);
                            picAdjBlock1.BringToFront();

                            break;
                        case 2:
                            picActiveBorder.Width = picAdjBlock2.Width + (2 * ACTIVE_BLOCK_BORDER);
                            picActiveBorder.Height = picAdjBlock2.Height + (2 * ACTIVE_BLOCK_BORDER);
                            picAdjBlock2.BringToFront();

                            break;
                        case 3:
                            picActiveBorder.Width = picAdjBlock3.Width + (2 * ACTIVE_BLOCK_BORDER);
                            picActiveBorder.Height = picAdjBlock3.Height + (2 * ACTIVE_BLOCK_BORDER);
                            picAdjBlock3.BringToFront();

                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Moves the outline ACTIVE_BLOCK_BORDER up and left of the active block's current
        /// Left/Top. Call it after every move of the block. It does not resize the outline;
        /// setActiveBorderDimensions does that.
        /// </summary>
        private void setActiveBorderPosition()
        {
            try
            {
                if (p_ActiveBlockType == e_BlockType.fixed_)
                {
                    switch (p_ActiveBlockIndex)
                    {
                        case 0:
                            picActiveBorder.Left = picFixedBlock0.Left - ACTIVE_BLOCK_BORDER;
                            picActiveBorder.Top = picFixedBlock0.Top - ACTIVE_BLOCK_BORDER;
                            break;
                        case 1:
                            picActiveBorder.Left = picFixedBlock1.Left - ACTIVE_BLOCK_BORDER;
                            picActiveBorder.Top = picFixedBlock1.Top - ACTIVE_BLOCK_BORDER;
                            break;
                        case 2:
                            picActiveBorder.Left = picFixedBlock2.Left - ACTIVE_BLOCK_BORDER;
                            picActiveBorder.Top = picFixedBlock2.Top - ACTIVE_BLOCK_BORDER;
                            break;
                        case 3:
                            picActiveBorder.Left = picFixedBlock3.Left - ACTIVE_BLOCK_BORDER;
                            picActiveBorder.Top = picFixedBlock3.Top - ACTIVE_BLOCK_BORDER;
                            break;
                    }
                }

                if (p_ActiveBlockType == e_BlockType.adjustable)
                {
                    switch (p_ActiveBlockIndex)
                    {
                        case 0:
                            picActiveBorder.Left = picAdjBlock0.Left - ACTIVE_BLOCK_BORDER;
                            picActiveBorder.Top = picAdjBlock0.Top - ACTIVE_BLOCK_BORDER;
                            break;
                        case 1:
                            picActiveBorder.Left = picAdjBlock1.Left - ACTIVE_BLOCK_BORDER;
                            picActiveBorder.Top = picAdjBlock1.Top - ACTIVE_BLOCK_BORDER;
                            break;
                        case 2:
                            picActiveBorder.Left = picAdjBlock2.Left - ACTIVE_BLOCK_BORDER;
                            picActiveBorder.Top = picAdjBlock2.Top - ACTIVE_BLOCK_BORDER;
                            break;
                        case 3:
                            picActiveBorder.Left = picAdjBlock3.Left - ACTIVE_BLOCK_BORDER;
                            picActiveBorder.Top = picAdjBlock3.Top - ACTIVE_BLOCK_BORDER;
                            break;
                    }
                }

                // Repaints immediately, so the outline keeps pace with the block during a drag.
                picActiveBorder.Refresh();
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        #endregion
        #region Canvas Control
        /// <summary>
        /// Each MouseDown selects its own slot before blockJustClicked draws the outline. The drag
        /// depends on this, because processMouseMoveOnBlock writes to the arrays at
        /// p_ActiveBlockIndex, not at the box it is given.
        /// </summary>
        private void picFixedBlock0_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            p_ActiveBlockType = e_BlockType.fixed_;
            p_ActiveBlockIndex = 0;
            blockJustClicked();
        }
        private void picFixedBlock1_MouseDown(object sender, MouseEventArgs e)
        {
            p_ActiveBlockType = e_BlockType.fixed_;
            p_ActiveBlockIndex = 1;
            blockJustClicked();
        }
        private void picFixedBlock2_MouseDown(object sender, MouseEventArgs e)
        {
            p_ActiveBlockType = e_BlockType.fixed_;
            p_ActiveBlockIndex = 2;
            blockJustClicked();
        }
        private void picFixedBlock3_MouseDown(object sender, MouseEventArgs e)
        {
            p_ActiveBlockType = e_BlockType.fixed_;
            p_ActiveBlockIndex = 3;
            blockJustClicked();
        }
        private void picAdjBlock0_MouseDown(object sender, MouseEventArgs e)
        {
            p_ActiveBlockType = e_BlockType.adjustable;
            p_ActiveBlockIndex = 0;
            blockJustClicked();
        }
        private void picAdjBlock1_MouseDown(object sender, MouseEventArgs e)
        {
            p_ActiveBlockType = e_BlockType.adjustable;
            p_ActiveBlockIndex = 1;
            blockJustClicked();
        }
        private void picAdjBlock2_MouseDown(object sender, MouseEventArgs e)
        {
            p_ActiveBlockType = e_BlockType.adjustable;
            p_ActiveBlockIndex = 2;
            blockJustClicked();
        }
        private void picAdjBlock3_MouseDown(object sender, MouseEventArgs e)
        {
            p_ActiveBlockType = e_BlockType.adjustable;
            p_ActiveBlockIndex = 3;
            blockJustClicked();
        }
        /// <summary>
        /// Shared tail of the eight MouseDown handlers. Dimensions are set before position, since
        /// that step also raises the block; then the outline is shown and the skip-one-move flag is
        /// armed.
        /// </summary>
        private void blockJustClicked()
        {
            //bring to front the just clicked on block
            setActiveBorderDimensions();
            setActiveBorderPosition();
            picActiveBorder.Visible = true;
            p_BlockJustClicked = true;
        }

        /// <summary>
        /// Only left-button drags move a block. e.X/e.Y are relative to the block box, so adding
        /// the box's offset from the platform gives the cursor in platform pixels. For example, a
        /// box at platform +70,+90 with the cursor at 5,10 inside it gives (75,100).
        /// </summary>
        private void picFixedBlock0_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (!p_BlockJustClicked)
                {
                    processMouseMoveOnBlock(picFixedBlock0, picFixedBlock0.Left - picPlatform.Left + e.X, picFixedBlock0.Top - picPlatform.Top + e.Y);
                }
            }
            // Cleared on every move, pressed or not, so exactly one move event after each press is
            // ignored.
            p_BlockJustClicked = false;
        }
        /// <summary>
        /// Same steps as picFixedBlock0_MouseMove for fixed slot 1.
        /// </summary>
        private void picFixedBlock1_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (!p_BlockJustClicked)
                {
                    processMouseMoveOnBlock(picFixedBlock1, picFixedBlock1.Left - picPlatform.Left + e.X, picFixedBlock1.Top - picPlatform.Top + e.Y);
                }
            }
            p_BlockJustClicked = false;
        }
        private void picFixedBlock2_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (!p_BlockJustClicked)
                {
                    processMouseMoveOnBlock(picFixedBlock2, picFixedBlock2.Left - picPlatform.Left + e.X, picFixedBlock2.Top - picPlatform.Top + e.Y);
                }
            }
            p_BlockJustClicked = false;
        }
        private void picFixedBlock3_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (!p_BlockJustClicked)
                {
                    processMouseMoveOnBlock(picFixedBlock3, picFixedBlock3.Left - picPlatform.Left + e.X, picFixedBlock3.Top - picPlatform.Top + e.Y);
                }
            }
            p_BlockJustClicked = false;
        }
        /// <summary>
        /// Same steps as picFixedBlock0_MouseMove, for adjustable slot 0.
        /// </summary>
        private void picAdjBlock0_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (!p_BlockJustClicked)
                {
                    processMouseMoveOnBlock(picAdjBlock0, picAdjBlock0.Left - picPlatform.Left + e.X, picAdjBlock0.Top - picPlatform.Top + e.Y);
                }
            }
            p_BlockJustClicked = false;
        }
        private void picAdjBlock1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (!p_BlockJustClicked)
                {
                    processMouseMoveOnBlock(picAdjBlock1, picAdjBlock1.Left - picPlatform.Left + e.X, picAdjBlock1.Top - picPlatform.Top + e.Y);
                }
            }
            p_BlockJustClicked = false;
        }
        private void picAdjBlock2_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (!p_BlockJustClicked)
                {
                    processMouseMoveOnBlock(picAdjBlock2, picAdjBlock2.Left - picPlatform.Left + e.X, picAdjBlock2.Top - picPlatform.Top + e.Y);
                }
            }
            p_BlockJustClicked = false;
        }
        private void picAdjBlock3_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (!p_BlockJustClicked)
                {
                    processMouseMoveOnBlock(picAdjBlock3, picAdjBlock3.Left - picPlatform.Left + e.X, picAdjBlock3.Top - picPlatform.Top + e.Y);
                }
            }
            p_BlockJustClicked = false;
        }

        /// <summary>
        /// Snaps a dragged block to the nearest hole. The cursor position is turned into a hole
        /// column and row (rows counted up from the bottom) using Convert.ToInt32, which rounds to
        /// nearest with midpoints going to even. If the hole lies in columns 1–30 and rows 1–27,
        /// the box moves there, the active slot's hole numbers are updated and the outline follows.
        /// Otherwise nothing changes, and the block stays at its last accepted hole.
        /// </summary>
        private void processMouseMoveOnBlock(PictureBox picBox_, double platformX_, double platformY_)
        {
            int intX = 0;
            int intY = 0;
            int newPBoxLeft = 0;
            int newPBoxTop = 0;
            pPosBlocks.E_BlockRotation posRotation = pPosBlocks.E_BlockRotation.horizDown;
            bool isInPlatform = false;

            try
            {
                if (p_ActiveBlockIndex != -1)
                {
                    // Examples: x = 75 gives (75−40)/20 = 1.75, rounded to 2, so column 3. x = 30
                    // gives −0.5, rounded to 0, so column 1. Any x below 30 gives column 0 or
                    // less, which is rejected.
                    intX = Convert.ToInt32((platformX_ - PLATFORM_BORDER_SIZE) / PLATFORM_HOLE_SPACING) + 1;
                    // With a 600-px-high platform and y = 100: (600−100−40)/20 = 23, so row 24.
                    // Points near the bottom edge give row 1.
                    intY = Convert.ToInt32(((picPlatform.Height) - platformY_ - PLATFORM_BORDER_SIZE) / PLATFORM_HOLE_SPACING) + 1;

                    // Back from hole to pixels: column 3 → 80 and row 24 → 600 − (23·20 + 40) =
                    // 100. The box is then drawn 10 px left of and above these values.
                    newPBoxLeft = (intX - 1) * PLATFORM_HOLE_SPACING + PLATFORM_BORDER_SIZE;
                    newPBoxTop = (picPlatform.Height) - ((intY - 1) * PLATFORM_HOLE_SPACING + PLATFORM_BORDER_SIZE);

                    if (p_ActiveBlockType == e_BlockType.fixed_)
                    {
                        posRotation = pPosBlocks.g_FixedBlockRotPos[p_ActiveBlockIndex];
                    }
                    else
                    {
                        posRotation = pPosBlocks.g_AdjBlockRotPos[p_ActiveBlockIndex];
                    }

                    // Both orientations accept the same grid, columns 1–30 and rows 1–27, so the
                    // rotation read above does not change the outcome.
                    if (posRotation == pPosBlocks.E_BlockRotation.horizDown || posRotation == pPosBlocks.E_BlockRotation.horizUp)
                    {
                        if (intX >= 1 && intX <= 30 && intY >= 1 && intY <= 27)
                            isInPlatform = true;
                    }
                    else
                    {
                        if (intX >= 1 && intX <= 30 && intY >= 1 && intY <= 27)
                            isInPlatform = true;
                    }

                    // A rejected hole leaves the box, the stored hole numbers and the outline
                    // exactly where they were.
                    if (isInPlatform)
                    {
                        picBox_.Left = picPlatform.Left + newPBoxLeft - 10;
                        picBox_.Top = picPlatform.Top + newPBoxTop - 10;

                        if (p_ActiveBlockType == e_BlockType.fixed_)
                        {
                            pPosBlocks.g_FixedBlockHoleNumX[p_ActiveBlockIndex] = intX;
                            pPosBlocks.g_FixedBlockHoleNumY[p_ActiveBlockIndex] = intY;
                        }
                        else
                        {
                            pPosBlocks.g_AdjBlockHoleNumX[p_ActiveBlockIndex] = intX;
                            pPosBlocks.g_AdjBlockHoleNumY[p_ActiveBlockIndex] = intY;
                        }

                        setActiveBorderPosition();
                    }
                }

            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }

        /// <summary>
        /// Adds a fixed block in the lowest free slot at hole column 1, row 27, rotated horizDown,
        /// records it in pPosBlocks and makes it the active, outlined block. With all four slots
        /// used, it shows a message and changes nothing.
        /// </summary>
        private void btnAddFixedBlock_Click(object sender, System.EventArgs e)
        {
            int numFixedBlocks = 0;
            short i = 0;
            short blockIndex = 0;

            try
            {
                for (i = 0; i <= NUM_FIXED_BLOCKS - 1; i++)
                {
                    if (pPosBlocks.g_FixedBlockExists[i])
                    {
                        numFixedBlocks += 1;
                    }
                }
                if (numFixedBlocks == 4)
                {
                    uUtility.ShowInfoMessage("No more fixed blocks can be added.", "Add Fixed Block");
                    return;
                }

                // Fewer than four blocks exist at this point, so this loop always finds a free
                // slot and sets blockIndex.
                for (i = 0; i <= (NUM_FIXED_BLOCKS - 1); i++)
                {
                    if (!pPosBlocks.g_FixedBlockExists[i])
                    {
                        blockIndex = i;
                        break;
                    }
                }

                switch (blockIndex)
                {
                    case 0:
                        // platform.Left/Top + 40 − 10 is the spot InitControls computes for column
                        // 1 and, on a 600-px-high platform, for row 27. These are the hole numbers
                        // stored below.
                        picFixedBlock0.Left = picPlatform.Left + PLATFORM_BORDER_SIZE - 10;
                        picFixedBlock0.Top = picPlatform.Top + PLATFORM_BORDER_SIZE - 10;
                        assignPicture(e_BlockType.fixed_, pPosBlocks.E_BlockRotation.horizDown, picFixedBlock0);
                        picFixedBlock0.Visible = true;
                        break;
                    case 1:
                        picFixedBlock1.Left = picPlatform.Left + PLATFORM_BORDER_SIZE - 10;
                        picFixedBlock1.Top = picPlatform.Top + PLATFORM_BORDER_SIZE - 10;
                        assignPicture(e_BlockType.fixed_, pPosBlocks.E_BlockRotation.horizDown, picFixedBlock1);
                        picFixedBlock1.Visible = true;
                        break;
                    case 2:
                        picFixedBlock2.Left = picPlatform.Left + PLATFORM_BORDER_SIZE - 10;
                        picFixedBlock2.Top = picPlatform.Top + PLATFORM_BORDER_SIZE - 10;
                        assignPicture(e_BlockType.fixed_, pPosBlocks.E_BlockRotation.horizDown, picFixedBlock2);
                        picFixedBlock2.Visible = true;
                        break;
                    case 3:
                        picFixedBlock3.Left = picPlatform.Left + PLATFORM_BORDER_SIZE - 10;
                        picFixedBlock3.Top = picPlatform.Top + PLATFORM_BORDER_SIZE - 10;
                        assignPicture(e_BlockType.fixed_, pPosBlocks.E_BlockRotation.horizDown, picFixedBlock3);
                        picFixedBlock3.Visible = true;
                        break;
                }
                // These hole numbers must agree with the pixel position set above, so that a later
                // save, load or InitControls puts the block in the same place.
                pPosBlocks.g_FixedBlockHoleNumX[blockIndex] = 1;
                pPosBlocks.g_FixedBlockHoleNumY[blockIndex] = 27;
                pPosBlocks.g_FixedBlockRotPos[blockIndex] = pPosBlocks.E_BlockRotation.horizDown;
                pPosBlocks.g_FixedBlockExists[blockIndex] = true;
                p_ActiveBlockType = e_BlockType.fixed_;
                p_ActiveBlockIndex = blockIndex;
                // Dimensions before position, as in blockJustClicked, so the new block is raised
                // above the outline.
                setActiveBorderDimensions();
                setActiveBorderPosition();
                picActiveBorder.Visible = true;

            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }

        }
        /// <summary>
        /// Same steps as btnAddFixedBlock_Click, using the adjustable slots, boxes and arrays.
        /// </summary>
        private void btnAddAdjBlock_Click(object sender, System.EventArgs e)
        {
            int numAdjBlocks = 0;
            short i = 0;
            short blockIndex = 0;

            try
            {
                for (i = 0; i <= NUM_ADJ_BLOCKS - 1; i++)
                {
                    if (pPosBlocks.g_AdjBlockExists[i])
                    {
                        numAdjBlocks += 1;
                    }
                }
                if (numAdjBlocks == 4)
                {
                    uUtility.ShowInfoMessage("No more adjustable blocks can be added.", "Add Adjustable Block");
                    return;
                }

                for (i = 0; i <= (NUM_ADJ_BLOCKS - 1); i++)
                {
                    if (!pPosBlocks.g_AdjBlockExists[i])
                    {
                        blockIndex = i;
                        break;
                    }
                }

                switch (blockIndex)
                {
                    case 0:
                        picAdjBlock0.Left = picPlatform.Left + PLATFORM_BORDER_SIZE - 10;
                        picAdjBlock0.Top = picPlatform.Top + PLATFORM_BORDER_SIZE - 10;
                        assignPicture(e_BlockType.adjustable, pPosBlocks.E_BlockRotation.horizDown, picAdjBlock0);
                        picAdjBlock0.Visible = true;
                        break;
                    case 1:
                        picAdjBlock1.Left = picPlatform.Left + PLATFORM_BORDER_SIZE - 10;
                        picAdjBlock1.Top = picPlatform.Top + PLATFORM_BORDER_SIZE - 10;
                        assignPicture(e_BlockType.adjustable, pPosBlocks.E_BlockRotation.horizDown, picAdjBlock1);
                        picAdjBlock1.Visible = true;
                        break;
                    case 2:
                        picAdjBlock2.Left = picPlatform.Left + PLATFORM_BORDER_SIZE - 10;
                        picAdjBlock2.Top = picPlatform.Top + PLATFORM_BORDER_SIZE - 10;
                        assignPicture(e_BlockType.adjustable, pPosBlocks.E_BlockRotation.horizDown, picAdjBlock2);
                        picAdjBlock2.Visible = true;
                        break;
                    case 3:
                        picAdjBlock3.Left = picPlatform.Left + PLATFORM_BORDER_SIZE - 10;
                        picAdjBlock3.Top = picPlatform.Top + PLATFORM_BORDER_SIZE - 10;
                        assignPicture(e_BlockType.adjustable, pPosBlocks.E_BlockRotation.horizDown, picAdjBlock3);
                        picAdjBlock3.Visible = true;
                        break;
                }
                pPosBlocks.g_AdjBlockHoleNumX[blockIndex] = 1;
                pPosBlocks.g_AdjBlockHoleNumY[blockIndex] = 27;
                pPosBlocks.g_AdjBlockRotPos[blockIndex] = pPosBlocks.E_BlockRotation.horizDown;
                pPosBlocks.g_AdjBlockExists[blockIndex] = true;
                p_ActiveBlockType = e_BlockType.adjustable;
                p_ActiveBlockIndex = blockIndex;
                setActiveBorderDimensions();
                setActiveBorderPosition();
                picActiveBorder.Visible = true;

            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }

        }
        /// <summary>
        /// Hides the outline and the active block's box, marks its slot free and clears the
        /// selection. The slot's old hole numbers and rotation remain in the arrays; the add
        /// handlers overwrite them when the slot is reused.
        /// </summary>
        private void btnRemoveActiveBlock_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (p_ActiveBlockIndex == -1)
                {
                    uUtility.ShowInfoMessage("A block has not been selected to remove.", "Remove Block");
                    return;
                }

                picActiveBorder.Visible = false;

                if (p_ActiveBlockType == e_BlockType.fixed_)
                {
                    switch (p_ActiveBlockIndex)
                    {
                        case 0:
                            picFixedBlock0.Visible = false;
                            break;
                        case 1:
                            picFixedBlock1.Visible = false;
                            break;
                        case 2:
                            picFixedBlock2.Visible = false;
                            break;
                        case 3:
                            picFixedBlock3.Visible = false;
                            break;
                    }
                    // Freeing the slot in the shared array is what makes save and InitControls
                    // treat the block as absent; hiding the box alone would not.
                    pPosBlocks.g_FixedBlockExists[p_ActiveBlockIndex] = false;
                }
                else if (p_ActiveBlockType == e_BlockType.adjustable)
                {
                    switch (p_ActiveBlockIndex)
                    {
                        case 0:
                            picAdjBlock0.Visible = false;
                            break;
                        case 1:
                            picAdjBlock1.Visible = false;
                            break;
                        case 2:
                            picAdjBlock2.Visible = false;
                            break;
                        case 3:
                            picAdjBlock3.Visible = false;
                            break;
                    }
                    pPosBlocks.g_AdjBlockExists[p_ActiveBlockIndex] = false;
                }
                p_ActiveBlockIndex = -1;

            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }

        }
        /// <summary>
        /// Counts existing blocks first, so an empty platform gets a message instead of a
        /// confirmation prompt. Only a result of 0 from pMsgBox.ShowformInvoke hides all eight
        /// boxes, frees every slot and clears the selection; any other result leaves everything
        /// unchanged.
        /// </summary>
        private void btnRemoveAllBlocks_Click(object sender, System.EventArgs e)
        {
            int numFixedBlocks = 0;
            int numAdjBlocks = 0;
            short i = 0;

            try
            {
                for (i = 0; i <= (NUM_FIXED_BLOCKS - 1); i++)
                {
                    if (pPosBlocks.g_FixedBlockExists[i])
                    {
                        numFixedBlocks += 1;
                    }
                }

                for (i = 0; i <= (NUM_ADJ_BLOCKS - 1); i++)
                {
                    if (pPosBlocks.g_AdjBlockExists[i])
                    {
                        numAdjBlocks += 1;
                    }
                }

                if (numFixedBlocks == 0 && numAdjBlocks == 0)
                {
                    uUtility.ShowInfoMessage("No blocks exist.", "Remove All Blocks");
                    return;
                }

                if ((int)pMsgBox.ShowformInvoke("Are you sure you want to remove all blocks?", "Remove All Blocks", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.exclamation, pMsgBox.E_Default.button1, false, pMsgBox.E_DoNoShowType.deleteAllReg) == 0)
                {
                    picActiveBorder.Visible = false;

                    picFixedBlock0.Visible = false;
                    picFixedBlock1.Visible = false;
                    picFixedBlock2.Visible = false;
                    picFixedBlock3.Visible = false;
                    picAdjBlock0.Visible = false;
                    picAdjBlock1.Visible = false;
                    picAdjBlock2.Visible = false;
                    picAdjBlock3.Visible = false;

                    // One loop clears both arrays. This covers every adjustable slot because
                    // NUM_ADJ_BLOCKS equals NUM_FIXED_BLOCKS.
                    for (i = 0; i <= (NUM_FIXED_BLOCKS - 1); i++)
                    {
                        pPosBlocks.g_FixedBlockExists[i] = false;
                        pPosBlocks.g_AdjBlockExists[i] = false;
                    }

                    p_ActiveBlockIndex = -1;
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }

        }
        /// <summary>
        /// Moves the active block's rotation one step round the cycle horizUp → vertRight →
        /// horizDown → vertLeft → horizUp and swaps in the matching picture. The block's Left/Top
        /// and hole numbers stay the same, so the outline keeps its position and only its size is
        /// updated.
        /// </summary>
        private void btnRotateActiveBlock_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (p_ActiveBlockIndex == -1)
                {
                    uUtility.ShowInfoMessage("A block has not been selected to rotate.", "Rotate Block");
                    return;
                }

                if (p_ActiveBlockType == e_BlockType.fixed_)
                {

                    if (pPosBlocks.g_FixedBlockRotPos[p_ActiveBlockIndex] == pPosBlocks.E_BlockRotation.horizUp)
                    {
                        pPosBlocks.g_FixedBlockRotPos[p_ActiveBlockIndex] = pPosBlocks.E_BlockRotation.vertRight;
                    }
                    else if (pPosBlocks.g_FixedBlockRotPos[p_ActiveBlockIndex] == pPosBlocks.E_BlockRotation.horizDown)
                    {
                        pPosBlocks.g_FixedBlockRotPos[p_ActiveBlockIndex] = pPosBlocks.E_BlockRotation.vertLeft;
                    }
                    else if (pPosBlocks.g_FixedBlockRotPos[p_ActiveBlockIndex] == pPosBlocks.E_BlockRotation.vertLeft)
                    {
                        pPosBlocks.g_FixedBlockRotPos[p_ActiveBlockIndex] = pPosBlocks.E_BlockRotation.horizUp;
                    }
                    else if (pPosBlocks.g_FixedBlockRotPos[p_ActiveBlockIndex] == pPosBlocks.E_BlockRotation.vertRight)
                    {
                        pPosBlocks.g_FixedBlockRotPos[p_ActiveBlockIndex] = pPosBlocks.E_BlockRotation.horizDown;
                    }

                    // Re-picture the box for the new rotation; assignPicture also resizes it to
                    // the new bitmap.
                    switch (p_ActiveBlockIndex)
                    {
                        case 0:
                            assignPicture(e_BlockType.fixed_, pPosBlocks.g_FixedBlockRotPos[p_ActiveBlockIndex], picFixedBlock0);
                            break;
                        case 1:
                            assignPicture(e_BlockType.fixed_, pPosBlocks.g_FixedBlockRotPos[p_ActiveBlockIndex], picFixedBlock1);
                            break;
                        case 2:
                            assignPicture(e_BlockType.fixed_, pPosBlocks.g_FixedBlockRotPos[p_ActiveBlockIndex], picFixedBlock2);
                            break;
                        case 3:
                            assignPicture(e_BlockType.fixed_, pPosBlocks.g_FixedBlockRotPos[p_ActiveBlockIndex], picFixedBlock3);
                            break;
                    }
                }
                else
                {

                    if (pPosBlocks.g_AdjBlockRotPos[p_ActiveBlockIndex] == pPosBlocks.E_BlockRotation.horizUp)
                    {
                        pPosBlocks.g_AdjBlockRotPos[p_ActiveBlockIndex] = pPosBlocks.E_BlockRotation.vertRight;
                    }
                    else if (pPosBlocks.g_AdjBlockRotPos[p_ActiveBlockIndex] == pPosBlocks.E_BlockRotation.horizDown)
                    {
                        pPosBlocks.g_AdjBlockRotPos[p_ActiveBlockIndex] = pPosBlocks.E_BlockRotation.vertLeft;
                    }
                    else if (pPosBlocks.g_AdjBlockRotPos[p_ActiveBlockIndex] == pPosBlocks.E_BlockRotation.vertLeft)
                    {
                        pPosBlocks.g_AdjBlockRotPos[p_ActiveBlockIndex] = pPosBlocks.E_BlockRotation.horizUp;
                    }
                    else if (pPosBlocks.g_AdjBlockRotPos[p_ActiveBlockIndex] == pPosBlocks.E_BlockRotation.vertRight)
                    {
                        pPosBlocks.g_AdjBlockRotPos[p_ActiveBlockIndex] = pPosBlocks.E_BlockRotation.horizDown;
                    }

                    switch (p_ActiveBlockIndex)
                    {
                        case 0:
                            assignPicture(e_BlockType.adjustable, pPosBlocks.g_AdjBlockRotPos[p_ActiveBlockIndex], picAdjBlock0);
                            break;
                        case 1:
                            assignPicture(e_BlockType.adjustable, pPosBlocks.g_AdjBlockRotPos[p_ActiveBlockIndex], picAdjBlock1);
                            break;
                        case 2:
                            assignPicture(e_BlockType.adjustable, pPosBlocks.g_AdjBlockRotPos[p_ActiveBlockIndex], picAdjBlock2);
                            break;
                        case 3:
                            assignPicture(e_BlockType.adjustable, pPosBlocks.g_AdjBlockRotPos[p_ActiveBlockIndex], picAdjBlock3);
                            break;
                    }

                }

                // Resize the outline to the new picture; its top-left corner is still correct
                // because the block did not move.
                setActiveBorderDimensions();

            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        #endregion
        #region Menu/Toolbar
        /// <summary>
        /// Keeps the toolbar Save button checked while the modal dialog and the save run, then
        /// releases it. btnSave and cmsSave call this handler with null arguments, which it does
        /// not read.
        /// </summary>
        private void mnuSave_Click(object sender, System.EventArgs e)
        {
            btnSave.Checked = true;
            showSaveDialog();
            btnSave.Checked = false;
        }
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            mnuSave_Click(null, null);
        }
        /// <summary>
        /// Opens in the last save folder, or when none is recorded, in the "Positioning Blocks"
        /// folder under uUtility.g_FileDir, which is created if needed. After OK the name must end
        /// in .opos (case ignored); only then is the folder remembered and the file written. Any
        /// other name gets an explanatory message.
        /// </summary>
        private void showSaveDialog()
        {
            SaveFileDialog theDialog = new SaveFileDialog();
            string thePath = "";

            try
            {
                thePath = uUtility.g_FileDir + "Positioning Blocks\\";

                theDialog.DefaultExt = "opos";
                theDialog.AddExtension = true;
                theDialog.CheckFileExists = false;
                theDialog.CheckPathExists = true;

                // An empty g_SaveDir means no folder has been remembered yet in this session's
                // shared state.
                if (pPosBlocks.g_SaveDir != "")
                {
                    theDialog.InitialDirectory = pPosBlocks.g_SaveDir;
                }
                else
                {
                    theDialog.InitialDirectory = thePath;
                }

                uUtility.MakeSureDirectoryExists(theDialog.InitialDirectory);

                theDialog.FileName = "";
                theDialog.OverwritePrompt = true;
                theDialog.RestoreDirectory = false;
                theDialog.Filter = "positioning blocks (*.opos)|*.opos";
                theDialog.FilterIndex = 1;

                theDialog.CreatePrompt = false;
                theDialog.ShowHelp = false;
                theDialog.Title = "Save Positioning Blocks";
                theDialog.AutoUpgradeEnabled = true;
                theDialog.DereferenceLinks = true;
                theDialog.SupportMultiDottedExtensions = false;
                theDialog.ValidateNames = true;

                if (theDialog.ShowDialog() == DialogResult.OK)
                {
                    if (string.Equals(Path.GetExtension(theDialog.FileName), ".opos", StringComparison.OrdinalIgnoreCase))
                    {
                        pPosBlocks.g_SaveDir = Path.GetDirectoryName(theDialog.FileName);
                        saveFile(theDialog.FileName);
                    }
                    else
                    {
                        uUtility.ShowInfoMessage("Cannot save file: " + theDialog.FileName + "\r\n\nOnly files with extension .opos can be saved.", "Save Positioning Blocks");
                    }
                }

            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        /// <summary>
        /// Shows a wait cursor while pPosBlocks.SaveINI writes the file and restores the previous
        /// cursor in finally, even on failure. The status bar shows the name only if the save did
        /// not throw.
        /// </summary>
        private void saveFile(string filename_)
        {
            Cursor oldCursor = null;

            try
            {
                oldCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                pPosBlocks.SaveINI(filename_);
                lblFilename.Text = Path.GetFileName(filename_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                Cursor.Current = oldCursor;
            }
        }
        /// <summary>
        /// Same checked-button pattern as mnuSave_Click, for opening a file.
        /// </summary>
        private void mnuOpen_Click(object sender, System.EventArgs e)
        {
            btnOpen.Checked = true;
            showOpenDialog();
            btnOpen.Checked = false;
        }
        private void btnOpen_Click(object sender, System.EventArgs e)
        {
            mnuOpen_Click(null, null);
        }

        /// <summary>
        /// Reopens at the last opened file (its folder and name), or at the default folder when
        /// none is recorded. CheckFileExists makes the dialog itself refuse missing files. The
        /// .opos check then applies to the chosen name, and g_OpenFilename is updated only for
        /// accepted files.
        /// </summary>
        private void showOpenDialog()
        {
            OpenFileDialog theDialog = new OpenFileDialog();
            string thePath = "";

            try
            {
                thePath = uUtility.g_FileDir + "Positioning Blocks\\";

                theDialog.DefaultExt = "opos";
                theDialog.AddExtension = true;
                theDialog.CheckFileExists = true;
                theDialog.CheckPathExists = true;

                if (pPosBlocks.g_OpenFilename != "")
                {
                    theDialog.InitialDirectory = Path.GetDirectoryName(pPosBlocks.g_OpenFilename);
                    theDialog.FileName = pPosBlocks.g_OpenFilename;
                }
                else
                {
                    theDialog.InitialDirectory = thePath;
                    theDialog.FileName = "";
                }

                uUtility.MakeSureDirectoryExists(theDialog.InitialDirectory);

                theDialog.RestoreDirectory = false;
                theDialog.Filter = "positioning blocks (*.opos)|*.opos";
                theDialog.FilterIndex = 1;
                theDialog.Multiselect = false;
                theDialog.ShowReadOnly = false;
                theDialog.ReadOnlyChecked = false;
                theDialog.ShowHelp = false;
                theDialog.Title = "Open Positioning Blocks";
                theDialog.AutoUpgradeEnabled = true;
                theDialog.DereferenceLinks = true;
                theDialog.SupportMultiDottedExtensions = false;
                theDialog.ValidateNames = true;

                if (theDialog.ShowDialog() == DialogResult.OK)
                {
                    if (string.Equals(Path.GetExtension(theDialog.FileName), ".opos", StringComparison.OrdinalIgnoreCase))
                    {
                        pPosBlocks.g_OpenFilename = theDialog.FileName;
                        openFile(theDialog.FileName);
                    }
                    else
                    {
                        uUtility.ShowInfoMessage("Cannot open file: " + theDialog.FileName + "\r\n\nOnly files with extension .opos can be opened.", "Open Positioning Blocks");
                    }
                }
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        /// <summary>
        /// Loads a .opos file into pPosBlocks and rebuilds the view; a file that no longer exists
        /// is skipped without a message. The uINI replacement mode is set just before LoadINI, so
        /// that load uses it.
        /// </summary>
        private void openFile(string filename_)
        {
            Cursor oldCursor = null;

            try
            {
                if (!File.Exists(filename_)) return;

                oldCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                uINI.g_INIParameterReplacement = uINI.E_INIReplacement.currentOnly;

                pPosBlocks.LoadINI(filename_, false);
                // Clear the selection, since the old index may point at a slot the loaded file
                // leaves empty. InitControls then re-lays out every slot.
                initVariables();
                InitControls();

                // Set after InitControls, because InitControls blanks this label.
                lblFilename.Text = Path.GetFileName(filename_);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                Cursor.Current = oldCursor;
            }
        }
        private void mnuExport_Click(object sender, System.EventArgs e)
        {
            showExportDialog();
        }

        /// <summary>
        /// Works like showSaveDialog, but for images. The default is the "Export" folder under
        /// g_FileDir, the last export folder is remembered in pPosBlocks.g_ExportDir, and only
        /// .bmp, .jpg, .png or .tif (case ignored) are accepted. With AddExtension and DefaultExt,
        /// a name typed without an extension gets .bmp.
        /// </summary>
        private void showExportDialog()
        {
            SaveFileDialog theDialog = new SaveFileDialog();
            string thePath = "";
            string fileExt = "";

            try
            {
                thePath = uUtility.g_FileDir + "Export\\";

                theDialog.DefaultExt = "bmp";
                theDialog.AddExtension = true;
                theDialog.CheckFileExists = false;
                theDialog.CheckPathExists = true;

                if (pPosBlocks.g_ExportDir != "")
                {
                    theDialog.InitialDirectory = pPosBlocks.g_ExportDir;
                }
                else
                {
                    theDialog.InitialDirectory = thePath;
                }

                uUtility.MakeSureDirectoryExists(theDialog.InitialDirectory);

                theDialog.FileName = "";
                theDialog.OverwritePrompt = true;
                theDialog.RestoreDirectory = false;
                theDialog.Filter = "image (*.bmp,*.jpg,*.png,*.tif)|*.bmp;*.jpg;*.png;*.tif";
                theDialog.FilterIndex = 1;
                theDialog.CreatePrompt = false;
                theDialog.ShowHelp = false;
                theDialog.Title = "Export Positioning Blocks Window";
                theDialog.AutoUpgradeEnabled = true;
                theDialog.DereferenceLinks = true;
                theDialog.SupportMultiDottedExtensions = false;
                theDialog.ValidateNames = true;

                if (theDialog.ShowDialog() == DialogResult.OK)
                {
                    fileExt = Path.GetExtension(theDialog.FileName);
                    if (string.Equals(fileExt, ".bmp", StringComparison.OrdinalIgnoreCase) || string.Equals(fileExt, ".jpg", StringComparison.OrdinalIgnoreCase) || string.Equals(fileExt, ".png", StringComparison.OrdinalIgnoreCase) || string.Equals(fileExt, ".tif", StringComparison.OrdinalIgnoreCase))
                    {
                        pPosBlocks.g_ExportDir = Path.GetDirectoryName(theDialog.FileName);
                        exportWindow(theDialog.FileName);
                    }
                    else
                    {
                        uUtility.ShowInfoMessage("Cannot save file: " + theDialog.FileName + "\r\n\nOnly files with extension .bmp, .jpg, .png, and .tif can be saved.", "Export Positioning Blocks Window");
                    }
                }

            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        /// <summary>
        /// Passes the file name and this form to uExport.ExportFormContents with false and no page
        /// arguments. p_PrintDoc_PrintPage calls the same routine with true and its page arguments
        /// to print.
        /// </summary>
        private void exportWindow(string filename_)
        {
            Cursor oldCursor = null;

            try
            {
                oldCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                uExport.ExportFormContents(filename_, uExport.E_Form.vPosBlocks, this, false, null);
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                Cursor.Current = oldCursor;
            }
        }
        private void mnuPrint_Click(object sender, System.EventArgs e)
        {
            showPrintDialog(false);
        }
        private void mnuPrintPreview_Click(object sender, System.EventArgs e)
        {
            showPrintDialog(true);
        }

        /// <summary>
        /// Creates a new print document for each call and shows the print dialog. On OK it either
        /// opens a preview, which renders pages through the same PrintPage handler, or prints
        /// directly. OriginAtMargins puts the page's drawing origin at the margins. The document is
        /// disposed in finally on every path.
        /// </summary>
        private void showPrintDialog(bool showPrintPreview_)
        {
            PrintDialog theDialog = new PrintDialog();
            PrintPreviewDialog thePreviewDialog = new PrintPreviewDialog();

            p_PrintDoc = new PrintDocument();
            p_PrintDoc.PrintPage += p_PrintDoc_PrintPage;

            try
            {
                p_PrintDoc.DocumentName = "Print Positioning Blocks Window";
                p_PrintDoc.OriginAtMargins = true;

                theDialog.Document = p_PrintDoc;

                theDialog.AllowPrintToFile = true;
                theDialog.AllowSelection = false;
                theDialog.AllowSomePages = false;
                theDialog.PrintToFile = false;
                theDialog.ShowHelp = false;
                theDialog.ShowNetwork = false;
                theDialog.PrinterSettings.Collate = false;
                theDialog.PrinterSettings.Copies = (short)1;
                theDialog.PrinterSettings.Duplex = Duplex.Default;
                theDialog.PrinterSettings.PrintRange = PrintRange.AllPages;
                theDialog.PrinterSettings.PrintToFile = false;

                if (theDialog.ShowDialog() == DialogResult.OK)
                {
                    if (showPrintPreview_)
                    {
                        thePreviewDialog.Document = p_PrintDoc;
                        thePreviewDialog.ShowDialog();
                    }
                    else
                    {
                        p_PrintDoc.Print();
                    }
                }

            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
            finally
            {
                if (p_PrintDoc != null)
                    p_PrintDoc.Dispose();
            }
        }
        /// <summary>
        /// Draws the window onto the page through uExport. Setting HasMorePages to false makes
        /// every print or preview exactly one page.
        /// </summary>
        private void p_PrintDoc_PrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            try
            {
                uExport.ExportFormContents("", uExport.E_Form.vPosBlocks, this, true, e);
                e.HasMorePages = false;
            }
            catch (Exception ex)
            {
                pException.ProcessException(ex, true);
            }
        }
        /// <summary>
        /// Close raises FormClosing and FormClosed, which store the position and clear the open
        /// flags.
        /// </summary>
        private void mnuExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Opens the help file named in uUtility.g_HelpFile at this tool's topic page.
        /// </summary>
        private void mnuHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tools_blocks.html");
        }
        #endregion
        #region Context Menu
        /// <summary>
        /// Context menu items call the same handlers as the menu and toolbar, passing null sender
        /// and args, which those handlers never read.
        /// </summary>
        private void cmsOpen_Click(object sender, EventArgs e)
        {
            mnuOpen_Click(null, null);
        }
        private void cmsSave_Click(object sender, EventArgs e)
        {
            mnuSave_Click(null, null);
        }
        private void cmsAddFixedBlock_Click(object sender, EventArgs e)
        {
            btnAddFixedBlock_Click(null, null);
        }
        private void cmsAddAdjBlock_Click(object sender, EventArgs e)
        {
            btnAddAdjBlock_Click(null, null);
        }
        private void cmsRotateActiveBlock_Click(object sender, EventArgs e)
        {
            btnRotateActiveBlock_Click(null, null);
        }
        private void cmsRemoveActiveBlock_Click(object sender, EventArgs e)
        {
            btnRemoveActiveBlock_Click(null, null);
        }
        private void cmsRemoveAllBlocks_Click(object sender, EventArgs e)
        {
            btnRemoveAllBlocks_Click(null, null);
        }
        #endregion
    }
}
