/*
 * Reads the allowed ranges of camera features from two MIL digitizers, g_milDigitizer_Vid and
 * g_milDigitizer_Pem, and stores them in the static bound fields of pVidGeni and pPemGeni. Each
 * per-feature reader first asks GetFeatureStatus whether the feature can be read. If it can, the
 * reader queries the bounds through the getFeatureMin/Max/Inc helpers, which wrap
 * MIL.MdigInquireFeature; if not, it writes fixed fallback bounds. All readers but the
 * BalanceRatio one then pass the current value to the matching SetIni_ method.
 * getAllFeatureMinMaxInc_Vid and getAllFeatureMinMaxInc_Pem run the readers in a fixed order, and
 * two further methods fill the UserSetSelector and UserSetDefault enum lists for the Pem
 * digitizer.
 */
using System;
using Ixromex.npException;
using Ixromex.npPemGeni;
using Ixromex.npVidGeni;
using Matrox.MatroxImagingLibrary;

namespace Ixromex.nuGenicam
{
  static partial class uGenicam
  {
    /// <summary>
    /// Fills g_UserSetSelectorEnumList_Pem with the enum entries of UserSetSelector when the Pem
    /// digitizer reports the feature as readable, whether or not it is writable. It returns true
    /// only in that case. Any other status, including error, sets the list to null and returns
    /// false, so after that path a caller sees null rather than a stale list.
    /// </summary>
    private static bool getUserSetSelectorEnums_Pem(bool dispMsg_)
    {
      E_FeatureStatus status = E_FeatureStatus.error;

      try
      {
        // The four message flags follow dispMsg_, but the last GetFeatureStatus argument is a
        // literal false here. The range readers below pass dispMsg_ in that position as well.
        status = GetFeatureStatus(g_milDigitizer_Pem, "UserSetSelector", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);

        switch (status)
        {
          case E_FeatureStatus.readableNotWritable:
          case E_FeatureStatus.readableWritable:
            // The ref parameter lets getFeatureEnumList assign a new list object to the static
            // field itself, not only change its contents.
            getFeatureEnumList(g_milDigitizer_Pem, "UserSetSelector", ref g_UserSetSelectorEnumList_Pem);
            break;

          default:
            g_UserSetSelectorEnumList_Pem = null;
            return false;
        }

        return true;
      }
      catch (Exception f)
      {
        // Exceptions are reported through pException.ProcessException with the flag true, and the
        // method returns false.
        pException.ProcessException(f, true);
        return false;
      }
    }

    /// <summary>
    /// Same pattern as the selector method above, applied to UserSetDefault and
    /// g_UserSetDefaultEnumList_Pem. A readable status yields a filled list and true; any other
    /// status yields null and false.
    /// </summary>
    private static bool getUserSetDefaultEnums_Pem(bool dispMsg_)
    {
      E_FeatureStatus status = E_FeatureStatus.error;

      try
      {
        status = GetFeatureStatus(g_milDigitizer_Pem, "UserSetDefault", dispMsg_, dispMsg_, dispMsg_, dispMsg_, false);

        switch (status)
        {
          case E_FeatureStatus.readableNotWritable:
          case E_FeatureStatus.readableWritable:
            getFeatureEnumList(g_milDigitizer_Pem, "UserSetDefault", ref g_UserSetDefaultEnumList_Pem);
            break;

          default:
            g_UserSetDefaultEnumList_Pem = null;
            return false;
        }

        return true;
      }
      catch (Exception f)
      {
        pException.ProcessException(f, true);
        return false;
      }
    }

    /// <summary>
    /// The five inquire helpers share one shape and differ only in the two constants passed to
    /// MdigInquireFeature. The two Min helpers share the first constant, the two Max helpers share
    /// another, and getFeatureIncLong uses a third. The second constant is shared by the two double
    /// helpers and, separately, by the three long helpers, and it goes with the type of the ref
    /// variable val.
    /// </summary>
    private static double getFeatureMinDouble(MIL_ID milDigitizer_, string featureName_)
    {
      double val = 0.0;

      try
      {
        // A null digitizer returns 0.0 without calling MIL, so a caller cannot tell a missing
        // digitizer from a feature whose minimum really is 0.0.
        if (milDigitizer_ == MIL.M_NULL)
          return 0.0;

        MIL.MdigInquireFeature(milDigitizer_, 16580608L, featureName_, 343597383680L, ref val);
        return val;
      }
      catch (Exception f)
      {
        // Any exception raised by the inquiry is reported and then also yields 0.0.
        pException.ProcessException(f, true);
        return 0.0;
      }
    }

    /// <summary>
    /// Upper-bound counterpart of getFeatureMinDouble. It has the same null guard and exception
    /// handling, and returns 0.0 in both of those cases.
    /// </summary>
    private static double getFeatureMaxDouble(MIL_ID milDigitizer_, string featureName_)
    {
      double val = 0.0;

      try
      {
        if (milDigitizer_ == MIL.M_NULL)
          return 0.0;

        MIL.MdigInquireFeature(milDigitizer_, 16646144L, featureName_, 343597383680L, ref val);

        return val;
      }
      catch (Exception f)
      {
        pException.ProcessException(f, true);
        return 0.0;
      }
    }

    /// <summary>
    /// Integer minimum read into a long. Callers narrow the result with (int) themselves.
    /// </summary>
    private static long getFeatureMinLong(MIL_ID milDigitizer_, string featureName_)
    {
      long val = 0;

      try
      {
        if (milDigitizer_ == MIL.M_NULL)
          return 0;

        MIL.MdigInquireFeature(milDigitizer_, 16580608L, featureName_, 549755813888L, ref val);

        return val;
      }
      catch (Exception f)
      {
        pException.ProcessException(f, true);
        return 0;
      }
    }

    /// <summary>
    /// Integer maximum, with the same 0 result on a null digitizer or an exception.
    /// getPacketDelayMinMax_Vid clamps this value before narrowing it.
    /// </summary>
    private static long getFeatureMaxLong(MIL_ID milDigitizer_, string featureName_)
    {
      long val = 0;

      try
      {
        if (milDigitizer_ == MIL.M_NULL)
          return 0;

        MIL.MdigInquireFeature(milDigitizer_, 16646144L, featureName_, 549755813888L, ref val);

        return val;
      }
      catch (Exception f)
      {
        pException.ProcessException(f, true);
        return 0;
      }
    }

    /// <summary>
    /// Step between valid values of an integer feature. Like the other helpers it returns 0 on a
    /// null digitizer or an exception, so a caller can end up storing an increment of 0.
    /// </summary>
    private static long getFeatureIncLong(MIL_ID milDigitizer_, string featureName_)
    {
      long val = 0;

      try
      {
        if (milDigitizer_ == MIL.M_NULL)
          return 0;

        MIL.MdigInquireFeature(milDigitizer_, 16711680L, featureName_, 549755813888L, ref val);

        return val;
      }
      catch (Exception f)
      {
        pException.ProcessException(f, true);
        return 0;
      }
    }

    /// <summary>
    /// Refreshes every Vid range in a fixed order, passing false as dispMsg_ to each reader. Each
    /// reader catches its own exceptions and returns false, and these return values are not checked
    /// here. One failing feature therefore does not stop the later ones, and this method still
    /// returns true.
    /// </summary>
    private static bool getAllFeatureMinMaxInc_Vid()
    {
      try
      {
        getWidthMinMaxInc_Vid(false);
        getHeightMinMaxInc_Vid(false);
        getOffsetXMinMaxInc_Vid(false);
        getOffsetYMinMaxInc_Vid(false);
        getGainMinMax_Vid(false);
        getBalanceRatioMinMax_Vid(false);
        GetAcqFrameRateMinMax_Vid(false);
        getExposureTimeMinMax_Vid(false);
        getExpCompensationMinMax_Vid(false);
        getHeartbeatTimeoutMinMax_Vid(false);
        getPacketSizeMinMaxInc_Vid(false);
        getPacketDelayMinMax_Vid(false);
        getDevLinkThroughLimMinMaxInc_Vid(false);

        return true;
      }
      catch (Exception f)
      {
        // Reached only by exceptions that escape the readers' own handlers.
        pException.ProcessException(f, true);
        return false;
      }
    }

    /// <summary>
    /// Reads the Width bounds from the Vid digitizer. Only readableNotWritable and readableWritable
    /// count as readable; every other status, error included, takes the fallback bounds of 160 to
    /// 65535 with step 1.
    /// </summary>
    private static bool getWidthMinMaxInc_Vid(bool dispMsg_)
    {
      E_FeatureStatus status = E_FeatureStatus.error;

      try
      {
        status = GetFeatureStatus(g_milDigitizer_Vid, "Width", dispMsg_, dispMsg_, dispMsg_, dispMsg_, dispMsg_);

        if (status == E_FeatureStatus.readableNotWritable || status == E_FeatureStatus.readableWritable)
        {
          // If an inquiry fails, its helper returns 0, so min, max and inc can all be 0 here even
          // though the status said the feature was readable.
          pVidGeni.g_WidthMin = (int)getFeatureMinLong(g_milDigitizer_Vid, "Width");
          pVidGeni.g_WidthMax = (int)getFeatureMaxLong(g_milDigitizer_Vid, "Width");
          pVidGeni.g_WidthInc = (int)getFeatureIncLong(g_milDigitizer_Vid, "Width");
        }
        else
        {
          pVidGeni.g_WidthMin = 160;
          pVidGeni.g_WidthMax = 65535;
          pVidGeni.g_WidthInc = 1;
        }

        // This call comes after the bound fields are written, so SetIni_Width receives the stored
        // g_Width with this call's bounds already in place. The three false flags are passed as
        // given.
        pVidGeni.SetIni_Width(pVidGeni.g_Width, false, false, false);

        return true;
      }
      catch (Exception f)
      {
        pException.ProcessException(f, true);
        return false;
      }
    }

    /// <summary>
    /// Height follows the Width pattern, with fallback bounds of 120 to 65535 and step 1.
    /// </summary>
    private static bool getHeightMinMaxInc_Vid(bool dispMsg_)
    {
      E_FeatureStatus status = E_FeatureStatus.error;

      try
      {
        status = GetFeatureStatus(g_milDigitizer_Vid, "Height", dispMsg_, dispMsg_, dispMsg_, dispMsg_, dispMsg_);

        if (status == E_FeatureStatus.readableNotWritable || status == E_FeatureStatus.readableWritable)
        {
          pVidGeni.g_HeightMin = (int)getFeatureMinLong(g_milDigitizer_Vid, "Height");
          pVidGeni.g_HeightMax = (int)getFeatureMaxLong(g_milDigitizer_Vid, "Height");
          pVidGeni.g_HeightInc = (int)getFeatureIncLong(g_milDigitizer_Vid, "Height");
        }
        else
        {
          pVidGeni.g_HeightMin = 120;
          pVidGeni.g_HeightMax = 65535;
          pVidGeni.g_HeightInc = 1;
        }

        // As with Width, the stored g_Height is handed to SetIni_Height only after the new bounds
        // are set.
        pVidGeni.SetIni_Height(pVidGeni.g_Height, false, false, false);

        return true;
      }
      catch (Exception f)
      {
        pException.ProcessException(f, true);
        return false;
      }
    }

    /// <summary>
    /// OffsetX uses fallback bounds of 0 to 65535 with step 1. Its SetIni_OffsetX call takes two
    /// flags, where the Width and Height setters take three.
    /// </summary>
    private static bool getOffsetXMinMaxInc_Vid(bool dispMsg_)
    {
      E_FeatureStatus status = E_FeatureStatus.error;

      try
      {
        status = GetFeatureStatus(g_milDigitizer_Vid, "OffsetX", dispMsg_, dispMsg_, dispMsg_, dispMsg_, dispMsg_);

        if (status == E_FeatureStatus.readableNotWritable || status == E_FeatureStatus.readableWritable)
        {
          pVidGeni.g_OffsetXMin = (int)getFeatureMinLong(g_milDigitizer_Vid, "OffsetX");
          pVidGeni.g_OffsetXMax = (int)getFeatureMaxLong(g_milDigitizer_Vid, "OffsetX");
          pVidGeni.g_OffsetXInc = (int)getFeatureIncLong(g_milDigitizer_Vid, "OffsetX");
        }
        else
        {
          pVidGeni.g_OffsetXMin = 0;
          pVidGeni.g_OffsetXMax = 65535;
          pVidGeni.g_OffsetXInc = 1;
        }

        pVidGeni.SetIni_OffsetX(pVidGeni.g_OffsetX, false, false);

        return true;
      }
      catch (Exception f)
      {
        pException.ProcessException(f, true);
        return false;
      }
    }

    /// <summary>
    /// OffsetY mirrors OffsetX, with the same 0 to 65535, step 1 fallback.
    /// </summary>
    private static bool getOffsetYMinMaxInc_Vid(bool dispMsg_)
    {
      E_FeatureStatus status = E_FeatureStatus.error;

      try
      {
        status = GetFeatureStatus(g_milDigitizer_Vid, "OffsetY", dispMsg_, dispMsg_, dispMsg_, dispMsg_, dispMsg_);

        if (status == E_FeatureStatus.readableNotWritable || status == E_FeatureStatus.readableWritable)
        {
          pVidGeni.g_OffsetYMin = (int)getFeatureMinLong(g_milDigitizer_Vid, "OffsetY");
          pVidGeni.g_OffsetYMax = (int)getFeatureMaxLong(g_milDigitizer_Vid, "OffsetY");
          pVidGeni.g_OffsetYInc = (int)getFeatureIncLong(g_milDigitizer_Vid, "OffsetY");
        }
        else
        {
          pVidGeni.g_OffsetYMin = 0;
          pVidGeni.g_OffsetYMax = 65535;
          pVidGeni.g_OffsetYInc = 1;
        }

        pVidGeni.SetIni_OffsetY(pVidGeni.g_OffsetY, false, false);

        return true;
      }
      catch (Exception f)
      {
        pException.ProcessException(f, true);
        return false;
      }
    }

    /// Gets min and max of AcqFrameRate.
    public static bool GetAcqFrameRateMinMax_Vid(bool dispMsg_)
    {
      // AcquisitionFrameRate is read as a double, so only min and max are stored and no increment.
      // The fallback bounds are 0.001 to 1000.0.
      E_FeatureStatus status = E_FeatureStatus.error;

      try
      {
        status = GetFeatureStatus(g_milDigitizer_Vid, "AcquisitionFrameRate", dispMsg_, dispMsg_, dispMsg_, dispMsg_, dispMsg_);

        if (status == E_FeatureStatus.readableNotWritable || status == E_FeatureStatus.readableWritable)
        {
          pVidGeni.g_AcqFrameRateMin = getFeatureMinDouble(g_milDigitizer_Vid, "AcquisitionFrameRate");
          pVidGeni.g_AcqFrameRateMax = getFeatureMaxDouble(g_milDigitizer_Vid, "AcquisitionFrameRate");
        }
        else
        {
          pVidGeni.g_AcqFrameRateMin = 0.001;
          pVidGeni.g_AcqFrameRateMax = 1000.0;
        }

        // Runs after both bounds are set, handing the stored g_AcqFrameRate to
        // SetIni_AcqFrameRate.
        pVidGeni.SetIni_AcqFrameRate(pVidGeni.g_AcqFrameRate, false, false);

        return true;
      }
      catch (Exception f)
      {
        pException.ProcessException(f, true);
        return false;
      }
    }

    /// <summary>
    /// ExposureTime is read as a double pair, with fallback bounds of 100.0 to 1000000.0.
    /// </summary>
    private static bool getExposureTimeMinMax_Vid(bool dispMsg_)
    {
      E_FeatureStatus status = E_FeatureStatus.error;

      try
      {
        status = GetFeatureStatus(g_milDigitizer_Vid, "ExposureTime", dispMsg_, dispMsg_, dispMsg_, dispMsg_, dispMsg_);

        if (status == E_FeatureStatus.readableNotWritable || status == E_FeatureStatus.readableWritable)
        {
          pVidGeni.g_ExposureTimeMin = getFeatureMinDouble(g_milDigitizer_Vid, "ExposureTime");
          pVidGeni.g_ExposureTimeMax = getFeatureMaxDouble(g_milDigitizer_Vid, "ExposureTime");
        }
        else
        {
          pVidGeni.g_ExposureTimeMin = 100.0;
          pVidGeni.g_ExposureTimeMax = 1000000.0;
        }

        pVidGeni.SetIni_ExposureTime(pVidGeni.g_ExposureTime, false, false);

        return true;
      }
      catch (Exception f)
      {
        pException.ProcessException(f, true);
        return false;
      }
    }

    /// <summary>
    /// Reads pgrExposureCompensation as a double pair. The fallback of -1000.0 to 1000.0 is the
    /// same as the one used for Gain.
    /// </summary>
    private static bool getExpCompensationMinMax_Vid(bool dispMsg_)
    {
      E_FeatureStatus status = E_FeatureStatus.error;

      try
      {
        status = GetFeatureStatus(g_milDigitizer_Vid, "pgrExposureCompensation", dispMsg_, dispMsg_, dispMsg_, dispMsg_, dispMsg_);

        if (status == E_FeatureStatus.readableNotWritable || status == E_FeatureStatus.readableWritable)
        {
          pVidGeni.g_ExpCompensationMin = getFeatureMinDouble(g_milDigitizer_Vid, "pgrExposureCompensation");
          pVidGeni.g_ExpCompensationMax = getFeatureMaxDouble(g_milDigitizer_Vid, "pgrExposureCompensation");
        }
        else
        {
          pVidGeni.g_ExpCompensationMin = -1000.0;
          pVidGeni.g_ExpCompensationMax = 1000.0;
        }

        pVidGeni.SetIni_ExpCompensation(pVidGeni.g_ExpCompensation, false, false);

        return true;
      }
      catch (Exception f)
      {
        pException.ProcessException(f, true);
        return false;
      }
    }

    /// <summary>
    /// BalanceRatio uses fallback bounds of 0.0 to 255.0. Unlike the other readers, no SetIni call
    /// follows, so only the two bound fields change.
    /// </summary>
    private static bool getBalanceRatioMinMax_Vid(bool dispMsg_)
    {
      E_FeatureStatus status = E_FeatureStatus.error;

      try
      {
        status = GetFeatureStatus(g_milDigitizer_Vid, "BalanceRatio", dispMsg_, dispMsg_, dispMsg_, dispMsg_, dispMsg_);

        if (status == E_FeatureStatus.readableNotWritable || status == E_FeatureStatus.readableWritable)
        {
          pVidGeni.g_BalanceRatioValMin = getFeatureMinDouble(g_milDigitizer_Vid, "BalanceRatio");
          pVidGeni.g_BalanceRatioValMax = getFeatureMaxDouble(g_milDigitizer_Vid, "BalanceRatio");
        }
        else
        {
          pVidGeni.g_BalanceRatioValMin = 0.0;
          pVidGeni.g_BalanceRatioValMax = 255.0;
        }

        return true;
      }
      catch (Exception f)
      {
        pException.ProcessException(f, true);
        return false;
      }
    }

    /// <summary>
    /// Gain is read as a double pair, with fallback bounds of -1000.0 to 1000.0.
    /// </summary>
    private static bool getGainMinMax_Vid(bool dispMsg_)
    {
      E_FeatureStatus status = E_FeatureStatus.error;

      try
      {
        status = GetFeatureStatus(g_milDigitizer_Vid, "Gain", dispMsg_, dispMsg_, dispMsg_, dispMsg_, dispMsg_);

        if (status == E_FeatureStatus.readableNotWritable || status == E_FeatureStatus.readableWritable)
        {
          pVidGeni.g_GainMin = getFeatureMinDouble(g_milDigitizer_Vid, "Gain");
          pVidGeni.g_GainMax = getFeatureMaxDouble(g_milDigitizer_Vid, "Gain");
        }
        else
        {
          pVidGeni.g_GainMin = -1000.0;
          pVidGeni.g_GainMax = 1000.0;
        }

        pVidGeni.SetIni_Gain(pVidGeni.g_Gain, false, false);

        return true;
      }
      catch (Exception f)
      {
        pException.ProcessException(f, true);
        return false;
      }
    }

    /// <summary>
    /// DeviceLinkHeartbeatTimeout is read as a double pair, with fallback bounds of 500000.0 to
    /// 100000000.0.
    /// </summary>
    private static bool getHeartbeatTimeoutMinMax_Vid(bool dispMsg_)
    {
      E_FeatureStatus status = E_FeatureStatus.error;

      try
      {
        status = GetFeatureStatus(g_milDigitizer_Vid, "DeviceLinkHeartbeatTimeout", dispMsg_, dispMsg_, dispMsg_, dispMsg_, dispMsg_);

        if (status == E_FeatureStatus.readableNotWritable || status == E_FeatureStatus.readableWritable)
        {
          pVidGeni.g_HeartbeatTimeoutMin = getFeatureMinDouble(g_milDigitizer_Vid, "DeviceLinkHeartbeatTimeout");
          pVidGeni.g_HeartbeatTimeoutMax = getFeatureMaxDouble(g_milDigitizer_Vid, "DeviceLinkHeartbeatTimeout");
        }
        else
        {
          pVidGeni.g_HeartbeatTimeoutMin = 500000.0;
          pVidGeni.g_HeartbeatTimeoutMax = 100000000.0;
        }

        pVidGeni.SetIni_HeartbeatTimeout(pVidGeni.g_HeartbeatTimeout, false, false);

        return true;
      }
      catch (Exception f)
      {
        pException.ProcessException(f, true);
        return false;
      }
    }

    /// <summary>
    /// GevSCPSPacketSize is an integer feature with min, max and increment. Its fallback bounds are
    /// 512 to 100000.
    /// </summary>
    private static bool getPacketSizeMinMaxInc_Vid(bool dispMsg_)
    {
      E_FeatureStatus status = E_FeatureStatus.error;

      try
      {
        status = GetFeatureStatus(g_milDigitizer_Vid, "GevSCPSPacketSize", dispMsg_, dispMsg_, dispMsg_, dispMsg_, dispMsg_);

        if (status == E_FeatureStatus.readableNotWritable || status == E_FeatureStatus.readableWritable)
        {
          pVidGeni.g_PacketSizeMin = (int)getFeatureMinLong(g_milDigitizer_Vid, "GevSCPSPacketSize");
          pVidGeni.g_PacketSizeMax = (int)getFeatureMaxLong(g_milDigitizer_Vid, "GevSCPSPacketSize");
          pVidGeni.g_PacketSizeInc = (int)getFeatureIncLong(g_milDigitizer_Vid, "GevSCPSPacketSize");
        }
        else
        {
          pVidGeni.g_PacketSizeMin = 512;
          pVidGeni.g_PacketSizeMax = 100000;
        }

        pVidGeni.SetIni_PacketSize(pVidGeni.g_PacketSize, false, false);

        return true;
      }
      catch (Exception f)
      {
        pException.ProcessException(f, true);
        return false;
      }
    }

    /// <summary>
    /// val keeps the long maximum of GevSCPD so it can be clamped before it is narrowed to int.
    /// </summary>
    private static bool getPacketDelayMinMax_Vid(bool dispMsg_)
    {
      E_FeatureStatus status = E_FeatureStatus.error;
      long val = 0;

      try
      {
        status = GetFeatureStatus(g_milDigitizer_Vid, "GevSCPD", dispMsg_, dispMsg_, dispMsg_, dispMsg_, dispMsg_);

        if (status == E_FeatureStatus.readableNotWritable || status == E_FeatureStatus.readableWritable)
        {
          pVidGeni.g_PacketDelayMin = (int)getFeatureMinLong(g_milDigitizer_Vid, "GevSCPD");
          val = getFeatureMaxLong(g_milDigitizer_Vid, "GevSCPD");
          // In the default unchecked context, a device maximum of 4294967295 would become -1
          // through the (int) cast. The clamp stores 2147483647 instead, and values at or below
          // Int32.MaxValue pass through unchanged.
          if (val > Int32.MaxValue)
            val = Int32.MaxValue;
          pVidGeni.g_PacketDelayMax = (int)val;
        }
        else
        {
          // The fallback range for the packet delay is 100 to 65535.
          pVidGeni.g_PacketDelayMin = 100;
          pVidGeni.g_PacketDelayMax = 65535;
        }

        pVidGeni.SetIni_PacketDelay(pVidGeni.g_PacketDelay, false, false);

        return true;
      }
      catch (Exception f)
      {
        pException.ProcessException(f, true);
        return false;
      }
    }

    /// <summary>
    /// DeviceLinkThroughputLimit uses fallback bounds of 220 to 125000000 with step 1. The fallback
    /// maximum fits in an int, while device values are cast with (int) and are not clamped.
    /// </summary>
    private static bool getDevLinkThroughLimMinMaxInc_Vid(bool dispMsg_)
    {
      E_FeatureStatus status = E_FeatureStatus.error;

      try
      {
        status = GetFeatureStatus(g_milDigitizer_Vid, "DeviceLinkThroughputLimit", dispMsg_, dispMsg_, dispMsg_, dispMsg_, dispMsg_);

        if (status == E_FeatureStatus.readableNotWritable || status == E_FeatureStatus.readableWritable)
        {
          pVidGeni.g_DevLinkThroughLimMin = (int)getFeatureMinLong(g_milDigitizer_Vid, "DeviceLinkThroughputLimit");
          pVidGeni.g_DevLinkThroughLimMax = (int)getFeatureMaxLong(g_milDigitizer_Vid, "DeviceLinkThroughputLimit");
          pVidGeni.g_DevLinkThroughLimInc = (int)getFeatureIncLong(g_milDigitizer_Vid, "DeviceLinkThroughputLimit");
        }
        else
        {
          pVidGeni.g_DevLinkThroughLimMin = 220;
          pVidGeni.g_DevLinkThroughLimMax = 125000000;
          pVidGeni.g_DevLinkThroughLimInc = 1;
        }

        pVidGeni.SetIni_DevLinkThroughLim(pVidGeni.g_DevLinkThroughLim, false, false);

        return true;
      }
      catch (Exception f)
      {
        pException.ProcessException(f, true);
        return false;
      }
    }

    /// <summary>
    /// Pem counterpart of getAllFeatureMinMaxInc_Vid. It has no BalanceRatio or
    /// pgrExposureCompensation step and calls getPacketSizeMinMax_Pem rather than a MinMaxInc
    /// variant. Reader results are not checked here either, so the method returns true unless an
    /// exception escapes.
    /// </summary>
    private static bool getAllFeatureMinMaxInc_Pem()
    {
      try
      {
        getWidthMinMaxInc_Pem(false);
        getHeightMinMaxInc_Pem(false);
        getOffsetXMinMaxInc_Pem(false);
        getOffsetYMinMaxInc_Pem(false);
        getGainMinMax_Pem(false);
        GetAcqFrameRateMinMax_Pem(false);
        getExposureTimeMinMax_Pem(false);
        getHeartbeatTimeoutMinMax_Pem(false);
        getPacketSizeMinMax_Pem(false);
        getPacketDelayMinMax_Pem(false);
        getDevLinkThroughLimMinMaxInc_Pem(false);

        return true;
      }
      catch (Exception f)
      {
        pException.ProcessException(f, true);
        return false;
      }
    }

    /// <summary>
    /// Same as the Vid Width reader, but it queries g_milDigitizer_Pem and writes the pPemGeni
    /// fields, with the same 160 to 65535, step 1 fallback.
    /// </summary>
    private static bool getWidthMinMaxInc_Pem(bool dispMsg_)
    {
      E_FeatureStatus status = E_FeatureStatus.error;

      try
      {
        status = GetFeatureStatus(g_milDigitizer_Pem, "Width", dispMsg_, dispMsg_, dispMsg_, dispMsg_, dispMsg_);

        if (status == E_FeatureStatus.readableNotWritable || status == E_FeatureStatus.readableWritable)
        {
          pPemGeni.g_WidthMin = (int)getFeatureMinLong(g_milDigitizer_Pem, "Width");
          pPemGeni.g_WidthMax = (int)getFeatureMaxLong(g_milDigitizer_Pem, "Width");
          pPemGeni.g_WidthInc = (int)getFeatureIncLong(g_milDigitizer_Pem, "Width");
        }
        else
        {
          pPemGeni.g_WidthMin = 160;
          pPemGeni.g_WidthMax = 65535;
          pPemGeni.g_WidthInc = 1;
        }

        // The bounds are written before SetIni_Width receives the stored pPemGeni.g_Width.
        pPemGeni.SetIni_Width(pPemGeni.g_Width, false, false, false);

        return true;
      }
      catch (Exception f)
      {
        pException.ProcessException(f, true);
        return false;
      }
    }

    /// <summary>
    /// Pem Height reader, with the same 120 to 65535, step 1 fallback as the Vid version.
    /// </summary>
    private static bool getHeightMinMaxInc_Pem(bool dispMsg_)
    {
      E_FeatureStatus status = E_FeatureStatus.error;

      try
      {
        status = GetFeatureStatus(g_milDigitizer_Pem, "Height", dispMsg_, dispMsg_, dispMsg_, dispMsg_, dispMsg_);

        if (status == E_FeatureStatus.readableNotWritable || status == E_FeatureStatus.readableWritable)
        {
          pPemGeni.g_HeightMin = (int)getFeatureMinLong(g_milDigitizer_Pem, "Height");
          pPemGeni.g_HeightMax = (int)getFeatureMaxLong(g_milDigitizer_Pem, "Height");
          pPemGeni.g_HeightInc = (int)getFeatureIncLong(g_milDigitizer_Pem, "Height");
        }
        else
        {
          pPemGeni.g_HeightMin = 120;
          pPemGeni.g_HeightMax = 65535;
          pPemGeni.g_HeightInc = 1;
        }

        pPemGeni.SetIni_Height(pPemGeni.g_Height, false, false, false);

        return true;
      }
      catch (Exception f)
      {
        pException.ProcessException(f, true);
        return false;
      }
    }

    /// <summary>
    /// Pem OffsetX reader, with a fallback of 0 to 65535 and step 1; its setter takes two flags.
    /// </summary>
    private static bool getOffsetXMinMaxInc_Pem(bool dispMsg_)
    {
      E_FeatureStatus status = E_FeatureStatus.error;

      try
      {
        status = GetFeatureStatus(g_milDigitizer_Pem, "OffsetX", dispMsg_, dispMsg_, dispMsg_, dispMsg_, dispMsg_);

        if (status == E_FeatureStatus.readableNotWritable || status == E_FeatureStatus.readableWritable)
        {
          pPemGeni.g_OffsetXMin = (int)getFeatureMinLong(g_milDigitizer_Pem, "OffsetX");
          pPemGeni.g_OffsetXMax = (int)getFeatureMaxLong(g_milDigitizer_Pem, "OffsetX");
          pPemGeni.g_OffsetXInc = (int)getFeatureIncLong(g_milDigitizer_Pem, "OffsetX");
        }
        else
        {
          pPemGeni.g_OffsetXMin = 0;
          pPemGeni.g_OffsetXMax = 65535;
          pPemGeni.g_OffsetXInc = 1;
        }

        pPemGeni.SetIni_OffsetX(pPemGeni.g_OffsetX, false, false);

        return true;
      }
      catch (Exception f)
      {
        pException.ProcessException(f, true);
        return false;
      }
    }

    /// <summary>
    /// Pem OffsetY reader, mirroring the Pem OffsetX reader and its fallback bounds.
    /// </summary>
    private static bool getOffsetYMinMaxInc_Pem(bool dispMsg_)
    {
      E_FeatureStatus status = E_FeatureStatus.error;

      try
      {
        status = GetFeatureStatus(g_milDigitizer_Pem, "OffsetY", dispMsg_, dispMsg_, dispMsg_, dispMsg_, dispMsg_);

        if (status == E_FeatureStatus.readableNotWritable || status == E_FeatureStatus.readableWritable)
        {
          pPemGeni.g_OffsetYMin = (int)getFeatureMinLong(g_milDigitizer_Pem, "OffsetY");
          pPemGeni.g_OffsetYMax = (int)getFeatureMaxLong(g_milDigitizer_Pem, "OffsetY");
          pPemGeni.g_OffsetYInc = (int)getFeatureIncLong(g_milDigitizer_Pem, "OffsetY");
        }
        else
        {
          pPemGeni.g_OffsetYMin = 0;
          pPemGeni.g_OffsetYMax = 65535;
          pPemGeni.g_OffsetYInc = 1;
        }

        pPemGeni.SetIni_OffsetY(pPemGeni.g_OffsetY, false, false);

        return true;
      }
      catch (Exception f)
      {
        pException.ProcessException(f, true);
        return false;
      }
    }
  }
}
