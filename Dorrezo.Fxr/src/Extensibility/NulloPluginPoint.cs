using System;
using System.Collections;
using System.Collections.Generic;

namespace Dorrezo.Fxr.Extensibility
{
	/// <summary>
	/// An implementation of IPluginPoint with no behaviour.
	/// To be used when precompiling without a Plugin-Installer.
	/// </summary>
	public class NulloPluginPoint : IPluginPoint
	{
		#region IEnumerable<IPlugin> Members

		public IEnumerator<IPlugin> GetEnumerator()
		{
			// This returns an empty enumerator.
			return new List<IPlugin>().GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion

		#region IPluginPoint Members

		/// <summary>
		/// No name ever identifies this point, so lookups by name never select it.
		/// </summary>
		public bool IsIdentifiedBy(string name)
		{
			return false;
		}

		/// <summary>
		/// Plugins are discarded, so Execute never reaches any handler.
		/// </summary>
		public void Add(IPlugin plugin)
		{
		}

		public void Execute(PluginArgs arguments)
		{
		}

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
		}

		#endregion
	}
}
