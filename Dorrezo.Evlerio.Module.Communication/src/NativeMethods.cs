/*
 * Builds the path of arial.ttf in the Windows fonts folder, asking shell32 for that folder; the
 * class has only static members and a private constructor.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

using Microsoft.Win32.SafeHandles;


namespace Dorrezo.Evlerio.Module.Communication
{
	[System.Security.SuppressUnmanagedCodeSecurity]
	internal sealed class NativeMethods
	{
		#region API Declarations

		private const int _CSIDL_FONTS = 0x14;	/* windows\fonts */

		[DllImport("shell32.dll", EntryPoint = "SHGetFolderPath")]
		private static extern int SHGetFolderPath(IntPtr hwndOwner, int nFolder, IntPtr hToken, uint dwFlags,
												  [Out] StringBuilder pszPath);

		#endregion API Declarations

		private NativeMethods()
		{}


		/// <summary>
		/// gets the arial font for the russian pdfs
		/// </summary>
		/// <returns></returns>
		public static string GetArialFont4RussianPDF()
		{
			string arialpath = null;
			StringBuilder path = new StringBuilder(260);
			// The result code is not read; if the buffer stays empty the path becomes the
			// separator followed by arial.ttf.
			SHGetFolderPath(IntPtr.Zero,_CSIDL_FONTS, IntPtr.Zero,0,path);	
			arialpath = path.ToString() + System.IO.Path.DirectorySeparatorChar.ToString() + "arial.ttf";
			return arialpath;
		}

	}
}
