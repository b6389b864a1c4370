using System;
using System.Runtime.InteropServices;


namespace Dorrezo.Evlerio.CmdLTran.Message
{
	/// <summary>
	/// WIN API-Methoden inclusVertreter Objekt für den Transfer des zu übertragenden Dokument
	/// </summary>
	/// <seealso cref="Dorrezo.Evlerio.CmdLTran.Message.WndMessageNotifier"/>
	internal static class NativeMethods
	{
		#region Member variables ------------------------------------------------------
		/// <summary>
		/// Identifikationsnummer einer CopyData Message
		/// </summary>
		public const int WM_COPYDATA = 0x4a;


		/// <summary>
		/// Field layout and order must match the Win32 COPYDATASTRUCT, because it is passed by
		/// reference to SendMessage.
		/// </summary>
		public struct COPYDATASTRUCT
		{
			public IntPtr dwData;
			public int cbData;
			public IntPtr lpData;
		}


		/// <summary>
		/// Identifiziert uns als Empfaenger einer Windows Message.
		/// </summary>
		public static readonly IntPtr CmdLineTransfer = new IntPtr(1001);
		#endregion


		#region WIN API-Methoden
		[DllImport("user32", CharSet = CharSet.Auto)]
		public static extern int SendMessage(IntPtr hwnd, int wMsg, IntPtr wParam, IntPtr lParam);
		// We need two overloads because of the different types of the last parameter.


		/// <summary>
		/// Sendet eine WindowsMessage an einen anderen Prozess
		/// </summary>
		[DllImport("user32", CharSet = CharSet.Auto)]
		public static extern int SendMessage(IntPtr hwnd, int wMsg, int wParam, ref COPYDATASTRUCT lParam);


		/// <summary>
		/// Liefert das Handle eines Windows-Fensters, das eine angegebene Klasse besitzt und den angegebenen Fenstertitel hat.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern IntPtr FindWindow(string strclassName, string strWindowName);

		[DllImport("kernel32")]
		public static extern IntPtr GetProcessHeap();
		
		
		/// <summary>
		/// With HEAP_ZERO_MEMORY the block starts zeroed; each allocation must be released with
		/// HeapFree on the same heap.
		/// </summary>
		[DllImport("kernel32.dll", SetLastError=true)]
		public static extern IntPtr HeapAlloc(IntPtr hHeap, int dwFlags, int dwBytes);
		
		
		[DllImport("kernel32.dll", SetLastError=true)]
		public static extern bool HeapFree(IntPtr hHeap, uint dwFlags, IntPtr lpMem);


		public const int HEAP_ZERO_MEMORY = 0x00000008;
		#endregion
	}
}
