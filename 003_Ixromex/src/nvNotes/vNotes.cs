/*
 * Shows a resizable tool window holding one multiline text box that mirrors the shared notes
 * string in npNotes.pNotes. On load the window restores or computes its size and position, marks
 * itself loaded, checks the notes button on uMain.VUi and copies the stored notes into the box.
 * From then on every edit is written straight back to the shared string. Closing stores the window
 * geometry, and the closed event clears the loaded flag and unchecks the button. Resize keeps a
 * 350 by 180 minimum and stacks the labels, box and button from top to bottom.
 */
namespace Ixromex.nvNotes {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using CustomMenuStrip;
	using CustomPanel;
	using CustomToolStrip;
	
	/// <summary>
	/// Summary description for vNotes.
	/// </summary>
	internal class vNotes : System.Windows.Forms.Form {
		
		//Required designer variable.
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TextBox txtNotes;
		private System.Windows.Forms.Label lblTip1;
		private System.Windows.Forms.Label lblTip2;
		private System.Windows.Forms.Button btnClear;
		private cusMenuStrip mstNotes;
		private System.Windows.Forms.ToolStripMenuItem mnuFile;
		private System.Windows.Forms.ToolStripMenuItem mnuExit;
		private System.Windows.Forms.ToolStripMenuItem mnuHelp;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				// Only the designer container is released here, and only on an explicit dispose;
				// the finally block makes sure the base form is disposed even if that call throws.
				if (disposing && components != null) {
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.lblTip1 = new System.Windows.Forms.Label();
			this.lblTip2 = new System.Windows.Forms.Label();
			this.btnClear = new System.Windows.Forms.Button();
			this.mstNotes = new CustomMenuStrip.cusMenuStrip();
			this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.mstNotes.SuspendLayout();
			this.SuspendLayout();
			//
			//txtNotes
			//
			this.txtNotes.Location = new System.Drawing.Point(12, 66);
			this.txtNotes.Multiline = true;
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtNotes.Size = new System.Drawing.Size(370, 32);
			this.txtNotes.TabIndex = 1;
			this.txtNotes.TextChanged += new System.EventHandler(this.txtNotes_TextChanged);
			//
			//lblTip1
			//
			this.lblTip1.AutoSize = true;
			this.lblTip1.Location = new System.Drawing.Point(12, 29);
			this.lblTip1.Name = "lblTip1";
			this.lblTip1.Size = new System.Drawing.Size(301, 13);
			this.lblTip1.TabIndex = 0;
			this.lblTip1.Text = "Enter notes to be associated with a saved image or sequence.";
			//
			//lblTip2
			//
			this.lblTip2.Location = new System.Drawing.Point(12, 47);
			this.lblTip2.Name = "lblTip2";
			this.lblTip2.Size = new System.Drawing.Size(370, 16);
			this.lblTip2.TabIndex = 1;
			this.lblTip2.Text = "Tip:  Notes are saved to file only when this window is open.";
			//
			//btnClear
			//
			this.btnClear.Location = new System.Drawing.Point(12, 104);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(75, 23);
			this.btnClear.TabIndex = 2;
			this.btnClear.Text = "Clear Notes";
			this.btnClear.UseVisualStyleBackColor = true;
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			//
			//mstNotes
			//
			this.mstNotes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuFile,
			this.mnuHelp});
			this.mstNotes.Location = new System.Drawing.Point(0, 0);
			this.mstNotes.Name = "mstNotes";
			this.mstNotes.Size = new System.Drawing.Size(395, 24);
			this.mstNotes.TabIndex = 0;
			this.mstNotes.Text = "MenuStrip1";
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
			this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
			//
			//mnuHelp
			//
			this.mnuHelp.Name = "mnuHelp";
			this.mnuHelp.Size = new System.Drawing.Size(44, 20);
			this.mnuHelp.Text = "&Help";
			this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
			//
			//vNotes
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(395, 136);
			this.Controls.Add(this.mstNotes);
			this.Controls.Add(this.btnClear);
			this.Controls.Add(this.lblTip2);
			this.Controls.Add(this.lblTip1);
			this.Controls.Add(this.txtNotes);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.KeyPreview = true;
			this.MainMenuStrip = this.mstNotes;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "vNotes";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Notes";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vNotes_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vNotes_FormClosed);
			this.Load += new System.EventHandler(this.vNotes_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vNotes_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vNotes_KeyPress);
			this.Resize += new System.EventHandler(this.vNotes_Resize);
			this.mstNotes.ResumeLayout(false);
			this.mstNotes.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
			
		}
		
		public vNotes() {
			InitializeComponent();
			this.Text = "Notes";
			ShowInTaskbar = false;
		}
		
		private void vNotes_Load(object sender, System.EventArgs e) {
			try {
				KeyPreview = true;
				setFormSizeAndLocation();
				// The loaded flag and the checked button are set together here and both reset
				// together in vNotes_FormClosed.
				npNotes.pNotes.g_FLoaded = true;
				uMain.VUi.IbtnNotes_Checked = true;
				initControls();
			}
			catch (Exception _ex) {
				npException.pException.ProcessException(_ex, true);
			}
		}
		
		private void setFormSizeAndLocation() {
			Point _point = new Point();
			Point _pointInScreen = new Point();
			try {
				// A stored size is used only when remembering is on and both stored values meet
				// the same 350 by 180 minimum that vNotes_Resize enforces; otherwise that minimum
				// becomes the size.
				if (npUserPref.pUserPref.g_RemWindowLocAndSize && (npNotes.pNotes.g_WindowHeight >= 180) && (npNotes.pNotes.g_WindowWidth >= 350)) {
					this.Height = Convert.ToInt32(npNotes.pNotes.g_WindowHeight);
					this.Width = Convert.ToInt32(npNotes.pNotes.g_WindowWidth);
				}
				else
				{
					this.Height = 180;
					this.Width = 350;
				}
				// Size is set first because this check reads the current Height and Width: the
				// stored corner is accepted only if the whole window fits within the dimensions of
				// uMain.VUi, e.g. with a main height of 800 and a window height of 180, a stored
				// top from 0 to 620 passes.
				if (npUserPref.pUserPref.g_RemWindowLocAndSize && (npNotes.pNotes.g_WindowTop >= 0) && (npNotes.pNotes.g_WindowLeft >= 0) && (npNotes.pNotes.g_WindowTop <= (uMain.VUi.Height - this.Height)) && (npNotes.pNotes.g_WindowLeft <= (uMain.VUi.Width - this.Width))) {
					this.Top = Convert.ToInt32(npNotes.pNotes.g_WindowTop);
					this.Left = Convert.ToInt32(npNotes.pNotes.g_WindowLeft);
				}
				else
				{
					// The fallback puts the window's top-left corner at the right edge and top of
					// the slider panel, converted from uMain.VUi client coordinates to screen
					// coordinates.
					_point = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top + 0);
					_pointInScreen = uMain.VUi.PointToScreen(_point);
					this.Location = _pointInScreen;
				}
			}
			catch (Exception _ex) {
				npException.pException.ProcessException(_ex, true);
			}
		}
		
		private void vNotes_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
			// Geometry is saved on every close, whether or not remembering is enabled;
			// setFormSizeAndLocation decides on the next load whether to use it.
			npNotes.pNotes.g_WindowTop = this.Top;
			npNotes.pNotes.g_WindowLeft = this.Left;
			npNotes.pNotes.g_WindowHeight = this.Height;
			npNotes.pNotes.g_WindowWidth = this.Width;
		}

		private void vNotes_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
			npNotes.pNotes.g_FLoaded = false;
			uMain.VUi.IbtnNotes_Checked = false;
		}
		
		private void vNotes_Resize(object sender, System.EventArgs e) {
			try {
				// Clamping to the minimums first means both layout blocks below always run.
				if (this.Height < 180) {
					this.Height = 180;
				}
				if (this.Width < 350) {
					this.Width = 350;
				}
				if (this.Height >= 180) {
					lblTip1.Top = mstNotes.Top + mstNotes.Height + 10;
					lblTip2.Top = lblTip1.Top + lblTip1.Height;
					txtNotes.Top = lblTip2.Top + lblTip2.Height + 5;
					// The box takes the client height left over after the menu, both labels, the
					// button and 35 pixels of spacing, e.g. a 150-pixel client area with heights
					// 24, 13, 16 and 23 leaves 39.
					txtNotes.Height = this.ClientRectangle.Height - mstNotes.Height - lblTip1.Height - lblTip2.Height - btnClear.Height - 35;
					btnClear.Top = txtNotes.Top + txtNotes.Height + 10;
				}
				if (this.Width >= 350) {
					lblTip1.Left = 10;
					lblTip2.Left = lblTip1.Left;
					txtNotes.Left = lblTip1.Left;
					txtNotes.Width = this.ClientRectangle.Width - 20;
					btnClear.Left = lblTip1.Left;
				}
			}
			catch (Exception _ex) {
				npException.pException.ProcessException(_ex, true);
			}
		}
		
		private void vNotes_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			nuUtility.uUtility.KeyIsDown(e);
		}
		
		private void vNotes_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			nuUtility.uUtility.KeyIsPress(e);
		}
		
		private void initControls() {
			txtNotes.Text = npNotes.pNotes.g_Notes;
		}

		private void txtNotes_TextChanged(object sender, System.EventArgs e) {
			// This fires on every change, including the load-time copy in initControls and
			// assignments through ItxtNotes_Text, so the shared string always follows the box.
			npNotes.pNotes.g_Notes = txtNotes.Text;
		}

		private void btnClear_Click(object sender, System.EventArgs e) {
			// An empty box is left alone without asking; otherwise a dialog result of 0 is taken
			// as consent, and both the box and the shared string are cleared.
			if (txtNotes.Text != "") {
				if (((int)npMsgBox.pMsgBox.ShowformInvoke("Are you sure you want to clear the notes currently displayed?", "Clear Notes", npMsgBox.pMsgBox.E_Buttons.okCancel, npMsgBox.pMsgBox.E_AlertType.question, npMsgBox.pMsgBox.E_Default.button2, false, npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg)) == 0) {
					txtNotes.Text = "";
					npNotes.pNotes.g_Notes = "";
				}
			}
		}
		
		public int ItxtNotes_Height {
			get {
				return txtNotes.Height;
			}
		} 
		
		public string ItxtNotes_Text {
			set {
				txtNotes.Text = value;
			}
		} 
		
		private void mnuExit_Click(object sender, System.EventArgs e) {
			Close();
		}
		
		private void mnuHelp_Click(object sender, System.EventArgs e) {
			Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "tools_notes.html");
		}
		
		
	}
}
