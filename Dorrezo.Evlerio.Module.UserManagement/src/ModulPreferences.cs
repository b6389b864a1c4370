/*
 * Stores and reads per-user settings through AppRuntime.PropertyService, keyed by a user or party
 * ID plus a path built from one of the prefix constants below. Every accessor follows the same
 * cycle: fetch a property container for that ID and path, then read a typed value, or write one
 * and save the container straight away. Which user is used depends on the overload: the logged-in
 * user from World.Instance.CurrentUser, a User passed in, or a user found by login.
 * GetPropertyContainer and SavePropertyContainer split that cycle so a caller can change several
 * values and then save once.
 */
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Security;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;

namespace Dorrezo.Evlerio.Module.UserManagement
{
	/// <summary>
	/// Summary description for ModulPreferences.
	/// </summary>
	public class ModulPreferences
	{

        public ModulPreferences()
		{

		}
		#region static properties


        /// <summary>
        /// Each prefix is turned into a container path by UncPathHelper, so values under different
        /// prefixes live in separate containers. A name written under one prefix is not visible
        /// under another.
        /// </summary>
        internal static readonly string ModulePrefix = "/Patient/PatientManagement/";
        internal static readonly string ModulePrefixRulecheckOptionPage = "/Leistungsvergabe/EBM/";
        internal static readonly string ModulePrefixRoundRobin = "/RoundRobin/";
        public static readonly string ModulePrefixAccountingPseudozifferShowMessage = "/Accounting/PracticeFee/Pseudoziffer/ShowMessageNotAgain/";
        internal static readonly string ModulePrefixUMforUser = "/UserManagement/ForUser/";
        public static readonly string ModulePrefixPPContractShowMessage = "/HausarztPlus/PatientParticipationContract/ShowMessageNotAgain/";
        public static readonly string ModulePrefixPTVSpecialCasesShowMessage = "/HausarztPlus/PTVSpecialCases/ShowMessageNotAgain/";
        public static readonly string ModulePrefixArribaLastShownInfo = "/HausarztPlus/UserManagement/arriba/";
        #endregion


        /// <summary>
        /// Reads from the patient management prefix container of the logged-in user. defaultValue
        /// is passed to GetString as the fallback. CurrentUser is dereferenced here without the
        /// null check that GetIntProperty makes.
        /// </summary>
        public virtual string GetStringProperty(string propertyName, string defaultValue)
        {
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsWorkstationUncPath(ModulePrefix), false);
            return pc.GetString(propertyName, defaultValue);
        }

        /// <summary>
        /// The caller chooses the prefix, for example ModulePrefixRoundRobin. The value is still
        /// stored against the logged-in user's ID.
        /// </summary>
        public virtual string GetStringProperty(string path, string propertyName, string defaultValue)
        {
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsWorkstationUncPath(path), false);
            return pc.GetString(propertyName, defaultValue);
        }

        /// <summary>
        /// Each setter fetches a fresh container, sets one value and saves it. Writing three values
        /// this way costs three separate saves.
        /// </summary>
        public virtual void SetStringProperty(string propertyName, string value)
        {
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsWorkstationUncPath(ModulePrefix), false);
            pc.SetProperty(propertyName, value);
            AppRuntime.PropertyService.SaveProperties(pc);
        }
        public virtual void SetStringProperty(string path, string propertyName, string value)
        {
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsWorkstationUncPath(path), false);
            pc.SetProperty(propertyName, value);
            AppRuntime.PropertyService.SaveProperties(pc);
        }

        public virtual int GetIntProperty(string propertyName, int defaultValue)
        {
            // The container lookup below reads CurrentUser.ID, so when nobody is logged in yet
            // this relies on SecurityManager.Initialize leaving a current user in place.
            if (World.Instance.CurrentUser == null)
            {
                SecurityManager.Initialize();
            }
            
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsWorkstationUncPath(ModulePrefix), false);
            return pc.GetInt32(propertyName, defaultValue);
        }
        public virtual void SetIntProperty(string propertyName, int value)
        {
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsWorkstationUncPath(ModulePrefix), false);
            pc.SetInt32(propertyName, value);
            AppRuntime.PropertyService.SaveProperties(pc);
        }
        public virtual int GetIntProperty(string orgToken, string userName, string propertyName, int defaultValue)
        {
            User user = User.FindByLogin(orgToken + @"\" + userName);
            if (user == null) return defaultValue;
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(user.ID, UncPathHelper.BuildDbsWorkstationUncPath(ModulePrefix), false);
            return pc.GetInt32(propertyName, defaultValue);
        }
        public virtual void SetIntProperty(string orgToken, string userName, string propertyName, int value)
        {
            // An unknown login makes this a silent no-op: nothing is written and no error is
            // raised.
            User user = User.FindByLogin(orgToken + @"\" + userName);
            if (user == null) return;
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(user.ID, UncPathHelper.BuildDbsWorkstationUncPath(ModulePrefix), false);
            pc.SetInt32(propertyName, value);
            AppRuntime.PropertyService.SaveProperties(pc);
        }
        public virtual int GetIntPropertyByUser(Dorrezo.Evlerio.Security.User user, string propertyName, int defaultValue)
        {
            // Shares the ForUser container with SetIntPropertyByUser and the quick-access-tools
            // string accessors. Property names used by these methods must therefore not collide.
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(user.ID, UncPathHelper.BuildDbsWorkstationUncPath(ModulePrefixUMforUser), false);
            return pc.GetInt32(propertyName, defaultValue);
        }
        public int GetIntPropertyForPpContractByUser(Dorrezo.Evlerio.Security.User user, string propertyName, int defaultValue)
        {
            // Reads from the patient participation contract message container of the given user,
            // not of the logged-in user. The user must be non-null because its ID is read
            // directly.
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(user.ID, UncPathHelper.BuildDbsWorkstationUncPath(ModulePrefixPPContractShowMessage), false);
            return pc.GetInt32(propertyName, defaultValue);
        }
        public void SetIntPropertyForPpContractByUser(Dorrezo.Evlerio.Security.User user, string propertyName, int value)
        {
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(user.ID, UncPathHelper.BuildDbsWorkstationUncPath(ModulePrefixPPContractShowMessage), false);
            pc.SetInt32(propertyName, value);
            AppRuntime.PropertyService.SaveProperties(pc);
        }
        public int GetIntPropertyForPTVSpecialCasesByUser(Dorrezo.Evlerio.Security.User user, string propertyName, int defaultValue)
        {
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(user.ID, UncPathHelper.BuildDbsWorkstationUncPath(ModulePrefixPTVSpecialCasesShowMessage), false);
            return pc.GetInt32(propertyName, defaultValue);
        }
        public void SetIntPropertyForPTVSpecialCasesByUser(Dorrezo.Evlerio.Security.User user, string propertyName, int value)
        {
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(user.ID, UncPathHelper.BuildDbsWorkstationUncPath(ModulePrefixPTVSpecialCasesShowMessage), false);
            pc.SetInt32(propertyName, value);
            AppRuntime.PropertyService.SaveProperties(pc);
        }
        public string GetStringPropertyForArribaLastShownInfoByUser(Dorrezo.Evlerio.Security.User user, string propertyName, string defaultValue)
        {
            // Stores a string per user under the arriba prefix. The value is read and written as
            // an opaque string, with no parsing here.
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(user.ID, UncPathHelper.BuildDbsWorkstationUncPath(ModulePrefixArribaLastShownInfo), false);
            return pc.GetString(propertyName, defaultValue);
        }
        public void SetStringPropertyForArribaLastShownInfoByUser(Dorrezo.Evlerio.Security.User user, string propertyName, string value)
        {
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(user.ID, UncPathHelper.BuildDbsWorkstationUncPath(ModulePrefixArribaLastShownInfo), false);
            pc.SetProperty(propertyName, value);
            AppRuntime.PropertyService.SaveProperties(pc);
        }
        public string GetStringPropertyForUserDefinedQuickAccessToolsByUser(Dorrezo.Evlerio.Security.User user, string propertyName, string defaultValue)
        {
            // Same ForUser container as GetIntPropertyByUser, but read as a string.
            // ModuleInitialization loads the saved quick access tools through UserConfiguration.
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(user.ID, UncPathHelper.BuildDbsWorkstationUncPath(ModulePrefixUMforUser), false);
            return pc.GetString(propertyName, defaultValue);
        }
        public void SetStringPropertyForUserDefinedQuickAccessToolsByUser(Dorrezo.Evlerio.Security.User user, string propertyName, string value)
        {
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(user.ID, UncPathHelper.BuildDbsWorkstationUncPath(ModulePrefixUMforUser), false);
            pc.SetProperty(propertyName, value);
            AppRuntime.PropertyService.SaveProperties(pc);
        }
        public virtual void SetIntPropertyByUser(Dorrezo.Evlerio.Security.User user, string propertyName, int value)
        {
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(user.ID, UncPathHelper.BuildDbsWorkstationUncPath(ModulePrefixUMforUser), false);
            pc.SetInt32(propertyName, value);
            AppRuntime.PropertyService.SaveProperties(pc);
        }
        public virtual void SetIntPropertyAccount(string orgToken, string userName, string propertyName, int value)
        {
            // Resolves the user by login like SetIntProperty but writes under the accounting
            // Pseudoziffer message prefix instead of the patient management one.
            User user = User.FindByLogin(orgToken + @"\" + userName);
            if (user == null) return;
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(user.ID, UncPathHelper.BuildDbsWorkstationUncPath(ModulePrefixAccountingPseudozifferShowMessage), false);
            pc.SetInt32(propertyName, value);
            AppRuntime.PropertyService.SaveProperties(pc);
        }

        /// <summary>
        /// Returns null for a null party, so callers must check the result. Unlike every other
        /// accessor here, this one builds its path with BuildDbsUncPath rather than the workstation
        /// variant, using the rule-check prefix.
        /// </summary>
        internal IPropertyContainer GetPropertyContainer(Party party)
        {
            IPropertyContainer pc = null;
            if (party != null)
            {
                pc = AppRuntime.PropertyService.GetPropertyContainer(party.ID, UncPathHelper.BuildDbsUncPath(ModulePrefixRulecheckOptionPage), false);
            }
            return pc;
        }

        /// <summary>
        /// Counterpart to GetPropertyContainer: changes made to a container obtained from it are
        /// persisted only when it is passed back here.
        /// </summary>
        internal void SavePropertyContainer(IPropertyContainer pc)
        {
            AppRuntime.PropertyService.SaveProperties(pc);
        }
    }
}
