using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.Wrapper
{
	/// <summary>
	/// Contains an OPS list to validate the operation code.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("OPSAssignmentContainer -> OPSAssignment: {OPSAssignments.Count}")]
	public class OPSAssignmentContainer
	{
        #region public properties

        /// <summary>
        /// Gets the OPS assignments.
        /// </summary>
        public List<OPSAssignment> OPSAssignments { get; set; }

        /// <summary>
        /// Gets the count of OPS assignments.
        /// </summary>
        [XmlIgnore]
		public long Count { get { return this.OPSAssignments.Count; } }

		#endregion

		#region constructors

		/// <summary>
		/// Initializes a new instance of the OPSAssignmentContainer class.
		/// </summary>
		public OPSAssignmentContainer()
		{
			this.OPSAssignments = new List<OPSAssignment>();
		}

		#endregion

		#region public methods

		/// <summary>
		/// Adds the specified OPS assignment.
		/// </summary>
		/// <param name="v">The OPS assignment.</param>
		public void Add(OPSAssignment v)
		{
			// The new start date is used as the reference date. An entry with the same cypher and
			// OPS whose window covers that start counts as present, and the new one is dropped.
			if (!this.Exists(v.Cypher, v.DayDateValidFrom, v.OPS))
				this.OPSAssignments.Add(v);
		}

		/// <summary>
		/// Determines whether the specified code is exist.
		/// </summary>
		/// <param name="cypher">The name of the cypher.</param>
		/// <returns>True, if it exists, otherwise it returns false.</returns>
		public bool Exists(string cypher)
		{
			// Uses case sensitive comparsion for max. performance!
			return this.OPSAssignments.Exists(p => p.Cypher.Equals(cypher));
		}

		/// <summary>
		/// Determines whether the specified code is exist.
		/// </summary>
		/// <param name="cypher">The name of the cypher.</param>
		/// <param name="date">The date for query.</param>
		/// <returns>True, if it exists, otherwise it returns false.</returns>
		public bool Exists(string cypher, DateTime date)
		{
			// Case-insensitive and date-bound through Matches, unlike Exists(string) and
			// FindBy(string).
			return this.OPSAssignments.Exists(p => p.Matches(cypher, date));
        }

		/// <summary>
		/// Determines whether the specified code is exist.
		/// </summary>
		/// <param name="cypher">The name of the cypher.</param>
		/// <param name="date">The date for query.</param>
		/// <param name="ops">the OPS code for query.</param>
		/// <returns>True, if it exists, otherwise it returns false.</returns>
		public bool Exists(string cypher, DateTime date, string ops)
		{
			return this.OPSAssignments.Exists(p => p.Matches(cypher, date, ops));
		}

		/// <summary>
		/// Finds a list of OPS assignments for the specified cypher.
		/// </summary>
		/// <param name="cypher">The name of the cypher to find.</param>
		/// <returns>The found list of OPS assignments.</returns>
		public List<OPSAssignment> FindBy(string cypher)
		{
			// Case-sensitive and date-blind. Returns an empty list, not null, when none is found.
			return this.OPSAssignments.FindAll(p => p.Cypher.Equals(cypher));
		}

		/// <summary>
		/// Finds a list of OPS assignments for the specified cypher and date.
		/// </summary>
		/// <param name="cypher">The name of the cypher to find.</param>
		/// <param name="date">The date.</param>
		/// <returns>The found list of OPS assignments.</returns>
		public List<OPSAssignment> FindBy(string cypher, DateTime date)
		{
			return this.OPSAssignments.FindAll(p => p.Matches(cypher, date));
        }

		/// <summary>
		/// Finds a list of OPS assignments for the specified cypher and OPS.
		/// </summary>
		/// <param name="cypher">The name of the cypher to find.</param>
		/// <param name="date">The date.</param>
		/// <param name="ops">The operation code. </param>
		/// <returns>
		/// The found list of OPS assignments.
		/// </returns>
		public List<OPSAssignment> FindBy(string cypher, DateTime date, string ops)
		{
			return this.OPSAssignments.FindAll(p => p.Matches(cypher, date, ops));
		}

        /// <summary>
		/// Determines whether the specified OPS is a valid OPS assignment.
		/// </summary>
		/// <param name="cypher">The search string #1</param>
		/// <param name="date">The reference date</param>
		/// <param name="ops">The search string #2</param>
        /// <returns>True, if the specified cypher is an OPS assignment code, otherwise it returns false.</returns>
        public bool IsValidOPSAssignment(string cypher, DateTime date, string ops)
		{
            // Same test as Exists with all three arguments.
            return this.Exists(cypher, date, ops);
		}

		/// <summary>
		/// Parses the element and adds it to this instance.
		/// </summary>
		/// <param name="ele">The XML element.</param>
		public void ParseAndAdd(XmlElement ele)
		{
			OPSAssignment a = new OPSAssignment();
			a.Cypher = XMLHelper.GetAttribute(ele, SR.ABRD1416_Leistung);
			a.OPS = XMLHelper.GetAttribute(ele, SR.ABRD1416_O);
			// Any value other than "0" counts as localization required.
			a.LocalizationRequired = !XMLHelper.GetAttribute(ele, SR.ABRD1416_Localisation).Equals("0");
			a.DayDateValidFrom = XMLHelper.GetAttributeDateTime(ele, SR.ABRD1416_ValidFrom);
			a.DayDateValidUntil = XMLHelper.GetAttributeDateTime(ele, SR.ABRD1416_ValidUntil);
			// Goes through Add, so the date-based duplicate check applies.
			this.Add(a);
		}

		#endregion
	}
}
