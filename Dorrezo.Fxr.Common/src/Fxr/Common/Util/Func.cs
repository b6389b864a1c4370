namespace Dorrezo.Fxr.Common.Util
{
	/// <summary>
	/// Function without parameters.
	/// </summary>
	public delegate T Func<T>();

	/// <summary>
	/// Function with one parameter.
	/// </summary>
	public delegate T Func<T, K>(K k);
}
