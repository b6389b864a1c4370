/// <summary>
/// Whether a package is a food supplement (NEM) or dietetic product.
/// </summary>
public enum LebensmittelNEM
{
	None
}
