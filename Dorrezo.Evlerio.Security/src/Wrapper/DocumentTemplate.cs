using System;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
	/// <summary>
	/// Represents a document template.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("DocumentTemplate -> ID: {Id}, Name: {Name}, DocumentTemplateType: {DocumentTemplateType}, HasToBeArchievedAsPDF: {HasToBeArchievedAsPDF}")]
	public class DocumentTemplate : BaseInformation
	{
		#region public properties

		/// <summary>
		/// Gets the type of the document template.
		/// </summary>
		public string DocumentTemplateType { get; set; }

		/// <summary>
		/// Gets a value indicating whether this instance has to be archived as PDF.
		/// </summary>
		public bool HasToBeArchievedAsPDF { get; set; }

		#endregion

		#region constructors

		/// <summary>
		/// Initializes a new instance of the DocumentTemplate class.
		/// </summary>
		public DocumentTemplate()
		{
		}

		#endregion
	}
}
