/*
 * Platform service for checking whether a card or connector is present, for certificate lookup by
 * CardType, for contract data and insurant status checks, and for getting an IHealthCard to do
 * prescription work.
 */
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using Dorrezo.Communication.Data;

namespace Dorrezo.Communication
{
    public interface IHealthCardService : IPlatformService
    {
        Dictionary<string, X509Certificate> GetCertificate(CardType type);

        ContractData ReadContractData();

        InsurantStatus GetInsurantStatus();

        InsurantStatus GetInsurantStatus(string insurantId, string insurerId);

        bool IsUpToDate();

        bool IsUpToDate(string insurantId, string insurerId, string uptodateCriteria);

        IHealthCard GetHealthCard();

        void EjectCard(CardType type);

        bool IsCardPresent(CardType type);

        bool IsConnectorPresent();
    }
}
