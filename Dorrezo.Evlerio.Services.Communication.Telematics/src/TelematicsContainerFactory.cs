/*
 * Builds TelematicsContainer instances in two ways. One way deserializes a container from an XML
 * string. The other gets ICommunicationBackendService from ServiceManager, loads the care
 * provider's active EHR account and then that account's EHR system, and fills a new container from
 * them. Each lookup returns null when its service, account or system is missing.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Services.Legacy.Contract.Communication;
using Dorrezo.Common.Services;
using Dorrezo.Communication.LifeSensor;


namespace Dorrezo.Evlerio.Services.Communication.Telematics
{
    public static class TelematicsContainerFactory
    {
        /// <summary>
        /// Reads only what XmlSerializer maps onto TelematicsContainer's public read/write
        /// properties. A null string throws from StringReader, and malformed XML throws
        /// InvalidOperationException from Deserialize.
        /// </summary>
        public static TelematicsContainer CreateFromXml(string xml)
        {
            XmlSerializer mySerializer = new XmlSerializer(typeof(TelematicsContainer));
            XmlReader myXmLReader = XmlReader.Create(new StringReader(xml));
            return (TelematicsContainer) mySerializer.Deserialize(myXmLReader);
        }
        /// <summary>
        /// The using block disposes the service after the container is built; when ServiceManager
        /// yields null, using skips Dispose and the method returns null.
        /// </summary>
        public static TelematicsContainer Create(long costCenterId, long careProviderId, string lifeSensorID)
        {
            using (ICommunicationBackendService lifeSensor = ServiceManager.GetService<ICommunicationBackendService>())
                return lifeSensor == null
                           ? null
                           : CreateTelematicsContainer(lifeSensor, costCenterId, careProviderId, lifeSensorID);
        }

        /// <summary>
        /// Asks the backend for the active EHR account of careProviderId, passing 1 as the second
        /// argument. A null account ends the chain with null.
        /// </summary>
        private static TelematicsContainer CreateTelematicsContainer(ICommunicationBackendService lifeSensor, long costCenterId, long careProviderId, string lifeSensorID)
        {
            var account = lifeSensor.GetActiveEhrAccount(careProviderId, 1);

            return account == null ? null : CreateTelematicsContainer(costCenterId, careProviderId, lifeSensor, account, lifeSensorID);
        }

        /// <summary>
        /// Looks up the EHR system by the account's SystemID. The new container keeps Environment
        /// and ErrorStatus at 0 from its constructor, and leaves Workplace null and UseCard false.
        /// lifeSensorID is copied into the UserMapping unchecked.
        /// </summary>
        private static TelematicsContainer CreateTelematicsContainer(long costCenterId, long careProviderId, ICommunicationBackendService lifeSensor, Beo.Communication.EhrAccount account, string lifeSensorID)
        {
            var system = lifeSensor.GetEhrSystem(account.SystemID);

            return system ==null  
                ? null
                : new TelematicsContainer { CostCenterId = costCenterId, CareProviderId = careProviderId, Account = account, System =  system, Usermap = new UserMapping { Id = lifeSensorID}};
        }
    }
}
