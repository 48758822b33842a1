using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Ixromex.npTmcNotes;
using Ixromex.npTmcUi;
using Ixromex.npException;
using Ixromex.npUserPref;
using Ixromex.npMsgBox;
using Ixromex.nuUtility;

namespace Ixromex.nvTmcNotes
{
	internal class vTmcNotes : Form
	{
		//Form overrides dispose to clean up the component list.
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

		private Label lblTip;
		private TextBox txtMcNotes;
		private Button btnClear;
		private CustomMenuStrip.cusMenuStrip mstMcNotes;
		private ToolStripMenuItem mnuFile;
		private ToolStripMenuItem mnuExit;
		private ToolStripMenuItem mnuHelp;


		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]private void InitializeComponent()
		{
            this.lblTip = new System.Windows.Forms.Label();
            this.txtMcNotes = new System.Windows.Forms.TextBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.mstMcNotes = new CustomMenuStrip.cusMenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mstMcNotes.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.Location = new System.Drawing.Point(12, 36);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(318, 13);
            this.lblTip.TabIndex = 1;
            this.lblTip.Text = "Enter notes associated with the thermal model comparison project.";
            // 
            // txtMcNotes
            // 
            this.txtMcNotes.Location = new System.Drawing.Point(12, 52);
            this.txtMcNotes.Multiline = true;
            this.txtMcNotes.Name = "txtMcNotes";
            this.txtMcNotes.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtMcNotes.Size = new System.Drawing.Size(370, 32);
            this.txtMcNotes.TabIndex = 2;
            this.txtMcNotes.TextChanged += new System.EventHandler(this.txtMcNotes_TextChanged);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(12, 90);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "Clear Notes";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // mstMcNotes
            // 
            this.mstMcNotes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuHelp});
            this.mstMcNotes.Location = new System.Drawing.Point(0, 0);
            this.mstMcNotes.Name = "mstMcNotes";
            this.mstMcNotes.Size = new System.Drawing.Size(391, 24);
            this.mstMcNotes.TabIndex = 0;
            this.mstMcNotes.Text = "MenuStrip1";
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
            // vTmcNotes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(391, 121);
            this.Controls.Add(this.mstMcNotes);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.txtMcNotes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.MainMenuStrip = this.mstMcNotes;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "vTmcNotes";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Project Notes";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vTmcNotes_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vTmcNotes_FormClosed);
            this.Load += new System.EventHandler(this.vTmcNotes_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vTmcNotes_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vTmcNotes_KeyPress);
            this.Resize += new System.EventHandler(this.vTmcNotes_Resize);
            this.mstMcNotes.ResumeLayout(false);
            this.mstMcNotes.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		private bool p_IsInitializing;

        private bool p_ChangedByCode;

        public vTmcNotes()
		{
            p_IsInitializing = true;
			InitializeComponent();
            p_IsInitializing = false;

            this.Text = "Project Notes";
			this.ShowInTaskbar = false;
		}

		private void vTmcNotes_Load(object sender, System.EventArgs e)
		{
			try {
				KeyPreview = true;
				this.setFormSizeAndLocation();
                pTmcNotes.g_FLoaded = true;

                if (pTmcUi.g_FLoaded) {
                    pTmcUi.g_Form.IbtnProjectNotes_Checked = true;
                }
                initControls();
            }
			catch (Exception ex) {
				pException.ProcessException(ex, true);
			}
		}

		private void setFormSizeAndLocation()
		{
            Point ptScreenLoc = new Point();
            Point ptLoc = new Point();

            try {
                if (pUserPref.g_RemWindowLocAndSize && pTmcNotes.g_WindowHeight >= 160 && pTmcNotes.g_WindowWidth >= 350) {
                    this.Height = pTmcNotes.g_WindowHeight;
                    this.Width = pTmcNotes.g_WindowWidth;

                } else {
                    this.Height = 160;
                    this.Width = 350;
                }

                if (pUserPref.g_RemWindowLocAndSize && pTmcNotes.g_WindowTop >= 0 && pTmcNotes.g_WindowLeft >= 0 && pTmcNotes.g_WindowTop <= uMain.VUi.Height - this.Height && pTmcNotes.g_WindowLeft <= uMain.VUi.Width - this.Width) {
                    this.Top = pTmcNotes.g_WindowTop;
                    this.Left = pTmcNotes.g_WindowLeft;

                } else {
                    ptLoc = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
                    ptScreenLoc = uMain.VUi.PointToScreen(ptLoc);
                    this.Location = ptScreenLoc;
                }
            }
            catch (Exception ex) {
                pException.ProcessException(ex, true);
            }
        }

        private void vTmcNotes_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            pTmcNotes.g_WindowTop = this.Top;
            pTmcNotes.g_WindowLeft = this.Left;
            pTmcNotes.g_WindowHeight = this.Height;
            pTmcNotes.g_WindowWidth = this.Width;
        }

        private void vTmcNotes_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            pTmcNotes.g_FLoaded = false;

            if (pTmcUi.g_FLoaded) {
                pTmcUi.g_Form.IbtnProjectNotes_Checked = false;
            }
        }

        private void vTmcNotes_Resize(object sender, System.EventArgs e)
		{
			try {
				if (this.p_IsInitializing) {
					return;
				}

				if (this.Height < 160) {
					this.Height = 160;
				}

				if (this.Width < 350) {
					this.Width = 350;
				}

				if (this.Height >= 160) {
					this.lblTip.Top = this.mstMcNotes.Top + this.mstMcNotes.Height + 10;
					this.txtMcNotes.Top = this.lblTip.Top + this.lblTip.Height + 5;
					this.txtMcNotes.Height = this.ClientRectangle.Height - this.mstMcNotes.Height - this.lblTip.Height - this.btnClear.Height - 30;

					this.btnClear.Top = this.txtMcNotes.Top + this.txtMcNotes.Height + 10;
				}

				if (this.Width >= 350) {

					this.lblTip.Left = 10;
					this.txtMcNotes.Left = this.lblTip.Left;
					this.txtMcNotes.Width = this.ClientRectangle.Width - 20;

					this.btnClear.Left = this.lblTip.Left;
				}
			}
			catch (Exception ex) {
				pException.ProcessException(ex, true);
			}
		}

		private void vTmcNotes_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            uUtility.KeyIsDown(e);
		}

		private void vTmcNotes_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            uUtility.KeyIsPress(e);
        }

        private void initControls()
        {

            this.txtMcNotes.Text = pTmcUi.g_Form.g_ProjectNotes;            
        }

        private void txtMcNotes_TextChanged(object sender, System.EventArgs e)
        {

            if (this.p_IsInitializing) {
                return;
            }

            if (this.p_ChangedByCode) {
                return;
            }

            pTmcUi.g_Form.g_ProjectNotes = txtMcNotes.Text;

        }

        public string ItxtMcNotes_Text
        {
            set
            {
                this.p_ChangedByCode = true;
                this.txtMcNotes.Text = value;
                this.p_ChangedByCode = false;

            }
        }

        private void btnClear_Click(object sender, System.EventArgs e)
        {

            if (this.txtMcNotes.Text != "") {
                if (((int)pMsgBox.ShowformInvoke("Are you sure you want to clear the notes currently displayed?", "Clear Notes", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button2, false, pMsgBox.E_DoNoShowType.deleteAllReg) == 0)) {
                    this.txtMcNotes.Text = "";
                  
                    pTmcUi.g_Form.g_ProjectNotes = "";
                }

            }
        }

        private void mnuExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void mnuHelp_Click(object sender, System.EventArgs e)
        {
            Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "tmc_notes.html");
        }
    }

}
