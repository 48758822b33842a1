/*
 * Keeps the network settings in static fields and moves them between an INI file and the network
 * form. LoadINI reads the Network section into the fields, passing each raw value with its bounds
 * and default to the uUtility check routines, and SaveINI writes the same fields back as plain
 * numbers. Addresses, netmask and gateway are Int64 values of 12 decimal digits, three per octet,
 * and the form shows them zero-padded to 12 characters. Each SetIni_ method stores a field and
 * pushes it into g_Form only while g_FLoaded is true. SetIni_vNetwork replays all five network
 * fields through those setters.
 */
using System;
using System.Text;
using System.Windows.Forms;
using NationalInstruments.Analysis;
using NationalInstruments.Analysis.Math;
using Ixromex.nvNetwork;
using Ixromex.npException; //#FFFF
using Ixromex.nuUtility; //#FFFF
using System.Runtime.InteropServices; //#FFFF
using System.IO; //#FFFF
using Ixromex.nuINI; //#FFFF
using Ixromex.nuCal; //#FFFF
using TriState = Ixromex.nuUtility.uUtility.TriStateBool; //#FFFF
using YesNo = Ixromex.nuUtility.uUtility.YesNoBool; //#FFFF

namespace Ixromex.npNetwork
{
    /// ******************************************************************
    /// <summary>	
    /// 		<para>
    ///   Ixromex Network Property pages support routines
    /// </para></summary>
    internal static class pNetwork
    {
        /// <summary>
        /// Win32 call that copies one key's value from a section of an INI file into RetVal, or
        /// Default when the key is absent, up to Size characters, and returns how many characters
        /// it copied.
        /// </summary>
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(
            string Section, string Key, string Default,
            System.Text.StringBuilder RetVal, int Size, string FilePath);

        /// <summary>
        /// Win32 call that writes key=value into the named section of the INI file.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        private static extern int WritePrivateProfileString(
            string section, string key, string val, string filePath);

        #region ****************Constants, Enums, Structures & Variables**********

        #region **********medium

        // Internal defaults
        const E_IPAddressing IP_ADDRESSING_DEFAULT = E_IPAddressing.dhcp;
        /// <summary>
        /// Bounds given to the range check for all four address-type values; 999999999999 is the
        /// largest 12-digit number, so the check bounds the digit count rather than each octet.
        /// </summary>
        const Int64 IP_ADDRESS_MIN = 0;
        const Int64 IP_ADDRESS_MAX = 999999999999;
        const Int64 CONNECTION_IP_ADDRESS_DEFAULT = 169254100100; // 169.254.100.100
        const Int64 CAMERA_IP_ADDRESS_DEFAULT = 169254100100; // 169.254.100.100
        const Int64 NETMASK_DEFAULT = 255255000000; // 255.255.000.000
        const Int64 GATEWAY_DEFAULT = 192168001001; // 192.168.001.001
        #endregion

        //--------------------------------------------

        #region **********medium
        public enum E_IPAddressing : int { static_, dhcp }
        //INI File

        public static E_IPAddressing g_Network_IPAddressing;
        /// <summary>
        /// LoadINI fills these fields, the SetIni_ methods replace them and SaveINI writes them
        /// out.
        /// </summary>
        public static Int64 g_Network_ConnectionIPAddress;
        public static Int64 g_Network_CameraIPAddress;
        public static Int64 g_Network_Netmask;
        public static Int64 g_Network_Gateway;

        /// <summary>
        /// Window position read and written with the Network section; LoadINI bounds it by the
        /// primary screen size.
        /// </summary>
        public static Int32			g_WindowTop;
		public static Int32			g_WindowLeft;

		/// <summary>
		/// Created by Showform on first use and replaced there when it has been disposed.
		/// </summary>
		public static vNetwork		g_Form;
		/// <summary>
		/// While true, Showform restores and activates g_Form instead of creating it, and the
		/// SetIni_ methods also write their values into g_Form; while false they change only the
		/// fields.
		/// </summary>
		public static Boolean		g_FLoaded;
		#endregion


		#endregion

		#region ****************Constructor & Destructor**************************

		/* *********************************************************************/
		/// <summary>   	Default constructor.	 </summary>
		static pNetwork()
		{

		}

		#endregion

		#region ****************Methods, Properties & Event Handlers**************

		/* *********************************************************************/
		/// <summary>   	showing the form.	 </summary>
		public static void Showform(Form owner_)
		{
			try
			{
				if(!g_FLoaded)
				{
					// The null test must come before IsDisposed, because reading IsDisposed on a
					// null reference throws; a disposed form cannot be shown again, so a new one
					// replaces it.
					if(g_Form == null){g_Form = new vNetwork();}
					if(g_Form.IsDisposed){g_Form = new vNetwork();}

					// Opens the form modeless and owned by owner_, so the call returns at once.
					g_Form.Show(owner_);	
				}
				else
				{
					// The form is already open, so it is restored from minimized or maximized and
					// brought to the front instead of opening a second copy.
					g_Form.WindowState = FormWindowState.Normal;
					g_Form.Activate();
				}
			}
			catch(Exception ex_)
			{
				pException.ProcessException(ex_, true);
			}
		}


		/*******************************************************************/
		/// <summary>		This method updates the device configuration values that are
		/// 				unique to this product. </summary>
		public static void SetIni_vNetwork()
		{
			// Each call writes the field's own value back into it and, when the form is loaded,
			// refreshes the matching control.
			SetIni_IPAddressing(g_Network_IPAddressing);
			SetIni_ConnectionIPAddress(g_Network_ConnectionIPAddress);					
			SetIni_CameraIPAddress(g_Network_CameraIPAddress);			
			SetIni_CameraNetmask(g_Network_Netmask);				
			SetIni_CameraGateway(g_Network_Gateway);
		}


		/* *********************************************************************/
		/// <summary>   method stores the IP Addressing.	 </summary>
		/// <param name="addressing_">   The addressing mode.	 </param>
		public static void SetIni_IPAddressing(E_IPAddressing addressing_)
		{
			try
			{
				g_Network_IPAddressing = addressing_;
				if (g_FLoaded) {
					// Both radio buttons are set explicitly, so with dhcp radDhcpSet ends checked
					// and radStatic unchecked, and the reverse for static_.
					g_Form.radDhcpSet.Checked = addressing_ == E_IPAddressing.dhcp;
					g_Form.radStatic.Checked = addressing_ == E_IPAddressing.static_;
				}
			}
			catch(Exception ex_){
				pException.ProcessException(ex_, true);
			}
		}


		/* *********************************************************************/
		/// <summary>   method to Set the connection ip address.	 </summary>
		/// <param name="address_">   The address.	 </param>
		public static void SetIni_ConnectionIPAddress(Int64 address_)
		{
			try
			{
				// The field is updated before the form check, so the value is kept and later saved
				// even when the form is closed.
				g_Network_ConnectionIPAddress = address_;

				if(g_FLoaded)
				{
					// Example: 10000000001 is shown as "010000000001", restoring the first octet's
					// lost zero.
					g_Form.ImtbConnectionIPAddress_Text = fillIPAddressWithLeadingZeros(address_.ToString());
				}
			}
			catch(Exception ex_){
				pException.ProcessException(ex_, true);
			}
		}
		/* *********************************************************************/
		/// <summary>   method stores the Camera IP address.	 </summary>
		/// <param name="address_">   The address.	 </param>
		public static void SetIni_CameraIPAddress(Int64 address_)
		{
			try
			{
				g_Network_CameraIPAddress = address_;

				if(g_FLoaded){				
					g_Form.ImtbCameraIPAddress_Text = fillIPAddressWithLeadingZeros(address_.ToString());
				}
			}
			catch(Exception ex_){
				pException.ProcessException(ex_, true);
			}
		}
		/* *********************************************************************/
		/// <summary>   method stores the netmask.	 </summary>
		/// <param name="netmask_">   The netmask.	 </param>
		public static void SetIni_CameraNetmask(Int64 netmask_)
		{
			try
			{
				g_Network_Netmask = netmask_;

				if(g_FLoaded){				
					// A netmask such as 255255000000 already has 12 digits and passes through
					// unchanged.
					g_Form.ImtbNetmask_Text = fillIPAddressWithLeadingZeros(netmask_.ToString());
				}
			}
			catch(Exception ex_){
				pException.ProcessException(ex_, true);
			}
		}
		/* *********************************************************************/
		/// <summary>   method stores the gateway.	 </summary>
		/// <param name="gateway_">   The gateway.	 </param>
		public static void SetIni_CameraGateway(Int64 gateway_)
		{
			try
			{
				g_Network_Gateway = gateway_;

				if(g_FLoaded){				
					g_Form.ImtbGateway_Text = fillIPAddressWithLeadingZeros(gateway_.ToString());
				}
			}
			catch(Exception ex_){
				pException.ProcessException(ex_, true);
			}
		}


		/* *********************************************************************/
		/// <summary>   method to add the leading zeros when populating the ip address textbox.	 </summary>
		/// <param name="address_">   The network IP address.	 </param>
		/// <returns>   A String. with leadind zeros. </returns>
		private static String fillIPAddressWithLeadingZeros(String address_)
		{
			string retVal = "";
			retVal = address_;
			// Prepends zeros one at a time until the length is 12: "1002003004" takes two passes
			// and becomes "001002003004"; a string of 12 or more characters is returned unchanged.
			while (retVal.Length < 12) {
				retVal = "0" + retVal;
			}
			return (retVal);
		}


		/* *********************************************************************/
		/// <summary>   Save the INI file.	 </summary>
		public static void SaveINI(String filename_)
		{
			try
			{
				const string SECTIONTAG = "Network";
				const string IP_ADDRESSING_TAG = "IPAddressing";
				const string CONNECTION_IP_ADDRESS_TAG = "ConnectionIPAddress";
				const string CAMERA_IP_ADDRESS_TAG = "CameraIPAddress";
				const string CAMERA_NETMASK_TAG = "Netmask";
				const string GATEWAY_TAG = "Gateway";
				const string WINDOW_TOP_TAG = "WindowTop";
				const string WINDOW_LEFT_TAG = "WindowLeft";
				//-----------------------------------------
				WritePrivateProfileString(SECTIONTAG, IP_ADDRESSING_TAG, ((int)g_Network_IPAddressing).ToString("d"),filename_); // Save E_IPAddressing enum as int to ini
				WritePrivateProfileString(SECTIONTAG, CONNECTION_IP_ADDRESS_TAG, g_Network_ConnectionIPAddress.ToString(), filename_);
				WritePrivateProfileString(SECTIONTAG, CAMERA_IP_ADDRESS_TAG, g_Network_CameraIPAddress.ToString(), filename_);
				WritePrivateProfileString(SECTIONTAG, CAMERA_NETMASK_TAG, g_Network_Netmask.ToString(), filename_);
				WritePrivateProfileString(SECTIONTAG, GATEWAY_TAG, g_Network_Gateway.ToString(), filename_);
				WritePrivateProfileString(SECTIONTAG, WINDOW_TOP_TAG, g_WindowTop.ToString(), filename_);
				WritePrivateProfileString(SECTIONTAG, WINDOW_LEFT_TAG, g_WindowLeft.ToString(), filename_);
			}		
			catch(Exception ex_)
			{
				pException.ProcessException(ex_, true);
			}	
		}


		/* *********************************************************************/
		/// <summary>   Load the INI.	 </summary>
		/// <remarks>   WHILE MODIFYING ANY LOAD INI, INFLICT LOAD DEFAULTS ALSO!!!
		/// </remarks>
		/// <param name="filename_">   Filename of the file.	 </param>
		public static void LoadINI(String filename_)
		{
			// One buffer serves every read below; readCnt_ tells how many of its characters belong
			// to the latest read.
			System.Text.StringBuilder retVal_ = null;
			int readCnt_ = 0;

            try
            {
                const string SECTIONTAG = "Network";
                const string IP_ADDRESSING_TAG = "IPAddressing";
                const string CONNECTION_IP_ADDRESS_TAG = "ConnectionIPAddress";
                const string CAMERA_IP_ADDRESS_TAG = "CameraIPAddress";
                const string CAMERA_NETMASK_TAG = "Netmask";
                const string GATEWAY_TAG = "Gateway";
                const string WINDOW_TOP_TAG = "WindowTop";
                const string WINDOW_LEFT_TAG = "WindowLeft";

                //-------------------------------------------
                retVal_ = new System.Text.StringBuilder(50);
                // With "" as the default, a missing key yields an empty buffer and a count of 0,
                // which go to uINI.FormatReturnedString like any other value.
                readCnt_ = Convert.ToInt32(GetPrivateProfileString(SECTIONTAG, IP_ADDRESSING_TAG, "", retVal_,50, filename_));
				// The enum's two members give the bounds 0..1 and dhcp is the default; the checked
				// integer is cast back to E_IPAddressing.
				g_Network_IPAddressing = (E_IPAddressing)uUtility.CheckInt32Range(uINI.FormatReturnedString(retVal_, readCnt_),
                    "Network: IP Addressing", (int)E_IPAddressing.static_, (int)E_IPAddressing.dhcp, (int)IP_ADDRESSING_DEFAULT, true, true);

                readCnt_ = Convert.ToInt32(GetPrivateProfileString(SECTIONTAG, CONNECTION_IP_ADDRESS_TAG, "", retVal_,50, filename_));
                // All four address reads share the IP_ADDRESS_MIN..IP_ADDRESS_MAX bounds and
                // differ only in their label and default.
                g_Network_ConnectionIPAddress = uUtility.CheckInt64Range(uINI.FormatReturnedString(retVal_, readCnt_),
                    "Network: Connection IP Address", IP_ADDRESS_MIN, IP_ADDRESS_MAX, CONNECTION_IP_ADDRESS_DEFAULT, true, true);

                readCnt_ = Convert.ToInt32(GetPrivateProfileString(SECTIONTAG, CAMERA_IP_ADDRESS_TAG, "", retVal_,50, filename_));
                g_Network_CameraIPAddress = uUtility.CheckInt64Range(uINI.FormatReturnedString(retVal_, readCnt_),
                    "Network: Camera IP Address", IP_ADDRESS_MIN, IP_ADDRESS_MAX, CAMERA_IP_ADDRESS_DEFAULT, true, true);

                readCnt_ = Convert.ToInt32(GetPrivateProfileString(SECTIONTAG, CAMERA_NETMASK_TAG, "", retVal_,50, filename_));
                g_Network_Netmask = uUtility.CheckInt64Range(uINI.FormatReturnedString(retVal_, readCnt_),
                    "Network: Netmask", IP_ADDRESS_MIN, IP_ADDRESS_MAX, NETMASK_DEFAULT, true, true);

                readCnt_ = Convert.ToInt32(GetPrivateProfileString(SECTIONTAG, GATEWAY_TAG, "", retVal_,50, filename_));
                g_Network_Gateway = uUtility.CheckInt64Range(uINI.FormatReturnedString(retVal_, readCnt_),
                    "Network: Gateway", IP_ADDRESS_MIN, IP_ADDRESS_MAX, GATEWAY_DEFAULT, true, true);

                readCnt_ = Convert.ToInt32(GetPrivateProfileString(SECTIONTAG, WINDOW_TOP_TAG, "", retVal_,50, filename_));
                // The upper bound is the primary screen height minus 100, so a 1080-pixel-high
                // screen allows 0..980, with 0 as the default.
                g_WindowTop = uUtility.CheckInt32Range(uINI.FormatReturnedString(retVal_, readCnt_), "Network Settings: Top", 0, (Screen.PrimaryScreen.Bounds.Height - 100), 0, false, true);

                readCnt_ = Convert.ToInt32(GetPrivateProfileString(SECTIONTAG, WINDOW_LEFT_TAG, "", retVal_,50, filename_));
                g_WindowLeft = uUtility.CheckInt32Range(uINI.FormatReturnedString(retVal_, readCnt_), "Network Settings: Left", 0, (Screen.PrimaryScreen.Bounds.Width - 100), 0, false, true);
            }
            catch (Exception ex_)
            {
                // An exception ends the remaining reads, so fields after the failing key keep the
                // values they had before LoadINI.
                pException.ProcessException(ex_, true);
            }
        }

        #endregion
    }
}
