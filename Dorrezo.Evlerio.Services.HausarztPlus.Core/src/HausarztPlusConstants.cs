/*
 * Defines setting names and a path for HausarztPlus, plus this software's identity, first as a
 * SoftwareInformation object and then as a REST ArztInformationsSystem copied from it.
 */
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.Legacy.Contract.HPM;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core
{
    public class HausarztPlusConstants
    {
        public const string PropertyHausarztPlusPath = "/System/HausarztPlus/";
        public const string ShowParticipationCheckOption = "ShowParticipationCheckOption";
        public const string AccountingServerUrl = "AccountingServerUrl";

        /// <summary>
        /// Version comes from AppRuntime.ApplicationVersion when the type initialises, unlike the
        /// compile-time constants above.
        /// </summary>
        public static readonly SoftwareInformation SoftwareInformationAis = new SoftwareInformation
        {
            Name = "Example Practice HZV",
            Organisation = "Example Medical Software GmbH",
            Plz = "12345",
            Stadt = "Musterstadt",
            Strasse = "Musterstraße 1",
            Telefon = "00000 - 0000 0",
            SystemOid = "<SYSTEM_OID>",
            Version = AppRuntime.ApplicationVersion,
            Nachname = "Mustermann",
            Vorname = "Max",
            KbvPruefnummer = "<KBV_PRUEFNUMMER>"
        };

        /// <summary>
        /// Must stay after SoftwareInformationAis: static initialisers run in text order, so
        /// placing this earlier would read null and throw. Only name, organisation, systemOid and
        /// version are copied.
        /// </summary>
        public static Beo.HausarztPlus.Classes.Rest.ArztInformationsSystem SoftwareInformationAisRest
            = new Beo.HausarztPlus.Classes.Rest.ArztInformationsSystem
            {
                name = SoftwareInformationAis.Name,
                organisation = SoftwareInformationAis.Organisation,
                systemOid = SoftwareInformationAis.SystemOid,
                version = SoftwareInformationAis.Version
            };

    }
}
