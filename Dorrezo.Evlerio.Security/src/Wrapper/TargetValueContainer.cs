using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.Wrapper
{
	/// <summary>
	/// Contains a target value list of morbi RSA.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("TargetValueContainer -> TargetValues: {TargetValues.Count}")]
	public class TargetValueContainer
	{
		#region public properties

		/// <summary>
		/// Gets the target values.
		/// </summary>
		public List<TargetValue> TargetValues { get; set; }

		/// <summary>
		/// Gets the cycle check.
		/// </summary>
		public long CycleCheck { get; set; }

		/// <summary>
		/// Gets the time range, which can be day, week, month, quarter or year.
		/// </summary>
		public string TimeRange { get; set; }

		/// <summary>
		/// Gets the count of target values.
		/// </summary>
		[XmlIgnore]
		public long Count { get { return this.TargetValues.Count; } }

		#endregion

		#region constructors

		/// <summary>
		/// Initializes a new instance of the TargetValueContainer class.
		/// </summary>
		public TargetValueContainer()
		{
			// TimeRange stays null here. IsOutOfDate calls ToLower on it, so it must be set first.
			this.TargetValues = new List<TargetValue>();
		}

		#endregion

		#region public methods

		/// <summary>
		/// Finds the target value by a specified code.
		/// </summary>
		/// <param name="code">The code for query.</param>
		/// <returns>The specified target value.</returns>
		public TargetValue FindBy(string code)
		{
			// Case-sensitive match where the first hit wins and none gives null. Every stored Code
			// must be non-null.
			return this.TargetValues.Find(p => p.Code.Equals(code));
		}

		/// <summary>
		/// Adds a target value.
		/// </summary>
		/// <param name="v">The target value to add.</param>
		public void Add(TargetValue v)
		{
			// A code already present is ignored and the first instance is kept.
			if (this.TargetValues.Find(p => p.Code.Equals(v.Code)) == null)
				this.TargetValues.Add(v);
		}

		#endregion
	}
}
