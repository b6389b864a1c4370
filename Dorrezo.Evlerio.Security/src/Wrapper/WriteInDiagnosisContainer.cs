using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.Wrapper
{
	/// <summary>
	/// Contains a write in diagnosis list.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("WriteInDiagnosisContainer -> WriteInDiagnoses: {Diagnoses.Count}")]
	public class WriteInDiagnosisContainer : DiagnosesContainer
	{
		#region constructors

		/// <summary>
		/// Initializes a new instance of the WriteInDiagnosisContainer class.
		/// </summary>
		public WriteInDiagnosisContainer()
		{
		}

		#endregion

		#region public methods

		/// <summary>
		/// Determines whether the specified code is a write in diagnosis code.
		/// </summary>
		/// <param name="code">The write in diagnosis code to test.</param>
		/// <param name="isAssured">The flag if the write in diagnosis is assured.</param>
		/// <param name="isSuspicious">The flag if the write in diagnosis is suspicious.</param>
		/// <returns>
		/// True, if the code is a write in diagnosis code, otherwise it returns false.
		/// </returns>
		public bool IsWriteInDiagnosis(string code, bool isAssured, bool isSuspicious)
		{
			bool ok = false;

			foreach (Diagnosis d in this.Diagnoses)
			{
				WriteInDiagnosis wd = d as WriteInDiagnosis;

				if (wd != null)
				{
					// The code must match, and at least one requested flag must be set on the
					// stored diagnosis as well. Passing both flags false always gives false.
					if (wd.Code.Equals(code) && ((isAssured && wd.IsAssured) || (isSuspicious && wd.IsSuspicious)))
					{
						ok = true;
						break;
					}
				}
			}

			return ok;
        }
        
		/// <summary>
		/// Adds the specified write in diagnosis.
		/// </summary>
		/// <param name="v">The write in diagnosis to add.</param>
		public void Add(WriteInDiagnosis v)
		{
			// The duplicate check covers every diagnosis in the list by code, and the first one
			// added is kept.
			if (this.Diagnoses.Find(p => p.Code.Equals(v.Code)) == null)
				this.Diagnoses.Add(v);
		}

		#endregion
	}
}
