/*
 * Defines a sort order for diagnoses in which every non-continuous diagnosis comes before every
 * continuous one; among the non-continuous ones, those without a date come first, then dated ones
 * from the latest to the earliest.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Dorrezo.Fxr.Elements
{
#region -- DiagnosisDateComparer --
	internal class DiagnosisDateComparer : IComparer, IComparer< Diagnosis >
	{
		public int Compare( object a, object b )
		{
			// The "as" casts turn an argument that is not a Diagnosis into null, so the guards
			// below reject it as a missing argument.
			Diagnosis diagnosisA = a as Diagnosis;
			Diagnosis diagnosisB = b as Diagnosis;

			Dorrezo.Common.Guard.ArgumentNotNull( diagnosisA, "diagnosisA" );
			Dorrezo.Common.Guard.ArgumentNotNull( diagnosisB, "diagnosisB" );

			return Compare( diagnosisA, diagnosisB );
		}

		public int Compare( Diagnosis diagnosisA, Diagnosis diagnosisB )
		{
			Dorrezo.Common.Guard.ArgumentNotNull( diagnosisA, "diagnosisA" );
			Dorrezo.Common.Guard.ArgumentNotNull( diagnosisB, "diagnosisB" );

			if (diagnosisA == diagnosisB)
			{
                return 0;
			}

            // Continuity is checked before dates, so two continuous diagnoses compare equal
            // whatever their dates.
            if (diagnosisA.IsContinuous && diagnosisB.IsContinuous)
                return 0;
            if (!diagnosisA.IsContinuous && diagnosisB.IsContinuous)
                return -1;
            if (diagnosisA.IsContinuous && !diagnosisB.IsContinuous)
                return 1;
			
            // Two undated diagnoses tie, and one undated diagnosis sorts before a dated one.
            if (diagnosisA.Date == null)
				return diagnosisB.Date == null ? 0 : -1;
			
            if (diagnosisB.Date == null)
				return 1;
			
            // The order is reversed here, so the later date returns -1 and sorts first.
            if ((DateTime)diagnosisA.Date > (DateTime)diagnosisB.Date)
				return -1;
			
            if ((DateTime)diagnosisA.Date < (DateTime)diagnosisB.Date)
				return 1;
			
            return 0;
		}
	}
#endregion //-- DiagnosisDateComparer --
}
