using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.Wrapper
{
	/// <summary>
	/// Contains an urgent diagnosis list.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("UrgentDiagnosesContainer -> UrgentDiagnoses: {UrgentDiagnoses.Count}")]
	public class UrgentDiagnosesContainer : DiagnosesContainer
	{
		#region constructors

		/// <summary>
		/// Initializes a new instance of the UrgentDiagnosesContainer class.
		/// </summary>
		public UrgentDiagnosesContainer()
		{
		}

		#endregion

		#region public methods

		/// <summary>
		/// Finds an urgent diagnosis by the specified code and date.
		/// </summary>
		/// <param name="code">The diagnosis code.</param>
		/// <param name="date">The date.</param>
		/// <returns>The urgent diagnosis. If the endered code isn't urgent then returns null.</returns>
		public UrgentDiagnosis FindBy(string code, DateTime date)
		{
			// One trailing '-' is removed, so a code with the dash matches the stored code without
			// it.
			if (code.EndsWith("-"))
				code = code.Substring(0, code.Length - 1);

		    UrgentDiagnosis urgentDiagnosis = null;

			foreach (Diagnosis d in this.Diagnoses)
			{
				UrgentDiagnosis ud = d as UrgentDiagnosis;

				if (ud != null)
				{
					// A MinValue From or Until means that side is open. The bounds are inclusive,
					// and the first match in list order is returned.
					if (ud.Code.Equals(code) && (ud.From > DateTime.MinValue ? ud.From <= date : true) && (ud.Until > DateTime.MinValue ? ud.Until >= date : true))
					{
						urgentDiagnosis = ud;
                        break;
					}
				}
			}

			return urgentDiagnosis;
		}

		/// <summary>
		/// Adds the specified urgent diagnosis.
		/// </summary>
		/// <param name="v">The urgent diagnosis to add.</param>
		public void Add(UrgentDiagnosis v)
		{
			// The duplicate check covers every diagnosis in the list, not only urgent ones.
			if (!this.Diagnoses.Exists(p => p.Code.Equals(v.Code)))
			    this.Diagnoses.Add(v);
		}

        /// <summary>
		/// Determines whether the specified code is an urgent diagnosis code.
		/// </summary>
		/// <param name="code">The urgent diagnosis code to test.</param>
		/// <param name="date">The date for query.</param>
		/// <returns>True, if the code is an urgent diagnosis code, otherwise it returns false.</returns>
		public bool IsUrgentDiagnosis(string code, DateTime date)
		{
            // A null or empty code returns false without searching, since FindBy calls EndsWith on
            // it.
            if (!string.IsNullOrEmpty(code))
			    return this.FindBy(code, date) != null;

            return false;
		}

		#endregion
	}
}
