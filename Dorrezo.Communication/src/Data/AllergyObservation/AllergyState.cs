/*
 * Allergy entry states with explicit values zero to ten; an unset value reads as Aborted, not New
 * or Unknown.
 */
using System;

namespace Dorrezo.Communication.Data.AllergyObservation
{
	[Serializable]
	public enum AllergyState
	{
		Aborted = 0,
		Active = 1,
		Cancelled = 2,
		Completed = 3,
		Held = 4,
		New = 5,
		Normal = 6,
		Nullified = 7,
		Obsolete = 8,
		Suspended = 9,
		Unknown = 10
	}
}
