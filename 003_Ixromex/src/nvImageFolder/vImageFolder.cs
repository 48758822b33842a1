/*
 * Lists the .jpg files of one folder as thumbnails and opens the .oimg thermal image with the same
 * name as the selected one. Load sizes and places the form from the window bounds saved in
 * pImageFolder, sets pImageFolder.g_FLoaded, checks the main window's image folder button, then
 * picks the folder and fills the list. Closing saves the bounds back and clears both flags. The
 * two checkboxes do not toggle on click; their handlers flip the stored pImageFolder settings, and
 * the boxes show state only through the write-only properties.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Ixromex.nuSeq;
using Ixromex.nuImage;
using Ixromex.nuPalette;
using Ixromex.nuUtility;
using Ixromex.npUserPref;
using Ixromex.npImageFolder;
using Ixromex.npLicense;
using Ixromex.npException;

namespace Ixromex.nvImageFolder
{
	partial class vImageFolder : Form
	{
		/// <summary>
		/// Full path of each listed .jpg, kept in thumbnail order, so entry i is the file for list
		/// item i.
		/// </summary>
		private List<string> list_ThumbnailFilenames = new List<string>();

		public vImageFolder()
		{
			InitializeComponent();

			this.Text = "Image Folder";
			ShowInTaskbar = false;
		}

		/// <summary>
		/// An exception is reported through pException, and the steps after the failing one are
		/// skipped.
		/// </summary>
		private void vImageFolder_Load(System.Object sender, System.EventArgs e)
		{
			try {
				KeyPreview = true;

				setFormSizeAndLocation();

				pImageFolder.g_FLoaded = true;

				uMain.VUi.IbtnOpenImageFolder_Checked = true;

				initControls();

				pImageFolder.SetIni_vImageFolder();
			} catch (Exception ex) {
				pException.ProcessException(ex, true);
			}	
		}

		/// <summary>
		/// Saved bounds are used only when remembering is on and the size is at least 400 by 320.
		/// Otherwise the form gets that default size.
		/// </summary>
		private void setFormSizeAndLocation()
		{
			Point pk = new Point(0, 0);
			Point p = new Point(0, 0);

			try {
				if (pUserPref.g_RemWindowLocAndSize == true && pImageFolder.g_WindowHeight >= 320 && pImageFolder.g_WindowWidth >= 400) {
					Height = pImageFolder.g_WindowHeight;
					Width = pImageFolder.g_WindowWidth;
				} else {
					Height = 320;
					Width = 400;
				}

				// This test uses the Height and Width just set. For example, if the main window is
				// 1024 wide, a 400 wide form is accepted at a saved left of up to 624.
				if (pUserPref.g_RemWindowLocAndSize == true && pImageFolder.g_WindowTop >= 0 && pImageFolder.g_WindowLeft >= 0 && pImageFolder.g_WindowTop <= uMain.VUi.Height - Height && pImageFolder.g_WindowLeft <= uMain.VUi.Width - Width) {
					Top = pImageFolder.g_WindowTop;
					Left = pImageFolder.g_WindowLeft;
				} else {
					// The fallback spot is 400 pixels right of the palette scale, level with the
					// display panel, converted to screen coordinates because Location is in screen
					// space for this form.
					pk.X = uMain.VUi.IpicPaletteScale_Left + uMain.VUi.IpicPaletteScale_Width + 400;
					pk.Y = uMain.VUi.IpanDisplay_Top;
					p = uMain.VUi.PointToScreen(pk);
					Location = p;

					Height = 320;
					Width = 400;
				}
			} catch (Exception ex) {
				pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Saves the bounds so the next Load can restore them through setFormSizeAndLocation.
		/// </summary>
		private void vImageFolder_FormClosing(System.Object sender, FormClosingEventArgs e)
		{
			pImageFolder.g_WindowTop = Top;
			pImageFolder.g_WindowLeft = Left;
			pImageFolder.g_WindowHeight = Height;
			pImageFolder.g_WindowWidth = Width;
		}

		/// <summary>
		/// Clearing these tells the main window that the form is gone.
		/// </summary>
		private void vImageFolder_FormClosed(System.Object sender, FormClosedEventArgs e)
		{
			pImageFolder.g_FLoaded = false;

			uMain.VUi.IbtnOpenImageFolder_Checked = false;
		}

		/// <summary>
		/// Holds a minimum of 400 by 320. After that clamp both tests below are true, so the layout
		/// runs on every resize.
		/// </summary>
		private void vImageFolder_Resize(System.Object sender, System.EventArgs e)
		{
			try {
				if (Height < 320) {
					Height = 320;
				}

				if (Width < 400) {
					Width = 400;
				}

				if (Height >= 320) {
					btnSelectFolder.Top = mstImageFolder.Top + mstImageFolder.Height + 12;
					btnOpen.Top = btnSelectFolder.Top;
					lsvThumbnails.Top = btnSelectFolder.Top + btnSelectFolder.Height + 6;
					// The 36 covers the gaps of 12, 6 and 6 pixels plus the margins. With the
					// designer sizes, this is 311 - 22 - 24 - 23 - 17 - 36 = 189.
					lsvThumbnails.Height = ClientRectangle.Height - StaBottom.Height - mstImageFolder.Height - btnSelectFolder.Height - chkOpenPaletteData.Height - 36;
					chkOpenPaletteData.Top = lsvThumbnails.Top + lsvThumbnails.Height + 6;
					chkAutoScalePalette.Top = chkOpenPaletteData.Top;
				}

				if (Width >= 400) {
					btnSelectFolder.Left = 12;
					btnOpen.Left = btnSelectFolder.Left + btnSelectFolder.Width + 6;
					lsvThumbnails.Left = btnSelectFolder.Left;
					// Leaves a 12 pixel margin on each side, e.g. 384 - 24 = 360.
					lsvThumbnails.Width = ClientRectangle.Width - 24;
					chkOpenPaletteData.Left = btnSelectFolder.Left;
					chkAutoScalePalette.Left = chkOpenPaletteData.Left + chkOpenPaletteData.Width + 6;
				}
			} catch (Exception ex) {
				pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// KeyPreview is on, so key strokes reach this handler before the focused control.
		/// </summary>
		private void vImageFolder_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			uUtility.KeyIsDown(e);
		}

		private void vImageFolder_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			uUtility.KeyIsPress(e);
		}

		/// <summary>
		/// A Thermoscreen licence hides the help and palette options and turns both saved options
		/// off. The default folder is g_FileDir plus "Images\", created if missing and used when no
		/// folder is stored.
		/// </summary>
		private void initControls()
		{
			string path = "";

			if (pLicense.g_Thermoscreen == true) {
				mnuHelp.Visible = false;
				chkAutoScalePalette.Visible = false;
				chkOpenPaletteData.Visible = false;

				pImageFolder.SetIni_AutoScalePalette(false);
				pImageFolder.SetIni_OpenPaletteData(false);
			}

			path = uUtility.g_FileDir + "Images\\";
			uUtility.MakeSureDirectoryExists(path);

			if (pImageFolder.g_ImageFolder_Directory == "") {
				pImageFolder.g_ImageFolder_Directory = path;
			}

			lblFolder.Text = pImageFolder.g_ImageFolder_Directory;

			PopulateThumbnails();
		}

		/// <summary>
		/// Rebuilds the list from scratch each time. Only files directly in the folder whose
		/// extension is .jpg in any letter case are listed, each scaled into a 100 by 75 32-bit
		/// image. If a file fails to load, the list keeps the entries added before it.
		/// </summary>
		public void PopulateThumbnails()
		{
			string[] fis;

			int file_number = 0;

			try {
				imlThumbnails.Images.Clear();
				lsvThumbnails.Clear();

				list_ThumbnailFilenames.Clear();

				imlThumbnails.ColorDepth = ColorDepth.Depth32Bit;
				imlThumbnails.ImageSize = new System.Drawing.Size(100, 75);

				fis = Directory.GetFiles(pImageFolder.g_ImageFolder_Directory);

				foreach (string fi in fis) {
					if (string.Equals(Path.GetExtension(fi), ".jpg", StringComparison.OrdinalIgnoreCase)) {
						// The index of each image in imlThumbnails, in list_ThumbnailFilenames and
						// in the list item's image index must stay the same. btnOpen_Click looks
						// up the file by the selected item's index.
						// Read through a stream, so the picture is found by the same file name as the
						// program's other files and the file is not held open.
						imlThumbnails.Images.Add(Image.FromStream(new MemoryStream(File.ReadAllBytes(fi))));

						list_ThumbnailFilenames.Add(fi);

						lsvThumbnails.Items.Add(Path.GetFileName(fi), file_number);
						file_number += 1;
					}
				}

				lsvThumbnails.View = System.Windows.Forms.View.LargeIcon;
				lsvThumbnails.LargeImageList = imlThumbnails;
			} catch (Exception ex) {
				pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// The current folder is created first so the dialog can preselect it. On OK the path is
		/// stored with a trailing backslash, like the default, but the label shows it without one.
		/// Cancel changes nothing.
		/// </summary>
		private void btnSelectFolder_Click(object sender, System.EventArgs e)
		{
			const string Description = "Select Image Folder";

			try {
				uUtility.MakeSureDirectoryExists(pImageFolder.g_ImageFolder_Directory);

				fbdFolders.Description = Description;
				fbdFolders.ShowNewFolderButton = false;
				fbdFolders.RootFolder = Environment.SpecialFolder.MyComputer;
				fbdFolders.SelectedPath = pImageFolder.g_ImageFolder_Directory;

				if (fbdFolders.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
					pImageFolder.g_ImageFolder_Directory = fbdFolders.SelectedPath + "\\";
					lblFolder.Text = fbdFolders.SelectedPath;
					PopulateThumbnails();
				}
			} catch (Exception ex) {
				pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// AutoCheck is off, so the click does not change the box; only the stored setting is
		/// flipped.
		/// </summary>
		private void chkOpenPaletteData_Click(object sender, EventArgs e)
		{
			pImageFolder.SetIni_OpenPaletteData(!pImageFolder.g_OpenPaletteData);
		}

		private void chkAutoScalePalette_Click(object sender, EventArgs e)
		{
			pImageFolder.SetIni_AutoScalePalette(!pImageFolder.g_AutoScalePalette);
		}

		/// <summary>
		/// Open is enabled only while an item is selected.
		/// </summary>
		private void lsvImages_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (lsvThumbnails.SelectedIndices.Count > 0) {
				btnOpen.Enabled = true;
			} else {
				btnOpen.Enabled = false;
			}
		}

		/// <summary>
		/// Reuses the Open path. That handler ignores its arguments, so null is passed.
		/// </summary>
		private void lsvImages_DoubleClick(System.Object sender, System.EventArgs e)
		{
			btnOpen_Click(null, null);
		}

		/// <summary>
		/// Open is refused while capturing or while a sequence plays.
		/// </summary>
		private void btnOpen_Click(System.Object sender, System.EventArgs e)
		{
			string illFileName = "";
			string oimgFileName = "";

			if (lsvThumbnails.SelectedIndices.Count == 0) {
				return;
			}

			if (uImage.g_Capturing == true) {
				uUtility.ShowInfoMessage("An image cannot be opened while capturing images.", "Open Image");
				return;
			}

			if (uSeq.g_IsPlaying == true ) {
				uUtility.ShowInfoMessage("An image cannot be opened while playing an image sequence.", "Open Image");
				return;
			}

			//Open thermal image file
			illFileName = list_ThumbnailFilenames[lsvThumbnails.SelectedIndices[0]];

			// Every entry in the list is a .jpg, so this test is true for all of them.
			if (string.Equals(Path.GetExtension(illFileName), ".jpg", StringComparison.OrdinalIgnoreCase)) {
				// For example, C:\Images\a.JPG maps to C:\Images\a.oimg.
				oimgFileName = Path.GetDirectoryName(illFileName) + "\\" + Path.GetFileNameWithoutExtension(illFileName) + ".oimg";
				if (File.Exists(oimgFileName) == true) {
					uImage.OpenImage(oimgFileName, true, pImageFolder.g_OpenPaletteData, false);
					uImage.ProcessOpenedImage(oimgFileName);

					// Auto-scaling runs after the image is processed, and only without a
					// Thermoscreen licence.
					if (pLicense.g_Thermoscreen == false && pImageFolder.g_AutoScalePalette == true) {
						uPalette.AutoScale();
					}
				} else {
					uUtility.ShowInfoMessage("A thermal image file (.oimg) is not associated with this thumbnail.", "Open Thermal Image");
				}
			}
		}

		/// <summary>
		/// Write-only. It sets the box without going through the click handler.
		/// </summary>
		public bool IchkAutoScalePalette_Checked
		{
			set { chkAutoScalePalette.Checked = value; }
		}

		public bool IchkOpenPaletteData_Checked
		{
			set { chkOpenPaletteData.Checked = value; }
		}

		#region "File Menu"

		/// <summary>
		/// Close raises FormClosing and FormClosed, which save the bounds and clear the flags.
		/// </summary>
		private void mnuExit_Click(System.Object sender, System.EventArgs e)
		{
			this.Close();
		}

		#endregion

		#region "Help Menu"

		/// <summary>
		/// Opens the image folder topic in the help file.
		/// </summary>
		private void mnuHelp_Click(System.Object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, uUtility.g_HelpFile, HelpNavigator.Topic, "capture_image_file.html#imagefolder");
		}

		#endregion
	}
}
