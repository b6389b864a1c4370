using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.CmdLTran.Properties;
using System.Threading;
using System.Security.Cryptography;

namespace Dorrezo.Evlerio.CmdLTran.Message
{
	/// <summary>
	/// Übergibt die Kommandozeile per Windows Message an das Zielprogramm.
	/// </summary>
	/// <seealso cref="Dorrezo.Evlerio.CmdLTran.Message.NativeMethods"/>
	/// <seealso cref="Dorrezo.Evlerio.CmdLTran.Message.ITargetAppNotifier"/>
	internal class WndMessageNotifier : ITargetAppNotifier
	{
		#region Private member variables ----------------------------------------------
		private const String _ReceiverWindowName = "DORREZO_RECEIVER_WIN_NAME";
		private const String _DorrezoEventName = "DORREZO_GDT_EVENT_NAME";
		private CmdLineParameter _CmdLineParameter;
		private AppConfigOptions _AppOptions;
		/// <summary>
		/// Konstante: maximale Millisekunden, bis zum vom Named Event signalisiertem Erhalt an VFA
		/// Default: 900.000ms, 15min
		/// </summary>
		private const int _MutexTimeout = 900000;
		#endregion Private member variables

		#region Constructors ------------------------------------------------------
		public WndMessageNotifier(CmdLineParameter cmdLineParameter, AppConfigOptions appOptions)
		{
			this._CmdLineParameter  = cmdLineParameter;
			this._AppOptions        = appOptions;
		}
		#endregion Constructors


		#region Public methods --------------------------------------------------------
		public void NotifyTargetApp(String appPath)
		{
			// UTF-16 bytes, so cbData is twice the character count; e.g. a 10-character command
			// line sends 20 bytes.
			Encoding encoding           = new UnicodeEncoding();
			Byte[] bytes                = encoding.GetBytes(this._CmdLineParameter.CmdLine);
			// The event is created before sending so a confirmation signalled right after the
			// message cannot be missed.
			using (EventWaitHandle waitHandle  = CreateWaitableEvent())
			{


				IntPtr targetWnd = FindReceiverWindow(appPath);
				// If no window appears after all retries, the method returns without sending or
				// waiting.
				if (targetWnd != IntPtr.Zero)
				{
					NativeMethods.COPYDATASTRUCT windowTag = CreateMessageStruct(bytes);
					SendWndMessage(targetWnd, windowTag, bytes);
					WaitForReturnEvent(waitHandle);
				}
			}
		}
		#endregion
		#region Private methods -------------------------------------------------------
		/// <summary>
		/// Startet das Programm, das die Datei verarbeiten soll
		/// </summary>
		/// <param name="appPath">Pfad zum Programm, das die GDT-Datei verarbeiten soll</param>
		/// <exception cref="FileNotFoundException">bei Nichtfindung der angegebenen Datei.</exception>
		private void StartTargetApp(String appPath)
		{
			if (File.Exists(appPath) == false)
			{
				throw new FileNotFoundException("Programm", appPath);
			}
			ProcessStartInfo startInfo  = new ProcessStartInfo();
			startInfo.WorkingDirectory  = Path.GetDirectoryName(appPath);
			startInfo.FileName          = appPath;
			Process.Start(startInfo);
		}



		/// <summary>
		/// Sucht das Empfangsfenster und startet bei Bedarf das Zielprogramm.
		/// </summary>
		IntPtr FindReceiverWindow(string appPath)
		{
			IntPtr result = NativeMethods.FindWindow(null, _ReceiverWindowName);
			if (result == IntPtr.Zero)
			{
				this.StartTargetApp(appPath);
				int counter = 0;

				// The post-increment runs the loop FindWndRetryCount + 1 times; with defaults 241
				// tries at 500 ms, about two minutes.
				while ((counter++) <= this._AppOptions.FindWndRetryCount)
				{
					System.Threading.Thread.Sleep(this._AppOptions.FindWndRetryWaitTime);
					result = NativeMethods.FindWindow(null, _ReceiverWindowName);

					if (result != IntPtr.Zero)
					{
						break;
					}
				}
			}
			return result;
		}



		/// <summary>
		/// Erstellt das benannte Event für die Rückmeldung des Zielprogramms.
		/// </summary>
		private EventWaitHandle CreateWaitableEvent()
		{
			// Auto-reset: one confirmation releases one wait and the event resets itself.
			EventWaitHandle result = GdtNamedEvent.Create(false, EventResetMode.AutoReset, _DorrezoEventName);

			if (result == null)
			{
				throw new ApplicationException("Die Kommunikation zum externen Programm kann nicht aufgebaut werden.");
			}
			return result;
		}
		

		/// <summary>
		/// Wartet auf die Rückmeldung des Zielprogramms.
		/// </summary>
		private void WaitForReturnEvent(EventWaitHandle waitHandle)
		{
			// wertet das Eventhandling aus
			// solange Event nicht ausgelöst ist kommt die CPU nicht zum Zug!
			if (!waitHandle.WaitOne(_MutexTimeout))
			{
				throw new ApplicationException(Resources.MessageProcessingStopped);
			}
		}



		/// <summary>
		/// Creates the WinAPI COPYDATASTRUCT structure for the window message
		/// to be sent via WinAPI.
		/// </summary>
		private NativeMethods.COPYDATASTRUCT CreateMessageStruct(Byte[] bytes)
		{
			NativeMethods.COPYDATASTRUCT localStructure;


			localStructure      = new NativeMethods.COPYDATASTRUCT();
			localStructure.dwData = NativeMethods.CmdLineTransfer;
			localStructure.cbData = bytes.Length;
			// Unmanaged memory is used because the data must stay at a fixed address during
			// SendMessage; SendWndMessage frees it.
			localStructure.lpData = NativeMethods.HeapAlloc(
				NativeMethods.GetProcessHeap(),
				NativeMethods.HEAP_ZERO_MEMORY,
				localStructure.cbData
			);
			Marshal.Copy(bytes, 0, localStructure.lpData, bytes.Length);


			return localStructure;
		}



		/// <summary>
		/// Sends the message to VFA.
		/// </summary>
		private void SendWndMessage(IntPtr wnd, NativeMethods.COPYDATASTRUCT tag, Byte[] bytes)
		{
			// SendMessage is synchronous, so the block can be freed right after it returns.
			int result = NativeMethods.SendMessage(wnd, NativeMethods.WM_COPYDATA, 0, ref tag);
			NativeMethods.HeapFree(NativeMethods.GetProcessHeap(), 0, tag.lpData);

			// The receiver's return value 1 means accepted and 2 means processing stopped;
			// anything else counts as a failed send.
			if (result != 1)
			{
				if (result == 2)
				{
					throw new ApplicationException(Resources.MessageProcessingStopped);
				}
				else
				{
					throw new ApplicationException(Resources.SendingMessageFailed);
				}
			}
		}
		#endregion
	}
}
