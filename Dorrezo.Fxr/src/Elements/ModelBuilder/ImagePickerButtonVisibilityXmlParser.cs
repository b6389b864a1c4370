#region Namespaces

#endregion

namespace Dorrezo.Fxr.Elements.ModelBuilder
{
	/// <summary>
	/// An image picker button visibility xml parser.
	/// </summary>
	public sealed class ImagePickerButtonVisibilityXmlParser : EnumXmlParser<ImagePickerButtonVisibility>
	{
	}
}
