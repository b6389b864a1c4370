using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.Wrapper
{
	/// <summary>
	/// Represents an OPS assignment to validate the operation code.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("OPSAssignment -> Cypher: {Cypher}, OPS: {OPS}, LocalizationRequired: {LocalizationRequired}, DayDateValidFrom: {DayDateValidFrom}, DayDateValidUntil: {DayDateValidUntil}")]
	public class OPSAssignment : BaseInformation
	{
		#region public properties

		/// <summary>
		/// Gets or sets the name of the cypher.
		/// </summary>
		/// <value>
		/// The name of the cypher.
		/// </value>
		public string Cypher { get { return this.Name; } set { this.Name = value; } }

		/// <summary>
		/// Gets the OPS code.
		/// </summary>
		public string OPS { get; set; }

		/// <summary>
		/// Gets a value indicating whether [localization required].
		/// </summary>
		/// <value>
		///   <c>true</c> if [localization required]; otherwise, <c>false</c>.
		/// </value>
		public bool LocalizationRequired { get; set; }

		#endregion

		#region constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="OPSAssignment"/> class.
		/// </summary>
		public OPSAssignment()
		{
		}

		#endregion

		#region public methods

		/// <summary>
		/// Returns true, if a matching assignment exists
		/// </summary>
		/// <param name="cypher">The search string</param>
		/// <param name="date">The reference date</param>
		public bool Matches(string cypher, DateTime date)
		{
			// Cypher wraps Name and is compared ignoring case. A MinValue bound means that side of
			// the inclusive window is open.
			return this.Cypher.Equals(cypher, StringComparison.InvariantCultureIgnoreCase) 
				&& (DayDateValidFrom > DateTime.MinValue ? DayDateValidFrom <= date : true) 
				&& (DayDateValidUntil > DateTime.MinValue ? DayDateValidUntil >= date : true);
		}

		/// <summary>
		/// Returns true, if a matching assignment exists
		/// </summary>
		/// <param name="cypher">The search string #1</param>
		/// <param name="date">The reference date</param>
		/// <param name="ops">The search string #2</param>
		public bool Matches(string cypher, DateTime date, string ops)
		{
			// Same as the two-argument overload, plus the OPS code must match ignoring case.
			// Stored OPS must be non-null.
			return this.Cypher.Equals(cypher, StringComparison.InvariantCultureIgnoreCase)
			 &&this.OPS.Equals(ops, StringComparison.InvariantCultureIgnoreCase)
				&& (DayDateValidFrom > DateTime.MinValue ? DayDateValidFrom <= date : true)
				&& (DayDateValidUntil > DateTime.MinValue ? DayDateValidUntil >= date : true);
		}

		#endregion
	}
}
