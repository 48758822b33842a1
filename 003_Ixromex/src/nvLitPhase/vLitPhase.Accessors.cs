/*
 * Write-only properties let other code drive this form's toolbar, overlay and noise-threshold
 * controls without reaching the controls directly. The private enums name the form's panels and
 * its range-adjust modes.
 */
using System.Windows.Forms;

namespace Ixromex.nvLitPhase
{
	internal partial class vLitPhase: Form
	{
		#region Form properties
		
		/// <summary>
		/// Raising Minimum above the current Value makes the NumericUpDown pull Value up to it,
		/// which raises ValueChanged. The flag marks that event as coming from code. If the
		/// assignment throws, the catch clears the flag and the exception is dropped, so the new
		/// Minimum is not applied.
		/// </summary>
		public decimal InudNoiseThreshold_Minimum
		{
			set
			{
				try
				{
					p_nudValueChangedByCode = true;
					
					nudNoiseThreshold.Minimum = value;
					
					p_nudValueChangedByCode = false;
				}
				catch
				{
					p_nudValueChangedByCode = false;
				}
			}
		}
		public decimal InudNoiseThreshold_Increment
		{
			set
			{
				nudNoiseThreshold.Increment = value;
			}
		}
		public int IcboNoiseThreshInc_SelectedIndex
		{
			set
			{
				cboNoiseThreshInc.SelectedIndex = value;
			}
		}
		public bool IbtnRegColorBlack_Checked
		{
			set
			{
				btnRegColorBlack.Checked = value;
			}
		}
		
		public bool IbtnShowScaleLegend_Checked
		{
			set
			{
				btnShowScaleLegend.Checked = value;
			}
		}
		
		public bool IbtnShowCenter_Checked
		{
			set
			{
				btnShowCenter.Checked = value;
			}
		}
		
		public bool IbtnMeasure_Checked
		{
			set
			{
				btnMeasure.Checked = value;
			}
		}
		
		public bool IradTransferMain_Checked
		{
			set
			{
				radTransferMain.Checked = value;
			}
		}
		public bool IradTransferLockin_Checked
		{
			set
			{
				radTransferLockin.Checked = value;
			}
		}
		
		public bool IchkOverlayShow_Checked
		{
			set
			{
				chkOverlayShow.Checked = value;
			}
		}
		
		public bool IchkOverlayContrast_Checked
		{
			set
			{
				chkOverlayContrast.Checked = value;
			}
		}
		
		public bool IchkOverlayPic_Checked
		{
			set
			{
				chkOverlayPic.Checked = value;
			}
		}
		
		public string IlblOverlayMax_Text
		{
			set
			{
				lblOverlayMax.Text = value;
			}
		}
		
		public int ItrbOverlayMax_Value
		{
			set
			{
				trbOverlayMax.Value = value;
			}
		}
		
		public string IlblOverlayMin_Text
		{
			set
			{
				lblOverlayMin.Text = value;
			}
		}
		
		public int ItrbOverlayMin_Value
		{
			set
			{
				trbOverlayMin.Value = value;
			}
		}
		
		
		/// <summary>
		/// Sets the menu item and the toolbar button together so the two stay in step.
		/// </summary>
		public bool ImnuLargeImageSize_Checked
		{
			set
			{
				mnuLargeImageSize.Checked = value;
				btnLargeImageSize.Checked = value;
			}
		}
		
		
		public bool IchkAutoScaleEach_Checked
		{
			set
			{
				chkAutoScaleEach.Checked = value;
			}
		}
		
		public bool IchkScalePalToRegion_Checked
		{
			set
			{
				chkScalePalToRegion.Checked = value;
			}
		}
		#endregion
		
		
		
		#region	private
		
		/// <summary>
		/// Values are explicit, so a stored number maps to the same panel, with 0 meaning no panel.
		/// </summary>
		private enum e_Panel
		{
			none = 0,
			offset = 1,
			noise = 2,
			overlay = 3,
			cursor = 4,
			region = 5,
			palette = 6
		}
		
		/// <summary>
		/// Names are used as they stand; fine is 0.
		/// </summary>
		private enum e_RangeAdjust
		{
			fine = 0,
			course = 1
		}
		#endregion
	}
	
}
