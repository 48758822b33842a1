using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Ixromex

{
	namespace nvETable
	{
		//------------------------------------------------
		// This Form contains code for displaying a form which allows user to
		// create and apply emissivity tables.
		//------------------------------------------------
		internal class vETable : System.Windows.Forms.Form
		{

			//controls

			private System.Windows.Forms.ImageList imlExpandCollapse;
			private System.ComponentModel.IContainer components;
			private System.Windows.Forms.Button btnCreateSingle1;
			private System.Windows.Forms.Button btnCreateDouble;
			private System.Windows.Forms.Button btnCreateSingle2;
			private System.Windows.Forms.Button btnAmbientCorrect;
			private System.Windows.Forms.Label lblSingle1Temp;
			private System.Windows.Forms.Label lblDegreeSingle1;
			private System.Windows.Forms.Label lblSingle2Temp;
			private System.Windows.Forms.Label lblDegreeSingle2;
			private System.Windows.Forms.Label lblDegreeDouble1;
			private System.Windows.Forms.Label lblDoubleTemp1;
			private System.Windows.Forms.Label lblDegreeDouble2;
			private System.Windows.Forms.Label lblDoubleTemp2;
			private System.Windows.Forms.CheckBox chkAmbientCorrectActive;
			private System.Windows.Forms.Label lblDegreeAmbientCorrect;
			private System.Windows.Forms.Label lblAmbientCorrectTemp;
			private System.Windows.Forms.RadioButton radFile;
			private System.Windows.Forms.RadioButton radDouble;
			private System.Windows.Forms.RadioButton radSingle2;
			private System.Windows.Forms.RadioButton radSingle1;
			private System.Windows.Forms.Label lblMaxVal;
			private System.Windows.Forms.Label Label2;
			private System.Windows.Forms.Label lblMeanVal;
			private System.Windows.Forms.Label Label8;
			private System.Windows.Forms.Label lblMinVal;
			private System.Windows.Forms.Label Label5;
			private System.Windows.Forms.PictureBox picPalette;
			private System.Windows.Forms.Label Label7;
			private System.Windows.Forms.NumericUpDown nudControlTemp;
			private System.Windows.Forms.Label lblDegreeControlTemp;
			private System.Windows.Forms.Label lblOpenFileTitle;
			private System.Windows.Forms.ToolStripMenuItem FileToolStripMenuItem;
			private System.Windows.Forms.ToolStripMenuItem mnuSave;
			private System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
			private System.Windows.Forms.ToolStripMenuItem mnuExit;
			private System.Windows.Forms.RadioButton radNone;
			private System.Windows.Forms.ToolStripMenuItem mnuExport;
			private System.Windows.Forms.ToolStripMenuItem mnuPrint;
			private System.Windows.Forms.ToolStripSeparator ToolStripSeparator2;
			private CustomPanel.cusPanel panCursor;
			private System.Windows.Forms.Label lblCursorPosition;
			private System.Windows.Forms.Label Label1;
			private System.Windows.Forms.Label label4;
			private System.Windows.Forms.Label lblCursorVal;
			private CustomPanel.cusPanel panRegion;
			private CustomPanel.cusPanel panCreate;
			private CustomPanel.cusPanel panActive;
			private CustomMenuStrip.cusMenuStrip mstETable;
			private System.Windows.Forms.Panel panDisplay;
			private System.Windows.Forms.ToolStripButton btnPointer;
			internal System.Windows.Forms.ToolStripSeparator sepRegionPoint;
			private System.Windows.Forms.ToolStripButton btnPoint;
			private System.Windows.Forms.ToolStripButton btnLine;
			private System.Windows.Forms.ToolStripButton btnRectangle;
			private System.Windows.Forms.ToolStripButton btnEllipse;
			private System.Windows.Forms.ToolStripButton btnPolyline;
			private System.Windows.Forms.ToolStripButton btnPolygon;
			private System.Windows.Forms.ToolStripSeparator sepRegionDelete;
			private System.Windows.Forms.ToolStripButton btnDeleteRegion;
			private System.Windows.Forms.Button btnSendRegion;
			private System.Windows.Forms.Button btnGetRegion;
			private System.Windows.Forms.ToolStripMenuItem mnuOpen;
			private CustomToolStrip.cusToolStrip tstRegionTools;
			private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
			private System.Windows.Forms.ToolStripMenuItem mnuPrintPreview;
			private System.Windows.Forms.ToolStripButton btnRegColor;
			private System.Windows.Forms.ToolStripSeparator sepRegColor;
			private System.Windows.Forms.ToolStripMenuItem mnuHelp;
			private System.Windows.Forms.ToolStripMenuItem mnuHelpWindow;
			private System.Windows.Forms.ToolStripMenuItem mnuHelpCreateETables;
			private System.Windows.Forms.ToolStripMenuItem mnuHelpUsingETables;
			private CustomToolStrip.cusToolStrip tstActivePanel;
			private System.Windows.Forms.ToolStripLabel toolStripLabel15;
			private System.Windows.Forms.ToolStripButton btnActiveExpandCollapse;
			private CustomToolStrip.cusToolStrip tstCreatePanel;
			private System.Windows.Forms.ToolStripLabel toolStripLabel1;
			private System.Windows.Forms.ToolStripButton btnCreateExpandCollapse;
			private CustomToolStrip.cusToolStrip tstCursorPanel;
			private System.Windows.Forms.ToolStripLabel toolStripLabel2;
			private System.Windows.Forms.ToolStripButton btnCursorExpandCollapse;
			private CustomToolStrip.cusToolStrip tstRegionPanel;
			private System.Windows.Forms.ToolStripLabel toolStripLabel3;
			private System.Windows.Forms.ToolStripButton btnRegExpandCollapse;
			private System.Windows.Forms.ContextMenuStrip cmsForm;
			private System.Windows.Forms.ToolStripMenuItem cmsNone;
			private System.Windows.Forms.ToolStripMenuItem cmsSingle1;
			private System.Windows.Forms.ToolStripMenuItem cmsSingle2;
			private System.Windows.Forms.ToolStripMenuItem cmsDouble;
			private System.Windows.Forms.ToolStripMenuItem cmsFile;
			private System.Windows.Forms.PictureBox picPalScale;
			private System.Windows.Forms.ToolStripMenuItem cmsOpenTable;
			private System.Windows.Forms.ToolStripMenuItem cmsSaveTable;
			private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
			private System.Windows.Forms.ToolStripMenuItem mnuFileHelp;
			private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
			private System.Windows.Forms.ToolStripButton btnActiveTableHelp;
			private System.Windows.Forms.ToolStripButton btnCreateTableHelp;
			private System.Windows.Forms.ToolStripButton btnCursorInfoHelp;
			private System.Windows.Forms.ToolStripButton btnRegionToolsHelp;
			private System.Windows.Forms.Label label3;
			private System.Windows.Forms.NumericUpDown nudThreshold;

			//constants

			private const int PAL_INDEX_MIN = 0;
			/// <summary>
			/// Besides being the top of the palette range, 1000 is the stored value for emissivity
			/// 1.0. The table builders write it for pixels at or above full emissivity and for
			/// pixels under the threshold, and calcAmbientCorrect treats a stored 1000 as a missing
			/// pixel.
			/// </summary>
			private const int PAL_INDEX_MAX = 1000;
			//Rev 6.7.4.0
			private const int MAX_REGIONS = 1;

			/// <summary>
			/// Kept as declared. No shown method reads SINGLE_POINT_SPREAD.
			/// </summary>
			const int SINGLE_POINT_SPREAD = 10; //when a single rectangle is created,
			//10 points in a grid will be taken and then averaged to get the control temp
			const int SINGLE_POINT_CONTROL_TEMP_DIFF = 10; //degrees Celsius (used to determine whether confrim message shows when creating a single point table)
			const int VERT_SPACER = 5; //pixels
			const int HORIZ_SPACER = 5; //pixels
			const int PANEL_MIN_HEIGHT = 30; //pixels
			const int PANEL_ACTIVE_WIDTH = 150; //pixels
			const int PANEL_ACTIVE_HEIGHT = 190; //pixels
			const int PANEL_CREATE_WIDTH = 265; //pixels
			const int PANEL_CREATE_HEIGHT = 190; //pixels
			const int PANEL_CURSOR_WIDTH = 260; //pixels
			const int PANEL_CURSOR_HEIGHT = 55; //pixels
			const int PANEL_REGION_WIDTH = 260; //pixels
			const int PANEL_REGION_HEIGHT = 130; //pixels

			bool p_FormShown;
			bool p_nudValueChangedByCode;
			int p_CursorPixelX;
			int p_CursorPixelY;
			//stores the X and Y position where the mouse is in the display when the user is not dragging the mouse

			//to display instructions on the palette scale
			private nclsScale.clsScale p_PaletteScale = new nclsScale.clsScale();

			private PrintDocument p_PrintDoc;

			/// <summary>
			/// Tells calcEmissTable whether to write the single-point 1 or the single-point 2
			/// buffers.
			/// </summary>
			private enum e_Table
			{
				one = 1,
				two = 2
			}

			/// <summary>
			/// Names the panel under the mouse for confirmCollapsedPanels. 'none' means the form
			/// itself, so every hover-expanded panel collapses.
			/// </summary>
			private enum e_Panel
			{
				none = 0,
				active = 1,
				create = 3,
				cursor = 4,
				region = 5
			}

			/// <summary>
			/// The wheel handlers are attached by hand because the designer does not expose
			/// NumericUpDown.MouseWheel. Without them one wheel notch would move the value by the
			/// system scroll-line count instead of one increment.
			/// </summary>
			public vETable()
			{
				// This call is required by the Windows Form Designer.
				InitializeComponent();

				// Add any initialization after the InitializeComponent() call.
				Text = "Emissivity Tables";

				//set the ShowInTaskBar to False since it keeps showing up on the taskbar
				//for some reason.

				base.ShowInTaskbar = false;

				nudControlTemp.MouseWheel += new MouseEventHandler(nudControlTemp_MouseWheel); //to handle the situation where the user is scrolling through the range of possible values
				nudThreshold.MouseWheel += new MouseEventHandler(nudThreshold_MouseWheel); //to handle the situation where the user is scrolling through the range of possible values
			}

			~vETable()
			{
			}

			[System.Diagnostics.DebuggerNonUserCode]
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

			[System.Diagnostics.DebuggerStepThrough]
			private void InitializeComponent()
			{
				components = new System.ComponentModel.Container();
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vETable));
				Label7 = new System.Windows.Forms.Label();
				nudControlTemp = new System.Windows.Forms.NumericUpDown();
				lblDegreeControlTemp = new System.Windows.Forms.Label();
				chkAmbientCorrectActive = new System.Windows.Forms.CheckBox();
				lblDegreeAmbientCorrect = new System.Windows.Forms.Label();
				lblAmbientCorrectTemp = new System.Windows.Forms.Label();
				lblDegreeDouble2 = new System.Windows.Forms.Label();
				lblDoubleTemp2 = new System.Windows.Forms.Label();
				lblDegreeDouble1 = new System.Windows.Forms.Label();
				lblDoubleTemp1 = new System.Windows.Forms.Label();
				lblDegreeSingle2 = new System.Windows.Forms.Label();
				lblDegreeSingle1 = new System.Windows.Forms.Label();
				lblSingle2Temp = new System.Windows.Forms.Label();
				lblSingle1Temp = new System.Windows.Forms.Label();
				btnAmbientCorrect = new System.Windows.Forms.Button();
				btnCreateDouble = new System.Windows.Forms.Button();
				btnCreateSingle2 = new System.Windows.Forms.Button();
				btnCreateSingle1 = new System.Windows.Forms.Button();
				radNone = new System.Windows.Forms.RadioButton();
				lblOpenFileTitle = new System.Windows.Forms.Label();
				radFile = new System.Windows.Forms.RadioButton();
				radDouble = new System.Windows.Forms.RadioButton();
				radSingle2 = new System.Windows.Forms.RadioButton();
				radSingle1 = new System.Windows.Forms.RadioButton();
				lblMeanVal = new System.Windows.Forms.Label();
				Label8 = new System.Windows.Forms.Label();
				lblMinVal = new System.Windows.Forms.Label();
				Label5 = new System.Windows.Forms.Label();
				lblMaxVal = new System.Windows.Forms.Label();
				Label2 = new System.Windows.Forms.Label();
				picPalette = new System.Windows.Forms.PictureBox();
				mstETable = new CustomMenuStrip.cusMenuStrip();
				FileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
				mnuSave = new System.Windows.Forms.ToolStripMenuItem();
				ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
				mnuExport = new System.Windows.Forms.ToolStripMenuItem();
				toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
				mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
				mnuPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
				ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
				mnuFileHelp = new System.Windows.Forms.ToolStripMenuItem();
				mnuExit = new System.Windows.Forms.ToolStripMenuItem();
				mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
				mnuHelpWindow = new System.Windows.Forms.ToolStripMenuItem();
				toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
				mnuHelpCreateETables = new System.Windows.Forms.ToolStripMenuItem();
				mnuHelpUsingETables = new System.Windows.Forms.ToolStripMenuItem();
				panCursor = new CustomPanel.cusPanel();
				tstCursorPanel = new CustomToolStrip.cusToolStrip();
				toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
				btnCursorExpandCollapse = new System.Windows.Forms.ToolStripButton();
				btnCursorInfoHelp = new System.Windows.Forms.ToolStripButton();
				lblCursorPosition = new System.Windows.Forms.Label();
				Label1 = new System.Windows.Forms.Label();
				label4 = new System.Windows.Forms.Label();
				lblCursorVal = new System.Windows.Forms.Label();
				imlExpandCollapse = new System.Windows.Forms.ImageList(components);
				panRegion = new CustomPanel.cusPanel();
				tstRegionPanel = new CustomToolStrip.cusToolStrip();
				toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
				btnRegExpandCollapse = new System.Windows.Forms.ToolStripButton();
				btnRegionToolsHelp = new System.Windows.Forms.ToolStripButton();
				btnSendRegion = new System.Windows.Forms.Button();
				btnGetRegion = new System.Windows.Forms.Button();
				tstRegionTools = new CustomToolStrip.cusToolStrip();
				btnPointer = new System.Windows.Forms.ToolStripButton();
				sepRegionPoint = new System.Windows.Forms.ToolStripSeparator();
				btnPoint = new System.Windows.Forms.ToolStripButton();
				btnLine = new System.Windows.Forms.ToolStripButton();
				btnRectangle = new System.Windows.Forms.ToolStripButton();
				btnEllipse = new System.Windows.Forms.ToolStripButton();
				btnPolyline = new System.Windows.Forms.ToolStripButton();
				btnPolygon = new System.Windows.Forms.ToolStripButton();
				sepRegColor = new System.Windows.Forms.ToolStripSeparator();
				btnRegColor = new System.Windows.Forms.ToolStripButton();
				sepRegionDelete = new System.Windows.Forms.ToolStripSeparator();
				btnDeleteRegion = new System.Windows.Forms.ToolStripButton();
				panCreate = new CustomPanel.cusPanel();
				label3 = new System.Windows.Forms.Label();
				nudThreshold = new System.Windows.Forms.NumericUpDown();
				tstCreatePanel = new CustomToolStrip.cusToolStrip();
				toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
				btnCreateExpandCollapse = new System.Windows.Forms.ToolStripButton();
				btnCreateTableHelp = new System.Windows.Forms.ToolStripButton();
				panActive = new CustomPanel.cusPanel();
				tstActivePanel = new CustomToolStrip.cusToolStrip();
				toolStripLabel15 = new System.Windows.Forms.ToolStripLabel();
				btnActiveExpandCollapse = new System.Windows.Forms.ToolStripButton();
				btnActiveTableHelp = new System.Windows.Forms.ToolStripButton();
				panDisplay = new System.Windows.Forms.Panel();
				cmsForm = new System.Windows.Forms.ContextMenuStrip(components);
				cmsOpenTable = new System.Windows.Forms.ToolStripMenuItem();
				cmsSaveTable = new System.Windows.Forms.ToolStripMenuItem();
				toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
				cmsNone = new System.Windows.Forms.ToolStripMenuItem();
				cmsSingle1 = new System.Windows.Forms.ToolStripMenuItem();
				cmsSingle2 = new System.Windows.Forms.ToolStripMenuItem();
				cmsDouble = new System.Windows.Forms.ToolStripMenuItem();
				cmsFile = new System.Windows.Forms.ToolStripMenuItem();
				picPalScale = new System.Windows.Forms.PictureBox();
				((System.ComponentModel.ISupportInitialize)nudControlTemp).BeginInit();
				((System.ComponentModel.ISupportInitialize)picPalette).BeginInit();
				mstETable.SuspendLayout();
				panCursor.SuspendLayout();
				tstCursorPanel.SuspendLayout();
				panRegion.SuspendLayout();
				tstRegionPanel.SuspendLayout();
				tstRegionTools.SuspendLayout();
				panCreate.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)nudThreshold).BeginInit();
				tstCreatePanel.SuspendLayout();
				panActive.SuspendLayout();
				tstActivePanel.SuspendLayout();
				cmsForm.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)picPalScale).BeginInit();
				SuspendLayout();
				//
				//Label7
				//
				Label7.AutoSize = true;
				Label7.Location = new System.Drawing.Point(9, 30);
				Label7.Name = "Label7";
				Label7.Size = new System.Drawing.Size(103, 13);
				Label7.TabIndex = 0;
				Label7.Text = "Control Temperature";
				//
				//nudControlTemp
				//
				nudControlTemp.DecimalPlaces = 1;
				nudControlTemp.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
				nudControlTemp.Location = new System.Drawing.Point(12, 44);
				nudControlTemp.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
				nudControlTemp.Name = "nudControlTemp";
				nudControlTemp.Size = new System.Drawing.Size(50, 20);
				nudControlTemp.TabIndex = 0;
				nudControlTemp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
				nudControlTemp.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
				nudControlTemp.Value = new decimal(new int[] { 500, 0, 0, 0 });
				nudControlTemp.ValueChanged += new System.EventHandler(nudControlTemp_ValueChanged);
				//
				//lblDegreeControlTemp
				//
				lblDegreeControlTemp.Location = new System.Drawing.Point(64, 46);
				lblDegreeControlTemp.Name = "lblDegreeControlTemp";
				lblDegreeControlTemp.Size = new System.Drawing.Size(20, 13);
				lblDegreeControlTemp.TabIndex = 2;
				lblDegreeControlTemp.Text = "°C";
				lblDegreeControlTemp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				//
				//chkAmbientCorrectActive
				//
				chkAmbientCorrectActive.AutoCheck = false;
				chkAmbientCorrectActive.AutoSize = true;
				chkAmbientCorrectActive.Location = new System.Drawing.Point(200, 160);
				chkAmbientCorrectActive.Name = "chkAmbientCorrectActive";
				chkAmbientCorrectActive.Size = new System.Drawing.Size(56, 17);
				chkAmbientCorrectActive.TabIndex = 6;
				chkAmbientCorrectActive.Text = "Active";
				chkAmbientCorrectActive.UseVisualStyleBackColor = true;
				chkAmbientCorrectActive.Click += new System.EventHandler(chkAmbientCorrectActive_Click);
				//
				//lblDegreeAmbientCorrect
				//
				lblDegreeAmbientCorrect.Location = new System.Drawing.Point(175, 161);
				lblDegreeAmbientCorrect.Name = "lblDegreeAmbientCorrect";
				lblDegreeAmbientCorrect.Size = new System.Drawing.Size(20, 13);
				lblDegreeAmbientCorrect.TabIndex = 16;
				lblDegreeAmbientCorrect.Text = "°C";
				lblDegreeAmbientCorrect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				//
				//lblAmbientCorrectTemp
				//
				lblAmbientCorrectTemp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				lblAmbientCorrectTemp.Location = new System.Drawing.Point(133, 160);
				lblAmbientCorrectTemp.Name = "lblAmbientCorrectTemp";
				lblAmbientCorrectTemp.Size = new System.Drawing.Size(40, 15);
				lblAmbientCorrectTemp.TabIndex = 15;
				lblAmbientCorrectTemp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				//
				//lblDegreeDouble2
				//
				lblDegreeDouble2.Location = new System.Drawing.Point(242, 130);
				lblDegreeDouble2.Name = "lblDegreeDouble2";
				lblDegreeDouble2.Size = new System.Drawing.Size(20, 13);
				lblDegreeDouble2.TabIndex = 13;
				lblDegreeDouble2.Text = "°C";
				lblDegreeDouble2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				//
				//lblDoubleTemp2
				//
				lblDoubleTemp2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				lblDoubleTemp2.Location = new System.Drawing.Point(200, 129);
				lblDoubleTemp2.Name = "lblDoubleTemp2";
				lblDoubleTemp2.Size = new System.Drawing.Size(40, 15);
				lblDoubleTemp2.TabIndex = 12;
				lblDoubleTemp2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				//
				//lblDegreeDouble1
				//
				lblDegreeDouble1.Location = new System.Drawing.Point(175, 130);
				lblDegreeDouble1.Name = "lblDegreeDouble1";
				lblDegreeDouble1.Size = new System.Drawing.Size(20, 13);
				lblDegreeDouble1.TabIndex = 11;
				lblDegreeDouble1.Text = "°C";
				lblDegreeDouble1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				//
				//lblDoubleTemp1
				//
				lblDoubleTemp1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				lblDoubleTemp1.Location = new System.Drawing.Point(133, 129);
				lblDoubleTemp1.Name = "lblDoubleTemp1";
				lblDoubleTemp1.Size = new System.Drawing.Size(40, 15);
				lblDoubleTemp1.TabIndex = 10;
				lblDoubleTemp1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				//
				//lblDegreeSingle2
				//
				lblDegreeSingle2.Location = new System.Drawing.Point(175, 102);
				lblDegreeSingle2.Name = "lblDegreeSingle2";
				lblDegreeSingle2.Size = new System.Drawing.Size(20, 13);
				lblDegreeSingle2.TabIndex = 8;
				lblDegreeSingle2.Text = "°C";
				lblDegreeSingle2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				//
				//lblDegreeSingle1
				//
				lblDegreeSingle1.Location = new System.Drawing.Point(175, 75);
				lblDegreeSingle1.Name = "lblDegreeSingle1";
				lblDegreeSingle1.Size = new System.Drawing.Size(20, 13);
				lblDegreeSingle1.TabIndex = 5;
				lblDegreeSingle1.Text = "°C";
				lblDegreeSingle1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				//
				//lblSingle2Temp
				//
				lblSingle2Temp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				lblSingle2Temp.Location = new System.Drawing.Point(133, 101);
				lblSingle2Temp.Name = "lblSingle2Temp";
				lblSingle2Temp.Size = new System.Drawing.Size(40, 15);
				lblSingle2Temp.TabIndex = 7;
				lblSingle2Temp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				//
				//lblSingle1Temp
				//
				lblSingle1Temp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				lblSingle1Temp.Location = new System.Drawing.Point(133, 74);
				lblSingle1Temp.Name = "lblSingle1Temp";
				lblSingle1Temp.Size = new System.Drawing.Size(40, 15);
				lblSingle1Temp.TabIndex = 4;
				lblSingle1Temp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				//
				//btnAmbientCorrect
				//
				btnAmbientCorrect.Location = new System.Drawing.Point(12, 156);
				btnAmbientCorrect.Name = "btnAmbientCorrect";
				btnAmbientCorrect.Size = new System.Drawing.Size(110, 23);
				btnAmbientCorrect.TabIndex = 5;
				btnAmbientCorrect.Text = "Ambient Correction";
				btnAmbientCorrect.UseVisualStyleBackColor = true;
				btnAmbientCorrect.Click += new System.EventHandler(btnAmbientCorrect_Click);
				//
				//btnCreateDouble
				//
				btnCreateDouble.Location = new System.Drawing.Point(12, 125);
				btnCreateDouble.Name = "btnCreateDouble";
				btnCreateDouble.Size = new System.Drawing.Size(110, 23);
				btnCreateDouble.TabIndex = 4;
				btnCreateDouble.Text = "Calculate Double";
				btnCreateDouble.UseVisualStyleBackColor = true;
				btnCreateDouble.Click += new System.EventHandler(btnCreateDouble_Click);
				//
				//btnCreateSingle2
				//
				btnCreateSingle2.Location = new System.Drawing.Point(12, 97);
				btnCreateSingle2.Name = "btnCreateSingle2";
				btnCreateSingle2.Size = new System.Drawing.Size(110, 23);
				btnCreateSingle2.TabIndex = 3;
				btnCreateSingle2.Text = "Create Single 2";
				btnCreateSingle2.UseVisualStyleBackColor = true;
				btnCreateSingle2.Click += new System.EventHandler(btnCreateSingle2_Click);
				//
				//btnCreateSingle1
				//
				btnCreateSingle1.Location = new System.Drawing.Point(12, 70);
				btnCreateSingle1.Name = "btnCreateSingle1";
				btnCreateSingle1.Size = new System.Drawing.Size(110, 23);
				btnCreateSingle1.TabIndex = 2;
				btnCreateSingle1.Text = "Create Single 1";
				btnCreateSingle1.UseVisualStyleBackColor = true;
				btnCreateSingle1.Click += new System.EventHandler(btnCreateSingle1_Click);
				//
				//radNone
				//
				radNone.AutoCheck = false;
				radNone.AutoSize = true;
				radNone.Location = new System.Drawing.Point(11, 28);
				radNone.Name = "radNone";
				radNone.Size = new System.Drawing.Size(51, 17);
				radNone.TabIndex = 0;
				radNone.TabStop = true;
				radNone.Text = "None";
				radNone.UseVisualStyleBackColor = true;
				radNone.Click += new System.EventHandler(radNone_Click);
				//
				//lblOpenFileTitle
				//
				lblOpenFileTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				lblOpenFileTitle.Location = new System.Drawing.Point(8, 160);
				lblOpenFileTitle.Name = "lblOpenFileTitle";
				lblOpenFileTitle.Size = new System.Drawing.Size(130, 17);
				lblOpenFileTitle.TabIndex = 5;
				lblOpenFileTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
				//
				//radFile
				//
				radFile.AutoCheck = false;
				radFile.AutoSize = true;
				radFile.Location = new System.Drawing.Point(11, 138);
				radFile.Name = "radFile";
				radFile.Size = new System.Drawing.Size(70, 17);
				radFile.TabIndex = 4;
				radFile.TabStop = true;
				radFile.Text = "Open File";
				radFile.UseVisualStyleBackColor = true;
				radFile.Click += new System.EventHandler(radFile_Click);
				//
				//radDouble
				//
				radDouble.AutoCheck = false;
				radDouble.AutoSize = true;
				radDouble.Location = new System.Drawing.Point(11, 103);
				radDouble.Name = "radDouble";
				radDouble.Size = new System.Drawing.Size(86, 17);
				radDouble.TabIndex = 3;
				radDouble.TabStop = true;
				radDouble.Text = "Double Point";
				radDouble.UseVisualStyleBackColor = true;
				radDouble.Click += new System.EventHandler(radDouble_Click);
				//
				//radSingle2
				//
				radSingle2.AutoCheck = false;
				radSingle2.AutoSize = true;
				radSingle2.Location = new System.Drawing.Point(11, 83);
				radSingle2.Name = "radSingle2";
				radSingle2.Size = new System.Drawing.Size(90, 17);
				radSingle2.TabIndex = 2;
				radSingle2.TabStop = true;
				radSingle2.Text = "Single Point 2";
				radSingle2.UseVisualStyleBackColor = true;
				radSingle2.Click += new System.EventHandler(radSingle2_Click);
				//
				//radSingle1
				//
				radSingle1.AutoCheck = false;
				radSingle1.AutoSize = true;
				radSingle1.Location = new System.Drawing.Point(11, 63);
				radSingle1.Name = "radSingle1";
				radSingle1.Size = new System.Drawing.Size(90, 17);
				radSingle1.TabIndex = 1;
				radSingle1.TabStop = true;
				radSingle1.Text = "Single Point 1";
				radSingle1.UseVisualStyleBackColor = true;
				radSingle1.Click += new System.EventHandler(radSingle1_Click);
				//
				//lblMeanVal
				//
				lblMeanVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				lblMeanVal.Location = new System.Drawing.Point(43, 102);
				lblMeanVal.Name = "lblMeanVal";
				lblMeanVal.Size = new System.Drawing.Size(40, 15);
				lblMeanVal.TabIndex = 5;
				lblMeanVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				//
				//Label8
				//
				Label8.AutoSize = true;
				Label8.Location = new System.Drawing.Point(7, 103);
				Label8.Name = "Label8";
				Label8.Size = new System.Drawing.Size(37, 13);
				Label8.TabIndex = 4;
				Label8.Text = "Mean:";
				Label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				//
				//lblMinVal
				//
				lblMinVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				lblMinVal.Location = new System.Drawing.Point(43, 84);
				lblMinVal.Name = "lblMinVal";
				lblMinVal.Size = new System.Drawing.Size(40, 15);
				lblMinVal.TabIndex = 3;
				lblMinVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				//
				//Label5
				//
				Label5.AutoSize = true;
				Label5.Location = new System.Drawing.Point(17, 85);
				Label5.Name = "Label5";
				Label5.Size = new System.Drawing.Size(27, 13);
				Label5.TabIndex = 2;
				Label5.Text = "Min:";
				Label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				//
				//lblMaxVal
				//
				lblMaxVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				lblMaxVal.Location = new System.Drawing.Point(43, 66);
				lblMaxVal.Name = "lblMaxVal";
				lblMaxVal.Size = new System.Drawing.Size(40, 15);
				lblMaxVal.TabIndex = 1;
				lblMaxVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				//
				//Label2
				//
				Label2.AutoSize = true;
				Label2.Location = new System.Drawing.Point(14, 67);
				Label2.Name = "Label2";
				Label2.Size = new System.Drawing.Size(30, 13);
				Label2.TabIndex = 0;
				Label2.Text = "Max:";
				Label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				//
				//picPalette
				//
				picPalette.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				picPalette.Location = new System.Drawing.Point(654, 36);
				picPalette.Name = "picPalette";
				picPalette.Size = new System.Drawing.Size(17, 480);
				picPalette.TabIndex = 50;
				picPalette.TabStop = false;
				//
				//mstETable
				//
				mstETable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { FileToolStripMenuItem, mnuHelp });
				mstETable.Location = new System.Drawing.Point(0, 0);
				mstETable.Name = "mstETable";
				mstETable.Size = new System.Drawing.Size(706, 24);
				mstETable.TabIndex = 0;
				mstETable.Text = "MenuStrip1";
				//
				//FileToolStripMenuItem
				//
				FileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuOpen, mnuSave, ToolStripSeparator1, mnuExport, toolStripSeparator4, mnuPrint, mnuPrintPreview, ToolStripSeparator2, mnuFileHelp, mnuExit });
				FileToolStripMenuItem.Name = "FileToolStripMenuItem";
				FileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
				FileToolStripMenuItem.Text = "&File";
				//
				//mnuOpen
				//
				mnuOpen.Name = "mnuOpen";
				mnuOpen.Size = new System.Drawing.Size(258, 22);
				mnuOpen.Text = "&Open Table (oemi)";
				mnuOpen.Click += new System.EventHandler(mnuOpen_Click);
				//
				//mnuSave
				//
				mnuSave.Name = "mnuSave";
				mnuSave.Size = new System.Drawing.Size(258, 22);
				mnuSave.Text = "&Save Table (oemi)";
				mnuSave.Click += new System.EventHandler(mnuSave_Click);
				//
				//ToolStripSeparator1
				//
				ToolStripSeparator1.Name = "ToolStripSeparator1";
				ToolStripSeparator1.Size = new System.Drawing.Size(255, 6);
				//
				//mnuExport
				//
				mnuExport.Name = "mnuExport";
				mnuExport.Size = new System.Drawing.Size(258, 22);
				mnuExport.Text = "&Export Window (bmp, jpg, png, tif)";
				mnuExport.Click += new System.EventHandler(mnuExport_Click);
				//
				//toolStripSeparator4
				//
				toolStripSeparator4.Name = "toolStripSeparator4";
				toolStripSeparator4.Size = new System.Drawing.Size(255, 6);
				//
				//mnuPrint
				//
				mnuPrint.Name = "mnuPrint";
				mnuPrint.Size = new System.Drawing.Size(258, 22);
				mnuPrint.Text = "&Print";
				mnuPrint.Click += new System.EventHandler(mnuPrint_Click);
				//
				//mnuPrintPreview
				//
				mnuPrintPreview.Name = "mnuPrintPreview";
				mnuPrintPreview.Size = new System.Drawing.Size(258, 22);
				mnuPrintPreview.Text = "Print with Pre&view";
				mnuPrintPreview.Click += new System.EventHandler(mnuPrintPreview_Click);
				//
				//ToolStripSeparator2
				//
				ToolStripSeparator2.Name = "ToolStripSeparator2";
				ToolStripSeparator2.Size = new System.Drawing.Size(255, 6);
				//
				//mnuFileHelp
				//
				mnuFileHelp.Image = (System.Drawing.Image)resources.GetObject("mnuFileHelp.Image");
				mnuFileHelp.Name = "mnuFileHelp";
				mnuFileHelp.Size = new System.Drawing.Size(258, 22);
				mnuFileHelp.Text = "&Help";
				mnuFileHelp.Click += new System.EventHandler(mnuFileHelp_Click);
				//
				//mnuExit
				//
				mnuExit.Name = "mnuExit";
				mnuExit.Size = new System.Drawing.Size(258, 22);
				mnuExit.Text = "E&xit";
				mnuExit.Click += new System.EventHandler(mnuExit_Click);
				//
				//mnuHelp
				//
				mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuHelpWindow, toolStripSeparator3, mnuHelpCreateETables, mnuHelpUsingETables });
				mnuHelp.Name = "mnuHelp";
				mnuHelp.Size = new System.Drawing.Size(44, 20);
				mnuHelp.Text = "&Help";
				//
				//mnuHelpWindow
				//
				mnuHelpWindow.Name = "mnuHelpWindow";
				mnuHelpWindow.Size = new System.Drawing.Size(198, 22);
				mnuHelpWindow.Text = "&Window";
				mnuHelpWindow.Click += new System.EventHandler(mnuHelpWindow_Click);
				//
				//toolStripSeparator3
				//
				toolStripSeparator3.Name = "toolStripSeparator3";
				toolStripSeparator3.Size = new System.Drawing.Size(195, 6);
				//
				//mnuHelpCreateETables
				//
				mnuHelpCreateETables.Name = "mnuHelpCreateETables";
				mnuHelpCreateETables.Size = new System.Drawing.Size(198, 22);
				mnuHelpCreateETables.Text = "&Create Emissivity Tables";
				mnuHelpCreateETables.Click += new System.EventHandler(mnuHelpCreateETables_Click);
				//
				//mnuHelpUsingETables
				//
				mnuHelpUsingETables.Name = "mnuHelpUsingETables";
				mnuHelpUsingETables.Size = new System.Drawing.Size(198, 22);
				mnuHelpUsingETables.Text = "&Use Emissivity Tables";
				mnuHelpUsingETables.Click += new System.EventHandler(mnuHelpUseETables_Click);
				//
				//panCursor
				//
				panCursor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				panCursor.Controls.Add(tstCursorPanel);
				panCursor.Controls.Add(lblCursorPosition);
				panCursor.Controls.Add(Label1);
				panCursor.Controls.Add(label4);
				panCursor.Controls.Add(lblCursorVal);
				panCursor.Location = new System.Drawing.Point(436, 522);
				panCursor.Name = "panCursor";
				panCursor.Size = new System.Drawing.Size(260, 55);
				panCursor.TabIndex = 3;
				panCursor.MouseLeave += new System.EventHandler(panCursor_MouseLeave);
				panCursor.MouseHover += new System.EventHandler(panCursor_MouseHover);
				//
				//tstCursorPanel
				//
				tstCursorPanel.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
				tstCursorPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripLabel2, btnCursorExpandCollapse, btnCursorInfoHelp });
				tstCursorPanel.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
				tstCursorPanel.Location = new System.Drawing.Point(0, 0);
				tstCursorPanel.Name = "tstCursorPanel";
				tstCursorPanel.Size = new System.Drawing.Size(258, 25);
				tstCursorPanel.TabIndex = 62;
				tstCursorPanel.Text = "ToolStrip1";
				tstCursorPanel.MouseHover += new System.EventHandler(tstCursorPanel_MouseHover);
				//
				//toolStripLabel2
				//
				toolStripLabel2.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
				toolStripLabel2.Name = "toolStripLabel2";
				toolStripLabel2.Size = new System.Drawing.Size(66, 22);
				toolStripLabel2.Text = "Cursor Info";
				//
				//btnCursorExpandCollapse
				//
				btnCursorExpandCollapse.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
				btnCursorExpandCollapse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				btnCursorExpandCollapse.Image = (System.Drawing.Image)resources.GetObject("btnCursorExpandCollapse.Image");
				btnCursorExpandCollapse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
				btnCursorExpandCollapse.ImageTransparentColor = System.Drawing.Color.White;
				btnCursorExpandCollapse.Name = "btnCursorExpandCollapse";
				btnCursorExpandCollapse.Size = new System.Drawing.Size(23, 22);
				btnCursorExpandCollapse.Click += new System.EventHandler(btnCursorExpandCollapse_Click);
				//
				//btnCursorInfoHelp
				//
				btnCursorInfoHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				btnCursorInfoHelp.Image = (System.Drawing.Image)resources.GetObject("btnCursorInfoHelp.Image");
				btnCursorInfoHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
				btnCursorInfoHelp.ImageTransparentColor = System.Drawing.Color.White;
				btnCursorInfoHelp.Name = "btnCursorInfoHelp";
				btnCursorInfoHelp.Size = new System.Drawing.Size(23, 22);
				btnCursorInfoHelp.ToolTipText = "cursor info help";
				btnCursorInfoHelp.Click += new System.EventHandler(btnCursorInfoHelp_Click);
				//
				//lblCursorPosition
				//
				lblCursorPosition.BackColor = System.Drawing.Color.Transparent;
				lblCursorPosition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				lblCursorPosition.ForeColor = System.Drawing.SystemColors.ControlText;
				lblCursorPosition.Location = new System.Drawing.Point(175, 29);
				lblCursorPosition.Name = "lblCursorPosition";
				lblCursorPosition.Size = new System.Drawing.Size(60, 15);
				lblCursorPosition.TabIndex = 4;
				lblCursorPosition.Text = "320,240";
				lblCursorPosition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				//
				//Label1
				//
				Label1.AutoSize = true;
				Label1.Location = new System.Drawing.Point(126, 30);
				Label1.Name = "Label1";
				Label1.Size = new System.Drawing.Size(48, 13);
				Label1.TabIndex = 3;
				Label1.Text = "Location";
				Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				//
				//label4
				//
				label4.AutoSize = true;
				label4.Location = new System.Drawing.Point(8, 30);
				label4.Name = "label4";
				label4.Size = new System.Drawing.Size(52, 13);
				label4.TabIndex = 0;
				label4.Text = "Emissivity";
				label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				//
				//lblCursorVal
				//
				lblCursorVal.BackColor = System.Drawing.Color.Transparent;
				lblCursorVal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				lblCursorVal.ForeColor = System.Drawing.SystemColors.ControlText;
				lblCursorVal.Location = new System.Drawing.Point(61, 30);
				lblCursorVal.Name = "lblCursorVal";
				lblCursorVal.Size = new System.Drawing.Size(50, 15);
				lblCursorVal.TabIndex = 1;
				lblCursorVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				//
				//imlExpandCollapse
				//
				imlExpandCollapse.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imlExpandCollapse.ImageStream");
				imlExpandCollapse.TransparentColor = System.Drawing.Color.Transparent;
				imlExpandCollapse.Images.SetKeyName(0, "collapse.ico");
				imlExpandCollapse.Images.SetKeyName(1, "expand.ico");
				//
				//panRegion
				//
				panRegion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				panRegion.Controls.Add(tstRegionPanel);
				panRegion.Controls.Add(btnSendRegion);
				panRegion.Controls.Add(btnGetRegion);
				panRegion.Controls.Add(tstRegionTools);
				panRegion.Controls.Add(lblMeanVal);
				panRegion.Controls.Add(Label8);
				panRegion.Controls.Add(lblMinVal);
				panRegion.Controls.Add(lblMaxVal);
				panRegion.Controls.Add(Label5);
				panRegion.Controls.Add(Label2);
				panRegion.Location = new System.Drawing.Point(436, 582);
				panRegion.Name = "panRegion";
				panRegion.Size = new System.Drawing.Size(260, 130);
				panRegion.TabIndex = 4;
				panRegion.MouseLeave += new System.EventHandler(panRegion_MouseLeave);
				panRegion.MouseHover += new System.EventHandler(panRegion_MouseHover);
				//
				//tstRegionPanel
				//
				tstRegionPanel.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
				tstRegionPanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripLabel3, btnRegExpandCollapse, btnRegionToolsHelp });
				tstRegionPanel.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
				tstRegionPanel.Location = new System.Drawing.Point(0, 0);
				tstRegionPanel.Name = "tstRegionPanel";
				tstRegionPanel.Size = new System.Drawing.Size(258, 25);
				tstRegionPanel.TabIndex = 63;
				tstRegionPanel.Text = "ToolStrip1";
				tstRegionPanel.MouseHover += new System.EventHandler(tstRegionPanel_MouseHover);
				//
				//toolStripLabel3
				//
				toolStripLabel3.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
				toolStripLabel3.Name = "toolStripLabel3";
				toolStripLabel3.Size = new System.Drawing.Size(74, 22);
				toolStripLabel3.Text = "Region Tools";
				//
				//btnRegExpandCollapse
				//
				btnRegExpandCollapse.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
				btnRegExpandCollapse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				btnRegExpandCollapse.Image = (System.Drawing.Image)resources.GetObject("btnRegExpandCollapse.Image");
				btnRegExpandCollapse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
				btnRegExpandCollapse.ImageTransparentColor = System.Drawing.Color.White;
				btnRegExpandCollapse.Name = "btnRegExpandCollapse";
				btnRegExpandCollapse.Size = new System.Drawing.Size(23, 22);
				btnRegExpandCollapse.Click += new System.EventHandler(btnRegExpandCollapse_Click);
				//
				//btnRegionToolsHelp
				//
				btnRegionToolsHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				btnRegionToolsHelp.Image = (System.Drawing.Image)resources.GetObject("btnRegionToolsHelp.Image");
				btnRegionToolsHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
				btnRegionToolsHelp.ImageTransparentColor = System.Drawing.Color.White;
				btnRegionToolsHelp.Name = "btnRegionToolsHelp";
				btnRegionToolsHelp.Size = new System.Drawing.Size(23, 22);
				btnRegionToolsHelp.ToolTipText = "region tools help";
				btnRegionToolsHelp.Click += new System.EventHandler(btnRegionToolsHelp_Click);
				//
				//btnSendRegion
				//
				btnSendRegion.Location = new System.Drawing.Point(97, 65);
				btnSendRegion.Name = "btnSendRegion";
				btnSendRegion.Size = new System.Drawing.Size(50, 23);
				btnSendRegion.TabIndex = 1;
				btnSendRegion.Text = "Send";
				btnSendRegion.UseVisualStyleBackColor = true;
				btnSendRegion.Click += new System.EventHandler(btnSendRegion_Click);
				//
				//btnGetRegion
				//
				btnGetRegion.Location = new System.Drawing.Point(153, 65);
				btnGetRegion.Name = "btnGetRegion";
				btnGetRegion.Size = new System.Drawing.Size(50, 23);
				btnGetRegion.TabIndex = 2;
				btnGetRegion.Text = "Get";
				btnGetRegion.UseVisualStyleBackColor = true;
				btnGetRegion.Click += new System.EventHandler(btnGetRegion_Click);
				//
				//tstRegionTools
				//
				tstRegionTools.Dock = System.Windows.Forms.DockStyle.None;
				tstRegionTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
				tstRegionTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { btnPointer, sepRegionPoint, btnPoint, btnLine, btnRectangle, btnEllipse, btnPolyline, btnPolygon, sepRegColor, btnRegColor, sepRegionDelete, btnDeleteRegion });
				tstRegionTools.Location = new System.Drawing.Point(11, 30);
				tstRegionTools.Name = "tstRegionTools";
				tstRegionTools.Size = new System.Drawing.Size(228, 25);
				tstRegionTools.TabIndex = 0;
				tstRegionTools.Text = "ToolStrip2";
				//
				//btnPointer
				//
				btnPointer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				btnPointer.Image = (System.Drawing.Image)resources.GetObject("btnPointer.Image");
				btnPointer.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
				btnPointer.ImageTransparentColor = System.Drawing.Color.White;
				btnPointer.Name = "btnPointer";
				btnPointer.Size = new System.Drawing.Size(23, 22);
				btnPointer.ToolTipText = "pointer";
				btnPointer.Click += new System.EventHandler(btnPointer_Click);
				//
				//sepRegionPoint
				//
				sepRegionPoint.Name = "sepRegionPoint";
				sepRegionPoint.Size = new System.Drawing.Size(6, 25);
				//
				//btnPoint
				//
				btnPoint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				btnPoint.Image = (System.Drawing.Image)resources.GetObject("btnPoint.Image");
				btnPoint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
				btnPoint.ImageTransparentColor = System.Drawing.Color.White;
				btnPoint.Name = "btnPoint";
				btnPoint.Size = new System.Drawing.Size(23, 22);
				btnPoint.ToolTipText = "point";
				btnPoint.Click += new System.EventHandler(btnPoint_Click);
				//
				//btnLine
				//
				btnLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				btnLine.Image = (System.Drawing.Image)resources.GetObject("btnLine.Image");
				btnLine.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
				btnLine.ImageTransparentColor = System.Drawing.Color.White;
				btnLine.Name = "btnLine";
				btnLine.Size = new System.Drawing.Size(23, 22);
				btnLine.ToolTipText = "line";
				btnLine.Click += new System.EventHandler(btnLine_Click);
				//
				//btnRectangle
				//
				btnRectangle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				btnRectangle.Image = (System.Drawing.Image)resources.GetObject("btnRectangle.Image");
				btnRectangle.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
				btnRectangle.ImageTransparentColor = System.Drawing.Color.White;
				btnRectangle.Name = "btnRectangle";
				btnRectangle.Size = new System.Drawing.Size(23, 22);
				btnRectangle.ToolTipText = "rectangle";
				btnRectangle.Click += new System.EventHandler(btnRectangle_Click);
				//
				//btnEllipse
				//
				btnEllipse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				btnEllipse.Image = (System.Drawing.Image)resources.GetObject("btnEllipse.Image");
				btnEllipse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
				btnEllipse.ImageTransparentColor = System.Drawing.Color.White;
				btnEllipse.Name = "btnEllipse";
				btnEllipse.Size = new System.Drawing.Size(23, 22);
				btnEllipse.ToolTipText = "ellipse";
				btnEllipse.Click += new System.EventHandler(btnEllipse_Click);
				//
				//btnPolyline
				//
				btnPolyline.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				btnPolyline.Image = (System.Drawing.Image)resources.GetObject("btnPolyline.Image");
				btnPolyline.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
				btnPolyline.ImageTransparentColor = System.Drawing.Color.White;
				btnPolyline.Name = "btnPolyline";
				btnPolyline.Size = new System.Drawing.Size(23, 22);
				btnPolyline.ToolTipText = "polyline";
				btnPolyline.Click += new System.EventHandler(btnPolyline_Click);
				//
				//btnPolygon
				//
				btnPolygon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				btnPolygon.Image = (System.Drawing.Image)resources.GetObject("btnPolygon.Image");
				btnPolygon.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
				btnPolygon.ImageTransparentColor = System.Drawing.Color.White;
				btnPolygon.Name = "btnPolygon";
				btnPolygon.Size = new System.Drawing.Size(23, 22);
				btnPolygon.ToolTipText = "polygon";
				btnPolygon.Click += new System.EventHandler(btnPolygon_Click);
				//
				//sepRegColor
				//
				sepRegColor.Name = "sepRegColor";
				sepRegColor.Size = new System.Drawing.Size(6, 25);
				//
				//btnRegColor
				//
				btnRegColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				btnRegColor.Image = (System.Drawing.Image)resources.GetObject("btnRegColor.Image");
				btnRegColor.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
				btnRegColor.ImageTransparentColor = System.Drawing.Color.White;
				btnRegColor.Name = "btnRegColor";
				btnRegColor.Size = new System.Drawing.Size(23, 22);
				btnRegColor.ToolTipText = "invert region color";
				btnRegColor.Click += new System.EventHandler(btnRegColor_Click);
				//
				//sepRegionDelete
				//
				sepRegionDelete.Name = "sepRegionDelete";
				sepRegionDelete.Size = new System.Drawing.Size(6, 25);
				//
				//btnDeleteRegion
				//
				btnDeleteRegion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				btnDeleteRegion.Image = (System.Drawing.Image)resources.GetObject("btnDeleteRegion.Image");
				btnDeleteRegion.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
				btnDeleteRegion.ImageTransparentColor = System.Drawing.Color.White;
				btnDeleteRegion.Name = "btnDeleteRegion";
				btnDeleteRegion.Size = new System.Drawing.Size(23, 22);
				btnDeleteRegion.ToolTipText = "delete region";
				btnDeleteRegion.Click += new System.EventHandler(btnDeleteRegion_Click);
				//
				//panCreate
				//
				panCreate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				panCreate.Controls.Add(label3);
				panCreate.Controls.Add(nudThreshold);
				panCreate.Controls.Add(tstCreatePanel);
				panCreate.Controls.Add(Label7);
				panCreate.Controls.Add(nudControlTemp);
				panCreate.Controls.Add(lblDegreeControlTemp);
				panCreate.Controls.Add(chkAmbientCorrectActive);
				panCreate.Controls.Add(btnCreateSingle1);
				panCreate.Controls.Add(lblDegreeAmbientCorrect);
				panCreate.Controls.Add(btnCreateSingle2);
				panCreate.Controls.Add(lblAmbientCorrectTemp);
				panCreate.Controls.Add(btnCreateDouble);
				panCreate.Controls.Add(lblDegreeDouble2);
				panCreate.Controls.Add(btnAmbientCorrect);
				panCreate.Controls.Add(lblDoubleTemp2);
				panCreate.Controls.Add(lblSingle1Temp);
				panCreate.Controls.Add(lblDegreeDouble1);
				panCreate.Controls.Add(lblSingle2Temp);
				panCreate.Controls.Add(lblDoubleTemp1);
				panCreate.Controls.Add(lblDegreeSingle1);
				panCreate.Controls.Add(lblDegreeSingle2);
				panCreate.Location = new System.Drawing.Point(165, 522);
				panCreate.Name = "panCreate";
				panCreate.Size = new System.Drawing.Size(265, 190);
				panCreate.TabIndex = 2;
				panCreate.MouseLeave += new System.EventHandler(panCreate_MouseLeave);
				panCreate.MouseHover += new System.EventHandler(panCreate_MouseHover);
				//
				//label3
				//
				label3.AutoSize = true;
				label3.Location = new System.Drawing.Point(130, 30);
				label3.Name = "label3";
				label3.Size = new System.Drawing.Size(54, 13);
				label3.TabIndex = 63;
				label3.Text = "Threshold";
				//
				//nudThreshold
				//
				nudThreshold.DecimalPlaces = 2;
				nudThreshold.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
				nudThreshold.Location = new System.Drawing.Point(133, 44);
				nudThreshold.Maximum = new decimal(new int[] { 99, 0, 0, 131072 });
				nudThreshold.Name = "nudThreshold";
				nudThreshold.Size = new System.Drawing.Size(50, 20);
				nudThreshold.TabIndex = 1;
				nudThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
				nudThreshold.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
				nudThreshold.Value = new decimal(new int[] { 20, 0, 0, 131072 });
				nudThreshold.ValueChanged += new System.EventHandler(nudThreshold_ValueChanged);
				//
				//tstCreatePanel
				//
				tstCreatePanel.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
				tstCreatePanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripLabel1, btnCreateExpandCollapse, btnCreateTableHelp });
				tstCreatePanel.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
				tstCreatePanel.Location = new System.Drawing.Point(0, 0);
				tstCreatePanel.Name = "tstCreatePanel";
				tstCreatePanel.Size = new System.Drawing.Size(263, 25);
				tstCreatePanel.TabIndex = 61;
				tstCreatePanel.Text = "ToolStrip1";
				tstCreatePanel.MouseHover += new System.EventHandler(tstCreatePanel_MouseHover);
				//
				//toolStripLabel1
				//
				toolStripLabel1.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
				toolStripLabel1.Name = "toolStripLabel1";
				toolStripLabel1.Size = new System.Drawing.Size(71, 22);
				toolStripLabel1.Text = "Create Table";
				//
				//btnCreateExpandCollapse
				//
				btnCreateExpandCollapse.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
				btnCreateExpandCollapse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				btnCreateExpandCollapse.Image = (System.Drawing.Image)resources.GetObject("btnCreateExpandCollapse.Image");
				btnCreateExpandCollapse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
				btnCreateExpandCollapse.ImageTransparentColor = System.Drawing.Color.White;
				btnCreateExpandCollapse.Name = "btnCreateExpandCollapse";
				btnCreateExpandCollapse.Size = new System.Drawing.Size(23, 22);
				btnCreateExpandCollapse.Click += new System.EventHandler(btnCreateExpandCollapse_Click);
				//
				//btnCreateTableHelp
				//
				btnCreateTableHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				btnCreateTableHelp.Image = (System.Drawing.Image)resources.GetObject("btnCreateTableHelp.Image");
				btnCreateTableHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
				btnCreateTableHelp.ImageTransparentColor = System.Drawing.Color.White;
				btnCreateTableHelp.Name = "btnCreateTableHelp";
				btnCreateTableHelp.Size = new System.Drawing.Size(23, 22);
				btnCreateTableHelp.ToolTipText = "create new table help";
				btnCreateTableHelp.Click += new System.EventHandler(btnCreateTableHelp_Click);
				//
				//panActive
				//
				panActive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				panActive.Controls.Add(tstActivePanel);
				panActive.Controls.Add(radNone);
				panActive.Controls.Add(lblOpenFileTitle);
				panActive.Controls.Add(radFile);
				panActive.Controls.Add(radDouble);
				panActive.Controls.Add(radSingle1);
				panActive.Controls.Add(radSingle2);
				panActive.Location = new System.Drawing.Point(9, 522);
				panActive.Name = "panActive";
				panActive.Size = new System.Drawing.Size(150, 190);
				panActive.TabIndex = 1;
				panActive.MouseLeave += new System.EventHandler(panActive_MouseLeave);
				panActive.MouseHover += new System.EventHandler(panActive_MouseHover);
				//
				//tstActivePanel
				//
				tstActivePanel.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
				tstActivePanel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripLabel15, btnActiveExpandCollapse, btnActiveTableHelp });
				tstActivePanel.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
				tstActivePanel.Location = new System.Drawing.Point(0, 0);
				tstActivePanel.Name = "tstActivePanel";
				tstActivePanel.Size = new System.Drawing.Size(148, 25);
				tstActivePanel.TabIndex = 60;
				tstActivePanel.Text = "ToolStrip1";
				tstActivePanel.MouseHover += new System.EventHandler(tstActivePanel_MouseHover);
				//
				//toolStripLabel15
				//
				toolStripLabel15.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
				toolStripLabel15.Name = "toolStripLabel15";
				toolStripLabel15.Size = new System.Drawing.Size(70, 22);
				toolStripLabel15.Text = "Active Table";
				//
				//btnActiveExpandCollapse
				//
				btnActiveExpandCollapse.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
				btnActiveExpandCollapse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				btnActiveExpandCollapse.Image = (System.Drawing.Image)resources.GetObject("btnActiveExpandCollapse.Image");
				btnActiveExpandCollapse.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
				btnActiveExpandCollapse.ImageTransparentColor = System.Drawing.Color.White;
				btnActiveExpandCollapse.Name = "btnActiveExpandCollapse";
				btnActiveExpandCollapse.Size = new System.Drawing.Size(23, 22);
				btnActiveExpandCollapse.Click += new System.EventHandler(btnActiveExpandCollapse_Click);
				//
				//btnActiveTableHelp
				//
				btnActiveTableHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
				btnActiveTableHelp.Image = (System.Drawing.Image)resources.GetObject("btnActiveTableHelp.Image");
				btnActiveTableHelp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
				btnActiveTableHelp.ImageTransparentColor = System.Drawing.Color.White;
				btnActiveTableHelp.Name = "btnActiveTableHelp";
				btnActiveTableHelp.Size = new System.Drawing.Size(23, 22);
				btnActiveTableHelp.ToolTipText = "active table help";
				btnActiveTableHelp.Click += new System.EventHandler(btnActiveTableHelp_Click);
				//
				//panDisplay
				//
				panDisplay.BackColor = System.Drawing.Color.Black;
				panDisplay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
				panDisplay.Location = new System.Drawing.Point(9, 36);
				panDisplay.Name = "panDisplay";
				panDisplay.Size = new System.Drawing.Size(640, 480);
				panDisplay.TabIndex = 0;
				panDisplay.MouseMove += new System.Windows.Forms.MouseEventHandler(panDisplay_MouseMove);
				//
				//cmsForm
				//
				cmsForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { cmsOpenTable, cmsSaveTable, toolStripSeparator6, cmsNone, cmsSingle1, cmsSingle2, cmsDouble, cmsFile });
				cmsForm.Name = "cmsForm";
				cmsForm.Size = new System.Drawing.Size(147, 164);
				//
				//cmsOpenTable
				//
				cmsOpenTable.Name = "cmsOpenTable";
				cmsOpenTable.Size = new System.Drawing.Size(146, 22);
				cmsOpenTable.Text = "&Open Table";
				cmsOpenTable.Click += new System.EventHandler(cmsOpenTable_Click);
				//
				//cmsSaveTable
				//
				cmsSaveTable.Name = "cmsSaveTable";
				cmsSaveTable.Size = new System.Drawing.Size(146, 22);
				cmsSaveTable.Text = "&Save Table";
				cmsSaveTable.Click += new System.EventHandler(cmsSaveTable_Click);
				//
				//toolStripSeparator6
				//
				toolStripSeparator6.Name = "toolStripSeparator6";
				toolStripSeparator6.Size = new System.Drawing.Size(143, 6);
				//
				//cmsNone
				//
				cmsNone.Name = "cmsNone";
				cmsNone.Size = new System.Drawing.Size(146, 22);
				cmsNone.Text = "&None";
				cmsNone.Click += new System.EventHandler(cmsNone_Click);
				//
				//cmsSingle1
				//
				cmsSingle1.Name = "cmsSingle1";
				cmsSingle1.Size = new System.Drawing.Size(146, 22);
				cmsSingle1.Text = "Single Point &1";
				cmsSingle1.Click += new System.EventHandler(cmsSingle1_Click);
				//
				//cmsSingle2
				//
				cmsSingle2.Name = "cmsSingle2";
				cmsSingle2.Size = new System.Drawing.Size(146, 22);
				cmsSingle2.Text = "Single Point &2";
				cmsSingle2.Click += new System.EventHandler(cmsSingle2_Click);
				//
				//cmsDouble
				//
				cmsDouble.Name = "cmsDouble";
				cmsDouble.Size = new System.Drawing.Size(146, 22);
				cmsDouble.Text = "&Double Point";
				cmsDouble.Click += new System.EventHandler(cmsDouble_Click);
				//
				//cmsFile
				//
				cmsFile.Name = "cmsFile";
				cmsFile.Size = new System.Drawing.Size(146, 22);
				cmsFile.Text = "&Open File";
				cmsFile.Click += new System.EventHandler(cmsFile_Click);
				//
				//picPalScale
				//
				picPalScale.BackColor = System.Drawing.SystemColors.Control;
				picPalScale.Location = new System.Drawing.Point(636, 128);
				picPalScale.Name = "picPalScale";
				picPalScale.Size = new System.Drawing.Size(60, 126);
				picPalScale.TabIndex = 96;
				picPalScale.TabStop = false;
				//
				//vETable
				//
				AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
				AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				ClientSize = new System.Drawing.Size(706, 716);
				ContextMenuStrip = cmsForm;
				Controls.Add(panDisplay);
				Controls.Add(picPalette);
				Controls.Add(panActive);
				Controls.Add(panCreate);
				Controls.Add(panRegion);
				Controls.Add(panCursor);
				Controls.Add(mstETable);
				Controls.Add(picPalScale);
				FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
				KeyPreview = true;
				MainMenuStrip = mstETable;
				MaximizeBox = false;
				MinimizeBox = false;
				Name = "vETable";
				ShowInTaskbar = false;
				StartPosition = System.Windows.Forms.FormStartPosition.Manual;
				Text = "Emissivity Tables";
				FormClosing += new System.Windows.Forms.FormClosingEventHandler(vETable_FormClosing);
				FormClosed += new System.Windows.Forms.FormClosedEventHandler(vETable_FormClosed);
				Load += new System.EventHandler(vETable_Load);
				Shown += new System.EventHandler(vETable_Shown);
				KeyDown += new System.Windows.Forms.KeyEventHandler(vETable_KeyDown);
				KeyPress += new System.Windows.Forms.KeyPressEventHandler(vETable_KeyPress);
				MouseEnter += new System.EventHandler(vETable_MouseEnter);
				((System.ComponentModel.ISupportInitialize)nudControlTemp).EndInit();
				((System.ComponentModel.ISupportInitialize)picPalette).EndInit();
				mstETable.ResumeLayout(false);
				mstETable.PerformLayout();
				panCursor.ResumeLayout(false);
				panCursor.PerformLayout();
				tstCursorPanel.ResumeLayout(false);
				tstCursorPanel.PerformLayout();
				panRegion.ResumeLayout(false);
				panRegion.PerformLayout();
				tstRegionPanel.ResumeLayout(false);
				tstRegionPanel.PerformLayout();
				tstRegionTools.ResumeLayout(false);
				tstRegionTools.PerformLayout();
				panCreate.ResumeLayout(false);
				panCreate.PerformLayout();
				((System.ComponentModel.ISupportInitialize)nudThreshold).EndInit();
				tstCreatePanel.ResumeLayout(false);
				tstCreatePanel.PerformLayout();
				panActive.ResumeLayout(false);
				panActive.PerformLayout();
				tstActivePanel.ResumeLayout(false);
				tstActivePanel.PerformLayout();
				cmsForm.ResumeLayout(false);
				((System.ComponentModel.ISupportInitialize)picPalScale).EndInit();
				ResumeLayout(false);
				PerformLayout();
			}

			private void vETable_Load(System.Object sender, System.EventArgs e)
			{
				try
				{


					this.KeyPreview = true;
					// The radio buttons are set while the form loads. Until Shown fires,
					// radNone_Click ignores clicks, so initialisation cannot reset the active
					// table to none.
					p_FormShown = false; //rev 6.3.3.0
					setFormSizeAndLocation();
					npETable.pETable.g_FLoaded = true;
					uMain.VUi.IbtnETables_Checked = true;

					SetupTopMenubarVisibility();

					InitControls();

					//set the form controls according to the inifile
					npETable.pETable.SetIni_vETable();

					// Pushes the stored ambient-correction flag through the setter so the checkbox
					// and the processing state start out matching the ini value.
					npETable.pETable.Set_UseAmbientCorrect(npETable.pETable.g_UseAmbientCorrect);

					//show the current display contents
					npETable.pETable.SetupDisplay();
					// SetupDisplay must run before this call. The MIL display is then bound to
					// this panel's window handle.
					npETable.pETable.SelectDisplayImage(panDisplay.Handle);

					//select the roi pointer tool by default
					SetRegionTool(npETable.pETable.E_SelectedRegTool.pointer);
				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}
			}

			/// <summary>
			/// A saved position is used only if remembering is on and the whole window still fits
			/// inside the main window's size. Otherwise the window opens just right of the main
			/// window's slider panel.
			/// </summary>
			private void setFormSizeAndLocation()
			{
				//to set this form's position and size

				Point myLoc = new Point();
				Point newLoc = new Point();

				try
				{

					//set the window to the saved position if it is not out of bounds for the current screen
					if (npUserPref.pUserPref.g_RemWindowLocAndSize == true & npETable.pETable.g_WindowTop >= 0 & npETable.pETable.g_WindowLeft >= 0 & npETable.pETable.g_WindowTop <= (uMain.VUi.Height - this.Height) & npETable.pETable.g_WindowLeft <= (uMain.VUi.Width - this.Width))
					{

						this.Top = npETable.pETable.g_WindowTop;
						this.Left = npETable.pETable.g_WindowLeft;

					}
					else
					{

						//set the initial top and left window positions to right next to the main window

						//use the top right corner of the image slider panel (all ixromex forms have this panel) for reference
						myLoc = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);

						// The slider corner is in client coordinates of the main window, so it is
						// converted to screen coordinates before being used as this form's
						// Location.
						newLoc = uMain.VUi.PointToScreen(myLoc);

						this.Location = newLoc;

					}


				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}

			}
			private void vETable_Shown(System.Object sender, System.EventArgs e)
			{
				p_FormShown = true;
			}
			/// <summary>
			/// The position is saved while the form still exists, so it can be restored the next
			/// time the form opens.
			/// </summary>
			private void vETable_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
			{
				npETable.pETable.g_WindowTop = this.Top;
				npETable.pETable.g_WindowLeft = this.Left;
			}
			/// <summary>
			/// Resetting the table to none on close means the emissivity display image no longer
			/// holds a table once the window is gone.
			/// </summary>
			private void vETable_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
			{
				//inform parent function that the form is no longer loaded
				npETable.pETable.g_FLoaded = false;
				uMain.VUi.IbtnETables_Checked = false;

				//set the Active Emissivity Table to None
				SetActiveTable(npETable.pETable.E_ActiveTable.none);

			}

			private void vETable_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
			{
				nuUtility.uUtility.KeyIsDown(e);
			}

			private void vETable_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
			{
				nuUtility.uUtility.KeyIsPress(e);
			}

			//------------------------------------------------------
			//   Initialization
			//------------------------------------------------------

			public void SetupTopMenubarVisibility()
			{
			}
			/// <summary>
			/// Lays out the panels, restores the table temperature labels from the stored globals,
			/// builds the palette, and sets the display zoom.
			/// </summary>
			public void InitControls()
			{
				//to initialize all form controls

				try
				{


					//Rev 6.8.3.0 2018-05-21

					//set the image detail level controls
					tstActivePanel.ImageList = imlExpandCollapse;
					tstCreatePanel.ImageList = imlExpandCollapse;
					tstCursorPanel.ImageList = imlExpandCollapse;
					tstRegionPanel.ImageList = imlExpandCollapse;

					//Rev 6.9.4.0 2019-09-22

					//Reset the display panel assuming an image size of 640 x 480 pixels.
					//This makes the SetUpDisplay function work properly
					panDisplay.Width = 640;
					// Later sizing of the display, the palette and the zoom all assume this fixed
					// 640 x 480 panel.
					panDisplay.Height = 480;
					panDisplay.BorderStyle = BorderStyle.None;
					panDisplay.TabStop = false;

					//set the active box
					SetActiveTable(npETable.pETable.g_ActiveTable);

					//show the table temperatures
					if (npETable.pETable.g_Single1Exists == true)
					{
						lblSingle1Temp.Text = string.Format("{0:0.0}", nuUtility.uUtility.MetricToCurrUnits_TempNoSub(npETable.pETable.g_Single1Temp));
					}
					if (npETable.pETable.g_Single2Exists == true)
					{
						lblSingle2Temp.Text = string.Format("{0:0.0}", nuUtility.uUtility.MetricToCurrUnits_TempNoSub(npETable.pETable.g_Single2Temp));
					}
					if (npETable.pETable.g_DoubleExists == true)
					{
						lblDoubleTemp1.Text = string.Format("{0:0.0}", nuUtility.uUtility.MetricToCurrUnits_TempNoSub(npETable.pETable.g_DoubleTemp1));
						lblDoubleTemp2.Text = string.Format("{0:0.0}", nuUtility.uUtility.MetricToCurrUnits_TempNoSub(npETable.pETable.g_DoubleTemp2));
					}
					if (npETable.pETable.g_OpenFileExists == true)
					{
						lblOpenFileTitle.Text = npETable.pETable.g_OpenFiletitle;
					}
					if (npETable.pETable.g_AmbientCorrectExists == true)
					{
						lblAmbientCorrectTemp.Text = string.Format("{0:0.0}", nuUtility.uUtility.MetricToCurrUnits_TempNoSub(npETable.pETable.g_AmbientCorrectTemp));
					}


					//region controls
					btnRegColor.Checked = npETable.pETable.g_RegColorBlack;

					//collapse or expand the panels depending on whether-
					//-they were collapsed or expanded before
					setupPanels();

					//reposition where the region panel by default sits
					positionRegionPanel();

					//to size and position the color palette and it scale
					//Rev 6.8.3.0
					sizeAndPositionPaletteScale();

					//draw the scale of the color palette
					p_PaletteScale.SetRange(0.0, 1.0);
					// The scale is labelled 0.0 to 1.0 because the display shows the stored values
					// divided by 1000, and the palette covers indexes 0 to 1000.
					p_PaletteScale.DrawScale(picPalScale, 2, true, 9, false);

					//to create the spectrum palette and draw it on the color palette picturebox
					createSprectrumPalette(0, (ushort)PAL_INDEX_MAX);
					drawSpectrumPalette();


					//calculate the smallest zoom factor that can be applied to the panDisplay
					int myZoom;
					// Integer division gives a whole zoom factor. A 640-wide panel and a 640-wide
					// image give 1, and a 320-wide image gives 2.
					myZoom = (int)panDisplay.Width / nuCal.uCal.g_ImageSizeX; //intger division

					//apply the zoom factor to the display
					Matrox.MatroxImagingLibrary.MIL.MdispZoom(npETable.pETable.g_milDisplay, myZoom, myZoom);
				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}
			}
			private void sizeAndPositionPaletteScale()
			{
				//to size and position the color palette and its scale

				try
				{


					//5 pixels in between, 10 pixels at the top and bottom for the scale tic marks and scale values
					//to size and position the color palette
					picPalette.Width = 17;
					// The scale is 20 pixels taller than the palette and starts 10 pixels above
					// it. Its end tick marks and labels then line up with the palette's top and
					// bottom edges.
					picPalette.Top = panDisplay.Top;
					picPalette.Left = panDisplay.Left + panDisplay.Width + 5;
					picPalette.Height = panDisplay.Height;
					//the color palette scale
					picPalScale.Top = picPalette.Top - 10;
					picPalScale.Left = picPalette.Left + picPalette.Width;
					picPalScale.Height = picPalette.Height + 20;
					picPalScale.Width = 60;


				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}

			}
			public void InitUnitLabels()
			{
				//to initialize all labels that shows units based on usr selected units

				lblDegreeSingle1.Text = nuUtility.uUtility.g_DegreeString;
				lblDegreeSingle2.Text = nuUtility.uUtility.g_DegreeString;
				lblDegreeDouble1.Text = nuUtility.uUtility.g_DegreeString;
				lblDegreeDouble2.Text = nuUtility.uUtility.g_DegreeString;
				lblDegreeAmbientCorrect.Text = nuUtility.uUtility.g_DegreeString;

			}
			/// <summary>
			/// Writes the 16-bit to RGB display LUT. Indexes below startIndex_ are black, indexes
			/// above endIndex_ are white, and the span between them is split into 12 colour
			/// segments.
			/// </summary>
			private unsafe void createSprectrumPalette(ushort startIndex_, ushort endIndex_)
			{
				//to create the lut for the spectrum palette

				Matrox.MatroxImagingLibrary.MIL_INT milLutRedU8Ptr = (Matrox.MatroxImagingLibrary.MIL_INT)Matrox.MatroxImagingLibrary.MIL.M_NULL;
				Matrox.MatroxImagingLibrary.MIL_INT milLutGreenU8Ptr = (Matrox.MatroxImagingLibrary.MIL_INT)Matrox.MatroxImagingLibrary.MIL.M_NULL;
				Matrox.MatroxImagingLibrary.MIL_INT milLutBlueU8Ptr = (Matrox.MatroxImagingLibrary.MIL_INT)Matrox.MatroxImagingLibrary.MIL.M_NULL;

				int i;
				int myCase;
				byte myBlueValMax;
				double myDoubleVal;
				byte myRedValMin;
				byte myGreenValMin;
				byte myBlueValMin;
				double myRatio;
				byte* myRedPtr;
				byte* myGreenPtr;
				byte* myBluePtr;

				try
				{

					//Step 1: set the 8 bit lut to where the color palette will be mapped to in order to convert 16 bit image to color image

					//put the lut into local host
					Matrox.MatroxImagingLibrary.MIL.MbufControl(npETable.pETable.g_milLutRedU8, 20480L, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT);
					Matrox.MatroxImagingLibrary.MIL.MbufControl(npETable.pETable.g_milLutGreenU8, 20480L, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT);
					Matrox.MatroxImagingLibrary.MIL.MbufControl(npETable.pETable.g_milLutBlueU8, 20480L, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT);

					//inquire the host address of the lut buffer
					Matrox.MatroxImagingLibrary.MIL.MbufInquire(npETable.pETable.g_milLutRedU8, 65536L, ref milLutRedU8Ptr);
					Matrox.MatroxImagingLibrary.MIL.MbufInquire(npETable.pETable.g_milLutGreenU8, 65536L, ref milLutGreenU8Ptr);
					Matrox.MatroxImagingLibrary.MIL.MbufInquire(npETable.pETable.g_milLutBlueU8, 65536L, ref milLutBlueU8Ptr);

					// myCase first holds the segment count, 12, for the ratio below. Inside the
					// loop it is reused as the current segment number.
					myCase = 12;
					myRedValMin = 0;
					myGreenValMin = 128;
					myBlueValMax = 255;
					myBlueValMin = 160;
					//Rev 6.7.4.0
					//create the 16 bit color lut
					if (milLutRedU8Ptr != (Matrox.MatroxImagingLibrary.MIL_INT)Matrox.MatroxImagingLibrary.MIL.M_NULL && milLutGreenU8Ptr != (Matrox.MatroxImagingLibrary.MIL_INT)Matrox.MatroxImagingLibrary.MIL.M_NULL && milLutBlueU8Ptr != (Matrox.MatroxImagingLibrary.MIL_INT)Matrox.MatroxImagingLibrary.MIL.M_NULL)
					{

						// The LUT is written only when all three host pointers were obtained.
						// Otherwise the buffers are marked modified and loaded unchanged.
						myRedPtr = (byte*)((System.IntPtr)milLutRedU8Ptr).ToPointer();
						myGreenPtr = (byte*)((System.IntPtr)milLutGreenU8Ptr).ToPointer();
						myBluePtr = (byte*)((System.IntPtr)milLutBlueU8Ptr).ToPointer();

						//set first portion of lut. for this portion set the values to
						//the lowest possible values for the spectrum palette (all mins are the same)
						for (i = 0; i <= startIndex_ - 1; i++)
						{
							myRedPtr[i] = myRedValMin;
							myGreenPtr[i] = myRedValMin;
							myBluePtr[i] = myRedValMin;
						}


						//create middle portion of lut
						myRatio = (endIndex_ - startIndex_ + 1) / (double)myCase;

						// With start 0 and end 1000, myRatio = 1001 / 12 ≈ 83.42 indexes per
						// segment. The quotient is rounded to 5 decimals before Floor so that
						// values like 2.9999999 land in segment 3, not 2.
						for (i = startIndex_; i <= endIndex_; i++)
						{

							//divide the colors into 12 segments, each segment visually represents a transition
							//in color when going towards brighter colors.
							//The colors were chosen so that when just one of the two colors are changing
							//is the other color is constant. For example, when the red value is between
							//0.0 and 0.2 of its maximum possible value (the maximum possible is dependent upon the min which
							//is constant, and number of colors in lut), the blue and green colors are constant.


							myCase = Convert.ToInt32(Math.Floor(Math.Round((i - startIndex_) / myRatio, 5, MidpointRounding.AwayFromZero)));
							// myDoubleVal is the distance into the current segment, from 0 up to
							// myRatio. Each case interpolates its colour channels linearly across
							// that distance.
							myDoubleVal = i - startIndex_ - (myCase * myRatio);

							switch (myCase)
							{
								// Segment 0 starts dark (red 10, blue 20) rather than black, so
								// low values stay visible against the black display background.
								case 0:
									myRedPtr[i] = Convert.ToByte((myDoubleVal * (myGreenValMin - 10) / myRatio) + 10);
									myGreenPtr[i] = myRedValMin;
									myBluePtr[i] = Convert.ToByte((myDoubleVal * (myBlueValMax - 20) / myRatio) + 20);
									break;

								case 1:
									myRedPtr[i] = Convert.ToByte((myDoubleVal * (myRedValMin - myGreenValMin) / myRatio) + myGreenValMin);
									myGreenPtr[i] = myRedValMin;
									myBluePtr[i] = Convert.ToByte((myDoubleVal * (myBlueValMin - myBlueValMax) / myRatio) + myBlueValMax);
									break;

								case 2:
									myRedPtr[i] = myRedValMin;
									myGreenPtr[i] = myRedValMin;
									myBluePtr[i] = Convert.ToByte((myDoubleVal * (myBlueValMax - myBlueValMin) / myRatio) + myBlueValMin);
									break;

								case 3:
									myRedPtr[i] = myRedValMin;
									myGreenPtr[i] = Convert.ToByte((myDoubleVal * (myBlueValMin - myRedValMin) / myRatio) + myRedValMin);
									myBluePtr[i] = Convert.ToByte((myDoubleVal * (myBlueValMin - myBlueValMax) / myRatio) + myBlueValMax);
									break;

								case 4:
									myRedPtr[i] = myRedValMin;
									myGreenPtr[i] = Convert.ToByte((myDoubleVal * (myBlueValMax - myBlueValMin) / myRatio) + myBlueValMin);
									myBluePtr[i] = Convert.ToByte((myDoubleVal * (myBlueValMax - myBlueValMin) / myRatio) + myBlueValMin);
									break;

								case 5:
									myRedPtr[i] = myRedValMin;
									myGreenPtr[i] = Convert.ToByte((myDoubleVal * (myBlueValMin - myBlueValMax) / myRatio) + myBlueValMax);
									myBluePtr[i] = Convert.ToByte((myDoubleVal * (myRedValMin - myBlueValMax) / myRatio) + myBlueValMax);
									break;

								case 6:
									myRedPtr[i] = myRedValMin;
									myGreenPtr[i] = Convert.ToByte((myDoubleVal * (myBlueValMax - myBlueValMin) / myRatio) + myBlueValMin);
									myBluePtr[i] = myRedValMin;
									break;

								case 7:
									myRedPtr[i] = Convert.ToByte((myDoubleVal * (myBlueValMax - myRedValMin) / myRatio) + myRedValMin);
									myGreenPtr[i] = Convert.ToByte((myDoubleVal * (myBlueValMax - myBlueValMax) / myRatio) + myBlueValMax);
									myBluePtr[i] = myRedValMin;
									break;

								case 8:
									myRedPtr[i] = Convert.ToByte((myDoubleVal * (myBlueValMax - myBlueValMax) / myRatio) + myBlueValMax);
									myGreenPtr[i] = Convert.ToByte((myDoubleVal * (myGreenValMin - myBlueValMax) / myRatio) + myBlueValMax);
									myBluePtr[i] = myRedValMin;
									break;

								case 9:
									myRedPtr[i] = Convert.ToByte((myDoubleVal * (myBlueValMin - myBlueValMax) / myRatio) + myBlueValMax);
									myGreenPtr[i] = Convert.ToByte((myDoubleVal * (myRedValMin - myGreenValMin) / myRatio) + myGreenValMin);
									myBluePtr[i] = myRedValMin;
									break;

								case 10:
									myRedPtr[i] = Convert.ToByte((myDoubleVal * (myBlueValMax - myBlueValMin) / myRatio) + myBlueValMin);
									myGreenPtr[i] = myRedValMin;
									myBluePtr[i] = Convert.ToByte((myDoubleVal * (myGreenValMin - myRedValMin) / myRatio) + myRedValMin);
									break;

								case 11:
									myRedPtr[i] = Convert.ToByte((myDoubleVal * (myBlueValMax - myBlueValMax) / myRatio) + myBlueValMax);
									myGreenPtr[i] = Convert.ToByte((myDoubleVal * (myBlueValMax - myRedValMin) / myRatio) + myRedValMin);
									myBluePtr[i] = Convert.ToByte((myDoubleVal * (myBlueValMax - myGreenValMin) / myRatio) + myGreenValMin);
									break;

								default:
									//do nothing
									break;

							}


						}

						//set last portion of lut to the maximum possible spectrum color values
						for (i = endIndex_ + 1; i <= 65535; i++)
						{
							// Everything above endIndex_, including the unused range up to 65535,
							// is drawn white, the same as the brightest palette colour.
							myRedPtr[i] = myBlueValMax;
							myGreenPtr[i] = myBlueValMax;
							myBluePtr[i] = myBlueValMax;
						}


					}

					//mark the luts as modified
					Matrox.MatroxImagingLibrary.MIL.MbufControl(npETable.pETable.g_milLutRedU8, Matrox.MatroxImagingLibrary.MIL.M_MODIFIED, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT);
					Matrox.MatroxImagingLibrary.MIL.MbufControl(npETable.pETable.g_milLutGreenU8, Matrox.MatroxImagingLibrary.MIL.M_MODIFIED, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT);
					Matrox.MatroxImagingLibrary.MIL.MbufControl(npETable.pETable.g_milLutBlueU8, Matrox.MatroxImagingLibrary.MIL.M_MODIFIED, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT);


					//Step 2: set the display lut that actually gets copied out to the display

					//put the lut back into the display lut buffer
					Matrox.MatroxImagingLibrary.MIL.MbufControl(npETable.pETable.g_milLutRedU8, 24576L, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT);
					Matrox.MatroxImagingLibrary.MIL.MbufControl(npETable.pETable.g_milLutGreenU8, 24576L, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT);
					Matrox.MatroxImagingLibrary.MIL.MbufControl(npETable.pETable.g_milLutBlueU8, 24576L, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT);

					//load the new color lut into the display
					Matrox.MatroxImagingLibrary.MIL.MdispLut(npETable.pETable.g_milDisplay, npETable.pETable.g_milLutU8);

				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}

			}
			/// <summary>
			/// Builds the vertical colour bar shown beside the display. It uses the same 12-segment
			/// colour formulas as the display LUT, spread over all 65536 indexes, so the bar runs
			/// from black to white over its full height.
			/// </summary>
			private void drawSpectrumPalette()
			{
				//to draw the spectrum palette on the picturebox
				int i;
				int myHeight;
				int myWidth;
				int myCase;
				double myDoubleVal;
				ushort myIndex;
				Pen myPen = null;

				//values for actual color palette that is transfered to color palette picture box
				short myRed;
				short myGreen;
				short myBlue;

				//create color palette
				Bitmap myPalette;

				byte[] myPaletteRed;
				byte[] myPaletteGreen;
				byte[] myPaletteBlue;

				//values used to calculate the palette color values
				int myCases;

				byte myRedValMin;
				byte myGreenValMin;
				byte myBlueValMax;
				byte myBlueValMin;
				double myRatio;

				try
				{
					myPaletteRed = new byte[65536];
					myPaletteGreen = new byte[65536];
					myPaletteBlue = new byte[65536];


					myCases = 12;
					myRedValMin = 0;
					myGreenValMin = 128;
					myBlueValMax = 255;
					myBlueValMin = 160;
					// 65536 / 12 ≈ 5461.33 indexes per segment.
					myRatio = 65536 / (double)myCases;

					//create lut
					for (i = 0; i < 65536; i++)
					{

						//divide the colors into 12 segments, each segment visually represents a transition
						//in color when going towards brighter colors.
						//The colors were chosen so that when just one of the two colors are changing
						//is the other color is constant. For example, when the red value is between
						//0.0 and 0.2 of its maximum possible value (the maximum possible is dependent upon the min which
						//is constant, and number of colors in lut), the blue and green colors are constant.

						myCase = Convert.ToInt32(Math.Floor(Math.Round(i / myRatio, 5, MidpointRounding.AwayFromZero)));
						myDoubleVal = i - (myCase * myRatio);

						switch (myCase)
						{
							case 0:
								myPaletteRed[i] = Convert.ToByte((myDoubleVal * (myGreenValMin - 10) / myRatio) + 10);
								myPaletteGreen[i] = myRedValMin;
								myPaletteBlue[i] = Convert.ToByte((myDoubleVal * (myBlueValMax - 20) / myRatio) + 20);
								break;

							case 1:
								myPaletteRed[i] = Convert.ToByte((myDoubleVal * (myRedValMin - myGreenValMin) / myRatio) + myGreenValMin);
								myPaletteGreen[i] = myRedValMin;
								myPaletteBlue[i] = Convert.ToByte((myDoubleVal * (myBlueValMin - myBlueValMax) / myRatio) + myBlueValMax);
								break;

							case 2:
								myPaletteRed[i] = myRedValMin;
								myPaletteGreen[i] = myRedValMin;
								myPaletteBlue[i] = Convert.ToByte((myDoubleVal * (myBlueValMax - myBlueValMin) / myRatio) + myBlueValMin);
								break;

							case 3:
								myPaletteRed[i] = myRedValMin;
								myPaletteGreen[i] = Convert.ToByte((myDoubleVal * (myBlueValMin - myRedValMin) / myRatio) + myRedValMin);
								myPaletteBlue[i] = Convert.ToByte((myDoubleVal * (myBlueValMin - myBlueValMax) / myRatio) + myBlueValMax);
								break;

							case 4:
								myPaletteRed[i] = myRedValMin;
								myPaletteGreen[i] = Convert.ToByte((myDoubleVal * (myBlueValMax - myBlueValMin) / myRatio) + myBlueValMin);
								myPaletteBlue[i] = Convert.ToByte((myDoubleVal * (myBlueValMax - myBlueValMin) / myRatio) + myBlueValMin);
								break;

							case 5:
								myPaletteRed[i] = myRedValMin;
								myPaletteGreen[i] = Convert.ToByte((myDoubleVal * (myBlueValMin - myBlueValMax) / myRatio) + myBlueValMax);
								myPaletteBlue[i] = Convert.ToByte((myDoubleVal * (myRedValMin - myBlueValMax) / myRatio) + myBlueValMax);
								break;

							case 6:
								myPaletteRed[i] = myRedValMin;
								myPaletteGreen[i] = Convert.ToByte((myDoubleVal * (myBlueValMax - myBlueValMin) / myRatio) + myBlueValMin);
								myPaletteBlue[i] = myRedValMin;
								break;

							case 7:
								myPaletteRed[i] = Convert.ToByte((myDoubleVal * (myBlueValMax - myRedValMin) / myRatio) + myRedValMin);
								myPaletteGreen[i] = Convert.ToByte((myDoubleVal * (myBlueValMax - myBlueValMax) / myRatio) + myBlueValMax);
								myPaletteBlue[i] = myRedValMin;
								break;

							case 8:
								myPaletteRed[i] = Convert.ToByte((myDoubleVal * (myBlueValMax - myBlueValMax) / myRatio) + myBlueValMax);
								myPaletteGreen[i] = Convert.ToByte((myDoubleVal * (myGreenValMin - myBlueValMax) / myRatio) + myBlueValMax);
								myPaletteBlue[i] = myRedValMin;
								break;

							case 9:
								myPaletteRed[i] = Convert.ToByte((myDoubleVal * (myBlueValMin - myBlueValMax) / myRatio) + myBlueValMax);
								myPaletteGreen[i] = Convert.ToByte((myDoubleVal * (myRedValMin - myGreenValMin) / myRatio) + myGreenValMin);
								myPaletteBlue[i] = myRedValMin;
								break;

							case 10:
								myPaletteRed[i] = Convert.ToByte((myDoubleVal * (myBlueValMax - myBlueValMin) / myRatio) + myBlueValMin);
								myPaletteGreen[i] = myRedValMin;
								myPaletteBlue[i] = Convert.ToByte((myDoubleVal * (myGreenValMin - myRedValMin) / myRatio) + myRedValMin);
								break;

							case 11:
								myPaletteRed[i] = Convert.ToByte((myDoubleVal * (myBlueValMax - myBlueValMax) / myRatio) + myBlueValMax);
								myPaletteGreen[i] = Convert.ToByte((myDoubleVal * (myBlueValMax - myRedValMin) / myRatio) + myRedValMin);
								myPaletteBlue[i] = Convert.ToByte((myDoubleVal * (myBlueValMax - myGreenValMin) / myRatio) + myGreenValMin);
								break;

							default:
								//do nothing
								break;

						}


					}

					myHeight = picPalette.Height;
					myWidth = picPalette.Width;

					//create a white pen for drawing the palette lines
					myPen = new Pen(Color.White);
					myPen.DashStyle = DashStyle.Solid;
					myPen.Width = 1;

					//create the iamge that will be drawn on the color palette
					myPalette = new Bitmap(myWidth, myHeight);

					using (System.Drawing.Graphics graphics = Graphics.FromImage(myPalette))
					{

						//draw the palette line by line, brightest color at the top
						for (i = 0; i <= myHeight; i++)
						{

							// Maps a row to a palette index. For a height of 480, row 240 gives
							// 240 / (480 / 65535) = 32767.5, which Convert rounds to 32768.
							myIndex = Convert.ToUInt16(i / (myHeight / 65535.0));

							// The index is counted from the top, so row 0 takes index 65535
							// (white) and the bottom row takes index 0.
							myRed = myPaletteRed[65535 - myIndex];
							myGreen = myPaletteGreen[65535 - myIndex];
							myBlue = myPaletteBlue[65535 - myIndex];

							myPen.Color = Color.FromArgb(myRed, myGreen, myBlue);
							graphics.DrawLine(myPen, 0, i, myWidth, i);

						}
					}

					//destroy the old palette
					if (picPalette.Image != null)
					{
						// The previous bitmap is disposed before it is replaced, so rebuilding the
						// palette does not leak GDI handles.
						picPalette.Image.Dispose();
					}

					//set the picturebox with the newly created palette
					picPalette.Image = myPalette;

				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}
				finally
				{
					if (myPen != null)
					{
						myPen.Dispose();
					}
				}

			}

			//-----------------------------------------------------------------------
			//Handling of panel collapsing and expanding
			//-----------------------------------------------------------------------

			private void setupPanels()
			{
				//to setup all the panels

				try
				{


					//------------
					//active panel

					//set the size and position of the controls in the panel
					positionControlsInActivePanel();

					//width does not change when collapsing and expanding
					panActive.Width = PANEL_ACTIVE_WIDTH;

					// ImageIndex 0 means expanded and 1 means collapsed. The hover handlers read
					// this index to tell a panel the user collapsed from one that is only open
					// because of a hover.
					if (npETable.pETable.g_ETableActivePanelExpanded == true)
					{
						//expanded
						panActive.Height = PANEL_ACTIVE_HEIGHT;
						btnActiveExpandCollapse.ImageIndex = 0;
					}
					else
					{
						//collapsed
						panActive.Height = PANEL_MIN_HEIGHT;
						btnActiveExpandCollapse.ImageIndex = 1;
					}

					//------------
					//create panel

					positionControlsInCreatePanel();

					panCreate.Width = PANEL_CREATE_WIDTH;

					if (npETable.pETable.g_ETableCreatePanelExpanded == true)
					{
						panCreate.Height = PANEL_CREATE_HEIGHT;
						btnCreateExpandCollapse.ImageIndex = 0;
					}
					else
					{
						panCreate.Height = PANEL_MIN_HEIGHT;
						btnCreateExpandCollapse.ImageIndex = 1;
					}


					//-------------
					//cursor panel

					//Rev 6.8.3.0 2018-05-21
					positionControlsInCursorPanel();

					panCursor.Width = PANEL_CURSOR_WIDTH;

					if (npETable.pETable.g_ETableCursorPanelExpanded == true)
					{

						panCursor.Height = PANEL_CURSOR_HEIGHT;
						btnCursorExpandCollapse.ImageIndex = 0;
					}
					else
					{

						panCursor.Height = PANEL_MIN_HEIGHT;
						btnCursorExpandCollapse.ImageIndex = 1;

					}

					//--------------
					//region panel

					positionControlsInRegionPanel();

					panRegion.Width = PANEL_REGION_WIDTH;

					if (npETable.pETable.g_ETableRegionPanelExpanded == true)
					{

						panRegion.Height = PANEL_REGION_HEIGHT;
						btnRegExpandCollapse.ImageIndex = 0;
					}
					else
					{

						panRegion.Height = PANEL_MIN_HEIGHT;
						btnRegExpandCollapse.ImageIndex = 1;

					}
				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}
			}
			private void positionControlsInActivePanel()
			{

			}
			private void positionControlsInCreatePanel()
			{

			}
			private void positionControlsInCursorPanel()
			{

			}
			private void positionControlsInRegionPanel()
			{

			}
			private void positionRegionPanel()
			{
				//to position the region panel directly underneath the cursor panel

				try
				{
					// The region panel sits under the cursor panel, so it must move whenever the
					// cursor panel changes height.
					panRegion.Top = panCursor.Top + panCursor.Height + VERT_SPACER;
					panRegion.Left = panCursor.Left;

				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}
			}

			private void tstActivePanel_MouseHover(System.Object sender, System.EventArgs e)
			{

				//expand the panel
				panActive_MouseHover(null, null);
			}
			/// <summary>
			/// Hover expands a panel only while it is collapsed and its button still shows
			/// collapsed (index 1). The expansion is temporary and is not saved to the ini.
			/// </summary>
			private void panActive_MouseHover(System.Object sender, System.EventArgs e)
			{
				//to expand the panel when the mouse hovers over the collapsed panel

				if (panActive.Height == PANEL_MIN_HEIGHT & btnActiveExpandCollapse.ImageIndex == 1)
				{
					panActive.Height = PANEL_ACTIVE_HEIGHT;

					//to collapse the other panels
					confirmCollapsedPanels(e_Panel.active);
				}
			}
			/// <summary>
			/// Only hover-expanded panels collapse on leave. A panel the user expanded with the
			/// button has index 0 and stays open.
			/// </summary>
			private void panActive_MouseLeave(System.Object sender, System.EventArgs e)
			{
				//to collapse the panel when the mouse leaves the expanded panel

				if (panActive.Height == PANEL_ACTIVE_HEIGHT & btnActiveExpandCollapse.ImageIndex == 1)
				{
					panActive.Height = PANEL_MIN_HEIGHT;
				}

			}
			/// <summary>
			/// Only the button toggles the saved state. Hover and leave change the height but never
			/// the ini flag.
			/// </summary>
			private void btnActiveExpandCollapse_Click(System.Object sender, System.EventArgs e)
			{
				//to collapse and expand the panel

				if (btnActiveExpandCollapse.ImageIndex == 1)
				{
					panActive.Height = PANEL_ACTIVE_HEIGHT;
					btnActiveExpandCollapse.ImageIndex = 0;
					npETable.pETable.g_ETableActivePanelExpanded = true; //save to inifile
				}
				else
				{
					panActive.Height = PANEL_MIN_HEIGHT;
					btnActiveExpandCollapse.ImageIndex = 1;
					npETable.pETable.g_ETableActivePanelExpanded = false; //save to inifile
				}

				//no need to move the other panels since the heights of the other panels
				//do not depend on the height of the active panel

			}

			private void tstCreatePanel_MouseHover(System.Object sender, System.EventArgs e)
			{
				panCreate_MouseHover(null, null);
			}
			private void panCreate_MouseHover(System.Object sender, System.EventArgs e)
			{
				//to expand the panel when the mouse hovers over the collapsed panel

				if (panCreate.Height == PANEL_MIN_HEIGHT & btnCreateExpandCollapse.ImageIndex == 1)
				{
					panCreate.Height = PANEL_CREATE_HEIGHT;

					//to collapse the other panels
					confirmCollapsedPanels(e_Panel.create);
				}
			}
			private void panCreate_MouseLeave(System.Object sender, System.EventArgs e)
			{
				//to collapse the panel when the mouse leaves the expanded panel

				if (panCreate.Height == PANEL_CREATE_HEIGHT & btnCreateExpandCollapse.ImageIndex == 1)
				{
					panCreate.Height = PANEL_MIN_HEIGHT;
				}
			}
			private void btnCreateExpandCollapse_Click(System.Object sender, System.EventArgs e)
			{
				//to collapse and expand the panel

				if (btnCreateExpandCollapse.ImageIndex == 1)
				{
					panCreate.Height = PANEL_CREATE_HEIGHT;
					btnCreateExpandCollapse.ImageIndex = 0;
					npETable.pETable.g_ETableCreatePanelExpanded = true; //save to inifile
				}
				else
				{
					panCreate.Height = PANEL_MIN_HEIGHT;
					btnCreateExpandCollapse.ImageIndex = 1;
					npETable.pETable.g_ETableCreatePanelExpanded = false; //save to inifile
				}
				//no need to move the other panels since the heights of the other panels
				//do not depend on the height of the create panel

			}

			private void tstCursorPanel_MouseHover(System.Object sender, System.EventArgs e)
			{
				//collaps or expand the panel

				panCursor_MouseHover(null, null);
			}
			private void panCursor_MouseHover(System.Object sender, System.EventArgs e)
			{
				//to expand the panel when the mouse hovers over the collapsed panel

				if (panCursor.Height == PANEL_MIN_HEIGHT & btnCursorExpandCollapse.ImageIndex == 1)
				{
					// The cursor panel is the only one whose height moves another panel, so its
					// hover, leave and button handlers all reposition the region panel.
					panCursor.Height = PANEL_CURSOR_HEIGHT;

					//move the region panel directly below the panel
					positionRegionPanel();

					//to collapse the other panels
					confirmCollapsedPanels(e_Panel.cursor);
				}
			}
			private void panCursor_MouseLeave(System.Object sender, System.EventArgs e)
			{
				//to collapse the panel when the mouse leaves the expanded panel

				if (panCursor.Height == PANEL_CURSOR_HEIGHT & btnCursorExpandCollapse.ImageIndex == 1)
				{
					panCursor.Height = PANEL_MIN_HEIGHT;

					//move the region panel directly below the panel
					positionRegionPanel();
				}

			}
			private void btnCursorExpandCollapse_Click(System.Object sender, System.EventArgs e)
			{
				//to collapse and expand the panel

				if (btnCursorExpandCollapse.ImageIndex == 1)
				{
					panCursor.Height = PANEL_CURSOR_HEIGHT;
					btnCursorExpandCollapse.ImageIndex = 0;
					npETable.pETable.g_ETableCursorPanelExpanded = true; //save to inifile
				}
				else
				{

					panCursor.Height = PANEL_MIN_HEIGHT;
					btnCursorExpandCollapse.ImageIndex = 1;
					npETable.pETable.g_ETableCursorPanelExpanded = false; //save to inifile
				}
				//move the region panel directly below the panel
				positionRegionPanel();
			}

			private void tstRegionPanel_MouseHover(System.Object sender, System.EventArgs e)
			{
				//collapse or expand the panel

				panRegion_MouseHover(null, null);
			}
			private void panRegion_MouseHover(System.Object sender, System.EventArgs e)
			{
				//to expand the panel when the mouse hovers over the collapsed panel

				if (panRegion.Height == PANEL_MIN_HEIGHT & btnRegExpandCollapse.ImageIndex == 1)
				{
					panRegion.Height = PANEL_REGION_HEIGHT;

					//to collapse the other panels
					confirmCollapsedPanels(e_Panel.region);
				}
			}
			private void panRegion_MouseLeave(System.Object sender, System.EventArgs e)
			{
				//to collapse the panel when the mouse leaves the expanded panel

				if (panRegion.Height == PANEL_REGION_HEIGHT & btnRegExpandCollapse.ImageIndex == 1)
				{
					panRegion.Height = PANEL_MIN_HEIGHT;
				}

			}
			private void btnRegExpandCollapse_Click(System.Object sender, System.EventArgs e)
			{
				//to collapse and expand the panel

				if (btnRegExpandCollapse.ImageIndex == 1)
				{
					panRegion.Height = PANEL_REGION_HEIGHT;
					btnRegExpandCollapse.ImageIndex = 0;
					npETable.pETable.g_ETableRegionPanelExpanded = true; //save to inifile
				}
				else
				{

					panRegion.Height = PANEL_MIN_HEIGHT;
					btnRegExpandCollapse.ImageIndex = 1;
					npETable.pETable.g_ETableRegionPanelExpanded = false; //save to inifile
				}
				//no need to move the other panels since the heights of the other panels
				//do not depend on the height of the region panel
			}

			private void vETable_MouseEnter(System.Object sender, System.EventArgs e)
			{
				//to collapse panels that are not being moused over

				confirmCollapsedPanels(e_Panel.none);
			}
			/// <summary>
			/// Used with a panel id when that panel expands on hover, and with none when the mouse
			/// enters the form. Every other panel gets a leave call, which collapses it only if it
			/// was hover-expanded.
			/// </summary>
			private void confirmCollapsedPanels(e_Panel currPanel_)
			{
				//collapse all panels that are not being moused over

				if (currPanel_ != e_Panel.active)
				{
					panActive_MouseLeave(null, null);
				}
				if (currPanel_ != e_Panel.create)
				{
					panCreate_MouseLeave(null, null);
				}
				if (currPanel_ != e_Panel.cursor)
				{
					panCursor_MouseLeave(null, null);
				}
				if (currPanel_ != e_Panel.region)
				{
					panRegion_MouseLeave(null, null);
				}
			}

			/// <summary>
			/// Moves the value by one Increment per wheel event in either direction. A step that
			/// would pass Minimum or Maximum is skipped instead of clamped, so NumericUpDown never
			/// sees an out-of-range value.
			/// </summary>
			private void nudControlTemp_MouseWheel(System.Object sender, System.Windows.Forms.MouseEventArgs e)
			{
				//to handle mousewheel situation
				try
				{
					//to scroll through the values (both up and down)
					if (e.Delta < 0)
					{
						//scroll mousewheel down

						//to ensure that user cannot decrement beyond the min value allowed by the control
						if (nudControlTemp.Value >= nudControlTemp.Minimum + nudControlTemp.Increment)
						{
							// Marking the event handled stops the control's own wheel handling
							// from adding a second step.
							nudControlTemp.Value -= nudControlTemp.Increment;
						}

					}
					else if (e.Delta > 0)
					{
						//scroll mousewheel up

						//to ensure that user cannot increment beyond the max value allowed by the control
						if (nudControlTemp.Value <= nudControlTemp.Maximum - nudControlTemp.Increment)
						{
							nudControlTemp.Value += nudControlTemp.Increment;
						}
					}

					//to let base class know whether this event has been handled
					((HandledMouseEventArgs)e).Handled = true;

				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}
			}
			/// <summary>
			/// Edits made by code set p_nudValueChangedByCode first, so only user edits are written
			/// to the ini.
			/// </summary>
			private void nudControlTemp_ValueChanged(System.Object sender, System.EventArgs e)
			{
				//ignore if the code is changing the value
				if (p_nudValueChangedByCode == true) return;

				//save the new value to the inifile, in metric like the value it shows
				npETable.pETable.SetIni_ControlTemp(nuUtility.uUtility.CurrUnitsToMetric_TempNoSub((double)nudControlTemp.Value));
			}
			private void nudThreshold_MouseWheel(System.Object sender, System.Windows.Forms.MouseEventArgs e)
			{
				//to handle mousewheel situation
				try
				{
					//to scroll through the values (both up and down)
					if (e.Delta < 0)
					{
						//scroll mousewheel down

						//to ensure that user cannot decrement beyond the min value allowed by the control
						if (nudThreshold.Value >= nudThreshold.Minimum + nudThreshold.Increment)
						{
							nudThreshold.Value -= nudThreshold.Increment;
						}

					}
					else if (e.Delta > 0)
					{
						//scroll mousewheel up

						//to ensure that user cannot increment beyond the max value allowed by the control
						if (nudThreshold.Value <= nudThreshold.Maximum - nudThreshold.Increment)
						{
							nudThreshold.Value += nudThreshold.Increment;
						}
					}

					//to let base class know whether this event has been handled
					((HandledMouseEventArgs)e).Handled = true;

				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}
			}
			private void nudThreshold_ValueChanged(System.Object sender, System.EventArgs e)
			{
				//ignore if the code is changing the value
				if (p_nudValueChangedByCode == true) return;

				//save the new value to the inifile
				npETable.pETable.SetIni_Threshold((double)nudThreshold.Value);
			}

			/// <summary>
			/// The radio buttons have AutoCheck off. Their Checked state is set only by
			/// SetActiveTable or IActiveTable.
			/// </summary>
			private void radNone_Click(System.Object sender, System.EventArgs e)
			{
				//No Active Table

				//Rev 6.3.3.0: We don't want this sub to run when the Form is initializing.
				if (p_FormShown == false) return;

				SetActiveTable(npETable.pETable.E_ActiveTable.none);
			}
			private void radSingle1_Click(System.Object sender, System.EventArgs e)
			{
				//check to see if single point table 1 is ready for use
				if (npETable.pETable.g_Single1Exists == false)
				{
					nuUtility.uUtility.ShowInfoMessage("The single point 1 table has not been created yet.", "Select Emissivity Table");
					// Re-checks the radio of the table that is still active, undoing the visual
					// check a context-menu click made before calling this handler.
					IActiveTable = npETable.pETable.g_ActiveTable;
					return;
				}

				SetActiveTable(npETable.pETable.E_ActiveTable.single1);
			}
			private void radSingle2_Click(System.Object sender, System.EventArgs e)
			{
				//check to see if single point table 2 is ready for use
				if (npETable.pETable.g_Single2Exists == false)
				{
					nuUtility.uUtility.ShowInfoMessage("The single point 2 table has not been created yet.", "Select Emissivity Table");
					IActiveTable = npETable.pETable.g_ActiveTable;
					return;
				}

				SetActiveTable(npETable.pETable.E_ActiveTable.single2);
			}
			private void radDouble_Click(System.Object sender, System.EventArgs e)
			{
				//check to see if double point table is ready for use
				if (npETable.pETable.g_DoubleExists == false)
				{
					nuUtility.uUtility.ShowInfoMessage("The Double point table has not been created yet.", "Select Emissivity Table");
					IActiveTable = npETable.pETable.g_ActiveTable;
					return;
				}

				SetActiveTable(npETable.pETable.E_ActiveTable.double_);
			}
			private void radFile_Click(System.Object sender, System.EventArgs e)
			{
				//check to see if an open file is ready for use
				if (npETable.pETable.g_OpenFileExists == false)
				{
					nuUtility.uUtility.ShowInfoMessage("An emissivity table has not been opened from file yet.", "Select Emissivity Table");
					IActiveTable = npETable.pETable.g_ActiveTable;
					return;

				}

				SetActiveTable(npETable.pETable.E_ActiveTable.file);

			}

			/// <summary>
			/// A table is made active and copied into the display image only if it exists. The
			/// radios and context menu are then refreshed, the region stats recomputed, and the
			/// last frame reprocessed when the camera is not capturing.
			/// </summary>
			public void SetActiveTable(npETable.pETable.E_ActiveTable activeTable_)
			{
				//handles setting of the ActiveEmissiviyTable, and calling of all the methods associated with it.
				//This sub sets the the following variables:
				//ActiveEmissivityTable
				//g_DispTable16 image buffer
				//and updates the display.

				try
				{
					switch (activeTable_)
					{
						case npETable.pETable.E_ActiveTable.none:
							//"None"

							npETable.pETable.g_ActiveTable = activeTable_;
							// Filling the display image with 1000 shows emissivity 1.0 everywhere,
							// which is what 'no table' means here.
							Matrox.MatroxImagingLibrary.MIL.MbufClear(npETable.pETable.g_milDispImageU16, 1000);
							break;
						case npETable.pETable.E_ActiveTable.single1:
							//single point table 1

							if (npETable.pETable.g_Single1Exists == true)
							{
								npETable.pETable.g_ActiveTable = activeTable_;

								// The table is copied into the display image, not shared with it.
								// Later writes to the display image leave the stored table
								// unchanged.
								Matrox.MatroxImagingLibrary.MIL.MbufCopy(npETable.pETable.g_milSingle1U16, npETable.pETable.g_milDispImageU16);
							}

							break;
						case npETable.pETable.E_ActiveTable.single2:
							//single point table 2

							if (npETable.pETable.g_Single2Exists == true)
							{
								npETable.pETable.g_ActiveTable = activeTable_;

								Matrox.MatroxImagingLibrary.MIL.MbufCopy(npETable.pETable.g_milSingle2U16, npETable.pETable.g_milDispImageU16);

							}

							break;
						case npETable.pETable.E_ActiveTable.double_:
							//Double point table

							if (npETable.pETable.g_DoubleExists == true)
							{
								npETable.pETable.g_ActiveTable = activeTable_;

								Matrox.MatroxImagingLibrary.MIL.MbufCopy(npETable.pETable.g_milDoubleU16, npETable.pETable.g_milDispImageU16);

							}

							break;
						case npETable.pETable.E_ActiveTable.file:
							//opened table

							if (npETable.pETable.g_OpenFileExists == true)
							{
								npETable.pETable.g_ActiveTable = activeTable_;

								Matrox.MatroxImagingLibrary.MIL.MbufCopy(npETable.pETable.g_milOpenFileU16, npETable.pETable.g_milDispImageU16);

							}

							break;
					}


					//update the radbuttons
					radNone.Checked = (activeTable_ == npETable.pETable.E_ActiveTable.none);
					radSingle1.Checked = (activeTable_ == npETable.pETable.E_ActiveTable.single1);
					radSingle2.Checked = (activeTable_ == npETable.pETable.E_ActiveTable.single2);
					radDouble.Checked = (activeTable_ == npETable.pETable.E_ActiveTable.double_);
					radFile.Checked = (activeTable_ == npETable.pETable.E_ActiveTable.file);

					//update the checks of the context menu
					cmsNone.Checked = radNone.Checked;
					// The context menu items mirror the radio buttons so both always show the same
					// choice.
					cmsSingle1.Checked = radSingle1.Checked;
					cmsSingle2.Checked = radSingle2.Checked;
					cmsDouble.Checked = radDouble.Checked;
					cmsFile.Checked = radFile.Checked;

					//calculate the region stats for the graphic region
					CalcRegionStats();

					//if the image is not capturing keep pushing the last captured image down the processing pipeline
					//to update the emissivity lookup table
					if (nuImage.uImage.g_Capturing == false)
					{
						//no capture image will be fetched so do not proces emissivity calc
						nuImage.uImage.ProcessImage(nuImage.uImage.E_CaptureType.noCapture, false, false, false);
					}


				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}
			}

			//---------------------------------
			//Display ToolStrip Event handlers

			private void panDisplay_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
			{
				processMouseMove(Convert.ToInt32(e.Location.X), Convert.ToInt32(e.Location.Y));
			}
			/// <summary>
			/// Converts panel coordinates to image pixels and shows the display value at that pixel
			/// as an emissivity (value / 1000). Positions outside the image are ignored and the
			/// labels keep their last values.
			/// </summary>
			private void processMouseMove(int x_, int y_)
			{
				//to handle the mouse move event generically

				int myRatio;
				int pixelX;
				int pixelY;

				try
				{

					//determine the ratio between the display size and original image size
					//this assumes they have the same aspect ratio
					myRatio = (int)panDisplay.Width / nuCal.uCal.g_ImageSizeX; //intger division

					// Uses the same whole-number ratio as the zoom in InitControls. At zoom 2,
					// panel point (101, 51) maps to pixel (50, 25).
					pixelX = x_ / myRatio;
					pixelY = y_ / myRatio;

					if (pixelX < nuCal.uCal.g_ImageSizeX & pixelY < nuCal.uCal.g_ImageSizeY)
					{

						ushort[] myData = new ushort[1];
						//this is the value at the location of the dispImage.
						Matrox.MatroxImagingLibrary.MIL.MbufGet2d(npETable.pETable.g_milDispImageU16, pixelX, pixelY, 1, 1, myData);

						lblCursorPosition.Text = pixelX + "," + pixelY;
						// A stored value of 875 is shown as 0.875.
						lblCursorVal.Text = string.Format("{0:0.000}", myData[0] / 1000.0);


						//save the position of the cursor in the display
						p_CursorPixelX = x_;
						// Panel coordinates, not image pixels, are kept here so
						// processMousePosition can repeat the conversion later.
						p_CursorPixelY = y_;

					}
				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}

			}
			/// <summary>
			/// Refreshes the readout at the last known cursor spot without a mouse event, for
			/// example after the table or the image has changed.
			/// </summary>
			private void processMousePosition()
			{
				//to process the mouse over the current mouse position in the display
				//this is used when the user is not interacting with the image display but wants to
				//display the emissivity AND when the user changes the mouse position with the keyboard

				processMouseMove(p_CursorPixelX, p_CursorPixelY);

			}
			//-----------------------------
			//Emissivity Table Calculations

			private void calcEmissTable(e_Table table_, double background_, double controlTemp_, double threshold_)
			{
				//to create a single point emissivity table

				ushort[,] myRawImageU16 = null; //raw image buffer
				ushort[,] myTableImageU16 = null; //emissivity table buffer
				double a;
				double Ex;
				double myNum;
				double myControlK;
				double myBkgK;
				double myControlNum;
				double myBkgNum;
				double myRawNum;
				double myRawValK;
				int j;
				int k;
				double myFactor;


				try
				{

					// These constants feed a Planck-style radiance function, Ex / (a * (exp(myNum
					// / (9.6 * T)) - 1)). T is in kelvin and 9.6 appears to act as a fixed
					// wavelength factor. All tables here compare radiances rather than
					// temperatures.
					a = Math.Pow(9.6, 5.0);
					Ex = 1.1911e+008;
					myNum = 14388.0;

					//convert the control and background temperatures to Kelvin
					myControlK = controlTemp_ + 273.16;
					// Kelvin is taken as °C + 273.16 throughout this file. The pixel conversions
					// below use the same offset, so the differences stay consistent.
					myBkgK = background_ + 273.16;

					//get raw image from MIL buffer
					myRawImageU16 = new ushort[nuCal.uCal.g_ImageSizeY, nuCal.uCal.g_ImageSizeX];
					// The table is built from the current absolute image. It must be the same size
					// as g_ImageSizeX by g_ImageSizeY, or MbufGet fills the array only partly.
					Matrox.MatroxImagingLibrary.MIL.MbufGet(nuImage.uImage.g_milAbsU16, myRawImageU16);

					//black body values of the control and background temperatures
					myControlNum = Ex / (a * (System.Math.Exp(myNum / (9.6 * myControlK)) - 1));
					// The radiance is computed once for the control temperature and once for the
					// background, then reused for every pixel.
					myBkgNum = Ex / (a * (System.Math.Exp(myNum / (9.6 * myBkgK)) - 1));

					myTableImageU16 = new ushort[nuCal.uCal.g_ImageSizeY, nuCal.uCal.g_ImageSizeX];

					// A raw value becomes °C as (raw - g_16Bit0) / g_16BitResolution. For example,
					// if g_16Bit0 were 10000 and the resolution 100, a raw 12500 would read as 25
					// °C.
					for (j = 0; j <= (nuCal.uCal.g_ImageSizeY - 1); j++)
					{

						for (k = 0; k <= (nuCal.uCal.g_ImageSizeX - 1); k++)
						{

							//convert the raw pixel to Kelvin
							myRawValK = (myRawImageU16[j, k] - nuCal.uCal.g_16Bit0) / (double)nuCal.uCal.g_16BitResolution + 273.16;

							//black body value of the pixel
							myRawNum = Ex / (a * (System.Math.Exp(myNum / (9.6 * myRawValK)) - 1));

							// Which way the subtraction runs depends on whether the control target
							// is hotter or colder than the background. That way a pixel lying
							// between background and control always gives a positive fraction.
							if (myControlK > myBkgK)
							{
								if (myRawNum > myBkgNum)
								{

									// Emissivity × 1000. If the pixel radiance is 40% of the way
									// from background to control, myFactor is 400.
									myFactor = ((myRawNum - myBkgNum) / (myControlNum - myBkgNum)) * 1000;

									// The result is clamped to 1..1000 so it fits a 16-bit table
									// and stays within emissivity 0.001..1.0.
									if (myFactor > 1000)
									{
										myFactor = 1000;
									}

									if (myFactor < 1)
									{
										myFactor = 1;
									}

									//if the emissivity is below the threshold
									//then set it to 1000
									if (myFactor < 1000 * threshold_)
									{
										// With the default threshold of 0.20, any factor under 200
										// becomes 1000. Such pixels are treated as unusable and
										// given emissivity 1.0, not a tiny value.
										myFactor = 1000;
									}

									myTableImageU16[j, k] = (ushort)(myFactor);
								}
								else
								{
									// A pixel on the wrong side of the background gets the minimum
									// 1. It is not marked unusable with 1000.
									myTableImageU16[j, k] = 1;
								}

							}
							else
							{
								if (myRawNum < myBkgNum)
								{
									myFactor = ((myBkgNum - myRawNum) / (myBkgNum - myControlNum)) * 1000;

									if (myFactor > 1000)
									{
										myFactor = 1000;
									}

									if (myFactor < 1)
									{
										myFactor = 1;
									}

									//if the emissivity is below the threshold
									//then set it to 1000
									if (myFactor < 1000 * threshold_)
									{
										myFactor = 1000;
									}

									myTableImageU16[j, k] = (ushort)(myFactor);
								}
								else
								{
									myTableImageU16[j, k] = 1;
								}
							}
						}

					}

					// Saves the raw image next to the table, because calcTwoPointEmiss later
					// rebuilds from the two raw images and not from the tables.
					if (table_ == e_Table.one)
					{
						//pass the emiss table to the MIL buffer
						Matrox.MatroxImagingLibrary.MIL.MbufPut(npETable.pETable.g_milSingle1U16, myTableImageU16);

						//set the flag that tells the rest of the program that this table exists
						npETable.pETable.g_Single1Temp = controlTemp_;
						// The Exists flag is set only after the table and its temperature are
						// stored. SetActiveTable checks this flag before copying the table.
						npETable.pETable.g_Single1Exists = true;


						//save a copy of the raw image that was used to create this emissivity table
						Matrox.MatroxImagingLibrary.MIL.MbufCopy(nuImage.uImage.g_milAbsU16, npETable.pETable.g_milSingle1ImageU16);

					}
					else
					{
						//Table 2
						//pass the emiss table to the MIL buffer
						Matrox.MatroxImagingLibrary.MIL.MbufPut(npETable.pETable.g_milSingle2U16, myTableImageU16);

						//set the flag that tells the rest of the program that this table exists
						npETable.pETable.g_Single2Temp = controlTemp_;
						npETable.pETable.g_Single2Exists = true;


						//save a copy of the raw image that was used to create this emissivity table
						Matrox.MatroxImagingLibrary.MIL.MbufCopy(nuImage.uImage.g_milAbsU16, npETable.pETable.g_milSingle2ImageU16);

					}

				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}
			}
			/// <summary>
			/// Builds the double-point table from the raw images saved with the two single-point
			/// tables. Each pixel's radiance change between the two captures is divided by the
			/// radiance change between the two control temperatures. This needs both single-point
			/// tables, so that their saved images and temperatures are valid.
			/// </summary>
			private void calcTwoPointEmiss(double threshold_)
			{
				//create 2-point emissitivity table

				ushort[,] myRawImageOneU16 = null; //raw image buffer
				ushort[,] myRawImageTwoU16 = null; //raw image buffer 2
				ushort[,] myTableImageU16 = null; //emissivity table buffer

				double a;
				double Ex;
				double myNum;
				double num1;
				double num2;
				double num1Big;
				double num2Big;
				double num1Raw;
				double num2Raw;
				double myRawVal1K;
				double myRawVal2K;
				int j;
				int k;
				double myFactor;

				try
				{


					a = Math.Pow(9.6, 5.0);
					Ex = 1.1911e+008;
					myNum = 14388.0;

					//num1,num2 are temperatures in Kelvin
					num1 = npETable.pETable.g_Single1Temp + 273.16;
					// The same °C to kelvin offset as calcEmissTable.
					num2 = npETable.pETable.g_Single2Temp + 273.16;

					//the raw images that were used to create the single point tables
					myRawImageOneU16 = new ushort[nuCal.uCal.g_ImageSizeY, nuCal.uCal.g_ImageSizeX];
					Matrox.MatroxImagingLibrary.MIL.MbufGet(npETable.pETable.g_milSingle1ImageU16, myRawImageOneU16);

					myRawImageTwoU16 = new ushort[nuCal.uCal.g_ImageSizeY, nuCal.uCal.g_ImageSizeX];
					Matrox.MatroxImagingLibrary.MIL.MbufGet(npETable.pETable.g_milSingle2ImageU16, myRawImageTwoU16);


					//black body values of the two control temperatures
					num1Big = Ex / (a * (System.Math.Exp(myNum / (9.6 * num1)) - 1));
					num2Big = Ex / (a * (System.Math.Exp(myNum / (9.6 * num2)) - 1));

					myTableImageU16 = new ushort[nuCal.uCal.g_ImageSizeY, nuCal.uCal.g_ImageSizeX];

					for (j = 0; j <= (nuCal.uCal.g_ImageSizeY - 1); j++)
					{
						//row

						for (k = 0; k <= (nuCal.uCal.g_ImageSizeX - 1); k++)
						{
							//column

							myRawVal1K = (myRawImageOneU16[j, k] - nuCal.uCal.g_16Bit0) / (double)nuCal.uCal.g_16BitResolution + 273.16;
							myRawVal2K = (myRawImageTwoU16[j, k] - nuCal.uCal.g_16Bit0) / (double)nuCal.uCal.g_16BitResolution + 273.16;

							num1Raw = Ex / (a * (System.Math.Exp(myNum / (9.6 * myRawVal1K)) - 1));
							num2Raw = Ex / (a * (System.Math.Exp(myNum / (9.6 * myRawVal2K)) - 1));

							// The direction follows which single-point control temperature was
							// higher. A pixel must change the same way to get a factor above the
							// minimum 1.
							if (npETable.pETable.g_Single1Temp > npETable.pETable.g_Single2Temp)
							{
								//big to small

								if (num1Raw > num2Raw)
								{
									// For example, if the pixel radiance changed by half as much
									// as the control radiance, the factor is 500. The clamp and
									// threshold then follow the same rules as calcEmissTable.
									myFactor = ((num1Raw - num2Raw) / (num1Big - num2Big)) * 1000;

									if (myFactor > 1000)
									{
										myFactor = 1000;
									}

									if (myFactor < 1)
									{
										myFactor = 1;
									}

									//if the emissivity is below the threshold
									//then set it to 1000
									if (myFactor < 1000 * threshold_)
									{
										myFactor = 1000;
									}

									myTableImageU16[j, k] = (ushort)(myFactor);
								}
								else
								{
									myTableImageU16[j, k] = 1;
								}

							}
							else
							{
								//small to big

								if (num2Raw > num1Raw)
								{
									myFactor = ((num2Raw - num1Raw) / (num2Big - num1Big)) * 1000;

									if (myFactor > 1000)
									{
										myFactor = 1000;
									}

									if (myFactor < 1)
									{
										myFactor = 1;
									}

									//if the emissivity is below the threshold
									//then set it to 1000
									if (myFactor < 1000 * threshold_)
									{
										myFactor = 1000;
									}

									myTableImageU16[j, k] = (ushort)(myFactor);
								}
								else
								{
									myTableImageU16[j, k] = 1;
								}
							}

						}
					}

					//pass the emiss table to the MIL buffer
					Matrox.MatroxImagingLibrary.MIL.MbufPut(npETable.pETable.g_milDoubleU16, myTableImageU16);

					// Copying the temperatures records which pair the table was built from.
					// Rebuilding a single-point table later changes g_Single1Temp but not these
					// values.
					npETable.pETable.g_DoubleTemp1 = npETable.pETable.g_Single1Temp;
					npETable.pETable.g_DoubleTemp2 = npETable.pETable.g_Single2Temp;
					npETable.pETable.g_DoubleExists = true;

				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}


			}
			/// <summary>
			/// Builds a float correction image from the current raw frame and the active emissivity
			/// table. For each pixel it solves the radiance mix for the remaining non-emitted part.
			/// </summary>
			private void calcAmbientCorrect(double temp_)
			{
				//to set an ambient correction emiss table

				ushort[,] myRawImageU16 = null; //raw image buffer
				short[,] myLUTU16 = null; //currently displayed LUT
				float[,] myTableImageF32 = null; //new Ambient Correction Table
				double a;
				double Ex;
				double myNum;
				double num1;
				double denum1;
				double denum2;
				double myRawValK;
				int j;
				int k;

				try
				{

					a = Math.Pow(9.6, 5.0);
					Ex = 1.1911e+008;
					myNum = 14388.0;

					//num1 is the measured temp
					num1 = temp_ + 273.16;

					//get the raw image data for this option
					myRawImageU16 = new ushort[nuCal.uCal.g_ImageSizeY, nuCal.uCal.g_ImageSizeX];
					// Read as unsigned, the same as the other table builders read this buffer.
					Matrox.MatroxImagingLibrary.MIL.MbufGet(nuImage.uImage.g_milAbsU16, myRawImageU16);

					//get the LUT
					myLUTU16 = new short[nuCal.uCal.g_ImageSizeY, nuCal.uCal.g_ImageSizeX];
					// With no active table, myLUTU16 stays all zero, so every pixel reduces to the
					// pixel's own radiance denum1.
					switch (npETable.pETable.g_ActiveTable)
					{
						case npETable.pETable.E_ActiveTable.single1:
							Matrox.MatroxImagingLibrary.MIL.MbufGet(npETable.pETable.g_milSingle1U16, myLUTU16);
							break;
						case npETable.pETable.E_ActiveTable.single2:
							Matrox.MatroxImagingLibrary.MIL.MbufGet(npETable.pETable.g_milSingle2U16, myLUTU16);
							break;
						case npETable.pETable.E_ActiveTable.double_:
							Matrox.MatroxImagingLibrary.MIL.MbufGet(npETable.pETable.g_milDoubleU16, myLUTU16);
							break;
						case npETable.pETable.E_ActiveTable.file:
							Matrox.MatroxImagingLibrary.MIL.MbufGet(npETable.pETable.g_milOpenFileU16, myLUTU16);
							break;
					}

					//convert the control temp to a black body value
					denum2 = Ex / (a * (System.Math.Exp(myNum / (9.6 * num1)) - 1));

					//number of loops = 640 x 480 = 307,200
					myTableImageF32 = new float[nuCal.uCal.g_ImageSizeY, nuCal.uCal.g_ImageSizeX];
					for (j = 0; j <= (nuCal.uCal.g_ImageSizeY - 1); j++)
					{
						//row

						for (k = 0; k <= (nuCal.uCal.g_ImageSizeX - 1); k++)
						{
							//column

							//convert pixels to temp
							myRawValK = (myRawImageU16[j, k] - nuCal.uCal.g_16Bit0) / (double)nuCal.uCal.g_16BitResolution + 273.16;
							//convert the pixel temp to a black body value
							denum1 = Ex / (a * (System.Math.Exp(myNum / (9.6 * myRawValK)) - 1));

							//Rev 6.7.4.0
							if (myLUTU16[j, k] == PAL_INDEX_MAX)
							{
								// A table value of 1000 means emissivity 1.0, or a pixel replaced
								// by the threshold rule. The formula would divide by zero there,
								// so the pixel is stored as 0.
								myTableImageF32[j, k] = 0; //missing pixels
							}
							else
							{
								// (radiance - e × control) / (1 - e), with e = table value / 1000.
								// For e = 0.5, the result is (denum1 - 0.5 × denum2) / 0.5 = 2 ×
								// denum1 - denum2.
								myTableImageF32[j, k] = System.Convert.ToSingle((denum1 - denum2 * (myLUTU16[j, k] / 1000f)) / (1f - myLUTU16[j, k] / 1000f));
							}
						}
					}

					//store the control temp
					npETable.pETable.g_AmbientCorrectTemp = temp_;

					//pass the emiss table to the MIL buffer
					Matrox.MatroxImagingLibrary.MIL.MbufPut(npETable.pETable.g_milAmbientF32, myTableImageF32);

					//set the global flag to show that the table exists
					npETable.pETable.g_AmbientCorrectExists = true;


				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}
			}

			//-------------------------
			//Create Table commands

			private void btnCreateSingle1_Click(System.Object sender, System.EventArgs e)
			{
				//to create single point table 1

				string temp = "";

				try
				{
					// The check compares °C values. It warns when the control is less than 10 °C
					// above the background and asks the user to confirm.
					if (npETable.pETable.g_ControlTemp < (npESettings.pESettings.g_BackgroundTempC + SINGLE_POINT_CONTROL_TEMP_DIFF))
					{

						if (npUserPref.pUserPref.g_Units == npUserPref.pUserPref.E_Units.metric)
						{
							temp = SINGLE_POINT_CONTROL_TEMP_DIFF.ToString() + System.Convert.ToString('°') + "C";
						}
						else
						{
							// 10 °C as a temperature difference equals 18 °F, so only the 1.8
							// factor is applied, with no 32 offset.
							temp = (SINGLE_POINT_CONTROL_TEMP_DIFF * 1.8).ToString() + System.Convert.ToString('°') + "F";
						}

						// Any non-zero result from ShowformInvoke is treated as cancel.
						if (npMsgBox.pMsgBox.ShowformInvoke("In order for an accurate single point table to be calculated, the control temperature should be at least " + temp + " higher than the background temperature." + Constants.vbCrLf + Constants.vbLf + "Do you want to calculate the single point table anyway?", "Create Single Point Table", npMsgBox.pMsgBox.E_Buttons.okCancel, npMsgBox.pMsgBox.E_AlertType.exclamation, npMsgBox.pMsgBox.E_Default.button2, false, npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) != 0) return;
					}

					//prompt if overwrite
					if (confirmOverwrite(npETable.pETable.E_ActiveTable.single1) == true)
					{
						CreateSinglePointTable1();
					}
				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}
			}
			/// <summary>
			/// Builds the table from the current background and control temperature and the current
			/// frame, then makes it active and refreshes the labels and the display. It returns
			/// false only if an exception reaches this method.
			/// </summary>
			public bool CreateSinglePointTable1()
			{
				//to create the first single point table
				//public to allow scripting

				try
				{

					//create the table
					calcEmissTable(e_Table.one, npESettings.pESettings.g_BackgroundTempC, npETable.pETable.g_ControlTemp, npETable.pETable.g_Threshold);

					//set as the active table
					SetActiveTable(npETable.pETable.E_ActiveTable.single1);

					//calculate the region stats for the graphic region
					CalcRegionStats();

					//show the table temperatures
					lblSingle1Temp.Text = string.Format("{0:0.0}", nuUtility.uUtility.MetricToCurrUnits_TempNoSub(npETable.pETable.g_Single1Temp));

					//if the image is not capturing keep pushing the last captured image down the processing pipeline
					//to update the emissivity lookup table
					if (nuImage.uImage.g_Capturing == false)
					{
						//no capture image will be fetched so do not proces emissivity calc
						nuImage.uImage.ProcessImage(nuImage.uImage.E_CaptureType.noCapture, false, false, false);
					}


					// SetActiveTable has already recomputed the stats and reprocessed the frame.
					// The second round here repeats them after the label update.
					return true;
				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
					return false;
				}

			}
			private void btnCreateSingle2_Click(System.Object sender, System.EventArgs e)
			{
				//create single point table 2

				string temp = "";

				try
				{

					//confirm if the control temp is not at least 10 C or 18 F above the background temp
					if (npETable.pETable.g_ControlTemp < (npESettings.pESettings.g_BackgroundTempC + SINGLE_POINT_CONTROL_TEMP_DIFF))
					{

						if (npUserPref.pUserPref.g_Units == npUserPref.pUserPref.E_Units.metric)
						{
							temp = SINGLE_POINT_CONTROL_TEMP_DIFF.ToString() + System.Convert.ToString('°') + "C";
						}
						else
						{
							temp = (SINGLE_POINT_CONTROL_TEMP_DIFF * 1.8).ToString() + System.Convert.ToString('°') + "F";
						}

						if (npMsgBox.pMsgBox.ShowformInvoke("In order for an accurate single point table to be calculated, the control temperature should be at least " + temp + " higher than the background temperature." + Constants.vbCrLf + Constants.vbLf + "Do you want to calculate the single point table anyway?", "Create Single Point Table", npMsgBox.pMsgBox.E_Buttons.okCancel, npMsgBox.pMsgBox.E_AlertType.exclamation, npMsgBox.pMsgBox.E_Default.button2, false, npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) != 0) return;
					}

					//prompt if overwrite
					if (confirmOverwrite(npETable.pETable.E_ActiveTable.single2) == true)
					{
						CreateSinglePointTable2();
					}

				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}

			}
			public bool CreateSinglePointTable2()
			{
				//to create a second single point table
				//public to allow scripting

				double myBackgroundTempC;

				try
				{


					myBackgroundTempC = npESettings.pESettings.g_BackgroundTempC;

					//create the table
					calcEmissTable(e_Table.two, myBackgroundTempC, npETable.pETable.g_ControlTemp, npETable.pETable.g_Threshold);


					//set as the active table
					SetActiveTable(npETable.pETable.E_ActiveTable.single2);

					//calculate the region stats for the graphic region
					CalcRegionStats();

					//show the table temperatures
					lblSingle2Temp.Text = string.Format("{0:0.0}", nuUtility.uUtility.MetricToCurrUnits_TempNoSub(npETable.pETable.g_Single2Temp));

					//if the image is not capturing keep pushing the last captured image down the processing pipeline
					//to update the emissivity lookup table
					if (nuImage.uImage.g_Capturing == false)
					{
						//no capture image will be fetched so do not proces emissivity calc
						nuImage.uImage.ProcessImage(nuImage.uImage.E_CaptureType.noCapture, false, false, false);
					}


					return true;
				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
					return false;
				}

			}
			private void btnCreateDouble_Click(System.Object sender, System.EventArgs e)
			{
				//to create double point table

				string temp = "";

				try
				{

					//can't create a Double point emissivity map unless both single point tables are created already
					if (npETable.pETable.g_Single1Exists == false | npETable.pETable.g_Single2Exists == false)
					{
						nuUtility.uUtility.ShowInfoMessage("To create a Double point table, both single point 1 and single point 2 tables must first be created.", "Create Double Point Emissivity Table");
						return;
					}

					//Only create the emiss table if the difference between the control temps of 
					//Single1 and Single2 is at least 10 deg C or 18 deg F
					if (Math.Abs(npETable.pETable.g_Single2Temp - npETable.pETable.g_Single1Temp) < SINGLE_POINT_CONTROL_TEMP_DIFF)
					{

						if (npUserPref.pUserPref.g_Units == npUserPref.pUserPref.E_Units.metric)
						{
							temp = SINGLE_POINT_CONTROL_TEMP_DIFF.ToString() + System.Convert.ToString('°') + "C";
						}
						else
						{
							temp = (SINGLE_POINT_CONTROL_TEMP_DIFF * 1.8).ToString() + System.Convert.ToString('°') + "F";
						}

						//prompt whether to calculate the table anyway
						if (npMsgBox.pMsgBox.ShowformInvoke("In order for an accurate Double point table to be calculated, the difference between the control temperatures of single point tables 1 and 2 should be at least " + temp + "." + Constants.vbCrLf + Constants.vbLf + "Do you want to calculate the Double point table anyway?", "Create Double Point Table", npMsgBox.pMsgBox.E_Buttons.okCancel, npMsgBox.pMsgBox.E_AlertType.exclamation, npMsgBox.pMsgBox.E_Default.button2, false, npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) != 0) return;

					}

					//prompt if overwrite
					if (confirmOverwrite(npETable.pETable.E_ActiveTable.double_) == true)
					{
						CreateDoublePointTable();
					}
				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}
			}
			public bool CreateDoublePointTable()
			{
				//to create Double point emissivity table
				//public to allow scripting

				try
				{

					//can't create a Double point emissivity map unless both single point tables are created already
					if (npETable.pETable.g_Single1Exists == true & npETable.pETable.g_Single2Exists == true)
					{
						//create 2-point table
						calcTwoPointEmiss(npETable.pETable.g_Threshold);
					}

					// If either single-point table is missing, no table is built. SetActiveTable
					// then leaves the active table unchanged unless a double table already exists.
					SetActiveTable(npETable.pETable.E_ActiveTable.double_);

					//calculate the region stats for the graphic region
					CalcRegionStats();

					//show the table temperatures
					lblDoubleTemp1.Text = string.Format("{0:0.0}", nuUtility.uUtility.MetricToCurrUnits_TempNoSub(npETable.pETable.g_DoubleTemp1));
					lblDoubleTemp2.Text = string.Format("{0:0.0}", nuUtility.uUtility.MetricToCurrUnits_TempNoSub(npETable.pETable.g_DoubleTemp2));

					//if the image is not capturing keep pushing the last captured image down the processing pipeline
					//to update the emissivity lookup table
					if (nuImage.uImage.g_Capturing == false)
					{
						//no capture image will be fetched so do not proces emissivity calc
						nuImage.uImage.ProcessImage(nuImage.uImage.E_CaptureType.noCapture, false, false, false);
					}


					return true;
				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
					return false;
				}

			}

			/// <summary>
			/// Returns false in subtraction mode, because tables must be built from absolute
			/// images. Otherwise it asks before replacing an existing single-point or double table.
			/// Other kinds never prompt.
			/// </summary>
			private bool confirmOverwrite(npETable.pETable.E_ActiveTable table_)
			{
				//to prompt the user for overwrite confirm

				try
				{


					if (nuImage.uImage.g_SubMode == nuImage.uImage.E_SubtractMode.on)
					{
						nuUtility.uUtility.ShowInfoMessage("You are currently operating in image subtraction mode." + Constants.vbCrLf + Constants.vbLf + "In order to calculate an emissibity table, you must operate in absolute image mode.", "Invalid Image Mode");
						return false;
					}

					if ((((table_ == npETable.pETable.E_ActiveTable.single1 & npETable.pETable.g_Single1Exists == true) | (table_ == npETable.pETable.E_ActiveTable.single2 & npETable.pETable.g_Single2Exists == true)) | (table_ == npETable.pETable.E_ActiveTable.double_ & npETable.pETable.g_DoubleExists == true)))
					{
						// table_.ToString() prints the enum member name, for example "single1" or
						// "double_".
						if (npMsgBox.pMsgBox.ShowformInvoke("Are you sure you want to overwrite emissivity table " + table_.ToString() + "?", "Create Emissivity Table", npMsgBox.pMsgBox.E_Buttons.okCancel, npMsgBox.pMsgBox.E_AlertType.question, npMsgBox.pMsgBox.E_Default.button2, false, npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) != 0)
						{
							return false;
						}
					}

					return true;

				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
					return false;
				}

			}

			//---------------------------
			//Ambient Correction Table

			private void btnAmbientCorrect_Click(System.Object sender, System.EventArgs e)
			{
				AmbientCorrection();
			}
			/// <summary>
			/// Builds the ambient-correction image from the control temperature and whatever table
			/// is active at the time. The source table kind is recorded so the correction can be
			/// matched to its table later.
			/// </summary>
			public bool AmbientCorrection()
			{
				//to create an ambient correction emissivity table
				//public to allow scripting

				try
				{


					//can't make ambient correction emiss table unless other emiss table exists already
					if ((npETable.pETable.g_Single1Exists == false) & (npETable.pETable.g_Single2Exists == false) & (npETable.pETable.g_OpenFileExists == false))
					{
						nuUtility.uUtility.ShowInfoMessage("An emissivity table has not yet been created or opened.", "Ambient Correction");
						return false;
					}

					//create the ambient correction emiss table
					calcAmbientCorrect(npETable.pETable.g_ControlTemp);

					//store the table that Ambient Correction was created from
					npETable.pETable.g_AmbientCorrectTable = npETable.pETable.g_ActiveTable;

					//let the user view the correction temp immediately
					lblAmbientCorrectTemp.Text = string.Format("{0:0.0}", nuUtility.uUtility.MetricToCurrUnits_TempNoSub(npETable.pETable.g_AmbientCorrectTemp));

					// The frame is reprocessed only when a table is active, whether or not the
					// camera is capturing.
					if (npETable.pETable.g_ActiveTable != npETable.pETable.E_ActiveTable.none)
					{
						//get the new display image
						//v6.7.3.4
						nuImage.uImage.ProcessImage(nuImage.uImage.E_CaptureType.noCapture, false, false, false);

					}

					return true;
				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
					return false;
				}

			}
			/// <summary>
			/// The checkbox has AutoCheck off. Its tick follows the global flag through
			/// IchkAmbientCorrectActive_Checked rather than the click itself.
			/// </summary>
			private void chkAmbientCorrectActive_Click(System.Object sender, System.EventArgs e)
			{
				npETable.pETable.Set_UseAmbientCorrect(!npETable.pETable.g_UseAmbientCorrect);

			}

			//---------------------
			//Region Stat Functions

			public void CalcRegionStats()
			{
				//to calculate and display the emissivity stats in the graphic region

				Matrox.MatroxImagingLibrary.MIL_ID myStatContext = Matrox.MatroxImagingLibrary.MIL.M_NULL;
				// Stats are computed on the display image, limited to the drawn region if one
				// exists and over the whole image otherwise. All values are shown divided by 1000.
				Matrox.MatroxImagingLibrary.MIL_ID myStatResult = Matrox.MatroxImagingLibrary.MIL.M_NULL;
				double minVal = 0;
				double maxVal = 0;
				double meanVal = 0;
				double maxDouble;
				double minDouble;
				double meanDouble;
				Matrox.MatroxImagingLibrary.MIL_INT[] defList = new Matrox.MatroxImagingLibrary.MIL_INT[1];
				Matrox.MatroxImagingLibrary.MIL_INT regOffset = (Matrox.MatroxImagingLibrary.MIL_INT)0;

				try
				{


					//define the region
					if (npETable.pETable.g_NumRegions > 0)
					{

						//region exists

						//set the region
						Matrox.MatroxImagingLibrary.MIL.MgraClear((Matrox.MatroxImagingLibrary.MIL_ID)Matrox.MatroxImagingLibrary.MIL.M_DEFAULT, npETable.pETable.g_glSingleReg);

						//copy the polygon graphic into the single graphic reg buffer
						defList[0] = 0;
						// Copies graphic 0 only. This matches MAX_REGIONS being 1.
						regOffset = 1;
						Matrox.MatroxImagingLibrary.MIL.MgraCopy(npETable.pETable.g_glGraphics, npETable.pETable.g_glSingleReg, 131289L, (Matrox.MatroxImagingLibrary.MIL_INT)67108864, regOffset, defList, System.IntPtr.Zero, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT);

						//set the image with the graphic region on Me.g_glSingleReg. region that the stats will be calculated for
						Matrox.MatroxImagingLibrary.MIL.MbufSetRegion(npETable.pETable.g_milDispImageU16, npETable.pETable.g_glSingleReg, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT, 525703L, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT);

					}

					//allocate a context for stats that only show minimum, maximum and mean units
					Matrox.MatroxImagingLibrary.MIL.MimAlloc(nuMil.uMil.g_milSystem, 16L, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT, ref myStatContext);
					// A fresh stat context and result are allocated on every call and freed in
					// finally, including after an exception.
					Matrox.MatroxImagingLibrary.MIL.MimControl(myStatContext, 2503L, Matrox.MatroxImagingLibrary.MIL.M_ENABLE); //maximum
					Matrox.MatroxImagingLibrary.MIL.MimControl(myStatContext, 2502L, Matrox.MatroxImagingLibrary.MIL.M_ENABLE); //minimum
					Matrox.MatroxImagingLibrary.MIL.MimControl(myStatContext, 2509L, Matrox.MatroxImagingLibrary.MIL.M_ENABLE); //mean

					//allocate the result
					Matrox.MatroxImagingLibrary.MIL.MimAllocResult(nuMil.uMil.g_milSystem, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT, 281474976710656L, ref myStatResult);

					//perform the stats calculation
					Matrox.MatroxImagingLibrary.MIL.MimStatCalculate(myStatContext, npETable.pETable.g_milDispImageU16, myStatResult, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT);

					//get the maximum value of the calculated stats
					Matrox.MatroxImagingLibrary.MIL.MimGetResult(myStatResult, 343597386183L, ref maxVal);

					//get the minimum value of the calculated stats
					Matrox.MatroxImagingLibrary.MIL.MimGetResult(myStatResult, 343597386182L, ref minVal);

					//get the mean value of the calculated stats
					Matrox.MatroxImagingLibrary.MIL.MimGetResult(myStatResult, 343597386189L, ref meanVal);

					//set the displayed image back to the original main image
					if (npETable.pETable.g_NumRegions > 0)
					{
						//reset the displayed image back to the original main display image
						Matrox.MatroxImagingLibrary.MIL.MbufSetRegion(npETable.pETable.g_milDispImageU16, Matrox.MatroxImagingLibrary.MIL.M_NULL, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT, 3L, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT);
					}

					//converts the integer values to floating point
					maxDouble = maxVal / 1000.0;
					// A mean of 912.4 is shown as 0.91.
					minDouble = minVal / 1000.0;
					meanDouble = meanVal / 1000.0;

					//update the display
					lblMaxVal.Text = string.Format("{0:0.00}", maxDouble);
					lblMinVal.Text = string.Format("{0:0.00}", minDouble);
					lblMeanVal.Text = string.Format("{0:0.00}", meanDouble);


				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}
				finally
				{
					// The region set on the display image is removed before this point. Otherwise
					// later cursor reads and copies would see only the region.
					if (myStatResult != Matrox.MatroxImagingLibrary.MIL.M_NULL)
					{
						Matrox.MatroxImagingLibrary.MIL.MimFree(myStatResult);
					}

					if (myStatContext != Matrox.MatroxImagingLibrary.MIL.M_NULL)
					{
						Matrox.MatroxImagingLibrary.MIL.MimFree(myStatContext);
					}

				}

			}

			//-----------------------
			//region tool functions

			public void SetRegionTool(npETable.pETable.E_SelectedRegTool newTool_)
			{
				//to uncheck all the region toolstrip buttons and then set the tool to the selected-
				//- tool 

				try
				{


					// Every drawing tool is refused once the region limit is reached, leaving the
					// current tool selected. The pointer tool is always accepted.
					switch (newTool_)
					{

						case npETable.pETable.E_SelectedRegTool.pointer:

							//uncheck all the toolstrip buttons
							uncheckAllCheckableButtons();

							//remove all interaction
							npETable.pETable.CancelNonIdleInteraction();

							//check the selected tool
							btnPointer.Checked = true;

							break;
						case npETable.pETable.E_SelectedRegTool.point:
							// checkForMaxRegions returns true when the limit is reached, so a tool
							// is set up only on false.
							if (checkForMaxRegions() == false)
							{

								//uncheck all the toolstrip buttons
								uncheckAllCheckableButtons();

								//remove all interaction
								npETable.pETable.CancelNonIdleInteraction();

								npETable.pETable.InteractivePointCreation();
								btnPoint.Checked = true;
							}
							break;
						case npETable.pETable.E_SelectedRegTool.line:
							if (checkForMaxRegions() == false)
							{

								//uncheck all the toolstrip buttons
								uncheckAllCheckableButtons();

								//remove all interaction
								npETable.pETable.CancelNonIdleInteraction();

								npETable.pETable.InteractiveLineCreation();
								btnLine.Checked = true;
							}
							break;
						case npETable.pETable.E_SelectedRegTool.rectangle:
							if (checkForMaxRegions() == false)
							{

								//uncheck all the toolstrip buttons
								uncheckAllCheckableButtons();

								//remove all interaction
								npETable.pETable.CancelNonIdleInteraction();

								npETable.pETable.InteractiveRectangleCreation();
								btnRectangle.Checked = true;
							}
							break;
						case npETable.pETable.E_SelectedRegTool.ellipse:
							if (checkForMaxRegions() == false)
							{

								//uncheck all the toolstrip buttons
								uncheckAllCheckableButtons();

								//remove all interaction
								npETable.pETable.CancelNonIdleInteraction();

								npETable.pETable.InteractiveEllipseCreation();
								btnEllipse.Checked = true;
							}
							break;
						case npETable.pETable.E_SelectedRegTool.polyline:
							if (checkForMaxRegions() == false)
							{

								//uncheck all the toolstrip buttons
								uncheckAllCheckableButtons();

								//remove all interaction
								npETable.pETable.CancelNonIdleInteraction();

								npETable.pETable.InteractivePolylineCreation();
								btnPolyline.Checked = true;
							}
							break;
						case npETable.pETable.E_SelectedRegTool.polygon:
							if (checkForMaxRegions() == false)
							{

								//uncheck all the toolstrip buttons
								uncheckAllCheckableButtons();

								//remove all interaction
								npETable.pETable.CancelNonIdleInteraction();

								npETable.pETable.InteractivePolygonCreation();
								btnPolygon.Checked = true;
							}
							break;

					}

				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}
			}

			private void uncheckAllCheckableButtons()
			{
				//to uncheck all buttons that have a checked property

				btnPointer.Checked = false;
				btnPoint.Checked = false;
				btnLine.Checked = false;
				btnRectangle.Checked = false;
				btnEllipse.Checked = false;
				btnPolyline.Checked = false;
				btnPolygon.Checked = false;

			}

			private bool checkForMaxRegions()
			{
				//to check if at least max regions are already present

				try
				{
					// An exact equality check. With MAX_REGIONS 1, a single existing region blocks
					// new ones.
					if (npETable.pETable.g_NumRegions == MAX_REGIONS)
					{
						nuUtility.uUtility.ShowInfoMessage("A maximum of " + MAX_REGIONS.ToString() + " regions can be created.", "Create Region");
						return true;
					}

				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}

				return false;
			}

			private void btnPointer_Click(System.Object sender, System.EventArgs e)
			{
				//pointer tool
				SetRegionTool(npETable.pETable.E_SelectedRegTool.pointer);
			}
			private void btnPoint_Click(System.Object sender, System.EventArgs e)
			{
				//create point region
				SetRegionTool(npETable.pETable.E_SelectedRegTool.point);
			}
			private void btnLine_Click(System.Object sender, System.EventArgs e)
			{
				//create line region
				SetRegionTool(npETable.pETable.E_SelectedRegTool.line);
			}
			private void btnRectangle_Click(System.Object sender, System.EventArgs e)
			{
				//create rectangle region
				SetRegionTool(npETable.pETable.E_SelectedRegTool.rectangle);
			}
			private void btnEllipse_Click(System.Object sender, System.EventArgs e)
			{
				//create ellipse region
				SetRegionTool(npETable.pETable.E_SelectedRegTool.ellipse);
			}
			private void btnPolyline_Click(System.Object sender, System.EventArgs e)
			{
				//create polyline region
				SetRegionTool(npETable.pETable.E_SelectedRegTool.polyline);
			}
			private void btnPolygon_Click(System.Object sender, System.EventArgs e)
			{
				//create polygon region
				SetRegionTool(npETable.pETable.E_SelectedRegTool.polygon);
			}
			private void btnRegColor_Click(System.Object sender, System.EventArgs e)
			{
				//set the region color

				//toggle the region color global variable
				npETable.pETable.g_RegColorBlack = !npETable.pETable.g_RegColorBlack;

				//set the menu item appropriately
				btnRegColor.Checked = npETable.pETable.g_RegColorBlack;

				//set all region colors
				npETable.pETable.SetRegionColor();


			}
			private void btnDeleteRegion_Click(System.Object sender, System.EventArgs e)
			{
				//to delete a region

				try
				{
					if (npETable.pETable.g_NumRegions > 0)
					{
						//clear all the graphics that are in the table graphic list (should be 1)
						Matrox.MatroxImagingLibrary.MIL.MgraClear((Matrox.MatroxImagingLibrary.MIL_ID)Matrox.MatroxImagingLibrary.MIL.M_DEFAULT, npETable.pETable.g_glGraphics);
						// The count is reset together with clearing the graphic list, keeping the
						// two in step.
						npETable.pETable.g_NumRegions = 0;

						//update the stats for the new region configuration (no region)
						CalcRegionStats();
					}
					else
					{
						nuUtility.uUtility.ShowInfoMessage("No region exists.", "Delete Region");
					}

				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}
			}
			private void btnSendRegion_Click(System.Object sender, System.EventArgs e)
			{
				//to send a copy of the emissivity graphic region to the main screen

				try
				{

					//check for existence of an emissivity region
					if (npETable.pETable.g_NumRegions == 0)
					{
						nuUtility.uUtility.ShowInfoMessage("No region exists.", "Send Region");
						return;
					}


					//prompt if there are already regions that exit..
					if (nuGraphics.uGraphics.g_NumRegions > 0)
					{

						//prompt whether to replace all main screen regions with the emissivity table region
						if (npMsgBox.pMsgBox.ShowformInvoke("Regions already exist on the main screen." + Constants.vbCrLf + Constants.vbLf + "Are you sure you want to replace those regions with the emissivity table region?", "Send Region", npMsgBox.pMsgBox.E_Buttons.okCancel, npMsgBox.pMsgBox.E_AlertType.exclamation, npMsgBox.pMsgBox.E_Default.button2, false, npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) != 0)
						{
							return;
						}
					}

					//send region
					sendRegionToMain();
				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}

			}
			private void sendRegionToMain()
			{
				//to send the emissivity region to the main display

				Matrox.MatroxImagingLibrary.MIL_INT[] myDefList = null;
				Matrox.MatroxImagingLibrary.MIL_INT myRegOffset = (Matrox.MatroxImagingLibrary.MIL_INT)0;

				try
				{


					if (npETable.pETable.g_NumRegions > 0)
					{

						// The main screen's regions are all deleted first, so the copied graphic
						// becomes index 0 there. The settings reset, colour change and emissivity
						// lookup below all address index 0.
						nuGraphics.uGraphics.DeleteAllRegions(false);

						myDefList = new Matrox.MatroxImagingLibrary.MIL_INT[1];
						myDefList[0] = (Matrox.MatroxImagingLibrary.MIL_INT)0;

						myRegOffset = 1;

						//copy the graphic to the main image buffer
						Matrox.MatroxImagingLibrary.MIL.MgraCopy(npETable.pETable.g_glGraphics, nuGraphics.uGraphics.g_glGraphics, 131289L, (Matrox.MatroxImagingLibrary.MIL_INT)67108864, myRegOffset, myDefList, System.IntPtr.Zero, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT);

						// The main screen count is adjusted by hand because MgraCopy does not
						// update it.
						nuGraphics.uGraphics.g_NumRegions += 1;

						//set the color of the graphic
						//white:1090519039
						//black:M_RGB888(1, 1, 1)

						if (nuGraphics.uGraphics.g_RegColorBlack == true)
						{
							// The colour follows the main screen's black/white setting, not this
							// window's.
							myDefList[0] = (Matrox.MatroxImagingLibrary.MIL_INT)Matrox.MatroxImagingLibrary.MIL.M_RGB888(1, 1, 1);
						}
						else
						{
							myDefList[0] = (Matrox.MatroxImagingLibrary.MIL_INT)1090519039;
						}

						//256: color
						Matrox.MatroxImagingLibrary.MIL.MgraControlList(nuGraphics.uGraphics.g_glGraphics, Matrox.MatroxImagingLibrary.MIL.M_GRAPHIC_INDEX(0), Matrox.MatroxImagingLibrary.MIL.M_DEFAULT, 256L, myDefList[0]);

						//reset the region settings
						npRegSettings.pRegSettings.AssignDefaultSettings(0);

						//since these settings are new, mark all results as changed
						npRegSettings.pRegSettings.SetAllResultChangedToTrue();

						//update the settings on the interface for this region
						uMain.VUi.DisplayAllTestSettings();

						//select that region
						nuGraphics.uGraphics.SelectRegion(-1, true);

						//Rev 6.8.3.0
						//update this region's emissivity table
						npRegSettings.pRegSettings.CalcAssignEmissLookup(0, npRegSettings.pRegSettings.g_Emissivity[0], npESettings.pESettings.g_BackgroundTempC);

						//update analysis if system is not capturing
						if (nuImage.uImage.g_Capturing == false)
						{
							nuImage.uImage.ProcessImage(nuImage.uImage.E_CaptureType.noCapture, false, false, false);
						}

					}

				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}

			}
			private void btnGetRegion_Click(System.Object sender, System.EventArgs e)
			{
				//to get a region from main display

				try
				{

					//confirm there is at least one region on the main display
					if (nuGraphics.uGraphics.g_NumRegions == 0)
					{
						nuUtility.uUtility.ShowInfoMessage("No regions exist on the main screen." + Constants.vbCrLf + Constants.vbLf + "Please draw at least one region on the main screen and try again.", "Send Region");
						return;
					}

					//prompt if there are already regions that exit..
					if (npETable.pETable.g_NumRegions > 0)
					{

						//prompt whether to replace the emissivity table region with the main screen region
						if (npMsgBox.pMsgBox.ShowformInvoke("Do you want to replace the emissivity table region with the first region on the main screen?", "Get Region", npMsgBox.pMsgBox.E_Buttons.okCancel, npMsgBox.pMsgBox.E_AlertType.exclamation, npMsgBox.pMsgBox.E_Default.button2, false, npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) != 0)
						{
							return;
						}
					}

					//get region
					getRegionFromMain();
				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}
			}
			private void getRegionFromMain()
			{
				//to get region from main display

				Matrox.MatroxImagingLibrary.MIL_INT[] myDefList = null;
				Matrox.MatroxImagingLibrary.MIL_INT myRegOffset = (Matrox.MatroxImagingLibrary.MIL_INT)0;

				try
				{


					if (nuGraphics.uGraphics.g_NumRegions > 0)
					{

						//clear all the graphics that are in the table graphic list (should be 1)
						Matrox.MatroxImagingLibrary.MIL.MgraClear((Matrox.MatroxImagingLibrary.MIL_ID)Matrox.MatroxImagingLibrary.MIL.M_DEFAULT, npETable.pETable.g_glGraphics);
						// Clearing first keeps this window at most one region, as MAX_REGIONS
						// requires, before graphic 0 of the main list is copied in.
						npETable.pETable.g_NumRegions = 0;

						//copy the region to the emissivity graphic region
						myDefList = new Matrox.MatroxImagingLibrary.MIL_INT[1];
						myDefList[0] = (Matrox.MatroxImagingLibrary.MIL_INT)0;

						myRegOffset = 1;

						//copy the graphic to the emissivity table graphic list
						Matrox.MatroxImagingLibrary.MIL.MgraCopy(nuGraphics.uGraphics.g_glGraphics, npETable.pETable.g_glGraphics, 131289L, (Matrox.MatroxImagingLibrary.MIL_INT)67108864, myRegOffset, myDefList, System.IntPtr.Zero, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT);

						// The colour follows this window's black/white setting.
						npETable.pETable.g_NumRegions += 1;

						//set the color of the graphic
						//white:1090519039
						//black:M_RGB888(1, 1, 1)

						if (npETable.pETable.g_RegColorBlack == true)
						{
							myDefList[0] = (Matrox.MatroxImagingLibrary.MIL_INT)Matrox.MatroxImagingLibrary.MIL.M_RGB888(1, 1, 1);
						}
						else
						{
							myDefList[0] = (Matrox.MatroxImagingLibrary.MIL_INT)1090519039;
						}

						//256: color
						Matrox.MatroxImagingLibrary.MIL.MgraControlList(npETable.pETable.g_glGraphics, Matrox.MatroxImagingLibrary.MIL.M_GRAPHIC_INDEX(0), Matrox.MatroxImagingLibrary.MIL.M_DEFAULT, 256L, myDefList[0]);

						//calculate the region stats for the graphic region
						CalcRegionStats();

						//create the mil graphics for the region tool
						npETable.pETable.CreateAllGraphics();


					}
				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}
			}

			//---------------------------------
			//context menu event handlers

			private void mnuSave_Click(System.Object sender, System.EventArgs e)
			{
				//save table
				showSaveDialog();
			}
			private void showSaveDialog()
			{
				//to show the save dialog form

				SaveFileDialog mySave = new SaveFileDialog();
				string myCurPath = "";
				string myExt;

				try
				{


					// The save writes the active table, so with none active there is nothing to
					// save.
					if (npETable.pETable.g_ActiveTable == npETable.pETable.E_ActiveTable.none)
					{
						nuUtility.uUtility.ShowInfoMessage("An emissivity table is currently not selected.", "Save Emissivity Table");
						return;
					}

					//determine the default loadsave path
					myCurPath = (nuUtility.uUtility.g_FileDir) + "Emissivity Tables\\";


					//get the save file dialog for saving the file as
					mySave.DefaultExt = "oemi";
					mySave.AddExtension = true;
					mySave.CheckFileExists = false;
					mySave.CheckPathExists = true;

					//set the default path
					if (npETable.pETable.g_SaveDir != "")
					{
						mySave.InitialDirectory = npETable.pETable.g_SaveDir;
					}
					else
					{
						mySave.InitialDirectory = myCurPath;
					}

					nuUtility.uUtility.MakeSureDirectoryExists(mySave.InitialDirectory);

					mySave.FileName = "";

					mySave.OverwritePrompt = true;
					mySave.RestoreDirectory = false;
					mySave.Filter = "emissivity table (*.oemi;*.jpg)|*.oemi;*.jpg";
					mySave.FilterIndex = 1;

					mySave.CreatePrompt = false;
					mySave.ShowHelp = false;
					mySave.Title = "Save Emissivity Table";

					mySave.AutoUpgradeEnabled = true;
					mySave.DereferenceLinks = true;
					mySave.SupportMultiDottedExtensions = false;
					mySave.ValidateNames = true;

					if (mySave.ShowDialog() == DialogResult.OK)
					{
						myExt = Path.GetExtension(mySave.FileName);

						// .jpg is offered in the filter because thumbnails sit beside the tables,
						// but only .oemi is written. The save directory is remembered only for a
						// real save.
						if (string.Equals(myExt, ".oemi", StringComparison.OrdinalIgnoreCase))
						{

							//save path for later retrieval
							npETable.pETable.g_SaveDir = Path.GetDirectoryName(mySave.FileName);

							saveETable(mySave.FileName);

						}
						else if (string.Equals(myExt, ".jpg", StringComparison.OrdinalIgnoreCase))
						{

							// Choosing a thumbnail is refused with a hint instead of overwriting
							// the image.
							nuUtility.uUtility.ShowInfoMessage("Cannot save file: " + mySave.FileName + Constants.vbCrLf + "Only files with extension .oemi can be saved." + Constants.vbCrLf + Constants.vbLf + "If you selected a thumbnail (.jpg) to overwrite, you need to select the emissivity table (.oemi) associated with the thumbnail instead.", "Save Lock-in Thermography Image");

						}
						else
						{
							nuUtility.uUtility.ShowInfoMessage("Cannot save file: " + mySave.FileName + Constants.vbCrLf + "Only files with extension .oemi can be saved.", "Save Emissivity Table");
						}

					}

				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}

			}
			/// <summary>
			/// Writes a clone of the active table's buffer into an .oemi file with a single image
			/// group, then writes a same-named .jpg thumbnail beside it. The clone and the cursor
			/// are restored in finally.
			/// </summary>
			private void saveETable(string filename_)
			{
				//to save an emissivity table file to the specifed file

				System.Windows.Forms.Cursor myOrgCursor = null;
				Matrox.MatroxImagingLibrary.MIL_ID myBuf = Matrox.MatroxImagingLibrary.MIL.M_NULL;

				try
				{

					myOrgCursor = System.Windows.Forms.Cursor.Current;
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

					//clone the MIL buffer of the active table together with its data
					switch (npETable.pETable.g_ActiveTable)
					{
						case npETable.pETable.E_ActiveTable.single1:
							Matrox.MatroxImagingLibrary.MIL.MbufClone(npETable.pETable.g_milSingle1U16, (Matrox.MatroxImagingLibrary.MIL_ID)Matrox.MatroxImagingLibrary.MIL.M_DEFAULT, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT, 1L, ref myBuf);
							break;
						case npETable.pETable.E_ActiveTable.single2:
							Matrox.MatroxImagingLibrary.MIL.MbufClone(npETable.pETable.g_milSingle2U16, (Matrox.MatroxImagingLibrary.MIL_ID)Matrox.MatroxImagingLibrary.MIL.M_DEFAULT, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT, 1L, ref myBuf);
							break;
						case npETable.pETable.E_ActiveTable.double_:
							Matrox.MatroxImagingLibrary.MIL.MbufClone(npETable.pETable.g_milDoubleU16, (Matrox.MatroxImagingLibrary.MIL_ID)Matrox.MatroxImagingLibrary.MIL.M_DEFAULT, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT, 1L, ref myBuf);
							break;
						case npETable.pETable.E_ActiveTable.file:
							Matrox.MatroxImagingLibrary.MIL.MbufClone(npETable.pETable.g_milOpenFileU16, (Matrox.MatroxImagingLibrary.MIL_ID)Matrox.MatroxImagingLibrary.MIL.M_DEFAULT, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT, Matrox.MatroxImagingLibrary.MIL.M_DEFAULT, 1L, ref myBuf);
							break;
					}

					//save to .oemi file
					nuFile.uFile.OpenFileStreamForWrite(filename_);
					// The header stores the image background temperature at the time of saving,
					// which can differ from the emissivity settings background.
					nuFile.uFile.WriteFileHeader(nuUtility.uUtility.g_FileVerMaj, nuUtility.uUtility.g_FileVerMin, nuUtility.uUtility.g_FileVerBld, nuUtility.uUtility.g_FileVerRev, DateTime.Now, Convert.ToSingle(nuImage.uImage.g_BkgndTempCImage), 1, 0, 0, 0, 0, 0, 0, 0, 0);
					nuFile.uFile.WriteImageGrpHeader(1, 0, 0);
					nuFile.uFile.WriteMilBufferHeader(myBuf);
					nuFile.uFile.WriteMilBuffer(myBuf);
					nuFile.uFile.CloseFileStreamForWrite();


					//create and save the thumbnail
					npETable.pETable.CreateETableThumbnail(System.IO.Path.GetDirectoryName(filename_) + "\\" + System.IO.Path.GetFileNameWithoutExtension(filename_) + ".jpg");

				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}
				finally
				{

					System.Windows.Forms.Cursor.Current = myOrgCursor;

					if (myBuf != Matrox.MatroxImagingLibrary.MIL.M_NULL)
					{
						Matrox.MatroxImagingLibrary.MIL.MbufFree(myBuf);
					}
				}


			}

			private void mnuOpen_Click(System.Object sender, System.EventArgs e)
			{
				//open table
				showOpenDialog();
			}
			private void showOpenDialog()
			{
				//to show open Dialog form
				OpenFileDialog myOpen = new OpenFileDialog();
				string myCurPath = "";
				string myFilename = "";
				string myExt;
				try
				{


					//determine the default loadsave path
					myCurPath = (nuUtility.uUtility.g_FileDir) + "Emissivity Tables\\";


					//get the open file dialog for openning the file from
					myOpen.DefaultExt = "oemi";
					myOpen.AddExtension = true;
					myOpen.CheckFileExists = true;
					myOpen.CheckPathExists = true;

					//set the default path
					//save last known path
					if (npETable.pETable.g_OpenFilename != "")
					{
						// The dialog reopens on the last opened file and its folder.
						myOpen.InitialDirectory = Path.GetDirectoryName(npETable.pETable.g_OpenFilename);
						myOpen.FileName = npETable.pETable.g_OpenFilename;
					}
					else
					{
						myOpen.InitialDirectory = myCurPath;
						myOpen.FileName = "";
					}

					nuUtility.uUtility.MakeSureDirectoryExists(myOpen.InitialDirectory);

					myOpen.RestoreDirectory = false;
					myOpen.Filter = "emissivity table (*.oemi;*.jpg)|*.oemi;*.jpg";
					myOpen.FilterIndex = 1;

					myOpen.Multiselect = false;
					myOpen.ShowReadOnly = false;
					myOpen.ReadOnlyChecked = false;

					myOpen.ShowHelp = false;
					myOpen.Title = "Open Emissivity Table";

					myOpen.AutoUpgradeEnabled = true;
					myOpen.DereferenceLinks = true;
					myOpen.SupportMultiDottedExtensions = false;
					myOpen.ValidateNames = true;

					if (myOpen.ShowDialog() == DialogResult.OK)
					{

						//retrieve the extension of the selected file
						myExt = Path.GetExtension(myOpen.FileName);
						if (string.Equals(myExt, ".oemi", StringComparison.OrdinalIgnoreCase))
						{
							npETable.pETable.g_OpenFilename = myOpen.FileName; //save last known path
							openETable(myOpen.FileName);
						}
						else if (string.Equals(myExt, ".jpg", StringComparison.OrdinalIgnoreCase))
						{

							// Picking a thumbnail opens the .oemi with the same base name in the
							// same folder.
							myFilename = System.IO.Path.GetDirectoryName(myOpen.FileName) + "\\" + System.IO.Path.GetFileNameWithoutExtension(myOpen.FileName) + ".oemi";
							if (File.Exists(myFilename))
							{
								npETable.pETable.g_OpenFilename = myFilename; //save last known path
								openETable(myFilename);
							}
							else
							{
								nuUtility.uUtility.ShowInfoMessage("An emissivity table file (.oemi) is not associated with this thumbnail.", "Open Emissivity Table");
							}

						}
						else
						{
							nuUtility.uUtility.ShowInfoMessage("Cannot open file: " + myOpen.FileName + Constants.vbCrLf + Constants.vbLf + "Only files with extension .oemi can be opened.", "Open Emissivity Table");
						}



					}

				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}

			}
			/// <summary>
			/// Reads a single MIL buffer from an .oemi file and loads it as the opened-file table
			/// if its size, 16-bit depth and unsigned type match. The temporary buffer is freed in
			/// finally whether or not it was accepted.
			/// </summary>
			private bool openETable(string filename_)
			{
				//to open an emissivity table from file

				System.Windows.Forms.Cursor myOrgCursor = null;
				Matrox.MatroxImagingLibrary.MIL_ID myBuf = Matrox.MatroxImagingLibrary.MIL.M_NULL;

				try
				{


					//get the file path and name
					if (File.Exists(filename_) == false)
					{
						return false;
					}

					myOrgCursor = System.Windows.Forms.Cursor.Current;
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;


					//open filestream
					nuFile.uFile.OpenFileStreamForRead(filename_);

					//read the header
					nuFile.uFile.ReadFileHeader();

					//check for image groupheader
					if (nuFile.uFile.g_ImageGrpExistsRead == 0)
					{
						nuFile.uFile.CloseFileStreamForRead();
						nuUtility.uUtility.ShowExclamMessage("No emissivity table data is contained in the file.", Constants.vbCrLf + Constants.vbLf + filename_, "Open Emissivity Table", true);
						return false;
					}

					//Read the image group header and image header and the MIL buffer contained in the file
					nuFile.uFile.ReadImageGrpHeader();
					nuFile.uFile.ReadImageHeader(); //the image header is needed also to allow insertion of the MIL buffer
					myBuf = nuFile.uFile.ReadMilBuffer();

					//close file before performing any checks
					nuFile.uFile.CloseFileStreamForRead();

					// ReadMilBuffer can yield no buffer. In that case nothing is changed and false
					// is returned without a message.
					if (myBuf == Matrox.MatroxImagingLibrary.MIL.M_NULL)
					{
						return false;
					}

					//check to ensure the data is in the correct 16bit grayscale format
					if (nuUtility.uUtility.CheckOpenedImageSizeBitsType(myBuf, 16, nuImage.uImage.E_DataType.unsigned) == false)
					{
						// The stored table is left untouched when the check fails, so an earlier
						// opened table stays usable.
						npMessages.pMessages.AddMessageInvoke("The emissivity table in file: " + filename_ + "is not the correct width, height, bit depth, or data type and therefore cannot be opened.");
						nuUtility.uUtility.ShowInfoMessage("The emissivity table is not the correct width, height, bit depth, or data type and therefore cannot be opened.", "Open Emissivity Table");
						return false;
					}


					//copy the buffer into the myOpenFileU16 buffer
					Matrox.MatroxImagingLibrary.MIL.MbufCopy(myBuf, npETable.pETable.g_milOpenFileU16);


					ProcessOpenedETable(Path.GetFileName(filename_));

					return true;

				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
					return false;
				}
				finally
				{
					System.Windows.Forms.Cursor.Current = myOrgCursor;

					if (myBuf != Matrox.MatroxImagingLibrary.MIL.M_NULL)
					{
						Matrox.MatroxImagingLibrary.MIL.MbufFree(myBuf);
					}
				}

			}

			/// <summary>
			/// The Exists flag must be set before SetActiveTable, which switches to the file table
			/// only when the flag is set.
			/// </summary>
			public void ProcessOpenedETable(string filetitle_)
			{
				//stuff to do on an ETable after a file has been opened
				//public to allow scripting

				try
				{


					npETable.pETable.g_OpenFileExists = true;

					//display the image
					SetActiveTable(npETable.pETable.E_ActiveTable.file);

					//show the filename in the label
					npETable.pETable.g_OpenFiletitle = filetitle_;
					lblOpenFileTitle.Text = filetitle_;


				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}
			}

			private void mnuExport_Click(System.Object sender, System.EventArgs e)
			{
				//export window
				showExportDialog();
			}
			private void showExportDialog()
			{
				//to show the dialog form which prompts users for a export save file name and path.

				SaveFileDialog mySave = new SaveFileDialog();
				string myCurPath = "";
				string myExt;

				try
				{


					//determine the default loadsave path
					myCurPath = (nuUtility.uUtility.g_FileDir) + "Export\\";

					//get the save file dialog for saving the file as
					mySave.DefaultExt = "bmp";
					mySave.AddExtension = true;
					mySave.CheckFileExists = false;
					mySave.CheckPathExists = true;

					//set the default path
					if (npETable.pETable.g_ExportDir != "")
					{
						mySave.InitialDirectory = npETable.pETable.g_ExportDir;
					}
					else
					{
						mySave.InitialDirectory = myCurPath;
					}

					nuUtility.uUtility.MakeSureDirectoryExists(mySave.InitialDirectory);

					mySave.FileName = "";

					mySave.OverwritePrompt = true;
					mySave.RestoreDirectory = false;
					mySave.Filter = "image (*.bmp,*.jpg,*.png,*.tif)|*.bmp;*.jpg;*.png;*.tif";
					mySave.FilterIndex = 1;

					mySave.CreatePrompt = false;
					mySave.ShowHelp = false;
					mySave.Title = "Export Emissivity Table Window";

					mySave.AutoUpgradeEnabled = true;
					mySave.DereferenceLinks = true;
					mySave.SupportMultiDottedExtensions = false;
					mySave.ValidateNames = true;

					if (mySave.ShowDialog() == DialogResult.OK)
					{
						myExt = Path.GetExtension(mySave.FileName);

						if (string.Equals(myExt, ".bmp", StringComparison.OrdinalIgnoreCase) || string.Equals(myExt, ".jpg", StringComparison.OrdinalIgnoreCase) || string.Equals(myExt, ".png", StringComparison.OrdinalIgnoreCase) || string.Equals(myExt, ".tif", StringComparison.OrdinalIgnoreCase))
						{
							npETable.pETable.g_ExportDir = Path.GetDirectoryName(mySave.FileName);
							exportWindow(mySave.FileName);
						}
						else
						{
							nuUtility.uUtility.ShowInfoMessage("Cannot save file: " + mySave.FileName + Constants.vbCrLf + Constants.vbLf + "Only files with extension .bmp, .jpg, .png, and .tif can be saved.", "Export Emissivity Table Window");
						}


					}

				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}
			}
			private void exportWindow(string filename_)
			{
				//export the window to a bmp, jpg, png, or tif file

				System.Windows.Forms.Cursor myOrgCursor = null;

				try
				{

					myOrgCursor = System.Windows.Forms.Cursor.Current;
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

					//Export the window. 
					nuExport.uExport.ExportFormContents(filename_, nuExport.uExport.E_Form.vETable, this, false, null);

				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}
				finally
				{
					System.Windows.Forms.Cursor.Current = myOrgCursor;
				}

			}
			private void mnuPrint_Click(System.Object sender, System.EventArgs e)
			{
				//to print the window
				showPrintDialog(false);
			}
			private void mnuPrintPreview_Click(System.Object sender, System.EventArgs e)
			{
				//to print the window with preview
				showPrintDialog(true);
			}
			/// <summary>
			/// A new PrintDocument is made for each print and disposed in finally. This is safe
			/// because both Print and the modal preview return only after printing or closing.
			/// </summary>
			private void showPrintDialog(bool showPrintPreview_)
			{
				//to show the print Dialog form

				System.Windows.Forms.PrintDialog myPrint = new System.Windows.Forms.PrintDialog();
				System.Windows.Forms.PrintPreviewDialog myPrintPreview = new System.Windows.Forms.PrintPreviewDialog();
				p_PrintDoc = new System.Drawing.Printing.PrintDocument();
				p_PrintDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(p_PrintDoc_PrintPage);

				try
				{


					//create the printdialog form
					p_PrintDoc.DocumentName = "Print Emissivity Table Window";
					p_PrintDoc.OriginAtMargins = true;

					myPrint.Document = p_PrintDoc;

					myPrint.AllowPrintToFile = true;
					myPrint.AllowSelection = false;
					myPrint.AllowSomePages = false;
					myPrint.PrintToFile = false;
					myPrint.ShowHelp = false;
					myPrint.ShowNetwork = false;

					myPrint.PrinterSettings.Collate = false;
					myPrint.PrinterSettings.Copies = 1;
					myPrint.PrinterSettings.Duplex = System.Drawing.Printing.Duplex.Default;
					myPrint.PrinterSettings.PrintRange = System.Drawing.Printing.PrintRange.AllPages;
					myPrint.PrinterSettings.PrintToFile = false;


					if (myPrint.ShowDialog() == DialogResult.OK)
					{
						if (showPrintPreview_ == true)
						{
							myPrintPreview.Document = p_PrintDoc;
							myPrintPreview.ShowDialog();
						}
						else
						{
							p_PrintDoc.Print();
						}

					}

				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}
				finally
				{
					if (p_PrintDoc != null)
					{
						p_PrintDoc.Dispose();
					}
				}
			}
			/// <summary>
			/// The whole window is rendered to a single page.
			/// </summary>
			private void p_PrintDoc_PrintPage(System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
			{
				//to print the window contents

				try
				{

					nuExport.uExport.ExportFormContents("", nuExport.uExport.E_Form.vETable, this, true, e);

					//indicate that there are no more pages to print
					e.HasMorePages = false;


				}
				catch (Exception ex)
				{
					npException.pException.ProcessException(ex, true);
				}

			}

			//---------------------------------
			//control property return functions

			public int IpanDisplay_Left
			{
				get
				{
					return panDisplay.Left;
				}
			}
			public int IpanDisplay_Top
			{
				get
				{
					return panDisplay.Top;
				}
			}
			public int IpanDisplay_Height
			{
				get
				{
					return panDisplay.Height;
				}
			}
			public int IpanDisplay_Width
			{
				get
				{
					return panDisplay.Width;
				}
			}
			/// <summary>
			/// The flag stops nudControlTemp_ValueChanged from writing a value back to the ini
			/// while the code is setting it.
			/// </summary>
			public decimal InudControlTemp_Value
			{
				set
				{
					p_nudValueChangedByCode = true;
					nudControlTemp.Value = value;
					p_nudValueChangedByCode = false;
				}
			}
			public decimal InudControlTemp_Maximum
			{
				set
				{
					try
					{
						// NumericUpDown throws when a limit or value conflicts with its range. The
						// catch clears the flag so later user edits are saved again.
						p_nudValueChangedByCode = true;
						nudControlTemp.Maximum = value;
						p_nudValueChangedByCode = false;
					}
					catch (Exception)
					{
						p_nudValueChangedByCode = false;
					}

				}
			}
			public decimal InudControlTemp_Minimum
			{
				set
				{
					try
					{
						p_nudValueChangedByCode = true;
						nudControlTemp.Minimum = value;
						p_nudValueChangedByCode = false;
					}
					catch (Exception)
					{
						p_nudValueChangedByCode = false;
					}

				}
			}
			public decimal InudThreshold_Value
			{
				set
				{
					try
					{
						p_nudValueChangedByCode = true;
						nudThreshold.Value = value;
						p_nudValueChangedByCode = false;
					}
					catch (Exception)
					{
						p_nudValueChangedByCode = false;
					}

				}
			}
			public string IlblDegreeControlTemp_Text
			{
				set
				{
					lblDegreeControlTemp.Text = value;
				}
			}
			public bool IchkAmbientCorrectActive_Checked
			{
				set
				{
					chkAmbientCorrectActive.Checked = value;
				}
			}


			//------------------Menu bar Commands---------------------

			private npETable.pETable.E_ActiveTable IActiveTable
			{
				//this property is created to check the radio button of the given emissivity table
				set
				{
					// Sets only a radio's check, for restoring the display after a refused click.
					// It does not change the active table.
					switch (value)
					{
						case npETable.pETable.E_ActiveTable.none:
							radNone.Checked = true;
							break;
						case npETable.pETable.E_ActiveTable.single1:
							radSingle1.Checked = true;
							break;
						case npETable.pETable.E_ActiveTable.single2:
							radSingle2.Checked = true;
							break;
						case npETable.pETable.E_ActiveTable.double_:
							radDouble.Checked = true;
							break;
						case npETable.pETable.E_ActiveTable.file:
							radFile.Checked = true;
							break;
					}
				}
			}

			private void mnuExit_Click(System.Object sender, System.EventArgs e)
			{
				//exit
				this.Close();
			}
			private void mnuHelpWindow_Click(System.Object sender, System.EventArgs e)
			{
				//to show this window's help file section
				System.Windows.Forms.Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "etables_ui.html");
			}
			private void mnuHelpCreateETables_Click(System.Object sender, System.EventArgs e)
			{
				//to show this window's help file section
				System.Windows.Forms.Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "etables_create.html");
			}
			private void mnuHelpUseETables_Click(System.Object sender, System.EventArgs e)
			{
				//to show this window's help file section
				System.Windows.Forms.Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "etables_use.html");
			}

			//---------------display context menu (RMB mouse button)

			private void cmsOpenTable_Click(System.Object sender, System.EventArgs e)
			{
				mnuOpen_Click(null, null);
			}
			private void cmsSaveTable_Click(System.Object sender, System.EventArgs e)
			{
				mnuSave_Click(null, null);
			}
			private void cmsNone_Click(System.Object sender, System.EventArgs e)
			{
				// The check set here is shown at once. If the table does not exist, the radio
				// handler moves the check back to the active table.
				radNone.Checked = true;
				radNone_Click(null, null);
			}
			private void cmsSingle1_Click(System.Object sender, System.EventArgs e)
			{
				radSingle1.Checked = true;
				radSingle1_Click(null, null);
			}
			private void cmsSingle2_Click(System.Object sender, System.EventArgs e)
			{
				radSingle2.Checked = true;
				radSingle2_Click(null, null);
			}
			private void cmsDouble_Click(System.Object sender, System.EventArgs e)
			{
				radDouble.Checked = true;
				radDouble_Click(null, null);
			}
			private void cmsFile_Click(System.Object sender, System.EventArgs e)
			{
				radFile.Checked = true;
				radFile_Click(null, null);
			}


			//------------help functions

			private void mnuFileHelp_Click(System.Object sender, System.EventArgs e)
			{
				//to show section in help file associated with open, save, print, and export
				System.Windows.Forms.Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "etables_window.html#file");
			}

			private void btnActiveTableHelp_Click(System.Object sender, System.EventArgs e)
			{
				//to show the active table help
				System.Windows.Forms.Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "etables_ui.html#activetable");
			}
			private void btnCreateTableHelp_Click(System.Object sender, System.EventArgs e)
			{
				//to show the create table help
				System.Windows.Forms.Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "etables_ui.html#createtable");
			}

			private void btnCursorInfoHelp_Click(System.Object sender, System.EventArgs e)
			{
				//to show the cursor info help
				System.Windows.Forms.Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "etables_ui.html#cursorinfo");
			}
			private void btnRegionToolsHelp_Click(System.Object sender, System.EventArgs e)
			{
				//to show the region help
				System.Windows.Forms.Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "etables_ui.html#regiontools");
			}

		}
	}
}
