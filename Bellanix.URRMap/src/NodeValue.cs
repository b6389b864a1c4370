/*
 * Carries one evaluated node result as a display string plus a raw string, so a translated code
 * can be shown while its original code stays readable.
 */
namespace Bellanix.URRMap
{
	/// <summary>
	/// Summary description for NodeValue.
	/// </summary>
	public class NodeValue
	{
		public static NodeValue Empty = new NodeValue( string.Empty ); 
		private string nodeValue;
		private string rawValue;
		
		public NodeValue( string value )
		{
			nodeValue = value;
			rawValue = value;
		}
		
		/// <summary>
		/// Lets the shown text differ from the source, e.g. a translated code name kept with its
		/// code as raw.
		/// </summary>
		public NodeValue( string value, string rawValue )
		{
			nodeValue = value;
			this.rawValue = rawValue;
		}

		public string AsString
		{
			get{ return nodeValue; }
			set{ nodeValue = value; }
		}
		
		public string RawValue
		{
			set{ rawValue = value; }
			get{ return rawValue; }
		}
		
		public override string ToString()
		{
			return nodeValue;
		}
	}
}
