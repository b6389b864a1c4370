/// <summary>
/// ATMP status of a catalog item; None follows ja_sonstiges and so has the value 100.
/// </summary>
public enum ATMPKennzeichen
{
	Unbekannt = 0,
	nein = 1,
	ja_Gentherapeutikum = 2,
	ja_Tumorimpfstoff = 3,
	ja_biotechnologisch_bearbeitetes_Gewebeprodukt = 4,
	ja_kombiniertes_ATMP = 5,
	ja_sonstiges = 99,
	None
}
