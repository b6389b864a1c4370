/*
 * Five single-letter allergy addendum codes, numbered zero to four; an unset value is G.
 */
using System;

namespace Dorrezo.Communication.Data.AllergyObservation
{
	[Serializable]
	public enum AllergyAddendum
	{
		G = 0,
		V = 1,
		A = 2,
		Z = 3,
		U = 4
	}
}
