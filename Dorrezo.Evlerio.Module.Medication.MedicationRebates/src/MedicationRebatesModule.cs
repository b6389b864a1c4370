namespace Dorrezo.Evlerio.Module.Medication.MedicationRebates
{
    using System.Reflection;

    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Common.Services;

    /// <summary>
    /// Das MedicationRebates-Modul.
    /// </summary>
    public class MedicationRebatesModule : Dorrezo.Common.IModule
    {
        /// <summary>
        /// Initialisiert das Modul und registriert alle Services und Factories.
        /// </summary>
        public void InitializeModule()
        {
            // Registers one shared service instance, so every request for
            // IMedicationRebatesService receives the same object.
            Dorrezo.Common.Services.ServiceManager.AddServiceFactory(
                new StaticChannelFactory(
                    typeof(IMedicationRebatesService),
                    new MedicationRebatesService()
                )
            );
        }
    }
}
