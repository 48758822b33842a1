/*
 * A small tool window lets the user pick a maximum resolution from a fixed list. Each committed
 * pick is sent to pOverSettings.SetIni_MaxResolution. On load the window positions itself, sets
 * pOverSettings.g_FLoaded, checks IbtnSettings on the pOverUi form if that form is loaded, fills
 * the list and then calls SetIni_vOverSettings. On closing it stores its position, and once closed
 * it clears the same flags. Key events are passed to the shared uUtility handlers.
 */
#pragma warning disable 109
namespace Ixromex.nvOverSettings
{
	using System;
	internal partial class vOverSettings : System.Windows.Forms.Form
	{
		#region " Windows Form Designer generated code "

		/// <summary>
		/// Releases the designer container only on explicit disposal, and base.Dispose still runs
		/// if that throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					if (!(components == null))
					{
						components.Dispose();
					}
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		
		private System.ComponentModel.Container components = null; 
		private System.Windows.Forms.ComboBox cboMaxResolution; 
		private System.Windows.Forms.Label Label1; 
		private CustomMenuStrip.cusMenuStrip mstOverlaySettings; 
		private System.Windows.Forms.ToolStripMenuItem mnuFile; 
		private System.Windows.Forms.ToolStripMenuItem mnuExit; 
		private System.Windows.Forms.ToolStripMenuItem mnuHelp; 

		private void InitializeComponent()
		{
			this.cboMaxResolution = new System.Windows.Forms.ComboBox();
			this.cboMaxResolution.SelectionChangeCommitted += new System.EventHandler(this.cboMaxResolution_SelectionChangeCommitted);
			this.Label1 = new System.Windows.Forms.Label();
			this.mstOverlaySettings = new CustomMenuStrip.cusMenuStrip();
			this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
			this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
			this.Load += new System.EventHandler(this.vOverSettings_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vOverSettings_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vOverSettings_FormClosed);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vOverSettings_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vOverSettings_KeyPress);
			this.mstOverlaySettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// cboMaxResolution
			// 
			this.cboMaxResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboMaxResolution.FormattingEnabled = true;
			this.cboMaxResolution.Location = new System.Drawing.Point(15, 50);
			this.cboMaxResolution.Name = "cboMaxResolution";
			this.cboMaxResolution.Size = new System.Drawing.Size(100, 21);
			this.cboMaxResolution.TabIndex = 1;
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(12, 34);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(80, 13);
			this.Label1.TabIndex = 0;
			this.Label1.Text = "Max Resolution";
			// 
			// mstOverlaySettings
			// 
			this.mstOverlaySettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.mnuFile, this.mnuHelp});
			this.mstOverlaySettings.Location = new System.Drawing.Point(0, 0);
			this.mstOverlaySettings.Name = "mstOverlaySettings";
			this.mstOverlaySettings.Size = new System.Drawing.Size(164, 24);
			this.mstOverlaySettings.TabIndex = 0;
			this.mstOverlaySettings.Text = "MenuStrip1";
			// 
			// mnuFile
			// 
			this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.mnuExit});
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.Size = new System.Drawing.Size(37, 20);
			this.mnuFile.Text = "&File";
			// 
			// mnuExit
			// 
			this.mnuExit.Name = "mnuExit";
			this.mnuExit.Size = new System.Drawing.Size(93, 22);
			this.mnuExit.Text = "E&xit";
			// 
			// mnuHelp
			// 
			this.mnuHelp.Name = "mnuHelp";
			this.mnuHelp.Size = new System.Drawing.Size(44, 20);
			this.mnuHelp.Text = "&Help";
			// 
			// vOverSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(164, 85);
			this.Controls.Add(this.mstOverlaySettings);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.cboMaxResolution);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.MainMenuStrip = this.mstOverlaySettings;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "vOverSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Overlay Settings";
			this.mstOverlaySettings.ResumeLayout(false);
			this.mstOverlaySettings.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region "       InstanceConstructor"
		public vOverSettings()
		{
			this.InitializeComponent();
			this.Text = "Overlay Settings";
			this.ShowInTaskbar = false;
			
		}
#endregion

		#region "       AttachedEventHandlers"
		private void vOverSettings_Load(object sender, System.EventArgs e)
		{
			try
			{
				this.KeyPreview = true;
				setFormSizeAndLocation();
				Ixromex.npOverSettings.pOverSettings.g_FLoaded = true;
				if (Ixromex.npOverUi.pOverUi.g_FLoaded)
				{
					Ixromex.npOverUi.pOverUi.g_Form.IbtnSettings_Checked = true;
				}
				// The items must exist before SetIni_vOverSettings runs, because a ComboBox throws
				// ArgumentOutOfRangeException when SelectedIndex is set past its item count.
				this.populateControls();
				Ixromex.npOverSettings.pOverSettings.SetIni_vOverSettings();
			}
			catch (Exception ex)
			{
				// Any failure during load goes to ProcessException instead of escaping the Load
				// event.
				Ixromex.npException.pException.ProcessException(ex, true);
			}
		}

		private void setFormSizeAndLocation()
		{
			System.Drawing.Point v_Coordinate = default(System.Drawing.Point);
			System.Drawing.Point v_ClientCoordinate = default(System.Drawing.Point);

			try { 
				//Set location and size
				if (Ixromex.npUserPref.pUserPref.g_RemWindowLocAndSize && Ixromex.npOverSettings.pOverSettings.g_WindowTop >= 0 && Ixromex.npOverSettings.pOverSettings.g_WindowLeft >= 0 && Ixromex.npOverSettings.pOverSettings.g_WindowTop <= Ixromex.uMain.VUi.Height - this.Height && Ixromex.npOverSettings.pOverSettings.g_WindowLeft <= Ixromex.uMain.VUi.Width - this.Width)
				{
					this.Top = Ixromex.npOverSettings.pOverSettings.g_WindowTop;
					this.Left = Ixromex.npOverSettings.pOverSettings.g_WindowLeft;
				}
				else
				{
					// Otherwise the window is placed at the top-right corner of VUi's slider
					// panel, converted from VUi client coordinates to screen coordinates. Manual
					// StartPosition keeps this Location.
					v_Coordinate = new System.Drawing.Point(Ixromex.uMain.VUi.IpanSlider_Left + Ixromex.uMain.VUi.IpanSlider_Width, Ixromex.uMain.VUi.IpanSlider_Top);
					v_ClientCoordinate = Ixromex.uMain.VUi.PointToScreen(v_Coordinate);
					this.Location = v_ClientCoordinate;
				}
			}
			catch (Exception ex) {
				Ixromex.npException.pException.ProcessException(ex, true);
			}
		}

		private void vOverSettings_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// The position is stored even when remembering is off, so it is ready if the user
			// preference changes later.
			Ixromex.npOverSettings.pOverSettings.g_WindowTop = this.Top;
			Ixromex.npOverSettings.pOverSettings.g_WindowLeft = this.Left;
		}
		
		private void vOverSettings_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			Ixromex.npOverSettings.pOverSettings.g_FLoaded = false;
			if (Ixromex.npOverUi.pOverUi.g_FLoaded)
			{
				Ixromex.npOverUi.pOverUi.g_Form.IbtnSettings_Checked = false;
			}
		}

		private void vOverSettings_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Ixromex.nuUtility.uUtility.KeyIsDown(e);
		}
		
		private void vOverSettings_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			Ixromex.nuUtility.uUtility.KeyIsPress(e);
		}
		#endregion
		
		#region "       Methods"
		private void populateControls()
		{
			cboMaxResolution.Items.Clear();
			cboMaxResolution.Items.Add("640 x 480");
			cboMaxResolution.Items.Add("1280 x 960");
			cboMaxResolution.Items.Add("2560 x 1920");
			cboMaxResolution.Items.Add("3840 x 2880");
			cboMaxResolution.Items.Add("5120 x 3840");
		}

		private void cboMaxResolution_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// The index is cast straight to E_MaxResolution, so index 0 ("640 x 480") becomes enum
			// value 0. The order of the items in populateControls and the enum values must stay
			// aligned.
			Ixromex.npOverSettings.pOverSettings.SetIni_MaxResolution((Ixromex.npOverSettings.pOverSettings.E_MaxResolution)(this.cboMaxResolution.SelectedIndex));
		}
#endregion
		
		#region "       Properties"
		/// <summary>
		/// Write-only, so other code can set the selection but cannot read it back.
		/// </summary>
		public int IcboMaxResolution_SelectedIndex
		{
			set
			{
				this.cboMaxResolution.SelectedIndex = value;
			}
		}
#endregion

		#region "       Control Event Handlers"
		private void mnuExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void mnuHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the overlay_settings.html topic inside g_HelpFile.
			System.Windows.Forms.Help.ShowHelp(this, Ixromex.nuUtility.uUtility.g_HelpFile, System.Windows.Forms.HelpNavigator.Topic, "overlay_settings.html");
		}
		#endregion

	}
}
