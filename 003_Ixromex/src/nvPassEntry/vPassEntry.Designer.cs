namespace Ixromex.nvPassEntry {
	partial class vPassEntry : System.Windows.Forms.Form {
		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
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
		private System.ComponentModel.Container components;

		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Label Label1;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnChangePassword;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnChangePassword = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			//txtPassword
			//
			this.txtPassword.Location = new System.Drawing.Point(102, 11);
			this.txtPassword.MaxLength = 8;
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.ShortcutsEnabled = false;
			this.txtPassword.Size = new System.Drawing.Size(60, 20);
			this.txtPassword.TabIndex = 0;
			this.txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtPassword_KeyPress);
			//
			//Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(12, 14);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(84, 13);
			this.Label1.TabIndex = 3;
			this.Label1.Text = "Enter Password:";
			//
			//btnOK
			//
			this.btnOK.Location = new System.Drawing.Point(136, 42);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(60, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(btnOK_Click);
			//
			//btnCancel
			//
			this.btnCancel.Location = new System.Drawing.Point(136, 71);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(60, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(btnCancel_Click);
			//
			//btnChangePassword
			//
			this.btnChangePassword.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnChangePassword.Location = new System.Drawing.Point(15, 42);
			this.btnChangePassword.Name = "btnChangePassword";
			this.btnChangePassword.Size = new System.Drawing.Size(110, 23);
			this.btnChangePassword.TabIndex = 4;
			this.btnChangePassword.Text = "Change Password";
			this.btnChangePassword.Click += new System.EventHandler(btnChangePassword_Click);
			//
			//vPassEntry
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(205, 103);
			this.Controls.Add(this.btnChangePassword);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.Label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "vPassEntry";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Password Verification";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(vPassEntry_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(vPassEntry_FormClosed);
			this.Load += new System.EventHandler(vPassEntry_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(vPassEntry_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(vPassEntry_KeyPress);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
