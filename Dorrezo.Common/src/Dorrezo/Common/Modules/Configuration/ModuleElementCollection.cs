using System;
using System.Configuration;
using System.Collections.Generic;

namespace Dorrezo.Common.Modules.Configuration
{
	/// <summary>
	/// A collection of ModuleElement configurations.
	/// </summary>
	[ConfigurationCollection(typeof(ModuleElement))]
	public class ModuleElementCollection : ConfigurationElementCollection, IEnumerable<ModuleElement>
	{
		/// <summary>
		/// default no-args ctor - uses case-insensitive comparisons of the keys
		/// </summary>
		public ModuleElementCollection()
			: base(StringComparer.OrdinalIgnoreCase)
		{
		}

		/// <summary>
		/// Overriden to return a NEW ModuleElement only
		/// </summary>
		/// <returns></returns>
		protected override ConfigurationElement CreateNewElement()
		{
			return new ModuleElement();
		}

		/// <summary>
		/// Returns the Key value of the ModuleElement - the Name property
		/// </summary>
		/// <param name="element"></param>
		/// <returns></returns>
		protected override object GetElementKey(ConfigurationElement element)
		{
			ModuleElement module = element as ModuleElement;

			return module != null ? module.Name : null;
		}

		/// <summary>
		/// Typed enumeration over the untyped base enumerator; the cast throws if any element is
		/// not a ModuleElement.
		/// </summary>
		IEnumerator<ModuleElement> IEnumerable<ModuleElement>.GetEnumerator()
		{
			System.Collections.IEnumerator enumerable = this.GetEnumerator();

			try
			{
				while (enumerable.MoveNext())
				{
					yield return (ModuleElement)enumerable.Current;
				}
			}
			finally
			{
				IDisposable disposable = enumerable as IDisposable;
				if (disposable != null)
					disposable.Dispose();
			}
		}
	}
}
