using System;
using Dorrezo.Evlerio.DataExchange.Xdt.Exceptions;

namespace Dorrezo.Evlerio.DataExchange.Xdt.Gdt
{
	/// <summary>
	/// XDT "BdtPosition" for name of custom field
	/// </summary>
	public class MappingNames
	{
		/// <summary>
		/// Every member is a static readonly string whose value is exactly its own member name,
		/// such as FK6201 holding "FK6201" and Package6300 holding "Package6300". Keep the name and
		/// the value identical when adding an entry, because callers only ever see the string
		/// value. They are static readonly rather than const, so assemblies that reference them
		/// read the value at run time instead of baking in a copy at compile time. The public
		/// constructor lets instances be created even though the class holds only static members;
		/// an instance gives no further access. Several descriptions repeat, such as "Accessible
		/// time" for FK3674, FK6331 and FK6431, so look entries up by their name, not by their
		/// description. CustomField, UnknownField and UnknownPackage follow the same
		/// name-equals-value rule as the numbered entries.
		/// </summary>
		public MappingNames()
		{
		}

		/// <summary>
		/// "CustomField"
		/// </summary>
		public static readonly string CustomField = "CustomField";

		#region FK Names

		/// <summary>
		/// "Address (current)"
		/// </summary>
		public static readonly string FK0201 = "FK0201";
		/// <summary>
		/// "Affiliated Doctor Numbers"
		/// </summary>
		public static readonly string FK0212 = "FK0212";

		/// <summary>
		/// "Name of Practice/Correspondence Partner/etc"
		/// </summary>
		public static readonly string FK3000 = "FK3000";

		/// <summary>
		/// "Contact person name (corespondence partner)"
		/// </summary>
		public static readonly string FK3100 = "FK3100";
		/// <summary>
		/// "Contact person telephone number"
		/// </summary>
		public static readonly string FK3101 = "FK3101";
		/// <summary>
		/// "Accessable telephone time"
		/// </summary>
		public static readonly string FK3102 = "FK3102";
		/// <summary>
		/// "Contact person fax number"
		/// </summary>
		public static readonly string FK3103 = "FK3103";
		/// <summary>
		/// "Contact person email address"
		/// </summary>
		public static readonly string FK3104 = "FK3104";
		/// <summary>
		/// "Accessable emails time"
		/// </summary>
		public static readonly string FK3105 = "FK3105";
		/// <summary>
		/// "EMail-Serviceprovider, number, type, name"
		/// </summary>
		public static readonly string FK3106 = "FK3106";
		/// <summary>
		/// Available fax time
		/// </summary>
		public static readonly string FK3107 = "FK3107";
		/// <summary>
		/// "Available textmessages time"
		/// </summary>
		public static readonly string FK3108 = "FK3108";
		/// <summary>
		/// "Notes/Comment"
		/// </summary>
		public static readonly string FK3110 = "FK3110";

		/// <summary>
		/// "Address information (Item/ContACT)"
		/// </summary>
		public static readonly string FK3618 = "FK3618";

		/// <summary>
		/// "Telephone numbers (item/contact)"
		/// </summary>
		public static readonly string FK3619 = "FK3619";
		/// <summary>
		/// "Accessible time for telephone"
		/// </summary>
		public static readonly string FK3628 = "FK3628";

		/// <summary>
		/// "Pharmacy special information"
		/// </summary>
		public static readonly string FK3622 = "FK3622";
		/// <summary>
		/// "Pharmacy insurance"
		/// </summary>
		public static readonly string FK3623 = "FK3623";

		/// <summary>
		/// "Recipe additional substitution refusal reasons"
		/// </summary>
		public static readonly string FK3649 = "FK3649";

		/// <summary>
		/// "Object address"
		/// </summary>
		public static readonly string FK3650 = "FK3650";
		/// <summary>
		/// "GPS data"
		/// </summary>
		public static readonly string FK3673 = "FK3673";
		/// <summary>
		/// "Accessible time"
		/// </summary>
		public static readonly string FK3674 = "FK3674";
		/// <summary>
		/// "Information"
		/// </summary>
		public static readonly string FK3675 = "FK3675";
		/// <summary>
		/// "EMail-Serviceprovider, number, type, name"
		/// </summary>
		public static readonly string FK3676 = "FK3676";
		/// <summary>
		/// "Unsolicited advertising"
		/// </summary>
		public static readonly string FK3677 = "FK3677";
		/// <summary>
		/// "Emailserviceprovider"
		/// </summary>
		public static readonly string FK4104 = "FK4104";

		/// <summary>
		/// "Telefax available time"
		/// </summary>
		public static readonly string FK4109 = "FK4109";
		/// <summary>
		/// "SMS available time"
		/// </summary>
		public static readonly string FK4110 = "FK4110";

		/// <summary>
		/// "Collection for personalized prescription"
		/// </summary>
		public static readonly string FK4111 = "FK4111";
		/// <summary>
		/// "Status and reason for the inability to collect"
		/// </summary>
		public static readonly string FK4112 = "FK4112";

		/// <summary>
		/// "Collection for personalized prescription"
		/// </summary>
		public static readonly string FK4113 = "FK4113";

		/// <summary>
		/// "Medical data"
		/// </summary>
		public static readonly string FK6200 = "FK6200";
		/// <summary>
		/// "ICD-code"
		/// </summary>
		public static readonly string FK6201 = "FK6201";
		/// <summary>
		/// "Quarter, IGR, Ersatzverfahren, Statuskennzeichen"
		/// </summary>
		public static readonly string FK6202 = "FK6202";
		/// <summary>
		/// "Start treatment"
		/// </summary>
		public static readonly string FK6203 = "FK6203";
		/// <summary>
		/// "Anamnesis"
		/// </summary>
		public static readonly string FK6204 = "FK6204";
		/// <summary>
		/// "Socail and family anamnesis"
		/// </summary>
		public static readonly string FK6205 = "FK6205";
		/// <summary>
		/// "Morbidity indicator"
		/// </summary>
		public static readonly string FK6206 = "FK6206";

		/// <summary>
		/// "Medis/procedures"
		/// </summary>
		public static readonly string FK6210 = "FK6210";
		/// <summary>
		/// "Vaccinations"
		/// </summary>
		public static readonly string FK6214 = "FK6214";
		
		/// <summary>
		/// "Referrals for therapy"
		/// </summary>
		public static readonly string FK6218 = "FK6218";

		/// <summary>
		/// "Group of files"
		/// </summary>
		public static readonly string FK6220 = "FK6220";
		/// <summary>
		/// "Datum of examination"
		/// </summary>
		public static readonly string FK6221 = "FK6221";

		/// <summary>
		///  "Therapy recommendations"
		/// </summary>
		public static readonly string FK6226 = "FK6226";
		/// <summary>
		/// "Doctor letter (back)"
		/// </summary>
		public static readonly string FK6227 = "FK6227";

		/// <summary>
		/// "Bill(s) for completed services"
		/// </summary>
		public static readonly string FK6228 = "FK6228";

		/// <summary>
		/// "Pharmacy transmission of form/prescription number"
		/// </summary>
		public static readonly string FK6302 = "FK6302";
		/// <summary>
		/// "Pharmaceutical information (substitution)"
		/// </summary>
		public static readonly string FK6303 = "FK6303";
		/// <summary>
		/// "Transmission of prescription to the pharmacy"
		/// </summary>
		public static readonly string FK6304 = "FK6304";
		/// <summary>
		/// "Pharmaceutical information (individual medication)"
		/// </summary>
		public static readonly string FK6305 = "FK6305";

		/// <summary>
		/// "Length"
		/// </summary>
		public static readonly string FK6330 = "FK6330";
		/// <summary>
		/// "Accessible time"
		/// </summary>
		public static readonly string FK6331 = "FK6331";

		/// <summary>
		/// "To order on prescription"
		/// </summary>
		public static readonly string FK6406 = "FK6406";
		/// <summary>
		/// "Claim on co-payment delivery"
		/// </summary>
		public static readonly string FK6407 = "FK6407";
		/// <summary>
		/// "Substitution refusal"
		/// </summary>
		public static readonly string FK6408 = "FK6408";
		/// <summary>
		/// "Specific medicine"
		/// </summary>
		public static readonly string FK6409 = "FK6409";
		/// <summary>
		/// "Accessible time"
		/// </summary>
		public static readonly string FK6431 = "FK6431";

		/// <summary>
		/// "Medical findings"
		/// </summary>
		public static readonly string FK8000 = "FK8000";

		/// <summary>
		/// "Patient data transmission"
		/// </summary>
		public static readonly string FK8100 = "FK8100";

		/// <summary>
		/// "GDT version of sender"
		/// </summary>
		public static readonly string FK8315 = "FK8315";
		/// <summary>
		/// "GDT version of receiver"
		/// </summary>
		public static readonly string FK8316 = "FK8316";

		/// <summary>
		/// "Enclosication of documents"
		/// </summary>
		public static readonly string FK8402 = "FK8402";

		/// <summary>
		/// "Notifying of changed files"
		/// </summary>
		public static readonly string FK8410 = "FK8410";
		/// <summary>
		/// "Anforderung geänderter Dateien"
		/// </summary>
		public static readonly string FK8411 = "FK8411";
		/// <summary>
		/// "Priorität Änderungsmitteilung"
		/// </summary>
		public static readonly string FK8418 = "FK8418";

		/// <summary>
		/// "Anforderung der Änderungsmitteilung für Dateien"
		/// </summary>
		public static readonly string FK8420 = "FK8420";
		/// <summary>
		/// "Datei und Folgerequest für Anforderungen der Änderungsmitteilung"
		/// </summary>
		public static readonly string FK8421 = "FK8421";
		/// <summary>
		/// "Verfahren für Anforderung der Änderungsmitteilung"
		/// </summary>
		public static readonly string FK8428 = "FK8428";
		/// <summary>
		/// "Verwendung des Datensatzes für Anforderung der Änderungsmitteilungen"
		/// </summary>
		public static readonly string FK8429 = "FK8429";
		/// <summary>
		/// FK "Interaktive Mitteilungsanforderung"
		/// </summary>
		public static readonly string FK8430 = "FK8430";
		/// <summary>
		/// interaktive Mitteilungsanforderung; Antwort erforderlich
		/// </summary>
		public static readonly string FK8431 = "FK8431";
		/// <summary>
		/// interaktive Mitteilungsanforderung; Antwort erforderlich
		/// </summary>
		public static readonly string FK8432 = "FK8432";
		/// <summary>
		/// interaktive Mitteilungsanforderung; Mitteilung von den übernommenen Dateien erforderlich
		/// </summary>
		public static readonly string FK8437 = "FK8437";
		/// <summary>
		/// interaktive Mitteilungsanforderung; Übernahme und Rückmeldung erforderlich (Sonderfall: Abnehmer hat den Datensatz schon bearbeitet)
		/// </summary>
		public static readonly string FK8438 = "FK8438";
		/// <summary>
		/// Bemerkung
		/// </summary>
		public static readonly string FK8439 = "FK8439";

		/// <summary>
		/// "Answering questions with answering"
		/// </summary>
		public static readonly string FK8460 = "FK8460";

		/// <summary>
		/// "Final notification"
		/// </summary>
		public static readonly string FK8461 = "FK8461";

		/// <summary>
		/// "Redipatching recipient, Datensatzkennung und Version des Original-Datensatzes, Absender der bereits gesendeten primären Nachricht (soweit bekannt)"
		/// </summary>
		public static readonly string FK8462 = "FK8462";

		/// <summary>
		/// "Claim on description (for example, device, application summary)"
		/// </summary>
		public static readonly string FK8470 = "FK8470";

		/// <summary>
		/// "Disenrollment and referral gesetzlicher Krankenversicherung"
		/// </summary>
		public static readonly string FK8480 = "FK8480";

		/// <summary>
		/// "Transmission of status, confirmation of receipt and instructions"
		/// </summary>
		public static readonly string FK8490 = "FK8490";

		/// <summary>
		/// "Specification for intermediate information"
		/// </summary>
		public static readonly string FK8990 = "FK8990";

		/// <summary>
		/// "Availability status"
		/// </summary>
		public static readonly string FK9206 = "FK9206";
		/// <summary>
		/// "Available date"
		/// </summary>
		public static readonly string FK9218 = "FK9218";

		#endregion
		#region Package names

		/// <summary>
		/// "Add patient" ("Patient anlegen")
		/// </summary>
		public static readonly string Package6300 = "Package6300";
		/// <summary>
		/// Patient to Quartal ("Patient auf Quartal")
		/// </summary>
		public static readonly string Package6301 = "Package6301";
		/// <summary>
		/// Add patient with treatment data ("Patient anlegen mit Behandlungsdaten")
		/// </summary>
		public static readonly string Package6302 = "Package6302";
		/// <summary>
		/// Transmission of professional-specific information ("Übertragung berufsspezifische Informationen")
		/// </summary>
		public static readonly string Package6310 = "Package6310";
		/// <summary>
		/// "Notification of addition of treatment data" ("Mitteilung Hinzufügung Behandlungsdaten")
		/// </summary>
		public static readonly string Package6311 = "Package6311";

		#endregion
		/// <summary>
		/// "UnknownField"
		/// </summary>
		public static readonly string UnknownField = "UnknownField";
		/// <summary>
		/// Unknown Package name ("UnknownPackage")
		/// </summary>
		public static readonly string UnknownPackage = "UnknownPackage";
	}
}
