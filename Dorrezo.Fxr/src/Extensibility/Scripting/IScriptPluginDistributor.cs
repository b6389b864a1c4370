using System.Collections.Generic;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Fxr.Extensibility.Scripting
{
	/// <summary>
	/// Should be used to distribute plugins to their relevant components.
	/// </summary>
	public interface IScriptPluginDistributor
	{
		/// <summary>
		/// Distributes the plugins.
		/// </summary>
		/// <param name="pluginInformations">The plugin informations.</param>
		/// <param name="componentsToDispatchOn">The components to dispatch on.</param>
		void DispatchPlugins(
			IDictionary<IScriptPluginReciever, IPlugin> pluginInformations,
			params Component[] componentsToDispatchOn);
	}
}
