/// <summary>
/// Class of a medical product.
/// </summary>
public enum MedizinprodukteKlasse
{
	NoClass
}
