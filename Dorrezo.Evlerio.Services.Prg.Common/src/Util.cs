using System;
using System.Web;

namespace Dorrezo.Evlerio.Services.Prg.Common
{
	/// <summary>
	/// General purpose utilities.
	/// </summary>
	public sealed class Util
	{
		private Util() { }

		/// <summary>
		/// CheckNull
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		public static string CheckNull(string s)
		{
			// Null becomes an empty string; any other value is returned unchanged.
			return s == null ? string.Empty : s;
		}

		/// <summary>
		/// Encodes text within an HTML-compatible tag.
		/// </summary>
		/// <param name="text"></param>
		/// <returns></returns>
		public static string Encode(string text)
		{
			// Null and empty input both give an empty string, so callers never receive null.
			if (String.IsNullOrEmpty(text))
			{
				return "";
			}
			return HttpUtility.HtmlEncode(text);
		}
	}
}
