/*
 * Declares the contracts through which telematics code reaches a health-record SDK: a wrapper that
 * is configured from a TelematicsContainer and exposes a platform, and a platform that hands out
 * user, health-record and contract managers plus configuration. UserManager and
 * HealthRecordManager have only getters, so the Create methods are this interface's only way to
 * set them, while ContractManager and Configuration can be assigned directly.
 */
using System;
using Dorrezo.Communication;
using Dorrezo.Communication.Data;
using Dorrezo.Communication.LifeSensor;
using System.Collections.ObjectModel;
using Dorrezo.Communication.Sdk;
using Dorrezo.Evlerio.Services.Communication.Telematics;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper
{
    public interface ISdkWrapper
    {
        void SetConfigurationOptions(TelematicsContainer TeleCont);
        ISdkPlatform Platform { get; set; }
    }

    public interface ISdkPlatform
    {
        IUserManager UserManager { get; }
        IHealthRecordManager HealthRecordManager { get; }
        IContractManager ContractManager { get; set; }
        void CreateHealthRecordManager(ICredential Credential, UserMapping Usermap);
        void CreateUserManager(ICredential Credential);
        IConfiguration Configuration { get; set; }
        /// <summary>
        /// Returns an exception built around the given inner exception instead of throwing it, so
        /// throwing is left to the caller.
        /// </summary>
        Exception CreateException(Exception inner_exception);
    }

    public interface IUserManager
    {
        Person[] FindAccessibleUsers(HealthRecordQuery query);
    }
    public interface IHealthRecordManager
    {
        Collection<IHealthRecordEntry> Find(HealthRecordEntryType What);
        void Save(TelematicsContainer TeleCont, BaseHealthRecordEntry aBaseHealthRecordEntry, bool AsNew);
        bool DeleteEntry(HealthRecordEntryType entryType, string entryId);
        byte[] LoadDocumentBinaryData(string EntryId);
        bool TestIfEntryExists(HealthRecordEntryType entryType, string entryId);
        bool TestIfEntryExistsAndIsChangedByOwnerId(HealthRecordEntryType entryType, string entryId, string ownerId);
    }
    public interface IContractManager
    {
        void ContractData(ContractData cd);
    }
}
