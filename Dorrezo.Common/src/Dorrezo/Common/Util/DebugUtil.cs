using System;
using System.Text;
using System.Reflection;

namespace Dorrezo.Common.Util
{
	/// <summary>
	/// Returns the content of an object (public fields and properties) as text
	/// </summary>
	public sealed class DebugUtil
	{
		/// <summary>
		/// The private constructor keeps this static-only helper from being instantiated.
		/// </summary>
		private DebugUtil()
		{
		}

		/// <summary>
		/// Get all (public) fields and properties of an object to write out accessible content
		/// </summary>
		/// <param name="o"></param>
		/// <returns></returns>
		public static string GetContentOfObject(object o)
		{
			// A null object yields an empty string rather than an exception.
			if (o == null)
			{
				return string.Empty;
			}
			
			// Any exception, such as a throwing property getter, discards
			// everything built so far and returns an empty string.
			try{
			StringBuilder sb = new StringBuilder();
			
			//fields
			FieldInfo[] fields = o.GetType().GetFields();
			foreach(FieldInfo fi in fields)
			{
				if (fi.IsPublic)
				{
					sb.Append(fi.Name);
					sb.Append("=");
					object v = fi.GetValue(o);
					// A null value appends nothing, so the line reads "Name=".
					sb.Append(v);
					sb.Append(Environment.NewLine);
					
				}
			}
			
			//properties
			PropertyInfo[] properties = o.GetType().GetProperties();
			foreach(PropertyInfo pi in properties)
			{
				if (pi.GetIndexParameters().Length > 0)
				{
					continue;
				}
				sb.Append(pi.Name);
				sb.Append("=");
				object v = pi.GetValue(o, null);
				sb.Append(v);
				sb.Append(Environment.NewLine);
			}				
			
			return sb.ToString();
			}
			catch
			{
				return string.Empty;	
			}
		}
	}
}
