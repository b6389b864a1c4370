using System;
using Dorrezo.Fxr.Extensibility.Dsl;

namespace Dorrezo.Fxr.Extensibility
{
	/// <summary>
	/// Provides domain-specific APIs regarding plugin-points.
	/// </summary>
	public static class PluginPointExtensions
	{
		/// <summary>
		/// Registers a default plugin handler. 
		/// </summary>
		/// <param name="pluginPoint"></param>
		/// <param name="plugin"></param>
		/// <returns></returns>
		public static IPluginPoint WithDefaultHandler(this IPluginPoint pluginPoint, IPlugin plugin)
		{
			// The same instance is returned so that further registrations can be chained.
			pluginPoint.Add(plugin);
			return pluginPoint;
		}

		/// <summary>
		/// Registers a default plugin handler. 
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="pluginPoint"></param>
		/// <param name="plugin"></param>
		/// <returns></returns>
		public static IPluginPoint WithDefaultHandler<T>(this IPluginPoint pluginPoint, Action<T> plugin) where T : PluginArgs
		{
			// The delegate is wrapped in a LamdaPlugin<T> so that it can be added like any other
			// IPlugin.
			pluginPoint.Add(new LamdaPlugin<T>(plugin));
			return pluginPoint;
		}
	}
}
