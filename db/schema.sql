-- Tables of the evlerio database (MariaDB), for the jobs that run through the back end:
-- the property service, patient management (create, save, find by name, read) and what
-- those paths read. The code was written for SQL Server; each table holds the columns
-- the code writes through procedure parameters and reads back by column name.
-- Loaded by .ci/run after the database is created; procedures.sql follows.

-- PropertyDbService (PropertyDbStore, 007/src/PropertyDbStore.cs): one row a property
-- (Property: PartyId, Path, Key, Value; path up to 300, key up to 100 characters).
CREATE TABLE Property (
    PartyId BIGINT NOT NULL,
    Path VARCHAR(300) NOT NULL,
    `Key` VARCHAR(100) NOT NULL,
    Value LONGTEXT NULL,
    PRIMARY KEY (PartyId, Path, `Key`)
);

-- Patient master data: the columns DataAccessPatient.AddPatientParams writes and
-- DataAccessPatient.SetPatientData reads (103/src/PatientManagement/DataAccessPatient.cs).
CREATE TABLE Patient (
    PatientID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientNumber BIGINT NOT NULL,
    PatientGuid CHAR(36) NOT NULL,
    OrganisationID BIGINT NOT NULL,
    CostCenterId BIGINT NOT NULL,
    Name VARCHAR(100) NULL,
    AltName VARCHAR(100) NULL,
    FirstName VARCHAR(100) NULL,
    AltFirstName VARCHAR(100) NULL,
    BirthName VARCHAR(100) NULL,
    Salutation VARCHAR(50) NULL,
    Title VARCHAR(50) NULL,
    NameAffix VARCHAR(50) NULL,
    Vorsatzwort VARCHAR(50) NULL,
    BirthDate VARCHAR(10) NULL,
    PlaceOfBirth VARCHAR(100) NULL,
    Gender TINYINT UNSIGNED NULL,
    Country VARCHAR(50) NULL,
    ZipCode VARCHAR(20) NULL,
    City VARCHAR(100) NULL,
    Street VARCHAR(100) NULL,
    Hausnummer VARCHAR(20) NULL,
    AnschriftZusatz VARCHAR(100) NULL,
    AddressCode VARCHAR(20) NULL,
    AltZipCode VARCHAR(20) NULL,
    AltCity VARCHAR(100) NULL,
    AltStreet VARCHAR(100) NULL,
    AltHausnummer VARCHAR(20) NULL,
    AltAddressCode VARCHAR(20) NULL,
    Postfach VARCHAR(20) NULL,
    PostfachZipCode VARCHAR(20) NULL,
    PostfachCity VARCHAR(100) NULL,
    PostfachWLC VARCHAR(10) NULL,
    EmailPrivate VARCHAR(200) NULL,
    EmailWork VARCHAR(200) NULL,
    FaxPrivate VARCHAR(50) NULL,
    FaxWork VARCHAR(50) NULL,
    Note TEXT NULL,
    Photo LONGBLOB NULL,
    DistanceToPractice INT NULL,
    PatientSince DATETIME NULL,
    LastSeen DATETIME NULL,
    NumberOfBirths INT NULL,
    NumberOfChildren INT NULL,
    NumberOfPregnancies INT NULL,
    DayOfDelivery DATETIME NULL,
    Pregnant BOOLEAN NULL,
    BeginOfCycle DATETIME NULL,
    VarianceInDays INT NULL,
    BloodPressureSystolic INT NULL,
    BloodPressureDiastolic INT NULL,
    Height INT NULL,
    Weight INT NULL,
    WaistMeasurement INT NULL,
    HipMeasurement INT NULL,
    Language INT NULL,
    Nationality INT NULL,
    EastWest INT NULL,
    SmokerStatus INT NULL,
    SmokingAnamnesis INT NULL,
    SmokerNote VARCHAR(500) NULL,
    SMSConfirmation BOOLEAN NULL,
    XRayNumber VARCHAR(50) NULL,
    VIP BOOLEAN NULL,
    HzVFAPState INT NULL,
    HzVFAPStateChecked DATETIME NULL,
    Color INT NULL,
    Tag VARCHAR(200) NULL,
    Deceased BOOLEAN NULL,
    PatientSignature BOOLEAN NULL,
    PrivateAccountingInformation VARCHAR(500) NULL,
    OBVINORParticipation BOOLEAN NULL,
    OBVINORParticipationChecked DATETIME NULL,
    HasChronicDisease BOOLEAN NULL,
    OrganDonorCard BOOLEAN NULL,
    PatientsProvision BOOLEAN NULL,
    IsDmpParticipant BOOLEAN NULL,
    DefaultPhoneType BIGINT NULL,
    DefaultPhoneID BIGINT NULL,
    IsRefund BOOLEAN NULL,
    SerumCreatinineLevel DOUBLE NULL,
    SerumCreatinineLevelUnit INT NULL,
    FiktiverPatient BOOLEAN NULL,
    Inactive BOOLEAN NULL,
    ImportDate DATETIME NULL,
    KEY IX_Patient_Name (OrganisationID, Name, FirstName)
);

-- External patient keys: every patient row the code reads carries ExternalPatientKey,
-- ExternalPatientKeyID and IsDefaultForXDTConnection (SetPatientData, sp_CreateExternalPatientKey
-- parameters).
CREATE TABLE ExternalPatientKey (
    ExternalPatientKeyID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientID BIGINT NOT NULL,
    CostCenterId BIGINT NULL,
    ExternalPatientKey VARCHAR(100) NOT NULL,
    IsDefaultForXDTConnection BOOLEAN NOT NULL DEFAULT FALSE,
    KEY IX_ExternalPatientKey_Patient (PatientID)
);

-- Insurance cards of a patient: get_patient_by_id returns them as its second result set and
-- find_patient filters on the card's membership id (InsuranceNo). Only the key columns: the
-- card's other fields come with the jobs that write cards.
CREATE TABLE KVK (
    KVKID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientID BIGINT NOT NULL,
    MembershipID VARCHAR(20) NULL,
    KEY IX_KVK_Patient (PatientID)
);

-- Contact data of a party (phones): UsrMan_GetContactDataByGroup, PM_SaveContactDataOfParty,
-- PM_DeleteContactDataOfParty (103/src/PatientManagement/DataAccessContactMechanism.cs).
CREATE TABLE ContactData (
    partyID BIGINT NOT NULL,
    contactMechanismID BIGINT NOT NULL,
    sequentialNumberForMultiple BIGINT NOT NULL,
    contactMechanismGroupingID BIGINT NULL,
    value VARCHAR(200) NULL,
    description VARCHAR(200) NULL,
    PRIMARY KEY (partyID, contactMechanismID, sequentialNumberForMultiple)
);

-- Fee exemptions of a patient per cost centre and quarter: PM_SetPatientExemption,
-- PM_GetExemptionsForPatientAndQuarter (103/src/PatientManagement/DataAccessExemptionMechanism.cs).
CREATE TABLE PatientExemption (
    patientID BIGINT NOT NULL,
    costCenterID BIGINT NOT NULL,
    exemptionCreateDate DATETIME NOT NULL,
    freeOfChargeUntilDate DATETIME NULL,
    feeExemptionUntilDate DATETIME NULL,
    hasFeeExemption BOOLEAN NULL,
    KEY IX_PatientExemption_Patient (patientID, costCenterID)
);

-- First name to gender matching, written on each new patient (PM_UpdateFirstNameGenderMatching).
CREATE TABLE FirstNameGender (
    firstName VARCHAR(100) NOT NULL PRIMARY KEY,
    gender INT NOT NULL
);

-- The security world the client loads at the login (038 World.InitWorld through the "Security"
-- service): organisations (Organisation(DataRow)), users (User(DataRow); Password is the MD5 hex
-- that the login sends as its token, Type -65536 a system administrator) and rights (name,
-- description). PartyID is the id the client's Party reads.
CREATE TABLE SecOrganisation (
    PartyID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    Name VARCHAR(100) NOT NULL,
    Description VARCHAR(255) NULL,
    Token VARCHAR(50) NOT NULL,
    Street VARCHAR(100) NULL,
    Postcode VARCHAR(20) NULL,
    City VARCHAR(100) NULL,
    RootOID VARCHAR(100) NULL,
    DIMDIRootOID VARCHAR(100) NULL,
    LicenceKey VARCHAR(255) NULL,
    OrganisationType INT NOT NULL DEFAULT 0,
    Stamp VARCHAR(1000) NULL,
    TaxNumber VARCHAR(50) NULL,
    Code VARCHAR(50) NULL,
    Enabled BOOLEAN NOT NULL DEFAULT TRUE
);

CREATE TABLE SecUser (
    PartyID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    OrganisationID BIGINT NULL,
    Name VARCHAR(100) NOT NULL,
    Password VARCHAR(32) NOT NULL,
    Type INT NOT NULL DEFAULT 0,
    Token VARCHAR(50) NOT NULL,
    FirstName VARCHAR(100) NULL,
    LastName VARCHAR(100) NULL,
    Enabled BOOLEAN NOT NULL DEFAULT TRUE,
    RightsBitMap BIGINT NOT NULL DEFAULT 0
);

CREATE TABLE SecRight (
    Name VARCHAR(100) NOT NULL PRIMARY KEY,
    Description VARCHAR(255) NULL
);

-- =======================================================================================
-- Forms, documentation, contracts, appointments and round robin (issue 23: ServiceHost/Modules)
-- =======================================================================================

-- Round robin (Ringversuch, 103 RoundRobinData): the materials catalogue (C_RV_MATERIAL:
-- M_ID, MATERIAL_ID, Description, in a master file StammDatei_ID), the certificates an
-- analyte needs for a GOP (C_RV_ZERTIFIKAT: Z_ID, ANALYT_ID, Description, GOP) on the
-- materials they are given for (C_RV_ZERTIFIKAT_MATERIAL), and a cost center's certificates
-- (RVZertifikat: the columns RVZertifikate_Insert/_Update write; ZertifikatGueltigAb the day
-- it was entered).
CREATE TABLE C_RV_MATERIAL (
    M_ID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    MATERIAL_ID BIGINT NULL,
    Description VARCHAR(255) NULL,
    StammDatei_ID BIGINT NULL
);

CREATE TABLE C_RV_ZERTIFIKAT (
    Z_ID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ANALYT_ID VARCHAR(20) NULL,
    Description VARCHAR(255) NULL,
    GOP VARCHAR(20) NULL,
    StammDatei_ID BIGINT NULL
);

CREATE TABLE C_RV_ZERTIFIKAT_MATERIAL (
    Z_ID BIGINT NOT NULL,
    M_ID BIGINT NOT NULL,
    PRIMARY KEY (Z_ID, M_ID)
);

CREATE TABLE RVZertifikat (
    RVZertifikat_ID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    CostCenterID BIGINT NOT NULL,
    Z_ID BIGINT NOT NULL,
    M_ID BIGINT NOT NULL,
    Typ INT NOT NULL DEFAULT 0,
    GeraeteTyp VARCHAR(100) NULL,
    Hersteller VARCHAR(100) NULL,
    ZertifikatNr VARCHAR(100) NULL,
    ZertifikatGueltigAb DATETIME NULL,
    KEY IX_RVZertifikat_CostCenter (CostCenterID, Z_ID, M_ID)
);

-- Emergency data (Notfalldaten, 103 EmDatabaseAccess): a patient's emergency record, its
-- signed versions and their entries (ContentType: which kind of row ContentID names), and the
-- medications, diagnoses/operations and incompatibilities that the entries point at (the
-- reader takes WhoDiagnosisCode as never NULL).
CREATE TABLE EM_EmergencyRecord (
    EM_EmergencyRecordID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientID BIGINT NOT NULL,
    EgkAdmissionDate DATETIME NULL,
    EgkAdmissionPhysican VARCHAR(255) NULL,
    AttendingPhysicanID BIGINT NULL,
    AttendingPhysican LONGTEXT NULL,
    ContactToNotifyID BIGINT NULL,
    ContactToNotify LONGTEXT NULL,
    Comments LONGTEXT NULL,
    EgkRevocationDate DATETIME NULL,
    KEY IX_EM_EmergencyRecord_Patient (PatientID)
);

CREATE TABLE EM_EmergencyRecordVersion (
    EM_EmergencyRecordVersionID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    EM_EmergencyRecordID BIGINT NOT NULL,
    SignatureDateTime DATETIME NULL,
    SignaturePhysican VARCHAR(255) NULL,
    Version INT NOT NULL,
    EgkXmlFile LONGTEXT NULL,
    KEY IX_EM_EmergencyRecordVersion_Record (EM_EmergencyRecordID)
);

CREATE TABLE EM_EmergencyRecordEntry (
    EM_EmergencyRecordEntryID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    EM_EmergencyRecordVersionID BIGINT NOT NULL,
    ContentID BIGINT NULL,
    ContentType TINYINT UNSIGNED NOT NULL DEFAULT 0,
    RawContent LONGTEXT NULL,
    KEY IX_EM_EmergencyRecordEntry_Version (EM_EmergencyRecordVersionID)
);

CREATE TABLE EM_EmergencyMedication (
    EM_EmergencyMedicationID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientID BIGINT NOT NULL,
    PharmaceuticalCentralNumber VARCHAR(20) NULL,
    PharmaceuticalData LONGTEXT NULL,
    EmergencyMedicationGroup INT NOT NULL DEFAULT 0,
    EmergencyMedicationDate VARCHAR(50) NULL,
    Sorting INT NULL,
    KEY IX_EM_EmergencyMedication_Patient (PatientID)
);

CREATE TABLE EM_EmergencyDiagnosisOps (
    EmergencyDiagnosisOpsId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientID BIGINT NOT NULL,
    DiagnosisOpsGroup INT NOT NULL DEFAULT 0,
    DiagnosisOpsName VARCHAR(255) NULL,
    DiagnosisOpsDate VARCHAR(50) NULL,
    ExternalFinding BOOLEAN NULL,
    Sorting INT NULL,
    DiaOpsKey VARCHAR(50) NULL,
    DiaOpsName VARCHAR(255) NULL,
    FK6003 INT NULL,
    FK6004 INT NULL,
    IsDiagnosis BOOLEAN NOT NULL DEFAULT TRUE,
    KEY IX_EM_EmergencyDiagnosisOps_Patient (PatientID)
);

CREATE TABLE EM_Incompatibility (
    IncompatibilityId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientID BIGINT NOT NULL,
    WhoDiagnosisCode VARCHAR(50) NOT NULL DEFAULT '',
    IncompatibilityName VARCHAR(255) NULL,
    MedicationName VARCHAR(255) NULL,
    MedicationPZN VARCHAR(20) NULL,
    Reaction LONGTEXT NULL,
    ExternalFinding BOOLEAN NULL,
    Sorting INT NULL,
    IsEmergency BOOLEAN NOT NULL DEFAULT FALSE,
    KEY IX_EM_Incompatibility_Patient (PatientID)
);

-- Care contracts (103 ContractDataAccess): a care provider's participation in a contract
-- (HA_CareProvider_Contract, by the contract's identifying name, for a cost center) and the
-- patients enrolled under it (HA_Patient_Contract); the same for the S3C contract partners
-- (S3C_*, keyed by Id); and the documents a care provider's participation holds (the form
-- row of each contract document, by its ICF name). Deleted marks a row as deleted. The data
-- layer declines patient participations of both kinds by id through one procedure, so the
-- S3C ids start where the HA ids do not reach.
CREATE TABLE HA_CareProvider_Contract (
    PartyID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    IdentifyingName VARCHAR(100) NULL,
    FeeAnnexIdentifyingName VARCHAR(100) NULL,
    CareProviderId BIGINT NOT NULL,
    RequestDate DATETIME NULL,
    ParticipationFrom DATETIME NULL,
    ParticipationUntil DATETIME NULL,
    CancellationFormCompleted DATETIME NULL,
    DispatchType VARCHAR(50) NULL,
    Deleted DATETIME NULL,
    CostCenterID BIGINT NULL,
    LANR VARCHAR(20) NULL,
    CauseOfCancellationID BIGINT NULL,
    KEY IX_HA_CareProvider_Contract_CareProvider (CareProviderId)
);

CREATE TABLE HA_Patient_Contract (
    PartyID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    IdentifyingName VARCHAR(100) NULL,
    PatientId BIGINT NOT NULL,
    CareProvider_ContractID BIGINT NULL,
    PrivacyPolicyAcknowledged DATETIME NULL,
    ParticipationFrom DATETIME NULL,
    ParticipationUntil DATETIME NULL,
    ParticipationDeclined DATETIME NULL,
    DmpFallNummer VARCHAR(50) NULL,
    DmpFallNummerFixed DATETIME NULL,
    ParticipationCancelledBy VARCHAR(50) NULL,
    PatientCancellationDate DATETIME NULL,
    ParticipationRequested DATETIME NULL,
    PseudoParticipation BOOLEAN NOT NULL DEFAULT FALSE,
    DirectActivation DATETIME NULL,
    HandedOver DATETIME NULL,
    Received DATETIME NULL,
    Deleted DATETIME NULL,
    KEY IX_HA_Patient_Contract_Patient (PatientId),
    KEY IX_HA_Patient_Contract_CareProvider (CareProvider_ContractID)
);

CREATE TABLE S3C_CareProvider_Contract (
    Id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    CareProviderId BIGINT NOT NULL,
    CostCenterId BIGINT NULL,
    IdentifyingName VARCHAR(100) NULL,
    ParticipationFrom DATETIME NULL,
    ParticipationUntil DATETIME NULL,
    RequestDate DATETIME NULL,
    Deleted DATETIME NULL,
    `Group` VARCHAR(100) NULL
);

CREATE TABLE S3C_Patient_Contract (
    Id BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    IdentifyingName VARCHAR(100) NULL,
    PatientId BIGINT NOT NULL,
    CareProvider_ContractID BIGINT NULL,
    ParticipationFrom DATETIME NULL,
    ParticipationUntil DATETIME NULL,
    ParticipationDeclined DATETIME NULL,
    ParticipationCancelledBy VARCHAR(50) NULL,
    PatientCancellationDate DATETIME NULL,
    ParticipationRequested DATETIME NULL,
    DirectActivation DATETIME NULL,
    Deleted DATETIME NULL,
    KEY IX_S3C_Patient_Contract_Patient (PatientId)
) AUTO_INCREMENT = 1000000001;

CREATE TABLE HA_CareProviderDocument (
    HA_CareProviderDocumentID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    HA_CareProvider_ContractID BIGINT NULL,
    CareProviderId BIGINT NULL,
    IdentifyingName VARCHAR(100) NULL,
    IcfName VARCHAR(255) NULL,
    IcfValidFrom DATETIME NULL,
    DynFormRowID BIGINT NULL,
    CreationDate DATETIME NULL,
    Deleted DATETIME NULL,
    KEY IX_HA_CareProviderDocument_Contract (HA_CareProvider_ContractID)
);

-- Hypertension documentation (103 HypertoniaDataAccess): the documentation as the XML the
-- data layer serializes (Document), its patient and documenting doctor, and whether it is a
-- follow-up of the patient's initial documentation.
CREATE TABLE HypertoniaDocumentation (
    DocId BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientId BIGINT NOT NULL,
    DoctorId BIGINT NOT NULL,
    IsFollowUpDocumentation BOOLEAN NOT NULL DEFAULT FALSE,
    Document LONGBLOB NOT NULL,
    KEY IX_HypertoniaDocumentation_Patient (PatientId)
);

-- Appointment calendar (103 DataAccessAppointment) of an organisation: appointments of a
-- resource (a waiting room or a user, RessourceType) with their patient where there is one,
-- special appointments (days without consultation of a cost center), appointment types, and
-- each user's (PartyId) calendar settings with the consultation hours per weekday.
CREATE TABLE APP_Appointment (
    AppointmentID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    OrganisationID BIGINT NOT NULL,
    CostCenterId BIGINT NOT NULL,
    AppointmentTypeID BIGINT NULL,
    StartDate DATETIME NOT NULL,
    EndDate DATETIME NOT NULL,
    Remark LONGTEXT NULL,
    Description VARCHAR(500) NULL,
    Status INT NOT NULL DEFAULT 0,
    ParticipatingPersons VARCHAR(500) NULL,
    IsSpecial BOOLEAN NOT NULL DEFAULT FALSE,
    RessourceID BIGINT NULL,
    RessourceType INT NULL,
    PatientID BIGINT NULL,
    KEY IX_APP_Appointment_Ressource (RessourceID, StartDate),
    KEY IX_APP_Appointment_Patient (PatientID)
);

CREATE TABLE APP_SpecialAppointment (
    AppointmentSpecialID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    OrganisationID BIGINT NOT NULL,
    CostCenterId BIGINT NOT NULL,
    RessourceID BIGINT NULL,
    Description VARCHAR(500) NULL,
    Remark LONGTEXT NULL,
    StartDate DATETIME NOT NULL,
    EndDate DATETIME NOT NULL
);

CREATE TABLE APP_AppointmentType (
    AppointmentTypeID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    OrganisationID BIGINT NOT NULL,
    Name VARCHAR(100) NULL,
    ShortName VARCHAR(20) NULL,
    Description VARCHAR(500) NULL,
    Color INT NOT NULL DEFAULT 0,
    Duration INT NULL
);

CREATE TABLE APP_Schedule (
    ScheduleID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    OrganisationID BIGINT NOT NULL,
    PartyId BIGINT NOT NULL,
    DayStartsAt DATETIME NOT NULL,
    DayEndsAt DATETIME NOT NULL,
    ShowDaysWithoutConsultation BOOLEAN NOT NULL DEFAULT FALSE,
    TimeSlice INT NOT NULL DEFAULT 0,
    ColumnsPerDay INT NOT NULL DEFAULT 0,
    SchedulingConflict INT NOT NULL DEFAULT 0,
    OutOfConsultationHours INT NOT NULL DEFAULT 0,
    PatientSchedulingConflict INT NOT NULL DEFAULT 0,
    DefaultView INT NOT NULL DEFAULT 0,
    WriteProtocol BOOLEAN NULL,
    NoQuestionWhenMWR BOOLEAN NULL,
    UNIQUE KEY UX_APP_Schedule_Party (OrganisationID, PartyId)
);

CREATE TABLE APP_ScheduleWorkingHour (
    ScheduleWorkingHourID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ScheduleID BIGINT NOT NULL,
    WeekDay INT NOT NULL,
    StartsAt DATETIME NOT NULL,
    EndsAt DATETIME NOT NULL,
    KEY IX_APP_ScheduleWorkingHour_Schedule (ScheduleID)
);
