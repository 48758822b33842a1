/*
 * Drives a borderless review window that replays a recorded screening violation as a thermal or
 * visual image sequence, and builds a one-page report from it. The sequence lists, the current
 * frame index, the playing flag and the display buffers all live in the shared pTsReview state.
 * This form only chooses which frame to show and calls pTsReview.Set_ReviewIndex to show it. A
 * violation is chosen through ViolImageClicked, which copies its settings and frames into the
 * review sets and resets the trackbar. Toolbar clicks go through SetSeqButton, and playback runs
 * on a UI-thread timer whose interval is retuned on every tick to match the recording rate.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Diagnostics.Eventing.Reader;
using System.IO;
using System.Runtime.InteropServices;

using Matrox.MatroxImagingLibrary;

using Ixromex.npUi;
using Ixromex.nuUtility;
using Ixromex.npTsUi;
using Ixromex.npException;
using Ixromex.npTsViol;
using Ixromex.npMsgBox;
using Ixromex.nvTsViol;
using System.Security.AccessControl;
using System.Windows.Forms.VisualStyles;
using Ixromex.nuDisplay;
using Ixromex.nuExport;
using Ixromex.npTsReview;
using System.Security.Policy;
using Ixromex.nuCal;
using Ixromex.npTsSetup;


namespace Ixromex.nvTsReview
{
  /// <summary>
  /// Screening violation review form.
  /// </summary>
  /// 
  internal partial class vTsReview : Form
  {
    #region ---  Class Constructor  ---

    /// <summary>
    /// Default constructor of the vTsReview class.
    /// Initializes the form components.
    /// </summary>
    /// 
    public vTsReview( )
    {
      InitializeComponent( );
      // The controls must exist before their events are wired here. The 1 ms interval is only a
      // starting value: playViolSeq sets the real interval from the recording rate before it
      // enables the timer.
      p_tmrReviewSeq.Tick     += new EventHandler( p_tmrReviewSeq_Tick );
      p_tmrReviewSeq.Interval  = 1;
      Text                     = "Screening Violation Review";
      ShowInTaskbar            = false;
      // The wheel handler is attached in code, and it replaces the trackbar's own wheel scrolling
      // so that each notch moves exactly one step.
      trbReviewSeq.MouseWheel += new MouseEventHandler( trbReviewSeq_MouseWheel );
    }
    #endregion

    private const int SRCCOPY = 0x00CC0020;

    /// <summary>
    /// The counter and its frequency time how long showing one frame takes, so the tick can
    /// subtract that time from the next interval.
    /// </summary>
    [DllImport("Kernel32.dll", EntryPoint = "QueryPerformanceCounter")]
    private static extern bool QueryPerformanceCounter(out Int64 lpPerformanceCount);
    [DllImport("Kernel32.dll", EntryPoint = "QueryPerformanceFrequency")]
    private static extern bool QueryPerformanceFrequency(out Int64 lpFrequency);
    [DllImport("gdi32.dll", EntryPoint = "BitBlt", ExactSpelling = true, CharSet = CharSet.Auto, SetLastError = true)]
    private static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);

    #region ---  Class Methods  --------------------------------------------------------------

    #region  p_tmrReviewSeq_Tick--

    /// <summary>
    /// With these usings this is the WinForms timer, so Tick runs on the UI thread and can touch
    /// controls and pTsReview state without locking. It stays disabled until playViolSeq(true)
    /// enables it.
    /// </summary>
    Timer p_tmrReviewSeq = new Timer( );

    /// <summary>
    /// Shows the next frame in the checked direction on each tick. It wraps or stops at either end
    /// and then resets the timer interval so playback keeps the recording rate.
    /// </summary>
    private void p_tmrReviewSeq_Tick( Object sender, EventArgs e )
    {
        int reviewIndex_ = 0;
        Int64 freq_ = 0;
        Int64 tStart_ = 0;
        Int64 tEnd_ = 0;
        Int32 tInterval_ = 0;
        double tElapsed_ = 0;
        int revCt_ = 0;

        try
        {
            // No index is kept in the form. Each tick starts from the index currently held in
            // pTsReview, so play begins from whatever frame the trackbar or the step buttons left
            // showing.
            reviewIndex_ = pTsReview.g_ReviewIndex;
            // The bounds below use the count of whichever list is on screen, because the visual
            // and thermal frames are separate lists.
            if (pTsReview.g_ShowVideo)
            {
                revCt_ = pTsReview.List_milRevVideoU8.Count;
            }
            else
            {
                revCt_ = pTsReview.List_milRevThermalU16.Count;
            }

            // On this first tick the index is only pulled into range, not stepped. A forward play
            // that starts on the last frame restarts at 0, and a reverse play that starts at frame
            // 0 restarts at the last frame. Any other start frame is shown as it is.
            if (p_PlayJustStarted)
            {
                // if you just started playing the violation, make sure you include the first frame
                // on the first loop, which you would have missed it because the timer delay is 
                // adjusted afterwards - not sure how to fix it, but this was my work-around

                if (btnSeqForward.Checked)
                {
                    if (pTsReview.g_ShowVideo)
                    {
                        if (reviewIndex_ >= revCt_ - 1)
                        {
                            reviewIndex_ = 0;
                        }
                        // else, just leave the starting index as is
                    }
                    else
                    {
                        if (reviewIndex_ >= revCt_ - 1)
                        {
                            reviewIndex_ = 0;
                        }
                        // else, just leave the starting index as is
                    }
                }
                else if (btnSeqReverse.Checked)
                {
                    if (pTsReview.g_ShowVideo)
                    {
                        if (reviewIndex_ <= 0)
                        {
                            reviewIndex_ = revCt_ - 1;
                        }
                        // else, just leave the starting index as is
                    }
                    else
                    {
                        if (reviewIndex_ <= 0)
                        {
                            reviewIndex_ = revCt_ - 1;
                        }
                        // else, just leave the starting index as is
                    }
                }

                // Cleared so that later ticks step normally; playViolSeq sets the flag again on
                // each new start.
                p_PlayJustStarted = false;
            }
            else
            {
                // step the index on every later tick
                if (btnSeqForward.Checked)
                {
                    reviewIndex_++;
                }
                else if (btnSeqReverse.Checked)
                {
                    reviewIndex_--;
                }
            }

            // With 50 frames going forward, index 49 becomes 50, which is past the last index of
            // 49. Continuous play wraps to 0. Otherwise the index is clamped to 49 and play stops,
            // returning before Set_ReviewIndex because frame 49 was already shown on the previous
            // tick. Reverse does the same below 0.
            if (btnSeqForward.Checked)
            {
                if (reviewIndex_ > revCt_ - 1)
                {
                    if (btnSeqContinuousPlay.Checked)
                    {
                        reviewIndex_ = 0;
                    }
                    else
                    {
                        reviewIndex_ = revCt_ - 1;
                        // Stopping unchecks both direction buttons and disables the timer, so no
                        // further tick arrives after this return.
                        playViolSeq(false, true);
                        return;
                    }
                }
            }
            else if (btnSeqReverse.Checked)
            {
                if (reviewIndex_ < 0)
                {
                    if (btnSeqContinuousPlay.Checked)
                    {
                        reviewIndex_ = revCt_ - 1;
                    }
                    else
                    {
                        reviewIndex_ = 0;
                        playViolSeq(false, true);
                        return;
                    }
                }
            }

            //Set the counter frequency...
            QueryPerformanceFrequency(out freq_);
            //Set the counter value...
            QueryPerformanceCounter(out tStart_);

            pTsReview.Set_ReviewIndex(reviewIndex_);


            QueryPerformanceCounter(out tEnd_);
            // The elapsed time is in milliseconds: 1000 times the counter difference divided by
            // the counts per second. For example, 36,000 counts at a frequency of 10,000,000 gives
            // 3.6 ms.
            tElapsed_ = ((1000 * (tEnd_ - tStart_)) / (double)freq_);

            // The next interval is the frame period minus the drawing time just measured, so slow
            // drawing does not stretch playback. At 25 frames per second the period is 40 ms; 40
            // minus 3.6 is 36.4, which Convert.ToInt32 rounds to 36. A frame slower than the
            // period gives less than 1, which is raised to 1 because a WinForms timer interval
            // must be positive.
            tInterval_ = Convert.ToInt32((1000 / pTsReview.g_ReviewRecordingRate) - (tElapsed_));
            if (tInterval_ < 1) tInterval_ = 1;
            p_tmrReviewSeq.Interval = tInterval_;
        }
        catch (Exception ex)
        {
            // The timer is left as it was, so ticks keep coming after an error is reported.
            pException.ProcessException(ex, true);
        }
    }
    #endregion --p_tmrReviewSeq_Tick

    #region  vTsReview_Load--

    /// <summary>
    /// The order matters. g_FLoaded is set before anything else, because ViolImageClicked and
    /// btnClear check it before pushing a LUT to the review display. The selected violation's
    /// parameters are copied into the review fields before zoom and trackbar setup.
    /// </summary>
    private void vTsReview_Load( Object sender, EventArgs e )
    {
        try
        {
          KeyPreview = true;

          SetFormLocation( );

          // Stays true until vTsReview_FormClosed clears it.
          pTsReview.g_FLoaded = true;

          setupControls( );
          initControls( );

          pTsReview.SetupDisplays( );
          pTsReview.SelectDisplayImages( );

          // Threshold, skin offset and recording rate are per-violation arrays indexed by
          // g_ViolSelected. Copying them means playback timing and the report use the values
          // stored with that violation.
          pTsReview.g_ReviewFeverThreshold = pTsViol.g_ViolFeverThreshold[ pTsViol.g_ViolSelected ];
          pTsReview.g_ReviewSkinOffset = pTsViol.g_ViolSkinOffset[pTsViol.g_ViolSelected];
          pTsReview.g_ReviewRecordingRate = pTsViol.g_ViolRecordingRate[pTsViol.g_ViolSelected];

          SetupZoomLevels( );

          pTsReview.SetupDisplays( );
          pTsReview.SelectDisplayImages( );

          // The trackbar range depends on how many frames the active mode's list holds.
          SetupReviewTrackbar( );

          pTsReview.Set_vTsReview( );
          pTsReview.SetIni_vTsReview( );
        }
        catch (Exception except)
        {
            pException.ProcessException(except, true);
        }
    }
    #endregion

    #region --  SetFormLocation--

    /// <summary>
    /// Puts the form's bottom edge on IstaMain_Top of the main UI by subtracting this form's
    /// height. The point is built in the main UI's client coordinates, and PointToScreen converts
    /// it to the screen position that Location needs for this manually placed form.
    /// </summary>
    public void SetFormLocation( )
    {
        try
        {
            Point point1 = new Point();


            // With large images the left edge is IpicPaletteScale_Left + IpicPaletteScale_Width;
            // otherwise it lines up with IpanDisplay_Left.
            if ( pUi.g_LargeImageSize )
            {
              point1 = new Point( uMain.VUi.IpicPaletteScale_Left + uMain.VUi.IpicPaletteScale_Width, uMain.VUi.IstaMain_Top - this.Height );
              Point pt = uMain.VUi.PointToScreen( point1 );
              this.Location=pt;
            }
            else
            {
              point1 = new Point( uMain.VUi.IpanDisplay_Left , uMain.VUi.IstaMain_Top - this.Height );
              Point pt = uMain.VUi.PointToScreen( point1 );
              this.Location=pt;

            }
        }
        catch (Exception except)
        {
            pException.ProcessException(except, true);
        }

    }


    #endregion

    #region  vTsReview_FormClosing--

    /// <summary>
    /// The position is stored in pTsReview before closing. Play is stopped first, so the timer is
    /// disabled before DisassociateDisplayImages runs.
    /// </summary>
    private void vTsReview_FormClosing( Object sender, FormClosingEventArgs e )
    {
      pTsReview.g_WindowTop = this.Top;
      pTsReview.g_WindowLeft = this.Left;

      if (pTsReview.g_ReviewSeqPlaying) playViolSeq(false, true);

      pTsReview.DisassociateDisplayImages( );
    }

    #endregion --vTsReview_FormClosing



    #region  vTsReview_FormClosed--

    private void vTsReview_FormClosed( Object sender, FormClosedEventArgs e )
    {
      // Once cleared, ViolImageClicked and btnClear stop copying the LUT to the review display
      // while the form is gone.
      pTsReview.g_FLoaded = false;
    }

    #endregion --vTsReview_FormClosed



    #region  vTsReview_KeyPress--

    private void vTsReview_KeyPress( Object sender, KeyPressEventArgs e )
    {
      // KeyPreview is on, so keys pressed anywhere in the form reach this handler and the KeyDown
      // handler below first. Both pass the key to the shared uUtility key handling.
      uUtility.KeyIsPress( e );
    }

    #endregion --vTsReview_KeyPress



    #region  vTsReview_KeyDown--

    private void vTsReview_KeyDown( Object sender, KeyEventArgs e )
    {
      uUtility.KeyIsDown( e );
    }

    #endregion --vTsReview_KeyDown



    #region  SetupZoomLevels--

    /// <summary>
    /// Each zoom factor makes its display fill its panel width, and the same factor is used on both
    /// axes to keep the aspect ratio. The thermal factor is the panel width over uCal.g_ImageSizeX,
    /// for example 640 / 320 = 2.0. The visual factor divides by the fixed 1280, so the 640-pixel
    /// panel gives 0.5.
    /// </summary>
    public void SetupZoomLevels( )
    {
        double fZoom = 0;
        try
        {
            fZoom = (double)panDispThermal.Width / (double)uCal.g_ImageSizeX;
            MIL.MdispZoom(pTsReview.g_milDisplayThermal, fZoom, fZoom);  // NOTE:  the image data is not altered, only the display
            fZoom = (double)panDispVisual.Width / (double)1280;
            MIL.MdispZoom(pTsReview.g_milDisplayVideo, fZoom, fZoom);  // NOTE:  the image data is not altered, only the display
        }
        catch (Exception except)
        {
            pException.ProcessException(except, true);
        }


    }
    #endregion --SetupZoomLevels
    #region  setupControls--

    /// <summary>
    /// Moves the visual panel onto the thermal panel's top-left corner so that both 640 by 480
    /// panels occupy the same spot. Which one shows is chosen through IpanReviewThermal_Visible and
    /// IpanReviewVideo_Visible.
    /// </summary>
    private void setupControls( )
    {
      try
      {       
        panDispThermal.BorderStyle = System.Windows.Forms.BorderStyle.None;
        panDispThermal.TabStop = false;

        panDispVisual.BorderStyle = System.Windows.Forms.BorderStyle.None;
        panDispVisual.TabStop = false;

        panDispVisual.Left = panDispThermal.Left;
        panDispVisual.Top = panDispThermal.Top;
      }
      catch (Exception except)
      {
        pException.ProcessException(except, true);
      }
    }
    #endregion --setupControls
    #region  initControls--

    private void initControls( )
    {

    }

    #endregion --initControls

    #region  playViolSeq--

    /// <summary>
    /// Starting play checks the direction button the tick reads to choose its step, and sets the
    /// first interval to one frame period (1000 / g_ReviewRecordingRate, which is 40 ms at 25). It
    /// also flags the first tick to show the start frame without stepping. Stopping unchecks both
    /// direction buttons. Either way the timer and g_ReviewSeqPlaying follow play_. The step
    /// buttons, trackbar, export, print and violation selection all check that flag. forward_ only
    /// matters when starting.
    /// </summary>
    private void playViolSeq( bool play_ , bool forward_ = true)
    {
      try
      {
        if ( play_ == true )
        {
          if( forward_ == true ) btnSeqForward.Checked = true;
          else btnSeqReverse.Checked = true;

          p_tmrReviewSeq.Interval = Convert.ToInt32(1000 / pTsReview.g_ReviewRecordingRate);
          p_PlayJustStarted = true;
        }
        else
        {
          btnSeqForward.Checked = false;
          btnSeqReverse.Checked = false;
        }

        p_tmrReviewSeq.Enabled = play_;
          pTsReview.g_ReviewSeqPlaying = play_;
      }
      catch (Exception except)
      {
        pException.ProcessException(except, true);
      }
    }

    #endregion

    /// <summary>
    /// When fromFile_ is true, the frames are taken as already loaded. Otherwise the selected
    /// violation is copied in. Either way the trackbar is reset, and frame 0 is shown when the
    /// active list has any frames.
    /// </summary>
    private void loadViolSeq(bool fromFile_)
    {
        int seqCt_ = 0;

        try
        {
            if (fromFile_)
            {
                // the violation has already been loaded into the RevSeq data sets, just set prerelated vars
                pTsReview.Set_ReviewDate(pTsReview.g_ReviewDate);
            }
            else
            {
                // stop playing if a violation sequence is already being played
                if (pTsReview.g_ReviewSeqPlaying) playViolSeq(false, true);

                // Frames and their Gl sequences are copied for both thermal and visual at once,
                // and the violation's own date becomes the review date.
                pTsReview.CopyViolSeqToRevSeq_Thermal(pTsViol.g_ViolSelected);
                pTsReview.CopyViolGlSeqToRevGlSeq_Thermal(pTsViol.g_ViolSelected);

                pTsReview.CopyViolSeqToRevSeq_Video(pTsViol.g_ViolSelected);
                pTsReview.CopyViolGlSeqToRevGlSeq_Video(pTsViol.g_ViolSelected);
                pTsReview.Set_ReviewDate(pTsViol.g_ViolDate[pTsViol.g_ViolSelected]);
            }

            // recalculate the trackbar because the review data could have changed
            SetupReviewTrackbar();

            // With an empty list for the current mode, no frame is selected and the displays are
            // left as they were.
            if (pTsReview.g_ShowVideo)
            {
                seqCt_ = pTsReview.List_milRevVideoU8.Count;
            }
            else
            {
                seqCt_ = pTsReview.List_milRevThermalU16.Count;
            }

            if (seqCt_ > 0)
            {
                pTsReview.Set_ReviewIndex(0);
            }
        }
        catch (Exception except)
        {
            pException.ProcessException(except, true);
        }
    }

    #region  ViolImageClicked--

    /// <summary>
    /// Selects violation index_ for review. index_ must be a valid slot in the pTsViol arrays.
    /// Three guards return early with a message: an empty slot, slot 0 while g_IsRecordingFail is
    /// set, and a sequence that is still playing. After that, the violation's threshold, skin
    /// offset, rate, LUT, Gl overlays and frames become the review data.
    /// </summary>
    public void ViolImageClicked( int index_ )
    {
        // do not allow us to proceed if there is no violation in the review area
        if (!pTsViol.g_ViolExists[index_])
        {
            uUtility.ShowInfoMessage("The violation selected is currently empty.", "Review Violation");
            return;
        }

        // do not allow us to proceed if the selected violation is still being recorded
        if ((index_ == 0) && (pTsViol.g_IsRecordingFail))
        {
            uUtility.ShowInfoMessage("The violation selected is still being recording and cannot be reviewed.", "Review Violation");
            return;
        }

        // do not allow us to proceed if a violation sequence is currently playing
        if (pTsReview.g_ReviewSeqPlaying)
        {
            uUtility.ShowInfoMessage("A new violation cannot be selected while a violation sequence is being played.", "Review Violation");
            return;
        }

        pTsViol.g_ViolSelected = index_;

        pTsReview.g_ReviewFeverThreshold = pTsViol.g_ViolFeverThreshold[index_];
        pTsReview.g_ReviewSkinOffset = pTsViol.g_ViolSkinOffset[index_];
        pTsReview.g_ReviewRecordingRate = pTsViol.g_ViolRecordingRate[index_];

        // The LUT is only touched while the form is loaded. It is copied in both modes but only
        // applied to the thermal display when the thermal view is active.
        if (pTsReview.g_FLoaded)
        {
            //copy the violation LUT to review LUT
            MIL.MbufCopy(pTsViol.g_milLutU8[pTsViol.g_ViolSelected], pTsReview.g_milLutU8);
            if (!pTsReview.g_ShowVideo)
            {
                // fever threshold can always be changed, so we have to replace the review LUT each time
                MIL.MdispLut(pTsReview.g_milDisplayThermal, pTsReview.g_milLutU8);
            }
        }

        // copy the violation GL to review GL
        pTsReview.Set_ReviewGl();

        // go ahead and load the violation sequence into the review sequence
        loadViolSeq(false);

        // btnClear empties this text again.
        lblFiletitle.Text = "Recorded";
    }
    #endregion ViolImageClicked

    #region  SetupReviewTrackbar--

    /// <summary>
    /// Maps the active list's frame count onto a 1-based range from 1 to the count;
    /// trbReviewSeq_ValueChanged subtracts 1 to get the frame index. With fewer than 2 frames the
    /// bar keeps a fixed range of 1 to 10. Ticks thin out for long sequences: 150 frames gives a
    /// tick every 10, 50 frames every 5, and 15 frames every 1.
    /// </summary>
    public void SetupReviewTrackbar( )
    {
        int seqCt_ = 0;
        try
        {
            if (pTsReview.g_ShowVideo)
            {
                seqCt_ = pTsReview.List_milRevVideoU8.Count;
            }
            else
            {
                seqCt_ = pTsReview.List_milRevThermalU16.Count;
            }

            if (seqCt_ < 2)
            {
                // Lowering the value through ItrbReviewSeq_Value sets the flag that makes
                // trbReviewSeq_ValueChanged return early, so no frame is shown as a side effect.
                if (trbReviewSeq.Value > 10) ItrbReviewSeq_Value = 10;  // reset value if greater than new max, because it throws an error
                trbReviewSeq.Minimum = 1;
                trbReviewSeq.Maximum = 10;
                trbReviewSeq.TickFrequency = 1;
            }
            else
            {
                if (trbReviewSeq.Value > seqCt_) ItrbReviewSeq_Value = seqCt_;  // reset value if greater than new max, because it throws an error
                trbReviewSeq.Minimum = 1;
                trbReviewSeq.Maximum = seqCt_;

                if (seqCt_ >= 100) trbReviewSeq.TickFrequency = 10;
                else if (seqCt_ >= 20) trbReviewSeq.TickFrequency = 5;
                else trbReviewSeq.TickFrequency = 1;
            }
        }
        catch (Exception except)
        {
            pException.ProcessException(except, true);
        }
    }
      #endregion --SetupReviewTrackbar

      #region  btnSeqStart_Click--

      /// <summary>
      /// Each step and play handler checks the active list first. With zero frames, or a single
      /// frame, it only shows a message because there is nothing to step through; otherwise the
      /// action is left to SetSeqButton.
      /// </summary>
      private void btnSeqStart_Click( Object sender, EventArgs e )
    {
      int revCt_ = 0;
      

      try
      {
        if ( pTsReview.g_ShowVideo ) revCt_ = pTsReview.List_milRevVideoU8.Count;
        else revCt_ = pTsReview.List_milRevThermalU16.Count;

        if ( revCt_ == 0)
        {
          uUtility.ShowInfoMessage( "No images exist in the violation sequence.", "Display First Image" );
          return;
        }
        else if ( revCt_ == 1)
        {
          uUtility.ShowInfoMessage( "Only one image exists in the violation sequence.", "Display First Image" );
          return;
        }

        SetSeqButton( e_SeqButton.start );

      }
      catch (Exception except)
      {
        pException.ProcessException(except, true);
      }
    }
    #endregion btnSeqStart_Click

    #region  btnSeqReverseOne_Click--

    /// <summary>
    /// Same frame-count checks as the other step buttons, then steps back one frame.
    /// </summary>
    private void btnSeqReverseOne_Click( Object sender, EventArgs e )
    {
      int revCt_ = 0;


      try
      {
        if ( pTsReview.g_ShowVideo ) revCt_ = pTsReview.List_milRevVideoU8.Count;
        else revCt_ = pTsReview.List_milRevThermalU16.Count;

        if ( revCt_ == 0)
        {
          uUtility.ShowInfoMessage( "No images exist in the violation sequence.", "Display Previous Image" );
          return;
        }
        else if ( revCt_ == 1)
        {
          uUtility.ShowInfoMessage( "Only one image exists in the violation sequence.", "Display Previous Image" );
          return;
        }

        SetSeqButton( e_SeqButton.reverseOne );

      }
      catch (Exception except)
      {
        pException.ProcessException(except, true);
      }
    }
    #endregion --btnSeqReverseOne_Click
    #region  btnSeqReverse_Click--

    /// <summary>
    /// !Checked is passed as the request to activate. Checked only changes through playViolSeq, so
    /// an unchecked reverse button means start reverse play and a checked one means stop it.
    /// </summary>
    private void btnSeqReverse_Click( Object sender, EventArgs e )
    {
      int revCt_ = 0;

      try
      {
        if ( pTsReview.g_ShowVideo ) revCt_ = pTsReview.List_milRevVideoU8.Count;
        else revCt_ = pTsReview.List_milRevThermalU16.Count;

        if ( revCt_ == 0)
        {
          uUtility.ShowInfoMessage( "No images exist in the violation sequence.", "Play Backward" );
          return;
        }
        else if ( revCt_ == 1)
        {
          uUtility.ShowInfoMessage( "Only one image exists in the violation sequence.", "Play Backward" );
          return;
        }
        SetSeqButton( e_SeqButton.reverse, !btnSeqReverse.Checked );

      }
      catch (Exception except)
      {
        pException.ProcessException(except, true);
      }
    }

    #endregion --btnSeqReverse_Click

    #region  btnSeqStop_Click--

    private void btnSeqStop_Click( Object sender, EventArgs e )
    {
        // Stop needs no frame check, because SetSeqButton only acts when playback is running.
        SetSeqButton( e_SeqButton.stop );
    }

    #endregion --btnSeqStop_Click
    #region  btnSeqForward_Click--

    /// <summary>
    /// Works like reverse: an unchecked forward button starts forward play, and a checked one stops
    /// it.
    /// </summary>
    private void btnSeqForward_Click( Object sender, EventArgs e )
    {
      int revCt_ = 0;

      try
      {
        if ( pTsReview.g_ShowVideo ) revCt_ = pTsReview.List_milRevVideoU8.Count;
        else revCt_ = pTsReview.List_milRevThermalU16.Count;

        if ( revCt_ == 0)
        {
          uUtility.ShowInfoMessage( "No images exist in the violation sequence.", "Play Forward" );
          return;
        }
        else if ( revCt_ == 1)
        {
          uUtility.ShowInfoMessage( "Only one image exists in the violation sequence.", "Play Forward" );
          return;
        }

        SetSeqButton( e_SeqButton.forward, !btnSeqForward.Checked );

      }
      catch (Exception except)
      {
        pException.ProcessException(except, true);
      }
    }
    #endregion --btnSeqForward_Click

    #region  btnSeqForwardOne_Click--

    /// <summary>
    /// Same frame-count checks as the other step buttons, then steps forward one frame.
    /// </summary>
    private void btnSeqForwardOne_Click( Object sender, EventArgs e )
    {
      int revCt_ = 0;

      try
      {
        if ( pTsReview.g_ShowVideo ) revCt_ = pTsReview.List_milRevVideoU8.Count;
        else revCt_ = pTsReview.List_milRevThermalU16.Count;

        if ( revCt_ == 0)
        {
          uUtility.ShowInfoMessage( "No images exist in the violation sequence.", "Display Next Image" );
          return;
        }
        else if ( revCt_ == 1)
        {
          uUtility.ShowInfoMessage( "Only one image exists in the violation sequence.", "Display Next Image" );
          return;
        }

        SetSeqButton( e_SeqButton.forwardOne );

      }
      catch (Exception except)
      {
        pException.ProcessException(except, true);
      }
    }
    #endregion --btnSeqForwardOne_Click

    #region  btnSeqEnd_Click--

    /// <summary>
    /// Same frame-count checks as the other step buttons, then jumps to the last frame.
    /// </summary>
    private void btnSeqEnd_Click( Object sender, EventArgs e )
    {
      int revCt_ = 0;

      try
      {
        if ( pTsReview.g_ShowVideo ) revCt_ = pTsReview.List_milRevVideoU8.Count;
        else revCt_ = pTsReview.List_milRevThermalU16.Count;


        if ( revCt_ == 0)
        {
          uUtility.ShowInfoMessage( "No images exist in the violation sequence.", "Display Last Image" );
          return;
        }
        else if ( revCt_ == 1)
        {
          uUtility.ShowInfoMessage( "Only one image exists in the violation sequence.", "Display Last Image" );
          return;
        }

        SetSeqButton( e_SeqButton.end );

      }
      catch (Exception except)
      {
        pException.ProcessException(except, true);
      }
    }
    #endregion --btnSeqEnd_Click

    #region  btnSeqContinuousPlay_Click--

    private void btnSeqContinuousPlay_Click( Object sender, EventArgs e )
    {
      // This only toggles the button's check; the tick reads it when the index passes either end.
      SetSeqButton( e_SeqButton.continuousPlay, !btnSeqContinuousPlay.Checked );
    }
    #endregion --btnSeqContinuousPlay_Click

    #region  trbReviewSeq_MouseWheel--

    /// <summary>
    /// Moves the trackbar one step per wheel notch, so the chosen frame is shown through
    /// trbReviewSeq_ValueChanged.
    /// </summary>
    private void trbReviewSeq_MouseWheel( Object sender, MouseEventArgs e )
    {
      Int32 delta_ = 0;

      try
      {
        if ( e.Delta == 0 ) return;

        // Ctrl selects SmallChange, otherwise LargeChange is used, which the designer sets to 1.
        if( ModifierKeys == Keys.Control ) delta_ = trbReviewSeq.SmallChange;
        else delta_ = trbReviewSeq.LargeChange;

        // Wheel down lowers the value and wheel up raises it, but only if the result stays within
        // Minimum..Maximum. With delta 1 and Minimum 1, a downward notch at Value 2 gives 1, while
        // at Value 1 it is ignored. Marking the event handled afterwards stops the trackbar's
        // built-in wheel scrolling from moving it again.
        if ( e.Delta < 0 )
        {
          if ( trbReviewSeq.Value >= trbReviewSeq.Minimum + delta_ )
            trbReviewSeq.Value = trbReviewSeq.Value - delta_;
        }
        else if ( e.Delta > 0 )
        {
          if ( trbReviewSeq.Value <= trbReviewSeq.Maximum - delta_ )
            trbReviewSeq.Value = trbReviewSeq.Value + delta_;
        }

        ( (HandledMouseEventArgs)e ).Handled = true;

      }
      catch (Exception except)
      {
        pException.ProcessException(except, true);
      }
    }
    #endregion --trbReviewSeq_MouseWheel

    #region  trbReviewSeq_ValueChanged--

    private void trbReviewSeq_ValueChanged( Object sender, EventArgs e )
    {
      int revCt_ = 0;

      try
      {
        // Values set by code through ItrbReviewSeq_Value are ignored here, so only user moves
        // choose a frame.
        if ( p_trbSeqChangedByCode == true ) return;

        if ( pTsReview.g_ShowVideo ) revCt_ = pTsReview.List_milRevVideoU8.Count;
        else revCt_ = pTsReview.List_milRevThermalU16.Count;

        if ( revCt_ == 0)
        {
          uUtility.ShowInfoMessage( "No images exist in the violation sequence.", "Display Violation Sequence Image" );
          return;
        }
        else if ( revCt_ == 1)
        {
          uUtility.ShowInfoMessage( "Only one image exists in the violation sequence.", "Display Violation Sequence Image" );
          return;
        }
        // Moves during play are ignored so the timer keeps control of the index. Value is 1-based,
        // so Value 1 shows frame 0.
        if (!pTsReview.g_ReviewSeqPlaying && trbReviewSeq.Value > 0)
        {
          // show the review image selected on the trackbar
          pTsReview.Set_ReviewIndex( Convert.ToInt32( trbReviewSeq.Value - 1 ) );
        }
      }
      catch (Exception except)
      {
        pException.ProcessException(except, true);
      }
    }
    #endregion trbReviewSeq_ValueChanged



    #region  SetSeqButton  --


    /// <summary>
    /// Turns a button request into an index change or a play change. Start and end jump to 0 and
    /// count - 1. Single steps move by one only when nothing is playing. Forward and reverse start
    /// play when activateButton_ is true and nothing is playing, and stop play when it is false.
    /// Stop halts play, and continuous play sets its check to activateButton_.
    /// </summary>
    private void SetSeqButton( e_SeqButton newButton_, bool activateButton_ = false )
    {
      int revCt_ = 0;

      try
      {
        // The count comes from the list on screen, so end and forward-one use the current mode's
        // last index.
        if ( pTsReview.g_ShowVideo )
          revCt_ = pTsReview.List_milRevVideoU8.Count;
        else
          revCt_ = pTsReview.List_milRevThermalU16.Count;

        switch ( newButton_ )
        {
          case e_SeqButton.start:
              
              pTsReview.Set_ReviewIndex(0);
            break;

          case e_SeqButton.reverseOne:
            // Stepping back from index 0 does nothing.
            if (pTsReview.g_ReviewIndex > 0 && !pTsReview.g_ReviewSeqPlaying)
            {
              // don't allow play or step if review sequence is playing

                pTsReview.Set_ReviewIndex(pTsReview.g_ReviewIndex - 1);
            }
            break;

          case e_SeqButton.reverse:
            if (activateButton_)
            {
              // If forward play is running, a click on reverse finds playback already running and
              // does nothing, so the direction never switches in mid-play.
              if (!pTsReview.g_ReviewSeqPlaying) playViolSeq(true, false);
            }
            else
            {
              if (pTsReview.g_ReviewSeqPlaying) playViolSeq(false, true);
            }
            break;

          case e_SeqButton.stop:
            if (pTsReview.g_ReviewSeqPlaying) playViolSeq(false, true);
            break;

          case e_SeqButton.forward:
            if (activateButton_)
            {
              if (!pTsReview.g_ReviewSeqPlaying) playViolSeq(true);
            }
            else
            {
              if (pTsReview.g_ReviewSeqPlaying) playViolSeq(false, true);
            }
            break;

          case e_SeqButton.forwardOne:
            // With 10 frames, stepping forward from index 9 does nothing, because 9 is not below
            // 10 - 1.
            if ((pTsReview.g_ReviewIndex < revCt_ - 1) && (!pTsReview.g_ReviewSeqPlaying))
            {
              // don't allow play or step if review sequence is playing

                pTsReview.Set_ReviewIndex(pTsReview.g_ReviewIndex + 1);
            }
            break;

          case e_SeqButton.end:
              pTsReview.Set_ReviewIndex(revCt_ - 1);
            break;

          case e_SeqButton.continuousPlay:
            if (activateButton_)
            {
              btnSeqContinuousPlay.Checked = true; 
            }
            else
            {
              btnSeqContinuousPlay.Checked = false;
            }
            break;          
        }
      }
      catch (Exception except)
      {
        pException.ProcessException(except, true);
      }
    }
    #endregion --SetSeqButton
    #region  createFailReviewPalette--

    private void createFailReviewPalette(UInt16 startIndex_, UInt16 endIndex_)
    {

      MIL_INT milLutR_ = (MIL_INT)MIL.M_NULL;
      MIL_INT milLutG_ = (MIL_INT)MIL.M_NULL;
      MIL_INT milLutB_ = (MIL_INT)MIL.M_NULL;

      Byte olive_start_red_ = 0;
      Byte olive_start_grn_ = 0;
      Byte olive_start_blu_ = 0;

      Byte olive_end_red_ = 0;
      Byte olive_end_grn_ = 0;
      Byte olive_end_blu_ = 0;

      Byte yel_ = 0;

      Int32 feverIdx_ = 0;

      Int32 i_ = 0;
      double mult_ = 0;
      int band_ = 0;
      double placeInBand_ = 0;

      try
      {
        MIL.MbufControl(pTsReview.g_milLutRedU8, 20480L, (MIL_INT)MIL.M_DEFAULT);
        MIL.MbufControl(pTsReview.g_milLutGreenU8, 20480L, (MIL_INT)MIL.M_DEFAULT);
        MIL.MbufControl(pTsReview.g_milLutBlueU8, 20480L, (MIL_INT)MIL.M_DEFAULT);

        // get the addresses of the lut buffers
        MIL.MbufInquire(pTsReview.g_milLutRedU8, 65536L, ref milLutR_);
        MIL.MbufInquire(pTsReview.g_milLutGreenU8, 65536L, ref milLutG_);
        MIL.MbufInquire(pTsReview.g_milLutBlueU8, 65536L, ref milLutB_);

        // convert the temp to a 16-bit value
        feverIdx_ = Convert.ToInt32((pTsReview.g_ReviewFeverThreshold - pTsReview.g_ReviewSkinOffset) * uCal.g_16BitResolution) + uCal.g_16Bit0;

        // make sure that the threshold is between the current threshold ranges
        if (startIndex_ > feverIdx_)
            feverIdx_ = startIndex_;
        else if (endIndex_ < feverIdx_)
            feverIdx_ = endIndex_;

        // make sure that we can't exceed the 16-bit range
        if (feverIdx_ < 0) feverIdx_ = 0;
        else if (feverIdx_ > 65535) feverIdx_ = 65535;

        olive_start_red_ = 196;
        olive_start_grn_ = 208;
        olive_start_blu_ = 224;

        olive_end_red_ = 0;
        olive_end_grn_ = 128;
        olive_end_blu_ = 255;
        yel_ = 160;

        if (milLutR_ != (MIL_INT)MIL.M_NULL && milLutG_ != (MIL_INT)MIL.M_NULL && milLutB_ != (MIL_INT)MIL.M_NULL)
        {
          unsafe
          {
            Byte* begpLutR_ = (Byte*)(void*)(IntPtr)milLutR_; // array of bytes used to store the Red LUT
            Byte* begpLutG_ = (Byte*)(void*)(IntPtr)milLutG_; // array of bytes used to store the Green LUT
            Byte* begpLutB_ = (Byte*)(void*)(IntPtr)milLutB_; // array of bytes used to store the Blue LUT

            if (feverIdx_ > 0)
            {
              // olive green all non-fever values
              if (startIndex_ < feverIdx_)
              {
                for (i_ = 0; i_ < startIndex_; i_ = i_ + 1)
                {
                  begpLutR_[i_] = 0;
                  begpLutG_[i_] = 0;
                  begpLutB_[i_] = 0;
                }

                mult_ = (feverIdx_ - startIndex_ + 1) / (double)1;
                for (i_ = startIndex_; i_ < feverIdx_; i_ = i_ + 1)
                {
                  placeInBand_ = i_ - startIndex_;
                  begpLutR_[i_] = Convert.ToByte(placeInBand_ * (olive_start_red_ - 0) / mult_);
                  begpLutG_[i_] = Convert.ToByte(placeInBand_ * (olive_start_grn_ - 0) / mult_);
                  begpLutB_[i_] = Convert.ToByte(placeInBand_ * (olive_start_blu_ - 0) / mult_);
                }
              }
              else
              {
                for (i_ = 0; i_ < feverIdx_; i_ = i_ + 1)
                {
                  begpLutR_[i_] = 0;
                  begpLutG_[i_] = 0;
                  begpLutB_[i_] = 0;
                }
              }
            }
            if (feverIdx_ <= 65535)
            {
              // progress from Red -> Yellow -> White from feverIdx_ to 65535 (subtract 1 because the range is inclusive)
              if (endIndex_ >= feverIdx_)
              {
                band_ = 3;// Red, Yellow, White
                mult_ = (double)(endIndex_ - feverIdx_ + 1) / (double)band_;

                for (i_ = feverIdx_ + 1; i_ <= 65535; i_ = i_ + 1)
                {
                  band_ = Convert.ToInt32(Math.Floor(Math.Round((i_ - (feverIdx_ + 1)) / mult_, 5, MidpointRounding.AwayFromZero)));
                  // get how far into the first band it is
                  placeInBand_ = (i_ - (feverIdx_ + 1)) - (band_ * mult_);

                  switch (band_)
                  {
                    case 0:
                      // from red to orange, so red and green change
                      begpLutR_[i_] = Convert.ToByte(placeInBand_ * (255 - yel_) / mult_ + yel_);
                      begpLutG_[i_] = Convert.ToByte(placeInBand_ * (128 - 0) / mult_ + 0);
                      begpLutB_[i_] = 0;
                      break;
                    case 1:
                      // from orange to yellow, so only green changes
                      begpLutR_[i_] = Convert.ToByte(placeInBand_ * (255 - 255) / mult_ + 255);
                      begpLutG_[i_] = Convert.ToByte(placeInBand_ * (255 - 128) / mult_ + 128);
                      begpLutB_[i_] = 0;
                      break;
                    case 2:
                      // from yellow to white, so only blue changes
                      begpLutR_[i_] = Convert.ToByte(placeInBand_ * (255 - 255) / mult_ + 255);
                      begpLutG_[i_] = Convert.ToByte(placeInBand_ * (255 - 255) / mult_ + 255);
                      begpLutB_[i_] = Convert.ToByte(placeInBand_ * (255 - 0) / mult_ + 0);
                      break;
                  }
                }
              }
              else
              {
                // use the olive color for clipped values
                for (i_ = feverIdx_ + 1; i_ <= 65535; i_ = i_ + 1)
                {
                  begpLutR_[i_] = olive_start_red_;
                  begpLutG_[i_] = olive_start_grn_;
                  begpLutB_[i_] = olive_start_blu_;
                }
              }

              // paint the values from the end of the range to the top one color
              if (endIndex_ > feverIdx_)
              {
                for (i_ = endIndex_ + 1; i_ <= 65535; i_ = i_ + 1)
                {
                  begpLutR_[i_] = 255;
                  begpLutG_[i_] = 255;
                  begpLutB_[i_] = 255;
                }
              }
              else
              {
                // use the olive color for clipped values
                for (i_ = endIndex_ + 1; i_ <= 65535; i_ = i_ + 1)
                {
                  begpLutR_[i_] = olive_start_red_;
                  begpLutG_[i_] = olive_start_grn_;
                  begpLutB_[i_] = olive_start_blu_;
                }
              }
            }
          }
        }

        MIL.MbufControl(pTsReview.g_milLutRedU8, 4096L, (MIL_INT)MIL.M_DEFAULT);
        MIL.MbufControl(pTsReview.g_milLutGreenU8, 4096L, (MIL_INT)MIL.M_DEFAULT);
        MIL.MbufControl(pTsReview.g_milLutBlueU8, 4096L, (MIL_INT)MIL.M_DEFAULT);

        MIL.MbufControl(pTsReview.g_milLutRedU8, 24576L, (MIL_INT)MIL.M_DEFAULT);
        MIL.MbufControl(pTsReview.g_milLutGreenU8, 24576L, (MIL_INT)MIL.M_DEFAULT);
        MIL.MbufControl(pTsReview.g_milLutBlueU8, 24576L, (MIL_INT)MIL.M_DEFAULT);

        //pass the lut values to the display
        MIL.MdispLut(pTsReview.g_milDisplayThermal, pTsReview.g_milLutU8);
      }
      catch (Exception except)
      {
        pException.ProcessException(except, true);
      }
    }
    #endregion --createFailReviewPalette
    #region  showExportReportDialog--
    /// <summary>
    /// Asks where to save a report image and writes it through exportReport. The emptiness check
    /// uses the thermal list whatever the mode, because the report captures the thermal panel area.
    /// </summary>
    private void showExportReportDialog()
    {
        SaveFileDialog saveFileDialog_ = new SaveFileDialog();
        String path_ = "";
        String origPath_ = "";
        String ext_ = "";
        DateTime revDate_;
        DateTime dt_;
        String dateDir_ = "";
        String filename_ = "";

        try
        {
            if (pTsReview.List_milRevThermalU16.Count == 0)
            {
                uUtility.ShowInfoMessage("No images have been recorded in the violation sequence.", "Export Violation Report");
                return;
            }

            if (pTsReview.g_ReviewSeqPlaying)
            {
                uUtility.ShowInfoMessage("The violation report cannot be exported while playing a violation sequence.", "Export Violation Report");
                return;
            }

            revDate_ = pTsReview.g_ReviewDate;
            // A review date left at default(DateTime) falls back to now, so the folder and file
            // name always get a real date.
            if (revDate_ == default(DateTime)) // revDate_ will = default(DateTime) if it was not defined
            {
                revDate_ = DateTime.Now;
            }
            // Builds g_FileDir + Export\Violations\, then a "yyyy MM" folder and a "dd" folder
            // under it, creating each level. This dated folder is the starting location until an
            // export succeeds; after that g_ExportReportDir is used.
            path_ = uUtility.g_FileDir + "Export" + (@"\") + "Violations" + (@"\");
            uUtility.MakeSureDirectoryExists(path_);
            dt_ = revDate_;
            dateDir_ = path_ + (String.Format("{0:yyyy MM}", dt_)) + (@"\");
            uUtility.MakeSureDirectoryExists(dateDir_);
            origPath_ = dateDir_ + (String.Format("{0:dd}", dt_)) + (@"\");
            uUtility.MakeSureDirectoryExists(origPath_);

            saveFileDialog_.DefaultExt = "png";
            saveFileDialog_.AddExtension = true;
            saveFileDialog_.CheckFileExists = false;
            saveFileDialog_.CheckPathExists = true;

            if (pTsReview.g_ExportReportDir != "")
            {
                saveFileDialog_.InitialDirectory = pTsReview.g_ExportReportDir;
            }
            else
            {
                saveFileDialog_.InitialDirectory = origPath_;
            }

            uUtility.MakeSureDirectoryExists(saveFileDialog_.InitialDirectory);

            // set the default filename
            filename_ = "Violation-" + String.Format("{0:yyMMdd-hhmmsstt}", revDate_);
            // The default name is "Violation-" followed by yyMMdd and hhmmss with the AM/PM
            // designator. hh is the 12-hour clock, so tt keeps morning and afternoon times apart.
            saveFileDialog_.FileName = filename_;
            saveFileDialog_.OverwritePrompt = true;

            saveFileDialog_.RestoreDirectory = false;
            saveFileDialog_.Filter =
              "image (*.bmp;*.jpg;*.png;*.tif)|*.bmp;*.jpg;*.png;*.tif";
            saveFileDialog_.FilterIndex = 1;
            saveFileDialog_.CreatePrompt = false;

            saveFileDialog_.ShowHelp = false;

            saveFileDialog_.Title = "Export Violation Report";
            saveFileDialog_.AutoUpgradeEnabled = true;
            saveFileDialog_.DereferenceLinks = true;
            saveFileDialog_.SupportMultiDottedExtensions = false;
            saveFileDialog_.ValidateNames = true;
            if (saveFileDialog_.ShowDialog() == DialogResult.OK)
            {
                // The filter only limits what the dialog lists, and any typed name passes. The
                // extension is therefore checked again, ignoring case, after OK.
                ext_ = Path.GetExtension(saveFileDialog_.FileName);
                if (string.Equals(ext_, ".bmp", StringComparison.OrdinalIgnoreCase) || string.Equals(ext_, ".jpg", StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(ext_, ".png", StringComparison.OrdinalIgnoreCase) || string.Equals(ext_, ".tif", StringComparison.OrdinalIgnoreCase))
                {
                    // The folder is remembered only after a valid choice, so the next export opens
                    // there.
                    pTsReview.g_ExportReportDir = Path.GetDirectoryName(saveFileDialog_.FileName);

                    exportReport(saveFileDialog_.FileName);
                }
                else
                    uUtility.ShowInfoMessage("Cannot save file: " + saveFileDialog_.FileName + "\r\n\n" + "Only files with extension .bmp, .jpg, .png, and .tif can be saved.", "Export Violation Report");
            }

        }
        catch (Exception except)
        {
            pException.ProcessException(except, true);
        }
    }
    #endregion --showExportReportDialog

    #region exportReport

    /// <summary>
    /// Shows a wait cursor while the report is drawn and saved. The finally block puts back the
    /// cursor that was current before, even if drawing throws.
    /// </summary>
    private void exportReport(String filename_)
    {
        System.Windows.Forms.Cursor cursor_ = null;

        try
        {
            cursor_ = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            createAndExportReport(filename_, false);
        }
        catch (Exception except)
        {
            pException.ProcessException(except, true);
        }
        finally
        {
            Cursor.Current = cursor_;
        }
    }
    #endregion exportReport


    #region createAndExportReport
    /// <summary>
    /// Draws the report into one bitmap: a title, the review date, the threshold, the skin offset
    /// and the person-detection temperature in the user's units, then a capture of the thermal
    /// panel area. Without print_ it saves the bitmap to filename_. With print_ it scales the
    /// bitmap onto the page of printArgs_, which must then be non-null. Returns true on success, or
    /// false after the exception is reported. finally releases every GDI object once saving or
    /// printing is done.
    /// </summary>
    public Boolean createAndExportReport(String filename_, Boolean print_, PrintPageEventArgs printArgs_ = null)
    {
        Font font_ = new Font("Microsoft Sans Serif", 12);
        SolidBrush blackBrush_ = new SolidBrush(Color.Black);
        RectangleF textRect_ = new RectangleF();
        Graphics g_ = null;
        Bitmap bmp_ = null;
        Int32 width_ = 0;
        Int32 height_ = 0;
        Bitmap bmpReq_ = null;

        Int32 origImgLeft_ = 0;
        Int32 origImgTop_ = 0;

        Int32 origImgWidth_ = 0;
        Int32 origImgHeight_ = 0;

        float hRatio_ = 0;
        float vRatio_ = 0;

        try
        {
            // draw the fill image to a temporary bitmap                       
            width_ = panDispThermal.Width + 10;
            // With the designer's 640 by 480 panel, the bitmap is 650 wide (a 5 px margin each
            // side) and 120 + 480 + 15 = 615 tall. The text rows end at 125, the image runs from y
            // 130 to 610, and 5 px are left under it.
            height_ = 120 + panDispThermal.Height + 15;

            bmp_ = new System.Drawing.Bitmap(
              width_, height_, PixelFormat.Format32bppArgb );
            g_ = Graphics.FromImage(bmp_);

            // uses the most quality when scaling images.
            g_.CompositingMode = CompositingMode.SourceOver;
            g_.CompositingQuality = CompositingQuality.HighQuality;
            g_.SmoothingMode = SmoothingMode.HighQuality;
            g_.InterpolationMode = InterpolationMode.HighQualityBicubic;

            // A new 32bpp ARGB bitmap starts fully transparent, so it is filled white first.
            g_.Clear(Color.White);

            // draw the image information
            textRect_.X = 5;
            textRect_.Y = 5;
            textRect_.Width = width_ - 10;
            textRect_.Height = 20;
            g_.DrawString("Welbezo Thermoscreen Violation",
              font_, blackBrush_, textRect_);

            // The 12-point title font is disposed before the smaller body font replaces it;
            // finally disposes whichever font is current.
            if (font_ != null) font_.Dispose();
            font_ = new Font("Microsoft Sans Serif", 8.25f);
            textRect_.X = 5;
            textRect_.Y = 45;
            // The date is shown as a short date plus a long time, both in the current culture's
            // format.
            g_.DrawString("Date: " + String.Format("{0:d}", pTsReview.g_ReviewDate) + " " + String.Format("{0:T}", pTsReview.g_ReviewDate),
              font_, blackBrush_, textRect_);

            textRect_.X = 5;
            textRect_.Y = 65;
            // These lines print the values stored with the reviewed violation, converted to the
            // user's temperature unit.
            g_.DrawString("Fever Threshold: " + String.Format("{0:0.00}", uUtility.MetricToCurrUnits_Temp(pTsReview.g_ReviewFeverThreshold)),
                          font_, blackBrush_, textRect_);
            textRect_.X = 5;
            textRect_.Y = 85;
            g_.DrawString("Skin Offset: " + String.Format("{0:0.00}", uUtility.MetricToCurrUnits_TempDelta(pTsReview.g_ReviewSkinOffset)),
                          font_, blackBrush_, textRect_);

            textRect_.X = 5;
            textRect_.Y = 105;
            // This value is read from the current pTsSetup setting, whereas the threshold and
            // offset above come from the reviewed violation.
            g_.DrawString("Person Detection Temperature: " + String.Format("{0:0.00}", uUtility.MetricToCurrUnits_Temp(pTsSetup.g_PersonDetectTemp)),
                          font_, blackBrush_, textRect_);

                          

            // resize and redraw the source image into a temporary bitmap
            origImgLeft_ = panDispThermal.Left;
            origImgTop_ = panDispThermal.Top;
            origImgWidth_ = panDispThermal.Width;
            origImgHeight_ = panDispThermal.Height;

            // The capture uses the thermal panel's position and size on this form, so it holds
            // whatever that panel currently shows.
            bmpReq_ =  uExport.GetFormImage( uExport.E_Form.vTsReview, origImgLeft_, origImgTop_, origImgWidth_, origImgHeight_);

            textRect_.X = 5;
            textRect_.Y = 130;
            // The capture is drawn at the panel's own size at (5, 130), so it is not rescaled in
            // the saved file.
            textRect_.Width = panDispThermal.Width;
            textRect_.Height = panDispThermal.Height;
            // draw the image at true size
            g_.DrawImage(bmpReq_, textRect_);

            if (print_ == true)
            {
                // PageSettings margins are in hundredths of an inch: one inch at the top and half
                // an inch on the other sides.
                printArgs_.PageSettings.Margins.Top = 100;
                printArgs_.PageSettings.Margins.Left = 50;
                printArgs_.PageSettings.Margins.Right = 50;
                printArgs_.PageSettings.Margins.Bottom = 50;

                // The bitmap is fitted inside the margin bounds with its aspect ratio kept. For a
                // 650 by 615 bitmap and 700 by 900 bounds, the ratios are 0.929 and 0.683. Width
                // wins, so the image is drawn 700 wide and 0.683 / 0.929 × 900 ≈ 662 high, which
                // keeps 650:615.
                hRatio_ = (float)bmp_.Width / (float)printArgs_.MarginBounds.Width;
                vRatio_ = (float)bmp_.Height / (float)printArgs_.MarginBounds.Height;
                if (hRatio_ > vRatio_)
                {
                    printArgs_.Graphics.DrawImage(bmp_, 0, 0,
                      printArgs_.MarginBounds.Width, (vRatio_ / hRatio_) * printArgs_.MarginBounds.Height);
                }
                else if (hRatio_ < vRatio_)
                {
                    printArgs_.Graphics.DrawImage(bmp_, 0, 0,
                      (hRatio_ / vRatio_) * printArgs_.MarginBounds.Width, printArgs_.MarginBounds.Height);
                }
                else // same ratio
                {
                    printArgs_.Graphics.DrawImage(bmp_, 0, 0,
                      printArgs_.MarginBounds.Width, printArgs_.MarginBounds.Height);
                }
            }
            else
            {
                // The extension was already limited to bmp, jpg, png or tif by
                // showExportReportDialog.
                uExport.SaveFileFormat(filename_, bmp_);
            }

            return true;
        }
        catch (Exception except)
        {
            pException.ProcessException(except, true);
        }
        finally
        {
             if (bmpReq_ != null)
            {
                bmpReq_.Dispose();
            }
            if (bmp_ != null)
            {
                bmp_.Dispose();
            }
            if (g_ != null)
            {
                g_.Dispose();
            }
            if (blackBrush_!= null)
            {
                blackBrush_.Dispose();
            }
            if (font_ != null)
            {
                font_.Dispose();
            }
            
        }

        return false;
    }

    #endregion createAndExportReport

    #region  showPrintDialog--

    /// <summary>
    /// Creates a new PrintDocument whose PrintPage handler renders the report, asks for a printer,
    /// then either previews or prints. It applies the same empty and playing checks as export. The
    /// document is disposed in finally on every path, including the early returns.
    /// </summary>
    private void showPrintDialog(Boolean showPrintPreview_)
    {
        PrintDialog printDialog_ = new PrintDialog();
        PrintPreviewDialog printPreview_ = new PrintPreviewDialog();

        p_PrintDoc = new PrintDocument();
        p_PrintDoc.PrintPage += new PrintPageEventHandler(p_PrintDoc_PrintPage);

        try
        {
            if (pTsReview.List_milRevThermalU16.Count == 0)
            {
                uUtility.ShowInfoMessage("No images have been recorded in the violation sequence.", "Print Violation Report");
                return;
            }

            if (pTsReview.g_ReviewSeqPlaying)
            {
                uUtility.ShowInfoMessage("The violation report cannot be printed while playing a violation sequence.", "Print Violation Report");
                return;
            }

            p_PrintDoc.DocumentName = "Print Violation Report";
            // OriginAtMargins makes (0, 0) in the page handler the top-left margin corner instead
            // of the paper corner.
            p_PrintDoc.OriginAtMargins = true;

            printDialog_.Document = p_PrintDoc;
            printDialog_.AllowPrintToFile = true;
            printDialog_.AllowSelection = false;
            printDialog_.AllowSomePages = false;
            printDialog_.PrintToFile = false;
            printDialog_.ShowHelp = false;
            printDialog_.ShowNetwork = false;

            printDialog_.PrinterSettings.Collate = false;
            printDialog_.PrinterSettings.Copies = (Int16)1;
            printDialog_.PrinterSettings.Duplex = Duplex.Default;
            printDialog_.PrinterSettings.PrintRange = PrintRange.AllPages;
            printDialog_.PrinterSettings.PrintToFile = false;

            if (printDialog_.ShowDialog() == DialogResult.OK)
            {
                if (showPrintPreview_ == true)
                {
                    // open the preview window first to give the opportunity to review first
                    printPreview_.Document = p_PrintDoc;
                    // Printing from inside the preview window also renders through
                    // p_PrintDoc_PrintPage.
                    printPreview_.ShowDialog();
                }
                else
                {
                    p_PrintDoc.Print();
                }
            }
        }
        catch (Exception except)
        {
            pException.ProcessException(except, true);
        }
        finally
        {
            if (p_PrintDoc != null)
            {
                p_PrintDoc.Dispose();
            }
        }
    }

    /// <summary>
    /// Each page request renders the whole report again and ends the document after one page.
    /// </summary>
    private void p_PrintDoc_PrintPage(object sender, PrintPageEventArgs e)
    {
        try
        {
            createAndExportReport("", true, e);

            e.HasMorePages = false;
        }
        catch (Exception except)
        {
            pException.ProcessException(except, true);
        }
    }

    #endregion --showPrintDialog
    //--------------------------------------------------------------------------------
    #endregion --  Class Methods

    #region ---  Class Properties  ----------------------------------------------------------

    #region  P_trbSeqChangedByCode--

    private Boolean p_trbSeqChangedByCode = false;
    #endregion

    #region  IbtnShowVideo_Checked--

    /// <summary>
    /// Lets other code set the show-visual button's check to match the mode; the click handler
    /// never changes it.
    /// </summary>
    public Boolean IbtnShowVideo_Checked
    {
      set
      {
        btnShowVideo.Checked = value;
      }
    }
    #endregion

    #region p_PlayJustStarted
    /// <summary>
    /// Set by playViolSeq when play starts and cleared by the first tick. While it is set, the tick
    /// shows the starting frame instead of stepping past it.
    /// </summary>
    private Boolean p_PlayJustStarted = false;
    #endregion

    /// <summary>
    /// The actions SetSeqButton handles, one per sequence toolbar button, in toolbar order from
    /// left to right.
    /// </summary>
    public enum e_SeqButton
    {
        start = 0,
        reverseOne = 1,
        reverse = 2,
        stop = 3,
        forward = 4,
        forwardOne = 5,
        end = 6,
        continuousPlay = 7
    }

    #region p_PrintDoc

    //Create Print Document object
    private PrintDocument p_PrintDoc = null;

    #endregion

    #region  btnClear_Click--

    /// <summary>
    /// After confirmation, empties the thermal and visual review sequences and their Gl sequences,
    /// and clears both overlays. Each display buffer is filled with its blank level: uCal.g_16Bit0
    /// for thermal and 0 for visual. It then restores the review LUT from the selected violation
    /// and refreshes the trackbar, the title and the form state.
    /// </summary>
    private void btnClear_Click( Object sender, EventArgs e )
    {

        // Only a result of 0 continues; any other result returns with nothing cleared.
        if ((int)pMsgBox.ShowformInvoke("Are you sure you want to clear the violation review sequence?", "Clear Violation Review",
            pMsgBox.E_Buttons.okCancel, pMsgBox.E_AlertType.question, pMsgBox.E_Default.button2, false, pMsgBox.E_DoNoShowType.deleteAllReg) != 0) return;

        pTsReview.ClearRevSeq_Thermal();
        pTsReview.ClearRevGlSeq_Thermal();

        MIL.MbufClear(pTsReview.g_milDispThermalU16, (double)uCal.g_16Bit0);
        MIL.MgraClear(MIL.M_DEFAULT, pTsReview.g_GlThermal);

        pTsReview.ClearRevSeq_Video();
        pTsReview.ClearRevGlSeq_Video();

        MIL.MbufClear(pTsReview.g_milDispVideoU8, (double)0);
        MIL.MgraClear(MIL.M_DEFAULT, pTsReview.g_GlVideo);

        if (pTsReview.g_FLoaded)
        {
            MIL.MbufCopy(pTsViol.g_milLutU8[pTsViol.g_ViolSelected], pTsReview.g_milLutU8);
            if (!pTsReview.g_ShowVideo)
            {
                // fever threshold can always be changed, so we have to replace the LUT each time
                MIL.MdispLut(pTsReview.g_milDisplayThermal, pTsReview.g_milLutU8);
            }
        }

        // Recomputes the trackbar range from the current list counts.
        SetupReviewTrackbar();
        lblFiletitle.Text = "";
        pTsReview.Set_vTsReview();
    }

    #endregion btnClear_Click

    #region IpanReviewThermal_Handle

    /// <summary>
    /// Exposes the display panels' window handles to code outside the form; reading Handle creates
    /// the window handle if it does not exist yet.
    /// </summary>
    public IntPtr IpanReviewThermal_Handle
    {
        get { return panDispThermal.Handle; }
    }
    #endregion IpanReviewThermal_Handle

    #region IpanReviewVideo_Handle

    public IntPtr IpanReviewVideo_Handle
    {
      get { return panDispVisual.Handle; }
    }
    #endregion IpanReviewVideo_Handle
    #region IpanReviewThermal_Visible

    /// <summary>
    /// Setters only, so pTsReview can switch which of the two overlapping panels is shown.
    /// </summary>
    public Boolean IpanReviewThermal_Visible
    {
      set { panDispThermal.Visible = value; }
    }
    #endregion IpanReviewThermal_Visible
    #region IpanReviewVideo_Visible

    public Boolean IpanReviewVideo_Visible
    {
      set { panDispVisual.Visible = value; }
    }
    #endregion IpanReviewVideo_Visible
    #region IlblViolDate_Text

    /// <summary>
    /// Text setters for the date and frame-number labels, so code outside the form can fill them.
    /// </summary>
    public String IlblViolDate_Text
    {
    set
      {
        lblViolDate.Text = value;
      }
    }

    #endregion
    #region IlblSeqImageNumber_Text

    public String IlblSeqImageNumber_Text
    {
    set
      {
        lblSeqImageNumber.Text = value;
      }
    }
    #endregion IlblSeqImageNumber_Text
    #region ItrbReviewSeq_Value

    /// <summary>
    /// Sets the trackbar without showing a frame, because the flag makes trbReviewSeq_ValueChanged
    /// return at once. An out-of-range value throws inside the setter. The catch clears the flag
    /// and drops the value, so the trackbar keeps its old value.
    /// </summary>
    public Int32 ItrbReviewSeq_Value
    {
    set
      {
        try
        {
          p_trbSeqChangedByCode = true;
          trbReviewSeq.Value = value;
          p_trbSeqChangedByCode = false;
        }
        catch
        {
          p_trbSeqChangedByCode = false;
        }
      }
    }
    #endregion ItrbReviewSeq_Value

    #region btnShowVideo_Click
    private void btnShowVideo_Click(object sender, EventArgs e)
    {
        // Asks pTsReview.SetIni_ShowVideo for the opposite of the current visual mode; the
        // button's check is set later through IbtnShowVideo_Checked.
        pTsReview.SetIni_ShowVideo( !btnShowVideo.Checked );
    }

    #endregion btnShowVideo_Click
    #endregion --  Class Properties

    #region  btnOpenReport_Click--

    private void btnOpenReport_Click( Object sender, EventArgs e )
    {
      showOpenReportDialog( );
    }

    /// <summary>
    /// Static, so it needs no form instance. It opens in the folder of the last opened report with
    /// that file preselected, or else in g_FileDir + Export\Violations\, creating that folder if
    /// needed.
    /// </summary>
    public static void showOpenReportDialog( )
    {
      OpenFileDialog openFileDialog_ = new OpenFileDialog();
      String origPath_ = "";
      String ext_ = "";

      try
      {
        origPath_ = uUtility.g_FileDir + "Export" + ( @"\" ) + "Violations" + ( @"\" );

        openFileDialog_.DefaultExt = "png";
        openFileDialog_.AddExtension = true;
        openFileDialog_.CheckFileExists = true;
        openFileDialog_.CheckPathExists = true;

        if( pTsReview.g_OpenReportFilename != "")
        {
            openFileDialog_.InitialDirectory = Path.GetDirectoryName(pTsReview.g_OpenReportFilename);
            openFileDialog_.FileName = pTsReview.g_OpenReportFilename;
        }
        else
        {
          openFileDialog_.InitialDirectory = origPath_;
          openFileDialog_.FileName = "";
        }

        uUtility.MakeSureDirectoryExists( openFileDialog_.InitialDirectory );
      
        openFileDialog_.RestoreDirectory = false;
        openFileDialog_.Filter =
          "image (*.bmp;*.jpg;*.png;*.tif)|*.bmp;*.jpg;*.png;*.tif";

        openFileDialog_.FilterIndex = 1;
        openFileDialog_.Multiselect = false; 
        openFileDialog_.ShowReadOnly = false;

        openFileDialog_.ReadOnlyChecked = false; 
        openFileDialog_.ShowHelp = false;

        openFileDialog_.Title = "Open Violation Report";
        openFileDialog_.AutoUpgradeEnabled = true;
        openFileDialog_.DereferenceLinks = true;
        openFileDialog_.SupportMultiDottedExtensions = false;
        openFileDialog_.ValidateNames = true;

        if ( uDisplay.g_SelectedTool != uDisplay.E_SelectedTool.pointer
          || uDisplay.g_SelectedTool != uDisplay.E_SelectedTool.cursorTemp )
          uDisplay.Set_DisplayTool( uDisplay.E_SelectedTool.pointer );

        // A file with one of the four image extensions is remembered and handed to Process.Start;
        // any other name only gets a message.
        if( openFileDialog_.ShowDialog( ) == DialogResult.OK )
        {
            ext_ = Path.GetExtension( openFileDialog_.FileName);
            if ( string.Equals( ext_, ".bmp", StringComparison.OrdinalIgnoreCase ) || string.Equals( ext_, ".jpg", StringComparison.OrdinalIgnoreCase ) ||
          string.Equals( ext_, ".png", StringComparison.OrdinalIgnoreCase ) || string.Equals( ext_, ".tif", StringComparison.OrdinalIgnoreCase )  )
           {
            pTsReview.g_OpenReportFilename = openFileDialog_.FileName;
            System.Diagnostics.Process.Start( openFileDialog_.FileName);
          }
          else
            uUtility.ShowInfoMessage( "Cannot open file: " + openFileDialog_.FileName + "\r\n\n" + "Only files with extension .bmp, .jpg, .png, and .tif can be opened.", "Open Violation Report" );
        }
      }
      catch (Exception except)
      {
        pException.ProcessException(except, true);
      }
    }
    #endregion --showOpenReportDialog

    #region  btnExportReport_Click--

    private void btnExportReport_Click( Object sender, EventArgs e )
    {
      showExportReportDialog( );
    }
    #endregion --btnExportReport_Click


    #region  btnPrintReport_Click--

    private void btnPrintReport_Click(Object sender, EventArgs e)
    {
        // Printing from this button always goes through the preview window first.
        showPrintDialog(true);
    }
    #endregion --btnPrintReport_Click
  }
}
