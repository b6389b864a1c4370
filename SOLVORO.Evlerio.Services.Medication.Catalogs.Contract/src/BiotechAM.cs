/// <summary>
/// Biotech classification of a medicine; members take the implicit values 0 to 4, with Nein as 0.
/// </summary>
public enum BiotechAM
{
	Nein,
	JaBiotechnologischesOriginalArzneimittel,
	JaBiosimilar,
	JaBiotechnologischUndIdentischZuWeiteremBiotechAM,
	None
}
