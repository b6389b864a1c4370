using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Dorrezo.Common;
using Dorrezo.Fxr.Extensibility;

namespace Dorrezo.Fxr.Elements
{
	public static class PluginCache
	{
		static PluginCache()
		{
			_Cache = new System.Collections.Generic.Dictionary<FormResolutionKey, IList<IPluginContextInstaller>>();

			// Plugins for every form are stored under a name of "*" with the default date plus one
			// year.
			string name = "*";
			var validFrom = default(DateTime);
			_AllFormsKey = new FormResolutionKey(name, validFrom.AddYears(1));
		}

		private static readonly Dictionary<FormResolutionKey, IList<IPluginContextInstaller>> _Cache;
		private static readonly FormResolutionKey _AllFormsKey;

		/// <summary>
		/// Caches the plugin for a specific form.
		/// </summary>
		/// <param name="formKey">The form key.</param>
		/// <param name="installer">The installer.</param>
		/// <exception cref="ArgumentNullException">If  <paramref name="formKey"/> is null</exception>
		/// <exception cref="ArgumentNullException">If  <paramref name="installer"/> is null</exception>
		public static void CachePlugin(FormResolutionKey formKey, IPluginContextInstaller installer)
		{
			Guard.ArgumentNotNull(formKey, "formKey");
			Guard.ArgumentNotNull(installer, "installer");

			IList<IPluginContextInstaller> plugins;

			if (!_Cache.TryGetValue(formKey, out plugins))
			{
				plugins = new List<IPluginContextInstaller>();
				// A key's list is created on its first plugin. The same installer cached twice is
				// kept twice.
				_Cache.Add(formKey, plugins);
			}
			
			plugins.Add(installer);
		}

		/// <summary>
		/// Caches the plugin for all forms.
		/// </summary>
		/// <param name="installer">The installer.</param>
		/// <exception cref="ArgumentNullException">If  <paramref name="installer"/> is null</exception>
		public static void CachePlugin(IPluginContextInstaller installer)
		{
			Guard.ArgumentNotNull(installer, "installer");

			IList<IPluginContextInstaller> plugins;

			if (!_Cache.TryGetValue(_AllFormsKey, out plugins))
			{
				plugins = new List<IPluginContextInstaller>();
				_Cache.Add(_AllFormsKey, plugins);
			}

			plugins.Add(installer);
		}

		/// <summary>
		/// Gets the plugins.
		/// </summary>
		/// <param name="formKey">The form key.</param>
		/// <exception cref="ArgumentNullException">If  <paramref name="formKey"/> is null</exception>
		public static ReadOnlyCollection<IPluginContextInstaller> GetPlugins(FormResolutionKey formKey)
		{
			Guard.ArgumentNotNull(formKey, "formKey");

			List<IPluginContextInstaller> plugins = new List<IPluginContextInstaller>();
			IList<IPluginContextInstaller> tmp;

			// Form-specific plugins come before all-forms plugins. The result is a copy, so later
			// caching does not change it, and an unknown key gives an empty collection.
			if (_Cache.TryGetValue(formKey, out tmp))
				plugins.AddRange(tmp);

			if (_Cache.TryGetValue(_AllFormsKey, out tmp))
				plugins.AddRange(tmp);

			return new ReadOnlyCollection<IPluginContextInstaller>(plugins);
		}

		/// <summary>
		/// Releases the cache.
		/// </summary>
		public static void ReleaseCache()
		{
			// This removes both form-specific and all-forms entries.
			_Cache.Clear();
		}
	}
}
