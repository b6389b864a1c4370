namespace Dorrezo.Evlerio.DataExchange.Xdt.Enums
{
	using System.ComponentModel;

	/// <summary>
	/// The PackageAttribute is used to determine which parent a child package
	/// is allowed to have. Each package is having an PackageAttribute
	/// and inside one ore more parents are defined for restrict the child
	/// package to these parents. Also is defined which DataTypeMappings are usefull
	/// for this package, when you export the package =) And the first
	/// and the last field of the package type are also defined inside
	/// the PackageAttribute.
	/// </summary>
	public enum PackageDataType
	{
		/// <summary>
		/// Not set
		/// </summary>
		None,
		/// <summary>
		/// Names of the GDT module for "no record type".
		/// </summary>
		UNDEFINED = None,
		Unknown = None,
		/// <summary>
		/// The 0010 package.
		/// Berichtskopf, Datei anhängen
		/// </summary>
		[PackageAttribute(PackageDataType.Package0022, "0010", 0, -1)]
		Package0010,
		/// <summary>
		/// The 0020 package.
		/// Schlüsselverzeichnis
		/// </summary>
		[PackageAttribute(PackageDataType.None, "0020", 0, -1)]
		Package0020,
		/// <summary>
		/// The 0021 package.
		/// Begründende Package
		/// </summary>
		[PackageAttribute(PackageDataType.None, "0021", 0, -1)]
		Package0021,
        /// <summary>
        /// The 0022 package.
        /// Schlüsselzuordnung
        /// </summary>
        [PackageAttribute(PackageDataType.Package0020, "0022", 0, -1)]
        Package0022,
        /// <summary>
        /// The 0023 package.
        /// Begründende Package
        /// </summary>
        [PackageAttribute(PackageDataType.Package0020, "0023", 0, -1)]
        Package0023,
		/// <summary>
		/// The 0101 package.
		/// Auftrag, Anwender
		/// </summary>
		[PackageAttribute(PackageDataType.Packageadt0, PackageDataType.Package0022,
			PackageDataType.Package0022, "0101", "0101", "0101", 0, -1)]
		Package0101,
		/// <summary>
		/// The 0102 package
		/// Praxis, Absender
		/// </summary>
		[PackageAttribute(PackageDataType.Packageadt0, PackageDataType.Package0022,
			PackageDataType.Package0022, "0102", "0102", "0102", 0, -1)]
		Package0102,
		/// <summary>
		/// The 0103 package
		/// Versicherte/r
		/// </summary>
		[PackageAttribute(PackageDataType.Packageadt0, PackageDataType.Package0022,
			PackageDataType.Package0022, "0103", "0103", "0103", 0, -1)]
		Package0103,
		/// <summary>
		/// The 0104 package.
		/// Angehörige
		/// </summary>
		[PackageAttribute(PackageDataType.Packageadt0, PackageDataType.Package0022,
			PackageDataType.Package0022, "0104", "0104", "0104", 0, -1)]
		Package0104,
		[PackageAttribute(PackageDataType.Packageadt0, PackageDataType.Package0022,
			PackageDataType.Package0022, "01160", "01160", "01160", 0, -1)]
		GeraetePackage01160,
		[PackageAttribute(PackageDataType.Packageadt0, PackageDataType.Package0022,
			PackageDataType.Package0022, "01161", "01161", "01161", 0, -1)]
		GeraetePackage01161,
		/// <summary>
		/// The 0109 package.
		/// Kasse
		/// </summary>
		[PackageAttribute(PackageDataType.Packagekad0, "0109", 0, -1)]
		Package0109,
		/// <summary>
		/// The 0190 package.
		/// Leistung
		/// </summary>
		[PackageAttribute(PackageDataType.Package0022, "0190", 0, -1)]
		Package0190,
		/// <summary>
		/// The 0191 package.
		/// Dialyse
		/// </summary>
		[PackageAttribute(PackageDataType.Package0022, "0191", 0, -1)]
		Package0191,
		/// <summary>
		/// The 0199 package.
		/// Begründung
		/// </summary>
		[PackageAttribute(PackageDataType.Package0022, "0199", 0, -1)]
		Package0199,
		/// <summary>
		/// The 5010 package.
		/// Heilmittel
		/// </summary>
		[PackageAttribute(PackageDataType.Packageaoh0, "5010", 0, -1)]
		Package5010,
		/// <summary>
		/// The 6100 package.
		/// Untersuchungskopf
		/// </summary>
		[PackageAttribute(PackageDataType.Package0022, "6100", 3700, 3718)]
		Package6100,
		/// <summary>
		/// The 6200 package.
		/// Untersuchungs-Blöcke
		/// </summary>
		[PackageAttribute(PackageDataType.Package0022, "6200", 6330, 6398)]
		Package6200,
		/// <summary>
		/// The 6300 package.
		/// Stammdaten anfordern
		/// </summary>
		[PackageAttribute(PackageDataType.None, "6300", 0, -1)]
		[Description("Stammdaten anfordern (6300)")]
		Package6300,
		/// <summary>
		/// The GDT module's name of 6300 (a device asks for a patient's master data).
		/// </summary>
		[PackageAttribute(PackageDataType.None, "6300", 0, -1)]
		MasterDataRequest = Package6300,
		/// <summary>
		/// The 6301 package.
		/// Übermittlung der Stammdaten
		/// </summary>
		[PackageAttribute(PackageDataType.None, "6301", 0, -1)]
		[Description("Stammdaten übermitteln (6301)")]
		Package6301,
		/// <summary>
		/// The 6302 package.
		/// neue untersuchung anfordern
		/// </summary>
		[PackageAttribute(PackageDataType.None, "6302", 0, -1)]
		[Description("neue Untersuchung anfordern (6302)")]
		Package6302,
		/// <summary>
		/// The GDT module's names of 6302: a new examination is requested from the device, with or
		/// without an examination type (8402).
		/// </summary>
		[PackageAttribute(PackageDataType.None, "6302", 0, -1)]
		ExaminationBegin = Package6302,
		[PackageAttribute(PackageDataType.None, "6302", 0, -1)]
		ExaminationRequest = Package6302,
		[PackageAttribute(PackageDataType.None, "6302", 0, -1)]
		ExaminationRequestWithExaminationType = Package6302,
		[PackageAttribute(PackageDataType.None, "6303", 0, -1)]
		Package6303,
		[PackageAttribute(PackageDataType.None, "6304", 0, -1)]
		Package6304,
		/// <summary>
		/// The 6310 package.
		/// Untersuchungsergebnisse
		/// </summary>
		[PackageAttribute(PackageDataType.None, "6310", 0, -1)]
		[Description("Befunde übermitteln (6310)")]
		Package6310,
		/// <summary>
		/// The GDT module's names of 6310 (the device sends the examination's results).
		/// </summary>
		[PackageAttribute(PackageDataType.None, "6310", 0, -1)]
		ExaminationResultWithoutReport = Package6310,
		[PackageAttribute(PackageDataType.None, "6310", 0, -1)]
		ExaminationEnd = Package6310,
		/// <summary>
		/// The 6311 package.
		/// Untersuchung anzeigen
		/// </summary>
		[PackageAttribute(PackageDataType.None, "6311", 0, -1)]
		[Description("Untersuchung anzeigen (6311)")]
		Package6311,
		/// <summary>
		/// The GDT module's name of 6311 (the device shows the data of an examination).
		/// </summary>
		[PackageAttribute(PackageDataType.None, "6311", 0, -1)]
		RequestHealthSummary = Package6311,
		[PackageAttribute(PackageDataType.None, "8301", 0, -1)]
		Package8301,
		[PackageAttribute(PackageDataType.None, "8302", 0, -1)]
		Package8302,
		[PackageAttribute(PackageDataType.None, "8310", 0, -1)]
		Package8310,
		/// <summary>
		/// The 8201 package.
		/// Nachricht
		/// </summary>
		[PackageAttribute(PackageDataType.Package8220, "8201", 0, -1)]
		Package8201,
		/// <summary>
		/// The 8202 package.
		/// Erinnerung
		/// </summary>
		[PackageAttribute(PackageDataType.Package8220, "8202", 0, -1)]
		Package8202,
		/// <summary>
		/// The 8203 package.
		/// Auftrag
		/// </summary>
		[PackageAttribute(PackageDataType.Package8220, "8203", 0, -1)]
		Package8203,
		/// <summary>
		/// The 8204 package.
		/// Erinnerungsintervall
		/// </summary>
		[PackageAttribute(PackageDataType.Package8220, "8204", 0, -1)]
		Package8204,
		/// <summary>
		/// The 8218 package.
		/// Nachrichtenkopf (Wie 8231, 8202, 8203, 8223)
		/// </summary>
		[PackageAttribute(PackageDataType.Package8230, "8218", 0, -1)]
		Package8218,
		/// <summary>
		/// The 8219 package.
		/// TAN (wie 8221)
		/// </summary>
		[PackageAttribute(PackageDataType.Package8230, "8219", 0, -1)]
		Package8219,
		/// <summary>
		/// The 8220 package.
		/// Nachrichtenkopf (8201, 8202, 8203, 8223)
		/// </summary>
		[PackageAttribute(PackageDataType.Package0020, "8220", 0, -1)]
		Package8220,
		/// <summary>
		/// The 8221 package.
		/// TAN
		/// </summary>
		[PackageAttribute(PackageDataType.Package0020, "8221", 0, -1)]
		Package8221,
		/// <summary>
		/// The 8230 package.
		/// Nachrichtenkopf (8231, 8202, 8203, 8223)
		/// </summary>
		[PackageAttribute(PackageDataType.Package0020, "8230", 0, -1)]
		Package8230,
		/// <summary>
		/// The 8231 package.
		/// Ergebnisnachricht
		/// </summary>
		[PackageAttribute(PackageDataType.Package0020, "8231", 0, -1)]
		Package8231,
		/// <summary>
		/// The adt0 package.
		/// Bericht Adt00 (Abrechnungsdatei)
		/// </summary>
		[PackageAttribute(PackageDataType.Packagecon0, "adt0", 0, -1)]
		Packageadt0,
		/// <summary>
		/// The adt9 package.
		/// Bericht Adt90 (Abrechnungsdatei)
		/// </summary>
		[PackageAttribute(PackageDataType.Packagecon0, "adt9", 0, -1)]
		Packageadt9,
		/// <summary>
		/// The aoh0 package.
		/// Bericht Adt00 (Heilmittelabrechnung)
		/// </summary>
		[PackageAttribute(PackageDataType.Packagecon0, "aoh0", 0, -1)]
		Packageaoh0,
		/// <summary>
		/// The aoh9 package.
		/// Bericht Adt90 (Heilmittelabrechnung)
		/// </summary>
		[PackageAttribute(PackageDataType.Packagecon0, "aoh9", 0, -1)]
		Packageaoh9,
		/// <summary>
		/// The con0 package.
		/// Bericht Kon00 (Praxisdaten)
		/// </summary>
		[PackageAttribute(PackageDataType.None, "con0", 0, -1)]
		Packagecon0,
		/// <summary>
		/// The con9 package.
		/// Bericht Kon90 (Praxisdaten)
		/// </summary>
		[PackageAttribute(PackageDataType.None, "con9", 0, -1)]
		Packagecon9,
		/// <summary>
		/// The kad0 package.
		/// Bericht Adt00 (Kassenartenabrechnung)
		/// </summary>
		[PackageAttribute(PackageDataType.Packagecon0, "kad0", 0, -1)]
		Packagekad0,
		/// <summary>
		/// The kad9 package.
		/// Bericht Adt90 (Kassenartenabrechnung)
		/// </summary>
		[PackageAttribute(PackageDataType.Packagecon0, "kad9", 0, -1)]
		Packagekad9,
		/// <summary>
		/// The prax package.
		/// Praxisberichte
		/// </summary>
		[PackageAttribute(PackageDataType.Packagecon0, "prax", 0, -1)]
		Packageprax,
		/// <summary>
		/// The besa package.
		/// Bericht Besa
		/// </summary>
		[PackageAttribute(PackageDataType.Packagecon0, "besa", 0, -1)]
		Packagebesa,
		/// <summary>
		/// The std0 package.
		/// Bericht std0 (Stammdatenübermittlung)
		/// </summary>
		[PackageAttribute(PackageDataType.Packagecon0, "std0", 0, -1)]
		Packagestd0,
		/// <summary>
		/// The st13 package.
		/// Bericht St13 (Stammdatenübermittlung)
		/// </summary>
		[PackageAttribute(PackageDataType.Packagestd0, "st13", 0, -1)]
		Packagest13,
		/// <summary>
		/// The std9 package.
		/// Bericht std9 (Stammdatenübermittlung)
		/// </summary>
		[PackageAttribute(PackageDataType.Packagecon0, "std9", 0, -1)]
		Packagestd9,
		/// <summary>
		/// The rvsa package.
		/// Bericht rvsa (Stammdatenverwaltung)
		/// </summary>
		[PackageAttribute(PackageDataType.Packagecon0, "rvsa", 0, -1)]
		Packagervsa,
		/// <summary>
		/// A message record the GDT module receives and skips.
		/// </summary>
		RBMMessage
	}
}
