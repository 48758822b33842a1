#pragma warning disable

namespace Ixromex.nvAtomSetup
{
    internal partial class vAtomSetup : global::System.Windows.Forms.Form
    {
        public decimal InudPowerOnDelay_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudPowerOnDelay.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudPowerOnDelay_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudPowerOnDelay.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public int InudCycleAttempts_DecimalPlaces
        {
            set
            {
                nudCycleAttempts.DecimalPlaces = value;
            }
        }

        public decimal InudCycleAttempts_Increment
        {
            set
            {
                nudCycleAttempts.Increment = value;
            }
        }

        public decimal InudCycleAttempts_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudCycleAttempts.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudCycleAttempts_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudCycleAttempts.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudCycleAttempts_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudCycleAttempts.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public int InudCycleStartDelay_DecimalPlaces
        {
            set
            {
                nudCycleStartDelay.DecimalPlaces = value;
            }
        }

        public decimal InudCycleStartDelay_Increment
        {
            set
            {
                nudCycleStartDelay.Increment = value;
            }
        }

        public decimal InudCycleStartDelay_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudCycleStartDelay.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudCycleStartDelay_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudCycleStartDelay.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudCycleStartDelay_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudCycleStartDelay.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public int InudCycleOffOnDelay_DecimalPlaces
        {
            set
            {
                nudCycleOffOnDelay.DecimalPlaces = value;
            }
        }

        public decimal InudCycleOffOnDelay_Increment
        {
            set
            {
                nudCycleOffOnDelay.Increment = value;
            }
        }

        public decimal InudCycleOffOnDelay_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudCycleOffOnDelay.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudCycleOffOnDelay_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudCycleOffOnDelay.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudCycleOffOnDelay_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudCycleOffOnDelay.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public int InudCycleNextDelay_DecimalPlaces
        {
            set
            {
                nudCycleNextDelay.DecimalPlaces = value;
            }
        }

        public decimal InudCycleNextDelay_Increment
        {
            set
            {
                nudCycleNextDelay.Increment = value;
            }
        }

        public decimal InudCycleNextDelay_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudCycleNextDelay.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudCycleNextDelay_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudCycleNextDelay.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudCycleNextDelay_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudCycleNextDelay.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public int InudDetTempInterval_DecimalPlaces
        {
            set
            {
                nudDetTempInterval.DecimalPlaces = value;
            }
        }

        public decimal InudDetTempInterval_Increment
        {
            set
            {
                nudDetTempInterval.Increment = value;
            }
        }

        public decimal InudDetTempInterval_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudDetTempInterval.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudDetTempInterval_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudDetTempInterval.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudDetTempInterval_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudDetTempInterval.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public int InudDetTempTouchupDelay_DecimalPlaces
        {
            set
            {
                nudDetTempTouchupDelay.DecimalPlaces = value;
            }
        }

        public decimal InudDetTempTouchupDelay_Increment
        {
            set
            {
                nudDetTempTouchupDelay.Increment = value;
            }
        }

        public decimal InudDetTempTouchupDelay_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudDetTempTouchupDelay.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudDetTempTouchupDelay_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudDetTempTouchupDelay.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudDetTempTouchupDelay_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudDetTempTouchupDelay.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public bool IchkDetTempAveraging_Checked
        {
            set
            {
                chkDetTempAveraging.Checked = value;
            }
        }

        public int InudDetTempMaxReadings_DecimalPlaces
        {
            set
            {
                nudDetTempMaxReadings.DecimalPlaces = value;
            }
        }

        public decimal InudDetTempMaxReadings_Increment
        {
            set
            {
                nudDetTempMaxReadings.Increment = value;
            }
        }

        public decimal InudDetTempMaxReadings_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudDetTempMaxReadings.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudDetTempMaxReadings_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudDetTempMaxReadings.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudDetTempMaxReadings_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudDetTempMaxReadings.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public int InudDetTempMaxChange_DecimalPlaces
        {
            set
            {
                nudDetTempMaxChange.DecimalPlaces = value;
            }
        }

        public decimal InudDetTempMaxChange_Increment
        {
            set
            {
                nudDetTempMaxChange.Increment = value;
            }
        }

        public decimal InudDetTempMaxChange_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudDetTempMaxChange.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudDetTempMaxChange_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudDetTempMaxChange.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudDetTempMaxChange_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudDetTempMaxChange.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public bool IchkShutterExists_Checked
        {
            set
            {
                chkShutterExists.Checked = value;
            }
        }

        public bool IchkShutterTouchup_Checked
        {
            set
            {
                chkShutterTouchup.Checked = value;
            }
        }

        public int InudShutterClosingDuration_DecimalPlaces
        {
            set
            {
                nudShutterClosingDuration.DecimalPlaces = value;
            }
        }

        public decimal InudShutterClosingDuration_Increment
        {
            set
            {
                nudShutterClosingDuration.Increment = value;
            }
        }

        public decimal InudShutterClosingDuration_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudShutterClosingDuration.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudShutterClosingDuration_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudShutterClosingDuration.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudShutterClosingDuration_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudShutterClosingDuration.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public int InudShutterOpeningDuration_DecimalPlaces
        {
            set
            {
                nudShutterOpeningDuration.DecimalPlaces = value;
            }
        }

        public decimal InudShutterOpeningDuration_Increment
        {
            set
            {
                nudShutterOpeningDuration.Increment = value;
            }
        }

        public decimal InudShutterOpeningDuration_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudShutterOpeningDuration.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudShutterOpeningDuration_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudShutterOpeningDuration.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudShutterOpeningDuration_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudShutterOpeningDuration.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public int InudTouchupPreImagesToSkip_DecimalPlaces
        {
            set
            {
                nudTouchupPreImagesToSkip.DecimalPlaces = value;
            }
        }

        public decimal InudTouchupPreImagesToSkip_Increment
        {
            set
            {
                nudTouchupPreImagesToSkip.Increment = value;
            }
        }

        public decimal InudTouchupPreImagesToSkip_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTouchupPreImagesToSkip.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudTouchupPreImagesToSkip_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTouchupPreImagesToSkip.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudTouchupPreImagesToSkip_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTouchupPreImagesToSkip.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public int InudTouchupTempChange_DecimalPlaces
        {
            set
            {
                nudTouchupTempChange.DecimalPlaces = value;
            }
        }

        public decimal InudTouchupTempChange_Increment
        {
            set
            {
                nudTouchupTempChange.Increment = value;
            }
        }

        public decimal InudTouchupTempChange_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTouchupTempChange.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudTouchupTempChange_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTouchupTempChange.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudTouchupTempChange_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTouchupTempChange.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public int InudTouchupMinInterval_DecimalPlaces
        {
            set
            {
                nudTouchupMinInterval.DecimalPlaces = value;
            }
        }

        public decimal InudTouchupMinInterval_Increment
        {
            set
            {
                nudTouchupMinInterval.Increment = value;
            }
        }

        public decimal InudTouchupMinInterval_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTouchupMinInterval.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudTouchupMinInterval_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTouchupMinInterval.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudTouchupMinInterval_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTouchupMinInterval.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public int InudTouchupMaxInterval_DecimalPlaces
        {
            set
            {
                nudTouchupMaxInterval.DecimalPlaces = value;
            }
        }

        public decimal InudTouchupMaxInterval_Increment
        {
            set
            {
                nudTouchupMaxInterval.Increment = value;
            }
        }

        public decimal InudTouchupMaxInterval_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTouchupMaxInterval.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudTouchupMaxInterval_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTouchupMaxInterval.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudTouchupMaxInterval_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTouchupMaxInterval.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public int InudTouchupCalChangeRepeat_DecimalPlaces
        {
            set
            {
                nudTouchupCalChangeRepeat.DecimalPlaces = value;
            }
        }

        public decimal InudTouchupCalChangeRepeat_Increment
        {
            set
            {
                nudTouchupCalChangeRepeat.Increment = value;
            }
        }

        public decimal InudTouchupCalChangeRepeat_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTouchupCalChangeRepeat.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudTouchupCalChangeRepeat_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTouchupCalChangeRepeat.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudTouchupCalChangeRepeat_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTouchupCalChangeRepeat.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public int InudTouchupImages_DecimalPlaces
        {
            set
            {
                nudTouchupImages.DecimalPlaces = value;
            }
        }

        public decimal InudTouchupImages_Increment
        {
            set
            {
                nudTouchupImages.Increment = value;
            }
        }

        public decimal InudTouchupImages_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTouchupImages.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudTouchupImages_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTouchupImages.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudTouchupImages_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTouchupImages.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public int InudTouchupsToAverage_DecimalPlaces
        {
            set
            {
                nudTouchupsToAverage.DecimalPlaces = value;
            }
        }

        public decimal InudTouchupsToAverage_Increment
        {
            set
            {
                nudTouchupsToAverage.Increment = value;
            }
        }

        public decimal InudTouchupsToAverage_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTouchupsToAverage.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudTouchupsToAverage_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTouchupsToAverage.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudTouchupsToAverage_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTouchupsToAverage.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public int IcboTouchupRankFilterSize_SelectedIndex
        {
            set
            {
                cboTouchupRankFilterSize.SelectedIndex = value;
            }
        }

        public int IcboTouchupConvFilterSize_SelectedIndex
        {
            set
            {
                cboTouchupConvFilterSize.SelectedIndex = value;
            }
        }

        public bool IchkTouchupCorrectionLimiting_Checked
        {
            set
            {
                chkTouchupCorrectionLimiting.Checked = value;
            }
        }

        public int InudTouchupMaxCorrection_DecimalPlaces
        {
            set
            {
                nudTouchupMaxCorrection.DecimalPlaces = value;
            }
        }

        public decimal InudTouchupMaxCorrection_Increment
        {
            set
            {
                nudTouchupMaxCorrection.Increment = value;
            }
        }

        public decimal InudTouchupMaxCorrection_Maximum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTouchupMaxCorrection.Maximum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudTouchupMaxCorrection_Minimum
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTouchupMaxCorrection.Minimum = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public decimal InudTouchupMaxCorrection_Value
        {
            set
            {
                try
                {
                    p_nudValueChangedByCode = true;
                    nudTouchupMaxCorrection.Value = value;
                    p_nudValueChangedByCode = false;
                }
                catch
                {
                    p_nudValueChangedByCode = false;
                }
            }
        }

        public bool IchkPortOpen_Checked
        {
            set
            {
                chkPortOpen.Checked = value;
            }
        }

        public string IlblProtocol_Text
        {
            set
            {
                lblProtocol.Text = value;
            }
        }

        public string IlblAFEgain_Text
        {
            set
            {
                lblGetAFEgain.Text = value;
            }
        }

        public string IlblFPATemp_Text
        {
            set
            {
                lblFPATemp.Text = value;
            }
        }

        public string IlblSysTemp_Text
        {
            set
            {
                lblSysTemp.Text = value;
            }
        }

        public bool IchkGetShutter_Checked
        {
            set
            {
                chkGetShutter.Checked = value;
            }
        }

        public bool IchkSetShutter_Checked
        {
            set
            {
                chkSetShutter.Checked = value;
            }
        }

        public string IlblGain_Text
        {
            set
            {
                lblGetGain.Text = value;
            }
        }

        public string IlblIntTime_Text
        {
            set
            {
                lblGetIntTime.Text = value;
            }
        }

        public string IlblGFID_Text
        {
            set
            {
                lblGetGFID.Text = value;
            }
        }

        public string IlblGSK_Text
        {
            set
            {
                lblGetGSK.Text = value;
            }
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
