/// <summary>
/// Vaccine rebate status of a product; members take the implicit values 0 to 5, so kein_Impfstoff
/// is the default value.
/// </summary>
public enum Impfstoffabschlag
{
	kein_Impfstoff,
	Impfstoff_abschlagspflichtig,
	Impfstoff_nicht_abschlagspflichtig_weil_billiger_als_in_EU,
	Impfstoff_abschlagspflichtig_aber_Abschlag_nicht_ermittelbar,
	Impfstoff_nicht_abschlagspflichtig_weil_nicht_EUweit_vertrieben,
	Ohne_Merkmal
}
