using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.Wrapper
{
	/// <summary>
	/// Represents a diagnosis.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("DiagnosisInfo-> Code: {Code}, Sureness: {Sureness}, AgeAbove70: {AgeAbove70}")]
	[XmlRoot(ElementName = "DiagnosisInfo", Namespace = "Dorrezo.Evlerio.Security.Wrapper")]
	public class DiagnosisInfo : Diagnosis
	{
		#region public properties
		
		/// <summary>
		/// Gets the sureness.
		/// </summary>
		public string Sureness { get; set; }

		/// <summary>
		/// Gets a value indicating whether this instance has to set the age above 70.
		/// </summary>
		public bool AgeAbove70 { get; set; }
		
		#endregion

		#region constructors

		/// <summary>
		/// Initializes a new instance of the DiagnosisInfo class.
		/// </summary>
		public DiagnosisInfo()
		{
		}

		#endregion
	}
}
