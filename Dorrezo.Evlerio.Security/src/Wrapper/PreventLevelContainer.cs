using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.Wrapper
{
	/// <summary>
	/// Contains a prevent level list of morbi RSA.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("PreventLevelContainer -> PreventLevels: {PreventLevels.Count}")]
	public class PreventLevelContainer
	{
		#region public properties

		/// <summary>
		/// Gets the prevent levels.
		/// </summary>
		public List<PreventLevel> PreventLevels { get; set; }

		/// <summary>
		/// Gets the count of prevent levels.
		/// </summary>
		[XmlIgnore]
		public long Count { get { return this.PreventLevels.Count; } }

		#endregion

		#region constructors

		/// <summary>
		/// Initializes a new instance of the PreventLevelContainer class.
		/// </summary>
		public PreventLevelContainer()
		{
			this.PreventLevels = new List<PreventLevel>();
		}

		#endregion

		#region public methods

		/// <summary>
		/// Finds the prevent level by a specified code.
		/// </summary>
		/// <param name="code">The code for query.</param>
		/// <returns>The specified prevent level.</returns>
		public PreventLevel FindBy(string code)
		{
			// Case-sensitive match where the first hit wins and none gives null. Every stored Code
			// must be non-null.
			return this.PreventLevels.Find(p => p.Code.Equals(code));
		}

		/// <summary>
		/// Adds a prevent level.
		/// </summary>
		/// <param name="v">The prevent level to add.</param>
		public void Add(PreventLevel v)
		{
			// A code already present is ignored and the first instance is kept, so repeated codes
			// in parsed XML keep the first.
			if (this.PreventLevels.Find(p => p.Code.Equals(v.Code)) == null)
				this.PreventLevels.Add(v);
		}

		#endregion
	}
}
