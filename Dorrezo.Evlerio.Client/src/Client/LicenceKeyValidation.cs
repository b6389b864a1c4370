using System;

namespace Dorrezo.Common
{
	/// <summary>
	/// Outcome of a licence key check, as flags: a key can fail on several grounds at once (e.g.
	/// NHSI | Dates). Only ValidationSuccessfulFinal and ValidationSuccessfulTrial on their own mean
	/// a valid key; any combination with another flag is not one of them.
	/// </summary>
	[Flags]
	public enum LicenceKeyValidation
	{
		ValidationNotPerformed = 0,
		ValidationSuccessfulFinal = 1 << 0,
		ValidationSuccessfulTrial = 1 << 1,
		ValidationFailed = 1 << 2,
		LicenceKeyExpired = 1 << 3,
		/// <summary>The key's practice identifier does not match.</summary>
		NHSI = 1 << 4,
		/// <summary>The key's validity dates do not match.</summary>
		Dates = 1 << 5,
		DmpBasic = 1 << 6,
		DmpLicenceKeyInCorrect = 1 << 7,
		DmpLicenceKeyNotExist = 1 << 8,
		CommercialUpperLimitReached = 1 << 9,
		Alert_201_NO_DMP_LICENCE = 1 << 10
	}
}
