using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.Text
{
	/// <summary>
	/// TextType entspricht der Tabelle: tblDokumentEintragTyp
	/// tblDokumentEintrag
	/// </summary>
	public enum TextType : long
	{
		/// <summary>
		/// Eintrag ist zugeordnet.
		/// </summary>
		[DisplayText("Undefiniert")]
		Undefined = 0,

		/// <summary>
		/// Textdokumentation zu einer Diagnoe, Arztbrief, Leistung, Bescheininung
		/// </summary>
		[DisplayText("Leistung")]
		Leistung = 1,

		/// <summary>
		/// The values are stored as long and match the rows of tblDokumentEintragTyp, so existing
		/// numbers must stay fixed and new kinds go after Recall = 13.
		/// </summary>
		[DisplayText("Diagnose")]
		Diagnose = 2,

		[DisplayText("Bescheinigung")]
		Bescheinigung = 3,

		[DisplayText("Arztbrief")]
		Arztbrief = 4,

		/// <summary>
		/// Textliste Verweiss Element im Plugin 
		/// </summary>
		[DisplayText("Textbaustein")]
		Textbaustein = 5,

		[DisplayText("Textliste")]
		Textliste = 6,

		/// <summary>
		/// Rezeptur
		/// </summary>
		[DisplayText("Rezeptur")]
		Rezeptur = 7,

		[DisplayText("PD")]
		PD = 8,

		/// <summary>
		/// FormularVorlage
		/// </summary>
		[DisplayText("Formularvorlage")]
		FormularVorlage = 9,

		/// <summary>
		/// This is a search feature rather than a document kind, but it still needs its own number
		/// in the same table.
		/// </summary>
		[DisplayText("Kombinierte Patientensuche")]
		PatientCombinedSearch = 10,
		// The combined patient search's name for its saved search criteria.
		[DisplayText("Kombinierte Patientensuche")]
		Combined_Search_Criteria = PatientCombinedSearch,

		/// <summary>
		/// This label and the next one show the identifier text as it stands, not a spaced German
		/// wording.
		/// </summary>
		[DisplayText("HeaderFooterVorlageArztbrief")]
		HeaderFooterTemplatePhysicianLetter = 11,

		[DisplayText("HeaderFooterVorlageBescheinigung")]
		HeaderFooterTemplateAttestation = 12,

		[DisplayText("Recall")]
		Recall = 13,
		EvaluationSheet,

		/// <summary>
		/// A formula (Rezeptur) text, searched by the medication module.
		/// </summary>
		Formula = 15,
		Activity,
		BarCode,
		BulkLetter,
		// 100's catalogue makes its letters and certificates under its text kinds.
		CommunicationExternal = Arztbrief,
		DoctorLetter = 20,
		Ecg,
		Email,
		EmployerNotice,
		Fuss,
		HomecareTreatment,
		HomecareVisitation,
		[DisplayText("Stationär")]
		InPatient,
		Kopf,
		Letter,
		LetterDoctor = Arztbrief,
		[DisplayText("Bescheinigung")]
		LetterKV = Bescheinigung,
		MedicationPlanTag = 32,
		PhysicianLetterTag,
		RecirculatoryRegulationFormular,
		SelfTestPsycho,
		SelfTestPsychoArray,
		TextChain,
		TextModule,
		TextTemplate,
		Textbewegung,
		TransferToHospital = Bescheinigung,
		XLetter = 42,
		// Kinds the patient module stores and reads its texts under: saved search files, form
		// plus templates, cypher chains, text control documents, patient texts and the physician
		// entry register.
		File,
		FormPlus,
		CypherChain,
		TXTextControl,
		PatientText,
		RegisterForPhysicianEntry
	}
}
