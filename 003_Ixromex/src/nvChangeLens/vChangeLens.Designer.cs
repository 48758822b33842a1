using Ixromex.npChangeLens;
using Ixromex.nuUtility;
using System.Diagnostics;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Ixromex.npException;

namespace Ixromex.nvChangeLens
{
	internal class vChangeLens : Form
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

		private Label Label1;
		private Label Label2;
		private Button btnClose;
        private Label label3;
        private Label label4;


		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]private void InitializeComponent()
		{
            this.Label1 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(12, 14);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(403, 27);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "The camera shutter has been closed and it is now safe to change the camera lens.";
            // 
            // Label2
            // 
            this.Label2.Location = new System.Drawing.Point(32, 41);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(257, 22);
            this.Label2.TabIndex = 1;
            this.Label2.Text = "1. Install the new lens on the camera.";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(347, 72);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(32, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(257, 22);
            this.label3.TabIndex = 4;
            this.label3.Text = "2. Close this window to open the shutter.";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(32, 81);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(257, 22);
            this.label4.TabIndex = 5;
            this.label4.Text = "3. Select the new lens in the software.";
            // 
            // vChangeLens
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(419, 107);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.Label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "vChangeLens";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Close Camera Shutter";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vChangeLens_FormClosed);
            this.Load += new System.EventHandler(this.vChangeLens_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vChangeLens_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vChangeLens_KeyPress);
            this.ResumeLayout(false);

		}

		public vChangeLens()
		{
			InitializeComponent();
			
            this.Text = "Change Camera Lens";
			this.ShowInTaskbar = false;
		}

		private void vChangeLens_Load(object sender, System.EventArgs e)
		{
			KeyPreview = true;
			setFormSizeAndLocation();
			pChangeLens.g_FLoaded = true;
		}

        private void setFormSizeAndLocation()
        {
        }

        private void vChangeLens_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            pChangeLens.g_FLoaded = false;
        }

        private void vChangeLens_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            uUtility.KeyIsDown(e);
		}

		private void vChangeLens_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            uUtility.KeyIsPress(e);
        }

		private void btnClose_Click(object sender, System.EventArgs e)
		{           
            this.Close();
		}


    }

}
