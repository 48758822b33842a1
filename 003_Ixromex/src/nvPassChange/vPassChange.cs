/*
 * Shows a fixed-size tool window for changing the single password held in
 * npPassChange.pPassChange.g_Password. The new and confirm boxes are enabled only while the
 * current-password box matches that stored value, and each text change re-runs enableControls to
 * decide which controls are usable. Every keystroke in the three boxes is filtered through
 * uUtility.CheckLetNumOnly. Saving replaces the stored password, shows a message and clears all
 * three boxes. The form restores or computes its position on load and keeps only its position on
 * close.
 */
namespace Ixromex.nvPassChange {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using CustomMenuStrip;
	using CustomPanel;
	using CustomToolStrip;
	
	/// <summary>
	/// Summary description for vPassChange.
	/// </summary>
	internal class vPassChange : System.Windows.Forms.Form {
		
		//Required designer variable.
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label Label1;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.GroupBox GroupBox1;
		private System.Windows.Forms.TextBox txtConfirmPassword;
		private System.Windows.Forms.TextBox txtNewPassword;
		private System.Windows.Forms.Label Label3;
		private System.Windows.Forms.Label Label2;
		private System.Windows.Forms.Button btnSaveChange;
		/// <summary>
		/// When true, the three TextChanged handlers return without calling enableControls.
		/// </summary>
		private bool p_txtTextChangedByCode;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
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
			this.Label1 = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.btnSaveChange = new System.Windows.Forms.Button();
			this.txtConfirmPassword = new System.Windows.Forms.TextBox();
			this.txtNewPassword = new System.Windows.Forms.TextBox();
			this.Label3 = new System.Windows.Forms.Label();
			this.Label2 = new System.Windows.Forms.Label();
			this.GroupBox1.SuspendLayout();
			this.SuspendLayout();
			//
			//Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(12, 18);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(121, 13);
			this.Label1.TabIndex = 0;
			this.Label1.Text = "Enter Current Password:";
			//
			//txtPassword
			//
			this.txtPassword.Location = new System.Drawing.Point(139, 15);
			this.txtPassword.MaxLength = 8;
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.ShortcutsEnabled = false;
			this.txtPassword.Size = new System.Drawing.Size(60, 20);
			this.txtPassword.TabIndex = 1;
			this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
			this.txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassword_KeyPress);
			//
			//GroupBox1
			//
			this.GroupBox1.Controls.Add(this.btnSaveChange);
			this.GroupBox1.Controls.Add(this.txtConfirmPassword);
			this.GroupBox1.Controls.Add(this.txtNewPassword);
			this.GroupBox1.Controls.Add(this.Label3);
			this.GroupBox1.Controls.Add(this.Label2);
			this.GroupBox1.Location = new System.Drawing.Point(15, 46);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(215, 110);
			this.GroupBox1.TabIndex = 2;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "Change Password";
			//
			//btnSaveChange
			//
			this.btnSaveChange.Location = new System.Drawing.Point(115, 77);
			this.btnSaveChange.Name = "btnSaveChange";
			this.btnSaveChange.Size = new System.Drawing.Size(90, 23);
			this.btnSaveChange.TabIndex = 4;
			this.btnSaveChange.Text = "Save Change";
			this.btnSaveChange.UseVisualStyleBackColor = true;
			this.btnSaveChange.Click += new System.EventHandler(this.btnSaveChange_Click);
			//
			//txtConfirmPassword
			//
			this.txtConfirmPassword.Location = new System.Drawing.Point(142, 46);
			this.txtConfirmPassword.MaxLength = 8;
			this.txtConfirmPassword.Name = "txtConfirmPassword";
			this.txtConfirmPassword.PasswordChar = '*';
			this.txtConfirmPassword.ShortcutsEnabled = false;
			this.txtConfirmPassword.Size = new System.Drawing.Size(60, 20);
			this.txtConfirmPassword.TabIndex = 3;
			this.txtConfirmPassword.TextChanged += new System.EventHandler(this.txtConfirmPassword_TextChanged);
			this.txtConfirmPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConfirmPassword_KeyPress);
			//
			//txtNewPassword
			//
			this.txtNewPassword.Location = new System.Drawing.Point(142, 19);
			this.txtNewPassword.MaxLength = 8;
			this.txtNewPassword.Name = "txtNewPassword";
			this.txtNewPassword.PasswordChar = '*';
			this.txtNewPassword.ShortcutsEnabled = false;
			this.txtNewPassword.Size = new System.Drawing.Size(60, 20);
			this.txtNewPassword.TabIndex = 1;
			this.txtNewPassword.TextChanged += new System.EventHandler(this.txtNewPassword_TextChanged);
			this.txtNewPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNewPassword_KeyPress);
			//
			//Label3
			//
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(17, 49);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(119, 13);
			this.Label3.TabIndex = 2;
			this.Label3.Text = "Confirm New Password:";
			//
			//Label2
			//
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(17, 23);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(109, 13);
			this.Label2.TabIndex = 0;
			this.Label2.Text = "Enter New Password:";
			//
			//vPassChange
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(242, 167);
			this.Controls.Add(this.GroupBox1);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.Label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "vPassChange";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Change Password";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vPassChange_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vPassChange_FormClosed);
			this.Load += new System.EventHandler(this.vPassChange_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vPassChange_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vPassChange_KeyPress);
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
			
		}

		public vPassChange() {
			InitializeComponent();
			this.Text = "Change Password";
			ShowInTaskbar = false;
		}
		
		private void vPassChange_Load(object sender, System.EventArgs e) {
			try {
				KeyPreview = true;
				setFormSizeAndLocation();
				npPassChange.pPassChange.g_FLoaded = true;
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
				// Only position is restored because the border style fixes the size; the stored
				// corner is accepted only when remembering is on and it lies between zero and the
				// dimensions of uMain.VUi minus this form's size.
				if (npUserPref.pUserPref.g_RemWindowLocAndSize && (npPassChange.pPassChange.g_WindowTop >= 0) && (npPassChange.pPassChange.g_WindowLeft >= 0) && (npPassChange.pPassChange.g_WindowTop <= (uMain.VUi.Height - this.Height)) && (npPassChange.pPassChange.g_WindowLeft <= (uMain.VUi.Width - this.Width))) {
					this.Top = Convert.ToInt32(npPassChange.pPassChange.g_WindowTop);
					this.Left = Convert.ToInt32(npPassChange.pPassChange.g_WindowLeft);
				}
				else
				{
					// The fallback puts the corner at the right edge and top of the slider panel,
					// converted to screen coordinates.
					_point = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top + 0);
					_pointInScreen = uMain.VUi.PointToScreen(_point);
					this.Location = _pointInScreen;
				}
			}
			catch (Exception _ex) {
				npException.pException.ProcessException(_ex, true);
			}
		}
		
		private void vPassChange_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
			// Only position is kept on close; the loaded flag is cleared afterwards in
			// vPassChange_FormClosed.
			npPassChange.pPassChange.g_WindowTop = this.Top;
			npPassChange.pPassChange.g_WindowLeft = this.Left;
		}

		private void vPassChange_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
			npPassChange.pPassChange.g_FLoaded = false;
		}

		private void vPassChange_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			nuUtility.uUtility.KeyIsDown(e);
		}
		
		private void vPassChange_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			nuUtility.uUtility.KeyIsPress(e);
		}
		
		private void initControls() {
			// Clearing the boxes raises their TextChanged events, and enableControls runs once
			// more at the end so the control states are settled even if no text actually changed.
			txtPassword.Text = "";
			txtNewPassword.Text = "";
			txtConfirmPassword.Text = "";
			enableControls();
		}

		private void txtPassword_TextChanged(object sender, System.EventArgs e) {
			if (p_txtTextChangedByCode) {
				return;
			}
			enableControls();
		}

		private void txtNewPassword_TextChanged(object sender, System.EventArgs e) {
			if (p_txtTextChangedByCode) {
				return;
			}
			enableControls();
		}
		
		private void txtConfirmPassword_TextChanged(object sender, System.EventArgs e) {
			if (p_txtTextChangedByCode) {
				return;
			}
			enableControls();
		}
		
		private void txtPassword_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			// The typed character is replaced by whatever CheckLetNumOnly returns, and a result of
			// 0 marks the key as handled so nothing is inserted.
			int _keyAscii = Convert.ToInt32(e.KeyChar);
			_keyAscii = nuUtility.uUtility.CheckLetNumOnly(_keyAscii);
			e.KeyChar = Convert.ToChar(_keyAscii);
			if (_keyAscii == 0) {
				e.Handled = true;
			}
		}
		
		private void txtNewPassword_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			// Same filter as txtPassword_KeyPress.
			int _keyAscii = Convert.ToInt32(e.KeyChar);
			_keyAscii = nuUtility.uUtility.CheckLetNumOnly(_keyAscii);
			e.KeyChar = Convert.ToChar(_keyAscii);
			if (_keyAscii == 0) {
				e.Handled = true;
			}
		}
		
		private void txtConfirmPassword_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			// Same filter as txtPassword_KeyPress.
			int _keyAscii = Convert.ToInt32(e.KeyChar);
			_keyAscii = nuUtility.uUtility.CheckLetNumOnly(_keyAscii);
			e.KeyChar = Convert.ToChar(_keyAscii);
			if (_keyAscii == 0) {
				e.Handled = true;
			}
		}

		private void enableControls() {
			// This is an exact, case-sensitive string match against the stored password, so a
			// single wrong character keeps the new and confirm boxes disabled.
			if (txtPassword.Text == npPassChange.pPassChange.g_Password) {
				txtNewPassword.Enabled = true;
				txtConfirmPassword.Enabled = true;
			}
			else
			{
				txtNewPassword.Enabled = false;
				txtConfirmPassword.Enabled = false;
			}
			// Saving also requires the new value to differ from the current one and to equal the
			// confirmation, e.g. with a matching current password, new "xy9" and confirm "xy9"
			// enable the button, while confirm "xy" or a new value equal to the current one
			// disable it.
			if (txtPassword.Text == npPassChange.pPassChange.g_Password && txtPassword.Text != txtNewPassword.Text && txtNewPassword.Text == txtConfirmPassword.Text) {
				btnSaveChange.Enabled = true;
			}
			else
			{
				btnSaveChange.Enabled = false;
			}
		}

		private void btnSaveChange_Click(object sender, System.EventArgs e) {
			// After storing, initControls clears the current box, and an empty current box always
			// equals or differs in a way that fails the checks in enableControls, so the save
			// button stays disabled until the new password is typed as the current one.
			npPassChange.pPassChange.g_Password = txtNewPassword.Text;
			nuUtility.uUtility.ShowInfoMessage("The password was changed successfully.", "Change Password");
			initControls();
		}
	}
}
