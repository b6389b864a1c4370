namespace Dorrezo.Fxr.Elements
{
	/// <summary>
	/// A resource carrying the file name it was attached under.
	/// </summary>
	public class Attachment : Resource
	{
		public string FileName { get; set; }
	}
}
