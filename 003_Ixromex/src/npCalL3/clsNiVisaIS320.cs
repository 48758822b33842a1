/*
 * Talks to one USB instrument over a VISA message-based session by writing raw bytes and reading a
 * reply of a fixed length. OpenSession must succeed before SendAndReceive is called. The first
 * OpenSession searches the USB resources and remembers the matching resource string, and later
 * calls open that string directly. The resource manager and the session are static and shared by
 * every instance.
 */
using System.Collections.Generic;
using NationalInstruments.Visa;
using Ixromex.npException;

namespace Ixromex.npCalL3 {
	internal sealed class clsNiVisaIS320	{
		/// <summary>
		/// Static, so all instances share whichever session was opened last.
		/// </summary>
		private static MessageBasedSession p_MBSession;
		private static ResourceManager p_ResMan;
		/// <summary>
		/// Counts live instances so the finalizer disposes the shared manager only when the last
		/// one goes.
		/// </summary>
		private static int p_Instances;

		private bool p_CameraFound;
		private string p_ResourceStr = "";
		private IEnumerable<string> p_ResourceList;
		private bool p_SessionIsOpen;

		public clsNiVisaIS320()	{	System.Threading.Interlocked.Increment(ref p_Instances); p_ResMan = new ResourceManager();	}

		~clsNiVisaIS320() {	if (System.Threading.Interlocked.Decrement(ref p_Instances) == 0 && p_ResMan != null) p_ResMan.Dispose();	}

		public bool OpenSession()	{
			var pE = false;

			if (p_SessionIsOpen) return false;   //already open, return no error

			try	{
				if (p_CameraFound) {
					p_MBSession = (MessageBasedSession)p_ResMan.Open(p_ResourceStr);
					p_SessionIsOpen = true;
				}
				else if (!p_CameraFound) {
					p_ResourceList = p_ResMan.Find("USB?*");
					foreach (var s in p_ResourceList) {
						// A resource string shorter than 22 characters makes Substring throw,
						// which the catch turns into false.
						if (s.Substring(0, 22) == "USB0::0x1553::0x3500::") {
							p_ResourceStr = s;
							p_MBSession = (MessageBasedSession)p_ResMan.Open(p_ResourceStr);
							p_CameraFound = true;
							// The probe session is disposed; the session is opened again below
							// once the camera has been found.
							p_MBSession.Dispose();
						}
					}

					//if camera can't be detected, don't assume it's plugged in
					if (!p_CameraFound) return false;

					// If several resources match, the last matching string is the one opened.
					p_MBSession = (MessageBasedSession)p_ResMan.Open(p_ResourceStr);
					p_SessionIsOpen = true;
				}

				return true;
			}
			catch (System.Exception){ if (pE) CloseSession(); return false; }
		}
		
		public void CloseSession() {
			try {
				if (p_SessionIsOpen) {
					p_MBSession.Dispose();
					p_SessionIsOpen = false;
				}
			}
			catch (System.Exception e)	{
				pException.ProcessException(e, true);
			}
		}

		/// <summary>
		/// On failure the exception is reported and bRec_ is null, so callers must check for null.
		/// </summary>
		public void SendAndReceive(ref byte[] bSend_, out byte[] bRec_, int bytesToReceive_) {
			try {
				p_MBSession.RawIO.Write(bSend_);
				bRec_ = p_MBSession.RawIO.Read(bytesToReceive_);
			}
			catch (System.Exception e) {
				pException.ProcessException(e, true);
				bRec_ = null;
			}
		}
	}
}
