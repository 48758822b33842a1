namespace Ixromex.nvLensCoef
{
   partial class vLensCoef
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

      #region Windows Form Designer generated code

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
         System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vLensCoef));
         this.mstLensCoef = new CustomMenuStrip.cusMenuStrip();
         this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
         this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
         this.dgvCalPts = new System.Windows.Forms.DataGridView();
         this.colRowNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.colReading = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.colTarget = new System.Windows.Forms.DataGridViewTextBoxColumn();
         this.tstTools = new CustomToolStrip.cusToolStrip();
         this.btnNewRow = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
         this.btnShiftRowUp = new System.Windows.Forms.ToolStripButton();
         this.btnShiftRowDown = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
         this.btnDeleteRow = new System.Windows.Forms.ToolStripButton();
         this.btnDeleteAllRows = new System.Windows.Forms.ToolStripButton();
         this.nudOrder = new System.Windows.Forms.NumericUpDown();
         this.lblDataLabel = new System.Windows.Forms.Label();
         this.btnSetToMemory = new System.Windows.Forms.Button();
         this.btnReload = new System.Windows.Forms.Button();
         this.grpCreateEndPoint = new System.Windows.Forms.GroupBox();
         this.btnCreateEndPoint = new System.Windows.Forms.Button();
         this.nudEndPointTarget = new System.Windows.Forms.NumericUpDown();
         this.label1 = new System.Windows.Forms.Label();
         this.grpPolyFit = new System.Windows.Forms.GroupBox();
         this.label2 = new System.Windows.Forms.Label();
         this.picTableChanged = new System.Windows.Forms.PictureBox();
         this.imlIcons = new System.Windows.Forms.ImageList(this.components);
         this.btnSaveToFile = new System.Windows.Forms.Button();
         this.picMemoryChanged = new System.Windows.Forms.PictureBox();
         this.mstLensCoef.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.dgvCalPts)).BeginInit();
         this.tstTools.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.nudOrder)).BeginInit();
         this.grpCreateEndPoint.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.nudEndPointTarget)).BeginInit();
         this.grpPolyFit.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.picTableChanged)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.picMemoryChanged)).BeginInit();
         this.SuspendLayout();
         // 
         // mstLensCoef
         // 
         this.mstLensCoef.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuHelp});
         this.mstLensCoef.Location = new System.Drawing.Point(0, 0);
         this.mstLensCoef.Name = "mstLensCoef";
         this.mstLensCoef.Size = new System.Drawing.Size(270, 24);
         this.mstLensCoef.TabIndex = 7;
         this.mstLensCoef.Text = "MenuStrip1";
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
         // dgvCalPts
         // 
         this.dgvCalPts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         this.dgvCalPts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRowNumber,
            this.colReading,
            this.colTarget});
         this.dgvCalPts.Location = new System.Drawing.Point(12, 70);
         this.dgvCalPts.Name = "dgvCalPts";
         this.dgvCalPts.RowHeadersVisible = false;
         this.dgvCalPts.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
         this.dgvCalPts.Size = new System.Drawing.Size(247, 200);
         this.dgvCalPts.TabIndex = 0;
         this.dgvCalPts.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvCalPts_CellValidating);
         this.dgvCalPts.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCalPts_CellValueChanged);
         this.dgvCalPts.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvCalPts_RowsAdded);
         this.dgvCalPts.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvCalPts_RowsRemoved);
         // 
         // colRowNumber
         // 
         dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
         this.colRowNumber.DefaultCellStyle = dataGridViewCellStyle1;
         this.colRowNumber.HeaderText = "#";
         this.colRowNumber.Name = "colRowNumber";
         this.colRowNumber.ReadOnly = true;
         this.colRowNumber.Width = 30;
         // 
         // colReading
         // 
         dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
         this.colReading.DefaultCellStyle = dataGridViewCellStyle2;
         this.colReading.HeaderText = "Reading";
         this.colReading.Name = "colReading";
         this.colReading.ReadOnly = true;
         // 
         // colTarget
         // 
         dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
         this.colTarget.DefaultCellStyle = dataGridViewCellStyle3;
         this.colTarget.HeaderText = "Target";
         this.colTarget.Name = "colTarget";
         this.colTarget.ReadOnly = true;
         // 
         // tstTools
         // 
         this.tstTools.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
         this.tstTools.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewRow,
            this.toolStripSeparator2,
            this.btnShiftRowUp,
            this.btnShiftRowDown,
            this.toolStripSeparator1,
            this.btnDeleteRow,
            this.btnDeleteAllRows});
         this.tstTools.Location = new System.Drawing.Point(0, 24);
         this.tstTools.Name = "tstTools";
         this.tstTools.Size = new System.Drawing.Size(270, 25);
         this.tstTools.TabIndex = 43;
         this.tstTools.Text = "ToolStrip2";
         // 
         // btnNewRow
         // 
         this.btnNewRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.btnNewRow.Image = ((System.Drawing.Image)(resources.GetObject("btnNewRow.Image")));
         this.btnNewRow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         this.btnNewRow.ImageTransparentColor = System.Drawing.Color.White;
         this.btnNewRow.Margin = new System.Windows.Forms.Padding(10, 1, 0, 2);
         this.btnNewRow.Name = "btnNewRow";
         this.btnNewRow.Size = new System.Drawing.Size(23, 22);
         this.btnNewRow.ToolTipText = "add new cal point";
         this.btnNewRow.Click += new System.EventHandler(this.btnNewRow_Click);
         // 
         // toolStripSeparator2
         // 
         this.toolStripSeparator2.Name = "toolStripSeparator2";
         this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
         // 
         // btnShiftRowUp
         // 
         this.btnShiftRowUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.btnShiftRowUp.Image = ((System.Drawing.Image)(resources.GetObject("btnShiftRowUp.Image")));
         this.btnShiftRowUp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         this.btnShiftRowUp.ImageTransparentColor = System.Drawing.Color.White;
         this.btnShiftRowUp.Name = "btnShiftRowUp";
         this.btnShiftRowUp.Size = new System.Drawing.Size(23, 22);
         this.btnShiftRowUp.ToolTipText = "shift cal point up";
         this.btnShiftRowUp.Click += new System.EventHandler(this.btnShiftRowUp_Click);
         // 
         // btnShiftRowDown
         // 
         this.btnShiftRowDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.btnShiftRowDown.Image = ((System.Drawing.Image)(resources.GetObject("btnShiftRowDown.Image")));
         this.btnShiftRowDown.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         this.btnShiftRowDown.ImageTransparentColor = System.Drawing.Color.White;
         this.btnShiftRowDown.Name = "btnShiftRowDown";
         this.btnShiftRowDown.Size = new System.Drawing.Size(23, 22);
         this.btnShiftRowDown.ToolTipText = "shift cal point down";
         this.btnShiftRowDown.Click += new System.EventHandler(this.btnShiftRowDown_Click);
         // 
         // toolStripSeparator1
         // 
         this.toolStripSeparator1.Name = "toolStripSeparator1";
         this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
         // 
         // btnDeleteRow
         // 
         this.btnDeleteRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.btnDeleteRow.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteRow.Image")));
         this.btnDeleteRow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         this.btnDeleteRow.ImageTransparentColor = System.Drawing.Color.White;
         this.btnDeleteRow.Name = "btnDeleteRow";
         this.btnDeleteRow.Size = new System.Drawing.Size(23, 22);
         this.btnDeleteRow.ToolTipText = "delete cal point";
         this.btnDeleteRow.Click += new System.EventHandler(this.btnDeleteRow_Click);
         // 
         // btnDeleteAllRows
         // 
         this.btnDeleteAllRows.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.btnDeleteAllRows.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteAllRows.Image")));
         this.btnDeleteAllRows.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
         this.btnDeleteAllRows.ImageTransparentColor = System.Drawing.Color.White;
         this.btnDeleteAllRows.Name = "btnDeleteAllRows";
         this.btnDeleteAllRows.Size = new System.Drawing.Size(23, 22);
         this.btnDeleteAllRows.ToolTipText = "delete all cal points";
         this.btnDeleteAllRows.Click += new System.EventHandler(this.btnDeleteAllRows_Click);
         // 
         // nudOrder
         // 
         this.nudOrder.Location = new System.Drawing.Point(11, 35);
         this.nudOrder.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
         this.nudOrder.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
         this.nudOrder.Name = "nudOrder";
         this.nudOrder.Size = new System.Drawing.Size(60, 20);
         this.nudOrder.TabIndex = 0;
         this.nudOrder.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.nudOrder.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
         this.nudOrder.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
         this.nudOrder.ValueChanged += new System.EventHandler(this.nudOrder_ValueChanged);
         // 
         // lblDataLabel
         // 
         this.lblDataLabel.AutoSize = true;
         this.lblDataLabel.Location = new System.Drawing.Point(12, 54);
         this.lblDataLabel.Name = "lblDataLabel";
         this.lblDataLabel.Size = new System.Drawing.Size(151, 13);
         this.lblDataLabel.TabIndex = 55;
         this.lblDataLabel.Text = "Temperature Calibration Points";
         // 
         // btnSetToMemory
         // 
         this.btnSetToMemory.Location = new System.Drawing.Point(169, 350);
         this.btnSetToMemory.Name = "btnSetToMemory";
         this.btnSetToMemory.Size = new System.Drawing.Size(90, 23);
         this.btnSetToMemory.TabIndex = 4;
         this.btnSetToMemory.Text = "Set to Memory";
         this.btnSetToMemory.UseVisualStyleBackColor = true;
         this.btnSetToMemory.Click += new System.EventHandler(this.btnSetToMemory_Click);
         // 
         // btnReload
         // 
         this.btnReload.Location = new System.Drawing.Point(12, 350);
         this.btnReload.Name = "btnReload";
         this.btnReload.Size = new System.Drawing.Size(115, 23);
         this.btnReload.TabIndex = 3;
         this.btnReload.Text = "Reload from Memory";
         this.btnReload.UseVisualStyleBackColor = true;
         this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
         // 
         // grpCreateEndPoint
         // 
         this.grpCreateEndPoint.Controls.Add(this.btnCreateEndPoint);
         this.grpCreateEndPoint.Controls.Add(this.nudEndPointTarget);
         this.grpCreateEndPoint.Controls.Add(this.label1);
         this.grpCreateEndPoint.Location = new System.Drawing.Point(12, 276);
         this.grpCreateEndPoint.Name = "grpCreateEndPoint";
         this.grpCreateEndPoint.Size = new System.Drawing.Size(151, 68);
         this.grpCreateEndPoint.TabIndex = 1;
         this.grpCreateEndPoint.TabStop = false;
         this.grpCreateEndPoint.Text = "Create End Point";
         // 
         // btnCreateEndPoint
         // 
         this.btnCreateEndPoint.Location = new System.Drawing.Point(85, 35);
         this.btnCreateEndPoint.Name = "btnCreateEndPoint";
         this.btnCreateEndPoint.Size = new System.Drawing.Size(60, 23);
         this.btnCreateEndPoint.TabIndex = 1;
         this.btnCreateEndPoint.Text = "Create";
         this.btnCreateEndPoint.UseVisualStyleBackColor = true;
         this.btnCreateEndPoint.Click += new System.EventHandler(this.btnCreateEndPoint_Click);
         // 
         // nudEndPointTarget
         // 
         this.nudEndPointTarget.DecimalPlaces = 2;
         this.nudEndPointTarget.Location = new System.Drawing.Point(14, 37);
         this.nudEndPointTarget.Maximum = new decimal(new int[] {
            550,
            0,
            0,
            0});
         this.nudEndPointTarget.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
         this.nudEndPointTarget.Name = "nudEndPointTarget";
         this.nudEndPointTarget.Size = new System.Drawing.Size(60, 20);
         this.nudEndPointTarget.TabIndex = 0;
         this.nudEndPointTarget.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         this.nudEndPointTarget.UpDownAlign = System.Windows.Forms.LeftRightAlignment.Left;
         this.nudEndPointTarget.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
         this.nudEndPointTarget.ValueChanged += new System.EventHandler(this.nudEndPointTarget_ValueChanged);
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.Location = new System.Drawing.Point(11, 21);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(68, 13);
         this.label1.TabIndex = 51;
         this.label1.Text = "Target Temp";
         // 
         // grpPolyFit
         // 
         this.grpPolyFit.Controls.Add(this.label2);
         this.grpPolyFit.Controls.Add(this.nudOrder);
         this.grpPolyFit.Location = new System.Drawing.Point(169, 276);
         this.grpPolyFit.Name = "grpPolyFit";
         this.grpPolyFit.Size = new System.Drawing.Size(90, 68);
         this.grpPolyFit.TabIndex = 2;
         this.grpPolyFit.TabStop = false;
         this.grpPolyFit.Text = "Polynomial Fit";
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.Location = new System.Drawing.Point(11, 19);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(33, 13);
         this.label2.TabIndex = 52;
         this.label2.Text = "Order";
         // 
         // picTableChanged
         // 
         this.picTableChanged.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
         this.picTableChanged.Location = new System.Drawing.Point(152, 353);
         this.picTableChanged.Name = "picTableChanged";
         this.picTableChanged.Size = new System.Drawing.Size(16, 16);
         this.picTableChanged.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
         this.picTableChanged.TabIndex = 116;
         this.picTableChanged.TabStop = false;
         // 
         // imlIcons
         // 
         this.imlIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlIcons.ImageStream")));
         this.imlIcons.TransparentColor = System.Drawing.Color.Transparent;
         this.imlIcons.Images.SetKeyName(0, "red-flag-small.ico");
         // 
         // btnSaveToFile
         // 
         this.btnSaveToFile.Location = new System.Drawing.Point(169, 379);
         this.btnSaveToFile.Name = "btnSaveToFile";
         this.btnSaveToFile.Size = new System.Drawing.Size(90, 23);
         this.btnSaveToFile.TabIndex = 5;
         this.btnSaveToFile.Text = "Save to File";
         this.btnSaveToFile.UseVisualStyleBackColor = true;
         this.btnSaveToFile.Click += new System.EventHandler(this.btnSaveToFile_Click);
         // 
         // picMemoryChanged
         // 
         this.picMemoryChanged.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
         this.picMemoryChanged.Location = new System.Drawing.Point(152, 382);
         this.picMemoryChanged.Name = "picMemoryChanged";
         this.picMemoryChanged.Size = new System.Drawing.Size(16, 16);
         this.picMemoryChanged.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
         this.picMemoryChanged.TabIndex = 124;
         this.picMemoryChanged.TabStop = false;
         // 
         // vLensCoef
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(270, 411);
         this.Controls.Add(this.picMemoryChanged);
         this.Controls.Add(this.btnSaveToFile);
         this.Controls.Add(this.picTableChanged);
         this.Controls.Add(this.grpPolyFit);
         this.Controls.Add(this.grpCreateEndPoint);
         this.Controls.Add(this.btnReload);
         this.Controls.Add(this.btnSetToMemory);
         this.Controls.Add(this.lblDataLabel);
         this.Controls.Add(this.dgvCalPts);
         this.Controls.Add(this.tstTools);
         this.Controls.Add(this.mstLensCoef);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
         this.KeyPreview = true;
         this.MainMenuStrip = this.mstLensCoef;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "vLensCoef";
         this.ShowInTaskbar = false;
         this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
         this.Text = "Lens Calibration Points";
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vLensCoef_FormClosing);
         this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vLensCoef_FormClosed);
         this.Load += new System.EventHandler(this.vLensCoef_Load);
         this.Shown += new System.EventHandler(this.vLensCoef_Shown);
         this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vLensCoef_KeyDown);
         this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vLensCoef_KeyPress);
         this.Resize += new System.EventHandler(this.vLensCoef_Resize);
         this.mstLensCoef.ResumeLayout(false);
         this.mstLensCoef.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.dgvCalPts)).EndInit();
         this.tstTools.ResumeLayout(false);
         this.tstTools.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.nudOrder)).EndInit();
         this.grpCreateEndPoint.ResumeLayout(false);
         this.grpCreateEndPoint.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.nudEndPointTarget)).EndInit();
         this.grpPolyFit.ResumeLayout(false);
         this.grpPolyFit.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.picTableChanged)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.picMemoryChanged)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      private CustomMenuStrip.cusMenuStrip mstLensCoef;
      private System.Windows.Forms.ToolStripMenuItem mnuFile;
      private System.Windows.Forms.ToolStripMenuItem mnuExit;
      private System.Windows.Forms.ToolStripMenuItem mnuHelp;
      private System.Windows.Forms.DataGridView dgvCalPts;
      private CustomToolStrip.cusToolStrip tstTools;
      private System.Windows.Forms.ToolStripButton btnShiftRowUp;
      private System.Windows.Forms.ToolStripButton btnShiftRowDown;
      private System.Windows.Forms.NumericUpDown nudOrder;
      private System.Windows.Forms.Label lblDataLabel;
      private System.Windows.Forms.Button btnSetToMemory;
      private System.Windows.Forms.Button btnReload;
      private System.Windows.Forms.DataGridViewTextBoxColumn colRowNumber;
      private System.Windows.Forms.DataGridViewTextBoxColumn colReading;
      private System.Windows.Forms.DataGridViewTextBoxColumn colTarget;
      private System.Windows.Forms.GroupBox grpCreateEndPoint;
      private System.Windows.Forms.Button btnCreateEndPoint;
      private System.Windows.Forms.NumericUpDown nudEndPointTarget;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.ToolStripButton btnNewRow;
      private System.Windows.Forms.ToolStripButton btnDeleteRow;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
      private System.Windows.Forms.ToolStripButton btnDeleteAllRows;
      private System.Windows.Forms.GroupBox grpPolyFit;
      private System.Windows.Forms.Label label2;
      private System.Windows.Forms.PictureBox picTableChanged;
      private System.Windows.Forms.ImageList imlIcons;
      private System.Windows.Forms.Button btnSaveToFile;
      private System.Windows.Forms.PictureBox picMemoryChanged;
   }
}
