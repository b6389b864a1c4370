#region Using Directives


#endregion Using Directives

namespace Dorrezo.Evlerio.Module.Imaging
{
	/// <summary>
	/// Hilfsklasse mit modulweiten statischen Zeichenfolgen
	/// </summary>
	public sealed class Constants
	{
		// Applikationsweite Konstanten
		public const string Key =							"/System/Imaging/";
		/// <summary>
		/// Entries under this key hold the per-service scan settings, while the key names below
		/// name single values stored inside it.
		/// </summary>
		public const string KeyScanConfig =					"/System/Imaging/ScanConfig/";
		/// <summary>
		/// Names the setting that picks which imaging service runs, for example the scanner or the
		/// folder import.
		/// </summary>
		public const string ServiceKey =					"Service";
		/// <summary>
		/// The folder import only starts when the directory stored under this key exists.
		/// </summary>
		public const string FolderPathKey =					"FolderPath";
		public const string FolderFilterKey =				"FolderFilter";
		public const string FolderDeleteKey =				"FolderDelete";
		public const string FolderEntryNameKey =			"FolderEntryName";
		public const string FolderFileDescriptionKey =		"FolderFileDescription";
		/// <summary>
		/// Constsant for storing the last imaging device
		/// </summary>
		public const string ScanLastDevice =				"ScanLastDevice";
		/// <summary>
		/// Constsant for storing the scan image option "Brightness"
		/// </summary>
		public const string ScanImgOption_Brightness = "Brightness";
		/// <summary>
		/// Constsant for storing the scan image option "Contrast"
		/// </summary>
		public const string ScanImgOption_Contrast = "Contrast";
		/// <summary>
		/// Constsant for storing the scan image option "Size"
		/// </summary>
		public const string ScanImgOption_Size = "Size";
		/// <summary>
		/// Constsant for storing the scan image option "Grayscale"
		/// </summary>
		public const string ScanImgOption_Grayscale = "Grayscale";
		/// <summary>
		/// Constsant for storing the scan image option "AskMorePages"
		/// </summary>
		public const string ScanImgOption_AskMorePages = "AskMorePages";

		/// <summary>
		/// Initializes a new instance of the <see cref="Constants"/> class.
		/// </summary>
		private Constants()
		{
		}
	}
}
