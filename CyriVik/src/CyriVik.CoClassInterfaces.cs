// Written for this project from the coclass declarations (the XxxClass files of this part):
// each coclass interface, as the type-library importer makes it, carries the IID of the
// class's default interface, names the class in CoClass and adds nothing of its own.
// Where the code names such an interface but holds no class for it (PersonName, Position,
// Prefix, Prescription, PrescriptionInfo, PrescriptionInfos), the interface carries the IID
// alone.
namespace CyriVik
{
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("D4E19744-7B0C-4CD8-81FB-D37C7F1C74EA")]
    [CoClass(typeof(AddressClass))]
    public interface Address : IAddress
    {
    }

    [ComImport]
    [Guid("FB323EE8-E113-46D6-B9FA-191C871BBCCB")]
    [CoClass(typeof(AddressExtensionClass))]
    public interface AddressExtension : IAddressExtension
    {
    }

    [ComImport]
    [Guid("4BE21A56-0763-4F4D-A10B-46297ABD6763")]
    [CoClass(typeof(AllAddressesListClass))]
    public interface AllAddressesList : IAllAddressesList
    {
    }

    [ComImport]
    [Guid("1FBAA9AD-3B59-4552-BCD5-574431D8ED25")]
    [CoClass(typeof(AllergyClass))]
    public interface Allergy : IAllergy
    {
    }

    [ComImport]
    [Guid("EEF1B302-0566-4F33-85E0-07EC65BF1ADC")]
    [CoClass(typeof(AllergyDiagnosticClass))]
    public interface AllergyDiagnostic : IAllergyDiagnostic
    {
    }

    [ComImport]
    [Guid("A8CAA672-8D58-48CD-A95B-79985F190CEB")]
    [CoClass(typeof(AllergyDiagnosticsClass))]
    public interface AllergyDiagnostics : IAllergyDiagnostics
    {
    }

    [ComImport]
    [Guid("FB433494-A1A8-4919-9332-5AB79DF5636E")]
    [CoClass(typeof(AllergyObservationClass))]
    public interface AllergyObservation : IAllergyObservation
    {
    }

    [ComImport]
    [Guid("FD063D12-5B3C-4385-BC18-25C444709AB9")]
    [CoClass(typeof(AllergySymptomClass))]
    public interface AllergySymptom : IAllergySymptom
    {
    }

    [ComImport]
    [Guid("0E9BACBC-14A2-44AE-8DFB-EF833A4A14FB")]
    [CoClass(typeof(AllergySymptomAmplifierClass))]
    public interface AllergySymptomAmplifier : IAllergySymptomAmplifier
    {
    }

    [ComImport]
    [Guid("295C6D2D-8AD3-49D5-A926-1E90CB347EE3")]
    [CoClass(typeof(AllergySymptomAmplifiersClass))]
    public interface AllergySymptomAmplifiers : IAllergySymptomAmplifiers
    {
    }

    [ComImport]
    [Guid("DF3AD2A3-66F4-49BD-A84E-56A76309AD35")]
    [CoClass(typeof(AllergySymptomLocalizationClass))]
    public interface AllergySymptomLocalization : IAllergySymptomLocalization
    {
    }

    [ComImport]
    [Guid("FF0799C2-B696-4F5F-9C44-DD8FC6D25303")]
    [CoClass(typeof(AllergySymptomLocalizationsClass))]
    public interface AllergySymptomLocalizations : IAllergySymptomLocalizations
    {
    }

    [ComImport]
    [Guid("04EE5601-780D-454C-BA76-696F0412006E")]
    [CoClass(typeof(AllergySymptomsClass))]
    public interface AllergySymptoms : IAllergySymptoms
    {
    }

    [ComImport]
    [Guid("852F5A38-10FC-4DC4-BEC3-0F3D8A2C953A")]
    [CoClass(typeof(ArbeitsUnfallClass))]
    public interface ArbeitsUnfall : IArbeitsUnfall
    {
    }

    [ComImport]
    [Guid("91CE5394-9C59-4D4F-976A-B796D51CCDF2")]
    [CoClass(typeof(ArzneimittelClass))]
    public interface Arzneimittel : IArzneimittel
    {
    }

    [ComImport]
    [Guid("4DA4A639-1BDC-4316-ABB4-FA801E708EE5")]
    [CoClass(typeof(AuthorizationClass))]
    public interface Authorization : IAuthorization
    {
    }

    [ComImport]
    [Guid("BEA03D17-392D-467C-8824-5BF4F44C5AFB")]
    [CoClass(typeof(AuthorizationObjectPermissionsClass))]
    public interface AuthorizationObjectPermissions : IAuthorizationObjectPermissions
    {
    }

    [ComImport]
    [Guid("DC90FB87-943E-420F-9371-CC1B0C8F5214")]
    [CoClass(typeof(BankAccountClass))]
    public interface BankAccount : IBankAccount
    {
    }

    [ComImport]
    [Guid("B34E4E9A-A609-4D52-ABFC-0D68F181B308")]
    [CoClass(typeof(BarClass))]
    public interface Bar : IBar
    {
    }

    [ComImport]
    [Guid("1290AAAA-6924-401D-A653-1723407E0AB6")]
    [CoClass(typeof(BeschreibungClass))]
    public interface Beschreibung : IBeschreibung
    {
    }

    [ComImport]
    [Guid("4C71787B-4364-407F-8AEF-3BAFCADCA65F")]
    [CoClass(typeof(BinaryDataClass))]
    public interface BinaryData : IBinaryData
    {
    }

    [ComImport]
    [Guid("72B6865F-B9A7-43D4-BC07-2C293A22E1F6")]
    [CoClass(typeof(BinaryDataCollectionClass))]
    public interface BinaryDataCollection : IBinaryDataCollection
    {
    }

    [ComImport]
    [Guid("1980B22F-7590-4010-9630-2696FD5D7086")]
    [CoClass(typeof(BloodPressureClass))]
    public interface BloodPressure : IBloodPressure
    {
    }

    [ComImport]
    [Guid("BE1BA4B6-837C-4CB7-B94A-A8984FCC654A")]
    [CoClass(typeof(CalendarEntryClass))]
    public interface CalendarEntry : ICalendarEntry
    {
    }

    [ComImport]
    [Guid("CB17C2B8-A624-47BF-B6BE-665E57E0FE1C")]
    [CoClass(typeof(CardClass))]
    public interface Card : ICard
    {
    }

    [ComImport]
    [Guid("94CB1F33-1267-4FF9-8680-BF0A778B2367")]
    [CoClass(typeof(CardManagerClass))]
    public interface CardManager : ICardManager
    {
    }

    [ComImport]
    [Guid("ACD8FB60-4E17-4932-9F6D-9543B2ADCD16")]
    [CoClass(typeof(CardTerminalClass))]
    public interface CardTerminal : ICardTerminal
    {
    }

    [ComImport]
    [Guid("F2819CCB-B836-4B12-A28D-628A4DF05457")]
    [CoClass(typeof(CardTerminalsClass))]
    public interface CardTerminals : ICardTerminals
    {
    }

    [ComImport]
    [Guid("D4EEE177-E96A-4DBD-9720-FDBF1F6C983C")]
    [CoClass(typeof(CardsClass))]
    public interface Cards : ICards
    {
    }

    [ComImport]
    [Guid("5F3E73C0-9CD7-4A8C-BFFB-859B072A1058")]
    [CoClass(typeof(ChangeHistoryClass))]
    public interface ChangeHistory : IChangeHistory
    {
    }

    [ComImport]
    [Guid("2F2D6EF5-E806-4C64-A5A6-74F90B86D41F")]
    [CoClass(typeof(ClauseClass))]
    public interface Clause : IClause
    {
    }

    [ComImport]
    [Guid("1F4842D0-FA79-4F92-B178-8277CFE9D16F")]
    [CoClass(typeof(CodeClass))]
    public interface Code : ICode
    {
    }

    [ComImport]
    [Guid("2FB04A30-AC35-4ED8-8BB3-F443E9C60DAE")]
    [CoClass(typeof(ConfigurationClass))]
    public interface Configuration : IConfiguration
    {
    }

    [ComImport]
    [Guid("C6CE507E-5AC6-4D5D-B755-31F4D1EE923D")]
    [CoClass(typeof(ConnectorCardEventClass))]
    public interface ConnectorCardEvent : IConnectorCardEvent
    {
    }

    [ComImport]
    [Guid("4A7845D3-9FAE-4EE6-A58D-DB27B37C12A8")]
    [CoClass(typeof(ConnectorCardEventSubscriptionClass))]
    public interface ConnectorCardEventSubscription : IConnectorCardEventSubscription
    {
    }

    [ComImport]
    [Guid("77358E45-BE26-4718-898C-635D95C562CE")]
    [CoClass(typeof(ConnectorEventClass))]
    public interface ConnectorEvent : IConnectorEvent
    {
    }

    [ComImport]
    [Guid("1748B79D-32AC-4C48-A8B8-D662F1CF38E5")]
    [CoClass(typeof(ConnectorEventManagerClass))]
    public interface ConnectorEventManager : IConnectorEventManager
    {
    }

    [ComImport]
    [Guid("88158978-FA79-42DA-9287-3038A47204EE")]
    [CoClass(typeof(ConnectorPINEventClass))]
    public interface ConnectorPINEvent : IConnectorPINEvent
    {
    }

    [ComImport]
    [Guid("D01763A9-FC00-4D14-9BE6-3F37A1C74E52")]
    [CoClass(typeof(ConnectorSystemEventClass))]
    public interface ConnectorSystemEvent : IConnectorSystemEvent
    {
    }

    [ComImport]
    [Guid("73A43B8C-AC9D-4CBF-BCD4-ADA2777ABCF6")]
    [CoClass(typeof(ConnectorSystemEventSubscriptionClass))]
    public interface ConnectorSystemEventSubscription : IConnectorSystemEventSubscription
    {
    }

    [ComImport]
    [Guid("5EE8161B-9EB8-41BA-97F2-D476994F462A")]
    [CoClass(typeof(ContainerClass))]
    public interface Container : IContainer
    {
    }

    [ComImport]
    [Guid("14BA3A63-9CC5-4ACD-8A12-B9D206FCD6F4")]
    [CoClass(typeof(ContainerInfoClass))]
    public interface ContainerInfo : IContainerInfo
    {
    }

    [ComImport]
    [Guid("9CC5EC06-3C1E-481E-86D5-59AA913E0C9F")]
    [CoClass(typeof(ContractDataClass))]
    public interface ContractData : IContractData
    {
    }

    [ComImport]
    [Guid("B8B05BF4-8411-4029-B517-15DA80AD64A3")]
    [CoClass(typeof(ContractManagerClass))]
    public interface ContractManager : IContractManager
    {
    }

    [ComImport]
    [Guid("224611EA-80EC-4677-B08A-1164D1846361")]
    [CoClass(typeof(CriteriaClass))]
    public interface Criteria : ICriteria
    {
    }

    [ComImport]
    [Guid("BDB131D9-0856-4CF5-A59C-82AC42739EAB")]
    [CoClass(typeof(DMPContainerClass))]
    public interface DMPContainer : IDMPContainer
    {
    }

    [ComImport]
    [Guid("5050599E-1BE7-4697-917C-57CDFAC847DB")]
    [CoClass(typeof(DMPContainerInfoClass))]
    public interface DMPContainerInfo : IDMPContainerInfo
    {
    }

    [ComImport]
    [Guid("CB12CC3F-D424-4EC5-B07C-580F3669C526")]
    [CoClass(typeof(DatedEntryClass))]
    public interface DatedEntry : IDatedEntry
    {
    }

    [ComImport]
    [Guid("28A045C2-7209-419F-A5C2-7D093878A52F")]
    [CoClass(typeof(DiagnosisClass))]
    public interface Diagnosis : IDiagnosis
    {
    }

    [ComImport]
    [Guid("3A2F7291-BC1C-439C-8F84-FFA86BAB375A")]
    [CoClass(typeof(DirectAccessManagerClass))]
    public interface DirectAccessManager : IDirectAccessManager
    {
    }

    [ComImport]
    [Guid("63F026F7-B4A0-4841-8CD7-82A9E3626208")]
    [CoClass(typeof(DiscontinuedInfoClass))]
    public interface DiscontinuedInfo : IDiscontinuedInfo
    {
    }

    [ComImport]
    [Guid("C7C4FCE7-DDCA-4E0F-89F6-3B3BF75E4923")]
    [CoClass(typeof(DispensierDatensatzClass))]
    public interface DispensierDatensatz : IDispensierDatensatz
    {
    }

    [ComImport]
    [Guid("EDF3F18F-766D-474A-BAD6-47E7BF8B97AA")]
    [CoClass(typeof(DispensierVerordnungClass))]
    public interface DispensierVerordnung : IDispensierVerordnung
    {
    }

    [ComImport]
    [Guid("3999B08E-26E7-49B2-85A9-9309BD5D704C")]
    [CoClass(typeof(DispensierVerordnungDispensierungFertigarzneimittelsClass))]
    public interface DispensierVerordnungDispensierungFertigarzneimittels : IDispensierVerordnungDispensierungFertigarzneimittels
    {
    }

    [ComImport]
    [Guid("F3FA78F7-6328-4E26-B740-0B7AA24E0140")]
    [CoClass(typeof(DispensierVerordnungDispensierungRezepturClass))]
    public interface DispensierVerordnungDispensierungRezeptur : IDispensierVerordnungDispensierungRezeptur
    {
    }

    [ComImport]
    [Guid("989DB50C-7395-47D9-A9EF-A267227D54EB")]
    [CoClass(typeof(DispensierVerordnungsKostenPositionenClass))]
    public interface DispensierVerordnungsKostenPositionen : IDispensierVerordnungsKostenPositionen
    {
    }

    [ComImport]
    [Guid("E477C730-3351-4E6D-A0A6-5C9A7C10F018")]
    [CoClass(typeof(DispensierungFertigarzneimittelClass))]
    public interface DispensierungFertigarzneimittel : IDispensierungFertigarzneimittel
    {
    }

    [ComImport]
    [Guid("127C8786-C2B2-4AD6-B0C8-70B41E110D42")]
    [CoClass(typeof(DispensierungRezepturClass))]
    public interface DispensierungRezeptur : IDispensierungRezeptur
    {
    }

    [ComImport]
    [Guid("13FA3DE3-7068-4975-8D02-DAC7725CE644")]
    [CoClass(typeof(DispensierungRezepturBeschreibungenClass))]
    public interface DispensierungRezepturBeschreibungen : IDispensierungRezepturBeschreibungen
    {
    }

    [ComImport]
    [Guid("81A99B2E-E13A-4C84-B576-2B9AF47CA47C")]
    [CoClass(typeof(DispensierungRezepturBestandteilClass))]
    public interface DispensierungRezepturBestandteil : IDispensierungRezepturBestandteil
    {
    }

    [ComImport]
    [Guid("85D3D4AE-E13A-4F23-B018-D1583651A41B")]
    [CoClass(typeof(DispensierungRezepturBestandteileClass))]
    public interface DispensierungRezepturBestandteile : IDispensierungRezepturBestandteile
    {
    }

    [ComImport]
    [Guid("9C8641CA-8A14-4CD0-B42B-C532C88EA0D8")]
    [CoClass(typeof(DispensierungRezepturKostenPositionenClass))]
    public interface DispensierungRezepturKostenPositionen : IDispensierungRezepturKostenPositionen
    {
    }

    [ComImport]
    [Guid("378B14B7-8520-4036-802F-B0B19B123B51")]
    [CoClass(typeof(DocumentClass))]
    public interface Document : IDocument
    {
    }

    [ComImport]
    [Guid("2EBC5045-C417-4279-98C9-41EDE692CFEA")]
    [CoClass(typeof(DocumentInfoClass))]
    public interface DocumentInfo : IDocumentInfo
    {
    }

    [ComImport]
    [Guid("C3859DB4-6E26-40FB-AA6A-07E552A4A547")]
    [CoClass(typeof(DosierungClass))]
    public interface Dosierung : IDosierung
    {
    }

    [ComImport]
    [Guid("94FA9C90-D940-45A4-8FB7-551921C75730")]
    [CoClass(typeof(EmergencyContactPersonClass))]
    public interface EmergencyContactPerson : IEmergencyContactPerson
    {
    }

    [ComImport]
    [Guid("D43C9C2C-1AB7-4E8E-9F88-CDD2F92791CE")]
    [CoClass(typeof(EmergencyContactPersonTelecomsClass))]
    public interface EmergencyContactPersonTelecoms : IEmergencyContactPersonTelecoms
    {
    }

    [ComImport]
    [Guid("3D23ABDF-185D-4071-912B-E6AD5CFAC15E")]
    [CoClass(typeof(EmergencyDataSetClass))]
    public interface EmergencyDataSet : IEmergencyDataSet
    {
    }

    [ComImport]
    [Guid("B6BF4B65-69D3-4D04-B817-DEE88B0C9EED")]
    [CoClass(typeof(EmergencyDataSetAllergiesClass))]
    public interface EmergencyDataSetAllergies : IEmergencyDataSetAllergies
    {
    }

    [ComImport]
    [Guid("8F802530-6735-4E95-8F10-CDD1403AE609")]
    [CoClass(typeof(EmergencyDataSetDOPsClass))]
    public interface EmergencyDataSetDOPs : IEmergencyDataSetDOPs
    {
    }

    [ComImport]
    [Guid("1465C841-4D25-4812-8B99-377BEC757E94")]
    [CoClass(typeof(EmergencyDataSetDatedEntriesClass))]
    public interface EmergencyDataSetDatedEntries : IEmergencyDataSetDatedEntries
    {
    }

    [ComImport]
    [Guid("1F302B32-53DE-4C91-ADB6-C2B7BA690B3B")]
    [CoClass(typeof(EmergencyDataSetMedicationsClass))]
    public interface EmergencyDataSetMedications : IEmergencyDataSetMedications
    {
    }

    [ComImport]
    [Guid("A85700F9-6B89-4AD7-80B4-E3619E0BD553")]
    [CoClass(typeof(EmergencyPersonInformationClass))]
    public interface EmergencyPersonInformation : IEmergencyPersonInformation
    {
    }

    [ComImport]
    [Guid("D6548509-17BA-4772-AA8F-AA18352188C6")]
    [CoClass(typeof(EmergencyRelevantAllergyClass))]
    public interface EmergencyRelevantAllergy : IEmergencyRelevantAllergy
    {
    }

    [ComImport]
    [Guid("E726A248-0345-454D-BB59-7F9136D43786")]
    [CoClass(typeof(EmergencyRelevantDOPClass))]
    public interface EmergencyRelevantDOP : IEmergencyRelevantDOP
    {
    }

    [ComImport]
    [Guid("DC131632-7120-411F-9534-0421055CE704")]
    [CoClass(typeof(EmergencyRelevantMedicationClass))]
    public interface EmergencyRelevantMedication : IEmergencyRelevantMedication
    {
    }

    [ComImport]
    [Guid("BA1814AC-30F2-41BD-A200-27B7C27D16E5")]
    [CoClass(typeof(EncounterClass))]
    public interface Encounter : IEncounter
    {
    }

    [ComImport]
    [Guid("F75CB23E-B6F5-4D78-B58D-3F3BC98E25B0")]
    [CoClass(typeof(EntriesClass))]
    public interface Entries : IEntries
    {
    }

    [ComImport]
    [Guid("49DD5473-91C9-484E-8E6E-7A00F820CAF5")]
    [CoClass(typeof(EntryClass))]
    public interface Entry : IEntry
    {
    }

    [ComImport]
    [Guid("79DF77D7-E5AF-48CC-816E-BADE7B604925")]
    [CoClass(typeof(EnumValueClass))]
    public interface EnumValue : IEnumValue
    {
    }

    [ComImport]
    [Guid("73C75DF0-292F-4546-96D0-312A2F5A90C6")]
    [CoClass(typeof(EnumValueItemsClass))]
    public interface EnumValueItems : IEnumValueItems
    {
    }

    [ComImport]
    [Guid("A0EEA975-D2CB-4034-B7DA-53E75B45ABBE")]
    [CoClass(typeof(EventSubscriptionClass))]
    public interface EventSubscription : IEventSubscription
    {
    }

    [ComImport]
    [Guid("93189711-BCA1-438B-B014-CAA18F1CD08B")]
    [CoClass(typeof(EventSubscriptionsClass))]
    public interface EventSubscriptions : IEventSubscriptions
    {
    }

    [ComImport]
    [Guid("4EA102C8-EBFA-442B-88EB-6E463D3CB812")]
    [CoClass(typeof(ExecutionStepClass))]
    public interface ExecutionStep : IExecutionStep
    {
    }

    [ComImport]
    [Guid("2F962C4E-B043-480C-9207-6C7D958838CD")]
    [CoClass(typeof(ExecutionStepsClass))]
    public interface ExecutionSteps : IExecutionSteps
    {
    }

    [ComImport]
    [Guid("7B467666-EEEA-4596-B95F-A06D1096DBEC")]
    [CoClass(typeof(FamilyHistoryClass))]
    public interface FamilyHistory : IFamilyHistory
    {
    }

    [ComImport]
    [Guid("23909B84-D1A9-4928-B918-CBF1BEAC5EE5")]
    [CoClass(typeof(FitnessAttributeClass))]
    public interface FitnessAttribute : IFitnessAttribute
    {
    }

    [ComImport]
    [Guid("F0A4B8C6-5F44-4A34-A4BD-0FB750A2982B")]
    [CoClass(typeof(FitnessAttributesClass))]
    public interface FitnessAttributes : IFitnessAttributes
    {
    }

    [ComImport]
    [Guid("711113D5-872C-481B-96DD-7542B901DE7C")]
    [CoClass(typeof(FitnessDiaryEntriesClass))]
    public interface FitnessDiaryEntries : IFitnessDiaryEntries
    {
    }

    [ComImport]
    [Guid("1299B5B0-F7B7-4176-A31A-AC3D81BEC2DC")]
    [CoClass(typeof(FitnessDiaryEntryClass))]
    public interface FitnessDiaryEntry : IFitnessDiaryEntry
    {
    }

    [ComImport]
    [Guid("FE4CA7B4-15D7-4CD3-8694-6D7017155593")]
    [CoClass(typeof(FitnessExerciseClass))]
    public interface FitnessExercise : IFitnessExercise
    {
    }

    [ComImport]
    [Guid("3E8F2759-A271-4638-8ACB-BBE1CCD909AF")]
    [CoClass(typeof(FitnessManagerClass))]
    public interface FitnessManager : IFitnessManager
    {
    }

    [ComImport]
    [Guid("B5AC180F-9E93-4C54-8CC0-2E556702E6D1")]
    [CoClass(typeof(FitnessPlanClass))]
    public interface FitnessPlan : IFitnessPlan
    {
    }

    [ComImport]
    [Guid("F8CD0D9D-C65F-4AB9-B77E-3726218F5058")]
    [CoClass(typeof(FitnessSessionClass))]
    public interface FitnessSession : IFitnessSession
    {
    }

    [ComImport]
    [Guid("670365D5-4643-44B0-B9B2-D72A1BA0030D")]
    [CoClass(typeof(FitnessSessionsClass))]
    public interface FitnessSessions : IFitnessSessions
    {
    }

    [ComImport]
    [Guid("CF1743B9-E0B2-4B3F-B581-ACE81A31E061")]
    [CoClass(typeof(FitnessSetClass))]
    public interface FitnessSet : IFitnessSet
    {
    }

    [ComImport]
    [Guid("5803AB1E-2F3D-46F2-A31E-EB64D9B11916")]
    [CoClass(typeof(FitnessSetsClass))]
    public interface FitnessSets : IFitnessSets
    {
    }

    [ComImport]
    [Guid("6098B740-3AF5-4CE4-9159-99D6C5E583B9")]
    [CoClass(typeof(FitnessSettingClass))]
    public interface FitnessSetting : IFitnessSetting
    {
    }

    [ComImport]
    [Guid("0BB192CF-0F93-40FB-9A41-961F4F7D8F82")]
    [CoClass(typeof(FitnessSettingsClass))]
    public interface FitnessSettings : IFitnessSettings
    {
    }

    [ComImport]
    [Guid("A8D01F4B-F48E-42A1-A859-28CFC8056CA2")]
    [CoClass(typeof(GKVClass))]
    public interface GKV : IGKV
    {
    }

    [ComImport]
    [Guid("417FF2C3-1D1D-4424-B0B9-707D3895716E")]
    [CoClass(typeof(GrantedAuthorizationClass))]
    public interface GrantedAuthorization : IGrantedAuthorization
    {
    }

    [ComImport]
    [Guid("7207E552-A772-426C-9904-02A5BC31EA37")]
    [CoClass(typeof(GrantedAuthorizationsClass))]
    public interface GrantedAuthorizations : IGrantedAuthorizations
    {
    }

    [ComImport]
    [Guid("A62A8C5E-908C-408D-87BF-D3F3290AD307")]
    [CoClass(typeof(HealthProblemClass))]
    public interface HealthProblem : IHealthProblem
    {
    }

    [ComImport]
    [Guid("F3E8472B-0A7A-41D4-A068-4245F6C3799C")]
    [CoClass(typeof(HealthProblemsClass))]
    public interface HealthProblems : IHealthProblems
    {
    }

    [ComImport]
    [Guid("0B6B0090-35C6-402C-96A8-2D8F7EBC55FC")]
    [CoClass(typeof(HealthRecordContractClass))]
    public interface HealthRecordContract : IHealthRecordContract
    {
    }

    [ComImport]
    [Guid("56F8FB95-90D3-49C2-AB5B-F86587E02504")]
    [CoClass(typeof(HealthRecordManagerClass))]
    public interface HealthRecordManager : IHealthRecordManager
    {
    }

    [ComImport]
    [Guid("0B83A399-69D4-402E-B500-0FFC011FB189")]
    [CoClass(typeof(HealthRiskClass))]
    public interface HealthRisk : IHealthRisk
    {
    }

    [ComImport]
    [Guid("75965CBA-53E0-4C82-A5EA-65F444BE6DD8")]
    [CoClass(typeof(InhaltsstoffClass))]
    public interface Inhaltsstoff : IInhaltsstoff
    {
    }

    [ComImport]
    [Guid("6197B77E-F085-4699-BFCA-E32896127BF2")]
    [CoClass(typeof(InstanceIdentifierClass))]
    public interface InstanceIdentifier : IInstanceIdentifier
    {
    }

    [ComImport]
    [Guid("733DB06F-C88F-478E-8C8A-A5D782174502")]
    [CoClass(typeof(InstanceIdentifiersClass))]
    public interface InstanceIdentifiers : IInstanceIdentifiers
    {
    }

    [ComImport]
    [Guid("3F6D119A-242E-4C67-BAA2-69CAC47F97CC")]
    [CoClass(typeof(InsuranceClass))]
    public interface Insurance : IInsurance
    {
    }

    [ComImport]
    [Guid("CEC2C929-8CF2-4C88-8678-7AD0B6C12418")]
    [CoClass(typeof(InsuranceTelecomsClass))]
    public interface InsuranceTelecoms : IInsuranceTelecoms
    {
    }

    [ComImport]
    [Guid("0808540D-D5B4-4100-905D-D6329EAC66B9")]
    [CoClass(typeof(InsurantStatusClass))]
    public interface InsurantStatus : IInsurantStatus
    {
    }

    [ComImport]
    [Guid("7A319F37-8041-4C37-BE3A-AF01F93D643F")]
    [CoClass(typeof(KVKDataClass))]
    public interface KVKData : IKVKData
    {
    }

    [ComImport]
    [Guid("E1D5682E-CA2E-4097-8131-AE4DE5E9E905")]
    [CoClass(typeof(KostenPositionClass))]
    public interface KostenPosition : IKostenPosition
    {
    }

    [ComImport]
    [Guid("20D404B8-5F1E-4669-BB77-548703953F1A")]
    [CoClass(typeof(LogEntriesClass))]
    public interface LogEntries : ILogEntries
    {
    }

    [ComImport]
    [Guid("A94A3409-6D55-4BC1-A162-A66CBC81EFCC")]
    [CoClass(typeof(LogEntryClass))]
    public interface LogEntry : ILogEntry
    {
    }

    [ComImport]
    [Guid("463E2134-401C-45D4-8E4E-F9AD5A35AB5E")]
    [CoClass(typeof(ManufactoredProductClass))]
    public interface ManufactoredProduct : IManufactoredProduct
    {
    }

    [ComImport]
    [Guid("2F4F8779-8A13-47BE-ABC4-A7FD6D80D8F6")]
    [CoClass(typeof(MedicalExchangeManagerClass))]
    public interface MedicalExchangeManager : IMedicalExchangeManager
    {
    }

    [ComImport]
    [Guid("2A4114BE-E1B3-427A-8E0C-10A5FE971649")]
    [CoClass(typeof(MedicationClass))]
    public interface Medication : IMedication
    {
    }

    [ComImport]
    [Guid("A91CACAA-FB8C-4159-88BE-E05CE269FA12")]
    [CoClass(typeof(MedikationClass))]
    public interface Medikation : IMedikation
    {
    }

    [ComImport]
    [Guid("F8A8584C-745A-428F-A486-C14FBFD5A42F")]
    [CoClass(typeof(MedikationMengenClass))]
    public interface MedikationMengen : IMedikationMengen
    {
    }

    [ComImport]
    [Guid("21F67B44-7A16-4DBA-90E6-62A5E3A50569")]
    [CoClass(typeof(MengeClass))]
    public interface Menge : IMenge
    {
    }

    [ComImport]
    [Guid("91F1510E-230D-45DE-9AA7-18CACC4FA364")]
    [CoClass(typeof(NonProfessionalRegistrationClass))]
    public interface NonProfessionalRegistration : INonProfessionalRegistration
    {
    }

    [ComImport]
    [Guid("27840B9C-10AB-46F6-AD34-18068011BBAC")]
    [CoClass(typeof(NonProfessionalRegistrationMaintainerClass))]
    public interface NonProfessionalRegistrationMaintainer : INonProfessionalRegistrationMaintainer
    {
    }

    [ComImport]
    [Guid("551CBFC1-442B-4929-9BD4-073C078538C9")]
    [CoClass(typeof(NonProfessionalRegistrationMaintainersClass))]
    public interface NonProfessionalRegistrationMaintainers : INonProfessionalRegistrationMaintainers
    {
    }

    [ComImport]
    [Guid("96F6963C-805F-419B-B09A-3A47232DD42C")]
    [CoClass(typeof(ObjectPermissionClass))]
    public interface ObjectPermission : IObjectPermission
    {
    }

    [ComImport]
    [Guid("6DF9A251-7A40-46AC-97C4-46D338E7E2A7")]
    [CoClass(typeof(ObservationClass))]
    public interface Observation : IObservation
    {
    }

    [ComImport]
    [Guid("AE5C5FC1-BB1E-433A-B07B-E503E581AE85")]
    [CoClass(typeof(ObservationViewClass))]
    public interface ObservationView : IObservationView
    {
    }

    [ComImport]
    [Guid("0BE1F556-F490-47EB-BF40-78E68470B6BF")]
    [CoClass(typeof(ObservationViewObservationsClass))]
    public interface ObservationViewObservations : IObservationViewObservations
    {
    }

    [ComImport]
    [Guid("E82F8090-BC1D-4D93-A0FE-38D9C31A4FC6")]
    [CoClass(typeof(OrganisationClass))]
    public interface Organisation : IOrganisation
    {
    }

    [ComImport]
    [Guid("F0FA6B79-3EB6-4A05-822E-D225E20E0283")]
    [CoClass(typeof(OrganisationTelecomsClass))]
    public interface OrganisationTelecoms : IOrganisationTelecoms
    {
    }

    [ComImport]
    [Guid("A16DB6E6-6E4B-4608-9195-5D85A4C3752E")]
    [CoClass(typeof(PKVClass))]
    public interface PKV : IPKV
    {
    }

    [ComImport]
    [Guid("AF7C4C4A-6936-4453-9EDE-A5DDC6443B4A")]
    [CoClass(typeof(PKVWahlleistungenClass))]
    public interface PKVWahlleistungen : IPKVWahlleistungen
    {
    }

    [ComImport]
    [Guid("CD346532-4388-421E-A7C4-A9D4F96DAC43")]
    [CoClass(typeof(PartialDateClass))]
    public interface PartialDate : IPartialDate
    {
    }

    [ComImport]
    [Guid("E9F31F0D-9ECE-4F62-8E72-7155EA4B02FD")]
    [CoClass(typeof(PatientClass))]
    public interface Patient : IPatient
    {
    }

    [ComImport]
    [Guid("5F910E82-95AB-4E40-B9BA-DDF53A015326")]
    [CoClass(typeof(PatientSupplementEntryClass))]
    public interface PatientSupplementEntry : IPatientSupplementEntry
    {
    }

    [ComImport]
    [Guid("C5EC742F-6761-425A-8E7C-FF4E76AF4D3A")]
    [CoClass(typeof(PersonClass))]
    public interface Person : IPerson
    {
    }

    [ComImport]
    [Guid("477DB853-224B-453A-BA4A-6710340C9312")]
    [CoClass(typeof(PlatformClass))]
    public interface Platform : IPlatform, _IPlatformEvents_Event
    {
    }

    [ComImport]
    [Guid("841527BE-25FB-4684-99B9-CD4FD0A816B8")]
    [CoClass(typeof(PrescriptionVerlinkungenClass))]
    public interface PrescriptionVerlinkungen : IPrescriptionVerlinkungen
    {
    }

    [ComImport]
    [Guid("5729FBF8-1345-40BB-BF85-7A901B6244EC")]
    [CoClass(typeof(PrescriptionsClass))]
    public interface Prescriptions : IPrescriptions
    {
    }

    [ComImport]
    [Guid("69274A8B-2267-4BAE-8312-D94F1527E864")]
    [CoClass(typeof(ProfessionalContactClass))]
    public interface ProfessionalContact : IProfessionalContact
    {
    }

    [ComImport]
    [Guid("D371B6A3-BD1D-470D-AC7E-53D5E942116A")]
    [CoClass(typeof(ProfessionalQualificationClass))]
    public interface ProfessionalQualification : IProfessionalQualification
    {
    }

    [ComImport]
    [Guid("FCC6FF68-0B1B-46BA-80D8-72D7126D7F6D")]
    [CoClass(typeof(ProfessionalRegistrationClass))]
    public interface ProfessionalRegistration : IProfessionalRegistration
    {
    }

    [ComImport]
    [Guid("A7EB57F3-C621-4B70-892A-98403C1F33B9")]
    [CoClass(typeof(ProfessionalRegistrationQualificationsClass))]
    public interface ProfessionalRegistrationQualifications : IProfessionalRegistrationQualifications
    {
    }

    [ComImport]
    [Guid("3D03EAD9-90E2-4627-94A0-01C858DA00CA")]
    [CoClass(typeof(ProviderClass))]
    public interface Provider : IProvider
    {
    }

    [ComImport]
    [Guid("BF0F9E1E-A2F3-4897-A49F-B1EC8C54F4AB")]
    [CoClass(typeof(QueryManagerClass))]
    public interface QueryManager : IQueryManager
    {
    }

    [ComImport]
    [Guid("8AFAC8C4-F2A2-4628-ACC2-670D73203BA6")]
    [CoClass(typeof(RawConnectorEventSubscriptionClass))]
    public interface RawConnectorEventSubscription : IRawConnectorEventSubscription
    {
    }

    [ComImport]
    [Guid("BD89849E-9D13-411E-878E-AF877E970B18")]
    [CoClass(typeof(RegistrationAuthInfoClass))]
    public interface RegistrationAuthInfo : IRegistrationAuthInfo
    {
    }

    [ComImport]
    [Guid("E902966A-CAFB-489F-A883-896C72F0AEAC")]
    [CoClass(typeof(RegistrationManagerClass))]
    public interface RegistrationManager : IRegistrationManager
    {
    }

    [ComImport]
    [Guid("6007F3EC-36B4-4E4D-9F85-DB15A9845CB6")]
    [CoClass(typeof(RegistrationPersonClass))]
    public interface RegistrationPerson : IRegistrationPerson
    {
    }

    [ComImport]
    [Guid("49FED604-BD59-422E-9EFF-EC46484D5E56")]
    [CoClass(typeof(RegistrationPersonTelecomsClass))]
    public interface RegistrationPersonTelecoms : IRegistrationPersonTelecoms
    {
    }

    [ComImport]
    [Guid("98B82EB1-D60E-4EF2-8944-F14C9433B501")]
    [CoClass(typeof(RegistrationResponseClass))]
    public interface RegistrationResponse : IRegistrationResponse
    {
    }

    [ComImport]
    [Guid("DFA36E69-1692-43A2-9B4D-A297E01EA649")]
    [CoClass(typeof(RegistrationResponseConfirmationDocumentsClass))]
    public interface RegistrationResponseConfirmationDocuments : IRegistrationResponseConfirmationDocuments
    {
    }

    [ComImport]
    [Guid("A1551461-D07E-4E88-9567-2697A18DB249")]
    [CoClass(typeof(RegistrationResponseServicesClass))]
    public interface RegistrationResponseServices : IRegistrationResponseServices
    {
    }

    [ComImport]
    [Guid("9209876E-991E-4587-AFA4-17D0AE3D19B1")]
    [CoClass(typeof(RegistrationTransactionResponseClass))]
    public interface RegistrationTransactionResponse : IRegistrationTransactionResponse
    {
    }

    [ComImport]
    [Guid("688EA86E-3D6A-49C5-8597-48CA71A5BF8A")]
    [CoClass(typeof(RezepturClass))]
    public interface Rezeptur : IRezeptur
    {
    }

    [ComImport]
    [Guid("B2047AD0-D664-4758-B141-D6265C7AC4BB")]
    [CoClass(typeof(RezepturBeschreibungenClass))]
    public interface RezepturBeschreibungen : IRezepturBeschreibungen
    {
    }

    [ComImport]
    [Guid("B986F25C-D9D7-4ED4-A72C-7F8C1C85A4DE")]
    [CoClass(typeof(RezepturInhaltsstoffeClass))]
    public interface RezepturInhaltsstoffe : IRezepturInhaltsstoffe
    {
    }

    [ComImport]
    [Guid("0FB9AF38-DF87-4CDD-9CE0-55BDBBD0D762")]
    [CoClass(typeof(RiskFactorClass))]
    public interface RiskFactor : IRiskFactor
    {
    }

    [ComImport]
    [Guid("08ABA766-57D3-4F66-890B-59F5DB6C6F23")]
    [CoClass(typeof(RoleClass))]
    public interface Role : IRole
    {
    }

    [ComImport]
    [Guid("77FBE270-57F4-44DD-9D60-61AA0598FA9D")]
    [CoClass(typeof(RolesClass))]
    public interface Roles : IRoles
    {
    }

    [ComImport]
    [Guid("0A2D32FD-4E0F-4DC8-8415-1A1303DE18EF")]
    [CoClass(typeof(SDKErrorObjectClass))]
    public interface SDKErrorObject : ISDKErrorObject
    {
    }

    [ComImport]
    [Guid("4D485129-70C7-4E12-80FD-E549D84F100C")]
    [CoClass(typeof(SignatureManagerClass))]
    public interface SignatureManager : ISignatureManager
    {
    }

    [ComImport]
    [Guid("5C8B1D0E-2B76-4BBD-BF42-903A0F330200")]
    [CoClass(typeof(SingleEntryClass))]
    public interface SingleEntry : ISingleEntry
    {
    }

    [ComImport]
    [Guid("5819B331-2AC0-46B3-9A11-F5809240251A")]
    [CoClass(typeof(StationaereLeistungClass))]
    public interface StationaereLeistung : IStationaereLeistung
    {
    }

    [ComImport]
    [Guid("2BDE678C-832E-4FDE-96D7-48F8D0E50C16")]
    [CoClass(typeof(StationaereLeistungenClass))]
    public interface StationaereLeistungen : IStationaereLeistungen
    {
    }

    [ComImport]
    [Guid("663534C4-804C-4806-8970-CB29C19451D4")]
    [CoClass(typeof(SupplementContactPersonClass))]
    public interface SupplementContactPerson : ISupplementContactPerson
    {
    }

    [ComImport]
    [Guid("9AADF43B-3789-4317-8C9B-E4AC4252DA1B")]
    [CoClass(typeof(TelecomClass))]
    public interface Telecom : ITelecom
    {
    }

    [ComImport]
    [Guid("18EA5713-EA6E-48AA-9979-A7CDEC83576C")]
    [CoClass(typeof(UVClass))]
    public interface UV : IUV
    {
    }

    [ComImport]
    [Guid("C518C01A-59D7-44D8-91CB-E3AEAB783819")]
    [CoClass(typeof(UserClass))]
    public interface User : IUser
    {
    }

    [ComImport]
    [Guid("46642D35-9F5A-456D-B9A4-7145BF24C484")]
    [CoClass(typeof(UserManagerClass))]
    public interface UserManager : IUserManager
    {
    }

    [ComImport]
    [Guid("CAF6A7B0-A3F5-40DD-BC3C-D93E05B6EE7E")]
    [CoClass(typeof(UserTelecomsClass))]
    public interface UserTelecoms : IUserTelecoms
    {
    }

    [ComImport]
    [Guid("BD458A8A-6AE0-40D8-82D2-F46CE16CFCF3")]
    [CoClass(typeof(UsersClass))]
    public interface Users : IUsers
    {
    }

    [ComImport]
    [Guid("3F2B26FA-2223-432D-8C6E-8AD1F73463B6")]
    [CoClass(typeof(VaccinationEntryClass))]
    public interface VaccinationEntry : IVaccinationEntry
    {
    }

    [ComImport]
    [Guid("9403BAB8-F7F4-41D3-B140-358B3109B3AD")]
    [CoClass(typeof(VaccinationTypeClass))]
    public interface VaccinationType : IVaccinationType
    {
    }

    [ComImport]
    [Guid("568607D3-FDEE-4E3D-9A1D-97DD6FAB817B")]
    [CoClass(typeof(VaccinationTypesClass))]
    public interface VaccinationTypes : IVaccinationTypes
    {
    }

    [ComImport]
    [Guid("D83986D2-E28D-495B-9D9B-4084A2A6E9A8")]
    [CoClass(typeof(VerlinkungClass))]
    public interface Verlinkung : IVerlinkung
    {
    }

    [ComImport]
    [Guid("BA02FA51-89BE-4DB2-B6C9-63FCCDBBF59D")]
    [CoClass(typeof(WebServiceInfoClass))]
    public interface WebServiceInfo : IWebServiceInfo
    {
    }

    [ComImport]
    [Guid("6D277935-16B6-4C76-9A31-5AF1A058ADE7")]
    [CoClass(typeof(WeightHeightClass))]
    public interface WeightHeight : IWeightHeight
    {
    }

    [ComImport]
    [Guid("520CEE4F-1448-46D5-B9E7-2E1321532C8B")]
    public interface PersonName : IPersonName
    {
    }

    [ComImport]
    [Guid("BC46B571-DFFE-474F-B70E-41AB398B0652")]
    public interface Position : IPosition
    {
    }

    [ComImport]
    [Guid("FF1F38FB-9A81-4E17-856C-0CF36BD232D1")]
    public interface Prefix : IPrefix
    {
    }

    [ComImport]
    [Guid("06590492-6423-4115-A85C-00D24ED8AAE0")]
    public interface Prescription : IPrescription
    {
    }

    [ComImport]
    [Guid("AB260F9D-F475-43F7-8F4A-35B879C02E61")]
    public interface PrescriptionInfo : IPrescriptionInfo
    {
    }

    [ComImport]
    [Guid("0FFD1306-BD93-442E-8F6F-2311259BD546")]
    public interface PrescriptionInfos : IPrescriptionInfos
    {
    }
}
