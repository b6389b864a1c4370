using System;
using System.Configuration;

namespace Dorrezo.Common.Modules.Configuration
{
	/// <summary>
	/// Represents a single module configuration: the module's name and its assembly type name.
	/// </summary>
	public class ModuleElement : ConfigurationElement
	{
		private const string NameProperty = "name";
		private const string TypeProperty = "type";

		/// <summary>
		/// Name of the element
		/// </summary>
		[ConfigurationProperty(NameProperty, IsRequired = true, IsKey = true)]
		public string Name
		{
			get
			{
				return (string)this[NameProperty];
			}
			set
			{
				this[NameProperty] = value;
			}
		}

		/// <summary>
		/// Fully-qualified assembly name of the module's class.
		/// </summary>
		[ConfigurationProperty(TypeProperty, IsRequired = true)]
		public string Type
		{
			get
			{
				return (string)this[TypeProperty];
			}
			set
			{
				this[TypeProperty] = value;
			}
		}

		//while this is false, parallel loading isn't supported
		//once this flag is set to true, the module must ensure that it is loading in parallel safe (i.e. TC 5.2)
		private bool _canLoadParallel = false;

		/// <summary>
		///If true, the module ensures that the implementation is parallel safe (i.e. TC 5.2) - false by default
		/// </summary>
		public bool CanLoadParallel
		{
			get { return _canLoadParallel; }
			set { _canLoadParallel = value; }
		}
		
		/// <summary>
		/// Factory-method to create a new IModule instance
		/// </summary>
		/// <returns>The new instance</returns>
		public IModule CreateModuleInstance()
		{
			System.Type moduleType = System.Type.GetType(Type, true);

			if (!typeof(IModule).IsAssignableFrom(moduleType))
			{
				throw new InvalidOperationException(string.Format(SR.Culture, SR.ExcTypeDoesNotImplementIModule, Type));
			}

			IModule module = (IModule)Activator.CreateInstance(moduleType);

			return module;
		}
	}
}
