using System;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
	/// <summary>
	/// Represents a write in diagnosis.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("WriteInDiagnosis -> Code: {Code}, IsAssured: {IsAssured}, IsSuspicious: {IsSuspicious}")]
	public class WriteInDiagnosis : Diagnosis
	{
		#region public properties

		/// <summary>
		/// Gets a value indicating whether this instance is assured.
		/// </summary>
		public bool IsAssured { get; set; }

		/// <summary>
		/// Gets a value indicating whether this instance is suspicious.
		/// </summary>
		public bool IsSuspicious { get; set; }

		#endregion

		#region constructors

		/// <summary>
		/// Initializes a new instance of the WriteInDiagnosis class.
		/// </summary>
		public WriteInDiagnosis()
		{
		}

		#endregion
	}
}
