/*
 * Provides a small tool window for manually aligning an overlay image with the thermal image. The
 * user sets the thermal and overlay pixel sizes, either by typing them, taking the thermal size
 * from the current lens, or computing the overlay size from a drawn line of known length. The user
 * can then align by a matching point pair or a matching line pair drawn in the overlay and thermal
 * graphics lists. Alignment calibrates the overlay buffer and a clone, warps the overlay into the
 * clone, copies it back, removes the calibrations and asks the display to rebuild the overlay.
 * Spin-box edits go to pOverManual's SetIni_ methods, while the public setters push values back in
 * with p_nudValueChangedByCode suppressing the echo.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using CustomMenuStrip;
using Matrox.MatroxImagingLibrary;
using Ixromex.npOverManual;
using Ixromex.npOverUi;
using Ixromex.npUserPref;
using Ixromex.nuCal;
using Ixromex.nuDisplay;
using Ixromex.nuGraphics;
using Ixromex.nuUtility;
using Ixromex.npException;




namespace Ixromex
{
	namespace nvOverManual
	{

		/// <summary>
		/// Fixed-border tool window with no taskbar entry and a manual start position; its load and
		/// close handlers keep pOverManual.g_FLoaded and the overlay form's manual-align button in
		/// step.
		/// </summary>
		internal class vOverManual : Form
		{
			/// <summary>
			/// Designer component container; Dispose releases it only when it is non-null.
			/// </summary>
			private System.ComponentModel.Container components;

			//Form overrides dispose to clean up the component list.
			[DebuggerNonUserCode()]
			protected override void Dispose(bool disposing)
			{
				try
				{
					if (disposing && components is object)
					{
						components.Dispose();
					}
				}
				finally
				{
					// Runs in finally so the form's own resources are released even if disposing
					// the container throws.
					base.Dispose(disposing);
				}
			}

			// NOTE: The following procedure is required by the Windows Form Designer
			// It can be modified using the Windows Form Designer.  
			// Do not modify it using the code editor.
			[DebuggerStepThrough()]
			private void InitializeComponent()
			{
				btnCalcOverlayPixelSize = new Button();
				nudOverlayPixelSize = new NumericUpDown();
				Label2 = new Label();
				Label3 = new Label();
				nudOverlayLineLength = new NumericUpDown();
				Label1 = new Label();
				GroupBox1 = new GroupBox();
				nudThermalPixelSize = new NumericUpDown();
				btnAlignOverlayToPoint = new Button();
				btnGetLensPixelSize = new Button();
				GroupBox2 = new GroupBox();
				btnAlignOverlayToLine = new Button();
				mstOverlayManual = new cusMenuStrip();
				mnuFile = new ToolStripMenuItem();
				mnuExit = new ToolStripMenuItem();
				mnuHelp = new ToolStripMenuItem();
				((System.ComponentModel.ISupportInitialize)nudOverlayPixelSize).BeginInit();
				((System.ComponentModel.ISupportInitialize)nudOverlayLineLength).BeginInit();
				GroupBox1.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)nudThermalPixelSize).BeginInit();
				GroupBox2.SuspendLayout();
				mstOverlayManual.SuspendLayout();
				SuspendLayout();
				//
				//btnCalcOverlayPixelSize
				//
				btnCalcOverlayPixelSize.Location = new Point(13, 63);
				btnCalcOverlayPixelSize.Name = "btnCalcOverlayPixelSize";
				btnCalcOverlayPixelSize.Size = new Size(170, 23);
				btnCalcOverlayPixelSize.TabIndex = 2;
				btnCalcOverlayPixelSize.Text = "Calculate from Line Length";
				btnCalcOverlayPixelSize.UseVisualStyleBackColor = true;
				btnCalcOverlayPixelSize.Click += new EventHandler(btnCalcOverlayPixelSize_Click);
				//
				//nudOverlayPixelSize
				//
				nudOverlayPixelSize.DecimalPlaces = 3;
				nudOverlayPixelSize.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
				nudOverlayPixelSize.Location = new Point(13, 37);
				nudOverlayPixelSize.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
				nudOverlayPixelSize.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
				nudOverlayPixelSize.Name = "nudOverlayPixelSize";
				nudOverlayPixelSize.Size = new Size(70, 20);
				nudOverlayPixelSize.TabIndex = 0;
				nudOverlayPixelSize.TextAlign = HorizontalAlignment.Right;
				nudOverlayPixelSize.UpDownAlign = LeftRightAlignment.Left;
				nudOverlayPixelSize.Value = new decimal(new int[] { 180, 0, 0, 0 });
				nudOverlayPixelSize.ValueChanged += new EventHandler(nudOverlayPixelSize_ValueChanged);
				//
				//Label2
				//
				Label2.AutoSize = true;
				Label2.Location = new Point(10, 21);
				Label2.Name = "Label2";
				Label2.Size = new Size(52, 13);
				Label2.TabIndex = 11;
				Label2.Text = "Pixel Size";
				//
				//Label3
				//
				Label3.AutoSize = true;
				Label3.Location = new Point(10, 21);
				Label3.Name = "Label3";
				Label3.Size = new Size(52, 13);
				Label3.TabIndex = 9;
				Label3.Text = "Pixel Size";
				//
				//nudOverlayLineLength
				//
				nudOverlayLineLength.DecimalPlaces = 3;
				nudOverlayLineLength.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
				nudOverlayLineLength.Location = new Point(103, 37);
				nudOverlayLineLength.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
				nudOverlayLineLength.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
				nudOverlayLineLength.Name = "nudOverlayLineLength";
				nudOverlayLineLength.Size = new Size(80, 20);
				nudOverlayLineLength.TabIndex = 1;
				nudOverlayLineLength.TextAlign = HorizontalAlignment.Right;
				nudOverlayLineLength.UpDownAlign = LeftRightAlignment.Left;
				nudOverlayLineLength.Value = new decimal(new int[] { 10000, 0, 0, 0 });
				nudOverlayLineLength.ValueChanged += new EventHandler(nudOverlayLineLength_ValueChanged);
				//
				//Label1
				//
				Label1.AutoSize = true;
				Label1.Location = new Point(101, 21);
				Label1.Name = "Label1";
				Label1.Size = new Size(63, 13);
				Label1.TabIndex = 15;
				Label1.Text = "Line Length";
				//
				//GroupBox1
				//
				GroupBox1.Controls.Add(nudOverlayPixelSize);
				GroupBox1.Controls.Add(btnCalcOverlayPixelSize);
				GroupBox1.Controls.Add(Label2);
				GroupBox1.Controls.Add(nudOverlayLineLength);
				GroupBox1.Controls.Add(Label1);
				GroupBox1.Location = new Point(182, 32);
				GroupBox1.Name = "GroupBox1";
				GroupBox1.Size = new Size(194, 97);
				GroupBox1.TabIndex = 2;
				GroupBox1.TabStop = false;
				GroupBox1.Text = "Overlay";
				//
				//nudThermalPixelSize
				//
				nudThermalPixelSize.DecimalPlaces = 3;
				nudThermalPixelSize.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
				nudThermalPixelSize.Location = new Point(13, 37);
				nudThermalPixelSize.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
				nudThermalPixelSize.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
				nudThermalPixelSize.Name = "nudThermalPixelSize";
				nudThermalPixelSize.Size = new Size(70, 20);
				nudThermalPixelSize.TabIndex = 0;
				nudThermalPixelSize.TextAlign = HorizontalAlignment.Right;
				nudThermalPixelSize.UpDownAlign = LeftRightAlignment.Left;
				nudThermalPixelSize.Value = new decimal(new int[] { 10, 0, 0, 0 });
				nudThermalPixelSize.ValueChanged += new EventHandler(nudThermalPixelSize_ValueChanged);
				//
				//btnAlignOverlayToPoint
				//
				btnAlignOverlayToPoint.Location = new Point(12, 136);
				btnAlignOverlayToPoint.Name = "btnAlignOverlayToPoint";
				btnAlignOverlayToPoint.Size = new Size(90, 23);
				btnAlignOverlayToPoint.TabIndex = 3;
				btnAlignOverlayToPoint.Text = "Align to Point";
				btnAlignOverlayToPoint.UseVisualStyleBackColor = true;
				btnAlignOverlayToPoint.Click += new EventHandler(btnAlignOverlayToPoint_Click);
				//
				//btnGetLensPixelSize
				//
				btnGetLensPixelSize.Location = new Point(13, 63);
				btnGetLensPixelSize.Name = "btnGetLensPixelSize";
				btnGetLensPixelSize.Size = new Size(140, 23);
				btnGetLensPixelSize.TabIndex = 1;
				btnGetLensPixelSize.Text = "Get from Lens [microns]";
				btnGetLensPixelSize.UseVisualStyleBackColor = true;
				btnGetLensPixelSize.Click += new EventHandler(btnGetThermalPixelSize_Click);
				//
				//GroupBox2
				//
				GroupBox2.Controls.Add(nudThermalPixelSize);
				GroupBox2.Controls.Add(btnGetLensPixelSize);
				GroupBox2.Controls.Add(Label3);
				GroupBox2.Location = new Point(12, 32);
				GroupBox2.Name = "GroupBox2";
				GroupBox2.Size = new Size(164, 97);
				GroupBox2.TabIndex = 1;
				GroupBox2.TabStop = false;
				GroupBox2.Text = "Thermal Image";
				//
				//btnAlignOverlayToLine
				//
				btnAlignOverlayToLine.Location = new Point(108, 136);
				btnAlignOverlayToLine.Name = "btnAlignOverlayToLine";
				btnAlignOverlayToLine.Size = new Size(90, 23);
				btnAlignOverlayToLine.TabIndex = 4;
				btnAlignOverlayToLine.Text = "Align to Line";
				btnAlignOverlayToLine.UseVisualStyleBackColor = true;
				btnAlignOverlayToLine.Click += new EventHandler(btnAlignOverlayToLine_Click);
				//
				//mstOverlayManual
				//
				mstOverlayManual.Items.AddRange(new ToolStripItem[] {
			mnuFile,
			mnuHelp
		});
				mstOverlayManual.Location = new Point(0, 0);
				mstOverlayManual.Name = "mstOverlayManual";
				mstOverlayManual.Size = new Size(386, 24);
				mstOverlayManual.TabIndex = 0;
				mstOverlayManual.Text = "MenuStrip1";
				//
				//mnuFile
				//
				mnuFile.DropDownItems.AddRange(new ToolStripItem[] { mnuExit });
				mnuFile.Name = "mnuFile";
				mnuFile.Size = new Size(37, 20);
				mnuFile.Text = "&File";
				//
				//mnuExit
				//
				mnuExit.Name = "mnuExit";
				mnuExit.Size = new Size(93, 22);
				mnuExit.Text = "E&xit";
				mnuExit.Click += new EventHandler(mnuExit_Click);
				//
				//mnuHelp
				//
				mnuHelp.Name = "mnuHelp";
				mnuHelp.Size = new Size(44, 20);
				mnuHelp.Text = "&Help";
				mnuHelp.Click += new EventHandler(mnuHelp_Click);
				//
				//vOverManual
				//
				this.AutoScaleDimensions = new SizeF(6.0f, 13.0f);
				this.AutoScaleMode = AutoScaleMode.Font;
				ClientSize = new Size(386, 169);
				Controls.Add(mstOverlayManual);
				Controls.Add(btnAlignOverlayToLine);
				Controls.Add(GroupBox2);
				Controls.Add(btnAlignOverlayToPoint);
				Controls.Add(GroupBox1);
				FormBorderStyle = FormBorderStyle.FixedToolWindow;
				KeyPreview = true;
				MainMenuStrip = mstOverlayManual;
				MaximizeBox = false;
				MinimizeBox = false;
				this.Name = "vOverManual";
				ShowInTaskbar = false;
				StartPosition = FormStartPosition.Manual;
				Text = "Manual Overlay Alignment";
				FormClosing += new FormClosingEventHandler(vOverManual_FormClosing);
				FormClosed += new FormClosedEventHandler(vOverManual_FormClosed);
				Load += new EventHandler(vOverManual_Load);
				KeyDown += new KeyEventHandler(vOverManual_KeyDown);
				KeyPress += new KeyPressEventHandler(vOverManual_KeyPress);
				((System.ComponentModel.ISupportInitialize)nudOverlayPixelSize).EndInit();
				((System.ComponentModel.ISupportInitialize)nudOverlayLineLength).EndInit();
				GroupBox1.ResumeLayout(false);
				GroupBox1.PerformLayout();
				((System.ComponentModel.ISupportInitialize)nudThermalPixelSize).EndInit();
				GroupBox2.ResumeLayout(false);
				GroupBox2.PerformLayout();
				mstOverlayManual.ResumeLayout(false);
				mstOverlayManual.PerformLayout();
				ResumeLayout(false);
				PerformLayout();

			}

			private Button btnGetLensPixelSize;
			private NumericUpDown nudThermalPixelSize;
			private Button btnCalcOverlayPixelSize;
			private Button btnAlignOverlayToPoint;
			private Button btnAlignOverlayToLine;
			private Label Label2;
			private Label Label3;
			private Label Label1;
			private GroupBox GroupBox1;
			private GroupBox GroupBox2;
			private NumericUpDown nudOverlayPixelSize;
			private NumericUpDown nudOverlayLineLength;
			private cusMenuStrip mstOverlayManual;
			private ToolStripMenuItem mnuFile;
			private ToolStripMenuItem mnuExit;
			private ToolStripMenuItem mnuHelp;

			public vOverManual()
			{
				InitializeComponent();
				Text = "Manual Overlay Alignment";
				ShowInTaskbar = false;
			}

			/// <summary>
			/// Positions the form, marks it loaded, checks the manual-align button on the overlay
			/// form and then calls SetIni_vOverManual; any exception is routed to
			/// pException.ProcessException.
			/// </summary>
			private void vOverManual_Load(object sender, EventArgs e)
			{
				try
				{
					KeyPreview = true;
					setFormSizeAndLocation();
					pOverManual.g_FLoaded = true;

					// pOverUi.g_Form is dereferenced only when pOverUi reports it loaded;
					// FormClosed uses the same guard when unchecking the button.
					if (pOverUi.g_FLoaded)
					{
						pOverUi.g_Form.IbtnManualAlign_Checked = true;
					}

					pOverManual.SetIni_vOverManual();
				}
				catch (Exception ex)
				{
					pException.ProcessException(ex, true);
				}
			}

			/// <summary>
			/// Restores the saved position only when the remember-window preference is on and the
			/// saved top-left keeps the whole form within VUi's height and width. For example, with
			/// VUi 1024 wide and the form 400 wide, a saved Left of 0 to 624 is accepted, and 700
			/// falls back to the default. Otherwise the form is placed just right of the slider
			/// panel.
			/// </summary>
			private void setFormSizeAndLocation()
			{
				Point p = new Point(0, 0);
				Point p_Ui = new Point(0, 0);

				try
				{
					//set the form size and location
					if (pUserPref.g_RemWindowLocAndSize & pOverManual.g_WindowTop >= 0 & pOverManual.g_WindowLeft >= 0 & pOverManual.g_WindowTop <= uMain.VUi.Height - Height & pOverManual.g_WindowLeft <= uMain.VUi.Width - Width)
					{
						// set last saved top
						Top = pOverManual.g_WindowTop;
						// set last saved left
						Left = pOverManual.g_WindowLeft;
					}
					else
					{
						//default position
						p = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
						// The slider panel values are VUi client coordinates, and PointToScreen
						// turns them into screen coordinates for Location. For example, left 10,
						// width 200 and top 50 give client point (210, 50), shifted by VUi's
						// on-screen client origin.
						p_Ui = uMain.VUi.PointToScreen(p);
						Location = p_Ui;
					}

				}
				catch (Exception ex)
				{
					pException.ProcessException(ex, true);
				}

			}

			/// <summary>
			/// Saves the position for the next Load; FormClosing fires before FormClosed, so this
			/// is recorded before the loaded flag is cleared.
			/// </summary>
			private void vOverManual_FormClosing(object sender, FormClosingEventArgs e)
			{
				pOverManual.g_WindowTop = Top;
				pOverManual.g_WindowLeft = Left;
			}

			/// <summary>
			/// Clears the loaded flag and unchecks the overlay form's manual-align button, undoing
			/// what Load set.
			/// </summary>
			private void vOverManual_FormClosed(object sender, FormClosedEventArgs e)
			{
				pOverManual.g_FLoaded = false;

				if (pOverUi.g_FLoaded)
				{
					pOverUi.g_Form.IbtnManualAlign_Checked = false;
				}
			}

			/// <summary>
			/// KeyPreview is on, so keys reach this handler before the focused control and are
			/// forwarded to uUtility.
			/// </summary>
			private void vOverManual_KeyDown(object sender, KeyEventArgs e)
			{
				uUtility.KeyIsDown(e);
			}

			private void vOverManual_KeyPress(object sender, KeyPressEventArgs e)
			{
				uUtility.KeyIsPress(e);
			}

			/// <summary>
			/// True only while a public setter is writing a spin box, so the ValueChanged handlers
			/// return early instead of passing a value that came from pOverManual back to it.
			/// </summary>
			private bool p_nudValueChangedByCode;

			/// <summary>
			/// A user edit of the known line length is converted from decimal to double and handed
			/// to pOverManual.
			/// </summary>
			private void nudOverlayLineLength_ValueChanged(object sender, EventArgs e)
			{
				if (p_nudValueChangedByCode)
					return;

				pOverManual.SetIni_OverlayLineLength(System.Convert.ToDouble(nudOverlayLineLength.Value));
			}

			private void nudOverlayPixelSize_ValueChanged(object sender, EventArgs e)
			{
				if (p_nudValueChangedByCode)
					return;

				pOverManual.SetIni_OverlayPixelSize(System.Convert.ToDouble(nudOverlayPixelSize.Value));
			}

			private void btnCalcOverlayPixelSize_Click(object sender, EventArgs e)
			{
				calcOverlayPixelSize();
			}

			/// <summary>
			/// Measures graphic 0 in the overlay graphics list, whose vertices 0 and 1 are its
			/// endpoints, and divides pOverManual.g_OverlayLineLength by that length in overlay
			/// pixels. For example, endpoints (100, 100) and (400, 500) give sqrt(300² + 400²) =
			/// 500, and a line length of 10000 gives a pixel size of 20. It reads the stored line
			/// length, not the spin box.
			/// </summary>
			private void calcOverlayPixelSize()
			{
				double pixelWidth = 0d;
				double pixelHeight = 0d;
				double endPixelWidth = 0d;
				double endPixelHeight = 0d;
				double overlayLineLength = 0d;

				try
				{
					// If CheckIfCorrectLine returns false, nothing is read or changed.
					if (pOverUi.g_Form.CheckIfCorrectLine("calculate overlay pixel size", "line", true, false))
					{
						//get the start point of the region line
						MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), 0, MIL.M_POSITION_X, ref pixelWidth);
						MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), 0, MIL.M_POSITION_Y, ref pixelHeight);

						//get the end point of the region line
						MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), 1, MIL.M_POSITION_X, ref endPixelWidth);
						MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), 1, MIL.M_POSITION_Y, ref endPixelHeight);

						//calc distance
						overlayLineLength = System.Math.Sqrt(Math.Pow(endPixelWidth - pixelWidth, 2.0d) + Math.Pow(endPixelHeight - pixelHeight, 2.0d));

						// The exact-zero test rejects only a line whose endpoints coincide; any
						// nonzero length, however short, is divided by.
						if (overlayLineLength == 0)
						{
							uUtility.ShowInfoMessage("The line region has zero length and the overlay pixel size could not be calculated.", "Calculate Overlay Pixel Size");
						}
						else
						{
							//set the overlay pixel size
							pOverManual.SetIni_OverlayPixelSize(pOverManual.g_OverlayLineLength / overlayLineLength);
						}
					}

				}
				catch (Exception ex)
				{
					pException.ProcessException(ex, true);
				}

			}

			/// <summary>
			/// A user edit of the thermal pixel size is converted to double and handed to
			/// pOverManual.
			/// </summary>
			private void nudThermalPixelSize_ValueChanged(object sender, EventArgs e)
			{
				if (p_nudValueChangedByCode)
					return;

				pOverManual.SetIni_ThermalPixelSize(System.Convert.ToDouble(nudThermalPixelSize.Value));
			}

			/// <summary>
			/// Takes the resolution of the currently selected lens, indexed by uCal.g_Lens, as the
			/// thermal pixel size; a bad index is caught and reported.
			/// </summary>
			private void btnGetThermalPixelSize_Click(object sender, EventArgs e)
			{
				try
				{
					pOverManual.SetIni_ThermalPixelSize(uCal.g_LensResolution[uCal.g_Lens]);
				}
				catch (Exception ex)
				{
					pException.ProcessException(ex, true);
				}

			}

			private void btnAlignOverlayToPoint_Click(object sender, EventArgs e)
			{
				alignOverlayToPoint();
			}

			/// <summary>
			/// Moves and scales the overlay so that the point drawn on the overlay lands on the
			/// point drawn on the thermal image. The source calibration gives each overlay pixel a
			/// size of overlayImageX by overlayImageY, with its origin at the overlay point. The
			/// clone has unit pixels with its origin at the thermal point scaled into
			/// overlay-buffer pixels. Warping with the destination calibration therefore maps an
			/// overlay pixel p to roughly thermalPoint + scale × (p − overlayPoint).
			/// </summary>
			private void alignOverlayToPoint()
			{
				System.Windows.Forms.Cursor oldCursor = null;
				// The clone that receives the warped image; it is freed in finally only if
				// MbufClone assigned it.
				MIL_ID MilOverlayRotateU8 = MIL.M_NULL;
				double overlayCenterX = 0d;
				double overlayCenterY = 0d;
				double thermalImageCenterX = 0d;
				double thermalImageCenterY = 0d;
				double thermalImageX = 0d;
				double thermalImageY = 0d;
				double overlayImageX = 0d;
				double overlayImageY = 0d;
				MIL_INT overlayWidth = 0;
				MIL_INT overlayHeight = 0;

				try
				{
					//check if correct graphics point was opened
					if (!pOverUi.g_Form.CheckIfCorrectPoint("manually align", "point", true, true))
						return;

					//Get the location of the overlay graphics point
					MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, MIL.M_POSITION_X, ref overlayCenterX);
					MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, MIL.M_POSITION_Y, ref overlayCenterY);

					//Get the location of the thermal image point
					MIL.MgraInquireList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, MIL.M_POSITION_X, ref thermalImageCenterX);
					MIL.MgraInquireList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), MIL.M_DEFAULT, MIL.M_POSITION_Y, ref thermalImageCenterY);

					//Get the size of the overlay image
					MIL.MbufInquire(pOverUi.g_milOverlayU8, MIL.M_SIZE_X, ref overlayWidth);
					MIL.MbufInquire(pOverUi.g_milOverlayU8, MIL.M_SIZE_Y, ref overlayHeight);

					//calc scale factor
					double imageScaleFactor = (double)overlayWidth / uCal.g_ImageSizeX;
					double imageScaleFactor2 = (double)overlayHeight / uCal.g_ImageSizeY;

					//calc real world dimensions
					thermalImageX = thermalImageCenterX * imageScaleFactor;
					thermalImageY = thermalImageCenterY * imageScaleFactor2;

					// Combines buffer ratio and pixel-size ratio; with factor 2, overlay pixel
					// size 20 and thermal pixel size 10, each overlay pixel maps to 2 × 20 / 10 =
					// 4 units.
					overlayImageX = imageScaleFactor * (pOverManual.g_OverlayPixelSize / pOverManual.g_ThermalPixelSize);
					overlayImageY = imageScaleFactor2 * (pOverManual.g_OverlayPixelSize / pOverManual.g_ThermalPixelSize);

					// A wait cursor is shown during the warp, and finally restores the saved
					// cursor.
					oldCursor = System.Windows.Forms.Cursor.Current;
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

					// The clone matches the overlay buffer's size and type, so the warped result
					// can be copied straight back.
					MIL.MbufClone(pOverUi.g_milOverlayU8, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, ref MilOverlayRotateU8);

					// Perform the simultaneous scaling, translation.
					MIL.McalUniform(pOverUi.g_milOverlayU8, 0.0, 0.0, overlayImageX, overlayImageY, 0.0, MIL.M_DEFAULT);

					// Define an origin at the current image center.
					MIL.McalRelativeOrigin(pOverUi.g_milOverlayU8, overlayCenterX * overlayImageX, overlayCenterY * overlayImageY, 0.0, 0.0, MIL.M_COMPOSE_WITH_CURRENT);

					// Update calibration context for destination image.
					MIL.McalUniform(MilOverlayRotateU8, 0.0, 0.0, 1, 1, 0.0, MIL.M_DEFAULT);
					// The destination origin is the thermal point converted into overlay-buffer
					// pixels, with unit scale and no rotation.
					MIL.McalRelativeOrigin(MilOverlayRotateU8, thermalImageX, thermalImageY, 0.0, 0.0, MIL.M_COMPOSE_WITH_CURRENT);

					// Overlay the rotated image.
					MIL.McalTransformImage(pOverUi.g_milOverlayU8, MilOverlayRotateU8, MIL.M_DEFAULT, MIL.M_BILINEAR + MIL.M_OVERSCAN_CLEAR, MIL.M_FULL_CORRECTION, MIL.M_WARP_IMAGE + MIL.M_USE_DESTINATION_CALIBRATION);

					// Both buffers are separated from their calibrations, the clone before the
					// copy and the overlay after it, so neither keeps the calibration set above.
					MIL.McalAssociate(MIL.M_NULL, MilOverlayRotateU8, MIL.M_DEFAULT);
					// Writes the result into the existing overlay buffer, so anything holding
					// g_milOverlayU8 sees the aligned pixels.
					MIL.MbufCopy(MilOverlayRotateU8, pOverUi.g_milOverlayU8);

					MIL.McalAssociate(MIL.M_NULL, pOverUi.g_milOverlayU8, MIL.M_DEFAULT);

					// Activate the overlay redownload
					pOverUi.SetRedoOverlay();

					// The scaled display copy is rebuilt only when an overlay was opened or
					// created, and it is shown again only if overlay display is switched on.
					if (pOverUi.g_OverlayOpenedOrCreated)
					{
						//apply the new cropped and scaled buffer
						uDisplay.CreateScaledOverlay();

						if (uDisplay.g_ShowOverlay)
						{
							uDisplay.Set_Overlay(true);
						}
					}

				}
				catch (Exception ex)
				{
					pException.ProcessException(ex, true);
				}
				finally
				{
					System.Windows.Forms.Cursor.Current = oldCursor;

					// Frees the clone on every path, including exceptions, once it has been
					// allocated.
					if (!(MilOverlayRotateU8 == MIL.M_NULL))
					{
						MIL.MbufFree(MilOverlayRotateU8);
					}
				}

			}

			private void btnAlignOverlayToLine_Click(object sender, EventArgs e)
			{
				alignOverlayToLine();
			}

			/// <summary>
			/// Same warp as the point variant, but the anchors are the start points of the two
			/// lines, and the destination origin is rotated by the difference of their angles. Only
			/// the start points and directions are used; the scale still comes from the pixel
			/// sizes, not from the line lengths.
			/// </summary>
			private void alignOverlayToLine()
			{
				System.Windows.Forms.Cursor oldCursor = null;
				MIL_ID MilOverlayRotateU8 = MIL.M_NULL;
				double thermalX1 = 0d;
				double thermalY1 = 0d;
				double thermalX2 = 0d;
				double thermalY2 = 0d;
				double thermalImageCenterX = 0d;
				double thermalImageCenterY = 0d;
				double overlayX1 = 0d;
				double overlayY1 = 0d;
				double overlayX2 = 0d;
				double overlayY2 = 0d;
				MIL_INT overlayWidth = 0;
				MIL_INT overlayHeight = 0;
				double thermalImageWidth = 0d;
				double thermalImageHeight = 0d;
				double thermalImageAngle = 0d;
				double overlayImageAngle = 0d;

				try
				{
					//check if correct graphics line was opened
					if (!pOverUi.g_Form.CheckIfCorrectLine("manually align the overlay", "line", true, true))
						return;

					//Get the start location of the overlay graphics line
					MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), 0, MIL.M_POSITION_X, ref overlayX1);
					MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), 0, MIL.M_POSITION_Y, ref overlayY1);

					//Get the end location of the overlay graphics line
					MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), 1, MIL.M_POSITION_X, ref overlayX2);
					MIL.MgraInquireList(pOverUi.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), 1, MIL.M_POSITION_Y, ref overlayY2);

					//Get the size of the overlay image
					MIL.MbufInquire(pOverUi.g_milOverlayU8, MIL.M_SIZE_X, ref overlayWidth);
					MIL.MbufInquire(pOverUi.g_milOverlayU8, MIL.M_SIZE_Y, ref overlayHeight);

					//Get the start location of the thermal image graphics line
					MIL.MgraInquireList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), 0, MIL.M_POSITION_X, ref thermalX1);
					MIL.MgraInquireList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), 0, MIL.M_POSITION_Y, ref thermalY1);

					//Get the end location of the thermal image graphics line
					MIL.MgraInquireList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), 1, MIL.M_POSITION_X, ref thermalX2);
					MIL.MgraInquireList(uGraphics.g_glGraphics, MIL.M_GRAPHIC_INDEX(0), 1, MIL.M_POSITION_Y, ref thermalY2);

					//calc scale factor
					double imageScaleFactor = (double)overlayWidth / uCal.g_ImageSizeX;
					double imageScaleFactor2 = (double)overlayHeight / uCal.g_ImageSizeY;

					//calc real world dimensions
					thermalImageCenterX = thermalX1 * imageScaleFactor;
					thermalImageCenterY = thermalY1 * imageScaleFactor2;
					thermalImageWidth = imageScaleFactor * (pOverManual.g_OverlayPixelSize / pOverManual.g_ThermalPixelSize);
					thermalImageHeight = imageScaleFactor2 * (pOverManual.g_OverlayPixelSize / pOverManual.g_ThermalPixelSize);
					// Atan2 gives the direction in degrees in (−180, 180], with image y pointing
					// down. For example, a thermal line from (0, 0) to (10, 10) is at 45°, and a
					// horizontal overlay line gives a rotation of 0 − 45 = −45°.
					thermalImageAngle = System.Math.Atan2(thermalY2 - thermalY1, thermalX2 - thermalX1) * (180.0d / System.Math.PI);
					overlayImageAngle = System.Math.Atan2(overlayY2 - overlayY1, overlayX2 - overlayX1) * (180.0d / System.Math.PI);

					oldCursor = System.Windows.Forms.Cursor.Current;
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;



					MIL.MbufClone(pOverUi.g_milOverlayU8, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, MIL.M_DEFAULT, ref MilOverlayRotateU8);

					// Perform the simultaneous scaling, translation.
					MIL.McalUniform(pOverUi.g_milOverlayU8, 0.0, 0.0, thermalImageWidth, thermalImageHeight, 0.0, MIL.M_DEFAULT);

					// Define an origin at the current image center.
					MIL.McalRelativeOrigin(pOverUi.g_milOverlayU8, overlayX1 * thermalImageWidth, overlayY1 * thermalImageHeight, 0.0, 0.0, MIL.M_COMPOSE_WITH_CURRENT);

					// Update calibration context for destination image.
					MIL.McalUniform(MilOverlayRotateU8, 0.0, 0.0, 1, 1, 0.0, MIL.M_DEFAULT);
					// The rotation is applied to the destination origin together with the anchor
					// offset, turning the overlay about the matched start point.
					MIL.McalRelativeOrigin(MilOverlayRotateU8, thermalImageCenterX, thermalImageCenterY, 0.0, overlayImageAngle - thermalImageAngle, MIL.M_COMPOSE_WITH_CURRENT);

					// Overlay the rotated image.
					MIL.McalTransformImage(pOverUi.g_milOverlayU8, MilOverlayRotateU8, MIL.M_DEFAULT, MIL.M_BILINEAR + MIL.M_OVERSCAN_CLEAR, MIL.M_FULL_CORRECTION, MIL.M_WARP_IMAGE + MIL.M_USE_DESTINATION_CALIBRATION);

					MIL.McalAssociate(MIL.M_NULL, MilOverlayRotateU8, MIL.M_DEFAULT);
					MIL.MbufCopy(MilOverlayRotateU8, pOverUi.g_milOverlayU8);

					MIL.McalAssociate(MIL.M_NULL, pOverUi.g_milOverlayU8, MIL.M_DEFAULT);

					// Activate the overlay redownload
					pOverUi.SetRedoOverlay();

					if (pOverUi.g_OverlayOpenedOrCreated)
					{
						//apply the new cropped and scaled buffer
						uDisplay.CreateScaledOverlay();

						if (uDisplay.g_ShowOverlay)
						{
							uDisplay.Set_Overlay(true);
						}
					}

				}
				catch (Exception ex)
				{
					pException.ProcessException(ex, true);
				}
				finally
				{
					System.Windows.Forms.Cursor.Current = oldCursor;

					if (!(MilOverlayRotateU8 == MIL.M_NULL))
					{
						MIL.MbufFree(MilOverlayRotateU8);
					}
				}

			}

			/// <summary>
			/// Write-only setter for external code. Assigning a Value outside Minimum..Maximum
			/// makes NumericUpDown throw ArgumentOutOfRangeException, which is caught here; the
			/// flag is reset, and the spin box keeps its old value without any message. Callers
			/// should therefore set the bounds before the value.
			/// </summary>
			public decimal InudThermalPixelSize_Value
			{
				set
				{
					try
					{
						p_nudValueChangedByCode = true;
						nudThermalPixelSize.Value = value;
						p_nudValueChangedByCode = false;
					}
					catch (Exception ex)
					{
						p_nudValueChangedByCode = false;
					}
				}
			}

			/// <summary>
			/// Lowering Maximum below the current Value makes NumericUpDown clamp Value and raise
			/// ValueChanged; the flag keeps that clamped value from being sent to pOverManual.
			/// </summary>
			public decimal InudThermalPixelSize_Maximum
			{
				set
				{
					try
					{
						p_nudValueChangedByCode = true;
						nudThermalPixelSize.Maximum = value;
						p_nudValueChangedByCode = false;
					}
					catch (Exception ex)
					{
						p_nudValueChangedByCode = false;
					}
				}
			}

			/// <summary>
			/// Raising Minimum above the current Value clamps Value upward, and may raise Maximum,
			/// with the echo suppressed the same way.
			/// </summary>
			public decimal InudThermalPixelSize_Minimum
			{
				set
				{
					try
					{
						p_nudValueChangedByCode = true;
						nudThermalPixelSize.Minimum = value;
						p_nudValueChangedByCode = false;
					}
					catch (Exception ex)
					{
						p_nudValueChangedByCode = false;
					}
				}
			}

			/// <summary>
			/// Same guarded pattern for the overlay pixel size, whose designer range is 0.001 to
			/// 1000.
			/// </summary>
			public decimal InudOverlayPixelSize_Value
			{
				set
				{
					try
					{
						p_nudValueChangedByCode = true;
						nudOverlayPixelSize.Value = value;
						p_nudValueChangedByCode = false;
					}
					catch (Exception ex)
					{
						p_nudValueChangedByCode = false;
					}
				}
			}

			public decimal InudOverlayPixelSize_Maximum
			{
				set
				{
					try
					{
						p_nudValueChangedByCode = true;
						nudOverlayPixelSize.Maximum = value;
						p_nudValueChangedByCode = false;
					}
					catch (Exception ex)
					{
						p_nudValueChangedByCode = false;
					}
				}
			}

			public decimal InudOverlayPixelSize_Minimum
			{
				set
				{
					try
					{
						p_nudValueChangedByCode = true;
						nudOverlayPixelSize.Minimum = value;
						p_nudValueChangedByCode = false;
					}
					catch (Exception ex)
					{
						p_nudValueChangedByCode = false;
					}
				}
			}

			/// <summary>
			/// Same guarded pattern for the known line length, whose designer range is 0.001 to
			/// 100000.
			/// </summary>
			public decimal InudOverlayLineLength_Value
			{
				set
				{
					try
					{
						p_nudValueChangedByCode = true;
						nudOverlayLineLength.Value = value;
						p_nudValueChangedByCode = false;
					}
					catch (Exception ex)
					{
						p_nudValueChangedByCode = false;
					}
				}
			}

			public decimal InudOverlayLineLength_Maximum
			{
				set
				{
					try
					{
						p_nudValueChangedByCode = true;
						nudOverlayLineLength.Maximum = value;
						p_nudValueChangedByCode = false;
					}
					catch (Exception ex)
					{
						p_nudValueChangedByCode = false;
					}
				}
			}

			public decimal InudOverlayLineLength_Minimum
			{
				set
				{
					try
					{
						p_nudValueChangedByCode = true;
						nudOverlayLineLength.Minimum = value;
						p_nudValueChangedByCode = false;
					}
					catch (Exception ex)
					{
						p_nudValueChangedByCode = false;
					}
				}
			}

			/// <summary>
			/// Close goes through FormClosing and FormClosed, so the position is saved and the
			/// loaded flag cleared exactly as with any other close.
			/// </summary>
			private void mnuExit_Click(object sender, EventArgs e)
			{
				Close();
			}

			private void mnuHelp_Click(object sender, EventArgs e)
			{
				// Opens the overlay_manual.html topic in the help file named by
				// uUtility.g_HelpFile, with this form as parent.
				Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "overlay_manual.html");
			}
		}

	}
}
