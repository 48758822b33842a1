/*
 * Runs a small tool window for the user bad-pixel mask. It shows or hides the bad-pixel markers on
 * the image and picks their colour. It also sets the add/remove/no-change mode, clears the mask,
 * copies the factory mask into it, writes the mask to disk, and edits a bad row and column. Most
 * state lives in static members of npBpr.pBpr, such as g_ShowUserBpr, g_ColorBlack, the MIL mask
 * buffer and the saved window position, which the form reads and writes. Outside code pushes
 * values back into the controls through the write-only I-prefixed properties. The form's Load and
 * FormClosed handlers set and clear pBpr.g_FLoaded and the main window's menu check.
 */
using Matrox.MatroxImagingLibrary;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Ixromex.nvBpr
{
	internal class vBpr : Form
	{
		/// <summary>
		/// Set to true around each programmatic change to the row or column spinner, so the
		/// ValueChanged handlers return early and do not pass that value to SetIni_BadRow or
		/// SetIni_BadColumn. Each setter also clears it in its catch block, so a rejected value
		/// cannot leave it stuck at true and mute later user edits.
		/// </summary>
		private bool p_nudValueChangedByCode;

		private System.ComponentModel.Container components;

		private CustomMenuStrip.cusMenuStrip mstUserBpr;

		private ToolStripMenuItem mnuFile;

		private ToolStripMenuItem mnuExit;

		private ToolStripMenuItem mnuHelp;

		private CheckBox chkShowUserBpr;

		private Button btnSaveChanges;

		private Button btnRemoveAll;

		private RadioButton radNoChange;

		private RadioButton radAddBadPixel;

		private RadioButton radRemoveBadPixel;

		private GroupBox groupBox3;

		private Label lblBprCount;

		private Label label22;

		private Label label1;

		private GroupBox groupBox1;

		private GroupBox groupBox2;

		private RadioButton radBlack;

		private RadioButton radWhite;

		private GroupBox groupBox4;

		private Label label2;

		private NumericUpDown nudBadColumn;

		private Label label27;

		private NumericUpDown nudBadRow;

		private Label label3;

		private Button btnLoadFactoryData;

		/// <summary>
		/// The checkbox has AutoCheck turned off, so clicking it never changes its check mark; only
		/// this setter does.
		/// </summary>
		public bool IchkShowUserBpr_Checked
		{
			set
			{
				this.chkShowUserBpr.Checked = value;
			}
		}

		public string IlblBprCount_Text
		{
			set
			{
				this.lblBprCount.Text = value;
			}
		}

		/// <summary>
		/// The three radios have AutoCheck off, so this setter is what marks one of them. Each
		/// radio is compared with the value, so any other enum value would leave all three
		/// unchecked.
		/// </summary>
		public npCalibration.pCalibration.E_BprAddRemove IAddRemove
		{
			set
			{
				this.radNoChange.Checked = (value == npCalibration.pCalibration.E_BprAddRemove.noChange);
				this.radAddBadPixel.Checked = (value == npCalibration.pCalibration.E_BprAddRemove.add);
				this.radRemoveBadPixel.Checked = (value == npCalibration.pCalibration.E_BprAddRemove.remove);
			}
		}

		/// <summary>
		/// NumericUpDown throws when Value falls outside Minimum..Maximum. That exception is
		/// swallowed here and the spinner keeps its old value.
		/// </summary>
		public decimal InudBadRow_Value
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudBadRow.Value = value;
					this.p_nudValueChangedByCode = false;
				}
				catch (Exception)
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		/// <summary>
		/// Lowering Maximum below the current Value makes the control clamp Value, which raises
		/// ValueChanged. For example, with Value 479 and Maximum set to 239, Value becomes 239 and
		/// the flag keeps that change away from SetIni_BadRow.
		/// </summary>
		public decimal InudBadRow_Maximum
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudBadRow.Maximum = value;
					this.p_nudValueChangedByCode = false;
				}
				catch (Exception)
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		/// <summary>
		/// Raising Minimum above the current Value clamps Value upward in the same way, so the flag
		/// is needed here too.
		/// </summary>
		public decimal InudBadRow_Minimum
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudBadRow.Minimum = value;
					this.p_nudValueChangedByCode = false;
				}
				catch (Exception)
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudBadColumn_Value
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudBadColumn.Value = value;
					this.p_nudValueChangedByCode = false;
				}
				catch (Exception)
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudBadColumn_Maximum
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudBadColumn.Maximum = value;
					this.p_nudValueChangedByCode = false;
				}
				catch (Exception)
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		public decimal InudBadColumn_Minimum
		{
			set
			{
				try
				{
					this.p_nudValueChangedByCode = true;
					this.nudBadColumn.Minimum = value;
					this.p_nudValueChangedByCode = false;
				}
				catch (Exception)
				{
					this.p_nudValueChangedByCode = false;
				}
			}
		}

		public vBpr()
		{
			this.InitializeComponent();
			base.Text = "Bad Pixel Replacement";
			base.ShowInTaskbar = false;
		}

		/// <summary>
		/// Sets up the form in this order: position the window, mark the form loaded, reset pBpr's
		/// colour and mode, sync the controls, then force the markers hidden. Every time the form
		/// opens, it therefore starts with the markers off.
		/// </summary>
		private void vBpr_Load(object sender, EventArgs e)
		{
			try
			{
				// Lets the form see key events before the focused control does, so KeyDown and
				// KeyPress can pass them to uUtility.
				base.KeyPreview = true;
				this.setFormSizeAndLocation();
				npBpr.pBpr.g_FLoaded = true;
				this.initVariables();
				this.initControls();
				npBpr.pBpr.Set_ShowUserBpr(false);
				npBpr.pBpr.SetIni_vBpr();
				uMain.VUi.ImnuUserBpr_Checked = true;
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Reuses the saved position only when the preference is on and the saved corner is
		/// non-negative and keeps the whole form inside the main window's size. For example, with a
		/// 1280-wide main window and a 400-wide form, the saved Left must be between 0 and 880.
		/// Otherwise the form is placed at the top-right corner of the slider panel.
		/// </summary>
		private void setFormSizeAndLocation()
		{
			Point sliderCorner = default(Point);
			Point screenLocation = default(Point);
			try
			{
				if (npUserPref.pUserPref.g_RemWindowLocAndSize && npBpr.pBpr.g_WindowTop >= 0 && npBpr.pBpr.g_WindowLeft >= 0 && npBpr.pBpr.g_WindowTop <= uMain.VUi.Height - base.Height && npBpr.pBpr.g_WindowLeft <= uMain.VUi.Width - base.Width)
				{
					base.Top = npBpr.pBpr.g_WindowTop;
					base.Left = npBpr.pBpr.g_WindowLeft;
				}
				else
				{
					// The slider panel's coordinates are relative to the main window, so they are
					// converted with PointToScreen before being used as the form's Location.
					sliderCorner = new Point(uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top);
					screenLocation = uMain.VUi.PointToScreen(sliderCorner);
					this.Location = screenLocation;
				}
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Saves the position for the next open. If the markers are showing, it hides them and
		/// redraws all graphics so no marker overlay stays on the image after the form is gone.
		/// </summary>
		private void vBpr_FormClosing(object sender, FormClosingEventArgs e)
		{
			npBpr.pBpr.g_WindowTop = base.Top;
			npBpr.pBpr.g_WindowLeft = base.Left;
			if (npBpr.pBpr.g_ShowUserBpr)
			{
				npBpr.pBpr.Set_ShowUserBpr(false);
				nuGraphics.uGraphics.CreateAllGraphicsUI(nuGraphics.uGraphics.E_FailSites.viewAll);
			}
		}

		private void vBpr_FormClosed(object sender, FormClosedEventArgs e)
		{
			npBpr.pBpr.g_FLoaded = false;
			uMain.VUi.ImnuUserBpr_Checked = false;
		}

		private void vBpr_KeyDown(object sender, KeyEventArgs e)
		{
			nuUtility.uUtility.KeyIsDown(e);
		}

		private void vBpr_KeyPress(object sender, KeyPressEventArgs e)
		{
			nuUtility.uUtility.KeyIsPress(e);
		}

		/// <summary>
		/// Each open starts with white markers and no add/remove mode.
		/// </summary>
		private void initVariables()
		{
			npBpr.pBpr.g_ColorBlack = false;
			npBpr.pBpr.g_UserBprAddRemove = npCalibration.pCalibration.E_BprAddRemove.noChange;
		}

		/// <summary>
		/// Syncs the colour radios, which have AutoCheck off, and sets the mode through pBpr. It
		/// then counts the bad pixels in the current user mask. Help is hidden when the
		/// Thermoscreen license flag is set.
		/// </summary>
		private void initControls()
		{
			this.updateRadColor();
			npBpr.pBpr.Set_UserBprAddRemove(npCalibration.pCalibration.E_BprAddRemove.noChange);
			npBpr.pBpr.CountAndDisplayNumBadPixels(npBpr.pBpr.g_milUserBprMaskU8);
			this.mnuHelp.Visible = !npLicense.pLicense.g_Thermoscreen;
		}

		/// <summary>
		/// Showing the markers is refused while capturing or playing a sequence; in that case a
		/// message appears and the state is unchanged. Hiding them always works and triggers a full
		/// graphics redraw.
		/// </summary>
		private void chkShowUserBpr_Click(object sender, EventArgs e)
		{
			if (!npBpr.pBpr.g_ShowUserBpr)
			{
				if (nuImage.uImage.g_Capturing)
				{
					nuUtility.uUtility.ShowInfoMessage("Bad pixels cannot be displayed while capturing images.", "Display Bad Pixels");
				}
				else if (nuSeq.uSeq.g_IsPlaying)
				{
					nuUtility.uUtility.ShowInfoMessage("Bad pixels cannot be displayed while playing an image sequence.", "Display Bad Pixels");
				}
				else
				{
					npBpr.pBpr.Set_ShowUserBpr(true);
					nuGraphics.uGraphics.ShowBadPixels();
				}
			}
			else
			{
				npBpr.pBpr.Set_ShowUserBpr(false);
				nuGraphics.uGraphics.CreateAllGraphicsUI(nuGraphics.uGraphics.E_FailSites.viewAll);
			}
		}

		/// <summary>
		/// The colour flag is always stored. Markers are redrawn at once only when they are showing
		/// and the image is not live or playing; otherwise the next ShowBadPixels call uses the new
		/// colour.
		/// </summary>
		private void radWhite_Click(object sender, EventArgs e)
		{
			npBpr.pBpr.g_ColorBlack = false;
			if (npBpr.pBpr.g_ShowUserBpr && !nuImage.uImage.g_Capturing && !nuSeq.uSeq.g_IsPlaying)
			{
				nuGraphics.uGraphics.ShowBadPixels();
			}
			this.updateRadColor();
		}

		private void radBlack_Click(object sender, EventArgs e)
		{
			npBpr.pBpr.g_ColorBlack = true;
			if (npBpr.pBpr.g_ShowUserBpr && !nuImage.uImage.g_Capturing && !nuSeq.uSeq.g_IsPlaying)
			{
				nuGraphics.uGraphics.ShowBadPixels();
			}
			this.updateRadColor();
		}

		/// <summary>
		/// Needed after each colour click because the radios have AutoCheck off and would not
		/// change their check on their own.
		/// </summary>
		private void updateRadColor()
		{
			this.radWhite.Checked = !npBpr.pBpr.g_ColorBlack;
			this.radBlack.Checked = npBpr.pBpr.g_ColorBlack;
		}

		private void radNoChange_Click(object sender, EventArgs e)
		{
			npBpr.pBpr.Set_UserBprAddRemove(npCalibration.pCalibration.E_BprAddRemove.noChange);
		}

		/// <summary>
		/// Add mode is refused while capturing or playing, and the mode falls back to noChange. On
		/// success, the display tool switches to the pointer so image clicks can edit the mask.
		/// </summary>
		private void radAddBadPixel_Click(object sender, EventArgs e)
		{
			if (nuImage.uImage.g_Capturing)
			{
				nuUtility.uUtility.ShowInfoMessage("Bad pixels cannot be added while capturing images.", "Add Bad Pixels");
				npBpr.pBpr.Set_UserBprAddRemove(npCalibration.pCalibration.E_BprAddRemove.noChange);
			}
			else if (nuSeq.uSeq.g_IsPlaying)
			{
				nuUtility.uUtility.ShowInfoMessage("Bad pixels cannot be added while playing an image sequence.", "Add Bad Pixels");
				npBpr.pBpr.Set_UserBprAddRemove(npCalibration.pCalibration.E_BprAddRemove.noChange);
			}
			else
			{
				npBpr.pBpr.Set_UserBprAddRemove(npCalibration.pCalibration.E_BprAddRemove.add);
				nuDisplay.uDisplay.Set_DisplayTool(nuDisplay.uDisplay.E_SelectedTool.pointer);
			}
		}

		private void radRemoveBadPixel_Click(object sender, EventArgs e)
		{
			if (nuImage.uImage.g_Capturing)
			{
				nuUtility.uUtility.ShowInfoMessage("Bad pixels cannot be removed while capturing images.", "Remove Bad Pixels");
				npBpr.pBpr.Set_UserBprAddRemove(npCalibration.pCalibration.E_BprAddRemove.noChange);
			}
			else if (nuSeq.uSeq.g_IsPlaying)
			{
				nuUtility.uUtility.ShowInfoMessage("Bad pixels cannot be removed while playing an image sequence.", "Remove Bad Pixels");
				npBpr.pBpr.Set_UserBprAddRemove(npCalibration.pCalibration.E_BprAddRemove.noChange);
			}
			else
			{
				npBpr.pBpr.Set_UserBprAddRemove(npCalibration.pCalibration.E_BprAddRemove.remove);
				nuDisplay.uDisplay.Set_DisplayTool(nuDisplay.uDisplay.E_SelectedTool.pointer);
			}
		}

		/// <summary>
		/// Proceeds only when the dialog result casts to 0. The mask is filled with zeros, the
		/// count label is refreshed, the BPR context is reassigned from the mask, and the markers
		/// are redrawn if they are showing.
		/// </summary>
		private void btnRemoveAll_Click(object sender, EventArgs e)
		{
			try
			{
				if ((int)npMsgBox.pMsgBox.ShowformInvoke("Are you sure you want to remove all bad pixels?", "Remove All Bad Pixels", npMsgBox.pMsgBox.E_Buttons.okCancel, npMsgBox.pMsgBox.E_AlertType.question, npMsgBox.pMsgBox.E_Default.button2, false, npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) == 0)
				{
					MIL.MbufClear(npBpr.pBpr.g_milUserBprMaskU8, 0.0);
					npBpr.pBpr.CountAndDisplayNumBadPixels(npBpr.pBpr.g_milUserBprMaskU8);
					npCalibration.pCalibration.BprContext_Assign_Threadlock();
					if (npBpr.pBpr.g_ShowUserBpr)
					{
						nuGraphics.uGraphics.ShowBadPixels();
					}
				}
			}
			catch (Exception ex)
			{
				npException.pException.ProcessException(ex, true);
			}
		}

		private void btnLoadFactoryData_Click(object sender, EventArgs e)
		{
			try
			{
				if ((int)npMsgBox.pMsgBox.ShowformInvoke("Are you sure you want to load the factory bad pixel file?", "Load Factory Bad Pixel File", npMsgBox.pMsgBox.E_Buttons.okCancel, npMsgBox.pMsgBox.E_AlertType.question, npMsgBox.pMsgBox.E_Default.button2, false, npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) == 0)
				{
					// Overwrites the user mask with the factory mask's contents, then reassigns
					// the BPR context so the copied mask is applied.
					MIL.MbufCopy(npCalibration.pCalibration.g_milFactoryBprMaskU8, npBpr.pBpr.g_milUserBprMaskU8);
					npCalibration.pCalibration.BprContext_Assign_Threadlock();
				}
			}
			catch (Exception ex)
			{
				nuUtility.uUtility.ShowInfoMessage("An unexpeced error occurred while saving the user bad pixel file.  Please try again.", "Save User Bad Pixel File");
				npException.pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Writes the raw bytes of the user mask to BPR\UserBprMask.imb under uUtility.g_FileDir.
		/// Any earlier file is deleted first. The cursor saved before the wait cursor is shown is
		/// restored in the finally block.
		/// </summary>
		private void btnSaveChanges_Click(object sender, EventArgs e)
		{
			string filePath = "";
			Cursor current = null;
			FileStream fileStream = null;
			BinaryWriter binaryWriter = null;
			MIL_INT sizeBit = (MIL_INT)MIL.M_NULL;
			MIL_INT bufferProperty = (MIL_INT)MIL.M_NULL;
			MIL_INT sizeX = (MIL_INT)0;
			MIL_INT sizeY = (MIL_INT)0;
			byte[] buffer = null;
			try
			{
				if ((int)npMsgBox.pMsgBox.ShowformInvoke("Are you sure you want to overwrite the user bad pixel file?", "Save User Bad Pixel File", npMsgBox.pMsgBox.E_Buttons.okCancel, npMsgBox.pMsgBox.E_AlertType.question, npMsgBox.pMsgBox.E_Default.button2, false, npMsgBox.pMsgBox.E_DoNoShowType.deleteAllReg) == 0)
				{
					current = Cursor.Current;
					Cursor.Current = Cursors.WaitCursor;
					string directory = nuUtility.uUtility.g_FileDir + "BPR\\";
					nuUtility.uUtility.MakeSureDirectoryExists(directory);
					filePath = directory + "UserBprMask.imb";
					if (File.Exists(filePath))
					{
						File.Delete(filePath);
					}
					// The byte count comes from the inquired values as sizeBit / 8 * sizeY *
					// sizeX. For example, 8 / 8 * 480 * 640 gives 307200 bytes. Convert.ToInt32
					// throws on a count above the int range, and the catch block reports that as a
					// save error.
					MIL.MbufInquire(npBpr.pBpr.g_milUserBprMaskU8, 1007L, ref sizeBit);
					MIL.MbufInquire(npBpr.pBpr.g_milUserBprMaskU8, 1022L, ref bufferProperty);
					MIL.MbufInquire(npBpr.pBpr.g_milUserBprMaskU8, 1536L, ref sizeX);
					MIL.MbufInquire(npBpr.pBpr.g_milUserBprMaskU8, 1537L, ref sizeY);
					buffer = new byte[Convert.ToInt32((long)(sizeBit / (MIL_INT)8 * sizeY * sizeX))];
					// Copies the whole buffer into the array with no header, so the file holds
					// only pixel bytes in the buffer's own order.
					MIL.MbufGet(npBpr.pBpr.g_milUserBprMaskU8, buffer);
					fileStream = new FileStream(filePath, FileMode.Create, FileAccess.Write, FileShare.None);
					binaryWriter = new BinaryWriter(fileStream);
					binaryWriter.Write(buffer);
					binaryWriter.Close();
					fileStream.Close();
					nuUtility.uUtility.ShowInfoMessage("The user bad pixel file was saved successfully.", "Save User Bad Pixel File");
				}
			}
			catch (Exception ex)
			{
				nuUtility.uUtility.ShowInfoMessage("An unexpeced error occurred while saving the user bad pixel file.  Please try again.", "Save User Bad Pixel File");
				npException.pException.ProcessException(ex, true);
			}
			finally
			{
				Cursor.Current = current;
				if (fileStream != null)
				{
					fileStream.Dispose();
				}
				if (binaryWriter != null)
				{
					((IDisposable)binaryWriter).Dispose();
				}
			}
		}

		/// <summary>
		/// User edits go straight to pBpr as an int. The designer sets Minimum to -1, which the
		/// form's note describes as meaning no bad row.
		/// </summary>
		private void nudBadRow_ValueChanged(object sender, EventArgs e)
		{
			if (this.p_nudValueChangedByCode)
			{
				return;
			}
			npBpr.pBpr.SetIni_BadRow(Convert.ToInt32(this.nudBadRow.Value));
		}

		private void nudBadColumn_ValueChanged(object sender, EventArgs e)
		{
			if (this.p_nudValueChangedByCode)
			{
				return;
			}
			npBpr.pBpr.SetIni_BadColumn(Convert.ToInt32(this.nudBadColumn.Value));
		}

		private void mnuExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void mnuHelp_Click(object sender, EventArgs e)
		{
			Help.ShowHelp(this, nuUtility.uUtility.g_HelpFile, HelpNavigator.Topic, "cal_bpr.html");
		}

		/// <summary>
		/// Disposes the designer's component container only when called from Dispose(); the base
		/// class always runs its own cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && this.components != null)
				{
					this.components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		private void InitializeComponent()
		{
			this.mstUserBpr = new CustomMenuStrip.cusMenuStrip();
			this.mnuFile = new ToolStripMenuItem();
			this.mnuExit = new ToolStripMenuItem();
			this.mnuHelp = new ToolStripMenuItem();
			this.chkShowUserBpr = new CheckBox();
			this.btnSaveChanges = new Button();
			this.btnRemoveAll = new Button();
			this.radNoChange = new RadioButton();
			this.radAddBadPixel = new RadioButton();
			this.radRemoveBadPixel = new RadioButton();
			this.groupBox3 = new GroupBox();
			this.btnLoadFactoryData = new Button();
			this.label1 = new Label();
			this.lblBprCount = new Label();
			this.label22 = new Label();
			this.groupBox1 = new GroupBox();
			this.groupBox2 = new GroupBox();
			this.radBlack = new RadioButton();
			this.radWhite = new RadioButton();
			this.groupBox4 = new GroupBox();
			this.label3 = new Label();
			this.label2 = new Label();
			this.nudBadColumn = new NumericUpDown();
			this.label27 = new Label();
			this.nudBadRow = new NumericUpDown();
			this.mstUserBpr.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.nudBadColumn.BeginInit();
			this.nudBadRow.BeginInit();
			base.SuspendLayout();
			this.mstUserBpr.Items.AddRange(new ToolStripItem[]
			{
				this.mnuFile,
				this.mnuHelp
			});
			this.mstUserBpr.Location = new Point(0, 0);
			this.mstUserBpr.Name = "mstUserBpr";
			this.mstUserBpr.Size = new Size(391, 24);
			this.mstUserBpr.TabIndex = 0;
			this.mstUserBpr.Text = "MenuStrip1";
			this.mnuFile.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.mnuExit
			});
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.Size = new Size(37, 20);
			this.mnuFile.Text = "&File";
			this.mnuExit.Name = "mnuExit";
			this.mnuExit.Size = new Size(93, 22);
			this.mnuExit.Text = "E&xit";
			this.mnuExit.Click += new EventHandler(this.mnuExit_Click);
			this.mnuHelp.Name = "mnuHelp";
			this.mnuHelp.Size = new Size(44, 20);
			this.mnuHelp.Text = "&Help";
			this.mnuHelp.Click += new EventHandler(this.mnuHelp_Click);
			this.chkShowUserBpr.AutoCheck = false;
			this.chkShowUserBpr.AutoSize = true;
			this.chkShowUserBpr.Location = new Point(11, 24);
			this.chkShowUserBpr.Name = "chkShowUserBpr";
			this.chkShowUserBpr.Size = new Size(105, 17);
			this.chkShowUserBpr.TabIndex = 0;
			this.chkShowUserBpr.Text = "Show Bad Pixels";
			this.chkShowUserBpr.UseVisualStyleBackColor = true;
			this.chkShowUserBpr.Click += new EventHandler(this.chkShowUserBpr_Click);
			this.btnSaveChanges.BackColor = SystemColors.Control;
			this.btnSaveChanges.Cursor = Cursors.Default;
			this.btnSaveChanges.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnSaveChanges.ForeColor = SystemColors.ControlText;
			this.btnSaveChanges.Location = new Point(115, 83);
			this.btnSaveChanges.Name = "btnSaveChanges";
			this.btnSaveChanges.RightToLeft = RightToLeft.No;
			this.btnSaveChanges.Size = new Size(100, 23);
			this.btnSaveChanges.TabIndex = 5;
			this.btnSaveChanges.Text = "Save Changes";
			this.btnSaveChanges.UseVisualStyleBackColor = true;
			this.btnSaveChanges.Click += new EventHandler(this.btnSaveChanges_Click);
			this.btnRemoveAll.BackColor = SystemColors.Control;
			this.btnRemoveAll.Cursor = Cursors.Default;
			this.btnRemoveAll.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnRemoveAll.ForeColor = SystemColors.ControlText;
			this.btnRemoveAll.Location = new Point(11, 83);
			this.btnRemoveAll.Name = "btnRemoveAll";
			this.btnRemoveAll.RightToLeft = RightToLeft.No;
			this.btnRemoveAll.Size = new Size(80, 23);
			this.btnRemoveAll.TabIndex = 3;
			this.btnRemoveAll.Text = "Remove All";
			this.btnRemoveAll.UseVisualStyleBackColor = true;
			this.btnRemoveAll.Click += new EventHandler(this.btnRemoveAll_Click);
			this.radNoChange.AutoCheck = false;
			this.radNoChange.AutoSize = true;
			this.radNoChange.Location = new Point(11, 19);
			this.radNoChange.Name = "radNoChange";
			this.radNoChange.Size = new Size(79, 17);
			this.radNoChange.TabIndex = 0;
			this.radNoChange.TabStop = true;
			this.radNoChange.Text = "No Change";
			this.radNoChange.UseVisualStyleBackColor = true;
			this.radNoChange.Click += new EventHandler(this.radNoChange_Click);
			this.radAddBadPixel.AutoCheck = false;
			this.radAddBadPixel.AutoSize = true;
			this.radAddBadPixel.Location = new Point(11, 37);
			this.radAddBadPixel.Name = "radAddBadPixel";
			this.radAddBadPixel.Size = new Size(44, 17);
			this.radAddBadPixel.TabIndex = 1;
			this.radAddBadPixel.TabStop = true;
			this.radAddBadPixel.Text = "Add";
			this.radAddBadPixel.UseVisualStyleBackColor = true;
			this.radAddBadPixel.Click += new EventHandler(this.radAddBadPixel_Click);
			this.radRemoveBadPixel.AutoCheck = false;
			this.radRemoveBadPixel.AutoSize = true;
			this.radRemoveBadPixel.Location = new Point(11, 55);
			this.radRemoveBadPixel.Name = "radRemoveBadPixel";
			this.radRemoveBadPixel.Size = new Size(65, 17);
			this.radRemoveBadPixel.TabIndex = 2;
			this.radRemoveBadPixel.TabStop = true;
			this.radRemoveBadPixel.Text = "Remove";
			this.radRemoveBadPixel.UseVisualStyleBackColor = true;
			this.radRemoveBadPixel.Click += new EventHandler(this.radRemoveBadPixel_Click);
			this.groupBox3.Controls.Add(this.btnLoadFactoryData);
			this.groupBox3.Controls.Add(this.radNoChange);
			this.groupBox3.Controls.Add(this.label1);
			this.groupBox3.Controls.Add(this.radRemoveBadPixel);
			this.groupBox3.Controls.Add(this.radAddBadPixel);
			this.groupBox3.Controls.Add(this.btnRemoveAll);
			this.groupBox3.Controls.Add(this.btnSaveChanges);
			this.groupBox3.Location = new Point(145, 33);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new Size(235, 152);
			this.groupBox3.TabIndex = 1;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Add/Remove Bad Pixels";
			this.btnLoadFactoryData.BackColor = SystemColors.Control;
			this.btnLoadFactoryData.Cursor = Cursors.Default;
			this.btnLoadFactoryData.Font = new Font("Arial", 8f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.btnLoadFactoryData.ForeColor = SystemColors.ControlText;
			this.btnLoadFactoryData.Location = new Point(115, 17);
			this.btnLoadFactoryData.Name = "btnLoadFactoryData";
			this.btnLoadFactoryData.RightToLeft = RightToLeft.No;
			this.btnLoadFactoryData.Size = new Size(110, 23);
			this.btnLoadFactoryData.TabIndex = 101;
			this.btnLoadFactoryData.Text = "Load Factory Data";
			this.btnLoadFactoryData.UseVisualStyleBackColor = true;
			this.btnLoadFactoryData.Click += new EventHandler(this.btnLoadFactoryData_Click);
			this.label1.Location = new Point(8, 113);
			this.label1.Name = "label1";
			this.label1.Size = new Size(217, 34);
			this.label1.TabIndex = 101;
			this.label1.Text = "Note: To add or remove bad pixels, the Show Bad Pixels box must first be checked.";
			this.lblBprCount.BorderStyle = BorderStyle.FixedSingle;
			this.lblBprCount.Location = new Point(84, 33);
			this.lblBprCount.Name = "lblBprCount";
			this.lblBprCount.Size = new Size(50, 18);
			this.lblBprCount.TabIndex = 99;
			this.lblBprCount.Text = "0";
			this.lblBprCount.TextAlign = ContentAlignment.MiddleRight;
			this.label22.AutoSize = true;
			this.label22.Location = new Point(12, 36);
			this.label22.Name = "label22";
			this.label22.Size = new Size(66, 13);
			this.label22.TabIndex = 100;
			this.label22.Text = "# Bad Pixels";
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Controls.Add(this.chkShowUserBpr);
			this.groupBox1.Location = new Point(12, 66);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(127, 119);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Bad Pixels Markers";
			this.groupBox2.Controls.Add(this.radBlack);
			this.groupBox2.Controls.Add(this.radWhite);
			this.groupBox2.Location = new Point(11, 47);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(77, 61);
			this.groupBox2.TabIndex = 1;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Color";
			this.radBlack.AutoCheck = false;
			this.radBlack.AutoSize = true;
			this.radBlack.Location = new Point(11, 37);
			this.radBlack.Name = "radBlack";
			this.radBlack.Size = new Size(52, 17);
			this.radBlack.TabIndex = 1;
			this.radBlack.TabStop = true;
			this.radBlack.Text = "Black";
			this.radBlack.UseVisualStyleBackColor = true;
			this.radBlack.Click += new EventHandler(this.radBlack_Click);
			this.radWhite.AutoCheck = false;
			this.radWhite.AutoSize = true;
			this.radWhite.Location = new Point(11, 19);
			this.radWhite.Name = "radWhite";
			this.radWhite.Size = new Size(53, 17);
			this.radWhite.TabIndex = 0;
			this.radWhite.TabStop = true;
			this.radWhite.Text = "White";
			this.radWhite.UseVisualStyleBackColor = true;
			this.radWhite.Click += new EventHandler(this.radWhite_Click);
			this.groupBox4.Controls.Add(this.label3);
			this.groupBox4.Controls.Add(this.label2);
			this.groupBox4.Controls.Add(this.nudBadColumn);
			this.groupBox4.Controls.Add(this.label27);
			this.groupBox4.Controls.Add(this.nudBadRow);
			this.groupBox4.Location = new Point(12, 191);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new Size(249, 64);
			this.groupBox4.TabIndex = 2;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Bad Row/Column";
			this.label3.Location = new Point(11, 42);
			this.label3.Name = "label3";
			this.label3.Size = new Size(227, 19);
			this.label3.TabIndex = 102;
			this.label3.Text = "Note: Enter -1 for no bad row or column.";
			this.label2.AutoSize = true;
			this.label2.Location = new Point(122, 21);
			this.label2.Name = "label2";
			this.label2.Size = new Size(64, 13);
			this.label2.TabIndex = 84;
			this.label2.Text = "Bad Column";
			this.nudBadColumn.Location = new Point(188, 19);
			this.nudBadColumn.Maximum = new decimal(new int[]
			{
				639,
				0,
				0,
				0
			});
			this.nudBadColumn.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				-2147483648
			});
			this.nudBadColumn.Name = "nudBadColumn";
			this.nudBadColumn.Size = new Size(50, 20);
			this.nudBadColumn.TabIndex = 1;
			this.nudBadColumn.TextAlign = HorizontalAlignment.Right;
			this.nudBadColumn.Value = new decimal(new int[]
			{
				639,
				0,
				0,
				0
			});
			this.nudBadColumn.ValueChanged += new EventHandler(this.nudBadColumn_ValueChanged);
			this.label27.AutoSize = true;
			this.label27.Location = new Point(11, 21);
			this.label27.Name = "label27";
			this.label27.Size = new Size(51, 13);
			this.label27.TabIndex = 82;
			this.label27.Text = "Bad Row";
			this.nudBadRow.Location = new Point(64, 19);
			this.nudBadRow.Maximum = new decimal(new int[]
			{
				479,
				0,
				0,
				0
			});
			this.nudBadRow.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				-2147483648
			});
			this.nudBadRow.Name = "nudBadRow";
			this.nudBadRow.Size = new Size(50, 20);
			this.nudBadRow.TabIndex = 0;
			this.nudBadRow.TextAlign = HorizontalAlignment.Right;
			this.nudBadRow.Value = new decimal(new int[]
			{
				479,
				0,
				0,
				0
			});
			this.nudBadRow.ValueChanged += new EventHandler(this.nudBadRow_ValueChanged);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(391, 264);
			base.Controls.Add(this.groupBox4);
			base.Controls.Add(this.groupBox1);
			base.Controls.Add(this.lblBprCount);
			base.Controls.Add(this.label22);
			base.Controls.Add(this.groupBox3);
			base.Controls.Add(this.mstUserBpr);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.KeyPreview = true;
			base.MainMenuStrip = this.mstUserBpr;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "vBpr";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.Manual;
			base.Text = "Bad Pixel Replacement";
			base.FormClosing += new FormClosingEventHandler(this.vBpr_FormClosing);
			base.FormClosed += new FormClosedEventHandler(this.vBpr_FormClosed);
			base.Load += new EventHandler(this.vBpr_Load);
			base.KeyDown += new KeyEventHandler(this.vBpr_KeyDown);
			base.KeyPress += new KeyPressEventHandler(this.vBpr_KeyPress);
			this.mstUserBpr.ResumeLayout(false);
			this.mstUserBpr.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.nudBadColumn.EndInit();
			this.nudBadRow.EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
