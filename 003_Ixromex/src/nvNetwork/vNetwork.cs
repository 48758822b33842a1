/*
 * Network settings tool window: the left column shows camera values (two radios plus address,
 * netmask and gateway boxes), and the right column holds editable values that are passed to
 * pNetwork as soon as each is edited. Each editable masked box, when it loses focus, turns its
 * dotted text into a single 12-digit number and hands it to a pNetwork setter, or shows a warning
 * if the text does not fit. Loading raises pNetwork.g_FLoaded and calls SetIni_vNetwork; closing
 * saves the window position and lowers the flag. Write-only properties at the end let other code
 * fill the editable boxes.
 */
namespace Ixromex.nvNetwork
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	using Ixromex.npNetwork;
	using Ixromex.npUserPref;
	using Ixromex.nuUtility;
	using Ixromex.npException;
	using Ixromex.npMsgBox;

	internal class vNetwork : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code
		
		//Required by the Windows Form Designer
		private System.ComponentModel.Container components; 
		
		/// <summary>
		/// These radios are internal, so other code in the assembly can reach them; AutoCheck is
		/// false on all four, so a click never changes the check mark by itself and the checked
		/// state must be set from code.
		/// </summary>
		internal System.Windows.Forms.RadioButton radDhcpRead;
		internal System.Windows.Forms.RadioButton radStaticRead;
		internal System.Windows.Forms.RadioButton radStatic;
		internal System.Windows.Forms.RadioButton radDhcpSet;
		private System.Windows.Forms.Label lblIPAddress;
		private System.Windows.Forms.MaskedTextBox mtbConnectionIPAddress;
		private System.Windows.Forms.GroupBox GroupBox1;
		private System.Windows.Forms.Label Label1;
		private System.Windows.Forms.MaskedTextBox mtbCameraIpAddressRead;
		private System.Windows.Forms.GroupBox GroupBox2;
		private System.Windows.Forms.GroupBox GroupBox3;
		private System.Windows.Forms.Button btnSetCamera;
		private System.Windows.Forms.Button btnReadCamera;
		private System.Windows.Forms.Label Label3;
		private System.Windows.Forms.MaskedTextBox mtbGatewayRead;
		private System.Windows.Forms.Label Label2;
		private System.Windows.Forms.MaskedTextBox mtbNetmaskRead;
		private System.Windows.Forms.Label Label4;
		private System.Windows.Forms.MaskedTextBox mtbGateway;
		private System.Windows.Forms.Label Label5;
		private System.Windows.Forms.MaskedTextBox mtbNetmask;
		private System.Windows.Forms.Label Label6;
		private System.Windows.Forms.GroupBox GroupBox4;
		private System.Windows.Forms.MaskedTextBox mtbCameraIpAddress;
		private System.Windows.Forms.Button btnLoadDefaultSettings;
		private CustomMenuStrip.cusMenuStrip mstNetwork;
		private System.Windows.Forms.ToolStripMenuItem mnuFile;
		private System.Windows.Forms.ToolStripMenuItem mnuExit;
		private System.Windows.Forms.ToolStripMenuItem mnuHelp;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// The finally block makes sure base.Dispose still runs if disposing the designer
			// components throws.
			try
			{
				if(disposing)
				{
					if(components != null)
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
		
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.lblIPAddress = new System.Windows.Forms.Label();
			this.mtbConnectionIPAddress = new System.Windows.Forms.MaskedTextBox();
			this.radDhcpRead = new System.Windows.Forms.RadioButton();
			this.radStaticRead = new System.Windows.Forms.RadioButton();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.mtbCameraIpAddressRead = new System.Windows.Forms.MaskedTextBox();
			this.GroupBox2 = new System.Windows.Forms.GroupBox();
			this.btnLoadDefaultSettings = new System.Windows.Forms.Button();
			this.GroupBox3 = new System.Windows.Forms.GroupBox();
			this.Label4 = new System.Windows.Forms.Label();
			this.mtbGateway = new System.Windows.Forms.MaskedTextBox();
			this.Label5 = new System.Windows.Forms.Label();
			this.mtbNetmask = new System.Windows.Forms.MaskedTextBox();
			this.Label6 = new System.Windows.Forms.Label();
			this.GroupBox4 = new System.Windows.Forms.GroupBox();
			this.radStatic = new System.Windows.Forms.RadioButton();
			this.radDhcpSet = new System.Windows.Forms.RadioButton();
			this.mtbCameraIpAddress = new System.Windows.Forms.MaskedTextBox();
			this.Label3 = new System.Windows.Forms.Label();
			this.mtbGatewayRead = new System.Windows.Forms.MaskedTextBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.mtbNetmaskRead = new System.Windows.Forms.MaskedTextBox();
			this.btnReadCamera = new System.Windows.Forms.Button();
			this.btnSetCamera = new System.Windows.Forms.Button();
			this.mstNetwork = new CustomMenuStrip.cusMenuStrip();
			this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.GroupBox1.SuspendLayout();
			this.GroupBox2.SuspendLayout();
			this.GroupBox3.SuspendLayout();
			this.GroupBox4.SuspendLayout();
			this.mstNetwork.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblIPAddress
			// 
			this.lblIPAddress.AutoSize = true;
			this.lblIPAddress.Location = new System.Drawing.Point(16, 21);
			this.lblIPAddress.Name = "lblIPAddress";
			this.lblIPAddress.Size = new System.Drawing.Size(115, 13);
			this.lblIPAddress.TabIndex = 21;
			this.lblIPAddress.Text = "Connection IP Address";
			// 
			// mtbConnectionIPAddress
			// 
			this.mtbConnectionIPAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mtbConnectionIPAddress.Location = new System.Drawing.Point(16, 37);
			this.mtbConnectionIPAddress.Mask = "000.000.000.000";
			this.mtbConnectionIPAddress.Name = "mtbConnectionIPAddress";
			this.mtbConnectionIPAddress.Size = new System.Drawing.Size(100, 20);
			this.mtbConnectionIPAddress.TabIndex = 0;
			this.mtbConnectionIPAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.mtbConnectionIPAddress.LostFocus += new System.EventHandler(this.medConnectionIPAddress_LostFocus);
            // 
            // radDhcpRead
            // 
            this.radDhcpRead.AutoCheck = false;
			this.radDhcpRead.AutoSize = true;
			this.radDhcpRead.Location = new System.Drawing.Point(16, 19);
			this.radDhcpRead.Name = "radDhcpRead";
			this.radDhcpRead.Size = new System.Drawing.Size(55, 17);
			this.radDhcpRead.TabIndex = 0;
			this.radDhcpRead.TabStop = true;
			this.radDhcpRead.Text = "DHCP";
			this.radDhcpRead.UseVisualStyleBackColor = true;
			// 
			// radStaticRead
			// 
			this.radStaticRead.AutoCheck = false;
			this.radStaticRead.AutoSize = true;
			this.radStaticRead.Location = new System.Drawing.Point(16, 42);
			this.radStaticRead.Name = "radStaticRead";
			this.radStaticRead.Size = new System.Drawing.Size(52, 17);
			this.radStaticRead.TabIndex = 1;
			this.radStaticRead.TabStop = true;
			this.radStaticRead.Text = "Static";
			this.radStaticRead.UseVisualStyleBackColor = true;
			// 
			// GroupBox1
			// 
			this.GroupBox1.Controls.Add(this.radStaticRead);
			this.GroupBox1.Controls.Add(this.radDhcpRead);
			this.GroupBox1.Location = new System.Drawing.Point(16, 53);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(100, 68);
			this.GroupBox1.TabIndex = 2;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "IP Addressing";
			// 
			// Label1
			// 
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(16, 129);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(97, 13);
			this.Label1.TabIndex = 26;
			this.Label1.Text = "Camera IP Address";
			// 
			// mtbCameraIpAddressRead
			// 
			this.mtbCameraIpAddressRead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mtbCameraIpAddressRead.Location = new System.Drawing.Point(16, 145);
			this.mtbCameraIpAddressRead.Mask = "000.000.000.000";
			this.mtbCameraIpAddressRead.Name = "mtbCameraIpAddressRead";
			this.mtbCameraIpAddressRead.Size = new System.Drawing.Size(100, 20);
			this.mtbCameraIpAddressRead.TabIndex = 4;
			this.mtbCameraIpAddressRead.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// GroupBox2
			// 
			this.GroupBox2.Controls.Add(this.mtbConnectionIPAddress);
			this.GroupBox2.Controls.Add(this.lblIPAddress);
			this.GroupBox2.Location = new System.Drawing.Point(12, 32);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Size = new System.Drawing.Size(262, 73);
			this.GroupBox2.TabIndex = 1;
			this.GroupBox2.TabStop = false;
			this.GroupBox2.Text = "Software Settings";
			// 
			// btnLoadDefaultSettings
			// 
			this.btnLoadDefaultSettings.Location = new System.Drawing.Point(154, 374);
			this.btnLoadDefaultSettings.Name = "btnLoadDefaultSettings";
			this.btnLoadDefaultSettings.Size = new System.Drawing.Size(120, 23);
			this.btnLoadDefaultSettings.TabIndex = 3;
			this.btnLoadDefaultSettings.Text = "Load Default Settings";
			this.btnLoadDefaultSettings.UseVisualStyleBackColor = true;
			this.btnLoadDefaultSettings.Click += new System.EventHandler(this.btnLoadDefaultSettings_Click);
			// 
			// GroupBox3
			// 
			this.GroupBox3.Controls.Add(this.Label4);
			this.GroupBox3.Controls.Add(this.mtbGateway);
			this.GroupBox3.Controls.Add(this.Label5);
			this.GroupBox3.Controls.Add(this.mtbNetmask);
			this.GroupBox3.Controls.Add(this.Label6);
			this.GroupBox3.Controls.Add(this.GroupBox4);
			this.GroupBox3.Controls.Add(this.mtbCameraIpAddress);
			this.GroupBox3.Controls.Add(this.Label3);
			this.GroupBox3.Controls.Add(this.mtbGatewayRead);
			this.GroupBox3.Controls.Add(this.Label2);
			this.GroupBox3.Controls.Add(this.mtbNetmaskRead);
			this.GroupBox3.Controls.Add(this.btnReadCamera);
			this.GroupBox3.Controls.Add(this.btnSetCamera);
			this.GroupBox3.Controls.Add(this.Label1);
			this.GroupBox3.Controls.Add(this.GroupBox1);
			this.GroupBox3.Controls.Add(this.mtbCameraIpAddressRead);
			this.GroupBox3.Location = new System.Drawing.Point(12, 111);
			this.GroupBox3.Name = "GroupBox3";
			this.GroupBox3.Size = new System.Drawing.Size(262, 257);
			this.GroupBox3.TabIndex = 2;
			this.GroupBox3.TabStop = false;
			this.GroupBox3.Text = "Camera Settings";
			// 
			// Label4
			// 
			this.Label4.AutoSize = true;
			this.Label4.Location = new System.Drawing.Point(146, 207);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(49, 13);
			this.Label4.TabIndex = 39;
			this.Label4.Text = "Gateway";
			// 
			// mtbGateway
			// 
			this.mtbGateway.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mtbGateway.Location = new System.Drawing.Point(146, 223);
			this.mtbGateway.Mask = "000.000.000.000";
			this.mtbGateway.Name = "mtbGateway";
			this.mtbGateway.Size = new System.Drawing.Size(100, 20);
			this.mtbGateway.TabIndex = 9;
			this.mtbGateway.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.mtbGateway.LostFocus += new System.EventHandler(this.medGateway_LostFocus);
			// 
			// Label5
			// 
			this.Label5.AutoSize = true;
			this.Label5.Location = new System.Drawing.Point(146, 168);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(49, 13);
			this.Label5.TabIndex = 37;
			this.Label5.Text = "Netmask";
			// 
			// mtbNetmask
			// 
			this.mtbNetmask.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mtbNetmask.Location = new System.Drawing.Point(146, 184);
			this.mtbNetmask.Mask = "000.000.000.000";
			this.mtbNetmask.Name = "mtbNetmask";
			this.mtbNetmask.Size = new System.Drawing.Size(100, 20);
			this.mtbNetmask.TabIndex = 8;
			this.mtbNetmask.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.mtbNetmask.LostFocus += new System.EventHandler(this.medNetmask_LostFocus);
			// 
			// Label6
			// 
			this.Label6.AutoSize = true;
			this.Label6.Location = new System.Drawing.Point(146, 129);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(97, 13);
			this.Label6.TabIndex = 35;
			this.Label6.Text = "Camera IP Address";
			// 
			// GroupBox4
			// 
			this.GroupBox4.Controls.Add(this.radStatic);
			this.GroupBox4.Controls.Add(this.radDhcpSet);
			this.GroupBox4.Location = new System.Drawing.Point(146, 53);
			this.GroupBox4.Name = "GroupBox4";
			this.GroupBox4.Size = new System.Drawing.Size(100, 68);
			this.GroupBox4.TabIndex = 3;
			this.GroupBox4.TabStop = false;
			this.GroupBox4.Text = "IP Addressing";
			// 
			// radStatic
			// 
			this.radStatic.AutoCheck = false;
			this.radStatic.AutoSize = true;
			this.radStatic.Location = new System.Drawing.Point(16, 42);
			this.radStatic.Name = "radStatic";
			this.radStatic.Size = new System.Drawing.Size(52, 17);
			this.radStatic.TabIndex = 1;
			this.radStatic.TabStop = true;
			this.radStatic.Text = "Static";
			this.radStatic.UseVisualStyleBackColor = true;
			this.radStatic.Click += new System.EventHandler(this.radStaticSet_Click);
			// 
			// radDhcpSet
			// 
			this.radDhcpSet.AutoCheck = false;
			this.radDhcpSet.AutoSize = true;
			this.radDhcpSet.Location = new System.Drawing.Point(16, 19);
			this.radDhcpSet.Name = "radDhcpSet";
			this.radDhcpSet.Size = new System.Drawing.Size(55, 17);
			this.radDhcpSet.TabIndex = 0;
			this.radDhcpSet.TabStop = true;
			this.radDhcpSet.Text = "DHCP";
			this.radDhcpSet.UseVisualStyleBackColor = true;
			this.radDhcpSet.Click += new System.EventHandler(this.radDhcpSet_Click);
			// 
			// mtbCameraIpAddress
			// 
			this.mtbCameraIpAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mtbCameraIpAddress.Location = new System.Drawing.Point(146, 145);
			this.mtbCameraIpAddress.Mask = "000.000.000.000";
			this.mtbCameraIpAddress.Name = "mtbCameraIpAddress";
			this.mtbCameraIpAddress.Size = new System.Drawing.Size(100, 20);
			this.mtbCameraIpAddress.TabIndex = 7;
			this.mtbCameraIpAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.mtbCameraIpAddress.LostFocus += new System.EventHandler(this.medCameraIPAddress_LostFocus);
			// 
			// Label3
			// 
			this.Label3.AutoSize = true;
			this.Label3.Location = new System.Drawing.Point(16, 207);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(49, 13);
			this.Label3.TabIndex = 32;
			this.Label3.Text = "Gateway";
			// 
			// mtbGatewayRead
			// 
			this.mtbGatewayRead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mtbGatewayRead.Location = new System.Drawing.Point(16, 223);
			this.mtbGatewayRead.Mask = "000.000.000.000";
			this.mtbGatewayRead.Name = "mtbGatewayRead";
			this.mtbGatewayRead.Size = new System.Drawing.Size(100, 20);
			this.mtbGatewayRead.TabIndex = 6;
			this.mtbGatewayRead.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// Label2
			// 
			this.Label2.AutoSize = true;
			this.Label2.Location = new System.Drawing.Point(16, 168);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(49, 13);
			this.Label2.TabIndex = 30;
			this.Label2.Text = "Netmask";
			// 
			// mtbNetmaskRead
			// 
			this.mtbNetmaskRead.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mtbNetmaskRead.Location = new System.Drawing.Point(16, 184);
			this.mtbNetmaskRead.Mask = "000.000.000.000";
			this.mtbNetmaskRead.Name = "mtbNetmaskRead";
			this.mtbNetmaskRead.Size = new System.Drawing.Size(100, 20);
			this.mtbNetmaskRead.TabIndex = 5;
			this.mtbNetmaskRead.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnReadCamera
			// 
			this.btnReadCamera.Location = new System.Drawing.Point(16, 24);
			this.btnReadCamera.Name = "btnReadCamera";
			this.btnReadCamera.Size = new System.Drawing.Size(100, 23);
			this.btnReadCamera.TabIndex = 0;
			this.btnReadCamera.Text = "Read Camera";
			this.btnReadCamera.UseVisualStyleBackColor = true;
			// 
			// btnSetCamera
			// 
			this.btnSetCamera.Location = new System.Drawing.Point(146, 24);
			this.btnSetCamera.Name = "btnSetCamera";
			this.btnSetCamera.Size = new System.Drawing.Size(100, 23);
			this.btnSetCamera.TabIndex = 1;
			this.btnSetCamera.Text = "Set Camera";
			this.btnSetCamera.UseVisualStyleBackColor = true;
			// 
			// mstNetwork
			// 
			this.mstNetwork.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuHelp});
			this.mstNetwork.Location = new System.Drawing.Point(0, 0);
			this.mstNetwork.Name = "mstNetwork";
			this.mstNetwork.Size = new System.Drawing.Size(286, 24);
			this.mstNetwork.TabIndex = 0;
			this.mstNetwork.Text = "MenuStrip1";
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
			// vNetwork
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(286, 407);
			this.Controls.Add(this.mstNetwork);
			this.Controls.Add(this.btnLoadDefaultSettings);
			this.Controls.Add(this.GroupBox3);
			this.Controls.Add(this.GroupBox2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.MainMenuStrip = this.mstNetwork;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "vNetwork";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Network Settings";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vNetwork_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vNetwork_FormClosed);
			this.Load += new System.EventHandler(this.vNetwork_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vNetwork_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vNetwork_KeyPress);
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox2.PerformLayout();
			this.GroupBox3.ResumeLayout(false);
			this.GroupBox3.PerformLayout();
			this.GroupBox4.ResumeLayout(false);
			this.GroupBox4.PerformLayout();
			this.mstNetwork.ResumeLayout(false);
			this.mstNetwork.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
		#endregion

		// *************************************************************************
		public vNetwork()
			: base()
			{
				InitializeComponent();
				this.Text = "Network Settings";
				this.ShowInTaskbar = false;
			}

		/// <summary>
		/// g_FLoaded stays true from here until vNetwork_FormClosed; any exception is passed to
		/// pException rather than stopping the load.
		/// </summary>
		private void vNetwork_Load(System.Object sender, System.EventArgs e)
		{
			try
			{
				this.KeyPreview = true;
				setFormSizeAndLocation();
				pNetwork.g_FLoaded = true;

				pNetwork.SetIni_vNetwork();
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Restores the saved position only when the preference is on and the saved corner leaves
		/// the whole form inside the main window's size. For example, with a 1024x768 main window
		/// and a 300x450 form, a saved Top from 0 to 318 and a saved Left from 0 to 724 are
		/// accepted. Anything else falls back to the default placement.
		/// </summary>
		private void setFormSizeAndLocation()
		{
			Point tempPoint = new Point();
			Point actPoint = new Point();

			try
			{
				if (pUserPref.g_RemWindowLocAndSize && pNetwork.g_WindowTop >= 0 && pNetwork.g_WindowLeft >= 0 && 
					pNetwork.g_WindowTop <= uMain.VUi.Height - this.Height && 
					pNetwork.g_WindowLeft <= uMain.VUi.Width - this.Width)//HiPowLoc
				{
					this.Top = pNetwork.g_WindowTop;
					this.Left = pNetwork.g_WindowLeft;
				}
				else
				{
					// The default spot is just right of the IpanSlider area, level with its top;
					// that point is in the main window's client coordinates, so it is converted to
					// screen coordinates before being assigned to Location.
					tempPoint = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
					actPoint = uMain.VUi.PointToScreen(tempPoint);
					this.Location = actPoint;
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Saves the corner that setFormSizeAndLocation checks and restores the next time the form
		/// opens.
		/// </summary>
		private void vNetwork_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			pNetwork.g_WindowTop = this.Top;
			pNetwork.g_WindowLeft = this.Left;
		}

		private void vNetwork_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			pNetwork.g_FLoaded = false;
		}

		/// <summary>
		/// KeyPreview is true, so key events reach the form before the focused control and are
		/// passed on to uUtility.
		/// </summary>
		private void vNetwork_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			uUtility.KeyIsDown(e);
		}

		private void vNetwork_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			uUtility.KeyIsPress(e);
		}

		private void initControls()
		{
		}

		private void medConnectionIPAddress_LostFocus(System.Object sender, System.EventArgs e)
		{
			string tempString = "";
			bool isInvalid = false;
			long myNum = 0;

			try
			{
				tempString = mtbConnectionIPAddress.Text;
				if (tempString.Length == 15)
				{
					tempString = tempString.Substring(0, 3) + tempString.Substring(4, 3) + 
						tempString.Substring(8, 3) + tempString.Substring(12, 3);
					if (Int64.TryParse(tempString, out myNum))
					{
						pNetwork.SetIni_ConnectionIPAddress(myNum);
					}
					else
					{
						isInvalid = true;
					}
				}
				else
				{
					isInvalid = true;
				}

				if (isInvalid)
				{
					uUtility.ShowExclamMessage("The Connection IP Address: " + tempString +
						" is not in the correct format.", "", "Invalid IP Address", true);
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		private void btnLoadDefaultSettings_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				if (pMsgBox.ShowformInvoke("Are you sure you want to load the default settings?\r\n\n" +
					"After loading the defaults, you must press the Set Camera button to write the camera settings to camera memory.",
					"Load Default Network Settings",
					pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question,
					pMsgBox.E_Default.button2, false,
					pMsgBox.E_DoNoShowType.deleteAllReg) == 0)
				{
					pNetwork.SetIni_ConnectionIPAddress(169254100100);
					pNetwork.SetIni_IPAddressing(pNetwork.E_IPAddressing.dhcp);
					pNetwork.SetIni_CameraIPAddress(169254100100);
					pNetwork.SetIni_CameraNetmask(255255000000);
					pNetwork.SetIni_CameraGateway(0);
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Only stores the addressing mode in pNetwork; because AutoCheck is off, this handler does
		/// not change which radio shows as checked.
		/// </summary>
		private void radDhcpSet_Click(object sender, System.EventArgs e)
		{
			pNetwork.SetIni_IPAddressing(pNetwork.E_IPAddressing.dhcp);
		}

		private void radStaticSet_Click(object sender, System.EventArgs e)
		{
			pNetwork.SetIni_IPAddressing(pNetwork.E_IPAddressing.static_);
		}

		/// <summary>
		/// Uses the same 15-character check and dot-stripping as medConnectionIPAddress_LostFocus,
		/// storing the result as the camera address.
		/// </summary>
		private void medCameraIPAddress_LostFocus(System.Object sender, System.EventArgs e)
		{
			string tempString = "";
			bool isInvalid = false;
			long myNum = 0;

			try
			{
				tempString = mtbCameraIpAddress.Text;
				if (tempString.Length == 15)
				{
					tempString = tempString.Substring(0, 3) + tempString.Substring(4, 3) +
						tempString.Substring(8, 3) + tempString.Substring(12, 3);
					if (Int64.TryParse(tempString, out myNum))
					{
						pNetwork.SetIni_CameraIPAddress(myNum);
					}
					else
					{
						isInvalid = true;
					}
				}
				else
				{
					isInvalid = true;
				}

				if (isInvalid)
				{
					uUtility.ShowExclamMessage("The Camera IP Address: " + tempString +
						" is not in the correct format.", "", "Enter Camera IP Address", true);
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		private void medNetmask_LostFocus(System.Object sender, System.EventArgs e)
		{
			string tempString = "";
			bool isInvalid = false;
			long myNum = 0;

			try
			{
				tempString = mtbNetmask.Text;
				if (tempString.Length == 15)
				{
					tempString = tempString.Substring(0, 3) + tempString.Substring(4, 3) +
						tempString.Substring(8, 3) + tempString.Substring(12, 3);
					if (Int64.TryParse(tempString, out myNum))
					{
						pNetwork.SetIni_CameraNetmask(myNum);
					}
					else
					{
						isInvalid = true;
					}
				}
				else
				{
					isInvalid = true;
				}

				if (isInvalid)
				{
					uUtility.ShowExclamMessage("The Camera IP Address " + tempString +
						" is not in the correct format.", "", "Enter Netmask IP Address", true);
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Uses the same conversion as the other address boxes, storing the result as the camera
		/// gateway.
		/// </summary>
		private void medGateway_LostFocus(System.Object sender, System.EventArgs e)
		{
			string tempString = "";
			bool isInvalid = false;
			long myNum = 0;

			try
			{
				tempString = mtbGateway.Text;
				if (tempString.Length == 15)
				{
					tempString = tempString.Substring(0, 3) + tempString.Substring(4, 3) +
						tempString.Substring(8, 3) + tempString.Substring(12, 3);
					if (Int64.TryParse(tempString, out myNum))
					{
						pNetwork.SetIni_CameraGateway(Int64.Parse(tempString));
					}
					else
					{
						isInvalid = true;
					}
				}
				else
				{
					isInvalid = true;
				}

				if (isInvalid)
				{
					uUtility.ShowExclamMessage("The Camera IP Address " + tempString +
						" is not in the correct format.", "", "Enter Gateway IP Address", true);
				}
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		#region Form Get valued

		/// <summary>
		/// Setting Text from code does not raise LostFocus, so values filled in through these
		/// properties are not sent back to pNetwork.
		/// </summary>
		public string ImtbConnectionIPAddress_Text
		{
			set { this.mtbConnectionIPAddress.Text = value; }
		}

		public string ImtbCameraIPAddress_Text
		{
			set { this.mtbCameraIpAddress.Text = value; }
		}

		public string ImtbNetmask_Text
		{
			set { this.mtbNetmask.Text = value; }
		}

		public string ImtbGateway_Text
		{
			set { this.mtbGateway.Text = value; }
		}

		#endregion Form Get valued

		private void mnuExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void mnuHelp_Click(object sender, EventArgs e)
		{
			// Opens the application help file at the network settings topic, with this form as the
			// parent.
			Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "settings_network.html");
		}
 
	} //vNetwork
} //Ixromex.nvNetwork
