using System;
using System.Resources;
using System.Windows.Forms;

using Dorrezo.Common;

namespace Dorrezo.Common.Diagnostics
{
	/// <summary>
	/// Provides access to resources used for exception handling.
	/// </summary>
	public class ExceptionResourceManager : ResourceManager
	{
		private static ExceptionResourceManager _Instance = new ExceptionResourceManager();

		public static ExceptionResourceManager Instance
		{
			get
			{
				return _Instance;
			}
		}

		/// <summary>
		/// Returns the resource string for the given type and name. This implementation returns an empty string.
		/// </summary>
		/// <param name="name">The full name of the enumerated field value to retreive</param>
		/// <returns></returns>
		public virtual string GetString(Type type, string name)
		{
			return "";
		}
	}
}
