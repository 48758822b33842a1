/*
 * Loads factory calibration values from an INI file into the shared static arrays of the
 * pCalibration partial class. For each lens in use and each of its ranges, LoadINIFixed_Cal reads
 * a count of NUC detector temperatures. For each of those it reads low and high black-body
 * temperatures and a detector temperature. It then reads a count of lookups, with a maximum and
 * five coefficients per lookup, and after all lenses it reads nine bad row and column entries.
 * Every key is tried first in section "Fixed_Calibration" and then in "Fixed_AtomCalibration" when
 * the first read returns nothing, and each value is passed through a uUtility range check before
 * it is stored.
 */
using System;
using System.Windows.Forms;
using Ixromex.nuCal;
using Ixromex.nuINI;
using Ixromex.npException;
using Ixromex.nuUtility;

namespace Ixromex.npCalibration
{
    static partial class pCalibration
    {
        /// <summary>
        /// Square sizes from 3x3 up to 29x29 in steps of two, whose underlying values run 0 to 13
        /// in declaration order, so inserting or reordering members changes the integer each size
        /// maps to.
        /// </summary>
        public enum E_BprAreaFilter
        {
            _3x3,
            _5x5,
            _7x7,
            _9x9,
            _11x11,
            _13x13,
            _15x15,
            _17x17,
            _19x19,
            _21x21,
            _23x23,
            _25x25,
            _27x27,
            _29x29
        };

        /// <summary>
        /// Three states, with noChange first so that it is value 0 and the default of any
        /// unassigned field of this type.
        /// </summary>
        public enum E_BprAddRemove
        {
            noChange,
            add,
            remove
        };

        //=============================================LoadINIFixed_Cal============================================================================
        //This function processes the factory set calibration.  
        //============================================================================================================================
        public static bool LoadINIFixed_Cal(String filename_)
        {
            System.Text.StringBuilder pStr = default(System.Text.StringBuilder);
            // Holds the character count returned by GetPrivateProfileString, where 0 means the key
            // was missing or empty in that section, which is what triggers each fallback read.
            int retVal = 0;

            int Lens = 0;
            int Range = 0;
            int Temps = 0;
            int Bad = 0;
            int i = 0;
            int LensNum = 0;

            try
            {
                // The capacity of 50 matches the size argument of 50 given to every read below;
                // this one buffer is reused for every key, and FormatReturnedString is always
                // given retVal from the same read alongside it.
                pStr = new System.Text.StringBuilder(50);

                // Lens is the array index, while LensNum from g_UseLens is what appears in the key
                // names, so if g_UseLens[0] were 3 the key "NucNumDetTempsLens3Range0" would be
                // stored at index [0, 0].
                for (Lens = 0; Lens < uCal.g_NumLenses; Lens++)
                {
                    LensNum = g_UseLens[Lens];

                    for (Range = 0; Range < uCal.g_NumRanges[Lens]; Range++)
                    {
                        //NUC Optimisation additions
                        retVal = Convert.ToInt32(GetPrivateProfileString("Fixed_Calibration", "NucNumDetTempsLens" + LensNum.ToString() + "Range" + Range.ToString(), "", pStr, 50, filename_));
                        // Fallback section, tried only when the primary section gave zero
                        // characters; if both are empty, the range check receives an empty result
                        // and its supplied fallback value applies.
                        if (retVal == 0)
                        {
                            retVal = Convert.ToInt32(GetPrivateProfileString("Fixed_AtomCalibration", "NucNumDetTempsLens" + LensNum.ToString() + "Range" + Range.ToString(), "", pStr, 50, filename_));
                        }
                        // This count bounds the loop that follows, so it decides how many slots of
                        // the third dimension of the three NUC arrays are written for this lens
                        // and range; the call passes 1 and 5 as limits and 1 as the fallback.
                        g_NucNumDetTemps[Lens, Range] = uUtility.CheckInt32Range(uINI.FormatReturnedString(pStr, retVal), "Non-Uniformity Correction: Number of Detector Temperatures Lens " + Lens.ToString() + " Range " + Range.ToString(), 1, 5, 1, true, false);

                        for (Temps = 0; Temps < g_NucNumDetTemps[Lens, Range]; Temps++)
                        {
                            //Black Body temperatures used for doing NUC in this lens
                            retVal = Convert.ToInt32(GetPrivateProfileString("Fixed_Calibration", "NucLowBBtempLens" + LensNum.ToString() + "Range" + Range.ToString() + "DetTemp" + Temps.ToString(), "", pStr, 50, filename_));
                            if (retVal == 0)
                            {
                                retVal = Convert.ToInt32(GetPrivateProfileString("Fixed_AtomCalibration", "NucLowBBtempLens" + LensNum.ToString() + "Range" + Range.ToString() + "DetTemp" + Temps.ToString(), "", pStr, 50, filename_));
                            }
                            // The low temperature falls back to g_16BitMinTempC and the high one
                            // to g_16BitMaxTempC, both checked against the same 16-bit temperature
                            // span.
                            p_NucLowBBtemp[Lens, Range, Temps] = uUtility.CheckSingle(uINI.FormatReturnedString(pStr, retVal), "Lens " + Lens.ToString() + " Range" + Range.ToString() + " Low Black Body Temperature", uCal.g_16BitMinTempC, uCal.g_16BitMaxTempC, uCal.g_16BitMinTempC, true, false);

                            retVal = Convert.ToInt32(GetPrivateProfileString("Fixed_Calibration", "NucHiBBtempLens" + LensNum.ToString() + "Range" + Range.ToString() + "DetTemp" + Temps.ToString(), "", pStr, 50, filename_));
                            if (retVal == 0)
                            {
                                retVal = Convert.ToInt32(GetPrivateProfileString("Fixed_AtomCalibration", "NucHiBBtempLens" + LensNum.ToString() + "Range" + Range.ToString() + "DetTemp" + Temps.ToString(), "", pStr, 50, filename_));
                            }
                            p_NucHiBBtemp[Lens, Range, Temps] = uUtility.CheckSingle(uINI.FormatReturnedString(pStr, retVal), "Lens " + Lens.ToString() + " Range " + Range.ToString() + " High Black Body Temperature", uCal.g_16BitMinTempC, uCal.g_16BitMaxTempC, uCal.g_16BitMaxTempC, true, false);

                            //Detector temperatures at which NUC is performed, Lookups generated
                            retVal = Convert.ToInt32(GetPrivateProfileString("Fixed_Calibration", "NucDetTempLens" + LensNum.ToString() + "Range" + Range.ToString() + "DetTemp" + Temps.ToString(), "", pStr, 50, filename_));
                            if (retVal == 0)
                            {
                                retVal = Convert.ToInt32(GetPrivateProfileString("Fixed_AtomCalibration", "NucDetTempLens" + LensNum.ToString() + "Range" + Range.ToString() + "DetTemp" + Temps.ToString(), "", pStr, 50, filename_));
                            }
                            // The detector temperature is checked between NUC_DETECTOR_TEMP_MIN
                            // and 100, with 0 passed as the fallback.
                            p_NucDetTemp[Lens, Range, Temps] = uUtility.CheckDouble(uINI.FormatReturnedString(pStr, retVal), "Non-Uniformity Correction: Lens " + Lens.ToString() + " Range " + Range.ToString() + " Detector Temperature " + Temps.ToString(), NUC_DETECTOR_TEMP_MIN, 100, 0, true, false);
                        }

                        //Number of lookups for this lens
                        retVal = Convert.ToInt32(GetPrivateProfileString("Fixed_Calibration", "NumLookupsLens" + LensNum.ToString() + "Range" + Range.ToString(), "", pStr, 50, filename_));
                        if (retVal == 0)
                        {
                            retVal = Convert.ToInt32(GetPrivateProfileString("Fixed_AtomCalibration", "NumLookupsLens" + LensNum.ToString() + "Range" + Range.ToString(), "", pStr, 50, filename_));
                        }
                        // Like the detector-temperature count, this value passes 1 and 5 as limits
                        // and bounds the lookup loop below.
                        p_NumLookups[Lens, Range] = uUtility.CheckInt32Range(uINI.FormatReturnedString(pStr, retVal), "Number of Lookup Tables Lens " + Lens.ToString() + " Range " + Range.ToString(), 1, 5, 1, true, false);

                        // Temps is reused here as the lookup index; it has no relation to the
                        // detector temperatures read above.
                        for (Temps = 0; Temps < p_NumLookups[Lens, Range]; Temps++)
                        {
                            //Lookup Table Values at which the lookup is valid
                            retVal = Convert.ToInt32(GetPrivateProfileString("Fixed_Calibration", "LookupMaxLens" + LensNum.ToString() + "Range" + Range.ToString() + "Lookup" + Temps.ToString(), "", pStr, 50, filename_));
                            if (retVal == 0)
                            {
                                retVal = Convert.ToInt32(GetPrivateProfileString("Fixed_AtomCalibration", "LookupMaxLens" + LensNum.ToString() + "Range" + Range.ToString() + "Lookup" + Temps.ToString(), "", pStr, 50, filename_));
                            }
                            // The lookup maximum falls back to g_16BitMaxTempC when neither
                            // section has the key.
                            p_LookupMaxC[Lens, Range, Temps] = uUtility.CheckDouble(uINI.FormatReturnedString(pStr, retVal), "Lookup Table Max Lens " + Lens.ToString() + " Range " + Range.ToString() + " Lookup " + Temps.ToString(), uCal.g_16BitMinTempC, uCal.g_16BitMaxTempC, uCal.g_16BitMaxTempC, true, false);

                            // Always exactly five coefficients (indices 0 to 4) per lookup,
                            // whatever the lookup count, each accepted across the full double
                            // range with 0 as fallback.
                            for (i = 0; i < 5; i++)
                            {
                                retVal = Convert.ToInt32(GetPrivateProfileString("Fixed_Calibration", "LookupLens" + LensNum.ToString() + "Range" + Range.ToString() + "Lookup" + Temps.ToString() + "Coeff" + i.ToString(), "", pStr, 50, filename_));
                                if (retVal == 0)
                                {
                                    retVal = Convert.ToInt32(GetPrivateProfileString("Fixed_AtomCalibration", "LookupLens" + LensNum.ToString() + "Range" + Range.ToString() + "Lookup" + Temps.ToString() + "Coeff" + i.ToString(), "", pStr, 50, filename_));
                                }
                                p_LookupCoeff[Lens, Range, Temps, i] = uUtility.CheckDouble(uINI.FormatReturnedString(pStr, retVal), "Lookup Table Lens " + Lens.ToString() + " Range " + Range.ToString() + " Lookup" + Temps.ToString() + " Coefficient " + i.ToString(), double.MinValue, double.MaxValue, 0, true, false);
                            }
                        }
                    }
                }

                // Nine factory entries, indices 0 to 8, each for both rows and columns, checked
                // from -1 up to BAD_ROW_COLUMN_MAX, with -1 passed as the fallback value.
                for (Bad = 0; Bad < 9; Bad++)
                {
                    retVal = Convert.ToInt32(GetPrivateProfileString("Fixed_Calibration", "BadRow" + Bad.ToString(), "", pStr, 50, filename_));
                    if (retVal == 0)
                    {
                        retVal = Convert.ToInt32(GetPrivateProfileString("Fixed_AtomCalibration", "BadRow" + Bad.ToString(), "", pStr, 50, filename_));
                    }
                    g_BadRow[Bad] = uUtility.CheckInt32Range(uINI.FormatReturnedString(pStr, retVal), "Factory Bad Row " + Bad.ToString(), -1, BAD_ROW_COLUMN_MAX, -1, false, true);

                    retVal = Convert.ToInt32(GetPrivateProfileString("Fixed_Calibration", "BadColumn" + Bad.ToString(), "", pStr, 50, filename_));
                    if (retVal == 0)
                    {
                        retVal = Convert.ToInt32(GetPrivateProfileString("Fixed_AtomCalibration", "BadColumn" + Bad.ToString(), "", pStr, 50, filename_));
                    }
                    g_BadColumn[Bad] = uUtility.CheckInt32Range(uINI.FormatReturnedString(pStr, retVal), "Factory Bad Column " + Bad.ToString(), -1, BAD_ROW_COLUMN_MAX, -1, false, true);
                }
                // Reached only when every read above has completed without an exception.
                return true;
            }
            catch (Exception ex)
            {
                // An exception stops the remaining reads, so arrays filled before the failing key
                // keep their new values while later ones are left as they were, and the caller
                // sees false.
                pException.ProcessException(ex, true);
                return false;
            }
        }

        //======================================================================================================
    }
}
