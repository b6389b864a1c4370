using System.Text;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.HausarztPlus
{
    /// <summary>
    /// Diese Klasse stellt statische Properties für die gesamte Anwendung bereit.
    /// </summary>
    public class ModulPreferences
    {
        /// <summary>
        /// Prefix für alle Properties des PP-Contracts
        /// </summary>
        public static readonly string ModulePrefixPPContractShowMessage = "/HausarztPlus/PatientParticipationContract/ShowMessageNotAgain/";

        /// <summary>
        /// Each call asks the property service for a fresh container, so nothing is cached here
        /// between reads and writes.
        /// </summary>
        private IPropertyContainer GetUserPropertyContainer()
        {
            // The container is keyed by the current user's ID and the prefix path, so a stored
            // choice belongs to one user only; the cast requires the current user to be a Party.
            return AppRuntime.PropertyService.GetPropertyContainer(((Party)World.Instance.CurrentUser).ID, 
                UncPathHelper.BuildDbsWorkstationUncPath(ModulePrefixPPContractShowMessage), false);
        }

        /// <summary>
        /// Speichert einen neuen Property-Wert in der Datenbank (persönliches Setting)
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="value"></param>
        public virtual void SetProperty(string propertyName, string value)
        {
            IPropertyContainer pc = GetUserPropertyContainer();
            // The value is only changed in the container; the next line writes it to the store.
            pc.SetProperty(propertyName, value);
            AppRuntime.PropertyService.SaveProperties(pc);
        }

        /// <summary>
        /// Gibt den Property-Wert zurück oder den DefaultValue falls die Property noch nicht existiert
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="defaultValue">Default-Wert der ausgegeben werden soll wenn es den Property-Wert noch nicht gibt</param>
        /// <returns></returns>
        public virtual string GetProperty(string propertyName, string defaultValue)
        {
            // Returns defaultValue when the user has no value stored for propertyName.
            return GetUserPropertyContainer().GetString(propertyName, defaultValue);
        }
    }
}
