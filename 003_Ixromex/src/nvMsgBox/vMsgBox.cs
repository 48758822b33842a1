/*
 * A message box whose title, text, icon, buttons and options are read from static pMsgBox fields
 * and whose answer is written back to pMsgBox.g_Return. On load it sizes itself to the message
 * label and picks an icon from imlIcon indexed by g_AlertType. It shows the button set named by
 * g_Buttons, with the default button chosen by g_Default. It then moves so the default button lies
 * under the mouse pointer, kept within the main UI's size. g_Return starts as cancel, and each
 * button overwrites it and closes the form. The do-not-show checkbox toggles one of three pMsgBox
 * flags chosen by g_DoNotShowType.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Ixromex.nuUtility;
using Ixromex.npMsgBox;
using Ixromex.npException;

namespace Ixromex.nvMsgBox
{
	/// <summary>
	/// Summary description for vMsgBox.
	/// </summary>
	internal class vMsgBox : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Panel panShaded;
		private System.Windows.Forms.ImageList imlIcon;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panIcon;
		private System.Windows.Forms.Button btnNo;
		private System.Windows.Forms.Button btnYes;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.CheckBox chkDoNotShowAgain;

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vMsgBox));
			this.lblMessage = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.panShaded = new System.Windows.Forms.Panel();
			this.btnNo = new System.Windows.Forms.Button();
			this.btnYes = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.chkDoNotShowAgain = new System.Windows.Forms.CheckBox();
			this.panIcon = new System.Windows.Forms.Panel();
			this.imlIcon = new System.Windows.Forms.ImageList(this.components);
			this.panShaded.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.AutoSize = true;
			this.lblMessage.Location = new System.Drawing.Point(50, 12);
			this.lblMessage.MaximumSize = new System.Drawing.Size(400, 800);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(220, 13);
			this.lblMessage.TabIndex = 0;
			this.lblMessage.Text = "message this is amessksdljfdlfdssdfsdsf lkj sdf";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(75, 14);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(60, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panShaded
			// 
			this.panShaded.BackColor = System.Drawing.SystemColors.Control;
			this.panShaded.Controls.Add(this.btnNo);
			this.panShaded.Controls.Add(this.btnYes);
			this.panShaded.Controls.Add(this.btnCancel);
			this.panShaded.Controls.Add(this.btnOK);
			this.panShaded.Controls.Add(this.chkDoNotShowAgain);
			this.panShaded.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panShaded.Location = new System.Drawing.Point(0, 53);
			this.panShaded.Name = "panShaded";
			this.panShaded.Size = new System.Drawing.Size(284, 40);
			this.panShaded.TabIndex = 68;
			// 
			// btnNo
			// 
			this.btnNo.Location = new System.Drawing.Point(221, 14);
			this.btnNo.Name = "btnNo";
			this.btnNo.Size = new System.Drawing.Size(60, 23);
			this.btnNo.TabIndex = 3;
			this.btnNo.Text = "No";
			this.btnNo.UseVisualStyleBackColor = true;
			this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
			// 
			// btnYes
			// 
			this.btnYes.Location = new System.Drawing.Point(171, 14);
			this.btnYes.Name = "btnYes";
			this.btnYes.Size = new System.Drawing.Size(60, 23);
			this.btnYes.TabIndex = 2;
			this.btnYes.Text = "Yes";
			this.btnYes.UseVisualStyleBackColor = true;
			this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(122, 14);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(60, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// chkDoNotShowAgain
			// 
			this.chkDoNotShowAgain.AutoCheck = false;
			this.chkDoNotShowAgain.AutoSize = true;
			this.chkDoNotShowAgain.Location = new System.Drawing.Point(12, 14);
			this.chkDoNotShowAgain.Name = "chkDoNotShowAgain";
			this.chkDoNotShowAgain.Size = new System.Drawing.Size(120, 17);
			this.chkDoNotShowAgain.TabIndex = 71;
			this.chkDoNotShowAgain.Text = "Do Not Show Again";
			this.chkDoNotShowAgain.UseVisualStyleBackColor = true;
			this.chkDoNotShowAgain.Click += new System.EventHandler(this.chkDoNotShowAgain_Click);
			// 
			// panIcon
			// 
			this.panIcon.Location = new System.Drawing.Point(12, 12);
			this.panIcon.Name = "panIcon";
			this.panIcon.Size = new System.Drawing.Size(32, 32);
			this.panIcon.TabIndex = 1;
			// 
			// imlIcon
			// 
			this.imlIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlIcon.ImageStream")));
			this.imlIcon.TransparentColor = System.Drawing.Color.Transparent;
			this.imlIcon.Images.SetKeyName(0, "msg-box-info.ico");
			this.imlIcon.Images.SetKeyName(1, "msg-box-question.ico");
			this.imlIcon.Images.SetKeyName(2, "msg-box-exclam.ico");
			this.imlIcon.Images.SetKeyName(3, "msg-box-error.ico");
			// 
			// vMsgBox
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(284, 93);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.panShaded);
			this.Controls.Add(this.panIcon);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "vMsgBox";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "title";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vMsgBox_FormClosed);
			this.Load += new System.EventHandler(this.vMsgBox_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vMsgBox_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vMsgBox_KeyPress);
			this.panShaded.ResumeLayout(false);
			this.panShaded.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public vMsgBox()
		{
			InitializeComponent();
			// This title is replaced by pMsgBox.g_Title when the form loads.
			Text = "Message Box";
			ShowInTaskbar = false;
		}

		private void vMsgBox_Load(object sender, System.EventArgs e)
		{
			int locX = 0, locY = 0;			// locate the box
			int frmHeight = 0;				// calc needed form height
			int frmWidth = 0;

			Point ptBtnDefault;				// default button location

			try
			{
				// fix form
				KeyPreview = true;
							
				// This flag stays true while the box is open and is cleared in vMsgBox_FormClosed.
				pMsgBox.g_FLoaded = true;
				
				Text = pMsgBox.g_Title;
				lblMessage.Text = pMsgBox.g_Message;
				
				// resize form
				frmHeight = 100;
				// The height is the label height plus 100, but never below 132. A 13 px label
				// gives 132, and a 60 px label gives 160.
				if (lblMessage.Height + 100 > frmHeight) frmHeight = lblMessage.Height + 100;
				if (frmHeight < 132) frmHeight = 132;
				Height = frmHeight;
							 
				// The width is the label width plus 80, but never below 300. Because the label is
				// capped at 400 wide, the form is at most 480 wide.
				frmWidth = lblMessage.Width + 80;

				if (frmWidth < 300) frmWidth = 300;
				Width = frmWidth;
							
				// set alert icon
				panIcon.BackgroundImage = imlIcon.Images[(int)pMsgBox.g_AlertType];

				// set do not show
				if (pMsgBox.g_DisplayDoNotShow)
				{
					// The checkbox moves to the top-left of the shaded panel, leaving the right
					// side for the buttons.
					chkDoNotShowAgain.Visible = true;
					chkDoNotShowAgain.Left = 8;
					chkDoNotShowAgain.Top = 8;
				}
				else { chkDoNotShowAgain.Visible = false; }

				// set buttons
				switch (pMsgBox.g_Buttons)
				{
					// A lone OK button is both the accept and the cancel button, so Enter and
					// Escape both answer ok.
					case pMsgBox.E_Buttons.ok:
					{
						btnOK.Visible = true;
						btnCancel.Visible = false;
						btnYes.Visible = false;
						btnNo.Visible = false;
						btnOK.Left = panShaded.Width - btnOK.Width - 8;
						btnOK.Top = 8;
						this.AcceptButton = this.btnOK;
						this.CancelButton = this.btnOK;
						btnOK.Select();
						// The centre of the default button in screen coordinates is used below to
						// place the form under the cursor.
						ptBtnDefault = panShaded.PointToScreen(new Point(btnOK.Left + (btnOK.Width/2), btnOK.Top + (btnOK.Height/2)));
						break;
					}
					case pMsgBox.E_Buttons.okCancel:
					{
						btnOK.Visible = true;
						btnCancel.Visible = true;
						btnYes.Visible = false;
						btnNo.Visible = false;
						// Cancel sits 8 px from the panel's right edge and OK 8 px to its left.
						// When button2 is the default, Enter and Escape both trigger Cancel.
						btnCancel.Left = panShaded.Width - 8 - btnCancel.Width;
						btnCancel.Top = 8;
						btnOK.Left = btnCancel.Left - 8 - btnOK.Width;
						btnOK.Top = 8;
						if (pMsgBox.g_Default == pMsgBox.E_Default.button1) 
						{
							btnOK.Select();
							AcceptButton = btnOK;
							CancelButton = btnCancel;
							ptBtnDefault = panShaded.PointToScreen(new Point(btnOK.Left + (btnOK.Width/2), btnOK.Top + (btnOK.Height/2)));
						}
						else 
						{
							btnCancel.Select();
							AcceptButton = btnCancel;
							CancelButton = btnCancel;
							ptBtnDefault = panShaded.PointToScreen(new Point(btnCancel.Left + (btnCancel.Width/2), btnCancel.Top + (btnCancel.Height/2)));
						}
						break;
					}
					case pMsgBox.E_Buttons.yesNo:
					{
						btnOK.Visible = false;
						btnCancel.Visible = false;
						btnYes.Visible = true;
						btnNo.Visible = true;
						// Yes and No follow the same layout as OK and Cancel. When button2 is the
						// default, both keys answer no.
						btnNo.Left = panShaded.Width - 8 - btnNo.Width;
						btnNo.Top = 8;
						btnYes.Left = btnNo.Left - 8 - btnYes.Width;
						btnYes.Top = 8;
						if (pMsgBox.g_Default == pMsgBox.E_Default.button1) 
						{
							btnYes.Select();
							AcceptButton = btnYes;
							CancelButton = btnNo;
							ptBtnDefault = panShaded.PointToScreen(new Point(btnYes.Left + (btnYes.Width/2), btnYes.Top + (btnYes.Height/2)));
						}
						else 
						{
							btnNo.Select();
							AcceptButton = btnNo;
							CancelButton = btnNo;
							ptBtnDefault = panShaded.PointToScreen(new Point(btnNo.Left + (btnNo.Width/2), btnNo.Top + (btnNo.Height/2)));
						}
						break;
					}
					// Any other button value uses a point based on the shaded panel's centre.
					default:
					{
						// for no buttons case
						ptBtnDefault = PointToClient(new Point(panShaded.Width/2, panShaded.Height /2));
						break;
					}
				}

				// place form close to mouse
				locX = Cursor.Position.X - (ptBtnDefault.X - this.Left);
				locY = Cursor.Position.Y - (ptBtnDefault.Y - this.Top);

				// check for box going off screen
				if (locY < 0) locY = 0;
				if (locX < 0) locX = 0;
				if (locY > uMain.VUi.Height - this.Height) locY = uMain.VUi.Height - this.Height;
				if (locX > uMain.VUi.Width - this.Width) locX = uMain.VUi.Width - this.Width;

				Top = locY;
				Left = locX;

				// Cancel is the result left behind if the box is closed without pressing a button.
				pMsgBox.g_Return = pMsgBox.E_Return.cancel;
			}
			catch(Exception ex) { pException.ProcessException(ex, true); }
		}

		private void vMsgBox_FormClosed(object sender, FormClosedEventArgs e)
		{
			pMsgBox.g_FLoaded = false;
		}

		private void vMsgBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		private void vMsgBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		}

		private void populateControls()
		{
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			pMsgBox.g_Return = pMsgBox.E_Return.ok;
			Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			pMsgBox.g_Return = pMsgBox.E_Return.cancel;
			Close();
		}

		private void btnYes_Click(object sender, System.EventArgs e)
		{
			pMsgBox.g_Return = pMsgBox.E_Return.yes;
			Close();
		}

		private void btnNo_Click(object sender, System.EventArgs e)
		{
			pMsgBox.g_Return = pMsgBox.E_Return.no;
			Close();
		}

		/// <summary>
		/// The checkbox has AutoCheck off, so its tick changes only here. The chosen flag is
		/// toggled only when the box was asked to show the option.
		/// </summary>
		private void chkDoNotShowAgain_Click(object sender, System.EventArgs e)
		{

			// toggle current setting
			if (pMsgBox.g_DisplayDoNotShow) 
			{
				switch (pMsgBox.g_DoNotShowType)
				{
					case pMsgBox.E_DoNoShowType.deleteAllReg:
					{
						pMsgBox.g_DoNotShow_DeleteAllReg = !pMsgBox.g_DoNotShow_DeleteAllReg;
						chkDoNotShowAgain.Checked = pMsgBox.g_DoNotShow_DeleteAllReg;
						break;
					}
					case pMsgBox.E_DoNoShowType.milErrors:
					{
						pMsgBox.g_DoNotShow_MilErrors = !pMsgBox.g_DoNotShow_MilErrors;
						chkDoNotShowAgain.Checked = pMsgBox.g_DoNotShow_MilErrors;
						break;
					}
					case pMsgBox.E_DoNoShowType.exceptions:
					{
						pMsgBox.g_DoNotShow_Exceptions = !pMsgBox.g_DoNotShow_Exceptions;
						chkDoNotShowAgain.Checked = pMsgBox.g_DoNotShow_Exceptions;
						break;
					}
				}
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) 
		{
			try
			{
				// components owns imlIcon, so disposing it also releases the icon images.
				if( disposing )
					if(components != null) components.Dispose();
			}
			finally { base.Dispose( disposing ); }
		}

	}
}
