/*
 * Shows three violation image slots in a borderless window that has no taskbar entry, and lets
 * other code drive them through handle, visibility and text properties. Each slot is a thermal
 * panel and a visual panel placed at the same spot. On load the form positions itself against the
 * main UI, lays out its panels, zooms the MIL displays, then calls the pTsViol setup routines in a
 * fixed order. Pausing is kept in the shared flag pTsViol.g_ViolationPaused, and a timer makes the
 * pause button blink while it is set. A click on a panel sends its slot index to the review form,
 * and Clear empties the buffers and sequence state of all three slots.
 */
using Matrox.MatroxImagingLibrary;
using Ixromex.npException;
using Ixromex.npTsReview;
using Ixromex.npTsViol;
using Ixromex.npMsgBox;
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Ixromex.nuCal;
using Ixromex.nuImage;
using Ixromex.nuUtility;
using Ixromex.npUi;
using System.Threading;

namespace Ixromex.nvTsViol {
	internal partial class vTsViol : Form {
		// Used to append to position of Main Window for left or right  postition of form		
		private const int FORM_HORIZ_SPACER = 10;
		#region "DLL"
		[DllImport("Kernel32.dll")]
		private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);
		[DllImport("Kernel32.dll")]
		private static extern bool QueryPerformanceFrequency(out long lpFrequency);
		#endregion
		/// <summary>
		/// A WinForms timer raises Tick on the UI thread, so its handler can change btnPause
		/// directly.
		/// </summary>
		private System.Windows.Forms.Timer p_tmrBlink = new System.Windows.Forms.Timer();


		#region "INIT"
		public vTsViol() {
			//Setup the main form
			InitializeComponent();

			Text = "Screening Violations";
			ShowInTaskbar = false;
			// The timer stays disabled until SetPauseRecording(true) turns it on.
			p_tmrBlink.Tick += new System.EventHandler(p_tmrBlink_Tick);
            p_tmrBlink.Interval = 750;
		}
        #endregion

		/// <summary>
		/// While paused, each 750 ms tick swaps btnPause between Image and None, which makes it
		/// blink. Once the shared flag is cleared, the next tick stops the timer and shows the
		/// image again, so a flag cleared elsewhere is still picked up.
		/// </summary>
		private void p_tmrBlink_Tick(object sender, System.EventArgs e) {
			try {
				p_tmrBlink.Interval = 750;
				if (pTsViol.g_ViolationPaused) {
                    if (btnPause.DisplayStyle == ToolStripItemDisplayStyle.Image) {
                        btnPause.DisplayStyle = ToolStripItemDisplayStyle.None;
                    } else {
                        btnPause.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    }
				}
				if (!pTsViol.g_ViolationPaused) {
					p_tmrBlink.Enabled = false;
                    if (btnPause.DisplayStyle == ToolStripItemDisplayStyle.None) {
                        btnPause.DisplayStyle = ToolStripItemDisplayStyle.Image;
                    }
				}
			} catch (System.Exception ex) {
				pException.ProcessException(ex,true);
			}
		}

		private void vTsViol_Load(System.Object sender,System.EventArgs e) {
			try {
				// called before the formis shown.  If you want to setup variours vars before
				//streaming
				KeyPreview = true;
				// SetFormLocation reads this.Width and this.Height, which InitializeComponent has
				// already set.
				SetFormLocation();
				pTsViol.g_FLoaded = true;
				setupControls();
				initControls();
				// The zoom is applied to whatever display ids pTsViol holds at this point, before
				// pTsViol.SetupDisplays runs.
				SetupZoomLevels();
				pTsViol.SetupDisplays();
				pTsViol.SelectDisplayImages();
				pTsViol.Set_FTsViol();
				pTsViol.SetIni_vTsViol();
			} catch (System.Exception ex) {
				pException.ProcessException(ex,true);
			}
		}

        /// <summary>
        /// For large images, the form's right edge sits FORM_HORIZ_SPACER pixels left of the
        /// palette scale's right edge. Otherwise its left edge goes 640 + 10 pixels right of the
        /// display panel, so a left of 5 gives x = 655. In both cases the form's bottom meets the
        /// status strip's top. PointToScreen turns these main-window client coordinates into the
        /// screen coordinates a top-level form needs.
        /// </summary>
        public void SetFormLocation() {
            System.Drawing.Point p = new System.Drawing.Point();
            System.Drawing.Point pAbsolute = new System.Drawing.Point();
            try {
                if (pUi.g_LargeImageSize) {
                    p = new System.Drawing.Point(uMain.VUi.IpicPaletteScale_Left + uMain.VUi.IpicPaletteScale_Width - this.Width - FORM_HORIZ_SPACER, uMain.VUi.IstaMain_Top - this.Height);
                    pAbsolute = uMain.VUi.PointToScreen(p);
                    this.Location = pAbsolute;
                } else {
                    p = new System.Drawing.Point(uMain.VUi.IpanDisplay_Left + 640 + FORM_HORIZ_SPACER, uMain.VUi.IstaMain_Top - this.Height);
                    pAbsolute = uMain.VUi.PointToScreen(p);
                    this.Location = pAbsolute;
                }
            } catch (Exception ex) {
                pException.ProcessException(ex, true);
            }
        }

		private void vTsViol_FormClosing(System.Object sender,System.Windows.Forms.FormClosingEventArgs e) {
			// The position is saved first, then the display images are released while the panels
			// still exist.
			pTsViol.g_WindowTop = this.Top;
			pTsViol.g_WindowLeft = this.Left;
			pTsViol.DisassociateDisplayImages();
		}

		private void vTsViol_FormClosed(System.Object sender,FormClosedEventArgs e) {
			pTsViol.g_FLoaded = false;
		}

		private void vTsViol_KeyPress(System.Object sender,KeyPressEventArgs e) {
			uUtility.KeyIsPress(e);
		}

		private void vTsViol_KeyDown(System.Object sender,KeyEventArgs e) {
			uUtility.KeyIsDown(e);
		}

		public void SetupZoomLevels() {
			double k = 0;

			try {
				// The zoom is the panel width over the image width, for example 320 / 640 = 0.5.
				// Casting to double avoids integer division, which would give 0.
				k = (double)(panDispThermal0.Width)/(double)(uCal.g_ImageSizeX);
				//Zoom Level on Small Size
				MIL.MdispZoom(pTsViol.g_milDisplayThermal[0],k,k);
				MIL.MdispZoom(pTsViol.g_milDisplayThermal[1],k,k);
				MIL.MdispZoom(pTsViol.g_milDisplayThermal[2],k,k);
				// Visual images use a fixed width of 1280, so a 320 pixel panel gives 0.25. Using
				// the same factor on x and y keeps the aspect ratio.
				k = panDispVisual0.Width/1280.0;
				//zoom Level on Large Size
				MIL.MdispZoom(pTsViol.g_milDisplayVideo[0],k,k);
				MIL.MdispZoom(pTsViol.g_milDisplayVideo[1],k,k);
				MIL.MdispZoom(pTsViol.g_milDisplayVideo[2],k,k);
			} catch (Exception ex) {
				pException.ProcessException(ex,true);
			}
		}

		private void setupControls() {
			try {
				panDispThermal0.BorderStyle = BorderStyle.None;
				panDispThermal0.TabStop = false;
				panDispThermal1.BorderStyle = BorderStyle.None;
				panDispThermal1.TabStop = false;
				panDispThermal2.BorderStyle = BorderStyle.None;
				panDispThermal2.TabStop = false;
				//Large
				panDispVisual0.BorderStyle = BorderStyle.None;
				panDispVisual0.TabStop = false;
				panDispVisual1.BorderStyle = BorderStyle.None;
				panDispVisual1.TabStop = false;
				panDispVisual2.BorderStyle = BorderStyle.None;
				panDispVisual2.TabStop = false;
				// The designer places the visual panels at offsets of their own. Here each one is
				// moved onto its thermal panel, so within a slot only visibility decides which
				// image shows.
				panDispVisual0.Left = panDispThermal0.Left;
				panDispVisual0.Top = panDispThermal0.Top;
				panDispVisual1.Left = panDispThermal1.Left;
				panDispVisual1.Top = panDispThermal1.Top;
				panDispVisual2.Left = panDispThermal2.Left;
				panDispVisual2.Top = panDispThermal2.Top;
				lblRecordingMessage.Visible = false;
				lblRecordingMessage.Left = panDispThermal0.Left;
				// The message is centred vertically on the first thermal panel: 42 + 240 / 2 =
				// 162.
				lblRecordingMessage.Top = panDispThermal0.Top + panDispThermal0.Height / 2;
			} catch (System.Exception ex) {
				pException.ProcessException(ex,true);
			}
		}

		#region "Data Display Control Subroutines"
		private void initControls() {
		}
		#endregion

		#region "Left Control ClickEvents"
		/// <summary>
		/// The thermal and visual panels of a slot send the same index. Nothing happens unless the
		/// review form is loaded.
		/// </summary>
		private void panDispThermal0_MouseDown(object sender,MouseEventArgs e) {
			if (pTsReview.g_FLoaded) {
				pTsReview.g_Form.ViolImageClicked(0);
			}
		}

		private void panDispThermal1_MouseDown(object sender,MouseEventArgs e) {
			if (pTsReview.g_FLoaded) {
				pTsReview.g_Form.ViolImageClicked(1);
			}
		}

		private void panDispThermal2_MouseDown(object sender,MouseEventArgs e) {
			if (pTsReview.g_FLoaded) {
				pTsReview.g_Form.ViolImageClicked(2);
			}
		}

		private void panDispVisual0_MouseDown(object sender,MouseEventArgs e) {
			if (pTsReview.g_FLoaded) {
				pTsReview.g_Form.ViolImageClicked(0);
			}
		}

		private void panDispVisual1_MouseDown(object sender,MouseEventArgs e) {
			if (pTsReview.g_FLoaded) {
				pTsReview.g_Form.ViolImageClicked(1);
			}
		}

		private void panDispVisual2_MouseDown(object sender,MouseEventArgs e) {
			if (pTsReview.g_FLoaded) {
				pTsReview.g_Form.ViolImageClicked(2);
			}
		}
		#endregion

		#region "Setting properties of Controls Outside Form"
		/// <summary>
		/// Allows the operator to determine if violations are recording
		/// </summary>
		/// <param name="paused_"></param>
		/// <remarks></remarks>
		public void SetPauseRecording(bool paused_) {
			// The button state, the shared flag and the blink timer are always set together, so
			// they stay in step.
			btnPause.Checked = paused_;
			pTsViol.g_ViolationPaused = paused_;
			p_tmrBlink.Enabled = paused_;
			// On resume the timer is now disabled and will not tick again, so a hidden image has
			// to be restored here.
			if (paused_ == false) {
                if (btnPause.DisplayStyle == ToolStripItemDisplayStyle.None) {
                    btnPause.DisplayStyle = ToolStripItemDisplayStyle.Image;
                }
			}
		}
		#endregion

		#region "Button Subroutines"
		/// <summary>
		/// The negated Checked value is passed on. The button's own check mark is set only through
		/// IbtnShowVideo_Checked.
		/// </summary>
		private void btnShowVideo_Click(object sender,EventArgs e) {
			pTsViol.SetIni_ShowVideo(!btnShowVideo.Checked);
		}

		private void btnPause_Click(object sender,EventArgs e) {
			// Unchecked means recording is running, so this click asks to pause. Pausing is
			// refused while capture is off, but resuming is always allowed.
			if (btnPause.Checked == false) {
				if (uImage.g_Capturing == false) {
					uUtility.ShowInfoMessage("Fever violations cannot be paused while not capturing images.","Pause Recording Fever Violations");
					return;
				}
			}
			// btnPause does not set CheckOnClick, so Checked changes only through
			// SetPauseRecording.
			SetPauseRecording(!btnPause.Checked);
		}

		private void btnClear_Click(object sender,EventArgs e) {
			int i = 0;
			if (pMsgBox.ShowformInvoke("Are you sure you want to clear all violation images?","Clear Violation Images",pMsgBox.E_Buttons.okCancel,pMsgBox.E_AlertType.question,pMsgBox.E_Default.button2,false,pMsgBox.E_DoNoShowType.deleteAllReg) != 0) { // return if okCancel returns cancel = 1
				return;
			}
			i = 0;
			// Slots 0 to 2 inclusive are handled. Thermal buffers are filled with uCal.g_16Bit0,
			// video buffers with 0, and the graphic lists, existence flags and sequences are all
			// reset.
			while (i <= 2) {
				MIL.MbufClear(pTsViol.g_milDispThermalU16[i],uCal.g_16Bit0);
				MIL.MbufClear(pTsViol.g_milDispVideoU8[i],0);
				MIL.MgraClear(MIL.M_DEFAULT,pTsViol.g_GlThermal[i]);
				MIL.MgraClear(MIL.M_DEFAULT,pTsViol.g_GlVideo[i]);
				pTsViol.g_ViolExists[i] = false;
				pTsViol.ClearViolSeq_Thermal(i);
				pTsViol.ClearViolGlSeq_Thermal(i);
				pTsViol.ClearViolSeq_Video(i);
				pTsViol.ClearViolGlSeq_Video(i);
				pTsViol.g_ViolSeqExists[i] = false;
				i += 1;
			}
		}
		#endregion

		#region "Data Display Control Properties"
		//IpanViolThermal0
		public IntPtr IpanViolThermal0_Handle {
			// Reading Handle creates the panel's window handle if it does not exist yet.
			get { return this.panDispThermal0.Handle; }
		}

		public IntPtr IpanViolThermal1_Handle {
			get { return this.panDispThermal1.Handle; }
		}

		public IntPtr IpanViolThermal2_Handle {
			get { return this.panDispThermal2.Handle; }
		}

		//IpanViolVideo0
		public IntPtr IpanViolVideo0_Handle {
			get { return this.panDispVisual0.Handle; }
		}

		public IntPtr IpanViolVideo1_Handle {
			get { return this.panDispVisual1.Handle; }
		}

		public IntPtr IpanViolVideo2_Handle {
			get { return this.panDispVisual2.Handle; }
		}
		//IpanViolThermal0
		public bool IpanViolThermal0_Visible {
			set {
				// These setters are write-only. Because a slot's two panels overlap, the caller
				// picks which image is visible.
				panDispThermal0.Visible = value;
			}
		}

		public bool IpanViolThermal1_Visible {
			set {
				panDispThermal1.Visible = value;
			}
		}

		public bool IpanViolThermal2_Visible {
			set {
				panDispThermal2.Visible = value;
			}
		}

		//IpanViolVideo0
		public bool IpanViolVideo0_Visible {
			set {
				panDispVisual0.Visible = value;
			}
		}

		public bool IpanViolVideo1_Visible {
			set {
				panDispVisual1.Visible = value;
			}
		}

		public bool IpanViolVideo2_Visible {
			set {
				panDispVisual2.Visible = value;
			}
		}

		//IlblViolImageDate0
		public string IlblViolImageDate0_Text {
			set {
				lblViolDate0.Text = value;
			}
		}
		public string IlblViolImageDate1_Text {
			set {
				lblViolDate1.Text = value;
			}
		}
		public string IlblViolImageDate2_Text {
			set {
				lblViolDate2.Text = value;
			}
		}
		public bool IbtnShowVideo_Checked {
			set {
				btnShowVideo.Checked = value;
			}
		}

		public bool IbtnPause_Checked {
			// This only reads the state, which SetPauseRecording sets.
			get { return btnPause.Checked; }
		}

		public bool IlblRecordingMessage_Visible {
			set {
				lblRecordingMessage.Visible = value;
			}
		}
		#endregion





	}
}
