/*
 * Reads and writes the workstation's GDT client settings under "/GDTService/GdtClient/". Each call
 * fetches its own property container, so nothing is cached here. Each setter changes one value and
 * saves the container at once. The client getter falls back to Evlerio, and the ID getters fall
 * back to an empty string. GetGdtClientConfig turns the stored client into the field filter used
 * when writing.
 */
namespace Dorrezo.Evlerio.Module.General.Gdt
{
    using Dorrezo.Evlerio.Beo.Gdt;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Services.PropertyService.Common;
    
    internal static class GdtClientInfo
    {
        private const string _PropertyPath = "/GDTService/GdtClient/";
        private const string _PropertyGDTServiceGdtClientName = "Name";
        private const string _PropertyPvsGdtID = "PvsGdtID";
        private const string _PropertyEvlerioGdtID = "EvlerioGdtID";

        private static IPropertyContainer GetSystemPropertyContainer()
        {
            return AppRuntime.PropertyService.GetPropertyContainer(0L, UncPathHelper.BuildDbsWorkstationUncPath(_PropertyPath), false);
        }

        internal static GdtClient GetGdtClient()
        {
            // When the name is not set, Evlerio is used.
            return GetSystemPropertyContainer().GetEnum<GdtClient>(_PropertyGDTServiceGdtClientName, GdtClient.Evlerio);
        }

        internal static void SetGdtClient(GdtClient gdtClient)
        {
            IPropertyContainer pc = GetSystemPropertyContainer();
            // SetEnum only changes the in-memory container, and nothing is kept until
            // SaveProperties runs.
            pc.SetEnum(_PropertyGDTServiceGdtClientName, gdtClient);

            AppRuntime.PropertyService.SaveProperties(pc);
        }

        internal static void SetPvsGdtID(string gdtID)
        {
            IPropertyContainer pc = GetSystemPropertyContainer();
            pc.SetProperty(_PropertyPvsGdtID, gdtID);

            AppRuntime.PropertyService.SaveProperties(pc);
        }

        internal static void SetGdtID(string gdtID)
        {
            IPropertyContainer pc = GetSystemPropertyContainer();
            pc.SetProperty(_PropertyEvlerioGdtID, gdtID);

            AppRuntime.PropertyService.SaveProperties(pc);
        }

        internal static GdtClientConfig GetGdtClientConfig()
        {
            // The client is read again on each call, so a config built earlier does not follow
            // later changes to the setting.
            return new GdtClientConfig(GdtClientInfo.GetGdtClient());
        }
        
        internal static string GetPvsGdtID()
        {
            return GetSystemPropertyContainer().GetString(_PropertyPvsGdtID, string.Empty);
        }

        internal static string GetGdtID()
        {
            return GetSystemPropertyContainer().GetString(_PropertyEvlerioGdtID, string.Empty);
        }
    }
}
