/*
 * Shows the send and receive text and four counters (write, read, jog start, jog stop), reading
 * them from shared static fields when the form loads. Before that, it restores the form's size and
 * position from shared window fields. Loading sets pStageTrouble.g_FLoaded to true. Closing saves
 * the form's bounds, clears that flag and unchecks VUi.IbtnNotes_Checked. While the form is open,
 * other code pushes new values into the controls through the write-only I-prefixed properties.
 * Clear All asks for confirmation and then calls the imported clear and zero methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Ixromex.npException;
using Ixromex.npUserPref;
using static Ixromex.npStageTrouble.pStageTrouble;
using static Ixromex.npMsgBox.pMsgBox;
using static Ixromex.nuUtility.uUtility;
using static Ixromex.uMain;


namespace Ixromex.nvStageTrouble
{
	internal class vStageTrouble : Form
	{
		private System.ComponentModel.Container components;
		private System.Windows.Forms.TextBox txtSend;
		private System.Windows.Forms.Button btnClearAll;
		private CustomMenuStrip.cusMenuStrip mstStageCmds;
		private System.Windows.Forms.ToolStripMenuItem mnuFile;
		private System.Windows.Forms.ToolStripMenuItem mnuExit;
		private System.Windows.Forms.StatusStrip staStageCmds;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
		private System.Windows.Forms.ToolStripStatusLabel lblWriteCount;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.ToolStripStatusLabel lblJogStartCount;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		private System.Windows.Forms.ToolStripStatusLabel lblJogStopCount;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
		private System.Windows.Forms.ToolStripStatusLabel lblReadCount;
		private System.Windows.Forms.TextBox txtReceive;

		public vStageTrouble()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			//Set the form caption
			Text = "Linear Stage Troubleshoot";
			this.ShowInTaskbar = false;
		}

        #region Do on Form Events

        private void vStageTrouble_Load(System.Object sender, System.EventArgs e)
		{
			try
			{
				//Required by developer
				this.KeyPreview = true;

				setFormSizeAndLocation();
				// The flag is set before the controls are filled, so it stays true even if
				// initControls throws.
				npStageTrouble.pStageTrouble.g_FLoaded = true;

				//Update the controls on the form
				initControls();
			}
			//catch exceptions
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
			//end catch
		}

        private void setFormSizeAndLocation()
        {
            Point point = new Point();
            Point spt = new Point();

            try
			{

				//Set the Height and Width
				if ((pUserPref.g_RemWindowLocAndSize))
				{
					// Below the 300 by 350 minimum both stored dimensions are dropped, even when
					// only one is too small. For example, a stored 250 by 500 becomes 300 by 350.
					if (g_WindowHeight >= 300 && g_WindowWidth >= 350)
					{
						this.Height = g_WindowHeight;
						this.Width = g_WindowWidth;
					}
					else
					{
						this.Height = 300;
						this.Width = 350;
					}
				}
				else
				{
					this.Height = 300;
					this.Width = 350;
				}

				//Set the Left and Top
				if ((pUserPref.g_RemWindowLocAndSize))
				{
					// This bound uses the size set just above, so the size block must run first.
					// With VUi.Height 800 and a form height of 300, a stored top from 0 to 500 is
					// kept.
					if (g_WindowTop >= 0 && g_WindowLeft >= 0 && g_WindowTop <= VUi.Height - this.Height && g_WindowLeft <= VUi.Width - this.Width)
					{
						this.Top = g_WindowTop;
						this.Left = g_WindowLeft;
					}
					else
					{
                        // The fallback puts the form's top-left at the right edge and top of the
                        // slider panel, converted from VUi client coordinates to screen
                        // coordinates. InitializeComponent sets StartPosition to Manual so this
                        // Location is used.
                        point = new Point(VUi.IpanSlider_Left + VUi.IpanSlider_Width,  VUi.IpanSlider_Top);
						spt = VUi.PointToScreen(point);
						this.Location = spt;
					}
				}
				else
				{
                    point = new Point(VUi.IpanSlider_Left + VUi.IpanSlider_Width, VUi.IpanSlider_Top);
                    spt = VUi.PointToScreen(point);
                    this.Location = spt;
				}
			}
			//catch exceptions
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
			//end catch
		}

        	private void vStageTrouble_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			//Set these so they will be restored next time
			g_WindowTop = this.Top;
			g_WindowLeft = this.Left;

			g_WindowHeight = this.Height;
			g_WindowWidth = this.Width;
		}

		private void vStageTrouble_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			npStageTrouble.pStageTrouble.g_FLoaded = false;
            VUi.IbtnNotes_Checked = false;
		}

		private void vStageTrouble_Resize(System.Object sender, System.EventArgs e)
		{
			int height = 0;
		try
			{
				//Contrain the height and width
				if (this.Height < 300)
				{
					this.Height = 300;
				}
				if (this.Width < 350)
				{
					this.Width = 350;
				}

				//set the size and location of the controls
				if ((Height >= 300))
				{
					// Reserves 40 pixels, 30 of them for the three 10-pixel gaps below. With a
					// 257-pixel client, a 22-pixel status strip, a 24-pixel menu and a 23-pixel
					// button, 148 is left: send gets 111 and receive gets 37. The int casts
					// truncate, so the two heights can add up to one pixel less.
					height = this.ClientRectangle.Height - this.staStageCmds.Height - this.mstStageCmds.Height - btnClearAll.Height - 40;
					txtSend.Top = this.mstStageCmds.Top + this.mstStageCmds.Height + 10;
					txtSend.Height = (int)(0.75 * height);

                    txtReceive.Top = txtSend.Top + txtSend.Height + 10;
                    txtReceive.Height = (int)(0.25 * height);

					btnClearAll.Top = txtReceive.Top + txtReceive.Height + 10;
				}

				//set the size and location of the controls
				if ((Width >= 350))
				{
					// A 10-pixel margin on each side; the receive box and button line up with the
					// send box.
					txtSend.Left = 10;
                    txtSend.Width = this.ClientRectangle.Width - 20;


                    txtReceive.Left = txtSend.Left;
                    txtReceive.Width = txtSend.Width;

					btnClearAll.Left = txtSend.Left;
				}
			}
			//catch exceptions
			catch (Exception exc)
			{
				pException.ProcessException(exc, true);
			}
			//end catch

		}

		private void vStageTrouble_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Keys are handed to the shared KeyIsDown and KeyIsPress helpers.
			KeyIsDown(e);
		}

		private void vStageTrouble_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			KeyIsPress(e);
		}
        #endregion Do on Form Events

        #region Private methods
        private void initControls()
        {
            // Copies the stored text and counts, so reopening the form shows what was recorded
            // while it was closed.
            txtSend.Text = g_Send;

            txtReceive.Text = g_Receive;

            lblWriteCount.Text = g_WriteCount.ToString();
            lblReadCount.Text = g_ReadCount.ToString();

            lblJogStartCount.Text = g_JogStartCount.ToString();
            lblJogStopCount.Text = g_JogStopCount.ToString();
        }
        #endregion Private methods

        #region Events on Controls

        private void btnClearAll_Click(object sender, System.EventArgs e)
        {
            // When the send box is empty, nothing is cleared, not even the counters.
            if ((txtSend.Text != ""))
            {
                // Clearing goes ahead only when the dialog result, cast to int, is 0. The second
                // button is the default.
                if (((int)( ShowformInvoke("Are you sure you want to clear the send and receive commands and counts ?", "Clear All", E_Buttons.okCancel, E_AlertType.question, E_Default.button2, false, E_DoNoShowType.deleteAllReg)) == 0))
                {
                    ClearSend();
                    ClearReceive();

                    ZeroWriteCount();
                    ZeroReadCount();

                    ZeroJogStartCount();
                    ZeroJogStopCount();
                }
            }
        }

        #endregion Events on Controls

        #region Interface Functions
        /// <summary>
        /// These setters change only the controls, not the stored g_ values that initControls
        /// reads.
        /// </summary>
        public string ItxtSend_Text { set { txtSend.Text = value; } }

        public string ItxtReceive_Text { set { txtReceive.Text = value; } }

        public string IlblWriteCount_Text { set { lblWriteCount.Text = value; } }
        public string IlblReadCount_Text { set { lblReadCount.Text = value; } }

        public string IlblJogStartCount_Text { set { lblJogStartCount.Text = value; } }
        public string IlblJogStopCount_Text { set { lblJogStopCount.Text = value; } }
        #endregion Interface Functions

        private void mnuExit_Click(System.Object sender, EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code
        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                // InitializeComponent never assigns components, so the null check is what keeps
                // this from throwing.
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

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.txtSend = new System.Windows.Forms.TextBox();
            this.btnClearAll = new System.Windows.Forms.Button();
            this.mstStageCmds = new CustomMenuStrip.cusMenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.staStageCmds = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblWriteCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblReadCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblJogStartCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblJogStopCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.txtReceive = new System.Windows.Forms.TextBox();
            this.mstStageCmds.SuspendLayout();
            this.staStageCmds.SuspendLayout();
            this.SuspendLayout();
            //
            // txtSend
            //
            this.txtSend.Location = new System.Drawing.Point(12, 27);
            this.txtSend.Multiline = true;
            this.txtSend.Name = "txtSend";
            this.txtSend.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtSend.Size = new System.Drawing.Size(310, 108);
            this.txtSend.TabIndex = 1;
            //
            // btnClearAll
            //
            this.btnClearAll.Location = new System.Drawing.Point(12, 203);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(70, 23);
            this.btnClearAll.TabIndex = 2;
            this.btnClearAll.Text = "Clear All";
            this.btnClearAll.UseVisualStyleBackColor = true;
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            //
            // mstStageCmds
            //
            this.mstStageCmds.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuFile });
            this.mstStageCmds.Location = new System.Drawing.Point(0, 0);
            this.mstStageCmds.Name = "mstStageCmds";
            this.mstStageCmds.Size = new System.Drawing.Size(334, 24);
            this.mstStageCmds.TabIndex = 0;
            this.mstStageCmds.Text = "MenuStrip1";
            //
            // mnuFile
            //
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.mnuExit });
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
            // staStageCmds
            //
            this.staStageCmds.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolStripStatusLabel3,
                this.lblWriteCount,
                this.toolStripStatusLabel4,
                this.lblReadCount,
                this.toolStripStatusLabel1,
                this.lblJogStartCount,
                this.toolStripStatusLabel2,
                this.lblJogStopCount });
            this.staStageCmds.Location = new System.Drawing.Point(0, 235);
            this.staStageCmds.Name = "staStageCmds";
            this.staStageCmds.Size = new System.Drawing.Size(334, 22);
            this.staStageCmds.TabIndex = 14;
            this.staStageCmds.Text = "statusStrip1";
            //
            // toolStripStatusLabel3
            //
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(38, 17);
            this.toolStripStatusLabel3.Text = "Write:";
            //
            // lblWriteCount
            //
            this.lblWriteCount.Name = "lblWriteCount";
            this.lblWriteCount.Size = new System.Drawing.Size(13, 17);
            this.lblWriteCount.Text = "0";
            //
            // toolStripStatusLabel4
            //
            this.toolStripStatusLabel4.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(36, 17);
            this.toolStripStatusLabel4.Text = "Read:";
            //
            // lblReadCount
            //
            this.lblReadCount.Name = "lblReadCount";
            this.lblReadCount.Size = new System.Drawing.Size(13, 17);
            this.lblReadCount.Text = "0";
            //
            // toolStripStatusLabel1
            //
            this.toolStripStatusLabel1.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(55, 17);
            this.toolStripStatusLabel1.Text = "Jog Start:";
            //
            // lblJogStartCount
            //
            this.lblJogStartCount.Name = "lblJogStartCount";
            this.lblJogStartCount.Size = new System.Drawing.Size(13, 17);
            this.lblJogStartCount.Text = "0";
            this.lblJogStartCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // toolStripStatusLabel2
            //
            this.toolStripStatusLabel2.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(55, 17);
            this.toolStripStatusLabel2.Text = "Jog Stop:";
            //
            // lblJogStopCount
            //
            this.lblJogStopCount.Name = "lblJogStopCount";
            this.lblJogStopCount.Size = new System.Drawing.Size(13, 17);
            this.lblJogStopCount.Text = "0";
            this.lblJogStopCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // txtReceive
            //
            this.txtReceive.Location = new System.Drawing.Point(12, 141);
            this.txtReceive.Multiline = true;
            this.txtReceive.Name = "txtReceive";
            this.txtReceive.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtReceive.Size = new System.Drawing.Size(310, 56);
            this.txtReceive.TabIndex = 15;
            //
            // vStageTrouble
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 257);
            this.Controls.Add(this.txtReceive);
            this.Controls.Add(this.staStageCmds);
            this.Controls.Add(this.mstStageCmds);
            this.Controls.Add(this.btnClearAll);
            this.Controls.Add(this.txtSend);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.MainMenuStrip = this.mstStageCmds;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "vStageTrouble";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Linear Stage Troubleshoot";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vStageTrouble_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vStageTrouble_FormClosed);
            this.Load += new System.EventHandler(this.vStageTrouble_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vStageTrouble_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vStageTrouble_KeyPress);
            this.Resize += new System.EventHandler(this.vStageTrouble_Resize);
            this.mstStageCmds.ResumeLayout(false);
            this.mstStageCmds.PerformLayout();
            this.staStageCmds.ResumeLayout(false);
            this.staStageCmds.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
