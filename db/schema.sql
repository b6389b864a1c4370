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

-- ---------------------------------------------------------------------------------------
-- Medication, remedies, aids, Sdkv (issue 24: the server modules in ServiceHost/Modules).
-- ---------------------------------------------------------------------------------------

-- A patient's continuous medication (103 MedicationDatabaseAccess: the parameters of
-- sp_InsertContinuousMedication / sp_UpdateContinuousMedicationByID, FillContinuousMedication's
-- columns; PharmaceuticalData is the drug as XML, UserID the prescribing user).
CREATE TABLE ContinuousMedication (
    ContinuousMedicationID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    PatientID BIGINT NOT NULL,
    PharmaceuticalCentralNumber VARCHAR(20) NULL,
    PharmaceuticalData LONGTEXT NULL,
    Notice TEXT NULL,
    UserID BIGINT NULL,
    Amount VARCHAR(255) NULL,
    Directions VARCHAR(1000) NULL,
    IsEmergencyInfo BOOLEAN NOT NULL DEFAULT FALSE,
    IntakeStart DATETIME NOT NULL,
    IntakeEnd DATETIME NULL,
    IntakeState TINYINT UNSIGNED NOT NULL DEFAULT 0,
    Reason VARCHAR(1000) NULL,
    IsSelfMedication BOOLEAN NOT NULL DEFAULT FALSE,
    KEY (PatientID)
);

-- A user's medication categories (a tree by parent id) and their entries (entrydata: the
-- entry as XML, a PharmaceuticalOccurence for entry type 0).
CREATE TABLE MedicationCategory (
    medicationcategoryid BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    parentmedicationcategoryid BIGINT NULL,
    categoryname VARCHAR(255) NOT NULL,
    userid BIGINT NOT NULL,
    KEY (userid)
);

CREATE TABLE MedicationCategoryEntry (
    medicationcategoryentryid BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    medicationcategoryid BIGINT NOT NULL,
    entrytype TINYINT UNSIGNED NOT NULL DEFAULT 0,
    entrydata LONGTEXT NULL,
    FOREIGN KEY (medicationcategoryid) REFERENCES MedicationCategory (medicationcategoryid)
);

-- The remedy catalogues (Heilmittel: sdhm, sdhma, sdhmbv, SDICD, HMPreise, the HzV catalogues
-- by their type): one XML document a type and valid-from date, with its version.
CREATE TABLE RemedyCatalog (
    Type VARCHAR(50) NOT NULL,
    ValidFrom DATE NOT NULL,
    Version VARCHAR(50) NULL,
    Content LONGTEXT NOT NULL,
    PRIMARY KEY (Type, ValidFrom)
);

-- The practice's own remedy prices (OwnPriceForHeilmittel).
CREATE TABLE RemedyOwnPrice (
    RemedyPriceID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    RemedyPositionNumber VARCHAR(20) NOT NULL,
    HoechstpreisInCent INT NOT NULL,
    Gueltig_ab DATETIME NOT NULL,
    DoNotDelete BOOLEAN NOT NULL DEFAULT FALSE
);

-- The SDKV catalogue (Sdkv: 103/src/Sdkv/DataAccessSdkv.cs): one catalogue (KVX0) a KV region
-- (main region, two digits) and quarter (its first day), with the region's flags, and its
-- entries by kind: PseudoGnr (Code, Description), Ktab (Code), ScheinSubGroup (Code, Code2 the
-- accounting area), 4123, 4124, 4125, DataPackage, Mfr (Code the value, for a KtGroup and Ktab)
-- and AllowedKtab (Code, for a KtGroup, Mfr and ScheinType).
CREATE TABLE SdkvCatalog (
    KVX0_ID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    KV VARCHAR(2) NOT NULL,
    Quarter DATE NOT NULL,
    TimeStampRequired BOOLEAN NOT NULL DEFAULT FALSE,
    DkmBmae VARCHAR(2) NOT NULL DEFAULT '0',
    DkmEgo VARCHAR(2) NOT NULL DEFAULT '0',
    DelNutMed INT NOT NULL DEFAULT 0,
    -- Pseudo fee numbers are used where both BMAE flags of DelNutMed are set (3).
    UsePseudoGnr BOOLEAN AS (DelNutMed = 3) VIRTUAL,
    UNIQUE KEY (KV, Quarter)
);

CREATE TABLE SdkvEntry (
    KVX0_ID BIGINT NOT NULL,
    Kind VARCHAR(20) NOT NULL,
    KtGroup VARCHAR(10) NULL,
    Ktab VARCHAR(5) NULL,
    Mfr VARCHAR(2) NULL,
    ScheinType VARCHAR(4) NULL,
    Code VARCHAR(20) NOT NULL,
    Code2 VARCHAR(20) NULL,
    Description VARCHAR(255) NULL,
    KEY (KVX0_ID, Kind),
    FOREIGN KEY (KVX0_ID) REFERENCES SdkvCatalog (KVX0_ID)
);

-- KV sub-regions (Ukv) and the main region (Okv) each belongs to, over a time; a main region
-- stands as its own sub-region too.
CREATE TABLE UKV2OKV (
    Ukv BIGINT NOT NULL,
    Description_Ukv VARCHAR(100) NOT NULL,
    Okv BIGINT NOT NULL,
    Description_Okv VARCHAR(100) NOT NULL,
    ValidFrom DATE NOT NULL,
    ValidTo DATE NULL,
    PRIMARY KEY (Ukv, ValidFrom)
);

-- The aids directory (AidService): groups, locations (where an aid is used), subgroups (of a
-- group, at a location), product types (of a subgroup) and products (of a type); ids are GUIDs.
CREATE TABLE AidGroup (
    Id CHAR(36) NOT NULL PRIMARY KEY,
    Number INT NOT NULL,
    Name VARCHAR(255) NOT NULL
);

CREATE TABLE AidLocation (
    Id CHAR(36) NOT NULL PRIMARY KEY,
    Number INT NOT NULL,
    Name VARCHAR(255) NOT NULL
);

CREATE TABLE AidSubGroup (
    Id CHAR(36) NOT NULL PRIMARY KEY,
    GroupId CHAR(36) NOT NULL,
    LocationId CHAR(36) NULL,
    Number INT NOT NULL,
    Name VARCHAR(255) NOT NULL,
    FOREIGN KEY (GroupId) REFERENCES AidGroup (Id),
    FOREIGN KEY (LocationId) REFERENCES AidLocation (Id)
);

CREATE TABLE AidProductType (
    Id CHAR(36) NOT NULL PRIMARY KEY,
    SubGroupId CHAR(36) NOT NULL,
    Number INT NOT NULL,
    Name VARCHAR(255) NOT NULL,
    FOREIGN KEY (SubGroupId) REFERENCES AidSubGroup (Id)
);

CREATE TABLE AidProduct (
    Id CHAR(36) NOT NULL PRIMARY KEY,
    TypeId CHAR(36) NOT NULL,
    Number INT NOT NULL,
    ConsecutiveNumber INT NOT NULL DEFAULT 0,
    Name VARCHAR(255) NOT NULL,
    Manufacturer VARCHAR(255) NULL,
    FOREIGN KEY (TypeId) REFERENCES AidProductType (Id)
);
