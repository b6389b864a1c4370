/*
 * Reads a named section from the running executable's own configuration file and returns it cast
 * to the requested section type. The name goes through Guard first. A missing section, a section
 * of another type, or a ConfigurationErrorsException while loading all give null.
 */
using System.Configuration;
using Dorrezo.Common.Util;

namespace Dorrezo.Common
{
	 public class AppConfigConfigurationStore : IConfigurationStore
	 {
	     #region IAppConfiguration Members

	     public TSection GetSection<TSection>(string sectionName) where TSection : System.Configuration.ConfigurationSection
	     {

	         Guard.ArgumentNotNullOrEmptyString(sectionName, "sectionName");
	         TSection result = null;
	         try
	         {
	             // ConfigurationUserLevel.None opens the application-wide file, not per-user
	             // settings, and the file is opened again on every call rather than kept.
	             Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
	             result = config.GetSection(sectionName) as TSection;
	         }
	         catch (ConfigurationErrorsException)
	         {
	             // ConfigurationErrorsException are intercepted and no section is returned
	         }
	         return result;
	     }

	     #endregion
	 }
}
