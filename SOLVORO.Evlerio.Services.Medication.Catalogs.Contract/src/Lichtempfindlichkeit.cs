/// <summary>
/// Light sensitivity of a package for storage.
/// </summary>
public enum Lichtempfindlichkeit
{
	NotLightProtective
}
