/*
 * Maps document type codes to display names, most of them German, through one static dictionary
 * that is filled once when the class is first used. Keys come in two forms: dotted numeric codes
 * such as "3.20.4" and lowercase words such as "xray". GetDisplayNameFor falls back to the raw
 * code when it has no mapping, so callers always get something to show. Several codes share one
 * display name ("maternityrecord" and "motherpass" both map to "Mutterpass"), but each key may
 * appear only once, since a repeated key makes the initializer's Add throw when the class is
 * initialized.
 */
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.Document
{
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Catalog of the document type mappings from codes to human understandable strings.
	/// </summary>
	public static class DocumentTypeCatalog
	{
		/// <summary>
		/// Gets the display name for a certain document type.
		/// </summary>
		/// <param name="documentType">The code of the document type.</param>
		/// <returns>The display name of the document type.</returns>
		public static string GetDisplayNameFor(string documentType)
		{
			// The dictionary uses the default string comparer, so the lookup is ordinal and
			// case-sensitive: "xray" gives "Röntgenbild", while "XRay" is not found and comes back
			// unchanged. A null code makes ContainsKey throw ArgumentNullException rather than
			// falling through to the return below.
			if (_TypeMappings.ContainsKey(documentType))
			{
				// A matching code returns its display name, for example "3.20.4" gives
				// "Testament". An unknown code such as "5.1" skips this branch and is returned as
				// given.
				return _TypeMappings[documentType];
			}
			// Show code instead.
			return documentType;
		}

		/// <summary>
		/// Dictionary of the document types.
		/// </summary>
		private static Dictionary<string, string> _TypeMappings = new Dictionary<string, string> { { "4.4", "Blister" }, { "4.5", "BabyCare Auswertung" }, { "2.4.1", "Betäubungsmittelrezept (Kasse)" }, { "2.4.2", "Betäubungsmittelrezept (Privat)" }, { "2.8", "Grünes Rezept" }, { "99.7", "Thumbnails" }, { "4.3", "Anhang Tagebuch" }, { "3.19", "Röntgenpass" }, { "4.2", "Forumsbeitrag" }, { "99.6", "Vorsorgewissensbasis" }, { "1.97", "Sonstiger Bericht" }, { "1.98", "Sonstige Messung" }, { "livingwill", "Patientenverfügung" }, { "durablepowerhc", "Vorsorgevollmacht" }, { "3.20.4", "Testament" }, { "3.20.7", "Vollmacht - Finanziell" }, { "3.20.8", "Organspende" }, { "3.20.99", "Sonstiges Juristisches Dokument" }, { "3.40", "Aufnahmeformular" }, { "3.41", "Behindertenausweis" }, { "3.42", "Medizinisches Zertifikat" }, { "3.43", "Notfallausweis" }, { "2.98", "Sonstiges Rezept" }, { "generalfinding", "Allgemeiner Befund" }, { "endoscopy", "Endoskopie" }, { "photo", "Sonstiges Bild" }, { "laboratoryresult", "Laborbefund" }, { "ecg", "EKG (Elektrokardiographie)" }, { "echocardiogram", "Echokardiographie" }, { "otherheartresult", "Sonstiger kardiologischer Befund" }, { "xray", "Röntgenbild" }, { "ultrasound", "Ultraschall" }, { "ct", "CT (Computertomographie)" }, { "mri", "MRT (Magnetresonanztomographie)" }, { "angiography", "Angiographie" }, { "lungfunction", "Lungenfunktion" }, { "scintigraphy", "Szintigraphie" }, { "physiciansummary", "Arztbrief" }, { "expertopinion", "Gutachten" }, { "otherfinding", "Sonstiger Befund" }, { "other", "Sonstiges Dokument" }, { "opresults", "Operationsbericht" }, { "e-prescriptionprivate", "Privatrezept" }, { "e-prescription", "Kassenrezept" }, { "narcoticsprescription", "Betäubungsmittelrezept" }, { "radiotherapy", "Therapiebericht Strahlentherapie" }, { "nuclear", "Therapiebericht Nuklearmedizin" }, { "generaltherapyfinding", "Allgemeiner Therapiebericht" }, { "referral", "Überweisung" }, { "deathcertificate", "Totenschein" }, { "sickleavecertificate", "Arbeitsunfähigkeitsbescheinigung" }, { "workaccidentreport", "Bericht Arbeitsunfall" }, { "othercertificate", "Sonstige Bescheinigung" }, { "3.12", "Notfalldaten- LifeSensor" }, { "carereport", "Pflegedokumentation" }, { "fitnessdocumentation", "Fitnessdokumentation" }, { "maternityrecord", "Mutterpass" }, { "3.18", "Fitness Check-up" }, { "hospitalization", "Einweisung" }, { "transportticket", "Transportschein" }, { "laboratoryorder", "Laboranforderung" }, { "attestation", "Attest" }, { "motherpass", "Mutterpass" }, { "childexaminationcarnet", "Kinduntersuchungsheft" }, { "childexamination1", "U1 Kinduntersuchung" }, { "youthexamintaion1", "J1 Jugenduntersuchung" }, { "childexamination2", "U2 Kinduntersuchung" }, { "childexamination3", "U3 Kinduntersuchung" }, { "childexamination4", "U4 Kinduntersuchung" }, { "childexamination5", "U5 Kinduntersuchung" }, { "childexamination6", "U6 Kinduntersuchung" }, { "childexamination7", "U7 Kinduntersuchung" }, { "childexamination8", "U8 Kinduntersuchung" }, { "childexamination9", "U9 Kinduntersuchung" }, { "vaccinationpass", "Impfausweis" }, { "dmpdocumentation", "Disease-Management-Programm Dokumentation" }, { "4.1", "Notfalldaten - Solralin" }, { "90.1", "LifeSensor Vertrag" }, { "email", "E-Mail" }, { "emailheader", "E-Mail Header" }, { "emailtextcontent", "E-Mail Text" }, { "emailattachment", "E-Mail Anhang" }, { "fax", "Fax" }, { "99.1", "Stylesheet" }, { "99.2", "Schema" }, { "99.3", "Inhalt" }, { "99.4", "Erweiterung" }, { "99.5", "Persönliches Foto - LifeSensor" }, { "progressnote", "Verlaufsbericht" }, { "ccr", "CCR (Continuity of Care Record)" }, { "dischargesummary", "Entlassungsbericht" }, { "nuclearmedicineimage", "Nuklearmedizinischer Befund" }, { "patienteducation", "Patienteninformation" }, { "eob", "Explanation-of-Benefits" }, { "dnr", "DNR (Do-Not-Resuscitate) Patientenverfügung" }, { "3.20.5", "Living trust" }, { "3.20.6", "Vorsorgevollmacht" }, { "2.7", "Rezept" }, { "3.30.1", "Gesundheitscheck" }, { "3.30.2", "SPC Gesundheitscheck" }, { "3.30.3", "Gesundheitsheft" }, { "3.20.9", "Religionsbezogenes Dokument" }, { "1.14", "Krankheitsvorgeschichte" } };
	}
}
