using Dorrezo.Evlerio.Beo.Vaccination;
using Dorrezo.Evlerio.Beo.Forms;

namespace Dorrezo.Evlerio.Beo.Vaccination
{
	/// <summary>
	/// Enumeration zur Beschreibung der Art einer Impfung:
	/// Grund- bzw. Aufrischimpfung, Standardimpfung, Nachholimpfung.
	///
	/// Grundimmunisierung (tbd 1:Grundimmunisierung)
	/// Auffrischimpfung (tbd 2:Auffrischimpfung)
	/// Standardimpfung (tbd 3:Standardimpfung)
	/// Nachholimpfung (tbd 4:Nachholimpfung)
	/// </summary>
	public enum VaccinationType
	{
        /// <summary>
        /// Die Grundimmunisierung umfasst zwei obligatorische 
        /// (Tetanus und Diphterie) und eine fakultative Impfung 
        /// (Pertussis).
        /// Die Grundimmunisierung ist zu Beginen und am Ende 
        /// des ersten, bzw.im zweiten Lebensjahr durchzuführen. 
        /// Bei den fakultativen Impfungen liegt die Entscheidung 
        /// über eine Immunisierung bei den Sorgeberechtigten.
        /// http://www.rki.de/cln_048/nn_202410/DE/Content/Infekt/Impfen/Impfempfehlungen__Saeug__Kind__Jugendl/Impfempf__Saeug__Kind.html
        /// </summary>
		[DisplayText("Grundimmunisierung")]
		BaseVaccination = 1,

		/// <summary>
		/// Sie dient zur Erhaltung des notwendigen Impfschutzes 
		/// und sollte zwischen der zweiten und vierten für jede 
		/// Impfung angegebenen Zeile(Unterstrichen) genannten Zeit 
		/// gegeben werden. Später Auffrischungen können davon unabhängig 
		/// gegeben werden. Tetanus und Diphterie Impfung sind 
		/// Pflichtimpfungen.
		/// <remarks>
		/// Ab dem jugendlichen Alter ist die Pertussis-Impfung 
		/// fakultativ.
		/// </remarks>
		/// http://www.rki.de/cln_048/nn_202410/DE/Content/Infekt/Impfen/Impfempfehlungen__Saeug__Kind__Jugendl/Impfempf__Saeug__Kind.html
		/// </summary>
        [DisplayText("Auffrischimpfung")]
		BoostVaccination = 2,
        
		/// <summary>
		/// Standardimplung beim Kinderarat
        /// 
        /// Siehe OPS 99.88: Prophylaktische Impfungen gegen 
        /// Infektionskrankheiten
		/// </summary>
        [DisplayText("Standardimpfung")]
		DefaultVaccination = 3,
		
		/// <summary>
		/// http://www.rki.de/cln_048/nn_202410/DE/Content/Infekt/Impfen/Impfempfehlungen__Saeug__Kind__Jugendl/Impfempf__Saeug__Kind.html
		/// </summary>
        [DisplayText("Nachholimpfung")]
		CatchUpVaccination = 4,

		[DisplayText("1. Auffrischimpfung")]
		FirstBooster = 5,
		[DisplayText("2. Auffrischimpfung")]
		SecondBooster = 6,
		[DisplayText("3. Auffrischimpfung")]
		ThirdBooster = 7,
	}

	/// <summary>
	/// Enumeration zum Erfassen des Impfalters.
	///
	/// Wochen(W) (tbd 1:Wochen)
	/// Monate(M) (tbd 2:Monate)
	/// Jahre(Y) (tbd 3:Jahre)
	/// </summary>
	public enum VaccinationAgeType
	{
		/// <summary>
		/// Wochen. 
		/// </summary>
        [DisplayText("Wochen")]
		Week = 1,

		/// <summary>
		/// Monate.
		/// </summary>
        [DisplayText("Monate")]
		Month,

		/// <summary>
		/// Jahre.
		/// </summary>
        [DisplayText("Jahre")]
		Year,
	}

	/// <summary>
	/// Legende für die zusätzliche Informationen zu einer verarbeiteten Impfstoff.
	///
	/// (A *) (tbd 1:(A*))
	/// (B *) (tbd 2:(B*))
	/// (C *) (tbd 3:(C*))
	/// (D *) (tbd 4:(D*))
	/// (E *) (tbd 5:(E*))
	/// (F *) (tbd 6:(F*))
	/// (G *) (tbd 7:(G*))
	/// </summary>
	public enum LegendType
	{
        /// <summary>
        /// Only A is given 1. B to G follow implicitly as 2 to 7, so inserting or reordering a
        /// member shifts every later value.
        /// </summary>
        [DisplayText("(A*)")]
		A = 1,
        [DisplayText("(B*)")]
		B,
        [DisplayText("(C*)")]
		C,
        [DisplayText("(D*)")]
		D,
        [DisplayText("(E*)")]
		E,
        [DisplayText("(F*)")]
		F,
        /// <summary>
        /// G is the last mark at 7, and any higher number has no named member.
        /// </summary>
        [DisplayText("(G*)")]
		G,
	}

	/// <summary>
	/// Die Impfungen die auf der Impfübersicht 
	/// ausgegeben werden.
	/// </summary>
	public enum VaccinationDescription
	{
        /// <summary>
        /// Undefined is 0, the default of an unset field. Real vaccines start at 1 and count up
        /// implicitly, from Tetanus 1 to HPV 14, so their order must not change.
        /// </summary>
        [DisplayText("nicht definiert")]
		Undefined = 0,
        [DisplayText("Tetanus")]
		Tetanus = 1,
        [DisplayText("Diphterie")]
		Diphterie,
        [DisplayText("Pertussis")]
		Pertussis,
        /// <summary>
        /// The label spells out the vaccine written in short as Hib in the member name.
        /// </summary>
        [DisplayText("H. influenzae Typ b")]
		Hib,
        [DisplayText("Poliomyelitis")]
		Poliomyelitis,
        [DisplayText("Hepatitis B")]
		HepatitisB,
        [DisplayText("Pneumokokken")]
		Pneumokokken,
        [DisplayText("Rotaviren")]
		Rotaviren,
        [DisplayText("Meningokokken C")]
		MeningokokkenC,
        [DisplayText("Masern")]
		Masern,
        /// <summary>
        /// Mumps and rubella share one member and one label, so they cannot be recorded separately.
        /// </summary>
        [DisplayText("Mumps, Röteln")]
		MumpsRoeteln,
        [DisplayText("Varizellen")]
		Varizellen,
        [DisplayText("Influenza")]
		Influenza,
        /// <summary>
        /// HPV is the last member at 14, and new vaccines must be added after it to keep stored
        /// numbers valid.
        /// </summary>
        [DisplayText("Humane Papillomviren")]
		HPV,
	}
}
