/*
 * Holds, as public string constants, the names of table columns, result tables and stored
 * procedures for wound documentation, so data access code can refer to them through one class
 * instead of repeating literals. The constants are grouped by section of the documentation record,
 * followed by result-table names, photo document fields and procedure names. Because they are
 * const, each value is copied into every assembly that uses it at compile time, so changing a
 * value here reaches those assemblies only after they are rebuilt as well.
 */
namespace Dorrezo.Evlerio.Dal.WoundDocumentation
{
	///<summary>
	///This class should be the only one used to hold and reference references
	///to Procedures and Table Column names.  
	///</summary>
	public class StringConstants
	{
		//Columns
		//General
		public const string WoundDocumentationID = "WoundDocumentationID";
		/// <summary>
		/// The value is spelled PatientId while the member is PatientID; the string value, not the
		/// member name, is what has to match the column.
		/// </summary>
		public const string PatientID = "PatientId";
		public const string CareProviderID = "CareProviderID";
		public const string UserID = "UserID";
		public const string ExternalDoctorID = "ExternalDoctorID";
		public const string ProtocolNr = "ProtocolNr";
		public const string DocumentationDate = "DocumentationDate";
		public const string PatientAge = "PatientAge";
		public const string PatientClubNr = "PatientClubNr";
		public const string Text = "Text";

		//Dressing
		public const string DressingFrequency = "DressingFrequency";
		public const string DressingFrequencyMiscText = "DressingFrequencyMiscText";

		//Further arrangements
		public const string BeginOfDetension = "BeginOfDetension";
		public const string FurtherArrangementsLymphDrainage = "FurtherArrangementsLymphDrainage";
		public const string FurtherArrangementsVacuumDrainage = "FurtherArrangementsVacuumDrainage";
		public const string FurtherArrangementsMisc = "FurtherArrangementsMisc";
		/// <summary>
		/// Like the other names ending in MiscText, this one sits beside a matching Misc constant
		/// and names a separate entry; the two values differ only by the Text suffix.
		/// </summary>
		public const string FurtherArrangementsMiscText = "FurtherArrangementsMiscText";

		public const string FurtherArrangementsStorage = "FurtherArrangementsStorage";
		public const string FurtherArrangementsCompression = "FurtherArrangementsCompression";

		//Hospitalisation / Betreuung stationär
		public const string Hospitalization = "Hospitalization";
		/// <summary>
		/// The Begin, End, Reason and Commentary names share the HospitalizationInformation prefix
		/// and are separate from the Hospitalization constant above them.
		/// </summary>
		public const string HospitalizationInformationBegin = "HospitalizationInformationBegin";
		public const string HospitalizationInformationEnd = "HospitalizationInformationEnd";
		public const string HospitalizationInformationReason = "HospitalizationInformationReason";
		public const string HospitalizationInformationReasonMiscText = "HospitalizationInformationReasonMiscText";
		public const string HospitalizationInformationCommentary = "HospitalizationInformationCommentary";

		//Basic injuries
		public const string BasicInjuryArtherioSclerose = "BasicInjuryArtherioSclerose";
		public const string BasicInjuryVenousInsuffency = "BasicInjuryVenousInsuffency";
		public const string BasicInjuryMisc = "BasicInjuryMisc";
		public const string BasicInjuryMiscText = "BasicInjuryMiscText";
		public const string BasicInjuryDiabetes = "BasicInjuryDiabetes";

		//Diagnosis / Wound diagnosis
		public const string WoundDiagnosisNeurogenetic = "WoundDiagnosisNeurogenetic";
		public const string WoundDiagnosisInjuryPostOp = "WoundDiagnosisInjuryPostOp";
		public const string WoundDiagnosisVenous = "WoundDiagnosisVenous";
		public const string WoundDiagnosisArterial = "WoundDiagnosisArterial";
		public const string WoundDiagnosisMisc = "WoundDiagnosisMisc";
		public const string WoundDiagnosisMiscText = "WoundDiagnosisMiscText";

		//Documentation / wound status report
		public const string SpecificDocumentations = "SpecificDocumentations";
		public const string WoundSpecificDocumentation = "SpecificDocumentation";
		public const string Antibiosis = "Antibiosis";
		public const string AntibiosisText = "AntibiosisText";
		public const string Confinement = "Confinement";
		/// <summary>
		/// Holds the same value as DocumentationDate in the general group, so both constants
		/// resolve to one column name and only the table being read tells them apart.
		/// </summary>
		public const string SpecificDocumentationDate = "DocumentationDate";

		public const string Dressing = "Dressing";
		public const string DressingMisc = "DressingMisc";
		public const string InfectionDegreeClean = "InfectionDegreeClean";
		public const string InfectionDegreeFibrinFilm = "InfectionDegreeFibrinFilm";
		public const string InfectionDegreeGreenFilm = "InfectionDegreeGreenFilm";
		public const string InfectionDegreeRedWarmSwollen = "InfectionDegreeRedWarmSwollen";
		public const string InfectionDegreeSanies = "InfectionDegreeSanies";

		public const string Localisation = "Localisation";

		/// <summary>
		/// The WoundBorder and WoundSurroundings groups reuse some suffixes, such as Ischaemisch,
		/// Mazeration and Nekrose, but the full values stay distinct because of their prefixes.
		/// </summary>
		public const string WoundBorderGranulationsGewebe = "WoundBorderGranulationsGewebe";
		public const string WoundBorderIschaemisch = "WoundBorderIschaemisch";
		public const string WoundBorderMazeration = "WoundBorderMazeration";
		public const string WoundBorderNekrose = "WoundBorderNekrose";
		public const string WoundBorderTaschenbildung = "WoundBorderTaschenbildung";

		public const string WoundCareMisc = "WoundCareMisc";
		public const string WoundCareMiscText = "WoundCareMiscText";
		public const string WoundCareNekroseAbtragung = "WoundCareNekroseAbtragung";
		public const string WoundCareSkinProtection = "WoundCareSkinProtection";
		public const string WoundCareSmear = "WoundCareSmear";
		public const string WoundCareTamponade = "WoundCareTamponade";
		public const string WoundDepthBones = "WoundDepthBones";
		public const string WoundDepthEpidermis = "WoundDepthEpidermis";
		public const string WoundDepthFaszie = "WoundDepthFaszie";
		public const string WoundDepthMuscle = "WoundDepthMuscle";
		public const string WoundDepthSubcutis = "WoundDepthSubcutis";

		public const string WoundDocumentationType = "WoundDocumentationType";
		public const string WoundLength = "WoundLength";
		public const string WoundWidth = "WoundWidth";
		public const string WoundSurface = "WoundSurface";

		public const string WoundSurroundingsHealthyTissue = "WoundSurroundingsHealthyTissue";
		public const string WoundSurroundingsHematoma = "WoundSurroundingsHematoma";
		public const string WoundSurroundingsIschaemisch = "WoundSurroundingsIschaemisch";
		public const string WoundSurroundingsMazeration = "WoundSurroundingsMazeration";
		public const string WoundSurroundingsNekrose = "WoundSurroundingsNekrose";


		/// <summary>
		/// These three values are positional rather than descriptive: the first name goes with
		/// wound documentation, the second with photo documents and the third with specific
		/// documentation, so a change in the order of the tables changes which constant fits which
		/// one.
		/// </summary>
		public const string WoundDocumentationTable = "Table";
		public const string PhotoDocumentsTable = "Table1";
		public const string SpecificDocumentationTable = "Table2";
		/// <summary>
		/// Unlike the three table names above, these two values equal their member names exactly.
		/// </summary>
		public const string WoundDoc_PhotoDocument = "WoundDoc_PhotoDocument";
		public const string WoundDoc_SpecificDoc = "WoundDoc_SpecificDoc";

		public const string PhotoDocuments = "PhotoDocuments";
		public const string PhotoDocument = "PhotoDocument";
		
		/// <summary>
		/// Field names for photo document entries; this Date is a separate column name from
		/// DocumentationDate and from SpecificDocumentationDate.
		/// </summary>
		public const string Date = "Date";
		public const string Description = "Description";
		public const string Filename = "Filename";
		public const string PartyID = "PartyID";
		public const string VirtualPath = "VirtualPath";

		/// <summary>
		/// Stored procedure names for wound documentation: one insert, one select, one delete,
		/// updates for the main record, photo documents and specific documentation, and a delete
		/// tied to binary entries.
		/// </summary>
		public const string Wound_InsertNewWoundDocumentation = "Wound_InsertNewWoundDocumentation";
		public const string Wound_UpdateWoundDocumentation = "Wound_UpdateWoundDocumentation";
		public const string Wound_UpdatePhotoDocument = "Wound_UpdatePhotoDocument";
		public const string Wound_UpdateSpecificDocumentation = "Wound_UpdateSpecificDocumentation";
		public const string Wound_DeleteWoundDocumentation = "Wound_DeleteWoundDocumentation";
		public const string Wound_SelectWoundDocumentation = "Wound_SelectWoundDocumentation";
		public const string Wound_DeleteEntryForBinary = "Wound_DeleteEntryForBinary";

		/// <summary>
		/// The procedures with the COMM prefix cover binary data, with single and multiple variants
		/// for select and delete and a separate filename lookup; they are kept in this class
		/// alongside the Wound procedures.
		/// </summary>
		public const string COMM_InsertBinaryData = "COMM_InsertBinaryData";
		public const string COMM_SelectBinaryData = "COMM_SelectBinaryData";
		public const string COMM_SelectMultipleBinaryData = "COMM_SelectMultipleBinaryData";
		public const string COMM_DeleteBinaryData = "COMM_DeleteBinaryData";
		public const string COMM_DeleteMultipleBinaryData = "COMM_DeleteMultipleBinaryData";
		public const string COMM_SelectFilenames = "COMM_SelectFilenames";
	}
}
