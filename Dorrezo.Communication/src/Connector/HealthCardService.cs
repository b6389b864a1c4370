using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Dorrezo.Communication.Data;
using Dorrezo.Communication.Sdk;

namespace Dorrezo.Communication.Connector
{
    /// <summary>
    /// The card service of the SDK platform, reached through the connector. The connector's card,
    /// reader and insurance-status commands are not in the code, so each member reports itself
    /// unsupported (PlatformException), as the Mockup platform does for the whole service.
    /// </summary>
    public class HealthCardService : IHealthCardService
    {
        internal DorrezoPlatformConnection _PlatformConnection;

        internal HealthCardService(DorrezoPlatformConnection conn)
        {
            _PlatformConnection = conn;
        }

        public Dictionary<string, X509Certificate> GetCertificate(CardType type)
        {
            Implementation.Unsupported();
            return null;
        }

        public ContractData ReadContractData()
        {
            Implementation.Unsupported();
            return null;
        }

        public InsurantStatus GetInsurantStatus()
        {
            Implementation.Unsupported();
            return null;
        }

        public InsurantStatus GetInsurantStatus(string insurantId, string insurerId)
        {
            Implementation.Unsupported();
            return null;
        }

        public bool IsUpToDate()
        {
            Implementation.Unsupported();
            return false;
        }

        public bool IsUpToDate(string insurantId, string insurerId, string uptodateCriteria)
        {
            Implementation.Unsupported();
            return false;
        }

        public IHealthCard GetHealthCard()
        {
            Implementation.Unsupported();
            return null;
        }

        public void EjectCard(CardType type)
        {
            Implementation.Unsupported();
        }

        public bool IsCardPresent(CardType type)
        {
            Implementation.Unsupported();
            return false;
        }

        public bool IsConnectorPresent()
        {
            Implementation.Unsupported();
            return false;
        }
    }
}
