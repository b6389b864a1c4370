namespace Dorrezo.Evlerio.Beo.HausarztPlus.Analyses
{
	/// <summary>
	/// Klasse Referenz.
	/// </summary>
	public class Reference
	{
		#region public-properties
		/// <summary>
		/// ID
		/// </summary>
		public string ID { get; set; }

		/// <summary>
		/// Referenz Typ
		/// </summary>
		public ReferenceType referenceTyp { get; set; }
		#endregion public-properties
	}
}
