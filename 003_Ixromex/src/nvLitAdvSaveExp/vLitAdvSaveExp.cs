/*
 * Implements a tool window that builds a filename from user-chosen parts, then either saves the
 * current lock-in thermography test as an .olit file plus a settings folder, or exports screen
 * captures of the lock-in views as image files. The check boxes and radio buttons do not toggle
 * themselves; each click handler passes the negated stored value to pLitAdvSaveExp, and that
 * module's state is shown again through the write-only I…_Checked, I…_Enabled and I…_Text
 * properties. createFilename is shared by both paths. showSaveDialog leads to saveTest, and
 * showExportDialog leads to exportWindows. pLitAdvSaveExp.g_FLoaded and the menu check on the main
 * lock-in form follow this window's load and close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Ixromex.nuFile;
using Ixromex.nuUtility;
using Ixromex.nuCal;
using Ixromex.nuImage;
using Ixromex.npMsgBox;
using Ixromex.npException;
using Ixromex.npProgress;
using Ixromex.npUserPref;
using Ixromex.npInstSettings;
using Ixromex.npInstIv;
using Ixromex.npInstUi;
using Ixromex.npRelay;
using Ixromex.npLitUi;
using Ixromex.npLitSetup;
using Ixromex.npLitPhase;
using Ixromex.npLitOverlayPal;
using Ixromex.npLitAdvSaveExp;
using Ixromex.nuExport;
using Ixromex.npLitAdvSettings;

namespace Ixromex.nvLitAdvSaveExp
{
	class vLitAdvSaveExp : Form
	{
		/// <summary>
		/// Becomes true once the Shown event has fired. radSave_Click reads it so that clicks
		/// arriving before then are ignored.
		/// </summary>
		bool p_FormShown;
		/// <summary>
		/// Set while one of the ItxtXxx_Text setters writes into a text box. The TextChanged
		/// handlers then return early, so text pushed in from outside is not written back to the
		/// settings module.
		/// </summary>
		bool p_txtTextChangedByCode;

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.CheckBox chkName;
		private CustomMenuStrip.cusMenuStrip mstLitExport;
		private System.Windows.Forms.ToolStripMenuItem mnuFile;
		private System.Windows.Forms.ToolStripMenuItem mnuExit;
		private System.Windows.Forms.ToolStripMenuItem mnuHelp;
		private System.Windows.Forms.TextBox txtNameText;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox chkDate;
		private System.Windows.Forms.CheckBox chkVoltage;
		private System.Windows.Forms.CheckBox chkLens;
		private System.Windows.Forms.CheckBox chkTestFrequency;
		private System.Windows.Forms.CheckBox chkTestTime;
		private System.Windows.Forms.CheckBox chkTime;
		private System.Windows.Forms.CheckBox chkCurrent;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox chkResistance;
		private System.Windows.Forms.CheckBox chkPower;
		private System.Windows.Forms.TextBox txtVoltageText;
		private System.Windows.Forms.TextBox txtCurrentText;
		private System.Windows.Forms.TextBox txtPowerText;
		private System.Windows.Forms.TextBox txtResistanceText;
		private System.Windows.Forms.GroupBox grpImagesToExport;
		private System.Windows.Forms.CheckBox chkSingleNoOverlay;
		private System.Windows.Forms.CheckBox chkAmplitudeNoOverlay;
		private System.Windows.Forms.CheckBox chkPhaseNoOverlay;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.CheckBox chkSingleAllAngles;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox grpExpExtension;
		private System.Windows.Forms.RadioButton radTif;
		private System.Windows.Forms.RadioButton radPng;
		private System.Windows.Forms.RadioButton radJpg;
		private System.Windows.Forms.RadioButton radBmp;
		private System.Windows.Forms.RadioButton radSave;
		private System.Windows.Forms.RadioButton radExport;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Button btnExport;
		private System.Windows.Forms.Button btnClearAll;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.CheckBox chkSingleOverlay;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.CheckBox chkPhaseOverlay;
		private System.Windows.Forms.CheckBox chkAmplitudeOverlay;

		// ==========  form
		public vLitAdvSaveExp()
		{
			// The title and taskbar setting repeat what InitializeComponent already sets.
			InitializeComponent();
			this.Text = "Lock-in Advanced Save and Export";
			this.ShowInTaskbar = false;
		}
		// ==========  Load
		private void vLitAdvSaveExp_Load(object sender, EventArgs e)
		{
			// Load publishes the open state, positions the window, then calls Set_vLitAdvSaveExp
			// followed by SetIni_vLitAdvSaveExp on the settings module, in that order. Any failure
			// goes to the shared exception handler instead of aborting the load.
			try
			{
				// KeyPreview lets the form's KeyDown and KeyPress handlers see keys before the
				// focused control, so the shared uUtility key handling runs anywhere in the
				// window.
				this.KeyPreview = true;
				p_FormShown = false;
				setFormSizeAndLocation();

				// Other modules read this flag to know the window exists; FormClosed clears it
				// again.
				pLitAdvSaveExp.g_FLoaded = true;
				// The menu item on the main lock-in form is updated only when that form is loaded,
				// because g_Form is only used behind this check.
				if ( pLitUi.g_FLoaded )
				{
					pLitUi.g_Form.ImnuLitAdvSaveExp_Checked = true;
				}

				// Set_vLitAdvSaveExp runs first and SetIni_vLitAdvSaveExp second; keep this order
				// when adding setup steps.
				pLitAdvSaveExp.Set_vLitAdvSaveExp();
				pLitAdvSaveExp.SetIni_vLitAdvSaveExp();
			}
			catch ( Exception ex )
			{
				pException.ProcessException( ex, true );
			}
		}
		// ==========  setFormSizeAndLocation
		private void setFormSizeAndLocation()
		{
			// Placement rule: a remembered position is used only if remembering is enabled and the
			// whole window fits inside uMain.VUi. Otherwise the window opens just right of the
			// slider panel.
			Point vmStart = new Point( );
			Point loc = new Point();

			try
			{
				// Example: if VUi is 1000 wide and this form is 440 wide, a saved Left of 600
				// fails the check (600 > 560), so the default position is used instead.
				if ( pUserPref.g_RemWindowLocAndSize && pLitAdvSaveExp.g_WindowTop >= 0 && pLitAdvSaveExp.g_WindowLeft >= 0 &&
					pLitAdvSaveExp.g_WindowTop <= ( uMain.VUi.Height - this.Height ) && pLitAdvSaveExp.g_WindowLeft <= ( uMain.VUi.Width - this.Width ) )
				{
					this.Top = pLitAdvSaveExp.g_WindowTop;
					this.Left = pLitAdvSaveExp.g_WindowLeft;
				}
				else
				{
					// The slider panel's right edge and top are client coordinates of VUi.
					// PointToScreen converts them because Location on this form is in screen
					// coordinates, with StartPosition set to Manual.
					vmStart = new Point( uMain.VUi.IpanSlider_Left + uMain.VUi.IpanSlider_Width, uMain.VUi.IpanSlider_Top );
					loc = uMain.VUi.PointToScreen( vmStart );
					this.Location = loc;
				}
			}
			catch ( Exception ex )
			{
				pException.ProcessException( ex, true );
			}
		}
		// ==========  Shown
		private void vLitAdvSaveExp_Shown(object sender, EventArgs e)
		{
			// Marks the window as fully shown; see p_FormShown.
			p_FormShown = true;
		}
		// ==========  FormClosing
		private void vLitAdvSaveExp_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The current position is stored on closing so that setFormSizeAndLocation can restore
			// it the next time the window is opened.
			pLitAdvSaveExp.g_WindowTop = this.Top;
			pLitAdvSaveExp.g_WindowLeft = this.Left;
		}
		// ==========  FormClosed
		private void vLitAdvSaveExp_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Clears the loaded flag after the form is closed and unchecks the matching menu item
			// on the main lock-in form, if that form is still loaded.
			pLitAdvSaveExp.g_FLoaded = false;
			if ( pLitUi.g_FLoaded )
			{
				pLitUi.g_Form.ImnuLitAdvSaveExp_Checked = false;
			}
		}
		// ==========  vLitAdvSaveExp_KeyDown
		private void vLitAdvSaveExp_KeyDown( object sender, KeyEventArgs e )
		{
			uUtility.KeyIsDown( e );
		}
		// ==========  vLitAdvSaveExp_KeyPress
		private void vLitAdvSaveExp_KeyPress( object sender, KeyPressEventArgs e )
		{
			uUtility.KeyIsPress( e );
		}
		// ==========  radSave_Click
		private void radSave_Click(object sender, EventArgs e)
		{
			// Clicks that arrive before the form has been shown are dropped, so setup code cannot
			// change the stored file type through this handler.
			if ( !p_FormShown )
			{
				return;
			}

			pLitAdvSaveExp.SetIni_FileType( pLitAdvSaveExp.E_FileType.save );
		}
		// ==========  radExport_Click
		private void radExport_Click(object sender, EventArgs e)
		{
			// Selects export mode. Any enabling or disabling of the image groups is left to the
			// settings module via the I…_Enabled properties.
			pLitAdvSaveExp.SetIni_FileType( pLitAdvSaveExp.E_FileType.export );
		}
		// ==========  chkSingleNoOverlay_Click
		private void chkSingleNoOverlay_Click(object sender, EventArgs e)
		{
			// AutoCheck is off, so a click does not change the box itself. The stored flag is
			// inverted and handed to pLitAdvSaveExp, and the box only changes when
			// IchkSingleNoOverlay_Checked is set. The same pattern applies to every check box
			// handler below.
			pLitAdvSaveExp.SetIni_SingleNoOverlay( !pLitAdvSaveExp.g_SingleNoOverlay );
		}
		// ==========  chkSingleOverlay_Click
		private void chkSingleOverlay_Click(object sender, EventArgs e)
		{
			pLitAdvSaveExp.SetIni_SingleOverlay( !pLitAdvSaveExp.g_SingleOverlay );
		}
		// ==========  chkSingleAllAngles_Click
		private void chkSingleAllAngles_Click(object sender, EventArgs e)
		{
			// Controls whether export steps through every phase bin instead of capturing only the
			// current single-phase angle; see exportWindows.
			pLitAdvSaveExp.SetIni_SingleAllAngles( !pLitAdvSaveExp.g_SingleAllAngles );
		}
		// ==========  chkAmplitudeNoOverlay_Click
		private void chkAmplitudeNoOverlay_Click(object sender, EventArgs e)
		{
			pLitAdvSaveExp.SetIni_AmplitudeNoOverlay( !pLitAdvSaveExp.g_AmplitudeNoOverlay );
		}
		// ==========  chkAmplitudeOverlay_Click
		private void chkAmplitudeOverlay_Click(object sender, EventArgs e)
		{
			pLitAdvSaveExp.SetIni_AmplitudeOverlay( !pLitAdvSaveExp.g_AmplitudeOverlay );
		}
		// ==========  chkPhaseNoOverlay_Click
		private void chkPhaseNoOverlay_Click(object sender, EventArgs e)
		{
			pLitAdvSaveExp.SetIni_PhaseNoOverlay( !pLitAdvSaveExp.g_PhaseNoOverlay );
		}
		// ==========  chkPhaseOverlay_Click
		private void chkPhaseOverlay_Click(object sender, EventArgs e)
		{
			pLitAdvSaveExp.SetIni_PhaseOverlay( !pLitAdvSaveExp.g_PhaseOverlay );
		}
		// ==========  radBmp_Click
		private void radBmp_Click(object sender, EventArgs e)
		{
			// The chosen extension is only used by createFilename to suggest a name. The dialog
			// still accepts any of the four image extensions the user types.
			pLitAdvSaveExp.SetIni_ExportExtension(pLitAdvSaveExp.E_ExportExtension.bmp);
		}
		// ==========  radJpg_Click
		private void radJpg_Click(object sender, EventArgs e)
		{
			pLitAdvSaveExp.SetIni_ExportExtension(pLitAdvSaveExp.E_ExportExtension.jpg);
		}
		// ==========  radPng_Click
		private void radPng_Click(object sender, EventArgs e)
		{
			pLitAdvSaveExp.SetIni_ExportExtension(pLitAdvSaveExp.E_ExportExtension.png);
		}
		// ==========  radTif_Click
		private void radTif_Click(object sender, EventArgs e)
		{
			pLitAdvSaveExp.SetIni_ExportExtension(pLitAdvSaveExp.E_ExportExtension.tif);
		}
		// ==========  chkName_Click
		private void chkName_Click(object sender, EventArgs e)
		{
			pLitAdvSaveExp.SetIni_Name( !pLitAdvSaveExp.g_Name );
		}
		// ==========  txtNameText_KeyPress
		private void txtNameText_KeyPress(object sender, KeyPressEventArgs e)
		{
			// A filter result of 0 marks the key as rejected, and Handled stops it reaching the
			// box. Any other result replaces the typed character. Name text allows no period,
			// unlike the electrical value boxes.
			int intc;
			
			intc = e.KeyChar;

			// use only letters, numbers, under, dash, space
			intc = uUtility.CheckLetNumUnderDashSpaceOnly(intc);
			e.KeyChar = (char)intc;
			if ( 0 == intc )
			{
				e.Handled = true;
			}
		}
		// ==========  txtNameText_TextChanged
		private void txtNameText_TextChanged(object sender, EventArgs e)
		{
			// Skips writing back to settings while the text is being set from code through
			// ItxtNameText_Text.
			if ( p_txtTextChangedByCode )
			{
				return;
			}

			pLitAdvSaveExp.SetIni_NameText( txtNameText.Text );
		}
		// ==========  chkDate_Click
		private void chkDate_Click(object sender, EventArgs e)
		{
			pLitAdvSaveExp.SetIni_Date( !pLitAdvSaveExp.g_Date );
		}
		// ==========  chkTime_Click
		private void chkTime_Click(object sender, EventArgs e)
		{
			pLitAdvSaveExp.SetIni_Time( !pLitAdvSaveExp.g_Time );
		}
		// ==========  chkCurrent_Click
		private void chkCurrent_Click(object sender, EventArgs e)
		{
			pLitAdvSaveExp.SetIni_Current( !pLitAdvSaveExp.g_Current );
		}
		// ==========  txtCurrentText_KeyPress
		private void txtCurrentText_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Same key filter as the name box, but periods are allowed so that decimal values such
			// as 12.5 can be typed.
			int intc;
			
			intc = e.KeyChar;

			// use only letters, numbers, under, dash, space, period
			intc = uUtility.CheckLetNumUnderDashSpacePeriodOnly(intc);
			e.KeyChar = (char)intc;
			if ( 0 == intc )
			{
				e.Handled = true;
			}
		}
		// ==========  txtCurrentText_TextChanged
		private void txtCurrentText_TextChanged(object sender, EventArgs e)
		{
			if ( p_txtTextChangedByCode )
			{
				return;
			}

			// Stores the current text with Set_CurrentText, not a SetIni_ call; Clear All uses the
			// same setter.
			pLitAdvSaveExp.Set_CurrentText( txtCurrentText.Text );
		}
		// ==========  chkVoltage_Click
		private void chkVoltage_Click(object sender, EventArgs e)
		{
			pLitAdvSaveExp.SetIni_Voltage( !pLitAdvSaveExp.g_Voltage );
		}
		// ==========  txtVoltageText_KeyPress
		private void txtVoltageText_KeyPress(object sender, KeyPressEventArgs e)
		{
			int intc;
			
			intc = e.KeyChar;

			// use only letters, numbers, under, dash, space, period
			intc = uUtility.CheckLetNumUnderDashSpacePeriodOnly(intc);
			e.KeyChar = (char)intc;
			if ( 0 == intc )
			{
				e.Handled = true;
			}
		}
		// ==========  txtVoltageText_TextChanged
		private void txtVoltageText_TextChanged(object sender, EventArgs e)
		{
			if ( p_txtTextChangedByCode )
			{
				return;
			}

			pLitAdvSaveExp.Set_VoltageText( txtVoltageText.Text );
		}
		// ==========  chkPower_Click
		private void chkPower_Click(object sender, EventArgs e)
		{
			pLitAdvSaveExp.SetIni_Power( !pLitAdvSaveExp.g_Power );
		}
		// ==========  txtPowerText_KeyPress
		private void txtPowerText_KeyPress(object sender, KeyPressEventArgs e)
		{
			int intc;
			
			intc = e.KeyChar;

			// use only letters, numbers, under, dash, space, period
			intc = uUtility.CheckLetNumUnderDashSpacePeriodOnly(intc);
			e.KeyChar = (char)intc;
			if ( 0 == intc )
			{
				e.Handled = true;
			}
		}
		// ==========  txtPowerText_TextChanged
		private void txtPowerText_TextChanged(object sender, EventArgs e)
		{
			if ( p_txtTextChangedByCode )
			{
				return;
			}

			pLitAdvSaveExp.Set_PowerText( txtPowerText.Text );
		}
		// ==========  chkResistance_Click
		private void chkResistance_Click(object sender, EventArgs e)
		{
			pLitAdvSaveExp.SetIni_Resistance( !pLitAdvSaveExp.g_Resistance );
		}
		// ==========  txtResistanceText_KeyPress
		private void txtResistanceText_KeyPress(object sender, KeyPressEventArgs e)
		{
			int intc;
			
			intc = e.KeyChar;

			// use only letters, numbers, under, dash, space, period
			intc = uUtility.CheckLetNumUnderDashSpacePeriodOnly(intc);
			e.KeyChar = (char)intc;
			if ( 0 == intc )
			{
				e.Handled = true;
			}
		}
		// ==========  txtResistanceText_TextChanged
		private void txtResistanceText_TextChanged(object sender, EventArgs e)
		{
			if ( p_txtTextChangedByCode )
			{
				return;
			}

			pLitAdvSaveExp.Set_ResistanceText( txtResistanceText.Text );
		}
		// ==========  btnClearAll_Click
		private void btnClearAll_Click(object sender, EventArgs e)
		{
			// Asks for confirmation first; the dialog's default button is the second one, so
			// pressing Enter does not clear. Only an OK result blanks the four electrical property
			// texts.
			pMsgBox.E_Return result;

			try
			{
				result = pMsgBox.ShowformInvoke("Are you sure you want to clear all electrical property text fields?", "Clear All", pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button2, false, pMsgBox.E_DoNoShowType.deleteAllReg);
				if ( pMsgBox.E_Return.ok == result )
				{
					// The boxes are not written directly here; they change only if the settings
					// module pushes the new values back through the ItxtXxx_Text setters.
					pLitAdvSaveExp.Set_CurrentText( "" );
					pLitAdvSaveExp.Set_VoltageText( "" );
					pLitAdvSaveExp.Set_PowerText( "" );
					pLitAdvSaveExp.Set_ResistanceText( "" );
				}
			}
			catch ( Exception ex )
			{
				pException.ProcessException( ex, true );
			}
		}
		// ==========  chkTestFrequency_Click
		private void chkTestFrequency_Click(object sender, EventArgs e)
		{
			pLitAdvSaveExp.SetIni_TestFrequency( !pLitAdvSaveExp.g_TestFrequency );
		}
		// ==========  chkTestTime_Click
		private void chkTestTime_Click(object sender, EventArgs e)
		{
			pLitAdvSaveExp.SetIni_TestTime( !pLitAdvSaveExp.g_TestTime );
		}
		// ==========  chkLens_Click
		private void chkLens_Click(object sender, EventArgs e)
		{
			pLitAdvSaveExp.SetIni_Lens( !pLitAdvSaveExp.g_Lens );
		}
		// ==========  btnSave_Click
		private void btnSave_Click(object sender, EventArgs e)
		{
			// Save and Export are independent of the Save/Export radio buttons. The radio buttons
			// only decide which extension createFilename appends.
			showSaveDialog();
		}
		// ==========  btnExport_Click
		private void btnExport_Click(object sender, EventArgs e)
		{
			showExportDialog();
		}
		// ==========  showSaveDialog
		private void showSaveDialog()
		{
			// Saving requires that the instrument is not in use, that every bin has an accepted
			// image and that a valid filename can be built. Each failed check shows a message and
			// returns before any dialog appears.
			SaveFileDialog dlg = new SaveFileDialog();
			string defdir = "";
			string filename = "";

			try
			{
				if ( uUtility.IsInstrumentInUse(true, "A Lock-in Thermography test cannot be saved",
					"Lock-in Advanced Save", true, true, true, true, true ) )
				{
					return;
				}

				// g_ImageInEachBin is the test-completeness flag on the main lock-in module;
				// without it the save is refused.
				if ( !pLitUi.g_ImageInEachBin )
				{
					uUtility.ShowInfoMessage("A Lock-in Thermography test cannot be saved because an inadequate number of test images have been accepted.",
						"Lock-in Advanced Save" );
					return;
				}

				// An empty result means either that no filename parts were selected or that the
				// built name was rejected by the filename check in createFilename.
				filename = createFilename();
				if( "" == filename )	
				{
					uUtility.ShowInfoMessage( "The filename is empty.", "Lock-in Advanced Save" );
					return;
				}

				// Default folder is the LIT subfolder of the application file directory, used only
				// when no earlier save folder has been remembered.
				defdir = uUtility.g_FileDir + "LIT\\";

				dlg.DefaultExt = "olit";
				dlg.AddExtension = true;
				dlg.CheckFileExists = false;
				dlg.CheckPathExists = true;
				if ( pLitUi.g_SaveDir != "" )
					dlg.InitialDirectory = pLitUi.g_SaveDir;
				else
					dlg.InitialDirectory = defdir;
				// The initial folder is created if needed, so the dialog never opens on a path
				// that does not exist.
				uUtility.MakeSureDirectoryExists( dlg.InitialDirectory );
				dlg.FileName = filename;
				dlg.OverwritePrompt = true;
				dlg.RestoreDirectory = false;
				dlg.Filter = "lock-in test (*.olit)|*.olit";
				dlg.FilterIndex = 1;
				dlg.CreatePrompt = false;
				dlg.ShowHelp = false;
				dlg.Title = "Lock-in Advanced Save";
				dlg.AutoUpgradeEnabled = true;
				dlg.DereferenceLinks = true;
				dlg.SupportMultiDottedExtensions = false;
				dlg.ValidateNames = true;
				// AddExtension only adds .olit when the typed name has no extension, so the
				// extension is checked again after the dialog closes.
				if ( DialogResult.OK == dlg.ShowDialog() )
				{
					if( string.Equals( Path.GetExtension( dlg.FileName ), ".olit", StringComparison.OrdinalIgnoreCase ) )
					{
						// The folder, date and title are recorded before saveTest because saveTest
						// writes g_TestFileDate into the file header. These values stay set even
						// if saveTest returns false.
						pLitUi.g_SaveDir = Path.GetDirectoryName( dlg.FileName );
						pLitUi.g_TestFileDate = System.DateTime.Now;
						pLitUi.g_TestFileTitle = Path.GetFileName( dlg.FileName );
						saveTest( dlg.FileName );
						// The main lock-in form's date and title labels are refreshed only when
						// that form is loaded.
						if ( pLitUi.g_FLoaded )
						{
							pLitUi.g_Form.IlblTestFileDate_Text = String.Format( "{0:G}", pLitUi.g_TestFileDate );
							pLitUi.g_Form.IlblTestFileTitle_Text = pLitUi.g_TestFileTitle;
						}
					}
					else
					{
						// A name with any other extension is refused rather than renamed.
						uUtility.ShowInfoMessage( "Cannot save file: " + dlg.FileName + "\r\n\nOnly files with extension .olit can be saved.", "Lock-in Advanced Save" );
					}
				}
			}
			catch ( Exception ex )
			{
				pException.ProcessException( ex, true );
			}
		}
		// ==========  showExportDialog
		private void showExportDialog()
		{
			// Export checks run in this order: at least one image type is selected, a lock-in
			// image has been created or opened, and the instrument is free. Only then is a
			// filename built and the dialog shown.
			SaveFileDialog dlg = new SaveFileDialog();
			string defdir = "";
			string ext = "";
			string filename = "";

			try
			{
				// All six image flags false means nothing would be captured, so the user is told
				// and no dialog opens.
				if ( !pLitAdvSaveExp.g_SingleNoOverlay && !pLitAdvSaveExp.g_SingleOverlay && !pLitAdvSaveExp.g_AmplitudeNoOverlay && 
					!pLitAdvSaveExp.g_AmplitudeOverlay && !pLitAdvSaveExp.g_PhaseNoOverlay && !pLitAdvSaveExp.g_PhaseOverlay )
				{
					uUtility.ShowInfoMessage("No Lock-in Thermography images have been selected to export.",
						"Lock-in Advanced Export" );
					return;
				}

				if ( !pLitUi.g_LockinImageCreated && !pLitUi.g_LockinImageOpened )
				{
					uUtility.ShowInfoMessage("A Lock-in Thermography image has not been created or opened.",
						"Lock-in Advanced Export" );
					return;
				}

				if ( uUtility.IsInstrumentInUse(true, "The Lock-in Thermography window cannot be exported",
					"Lock-in Advanced Export", true, true, true, true, true ) )
				{
					return;
				}

				filename = createFilename();
				if( "" == filename )	
				{
					uUtility.ShowInfoMessage( "The filename is empty.", "Lock-in Advanced Export " );
					return;
				}

				// Default export folder is the Export subfolder of the application file directory,
				// used only when no earlier export folder is remembered.
				defdir = uUtility.g_FileDir + "Export\\";

				dlg.DefaultExt = "bmp";
				dlg.AddExtension = true;
				dlg.CheckFileExists = false;
				dlg.CheckPathExists = true;
				if ( pLitUi.g_ExportDir != "" )
					dlg.InitialDirectory = pLitUi.g_ExportDir;
				else
					dlg.InitialDirectory = defdir;
				uUtility.MakeSureDirectoryExists( dlg.InitialDirectory );
				dlg.FileName = filename;
				dlg.OverwritePrompt = true;
				dlg.RestoreDirectory = false;
				dlg.Filter = "image (*.bmp;*.jpg;*.png;*.tif)|*.bmp;*.jpg;*.png;*.tif";
				dlg.FilterIndex = 1;
				dlg.CreatePrompt = false;
				dlg.ShowHelp = false;
				dlg.Title = "Lock-in Advanced Export";
				dlg.AutoUpgradeEnabled = true;
				dlg.DereferenceLinks = true;
				dlg.SupportMultiDottedExtensions = false;
				dlg.ValidateNames = true;
				// As with saving, the chosen extension is checked after the dialog,
				// case-insensitively. Only bmp, jpg, png and tif go on to exportWindows, which
				// uses that extension for every file it writes.
				if ( DialogResult.OK == dlg.ShowDialog() )
				{
					ext = Path.GetExtension( dlg.FileName );
					if ( string.Equals( ext, ".bmp", StringComparison.OrdinalIgnoreCase ) ||
						 string.Equals( ext, ".jpg", StringComparison.OrdinalIgnoreCase ) ||
						 string.Equals( ext, ".png", StringComparison.OrdinalIgnoreCase ) ||
						 string.Equals( ext, ".tif", StringComparison.OrdinalIgnoreCase ) )
					{
						pLitUi.g_ExportDir = Path.GetDirectoryName( dlg.FileName );
						exportWindows( dlg.FileName );
					}
					else
					{
						uUtility.ShowInfoMessage( "Cannot save file: " + dlg.FileName + "\r\n\nOnly files with extension .bmp, .jpg, .png, and .tif can be saved.", "Lock-in Advanced Export" );
					}
				}
			}
			catch ( Exception ex )
			{
				pException.ProcessException( ex, true );
			}
		}
		// ==========  createFilename
		private string createFilename()
		{
			// Each enabled part is appended in a fixed order: name, date, time, current, voltage,
			// power, resistance, test frequency, test time, lens. Parts are separated by one
			// space, and the extension comes last. Example: name "ChipA", current "12.5" and
			// voltage "3.3" in save mode give "ChipA 12.5mA 3.3V.olit".
			string filename = "";
			string fs = "";

			try
			{
				if ( pLitAdvSaveExp.g_Name )
				{
					filename += pLitAdvSaveExp.g_NameText;
				}

				// The space is added only when something already precedes this part, so the name
				// never starts with a space. Every later part repeats this check.
				if ( pLitAdvSaveExp.g_Date )
				{
					if ( filename != "" )
					{
						filename += " ";
					}

					// The date is in the fixed form year-month-day with dashes, independent of the
					// regional date format.
					filename += DateTime.Now.ToString("yyyy-MM-dd");
				}

				if ( pLitAdvSaveExp.g_Time )
				{
					if ( filename != "" )
					{
						filename += " ";
					}

					// T is not a format specifier, so it is copied literally, followed by 24-hour
					// hours, minutes and seconds without separators.
					filename += DateTime.Now.ToString("THHmmss");
				}

				if ( pLitAdvSaveExp.g_Current )
				{
					if ( filename != "" )
					{
						filename += " ";
					}

					// Each electrical value is the raw text from its box with its unit appended:
					// mA, V, uW or Ohm.
					filename += pLitAdvSaveExp.g_CurrentText + "mA";
				}
				
				
				if ( pLitAdvSaveExp.g_Voltage )
				{
					if ( filename != "" )
					{
						filename += " ";
					}

					filename += pLitAdvSaveExp.g_VoltageText + "V";
				}
				
				if ( pLitAdvSaveExp.g_Power )
				{
					if ( filename != "" )
					{
						filename += " ";
					}

					filename += pLitAdvSaveExp.g_PowerText + "uW";
				}
				
				if ( pLitAdvSaveExp.g_Resistance )
				{
					if ( filename != "" )
					{
						filename += " ";
					}

					filename += pLitAdvSaveExp.g_ResistanceText + "Ohm";
				}

				if ( pLitAdvSaveExp.g_TestFrequency )
				{
					// ==========  cycles
					switch (pLitSetup.g_CycleFrequency)
					{
						// ==========  frequency
						case pLitSetup.E_CycleFreq.Hz1:
							fs = "1Hz";
							break;
						case pLitSetup.E_CycleFreq.Hz1_25:
							fs = "1.25Hz";
							break;
						case pLitSetup.E_CycleFreq.Hz1_5:
							fs = "1.5Hz";
							break;
						case pLitSetup.E_CycleFreq.Hz1_875:
							fs = "1.875Hz";
							break;
						case pLitSetup.E_CycleFreq.Hz2_5:
							fs = "2.5Hz";
							break;
						case pLitSetup.E_CycleFreq.Hz3:
							fs = "3Hz";
							break;
						case pLitSetup.E_CycleFreq.Hz3_75:
							fs = "3.75Hz";
							break;
						case pLitSetup.E_CycleFreq.Hz5:
							fs = "5Hz";
							break;
						case pLitSetup.E_CycleFreq.Hz7_5:
							fs = "7.5Hz";
							break;
						case pLitSetup.E_CycleFreq.Hz15:
							fs = "15Hz";
							break;

						// ==========  cycle time
						case pLitSetup.E_CycleFreq.cycleTime:
							fs = pLitSetup.g_CycleTimeSec.ToString() + "s_cyc";
							break;
					}
					if ( filename != "" )
					{
						filename += " ";
					}

					filename += fs;
				}

				if ( pLitAdvSaveExp.g_TestTime )
				{
					if ( filename != "" )
					{
						filename += " ";
					}

					// The "0" format rounds to whole seconds, so 125.6 seconds of completed
					// sessions becomes "126s".
					filename += String.Format( "{0:0}", pLitUi.g_SessionsCompletedTimeSec ) + "s";
				}
				
				if ( pLitAdvSaveExp.g_Lens )
				{
					if ( filename != "" )
					{
						filename += " ";
					}

					// The lens part is the display name at index uCal.g_Lens in the lens name
					// table.
					filename += uCal.g_LensName[uCal.g_Lens];
				}

				// The extension follows the stored file type: .olit for save, or the selected
				// image extension for export.
				if ( pLitAdvSaveExp.g_FileType == pLitAdvSaveExp.E_FileType.save )
				{
					filename += ".olit";
				}
				else if ( pLitAdvSaveExp.g_FileType == pLitAdvSaveExp.E_FileType.export )
				{
					switch (pLitAdvSaveExp.g_ExportExtension)
					{
						case pLitAdvSaveExp.E_ExportExtension.bmp:
							filename += ".bmp";
							break;
						case pLitAdvSaveExp.E_ExportExtension.jpg:
							filename += ".jpg";
							break;
						case pLitAdvSaveExp.E_ExportExtension.png:
							filename += ".png";
							break;
						case pLitAdvSaveExp.E_ExportExtension.tif:
							filename += ".tif";
							break;
					}
				}

				// The name is returned only if uUtility.CheckIfAllInvalCharsInFilename accepts it.
				// Otherwise the empty string is returned, which both callers report as an empty
				// filename.
				if ( uUtility.CheckIfAllInvalCharsInFilename( filename ) )
				{
					return filename;
				}

				return "";
			}
			catch ( Exception ex )
			{
				// Errors are reported and turned into an empty name, so callers simply stop.
				pException.ProcessException( ex, true );
				return "";
			}
		}
		// ==========  saveTest
		private bool saveTest(string filename_)
		{
			// A save writes two things: a settings file inside a folder named after the test, and
			// the .olit data file itself. Returns false if the target folder is missing or any
			// step throws.
			Cursor vmPrevCur = null;	// save existing cursor
			string dras = "", filenameWOExt = "";

			try
			{
				vmPrevCur = Cursor.Current;		// save existing cursor
				Cursor.Current = Cursors.WaitCursor;

				// The dialog already checked the path. Returning false here leaves the caller's
				// recorded date and title in place without any message.
				dras = Path.GetDirectoryName( filename_ );

				// if directory doesn't exist
				if( !Directory.Exists( dras ))
				{
					return false;
				}

				// delete file if it exists
				if( File.Exists( filename_ ))
				{
					// The existing .olit is deleted first; the dialog's overwrite prompt has
					// already asked the user.
					File.Delete( filename_ );
				}

				// Example: "dir\Run1.olit" gives the folder "dir\Run1", and the settings go to
				// "dir\Run1\Run1.oset".
				filenameWOExt = dras + "\\" + Path.GetFileNameWithoutExtension( filename_ );

				uUtility.MakeSureDirectoryExists( filenameWOExt );
				// The companion folder is emptied so no files from an earlier save of the same
				// name remain beside the new settings.
				uUtility.DeleteAllFilesInDirectory( filenameWOExt );

				string vmFilenameSet = filenameWOExt + "\\" + Path.GetFileNameWithoutExtension(filename_) + ".oset";
				// UI
				pLitUi.SaveINI( vmFilenameSet );
				// Exp Settings
				pInstUi.SaveINI( vmFilenameSet );
				// Several modules write their sections into the same .oset file, one after
				// another, so each module's settings are stored with the test.
				pInstSettings.SaveINI( vmFilenameSet );
				pInstIv.SaveINI( vmFilenameSet );
				pRelay.SaveINI_Lit( vmFilenameSet );
				pLitAdvSettings.SaveINI( vmFilenameSet );
				pLitSetup.SaveINI( vmFilenameSet );
				pLitPhase.SaveINI( vmFilenameSet );
				pLitOverlayPal.SaveINI( vmFilenameSet );

				// other files
				uFile.OpenFileStreamForWrite( filename_ );
				uFile.WriteFileHeader( uUtility.g_FileVerMaj, uUtility.g_FileVerMin, uUtility.g_FileVerBld,
					uUtility.g_FileVerRev, pLitUi.g_TestFileDate, Convert.ToSingle(uImage.g_BkgndTempCImage), 1, 0, 0, 0, 0, 1, 0, 0, 0);
				uFile.WriteLitHeader();
				uFile.WriteLit();
				uFile.CloseFileStreamForWrite();

				return true;
			}
			catch (Exception ex)
			{
				pException.ProcessException( ex, true );
				return false;
			}
			finally
			{
				// Runs on success, early return and error alike: any progress window is closed and
				// the previous cursor is restored.
				pProgress.CloseformInvoke();
				Cursor.Current = vmPrevCur;		// restore cursor
			}
		}
		// ==========  exportWindows
		// filename with extension bmp, jpg, png, or tif
		private void exportWindows(string filename_)
		{
			// Exports by showing each selected view on screen and capturing the form contents to a
			// file. Every output uses the chosen folder and extension with a suffix added to the
			// base name.
			Cursor vmPrevCur = null;	// save existing cursor

			int ii = 0;
			int numCreated = 0;
			int numWillBeCreated = 0;
			string dras = "";
			string filenameWOExt = "";
			string ext = "";

			string filenameChanged;

			try
			{
				vmPrevCur = Cursor.Current;		// save existing cursor
				Cursor.Current = Cursors.WaitCursor;

				dras = Path.GetDirectoryName( filename_ );
				filenameWOExt = Path.GetFileNameWithoutExtension( filename_ );
				ext = Path.GetExtension( filename_ );

				// Counts the files before starting so the progress bar has a correct maximum. The
				// all-angles loops run g_NumBinsInCycle + 1 times, counting ii from 0 up to and
				// including g_NumBinsInCycle. Example: 8 bins with both single-phase options give
				// 2 + 8 + 8 = 18, which matches two loops of 9.
				if ( pLitAdvSaveExp.g_SingleNoOverlay || pLitAdvSaveExp.g_SingleOverlay )
				{
					numWillBeCreated = 1;
					if ( pLitAdvSaveExp.g_SingleNoOverlay && pLitAdvSaveExp.g_SingleOverlay )
					{
						numWillBeCreated += 1;
					}

					if ( pLitAdvSaveExp.g_SingleAllAngles )
					{
						numWillBeCreated += pLitUi.g_NumBinsInCycle;
						if ( pLitAdvSaveExp.g_SingleNoOverlay && pLitAdvSaveExp.g_SingleOverlay )
						{
							numWillBeCreated += pLitUi.g_NumBinsInCycle;
						}
					}
				}

				if ( pLitAdvSaveExp.g_AmplitudeNoOverlay ) { numWillBeCreated += 1; }
				if ( pLitAdvSaveExp.g_AmplitudeOverlay ) { numWillBeCreated += 1; }
				if ( pLitAdvSaveExp.g_PhaseNoOverlay ) { numWillBeCreated += 1; }
				if ( pLitAdvSaveExp.g_PhaseOverlay ) { numWillBeCreated += 1; }

				// Opens the progress window with a range from 0 to numWillBeCreated; each capture
				// then moves it on by one.
				pProgress.ShowformInvoke( "Exporting Lock-in Images", true, true, 0, numWillBeCreated, 0 );

				if ( pLitAdvSaveExp.g_SingleNoOverlay || pLitAdvSaveExp.g_SingleOverlay )
				{
					if ( pLitAdvSaveExp.g_SingleAllAngles )
					{
						if ( pLitAdvSaveExp.g_SingleNoOverlay )
						{
							// Overlays are switched off before no-overlay captures and on before
							// overlay captures. The setting is not restored afterwards, so the
							// display keeps the state of the last capture.
							if ( pLitUi.g_OverlayShow )
							{
								pLitUi.SetIni_OverlayShow( false, false, false );
							}

							// Steps the single-phase angle through 0, −360/N, −2·360/N and so on
							// down to −360 degrees. After each step it redraws, lets the screen
							// repaint with DoEvents, and then captures the main lock-in form.
							for (ii = 0; ii <= pLitUi.g_NumBinsInCycle; ii++)
							{
								if ( pLitUi.g_FLoaded && pLitAdvSaveExp.g_SingleNoOverlay )
								{
									pLitUi.SetIni_SinglePhaseAngle( -ii * ( 360d / pLitUi.g_NumBinsInCycle ) );
									pLitUi.g_Form.ShowSinglePhase( pLitUi.g_AutoScaleEach );
									// DoEvents lets the redraw reach the screen before the
									// contents are captured; without it the file could hold the
									// previous angle.
									Application.DoEvents(); // refresh screen
							
									// The file name uses the angle read back from
									// g_SinglePhaseAngle after it is set, formatted with at most
									// one decimal. Example: "Run1 Single Phase-45.bmp".
									filenameChanged = filenameWOExt + " Single Phase" + string.Format( "{0:0.#}", pLitUi.g_SinglePhaseAngle );
									uExport.ExportFormContents( dras + "\\" + filenameChanged + ext, uExport.E_Form.vLitUi, pLitUi.g_Form, false, null);

									// progress
									numCreated++;
									pProgress.SetValueInvoke(numCreated);
									pProgress.SetMessageInvoke("exporting lock-in images " +
										numCreated.ToString() + " of " + numWillBeCreated.ToString());
								}

								// abort?
								if ( pProgress.g_OperationWasCanceled )
								{
									pProgress.g_OperationWasCanceled = false;
									return;
								}
							}
						}

						if ( pLitAdvSaveExp.g_SingleOverlay )
						{
							if ( !pLitUi.g_OverlayShow )
							{
								pLitUi.SetIni_OverlayShow( true, true, false );
							}

							for (ii = 0; ii <= pLitUi.g_NumBinsInCycle; ii++)
							{
								if ( pLitUi.g_FLoaded && pLitAdvSaveExp.g_SingleOverlay )
								{
									pLitUi.SetIni_SinglePhaseAngle( -ii * ( 360d / pLitUi.g_NumBinsInCycle ) );
									pLitUi.g_Form.ShowSinglePhase( pLitUi.g_AutoScaleEach );
									Application.DoEvents(); // refresh screen
							
									filenameChanged = filenameWOExt + " Single Phase Overlay" + string.Format( "{0:0.#}", pLitUi.g_SinglePhaseAngle );
									uExport.ExportFormContents( dras + "\\" + filenameChanged + ext, uExport.E_Form.vLitUi, pLitUi.g_Form, false, null);

									// progress
									numCreated++;
									pProgress.SetValueInvoke(numCreated);
									pProgress.SetMessageInvoke("exporting lock-in images " +
										numCreated.ToString() + " of " + numWillBeCreated.ToString());
								}

								// abort?
								if ( pProgress.g_OperationWasCanceled )
								{
									pProgress.g_OperationWasCanceled = false;
									return;
								}
							}
						}

					}
					else if ( pLitUi.g_FLoaded )
					{
						if ( pLitAdvSaveExp.g_SingleNoOverlay )
						{
							if ( pLitUi.g_OverlayShow )
							{
								pLitUi.SetIni_OverlayShow( false, false, false );
							}
							
							pLitUi.g_Form.ShowSinglePhase( pLitUi.g_AutoScaleEach );
							Application.DoEvents(); // refresh screen
							
							filenameChanged = filenameWOExt + " Single Phase" + string.Format( "{0:0.#}", pLitUi.g_SinglePhaseAngle );
							uExport.ExportFormContents( dras + "\\" + filenameChanged + ext, uExport.E_Form.vLitUi, pLitUi.g_Form, false, null);

							// progress
							numCreated++;
							pProgress.SetValueInvoke(numCreated);
							pProgress.SetMessageInvoke("exporting lock-in images " +
								numCreated.ToString() + " of " + numWillBeCreated.ToString());
						}

						if ( pLitAdvSaveExp.g_SingleOverlay )
						{
							if ( !pLitUi.g_OverlayShow )
							{
								pLitUi.SetIni_OverlayShow( true, true, false );
							}
							
							pLitUi.g_Form.ShowSinglePhase( pLitUi.g_AutoScaleEach );
							Application.DoEvents(); // refresh screen
							
							filenameChanged = filenameWOExt + " Single Phase Overlay" + string.Format( "{0:0.#}", pLitUi.g_SinglePhaseAngle );
							uExport.ExportFormContents( dras + "\\" + filenameChanged + ext, uExport.E_Form.vLitUi, pLitUi.g_Form, false, null);

							// progress
							numCreated++;
							pProgress.SetValueInvoke(numCreated);
							pProgress.SetMessageInvoke("exporting lock-in images " +
								numCreated.ToString() + " of " + numWillBeCreated.ToString());
						}
					}
				}

				// The amplitude captures come from the main lock-in form, while the phase captures
				// below come from the phase form. In both cases the view is shown through
				// pLitUi.g_Form.
				if ( pLitAdvSaveExp.g_AmplitudeNoOverlay && pLitUi.g_FLoaded )
				{
					if ( pLitUi.g_OverlayShow )
					{
						pLitUi.SetIni_OverlayShow( false, false, false );
					}

					pLitUi.g_Form.ShowAmplitude();
					Application.DoEvents(); // refresh screen

					filenameChanged = filenameWOExt + " Amplitude";
					uExport.ExportFormContents( dras + "\\" + filenameChanged + ext, uExport.E_Form.vLitUi, pLitUi.g_Form, false, null);

					// progress
					numCreated++;
					pProgress.SetValueInvoke(numCreated);
					pProgress.SetMessageInvoke("exporting lock-in images " +
						numCreated.ToString() + " of " + numWillBeCreated.ToString());
				}
				
				if ( pLitAdvSaveExp.g_AmplitudeOverlay && pLitUi.g_FLoaded )
				{
					if ( !pLitUi.g_OverlayShow )
					{
						pLitUi.SetIni_OverlayShow( true, true, false );
					}

					pLitUi.g_Form.ShowAmplitude();
					Application.DoEvents(); // refresh screen

					filenameChanged = filenameWOExt + " Amplitude Overlay";
					uExport.ExportFormContents( dras + "\\" + filenameChanged + ext, uExport.E_Form.vLitUi, pLitUi.g_Form, false, null);

					// progress
					numCreated++;
					pProgress.SetValueInvoke(numCreated);
					pProgress.SetMessageInvoke("exporting lock-in images " +
						numCreated.ToString() + " of " + numWillBeCreated.ToString());
				}

				if ( pLitAdvSaveExp.g_PhaseNoOverlay && pLitUi.g_FLoaded )
				{
					// Phase overlays are controlled by pLitPhase's own overlay flag, not by the
					// main form's flag.
					if ( pLitPhase.g_OverlayShow )
					{
						pLitPhase.SetIni_OverlayShow( false, false, false );
					}
					
					pLitUi.g_Form.ShowPhase();
					Application.DoEvents(); // refresh screen

					filenameChanged = filenameWOExt + " Phase";
					// Captures pLitPhase.g_Form, the separate phase window, using the vLitPhase
					// form kind.
					uExport.ExportFormContents( dras + "\\" + filenameChanged + ext, uExport.E_Form.vLitPhase, pLitPhase.g_Form, false, null);

					// progress
					numCreated++;
					pProgress.SetValueInvoke(numCreated);
					pProgress.SetMessageInvoke("exporting lock-in images " +
						numCreated.ToString() + " of " + numWillBeCreated.ToString());
				}
				
				if ( pLitAdvSaveExp.g_PhaseOverlay && pLitUi.g_FLoaded )
				{
					if ( !pLitPhase.g_OverlayShow )
					{
						pLitPhase.SetIni_OverlayShow( true, true, false );
					}
					
					pLitUi.g_Form.ShowPhase();
					Application.DoEvents(); // refresh screen

					filenameChanged = filenameWOExt + " Phase Overlay";
					uExport.ExportFormContents( dras + "\\" + filenameChanged + ext, uExport.E_Form.vLitPhase, pLitPhase.g_Form, false, null);

					// progress
					numCreated++;
					pProgress.SetValueInvoke(numCreated);
					pProgress.SetMessageInvoke("exporting lock-in images " +
						numCreated.ToString() + " of " + numWillBeCreated.ToString());
				}
			
				// Closing here and again in finally is harmless on the normal path; finally also
				// covers early returns and exceptions.
				pProgress.CloseformInvoke();
			}
			catch (Exception ex)
			{
				pException.ProcessException( ex, true );
			}
			finally
			{
				pProgress.CloseformInvoke();
				Cursor.Current = vmPrevCur;		// restore cursor
			}
		}
		/// <summary>
		/// The properties from here on are write-only entry points that let the settings module
		/// drive this form's controls. Because AutoCheck is off, they are the only way the check
		/// and radio states change.
		/// </summary>
		public bool IradSave_Checked
		{
			set
			{
				radSave.Checked = value;
			}
		}
		/// <summary>
		/// Enables or disables the whole image selection group as one unit.
		/// </summary>
		public bool IgrpImagesToExport_Enabled
		{
			set
			{
				grpImagesToExport.Enabled = value;
			}
		}
		public bool IradExport_Checked
		{
			set
			{
				radExport.Checked = value;
			}
		}
		public bool IchkSingleNoOverlay_Checked
		{
			set
			{
				chkSingleNoOverlay.Checked = value;
			}
		}
		public bool IchkSingleOverlay_Checked
		{
			set
			{
				chkSingleOverlay.Checked = value;
			}
		}
		public bool IchkSingleAllAngles_Checked
		{
			set
			{
				chkSingleAllAngles.Checked = value;
			}
		}
		/// <summary>
		/// Allows the all-angles option to be enabled separately from the single-phase check boxes.
		/// </summary>
		public bool IchkSingleAllAngles_Enabled
		{
			set
			{
				chkSingleAllAngles.Enabled = value;
			}
		}
		public bool IchkAmplitudeNoOverlay_Checked
		{
			set
			{
				chkAmplitudeNoOverlay.Checked = value;
			}
		}
		public bool IchkAmplitudeOverlay_Checked
		{
			set
			{
				chkAmplitudeOverlay.Checked = value;
			}
		}
		public bool IchkPhaseNoOverlay_Checked
		{
			set
			{
				chkPhaseNoOverlay.Checked = value;
			}
		}
		public bool IchkPhaseOverlay_Checked
		{
			set
			{
				chkPhaseOverlay.Checked = value;
			}
		}
		public bool IgrpExpExtension_Enabled
		{
			set
			{
				grpExpExtension.Enabled = value;
			}
		}
		public bool IradBmp_Checked
		{
			set
			{
				radBmp.Checked = value;
			}
		}
		public bool IradJpg_Checked
		{
			set
			{
				radJpg.Checked = value;
			}
		}
		public bool IradPng_Checked
		{
			set
			{
				radPng.Checked = value;
			}
		}
		public bool IradTif_Checked
		{
			set
			{
				radTif.Checked = value;
			}
		}
		public bool IchkName_Checked
		{
			set
			{
				chkName.Checked = value;
			}
		}
		/// <summary>
		/// The text is set with p_txtTextChangedByCode raised, so txtNameText_TextChanged does not
		/// send it straight back to settings. The catch clears the flag if the assignment throws,
		/// so later user edits are not silently ignored. The other text setters follow the same
		/// pattern.
		/// </summary>
		public string ItxtNameText_Text
		{
			set
			{
				try
				{
					p_txtTextChangedByCode = true;
					txtNameText.Text = value;
					p_txtTextChangedByCode = false;
				}
				catch
				{
					p_txtTextChangedByCode = false;
				}
			}
		}
		public bool IchkDate_Checked
		{
			set
			{
				chkDate.Checked = value;
			}
		}
		public bool IchkTime_Checked
		{
			set
			{
				chkTime.Checked = value;
			}
		}
		public bool IchkCurrent_Checked
		{
			set
			{
				chkCurrent.Checked = value;
			}
		}
		public bool IchkVoltage_Checked
		{
			set
			{
				chkVoltage.Checked = value;
			}
		}
		public bool IchkPower_Checked
		{
			set
			{
				chkPower.Checked = value;
			}
		}
		public bool IchkResistance_Checked
		{
			set
			{
				chkResistance.Checked = value;
			}
		}
		public string ItxtCurrentText_Text
		{
			set
			{
				try
				{
					p_txtTextChangedByCode = true;
					txtCurrentText.Text = value;
					p_txtTextChangedByCode = false;
				}
				catch
				{
					p_txtTextChangedByCode = false;
				}
			}
		}
		public string ItxtVoltageText_Text
		{
			set
			{
				try
				{
					p_txtTextChangedByCode = true;
					txtVoltageText.Text = value;
					p_txtTextChangedByCode = false;
				}
				catch
				{
					p_txtTextChangedByCode = false;
				}
			}
		}
		public string ItxtPowerText_Text
		{
			set
			{
				try
				{
					p_txtTextChangedByCode = true;
					txtPowerText.Text = value;
					p_txtTextChangedByCode = false;
				}
				catch
				{
					p_txtTextChangedByCode = false;
				}
			}
		}
		public string ItxtResistanceText_Text
		{
			set
			{
				try
				{
					p_txtTextChangedByCode = true;
					txtResistanceText.Text = value;
					p_txtTextChangedByCode = false;
				}
				catch
				{
					p_txtTextChangedByCode = false;
				}
			}
		}
		public bool IchkTestFrequency_Checked
		{
			set
			{
				chkTestFrequency.Checked = value;
			}
		}
		public bool IchkTestTime_Checked
		{
			set
			{
				chkTestTime.Checked = value;
			}
		}
		public bool IchkLens_Checked
		{
			set
			{
				chkLens.Checked = value;
			}
		}
		/// <summary>
		/// The save and export buttons can be enabled independently of the file-type radio buttons.
		/// </summary>
		public bool IbtnSave_Enabled
		{
			set
			{
				btnSave.Enabled = value;
			}
		}
		public bool IbtnExport_Enabled
		{
			set
			{
				btnExport.Enabled = value;
			}
		}
		private void mnuExit_Click( object sender, EventArgs e )
		{
			// Closing through the menu raises FormClosing and FormClosed like any other close, so
			// the position is saved and the loaded flag is cleared.
			this.Close();
		}
		private void mnuHelp_Click(object sender, EventArgs e)
		{
        	// Opens the help topic for this window from the application help file.
        	Help.ShowHelp (this, uUtility.g_HelpFile, HelpNavigator.Topic, "lit_adv_save_exp.html");
		}
		// ==========  Dispose
		protected override void Dispose( bool disposing )
		{
			try
			{
				// Only the designer components container is disposed here; the controls are
				// disposed by the base Form.
				if ( disposing && components != null )
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose( disposing );
			}
		}
		// ==========  InitializeComponent
		private void InitializeComponent()
		{
			this.chkName = new System.Windows.Forms.CheckBox();
			this.mstLitExport = new CustomMenuStrip.cusMenuStrip();
			this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.txtNameText = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkDate = new System.Windows.Forms.CheckBox();
			this.chkTime = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.chkTestFrequency = new System.Windows.Forms.CheckBox();
			this.chkTestTime = new System.Windows.Forms.CheckBox();
			this.chkLens = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnClearAll = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.txtResistanceText = new System.Windows.Forms.TextBox();
			this.txtPowerText = new System.Windows.Forms.TextBox();
			this.txtCurrentText = new System.Windows.Forms.TextBox();
			this.txtVoltageText = new System.Windows.Forms.TextBox();
			this.chkResistance = new System.Windows.Forms.CheckBox();
			this.chkPower = new System.Windows.Forms.CheckBox();
			this.chkVoltage = new System.Windows.Forms.CheckBox();
			this.chkCurrent = new System.Windows.Forms.CheckBox();
			this.grpImagesToExport = new System.Windows.Forms.GroupBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.chkPhaseOverlay = new System.Windows.Forms.CheckBox();
			this.chkPhaseNoOverlay = new System.Windows.Forms.CheckBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.chkAmplitudeOverlay = new System.Windows.Forms.CheckBox();
			this.chkAmplitudeNoOverlay = new System.Windows.Forms.CheckBox();
			this.grpExpExtension = new System.Windows.Forms.GroupBox();
			this.radTif = new System.Windows.Forms.RadioButton();
			this.radPng = new System.Windows.Forms.RadioButton();
			this.radJpg = new System.Windows.Forms.RadioButton();
			this.radBmp = new System.Windows.Forms.RadioButton();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.chkSingleOverlay = new System.Windows.Forms.CheckBox();
			this.chkSingleAllAngles = new System.Windows.Forms.CheckBox();
			this.chkSingleNoOverlay = new System.Windows.Forms.CheckBox();
			this.btnSave = new System.Windows.Forms.Button();
			this.radSave = new System.Windows.Forms.RadioButton();
			this.radExport = new System.Windows.Forms.RadioButton();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.btnExport = new System.Windows.Forms.Button();
			this.mstLitExport.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.grpImagesToExport.SuspendLayout();
			this.groupBox7.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.grpExpExtension.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.SuspendLayout();
			// 
			// chkName
			// 
			this.chkName.AutoCheck = false;
			this.chkName.AutoSize = true;
			this.chkName.Location = new System.Drawing.Point(11, 24);
			this.chkName.Name = "chkName";
			this.chkName.Size = new System.Drawing.Size(54, 17);
			this.chkName.TabIndex = 0;
			this.chkName.Text = "Name";
			this.chkName.UseVisualStyleBackColor = true;
			this.chkName.Click += new System.EventHandler(this.chkName_Click);
			// 
			// mstLitExport
			// 
			this.mstLitExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.mnuFile,
			this.mnuHelp});
			this.mstLitExport.Location = new System.Drawing.Point(0, 0);
			this.mstLitExport.Name = "mstLitExport";
			this.mstLitExport.Size = new System.Drawing.Size(433, 24);
			this.mstLitExport.TabIndex = 0;
			this.mstLitExport.Text = "MenuStrip1";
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
			// txtNameText
			// 
			this.txtNameText.Location = new System.Drawing.Point(71, 21);
			this.txtNameText.MaxLength = 50;
			this.txtNameText.Name = "txtNameText";
			this.txtNameText.ShortcutsEnabled = false;
			this.txtNameText.Size = new System.Drawing.Size(320, 20);
			this.txtNameText.TabIndex = 1;
			this.txtNameText.TextChanged += new System.EventHandler(this.txtNameText_TextChanged);
			this.txtNameText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNameText_KeyPress);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.chkDate);
			this.groupBox1.Controls.Add(this.chkTime);
			this.groupBox1.Controls.Add(this.groupBox3);
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Controls.Add(this.chkName);
			this.groupBox1.Controls.Add(this.txtNameText);
			this.groupBox1.Location = new System.Drawing.Point(12, 203);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(410, 235);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Include in Filename";
			// 
			// chkDate
			// 
			this.chkDate.AutoCheck = false;
			this.chkDate.AutoSize = true;
			this.chkDate.Location = new System.Drawing.Point(11, 47);
			this.chkDate.Name = "chkDate";
			this.chkDate.Size = new System.Drawing.Size(49, 17);
			this.chkDate.TabIndex = 2;
			this.chkDate.Text = "Date";
			this.chkDate.UseVisualStyleBackColor = true;
			this.chkDate.Click += new System.EventHandler(this.chkDate_Click);
			// 
			// chkTime
			// 
			this.chkTime.AutoCheck = false;
			this.chkTime.AutoSize = true;
			this.chkTime.Location = new System.Drawing.Point(66, 47);
			this.chkTime.Name = "chkTime";
			this.chkTime.Size = new System.Drawing.Size(49, 17);
			this.chkTime.TabIndex = 3;
			this.chkTime.Text = "Time";
			this.chkTime.UseVisualStyleBackColor = true;
			this.chkTime.Click += new System.EventHandler(this.chkTime_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.chkTestFrequency);
			this.groupBox3.Controls.Add(this.chkTestTime);
			this.groupBox3.Controls.Add(this.chkLens);
			this.groupBox3.Location = new System.Drawing.Point(252, 75);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(150, 95);
			this.groupBox3.TabIndex = 5;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Test Parameters";
			// 
			// chkTestFrequency
			// 
			this.chkTestFrequency.AutoCheck = false;
			this.chkTestFrequency.AutoSize = true;
			this.chkTestFrequency.Location = new System.Drawing.Point(11, 23);
			this.chkTestFrequency.Name = "chkTestFrequency";
			this.chkTestFrequency.Size = new System.Drawing.Size(100, 17);
			this.chkTestFrequency.TabIndex = 0;
			this.chkTestFrequency.Text = "Test Frequency";
			this.chkTestFrequency.UseVisualStyleBackColor = true;
			this.chkTestFrequency.Click += new System.EventHandler(this.chkTestFrequency_Click);
			// 
			// chkTestTime
			// 
			this.chkTestTime.AutoCheck = false;
			this.chkTestTime.AutoSize = true;
			this.chkTestTime.Location = new System.Drawing.Point(11, 46);
			this.chkTestTime.Name = "chkTestTime";
			this.chkTestTime.Size = new System.Drawing.Size(73, 17);
			this.chkTestTime.TabIndex = 1;
			this.chkTestTime.Text = "Test Time";
			this.chkTestTime.UseVisualStyleBackColor = true;
			this.chkTestTime.Click += new System.EventHandler(this.chkTestTime_Click);
			// 
			// chkLens
			// 
			this.chkLens.AutoCheck = false;
			this.chkLens.AutoSize = true;
			this.chkLens.Location = new System.Drawing.Point(11, 69);
			this.chkLens.Name = "chkLens";
			this.chkLens.Size = new System.Drawing.Size(129, 17);
			this.chkLens.TabIndex = 2;
			this.chkLens.Text = "Thermal Camera Lens";
			this.chkLens.UseVisualStyleBackColor = true;
			this.chkLens.Click += new System.EventHandler(this.chkLens_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.btnClearAll);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.label16);
			this.groupBox2.Controls.Add(this.label15);
			this.groupBox2.Controls.Add(this.label14);
			this.groupBox2.Controls.Add(this.txtResistanceText);
			this.groupBox2.Controls.Add(this.txtPowerText);
			this.groupBox2.Controls.Add(this.txtCurrentText);
			this.groupBox2.Controls.Add(this.txtVoltageText);
			this.groupBox2.Controls.Add(this.chkResistance);
			this.groupBox2.Controls.Add(this.chkPower);
			this.groupBox2.Controls.Add(this.chkVoltage);
			this.groupBox2.Controls.Add(this.chkCurrent);
			this.groupBox2.Location = new System.Drawing.Point(11, 75);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(235, 150);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Electrical Properties";
			// 
			// btnClearAll
			// 
			this.btnClearAll.Location = new System.Drawing.Point(96, 117);
			this.btnClearAll.Name = "btnClearAll";
			this.btnClearAll.Size = new System.Drawing.Size(100, 23);
			this.btnClearAll.TabIndex = 25;
			this.btnClearAll.Text = "Clear All";
			this.btnClearAll.UseVisualStyleBackColor = true;
			this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(198, 94);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(29, 13);
			this.label4.TabIndex = 24;
			this.label4.Text = "Ohm";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(198, 71);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(24, 13);
			this.label16.TabIndex = 23;
			this.label16.Text = "uW";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(198, 48);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(14, 13);
			this.label15.TabIndex = 22;
			this.label15.Text = "V";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(198, 25);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(22, 13);
			this.label14.TabIndex = 21;
			this.label14.Text = "mA";
			// 
			// txtResistanceText
			// 
			this.txtResistanceText.Location = new System.Drawing.Point(96, 91);
			this.txtResistanceText.MaxLength = 20;
			this.txtResistanceText.Name = "txtResistanceText";
			this.txtResistanceText.ShortcutsEnabled = false;
			this.txtResistanceText.Size = new System.Drawing.Size(100, 20);
			this.txtResistanceText.TabIndex = 8;
			this.txtResistanceText.Text = "1493.948573";
			this.txtResistanceText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtResistanceText.TextChanged += new System.EventHandler(this.txtResistanceText_TextChanged);
			this.txtResistanceText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtResistanceText_KeyPress);
			// 
			// txtPowerText
			// 
			this.txtPowerText.Location = new System.Drawing.Point(96, 68);
			this.txtPowerText.MaxLength = 20;
			this.txtPowerText.Name = "txtPowerText";
			this.txtPowerText.ShortcutsEnabled = false;
			this.txtPowerText.Size = new System.Drawing.Size(100, 20);
			this.txtPowerText.TabIndex = 7;
			this.txtPowerText.Text = "1493.948573";
			this.txtPowerText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtPowerText.TextChanged += new System.EventHandler(this.txtPowerText_TextChanged);
			this.txtPowerText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPowerText_KeyPress);
			// 
			// txtCurrentText
			// 
			this.txtCurrentText.Location = new System.Drawing.Point(96, 22);
			this.txtCurrentText.MaxLength = 20;
			this.txtCurrentText.Name = "txtCurrentText";
			this.txtCurrentText.ShortcutsEnabled = false;
			this.txtCurrentText.Size = new System.Drawing.Size(100, 20);
			this.txtCurrentText.TabIndex = 5;
			this.txtCurrentText.Text = "1493.948573";
			this.txtCurrentText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCurrentText.TextChanged += new System.EventHandler(this.txtCurrentText_TextChanged);
			this.txtCurrentText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCurrentText_KeyPress);
			// 
			// txtVoltageText
			// 
			this.txtVoltageText.Location = new System.Drawing.Point(96, 45);
			this.txtVoltageText.MaxLength = 20;
			this.txtVoltageText.Name = "txtVoltageText";
			this.txtVoltageText.ShortcutsEnabled = false;
			this.txtVoltageText.Size = new System.Drawing.Size(100, 20);
			this.txtVoltageText.TabIndex = 6;
			this.txtVoltageText.Text = "1493.948573";
			this.txtVoltageText.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtVoltageText.TextChanged += new System.EventHandler(this.txtVoltageText_TextChanged);
			this.txtVoltageText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVoltageText_KeyPress);
			// 
			// chkResistance
			// 
			this.chkResistance.AutoCheck = false;
			this.chkResistance.AutoSize = true;
			this.chkResistance.Location = new System.Drawing.Point(11, 93);
			this.chkResistance.Name = "chkResistance";
			this.chkResistance.Size = new System.Drawing.Size(79, 17);
			this.chkResistance.TabIndex = 4;
			this.chkResistance.Text = "Resistance";
			this.chkResistance.UseVisualStyleBackColor = true;
			this.chkResistance.Click += new System.EventHandler(this.chkResistance_Click);
			// 
			// chkPower
			// 
			this.chkPower.AutoCheck = false;
			this.chkPower.AutoSize = true;
			this.chkPower.Location = new System.Drawing.Point(11, 70);
			this.chkPower.Name = "chkPower";
			this.chkPower.Size = new System.Drawing.Size(56, 17);
			this.chkPower.TabIndex = 3;
			this.chkPower.Text = "Power";
			this.chkPower.UseVisualStyleBackColor = true;
			this.chkPower.Click += new System.EventHandler(this.chkPower_Click);
			// 
			// chkVoltage
			// 
			this.chkVoltage.AutoCheck = false;
			this.chkVoltage.AutoSize = true;
			this.chkVoltage.Location = new System.Drawing.Point(11, 47);
			this.chkVoltage.Name = "chkVoltage";
			this.chkVoltage.Size = new System.Drawing.Size(62, 17);
			this.chkVoltage.TabIndex = 2;
			this.chkVoltage.Text = "Voltage";
			this.chkVoltage.UseVisualStyleBackColor = true;
			this.chkVoltage.Click += new System.EventHandler(this.chkVoltage_Click);
			// 
			// chkCurrent
			// 
			this.chkCurrent.AutoCheck = false;
			this.chkCurrent.AutoSize = true;
			this.chkCurrent.Location = new System.Drawing.Point(11, 24);
			this.chkCurrent.Name = "chkCurrent";
			this.chkCurrent.Size = new System.Drawing.Size(60, 17);
			this.chkCurrent.TabIndex = 0;
			this.chkCurrent.Text = "Current";
			this.chkCurrent.UseVisualStyleBackColor = true;
			this.chkCurrent.Click += new System.EventHandler(this.chkCurrent_Click);
			// 
			// grpImagesToExport
			// 
			this.grpImagesToExport.Controls.Add(this.groupBox7);
			this.grpImagesToExport.Controls.Add(this.groupBox5);
			this.grpImagesToExport.Controls.Add(this.grpExpExtension);
			this.grpImagesToExport.Controls.Add(this.groupBox4);
			this.grpImagesToExport.Location = new System.Drawing.Point(128, 32);
			this.grpImagesToExport.Name = "grpImagesToExport";
			this.grpImagesToExport.Size = new System.Drawing.Size(294, 165);
			this.grpImagesToExport.TabIndex = 1;
			this.grpImagesToExport.TabStop = false;
			this.grpImagesToExport.Text = "Images to Export";
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.chkPhaseOverlay);
			this.groupBox7.Controls.Add(this.chkPhaseNoOverlay);
			this.groupBox7.Location = new System.Drawing.Point(107, 90);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(95, 65);
			this.groupBox7.TabIndex = 7;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Phase";
			// 
			// chkPhaseOverlay
			// 
			this.chkPhaseOverlay.AutoCheck = false;
			this.chkPhaseOverlay.AutoSize = true;
			this.chkPhaseOverlay.Location = new System.Drawing.Point(11, 40);
			this.chkPhaseOverlay.Name = "chkPhaseOverlay";
			this.chkPhaseOverlay.Size = new System.Drawing.Size(62, 17);
			this.chkPhaseOverlay.TabIndex = 3;
			this.chkPhaseOverlay.Text = "Overlay";
			this.chkPhaseOverlay.UseVisualStyleBackColor = true;
			this.chkPhaseOverlay.Click += new System.EventHandler(this.chkPhaseOverlay_Click);
			// 
			// chkPhaseNoOverlay
			// 
			this.chkPhaseNoOverlay.AutoCheck = false;
			this.chkPhaseNoOverlay.AutoSize = true;
			this.chkPhaseNoOverlay.Location = new System.Drawing.Point(11, 19);
			this.chkPhaseNoOverlay.Name = "chkPhaseNoOverlay";
			this.chkPhaseNoOverlay.Size = new System.Drawing.Size(79, 17);
			this.chkPhaseNoOverlay.TabIndex = 3;
			this.chkPhaseNoOverlay.Text = "No Overlay";
			this.chkPhaseNoOverlay.UseVisualStyleBackColor = true;
			this.chkPhaseNoOverlay.Click += new System.EventHandler(this.chkPhaseNoOverlay_Click);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.chkAmplitudeOverlay);
			this.groupBox5.Controls.Add(this.chkAmplitudeNoOverlay);
			this.groupBox5.Location = new System.Drawing.Point(6, 90);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(95, 65);
			this.groupBox5.TabIndex = 6;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Amplitude";
			// 
			// chkAmplitudeOverlay
			// 
			this.chkAmplitudeOverlay.AutoCheck = false;
			this.chkAmplitudeOverlay.AutoSize = true;
			this.chkAmplitudeOverlay.Location = new System.Drawing.Point(11, 40);
			this.chkAmplitudeOverlay.Name = "chkAmplitudeOverlay";
			this.chkAmplitudeOverlay.Size = new System.Drawing.Size(62, 17);
			this.chkAmplitudeOverlay.TabIndex = 3;
			this.chkAmplitudeOverlay.Text = "Overlay";
			this.chkAmplitudeOverlay.UseVisualStyleBackColor = true;
			this.chkAmplitudeOverlay.Click += new System.EventHandler(this.chkAmplitudeOverlay_Click);
			// 
			// chkAmplitudeNoOverlay
			// 
			this.chkAmplitudeNoOverlay.AutoCheck = false;
			this.chkAmplitudeNoOverlay.AutoSize = true;
			this.chkAmplitudeNoOverlay.Location = new System.Drawing.Point(11, 19);
			this.chkAmplitudeNoOverlay.Name = "chkAmplitudeNoOverlay";
			this.chkAmplitudeNoOverlay.Size = new System.Drawing.Size(79, 17);
			this.chkAmplitudeNoOverlay.TabIndex = 2;
			this.chkAmplitudeNoOverlay.Text = "No Overlay";
			this.chkAmplitudeNoOverlay.UseVisualStyleBackColor = true;
			this.chkAmplitudeNoOverlay.Click += new System.EventHandler(this.chkAmplitudeNoOverlay_Click);
			// 
			// grpExpExtension
			// 
			this.grpExpExtension.Controls.Add(this.radTif);
			this.grpExpExtension.Controls.Add(this.radPng);
			this.grpExpExtension.Controls.Add(this.radJpg);
			this.grpExpExtension.Controls.Add(this.radBmp);
			this.grpExpExtension.Location = new System.Drawing.Point(208, 19);
			this.grpExpExtension.Name = "grpExpExtension";
			this.grpExpExtension.Size = new System.Drawing.Size(75, 110);
			this.grpExpExtension.TabIndex = 2;
			this.grpExpExtension.TabStop = false;
			this.grpExpExtension.Text = "File Type";
			// 
			// radTif
			// 
			this.radTif.AutoCheck = false;
			this.radTif.AutoSize = true;
			this.radTif.Location = new System.Drawing.Point(11, 81);
			this.radTif.Name = "radTif";
			this.radTif.Size = new System.Drawing.Size(36, 17);
			this.radTif.TabIndex = 3;
			this.radTif.TabStop = true;
			this.radTif.Text = ".tif";
			this.radTif.UseVisualStyleBackColor = true;
			this.radTif.Click += new System.EventHandler(this.radTif_Click);
			// 
			// radPng
			// 
			this.radPng.AutoCheck = false;
			this.radPng.AutoSize = true;
			this.radPng.Location = new System.Drawing.Point(11, 60);
			this.radPng.Name = "radPng";
			this.radPng.Size = new System.Drawing.Size(46, 17);
			this.radPng.TabIndex = 2;
			this.radPng.TabStop = true;
			this.radPng.Text = ".png";
			this.radPng.UseVisualStyleBackColor = true;
			this.radPng.Click += new System.EventHandler(this.radPng_Click);
			// 
			// radJpg
			// 
			this.radJpg.AutoCheck = false;
			this.radJpg.AutoSize = true;
			this.radJpg.Location = new System.Drawing.Point(11, 39);
			this.radJpg.Name = "radJpg";
			this.radJpg.Size = new System.Drawing.Size(42, 17);
			this.radJpg.TabIndex = 1;
			this.radJpg.TabStop = true;
			this.radJpg.Text = ".jpg";
			this.radJpg.UseVisualStyleBackColor = true;
			this.radJpg.Click += new System.EventHandler(this.radJpg_Click);
			// 
			// radBmp
			// 
			this.radBmp.AutoCheck = false;
			this.radBmp.AutoSize = true;
			this.radBmp.Location = new System.Drawing.Point(11, 18);
			this.radBmp.Name = "radBmp";
			this.radBmp.Size = new System.Drawing.Size(48, 17);
			this.radBmp.TabIndex = 0;
			this.radBmp.TabStop = true;
			this.radBmp.Text = ".bmp";
			this.radBmp.UseVisualStyleBackColor = true;
			this.radBmp.Click += new System.EventHandler(this.radBmp_Click);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.chkSingleOverlay);
			this.groupBox4.Controls.Add(this.chkSingleAllAngles);
			this.groupBox4.Controls.Add(this.chkSingleNoOverlay);
			this.groupBox4.Location = new System.Drawing.Point(6, 19);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(196, 65);
			this.groupBox4.TabIndex = 4;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Single Phase";
			// 
			// chkSingleOverlay
			// 
			this.chkSingleOverlay.AutoCheck = false;
			this.chkSingleOverlay.AutoSize = true;
			this.chkSingleOverlay.Location = new System.Drawing.Point(11, 40);
			this.chkSingleOverlay.Name = "chkSingleOverlay";
			this.chkSingleOverlay.Size = new System.Drawing.Size(62, 17);
			this.chkSingleOverlay.TabIndex = 1;
			this.chkSingleOverlay.Text = "Overlay";
			this.chkSingleOverlay.UseVisualStyleBackColor = true;
			this.chkSingleOverlay.Click += new System.EventHandler(this.chkSingleOverlay_Click);
			// 
			// chkSingleAllAngles
			// 
			this.chkSingleAllAngles.AutoCheck = false;
			this.chkSingleAllAngles.AutoSize = true;
			this.chkSingleAllAngles.Location = new System.Drawing.Point(106, 19);
			this.chkSingleAllAngles.Name = "chkSingleAllAngles";
			this.chkSingleAllAngles.Size = new System.Drawing.Size(72, 17);
			this.chkSingleAllAngles.TabIndex = 1;
			this.chkSingleAllAngles.Text = "All Angles";
			this.chkSingleAllAngles.UseVisualStyleBackColor = true;
			this.chkSingleAllAngles.Click += new System.EventHandler(this.chkSingleAllAngles_Click);
			// 
			// chkSingleNoOverlay
			// 
			this.chkSingleNoOverlay.AutoCheck = false;
			this.chkSingleNoOverlay.AutoSize = true;
			this.chkSingleNoOverlay.Location = new System.Drawing.Point(11, 19);
			this.chkSingleNoOverlay.Name = "chkSingleNoOverlay";
			this.chkSingleNoOverlay.Size = new System.Drawing.Size(79, 17);
			this.chkSingleNoOverlay.TabIndex = 0;
			this.chkSingleNoOverlay.Text = "No Overlay";
			this.chkSingleNoOverlay.UseVisualStyleBackColor = true;
			this.chkSingleNoOverlay.Click += new System.EventHandler(this.chkSingleNoOverlay_Click);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(12, 444);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(80, 23);
			this.btnSave.TabIndex = 4;
			this.btnSave.Text = "Save Test";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// radSave
			// 
			this.radSave.AutoCheck = false;
			this.radSave.AutoSize = true;
			this.radSave.Location = new System.Drawing.Point(11, 19);
			this.radSave.Name = "radSave";
			this.radSave.Size = new System.Drawing.Size(74, 17);
			this.radSave.TabIndex = 0;
			this.radSave.TabStop = true;
			this.radSave.Text = "Save Test";
			this.radSave.UseVisualStyleBackColor = true;
			this.radSave.Click += new System.EventHandler(this.radSave_Click);
			// 
			// radExport
			// 
			this.radExport.AutoCheck = false;
			this.radExport.AutoSize = true;
			this.radExport.Location = new System.Drawing.Point(11, 40);
			this.radExport.Name = "radExport";
			this.radExport.Size = new System.Drawing.Size(92, 17);
			this.radExport.TabIndex = 1;
			this.radExport.TabStop = true;
			this.radExport.Text = "Export Images";
			this.radExport.UseVisualStyleBackColor = true;
			this.radExport.Click += new System.EventHandler(this.radExport_Click);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.radSave);
			this.groupBox6.Controls.Add(this.radExport);
			this.groupBox6.Location = new System.Drawing.Point(12, 32);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(110, 70);
			this.groupBox6.TabIndex = 0;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "File Type";
			// 
			// btnExport
			// 
			this.btnExport.Location = new System.Drawing.Point(98, 444);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(100, 23);
			this.btnExport.TabIndex = 5;
			this.btnExport.Text = "Export Image(s)";
			this.btnExport.UseVisualStyleBackColor = true;
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// vLitAdvSaveExp
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(433, 476);
			this.Controls.Add(this.btnExport);
			this.Controls.Add(this.groupBox6);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.grpImagesToExport);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.mstLitExport);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.MainMenuStrip = this.mstLitExport;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "vLitAdvSaveExp";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Lock-in Advanced Save and Export";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.vLitAdvSaveExp_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.vLitAdvSaveExp_FormClosed);
			this.Load += new System.EventHandler(this.vLitAdvSaveExp_Load);
			this.Shown += new System.EventHandler(this.vLitAdvSaveExp_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vLitAdvSaveExp_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vLitAdvSaveExp_KeyPress);
			this.mstLitExport.ResumeLayout(false);
			this.mstLitExport.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.grpImagesToExport.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.grpExpExtension.ResumeLayout(false);
			this.grpExpExtension.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
