/*
 * Allergy confidentiality codes; an unset value reads as N, not Unknown.
 */
using System;

namespace Dorrezo.Communication.Data.AllergyObservation
{
	[Serializable]
	public enum AllergyConfidentiality
	{
		N = 0,
		R = 1,
		V = 2,
		Unknown = 3
	}
}
