/*
 * Turns CypherAdditionalInfoType values into display texts from the SR resources and parses fixed
 * German keys back into values. The two directions use different strings: GetType matches
 * hard-coded keys, so GetType(GetText(x)) gives back x only when the resource text equals that
 * key.
 */
namespace Dorrezo.Evlerio.Security.Wrapper
{
	/// <summary>
	/// Class for CypherInfo. Represents an object to 
	/// encapsulate the addinfo in interior wrapper
	/// of cypherbasedata of DORREZO.
	/// </summary>
	public class CypherAdditionalInfoTypeText
	{
		#region Public methods

		public static string GetText(CypherAdditionalInfoType t)
		{
			switch (t)
			{
				case CypherAdditionalInfoType.NursingHomeAddress:			return SR.RuleList_RuleRequiredInformation_NursingHomeAddress;
				case CypherAdditionalInfoType.BsnrLanr:						return SR.RuleList_RuleRequiredInformation_BsnrLanr_BSNR;
				case CypherAdditionalInfoType.UnplannedUrgentVisit:			return SR.RuleList_RuleRequiredInformation_UnplannedUrgentVisit;
				case CypherAdditionalInfoType.AdditionalInformation:			return SR.RuleList_RuleRequiredInformation_AdditionalInformation;
				// Any value without a case, such as Undefined, yields the literal "Undefiniert",
				// which GetType does not list and so maps to Undefined.
				default:							return "Undefiniert";
			}
		}

		public static CypherAdditionalInfoType GetType(string t)
		{
			switch (t)
			{
				case "Pflegeheimzusatzinformationen":				return CypherAdditionalInfoType.NursingHomeAddress;
				case "InVertretungFuer_BSNR":							return CypherAdditionalInfoType.BsnrLanr;
				case "UngeplanterEiligerBesuch":					return CypherAdditionalInfoType.UnplannedUrgentVisit;
				case "Zusatzinformation":							return CypherAdditionalInfoType.AdditionalInformation;
				default:									return CypherAdditionalInfoType.Undefined;
			}
		}

		#endregion

	}
}
