/*
 * Vaccination confidentiality codes matching AllergyConfidentiality by name and value, but a
 * distinct type, so converting needs a cast.
 */
using System;

namespace Dorrezo.Communication.Data.Vaccination
{
	[Serializable]
	public enum VaccinationConfidentiality
	{
		N = 0,
		R = 1,
		V = 2,
		Unknown = 3
	}
}
