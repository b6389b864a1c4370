using System;

namespace Dorrezo.Fxr.Common.Util
{
	/// <summary>
	/// Style of a button.
	/// </summary>
	public enum FlatStyle
	{
		Button,
		Flat
	}

	/// <summary>
	/// Unit of measurement.
	/// </summary>
	public enum Unit
	{
		Millimeters,
		Pixel,
		OneHundredOfInch
	}

	/// <summary>
	/// Categories of unhandled exceptions.
	/// </summary>
	[Serializable]
	public enum UnhandledExceptionType
	{
		Timeout,
		NetworkError,
		ServerError,
		TimestampError,
		InvalidCredentials,
		VersionMismatch,
		/// <summary>
		/// Fallback for anything not classified; UnhandledExceptionDialog shows its plain text box
		/// only for this value.
		/// </summary>
		Other
	}
}
