using System.Configuration;

namespace Dorrezo.Common.Modules.Configuration
{
	/// <summary>
	/// Represents the "modules" section of a module's configuration xml file
	/// </summary>
	public class ModulesConfigurationSection : ConfigurationSection
	{
		private const string SectionName = "dorrezo.modules";
		private const string ModulesProperty = "";

		/// <summary>
		/// Default no-args ctor
		/// </summary>
		public ModulesConfigurationSection()
		{
		}

		/// <summary>
		/// Endless element returns all sub-elements
		/// </summary>
		[ConfigurationProperty("", IsDefaultCollection = true)]
		public ModuleElementCollection Modules
		{
			get
			{
				return (ModuleElementCollection)base[ModulesProperty];
			}
		}

		/// <summary>
		/// Static accessor for this section element. Takes it from the App or Web.Config.
		/// </summary>
		/// <returns></returns>
		public static ModulesConfigurationSection GetSection()
		{
			ModulesConfigurationSection section = ConfigurationManager.GetSection(SectionName) as ModulesConfigurationSection;
			if (section == null)
			{
				section = new ModulesConfigurationSection();
			}
			return section;

		}
		/// <summary>
		/// Static accessor that takes a Configuration object
		/// </summary>
		/// <param name="config"></param>
		/// <returns></returns>
		public static ModulesConfigurationSection GetSection(System.Configuration.Configuration config)
		{
			ModulesConfigurationSection section = config.GetSection(SectionName) as ModulesConfigurationSection;
			if (section == null)
			{
				section = new ModulesConfigurationSection();
			}
			return section;
		}
	}
}
