using System.Text;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.Accounting
{
    /// <summary>
    /// Modul Setting
    /// </summary>
    public class ModulPreferences
    {
        /// <summary>
        /// Pseudoziffer: Hinweismeldung beim Speichern nicht mehr anzeigen
        /// </summary>
        public static readonly string ModulePrefixPseudozifferShowMessage = "/Accounting/PracticeFee/Pseudoziffer/ShowMessageNotAgain/";

        /// <summary>
        /// Setzen eines Eintrags
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="value"></param>
        public virtual void SetProperty(string propertyName, string value)
        {
            // Each set loads the user container, writes one value and saves it straight away.
            IPropertyContainer userProps = GetUserPropertyContainer();

            userProps.SetProperty(propertyName, value);

            AppRuntime.PropertyService.SaveProperties(userProps); 
        }

        /// <summary>
        /// Get a property from the container.
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public virtual string GetProperty(string propertyName, string defaultValue)
        {
            IPropertyContainer userProps = GetUserPropertyContainer();

            // Returns defaultValue when the container has no entry with this name.
            return userProps.GetString(propertyName, defaultValue);
        }

        /// <summary>
        /// Get the user related setting
        /// </summary>
        /// <returns></returns>
        private IPropertyContainer GetUserPropertyContainer()
        {
            // Settings are stored per user ID and per workstation path. The same user on another
            // workstation therefore gets separate values.
            return AppRuntime.PropertyService.GetPropertyContainer(((Party)World.Instance.CurrentUser).ID, UncPathHelper.BuildDbsWorkstationUncPath(ModulePrefixPseudozifferShowMessage), false);
        } 
    }
}
