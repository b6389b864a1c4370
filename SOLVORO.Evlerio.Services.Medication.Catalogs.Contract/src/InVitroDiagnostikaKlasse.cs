/// <summary>
/// In-vitro diagnostic class of a product; NoClass follows Klasse_D and so has the value 5.
/// </summary>
public enum InVitroDiagnostikaKlasse
{
	Unknown = 0,
	Klasse_A = 1,
	Klasse_B = 2,
	Klasse_C = 3,
	Klasse_D = 4,
	NoClass
}
