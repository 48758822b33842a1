using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Text;
using Matrox.MatroxImagingLibrary;
using Ixromex.nuUtility;
using Ixromex.npException;
using Ixromex.nuNIImaq;
using Ixromex.nuCom;
using Ixromex.nuImage;
using Ixromex.nuCal;
using Ixromex.npCalL3;

namespace Ixromex.nuNICL
{
	internal static class uNICL
	{												// NI Camera Link functions
		#region Declares

		/// <summary>
		/// When true, the grab loop keeps grabbing but starts no processing run, so frames are
		/// dropped rather than processed.
		/// </summary>
		public static bool					g_SkipImage						= false;

		/// <summary>
		/// Filled by initSession; only the first entry is ever opened.
		/// </summary>
		private static List<string>			list_InterfaceNames				= new List<string>();							// interface names found
		private static uint					p_InterfaceID					= 0;
		/// <summary>
		/// Zero means no open session; DisposeOfSession tests for it and resets it, so closing
		/// twice is harmless.
		/// </summary>
		private static uint					p_SessionID						= 0;
		private static BackgroundWorker		p_BWGrab						= new BackgroundWorker();						// grabing background worker
		private static BackgroundWorker		p_BWProc						= new BackgroundWorker();						// processing background worker
		/// <summary>
		/// Set by the grab worker when a grab throws, then read by its completion handler to end
		/// capture instead of grabbing again.
		/// </summary>
		private static bool					p_GrabError						= false;

		#endregion Declares

		#region Constructors

		/// <summary>
		/// Wires both workers once, before any member of the class is first used, so StartGrab and
		/// the completion handler can start them at any time.
		/// </summary>
		static uNICL()
		{
			p_BWGrab.WorkerReportsProgress								= true;
			p_BWGrab.WorkerSupportsCancellation							= true;
			p_BWGrab.DoWork												+= p_BWGrab_DoWork;
			p_BWGrab.RunWorkerCompleted									+= p_BWGrab_RunWorkerCompleted;

			p_BWProc.WorkerReportsProgress								= true;
			p_BWProc.WorkerSupportsCancellation							= true;
			p_BWProc.DoWork												+= p_BWProc_DoWork;
			p_BWProc.RunWorkerCompleted									+= p_BWProc_RunWorkerCompleted;
		}

		#endregion Constructors

		#region External

		[DllImport("kernel32")]
		private static extern int GetPrivateProfileString(string Section, string Key, string Default, StringBuilder RetVal, int Size, string FilePath);

		[DllImport("kernel32")]
		private static extern int WritePrivateProfileString(string section, string key, string val, string filePath);

		[DllImport("Kernel32.dll")]
		private static extern bool QueryPerformanceCounter(out long lpPerformanceCount);

		[DllImport("Kernel32.dll")]
		private static extern bool QueryPerformanceFrequency(out long lpFrequency);

		[DllImport("kernel32.dll", EntryPoint = "RtlMoveMemory")]
		private static extern void CopyMemory(IntPtr Destination, IntPtr Source, uint Length);

		#endregion External

		#region Private Methods

		/// <summary>
		/// Returns true only after names are listed, the first interface is opened and a session is
		/// opened; each failing step shows its own message and returns false, and the handles are
		/// kept in p_InterfaceID and p_SessionID.
		/// </summary>
		private static bool initSession()
		{																// initialize session
			int			i32_Status			= 0;
			int			i32_Iface			= 0;
			byte[]		chBuffer			= new byte[256];

			// get list of interface names

			try
			{
				list_InterfaceNames.Clear();
				i32_Iface				= 0;
				// A name is added after every query, including the one whose nonzero status ends
				// the loop; if queries 0 and 1 return 0 and query 2 fails, three strings are
				// added, read from the same 256-byte buffer.
				do
				{
					i32_Status			= uNIImaq.imgInterfaceQueryNames((uint)i32_Iface, chBuffer);
					list_InterfaceNames.Add(Encoding.UTF8.GetString(chBuffer));
					i32_Iface++;
				}
				while (i32_Status == 0);
			}
			catch (Exception ex)
			{
				uUtility.ShowErrorMessage("An error occurred while listing the image acquisition devices.", ex.Message, "Image Acquisition Interface Problem");
				return false;
			}

			if (list_InterfaceNames.Count() == 0)
			{
				uUtility.ShowExclamMessage("No image acquisition devices could be identified on this computer.", "", "List Image Acquisition Devices");
				return false;
			}

			// open first interface

			try
			{
				// The stored name is turned back into bytes for the driver, which writes the
				// interface handle into p_InterfaceID.
				i32_Status				= uNIImaq.imgInterfaceOpen(Encoding.UTF8.GetBytes(list_InterfaceNames[0]), ref p_InterfaceID);
				if (i32_Status != 0)
				{
					uUtility.ShowExclamMessage("The first image acquisition interface could not be opened.", "", "Open Image Acquisition Interface");
					return false;
				}
			}
			catch (Exception ex)
			{
				uUtility.ShowErrorMessage("An error occurred while opening the first image acquisition interface.", "\r\n\n" + ex.Message, "Open Image Acquisition Interface");
				return false;
			}

			// open session

			try
			{
				i32_Status				= uNIImaq.imgSessionOpen(p_InterfaceID, ref p_SessionID);
				if (i32_Status != 0)
				{
					uUtility.ShowExclamMessage("The image acquisition session could not be opened.", "", "Open Image Acquisition Session");
					return false;
				}
			}
			catch (Exception ex)
			{
				// Closes any session whose ID was already set before the exception.
				DisposeOfSession();
				uUtility.ShowErrorMessage("An error occurred while opening the image acquisition session.", "\r\n\n" + ex.Message, "Open Image Acquisition Session");
				return false;
			}

			return true;
		}

		#endregion Private Methods

		#region Public Methods

		/// <summary>
		/// Frees the session together with its buffers and swallows exceptions, so it can be called
		/// during teardown or after a failed initialisation.
		/// </summary>
		public static void DisposeOfSession()
		{																// close session
			if (p_SessionID != 0)
			{
				try
				{
					uNIImaq.imgClose(p_SessionID, uNIImaq.IMG_FREE_RESOURCES.IMG_BUFFER_CLEANUP);
					p_SessionID			= 0;
				}
				catch(Exception){}
			}
		}

		/// <summary>
		/// True opens the session and records the outcome in uCom.g_CamLinkInit, disposing a
		/// partial session on failure; false closes the session and clears the flag, and reports
		/// success even when no session was open.
		/// </summary>
		public static bool InitCamLinkBoard(bool activate_)
		{																// initialize camera link board
			try
			{
				if (activate_)
				{
					uCom.g_CamLinkInit	= initSession();
					if (!uCom.g_CamLinkInit)
					{
						DisposeOfSession();
						uUtility.ShowInfoMessage("The camera link board could not be initialized.  If this problem continues, make sure that the board is seated completely in the computer.", "Initialize Camera Link Board");
						return false;
					}
				}
				else
				{
					DisposeOfSession();
					uCom.g_CamLinkInit	= false;
					return true;
				}

				return true;
			}
			catch (Exception ex)
			{
				if (activate_)
				{
					uUtility.ShowErrorMessage("An error occurred while initializing the camera link board.", "\r\n\n" + ex.Message, "Initialize Camera Link Board");
				}
				else
				{
					uUtility.ShowErrorMessage("An error occurred while releasing the camera link board.", "\r\n\n" + ex.Message, "Release Camera Link Board");
				}
				pException.ProcessException(ex, true);
				return false;
			}
		}

		public static bool PowerCamLink(bool enable_)
		{																// switch the camera link power
			try
			{
				if (enable_)
				{
					if (uNIImaq.imgSessionTriggerDrive2(p_SessionID,
														uNIImaq.IMG_TRIGGER_TYPE.IMG_SIGNAL_EXTERNAL,
														uNIImaq.IMG_EXT_TRIGGER_LINE.IMG_EXT_TRIG1,
														uNIImaq.IMG_TRIGGER_POLARITY.IMG_TRIG_POLAR_ACTIVEH,
														uNIImaq.IMG_TRIGGER_DRIVE.IMG_TRIG_DRIVE_ASSERTED) == 0)
					{
						uCom.g_CamLinkPower			= true;
					}
					else
					{
						uUtility.ShowExclamMessage("Camera link power could not be activated.", "", "Activate Camera Link Power");
						return false;
					}
				}
				else
				{
					if (uNIImaq.imgSessionTriggerDrive2(p_SessionID,
														uNIImaq.IMG_TRIGGER_TYPE.IMG_SIGNAL_EXTERNAL,
														uNIImaq.IMG_EXT_TRIGGER_LINE.IMG_EXT_TRIG1,
														uNIImaq.IMG_TRIGGER_POLARITY.IMG_TRIG_POLAR_ACTIVEL,
														uNIImaq.IMG_TRIGGER_DRIVE.IMG_TRIG_DRIVE_ASSERTED) == 0)
					{
						uCom.g_CamLinkPower			= false;
					}
					else
					{
						uUtility.ShowExclamMessage("Camera link power could not be deactivated.", "", "Deactivate Camera Link Power");
						return false;
					}
				}
				return true;
			}
			catch (Exception ex)
			{
				if (enable_)
				{
					uUtility.ShowErrorMessage("An error occurred while enabling camera link power.", "\r\n\n" + ex.Message, "Enable Camera Link Power");
				}
				else
				{
					uUtility.ShowErrorMessage("An error occurred while disabling camera link power.", "\r\n\n" + ex.Message, "Disable Camera Link Power");
				}
				return false;
			}
		}

		/// <summary>
		/// The trigger lines are cleared first, and power is not touched if that fails. The
		/// sequence is then off, 1 s wait, on, 3 s wait, and it stops at whichever PowerCamLink
		/// call fails.
		/// </summary>
		public static void CycleCameraPower()
		{																// this clears the camera I/O then cycles the power
			try
			{
				if (uNIImaq.imgSessionTriggerClear(p_SessionID) != 0)
				{
					uUtility.ShowExclamMessage("The Camera Link I/O could not be cleared.", "", "Cycle Camera Link Power");
					return;
				}
			}
			catch (Exception ex)
			{
				// The capture state is set to stopped so the UI does not keep treating thermal
				// capture as active.
				uImage.Set_Capturing(uImage.E_CaptureType.thermal, false, true, true);
				uUtility.ShowErrorMessage("An error occurred while clearing the camera link I/O.", "\r\n\n" + ex.Message, "Cycle Camera Link Power");
				return;
			}

			if (!PowerCamLink(false)) return;
			uUtility.DelayMs(1000);
			if (!PowerCamLink(true)) return;
			uUtility.DelayMs(3000);
		}

		/// <summary>
		/// The grab array is allocated once, sized ImageSizeX*ImageSizeY; 640 x 480 gives 307200
		/// elements. The driver's acquisition starts before the worker, and the worker is started
		/// only when it is not already running.
		/// </summary>
		public static void StartGrab()
		{																// start live sequence
			uImage.g_ClearAvgImages								= true;

			if (pCalL3.g_GrabImageArrayS16 == null)
			{
				pCalL3.g_GrabImageArrayS16						= new Int16[uCal.g_ImageSizeX*uCal.g_ImageSizeY];
			}

			try
			{
				if (uNIImaq.imgGrabSetup(p_SessionID, uNIImaq.IMG_START_GRABBING.IMG_START_NOW) != 0)
				{
					uUtility.ShowExclamMessage("Camera image acquisition could not be started.", "", "Start Image Acquisition");
					return;
				}

				if (!p_BWGrab.IsBusy)
				{
					p_BWGrab.RunWorkerAsync();
					// The flag is set right after the worker starts; the worker grabs only if it
					// sees the flag true.
					uImage.g_Capturing									= true;
					uImage.g_CaptureType								= uImage.E_CaptureType.thermal;
				}

			}
			catch (Exception ex)
			{
				uImage.Set_Capturing(uImage.E_CaptureType.thermal, false, false, true);
				uUtility.ShowErrorMessage("An error occurred while starting image acquisition.", "\r\n\n" + ex.Message, "Start Image Acquisition");
				return;
			}
		}

		/// <summary>
		/// Returns silently if the status query fails or the session is not acquiring. Clearing
		/// g_Capturing after a successful stop makes the grab completion handler stop restarting
		/// the worker.
		/// </summary>
		public static void StopGrab()
		{																// stop live sequence
			uNIImaq.IMG_SESSION_STATUS	i32_Status					= uNIImaq.IMG_SESSION_STATUS.IMG_NOT_ACQUIRING;
			uint						u32_Buffer					= 0;

			if (uNIImaq.imgSessionStatus(p_SessionID, ref i32_Status, ref u32_Buffer) != 0)
			{
				return;
			}

			if (i32_Status == uNIImaq.IMG_SESSION_STATUS.IMG_NOT_ACQUIRING)
			{
				return;
			}

			try
			{
				if (uNIImaq.imgSessionStopAcquisition(p_SessionID) == 0)
				{
					uImage.g_Capturing									= false;

					if (uMain.VUi.InvokeRequired)
					{													// invoke
						// ProcessCapturingStopped is queued to the UI thread without waiting when
						// called from another thread.
						uMain.VUi.BeginInvoke((Action)(() =>
						{
							uImage.ProcessCapturingStopped();
						}));
					}
					else
					{													// don't invoke
						uImage.ProcessCapturingStopped();
					}
				}
				else
				{
					uUtility.ShowExclamMessage("Camera image acquisition could not be stopped.", "", "Stop Image Acquisition");
				}
			}
			catch (Exception ex)
			{
				uUtility.ShowErrorMessage("An error occurred while stopping image acquisition.", "\r\n\n" + ex.Message, "Stop Image Acquisition");
				return;
			}
		}

		/// <summary>
		/// Each run grabs one frame; the loop comes from the completion handler starting the worker
		/// again.
		/// </summary>
		private static void p_BWGrab_DoWork(object sender, DoWorkEventArgs e)
		{																// grab next image
			if (uImage.g_Capturing)
			{
				p_GrabError												= false;
				grabNextImage();
			}
			return;
		}

		/// <summary>
		/// Blocks until the driver delivers the next frame, then copies as many Int16 values as the
		/// shared array holds from the driver's pointer into that array.
		/// </summary>
		private static void grabNextImage()
		{																// grab next image
			IntPtr						vImageData_					= IntPtr.Zero;

			try
			{
				uCom.g_GrabCount++;
				int i32_Status												= uNIImaq.imgGrab(p_SessionID, ref vImageData_, uNIImaq.IMG_GRAB_SYNC.IMG_WAIT_FOR_NEXT_IMAGE);
				Marshal.Copy(vImageData_, pCalL3.g_GrabImageArrayS16, 0, pCalL3.g_GrabImageArrayS16.Length);

				if (i32_Status != 0)
				{
					uUtility.ShowExclamMessage("The image could not be acquired from the camera.", "", "Acquire Image");
					return;
				}
			}
			catch (Exception ex)
			{
				p_GrabError													= true;
				uUtility.ShowErrorMessage("An error occurred while acquiring an image.", "\r\n\n" + ex.Message, "Acquire Image");
				return;
			}
		}

		/// <summary>
		/// The length is given in ushort elements and doubled to bytes, so 100 elements copy 200
		/// bytes into the pinned array; dest must be non-empty for dest[0] and must hold at least
		/// elements values.
		/// </summary>
		public static void MyMemCopy(IntPtr ptrSource, ushort[] dest, uint elements)
		{																// My Memory copy to replace CopyMemory
			unsafe
			{
				fixed (ushort *pPtr = &dest[0])
				{
					CopyMemory(new IntPtr(pPtr), ptrSource, elements*2);
				}
			}
		}

		/// <summary>
		/// On a grab error capture is ended; otherwise the grab worker is restarted, and processing
		/// starts only if it is idle and g_SkipImage is false, so frames that arrive while
		/// processing is busy are not processed.
		/// </summary>
		private static void p_BWGrab_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{																// worker completed
			try
			{
				if (p_GrabError)
				{
					uImage.Set_Capturing(uImage.E_CaptureType.thermal, false, false, true);
					return;
				}

				if (uImage.g_Capturing)
				{														// check if new frame rendered 
					if (!p_BWGrab.IsBusy)
					{													// still capturing, get another image and process it
						p_BWGrab.RunWorkerAsync();
					}

					if (!g_SkipImage && !p_BWProc.IsBusy)
					{													// image is ok, process it
						p_BWProc.RunWorkerAsync();
					}
				}
			}
			catch (Exception){}
		}

		/// <summary>
		/// Copies the grabbed managed array into the signed MIL buffer, which the arithmetic step
		/// that follows reads.
		/// </summary>
		private static void assignGrabArrayToMilBuffer()
		{																// assign the grabbed image to the MIL process buffer
			try
			{
				MIL.MbufPut(pCalL3.g_milGrabS16, pCalL3.g_GrabImageArrayS16);
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Runs off the UI thread. The MIL conversion is done here, while the copy and processing
		/// are queued to the UI thread; BeginInvoke does not wait, so g_Api_NewCapturedImage may be
		/// set before that work runs. Exceptions are swallowed.
		/// </summary>
		private static void p_BWProc_DoWork(object sender, DoWorkEventArgs e)
		{																// process the saved image
			try
			{
				assignGrabArrayToMilBuffer();							// assign the grabbed image to the MIL process buffer

				// convert the signed grab buffer to the unsigned grab buffer

				MIL.MimArith(pCalL3.g_milGrabS16, 32768F, pCalL3.g_milGrabU16, 40960L);
				if (uMain.VUi.InvokeRequired)
				{														// invoke
					uMain.VUi.BeginInvoke((Action)(() =>
					{
						checkToProcessNewImage();
					}));
				}
				else
				{														// don't invoke
					checkToProcessNewImage();
				}
				uCal.g_Api_NewCapturedImage							= true;
			}
			catch (Exception){}
		}

		/// <summary>
		/// The ready flag is set before ProcessImage is called, so processing finds the copied
		/// buffer already marked ready.
		/// </summary>
		private static void checkToProcessNewImage()
		{																// check to process new image
			try
			{
				MIL.MbufCopy(pCalL3.g_milGrabU16, uImage.g_milProcessBufferU16);	// make a copy in the image processing buffer
				uImage.g_ProcessBufferReady							= true;			// signal that the image processing buffer is ready to use
				uImage.ProcessImage(uImage.E_CaptureType.thermal, true, true, true);
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
			}
		}

		/// <summary>
		/// Runs ProcessImage again once the processing worker has finished, separately from the
		/// call queued in checkToProcessNewImage.
		/// </summary>
		private static void p_BWProc_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{																// processing complete
			uImage.ProcessImage(uImage.E_CaptureType.thermal, true, true, true);
			return;
		}

		public static bool LoadINIFixed_AutoPowerReset(string filename_)
		{																// load fixed settings in INI file
			try
			{
				StringBuilder	szValue		= new StringBuilder(50);
				return true;
			}
			catch (Exception ex)
			{
				pException.ProcessException(ex, true);
				return false;
			}
		}

		#endregion Public Methods
	}
}
