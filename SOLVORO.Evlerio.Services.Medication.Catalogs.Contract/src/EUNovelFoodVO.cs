/// <summary>
/// Novel-food status of a product; members take the implicit values 0 to 4, with None as 4.
/// </summary>
public enum EUNovelFoodVO
{
	nicht_betroffen_kein_Lebensmittel,
	kein_Novel_Food,
	Betroffenheit_fraglich,
	ja,
	None
}
