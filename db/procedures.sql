-- Stored procedures the back end's jobs call (MariaDB), loaded after schema.sql.
--
-- The code calls each procedure by name (CommandType.StoredProcedure through the Enterprise
-- Library Data stand-in, which hands on to MySqlConnector) and names its parameters as the
-- SQL Server procedures named them, some with a leading '@'. The MariaDB parameters carry
-- those names without '@' (MySqlConnector matches names case-insensitively and drops the '@').
-- Where the code adds a parameter only when it has a value (find_patient's filters,
-- DayOfDelivery, ImportDate), the SQL Server procedure had the default NULL; MariaDB has no
-- parameter defaults, so the caller passes NULL for each declared parameter it left out.
-- A parameter that shares its name with a column shadows it, so columns are always named
-- through their table's alias.

DELIMITER //

-- ---------------------------------------------------------------------------------------
-- Property service (PropertyDbService: SaveProperties, GetPropertiesWithPath,
-- GetPropertiesWithKey, GetPropertyTree, DeleteProperties). The server class is missing and
-- no SQL of it is left; the interface is 007/src/Dorrezo.Evlerio.Services.PropertyService.Common.cs:480,
-- the client proxy 051/src/PropertyDbServiceProxy.cs:53-164, the store that calls it
-- 007/src/PropertyDbStore.cs:42,50,121,145. Parameters as the web methods name them.
-- Each result row is a Property (PartyId, Path, Key, Value).
-- ---------------------------------------------------------------------------------------

-- Saves one property, replacing the value stored under the same party, path and key
-- (SaveProperties, once an item; PropertyDbStore.cs:145 sends every entry of a container).
CREATE PROCEDURE PS_SaveProperty(IN partyId BIGINT, IN path VARCHAR(300), IN `key` VARCHAR(100),
    IN value LONGTEXT)
BEGIN
    INSERT INTO Property (PartyId, Path, `Key`, Value) VALUES (partyId, path, `key`, value)
        ON DUPLICATE KEY UPDATE Value = VALUES(Value);
END //

-- The properties stored directly under a path (GetPropertiesWithPath, PropertyDbStore.cs:50).
CREATE PROCEDURE PS_GetPropertiesWithPath(IN partyId BIGINT, IN path VARCHAR(300))
BEGIN
    SELECT p.PartyId, p.Path, p.`Key`, p.Value FROM Property p
        WHERE p.PartyId = partyId AND p.Path = path
        ORDER BY p.`Key`;
END //

-- One property by path and key (GetPropertiesWithKey; e.g. 008/src/Communication/Core/ePA/ePAService.cs:538).
CREATE PROCEDURE PS_GetPropertiesWithKey(IN partyId BIGINT, IN path VARCHAR(300), IN `key` VARCHAR(100))
BEGIN
    SELECT p.PartyId, p.Path, p.`Key`, p.Value FROM Property p
        WHERE p.PartyId = partyId AND p.Path = path AND p.`Key` = `key`;
END //

-- The properties under a path and all paths below it (GetPropertyTree, PropertyDbStore.cs:42).
-- The path is compared as a prefix, not as a LIKE pattern ('_' is common in paths).
CREATE PROCEDURE PS_GetPropertyTree(IN partyId BIGINT, IN rootPath VARCHAR(300))
BEGIN
    SELECT p.PartyId, p.Path, p.`Key`, p.Value FROM Property p
        WHERE p.PartyId = partyId AND LEFT(p.Path, CHAR_LENGTH(rootPath)) = rootPath
        ORDER BY p.Path, p.`Key`;
END //

-- Deletes one property (DeleteProperties, once an item; PropertyDbStore.cs:121).
CREATE PROCEDURE PS_DeleteProperty(IN partyId BIGINT, IN path VARCHAR(300), IN `key` VARCHAR(100))
BEGIN
    DELETE p FROM Property p WHERE p.PartyId = partyId AND p.Path = path AND p.`Key` = `key`;
END //

-- ---------------------------------------------------------------------------------------
-- Patient management (105/src/ServerModule.PatientManagement.cs: CreateNewPatient :71,
-- UpdatePatientData :98, FindPatient :348, GetPatientByID :549) through
-- 103/src/PatientManagement/DataAccessPatient.cs.
-- A patient row holds every column SetPatientData reads (DataAccessPatient.cs:71), among them
-- the external key columns, one row per external key.
-- ---------------------------------------------------------------------------------------

-- New patient (DataAccessPatient.cs:595, parameters AddPatientParams :346 for a new patient).
-- Returns PatientID, PatientNumber (the next number in the organisation) and PatientGuid.
-- OBVINORParticipation comes as text (DbType.String) or as a boolean.
CREATE PROCEDURE create_patient(
    IN OrganisationID BIGINT,
    IN CostCenterId BIGINT,
    IN AddressCode VARCHAR(20),
    IN BirthDate VARCHAR(10),
    IN BirthName VARCHAR(100),
    IN BloodPressureDiastolic INT,
    IN BloodPressureSystolic INT,
    IN City VARCHAR(100),
    IN Country VARCHAR(50),
    IN DistanceToPractice INT,
    IN EastWest INT,
    IN EmailPrivate VARCHAR(200),
    IN EmailWork VARCHAR(200),
    IN FaxPrivate VARCHAR(50),
    IN FaxWork VARCHAR(50),
    IN FirstName VARCHAR(100),
    IN Gender TINYINT UNSIGNED,
    IN Height INT,
    IN Language INT,
    IN LastSeen DATETIME,
    IN Name VARCHAR(100),
    IN NameAffix VARCHAR(50),
    IN Nationality INT,
    IN Note TEXT,
    IN NumberOfBirths INT,
    IN NumberOfChildren INT,
    IN NumberOfPregnancies INT,
    IN PatientSince DATETIME,
    IN Photo LONGBLOB,
    IN Pregnant BOOLEAN,
    IN Salutation VARCHAR(50),
    IN SmokerStatus INT,
    IN SmokingAnamnesis INT,
    IN SMSConfirmation BOOLEAN,
    IN Title VARCHAR(50),
    IN Weight INT,
    IN XRayNumber VARCHAR(50),
    IN ZipCode VARCHAR(20),
    IN DayOfDelivery DATETIME,
    IN AltName VARCHAR(100),
    IN AltFirstName VARCHAR(100),
    IN AltZipCode VARCHAR(20),
    IN AltCity VARCHAR(100),
    IN AltAddressCode VARCHAR(20),
    IN VIP BOOLEAN,
    IN PlaceOfBirth VARCHAR(100),
    IN SmokerNote VARCHAR(500),
    IN WaistMeasurement INT,
    IN BeginOfCycle DATETIME,
    IN HasChronicDisease BOOLEAN,
    IN IsDmpParticipant BOOLEAN,
    IN DefaultPhoneType BIGINT,
    IN DefaultPhoneID BIGINT,
    IN IsRefund BOOLEAN,
    IN Color INT,
    IN Tag VARCHAR(200),
    IN Deceased BOOLEAN,
    IN PatientSignature BOOLEAN,
    IN SerumCreatinineLevel DOUBLE,
    IN SerumCreatinineLevelUnit INT,
    IN PrivateAccountingInformation VARCHAR(500),
    IN OBVINORParticipation VARCHAR(5),
    IN OrganDonorCard BOOLEAN,
    IN PatientsProvision BOOLEAN,
    IN ImportDate DATETIME,
    IN AltHausnummer VARCHAR(20),
    IN AltStreet VARCHAR(100),
    IN AnschriftZusatz VARCHAR(100),
    IN Hausnummer VARCHAR(20),
    IN Postfach VARCHAR(20),
    IN PostfachCity VARCHAR(100),
    IN PostfachWLC VARCHAR(10),
    IN PostfachZipCode VARCHAR(20),
    IN Street VARCHAR(100),
    IN Vorsatzwort VARCHAR(50),
    IN FiktiverPatient BOOLEAN,
    IN Inactive BOOLEAN,
    IN VarianceInDays INT)
BEGIN
    DECLARE newNumber BIGINT;
    SELECT COALESCE(MAX(p.PatientNumber), 0) + 1 INTO newNumber
        FROM Patient p WHERE p.OrganisationID = OrganisationID;
    INSERT INTO Patient (PatientNumber, PatientGuid, OrganisationID, CostCenterId,
        AddressCode, BirthDate, BirthName, BloodPressureDiastolic, BloodPressureSystolic,
        City, Country, DistanceToPractice, EastWest, EmailPrivate, EmailWork, FaxPrivate,
        FaxWork, FirstName, Gender, Height, Language, LastSeen, Name, NameAffix,
        Nationality, Note, NumberOfBirths, NumberOfChildren, NumberOfPregnancies,
        PatientSince, Photo, Pregnant, Salutation, SmokerStatus, SmokingAnamnesis,
        SMSConfirmation, Title, Weight, XRayNumber, ZipCode, DayOfDelivery, AltName,
        AltFirstName, AltZipCode, AltCity, AltAddressCode, VIP, PlaceOfBirth, SmokerNote,
        WaistMeasurement, BeginOfCycle, HasChronicDisease, IsDmpParticipant,
        DefaultPhoneType, DefaultPhoneID, IsRefund, Color, Tag, Deceased, PatientSignature,
        SerumCreatinineLevel, SerumCreatinineLevelUnit, PrivateAccountingInformation,
        OBVINORParticipation, OrganDonorCard, PatientsProvision, ImportDate, AltHausnummer,
        AltStreet, AnschriftZusatz, Hausnummer, Postfach, PostfachCity, PostfachWLC,
        PostfachZipCode, Street, Vorsatzwort, FiktiverPatient, Inactive, VarianceInDays)
    VALUES (newNumber, UUID(), OrganisationID, CostCenterId,
        AddressCode, BirthDate, BirthName, BloodPressureDiastolic, BloodPressureSystolic,
        City, Country, DistanceToPractice, EastWest, EmailPrivate, EmailWork, FaxPrivate,
        FaxWork, FirstName, Gender, Height, Language, LastSeen, Name, NameAffix,
        Nationality, Note, NumberOfBirths, NumberOfChildren, NumberOfPregnancies,
        PatientSince, Photo, Pregnant, Salutation, SmokerStatus, SmokingAnamnesis,
        SMSConfirmation, Title, Weight, XRayNumber, ZipCode, DayOfDelivery, AltName,
        AltFirstName, AltZipCode, AltCity, AltAddressCode, VIP, PlaceOfBirth, SmokerNote,
        WaistMeasurement, BeginOfCycle, HasChronicDisease, IsDmpParticipant,
        DefaultPhoneType, DefaultPhoneID, IsRefund, Color, Tag, Deceased, PatientSignature,
        SerumCreatinineLevel, SerumCreatinineLevelUnit, PrivateAccountingInformation,
        OBVINORParticipation IN ('1', 'true'), OrganDonorCard, PatientsProvision,
        ImportDate, AltHausnummer, AltStreet, AnschriftZusatz, Hausnummer, Postfach,
        PostfachCity, PostfachWLC, PostfachZipCode, Street, Vorsatzwort, FiktiverPatient,
        Inactive, VarianceInDays);
    SELECT p.PatientID, p.PatientNumber, p.PatientGuid FROM Patient p WHERE p.PatientID = LAST_INSERT_ID();
END //

-- Saves a patient's master data (DataAccessPatient.cs:647, parameters AddPatientParams :346 for
-- a stored patient). A DayOfDelivery left out clears the stored date; an ImportDate left out
-- keeps it.
CREATE PROCEDURE update_patient(
    IN PatientID BIGINT,
    IN AddressCode VARCHAR(20),
    IN BirthDate VARCHAR(10),
    IN BirthName VARCHAR(100),
    IN BloodPressureDiastolic INT,
    IN BloodPressureSystolic INT,
    IN City VARCHAR(100),
    IN Country VARCHAR(50),
    IN DistanceToPractice INT,
    IN EastWest INT,
    IN EmailPrivate VARCHAR(200),
    IN EmailWork VARCHAR(200),
    IN FaxPrivate VARCHAR(50),
    IN FaxWork VARCHAR(50),
    IN FirstName VARCHAR(100),
    IN Gender TINYINT UNSIGNED,
    IN Height INT,
    IN Language INT,
    IN LastSeen DATETIME,
    IN Name VARCHAR(100),
    IN NameAffix VARCHAR(50),
    IN Nationality INT,
    IN Note TEXT,
    IN NumberOfBirths INT,
    IN NumberOfChildren INT,
    IN NumberOfPregnancies INT,
    IN PatientSince DATETIME,
    IN Photo LONGBLOB,
    IN Pregnant BOOLEAN,
    IN Salutation VARCHAR(50),
    IN SmokerStatus INT,
    IN SmokingAnamnesis INT,
    IN SMSConfirmation BOOLEAN,
    IN Title VARCHAR(50),
    IN Weight INT,
    IN XRayNumber VARCHAR(50),
    IN ZipCode VARCHAR(20),
    IN DayOfDelivery DATETIME,
    IN AltName VARCHAR(100),
    IN AltFirstName VARCHAR(100),
    IN AltZipCode VARCHAR(20),
    IN AltCity VARCHAR(100),
    IN AltAddressCode VARCHAR(20),
    IN VIP BOOLEAN,
    IN PlaceOfBirth VARCHAR(100),
    IN SmokerNote VARCHAR(500),
    IN WaistMeasurement INT,
    IN BeginOfCycle DATETIME,
    IN HasChronicDisease BOOLEAN,
    IN IsDmpParticipant BOOLEAN,
    IN DefaultPhoneType BIGINT,
    IN DefaultPhoneID BIGINT,
    IN IsRefund BOOLEAN,
    IN Color INT,
    IN Tag VARCHAR(200),
    IN Deceased BOOLEAN,
    IN PatientSignature BOOLEAN,
    IN SerumCreatinineLevel DOUBLE,
    IN SerumCreatinineLevelUnit INT,
    IN PrivateAccountingInformation VARCHAR(500),
    IN OBVINORParticipation VARCHAR(5),
    IN OrganDonorCard BOOLEAN,
    IN PatientsProvision BOOLEAN,
    IN ImportDate DATETIME,
    IN AltHausnummer VARCHAR(20),
    IN AltStreet VARCHAR(100),
    IN AnschriftZusatz VARCHAR(100),
    IN Hausnummer VARCHAR(20),
    IN Postfach VARCHAR(20),
    IN PostfachCity VARCHAR(100),
    IN PostfachWLC VARCHAR(10),
    IN PostfachZipCode VARCHAR(20),
    IN Street VARCHAR(100),
    IN Vorsatzwort VARCHAR(50),
    IN FiktiverPatient BOOLEAN,
    IN Inactive BOOLEAN,
    IN VarianceInDays INT)
BEGIN
    UPDATE Patient p SET
        p.AddressCode = AddressCode,
        p.BirthDate = BirthDate,
        p.BirthName = BirthName,
        p.BloodPressureDiastolic = BloodPressureDiastolic,
        p.BloodPressureSystolic = BloodPressureSystolic,
        p.City = City,
        p.Country = Country,
        p.DistanceToPractice = DistanceToPractice,
        p.EastWest = EastWest,
        p.EmailPrivate = EmailPrivate,
        p.EmailWork = EmailWork,
        p.FaxPrivate = FaxPrivate,
        p.FaxWork = FaxWork,
        p.FirstName = FirstName,
        p.Gender = Gender,
        p.Height = Height,
        p.Language = Language,
        p.LastSeen = LastSeen,
        p.Name = Name,
        p.NameAffix = NameAffix,
        p.Nationality = Nationality,
        p.Note = Note,
        p.NumberOfBirths = NumberOfBirths,
        p.NumberOfChildren = NumberOfChildren,
        p.NumberOfPregnancies = NumberOfPregnancies,
        p.PatientSince = PatientSince,
        p.Photo = Photo,
        p.Pregnant = Pregnant,
        p.Salutation = Salutation,
        p.SmokerStatus = SmokerStatus,
        p.SmokingAnamnesis = SmokingAnamnesis,
        p.SMSConfirmation = SMSConfirmation,
        p.Title = Title,
        p.Weight = Weight,
        p.XRayNumber = XRayNumber,
        p.ZipCode = ZipCode,
        p.DayOfDelivery = DayOfDelivery,
        p.AltName = AltName,
        p.AltFirstName = AltFirstName,
        p.AltZipCode = AltZipCode,
        p.AltCity = AltCity,
        p.AltAddressCode = AltAddressCode,
        p.VIP = VIP,
        p.PlaceOfBirth = PlaceOfBirth,
        p.SmokerNote = SmokerNote,
        p.WaistMeasurement = WaistMeasurement,
        p.BeginOfCycle = BeginOfCycle,
        p.HasChronicDisease = HasChronicDisease,
        p.IsDmpParticipant = IsDmpParticipant,
        p.DefaultPhoneType = DefaultPhoneType,
        p.DefaultPhoneID = DefaultPhoneID,
        p.IsRefund = IsRefund,
        p.Color = Color,
        p.Tag = Tag,
        p.Deceased = Deceased,
        p.PatientSignature = PatientSignature,
        p.SerumCreatinineLevel = SerumCreatinineLevel,
        p.SerumCreatinineLevelUnit = SerumCreatinineLevelUnit,
        p.PrivateAccountingInformation = PrivateAccountingInformation,
        p.OBVINORParticipation = OBVINORParticipation IN ('1', 'true'),
        p.OrganDonorCard = OrganDonorCard,
        p.PatientsProvision = PatientsProvision,
        p.ImportDate = COALESCE(ImportDate, p.ImportDate),
        p.AltHausnummer = AltHausnummer,
        p.AltStreet = AltStreet,
        p.AnschriftZusatz = AnschriftZusatz,
        p.Hausnummer = Hausnummer,
        p.Postfach = Postfach,
        p.PostfachCity = PostfachCity,
        p.PostfachWLC = PostfachWLC,
        p.PostfachZipCode = PostfachZipCode,
        p.Street = Street,
        p.Vorsatzwort = Vorsatzwort,
        p.FiktiverPatient = FiktiverPatient,
        p.Inactive = Inactive,
        p.VarianceInDays = VarianceInDays
    WHERE p.PatientID = PatientID;
END //

-- Patient search (DataAccessPatient.cs:861, parameters AddFindPatientParams :461). Every
-- filter left NULL does not restrict; a cost centre of 0 or less means all cost centres of the
-- organisation. mode 1 compares the text filters exactly (callers name such results
-- "Exactpatients", 057/src/GDTService.cs:990), any other mode by leading part; birthdate
-- always exactly, last_seen and patient_since by day, InsuranceNo by a card's membership id.
CREATE PROCEDURE find_patient(
    IN OrganisationID BIGINT,
    IN CostCenterId BIGINT,
    IN address VARCHAR(100),
    IN city VARCHAR(100),
    IN country VARCHAR(50),
    IN email_private VARCHAR(200),
    IN firstname VARCHAR(100),
    IN last_seen DATETIME,
    IN mode INT,
    IN name VARCHAR(100),
    IN id BIGINT,
    IN patient_since DATETIME,
    IN zip_code VARCHAR(20),
    IN birthdate VARCHAR(10),
    IN InsuranceNo VARCHAR(20))
BEGIN
    DECLARE exact BOOLEAN DEFAULT COALESCE(mode, 0) = 1;
    SELECT p.*, k.ExternalPatientKey, k.ExternalPatientKeyID, k.IsDefaultForXDTConnection
    FROM Patient p LEFT JOIN ExternalPatientKey k ON k.PatientID = p.PatientID
    WHERE p.OrganisationID = OrganisationID
        AND (CostCenterId IS NULL OR CostCenterId <= 0 OR p.CostCenterId = CostCenterId)
        AND (id IS NULL OR p.PatientID = id)
        AND (name IS NULL OR IF(exact, p.Name = name, p.Name LIKE CONCAT(name, '%')))
        AND (firstname IS NULL OR IF(exact, p.FirstName = firstname, p.FirstName LIKE CONCAT(firstname, '%')))
        AND (address IS NULL OR IF(exact, p.Street = address, p.Street LIKE CONCAT(address, '%')))
        AND (city IS NULL OR IF(exact, p.City = city, p.City LIKE CONCAT(city, '%')))
        AND (country IS NULL OR IF(exact, p.Country = country, p.Country LIKE CONCAT(country, '%')))
        AND (zip_code IS NULL OR IF(exact, p.ZipCode = zip_code, p.ZipCode LIKE CONCAT(zip_code, '%')))
        AND (email_private IS NULL
            OR IF(exact, p.EmailPrivate = email_private, p.EmailPrivate LIKE CONCAT(email_private, '%')))
        AND (birthdate IS NULL OR p.BirthDate = birthdate)
        AND (last_seen IS NULL OR DATE(p.LastSeen) = DATE(last_seen))
        AND (patient_since IS NULL OR DATE(p.PatientSince) = DATE(patient_since))
        AND (InsuranceNo IS NULL
            OR EXISTS (SELECT 1 FROM KVK c WHERE c.PatientID = p.PatientID AND c.MembershipID = InsuranceNo))
    ORDER BY p.Name, p.FirstName, p.PatientID;
END //

-- One patient (DataAccessPatient.cs:1209): the patient row, then the patient's insurance cards
-- as a second result set (read by DataAccessKvk.ExtractKvks).
CREATE PROCEDURE get_patient_by_id(IN PatientID BIGINT)
BEGIN
    SELECT p.*, k.ExternalPatientKey, k.ExternalPatientKeyID, k.IsDefaultForXDTConnection
    FROM Patient p LEFT JOIN ExternalPatientKey k ON k.PatientID = p.PatientID
    WHERE p.PatientID = PatientID;
    SELECT c.* FROM KVK c WHERE c.PatientID = PatientID ORDER BY c.KVKID;
END //

-- Remembers the gender given with a first name (DataAccessPatient.cs:1563, after each new
-- patient, :624).
CREATE PROCEDURE PM_UpdateFirstNameGenderMatching(IN firstName VARCHAR(100), IN gender INT)
BEGIN
    INSERT INTO FirstNameGender (firstName, gender) VALUES (firstName, gender)
        ON DUPLICATE KEY UPDATE gender = VALUES(gender);
END //

-- The patient's phones: the contact rows of a party in a grouping (20 for patients)
-- (103/src/PatientManagement/DataAccessContactMechanism.cs:55, after each find and read).
CREATE PROCEDURE UsrMan_GetContactDataByGroup(IN contactMechanismGroupingID BIGINT, IN partyID BIGINT)
BEGIN
    SELECT c.partyID, c.contactMechanismID, c.value, c.contactMechanismGroupingID, c.description,
           c.sequentialNumberForMultiple
    FROM ContactData c
    WHERE c.partyID = partyID AND c.contactMechanismGroupingID = contactMechanismGroupingID
    ORDER BY c.contactMechanismID, c.sequentialNumberForMultiple;
END //

-- Saves one phone of a party (DataAccessContactMechanism.cs:270, on save for each new or
-- changed item) and returns its sequential number. An item without a positive number has
-- never been stored (029/src/PatientManagement/ContactItemCollection.cs:120) and gets the
-- next number of its party and type; a stored one is updated. A phone the patient view adds
-- carries no grouping and is stored in the patients' (20), the one its reading asks for.
CREATE PROCEDURE PM_SaveContactDataOfParty(IN partyID BIGINT, IN contactMechanismID BIGINT,
    IN value VARCHAR(200), IN contactMechanismGroupingID BIGINT, IN description VARCHAR(200),
    IN sequentialNumberForMultiple BIGINT)
BEGIN
    DECLARE seq BIGINT DEFAULT sequentialNumberForMultiple;
    IF seq IS NULL OR seq <= 0 THEN
        SELECT COALESCE(MAX(c.sequentialNumberForMultiple), 0) + 1 INTO seq FROM ContactData c
            WHERE c.partyID = partyID AND c.contactMechanismID = contactMechanismID;
    END IF;
    INSERT INTO ContactData (partyID, contactMechanismID, sequentialNumberForMultiple,
            contactMechanismGroupingID, value, description)
        VALUES (partyID, contactMechanismID, seq, COALESCE(contactMechanismGroupingID, 20), value, description)
        ON DUPLICATE KEY UPDATE contactMechanismGroupingID = VALUES(contactMechanismGroupingID),
            value = VALUES(value), description = VALUES(description);
    SELECT seq;
END //

-- Deletes one phone of a party (DataAccessContactMechanism.cs:327, on save for each removed item).
CREATE PROCEDURE PM_DeleteContactDataOfParty(IN partyID BIGINT, IN contactMechanismID BIGINT,
    IN sequentialNumberForMultiple BIGINT)
BEGIN
    DELETE c FROM ContactData c
        WHERE c.partyID = partyID AND c.contactMechanismID = contactMechanismID
            AND c.sequentialNumberForMultiple = sequentialNumberForMultiple;
END //

-- The patient's fee exemptions of the quarter of a date, one row a cost centre
-- (103/src/PatientManagement/DataAccessExemptionMechanism.cs:48, after each read).
CREATE PROCEDURE PM_GetExemptionsForPatientAndQuarter(IN patientID BIGINT, IN exemptionDate DATETIME)
BEGIN
    SELECT e.patientID, e.costCenterID, e.freeOfChargeUntilDate, e.feeExemptionUntilDate,
           e.hasFeeExemption
    FROM PatientExemption e
    WHERE e.patientID = patientID
        AND YEAR(e.exemptionCreateDate) = YEAR(exemptionDate)
        AND QUARTER(e.exemptionCreateDate) = QUARTER(exemptionDate)
    ORDER BY e.costCenterID;
END //

-- Updates the patient's exemption of a cost centre in the quarter of exemptionCreateDate, or
-- creates it (DataAccessExemptionMechanism.cs:67; on save, and on create for a single exemption).
CREATE PROCEDURE PM_SetPatientExemption(IN patientID BIGINT, IN costCenterID BIGINT,
    IN exemptionCreateDate DATETIME, IN freeOfChargeUntilDate DATETIME,
    IN feeExemptionUntilDate DATETIME, IN hasFeeExemption BOOLEAN)
BEGIN
    IF EXISTS (SELECT 1 FROM PatientExemption e
            WHERE e.patientID = patientID AND e.costCenterID = costCenterID
                AND YEAR(e.exemptionCreateDate) = YEAR(exemptionCreateDate)
                AND QUARTER(e.exemptionCreateDate) = QUARTER(exemptionCreateDate)) THEN
        UPDATE PatientExemption e SET e.freeOfChargeUntilDate = freeOfChargeUntilDate,
                e.feeExemptionUntilDate = feeExemptionUntilDate, e.hasFeeExemption = hasFeeExemption
            WHERE e.patientID = patientID AND e.costCenterID = costCenterID
                AND YEAR(e.exemptionCreateDate) = YEAR(exemptionCreateDate)
                AND QUARTER(e.exemptionCreateDate) = QUARTER(exemptionCreateDate);
    ELSE
        INSERT INTO PatientExemption (patientID, costCenterID, exemptionCreateDate,
                freeOfChargeUntilDate, feeExemptionUntilDate, hasFeeExemption)
            VALUES (patientID, costCenterID, exemptionCreateDate, freeOfChargeUntilDate,
                feeExemptionUntilDate, hasFeeExemption);
    END IF;
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- Security (038/src/Server: SecurityService.GetWorld and the user name token check).
-- ---------------------------------------------------------------------------------------
DELIMITER //

CREATE PROCEDURE SEC_GetOrganisations()
BEGIN
    SELECT o.PartyID, o.Name, o.Description, o.Token, o.Street, o.Postcode, o.City, o.RootOID,
        o.DIMDIRootOID, o.LicenceKey, o.OrganisationType, o.Stamp, o.TaxNumber, o.Code, o.Enabled
        FROM SecOrganisation o ORDER BY o.PartyID;
END //

CREATE PROCEDURE SEC_GetRights()
BEGIN
    SELECT r.Name, r.Description FROM SecRight r ORDER BY r.Name;
END //

CREATE PROCEDURE SEC_GetUsers()
BEGIN
    SELECT u.PartyID, u.OrganisationID, u.Name, u.Password, u.Type, u.Token, u.FirstName,
        u.LastName, u.Enabled, u.RightsBitMap FROM SecUser u ORDER BY u.PartyID;
END //

-- The stored password of an enabled user by login name (case-insensitive), within the
-- organisation of the given token when one is given.
CREATE PROCEDURE SEC_GetUserPassword(IN orgToken VARCHAR(50), IN userName VARCHAR(100))
BEGIN
    SELECT u.Password FROM SecUser u LEFT JOIN SecOrganisation o ON o.PartyID = u.OrganisationID
        WHERE LOWER(u.Name) = LOWER(userName) AND u.Enabled
          AND (orgToken IS NULL OR o.Token = orgToken)
        ORDER BY u.Type = -65536 DESC, u.PartyID LIMIT 1;
END //

-- ---------------------------------------------------------------------------------------
-- Patient record (Phr): ServiceHost/Modules/Phr/PhrService.cs through
-- 103/src/Phr/EntryTypeDataAccess.cs and PatientRecordEntryDataAccess.cs; the external
-- devices' serial switchers (ServiceHost/Modules/ExternalDevices, 103/src/ExternalDevices).
-- ---------------------------------------------------------------------------------------

-- Entry types, all or with their use count (GetAllEntryTypes(checkUsage)), one by id, one by
-- its SystemEntryType; a new one returns its id; an update leaves system type flags as they are.
CREATE PROCEDURE sp_getAllEntryTypes()
BEGIN
    SELECT t.IdEntryType, t.TypeShort, t.TypeLong, t.Description, t.ColorArgb, t.IconUrl,
        t.IsCustomType, t.SystemType, t.IsPrgImport, t.IsDetailEditable,
        COALESCE(t.SortNumber, 99999) AS SortNumber
        FROM EntryType t ORDER BY COALESCE(t.SortNumber, 99999), t.TypeShort;
END //

CREATE PROCEDURE sp_GetAllEntryTypesCheckUsage()
BEGIN
    SELECT t.IdEntryType, t.TypeShort, t.TypeLong, t.Description, t.ColorArgb, t.IconUrl,
        t.IsCustomType, t.SystemType, t.IsPrgImport, t.IsDetailEditable,
        COALESCE(t.SortNumber, 99999) AS SortNumber,
        (SELECT COUNT(*) FROM PatientRecordEntry e WHERE e.IdEntryType = t.IdEntryType) AS count
        FROM EntryType t ORDER BY COALESCE(t.SortNumber, 99999), t.TypeShort;
END //

CREATE PROCEDURE sp_GetEntryTypeById(IN IdEntryType BIGINT)
BEGIN
    SELECT t.IdEntryType, t.TypeShort, t.TypeLong, t.Description, t.ColorArgb, t.IconUrl,
        t.IsCustomType, t.SystemType, t.IsPrgImport, t.IsDetailEditable,
        COALESCE(t.SortNumber, 99999) AS SortNumber
        FROM EntryType t WHERE t.IdEntryType = IdEntryType;
END //

CREATE PROCEDURE sp_GetEntryTypeBySystemEntryType(IN SystemType SMALLINT)
BEGIN
    SELECT t.IdEntryType, t.TypeShort, t.TypeLong, t.Description, t.ColorArgb, t.IconUrl,
        t.IsCustomType, t.SystemType, t.IsPrgImport, t.IsDetailEditable,
        COALESCE(t.SortNumber, 99999) AS SortNumber
        FROM EntryType t WHERE t.SystemType = SystemType ORDER BY t.IdEntryType LIMIT 1;
END //

CREATE PROCEDURE sp_InsertEntryType(IN TypeShort VARCHAR(50), IN TypeLong VARCHAR(255),
    IN Description VARCHAR(1000), IN ColorArgb INT, IN SystemType SMALLINT,
    IN IsCustomType BOOLEAN, IN IsDetailEditable BOOLEAN, IN SortNumber INT)
BEGIN
    INSERT INTO EntryType (TypeShort, TypeLong, Description, ColorArgb, SystemType, IsCustomType,
        IsDetailEditable, SortNumber)
        VALUES (TypeShort, TypeLong, Description, ColorArgb, SystemType, IsCustomType,
        COALESCE(IsDetailEditable, TRUE), SortNumber);
    SELECT LAST_INSERT_ID();
END //

CREATE PROCEDURE sp_UpdateEntryType(IN IdType BIGINT, IN TypeShort VARCHAR(50),
    IN TypeLong VARCHAR(255), IN Description VARCHAR(1000), IN ColorArgb INT,
    IN SystemEntryType INT, IN SortNumber INT)
BEGIN
    UPDATE EntryType t SET t.TypeShort = TypeShort, t.TypeLong = TypeLong,
        t.Description = Description, t.ColorArgb = ColorArgb, t.SystemType = SystemEntryType,
        t.SortNumber = SortNumber
        WHERE t.IdEntryType = IdType;
END //

-- A type still used by an entry stays (the type editor offers deletion only for unused types,
-- GetAllEntryTypes(true)).
CREATE PROCEDURE sp_DeleteEntryType(IN IdEntryType BIGINT)
BEGIN
    DELETE t FROM EntryType t WHERE t.IdEntryType = IdEntryType
        AND NOT EXISTS (SELECT 1 FROM PatientRecordEntry e WHERE e.IdEntryType = t.IdEntryType);
END //

-- A new entry returns its id (InsertPatientRecordEntry); TimeUpdated starts as TimeInserted.
CREATE PROCEDURE sp_InsertPatientRecordEntry(IN PatientID BIGINT, IN IdEntryType BIGINT,
    IN IdEntryDetail BIGINT, IN IsPrivateEntry BOOLEAN, IN IdUserInserted BIGINT,
    IN DetailTextShort VARCHAR(1000), IN DetailTextLong LONGTEXT, IN ColorMarker INT,
    IN ThirdPartyId VARCHAR(100), IN ThirdPartyIdPxs VARCHAR(100), IN IsImportedFromPrg BOOLEAN,
    IN ExportStatusToPrg INT, IN TimeInserted DATETIME, IN CostCenterId BIGINT,
    IN CareProviderId BIGINT, IN AbrechnungsArt SMALLINT)
BEGIN
    INSERT INTO PatientRecordEntry (PatientID, IdEntryType, IdEntryDetail, IsPrivateEntry,
        IdUserInserted, UserUpdated, TimeInserted, TimeUpdated, DetailTextShort, DetailTextLong,
        ColorMarker, ThirdPartyId, ThirdPartyIdPxs, IsImportedFromPrg, ExportStatusToPrg,
        CostCenterId, CareProviderId, AbrechnungsArt)
        VALUES (PatientID, IdEntryType, IdEntryDetail, COALESCE(IsPrivateEntry, FALSE),
        IdUserInserted, IdUserInserted, TimeInserted, TimeInserted, DetailTextShort,
        DetailTextLong, ColorMarker, ThirdPartyId, ThirdPartyIdPxs,
        COALESCE(IsImportedFromPrg, FALSE), COALESCE(ExportStatusToPrg, 0), CostCenterId,
        CareProviderId, COALESCE(AbrechnungsArt, 0));
    SELECT LAST_INSERT_ID();
END //

CREATE PROCEDURE sp_UpdatePatientRecordEntry(IN TimeInserted DATETIME, IN IdEntry BIGINT,
    IN IdEntryType BIGINT, IN IdEntryDetail BIGINT, IN CareProviderId BIGINT,
    IN UserUpdated BIGINT, IN IsPrivateEntry BOOLEAN, IN DetailTextShort VARCHAR(1000),
    IN DetailTextLong LONGTEXT, IN ColorMarker INT, IN ThirdPartyId VARCHAR(100),
    IN ThirdPartyIdPxs VARCHAR(100), IN IsImportedFromPrg BOOLEAN, IN ExportStatusToPrg INT,
    IN PatientID BIGINT)
BEGIN
    UPDATE PatientRecordEntry e SET e.TimeInserted = TimeInserted, e.IdEntryType = IdEntryType,
        e.IdEntryDetail = IdEntryDetail, e.CareProviderId = CareProviderId,
        e.UserUpdated = UserUpdated, e.TimeUpdated = NOW(),
        e.IsPrivateEntry = COALESCE(IsPrivateEntry, FALSE), e.DetailTextShort = DetailTextShort,
        e.DetailTextLong = DetailTextLong, e.ColorMarker = ColorMarker,
        e.ThirdPartyId = ThirdPartyId, e.ThirdPartyIdPxs = ThirdPartyIdPxs,
        e.IsImportedFromPrg = COALESCE(IsImportedFromPrg, FALSE),
        e.ExportStatusToPrg = COALESCE(ExportStatusToPrg, 0), e.PatientID = PatientID
        WHERE e.IdEntry = IdEntry;
END //

-- One entry: its row (GetPatientRecordEntryById reads the type and detail ids too).
CREATE PROCEDURE sp_GetPatientRecordEntryById(IN IdPatientRecordEntry BIGINT)
BEGIN
    SELECT e.* FROM PatientRecordEntry e WHERE e.IdEntry = IdPatientRecordEntry;
END //

-- The entries of a detail row of a type (GetPatientRecordEntryByIdEntryDetail).
CREATE PROCEDURE sp_GetPatientRecordEntryByIDEntryDetail(IN IDEntryDetail BIGINT, IN IDEntryType BIGINT)
BEGIN
    SELECT e.* FROM PatientRecordEntry e
        WHERE e.IdEntryDetail = IDEntryDetail AND e.IdEntryType = IDEntryType ORDER BY e.IdEntry;
END //

-- Deletes an entry with what hangs on it: its files, its diagnosis links and the detail that is
-- the entry's own, a Schein diagnosis (Diagnosis 180) or a service (Leistung 483) with its
-- Zusatzangaben, so the Schein no longer lists what the record deleted.
CREATE PROCEDURE sp_DeletePatientRecordEntryAndDependents(IN IdEntry BIGINT)
BEGIN
    DECLARE detail BIGINT;
    DECLARE kind INT;
    SELECT e.IdEntryDetail, t.SystemType INTO detail, kind FROM PatientRecordEntry e
        JOIN EntryType t ON t.IdEntryType = e.IdEntryType WHERE e.IdEntry = IdEntry;
    IF kind = 180 THEN CALL sp_deleteScheinDiagnosis(detail); END IF;
    IF kind = 483 THEN CALL sp_DeleteLeistung(detail); END IF;
    DELETE f FROM PatientRecordEntryFile f WHERE f.IdPatientRecordEntry = IdEntry;
    DELETE d FROM PatientRecordHasScheinDiagnosis d WHERE d.IdPatientRecordEntry = IdEntry;
    DELETE e FROM PatientRecordEntry e WHERE e.IdEntry = IdEntry;
END //

CREATE PROCEDURE sp_InsertSimpleTextEntryDetail(IN Text LONGTEXT, IN DataBin LONGBLOB)
BEGIN
    INSERT INTO SimpleTextEntryDetail (Text, DataBin) VALUES (Text, DataBin);
    SELECT LAST_INSERT_ID();
END //

CREATE PROCEDURE sp_UpdateSimpleTextEntryDetail(IN IdTextEntry BIGINT, IN Text LONGTEXT, IN DataBin LONGBLOB)
BEGIN
    UPDATE SimpleTextEntryDetail d SET d.Text = Text, d.DataBin = DataBin
        WHERE d.IdEntryDetail = IdTextEntry;
END //

CREATE PROCEDURE sp_GetSimpleTextEntryDetailById(IN IdDetail BIGINT)
BEGIN
    SELECT d.IdEntryDetail, d.Text, d.DataBin FROM SimpleTextEntryDetail d WHERE d.IdEntryDetail = IdDetail;
END //

CREATE PROCEDURE sp_DeleteSimpleTextEntryDetail(IN IdEntryDetail BIGINT)
BEGIN
    DELETE d FROM SimpleTextEntryDetail d WHERE d.IdEntryDetail = IdEntryDetail;
END //

-- The files of an entry (GetEntryFilesByEntry).
CREATE PROCEDURE sp_GetEntryFilesByIdEntry(IN IdPatientRecordEntry BIGINT)
BEGIN
    SELECT f.IdEntryFile, f.FileUrl, f.FileDescription, f.FileName, f.FileType, f.IsRead,
        f.ImgThumb, f.FileBlob
        FROM PatientRecordEntryFile f WHERE f.IdPatientRecordEntry = IdPatientRecordEntry
        ORDER BY f.IdEntryFile;
END //

-- The diagnoses attached to an entry, replaced as a whole on each save (SaveAttachedDiagnosis).
CREATE PROCEDURE sp_DeletePatientRecordHasScheinDiagnosisByEntry(IN IdPatientRecordEntry BIGINT)
BEGIN
    DELETE d FROM PatientRecordHasScheinDiagnosis d WHERE d.IdPatientRecordEntry = IdPatientRecordEntry;
END //

CREATE PROCEDURE sp_InsertPatientRecordHasScheinDiagnosis(IN IdPatientRecordEntry BIGINT, IN IdScheinDiagnosis BIGINT)
BEGIN
    INSERT IGNORE INTO PatientRecordHasScheinDiagnosis (IdPatientRecordEntry, IdScheinDiagnosis)
        VALUES (IdPatientRecordEntry, IdScheinDiagnosis);
END //

CREATE PROCEDURE sp_GetAllAttachedScheinDiagnosisByEntry(IN IdPatientRecordEntry BIGINT)
BEGIN
    SELECT d.IdScheinDiagnosis FROM PatientRecordHasScheinDiagnosis d
        WHERE d.IdPatientRecordEntry = IdPatientRecordEntry ORDER BY d.IdScheinDiagnosis;
END //

-- Serial switcher configurations: a DeviceId of 0 or less is a new one; the id comes back.
CREATE PROCEDURE exdev_SaveSerialConfig(IN DeviceId BIGINT, IN IdentifyingName VARCHAR(255),
    IN ComPort VARCHAR(50), IN Baudrate INT, IN ParityValue INT, IN DataBits INT, IN StopBits INT,
    IN ActivatedSwitches INT, IN SwitchesInverted BOOLEAN)
BEGIN
    IF DeviceId IS NULL OR DeviceId <= 0 THEN
        INSERT INTO ExDevSerialConfig (IdentifyingName, ComPort, Baudrate, ParityValue, DataBits,
            StopBits, ActivatedSwitches, SwitchesInverted)
            VALUES (IdentifyingName, ComPort, Baudrate, ParityValue, DataBits, StopBits,
            ActivatedSwitches, SwitchesInverted);
        SELECT LAST_INSERT_ID();
    ELSE
        UPDATE ExDevSerialConfig c SET c.IdentifyingName = IdentifyingName, c.ComPort = ComPort,
            c.Baudrate = Baudrate, c.ParityValue = ParityValue, c.DataBits = DataBits,
            c.StopBits = StopBits, c.ActivatedSwitches = ActivatedSwitches,
            c.SwitchesInverted = SwitchesInverted
            WHERE c.DeviceId = DeviceId;
        SELECT DeviceId;
    END IF;
END //

CREATE PROCEDURE exdev_GetAllSerialConfigs()
BEGIN
    SELECT c.* FROM ExDevSerialConfig c ORDER BY c.IdentifyingName, c.DeviceId;
END //

CREATE PROCEDURE exdev_GetSerialConfigById(IN DeviceId BIGINT)
BEGIN
    SELECT c.* FROM ExDevSerialConfig c WHERE c.DeviceId = DeviceId;
END //

CREATE PROCEDURE exdev_DeleteSerialConfig(IN DeviceId BIGINT)
BEGIN
    DELETE c FROM ExDevSerialConfig c WHERE c.DeviceId = DeviceId;
END //

DELIMITER ;

-- =======================================================================================
-- Forms, documentation, contracts, appointments and round robin (the server
-- modules in ServiceHost/Modules).
-- =======================================================================================

-- ---------------------------------------------------------------------------------------
-- Round robin (ServiceHost/Modules/RoundRobin over 103 RoundRobin/RoundRobinCatalog.cs).
-- ---------------------------------------------------------------------------------------
DELIMITER //

-- The materials of a master file, or all (StammDateiID NULL).
CREATE PROCEDURE C_RV_MATERIAL_GetAll(IN StammDateiID BIGINT)
BEGIN
    SELECT m.M_ID, m.MATERIAL_ID, m.Description FROM C_RV_MATERIAL m
        WHERE StammDateiID IS NULL OR m.StammDatei_ID = StammDateiID
        ORDER BY m.M_ID;
END //

-- Each certificate of the catalogue for the GOP (any, when NULL) on each of the given
-- materials (<Materials><Material MaterialID=".."/>...), with the cost center's stored
-- certificate where it has one (valid on Date, when given); the BSNR of the cost center is
-- not stored here. The reader reads the text columns without a default (none may be NULL).
CREATE PROCEDURE RVZertifikat_GetAll(IN CostCenterID BIGINT, IN GOP VARCHAR(20),
    IN Materials LONGTEXT, IN `Date` DATETIME)
BEGIN
    SELECT r.RVZertifikat_ID, r.CostCenterID, z.Z_ID, m.M_ID, r.Typ, COALESCE(r.GeraeteTyp, '') AS GeraeteTyp,
        COALESCE(r.Hersteller, '') AS Hersteller, COALESCE(r.ZertifikatNr, '') AS ZertifikatNr,
        r.ZertifikatGueltigAb, COALESCE(z.ANALYT_ID, '') AS ANALYT_ID,
        COALESCE(z.Description, '') AS ZDescription, m.MATERIAL_ID,
        COALESCE(m.Description, '') AS MDescription, '' AS BSNR, COALESCE(z.GOP, '') AS GOP
        FROM C_RV_ZERTIFIKAT z
        JOIN C_RV_ZERTIFIKAT_MATERIAL zm ON zm.Z_ID = z.Z_ID
        JOIN C_RV_MATERIAL m ON m.M_ID = zm.M_ID
        LEFT JOIN RVZertifikat r ON r.Z_ID = z.Z_ID AND r.M_ID = m.M_ID
            AND r.CostCenterID = CostCenterID
            AND (`Date` IS NULL OR r.ZertifikatGueltigAb IS NULL OR r.ZertifikatGueltigAb <= `Date`)
        WHERE (GOP IS NULL OR GOP = '' OR z.GOP = GOP)
          AND FIND_IN_SET(m.MATERIAL_ID,
              REPLACE(ExtractValue(Materials, '/Materials/Material/@MaterialID'), ' ', ',')) > 0
        ORDER BY z.GOP, z.ANALYT_ID, m.MATERIAL_ID;
END //

CREATE PROCEDURE RVZertifikat_GetByID(IN RVZertifikat_ID BIGINT)
BEGIN
    SELECT r.RVZertifikat_ID, r.CostCenterID, r.Z_ID, r.M_ID, r.Typ, COALESCE(r.GeraeteTyp, '') AS GeraeteTyp,
        COALESCE(r.Hersteller, '') AS Hersteller, COALESCE(r.ZertifikatNr, '') AS ZertifikatNr,
        r.ZertifikatGueltigAb, COALESCE(z.ANALYT_ID, '') AS ANALYT_ID,
        COALESCE(z.Description, '') AS ZDescription, m.MATERIAL_ID,
        COALESCE(m.Description, '') AS MDescription, '' AS BSNR, COALESCE(z.GOP, '') AS GOP
        FROM RVZertifikat r
        LEFT JOIN C_RV_ZERTIFIKAT z ON z.Z_ID = r.Z_ID
        LEFT JOIN C_RV_MATERIAL m ON m.M_ID = r.M_ID
        WHERE r.RVZertifikat_ID = RVZertifikat_ID;
END //

-- Stores a new certificate, valid from today; returns its id.
CREATE PROCEDURE RVZertifikate_Insert(IN CostCenterID BIGINT, IN Z_ID BIGINT, IN M_ID BIGINT,
    IN Typ INT, IN GeraeteTyp VARCHAR(100), IN Hersteller VARCHAR(100), IN ZertifikatNr VARCHAR(100))
BEGIN
    INSERT INTO RVZertifikat (CostCenterID, Z_ID, M_ID, Typ, GeraeteTyp, Hersteller, ZertifikatNr,
        ZertifikatGueltigAb)
        VALUES (CostCenterID, Z_ID, M_ID, Typ, GeraeteTyp, Hersteller, ZertifikatNr, CURDATE());
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

-- Changes a stored certificate's fields; returns its id.
CREATE PROCEDURE RVZertifikate_Update(IN RVZertifikat_ID BIGINT, IN Typ INT,
    IN GeraeteTyp VARCHAR(100), IN Hersteller VARCHAR(100), IN ZertifikatNr VARCHAR(100))
BEGIN
    UPDATE RVZertifikat r SET r.Typ = Typ, r.GeraeteTyp = GeraeteTyp, r.Hersteller = Hersteller,
        r.ZertifikatNr = ZertifikatNr
        WHERE r.RVZertifikat_ID = RVZertifikat_ID;
    SELECT RVZertifikat_ID;
END //

-- Deletes a certificate; returns the number of rows deleted (1, or 0 where there was none).
CREATE PROCEDURE RVZertifikate_Delete(IN RVZertifikat_ID BIGINT)
BEGIN
    DELETE r FROM RVZertifikat r WHERE r.RVZertifikat_ID = RVZertifikat_ID;
    SELECT ROW_COUNT();
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- Emergency data (ServiceHost/Modules/EmergencyManagement over 103
-- EmergencyManagement/EmDatabaseAccess.cs). Ids come back as signed BIGINT (the data layer
-- unboxes them as long).
-- ---------------------------------------------------------------------------------------
DELIMITER //

CREATE PROCEDURE EM_insertEmergencyRecord(IN PatientID BIGINT, IN EgkAdmissionDate DATETIME,
    IN EgkAdmissionPhysican VARCHAR(255), IN AttendingPhysicanID BIGINT, IN AttendingPhysican LONGTEXT,
    IN ContactToNotifyID BIGINT, IN ContactToNotify LONGTEXT, IN Comments LONGTEXT,
    IN EgkRevocationDate DATETIME)
BEGIN
    INSERT INTO EM_EmergencyRecord (PatientID, EgkAdmissionDate, EgkAdmissionPhysican,
        AttendingPhysicanID, AttendingPhysican, ContactToNotifyID, ContactToNotify, Comments,
        EgkRevocationDate)
        VALUES (PatientID, EgkAdmissionDate, EgkAdmissionPhysican, AttendingPhysicanID,
        AttendingPhysican, ContactToNotifyID, ContactToNotify, Comments, EgkRevocationDate);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE EM_updateEmergencyRecordByID(IN EM_EmergencyRecordID BIGINT, IN PatientID BIGINT,
    IN EgkAdmissionDate DATETIME, IN EgkAdmissionPhysican VARCHAR(255), IN AttendingPhysicanID BIGINT,
    IN AttendingPhysican LONGTEXT, IN ContactToNotifyID BIGINT, IN ContactToNotify LONGTEXT,
    IN Comments LONGTEXT, IN EgkRevocationDate DATETIME)
BEGIN
    UPDATE EM_EmergencyRecord r SET r.PatientID = PatientID, r.EgkAdmissionDate = EgkAdmissionDate,
        r.EgkAdmissionPhysican = EgkAdmissionPhysican, r.AttendingPhysicanID = AttendingPhysicanID,
        r.AttendingPhysican = AttendingPhysican, r.ContactToNotifyID = ContactToNotifyID,
        r.ContactToNotify = ContactToNotify, r.Comments = Comments,
        r.EgkRevocationDate = EgkRevocationDate
        WHERE r.EM_EmergencyRecordID = EM_EmergencyRecordID;
END //

CREATE PROCEDURE EM_selectEmergencyRecordByID(IN EM_EmergencyRecordID BIGINT)
BEGIN
    SELECT r.* FROM EM_EmergencyRecord r WHERE r.EM_EmergencyRecordID = EM_EmergencyRecordID;
END //

CREATE PROCEDURE EM_deleteEmergencyRecordByID(IN EM_EmergencyRecordID BIGINT)
BEGIN
    DELETE r FROM EM_EmergencyRecord r WHERE r.EM_EmergencyRecordID = EM_EmergencyRecordID;
END //

CREATE PROCEDURE EM_insertEmergencyRecordVersion(IN EM_EmergencyRecordID BIGINT,
    IN SignatureDateTime DATETIME, IN SignaturePhysican VARCHAR(255), IN Version INT,
    IN EgkXmlFile LONGTEXT)
BEGIN
    INSERT INTO EM_EmergencyRecordVersion (EM_EmergencyRecordID, SignatureDateTime,
        SignaturePhysican, Version, EgkXmlFile)
        VALUES (EM_EmergencyRecordID, SignatureDateTime, SignaturePhysican, Version, EgkXmlFile);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE EM_deleteEmergencyRecordVersionByID(IN EM_EmergencyRecordVersionID BIGINT)
BEGIN
    DELETE v FROM EM_EmergencyRecordVersion v
        WHERE v.EM_EmergencyRecordVersionID = EM_EmergencyRecordVersionID;
END //

-- The latest (highest) version of the patient's emergency record.
CREATE PROCEDURE EM_SelectLatestEmergencyRecordVersion(IN PatientID BIGINT)
BEGIN
    SELECT v.* FROM EM_EmergencyRecordVersion v
        JOIN EM_EmergencyRecord r ON r.EM_EmergencyRecordID = v.EM_EmergencyRecordID
        WHERE r.PatientID = PatientID
        ORDER BY v.Version DESC, v.EM_EmergencyRecordVersionID DESC LIMIT 1;
END //

CREATE PROCEDURE EM_insertEmergencyRecordEntry(IN EM_EmergencyRecordVersionID BIGINT,
    IN ContentID BIGINT, IN ContentType TINYINT UNSIGNED, IN RawContent LONGTEXT)
BEGIN
    INSERT INTO EM_EmergencyRecordEntry (EM_EmergencyRecordVersionID, ContentID, ContentType, RawContent)
        VALUES (EM_EmergencyRecordVersionID, ContentID, ContentType, RawContent);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE EM_deleteEmergencyRecordEntryByID(IN EM_EmergencyRecordEntryID BIGINT)
BEGIN
    DELETE e FROM EM_EmergencyRecordEntry e
        WHERE e.EM_EmergencyRecordEntryID = EM_EmergencyRecordEntryID;
END //

-- Records with their versions and entries, one row an entry (a version without entries and a
-- record without versions give one row with the rest NULL), for the criteria of the filter
-- (EmergencyRecordSearchFilter as XML; a nil criterion matches all).
CREATE PROCEDURE EM_SelectEmergencyRecordByFilter(IN Filter LONGTEXT)
BEGIN
    DECLARE f LONGTEXT DEFAULT SUBSTRING(Filter, LOCATE('<', Filter));
    DECLARE recordId VARCHAR(20) DEFAULT ExtractValue(f, '/EmergencyRecordSearchFilter/EmergencyRecordID');
    DECLARE versionId VARCHAR(20) DEFAULT ExtractValue(f, '/EmergencyRecordSearchFilter/EmergencyRecordVersionID');
    DECLARE entryId VARCHAR(20) DEFAULT ExtractValue(f, '/EmergencyRecordSearchFilter/EmergencyRecordEntryID');
    DECLARE versionNo VARCHAR(20) DEFAULT ExtractValue(f, '/EmergencyRecordSearchFilter/Version');
    DECLARE patientId VARCHAR(20) DEFAULT ExtractValue(f, '/EmergencyRecordSearchFilter/PatientID');
    SELECT r.EM_EmergencyRecordID, r.PatientID, r.EgkAdmissionDate, r.EgkAdmissionPhysican,
        r.AttendingPhysicanID, r.AttendingPhysican, r.ContactToNotifyID, r.ContactToNotify,
        r.Comments, r.EgkRevocationDate, v.EM_EmergencyRecordVersionID, v.SignatureDateTime,
        v.SignaturePhysican, v.Version, v.EgkXmlFile, e.EM_EmergencyRecordEntryID, e.ContentID,
        e.ContentType, e.RawContent
        FROM EM_EmergencyRecord r
        LEFT JOIN EM_EmergencyRecordVersion v ON v.EM_EmergencyRecordID = r.EM_EmergencyRecordID
            AND (versionNo = '' OR v.Version = versionNo)
            AND (versionId = '' OR v.EM_EmergencyRecordVersionID = versionId)
        LEFT JOIN EM_EmergencyRecordEntry e ON e.EM_EmergencyRecordVersionID = v.EM_EmergencyRecordVersionID
            AND (entryId = '' OR e.EM_EmergencyRecordEntryID = entryId)
        WHERE (recordId = '' OR r.EM_EmergencyRecordID = recordId)
          AND (patientId = '' OR r.PatientID = patientId)
        ORDER BY r.EM_EmergencyRecordID, v.Version, e.EM_EmergencyRecordEntryID;
END //

CREATE PROCEDURE EM_insertEmergencyMedication(IN PatientID BIGINT,
    IN PharmaceuticalCentralNumber VARCHAR(20), IN PharmaceuticalData LONGTEXT,
    IN EmergencyMedicationGroup INT, IN EmergencyMedicationDate VARCHAR(50), IN Sorting INT)
BEGIN
    INSERT INTO EM_EmergencyMedication (PatientID, PharmaceuticalCentralNumber, PharmaceuticalData,
        EmergencyMedicationGroup, EmergencyMedicationDate, Sorting)
        VALUES (PatientID, PharmaceuticalCentralNumber, PharmaceuticalData,
        COALESCE(EmergencyMedicationGroup, 0), EmergencyMedicationDate, Sorting);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE EM_selectEmergencyMedicationByID(IN EM_EmergencyMedicationID BIGINT)
BEGIN
    SELECT m.* FROM EM_EmergencyMedication m WHERE m.EM_EmergencyMedicationID = EM_EmergencyMedicationID;
END //

CREATE PROCEDURE EM_deleteEmergencyMedicationByID(IN EM_EmergencyMedicationID BIGINT)
BEGIN
    DELETE m FROM EM_EmergencyMedication m WHERE m.EM_EmergencyMedicationID = EM_EmergencyMedicationID;
END //

-- The patient's emergency medication with the given PZN, if there is one.
CREATE PROCEDURE EM_CheckEmergencyMedicationExistsForPatientID(IN PatientID BIGINT,
    IN PharmaceuticalCentralNumber VARCHAR(20))
BEGIN
    SELECT m.* FROM EM_EmergencyMedication m
        WHERE m.PatientID = PatientID AND m.PharmaceuticalCentralNumber = PharmaceuticalCentralNumber
        ORDER BY m.EM_EmergencyMedicationID LIMIT 1;
END //

CREATE PROCEDURE EM_SelectEmergencyMedicationByPatientID(IN PatientID BIGINT)
BEGIN
    SELECT m.* FROM EM_EmergencyMedication m WHERE m.PatientID = PatientID
        ORDER BY m.Sorting IS NULL, m.Sorting, m.EM_EmergencyMedicationID;
END //

CREATE PROCEDURE EM_InsertEmergencyDiagnosisOps(IN DiagnosisOpsGroup INT,
    IN DiagnosisOpsName VARCHAR(255), IN DiagnosisOpsDate VARCHAR(50), IN ExternalFinding BOOLEAN,
    IN Sorting INT, IN PatientID BIGINT, IN DiaOpsKey VARCHAR(50), IN DiaOpsName VARCHAR(255),
    IN FK6003 INT, IN FK6004 INT, IN IsDiagnosis BOOLEAN)
BEGIN
    INSERT INTO EM_EmergencyDiagnosisOps (DiagnosisOpsGroup, DiagnosisOpsName, DiagnosisOpsDate,
        ExternalFinding, Sorting, PatientID, DiaOpsKey, DiaOpsName, FK6003, FK6004, IsDiagnosis)
        VALUES (DiagnosisOpsGroup, DiagnosisOpsName, DiagnosisOpsDate, ExternalFinding, Sorting,
        PatientID, DiaOpsKey, DiaOpsName, FK6003, FK6004, IsDiagnosis);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE EM_UpdateEmergencyDiagnosisOpsById(IN EmergencyDiagnosisOpsId BIGINT,
    IN DiagnosisOpsGroup INT, IN DiagnosisOpsName VARCHAR(255), IN DiagnosisOpsDate VARCHAR(50),
    IN ExternalFinding BOOLEAN, IN Sorting INT, IN PatientID BIGINT, IN DiaOpsKey VARCHAR(50),
    IN DiaOpsName VARCHAR(255), IN FK6003 INT, IN FK6004 INT, IN IsDiagnosis BOOLEAN)
BEGIN
    UPDATE EM_EmergencyDiagnosisOps d SET d.DiagnosisOpsGroup = DiagnosisOpsGroup,
        d.DiagnosisOpsName = DiagnosisOpsName, d.DiagnosisOpsDate = DiagnosisOpsDate,
        d.ExternalFinding = ExternalFinding, d.Sorting = Sorting, d.PatientID = PatientID,
        d.DiaOpsKey = DiaOpsKey, d.DiaOpsName = DiaOpsName, d.FK6003 = FK6003, d.FK6004 = FK6004,
        d.IsDiagnosis = IsDiagnosis
        WHERE d.EmergencyDiagnosisOpsId = EmergencyDiagnosisOpsId;
END //

CREATE PROCEDURE EM_DeleteEmergencyDiagnosisOpsById(IN EmergencyDiagnosisOpsId BIGINT)
BEGIN
    DELETE d FROM EM_EmergencyDiagnosisOps d WHERE d.EmergencyDiagnosisOpsId = EmergencyDiagnosisOpsId;
END //

CREATE PROCEDURE EM_SelectEmergencyDiagnosisOpsByParientId(IN PatientID BIGINT)
BEGIN
    SELECT d.* FROM EM_EmergencyDiagnosisOps d WHERE d.PatientID = PatientID
        ORDER BY d.Sorting IS NULL, d.Sorting, d.EmergencyDiagnosisOpsId;
END //

CREATE PROCEDURE EM_SelectEmergencyDiagnosisOpsById(IN EmergencyDiagnosisOpsId BIGINT)
BEGIN
    SELECT d.* FROM EM_EmergencyDiagnosisOps d WHERE d.EmergencyDiagnosisOpsId = EmergencyDiagnosisOpsId;
END //

CREATE PROCEDURE EM_InsertIncompatibility(IN WhoDiagnosisCode VARCHAR(50),
    IN IncompatibilityName VARCHAR(255), IN MedicationName VARCHAR(255), IN MedicationPZN VARCHAR(20),
    IN Reaction LONGTEXT, IN ExternalFinding BOOLEAN, IN Sorting INT, IN PatientID BIGINT,
    IN IsEmergency BOOLEAN)
BEGIN
    INSERT INTO EM_Incompatibility (WhoDiagnosisCode, IncompatibilityName, MedicationName,
        MedicationPZN, Reaction, ExternalFinding, Sorting, PatientID, IsEmergency)
        VALUES (COALESCE(WhoDiagnosisCode, ''), IncompatibilityName, MedicationName, MedicationPZN, Reaction,
        ExternalFinding, Sorting, PatientID, COALESCE(IsEmergency, FALSE));
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

-- Changes an incompatibility's fields; whether it is part of the emergency data stays.
CREATE PROCEDURE EM_UpdateIncompatibilityById(IN IncompatibilityId BIGINT,
    IN WhoDiagnosisCode VARCHAR(50), IN IncompatibilityName VARCHAR(255),
    IN MedicationName VARCHAR(255), IN MedicationPZN VARCHAR(20), IN Reaction LONGTEXT,
    IN ExternalFinding BOOLEAN, IN Sorting INT, IN PatientID BIGINT)
BEGIN
    UPDATE EM_Incompatibility i SET i.WhoDiagnosisCode = COALESCE(WhoDiagnosisCode, ''),
        i.IncompatibilityName = IncompatibilityName, i.MedicationName = MedicationName,
        i.MedicationPZN = MedicationPZN, i.Reaction = Reaction, i.ExternalFinding = ExternalFinding,
        i.Sorting = Sorting, i.PatientID = PatientID
        WHERE i.IncompatibilityId = IncompatibilityId;
END //

CREATE PROCEDURE EM_DeleteIncompatibilityById(IN IncompatibilityId BIGINT)
BEGIN
    DELETE i FROM EM_Incompatibility i WHERE i.IncompatibilityId = IncompatibilityId;
END //

CREATE PROCEDURE EM_SelectIncompatibilitiesByPatientId(IN PatientID BIGINT)
BEGIN
    SELECT i.* FROM EM_Incompatibility i WHERE i.PatientID = PatientID
        ORDER BY i.Sorting IS NULL, i.Sorting, i.IncompatibilityId;
END //

-- Only those marked as part of the emergency data.
CREATE PROCEDURE EM_SelectEmergencyIncompatibilitiesByPatientId(IN PatientID BIGINT)
BEGIN
    SELECT i.* FROM EM_Incompatibility i WHERE i.PatientID = PatientID AND i.IsEmergency
        ORDER BY i.Sorting IS NULL, i.Sorting, i.IncompatibilityId;
END //

-- An incompatibility stored under the WHO diagnosis code, if any.
CREATE PROCEDURE EM_SelectIncompatibilityByCode(IN Code VARCHAR(50))
BEGIN
    SELECT i.* FROM EM_Incompatibility i WHERE i.WhoDiagnosisCode = Code
        ORDER BY i.IncompatibilityId LIMIT 1;
END //

-- ---------------------------------------------------------------------------------------
-- Accounting (104: PracticeFeeService over 103 DataAccessPracticeFee, PrivateLiquidationService
-- over DataAccessPrivateLiquidation). Tables Praxisgebuehr, PraxisgebuehrLeistung, Invoice,
-- InvoicePosition (schema.sql, Accounting).
-- ---------------------------------------------------------------------------------------

-- The columns SetPracticeFeeData reads, for the readers below.
CREATE PROCEDURE ACC_InsertPraxisgebuehr(IN patient_id BIGINT, IN create_date DATETIME,
    IN is_precaution_immunization BOOLEAN, IN is_paid BOOLEAN, IN schein_id BIGINT)
BEGIN
    INSERT INTO Praxisgebuehr (patient_id, create_date, is_precaution_immunization, is_paid, schein_id)
        VALUES (patient_id, create_date, is_precaution_immunization, is_paid, schein_id);
    SELECT LAST_INSERT_ID();
END //

CREATE PROCEDURE ACC_UpdatePraxisgebuehr(IN practice_fee_id BIGINT, IN is_precaution_immunization BOOLEAN,
    IN is_paid BOOLEAN, IN paid_sum DECIMAL(10,2), IN paid_date DATETIME, IN paid_type INT,
    IN is_receipt_printed BOOLEAN, IN receipt_print_date DATETIME, IN payment_demand_print_date DATETIME,
    IN is_postage_payable BOOLEAN, IN schein_id BIGINT, IN pseudo_ziffer VARCHAR(20))
BEGIN
    UPDATE Praxisgebuehr p SET p.is_precaution_immunization = is_precaution_immunization,
        p.is_paid = is_paid, p.paid_sum = paid_sum, p.paid_date = paid_date, p.paid_type = paid_type,
        p.is_receipt_printed = is_receipt_printed, p.receipt_print_date = receipt_print_date,
        p.payment_demand_print_date = payment_demand_print_date, p.is_postage_payable = is_postage_payable,
        p.schein_id = schein_id, p.pseudo_ziffer = pseudo_ziffer, p.changed_date = NOW()
        WHERE p.practice_fee_id = practice_fee_id;
END //

CREATE PROCEDURE ACC_GetPraxisgebuehrById(IN practice_fee_id BIGINT)
BEGIN
    SELECT p.* FROM Praxisgebuehr p WHERE p.practice_fee_id = practice_fee_id;
END //

CREATE PROCEDURE ACC_GetAllPraxisgebuehrenForPatient(IN patient_id BIGINT)
BEGIN
    SELECT p.* FROM Praxisgebuehr p WHERE p.patient_id = patient_id ORDER BY p.create_date, p.practice_fee_id;
END //

-- The fees created in the quarter (1 to 4) of the year.
CREATE PROCEDURE ACC_GetPraxisgebuehrForPatientAndQuarter(IN patient_id BIGINT, IN quarter INT, IN year INT)
BEGIN
    SELECT p.* FROM Praxisgebuehr p
        WHERE p.patient_id = patient_id AND QUARTER(p.create_date) = quarter AND YEAR(p.create_date) = year
        ORDER BY p.create_date, p.practice_fee_id;
END //

CREATE PROCEDURE ACC_GetPraxisgebuehrForSchein(IN schein_id BIGINT)
BEGIN
    SELECT p.* FROM Praxisgebuehr p WHERE p.schein_id = schein_id ORDER BY p.practice_fee_id LIMIT 1;
END //

CREATE PROCEDURE ACC_DeletePraxisgebuehrById(IN practice_fee_id BIGINT)
BEGIN
    DELETE l FROM PraxisgebuehrLeistung l WHERE l.practice_fee_id = practice_fee_id;
    DELETE p FROM Praxisgebuehr p WHERE p.practice_fee_id = practice_fee_id;
END //

CREATE PROCEDURE ACC_InsertPraxisgebuehrLeistung(IN practice_fee_id BIGINT, IN leistung_id BIGINT)
BEGIN
    INSERT IGNORE INTO PraxisgebuehrLeistung (practice_fee_id, leistung_id) VALUES (practice_fee_id, leistung_id);
END //

CREATE PROCEDURE ACC_DeleteAllPraxisgebuehrLeistungen(IN practice_fee_id BIGINT)
BEGIN
    DELETE l FROM PraxisgebuehrLeistung l WHERE l.practice_fee_id = practice_fee_id;
END //

CREATE PROCEDURE ACC_DeletePraxisgebuehrLeistungByLeistungId(IN leistung_id BIGINT)
BEGIN
    DELETE l FROM PraxisgebuehrLeistung l WHERE l.leistung_id = leistung_id;
END //

-- How many fees a service is linked to (PracticeFeeHasLeistung).
CREATE PROCEDURE ACC_GetPraxisgebuehrByLeistungId(IN leistung_id BIGINT)
BEGIN
    SELECT COUNT(*) FROM PraxisgebuehrLeistung l WHERE l.leistung_id = leistung_id;
END //

-- Saves an invoice's header (insert without ID, else update); returns its ID.
CREATE PROCEDURE Invoice_SetValues(IN ID BIGINT, IN InvoiceNr VARCHAR(50), IN InvoiceDate DATETIME,
    IN InvoiceTitle VARCHAR(255), IN CostCenterID BIGINT, IN PatientID BIGINT, IN ScheinId BIGINT,
    IN BankAccountId BIGINT, IN State INT, IN StateChanged DATETIME, IN Type INT, IN ReceiverAddress TEXT,
    IN Header TEXT, IN Salutation VARCHAR(255), IN StartText TEXT, IN DueText TEXT, IN EndText TEXT,
    IN Greetings TEXT, IN Footer TEXT, IN DunningStateID BIGINT, IN DunningDate DATETIME, IN Charges DOUBLE,
    IN PrintDate DATETIME, IN Deleted BOOLEAN)
BEGIN
    IF ID IS NULL OR ID <= 0 THEN
        INSERT INTO Invoice (InvoiceNr, InvoiceDate, InvoiceTitle, CostCenterID, PatientID, ScheinId,
            BankAccountId, State, StateChanged, Type, ReceiverAddress, Header, Salutation, StartText,
            DueText, EndText, Greetings, Footer, DunningStateID, DunningDate, Charges, PrintDate, Deleted)
            VALUES (InvoiceNr, COALESCE(InvoiceDate, NOW()), InvoiceTitle, CostCenterID, PatientID, ScheinId,
            BankAccountId, State, StateChanged, Type, ReceiverAddress, Header, Salutation, StartText,
            DueText, EndText, Greetings, Footer, DunningStateID, DunningDate, Charges, PrintDate, Deleted);
        SELECT LAST_INSERT_ID();
    ELSE
        UPDATE Invoice i SET i.InvoiceNr = InvoiceNr, i.InvoiceDate = COALESCE(InvoiceDate, i.InvoiceDate),
            i.InvoiceTitle = InvoiceTitle, i.CostCenterID = CostCenterID, i.PatientID = PatientID,
            i.ScheinId = ScheinId, i.BankAccountId = BankAccountId, i.State = State,
            i.StateChanged = StateChanged, i.Type = Type, i.ReceiverAddress = ReceiverAddress,
            i.Header = Header, i.Salutation = Salutation, i.StartText = StartText, i.DueText = DueText,
            i.EndText = EndText, i.Greetings = Greetings, i.Footer = Footer,
            i.DunningStateID = DunningStateID, i.DunningDate = DunningDate, i.Charges = Charges,
            i.PrintDate = PrintDate, i.Deleted = Deleted
            WHERE i.InvoiceID = ID;
        SELECT ID;
    END IF;
END //

-- Saves a position of an invoice (insert without ID, else update); returns its ID.
CREATE PROCEDURE InvoicePosition_SetValues(IN ID BIGINT, IN InvoiceID BIGINT, IN ScheinID BIGINT,
    IN LeistungID BIGINT, IN VergabeDatum DATETIME, IN Ziffer VARCHAR(20), IN ZifferKurzText VARCHAR(255),
    IN ZifferLangText TEXT, IN InvoiceText TEXT, IN Quantity INT, IN Amount DOUBLE, IN SpecialCosts DOUBLE,
    IN Deleted BOOLEAN)
BEGIN
    IF ID IS NULL OR ID <= 0 THEN
        INSERT INTO InvoicePosition (InvoiceID, ScheinID, LeistungID, VergabeDatum, Ziffer, ZifferKurzText,
            ZifferLangText, InvoiceText, Quantity, Amount, SpecialCosts, Deleted)
            VALUES (InvoiceID, ScheinID, LeistungID, VergabeDatum, Ziffer, ZifferKurzText,
            ZifferLangText, InvoiceText, Quantity, Amount, SpecialCosts, Deleted);
        SELECT LAST_INSERT_ID();
    ELSE
        UPDATE InvoicePosition p SET p.InvoiceID = InvoiceID, p.ScheinID = ScheinID, p.LeistungID = LeistungID,
            p.VergabeDatum = VergabeDatum, p.Ziffer = Ziffer, p.ZifferKurzText = ZifferKurzText,
            p.ZifferLangText = ZifferLangText, p.InvoiceText = InvoiceText, p.Quantity = Quantity,
            p.Amount = Amount, p.SpecialCosts = SpecialCosts, p.Deleted = Deleted
            WHERE p.InvPositionID = ID;
        SELECT ID;
    END IF;
END //

-- An invoice's header (with its patient, position count and amount: the positions' base
-- amounts times their quantity plus special costs), then its positions.
CREATE PROCEDURE Invoice_Get(IN InvoiceID BIGINT)
BEGIN
    SELECT i.InvoiceID, i.InvoiceNr, i.InvoiceDate, i.InvoiceTitle, i.CostCenterID, i.PatientID, i.ScheinId,
        i.BankAccountId, i.State, i.StateChanged, i.Type, i.ReceiverAddress, i.Header, i.Salutation,
        i.StartText, i.DueText, i.EndText, i.Greetings, i.Footer, i.DunningStateID, i.DunningDate,
        i.Charges, i.PrintDate, i.Deleted, NULL AS CCName, pa.Name, pa.FirstName, pa.Title, pa.NameAffix,
        pa.Gender, pa.PatientNumber, NULL AS PEDVNr,
        (SELECT COUNT(*) FROM InvoicePosition p WHERE p.InvoiceID = i.InvoiceID AND NOT p.Deleted) AS CountPos,
        (SELECT SUM(p.Amount * p.Quantity + COALESCE(p.SpecialCosts, 0)) FROM InvoicePosition p
            WHERE p.InvoiceID = i.InvoiceID AND NOT p.Deleted) AS Amount,
        NULL AS Payed, NULL AS LastPayed, NULL AS Cancelled
        FROM Invoice i LEFT JOIN Patient pa ON pa.PatientID = i.PatientID
        WHERE i.InvoiceID = InvoiceID;
    SELECT p.* FROM InvoicePosition p WHERE p.InvoiceID = InvoiceID ORDER BY p.InvPositionID;
END //

-- Deletes an invoice with its positions (InvoiceDelete).
CREATE PROCEDURE Invoice_Delete(IN ID BIGINT)
BEGIN
    DELETE p FROM InvoicePosition p WHERE p.InvoiceID = ID;
    DELETE i FROM Invoice i WHERE i.InvoiceID = ID;
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- Medication, remedies, aids, Sdkv (the server modules in ServiceHost/Modules).
-- ---------------------------------------------------------------------------------------

DELIMITER //

-- Medication (MedicationService over 103/src/Medication/MedicationDatabaseAccess.cs).
CREATE PROCEDURE sp_InsertContinuousMedication(IN PatientID BIGINT,
    IN PharmaceuticalCentralNumber VARCHAR(20), IN PharmaceuticalData LONGTEXT, IN Notice TEXT,
    IN UserID BIGINT, IN amount VARCHAR(255), IN directions VARCHAR(1000),
    IN isEmergencyInfo BOOLEAN, IN intakeStart DATETIME, IN intakeEnd DATETIME,
    IN intakeState TINYINT UNSIGNED, IN reason VARCHAR(1000), IN isSelfMedication BOOLEAN)
BEGIN
    INSERT INTO ContinuousMedication (PatientID, PharmaceuticalCentralNumber, PharmaceuticalData,
        Notice, UserID, Amount, Directions, IsEmergencyInfo, IntakeStart, IntakeEnd, IntakeState,
        Reason, IsSelfMedication)
        VALUES (PatientID, PharmaceuticalCentralNumber, PharmaceuticalData, Notice, UserID, amount,
        directions, IFNULL(isEmergencyInfo, FALSE), intakeStart, intakeEnd, IFNULL(intakeState, 0),
        reason, IFNULL(isSelfMedication, FALSE));
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE sp_UpdateContinuousMedicationByID(IN patientID BIGINT,
    IN pharmaceuticalCentralNumber VARCHAR(20), IN pharmaceuticalData LONGTEXT, IN notice TEXT,
    IN continuousMedicationID BIGINT, IN UserID BIGINT, IN amount VARCHAR(255),
    IN directions VARCHAR(1000), IN isEmergencyInfo BOOLEAN, IN intakeStart DATETIME,
    IN intakeEnd DATETIME, IN intakeState TINYINT UNSIGNED, IN reason VARCHAR(1000),
    IN isSelfMedication BOOLEAN)
BEGIN
    UPDATE ContinuousMedication m SET m.PatientID = patientID,
        m.PharmaceuticalCentralNumber = pharmaceuticalCentralNumber,
        m.PharmaceuticalData = pharmaceuticalData, m.Notice = notice, m.UserID = UserID,
        m.Amount = amount, m.Directions = directions,
        m.IsEmergencyInfo = IFNULL(isEmergencyInfo, FALSE), m.IntakeStart = intakeStart,
        m.IntakeEnd = intakeEnd, m.IntakeState = IFNULL(intakeState, 0), m.Reason = reason,
        m.IsSelfMedication = IFNULL(isSelfMedication, FALSE)
        WHERE m.ContinuousMedicationID = continuousMedicationID;
END //

CREATE PROCEDURE sp_DeleteContinuousMedicationByID(IN ContinuousMedicationID BIGINT)
BEGIN
    DELETE m FROM ContinuousMedication m WHERE m.ContinuousMedicationID = ContinuousMedicationID;
END //

CREATE PROCEDURE sp_GetContinuousMedicationsByPatientID(IN patientID BIGINT)
BEGIN
    SELECT m.* FROM ContinuousMedication m WHERE m.PatientID = patientID
        ORDER BY m.IntakeStart, m.ContinuousMedicationID;
END //

CREATE PROCEDURE sp_SelectContinuousMedicationByID(IN ContinuousMedicationID BIGINT)
BEGIN
    SELECT m.* FROM ContinuousMedication m WHERE m.ContinuousMedicationID = ContinuousMedicationID;
END //

CREATE PROCEDURE sp_CheckContinuousMedicationExistsForPatient(IN patientID BIGINT,
    IN pharmaceuticalCentralNumber VARCHAR(20))
BEGIN
    SELECT m.* FROM ContinuousMedication m
        WHERE m.PatientID = patientID AND m.PharmaceuticalCentralNumber = pharmaceuticalCentralNumber
        ORDER BY m.ContinuousMedicationID LIMIT 1;
END //

CREATE PROCEDURE sp_GetMedicationCategoriesByUserID(IN UserID BIGINT)
BEGIN
    SELECT c.medicationcategoryid, c.parentmedicationcategoryid, c.categoryname, c.userid
        FROM MedicationCategory c WHERE c.userid = UserID ORDER BY c.categoryname, c.medicationcategoryid;
END //

CREATE PROCEDURE sp_InsertMedicationCategory(IN parentMedicationCategoryID BIGINT,
    IN categoryName VARCHAR(255), IN UserID BIGINT)
BEGIN
    INSERT INTO MedicationCategory (parentmedicationcategoryid, categoryname, userid)
        VALUES (parentMedicationCategoryID, categoryName, UserID);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE sp_UpdateMedicationCategoryByID(IN medicationCategoryID BIGINT,
    IN parentMedicationCategoryID BIGINT, IN categoryName VARCHAR(255), IN UserID BIGINT)
BEGIN
    UPDATE MedicationCategory c SET c.parentmedicationcategoryid = parentMedicationCategoryID,
        c.categoryname = categoryName, c.userid = UserID
        WHERE c.medicationcategoryid = medicationCategoryID;
END //

CREATE PROCEDURE sp_DeleteMedicationCategoryByID(IN medicationcategoryid BIGINT)
BEGIN
    DELETE c FROM MedicationCategory c WHERE c.medicationcategoryid = medicationcategoryid;
END //

CREATE PROCEDURE sp_DeleteMedicationCategoryEntriesByCategoryID(IN medicationcategoryid BIGINT)
BEGIN
    DELETE e FROM MedicationCategoryEntry e WHERE e.medicationcategoryid = medicationcategoryid;
END //

-- Inserts an entry and returns its id; with an entry id, updates that entry instead
-- (UpdateMedicationCategoryEntry calls it so).
CREATE PROCEDURE sp_insertmedicationcategoryentry(IN medicationCategoryID BIGINT,
    IN entryData LONGTEXT, IN entryType TINYINT UNSIGNED, IN medicationcategoryentryid BIGINT)
BEGIN
    IF medicationcategoryentryid IS NULL THEN
        INSERT INTO MedicationCategoryEntry (medicationcategoryid, entrytype, entrydata)
            VALUES (medicationCategoryID, IFNULL(entryType, 0), entryData);
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    ELSE
        UPDATE MedicationCategoryEntry e SET e.medicationcategoryid = medicationCategoryID,
            e.entrytype = IFNULL(entryType, 0), e.entrydata = entryData
            WHERE e.medicationcategoryentryid = medicationcategoryentryid;
    END IF;
END //

CREATE PROCEDURE sp_GetMedicationCategoryEntriesByCategoryID(IN medicationcategoryid BIGINT)
BEGIN
    SELECT e.medicationcategoryentryid, e.medicationcategoryid, e.entrytype, e.entrydata
        FROM MedicationCategoryEntry e WHERE e.medicationcategoryid = medicationcategoryid
        ORDER BY e.medicationcategoryentryid;
END //

CREATE PROCEDURE sp_deletemedicationcategoryentrybyid(IN medicationcategoryentryid BIGINT)
BEGIN
    DELETE e FROM MedicationCategoryEntry e WHERE e.medicationcategoryentryid = medicationcategoryentryid;
END //

-- The entry of a category whose drug (the entry's XML) has the given central number.
CREATE PROCEDURE sp_SelectMedicationCategoryEntryByCategoryIdAndPcn(IN medicationCategoryID BIGINT,
    IN pharmaceuticalCentralNumber VARCHAR(20))
BEGIN
    SELECT e.medicationcategoryentryid, e.medicationcategoryid, e.entrytype, e.entrydata
        FROM MedicationCategoryEntry e WHERE e.medicationcategoryid = medicationCategoryID
          AND ExtractValue(e.entrydata, '/*/PharmaceuticalCentralNumber') = pharmaceuticalCentralNumber
        ORDER BY e.medicationcategoryentryid LIMIT 1;
END //

-- Heilmittel (HeilmittelService over 103/src/HeilmittelFormular/HeilmittelData.cs).
-- The catalogue of a type valid on the date (the latest valid-from not after it), or with
-- Previous the one before that.
CREATE PROCEDURE REM_GetRemedyCatalog(IN Type VARCHAR(50), IN Date DATETIME, IN Previous BOOLEAN)
BEGIN
    DECLARE skip INT DEFAULT IF(Previous, 1, 0);
    SELECT c.Version, c.Content FROM RemedyCatalog c
        WHERE c.Type = Type AND c.ValidFrom <= Date
        ORDER BY c.ValidFrom DESC LIMIT 1 OFFSET skip;
END //

CREATE PROCEDURE REM_GetRemedyHzVData(IN Date DATETIME, IN Type VARCHAR(50))
BEGIN
    SELECT c.Content FROM RemedyCatalog c WHERE c.Type = Type AND c.ValidFrom <= Date
        ORDER BY c.ValidFrom DESC LIMIT 1;
END //

CREATE PROCEDURE REM_GetOwnPricelist(IN OnlyPermanentPrices BOOLEAN)
BEGIN
    SELECT p.RemedyPriceID, p.RemedyPositionNumber, p.HoechstpreisInCent, p.Gueltig_ab, p.DoNotDelete
        FROM RemedyOwnPrice p WHERE NOT OnlyPermanentPrices OR p.DoNotDelete
        ORDER BY p.RemedyPositionNumber, p.Gueltig_ab;
END //

CREATE PROCEDURE REM_SaveOwnHMVPriceInList(IN RemedyPositionNumber VARCHAR(20),
    IN HoechstpreisInCent INT, IN Gueltig_ab DATETIME, IN DoNotDelete BOOLEAN)
BEGIN
    INSERT INTO RemedyOwnPrice (RemedyPositionNumber, HoechstpreisInCent, Gueltig_ab, DoNotDelete)
        VALUES (RemedyPositionNumber, HoechstpreisInCent, Gueltig_ab, IFNULL(DoNotDelete, FALSE));
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

-- The number of prices deleted (0 or 1).
CREATE PROCEDURE REM_DeleteOwnPricelistItem(IN RemedyPriceID BIGINT)
BEGIN
    DELETE p FROM RemedyOwnPrice p WHERE p.RemedyPriceID = RemedyPriceID;
    SELECT ROW_COUNT();
END //

-- Deletes each price that a later price of its position, valid today, replaced; marks the
-- prices left to be kept, unless CleanUpAll.
CREATE PROCEDURE REM_CleanUpOwnPricelist(IN CleanUpAll BOOLEAN, IN Today DATETIME)
BEGIN
    DELETE p FROM RemedyOwnPrice p WHERE EXISTS (SELECT 1 FROM (SELECT * FROM RemedyOwnPrice) n
        WHERE n.RemedyPositionNumber = p.RemedyPositionNumber AND n.Gueltig_ab > p.Gueltig_ab
          AND n.Gueltig_ab <= Today);
    UPDATE RemedyOwnPrice p SET p.DoNotDelete = NOT CleanUpAll;
END //

-- Sdkv (SdkvService over 103/src/Sdkv/DataAccessSdkv.cs and 103/src/KT/Ukv2OkvDataAccess.cs).
-- The catalogue of a region for the quarter of a date; ErrorMessage is raised where there is none.
CREATE FUNCTION SDKV_CatalogId(KV VARCHAR(2), DateInQuartal DATETIME, ErrorMessage VARCHAR(255))
    RETURNS BIGINT READS SQL DATA
BEGIN
    DECLARE id BIGINT DEFAULT NULL;
    SELECT c.KVX0_ID INTO id FROM SdkvCatalog c
        WHERE c.KV = KV AND c.Quarter <= DateInQuartal AND DateInQuartal < c.Quarter + INTERVAL 3 MONTH
        LIMIT 1;
    IF id IS NULL THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = ErrorMessage;
    END IF;
    RETURN id;
END //

CREATE PROCEDURE C_SDKV_CatalogInserted(IN DateInQuartal DATETIME, IN KV VARCHAR(2), OUT KVX0_ID BIGINT)
BEGIN
    SELECT c.KVX0_ID INTO KVX0_ID FROM SdkvCatalog c
        WHERE c.KV = KV AND c.Quarter <= DateInQuartal AND DateInQuartal < c.Quarter + INTERVAL 3 MONTH
        LIMIT 1;
END //

CREATE PROCEDURE C_SDKV_TimeStampRequired(IN KV VARCHAR(2), IN DateInQuartal DATETIME, IN ErrorMessage VARCHAR(255))
BEGIN
    SELECT c.TimeStampRequired FROM SdkvCatalog c WHERE c.KVX0_ID = SDKV_CatalogId(KV, DateInQuartal, ErrorMessage);
END //

CREATE PROCEDURE C_SDKV_GetDkmBmaeUsage(IN KV VARCHAR(2), IN DateInQuartal DATETIME, IN ErrorMessage VARCHAR(255))
BEGIN
    SELECT c.DkmBmae FROM SdkvCatalog c WHERE c.KVX0_ID = SDKV_CatalogId(KV, DateInQuartal, ErrorMessage);
END //

CREATE PROCEDURE C_SDKV_GetDkmEgoUsage(IN KV VARCHAR(2), IN DateInQuartal DATETIME, IN ErrorMessage VARCHAR(255))
BEGIN
    SELECT c.DkmEgo FROM SdkvCatalog c WHERE c.KVX0_ID = SDKV_CatalogId(KV, DateInQuartal, ErrorMessage);
END //

CREATE PROCEDURE C_SDKV_UsePseudoGNR(IN KV VARCHAR(2), IN DateInQuartal DATETIME, IN ErrorMessage VARCHAR(255))
BEGIN
    SELECT c.UsePseudoGnr FROM SdkvCatalog c
        WHERE c.KVX0_ID = SDKV_CatalogId(KV, DateInQuartal, ErrorMessage);
END //

CREATE PROCEDURE C_SDKV_GetPseudoGnrList(IN KV VARCHAR(2), IN DateInQuartal DATETIME, IN ErrorMessage VARCHAR(255))
BEGIN
    SELECT e.Code AS Pseudo_GNR, e.Description AS Beschreibung FROM SdkvEntry e
        WHERE e.KVX0_ID = SDKV_CatalogId(KV, DateInQuartal, ErrorMessage) AND e.Kind = 'PseudoGnr'
        ORDER BY e.Code;
END //

CREATE PROCEDURE C_SDKV_GetValidKtabs(IN KV VARCHAR(2), IN DateInQuartal DATETIME, IN ErrorMessage VARCHAR(255))
BEGIN
    SELECT e.Code AS KTAB FROM SdkvEntry e
        WHERE e.KVX0_ID = SDKV_CatalogId(KV, DateInQuartal, ErrorMessage) AND e.Kind = 'Ktab'
        ORDER BY CAST(e.Code AS UNSIGNED);
END //

CREATE PROCEDURE C_SDKV_GetValidScheinSubGroups(IN KV VARCHAR(2), IN DateInQuartal DATETIME, IN ErrorMessage VARCHAR(255))
BEGIN
    SELECT e.Code AS ScheinUnterGruppe, e.Code2 AS AbrechnungsGebiet FROM SdkvEntry e
        WHERE e.KVX0_ID = SDKV_CatalogId(KV, DateInQuartal, ErrorMessage) AND e.Kind = 'ScheinSubGroup'
        ORDER BY e.Code, e.Code2;
END //

-- The values of a kind for a cost unit group and K-Tab (any K-Tab of the group with IgnoreKtab).
CREATE PROCEDURE C_SDKV_GetAdditionalData4123(IN KV VARCHAR(2), IN DateInQuartal DATETIME,
    IN KtGroup VARCHAR(10), IN KTAB VARCHAR(5), IN ErrorMessage VARCHAR(255), IN IgnoreKtab BOOLEAN)
BEGIN
    SELECT DISTINCT e.Code AS Zusatz FROM SdkvEntry e
        WHERE e.KVX0_ID = SDKV_CatalogId(KV, DateInQuartal, ErrorMessage) AND e.Kind = '4123'
          AND e.KtGroup = KtGroup AND (IgnoreKtab OR e.Ktab = KTAB)
        ORDER BY e.Code;
END //

CREATE PROCEDURE C_SDKV_GetAdditionalData4124(IN KV VARCHAR(2), IN DateInQuartal DATETIME,
    IN KtGroup VARCHAR(10), IN KTAB VARCHAR(5), IN ErrorMessage VARCHAR(255), IN IgnoreKtab BOOLEAN)
BEGIN
    SELECT e.Code AS Zusatz FROM SdkvEntry e
        WHERE e.KVX0_ID = SDKV_CatalogId(KV, DateInQuartal, ErrorMessage) AND e.Kind = '4124'
          AND e.KtGroup = KtGroup AND (IgnoreKtab OR e.Ktab = KTAB)
        ORDER BY e.Code LIMIT 1;
END //

CREATE PROCEDURE C_SDKV_GetAdditionalData4125(IN KV VARCHAR(2), IN DateInQuartal DATETIME,
    IN KtGroup VARCHAR(10), IN KTAB VARCHAR(5), IN ErrorMessage VARCHAR(255), IN IgnoreKtab BOOLEAN)
BEGIN
    SELECT e.Code AS Zusatz FROM SdkvEntry e
        WHERE e.KVX0_ID = SDKV_CatalogId(KV, DateInQuartal, ErrorMessage) AND e.Kind = '4125'
          AND e.KtGroup = KtGroup AND (IgnoreKtab OR e.Ktab = KTAB)
        ORDER BY e.Code LIMIT 1;
END //

CREATE PROCEDURE C_SDKV_GetNonValidDataPackages(IN KV VARCHAR(2), IN DateInQuartal DATETIME,
    IN KtGroup VARCHAR(10), IN KTAB VARCHAR(5), IN ErrorMessage VARCHAR(255))
BEGIN
    SELECT e.Code AS Zusatz FROM SdkvEntry e
        WHERE e.KVX0_ID = SDKV_CatalogId(KV, DateInQuartal, ErrorMessage) AND e.Kind = 'DataPackage'
          AND e.KtGroup = KtGroup AND e.Ktab = KTAB
        ORDER BY e.Code;
END //

CREATE PROCEDURE C_SDKV_GetNonValidMfrTypes(IN KV VARCHAR(2), IN DateInQuartal DATETIME,
    IN KtGroup VARCHAR(10), IN KTAB VARCHAR(5), IN ErrorMessage VARCHAR(255))
BEGIN
    SELECT e.Code AS Zusatz FROM SdkvEntry e
        WHERE e.KVX0_ID = SDKV_CatalogId(KV, DateInQuartal, ErrorMessage) AND e.Kind = 'Mfr'
          AND e.KtGroup = KtGroup AND e.Ktab = KTAB
        ORDER BY e.Code;
END //

CREATE PROCEDURE C_SDKV_GetAllowedKtabs(IN DateInQuartal DATETIME, IN KV VARCHAR(2),
    IN KtGroup VARCHAR(10), IN Mfr VARCHAR(2), IN scheintype VARCHAR(4), IN ErrorMessage VARCHAR(255))
BEGIN
    SELECT e.Code AS KTAB FROM SdkvEntry e
        WHERE e.KVX0_ID = SDKV_CatalogId(KV, DateInQuartal, ErrorMessage) AND e.Kind = 'AllowedKtab'
          AND e.KtGroup = KtGroup AND e.Mfr = Mfr AND e.ScheinType = scheintype
        ORDER BY CAST(e.Code AS UNSIGNED);
END //

-- The main region of a region (a sub-region, or a main region as its own) valid on the date.
CREATE PROCEDURE C_UKV2OKV_GetKvForUkv(IN ukv BIGINT, IN DateForKv DATETIME)
BEGIN
    SELECT m.Ukv, m.Description_Ukv, m.Okv AS okv, m.Description_Okv FROM UKV2OKV m
        WHERE m.Ukv = ukv AND m.ValidFrom <= DateForKv AND (m.ValidTo IS NULL OR m.ValidTo >= DateForKv);
END //

-- The region as a sub-region only (not a main region's own row).
CREATE PROCEDURE C_UKV2OKV_GetOnlyUkv(IN Ukv BIGINT, IN DateForKv DATETIME)
BEGIN
    SELECT m.Ukv, m.Description_Ukv, m.Okv, m.Description_Okv FROM UKV2OKV m
        WHERE m.Ukv = Ukv AND m.Ukv <> m.Okv
          AND m.ValidFrom <= DateForKv AND (m.ValidTo IS NULL OR m.ValidTo >= DateForKv);
END //

-- The regions of a main region (itself among them).
CREATE PROCEDURE C_UKV2OKV_GetKvForOkv(IN kv BIGINT, IN DateForKv DATETIME)
BEGIN
    SELECT m.Ukv, m.Description_Ukv, m.Okv, m.Description_Okv FROM UKV2OKV m
        WHERE m.Okv = kv AND m.ValidFrom <= DateForKv AND (m.ValidTo IS NULL OR m.ValidTo >= DateForKv)
        ORDER BY m.Ukv;
END //

CREATE PROCEDURE C_UKV2OKV_GetKV(IN kvNr INT, IN DateForKv DATETIME)
BEGIN
    SELECT m.Ukv, m.Description_Ukv, m.Okv, m.Description_Okv FROM UKV2OKV m
        WHERE m.Ukv = kvNr AND m.ValidFrom <= DateForKv AND (m.ValidTo IS NULL OR m.ValidTo >= DateForKv);
END //

-- Aids (AidService, ServiceHost/Modules/Aid): the subgroups with their group and location, and
-- their types and products, that every given filter matches: a level's ids (comma separated) or
-- its name pattern (LIKE); a filter on types or products leaves out the rows without one.
CREATE PROCEDURE AID_GetAidsByFilter(IN GroupIds TEXT, IN GroupText VARCHAR(255),
    IN LocationIds TEXT, IN LocationText VARCHAR(255), IN SubGroupIds TEXT,
    IN SubGroupText VARCHAR(255), IN TypeIds TEXT, IN TypeText VARCHAR(255), IN ProductIds TEXT,
    IN ProductText VARCHAR(255), IN ManufacturerText VARCHAR(255))
BEGIN
    SELECT g.Id AS GroupId, g.Number AS GroupNumber, g.Name AS GroupName,
        l.Id AS LocationId, l.Number AS LocationNumber, l.Name AS LocationName,
        s.Id AS SubGroupId, s.Number AS SubGroupNumber, s.Name AS SubGroupName,
        t.Id AS TypeId, t.Number AS TypeNumber, t.Name AS TypeName,
        p.Id AS ProductId, p.Number AS ProductNumber, p.ConsecutiveNumber, p.Name AS ProductName,
        p.Manufacturer
        FROM AidSubGroup s JOIN AidGroup g ON g.Id = s.GroupId
        LEFT JOIN AidLocation l ON l.Id = s.LocationId
        LEFT JOIN AidProductType t ON t.SubGroupId = s.Id
        LEFT JOIN AidProduct p ON p.TypeId = t.Id
        WHERE (GroupIds IS NULL OR FIND_IN_SET(g.Id, GroupIds))
          AND (GroupText IS NULL OR g.Name LIKE GroupText)
          AND (LocationIds IS NULL OR FIND_IN_SET(l.Id, LocationIds))
          AND (LocationText IS NULL OR l.Name LIKE LocationText)
          AND (SubGroupIds IS NULL OR FIND_IN_SET(s.Id, SubGroupIds))
          AND (SubGroupText IS NULL OR s.Name LIKE SubGroupText)
          AND (TypeIds IS NULL OR FIND_IN_SET(t.Id, TypeIds))
          AND (TypeText IS NULL OR t.Name LIKE TypeText)
          AND (ProductIds IS NULL OR FIND_IN_SET(p.Id, ProductIds))
          AND (ProductText IS NULL OR p.Name LIKE ProductText)
          AND (ManufacturerText IS NULL OR p.Manufacturer LIKE ManufacturerText)
        ORDER BY g.Number, s.Number, t.Number, p.Number, p.ConsecutiveNumber;
END //

-- =======================================================================================
-- Scheine, diagnoses, OPS and the other services of the server modules in
-- ServiceHost/Modules (ScheinManagement, Diagnoses, Ops, ...).
-- =======================================================================================

-- ---------------------------------------------------------------------------------------
-- ScheinManagement (ServiceHost/Modules/ScheinManagement over
-- 103/src/ScheinManagement/ScheinDataAccess.cs). A Schein row and its detail row; the
-- parameters as GetScheinParameter (:118) adds them: on insert without the ids and with
-- Recoverable, on update with ScheinId, ScheinDetailId and the detail ids of each type (all
-- the one detail row here) and without Recoverable.
-- ---------------------------------------------------------------------------------------

-- New Schein (CreateSchein :88): returns ScheinId, ScheinDetailId.
CREATE PROCEDURE sp_InsertSchein(
    IN FK4101 INT, IN FK4106 INT, IN FK4121 INT, IN FK4122 INT, IN FK4123 INT,
    IN FK4124 VARCHAR(100), IN FK4202 BOOLEAN, IN FK4239 INT, IN ScheinType INT,
    IN Abgerechnet BOOLEAN, IN AbrechnungDatum DATETIME, IN AbrechnungFehlerLevel INT,
    IN AbrechnungFehlerText TEXT, IN Geblockt BOOLEAN, IN BlockDatum DATETIME, IN Komplett BOOLEAN,
    IN deleted BOOLEAN, IN DiagnoseFehler BOOLEAN, IN DiagnoseFehlerText TEXT,
    IN LeistungFehler BOOLEAN, IN LeistungFehlerText TEXT, IN KvkFehler BOOLEAN,
    IN Zurueckgestellt BOOLEAN, IN PlzValide BOOLEAN, IN KvkId BIGINT, IN PatientId BIGINT,
    IN PraxisId BIGINT, IN CreationDate DATETIME, IN ScheinFehler BOOLEAN, IN PrintSkt BOOLEAN,
    IN ValidFrom DATETIME, IN ValidUntil DATETIME, IN VaendGCompliant BOOLEAN,
    IN VermittlungsArt4103 INT, IN InfoVermittlungsArt4105 VARCHAR(255),
    IN VermittlungsCode4114 VARCHAR(100), IN DatumKontaktAufnahmeZALVINIA4115 DATETIME,
    IN Recoverable BOOLEAN,
    IN FK4102 DATETIME, IN FK4125Von DATETIME, IN FK4125Bis DATETIME, IN FK4126 VARCHAR(255),
    IN FK4204 BOOLEAN, IN FK4205 TEXT, IN FK4207 TEXT, IN FK4208 TEXT, IN FK4209 TEXT,
    IN FK4217 VARCHAR(50), IN FK4218 VARCHAR(50), IN FK4219 VARCHAR(255), IN FK4220 VARCHAR(255),
    IN FK4221 INT, IN FK4222 INT, IN FK4223 INT, IN FK4225 VARCHAR(50), IN FK4226 VARCHAR(50),
    IN FK4229 VARCHAR(50), IN FK4233 LONGTEXT, IN FK4234 BOOLEAN, IN FK4235 LONGTEXT,
    IN FK4236 BOOLEAN, IN FK4241 VARCHAR(50), IN FK4242 VARCHAR(50), IN FK4243 VARCHAR(255),
    IN FK4248 VARCHAR(50), IN FK4249 VARCHAR(50), IN Vertragsart INT,
    IN SteigerungsfaktorAerztlich DOUBLE, IN SteigerungsfaktorTechnisch DOUBLE,
    IN SteigerungsfaktorLabor DOUBLE, IN Ostabschlag BOOLEAN, IN MwstSatz DOUBLE,
    IN Textkennzeichen INT, IN AbzugKennzeichen INT, IN AufnahmeDatum DATETIME,
    IN EntlassungsDatum DATETIME, IN Aufenthaltstage INT, IN Klasse INT, IN Abrechnung INT,
    IN InsuranceHolderId BIGINT, IN CareProviderId BIGINT, IN PostponedDate DATETIME,
    IN AccountingInformation TEXT, IN LaboratoryAccounting BOOLEAN, IN AbrechnungsArt INT,
    IN BehandlungsArt INT, IN EmployerId BIGINT, IN BG_ID BIGINT, IN EmployedSince DATE,
    IN EmployedAs VARCHAR(255), IN Nationality VARCHAR(100), IN DayOfAccident DATETIME,
    IN TimeOfAccident DATETIME, IN DayArrivedOn DATETIME, IN TimeArrivedOn DATETIME,
    IN StartWorkingTime DATETIME, IN StopWorkingTime DATETIME, IN PlaceOfAccident VARCHAR(255),
    IN StaffAccident BOOLEAN, IN ReferenceNumber VARCHAR(100))
BEGIN
    DECLARE newDetailId BIGINT;
    INSERT INTO ScheinDetail (ScheinType, FK4102, FK4125Von, FK4125Bis, FK4126, FK4204, FK4205, FK4207, FK4208, FK4209, FK4217,
        FK4218, FK4219, FK4220, FK4221, FK4222, FK4223, FK4225, FK4226, FK4229, FK4233, FK4234,
        FK4235, FK4236, FK4241, FK4242, FK4243, FK4248, FK4249, Vertragsart,
        SteigerungsfaktorAerztlich, SteigerungsfaktorTechnisch, SteigerungsfaktorLabor,
        Ostabschlag, MwstSatz, Textkennzeichen, AbzugKennzeichen, AufnahmeDatum, EntlassungsDatum,
        Aufenthaltstage, Klasse, Abrechnung, InsuranceHolderId, CareProviderId, PostponedDate,
        AccountingInformation, LaboratoryAccounting, AbrechnungsArt, BehandlungsArt, EmployerId,
        BG_ID, EmployedSince, EmployedAs, Nationality, DayOfAccident, TimeOfAccident, DayArrivedOn,
        TimeArrivedOn, StartWorkingTime, StopWorkingTime, PlaceOfAccident, StaffAccident,
        ReferenceNumber)
    VALUES (ScheinType, FK4102, FK4125Von, FK4125Bis, FK4126, FK4204, FK4205, FK4207, FK4208, FK4209, FK4217,
        FK4218, FK4219, FK4220, FK4221, FK4222, FK4223, FK4225, FK4226, FK4229, FK4233, FK4234,
        FK4235, FK4236, FK4241, FK4242, FK4243, FK4248, FK4249, Vertragsart,
        SteigerungsfaktorAerztlich, SteigerungsfaktorTechnisch, SteigerungsfaktorLabor,
        Ostabschlag, MwstSatz, Textkennzeichen, AbzugKennzeichen, AufnahmeDatum, EntlassungsDatum,
        Aufenthaltstage, Klasse, Abrechnung, InsuranceHolderId, CareProviderId, PostponedDate,
        AccountingInformation, LaboratoryAccounting, AbrechnungsArt, BehandlungsArt, EmployerId,
        BG_ID, EmployedSince, EmployedAs, Nationality, DayOfAccident, TimeOfAccident, DayArrivedOn,
        TimeArrivedOn, StartWorkingTime, StopWorkingTime, PlaceOfAccident, StaffAccident,
        ReferenceNumber);
    SET newDetailId = LAST_INSERT_ID();
    INSERT INTO Schein (ScheinDetailId, Recoverable, FK4101, FK4106, FK4121, FK4122, FK4123, FK4124, FK4202, FK4239, ScheinType, Abgerechnet,
        AbrechnungDatum, AbrechnungFehlerLevel, AbrechnungFehlerText, Geblockt, BlockDatum,
        Komplett, deleted, DiagnoseFehler, DiagnoseFehlerText, LeistungFehler, LeistungFehlerText,
        KvkFehler, Zurueckgestellt, PlzValide, KvkId, PatientId, PraxisId, CreationDate,
        ScheinFehler, PrintSkt, ValidFrom, ValidUntil, VaendGCompliant, VermittlungsArt4103,
        InfoVermittlungsArt4105, VermittlungsCode4114, DatumKontaktAufnahmeZALVINIA4115)
    VALUES (newDetailId, Recoverable, FK4101, FK4106, FK4121, FK4122, FK4123, FK4124, FK4202, FK4239, ScheinType, Abgerechnet,
        AbrechnungDatum, AbrechnungFehlerLevel, AbrechnungFehlerText, Geblockt, BlockDatum,
        Komplett, deleted, DiagnoseFehler, DiagnoseFehlerText, LeistungFehler, LeistungFehlerText,
        KvkFehler, Zurueckgestellt, PlzValide, KvkId, PatientId, PraxisId, CreationDate,
        ScheinFehler, PrintSkt, ValidFrom, ValidUntil, VaendGCompliant, VermittlungsArt4103,
        InfoVermittlungsArt4105, VermittlungsCode4114, DatumKontaktAufnahmeZALVINIA4115);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED) AS ScheinId, newDetailId AS ScheinDetailId;
END //

-- Saves a Schein and its detail row (UpdateSchein :866).
CREATE PROCEDURE sp_UpdateScheinByID(
    IN ScheinId BIGINT, IN ScheinDetailId BIGINT,
    IN FK4101 INT, IN FK4106 INT, IN FK4121 INT, IN FK4122 INT, IN FK4123 INT,
    IN FK4124 VARCHAR(100), IN FK4202 BOOLEAN, IN FK4239 INT, IN ScheinType INT,
    IN Abgerechnet BOOLEAN, IN AbrechnungDatum DATETIME, IN AbrechnungFehlerLevel INT,
    IN AbrechnungFehlerText TEXT, IN Geblockt BOOLEAN, IN BlockDatum DATETIME, IN Komplett BOOLEAN,
    IN deleted BOOLEAN, IN DiagnoseFehler BOOLEAN, IN DiagnoseFehlerText TEXT,
    IN LeistungFehler BOOLEAN, IN LeistungFehlerText TEXT, IN KvkFehler BOOLEAN,
    IN Zurueckgestellt BOOLEAN, IN PlzValide BOOLEAN, IN KvkId BIGINT, IN PatientId BIGINT,
    IN PraxisId BIGINT, IN CreationDate DATETIME, IN ScheinFehler BOOLEAN, IN PrintSkt BOOLEAN,
    IN ValidFrom DATETIME, IN ValidUntil DATETIME, IN VaendGCompliant BOOLEAN,
    IN VermittlungsArt4103 INT, IN InfoVermittlungsArt4105 VARCHAR(255),
    IN VermittlungsCode4114 VARCHAR(100), IN DatumKontaktAufnahmeZALVINIA4115 DATETIME,
    IN AmbulanteBehandlungId BIGINT, IN UeberweisungId BIGINT,
    IN BelegaerztlicheBehandlungId BIGINT, IN NotfallScheinId BIGINT, IN PrivatScheinId BIGINT,
    IN IGELScheinId BIGINT, IN BGScheinId BIGINT,
    IN FK4102 DATETIME, IN FK4125Von DATETIME, IN FK4125Bis DATETIME, IN FK4126 VARCHAR(255),
    IN FK4204 BOOLEAN, IN FK4205 TEXT, IN FK4207 TEXT, IN FK4208 TEXT, IN FK4209 TEXT,
    IN FK4217 VARCHAR(50), IN FK4218 VARCHAR(50), IN FK4219 VARCHAR(255), IN FK4220 VARCHAR(255),
    IN FK4221 INT, IN FK4222 INT, IN FK4223 INT, IN FK4225 VARCHAR(50), IN FK4226 VARCHAR(50),
    IN FK4229 VARCHAR(50), IN FK4233 LONGTEXT, IN FK4234 BOOLEAN, IN FK4235 LONGTEXT,
    IN FK4236 BOOLEAN, IN FK4241 VARCHAR(50), IN FK4242 VARCHAR(50), IN FK4243 VARCHAR(255),
    IN FK4248 VARCHAR(50), IN FK4249 VARCHAR(50), IN Vertragsart INT,
    IN SteigerungsfaktorAerztlich DOUBLE, IN SteigerungsfaktorTechnisch DOUBLE,
    IN SteigerungsfaktorLabor DOUBLE, IN Ostabschlag BOOLEAN, IN MwstSatz DOUBLE,
    IN Textkennzeichen INT, IN AbzugKennzeichen INT, IN AufnahmeDatum DATETIME,
    IN EntlassungsDatum DATETIME, IN Aufenthaltstage INT, IN Klasse INT, IN Abrechnung INT,
    IN InsuranceHolderId BIGINT, IN CareProviderId BIGINT, IN PostponedDate DATETIME,
    IN AccountingInformation TEXT, IN LaboratoryAccounting BOOLEAN, IN AbrechnungsArt INT,
    IN BehandlungsArt INT, IN EmployerId BIGINT, IN BG_ID BIGINT, IN EmployedSince DATE,
    IN EmployedAs VARCHAR(255), IN Nationality VARCHAR(100), IN DayOfAccident DATETIME,
    IN TimeOfAccident DATETIME, IN DayArrivedOn DATETIME, IN TimeArrivedOn DATETIME,
    IN StartWorkingTime DATETIME, IN StopWorkingTime DATETIME, IN PlaceOfAccident VARCHAR(255),
    IN StaffAccident BOOLEAN, IN ReferenceNumber VARCHAR(100))
BEGIN
    UPDATE Schein s SET
        s.FK4101 = FK4101, s.FK4106 = FK4106, s.FK4121 = FK4121, s.FK4122 = FK4122,
        s.FK4123 = FK4123, s.FK4124 = FK4124, s.FK4202 = FK4202, s.FK4239 = FK4239,
        s.ScheinType = ScheinType, s.Abgerechnet = Abgerechnet,
        s.AbrechnungDatum = AbrechnungDatum, s.AbrechnungFehlerLevel = AbrechnungFehlerLevel,
        s.AbrechnungFehlerText = AbrechnungFehlerText, s.Geblockt = Geblockt,
        s.BlockDatum = BlockDatum, s.Komplett = Komplett, s.deleted = deleted,
        s.DiagnoseFehler = DiagnoseFehler, s.DiagnoseFehlerText = DiagnoseFehlerText,
        s.LeistungFehler = LeistungFehler, s.LeistungFehlerText = LeistungFehlerText,
        s.KvkFehler = KvkFehler, s.Zurueckgestellt = Zurueckgestellt, s.PlzValide = PlzValide,
        s.KvkId = KvkId, s.PatientId = PatientId, s.PraxisId = PraxisId,
        s.CreationDate = CreationDate, s.ScheinFehler = ScheinFehler, s.PrintSkt = PrintSkt,
        s.ValidFrom = ValidFrom, s.ValidUntil = ValidUntil, s.VaendGCompliant = VaendGCompliant,
        s.VermittlungsArt4103 = VermittlungsArt4103,
        s.InfoVermittlungsArt4105 = InfoVermittlungsArt4105,
        s.VermittlungsCode4114 = VermittlungsCode4114,
        s.DatumKontaktAufnahmeZALVINIA4115 = DatumKontaktAufnahmeZALVINIA4115
        WHERE s.ScheinId = ScheinId;
    UPDATE ScheinDetail d SET
        d.FK4102 = FK4102, d.FK4125Von = FK4125Von, d.FK4125Bis = FK4125Bis, d.FK4126 = FK4126,
        d.FK4204 = FK4204, d.FK4205 = FK4205, d.FK4207 = FK4207, d.FK4208 = FK4208,
        d.FK4209 = FK4209, d.FK4217 = FK4217, d.FK4218 = FK4218, d.FK4219 = FK4219,
        d.FK4220 = FK4220, d.FK4221 = FK4221, d.FK4222 = FK4222, d.FK4223 = FK4223,
        d.FK4225 = FK4225, d.FK4226 = FK4226, d.FK4229 = FK4229, d.FK4233 = FK4233,
        d.FK4234 = FK4234, d.FK4235 = FK4235, d.FK4236 = FK4236, d.FK4241 = FK4241,
        d.FK4242 = FK4242, d.FK4243 = FK4243, d.FK4248 = FK4248, d.FK4249 = FK4249,
        d.Vertragsart = Vertragsart, d.SteigerungsfaktorAerztlich = SteigerungsfaktorAerztlich,
        d.SteigerungsfaktorTechnisch = SteigerungsfaktorTechnisch,
        d.SteigerungsfaktorLabor = SteigerungsfaktorLabor, d.Ostabschlag = Ostabschlag,
        d.MwstSatz = MwstSatz, d.Textkennzeichen = Textkennzeichen,
        d.AbzugKennzeichen = AbzugKennzeichen, d.AufnahmeDatum = AufnahmeDatum,
        d.EntlassungsDatum = EntlassungsDatum, d.Aufenthaltstage = Aufenthaltstage,
        d.Klasse = Klasse, d.Abrechnung = Abrechnung, d.InsuranceHolderId = InsuranceHolderId,
        d.CareProviderId = CareProviderId, d.PostponedDate = PostponedDate,
        d.AccountingInformation = AccountingInformation,
        d.LaboratoryAccounting = LaboratoryAccounting, d.AbrechnungsArt = AbrechnungsArt,
        d.BehandlungsArt = BehandlungsArt, d.EmployerId = EmployerId, d.BG_ID = BG_ID,
        d.EmployedSince = EmployedSince, d.EmployedAs = EmployedAs, d.Nationality = Nationality,
        d.DayOfAccident = DayOfAccident, d.TimeOfAccident = TimeOfAccident,
        d.DayArrivedOn = DayArrivedOn, d.TimeArrivedOn = TimeArrivedOn,
        d.StartWorkingTime = StartWorkingTime, d.StopWorkingTime = StopWorkingTime,
        d.PlaceOfAccident = PlaceOfAccident, d.StaffAccident = StaffAccident,
        d.ReferenceNumber = ReferenceNumber
        WHERE d.ScheinDetailId = ScheinDetailId;
END //

-- One Schein (GetScheinById :974).
CREATE PROCEDURE sp_GetScheinById(IN ScheinId BIGINT)
BEGIN
    SELECT s.* FROM ScheinRow s WHERE s.ScheinId = ScheinId;
END //

-- A patient's Scheine, the deleted ones too where asked (GetAllScheineByPatient :770).
CREATE PROCEDURE sp_GetAllScheineOfPatient(IN PatientId BIGINT, IN deleted BOOLEAN)
BEGIN
    SELECT s.* FROM ScheinRow s WHERE s.PatientId = PatientId AND (deleted OR NOT s.deleted)
        ORDER BY s.CreationDate, s.ScheinId;
END //

-- A patient's Scheine not yet accounted (GetNonAccountedScheineByPatient :895).
CREATE PROCEDURE sp_GetNonAccountedScheineOfPatient(IN PatientId BIGINT, IN WithAccountingPsych BOOLEAN)
BEGIN
    SELECT s.* FROM ScheinRow s WHERE s.PatientId = PatientId AND NOT s.deleted AND NOT s.Abgerechnet
        ORDER BY s.CreationDate, s.ScheinId;
END //

-- A patient's Scheine valid at a date (in the quarter of their creation where they name no
-- validity: none or the smallest date, DateTime.MinValue), of one type; no type or no date: any
-- (GetScheineByPatientID :1009).
CREATE PROCEDURE sp_getscheinbypatientid(IN PatientId BIGINT, IN ScheinType INT, IN `Date` DATETIME)
BEGIN
    SELECT s.* FROM ScheinRow s WHERE s.PatientId = PatientId AND NOT s.deleted
        AND (ScheinType IS NULL OR s.ScheinType = ScheinType)
        AND (`Date` IS NULL
             OR (s.ValidFrom > '1000-01-01' AND `Date` BETWEEN s.ValidFrom AND IF(s.ValidUntil > '1000-01-01', s.ValidUntil, `Date`))
             OR (NOT s.ValidFrom > '1000-01-01' AND YEAR(s.CreationDate) = YEAR(`Date`) AND QUARTER(s.CreationDate) = QUARTER(`Date`)))
        ORDER BY s.CreationDate, s.ScheinId;
END //

-- A row where the patient has a Schein of the type valid at the date (GetPatientHasScheinOf :1063).
CREATE PROCEDURE sp_GetPatientHasScheinOf(IN PatientId BIGINT, IN `Date` DATETIME, IN ScheinType BIGINT)
BEGIN
    SELECT s.ScheinId FROM ScheinRow s WHERE s.PatientId = PatientId AND NOT s.deleted
        AND s.ScheinType = ScheinType
        AND ((s.ValidFrom > '1000-01-01' AND `Date` BETWEEN s.ValidFrom AND IF(s.ValidUntil > '1000-01-01', s.ValidUntil, `Date`))
             OR (NOT s.ValidFrom > '1000-01-01' AND YEAR(s.CreationDate) = YEAR(`Date`) AND QUARTER(s.CreationDate) = QUARTER(`Date`)))
        LIMIT 1;
END //

-- The detail row of a Schein (GetScheinDetails :834).
CREATE PROCEDURE sp_GetScheinDetails(IN ScheinType INT, IN ScheinDetailId BIGINT)
BEGIN
    SELECT d.*
        FROM ScheinDetailRow d WHERE d.ScheinDetailId = ScheinDetailId;
END //

-- Marks a Schein deleted, or not any more (DeleteSchein :733, ReactivateSchein :1177).
CREATE PROCEDURE sp_DeleteSchein(IN ScheinId BIGINT)
BEGIN
    UPDATE Schein s SET s.deleted = TRUE WHERE s.ScheinId = ScheinId;
END //

CREATE PROCEDURE sp_ReactivateSchein(IN ScheinId BIGINT)
BEGIN
    UPDATE Schein s SET s.deleted = FALSE WHERE s.ScheinId = ScheinId;
END //

-- Postpones a Schein (SetScheinPostponed :746).
CREATE PROCEDURE sp_SetScheinPostponed(IN ScheinId BIGINT)
BEGIN
    UPDATE Schein s SET s.Zurueckgestellt = TRUE WHERE s.ScheinId = ScheinId;
END //

-- The insurance holder of a Schein: saved (replacing the one stored), read, removed
-- (ScheinDataAccess.cs:1714-1775); the holders of a patient's Scheine that are not deleted (:1781).
-- Texts are read through 103's DataReaderHelper, which reads no NULL: a missing one comes empty.
CREATE PROCEDURE create_insurance_holder(IN ScheinId BIGINT, IN Address VARCHAR(255),
    IN BirthDate VARCHAR(20), IN City VARCHAR(100), IN FirstName VARCHAR(100), IN Name VARCHAR(100),
    IN NameAffix VARCHAR(50), IN Title VARCHAR(50), IN ZipCode VARCHAR(20))
BEGIN
    INSERT INTO InsuranceHolder (ScheinId, Address, BirthDate, City, FirstName, Name, NameAffix, Title, ZipCode)
        VALUES (ScheinId, Address, BirthDate, City, FirstName, Name, NameAffix, Title, ZipCode)
        ON DUPLICATE KEY UPDATE Address = VALUES(Address), BirthDate = VALUES(BirthDate),
            City = VALUES(City), FirstName = VALUES(FirstName), Name = VALUES(Name),
            NameAffix = VALUES(NameAffix), Title = VALUES(Title), ZipCode = VALUES(ZipCode);
END //

CREATE PROCEDURE get_insurance_holder(IN ScheinId BIGINT)
BEGIN
    SELECT h.InsuranceHolderId, h.ScheinId, COALESCE(h.Name, '') AS Name, COALESCE(h.FirstName, '') AS FirstName,
        COALESCE(h.Title, '') AS Title, COALESCE(h.NameAffix, '') AS NameAffix, COALESCE(h.BirthDate, '') AS BirthDate,
        COALESCE(h.Address, '') AS Address, COALESCE(h.City, '') AS City, COALESCE(h.ZipCode, '') AS ZipCode
        FROM InsuranceHolder h WHERE h.ScheinId = ScheinId;
END //

CREATE PROCEDURE delete_insurance_holder(IN ScheinId BIGINT)
BEGIN
    DELETE h FROM InsuranceHolder h WHERE h.ScheinId = ScheinId;
END //

CREATE PROCEDURE sp_GetAllActivInsuranceHolderOfPatient(IN PatientId BIGINT)
BEGIN
    SELECT h.InsuranceHolderId, h.ScheinId, COALESCE(h.Name, '') AS Name, COALESCE(h.FirstName, '') AS FirstName,
        COALESCE(h.Title, '') AS Title, COALESCE(h.NameAffix, '') AS NameAffix, COALESCE(h.BirthDate, '') AS BirthDate,
        COALESCE(h.Address, '') AS Address, COALESCE(h.City, '') AS City, COALESCE(h.ZipCode, '') AS ZipCode
        FROM InsuranceHolder h JOIN Schein s ON s.ScheinId = h.ScheinId
        WHERE s.PatientId = PatientId AND NOT s.deleted ORDER BY h.InsuranceHolderId;
END //

-- Variant invoice recipients (ScheinDataAccess.cs:1833-1955); the search takes the filter as
-- the XML of a VariantInvoiceRecipientSearchFilter (an element a criterion, empty: any).
CREATE PROCEDURE SM_SelectVariantInvoiceRecipientByFilter(IN filter LONGTEXT)
BEGIN
    DECLARE recipientId BIGINT DEFAULT NULLIF(ExtractValue(filter, '//VariantInvoiceRecipientID'), '');
    DECLARE patientId BIGINT DEFAULT NULLIF(ExtractValue(filter, '//PatientID'), '');
    DECLARE scheinId BIGINT DEFAULT NULLIF(ExtractValue(filter, '//ScheinID'), '');
    DECLARE recipientUsage INT DEFAULT NULLIF(ExtractValue(filter, '//Usage'), '');
    SELECT r.SM_VariantInvoiceRecipientID, COALESCE(r.Salutation, '') AS Salutation, COALESCE(r.Title, '') AS Title,
        COALESCE(r.Affix, '') AS Affix, COALESCE(r.Name, '') AS Name, COALESCE(r.FirstName, '') AS FirstName,
        COALESCE(r.Street, '') AS Street, COALESCE(r.ZIP, '') AS ZIP, COALESCE(r.City, '') AS City, r.PatientID,
        r.ScheinID, r.`Usage`
        FROM SM_VariantInvoiceRecipient r
        WHERE (recipientId IS NULL OR r.SM_VariantInvoiceRecipientID = recipientId)
          AND (patientId IS NULL OR r.PatientID = patientId)
          AND (scheinId IS NULL OR r.ScheinID = scheinId)
          AND (recipientUsage IS NULL OR r.`Usage` = recipientUsage)
        ORDER BY r.SM_VariantInvoiceRecipientID;
END //

CREATE PROCEDURE SM_InsertVariantInvoiceRecipient(IN Salutation VARCHAR(50), IN Title VARCHAR(50),
    IN Affix VARCHAR(50), IN Name VARCHAR(100), IN FirstName VARCHAR(100), IN Street VARCHAR(255),
    IN ZIP VARCHAR(20), IN City VARCHAR(100), IN PatientID BIGINT, IN ScheinID BIGINT, IN `Usage` TINYINT UNSIGNED)
BEGIN
    INSERT INTO SM_VariantInvoiceRecipient (Salutation, Title, Affix, Name, FirstName, Street, ZIP, City, PatientID, ScheinID, `Usage`)
        VALUES (Salutation, Title, Affix, Name, FirstName, Street, ZIP, City, PatientID, ScheinID, `Usage`);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE SM_UpdateVariantInvoiceRecipientByID(IN SM_VariantInvoiceRecipientID BIGINT,
    IN Salutation VARCHAR(50), IN Title VARCHAR(50), IN Affix VARCHAR(50), IN Name VARCHAR(100),
    IN FirstName VARCHAR(100), IN Street VARCHAR(255), IN ZIP VARCHAR(20), IN City VARCHAR(100),
    IN PatientID BIGINT, IN ScheinID BIGINT, IN `Usage` TINYINT UNSIGNED)
BEGIN
    UPDATE SM_VariantInvoiceRecipient r SET r.Salutation = Salutation, r.Title = Title,
        r.Affix = Affix, r.Name = Name, r.FirstName = FirstName, r.Street = Street, r.ZIP = ZIP,
        r.City = City, r.PatientID = PatientID, r.ScheinID = ScheinID, r.`Usage` = `Usage`
        WHERE r.SM_VariantInvoiceRecipientID = SM_VariantInvoiceRecipientID;
END //

CREATE PROCEDURE SM_DeleteVariantInvoiceRecipientByID(IN SM_VariantInvoiceRecipientID BIGINT)
BEGIN
    DELETE r FROM SM_VariantInvoiceRecipient r WHERE r.SM_VariantInvoiceRecipientID = SM_VariantInvoiceRecipientID;
END //

-- ---------------------------------------------------------------------------------------
-- Ops (ServiceHost/Modules/Diagnoses/OpsService over 103/src/Ops): the catalogue as its
-- import writes it (sp_insertOpsChapter, sp_insertOpsGroup, sp_insertOps, each returning the
-- new id) and as the OPS search reads it (a code as the view OpsCodeRow gives it).
-- ---------------------------------------------------------------------------------------

CREATE PROCEDURE sp_insertOpsChapter(IN chapter_name VARCHAR(255), IN chapter_number VARCHAR(20))
BEGIN
    INSERT INTO OpsChapter (chapter_name, chapter_number) VALUES (chapter_name, chapter_number);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE sp_insertOpsGroup(IN group_key VARCHAR(50), IN official BOOLEAN, IN advice TEXT,
    IN inclusive TEXT, IN exclusive TEXT, IN table_entry TEXT, IN chapter_id BIGINT)
BEGIN
    INSERT INTO OpsGroup (group_key, official, advice, inclusive, exclusive, table_entry, chapter_id)
        VALUES (group_key, official, advice, inclusive, exclusive, table_entry, chapter_id);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE sp_insertOps(IN ops_key VARCHAR(20), IN ops_name VARCHAR(1000), IN ops_level INT,
    IN official BOOLEAN, IN advice TEXT, IN inclusive TEXT, IN exclusive TEXT, IN table_entry TEXT,
    IN group_id BIGINT, IN parent_ops_id BIGINT, IN side_localization BOOLEAN,
    IN subdivision_characteristic BOOLEAN)
BEGIN
    INSERT INTO OpsCode (ops_key, ops_name, ops_level, official, advice, inclusive, exclusive,
            table_entry, group_id, parent_ops_id, side_localization, subdivision_characteristic)
        VALUES (ops_key, ops_name, ops_level, official, advice, inclusive, exclusive,
            table_entry, group_id, parent_ops_id, side_localization, subdivision_characteristic);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

-- The codes whose key begins with the search key, or whose name holds the search name
-- (SearchOpsByKey, SearchOpsByName); one code by its key (GetOpsByKey); the codes under a code
-- (GetOpsByParentOps).
CREATE PROCEDURE sp_searchOpsByKey(IN searchkey VARCHAR(20))
BEGIN
    SELECT o.* FROM OpsCodeRow o WHERE o.ops_key LIKE CONCAT(searchkey, '%') ORDER BY o.ops_key;
END //

CREATE PROCEDURE sp_searchOpsByName(IN searchname VARCHAR(255))
BEGIN
    SELECT o.* FROM OpsCodeRow o WHERE o.ops_name LIKE CONCAT('%', searchname, '%') ORDER BY o.ops_key;
END //

CREATE PROCEDURE sp_getOpsByKey(IN ops_key VARCHAR(20))
BEGIN
    SELECT o.* FROM OpsCodeRow o WHERE o.ops_key = ops_key ORDER BY o.ops_level LIMIT 1;
END //

CREATE PROCEDURE sp_getChildOps(IN parent_ops_id BIGINT)
BEGIN
    SELECT o.* FROM OpsCodeRow o WHERE o.parent_ops_id = parent_ops_id ORDER BY o.ops_key;
END //

-- The whole catalogue (LoadOpsCatalog, OpsChapterData.cs:181): one row a code with its group
-- and chapter, in chapter and group order, each code of the fourth level after its parent.
CREATE PROCEDURE sp_getOpsCatalog()
BEGIN
    SELECT c.chapter_id, COALESCE(c.chapter_name, '') AS chapter_name,
        COALESCE(c.chapter_number, '') AS chapter_number, g.group_id,
        COALESCE(g.group_key, '') AS group_key, g.official, COALESCE(g.advice, '') AS advice,
        COALESCE(g.inclusive, '') AS inclusive, COALESCE(g.exclusive, '') AS exclusive,
        COALESCE(g.table_entry, '') AS table_entry, o.ops_id, o.ops_key, o.ops_name,
        o.ops_level, o.official AS ops_official, o.advice AS ops_advice,
        o.inclusive AS ops_inclusive, o.exclusive AS ops_exclusive,
        o.table_entry AS ops_table_entry, o.side_localization, o.subdivision_characteristic
        FROM OpsChapter c JOIN OpsGroup g ON g.chapter_id = c.chapter_id
        JOIN OpsCodeRow o ON o.group_id = g.group_id
        ORDER BY c.chapter_id, g.group_id, COALESCE(o.parent_ops_id, o.ops_id), o.ops_level, o.ops_key;
END //

-- ---------------------------------------------------------------------------------------
-- LabService (ServiceHost/Modules/Lab over 103/src/Lab/LabDataAccess.cs): laboratories,
-- cooperations, test idents. The texts of a laboratory the writer may leave out are stored
-- empty, as SetLabDataAttributes casts them (LabDataAccess.cs:2161).
-- ---------------------------------------------------------------------------------------

CREATE PROCEDURE Lab_LoadLab(IN LabID BIGINT)
BEGIN
    SELECT l.* FROM Lab_Laboratory l WHERE l.LabID = LabID;
END //

-- The laboratories of an organisation (LoadLabList :90), and those a cost center cooperates with
-- (LoadLabListForCostCenter :130).
CREATE PROCEDURE Lab_LoadLabList(IN OrganisationID BIGINT)
BEGIN
    SELECT l.* FROM Lab_Laboratory l WHERE l.OrganisationID = OrganisationID ORDER BY l.Name, l.LabID;
END //

CREATE PROCEDURE Lab_LoadLabListForCostCenter(IN CostCenterID BIGINT)
BEGIN
    SELECT l.* FROM Lab_Laboratory l
        WHERE EXISTS (SELECT 1 FROM Lab_LabCostCenterCooperation c
                      WHERE c.LabID = l.LabID AND c.CostCenterID = CostCenterID AND c.AreCooperating)
        ORDER BY l.Name, l.LabID;
END //

-- A new laboratory, returning its id (SaveLab :163), and a stored one changed (UpdateLab :212).
CREATE PROCEDURE Lab_SaveLab(IN LabType INT, IN OrganisationID BIGINT, IN Name VARCHAR(255),
    IN ShortKey VARCHAR(50), IN Street VARCHAR(255), IN HouseNumber VARCHAR(20),
    IN PostalCode VARCHAR(20), IN City VARCHAR(100), IN Phone VARCHAR(50), IN Fax VARCHAR(50),
    IN EMail VARCHAR(255), IN LdtDirectory VARCHAR(500), IN CurrentDirectory VARCHAR(500),
    IN TolerateLDTErrors BOOLEAN, IN DontAddEBMCyphers BOOLEAN, IN Internal BOOLEAN)
BEGIN
    INSERT INTO Lab_Laboratory (LabType, OrganisationID, Name, ShortKey, Street, HouseNumber,
            PostalCode, City, Phone, Fax, EMail, LdtDirectory, CurrentDirectory, TolerateLDTErrors,
            DontAddEBMCyphers, Internal)
        VALUES (LabType, OrganisationID, COALESCE(Name, ''), COALESCE(ShortKey, ''),
            COALESCE(Street, ''), COALESCE(HouseNumber, ''), COALESCE(PostalCode, ''),
            COALESCE(City, ''), Phone, Fax, EMail, LdtDirectory, CurrentDirectory,
            TolerateLDTErrors, DontAddEBMCyphers, Internal);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE Lab_UpdateLab(IN LabType INT, IN OrganisationID BIGINT, IN Name VARCHAR(255),
    IN ShortKey VARCHAR(50), IN Street VARCHAR(255), IN HouseNumber VARCHAR(20),
    IN PostalCode VARCHAR(20), IN City VARCHAR(100), IN Phone VARCHAR(50), IN Fax VARCHAR(50),
    IN EMail VARCHAR(255), IN LdtDirectory VARCHAR(500), IN CurrentDirectory VARCHAR(500),
    IN TolerateLDTErrors BOOLEAN, IN DontAddEBMCyphers BOOLEAN, IN Internal BOOLEAN, IN LabID BIGINT)
BEGIN
    UPDATE Lab_Laboratory l SET l.LabType = LabType, l.OrganisationID = OrganisationID,
        l.Name = COALESCE(Name, ''), l.ShortKey = COALESCE(ShortKey, ''),
        l.Street = COALESCE(Street, ''), l.HouseNumber = COALESCE(HouseNumber, ''),
        l.PostalCode = COALESCE(PostalCode, ''), l.City = COALESCE(City, ''), l.Phone = Phone,
        l.Fax = Fax, l.EMail = EMail, l.LdtDirectory = LdtDirectory,
        l.CurrentDirectory = CurrentDirectory, l.TolerateLDTErrors = TolerateLDTErrors,
        l.DontAddEBMCyphers = DontAddEBMCyphers, l.Internal = Internal
        WHERE l.LabID = LabID;
END //

-- Removes a laboratory and its test idents (DeleteLab :263; its cooperations go first).
CREATE PROCEDURE Lab_DeleteLab(IN LabID BIGINT)
BEGIN
    DELETE t FROM Lab_LaboratoryTestIdent t WHERE t.LabId = LabID;
    DELETE l FROM Lab_Laboratory l WHERE l.LabID = LabID;
END //

-- The cooperations of a laboratory (LoadCooperationList :288); one saved, returning its id,
-- changed, removed (:319-:430).
CREATE PROCEDURE Lab_LoadCooperationList(IN LabID BIGINT)
BEGIN
    SELECT c.* FROM Lab_LabCostCenterCooperation c WHERE c.LabID = LabID
        ORDER BY c.LabCostCenterCooperationID;
END //

CREATE PROCEDURE Lab_SaveCooperation(IN LabID BIGINT, IN CostCenterID BIGINT,
    IN AreCooperating BOOLEAN, IN CustomerNo VARCHAR(50))
BEGIN
    INSERT INTO Lab_LabCostCenterCooperation (LabID, CostCenterID, AreCooperating, CustomerNo)
        VALUES (LabID, CostCenterID, AreCooperating, COALESCE(CustomerNo, ''));
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE Lab_UpdateCooperation(IN LabCostCenterCooperationID BIGINT, IN LabID BIGINT,
    IN CostCenterID BIGINT, IN AreCooperating BOOLEAN, IN CustomerNo VARCHAR(50))
BEGIN
    UPDATE Lab_LabCostCenterCooperation c SET c.LabID = LabID, c.CostCenterID = CostCenterID,
        c.AreCooperating = AreCooperating, c.CustomerNo = COALESCE(CustomerNo, '')
        WHERE c.LabCostCenterCooperationID = LabCostCenterCooperationID;
END //

CREATE PROCEDURE Lab_DeleteCooperation(IN LabCostCenterCooperationID BIGINT)
BEGIN
    DELETE c FROM Lab_LabCostCenterCooperation c
        WHERE c.LabCostCenterCooperationID = LabCostCenterCooperationID;
END //

-- The test idents of a laboratory (LoadLaboratoryTestIdents :2090); one saved, new without Id
-- (returning its id) or changed by Id (SaveLaboratoryTestIdents :2047); one removed (:2135).
CREATE PROCEDURE Lab_LoadLaboratoryTestIdents(IN LabId BIGINT)
BEGIN
    SELECT t.* FROM Lab_LaboratoryTestIdent t WHERE t.LabId = LabId ORDER BY t.TestIdent, t.Id;
END //

CREATE PROCEDURE Lab_SaveLaboratoryTestIdents(IN Id BIGINT, IN LabId BIGINT, IN TestIdent VARCHAR(50),
    IN Testdescription VARCHAR(255), IN UnitOfMeasure VARCHAR(50),
    IN ReferenceRangeLowerBound VARCHAR(50), IN ReferenceRangeUpperBound VARCHAR(50))
BEGIN
    IF Id IS NULL THEN
        INSERT INTO Lab_LaboratoryTestIdent (LabId, TestIdent, Testdescription, UnitOfMeasure,
                ReferenceRangeLowerBound, ReferenceRangeUpperBound)
            VALUES (LabId, TestIdent, Testdescription, UnitOfMeasure, ReferenceRangeLowerBound,
                ReferenceRangeUpperBound);
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    ELSE
        UPDATE Lab_LaboratoryTestIdent t SET t.LabId = LabId, t.TestIdent = TestIdent,
            t.Testdescription = Testdescription, t.UnitOfMeasure = UnitOfMeasure,
            t.ReferenceRangeLowerBound = ReferenceRangeLowerBound,
            t.ReferenceRangeUpperBound = ReferenceRangeUpperBound
            WHERE t.Id = Id;
        SELECT Id;
    END IF;
END //

CREATE PROCEDURE Lab_DeleteLaboratoryTestIdents(IN Id BIGINT)
BEGIN
    DELETE t FROM Lab_LaboratoryTestIdent t WHERE t.Id = Id;
END //

-- ---------------------------------------------------------------------------------------
-- Diagnoses (ServiceHost/Modules/Diagnoses/DiagnosesService over 103/src/Diagnoses): the ICD
-- catalogue as its import writes it (sp_insertSection, sp_insertGroup, sp_insertDiagnosis,
-- sp_insertDiagnosisThesaurus, each returning the new id) and as the search, the tree and the
-- lookups read it (a code as the view IcdDiagnosisRow gives it); the users' shortcuts.
-- ---------------------------------------------------------------------------------------

CREATE PROCEDURE sp_insertSection(IN fk6112 VARCHAR(500), IN fk6110 VARCHAR(20), IN fk6111 VARCHAR(20))
BEGIN
    INSERT INTO IcdSection (fk6110, fk6111, fk6112) VALUES (fk6110, fk6111, fk6112);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE sp_insertGroup(IN fk6115 VARCHAR(500), IN fk6113 VARCHAR(20), IN fk6114 VARCHAR(20),
    IN section_id BIGINT)
BEGIN
    INSERT INTO IcdGroup (section_id, fk6113, fk6114, fk6115) VALUES (section_id, fk6113, fk6114, fk6115);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE sp_insertDiagnosis(IN fk6001 VARCHAR(20), IN fk6100 VARCHAR(500), IN fk6103 VARCHAR(500),
    IN fk6126 VARCHAR(50), IN fk6127 VARCHAR(50), IN fk6128 VARCHAR(50), IN fk6129 VARCHAR(50),
    IN fk6130 VARCHAR(50), IN fk6131 VARCHAR(50), IN fk6132 VARCHAR(50), IN fk6133 VARCHAR(50),
    IN accountable BOOLEAN, IN inappropriateaspermanent BOOLEAN, IN group_id BIGINT,
    IN EncodingGuideChapters VARCHAR(500))
BEGIN
    INSERT INTO IcdDiagnosis (group_id, fk6001, fk6100, fk6103, fk6126, fk6127, fk6128, fk6129,
            fk6130, fk6131, fk6132, fk6133, accountable_diagnosis, inappropriateaspermanent,
            EncodingGuideChapters)
        VALUES (group_id, fk6001, fk6100, fk6103, fk6126, fk6127, fk6128, fk6129, fk6130, fk6131,
            fk6132, fk6133, accountable, inappropriateaspermanent, EncodingGuideChapters);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE sp_insertDiagnosisThesaurus(IN fk6102 VARCHAR(500), IN diagnosis_id BIGINT)
BEGIN
    INSERT INTO IcdDiagnosisThesaurus (diagnosis_id, fk6102) VALUES (diagnosis_id, fk6102);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE sp_insertDiagnosisThesaurus_ArztgruppenInfo(IN thesaurus_id BIGINT,
    IN arztgruppe_key VARCHAR(20), IN arztgruppe_description VARCHAR(255))
BEGIN
    INSERT INTO IcdThesaurusArztgruppe (thesaurus_id, arztgruppe_key, arztgruppe_description)
        VALUES (thesaurus_id, arztgruppe_key, arztgruppe_description);
END //

-- The sections (LoadAllSections), a section's groups (GetGroupsBySectionId), and the whole
-- tree (LoadSectionsForTree: one row a code, ordered by section and group, a group without
-- codes once with an empty code).
CREATE PROCEDURE sp_getAllSections()
BEGIN
    SELECT s.section_id, COALESCE(s.fk6110, '') AS fk6110, COALESCE(s.fk6111, '') AS fk6111,
        COALESCE(s.fk6112, '') AS fk6112, s.date
        FROM IcdSection s ORDER BY s.fk6110, s.section_id;
END //

CREATE PROCEDURE sp_getGroupsBySectionID(IN section_id BIGINT)
BEGIN
    SELECT g.group_id, COALESCE(g.fk6113, '') AS fk6113, COALESCE(g.fk6114, '') AS fk6114,
        COALESCE(g.fk6115, '') AS fk6115, g.date, g.section_id
        FROM IcdGroup g WHERE g.section_id = section_id ORDER BY g.fk6113, g.group_id;
END //

CREATE PROCEDURE sp_getICDCatalog()
BEGIN
    SELECT s.section_id, COALESCE(s.fk6110, '') AS fk6110, COALESCE(s.fk6111, '') AS fk6111,
        COALESCE(s.fk6112, '') AS fk6112, s.date,
        g.group_id, COALESCE(g.fk6113, '') AS fk6113, COALESCE(g.fk6114, '') AS fk6114,
        COALESCE(g.fk6115, '') AS fk6115, g.date AS group_date, g.section_id AS group_section_id,
        d.diagnosis_id, COALESCE(d.fk6001, '') AS fk6001, d.fk6100, d.fk6103, d.fk6126, d.fk6127,
        d.fk6128, d.fk6129, d.fk6130, d.fk6131, d.fk6132, d.fk6133, d.accountable_diagnosis,
        d.inappropriateaspermanent, d.group_id AS diagnosis_group_id, d.date AS diagnosis_date,
        d.AmbulantCodingConventions, d.EncodingGuideChapters
        FROM IcdSection s JOIN IcdGroup g ON g.section_id = s.section_id
        LEFT JOIN IcdDiagnosisRow d ON d.group_id = g.group_id
        ORDER BY s.fk6110, s.section_id, g.fk6113, g.group_id, d.fk6001;
END //

-- The codes of a group (GetDiagnosesByGroupId), its codes not to be accounted
-- (GetNonAccountableDiagnosisOfGroup), and the accountable codes of a group under a
-- three-character code (GetAccountableDiagnosisByNonAccountable).
CREATE PROCEDURE sp_getDiagnosesByGroupID(IN group_id BIGINT)
BEGIN
    SELECT d.* FROM IcdDiagnosisRow d WHERE d.group_id = group_id ORDER BY d.fk6001;
END //

CREATE PROCEDURE sp_GetNonAccountableDiagnosisOfGroup(IN group_id BIGINT)
BEGIN
    SELECT d.* FROM IcdDiagnosisRow d WHERE d.group_id = group_id AND NOT d.accountable_diagnosis
        ORDER BY d.fk6001;
END //

CREATE PROCEDURE sp_getAccountableDiagnosisByGroupID(IN group_id BIGINT, IN nonaccountable VARCHAR(20))
BEGIN
    SELECT d.* FROM IcdDiagnosisRow d WHERE d.group_id = group_id AND d.accountable_diagnosis
        AND d.fk6001 LIKE CONCAT(nonaccountable, '%') ORDER BY d.fk6001;
END //

-- A code by its key (GetDiagnosisByFK6001: the latest catalogue's), by its key as the
-- catalogue stood on a day (GetDiagnosisByFK6001AndDate), and by a user's shortcut (the
-- validation of a typed diagnosis).
CREATE PROCEDURE sp_getDiagnosisByFK6001(IN fk6001 VARCHAR(20))
BEGIN
    SELECT d.* FROM IcdDiagnosisRow d WHERE d.fk6001 = fk6001 ORDER BY d.date DESC, d.diagnosis_id DESC LIMIT 1;
END //

CREATE PROCEDURE sp_getDiagnosisByFK6001AndDate(IN fk6001 VARCHAR(20), IN `date` DATETIME)
BEGIN
    SELECT d.* FROM IcdDiagnosisRow d WHERE d.fk6001 = fk6001 AND d.date < `date` + INTERVAL 1 DAY
        ORDER BY d.date DESC, d.diagnosis_id DESC LIMIT 1;
END //

CREATE PROCEDURE sp_getDiagnosisByShortcut(IN shortcut VARCHAR(50))
BEGIN
    SELECT d.* FROM DiagnosisShortcut s JOIN IcdDiagnosisRow d ON d.fk6001 = s.fk6001
        WHERE s.shortcut = shortcut AND s.is_diagnosis ORDER BY d.date DESC LIMIT 1;
END //

-- The codes whose key begins with the search word or whose text holds it (SearchIcdDiagnosis).
CREATE PROCEDURE sp_searchICDDiagnosis(IN searchword VARCHAR(255))
BEGIN
    SELECT d.* FROM IcdDiagnosisRow d
        WHERE d.fk6001 LIKE CONCAT(searchword, '%') OR d.fk6100 LIKE CONCAT('%', searchword, '%')
        ORDER BY d.fk6001;
END //

-- The diagnosis search (SearchDiagnosis): the search words come as an XML string array
-- (<string>...</string>); a code matches when each word begins its key or stands in its text,
-- or, with the thesaurus, in one of its thesaurus texts (then one row a matching text, with
-- fk6102, and its physician group where one is asked for). Sorted by key, else by text.
CREATE PROCEDURE sp_searchDiagnosis(IN searchword TEXT, IN useThesaurus BOOLEAN,
    IN CostCenterId BIGINT, IN sorted BOOLEAN, IN arztgruppe_key VARCHAR(20))
BEGIN
    DECLARE n INT DEFAULT ExtractValue(searchword, 'count(//string)');
    DECLARE i INT DEFAULT 1;
    DECLARE word VARCHAR(255);
    DROP TEMPORARY TABLE IF EXISTS tmp_search_hit;
    CREATE TEMPORARY TABLE tmp_search_hit (diagnosis_id BIGINT NOT NULL, thesaurus_id BIGINT NULL);
    INSERT INTO tmp_search_hit SELECT d.diagnosis_id, NULL FROM IcdDiagnosis d;
    IF useThesaurus THEN
        INSERT INTO tmp_search_hit SELECT t.diagnosis_id, t.thesaurus_id FROM IcdDiagnosisThesaurus t;
    END IF;
    WHILE i <= n DO
        SET word = ExtractValue(searchword, CONCAT('//string[', i, ']'));
        DELETE h FROM tmp_search_hit h JOIN IcdDiagnosis d ON d.diagnosis_id = h.diagnosis_id
            LEFT JOIN IcdDiagnosisThesaurus t ON t.thesaurus_id = h.thesaurus_id
            WHERE NOT (d.fk6001 LIKE CONCAT(word, '%')
                OR COALESCE(t.fk6102, d.fk6100) LIKE CONCAT('%', word, '%'));
        SET i = i + 1;
    END WHILE;
    SELECT d.*, t.fk6102, a.arztgruppe_key, a.arztgruppe_description
        FROM tmp_search_hit h JOIN IcdDiagnosisRow d ON d.diagnosis_id = h.diagnosis_id
        LEFT JOIN IcdDiagnosisThesaurus t ON t.thesaurus_id = h.thesaurus_id
        LEFT JOIN IcdThesaurusArztgruppe a ON a.thesaurus_id = h.thesaurus_id
            AND a.arztgruppe_key = arztgruppe_key
        ORDER BY CASE WHEN sorted THEN d.fk6001 ELSE COALESCE(t.fk6102, d.fk6100) END,
            d.diagnosis_id, h.thesaurus_id IS NOT NULL, t.fk6102;
    DROP TEMPORARY TABLE tmp_search_hit;
END //

-- The physician groups of the thesaurus (GetThesaurusArztgruppenliste).
CREATE PROCEDURE sp_GetICDArztgruppen()
BEGIN
    SELECT DISTINCT a.arztgruppe_key, a.arztgruppe_description FROM IcdThesaurusArztgruppe a;
END //

-- Shortcuts: a new one refused (error_message) where the user holds one of that name and
-- kind; the diagnosis shortcuts with their code, the OPS shortcuts with their code.
CREATE PROCEDURE sp_insertShortcut(IN shortcut VARCHAR(50), IN mandator_id BIGINT,
    IN fk6001 VARCHAR(20), IN ops_key VARCHAR(20), IN is_diagnosis BOOLEAN, IN error_message VARCHAR(500))
BEGIN
    DECLARE msg VARCHAR(500) DEFAULT COALESCE(error_message, 'Duplicate shortcut');
    IF EXISTS (SELECT 1 FROM DiagnosisShortcut s WHERE s.shortcut = shortcut
            AND s.mandator_id = mandator_id AND s.is_diagnosis = is_diagnosis) THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = msg;
    END IF;
    INSERT INTO DiagnosisShortcut (shortcut, mandator_id, fk6001, ops_key, is_diagnosis)
        VALUES (shortcut, mandator_id, fk6001, ops_key, is_diagnosis);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE sp_updateShortcut(IN shortcut_id BIGINT, IN shortcut VARCHAR(50),
    IN is_diagnosis BOOLEAN, IN error_message VARCHAR(500))
BEGIN
    DECLARE msg VARCHAR(500) DEFAULT COALESCE(error_message, 'Duplicate shortcut');
    IF EXISTS (SELECT 1 FROM DiagnosisShortcut s JOIN DiagnosisShortcut o
            ON o.mandator_id = s.mandator_id AND o.is_diagnosis = is_diagnosis
            AND o.shortcut = shortcut AND o.shortcut_id <> s.shortcut_id
            WHERE s.shortcut_id = shortcut_id) THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = msg;
    END IF;
    UPDATE DiagnosisShortcut s SET s.shortcut = shortcut, s.is_diagnosis = is_diagnosis
        WHERE s.shortcut_id = shortcut_id;
END //

CREATE PROCEDURE sp_deleteShortcut(IN shortcut_id BIGINT)
BEGIN
    DELETE s FROM DiagnosisShortcut s WHERE s.shortcut_id = shortcut_id;
END //

CREATE PROCEDURE sp_getShortcuts()
BEGIN
    SELECT s.shortcut_id, s.shortcut, s.mandator_id, d.*
        FROM DiagnosisShortcut s JOIN IcdDiagnosisRow d ON d.diagnosis_id =
            (SELECT x.diagnosis_id FROM IcdDiagnosis x WHERE x.fk6001 = s.fk6001
                ORDER BY x.date DESC, x.diagnosis_id DESC LIMIT 1)
        WHERE s.is_diagnosis ORDER BY s.shortcut;
END //

CREATE PROCEDURE sp_getAllOpsShortcuts()
BEGIN
    SELECT s.shortcut_id, s.shortcut, s.mandator_id, o.*
        FROM DiagnosisShortcut s JOIN OpsCodeRow o ON o.ops_id =
            (SELECT x.ops_id FROM OpsCode x WHERE x.ops_key = s.ops_key ORDER BY x.ops_level LIMIT 1)
        WHERE NOT s.is_diagnosis ORDER BY s.shortcut;
END //

-- Diagnostic chains: a new or renamed chain refused (error_message) where the user holds one
-- of that name, a code assigned twice refused; a chain's codes as the latest catalogue holds
-- them, in their order; a chain by its name (the validation of a typed chain).
CREATE PROCEDURE sp_insertDiagnosticChain(IN name VARCHAR(100), IN user_id BIGINT, IN error_message VARCHAR(500))
BEGIN
    DECLARE msg VARCHAR(500) DEFAULT COALESCE(error_message, 'Duplicate diagnostic chain');
    IF EXISTS (SELECT 1 FROM DiagnosticChain c WHERE c.name = name AND c.user_id = user_id) THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = msg;
    END IF;
    INSERT INTO DiagnosticChain (name, user_id) VALUES (name, user_id);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE sp_updateDiagnosticChain(IN diagnostic_chain_id BIGINT, IN name VARCHAR(100),
    IN error_message VARCHAR(500))
BEGIN
    DECLARE msg VARCHAR(500) DEFAULT COALESCE(error_message, 'Duplicate diagnostic chain');
    IF EXISTS (SELECT 1 FROM DiagnosticChain c JOIN DiagnosticChain o ON o.user_id = c.user_id
            AND o.name = name AND o.diagnostic_chain_id <> c.diagnostic_chain_id
            WHERE c.diagnostic_chain_id = diagnostic_chain_id) THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = msg;
    END IF;
    UPDATE DiagnosticChain c SET c.name = name WHERE c.diagnostic_chain_id = diagnostic_chain_id;
END //

CREATE PROCEDURE sp_deleteDiagnosticChain(IN diagnostic_chain_id BIGINT)
BEGIN
    DELETE d FROM DiagnosticChainDiagnosis d WHERE d.diagnostic_chain_id = diagnostic_chain_id;
    DELETE c FROM DiagnosticChain c WHERE c.diagnostic_chain_id = diagnostic_chain_id;
END //

CREATE PROCEDURE sp_getAllDiagnosticChains()
BEGIN
    SELECT c.diagnostic_chain_id, c.name, c.user_id FROM DiagnosticChain c ORDER BY c.name;
END //

CREATE PROCEDURE sp_getDiagnosticChainByName(IN name VARCHAR(100))
BEGIN
    SELECT c.diagnostic_chain_id, c.name, c.user_id FROM DiagnosticChain c WHERE c.name = name
        ORDER BY c.diagnostic_chain_id LIMIT 1;
END //

CREATE PROCEDURE sp_assignDiagnosisToDiagnosticChain(IN diagnostic_chain_id BIGINT, IN FK6001 VARCHAR(20),
    IN error_message VARCHAR(500))
BEGIN
    DECLARE msg VARCHAR(500) DEFAULT COALESCE(error_message, 'Duplicate diagnosis in the chain');
    IF EXISTS (SELECT 1 FROM DiagnosticChainDiagnosis d WHERE d.diagnostic_chain_id = diagnostic_chain_id
            AND d.FK6001 = FK6001) THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = msg;
    END IF;
    INSERT INTO DiagnosticChainDiagnosis (diagnostic_chain_id, FK6001) VALUES (diagnostic_chain_id, FK6001);
END //

CREATE PROCEDURE sp_deleteDiagnosisFromDiagnosticChain(IN diagnostic_chain_id BIGINT, IN FK6001 VARCHAR(20))
BEGIN
    DELETE d FROM DiagnosticChainDiagnosis d WHERE d.diagnostic_chain_id = diagnostic_chain_id
        AND d.FK6001 = FK6001;
END //

CREATE PROCEDURE sp_deleteAllAssignmentsOfDiagnosticChain(IN diagnostic_chain_id BIGINT)
BEGIN
    DELETE d FROM DiagnosticChainDiagnosis d WHERE d.diagnostic_chain_id = diagnostic_chain_id;
END //

CREATE PROCEDURE sp_getDiagnosesOfDiagnosticChain(IN diagnostic_chain_id BIGINT)
BEGIN
    SELECT r.* FROM DiagnosticChainDiagnosis d JOIN IcdDiagnosisRow r ON r.diagnosis_id =
            (SELECT x.diagnosis_id FROM IcdDiagnosis x WHERE x.fk6001 = d.FK6001
                ORDER BY x.date DESC, x.diagnosis_id DESC LIMIT 1)
        WHERE d.diagnostic_chain_id = diagnostic_chain_id ORDER BY d.id;
END //

-- Own diagnoses: a new one (returning its id), its change, the one of a code, user, patient,
-- Schein and text (the first column its id), by id, those of a category, those whose text
-- holds a word.
CREATE PROCEDURE sp_insertCustomDiagnosis(IN custom_diagnosis_text VARCHAR(500), IN FK6003 INT, IN FK6004 INT,
    IN FK6006 TEXT, IN FK6008 TEXT, IN patient_nr BIGINT, IN schein_id BIGINT, IN mandator_id BIGINT,
    IN fk6001 VARCHAR(20), IN fk6100 VARCHAR(500), IN fk6103 VARCHAR(500), IN fk6126 VARCHAR(50),
    IN fk6127 VARCHAR(50), IN fk6128 VARCHAR(50), IN fk6129 VARCHAR(50), IN fk6130 VARCHAR(50),
    IN fk6131 VARCHAR(50), IN fk6132 VARCHAR(50), IN fk6133 VARCHAR(50), IN accountable_diagnosis VARCHAR(10),
    IN AmbulantCodingConventions TEXT, IN ops_key VARCHAR(20), IN ops_name VARCHAR(1000), IN ops_advice TEXT,
    IN ops_sidelocalization BOOLEAN)
BEGIN
    INSERT INTO CustomDiagnosis (custom_diagnosis_text, FK6003, FK6004, FK6006, FK6008, patient_nr,
            schein_id, mandator_id, fk6001, fk6100, fk6103, fk6126, fk6127, fk6128, fk6129, fk6130,
            fk6131, fk6132, fk6133, accountable_diagnosis, AmbulantCodingConventions, ops_key,
            ops_name, ops_advice, ops_sidelocalization)
        VALUES (custom_diagnosis_text, COALESCE(FK6003, 0), COALESCE(FK6004, 0), FK6006, FK6008,
            NULLIF(patient_nr, 0), NULLIF(schein_id, 0), mandator_id, fk6001, fk6100, fk6103, fk6126,
            fk6127, fk6128, fk6129, fk6130, fk6131, fk6132, fk6133,
            COALESCE(accountable_diagnosis IN ('1', 'True', 'true'), FALSE), AmbulantCodingConventions,
            ops_key, ops_name, ops_advice, ops_sidelocalization);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE sp_updateCustomDiagnosis(IN custom_diagnosis_id BIGINT, IN custom_diagnosis_text VARCHAR(500),
    IN FK6003 INT, IN FK6004 INT, IN FK6006 TEXT, IN FK6008 TEXT, IN patient_nr BIGINT, IN schein_id BIGINT,
    IN mandator_id BIGINT, IN fk6001 VARCHAR(20), IN ops_key VARCHAR(20), IN create_date DATETIME)
BEGIN
    UPDATE CustomDiagnosis c SET c.custom_diagnosis_text = custom_diagnosis_text,
        c.FK6003 = COALESCE(FK6003, 0), c.FK6004 = COALESCE(FK6004, 0), c.FK6006 = FK6006, c.FK6008 = FK6008,
        c.patient_nr = NULLIF(patient_nr, 0), c.schein_id = NULLIF(schein_id, 0), c.mandator_id = mandator_id,
        c.fk6001 = fk6001, c.ops_key = ops_key
        WHERE c.custom_diagnosis_id = custom_diagnosis_id;
END //

CREATE PROCEDURE sp_getCustomDiagnosisByDiagnosisMandatorAndText(IN fk6001 VARCHAR(20), IN patient_nr BIGINT,
    IN schein_id BIGINT, IN mandator_id BIGINT, IN custom_diagnosis_text VARCHAR(500), IN fk6100 VARCHAR(500),
    IN fk6103 VARCHAR(500), IN fk6126 VARCHAR(50), IN fk6127 VARCHAR(50), IN fk6128 VARCHAR(50),
    IN fk6129 VARCHAR(50), IN fk6130 VARCHAR(50), IN fk6131 VARCHAR(50), IN fk6132 VARCHAR(50),
    IN fk6133 VARCHAR(50), IN accountable_diagnosis BOOLEAN, IN AmbulantCodingConventions TEXT)
BEGIN
    SELECT c.custom_diagnosis_id FROM CustomDiagnosis c WHERE c.fk6001 <=> fk6001
        AND c.mandator_id = mandator_id AND c.patient_nr <=> NULLIF(patient_nr, 0)
        AND c.schein_id <=> NULLIF(schein_id, 0) AND c.custom_diagnosis_text <=> custom_diagnosis_text
        ORDER BY c.custom_diagnosis_id LIMIT 1;
END //

CREATE PROCEDURE sp_getCustomDiagnosisByID(IN custom_diagnosis_id BIGINT)
BEGIN
    SELECT c.* FROM CustomDiagnosis c WHERE c.custom_diagnosis_id = custom_diagnosis_id;
END //

CREATE PROCEDURE sp_getCustomDiagnosesByCategoryID(IN category_id BIGINT)
BEGIN
    SELECT c.* FROM DiagnosisCategoryEntry e JOIN CustomDiagnosis c ON c.custom_diagnosis_id = e.custom_diagnosis_id
        WHERE e.category_id = category_id ORDER BY c.custom_diagnosis_text, c.custom_diagnosis_id;
END //

CREATE PROCEDURE sp_searchCustomDiagnosisByCustomText(IN searchword VARCHAR(255))
BEGIN
    SELECT c.* FROM CustomDiagnosis c WHERE c.custom_diagnosis_text LIKE CONCAT('%', searchword, '%')
        ORDER BY c.custom_diagnosis_text, c.custom_diagnosis_id;
END //

-- Categories: a new one or a renamed one refused (error_message) where one of the users named
-- (<Users><User><User>id</User>...) holds one of that name, kind and parent; a user's top
-- categories (those of the users named), all top categories, a category's children, a
-- category's order, the user's highest order, an own diagnosis put in or taken out (twice in
-- one category refused).
CREATE PROCEDURE sp_insertCategory(IN name VARCHAR(255), IN category_level INT, IN parent_category_id BIGINT,
    IN mandator_id BIGINT, IN users TEXT, IN sequence INT, IN is_diagnosis_category BOOLEAN,
    IN error_message VARCHAR(500))
BEGIN
    DECLARE msg VARCHAR(500) DEFAULT COALESCE(error_message, 'Duplicate category');
    IF EXISTS (SELECT 1 FROM DiagnosisCategory c WHERE c.name = name AND c.is_diagnosis_category = is_diagnosis_category
            AND c.parent_category_id <=> parent_category_id
            AND (c.mandator_id <=> mandator_id OR FIND_IN_SET(c.mandator_id,
                REPLACE(ExtractValue(COALESCE(users, ''), '//User/User'), ' ', ',')) > 0)) THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = msg;
    END IF;
    INSERT INTO DiagnosisCategory (name, category_level, parent_category_id, mandator_id, sequence, is_diagnosis_category)
        VALUES (name, COALESCE(category_level, 0), parent_category_id, mandator_id, sequence, is_diagnosis_category);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE sp_updateCategory(IN category_id BIGINT, IN name VARCHAR(255), IN category_level INT,
    IN parent_category_id BIGINT, IN mandator_id BIGINT, IN users TEXT, IN is_diagnosis_category BOOLEAN,
    IN error_message VARCHAR(500))
BEGIN
    DECLARE msg VARCHAR(500) DEFAULT COALESCE(error_message, 'Duplicate category');
    IF EXISTS (SELECT 1 FROM DiagnosisCategory c WHERE c.name = name AND c.category_id <> category_id
            AND c.is_diagnosis_category = is_diagnosis_category AND c.parent_category_id <=> NULLIF(parent_category_id, 0)
            AND (c.mandator_id <=> mandator_id OR FIND_IN_SET(c.mandator_id,
                REPLACE(ExtractValue(COALESCE(users, ''), '//User/User'), ' ', ',')) > 0)) THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = msg;
    END IF;
    UPDATE DiagnosisCategory c SET c.name = name, c.category_level = COALESCE(category_level, 0),
        c.parent_category_id = NULLIF(parent_category_id, 0), c.mandator_id = mandator_id,
        c.is_diagnosis_category = is_diagnosis_category
        WHERE c.category_id = category_id;
END //

CREATE PROCEDURE sp_deleteCategory(IN category_id BIGINT)
BEGIN
    DELETE e FROM DiagnosisCategoryEntry e JOIN DiagnosisCategory c ON c.category_id = e.category_id
        WHERE c.category_id = category_id OR c.parent_category_id = category_id
        OR c.parent_category_id IN (SELECT x.category_id FROM DiagnosisCategory x WHERE x.parent_category_id = category_id);
    DELETE c FROM DiagnosisCategory c WHERE c.parent_category_id IN
        (SELECT x.category_id FROM (SELECT y.category_id FROM DiagnosisCategory y WHERE y.parent_category_id = category_id) x);
    DELETE c FROM DiagnosisCategory c WHERE c.parent_category_id = category_id;
    DELETE c FROM DiagnosisCategory c WHERE c.category_id = category_id;
END //

CREATE PROCEDURE sp_getAllParentCategoriesByMandator(IN users TEXT, IN is_diagnosis_category BOOLEAN)
BEGIN
    SELECT c.* FROM DiagnosisCategory c WHERE c.parent_category_id IS NULL
        AND c.is_diagnosis_category = is_diagnosis_category
        AND FIND_IN_SET(c.mandator_id, REPLACE(ExtractValue(COALESCE(users, ''), '//User/User'), ' ', ',')) > 0
        ORDER BY c.sequence IS NULL, c.sequence, c.name;
END //

CREATE PROCEDURE sp_getParentCategory(IN is_diagnosis_category BOOLEAN)
BEGIN
    SELECT c.* FROM DiagnosisCategory c WHERE c.parent_category_id IS NULL
        AND c.is_diagnosis_category = is_diagnosis_category
        ORDER BY c.sequence IS NULL, c.sequence, c.name;
END //

CREATE PROCEDURE sp_getCategoriesByParent(IN category_id BIGINT)
BEGIN
    SELECT c.* FROM DiagnosisCategory c WHERE c.parent_category_id = category_id
        ORDER BY c.sequence IS NULL, c.sequence, c.name;
END //

CREATE PROCEDURE sp_insertCategorySequence(IN category_id BIGINT, IN sequence INT)
BEGIN
    UPDATE DiagnosisCategory c SET c.sequence = sequence WHERE c.category_id = category_id;
END //

CREATE PROCEDURE sp_getLatestCategorySequence(IN mandator_id BIGINT)
BEGIN
    SELECT MAX(c.sequence) FROM DiagnosisCategory c WHERE c.mandator_id = mandator_id;
END //

CREATE PROCEDURE sp_assignCustomDiagnosisToCategory(IN category_id BIGINT, IN custom_diagnosis_id BIGINT,
    IN error_message VARCHAR(500))
BEGIN
    DECLARE msg VARCHAR(500) DEFAULT COALESCE(error_message, 'Duplicate category assignment');
    IF EXISTS (SELECT 1 FROM DiagnosisCategoryEntry e WHERE e.category_id = category_id
            AND e.custom_diagnosis_id = custom_diagnosis_id) THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = msg;
    END IF;
    INSERT INTO DiagnosisCategoryEntry (category_id, custom_diagnosis_id) VALUES (category_id, custom_diagnosis_id);
END //

CREATE PROCEDURE sp_deleteCustomDiagnosisFromCategory(IN category_id BIGINT, IN custom_diagnosis_id BIGINT)
BEGIN
    DELETE e FROM DiagnosisCategoryEntry e WHERE e.category_id = category_id
        AND e.custom_diagnosis_id = custom_diagnosis_id;
END //

-- ---------------------------------------------------------------------------------------
-- KT (ServiceHost/Modules/KT/KTService over 103/src/KT/KTDataAccess): the files of the
-- cost-bearer master data, a cost bearer and its parts, the searches (a cost bearer with its
-- IK; OnlyValidResults '1'/'true' keeps those whose VKNR is valid on DateForKtValid; the
-- search filter's contract name selects nothing here), the temporary cost bearers a user adds,
-- and the private cost bearers.
-- ---------------------------------------------------------------------------------------

CREATE PROCEDURE C_KT_GetStammdateien()
BEGIN
    SELECT d.* FROM KT_Stammdatei d ORDER BY d.GueltigkeitszeitraumKtdbAnfang DESC;
END //

CREATE PROCEDURE C_KT_GetStammdatei(IN STAMMDATEI_ID BIGINT)
BEGIN
    SELECT d.* FROM KT_Stammdatei d WHERE d.STAMMDATEI_ID = STAMMDATEI_ID;
END //

-- The file valid on a day (the latest that began by then).
CREATE PROCEDURE C_KT_GetActiveStammdateiId(IN ActualDate DATETIME)
BEGIN
    SELECT d.STAMMDATEI_ID FROM KT_Stammdatei d WHERE d.GueltigkeitszeitraumKtdbAnfang <= ActualDate
        AND (d.GueltigkeitszeitraumKtdbEnde IS NULL OR d.GueltigkeitszeitraumKtdbEnde >= DATE(ActualDate))
        ORDER BY d.GueltigkeitszeitraumKtdbAnfang DESC, d.STAMMDATEI_ID DESC LIMIT 1;
END //

CREATE PROCEDURE C_KT_GetStammsatz(IN STAMMSATZ_GUID CHAR(36))
BEGIN
    SELECT r.* FROM KT_StammsatzMainRow r WHERE r.STAMMSATZ_GUID = STAMMSATZ_GUID;
END //

-- The client's searches end each term with the wildcard '*' (the name search also leads with it: a term anywhere in the name).
CREATE PROCEDURE C_KT_GetStammsaetzeByKassensuchname(IN SearchName VARCHAR(255), IN STAMMDATEI_ID BIGINT,
    IN OKV VARCHAR(10), IN UKV VARCHAR(10), OUT EKK CHAR(36), IN DateForKtValid DATETIME,
    IN Identifyingname VARCHAR(100), IN OnlyValidResults VARCHAR(10))
BEGIN
    SET EKK = NULL;
    SELECT r.* FROM KT_StammsatzMainRow r WHERE r.STAMMDATEI_ID = STAMMDATEI_ID
        AND r.Kassensuchname_Fk2013 LIKE CONCAT(REPLACE(SearchName, '*', '%'), '%')
        AND (COALESCE(OnlyValidResults, '') NOT IN ('1', 'true', 'True')
            OR (COALESCE(r.GueltigkeitszeitraumVknrAnfang_Fk2025, DateForKtValid) <= DateForKtValid
                AND COALESCE(r.GueltigkeitszeitraumVknrEnde_Fk2026, DateForKtValid) >= DateForKtValid))
        ORDER BY r.Kassensuchname_Fk2013, r.AbrechnungsVknr_Fk2001;
END //

CREATE PROCEDURE C_KT_GetStammsaetzeByVknr(IN SearchName VARCHAR(20), IN STAMMDATEI_ID BIGINT,
    IN DateForKtValid DATETIME, IN Identifyingname VARCHAR(100), IN OnlyValidResults VARCHAR(10))
BEGIN
    SELECT r.* FROM KT_StammsatzRow r WHERE r.STAMMDATEI_ID = STAMMDATEI_ID
        AND r.AbrechnungsVknr_Fk2001 LIKE CONCAT(REPLACE(SearchName, '*', '%'), '%')
        AND (COALESCE(OnlyValidResults, '') NOT IN ('1', 'true', 'True')
            OR (COALESCE(r.GueltigkeitszeitraumVknrAnfang_Fk2025, DateForKtValid) <= DateForKtValid
                AND COALESCE(r.GueltigkeitszeitraumVknrEnde_Fk2026, DateForKtValid) >= DateForKtValid))
        ORDER BY r.AbrechnungsVknr_Fk2001, COALESCE(r.AbrechnungsIk, FALSE) DESC, r.Ik_Fk2003;
END //

CREATE PROCEDURE C_KT_GetStammsaetzeByIk(IN SearchName VARCHAR(20), IN STAMMDATEI_ID BIGINT,
    IN DateForKtValid DATETIME, IN Identifyingname VARCHAR(100), IN OnlyValidResults VARCHAR(10))
BEGIN
    SELECT r.* FROM KT_StammsatzRow r WHERE r.STAMMDATEI_ID = STAMMDATEI_ID
        AND r.Ik_Fk2003 LIKE CONCAT(REPLACE(SearchName, '*', '%'), '%')
        AND (COALESCE(OnlyValidResults, '') NOT IN ('1', 'true', 'True')
            OR (COALESCE(r.GueltigkeitszeitraumIkAnfang_Fk2027, DateForKtValid) <= DateForKtValid
                AND COALESCE(r.GueltigkeitszeitraumIkEnde_Fk2033, DateForKtValid) >= DateForKtValid))
        ORDER BY r.Ik_Fk2003, r.Kassensuchname_Fk2013;
END //

CREATE PROCEDURE C_KT_GetStammsaetzeByOrtssuchname(IN SearchName VARCHAR(255), IN STAMMDATEI_ID BIGINT,
    IN DateForKtValid DATETIME, IN Identifyingname VARCHAR(100), IN OnlyValidResults VARCHAR(10))
BEGIN
    SELECT r.*, o.Ortssuchname_Fk2014 FROM KT_Ortssuchname o
        JOIN KT_StammsatzMainRow r ON r.STAMMSATZ_GUID = o.STAMMSATZ_GUID
        WHERE r.STAMMDATEI_ID = STAMMDATEI_ID AND o.Ortssuchname_Fk2014 LIKE CONCAT(REPLACE(SearchName, '*', '%'), '%')
        AND (COALESCE(OnlyValidResults, '') NOT IN ('1', 'true', 'True')
            OR (COALESCE(r.GueltigkeitszeitraumVknrAnfang_Fk2025, DateForKtValid) <= DateForKtValid
                AND COALESCE(r.GueltigkeitszeitraumVknrEnde_Fk2026, DateForKtValid) >= DateForKtValid))
        ORDER BY o.Ortssuchname_Fk2014, r.Kassensuchname_Fk2013;
END //

-- The cost bearer of a VKNR nearest the patient: its address in the patient's postal code,
-- else in the practice's postal region (the first two digits).
CREATE PROCEDURE C_KT_Get_EKRegionalStammsatzByVKNR(IN vknr VARCHAR(20), IN STAMMDATEI_ID BIGINT,
    IN patient_wlc VARCHAR(10), IN patient_plz VARCHAR(10), IN praxis_plz VARCHAR(10))
BEGIN
    SELECT r.* FROM KT_StammsatzMainRow r WHERE r.STAMMDATEI_ID = STAMMDATEI_ID
        AND r.AbrechnungsVknr_Fk2001 = vknr
        ORDER BY COALESCE(r.PlzKtAdresse_Fk2034 = patient_plz, FALSE) DESC,
            COALESCE(LEFT(r.PlzKtAdresse_Fk2034, 2) = LEFT(praxis_plz, 2), FALSE) DESC
        LIMIT 1;
END //

CREATE PROCEDURE C_KT_GetIkByStammsatz(IN STAMMSATZ_GUID CHAR(36))
BEGIN
    SELECT i.* FROM KT_Ik i WHERE i.STAMMSATZ_GUID = STAMMSATZ_GUID ORDER BY i.Ik_Fk2003;
END //

CREATE PROCEDURE C_KT_GetIk(IN STAMMDATEI_ID BIGINT, IN Ik_Fk2003 VARCHAR(9))
BEGIN
    SELECT i.* FROM KT_Ik i JOIN KT_Stammsatz s ON s.STAMMSATZ_GUID = i.STAMMSATZ_GUID
        WHERE s.STAMMDATEI_ID = STAMMDATEI_ID AND i.Ik_Fk2003 = Ik_Fk2003
        ORDER BY COALESCE(i.AbrechnungsIk, FALSE) DESC LIMIT 1;
END //

CREATE PROCEDURE C_KT_GetAbrechnungsbereiche(IN STAMMSATZ_GUID CHAR(36))
BEGIN
    SELECT b.* FROM KT_Abrechnungsbereich b WHERE b.STAMMSATZ_GUID = STAMMSATZ_GUID
        ORDER BY b.ABRECHNUNGSBEREICH_CODE;
END //

CREATE PROCEDURE C_KT_GetAdressen(IN STAMMSATZ_GUID CHAR(36))
BEGIN
    SELECT a.ADRESSE_GUID, a.STAMMSATZ_GUID, a.StrasseKtAdresse_Fk2004, a.HausnrKtAdresse,
        a.PlzKtAdresse_Fk2034, a.OrtKtAdresse_Fk2035, a.Postfach_Fk2036, a.PlzPostfach_Fk2037,
        a.OrtPostfach_Fk2038
        FROM KT_Adresse a WHERE a.STAMMSATZ_GUID = STAMMSATZ_GUID;
END //

CREATE PROCEDURE C_KT_GetOrtssuchnamen(IN STAMMSATZ_GUID CHAR(36))
BEGIN
    SELECT o.ORTSSUCHNAME_GUID, o.STAMMSATZ_GUID, o.Ortssuchname_Fk2014, o.temporaer
        FROM KT_Ortssuchname o WHERE o.STAMMSATZ_GUID = STAMMSATZ_GUID ORDER BY o.Ortssuchname_Fk2014;
END //

CREATE PROCEDURE C_KT_GetUnzulaessigeKvGeltungsbereiche(IN STAMMSATZ_GUID CHAR(36))
BEGIN
    SELECT u.UNZULAESSIG_GUID, u.STAMMSATZ_GUID, u.KV_CODE, u.KV_DEFINITION
        FROM KT_UnzulaessigerKvGeltungsbereich u WHERE u.STAMMSATZ_GUID = STAMMSATZ_GUID;
END //

-- The KV area of a billing number, from the KV table UKV2OKV (103 names the date parameter
-- with a trailing blank, so it comes as NULL: then the area's latest entry).
CREATE PROCEDURE C_KT_GetKvBereich(IN KVAbrechnungsnummer VARCHAR(10), IN DateForKv DATETIME)
BEGIN
    SELECT m.Ukv, m.Description_Ukv, m.Okv, m.Description_Okv FROM UKV2OKV m
        WHERE m.Ukv = KVAbrechnungsnummer
        AND (DateForKv IS NULL OR (m.ValidFrom <= DateForKv AND (m.ValidTo IS NULL OR m.ValidTo >= DATE(DateForKv))))
        ORDER BY m.ValidFrom DESC LIMIT 1;
END //

CREATE PROCEDURE C_KT_GetKeytabsByOid(IN OID VARCHAR(100))
BEGIN
    SELECT k.KEYTAB_GUID, k.STAMMDATEI_ID, k.OID, k.CODE, k.DEFINITION FROM KT_Keytab k
        WHERE k.OID = OID ORDER BY k.CODE;
END //

CREATE PROCEDURE C_KT_GetAllKeyTabsByQuarterDate(IN `date` DATETIME)
BEGIN
    SELECT k.KEYTAB_GUID, k.STAMMDATEI_ID, k.OID, k.CODE, k.DEFINITION FROM KT_Keytab k
        JOIN KT_Stammdatei d ON d.STAMMDATEI_ID = k.STAMMDATEI_ID
        WHERE d.STAMMDATEI_ID = (SELECT x.STAMMDATEI_ID FROM KT_Stammdatei x
            WHERE x.GueltigkeitszeitraumKtdbAnfang <= `date`
            AND (x.GueltigkeitszeitraumKtdbEnde IS NULL OR x.GueltigkeitszeitraumKtdbEnde >= DATE(`date`))
            ORDER BY x.GueltigkeitszeitraumKtdbAnfang DESC, x.STAMMDATEI_ID DESC LIMIT 1)
        ORDER BY k.OID, k.CODE;
END //

-- A temporary cost bearer a user adds (in the file valid today) with its IK, place search
-- name and billing area; its change.
CREATE PROCEDURE C_KT_InsertTempStammsatz(IN Kassensuchname VARCHAR(255), IN Ortssuchname VARCHAR(255),
    IN KassennameBedruckung VARCHAR(255), IN Ik_Fk2003 VARCHAR(9), IN AbrechnungsVknr VARCHAR(10),
    IN KTAbrechnungsbereich_Fk2008 VARCHAR(10), IN GEBUEHRENORDNUNG_KEYTAB_Code VARCHAR(10),
    IN temporaer BOOLEAN)
BEGIN
    DECLARE id CHAR(36) DEFAULT UUID();
    INSERT INTO KT_Stammsatz (STAMMSATZ_GUID, STAMMDATEI_ID, GEBUEHRENORDNUNG_CODE,
            AbrechnungsVknr_Fk2001, Kassensuchname_Fk2013, temporaer)
        VALUES (id, (SELECT d.STAMMDATEI_ID FROM KT_Stammdatei d WHERE d.GueltigkeitszeitraumKtdbAnfang <= NOW()
                ORDER BY d.GueltigkeitszeitraumKtdbAnfang DESC, d.STAMMDATEI_ID DESC LIMIT 1),
            GEBUEHRENORDNUNG_KEYTAB_Code, AbrechnungsVknr, COALESCE(Kassensuchname, ''), temporaer);
    INSERT INTO KT_Ik (IK_GUID, STAMMSATZ_GUID, Ik_Fk2003, AbrechnungsIk, temporaer)
        VALUES (UUID(), id, Ik_Fk2003, TRUE, temporaer);
    IF Ortssuchname IS NOT NULL AND Ortssuchname <> '' THEN
        INSERT INTO KT_Ortssuchname (ORTSSUCHNAME_GUID, STAMMSATZ_GUID, Ortssuchname_Fk2014, temporaer)
            VALUES (UUID(), id, Ortssuchname, temporaer);
    END IF;
    INSERT INTO KT_Abrechnungsbereich (ABRECHNUNGSBEREICH_GUID, STAMMSATZ_GUID, ABRECHNUNGSBEREICH_CODE,
            KassennameBedruckung_Fk2002, temporaer)
        VALUES (UUID(), id, COALESCE(KTAbrechnungsbereich_Fk2008, '00'), COALESCE(KassennameBedruckung, ''), temporaer);
END //

CREATE PROCEDURE C_KT_UpdateTempStammsatz(IN StammsatzGUID CHAR(36), IN Kassensuchname VARCHAR(255),
    IN Ortssuchname VARCHAR(255), IN KassennameBedruckung VARCHAR(255), IN Ik_Fk2003 VARCHAR(9),
    IN AbrechnungsVknr VARCHAR(10), IN KTAbrechnungsbereich_Fk2008 VARCHAR(10),
    IN GEBUEHRENORDNUNG_KEYTAB_Code VARCHAR(10), IN temporaer BOOLEAN)
BEGIN
    UPDATE KT_Stammsatz s SET s.Kassensuchname_Fk2013 = COALESCE(Kassensuchname, ''),
        s.AbrechnungsVknr_Fk2001 = AbrechnungsVknr, s.GEBUEHRENORDNUNG_CODE = GEBUEHRENORDNUNG_KEYTAB_Code,
        s.temporaer = temporaer WHERE s.STAMMSATZ_GUID = StammsatzGUID;
    UPDATE KT_Ik i SET i.Ik_Fk2003 = Ik_Fk2003, i.temporaer = temporaer
        WHERE i.STAMMSATZ_GUID = StammsatzGUID;
    DELETE o FROM KT_Ortssuchname o WHERE o.STAMMSATZ_GUID = StammsatzGUID;
    IF Ortssuchname IS NOT NULL AND Ortssuchname <> '' THEN
        INSERT INTO KT_Ortssuchname (ORTSSUCHNAME_GUID, STAMMSATZ_GUID, Ortssuchname_Fk2014, temporaer)
            VALUES (UUID(), StammsatzGUID, Ortssuchname, temporaer);
    END IF;
    UPDATE KT_Abrechnungsbereich b SET b.ABRECHNUNGSBEREICH_CODE = COALESCE(KTAbrechnungsbereich_Fk2008, '00'),
        b.KassennameBedruckung_Fk2002 = COALESCE(KassennameBedruckung, ''), b.temporaer = temporaer
        WHERE b.STAMMSATZ_GUID = StammsatzGUID;
END //

-- Private cost bearers: by name (SearchType 0), short name (1), cadastre (2), company (3) or
-- settlement number (4), each beginning with the text.
CREATE PROCEDURE C_KTPrivat_GetStammsaetze(IN SearchType SMALLINT, IN SearchText VARCHAR(255))
BEGIN
    SELECT p.* FROM KTPrivat_Stammsatz p WHERE COALESCE(CASE SearchType
            WHEN 1 THEN p.Kurzbezeichnung WHEN 2 THEN p.KatasterNr WHEN 3 THEN p.UnternehmensNr
            WHEN 4 THEN p.RegulierungsNr ELSE p.Krankenversicherung END, '') LIKE CONCAT(COALESCE(SearchText, ''), '%')
        ORDER BY p.Krankenversicherung;
END //

CREATE PROCEDURE C_KTPrivat_InsertStammsatz(IN Krankenversicherung VARCHAR(255), IN Kurzbezeichnung VARCHAR(100),
    IN KatasterNr VARCHAR(50), IN RegulierungsNr VARCHAR(50), IN UnternehmensNr VARCHAR(50))
BEGIN
    DECLARE id CHAR(36) DEFAULT UUID();
    INSERT INTO KTPrivat_Stammsatz (STAMMSATZ_GUID, Krankenversicherung, Kurzbezeichnung, KatasterNr,
            RegulierungsNr, UnternehmensNr)
        VALUES (id, Krankenversicherung, Kurzbezeichnung, KatasterNr, RegulierungsNr, UnternehmensNr);
    SELECT id;
END //

CREATE PROCEDURE C_KTPrivat_UpdateStammsatz(IN STAMMSATZ_GUID CHAR(36), IN Krankenversicherung VARCHAR(255),
    IN Kurzbezeichnung VARCHAR(100), IN KatasterNr VARCHAR(50), IN RegulierungsNr VARCHAR(50),
    IN UnternehmensNr VARCHAR(50))
BEGIN
    UPDATE KTPrivat_Stammsatz p SET p.Krankenversicherung = Krankenversicherung,
        p.Kurzbezeichnung = Kurzbezeichnung, p.KatasterNr = KatasterNr,
        p.RegulierungsNr = RegulierungsNr, p.UnternehmensNr = UnternehmensNr
        WHERE p.STAMMSATZ_GUID = STAMMSATZ_GUID;
END //

CREATE PROCEDURE C_KTPrivat_DeleteStammsatzByID(IN STAMMSATZ_GUID CHAR(36))
BEGIN
    DELETE p FROM KTPrivat_Stammsatz p WHERE p.STAMMSATZ_GUID = STAMMSATZ_GUID;
END //

-- ---------------------------------------------------------------------------------------
-- BDT import log (ServiceHost/Modules/Import/BDTImportLogService over
-- 103/src/BDT/DataAccessBDTImportLog): an entry with the name, first name, birth date and
-- number of the patient it is about.
-- ---------------------------------------------------------------------------------------

CREATE PROCEDURE XDT_InsertImportLog(IN FehlerMessage TEXT, IN FehlerKategorie INT, IN FehlerQuelle INT,
    IN Quartal INT, IN QuellID BIGINT)
BEGIN
    INSERT INTO XDT_ImportLog (QuellID, FehlerQuelle, FehlerKategorie, FehlerMessage, Quartal)
        VALUES (QuellID, COALESCE(FehlerQuelle, 0), COALESCE(FehlerKategorie, 0), FehlerMessage, Quartal);
END //

CREATE PROCEDURE XDT_UpdateImportLog(IN ID BIGINT, IN Erledigt BOOLEAN, IN FehlerMessage TEXT,
    IN FehlerKategorie INT, IN FehlerQuelle INT, IN Quartal INT, IN QuellID BIGINT)
BEGIN
    UPDATE XDT_ImportLog l SET l.Erledigt = COALESCE(Erledigt, FALSE), l.FehlerMessage = FehlerMessage,
        l.FehlerKategorie = COALESCE(FehlerKategorie, 0), l.FehlerQuelle = COALESCE(FehlerQuelle, 0),
        l.Quartal = Quartal, l.QuellID = QuellID
        WHERE l.ID = ID;
END //

CREATE PROCEDURE XDT_UpdateImportLogDoneStatus(IN ID BIGINT, IN Erledigt BOOLEAN)
BEGIN
    UPDATE XDT_ImportLog l SET l.Erledigt = COALESCE(Erledigt, FALSE) WHERE l.ID = ID;
END //

CREATE PROCEDURE XDT_DeleteSingleImportLog(IN ID BIGINT)
BEGIN
    DELETE l FROM XDT_ImportLog l WHERE l.ID = ID;
END //

CREATE PROCEDURE XDT_GetImportLogs(IN FetchOnlyOpenRows BOOLEAN)
BEGIN
    SELECT l.ID, COALESCE(l.QuellID, 0) AS QuellID, l.FehlerQuelle, l.FehlerKategorie, l.FehlerMessage,
        l.Quartal, l.Erledigt, p.Name, p.FirstName, p.BirthDate, COALESCE(p.PatientNumber, 0) AS PatientNumber
        FROM XDT_ImportLog l LEFT JOIN Patient p ON p.PatientID = l.QuellID
        WHERE NOT COALESCE(FetchOnlyOpenRows, FALSE) OR NOT l.Erledigt
        ORDER BY l.ID;
END //

CREATE PROCEDURE XDT_GetImportLogByID(IN ID BIGINT)
BEGIN
    SELECT l.ID, COALESCE(l.QuellID, 0) AS QuellID, l.FehlerQuelle, l.FehlerKategorie, l.FehlerMessage,
        l.Quartal, l.Erledigt, p.Name, p.FirstName, p.BirthDate, COALESCE(p.PatientNumber, 0) AS PatientNumber
        FROM XDT_ImportLog l LEFT JOIN Patient p ON p.PatientID = l.QuellID
        WHERE l.ID = ID;
END //

-- ---------------------------------------------------------------------------------------
-- The files an import has read (ServiceHost/Modules/DataExchange/DataExchangeService; 103 has
-- no data layer for them): a file's record by its hash, saved again as the import goes on.
-- ---------------------------------------------------------------------------------------

CREATE PROCEDURE DX_SaveImportRecord(IN HashValue VARCHAR(255), IN CreationDate DATETIME,
    IN LineNumber BIGINT, IN ImportType INT, IN ObjectReferenceID BIGINT)
BEGIN
    INSERT INTO DataExchangeImportRecord (HashValue, CreationDate, LineNumber, ImportType, ObjectReferenceID)
        VALUES (HashValue, CreationDate, LineNumber, ImportType, ObjectReferenceID)
        ON DUPLICATE KEY UPDATE CreationDate = VALUES(CreationDate), LineNumber = VALUES(LineNumber),
            ImportType = VALUES(ImportType), ObjectReferenceID = VALUES(ObjectReferenceID);
END //

CREATE PROCEDURE DX_GetImportRecordByHashValue(IN HashValue VARCHAR(255))
BEGIN
    SELECT r.HashValue, r.CreationDate, r.LineNumber, r.ImportType, r.ObjectReferenceID
        FROM DataExchangeImportRecord r WHERE r.HashValue = HashValue;
END //

CREATE PROCEDURE DX_GetImportRecordsByReferenceObject(IN ObjectReferenceID BIGINT, IN ImportType INT)
BEGIN
    SELECT r.HashValue, r.CreationDate, r.LineNumber, r.ImportType, r.ObjectReferenceID
        FROM DataExchangeImportRecord r
        WHERE r.ObjectReferenceID = ObjectReferenceID AND r.ImportType = ImportType
        ORDER BY r.CreationDate, r.HashValue;
END //

DELIMITER ;

-- =======================================================================================
-- Communication and telematics: ServiceHost/Modules/Communication through
-- 103/src/Communication/EhrSystemDataAccess.cs and EhrAccountDataAccess.cs.
-- =======================================================================================
DELIMITER //

-- One system (SystemID, LoadEhrSystem) or the systems of a group (SystemGroupID,
-- LoadEhrSystemList); the other parameter is NULL.
CREATE PROCEDURE COMM_GetEhrSystem(IN SystemID INT, IN SystemGroupID INT)
BEGIN
    SELECT s.SystemID, s.SystemGroupID, s.Name, s.Custom, s.SystemLoginURL, s.SystemAppURL,
        s.MajorVersion, s.MinorVersion, s.DebugOnly, s.Features, s.RegUrlUsername, s.RegUrlHba
        FROM CommEhrSystem s
        WHERE (SystemID IS NULL OR s.SystemID = SystemID)
          AND (SystemGroupID IS NULL OR s.SystemGroupID = SystemGroupID)
        ORDER BY s.SystemID;
END //

-- A new system; returns its id.
CREATE PROCEDURE COMM_AddEhrSystem(IN SystemGroupID INT, IN Name VARCHAR(255), IN Custom BOOLEAN,
    IN SystemLoginURL VARCHAR(500), IN SystemAppURL VARCHAR(500), IN MajorVersion INT,
    IN MinorVersion INT, IN DebugOnly BOOLEAN, IN Features BIGINT, IN RegUrlUsername VARCHAR(500),
    IN RegUrlHba VARCHAR(500))
BEGIN
    INSERT INTO CommEhrSystem (SystemGroupID, Name, Custom, SystemLoginURL, SystemAppURL,
        MajorVersion, MinorVersion, DebugOnly, Features, RegUrlUsername, RegUrlHba)
        VALUES (SystemGroupID, Name, Custom, SystemLoginURL, COALESCE(SystemAppURL, ''),
        MajorVersion, MinorVersion, DebugOnly, Features, RegUrlUsername, RegUrlHba);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE COMM_UpdateEhrSystem(IN SystemID INT, IN SystemGroupID INT, IN Name VARCHAR(255),
    IN Custom BOOLEAN, IN SystemLoginURL VARCHAR(500), IN SystemAppURL VARCHAR(500),
    IN MajorVersion INT, IN MinorVersion INT, IN DebugOnly BOOLEAN, IN Features BIGINT,
    IN RegUrlUsername VARCHAR(500), IN RegUrlHba VARCHAR(500))
BEGIN
    UPDATE CommEhrSystem s SET s.SystemGroupID = SystemGroupID, s.Name = Name, s.Custom = Custom,
        s.SystemLoginURL = SystemLoginURL, s.SystemAppURL = COALESCE(SystemAppURL, ''),
        s.MajorVersion = MajorVersion, s.MinorVersion = MinorVersion, s.DebugOnly = DebugOnly,
        s.Features = Features, s.RegUrlUsername = RegUrlUsername, s.RegUrlHba = RegUrlHba
        WHERE s.SystemID = SystemID;
END //

-- A system and the accounts on it.
CREATE PROCEDURE COMM_DeleteEhrSystem(IN SystemID INT)
BEGIN
    DELETE a FROM CommEhrAccount a WHERE a.SystemID = SystemID;
    DELETE s FROM CommEhrSystem s WHERE s.SystemID = SystemID;
END //

-- Stores a party's account on a system (new or changed). An account made active in its group
-- leaves the party's other accounts of that group inactive: the group has one active account.
CREATE PROCEDURE COMM_SetEhrAccount(IN SystemID INT, IN PartyID BIGINT, IN ActiveInGroup BOOLEAN,
    IN HpcAuthentication BOOLEAN, IN Username VARCHAR(255), IN Password VARCHAR(1000),
    IN ActionKey VARCHAR(255), IN ActionKeyChild VARCHAR(255), IN Provisioner VARCHAR(255),
    IN EhrAccountId VARCHAR(255), IN EhrAccountCombinedName VARCHAR(500))
BEGIN
    IF ActiveInGroup THEN
        UPDATE CommEhrAccount a JOIN CommEhrSystem s ON s.SystemID = a.SystemID
            SET a.ActiveInGroup = FALSE
            WHERE a.PartyID = PartyID AND a.SystemID <> SystemID
              AND s.SystemGroupID = (SELECT g.SystemGroupID FROM CommEhrSystem g WHERE g.SystemID = SystemID);
    END IF;
    INSERT INTO CommEhrAccount (SystemID, PartyID, ActiveInGroup, HpcAuthentication, Username,
        Password, ActionKey, ActionKeyChild, Provisioner, EhrAccountId, EhrAccountCombinedName)
        VALUES (SystemID, PartyID, COALESCE(ActiveInGroup, FALSE), COALESCE(HpcAuthentication, FALSE),
        Username, Password, ActionKey, ActionKeyChild, Provisioner, EhrAccountId, EhrAccountCombinedName)
        ON DUPLICATE KEY UPDATE ActiveInGroup = VALUES(ActiveInGroup),
        HpcAuthentication = VALUES(HpcAuthentication), Username = VALUES(Username),
        Password = VALUES(Password), ActionKey = VALUES(ActionKey),
        ActionKeyChild = VALUES(ActionKeyChild), Provisioner = VALUES(Provisioner),
        EhrAccountId = VALUES(EhrAccountId), EhrAccountCombinedName = VALUES(EhrAccountCombinedName);
END //

-- A party's account on one system (SystemID given) or on each system (SystemID NULL), with the
-- system's group.
CREATE PROCEDURE COMM_GetEhrAccount(IN SystemID INT, IN PartyID BIGINT)
BEGIN
    SELECT a.SystemID, a.PartyID, a.ActiveInGroup, a.CreatedDate, a.HpcAuthentication, a.Username,
        a.Password, a.ActionKey, a.ActionKeyChild, a.Provisioner, a.EhrAccountId,
        a.EhrAccountCombinedName, s.SystemGroupID
        FROM CommEhrAccount a JOIN CommEhrSystem s ON s.SystemID = a.SystemID
        WHERE a.PartyID = PartyID AND (SystemID IS NULL OR a.SystemID = SystemID)
        ORDER BY a.SystemID;
END //

CREATE PROCEDURE COMM_DeleteEhrAccount(IN SystemID INT, IN PartyID BIGINT)
BEGIN
    DELETE a FROM CommEhrAccount a WHERE a.SystemID = SystemID AND a.PartyID = PartyID;
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- Care contracts (ServiceHost/Modules/ContractManagement over 103
-- ContractManagement/ContractDataAccess.cs). A patient participation row carries the care
-- provider and cost center of the care provider participation it is under. Lists leave out
-- deleted rows. The non-nullable dates the data layer sends (DateTime.MinValue where unset)
-- are stored as NULL. The activate/decline procedures take the ids as
-- <Participations><Participation Id=".."/>...</Participations>.
-- ---------------------------------------------------------------------------------------
DELIMITER //

CREATE FUNCTION CM_Date(d DATETIME) RETURNS DATETIME DETERMINISTIC
    RETURN IF(d < '1753-01-01', NULL, d) //

-- Whether the id is one of the <Participation Id=".."/> of the list.
CREATE FUNCTION CM_InIds(id BIGINT, ids LONGTEXT) RETURNS BOOLEAN DETERMINISTIC
    RETURN FIND_IN_SET(id, REPLACE(ExtractValue(ids, '/Participations/Participation/@Id'), ' ', ',')) > 0 //

CREATE PROCEDURE HA_GetAllCareProviderDocuments(IN CareProviderId BIGINT,
    IN IdentifyingName VARCHAR(100), IN HA_CareProvider_ContractID BIGINT)
BEGIN
    SELECT d.HA_CareProviderDocumentID, d.HA_CareProvider_ContractID,
        COALESCE(d.CareProviderId, c.CareProviderId) AS CareProviderId,
        COALESCE(d.IdentifyingName, c.IdentifyingName) AS IdentifyingName,
        d.IcfName, d.IcfValidFrom, d.DynFormRowID AS DynFormRowId, d.CreationDate
        FROM HA_CareProviderDocument d
        LEFT JOIN HA_CareProvider_Contract c ON c.PartyID = d.HA_CareProvider_ContractID
        WHERE d.Deleted IS NULL
          AND COALESCE(d.CareProviderId, c.CareProviderId) = CareProviderId
          AND (IdentifyingName IS NULL OR COALESCE(d.IdentifyingName, c.IdentifyingName) = IdentifyingName)
          AND (HA_CareProvider_ContractID IS NULL OR d.HA_CareProvider_ContractID = HA_CareProvider_ContractID)
        ORDER BY d.HA_CareProviderDocumentID;
END //

CREATE PROCEDURE HA_CreateCareProviderDocument(IN CareProviderId BIGINT, IN DynFormRowID BIGINT,
    IN IcfName VARCHAR(255), IN IdentifyingName VARCHAR(100), IN CreationDate DATETIME,
    IN IcfValidFrom DATETIME, IN HA_CareProvider_ContractID BIGINT)
BEGIN
    INSERT INTO HA_CareProviderDocument (CareProviderId, DynFormRowID, IcfName, IdentifyingName,
        CreationDate, IcfValidFrom, HA_CareProvider_ContractID)
        VALUES (CareProviderId, DynFormRowID, IcfName, IdentifyingName, CreationDate,
        CM_Date(IcfValidFrom), HA_CareProvider_ContractID);
END //

-- The document of the participation with the ICF name gets its form row, dates and deletion.
CREATE PROCEDURE HA_UpdateCareProviderDocument(IN DynFormRowID BIGINT, IN IcfName VARCHAR(255),
    IN CreationDate DATETIME, IN IcfValidFrom DATETIME, IN HA_CareProvider_ContractID BIGINT,
    IN Deleted DATETIME)
BEGIN
    UPDATE HA_CareProviderDocument d SET d.DynFormRowID = DynFormRowID,
        d.CreationDate = CreationDate, d.IcfValidFrom = CM_Date(IcfValidFrom), d.Deleted = Deleted
        WHERE d.HA_CareProvider_ContractID = HA_CareProvider_ContractID AND d.IcfName = IcfName;
END //

CREATE PROCEDURE HA_DeleteCareProviderDocuments(IN HA_CareProvider_ContractID BIGINT)
BEGIN
    DELETE d FROM HA_CareProviderDocument d
        WHERE d.HA_CareProvider_ContractID = HA_CareProvider_ContractID;
END //

CREATE PROCEDURE HA_CreateCareProvider_Contract(IN IdentifyingName VARCHAR(100),
    IN FeeAnnexIdentifyingName VARCHAR(100), IN CareProviderId BIGINT, IN RequestDate DATETIME,
    IN ParticipationFrom DATETIME, IN ParticipationUntil DATETIME,
    IN CancellationFormCompleted DATETIME, IN DispatchType VARCHAR(50), IN Deleted DATETIME,
    IN CostCenterId BIGINT, IN LANR VARCHAR(20), IN CauseOfCancellationID BIGINT)
BEGIN
    INSERT INTO HA_CareProvider_Contract (IdentifyingName, FeeAnnexIdentifyingName, CareProviderId,
        RequestDate, ParticipationFrom, ParticipationUntil, CancellationFormCompleted, DispatchType,
        Deleted, CostCenterID, LANR, CauseOfCancellationID)
        VALUES (IdentifyingName, FeeAnnexIdentifyingName, CareProviderId, CM_Date(RequestDate),
        ParticipationFrom, ParticipationUntil, CancellationFormCompleted, DispatchType, Deleted,
        CostCenterId, LANR, CauseOfCancellationID);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE HA_UpdateCareProvider_Contract(IN PartyID BIGINT, IN IdentifyingName VARCHAR(100),
    IN FeeAnnexIdentifyingName VARCHAR(100), IN CareProviderId BIGINT, IN RequestDate DATETIME,
    IN ParticipationFrom DATETIME, IN ParticipationUntil DATETIME,
    IN CancellationFormCompleted DATETIME, IN DispatchType VARCHAR(50), IN Deleted DATETIME,
    IN CostCenterId BIGINT, IN LANR VARCHAR(20), IN CauseOfCancellationID BIGINT)
BEGIN
    UPDATE HA_CareProvider_Contract c SET c.IdentifyingName = IdentifyingName,
        c.FeeAnnexIdentifyingName = FeeAnnexIdentifyingName, c.CareProviderId = CareProviderId,
        c.RequestDate = CM_Date(RequestDate), c.ParticipationFrom = ParticipationFrom,
        c.ParticipationUntil = ParticipationUntil,
        c.CancellationFormCompleted = CancellationFormCompleted, c.DispatchType = DispatchType,
        c.Deleted = Deleted, c.CostCenterID = CostCenterId, c.LANR = LANR,
        c.CauseOfCancellationID = CauseOfCancellationID
        WHERE c.PartyID = PartyID;
    SELECT PartyID;
END //

CREATE PROCEDURE HA_CreatePatient_Contract(IN IdentifyingName VARCHAR(100), IN PatientId BIGINT,
    IN PrivacyPolicyAcknowledged DATETIME, IN ParticipationFrom DATETIME,
    IN ParticipationUntil DATETIME, IN ParticipationDeclined DATETIME,
    IN CareProvider_ContractID BIGINT, IN DmpFallNummer VARCHAR(50), IN DmpFallNummerFixed DATETIME,
    IN ParticipationCancelledBy VARCHAR(50), IN PatientCancellationDate DATETIME,
    IN ParticipationRequested DATETIME, IN PseudoParticipation BOOLEAN, IN DirectActivation DATETIME,
    IN HandedOver DATETIME, IN Received DATETIME)
BEGIN
    INSERT INTO HA_Patient_Contract (IdentifyingName, PatientId, PrivacyPolicyAcknowledged,
        ParticipationFrom, ParticipationUntil, ParticipationDeclined, CareProvider_ContractID,
        DmpFallNummer, DmpFallNummerFixed, ParticipationCancelledBy, PatientCancellationDate,
        ParticipationRequested, PseudoParticipation, DirectActivation, HandedOver, Received)
        VALUES (IdentifyingName, PatientId, CM_Date(PrivacyPolicyAcknowledged), ParticipationFrom,
        ParticipationUntil, CM_Date(ParticipationDeclined), CareProvider_ContractID, DmpFallNummer,
        DmpFallNummerFixed, ParticipationCancelledBy, PatientCancellationDate,
        ParticipationRequested, COALESCE(PseudoParticipation, FALSE), CM_Date(DirectActivation),
        HandedOver, Received);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE HA_UpdatePatient_Contract(IN PartyID BIGINT, IN IdentifyingName VARCHAR(100),
    IN PatientId BIGINT, IN PrivacyPolicyAcknowledged DATETIME, IN ParticipationFrom DATETIME,
    IN ParticipationUntil DATETIME, IN ParticipationDeclined DATETIME,
    IN CareProvider_ContractID BIGINT, IN DmpFallNummer VARCHAR(50), IN DmpFallNummerFixed DATETIME,
    IN ParticipationCancelledBy VARCHAR(50), IN PatientCancellationDate DATETIME,
    IN ParticipationRequested DATETIME, IN PseudoParticipation BOOLEAN, IN DirectActivation DATETIME,
    IN HandedOver DATETIME, IN Received DATETIME)
BEGIN
    UPDATE HA_Patient_Contract p SET p.IdentifyingName = IdentifyingName, p.PatientId = PatientId,
        p.PrivacyPolicyAcknowledged = CM_Date(PrivacyPolicyAcknowledged),
        p.ParticipationFrom = ParticipationFrom, p.ParticipationUntil = ParticipationUntil,
        p.ParticipationDeclined = CM_Date(ParticipationDeclined),
        p.CareProvider_ContractID = CareProvider_ContractID, p.DmpFallNummer = DmpFallNummer,
        p.DmpFallNummerFixed = DmpFallNummerFixed, p.ParticipationCancelledBy = ParticipationCancelledBy,
        p.PatientCancellationDate = PatientCancellationDate,
        p.ParticipationRequested = ParticipationRequested,
        p.PseudoParticipation = COALESCE(PseudoParticipation, FALSE),
        p.DirectActivation = CM_Date(DirectActivation), p.HandedOver = HandedOver, p.Received = Received
        WHERE p.PartyID = PartyID;
    SELECT PartyID;
END //

-- Marks the participation deleted (now, where no date is given).
CREATE PROCEDURE HA_DeletePatient_Contract(IN PartyID BIGINT, IN Deleted DATETIME)
BEGIN
    UPDATE HA_Patient_Contract p SET p.Deleted = COALESCE(Deleted, NOW()) WHERE p.PartyID = PartyID;
END //

CREATE PROCEDURE HA_ActivatePatientParticipations(IN ParticipationIds LONGTEXT,
    IN ParticipationFrom DATETIME)
BEGIN
    UPDATE HA_Patient_Contract p SET p.ParticipationFrom = ParticipationFrom
        WHERE CM_InIds(p.PartyID, ParticipationIds);
END //

-- The data layer declines the participations of both kinds through this procedure
-- (DeclineParticipation and DeclineS3CParticipation), so it sets the date on the rows of
-- both tables with the given ids.
CREATE PROCEDURE HA_DeclinePatient_Contract(IN ParticipationIds LONGTEXT,
    IN ParticipationDeclined DATETIME)
BEGIN
    UPDATE HA_Patient_Contract p SET p.ParticipationDeclined = ParticipationDeclined
        WHERE CM_InIds(p.PartyID, ParticipationIds);
    UPDATE S3C_Patient_Contract p SET p.ParticipationDeclined = ParticipationDeclined
        WHERE CM_InIds(p.Id, ParticipationIds);
END //

CREATE PROCEDURE HA_GetPatient_Contract(IN PartyID BIGINT)
BEGIN
    SELECT p.*, c.CareProviderId, c.CostCenterID AS CostCenterId FROM HA_Patient_Contract p
        LEFT JOIN HA_CareProvider_Contract c ON c.PartyID = p.CareProvider_ContractID
        WHERE p.PartyID = PartyID;
END //

-- The patient's (or the care provider participation's) participations for the cost center;
-- each filter NULL matches all.
CREATE PROCEDURE HA_GetPatient_AllParticipations(IN PatientId BIGINT,
    IN CareProvider_ContractID BIGINT, IN CostCenterId BIGINT)
BEGIN
    SELECT p.*, c.CareProviderId, c.CostCenterID AS CostCenterId FROM HA_Patient_Contract p
        LEFT JOIN HA_CareProvider_Contract c ON c.PartyID = p.CareProvider_ContractID
        WHERE p.Deleted IS NULL
          AND (PatientId IS NULL OR p.PatientId = PatientId)
          AND (CareProvider_ContractID IS NULL OR p.CareProvider_ContractID = CareProvider_ContractID)
          AND (CostCenterId IS NULL OR c.CostCenterID = CostCenterId)
        ORDER BY p.ParticipationFrom, p.PartyID;
END //

-- Whether such a participation exists (a BOOLEAN, which the data layer casts to bool).
CREATE PROCEDURE HA_GetPatient_ExistParticipation(IN PatientId BIGINT,
    IN CareProvider_ContractID BIGINT, IN CostCenterId BIGINT)
BEGIN
    DECLARE found BOOLEAN DEFAULT EXISTS (SELECT 1 FROM HA_Patient_Contract p
        LEFT JOIN HA_CareProvider_Contract c ON c.PartyID = p.CareProvider_ContractID
        WHERE p.Deleted IS NULL
          AND (PatientId IS NULL OR p.PatientId = PatientId)
          AND (CareProvider_ContractID IS NULL OR p.CareProvider_ContractID = CareProvider_ContractID)
          AND (CostCenterId IS NULL OR c.CostCenterID = CostCenterId));
    SELECT found;
END //

-- Participations valid on the day (from its start day through its end day), neither
-- declined nor deleted.
CREATE PROCEDURE HA_GetPatient_ParticipationsActiveAtSpecificTime(IN PatientId BIGINT,
    IN CostCenterId BIGINT, IN ParticipationDate DATETIME)
BEGIN
    SELECT p.*, c.CareProviderId, c.CostCenterID AS CostCenterId FROM HA_Patient_Contract p
        LEFT JOIN HA_CareProvider_Contract c ON c.PartyID = p.CareProvider_ContractID
        WHERE p.PatientId = PatientId AND p.Deleted IS NULL AND p.ParticipationDeclined IS NULL
          AND (CostCenterId IS NULL OR c.CostCenterID = CostCenterId)
          AND DATE(p.ParticipationFrom) <= DATE(ParticipationDate)
          AND (p.ParticipationUntil IS NULL OR DATE(p.ParticipationUntil) >= DATE(ParticipationDate))
        ORDER BY p.ParticipationFrom, p.PartyID;
END //

CREATE PROCEDURE S3C_CreateCareProvider_Contract(IN CareProviderId BIGINT, IN CostCenterId BIGINT,
    IN IdentifyingName VARCHAR(100), IN ParticipationFrom DATETIME, IN ParticipationUntil DATETIME,
    IN RequestDate DATETIME, IN Deleted DATETIME, IN `Group` VARCHAR(100))
BEGIN
    INSERT INTO S3C_CareProvider_Contract (CareProviderId, CostCenterId, IdentifyingName,
        ParticipationFrom, ParticipationUntil, RequestDate, Deleted, `Group`)
        VALUES (CareProviderId, CostCenterId, IdentifyingName, ParticipationFrom, ParticipationUntil,
        CM_Date(RequestDate), Deleted, `Group`);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE S3C_UpdateCareProvider_Contract(IN Id BIGINT, IN CareProviderId BIGINT,
    IN CostCenterId BIGINT, IN IdentifyingName VARCHAR(100), IN ParticipationFrom DATETIME,
    IN ParticipationUntil DATETIME, IN RequestDate DATETIME, IN Deleted DATETIME,
    IN `Group` VARCHAR(100))
BEGIN
    UPDATE S3C_CareProvider_Contract c SET c.CareProviderId = CareProviderId,
        c.CostCenterId = CostCenterId, c.IdentifyingName = IdentifyingName,
        c.ParticipationFrom = ParticipationFrom, c.ParticipationUntil = ParticipationUntil,
        c.RequestDate = CM_Date(RequestDate), c.Deleted = Deleted, c.`Group` = `Group`
        WHERE c.Id = Id;
    SELECT Id;
END //

CREATE PROCEDURE S3C_CreatePatient_Contract(IN IdentifyingName VARCHAR(100), IN PatientId BIGINT,
    IN ParticipationFrom DATETIME, IN ParticipationUntil DATETIME, IN CareProvider_ContractID BIGINT,
    IN ParticipationCancelledBy VARCHAR(50), IN PatientCancellationDate DATETIME,
    IN ParticipationRequested DATETIME, IN DirectActivation DATETIME)
BEGIN
    INSERT INTO S3C_Patient_Contract (IdentifyingName, PatientId, ParticipationFrom,
        ParticipationUntil, CareProvider_ContractID, ParticipationCancelledBy,
        PatientCancellationDate, ParticipationRequested, DirectActivation)
        VALUES (IdentifyingName, PatientId, ParticipationFrom, ParticipationUntil,
        CareProvider_ContractID, ParticipationCancelledBy, PatientCancellationDate,
        ParticipationRequested, CM_Date(DirectActivation));
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE S3C_UpdatePatient_Contract(IN Id BIGINT, IN IdentifyingName VARCHAR(100),
    IN PatientId BIGINT, IN ParticipationFrom DATETIME, IN ParticipationUntil DATETIME,
    IN CareProvider_ContractID BIGINT, IN ParticipationCancelledBy VARCHAR(50),
    IN PatientCancellationDate DATETIME, IN ParticipationRequested DATETIME,
    IN DirectActivation DATETIME)
BEGIN
    UPDATE S3C_Patient_Contract p SET p.IdentifyingName = IdentifyingName, p.PatientId = PatientId,
        p.ParticipationFrom = ParticipationFrom, p.ParticipationUntil = ParticipationUntil,
        p.CareProvider_ContractID = CareProvider_ContractID,
        p.ParticipationCancelledBy = ParticipationCancelledBy,
        p.PatientCancellationDate = PatientCancellationDate,
        p.ParticipationRequested = ParticipationRequested,
        p.DirectActivation = CM_Date(DirectActivation)
        WHERE p.Id = Id;
    SELECT Id;
END //

CREATE PROCEDURE S3C_DeletePatient_Contract(IN Id BIGINT, IN Deleted DATETIME)
BEGIN
    UPDATE S3C_Patient_Contract p SET p.Deleted = COALESCE(Deleted, NOW()) WHERE p.Id = Id;
END //

CREATE PROCEDURE S3C_ActivatePatientParticipations(IN ParticipationIds LONGTEXT,
    IN ParticipationFrom DATETIME)
BEGIN
    UPDATE S3C_Patient_Contract p SET p.ParticipationFrom = ParticipationFrom
        WHERE CM_InIds(p.Id, ParticipationIds);
END //

CREATE PROCEDURE S3C_GetPatient_AllParticipations(IN PatientId BIGINT,
    IN CareProvider_ContractID BIGINT, IN CostCenterId BIGINT)
BEGIN
    SELECT p.*, c.CareProviderId, c.CostCenterId FROM S3C_Patient_Contract p
        LEFT JOIN S3C_CareProvider_Contract c ON c.Id = p.CareProvider_ContractID
        WHERE p.Deleted IS NULL
          AND (PatientId IS NULL OR p.PatientId = PatientId)
          AND (CareProvider_ContractID IS NULL OR p.CareProvider_ContractID = CareProvider_ContractID)
          AND (CostCenterId IS NULL OR c.CostCenterId = CostCenterId)
        ORDER BY p.ParticipationFrom, p.Id;
END //

CREATE PROCEDURE S3C_GetPatient_ParticipationsActiveAtSpecificTime(IN PatientId BIGINT,
    IN CostCenterId BIGINT, IN ParticipationDate DATETIME)
BEGIN
    SELECT p.*, c.CareProviderId, c.CostCenterId FROM S3C_Patient_Contract p
        LEFT JOIN S3C_CareProvider_Contract c ON c.Id = p.CareProvider_ContractID
        WHERE p.PatientId = PatientId AND p.Deleted IS NULL AND p.ParticipationDeclined IS NULL
          AND (CostCenterId IS NULL OR c.CostCenterId = CostCenterId)
          AND DATE(p.ParticipationFrom) <= DATE(ParticipationDate)
          AND (p.ParticipationUntil IS NULL OR DATE(p.ParticipationUntil) >= DATE(ParticipationDate))
        ORDER BY p.ParticipationFrom, p.Id;
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- The World's care providers (038 SecurityService.GetWorld; SecCareProvider).
-- ---------------------------------------------------------------------------------------
DELIMITER //

CREATE PROCEDURE SEC_GetCareProviders()
BEGIN
    SELECT c.* FROM SecCareProvider c ORDER BY c.PartyID;
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- A patient's insurance cards (103 DataAccessKvk: GetAllKvkByPatientID, GetKvkByID), which
-- the appointments of a patient read, and their online check records. The KVK table holds no
-- deleted flag, so ShowDeleted changes nothing; a card's reader (029 KVK.SetKVKData) takes
-- the columns there are.
-- ---------------------------------------------------------------------------------------
DELIMITER //

CREATE PROCEDURE PM_SelectKvk(IN PatientID BIGINT, IN ShowDeleted BOOLEAN, IN KVKID BIGINT)
BEGIN
    SELECT k.* FROM KVK k
        WHERE (PatientID IS NULL OR k.PatientID = PatientID) AND (KVKID IS NULL OR k.KVKID = KVKID)
        ORDER BY k.KVKID;
END //

-- The check records of the cards <KVKIDs><KVKID Id=".."/>...</KVKIDs>.
CREATE PROCEDURE PM_GetInsuranceCardVSD(IN KVKIDs LONGTEXT)
BEGIN
    SELECT v.IC_VSDM_ID, v.KVKID, v.ChecksumVSDUpdate, v.ErrorCodeVSDUpdate, v.StatusVSDUpdate,
        v.TimestampVSDUpdate
        FROM InsuranceCardVSD v
        WHERE FIND_IN_SET(v.KVKID, REPLACE(ExtractValue(KVKIDs, '/KVKIDs/KVKID/@Id'), ' ', ',')) > 0
        ORDER BY v.KVKID, v.TimestampVSDUpdate DESC;
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- Hypertension documentation (ServiceHost/Modules/HypertoniaDocumentation over 103
-- HypertoniaDocumentation/HypertoniaDataAccess.cs). Its patient record entry goes through the
-- patient record's procedures.
-- ---------------------------------------------------------------------------------------
DELIMITER //

-- The patient's initial (not follow-up) documentation, the latest where there are several.
CREATE PROCEDURE sp_SelectInitialHypertoniaDocumentation(IN PatientId BIGINT)
BEGIN
    SELECT d.DocId, d.PatientId, d.DoctorId, d.IsFollowUpDocumentation, d.Document
        FROM HypertoniaDocumentation d
        WHERE d.PatientId = PatientId AND NOT d.IsFollowUpDocumentation
        ORDER BY d.DocId DESC LIMIT 1;
END //

CREATE PROCEDURE sp_SelectHypertoniaDocumentation(IN DocId BIGINT)
BEGIN
    SELECT d.DocId, d.PatientId, d.DoctorId, d.IsFollowUpDocumentation, d.Document
        FROM HypertoniaDocumentation d WHERE d.DocId = DocId;
END //

CREATE PROCEDURE sp_InsertNewHypertoniaDocumentation(IN PatientId BIGINT, IN DoctorId BIGINT,
    IN IsFollowUpDocumentation BOOLEAN, IN Documentation LONGBLOB)
BEGIN
    INSERT INTO HypertoniaDocumentation (PatientId, DoctorId, IsFollowUpDocumentation, Document)
        VALUES (PatientId, DoctorId, IsFollowUpDocumentation, Documentation);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE sp_UpdateHypertoniaDocumentation(IN DocId BIGINT, IN PatientId BIGINT,
    IN DoctorId BIGINT, IN IsFollowUpDocumentation BOOLEAN, IN Document LONGBLOB)
BEGIN
    UPDATE HypertoniaDocumentation d SET d.PatientId = PatientId, d.DoctorId = DoctorId,
        d.IsFollowUpDocumentation = IsFollowUpDocumentation, d.Document = Document
        WHERE d.DocId = DocId;
END //

CREATE PROCEDURE sp_DeleteHypertoniaDocumentation(IN DocId BIGINT)
BEGIN
    DELETE d FROM HypertoniaDocumentation d WHERE d.DocId = DocId;
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- Appointment calendar (ServiceHost/Modules/Appointments over 103
-- Appointments/DataAccessAppointment.cs). The data layer passes an id only when it saves an
-- existing row (create then updates it). An appointment row carries its patient's name,
-- birth date, gender, default phone and colour; the patient's phones and insurance cards are
-- read by the patient data layer (PM_SelectKvk, not in db/ yet). Text columns the reader
-- reads without a default come back as '' where NULL.
-- ---------------------------------------------------------------------------------------
DELIMITER //

CREATE PROCEDURE APP_CreateAppointment(IN AppointmentID BIGINT, IN OrganisationID BIGINT,
    IN CostCenterId BIGINT, IN AppointmentTypeID BIGINT, IN StartDate DATETIME, IN EndDate DATETIME,
    IN Remark LONGTEXT, IN Description VARCHAR(500), IN Status INT,
    IN ParticipatingPersons VARCHAR(500), IN IsSpecial BOOLEAN, IN RessourceID BIGINT,
    IN RessourceType INT, IN PatientID BIGINT)
BEGIN
    IF AppointmentID IS NULL THEN
        INSERT INTO APP_Appointment (OrganisationID, CostCenterId, AppointmentTypeID, StartDate,
            EndDate, Remark, Description, Status, ParticipatingPersons, IsSpecial, RessourceID,
            RessourceType, PatientID)
            VALUES (OrganisationID, CostCenterId, AppointmentTypeID, StartDate, EndDate, Remark,
            Description, COALESCE(Status, 0), ParticipatingPersons, COALESCE(IsSpecial, FALSE),
            RessourceID, RessourceType, PatientID);
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    ELSE
        UPDATE APP_Appointment a SET a.CostCenterId = CostCenterId,
            a.AppointmentTypeID = AppointmentTypeID, a.StartDate = StartDate, a.EndDate = EndDate,
            a.Remark = Remark, a.Description = Description, a.Status = COALESCE(Status, 0),
            a.ParticipatingPersons = ParticipatingPersons, a.IsSpecial = COALESCE(IsSpecial, FALSE),
            a.RessourceID = RessourceID, a.RessourceType = RessourceType, a.PatientID = PatientID
            WHERE a.AppointmentID = AppointmentID AND a.OrganisationID = OrganisationID;
        SELECT AppointmentID;
    END IF;
END //

CREATE PROCEDURE APP_DeleteAppointment(IN AppointmentID BIGINT)
BEGIN
    DELETE a FROM APP_Appointment a WHERE a.AppointmentID = AppointmentID;
END //

CREATE PROCEDURE sp_DeleteAppointment(IN AppointmentID BIGINT)
BEGIN
    DELETE a FROM APP_Appointment a WHERE a.AppointmentID = AppointmentID;
END //

-- All appointments of a resource.
CREATE PROCEDURE APP_GetAppointmentsByWaitingRoom(IN RessourceID BIGINT)
BEGIN
    SELECT a.*, p.Name, p.FirstName AS Firstname, p.BirthDate AS Birthdate, p.Gender,
        p.DefaultPhoneType, p.DefaultPhoneID, p.Color, p.PatientNumber
        FROM APP_Appointment a LEFT JOIN Patient p ON p.PatientID = a.PatientID
        WHERE a.RessourceID = RessourceID
        ORDER BY a.StartDate, a.AppointmentID;
END //

-- The appointments of a cost center on the days from StartDate through EndDate, of the
-- resource (all resources where it is -1), with its blocked times (special appointments of the
-- resource or of all, -1) as appointments marked IsSpecial under their negated ID.
CREATE PROCEDURE APP_GetAppointmentsByWaitingRoomTime(IN CostCenterId BIGINT, IN RessourceID BIGINT,
    IN StartDate DATE, IN EndDate DATE)
BEGIN
    SELECT a.*, p.Name, p.FirstName AS Firstname, p.BirthDate AS Birthdate, p.Gender,
        p.DefaultPhoneType, p.DefaultPhoneID, p.Color, p.PatientNumber
        FROM APP_Appointment a LEFT JOIN Patient p ON p.PatientID = a.PatientID
        WHERE a.CostCenterId = CostCenterId AND (RessourceID = -1 OR a.RessourceID = RessourceID)
          AND DATE(a.StartDate) <= EndDate AND DATE(a.EndDate) >= StartDate
    UNION ALL
    SELECT -s.AppointmentSpecialID, s.OrganisationID, s.CostCenterId, NULL, s.StartDate, s.EndDate,
        s.Remark, s.Description, 0, NULL, TRUE, s.RessourceID, 0, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL
        FROM APP_SpecialAppointment s
        WHERE s.CostCenterId = CostCenterId AND (RessourceID = -1 OR s.RessourceID IN (RessourceID, -1))
          AND DATE(s.StartDate) <= EndDate AND DATE(s.EndDate) >= StartDate
        ORDER BY 5, 1;
END //

CREATE PROCEDURE APP_GetAppointmentsByPatientID(IN PatientID BIGINT)
BEGIN
    SELECT a.*, p.Name, p.FirstName AS Firstname, p.BirthDate AS Birthdate, p.Gender,
        p.DefaultPhoneType, p.DefaultPhoneID, p.Color, p.PatientNumber
        FROM APP_Appointment a LEFT JOIN Patient p ON p.PatientID = a.PatientID
        WHERE a.PatientID = PatientID
        ORDER BY a.StartDate, a.AppointmentID;
END //

-- A user's appointments in the period, then the number of them per appointment type.
CREATE PROCEDURE APP_GetAppointmentsByUser(IN RessourceID BIGINT, IN `From` DATETIME,
    IN Until DATETIME)
BEGIN
    SELECT a.* FROM APP_Appointment a
        WHERE a.RessourceID = RessourceID AND a.StartDate < Until AND a.EndDate > `From`
        ORDER BY a.StartDate, a.AppointmentID;
    SELECT t.AppointmentTypeID AS AppointmentTypeId, COALESCE(t.ShortName, '') AS ShortName,
        a.RessourceID, COUNT(*) AS Quantity
        FROM APP_Appointment a JOIN APP_AppointmentType t ON t.AppointmentTypeID = a.AppointmentTypeID
        WHERE a.RessourceID = RessourceID AND a.StartDate < Until AND a.EndDate > `From`
        GROUP BY t.AppointmentTypeID, t.ShortName, a.RessourceID
        ORDER BY t.AppointmentTypeID;
END //

CREATE PROCEDURE APP_CreateSpecialAppointment(IN AppointmentSpecialID BIGINT,
    IN OrganisationID BIGINT, IN CostCenterId BIGINT, IN RessourceID BIGINT,
    IN Description VARCHAR(500), IN Remark LONGTEXT, IN StartDate DATETIME, IN EndDate DATETIME)
BEGIN
    IF AppointmentSpecialID IS NULL THEN
        INSERT INTO APP_SpecialAppointment (OrganisationID, CostCenterId, RessourceID, Description,
            Remark, StartDate, EndDate)
            VALUES (OrganisationID, CostCenterId, RessourceID, Description, Remark, StartDate, EndDate);
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    ELSE
        UPDATE APP_SpecialAppointment s SET s.CostCenterId = CostCenterId, s.RessourceID = RessourceID,
            s.Description = Description, s.Remark = Remark, s.StartDate = StartDate, s.EndDate = EndDate
            WHERE s.AppointmentSpecialID = AppointmentSpecialID AND s.OrganisationID = OrganisationID;
        SELECT AppointmentSpecialID;
    END IF;
END //

-- The special appointments of the cost center (of all, where none is given) on the days from
-- StartDate through EndDate.
CREATE PROCEDURE APP_GetSpecialAppointmentsByTime(IN CostCenterId BIGINT, IN StartDate DATE,
    IN EndDate DATE)
BEGIN
    SELECT s.* FROM APP_SpecialAppointment s
        WHERE (CostCenterId IS NULL OR s.CostCenterId = CostCenterId) AND DATE(s.StartDate) <= EndDate AND DATE(s.EndDate) >= StartDate
        ORDER BY s.StartDate, s.AppointmentSpecialID;
END //

CREATE PROCEDURE APP_DeleteSpecialAppointment(IN AppointmentSpecialID BIGINT)
BEGIN
    DELETE s FROM APP_SpecialAppointment s WHERE s.AppointmentSpecialID = AppointmentSpecialID;
END //

CREATE PROCEDURE APP_GetAppointmentTypes(IN OrganisationID BIGINT)
BEGIN
    SELECT t.AppointmentTypeID, COALESCE(t.Name, '') AS Name, COALESCE(t.ShortName, '') AS ShortName,
        COALESCE(t.Description, '') AS Description, t.Color, t.Duration
        FROM APP_AppointmentType t WHERE t.OrganisationID = OrganisationID
        ORDER BY t.Name, t.AppointmentTypeID;
END //

CREATE PROCEDURE APP_CreateAppointmentType(IN AppointmentTypeID BIGINT, IN OrganisationID BIGINT,
    IN Name VARCHAR(100), IN ShortName VARCHAR(20), IN Description VARCHAR(500), IN Color INT,
    IN Duration INT)
BEGIN
    IF AppointmentTypeID IS NULL THEN
        INSERT INTO APP_AppointmentType (OrganisationID, Name, ShortName, Description, Color, Duration)
            VALUES (OrganisationID, Name, ShortName, Description, COALESCE(Color, 0), Duration);
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    ELSE
        UPDATE APP_AppointmentType t SET t.Name = Name, t.ShortName = ShortName,
            t.Description = Description, t.Color = COALESCE(Color, 0), t.Duration = Duration
            WHERE t.AppointmentTypeID = AppointmentTypeID AND t.OrganisationID = OrganisationID;
        SELECT AppointmentTypeID;
    END IF;
END //

CREATE PROCEDURE APP_DeleteAppointmentType(IN AppointmentTypeID BIGINT)
BEGIN
    DELETE t FROM APP_AppointmentType t WHERE t.AppointmentTypeID = AppointmentTypeID;
END //

-- The user's calendar settings (none: no row).
CREATE PROCEDURE APP_GetScheduleProperties(IN OrganisationID BIGINT, IN PartyId BIGINT)
BEGIN
    SELECT s.* FROM APP_Schedule s WHERE s.OrganisationID = OrganisationID AND s.PartyId = PartyId;
END //

-- Stores the user's settings (one row a user); returns the schedule's id.
CREATE PROCEDURE APP_SaveScheduleProperties(IN ScheduleID BIGINT, IN OrganisationID BIGINT,
    IN PartyId BIGINT, IN DayStartsAt DATETIME, IN DayEndsAt DATETIME,
    IN ShowDaysWithoutConsultation BOOLEAN, IN TimeSlice INT, IN ColumnsPerDay INT,
    IN SchedulingConflict INT, IN OutOfConsultationHours INT, IN PatientSchedulingConflict INT,
    IN DefaultView INT, IN WriteProtocol BOOLEAN, IN NoQuestionWhenMWR BOOLEAN)
BEGIN
    INSERT INTO APP_Schedule (OrganisationID, PartyId, DayStartsAt, DayEndsAt,
        ShowDaysWithoutConsultation, TimeSlice, ColumnsPerDay, SchedulingConflict,
        OutOfConsultationHours, PatientSchedulingConflict, DefaultView, WriteProtocol, NoQuestionWhenMWR)
        VALUES (OrganisationID, PartyId, DayStartsAt, DayEndsAt, ShowDaysWithoutConsultation,
        TimeSlice, ColumnsPerDay, SchedulingConflict, OutOfConsultationHours,
        PatientSchedulingConflict, DefaultView, WriteProtocol, NoQuestionWhenMWR)
        ON DUPLICATE KEY UPDATE DayStartsAt = VALUES(DayStartsAt), DayEndsAt = VALUES(DayEndsAt),
        ShowDaysWithoutConsultation = VALUES(ShowDaysWithoutConsultation),
        TimeSlice = VALUES(TimeSlice), ColumnsPerDay = VALUES(ColumnsPerDay),
        SchedulingConflict = VALUES(SchedulingConflict),
        OutOfConsultationHours = VALUES(OutOfConsultationHours),
        PatientSchedulingConflict = VALUES(PatientSchedulingConflict),
        DefaultView = VALUES(DefaultView), WriteProtocol = VALUES(WriteProtocol),
        NoQuestionWhenMWR = VALUES(NoQuestionWhenMWR);
    SELECT s.ScheduleID FROM APP_Schedule s WHERE s.OrganisationID = OrganisationID AND s.PartyId = PartyId;
END //

CREATE PROCEDURE APP_SaveScheduleWorkingHour(IN ScheduleID BIGINT, IN WeekDay INT,
    IN StartsAt DATETIME, IN EndsAt DATETIME)
BEGIN
    INSERT INTO APP_ScheduleWorkingHour (ScheduleID, WeekDay, StartsAt, EndsAt)
        VALUES (ScheduleID, WeekDay, StartsAt, EndsAt);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE APP_GetScheduleWorkingHours(IN ScheduleID BIGINT)
BEGIN
    SELECT w.WeekDay, w.StartsAt, w.EndsAt FROM APP_ScheduleWorkingHour w
        WHERE w.ScheduleID = ScheduleID ORDER BY w.WeekDay, w.StartsAt;
END //

CREATE PROCEDURE APP_DeleteScheduleWorkingHours(IN ScheduleID BIGINT)
BEGIN
    DELETE w FROM APP_ScheduleWorkingHour w WHERE w.ScheduleID = ScheduleID;
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- Forms (ServiceHost/Modules/Forms over 103 Forms/FormularDatabaseAccess.cs): templates,
-- their instances, print jobs and element mappings. Inserts return the new row's id. A
-- template saved under a name that templates have already keeps them for their instances
-- but marks them deleted (sp_DeleteObsoleteFormTemplates); a template is found by name as the
-- newest one not deleted; deleted templates no instance refers to are removed
-- (sp_RemoveUnusedFormTemplates). A form instance arrives as the XML document
-- FormularDatabaseAccess.SaveFormularInstances builds (forminstance/sheets/sheet/pages/page/
-- elements/element, child elements nested in their element); each instance is stored as a
-- new row with its sheets, pages and elements (a changed form a new version, which names
-- the original as originalid), and the answer names each instance's hash and new id.
-- ---------------------------------------------------------------------------------------
DELIMITER //

CREATE PROCEDURE sp_DeleteObsoleteFormTemplates(IN name VARCHAR(255))
BEGIN
    UPDATE FormTemplate t SET t.IsDeleted = TRUE WHERE t.Name = name;
END //

CREATE PROCEDURE sp_InsertFormTemplate(IN name VARCHAR(255), IN className VARCHAR(500),
    IN formSize INT, IN isDeleted BOOLEAN, IN formType INT)
BEGIN
    INSERT INTO FormTemplate (Name, ClassName, FormSize, IsDeleted, FormType)
        VALUES (name, className, COALESCE(formSize, 0), COALESCE(isDeleted, FALSE), COALESCE(formType, 0));
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE sp_InsertFormTemplatePrintSettings(IN fontName VARCHAR(100), IN fontSize DOUBLE,
    IN fontWeight VARCHAR(50), IN fontStyle VARCHAR(50), IN printBackgroundImage BOOLEAN,
    IN formTemplateID BIGINT, IN diagnosisTextKV INT, IN diagnosisTextBG INT,
    IN diagnosisTextPriv INT, IN standardOutputDevice INT, IN printStamp BOOLEAN, IN printDate BOOLEAN)
BEGIN
    INSERT INTO FormTemplatePrintSettings (FontName, FontSize, FontWeight, FontStyle,
        PrintBackgroundImage, FormTemplateID, DiagnosisTextKV, DiagnosisTextBG, DiagnosisTextPriv,
        StandardOutputDevice, PrintStamp, PrintDate)
        VALUES (fontName, fontSize, fontWeight, fontStyle, COALESCE(printBackgroundImage, FALSE),
            formTemplateID, COALESCE(diagnosisTextKV, 0), COALESCE(diagnosisTextBG, 0),
            COALESCE(diagnosisTextPriv, 0), COALESCE(standardOutputDevice, 0),
            COALESCE(printStamp, TRUE), COALESCE(printDate, TRUE));
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE sp_InsertFormTemplatePrinterSettings(IN formTemplatePrintSettingsID BIGINT,
    IN deviationLeftCorner INT, IN deviationUpCorner INT, IN margins LONGTEXT,
    IN printerName VARCHAR(255), IN landscapeOrientation BOOLEAN, IN paperSize LONGTEXT,
    IN paperSources LONGTEXT, IN paperSource LONGTEXT, IN isStationPrinter BOOLEAN)
BEGIN
    INSERT INTO FormTemplatePrinterSettings (FormTemplatePrintSettingsID, DeviationLeftCorner,
        DeviationUpCorner, Margins, PrinterName, LandscapeOrientation, PaperSize, PaperSources,
        PaperSource, IsStationPrinter)
        VALUES (formTemplatePrintSettingsID, COALESCE(deviationLeftCorner, 0),
            COALESCE(deviationUpCorner, 0), margins, printerName, COALESCE(landscapeOrientation, FALSE),
            paperSize, paperSources, paperSource, COALESCE(isStationPrinter, FALSE));
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE sp_InsertFormTemplateSheet(IN formTemplateID BIGINT, IN sheetNumber INT)
BEGIN
    INSERT INTO FormTemplateSheet (FormTemplateID, SheetNumber) VALUES (formTemplateID, sheetNumber);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE sp_InsertFormTemplatePage(IN isFrontPage BOOLEAN, IN formTemplateSheetID BIGINT,
    IN backgroundImage LONGBLOB, IN className VARCHAR(500), IN size LONGTEXT, IN isLandscape BOOLEAN)
BEGIN
    INSERT INTO FormTemplatePage (IsFrontPage, FormTemplateSheetID, BackgroundImage, ClassName, Size, IsLandscape)
        VALUES (COALESCE(isFrontPage, TRUE), formTemplateSheetID, backgroundImage, className, size,
            COALESCE(isLandscape, FALSE));
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE sp_InsertFormTemplateElement(IN name VARCHAR(255), IN className VARCHAR(500),
    IN formTemplatePageID BIGINT, IN location LONGTEXT, IN parentFormTemplateElementID BIGINT, IN type INT)
BEGIN
    INSERT INTO FormTemplateElement (Name, ClassName, FormTemplatePageID, Location, ParentFormTemplateElementID, Type)
        VALUES (name, className, formTemplatePageID, location, parentFormTemplateElementID, COALESCE(type, 0));
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE sp_InsertFormTemplateElementPrintSettings(IN location LONGTEXT,
    IN fontName VARCHAR(100), IN fontSize DOUBLE, IN fontWeight VARCHAR(50), IN fontStyle VARCHAR(50),
    IN printText BOOLEAN, IN formTemplateElementID BIGINT, IN printArea LONGTEXT, IN alignment INT)
BEGIN
    INSERT INTO FormTemplateElementPrintSettings (Location, FontName, FontSize, FontWeight, FontStyle,
        PrintText, FormTemplateElementID, PrintArea, Alignment)
        VALUES (location, fontName, fontSize, fontWeight, fontStyle, COALESCE(printText, TRUE),
            formTemplateElementID, printArea, COALESCE(alignment, 0));
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

-- The template's id under its name: the newest one not deleted.
CREATE PROCEDURE sp_GetFormTemplateFromTemplateName(IN name VARCHAR(255))
BEGIN
    SELECT t.FormTemplateID AS formtemplateid FROM FormTemplate t
        WHERE t.Name = name AND t.IsDeleted = FALSE ORDER BY t.FormTemplateID DESC LIMIT 1;
END //

-- The tables of one template in the order FormularDatabaseAccess.GetFormularTemplate reads
-- them: body; with its full content the print settings (when asked), sheets, pages, elements
-- and the elements' print settings (when asked). Background images only when asked.
CREATE PROCEDURE sp_FormTemplateTables(IN templateID BIGINT, IN fullContentRequired BOOLEAN,
    IN backgroundImageRequired BOOLEAN, IN printSettingsRequired BOOLEAN)
BEGIN
    SELECT t.FormTemplateID AS formtemplateid, t.Name AS name, t.ClassName AS classname,
        t.FormSize AS formsize, t.IsDeleted AS isdeleted, t.FormType AS formtype
        FROM FormTemplate t WHERE t.FormTemplateID = templateID;
    IF fullContentRequired THEN
        IF printSettingsRequired THEN
            SELECT p.FormTemplatePrintSettingsID AS formtemplateprintsettingsid, p.FontName AS fontname,
                p.FontSize AS fontsize, p.FontWeight AS fontweight, p.FontStyle AS fontstyle,
                p.PrintBackgroundImage AS printbackgroundimage, p.FormTemplateID AS formtemplateid,
                p.DiagnosisTextKV AS diagnosistextkv, p.DiagnosisTextBG AS diagnosistextbg,
                p.DiagnosisTextPriv AS diagnosistextpriv, p.StandardOutputDevice AS standardoutputdevice,
                p.PrintStamp AS printstamp, p.PrintDate AS printdate
                FROM FormTemplatePrintSettings p WHERE p.FormTemplateID = templateID
                ORDER BY p.FormTemplatePrintSettingsID DESC LIMIT 1;
        END IF;
        SELECT s.FormTemplateSheetID AS formtemplatesheetid, s.FormTemplateID AS formtemplateid,
            s.SheetNumber AS sheetnumber
            FROM FormTemplateSheet s WHERE s.FormTemplateID = templateID ORDER BY s.SheetNumber, s.FormTemplateSheetID;
        SELECT g.FormTemplatePageID AS formtemplatepageid, g.IsFrontPage AS isfrontpage,
            g.FormTemplateSheetID AS formtemplatesheetid,
            CASE WHEN backgroundImageRequired THEN g.BackgroundImage END AS backgroundimage,
            g.ClassName AS classname, g.Size AS size, g.IsLandscape AS islandscape
            FROM FormTemplatePage g JOIN FormTemplateSheet s ON s.FormTemplateSheetID = g.FormTemplateSheetID
            WHERE s.FormTemplateID = templateID ORDER BY g.FormTemplatePageID;
        SELECT e.FormTemplateElementID AS formtemplateelementid, e.Name AS name, e.ClassName AS classname,
            e.FormTemplatePageID AS formtemplatepageid, e.Location AS location,
            e.ParentFormTemplateElementID AS parentformtemplateelementid, e.Type AS type
            FROM FormTemplateElement e JOIN FormTemplatePage g ON g.FormTemplatePageID = e.FormTemplatePageID
            JOIN FormTemplateSheet s ON s.FormTemplateSheetID = g.FormTemplateSheetID
            WHERE s.FormTemplateID = templateID ORDER BY e.FormTemplateElementID;
        IF printSettingsRequired THEN
            SELECT p.FormTemplateElementPrintSettingsID AS formtemplateelementprintsettingsid,
                p.Location AS location, p.FontName AS fontname, p.FontSize AS fontsize,
                p.FontWeight AS fontweight, p.FontStyle AS fontstyle, p.PrintText AS printtext,
                p.FormTemplateElementID AS formtemplateelementid, p.PrintArea AS printarea,
                p.Alignment AS alignment
                FROM FormTemplateElementPrintSettings p
                JOIN FormTemplateElement e ON e.FormTemplateElementID = p.FormTemplateElementID
                JOIN FormTemplatePage g ON g.FormTemplatePageID = e.FormTemplatePageID
                JOIN FormTemplateSheet s ON s.FormTemplateSheetID = g.FormTemplateSheetID
                WHERE s.FormTemplateID = templateID ORDER BY p.FormTemplateElementPrintSettingsID;
        END IF;
    END IF;
END //

-- A template by id, else the newest not deleted of the name.
CREATE PROCEDURE sp_GetFormTemplate(IN templatename VARCHAR(255), IN templateID BIGINT,
    IN fullContentRequired BOOLEAN, IN backgroundImageRequired BOOLEAN, IN printSettingsRequired BOOLEAN)
BEGIN
    DECLARE id BIGINT DEFAULT templateID;
    IF id IS NULL THEN
        SELECT t.FormTemplateID INTO id FROM FormTemplate t
            WHERE t.Name = templatename AND t.IsDeleted = FALSE ORDER BY t.FormTemplateID DESC LIMIT 1;
    END IF;
    CALL sp_FormTemplateTables(id, fullContentRequired, backgroundImageRequired, printSettingsRequired);
END //

-- An instance: its template's tables (when asked; with the full content always), then the
-- instance's body and, with its full content, its sheets, pages and elements.
CREATE PROCEDURE sp_GetFormInstance(IN instanceid BIGINT, IN fullcontentrequired BOOLEAN,
    IN templatedatarequired BOOLEAN, IN backgroundImageRequired BOOLEAN, IN printsettingsrequired BOOLEAN)
BEGIN
    DECLARE templateID BIGINT DEFAULT NULL;
    SELECT i.FormTemplateID INTO templateID FROM FormInstance i WHERE i.FormInstanceID = instanceid;
    IF templatedatarequired OR fullcontentrequired THEN
        CALL sp_FormTemplateTables(templateID, fullcontentrequired, backgroundImageRequired, printsettingsrequired);
    END IF;
    SELECT i.FormInstanceID AS forminstanceid, i.FormTemplateID AS formtemplateid,
        i.OriginalFormInstanceID AS originalforminstanceid, i.CreationDate AS creationdate,
        i.ModificationDate AS modificationdate, i.Description AS description, i.PatientID AS patientid,
        i.EgkExportDate AS egkexportdate, i.PrintDate AS printdate, i.FulfilsVaendg AS fulfilsvaendg
        FROM FormInstance i WHERE i.FormInstanceID = instanceid;
    IF fullcontentrequired THEN
        SELECT s.FormInstanceSheetID AS forminstancesheetid, s.FormInstanceID AS forminstanceid,
            s.FormTemplateSheetID AS formtemplatesheetid, ts.SheetNumber AS sheetnumber
            FROM FormInstanceSheet s JOIN FormTemplateSheet ts ON ts.FormTemplateSheetID = s.FormTemplateSheetID
            WHERE s.FormInstanceID = instanceid ORDER BY ts.SheetNumber, s.FormInstanceSheetID;
        SELECT p.FormInstancePageID AS forminstancepageid, p.FormInstanceSheetID AS forminstancesheetid,
            p.FormTemplatePageID AS formtemplatepageid, tp.FormTemplateSheetID AS formtemplatesheetid,
            tp.IsFrontPage AS isfrontpage
            FROM FormInstancePage p JOIN FormInstanceSheet s ON s.FormInstanceSheetID = p.FormInstanceSheetID
            JOIN FormTemplatePage tp ON tp.FormTemplatePageID = p.FormTemplatePageID
            WHERE s.FormInstanceID = instanceid ORDER BY p.FormInstancePageID;
        SELECT e.FormInstanceElementID AS forminstanceelementid, e.Value AS value,
            e.FormInstancePageID AS forminstancepageid, e.FormTemplateElementID AS formtemplateelementid,
            e.ParentFormInstanceElementID AS parentforminstanceelementid, e.Data AS data,
            te.FormTemplatePageID AS formtemplatepageid
            FROM FormInstanceElement e JOIN FormInstancePage p ON p.FormInstancePageID = e.FormInstancePageID
            JOIN FormInstanceSheet s ON s.FormInstanceSheetID = p.FormInstanceSheetID
            JOIN FormTemplateElement te ON te.FormTemplateElementID = e.FormTemplateElementID
            WHERE s.FormInstanceID = instanceid ORDER BY e.FormInstanceElementID;
    END IF;
END //

-- An attribute of the node at path, NULL where the node lacks it (ExtractValue leaves the
-- XML writer's character references as they are: they are resolved here).
CREATE FUNCTION fn_FormXmlAttribute(doc LONGTEXT, path VARCHAR(2000), attribute VARCHAR(50))
    RETURNS LONGTEXT DETERMINISTIC
BEGIN
    IF ExtractValue(doc, CONCAT('count(', path, '/@', attribute, ')')) = 0 THEN
        RETURN NULL;
    END IF;
    RETURN REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(
        ExtractValue(doc, CONCAT(path, '/@', attribute)),
        '&lt;', '<'), '&gt;', '>'), '&quot;', '"'), '&apos;', ''''),
        '&#xA;', CHAR(10)), '&#xD;', CHAR(13)), '&#x9;', CHAR(9)), '&amp;', '&');
END //

CREATE FUNCTION fn_FormXmlDate(value VARCHAR(50)) RETURNS DATETIME DETERMINISTIC
BEGIN
    RETURN STR_TO_DATE(value, '%Y%m%d %H:%i:%s');
END //

CREATE PROCEDURE sp_SaveFormInstances(IN forminstances LONGTEXT)
BEGIN
    DECLARE i, j, k, m, n INT;
    DECLARE ipath, spath, ppath, epath VARCHAR(2000);
    DECLARE instanceID, sheetID, pageID, parentID, elementID, queued BIGINT;
    DECLARE answer LONGTEXT DEFAULT '';
    CREATE TEMPORARY TABLE IF NOT EXISTS FormElementQueue (
        QueueID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY, Path VARCHAR(2000) NOT NULL,
        PageID BIGINT NOT NULL, ParentID BIGINT NULL);
    DELETE FROM FormElementQueue;
    SET i = 1;
    WHILE i <= ExtractValue(forminstances, 'count(/forminstances/forminstance)') DO
        SET ipath = CONCAT('/forminstances/forminstance[', i, ']');
        INSERT INTO FormInstance (Name, FormTemplateID, OriginalFormInstanceID, CreationDate,
            ModificationDate, Description, PatientID, EgkExportDate, PrintDate, FulfilsVaendg)
            VALUES (fn_FormXmlAttribute(forminstances, ipath, 'name'),
                fn_FormXmlAttribute(forminstances, ipath, 'templateid'),
                fn_FormXmlAttribute(forminstances, ipath, 'originalid'),
                fn_FormXmlDate(fn_FormXmlAttribute(forminstances, ipath, 'creationdate')),
                fn_FormXmlDate(fn_FormXmlAttribute(forminstances, ipath, 'modificationdate')),
                fn_FormXmlAttribute(forminstances, ipath, 'description'),
                fn_FormXmlAttribute(forminstances, ipath, 'patientid'),
                fn_FormXmlDate(fn_FormXmlAttribute(forminstances, ipath, 'egkexportdate')),
                fn_FormXmlDate(fn_FormXmlAttribute(forminstances, ipath, 'printdate')),
                COALESCE(fn_FormXmlAttribute(forminstances, ipath, 'fulfilsvaendg'), '0') = '1');
        SET instanceID = LAST_INSERT_ID();
        SET answer = CONCAT(answer, '<forminstance hash="', fn_FormXmlAttribute(forminstances, ipath, 'hash'),
            '" id="', instanceID, '"/>');
        SET j = 1;
        WHILE j <= ExtractValue(forminstances, CONCAT('count(', ipath, '/sheets/sheet)')) DO
            SET spath = CONCAT(ipath, '/sheets/sheet[', j, ']');
            INSERT INTO FormInstanceSheet (FormInstanceID, FormTemplateSheetID)
                VALUES (instanceID, fn_FormXmlAttribute(forminstances, spath, 'templateid'));
            SET sheetID = LAST_INSERT_ID();
            SET k = 1;
            WHILE k <= ExtractValue(forminstances, CONCAT('count(', spath, '/pages/page)')) DO
                SET ppath = CONCAT(spath, '/pages/page[', k, ']');
                INSERT INTO FormInstancePage (FormInstanceSheetID, FormTemplatePageID)
                    VALUES (sheetID, fn_FormXmlAttribute(forminstances, ppath, 'templateid'));
                INSERT INTO FormElementQueue (Path, PageID, ParentID)
                    VALUES (CONCAT(ppath, '/elements/element'), LAST_INSERT_ID(), NULL);
                SET k = k + 1;
            END WHILE;
            SET j = j + 1;
        END WHILE;
        SET i = i + 1;
    END WHILE;
    -- The elements level by level: each queued path names the elements under one page or one
    -- element; an element's children are queued with its new id as their parent.
    SET queued = (SELECT MIN(q.QueueID) FROM FormElementQueue q);
    WHILE queued IS NOT NULL DO
        SELECT q.Path, q.PageID, q.ParentID INTO epath, pageID, parentID FROM FormElementQueue q WHERE q.QueueID = queued;
        SET n = ExtractValue(forminstances, CONCAT('count(', epath, ')'));
        SET m = 1;
        WHILE m <= n DO
            INSERT INTO FormInstanceElement (FormInstancePageID, FormTemplateElementID,
                ParentFormInstanceElementID, Value, Data)
                VALUES (pageID, fn_FormXmlAttribute(forminstances, CONCAT(epath, '[', m, ']'), 'templateid'), parentID,
                    fn_FormXmlAttribute(forminstances, CONCAT(epath, '[', m, ']'), 'value'),
                    fn_FormXmlAttribute(forminstances, CONCAT(epath, '[', m, ']'), 'data'));
            SET elementID = LAST_INSERT_ID();
            IF ExtractValue(forminstances, CONCAT('count(', epath, '[', m, ']/elements/element)')) > 0 THEN
                INSERT INTO FormElementQueue (Path, PageID, ParentID)
                    VALUES (CONCAT(epath, '[', m, ']/elements/element'), pageID, elementID);
            END IF;
            SET m = m + 1;
        END WHILE;
        DELETE FROM FormElementQueue WHERE QueueID = queued;
        SET queued = (SELECT MIN(q.QueueID) FROM FormElementQueue q);
    END WHILE;
    SELECT CONCAT('<forminstances>', answer, '</forminstances>');
END //

CREATE PROCEDURE sp_UpdateFormTemplateByID(IN name VARCHAR(255), IN className VARCHAR(500),
    IN formSize INT, IN isDeleted BOOLEAN, IN formType INT, IN formTemplateID BIGINT)
BEGIN
    UPDATE FormTemplate t SET t.Name = name, t.ClassName = className, t.FormSize = COALESCE(formSize, 0),
        t.IsDeleted = COALESCE(isDeleted, FALSE), t.FormType = COALESCE(formType, 0)
        WHERE t.FormTemplateID = formTemplateID;
END //

CREATE PROCEDURE sp_UpdateFormTemplatePrintSettingsByID(IN fontName VARCHAR(100), IN fontSize DOUBLE,
    IN fontWeight VARCHAR(50), IN fontStyle VARCHAR(50), IN printBackgroundImage BOOLEAN,
    IN formTemplateID BIGINT, IN diagnosisTextKV INT, IN diagnosisTextBG INT,
    IN diagnosisTextPriv INT, IN standardOutputDevice INT, IN printStamp BOOLEAN, IN printDate BOOLEAN,
    IN formTemplatePrintSettingsID BIGINT)
BEGIN
    UPDATE FormTemplatePrintSettings p SET p.FontName = fontName, p.FontSize = fontSize,
        p.FontWeight = fontWeight, p.FontStyle = fontStyle,
        p.PrintBackgroundImage = COALESCE(printBackgroundImage, FALSE), p.FormTemplateID = formTemplateID,
        p.DiagnosisTextKV = COALESCE(diagnosisTextKV, 0), p.DiagnosisTextBG = COALESCE(diagnosisTextBG, 0),
        p.DiagnosisTextPriv = COALESCE(diagnosisTextPriv, 0),
        p.StandardOutputDevice = COALESCE(standardOutputDevice, 0),
        p.PrintStamp = COALESCE(printStamp, TRUE), p.PrintDate = COALESCE(printDate, TRUE)
        WHERE p.FormTemplatePrintSettingsID = formTemplatePrintSettingsID;
END //

CREATE PROCEDURE sp_UpdateFormTemplatePrinterSettingsByID(IN formTemplatePrintSettingsID BIGINT,
    IN deviationLeftCorner INT, IN deviationUpCorner INT, IN margins LONGTEXT,
    IN printerName VARCHAR(255), IN landscapeOrientation BOOLEAN, IN paperSize LONGTEXT,
    IN paperSources LONGTEXT, IN paperSource LONGTEXT, IN formTemplatePrinterSettingsID BIGINT,
    IN isStationPrinter BOOLEAN)
BEGIN
    UPDATE FormTemplatePrinterSettings p SET p.FormTemplatePrintSettingsID = formTemplatePrintSettingsID,
        p.DeviationLeftCorner = COALESCE(deviationLeftCorner, 0), p.DeviationUpCorner = COALESCE(deviationUpCorner, 0),
        p.Margins = margins, p.PrinterName = printerName,
        p.LandscapeOrientation = COALESCE(landscapeOrientation, FALSE), p.PaperSize = paperSize,
        p.PaperSources = paperSources, p.PaperSource = paperSource,
        p.IsStationPrinter = COALESCE(isStationPrinter, FALSE)
        WHERE p.FormTemplatePrinterSettingsID = formTemplatePrinterSettingsID;
END //

CREATE PROCEDURE sp_UpdateFormTemplateSheetByID(IN formID BIGINT, IN sheetNumber INT, IN formTemplateSheetID BIGINT)
BEGIN
    UPDATE FormTemplateSheet s SET s.FormTemplateID = formID, s.SheetNumber = sheetNumber
        WHERE s.FormTemplateSheetID = formTemplateSheetID;
END //

CREATE PROCEDURE sp_UpdateFormTemplatePageByID(IN isFrontPage BOOLEAN, IN formTemplateSheetID BIGINT,
    IN backgroundImage LONGBLOB, IN className VARCHAR(500), IN size LONGTEXT, IN isLandscape BOOLEAN,
    IN formTemplatePageID BIGINT)
BEGIN
    UPDATE FormTemplatePage g SET g.IsFrontPage = COALESCE(isFrontPage, TRUE),
        g.FormTemplateSheetID = formTemplateSheetID, g.BackgroundImage = backgroundImage,
        g.ClassName = className, g.Size = size, g.IsLandscape = COALESCE(isLandscape, FALSE)
        WHERE g.FormTemplatePageID = formTemplatePageID;
END //

CREATE PROCEDURE sp_UpdateFormTemplateElementByID(IN name VARCHAR(255), IN className VARCHAR(500),
    IN formTemplatePageID BIGINT, IN location LONGTEXT, IN parentFormTemplateElementID BIGINT,
    IN type INT, IN formTemplateElementID BIGINT)
BEGIN
    UPDATE FormTemplateElement e SET e.Name = name, e.ClassName = className,
        e.FormTemplatePageID = formTemplatePageID, e.Location = location,
        e.ParentFormTemplateElementID = parentFormTemplateElementID, e.Type = COALESCE(type, 0)
        WHERE e.FormTemplateElementID = formTemplateElementID;
END //

CREATE PROCEDURE sp_UpdateFormTemplateElementPrintSettingsByID(IN location LONGTEXT,
    IN fontName VARCHAR(100), IN fontSize DOUBLE, IN fontWeight VARCHAR(50), IN fontStyle VARCHAR(50),
    IN printText BOOLEAN, IN formTemplateElementID BIGINT, IN printArea LONGTEXT, IN alignment INT,
    IN formTemplateElementPrintSettingsID BIGINT)
BEGIN
    UPDATE FormTemplateElementPrintSettings p SET p.Location = location, p.FontName = fontName,
        p.FontSize = fontSize, p.FontWeight = fontWeight, p.FontStyle = fontStyle,
        p.PrintText = COALESCE(printText, TRUE), p.FormTemplateElementID = formTemplateElementID,
        p.PrintArea = printArea, p.Alignment = COALESCE(alignment, 0)
        WHERE p.FormTemplateElementPrintSettingsID = formTemplateElementPrintSettingsID;
END //

CREATE PROCEDURE sp_UpdateFormInstanceByID(IN name VARCHAR(255), IN formTemplateID BIGINT,
    IN originalFormInstanceID BIGINT, IN creationDate DATETIME, IN modificationDate DATETIME,
    IN formInstanceID BIGINT, IN description LONGTEXT, IN PatientID BIGINT,
    IN EgkExportDate DATETIME, IN PrintDate DATETIME)
BEGIN
    UPDATE FormInstance i SET i.Name = name, i.FormTemplateID = formTemplateID,
        i.OriginalFormInstanceID = originalFormInstanceID, i.CreationDate = creationDate,
        i.ModificationDate = modificationDate, i.Description = description, i.PatientID = PatientID,
        i.EgkExportDate = EgkExportDate, i.PrintDate = PrintDate
        WHERE i.FormInstanceID = formInstanceID;
END //

CREATE PROCEDURE sp_UpdateFormInstanceSheetByID(IN formInstanceID BIGINT, IN formTemplateSheetID BIGINT,
    IN formInstanceSheetID BIGINT)
BEGIN
    UPDATE FormInstanceSheet s SET s.FormInstanceID = formInstanceID, s.FormTemplateSheetID = formTemplateSheetID
        WHERE s.FormInstanceSheetID = formInstanceSheetID;
END //

CREATE PROCEDURE sp_UpdateFormInstancePageByID(IN formInstanceSheetID BIGINT, IN formTemplatePageID BIGINT,
    IN formInstancePageID BIGINT)
BEGIN
    UPDATE FormInstancePage p SET p.FormInstanceSheetID = formInstanceSheetID, p.FormTemplatePageID = formTemplatePageID
        WHERE p.FormInstancePageID = formInstancePageID;
END //

CREATE PROCEDURE sp_UpdateFormInstanceElementByID(IN value LONGTEXT, IN formInstancePageID BIGINT,
    IN formTemplateElementID BIGINT, IN parentFormInstanceElementID BIGINT, IN data LONGTEXT,
    IN formInstanceElementID BIGINT)
BEGIN
    UPDATE FormInstanceElement e SET e.Value = value, e.FormInstancePageID = formInstancePageID,
        e.FormTemplateElementID = formTemplateElementID,
        e.ParentFormInstanceElementID = parentFormInstanceElementID, e.Data = data
        WHERE e.FormInstanceElementID = formInstanceElementID;
END //

-- An instance with its sheets, pages and elements.
CREATE PROCEDURE sp_RemoveFormInstanceByID(IN forminstanceid BIGINT)
BEGIN
    DELETE e FROM FormInstanceElement e JOIN FormInstancePage p ON p.FormInstancePageID = e.FormInstancePageID
        JOIN FormInstanceSheet s ON s.FormInstanceSheetID = p.FormInstanceSheetID
        WHERE s.FormInstanceID = forminstanceid;
    DELETE p FROM FormInstancePage p JOIN FormInstanceSheet s ON s.FormInstanceSheetID = p.FormInstanceSheetID
        WHERE s.FormInstanceID = forminstanceid;
    DELETE s FROM FormInstanceSheet s WHERE s.FormInstanceID = forminstanceid;
    DELETE i FROM FormInstance i WHERE i.FormInstanceID = forminstanceid;
END //

-- Deleted templates that no instance refers to, with their settings, sheets, pages and elements.
CREATE PROCEDURE sp_RemoveUnusedFormTemplates()
BEGIN
    CREATE TEMPORARY TABLE IF NOT EXISTS FormTemplateUnused (FormTemplateID BIGINT NOT NULL PRIMARY KEY);
    DELETE FROM FormTemplateUnused;
    INSERT INTO FormTemplateUnused SELECT t.FormTemplateID FROM FormTemplate t
        WHERE t.IsDeleted = TRUE AND NOT EXISTS (SELECT 1 FROM FormInstance i WHERE i.FormTemplateID = t.FormTemplateID);
    DELETE p FROM FormTemplateElementPrintSettings p
        JOIN FormTemplateElement e ON e.FormTemplateElementID = p.FormTemplateElementID
        JOIN FormTemplatePage g ON g.FormTemplatePageID = e.FormTemplatePageID
        JOIN FormTemplateSheet s ON s.FormTemplateSheetID = g.FormTemplateSheetID
        JOIN FormTemplateUnused u ON u.FormTemplateID = s.FormTemplateID;
    DELETE m FROM FormTemplateElementMapping m
        JOIN FormTemplateElement e ON e.FormTemplateElementID IN (m.SourceFormTemplateElementID, m.DestinationFormTemplateElementID)
        JOIN FormTemplatePage g ON g.FormTemplatePageID = e.FormTemplatePageID
        JOIN FormTemplateSheet s ON s.FormTemplateSheetID = g.FormTemplateSheetID
        JOIN FormTemplateUnused u ON u.FormTemplateID = s.FormTemplateID;
    DELETE e FROM FormTemplateElement e
        JOIN FormTemplatePage g ON g.FormTemplatePageID = e.FormTemplatePageID
        JOIN FormTemplateSheet s ON s.FormTemplateSheetID = g.FormTemplateSheetID
        JOIN FormTemplateUnused u ON u.FormTemplateID = s.FormTemplateID;
    DELETE g FROM FormTemplatePage g JOIN FormTemplateSheet s ON s.FormTemplateSheetID = g.FormTemplateSheetID
        JOIN FormTemplateUnused u ON u.FormTemplateID = s.FormTemplateID;
    DELETE s FROM FormTemplateSheet s JOIN FormTemplateUnused u ON u.FormTemplateID = s.FormTemplateID;
    DELETE r FROM FormTemplatePrinterSettings r
        JOIN FormTemplatePrintSettings p ON p.FormTemplatePrintSettingsID = r.FormTemplatePrintSettingsID
        JOIN FormTemplateUnused u ON u.FormTemplateID = p.FormTemplateID;
    DELETE p FROM FormTemplatePrintSettings p JOIN FormTemplateUnused u ON u.FormTemplateID = p.FormTemplateID;
    DELETE t FROM FormTemplate t JOIN FormTemplateUnused u ON u.FormTemplateID = t.FormTemplateID;
END //

-- Maps each element of the source template to the destination template's element of the
-- same name (those not mapped yet).
CREATE PROCEDURE sp_CreateNameEqualityFormTemplateElementMapping(IN sourceFormTemplateID BIGINT,
    IN destinationFormTemplateID BIGINT)
BEGIN
    INSERT IGNORE INTO FormTemplateElementMapping (SourceFormTemplateElementID, DestinationFormTemplateElementID)
        SELECT se.FormTemplateElementID, de.FormTemplateElementID
        FROM FormTemplateElement se
        JOIN FormTemplatePage sg ON sg.FormTemplatePageID = se.FormTemplatePageID
        JOIN FormTemplateSheet ss ON ss.FormTemplateSheetID = sg.FormTemplateSheetID
        JOIN FormTemplateElement de ON de.Name = se.Name
        JOIN FormTemplatePage dg ON dg.FormTemplatePageID = de.FormTemplatePageID
        JOIN FormTemplateSheet ds ON ds.FormTemplateSheetID = dg.FormTemplateSheetID
        WHERE ss.FormTemplateID = sourceFormTemplateID AND ds.FormTemplateID = destinationFormTemplateID;
END //

CREATE PROCEDURE sp_GetFormTemplateElementMappings(IN sourceFormTemplateID BIGINT,
    IN destinationFormTemplateID BIGINT)
BEGIN
    SELECT m.FormTemplateElementMappingID, m.SourceFormTemplateElementID,
        m.DestinationFormTemplateElementID, m.TransformationRule
        FROM FormTemplateElementMapping m
        JOIN FormTemplateElement se ON se.FormTemplateElementID = m.SourceFormTemplateElementID
        JOIN FormTemplatePage sg ON sg.FormTemplatePageID = se.FormTemplatePageID
        JOIN FormTemplateSheet ss ON ss.FormTemplateSheetID = sg.FormTemplateSheetID
        JOIN FormTemplateElement de ON de.FormTemplateElementID = m.DestinationFormTemplateElementID
        JOIN FormTemplatePage dg ON dg.FormTemplatePageID = de.FormTemplatePageID
        JOIN FormTemplateSheet ds ON ds.FormTemplateSheetID = dg.FormTemplateSheetID
        WHERE ss.FormTemplateID = sourceFormTemplateID AND ds.FormTemplateID = destinationFormTemplateID
        ORDER BY m.FormTemplateElementMappingID;
END //

CREATE PROCEDURE sp_InsertFormInstancePrintJob(IN name VARCHAR(255), IN UserID BIGINT,
    IN isDeleted BOOLEAN, IN printerName VARCHAR(255), IN printStatus INT, IN formInstanceID BIGINT,
    IN printDate DATETIME, IN consultationDate DATETIME)
BEGIN
    INSERT INTO FormInstancePrintJob (Name, UserID, IsDeleted, PrinterName, PrintStatus,
        FormInstanceID, PrintDate, ConsultationDate)
        VALUES (name, UserID, COALESCE(isDeleted, FALSE), printerName, COALESCE(printStatus, 0),
            formInstanceID, printDate, consultationDate);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE sp_UpdateFormInstancePrintJobByID(IN name VARCHAR(255), IN UserID BIGINT,
    IN isDeleted BOOLEAN, IN printerName VARCHAR(255), IN printStatus INT, IN formInstanceID BIGINT,
    IN printDate DATETIME, IN consultationDate DATETIME, IN formInstancePrintJobID BIGINT)
BEGIN
    UPDATE FormInstancePrintJob j SET j.Name = name, j.UserID = UserID,
        j.IsDeleted = COALESCE(isDeleted, FALSE), j.PrinterName = printerName,
        j.PrintStatus = COALESCE(printStatus, 0), j.FormInstanceID = formInstanceID,
        j.PrintDate = printDate, j.ConsultationDate = consultationDate
        WHERE j.FormInstancePrintJobID = formInstancePrintJobID;
END //

CREATE PROCEDURE sp_SelectFormInstancePrintJobByID(IN formInstancePrintJobID BIGINT)
BEGIN
    SELECT j.FormInstancePrintJobID, j.Name, j.IsDeleted, j.PrinterName, j.PrintStatus,
        j.FormInstanceID, j.PrintDate, j.ConsultationDate, j.UserID
        FROM FormInstancePrintJob j WHERE j.FormInstancePrintJobID = formInstancePrintJobID;
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- Printing (ServiceHost/Modules/Printing/PrintingDataAccess.cs): printer and form profiles
-- (PRT_*), the central print list (CP_*). A save with an ID of 0 or less inserts; each save
-- returns the row's id.
-- ---------------------------------------------------------------------------------------

DELIMITER //

-- The printer profiles of the cost center; of one workstation where clientName is given.
CREATE PROCEDURE PRT_GetPrinterProfiles(IN CostCenterId BIGINT, IN ClientName VARCHAR(100))
BEGIN
    SELECT p.* FROM PrtPrinterProfile p
        WHERE p.CostCenterId = CostCenterId AND (ClientName IS NULL OR p.ClientName = ClientName)
        ORDER BY p.ClientName, p.ID;
END //

CREATE PROCEDURE PRT_GetFormProfiles(IN CostCenterId BIGINT, IN ClientName VARCHAR(100))
BEGIN
    SELECT f.* FROM PrtFormProfile f
        WHERE f.CostCenterId = CostCenterId AND (ClientName IS NULL OR f.ClientName = ClientName)
        ORDER BY f.ClientName, f.ID;
END //

CREATE PROCEDURE PRT_SavePrinterProfile(IN ID BIGINT, IN CostCenterId BIGINT, IN ClientName VARCHAR(100),
    IN PrinterProfileName VARCHAR(255), IN PrinterName VARCHAR(255), IN PaperBin VARCHAR(255),
    IN PaperBinNumber SMALLINT, IN LeftMargin INT, IN TopMargin INT, IN LeftFormularMargin INT,
    IN TopFormularMargin INT, IN StandardPrinter INT, IN PrinterType INT, IN PageSize INT,
    IN Orientation INT, IN Deactivated BOOLEAN)
BEGIN
    IF ID > 0 THEN
        UPDATE PrtPrinterProfile p SET p.CostCenterId = CostCenterId, p.ClientName = ClientName,
            p.PrinterProfileName = PrinterProfileName, p.PrinterName = PrinterName, p.PaperBin = PaperBin,
            p.PaperBinNumber = PaperBinNumber, p.LeftMargin = LeftMargin, p.TopMargin = TopMargin,
            p.LeftFormularMargin = LeftFormularMargin, p.TopFormularMargin = TopFormularMargin,
            p.StandardPrinter = StandardPrinter, p.PrinterType = PrinterType, p.PageSize = PageSize,
            p.Orientation = Orientation, p.Deactivated = Deactivated
            WHERE p.ID = ID;
        SELECT ID;
    ELSE
        INSERT INTO PrtPrinterProfile (CostCenterId, ClientName, PrinterProfileName, PrinterName, PaperBin,
            PaperBinNumber, LeftMargin, TopMargin, LeftFormularMargin, TopFormularMargin, StandardPrinter,
            PrinterType, PageSize, Orientation, Deactivated)
            VALUES (CostCenterId, ClientName, PrinterProfileName, PrinterName, PaperBin, PaperBinNumber,
            LeftMargin, TopMargin, LeftFormularMargin, TopFormularMargin, StandardPrinter, PrinterType,
            PageSize, Orientation, Deactivated);
        SELECT LAST_INSERT_ID();
    END IF;
END //

CREATE PROCEDURE PRT_SaveFormProfile(IN ID BIGINT, IN CostCenterId BIGINT, IN ClientName VARCHAR(100),
    IN PrinterProfileId BIGINT, IN FormUniqueName VARCHAR(255), IN FormValidFrom DATETIME,
    IN FormularDisplayName VARCHAR(255), IN Landscape BOOLEAN, IN Copies INT, IN LeftMargin INT,
    IN TopMargin INT, IN IsStandardFormProfile BOOLEAN, IN PrintStamp BOOLEAN, IN PrintBackground BOOLEAN,
    IN PrintWithoutPracticeDocument BOOLEAN, IN PrintAsBlankoFormular BOOLEAN)
BEGIN
    IF ID > 0 THEN
        UPDATE PrtFormProfile f SET f.CostCenterId = CostCenterId, f.ClientName = ClientName,
            f.PrinterProfileId = PrinterProfileId, f.FormUniqueName = FormUniqueName,
            f.FormValidFrom = FormValidFrom, f.FormularDisplayName = FormularDisplayName,
            f.Landscape = Landscape, f.Copies = Copies, f.LeftMargin = LeftMargin, f.TopMargin = TopMargin,
            f.IsStandardFormProfile = IsStandardFormProfile, f.PrintStamp = PrintStamp,
            f.PrintBackground = PrintBackground, f.PrintWithoutPracticeDocument = PrintWithoutPracticeDocument,
            f.PrintAsBlankoFormular = PrintAsBlankoFormular
            WHERE f.ID = ID;
        SELECT ID;
    ELSE
        INSERT INTO PrtFormProfile (CostCenterId, ClientName, PrinterProfileId, FormUniqueName, FormValidFrom,
            FormularDisplayName, Landscape, Copies, LeftMargin, TopMargin, IsStandardFormProfile, PrintStamp,
            PrintBackground, PrintWithoutPracticeDocument, PrintAsBlankoFormular)
            VALUES (CostCenterId, ClientName, PrinterProfileId, FormUniqueName, FormValidFrom,
            FormularDisplayName, Landscape, Copies, LeftMargin, TopMargin, IsStandardFormProfile, PrintStamp,
            PrintBackground, PrintWithoutPracticeDocument, PrintAsBlankoFormular);
        SELECT LAST_INSERT_ID();
    END IF;
END //

CREATE PROCEDURE PRT_DeletePrinterProfile(IN ID BIGINT)
BEGIN
    DELETE FROM PrtPrinterProfile WHERE PrtPrinterProfile.ID = ID;
END //

CREATE PROCEDURE PRT_DeleteFormProfile(IN ID BIGINT)
BEGIN
    DELETE FROM PrtFormProfile WHERE PrtFormProfile.ID = ID;
END //

-- Moves the form profiles of a form to its new valid-from date; the number of profiles moved.
CREATE PROCEDURE PRT_UpdateFormValidFrom(IN FormName VARCHAR(255), IN ValidFromOrg DATETIME,
    IN ValidFromNew DATETIME)
BEGIN
    UPDATE PrtFormProfile f SET f.FormValidFrom = ValidFromNew
        WHERE f.FormUniqueName = FormName AND f.FormValidFrom = ValidFromOrg;
    SELECT ROW_COUNT();
END //

-- The central print list of the organisation, or of the patient where patientId is given; with
-- the names its rows show (the care provider as CareProvider.ToString gives it).
CREATE PROCEDURE CP_GetCentralPrintItems(IN OrganisationId BIGINT, IN PatientId BIGINT)
BEGIN
    SELECT c.ID, c.CentralPrintState, c.ServiceGUID, c.DocumentID, c.DocumentType, c.DocumentName,
        c.DocumentTypeCaption, c.DocumentVersion, c.PatientID, c.ScheinId, c.CareProviderID,
        c.CostCenterID, c.UserID, c.OptionalKey, c.SuccessfulPrinted, c.SaveAndCentralPrint,
        c.PrintProperties, c.RowItem, p.Name AS PatientName, p.FirstName AS PatientFirstName,
        cc.Name AS CostCenterName, u.Name AS UserName,
        CONCAT('(', cp.Token, ') ', cp.Name, ', ', IFNULL(cp.FirstName, '')) AS CareProviderName
        FROM CentralPrintItem c
        LEFT JOIN Patient p ON p.PatientID = c.PatientID
        LEFT JOIN SecCostCenter cc ON cc.PartyID = c.CostCenterID
        LEFT JOIN SecCareProvider cp ON cp.PartyID = c.CareProviderID
        LEFT JOIN SecUser u ON u.PartyID = c.UserID
        WHERE (OrganisationId IS NULL OR c.OrganisationId = OrganisationId)
          AND (PatientId IS NULL OR c.PatientID = PatientId)
        ORDER BY c.ID;
END //

CREATE PROCEDURE CP_SaveCentralPrintItem(IN ID BIGINT, IN OrganisationId BIGINT, IN CentralPrintState INT,
    IN ServiceGUID VARCHAR(50), IN DocumentID BIGINT, IN DocumentType VARCHAR(255), IN DocumentName VARCHAR(255),
    IN DocumentTypeCaption VARCHAR(255), IN DocumentVersion VARCHAR(50), IN PatientID BIGINT, IN ScheinId BIGINT,
    IN CareProviderID BIGINT, IN CostCenterID BIGINT, IN UserID BIGINT, IN OptionalKey VARCHAR(255),
    IN SuccessfulPrinted BOOLEAN, IN SaveAndCentralPrint BOOLEAN, IN PrintProperties LONGTEXT, IN RowItem LONGTEXT)
BEGIN
    IF ID > 0 THEN
        UPDATE CentralPrintItem c SET c.CentralPrintState = CentralPrintState, c.ServiceGUID = ServiceGUID,
            c.DocumentID = DocumentID, c.DocumentType = DocumentType, c.DocumentName = DocumentName,
            c.DocumentTypeCaption = DocumentTypeCaption, c.DocumentVersion = DocumentVersion,
            c.PatientID = PatientID, c.ScheinId = ScheinId, c.CareProviderID = CareProviderID,
            c.CostCenterID = CostCenterID, c.UserID = UserID, c.OptionalKey = OptionalKey,
            c.SuccessfulPrinted = SuccessfulPrinted, c.SaveAndCentralPrint = SaveAndCentralPrint,
            c.PrintProperties = PrintProperties, c.RowItem = RowItem
            WHERE c.ID = ID;
        SELECT ID;
    ELSE
        INSERT INTO CentralPrintItem (OrganisationId, CentralPrintState, ServiceGUID, DocumentID, DocumentType,
            DocumentName, DocumentTypeCaption, DocumentVersion, PatientID, ScheinId, CareProviderID, CostCenterID,
            UserID, OptionalKey, SuccessfulPrinted, SaveAndCentralPrint, PrintProperties, RowItem)
            VALUES (OrganisationId, CentralPrintState, ServiceGUID, DocumentID, DocumentType, DocumentName,
            DocumentTypeCaption, DocumentVersion, PatientID, ScheinId, CareProviderID, CostCenterID, UserID,
            OptionalKey, SuccessfulPrinted, SaveAndCentralPrint, PrintProperties, RowItem);
        SELECT LAST_INSERT_ID();
    END IF;
END //

CREATE PROCEDURE CP_DeleteCentralPrintItem(IN ID BIGINT)
BEGIN
    DELETE FROM CentralPrintItem WHERE CentralPrintItem.ID = ID;
END //

CREATE PROCEDURE CP_GetCentralPrintContent(IN ID BIGINT)
BEGIN
    SELECT c.Content FROM CentralPrintItem c WHERE c.ID = ID;
END //

CREATE PROCEDURE CP_SaveCentralPrintContent(IN ID BIGINT, IN Content LONGBLOB)
BEGIN
    UPDATE CentralPrintItem c SET c.Content = Content WHERE c.ID = ID;
END //

CREATE PROCEDURE CP_GetDefaultPrintSettings(IN OrganisationId BIGINT, IN DocumentType VARCHAR(255),
    IN DocumentVersion VARCHAR(50))
BEGIN
    SELECT s.Settings FROM CentralPrintSettings s WHERE s.OrganisationId = OrganisationId
        AND s.DocumentType = DocumentType AND s.DocumentVersion = DocumentVersion;
END //

CREATE PROCEDURE CP_SaveDefaultPrintSettings(IN OrganisationId BIGINT, IN DocumentType VARCHAR(255),
    IN DocumentVersion VARCHAR(50), IN Settings LONGTEXT)
BEGIN
    INSERT INTO CentralPrintSettings (OrganisationId, DocumentType, DocumentVersion, Settings)
        VALUES (OrganisationId, DocumentType, DocumentVersion, Settings)
        ON DUPLICATE KEY UPDATE Settings = VALUES(Settings);
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- Medication taking plan (Medication.TakingPlanService, ServiceHost/Modules/TakingPlan).
-- A plan or BMP saved with the id of a stored one replaces it; otherwise a new row is made.
-- ---------------------------------------------------------------------------------------

DELIMITER //

CREATE PROCEDURE TP_SavePlan(IN planId BIGINT, IN patientId BIGINT, IN careProviderId BIGINT,
    IN costCenterId BIGINT, IN createdDate DATETIME, IN printDate DATETIME, IN userId BIGINT,
    IN data LONGTEXT)
BEGIN
    IF EXISTS (SELECT 1 FROM TakingPlan t WHERE t.Id = planId) THEN
        UPDATE TakingPlan t SET t.PatientId = patientId, t.CareProviderId = careProviderId,
            t.CostCenterId = costCenterId, t.CreatedDate = createdDate, t.PrintDate = printDate,
            t.UserId = userId, t.Data = data
            WHERE t.Id = planId;
        SELECT planId;
    ELSE
        INSERT INTO TakingPlan (PatientId, CareProviderId, CostCenterId, CreatedDate, PrintDate,
            UserId, Data)
            VALUES (patientId, careProviderId, costCenterId, createdDate, printDate, userId, data);
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    END IF;
END //

CREATE PROCEDURE TP_GetPlan(IN planId BIGINT)
BEGIN
    SELECT t.Data FROM TakingPlan t WHERE t.Id = planId;
END //

-- Answers the number of plans deleted.
CREATE PROCEDURE TP_DeletePlan(IN planId BIGINT)
BEGIN
    DELETE t FROM TakingPlan t WHERE t.Id = planId;
    SELECT CAST(ROW_COUNT() AS SIGNED);
END //

-- The patient's latest plan (by creation date), 0 for none.
CREATE PROCEDURE TP_GetMostRecentPlanId(IN patientId BIGINT)
BEGIN
    SELECT IFNULL((SELECT t.Id FROM TakingPlan t WHERE t.PatientId = patientId
        ORDER BY t.CreatedDate DESC, t.Id DESC LIMIT 1), 0);
END //

CREATE PROCEDURE TP_SaveBmp(IN bmpId BIGINT, IN patientId BIGINT, IN lastTimeStamp DATETIME,
    IN carrier LONGTEXT, IN careProviderId BIGINT, IN costCenterBaseId BIGINT, IN deleted BOOLEAN,
    IN printed DATETIME)
BEGIN
    IF EXISTS (SELECT 1 FROM TakingPlanBmp b WHERE b.Id = bmpId) THEN
        UPDATE TakingPlanBmp b SET b.PatientId = patientId, b.LastTimeStamp = lastTimeStamp,
            b.Carrier = carrier, b.CareProviderId = careProviderId,
            b.CostCenterBaseId = costCenterBaseId, b.Deleted = deleted, b.Printed = printed
            WHERE b.Id = bmpId;
        SELECT bmpId;
    ELSE
        INSERT INTO TakingPlanBmp (PatientId, LastTimeStamp, Carrier, CareProviderId,
            CostCenterBaseId, Deleted, Printed)
            VALUES (patientId, lastTimeStamp, carrier, careProviderId, costCenterBaseId, deleted,
            printed);
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    END IF;
END //

CREATE PROCEDURE TP_GetBmp(IN bmpId BIGINT)
BEGIN
    SELECT b.Carrier, b.Printed FROM TakingPlanBmp b WHERE b.Id = bmpId;
END //

CREATE PROCEDURE TP_GetBmpCarrier(IN bmpId BIGINT)
BEGIN
    SELECT b.Carrier FROM TakingPlanBmp b WHERE b.Id = bmpId;
END //

-- A logical delete keeps the row, marked deleted.
CREATE PROCEDURE TP_DeleteBmp(IN bmpId BIGINT, IN logicallyOnly BOOLEAN)
BEGIN
    IF logicallyOnly THEN
        UPDATE TakingPlanBmp b SET b.Deleted = TRUE WHERE b.Id = bmpId;
    ELSE
        DELETE b FROM TakingPlanBmp b WHERE b.Id = bmpId;
    END IF;
END //

-- The patient's latest BMP not deleted, 0 for none.
CREATE PROCEDURE TP_GetMostRecentBmpId(IN patientId BIGINT)
BEGIN
    SELECT IFNULL((SELECT b.Id FROM TakingPlanBmp b WHERE b.PatientId = patientId AND NOT b.Deleted
        ORDER BY b.LastTimeStamp DESC, b.Id DESC LIMIT 1), 0);
END //

CREATE PROCEDURE TP_GetOptions(IN userId BIGINT)
BEGIN
    SELECT o.AdoptPermanentMedication, o.AdoptPrescriptionMedication
        FROM TakingPlanOptions o WHERE o.UserId = userId;
END //

CREATE PROCEDURE TP_SaveOptions(IN userId BIGINT, IN adoptPermanentMedication BOOLEAN,
    IN adoptPrescriptionMedication BOOLEAN)
BEGIN
    INSERT INTO TakingPlanOptions (UserId, AdoptPermanentMedication, AdoptPrescriptionMedication)
        VALUES (userId, adoptPermanentMedication, adoptPrescriptionMedication)
        ON DUPLICATE KEY UPDATE AdoptPermanentMedication = VALUES(AdoptPermanentMedication),
        AdoptPrescriptionMedication = VALUES(AdoptPrescriptionMedication);
END //

DELIMITER ;

DELIMITER //

-- A Marcumar plan entry: a stored id is updated, another makes a new row (Created then).
CREATE PROCEDURE TP_SaveMarcumarEntry(IN entryId BIGINT, IN patientId BIGINT,
    IN costCenterId BIGINT, IN rowDate DATETIME, IN quick DOUBLE, IN inr DOUBLE,
    IN monday DOUBLE, IN tuesday DOUBLE, IN wednesday DOUBLE, IN thursday DOUBLE, IN friday DOUBLE,
    IN saturday DOUBLE, IN sunday DOUBLE, IN notes TEXT)
BEGIN
    IF EXISTS (SELECT 1 FROM MarcumarPlanEntry m WHERE m.Id = entryId) THEN
        UPDATE MarcumarPlanEntry m SET m.PatientId = patientId, m.CostCenterId = costCenterId,
            m.Changed = NOW(), m.RowDate = rowDate, m.Quick = quick, m.INR = inr,
            m.Monday = monday, m.Tuesday = tuesday, m.Wednesday = wednesday,
            m.Thursday = thursday, m.Friday = friday, m.Saturday = saturday, m.Sunday = sunday,
            m.Notes = notes
            WHERE m.Id = entryId;
        SELECT entryId;
    ELSE
        INSERT INTO MarcumarPlanEntry (PatientId, CostCenterId, Created, Changed, RowDate, Quick,
            INR, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday, Sunday, Notes)
            VALUES (patientId, costCenterId, NOW(), NOW(), rowDate, quick, inr, monday, tuesday,
            wednesday, thursday, friday, saturday, sunday, notes);
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    END IF;
END //

CREATE PROCEDURE TP_DeleteMarcumarEntry(IN patientId BIGINT, IN entryId BIGINT)
BEGIN
    DELETE m FROM MarcumarPlanEntry m WHERE m.PatientId = patientId AND m.Id = entryId;
END //

-- The entries a request selects: by id, by ids (comma separated), by patient and rows' dates;
-- NULL (or 0 for the ids) leaves a filter out.
CREATE PROCEDURE TP_GetMarcumarEntries(IN entryId BIGINT, IN entryIds TEXT, IN patientId BIGINT,
    IN fromDate DATETIME, IN untilDate DATETIME)
BEGIN
    SELECT m.Id, m.PatientId, m.CostCenterId, m.Created, m.Changed, m.RowDate, m.Quick, m.INR,
        m.Monday, m.Tuesday, m.Wednesday, m.Thursday, m.Friday, m.Saturday, m.Sunday, m.Notes
        FROM MarcumarPlanEntry m
        WHERE (IFNULL(entryId, 0) = 0 OR m.Id = entryId)
          AND (entryIds IS NULL OR FIND_IN_SET(m.Id, entryIds) > 0)
          AND (IFNULL(patientId, 0) = 0 OR m.PatientId = patientId)
          AND (fromDate IS NULL OR m.RowDate >= fromDate)
          AND (untilDate IS NULL OR m.RowDate <= untilDate)
        ORDER BY m.RowDate, m.Id;
END //

-- ---------------------------------------------------------------------------------------
-- Record container storage (RecordContainerStorageService).
-- ---------------------------------------------------------------------------------------

-- Stores an entry read from the record: a new entry id, or a new version of a stored one, is
-- new and unread; the same version again is current and keeps its read mark.
CREATE PROCEDURE RCS_SaveEntry(IN patientId BIGINT, IN careProviderId BIGINT, IN systemId BIGINT,
    IN entryType INT, IN entryId VARCHAR(200), IN version VARCHAR(200),
    IN entryCreationDate DATETIME, IN xmlData LONGTEXT)
BEGIN
    INSERT INTO RecordContainerStorage (PatientId, CareProviderID, SystemId, EntryType, EntryId,
        Version, DateActual, EntryCreationDate, State, XmlData, IsRead)
        VALUES (patientId, careProviderId, systemId, entryType, entryId, version, NOW(),
        entryCreationDate, 1, xmlData, FALSE)
        ON DUPLICATE KEY UPDATE
            IsRead = IF(RecordContainerStorage.Version <=> VALUES(Version), RecordContainerStorage.IsRead, FALSE),
            State = IF(RecordContainerStorage.Version <=> VALUES(Version), 2, 1),
            Version = VALUES(Version), SystemId = VALUES(SystemId), EntryType = VALUES(EntryType),
            EntryCreationDate = VALUES(EntryCreationDate), XmlData = VALUES(XmlData),
            DateActual = NOW();
END //

-- The patient's stored entries not deleted (type, XML, read, loaded), oldest first.
CREATE PROCEDURE RCS_GetEntries(IN patientId BIGINT, IN careProviderId BIGINT)
BEGIN
    SELECT r.EntryType, r.XmlData, r.IsRead, r.DateActual FROM RecordContainerStorage r
        WHERE r.PatientId = patientId AND r.CareProviderID = careProviderId AND r.State <> 3
        ORDER BY r.ID;
END //

CREATE PROCEDURE RCS_SetEntryRead(IN patientId BIGINT, IN careProviderId BIGINT,
    IN entryId VARCHAR(200))
BEGIN
    UPDATE RecordContainerStorage r SET r.IsRead = TRUE
        WHERE r.PatientId = patientId AND r.CareProviderID = careProviderId AND r.EntryId = entryId;
END //

CREATE PROCEDURE RCS_DeleteEntries(IN patientId BIGINT, IN careProviderId BIGINT, IN entryType INT)
BEGIN
    UPDATE RecordContainerStorage r SET r.State = 3
        WHERE r.PatientId = patientId AND r.CareProviderID = careProviderId AND r.EntryType = entryType;
END //

-- ---------------------------------------------------------------------------------------
-- Medication statistics (Medication.MedicationStatistics).
-- ---------------------------------------------------------------------------------------

-- The prescribed packages of a cost center, a care provider, a patient and a period (NULL
-- leaves a filter out), with the patient's number and name.
CREATE PROCEDURE MS_GetPrescriptions(IN costCenterId BIGINT, IN careProviderId BIGINT,
    IN patientId BIGINT, IN fromDate DATETIME, IN untilDate DATETIME)
BEGIN
    SELECT m.CareProviderId, m.CareProviderName, m.CareProviderFirstName, m.CareProviderToken,
        m.UserId, m.PatientId, m.PrescriptionDate, m.FormularType, m.ContractName, m.IK, m.PCN,
        m.ShortName, m.Size, m.PackageAmount, m.Amount, m.Price, m.PatientPayment, m.Category,
        m.AtcCode, p.PatientNumber, p.Name, p.FirstName
        FROM MedStatPrescription m LEFT JOIN Patient p ON p.PatientID = m.PatientId
        WHERE (costCenterId IS NULL OR m.CostCenterId = costCenterId)
          AND (careProviderId IS NULL OR m.CareProviderId = careProviderId)
          AND (patientId IS NULL OR m.PatientId = patientId)
          AND (fromDate IS NULL OR m.PrescriptionDate >= DATE(fromDate))
          AND (untilDate IS NULL OR m.PrescriptionDate <= DATE(untilDate))
        ORDER BY m.Id;
END //

CREATE PROCEDURE MS_GetAtcCodes()
BEGIN
    SELECT a.Code, a.Description FROM MedStatAtc a;
END //

CREATE PROCEDURE MS_GetOptions(IN userId BIGINT)
BEGIN
    SELECT o.FrequentPackagesCount FROM MedStatOptions o WHERE o.UserId = userId;
END //

CREATE PROCEDURE MS_SaveOptions(IN userId BIGINT, IN frequentPackagesCount INT)
BEGIN
    INSERT INTO MedStatOptions (UserId, FrequentPackagesCount) VALUES (userId, frequentPackagesCount)
        ON DUPLICATE KEY UPDATE FrequentPackagesCount = VALUES(FrequentPackagesCount);
END //


-- ---------------------------------------------------------------------------------------
-- Patient receipts (ReceiptDatabaseAccess; a receipt's patient is its Schein's).
-- ---------------------------------------------------------------------------------------

CREATE PROCEDURE ACC_InsertPatientReceipt(IN scheinID BIGINT, IN isFeesFree BOOLEAN,
    IN isPostalServiceRequested BOOLEAN, IN printDates LONGTEXT, IN type TINYINT UNSIGNED,
    IN contentDate DATETIME, IN fileUri VARCHAR(500), IN leistungenChecksum LONGTEXT,
    IN PrintContent LONGTEXT)
BEGIN
    INSERT INTO PatientReceipt (scheinID, isFeesFree, isPostalServiceRequested, printDates, type,
        contentDate, fileUri, leistungenChecksum, PrintContent)
        VALUES (scheinID, isFeesFree, isPostalServiceRequested, printDates, type, contentDate,
        fileUri, leistungenChecksum, PrintContent);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE ACC_UpdatePatientReceiptByID(IN patientReceiptID BIGINT, IN scheinID BIGINT,
    IN isFeesFree BOOLEAN, IN isPostalServiceRequested BOOLEAN, IN printDates LONGTEXT,
    IN type TINYINT UNSIGNED, IN contentDate DATETIME, IN fileUri VARCHAR(500),
    IN leistungenChecksum LONGTEXT, IN PrintContent LONGTEXT)
BEGIN
    UPDATE PatientReceipt r SET r.scheinID = scheinID, r.isFeesFree = isFeesFree,
        r.isPostalServiceRequested = isPostalServiceRequested, r.printDates = printDates,
        r.type = type, r.contentDate = contentDate, r.fileUri = fileUri,
        r.leistungenChecksum = leistungenChecksum, r.PrintContent = PrintContent
        WHERE r.patientReceiptID = patientReceiptID;
END //

CREATE PROCEDURE ACC_DeletePatientReceiptByID(IN patientReceiptID BIGINT)
BEGIN
    DELETE r FROM PatientReceipt r WHERE r.patientReceiptID = patientReceiptID;
END //

CREATE PROCEDURE ACC_SelectPatientReceiptByID(IN patientReceiptID BIGINT)
BEGIN
    SELECT r.* FROM PatientReceiptRow r WHERE r.patientReceiptID = patientReceiptID;
END //

CREATE PROCEDURE ACC_SelectPatientReceipt()
BEGIN
    SELECT r.* FROM PatientReceiptRow r ORDER BY r.patientReceiptID;
END //

CREATE PROCEDURE ACC_SelectPatientReceiptsByScheinID(IN scheinID BIGINT)
BEGIN
    SELECT r.* FROM PatientReceiptRow r WHERE r.scheinID = scheinID ORDER BY r.contentDate, r.patientReceiptID;
END //

CREATE PROCEDURE ACC_SelectPatientReceiptsByPatientID(IN patientID BIGINT)
BEGIN
    SELECT r.* FROM PatientReceiptRow r JOIN Schein s ON s.ScheinId = r.scheinID
        WHERE s.PatientId = patientID ORDER BY r.contentDate, r.patientReceiptID;
END //

-- ---------------------------------------------------------------------------------------
-- Leistungsvergabe (LeistungService in ServiceHost/Modules/Leistung over
-- 103/src/Leistungsvergabe/DataAccessBezifferung.cs). A Leistung keeps the id of the record
-- entry saved with it (PatientRecordEntryId). Reads return the Leistungen, then their
-- Zusatzangaben as a second result set.
-- ---------------------------------------------------------------------------------------

CREATE PROCEDURE sp_InsertLeistung(IN ScheinId BIGINT, IN PatientVisitId BIGINT,
    IN CareProviderId BIGINT, IN VergabeDatum DATETIME, IN FK4121 INT, IN FK5001 VARCHAR(20),
    IN Anzahl INT, IN Leistungstext VARCHAR(1000), IN Bewertung DOUBLE, IN BewertungEinheit INT,
    IN BesondereKosten DOUBLE, IN BesondereKostenEinheit INT, IN Steigerungsfaktor DOUBLE,
    IN Begruendung VARCHAR(1000), IN ReasonIsDuty BOOLEAN, IN Lanr VARCHAR(20),
    IN NBSNR VARCHAR(20), IN ASVNr VARCHAR(20), IN PseudoLANRHospital VARCHAR(20),
    IN IKNrASVHospital VARCHAR(20), IN IsAbrechenbar BOOLEAN)
BEGIN
    INSERT INTO Leistung (ScheinId, PatientVisitId, CareProviderId, VergabeDatum, FK4121, FK5001,
        Anzahl, Leistungstext, Bewertung, BewertungEinheit, BesondereKosten,
        BesondereKostenEinheit, Steigerungsfaktor, Begruendung, ReasonIsDuty, Lanr, NBSNR, ASVNr,
        PseudoLANRHospital, IKNrASVHospital, IsAbrechenbar)
        VALUES (ScheinId, PatientVisitId, CareProviderId, VergabeDatum, FK4121, FK5001,
        Anzahl, Leistungstext, Bewertung, BewertungEinheit, BesondereKosten,
        BesondereKostenEinheit, Steigerungsfaktor, Begruendung, COALESCE(ReasonIsDuty, FALSE),
        Lanr, NBSNR, ASVNr, PseudoLANRHospital, IKNrASVHospital, COALESCE(IsAbrechenbar, TRUE));
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE sp_InsertLeistungsZusatz(IN LeistungId BIGINT, IN Zusatzangabe INT,
    IN Zusatztext VARCHAR(1000), IN GroupPosition INT)
BEGIN
    INSERT INTO LeistungsZusatz (LeistungId, Zusatzangabe, Zusatztext, GroupPosition)
        VALUES (LeistungId, Zusatzangabe, Zusatztext, COALESCE(GroupPosition, 0));
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE sp_GetLeistungById(IN LeistungId BIGINT)
BEGIN
    SELECT l.* FROM Leistung l WHERE l.LeistungId = LeistungId;
    SELECT z.* FROM LeistungsZusatz z WHERE z.LeistungId = LeistungId ORDER BY z.GroupPosition, z.LeistungsZusatzId;
END //

CREATE PROCEDURE sp_GetLeistungenByScheinId(IN ScheinId BIGINT)
BEGIN
    SELECT l.* FROM Leistung l WHERE l.ScheinId = ScheinId AND l.Deleted = FALSE
        ORDER BY l.VergabeDatum, l.LeistungId;
    SELECT z.* FROM LeistungsZusatz z JOIN Leistung l ON l.LeistungId = z.LeistungId
        WHERE l.ScheinId = ScheinId AND l.Deleted = FALSE ORDER BY z.LeistungId, z.GroupPosition, z.LeistungsZusatzId;
END //

-- The Leistungen on the Scheine of a patient, then their Zusatzangaben.
CREATE PROCEDURE sp_GetLeistungenByPatientId(IN PatientId BIGINT)
BEGIN
    SELECT l.* FROM Leistung l JOIN Schein s ON s.ScheinId = l.ScheinId
        WHERE s.PatientId = PatientId AND l.Deleted = FALSE ORDER BY l.VergabeDatum, l.LeistungId;
    SELECT z.* FROM LeistungsZusatz z JOIN Leistung l ON l.LeistungId = z.LeistungId JOIN Schein s ON s.ScheinId = l.ScheinId
        WHERE s.PatientId = PatientId AND l.Deleted = FALSE ORDER BY z.LeistungId, z.GroupPosition, z.LeistungsZusatzId;
END //

-- Saves a changed Leistung; its Zusatzangaben are dropped, the caller inserts the new ones.
CREATE PROCEDURE sp_UpdateLeistung(IN LeistungId BIGINT, IN ScheinId BIGINT, IN CareProviderId BIGINT,
    IN VergabeDatum DATETIME, IN FK5001 VARCHAR(20), IN Anzahl INT, IN Leistungstext VARCHAR(1000),
    IN Bewertung DOUBLE, IN BesondereKosten DOUBLE, IN Steigerungsfaktor DOUBLE,
    IN Begruendung VARCHAR(1000), IN ReasonIsDuty BOOLEAN, IN Lanr VARCHAR(20), IN NBSNR VARCHAR(20),
    IN IsAbrechenbar BOOLEAN)
BEGIN
    UPDATE Leistung l SET l.ScheinId = ScheinId, l.CareProviderId = CareProviderId,
        l.VergabeDatum = VergabeDatum, l.FK5001 = FK5001, l.Anzahl = Anzahl,
        l.Leistungstext = Leistungstext, l.Bewertung = Bewertung, l.BesondereKosten = BesondereKosten,
        l.Steigerungsfaktor = Steigerungsfaktor, l.Begruendung = Begruendung,
        l.ReasonIsDuty = COALESCE(ReasonIsDuty, FALSE), l.Lanr = Lanr, l.NBSNR = NBSNR,
        l.IsAbrechenbar = COALESCE(IsAbrechenbar, TRUE)
        WHERE l.LeistungId = LeistungId;
    DELETE z FROM LeistungsZusatz z WHERE z.LeistungId = LeistungId;
END //

-- Whether a Schein has an accountable Leistung (103 HausarztPlus AccountingDataAccess).
CREATE PROCEDURE HA_GetScheinHasAccountableLeistungen(IN ScheinId BIGINT)
BEGIN
    SELECT EXISTS (SELECT 1 FROM Leistung l WHERE l.ScheinId = ScheinId AND l.IsAbrechenbar AND l.Deleted = FALSE)
        AS HasAccountableLeistungen;
END //

-- The codes given to a patient (GetTopLeistungByPatientId) or in a cost centre (its record
-- entries') in a quarter given as quarter * 10000 + year (GetSurgeryMostAssignedZiffern): each
-- code with its total quantity and last date, most given first.
CREATE PROCEDURE sp_GetTopLeistungenByPatientId(IN PatientId BIGINT)
BEGIN
    SELECT l.FK5001, l.FK4121, MAX(l.Leistungstext) AS Leistungstext, SUM(l.Anzahl) AS TotalQuantity,
           MAX(l.VergabeDatum) AS LastAssignmentDate
        FROM Leistung l JOIN Schein s ON s.ScheinId = l.ScheinId
        WHERE s.PatientId = PatientId AND l.Deleted = FALSE
        GROUP BY l.FK5001, l.FK4121 ORDER BY TotalQuantity DESC, LastAssignmentDate DESC;
END //

CREATE PROCEDURE sp_GetSurgeryMostAssignedZiffern(IN CostCenterId BIGINT, IN Quarter INT, IN ResultCount SMALLINT)
BEGIN
    SELECT l.FK5001, l.FK4121, MAX(l.Leistungstext) AS Leistungstext, SUM(l.Anzahl) AS TotalQuantity,
           MAX(l.VergabeDatum) AS LastAssignmentDate
        FROM Leistung l JOIN PatientRecordEntry e ON e.IdEntry = l.PatientRecordEntryId
        WHERE e.CostCenterId = CostCenterId AND l.Deleted = FALSE
          AND QUARTER(l.VergabeDatum) * 10000 + YEAR(l.VergabeDatum) = Quarter
        GROUP BY l.FK5001, l.FK4121 ORDER BY TotalQuantity DESC, LastAssignmentDate DESC
        LIMIT ResultCount;
END //

CREATE PROCEDURE sp_SetLeistungPatientRecordEntry(IN LeistungId BIGINT, IN PatientRecordEntryId BIGINT)
BEGIN
    UPDATE Leistung l SET l.PatientRecordEntryId = PatientRecordEntryId WHERE l.LeistungId = LeistungId;
END //

CREATE PROCEDURE sp_DeleteLeistung(IN LeistungId BIGINT)
BEGIN
    DELETE z FROM LeistungsZusatz z WHERE z.LeistungId = LeistungId;
    DELETE l FROM Leistung l WHERE l.LeistungId = LeistungId;
END //

CREATE PROCEDURE sp_MoveLeistungenToSchein(IN SourceScheinId BIGINT, IN DestinationScheinId BIGINT)
BEGIN
    UPDATE Leistung l SET l.ScheinId = DestinationScheinId WHERE l.ScheinId = SourceScheinId;
END //

-- The EBM master file valid on a day for a KV area (one of that area before one for all areas);
-- -1 when there is none.
CREATE PROCEDURE C_EBM_GetStammdateiIDByDate(IN `date` DATE, IN kv VARCHAR(2))
BEGIN
    SELECT COALESCE((SELECT s.Stammdatei_ID FROM EBM_Stammdatei s
        WHERE `date` BETWEEN s.Gueltig_Von AND s.Gueltig_Bis AND (s.KV_Bereich = kv OR s.KV_Bereich IS NULL)
        ORDER BY s.KV_Bereich IS NULL, s.Gueltig_Von DESC LIMIT 1), -1);
END //

-- The newest master file of the KV area begun by the day: its id, release date, last valid day
-- and deployment (CheckStammdatei tells a missing, special or elapsed file from them).
CREATE PROCEDURE C_EBM_CheckStammdatei(IN `date` DATE, IN kv VARCHAR(2))
BEGIN
    SELECT s.Stammdatei_ID, s.Erstellungsdatum, s.Gueltig_Bis, s.Deployment FROM EBM_Stammdatei s
        WHERE s.Gueltig_Von <= `date` AND (s.KV_Bereich = kv OR s.KV_Bereich IS NULL)
        ORDER BY s.Gueltig_Von DESC, s.KV_Bereich IS NULL LIMIT 1;
END //

-- The fee numbers of a file named in the list (<GnrList><Gnr value=".."/>..</GnrList>; a fee
-- number holds no blank) of the fee schedule (any schedule for NONE, -1), each with the count of
-- the additional entries it requires (ZusatzCount: the service entry then asks for them).
CREATE PROCEDURE C_EBM_GetGnrsByNumber(IN stammdateiId BIGINT, IN gebuehrenOrdnung VARCHAR(10),
    IN gnrList LONGTEXT, IN PartyId BIGINT)
BEGIN
    DECLARE numbers LONGTEXT DEFAULT REPLACE(ExtractValue(gnrList, '//Gnr/@value'), ' ', ',');
    SELECT g.*, g.PartyID IS NOT NULL AS IsCustom,
        (SELECT COUNT(*) FROM EBM_Zusatzangabe z WHERE z.Gebuehrennummer_GUID = g.Gebuehrennummer_GUID) AS ZusatzCount
        FROM EBM_Gebuehrennummer g
        WHERE g.Stammdatei_ID = stammdateiId AND (g.PartyID IS NULL OR g.PartyID = PartyId)
          AND (gebuehrenOrdnung IS NULL OR gebuehrenOrdnung = '-1' OR g.Gebuehrenordnung = CAST(gebuehrenOrdnung AS SIGNED))
          AND FIND_IN_SET(g.Gebuehrenziffer, numbers) > 0
        ORDER BY g.Gebuehrenziffer;
END //

-- The fee numbers of a file whose number begins with the term or whose heading holds it (fuzzy:
-- or sounds like it), of the fee schedule (any for NONE, -1), that the Fachgruppen
-- (<Fachgruppen><Fachgruppe Code=".."/>; NULL: any) may bill; the cost center's own ones beside.
CREATE PROCEDURE C_EBM_SearchGnrs(IN Stammdatei_ID BIGINT, IN Searchterm VARCHAR(255),
    IN Fuzzy BOOLEAN, IN Fachgruppen LONGTEXT, IN Gebuehrenordnung VARCHAR(10), IN PartyId BIGINT)
BEGIN
    DECLARE codes LONGTEXT DEFAULT REPLACE(ExtractValue(Fachgruppen, '//Fachgruppe/@Code'), ' ', ',');
    SELECT g.*, g.PartyID IS NOT NULL AS IsCustom FROM EBM_Gebuehrennummer g
        WHERE g.Stammdatei_ID = Stammdatei_ID AND (g.PartyID IS NULL OR g.PartyID = PartyId)
          AND (Fachgruppen IS NULL OR NOT EXISTS (SELECT 1 FROM EBM_GnrFachgruppe f WHERE f.Gebuehrennummer_GUID = g.Gebuehrennummer_GUID)
               OR EXISTS (SELECT 1 FROM EBM_GnrFachgruppe f WHERE f.Gebuehrennummer_GUID = g.Gebuehrennummer_GUID AND FIND_IN_SET(f.Code, codes) > 0))
          AND (Gebuehrenordnung IS NULL OR Gebuehrenordnung = '-1' OR g.Gebuehrenordnung = CAST(Gebuehrenordnung AS SIGNED))
          AND (Searchterm IS NULL OR Searchterm = ''
               OR g.Gebuehrenziffer LIKE CONCAT(Searchterm, '%')
               OR INSTR(g.Legende_Ueberschrift, Searchterm) > 0
               OR (Fuzzy AND g.Legende_Ueberschrift SOUNDS LIKE Searchterm))
        ORDER BY g.Gebuehrenziffer;
END //

-- ---------------------------------------------------------------------------------------
-- Wound documentation (WoundDocService in ServiceHost/Modules/WoundDocumentation over
-- 103/src/WoundDocumentation/WoundDocumentationDataAccess.cs). The wound-specific
-- documentations and the photos come as the XML of 103's XMLParameterBuilder
-- (<SpecificDocumentations><SpecificDocumentation Attr=".."/>..</SpecificDocumentations>,
-- <PhotoDocuments><PhotoDocument Date Description Filename/>..</PhotoDocuments>; dates
-- yyyyMMdd HH:mm:ss, flags True/False).
-- ---------------------------------------------------------------------------------------

-- Writes a documentation's wound-specific documentations and photos from their XML.
CREATE PROCEDURE Wound_InsertDetails(IN id BIGINT, IN x LONGTEXT, IN photos LONGTEXT)
BEGIN
    DECLARE i INT DEFAULT 1;
    DECLARE p VARCHAR(100);
    WHILE i <= ExtractValue(x, 'count(/SpecificDocumentations/SpecificDocumentation)') DO
        SET p = CONCAT('/SpecificDocumentations/SpecificDocumentation[', i, ']');
        INSERT INTO WoundSpecificDocumentation (
            WoundDocumentationID, DocumentationDate, WoundDocumentationType, Localisation,
            Antibiosis, AntibiosisText, Confinement, WoundLength, WoundWidth, WoundSurface,
            Dressing, DressingMisc, WoundBorderNekrose, WoundBorderTaschenbildung,
            WoundBorderMazeration, WoundBorderGranulationsGewebe, WoundBorderIschaemisch,
            WoundDepthEpidermis, WoundDepthSubcutis, WoundDepthFaszie, WoundDepthMuscle,
            WoundDepthBones, WoundSurroundingsNekrose, WoundSurroundingsMazeration,
            WoundSurroundingsIschaemisch, WoundSurroundingsHealthyTissue,
            WoundSurroundingsHematoma, InfectionDegreeClean, InfectionDegreeFibrinFilm,
            InfectionDegreeRedWarmSwollen, InfectionDegreeSanies, InfectionDegreeGreenFilm,
            WoundCareSkinProtection, WoundCareNekroseAbtragung, WoundCareTamponade,
            WoundCareSmear, WoundCareMisc, WoundCareMiscText)
            VALUES (id,
                fn_FormXmlDate(fn_FormXmlAttribute(x, p, 'DocumentationDate')),
                fn_FormXmlAttribute(x, p, 'WoundDocumentationType'),
                fn_FormXmlAttribute(x, p, 'Localisation'),
                fn_FormXmlAttribute(x, p, 'Antibiosis') = 'True',
                fn_FormXmlAttribute(x, p, 'AntibiosisText'),
                fn_FormXmlAttribute(x, p, 'Confinement'),
                fn_FormXmlAttribute(x, p, 'WoundLength'), fn_FormXmlAttribute(x, p, 'WoundWidth'),
                fn_FormXmlAttribute(x, p, 'WoundSurface'), fn_FormXmlAttribute(x, p, 'Dressing'),
                fn_FormXmlAttribute(x, p, 'DressingMisc'),
                fn_FormXmlAttribute(x, p, 'WoundBorderNekrose') = 'True',
                fn_FormXmlAttribute(x, p, 'WoundBorderTaschenbildung') = 'True',
                fn_FormXmlAttribute(x, p, 'WoundBorderMazeration') = 'True',
                fn_FormXmlAttribute(x, p, 'WoundBorderGranulationsGewebe') = 'True',
                fn_FormXmlAttribute(x, p, 'WoundBorderIschaemisch') = 'True',
                fn_FormXmlAttribute(x, p, 'WoundDepthEpidermis') = 'True',
                fn_FormXmlAttribute(x, p, 'WoundDepthSubcutis') = 'True',
                fn_FormXmlAttribute(x, p, 'WoundDepthFaszie') = 'True',
                fn_FormXmlAttribute(x, p, 'WoundDepthMuscle') = 'True',
                fn_FormXmlAttribute(x, p, 'WoundDepthBones') = 'True',
                fn_FormXmlAttribute(x, p, 'WoundSurroundingsNekrose') = 'True',
                fn_FormXmlAttribute(x, p, 'WoundSurroundingsMazeration') = 'True',
                fn_FormXmlAttribute(x, p, 'WoundSurroundingsIschaemisch') = 'True',
                fn_FormXmlAttribute(x, p, 'WoundSurroundingsHealthyTissue') = 'True',
                fn_FormXmlAttribute(x, p, 'WoundSurroundingsHematoma') = 'True',
                fn_FormXmlAttribute(x, p, 'InfectionDegreeClean') = 'True',
                fn_FormXmlAttribute(x, p, 'InfectionDegreeFibrinFilm') = 'True',
                fn_FormXmlAttribute(x, p, 'InfectionDegreeRedWarmSwollen') = 'True',
                fn_FormXmlAttribute(x, p, 'InfectionDegreeSanies') = 'True',
                fn_FormXmlAttribute(x, p, 'InfectionDegreeGreenFilm') = 'True',
                fn_FormXmlAttribute(x, p, 'WoundCareSkinProtection') = 'True',
                fn_FormXmlAttribute(x, p, 'WoundCareNekroseAbtragung') = 'True',
                fn_FormXmlAttribute(x, p, 'WoundCareTamponade') = 'True',
                fn_FormXmlAttribute(x, p, 'WoundCareSmear') = 'True',
                fn_FormXmlAttribute(x, p, 'WoundCareMisc') = 'True',
                fn_FormXmlAttribute(x, p, 'WoundCareMiscText'));
        SET i = i + 1;
    END WHILE;
    SET i = 1;
    WHILE i <= ExtractValue(photos, 'count(/PhotoDocuments/PhotoDocument)') DO
        SET p = CONCAT('/PhotoDocuments/PhotoDocument[', i, ']');
        INSERT INTO WoundPhotoDocument (WoundDocumentID, Date, Description, Filename)
            VALUES (id, fn_FormXmlDate(fn_FormXmlAttribute(photos, p, 'Date')),
                fn_FormXmlAttribute(photos, p, 'Description'),
                COALESCE(fn_FormXmlAttribute(photos, p, 'Filename'), ''));
        SET i = i + 1;
    END WHILE;
END //

-- A new documentation with its details; answers its id.
CREATE PROCEDURE Wound_InsertNewWoundDocumentation(
    IN PatientId BIGINT, IN CareProviderID BIGINT, IN UserID BIGINT, IN ExternalDoctorID BIGINT,
    IN ProtocolNr BIGINT, IN DocumentationDate DATETIME, IN PatientAge VARCHAR(10),
    IN PatientClubNr VARCHAR(50), IN Text VARCHAR(2000), IN DressingFrequency TINYINT UNSIGNED,
    IN DressingFrequencyMiscText VARCHAR(500), IN BeginOfDetension DATETIME,
    IN FurtherArrangementsLymphDrainage BOOLEAN, IN FurtherArrangementsVacuumDrainage BOOLEAN,
    IN FurtherArrangementsMisc BOOLEAN, IN FurtherArrangementsMiscText VARCHAR(500),
    IN FurtherArrangementsStorage BOOLEAN, IN FurtherArrangementsCompression BOOLEAN,
    IN Hospitalization TINYINT UNSIGNED, IN HospitalizationInformationBegin DATETIME,
    IN HospitalizationInformationEnd DATETIME,
    IN HospitalizationInformationReason TINYINT UNSIGNED,
    IN HospitalizationInformationReasonMiscText VARCHAR(500),
    IN HospitalizationInformationCommentary VARCHAR(2000), IN BasicInjuryArtherioSclerose BOOLEAN,
    IN BasicInjuryVenousInsuffency BOOLEAN, IN BasicInjuryMisc BOOLEAN,
    IN BasicInjuryMiscText VARCHAR(500), IN BasicInjuryDiabetes BOOLEAN,
    IN WoundDiagnosisNeurogenetic BOOLEAN, IN WoundDiagnosisInjuryPostOp BOOLEAN,
    IN WoundDiagnosisVenous BOOLEAN, IN WoundDiagnosisArterial BOOLEAN,
    IN WoundDiagnosisMisc BOOLEAN, IN WoundDiagnosisMiscText VARCHAR(500),
    IN SpecificDocumentation LONGTEXT, IN PhotoDocument LONGTEXT)
BEGIN
    DECLARE id BIGINT;
    INSERT INTO WoundDocumentation (
        PatientID, CareProviderID, UserID, ExternalDoctorID, ProtocolNr, DocumentationDate,
        PatientAge, PatientClubNr, Text, DressingFrequency, DressingFrequencyMiscText,
        BeginOfDetension, FurtherArrangementsLymphDrainage, FurtherArrangementsVacuumDrainage,
        FurtherArrangementsMisc, FurtherArrangementsMiscText, FurtherArrangementsStorage,
        FurtherArrangementsCompression, Hospitalization, HospitalizationInformationBegin,
        HospitalizationInformationEnd, HospitalizationInformationReason,
        HospitalizationInformationReasonMiscText, HospitalizationInformationCommentary,
        BasicInjuryArtherioSclerose, BasicInjuryVenousInsuffency, BasicInjuryMisc,
        BasicInjuryMiscText, BasicInjuryDiabetes, WoundDiagnosisNeurogenetic,
        WoundDiagnosisInjuryPostOp, WoundDiagnosisVenous, WoundDiagnosisArterial,
        WoundDiagnosisMisc, WoundDiagnosisMiscText)
        VALUES (
        PatientId, CareProviderID, UserID, ExternalDoctorID, ProtocolNr, DocumentationDate,
        PatientAge, PatientClubNr, Text, DressingFrequency, DressingFrequencyMiscText,
        BeginOfDetension, FurtherArrangementsLymphDrainage, FurtherArrangementsVacuumDrainage,
        FurtherArrangementsMisc, FurtherArrangementsMiscText, FurtherArrangementsStorage,
        FurtherArrangementsCompression, Hospitalization, HospitalizationInformationBegin,
        HospitalizationInformationEnd, HospitalizationInformationReason,
        HospitalizationInformationReasonMiscText, HospitalizationInformationCommentary,
        BasicInjuryArtherioSclerose, BasicInjuryVenousInsuffency, BasicInjuryMisc,
        BasicInjuryMiscText, BasicInjuryDiabetes, WoundDiagnosisNeurogenetic,
        WoundDiagnosisInjuryPostOp, WoundDiagnosisVenous, WoundDiagnosisArterial,
        WoundDiagnosisMisc, WoundDiagnosisMiscText);
    SET id = LAST_INSERT_ID();
    CALL Wound_InsertDetails(id, SpecificDocumentation, PhotoDocument);
    SELECT id;
END //

-- A stored documentation rewritten: its row, and its details in place of the old ones.
CREATE PROCEDURE Wound_UpdateWoundDocumentation(IN WoundDocumentationID BIGINT,
    IN PatientId BIGINT, IN CareProviderID BIGINT, IN UserID BIGINT, IN ExternalDoctorID BIGINT,
    IN ProtocolNr BIGINT, IN DocumentationDate DATETIME, IN PatientAge VARCHAR(10),
    IN PatientClubNr VARCHAR(50), IN Text VARCHAR(2000), IN DressingFrequency TINYINT UNSIGNED,
    IN DressingFrequencyMiscText VARCHAR(500), IN BeginOfDetension DATETIME,
    IN FurtherArrangementsLymphDrainage BOOLEAN, IN FurtherArrangementsVacuumDrainage BOOLEAN,
    IN FurtherArrangementsMisc BOOLEAN, IN FurtherArrangementsMiscText VARCHAR(500),
    IN FurtherArrangementsStorage BOOLEAN, IN FurtherArrangementsCompression BOOLEAN,
    IN Hospitalization TINYINT UNSIGNED, IN HospitalizationInformationBegin DATETIME,
    IN HospitalizationInformationEnd DATETIME,
    IN HospitalizationInformationReason TINYINT UNSIGNED,
    IN HospitalizationInformationReasonMiscText VARCHAR(500),
    IN HospitalizationInformationCommentary VARCHAR(2000), IN BasicInjuryArtherioSclerose BOOLEAN,
    IN BasicInjuryVenousInsuffency BOOLEAN, IN BasicInjuryMisc BOOLEAN,
    IN BasicInjuryMiscText VARCHAR(500), IN BasicInjuryDiabetes BOOLEAN,
    IN WoundDiagnosisNeurogenetic BOOLEAN, IN WoundDiagnosisInjuryPostOp BOOLEAN,
    IN WoundDiagnosisVenous BOOLEAN, IN WoundDiagnosisArterial BOOLEAN,
    IN WoundDiagnosisMisc BOOLEAN, IN WoundDiagnosisMiscText VARCHAR(500),
    IN SpecificDocumentation LONGTEXT, IN PhotoDocument LONGTEXT)
BEGIN
    UPDATE WoundDocumentation w SET
        w.PatientID = PatientId, w.CareProviderID = CareProviderID, w.UserID = UserID,
        w.ExternalDoctorID = ExternalDoctorID, w.ProtocolNr = ProtocolNr,
        w.DocumentationDate = DocumentationDate, w.PatientAge = PatientAge,
        w.PatientClubNr = PatientClubNr, w.Text = Text, w.DressingFrequency = DressingFrequency,
        w.DressingFrequencyMiscText = DressingFrequencyMiscText,
        w.BeginOfDetension = BeginOfDetension,
        w.FurtherArrangementsLymphDrainage = FurtherArrangementsLymphDrainage,
        w.FurtherArrangementsVacuumDrainage = FurtherArrangementsVacuumDrainage,
        w.FurtherArrangementsMisc = FurtherArrangementsMisc,
        w.FurtherArrangementsMiscText = FurtherArrangementsMiscText,
        w.FurtherArrangementsStorage = FurtherArrangementsStorage,
        w.FurtherArrangementsCompression = FurtherArrangementsCompression,
        w.Hospitalization = Hospitalization,
        w.HospitalizationInformationBegin = HospitalizationInformationBegin,
        w.HospitalizationInformationEnd = HospitalizationInformationEnd,
        w.HospitalizationInformationReason = HospitalizationInformationReason,
        w.HospitalizationInformationReasonMiscText = HospitalizationInformationReasonMiscText,
        w.HospitalizationInformationCommentary = HospitalizationInformationCommentary,
        w.BasicInjuryArtherioSclerose = BasicInjuryArtherioSclerose,
        w.BasicInjuryVenousInsuffency = BasicInjuryVenousInsuffency,
        w.BasicInjuryMisc = BasicInjuryMisc, w.BasicInjuryMiscText = BasicInjuryMiscText,
        w.BasicInjuryDiabetes = BasicInjuryDiabetes,
        w.WoundDiagnosisNeurogenetic = WoundDiagnosisNeurogenetic,
        w.WoundDiagnosisInjuryPostOp = WoundDiagnosisInjuryPostOp,
        w.WoundDiagnosisVenous = WoundDiagnosisVenous,
        w.WoundDiagnosisArterial = WoundDiagnosisArterial,
        w.WoundDiagnosisMisc = WoundDiagnosisMisc,
        w.WoundDiagnosisMiscText = WoundDiagnosisMiscText
        WHERE w.WoundDocumentationID = WoundDocumentationID;
    DELETE FROM WoundSpecificDocumentation WHERE WoundSpecificDocumentation.WoundDocumentationID = WoundDocumentationID;
    DELETE FROM WoundPhotoDocument WHERE WoundPhotoDocument.WoundDocumentID = WoundDocumentationID;
    CALL Wound_InsertDetails(WoundDocumentationID, SpecificDocumentation, PhotoDocument);
END //

-- The documentation, its photos, its wound-specific documentations (ReadDataSet's Table,
-- Table1, Table2).
CREATE PROCEDURE Wound_SelectWoundDocumentation(IN id BIGINT)
BEGIN
    SELECT w.* FROM WoundDocumentation w WHERE w.WoundDocumentationID = id;
    SELECT f.WoundDocumentID, f.Date, f.Description, f.Filename FROM WoundPhotoDocument f
        WHERE f.WoundDocumentID = id ORDER BY f.WoundPhotoDocumentID;
    SELECT s.* FROM WoundSpecificDocumentation s WHERE s.WoundDocumentationID = id
        ORDER BY s.WoundSpecificDocumentationID;
END //

-- The stored file names of a documentation's photos.
CREATE PROCEDURE COMM_SelectFilenames(IN ID BIGINT)
BEGIN
    SELECT f.Filename FROM WoundPhotoDocument f WHERE f.WoundDocumentID = ID;
END //

-- One photo's row, whose binary was not found.
CREATE PROCEDURE Wound_DeleteEntryForBinary(IN WoundDocumentId BIGINT, IN Filepath VARCHAR(300))
BEGIN
    DELETE FROM WoundPhotoDocument WHERE WoundPhotoDocument.WoundDocumentID = WoundDocumentId
        AND WoundPhotoDocument.Filename = Filepath;
END //

-- Deletes a documentation with its details; answers its photos' file names.
CREATE PROCEDURE Wound_DeleteWoundDocumentation(IN WoundDocumentationID BIGINT)
BEGIN
    SELECT f.Filename FROM WoundPhotoDocument f WHERE f.WoundDocumentID = WoundDocumentationID;
    DELETE FROM WoundPhotoDocument WHERE WoundPhotoDocument.WoundDocumentID = WoundDocumentationID;
    DELETE FROM WoundSpecificDocumentation WHERE WoundSpecificDocumentation.WoundDocumentationID = WoundDocumentationID;
    DELETE FROM WoundDocumentation WHERE WoundDocumentation.WoundDocumentationID = WoundDocumentationID;
END //

-- A patient's treatment relations (the contacts linked as RelationType.Doctor, 11) with their
-- link (PatientSince 0001-01-01 where the link has none, as sp_GetFullPatientData), then the
-- contacts under them, then the contacts above them (103 GetTreatmentRelations).
CREATE PROCEDURE get_treatment_relations(IN PatientID BIGINT)
BEGIN
    SELECT c.*, a.PatientContactAssocID, a.PatientID, a.IsFamilyDoctor,
        COALESCE(a.PatientSince, CAST('0001-01-01' AS DATETIME)) AS PatientSince
        FROM PatientContactAssoc a JOIN ContactRow c ON c.ContactID = a.ContactID
        WHERE a.PatientID = PatientID AND a.RelationType = 11 ORDER BY a.PatientContactAssocID;
    SELECT ch.* FROM PatientContactAssoc a JOIN ContactRow ch ON ch.ParentContactId = a.ContactID
        WHERE a.PatientID = PatientID AND a.RelationType = 11;
    SELECT p.* FROM PatientContactAssoc a JOIN Contact c ON c.ContactID = a.ContactID
        JOIN ContactRow p ON p.ContactID = c.ParentContactId
        WHERE a.PatientID = PatientID AND a.RelationType = 11;
END //

-- ---------------------------------------------------------------------------------------
-- Catalogues (CatalogueService in ServiceHost/Modules/Catalogues; 103 holds no data
-- layer for it).
-- ---------------------------------------------------------------------------------------

-- The entries of a catalogue type, by code.
CREATE PROCEDURE CAT_GetCatalogueValues(IN CatalogType INT)
BEGIN
    SELECT c.StammdateiID, c.Code, c.DisplayValue, c.CatalogType, c.CatalogSystem
        FROM CatalogueEntry c WHERE c.CatalogType = CatalogType ORDER BY c.Code;
END //

-- ---------------------------------------------------------------------------------------
-- Form runtime templates (FormTemplateService in ServiceHost/Modules/FormRuntime over
-- 103/src/DynForms/DynFormsDataAccess.cs; rows as 023's FormSet.FormDefinitionDataTable).
-- ---------------------------------------------------------------------------------------

-- The forms without their templates (with what the client reads of them): every version, or the
-- newest of each name.
CREATE PROCEDURE DynForm_GetAllForms(IN AllowDifferentVersions BOOLEAN)
BEGIN
    SELECT d.ID, d.Name, d.ValidFrom, d.DisplayName, d.Description, d.Locator, d.PublishInUI, d.LocatorOrder,
        d.ProfileDisplay, d.FormGroup, d.HideInProfiles, d.ClientVersion, d.KVRegion, d.IdentifyingNames,
        d.IsIntendedToPatients, d.IsIntendedToCareProviders, d.EditAfterPrintAllowed, d.IsBlancForm,
        d.IsFullPrint, d.IsHIFPrePrint, d.PageSize, d.Portrait, d.SortIndex FROM DynFormDefinition d
        WHERE AllowDifferentVersions OR d.ValidFrom = (SELECT MAX(n.ValidFrom)
            FROM DynFormDefinition n WHERE n.Name = d.Name)
        ORDER BY d.Name, d.ValidFrom;
END //

-- One version of a form with its template.
CREATE PROCEDURE DynForm_GetFormForDesigner(IN FormId INT)
BEGIN
    SELECT d.ID, d.Name, d.ValidFrom, d.DisplayName, d.Description, d.FormDef
        FROM DynFormDefinition d WHERE d.ID = FormId;
END //

DELIMITER ;

-- =======================================================================================
-- DMP documentations: 094's DmpService through DmpDataAccess (create and read a
-- documentation; the osteoporosis part).
-- =======================================================================================
DELIMITER //

-- A new documentation: its participation in the programme (made when it has none yet) and its
-- administrative data; answers the two ids.
CREATE PROCEDURE HA_CreateDmpDocumentation(IN OrganizationIK VARCHAR(20), IN KV INT,
    IN KbvIdentifierDmp INT, IN CareProviderId BIGINT, IN ScheinId BIGINT, IN PrintedDate DATETIME,
    IN ValidationDate DATETIME, IN Valid BOOLEAN, IN IdentifyingName VARCHAR(50),
    IN RevisionValidFrom DATETIME, IN FirstDocumentation BOOLEAN, IN CreatedDate DATETIME,
    IN SignatureDate DATETIME, IN Status INT, IN Arztwechsel BOOLEAN,
    IN DmpPatientParticipationId BIGINT, IN PatientId BIGINT, IN DmpFallnummer VARCHAR(50),
    IN DmpFallnummerFixed DATETIME, IN DocumentationInterval INT, IN NextDocumentationPlanned DATETIME,
    IN UpdatedDate DATETIME, IN Deputy BOOLEAN, IN LANR VARCHAR(20), IN DocumentVersion INT,
    IN vknr VARCHAR(10), IN CostCenterId BIGINT, IN CostCenterBaseID BIGINT)
BEGIN
    DECLARE participationId BIGINT DEFAULT DmpPatientParticipationId;
    IF participationId IS NULL OR participationId <= 0 THEN
        INSERT INTO DmpPatientParticipation (PatientId, IdentifyingName, RevisionValidFrom, DmpFallNummer, DmpFallNummerFixed)
            VALUES (PatientId, IdentifyingName, RevisionValidFrom, DmpFallnummer, DmpFallnummerFixed);
        SET participationId = LAST_INSERT_ID();
    END IF;
    INSERT INTO DmpDocumentation (DmpPatientParticipationId, OrganizationIK, KV, KbvIdentifierDmp,
        CareProviderId, ScheinId, PrintedDate, ValidationDate, Valid, FirstDocumentation, CreatedDate,
        SignatureDate, Status, Arztwechsel, DocumentationInterval, NextDocumentationPlanned,
        UpdatedDate, Deputy, LANR, DocumentVersion, VKNR, CostCenterId, CostCenterBaseID)
        VALUES (participationId, OrganizationIK, KV, KbvIdentifierDmp, CareProviderId, ScheinId,
        PrintedDate, ValidationDate, Valid, FirstDocumentation, CreatedDate, SignatureDate, Status,
        Arztwechsel, DocumentationInterval, NextDocumentationPlanned, UpdatedDate, Deputy, LANR,
        DocumentVersion, vknr, CostCenterId, CostCenterBaseID);
    SELECT LAST_INSERT_ID() AS DmpDocumentationId, participationId AS DmpPatientParticipationId;
END //

-- The general findings of a new osteoporosis documentation and its own part.
CREATE PROCEDURE HA_CreateDmpDocumentationOst(IN DmpDocumentationId BIGINT, IN BodyHeight DECIMAL(6,2),
    IN Weight INT, IN BloodPressureSystolic INT, IN BloodPressureDiastolic INT, IN IsSmoker BOOLEAN,
    IN SecondaryDisorderNotSpecified BOOLEAN, IN SecondaryDisorderArterialHypertension BOOLEAN,
    IN SecondaryDisorderLipometabolicDisorder BOOLEAN, IN SecondaryDisorderDiabetesMellitus BOOLEAN,
    IN SecondaryDisorderKhk BOOLEAN, IN SecondaryDisorderAvk BOOLEAN, IN SecondaryDisorderStroke BOOLEAN,
    IN SecondaryDisorderChronCardiacInsufficiency BOOLEAN, IN SecondaryDisorderAsthmaBronchiale BOOLEAN,
    IN SecondaryDisorderCopd BOOLEAN, IN SerumCreatinineMol INT, IN SerumCreatinineMg DECIMAL(6,2),
    IN SerumCreatinineNotSpecified BOOLEAN, IN InformationNonSmoking BOOLEAN,
    IN InformationNutritionalAdvice BOOLEAN, IN InformationWorkout BOOLEAN,
    IN FractureLast12Months BOOLEAN, IN NewFractureSinceLastDocumentation BOOLEAN,
    IN FractureProximalFemur BOOLEAN, IN FractureSingularVertebral BOOLEAN,
    IN FractureMultipleVertebral BOOLEAN, IN FracturePelvis BOOLEAN, IN FractureHumerus BOOLEAN,
    IN FractureRadius BOOLEAN, IN FractureOther BOOLEAN, IN FallsLast6Months INT,
    IN FallsSinceLastDocumentation INT, IN IncreasedFallRiskAge70 BOOLEAN,
    IN FallProphylaxisRecommended BOOLEAN, IN RegularPhysicalTraining INT, IN CurrentOstMedication INT,
    IN OstMedicationDuration INT, IN TrainingPerceivedBeforeDMP BOOLEAN, IN TrainingAdvised BOOLEAN,
    IN TrainingPerceived INT)
BEGIN
    UPDATE DmpDocumentation d SET d.BodyHeight = BodyHeight, d.Weight = Weight,
        d.BloodPressureSystolic = BloodPressureSystolic, d.BloodPressureDiastolic = BloodPressureDiastolic,
        d.IsSmoker = IsSmoker, d.SecondaryDisorderNotSpecified = SecondaryDisorderNotSpecified,
        d.SecondaryDisorderArterialHypertension = SecondaryDisorderArterialHypertension,
        d.SecondaryDisorderLipometabolicDisorder = SecondaryDisorderLipometabolicDisorder,
        d.SecondaryDisorderDiabetesMellitus = SecondaryDisorderDiabetesMellitus,
        d.SecondaryDisorderKhk = SecondaryDisorderKhk, d.SecondaryDisorderAvk = SecondaryDisorderAvk,
        d.SecondaryDisorderStroke = SecondaryDisorderStroke,
        d.SecondaryDisorderChronCardiacInsufficiency = SecondaryDisorderChronCardiacInsufficiency,
        d.SecondaryDisorderAsthmaBronchiale = SecondaryDisorderAsthmaBronchiale,
        d.SecondaryDisorderCopd = SecondaryDisorderCopd, d.SerumCreatinineMol = SerumCreatinineMol,
        d.SerumCreatinineMg = SerumCreatinineMg, d.SerumCreatinineNotSpecified = SerumCreatinineNotSpecified,
        d.InformationNonSmoking = InformationNonSmoking, d.InformationNutritionalAdvice = InformationNutritionalAdvice,
        d.InformationWorkout = InformationWorkout
        WHERE d.DmpDocumentationId = DmpDocumentationId;
    INSERT INTO DmpDocumentationOst (DmpDocumentationId, FractureLast12Months,
        NewFractureSinceLastDocumentation, FractureProximalFemur, FractureSingularVertebral,
        FractureMultipleVertebral, FracturePelvis, FractureHumerus, FractureRadius, FractureOther,
        FallsLast6Months, FallsSinceLastDocumentation, IncreasedFallRiskAge70,
        FallProphylaxisRecommended, RegularPhysicalTraining, CurrentOstMedication,
        OstMedicationDuration, TrainingPerceivedBeforeDMP, TrainingAdvised, TrainingPerceived)
        VALUES (DmpDocumentationId, FractureLast12Months, NewFractureSinceLastDocumentation,
        FractureProximalFemur, FractureSingularVertebral, FractureMultipleVertebral, FracturePelvis,
        FractureHumerus, FractureRadius, FractureOther, FallsLast6Months, FallsSinceLastDocumentation,
        IncreasedFallRiskAge70, FallProphylaxisRecommended, RegularPhysicalTraining,
        CurrentOstMedication, OstMedicationDuration, TrainingPerceivedBeforeDMP, TrainingAdvised,
        TrainingPerceived);
END //

-- A documentation with its participation (the programme's part is read by its own procedure);
-- the second result holds its exports (094 DmpDataAccess.cs:638).
CREATE PROCEDURE HA_GetDmpDocumentation(IN DmpDocumentationId BIGINT, IN IncludeExportDetails BOOLEAN)
BEGIN
    SELECT r.* FROM DmpDocumentationRow r WHERE r.DmpDocumentationId = DmpDocumentationId;
    SELECT e.DmpDocumentationId, e.OrganizationIK, e.Originator, e.KV, e.KbvIdentifierDmp, e.KTGruppe,
        e.ExportedDate, e.UserId FROM DmpDocumentationExport e
        WHERE e.DmpDocumentationId = DmpDocumentationId ORDER BY e.ExportedDate;
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- The daily statistic (104's DailyStatisticService.GetDailyStatistic over 103
-- DataAccessPatient.FindPatientDailyStatistic, PatientRecordEntryDataAccess.GetScheinEntryMap,
-- ScheinDiagnosisData, PermanentDiagnosisData; the Scheine, services, cards and exemptions it
-- reads have their procedures above). The cost centers of the security world (038).
-- ---------------------------------------------------------------------------------------

DELIMITER //

-- The patients of an organisation seen in a period: with a visit on one of their Scheine, or
-- with a service given, when UseLeistungInsteadOfPatVisit (default: visits). SearchString,
-- when given, is the leading part of one of the columns named in ColumnList (Name, FirstName,
-- BirthName, BirthDate); a care provider is the one of the Schein (visits) or of the service.
-- The KVK table holds no IK, so IK does not restrict.
CREATE PROCEDURE sp_GetDailyStatisticPatients(IN StartTime DATETIME, IN EndTime DATETIME,
    IN SearchString VARCHAR(255), IN ColumnList VARCHAR(255), IN OrganisationID BIGINT,
    IN CostCenterID BIGINT, IN CareProviderID BIGINT, IN IK VARCHAR(20), IN Gender INT,
    IN UseLeistungInsteadOfPatVisit BOOLEAN)
BEGIN
    SELECT p.PatientID AS PatientId, p.Name, p.FirstName, p.BirthDate, p.PatientSince, p.Gender,
        p.PatientNumber, p.CostCenterId
        FROM Patient p
        WHERE (OrganisationID IS NULL OR p.OrganisationID = OrganisationID)
          AND (CostCenterID IS NULL OR p.CostCenterId = CostCenterID)
          AND (Gender IS NULL OR p.Gender = Gender)
          AND (SearchString IS NULL OR SearchString = ''
               OR (FIND_IN_SET('Name', ColumnList) > 0 AND p.Name LIKE CONCAT(SearchString, '%'))
               OR (FIND_IN_SET('FirstName', ColumnList) > 0 AND p.FirstName LIKE CONCAT(SearchString, '%'))
               OR (FIND_IN_SET('BirthName', ColumnList) > 0 AND p.BirthName LIKE CONCAT(SearchString, '%'))
               OR (FIND_IN_SET('BirthDate', ColumnList) > 0 AND p.BirthDate LIKE CONCAT(SearchString, '%')))
          AND (IF(COALESCE(UseLeistungInsteadOfPatVisit, FALSE),
                EXISTS (SELECT 1 FROM Leistung l JOIN Schein s ON s.ScheinId = l.ScheinId
                    WHERE s.PatientId = p.PatientID AND l.Deleted = FALSE
                      AND l.VergabeDatum BETWEEN StartTime AND EndTime
                      AND (CareProviderID IS NULL OR l.CareProviderId = CareProviderID)),
                EXISTS (SELECT 1 FROM PatientVisit v JOIN Schein s ON s.ScheinId = v.IdSchein
                    LEFT JOIN ScheinDetail d ON d.ScheinDetailId = s.ScheinDetailId
                    WHERE s.PatientId = p.PatientID AND v.StartTime BETWEEN StartTime AND EndTime
                      AND (CareProviderID IS NULL OR d.CareProviderId = CareProviderID))))
        ORDER BY p.Name, p.FirstName, p.PatientID;
END //

-- The visits on a patient's Scheine in a period (PHR_GetPatientVisitsForTimeSpan).
CREATE PROCEDURE PHR_GetPatientVisitsForTimeSpan(IN IdPatient BIGINT, IN timemin DATETIME, IN timemax DATETIME)
BEGIN
    SELECT v.IdPatientVisit, v.IdSchein, v.StartTime FROM PatientVisit v
        JOIN Schein s ON s.ScheinId = v.IdSchein
        WHERE s.PatientId = IdPatient AND v.StartTime BETWEEN timemin AND timemax
        ORDER BY v.StartTime, v.IdPatientVisit;
END //

-- The diagnoses given at the visits of a Schein, with their own diagnosis (GetScheinDiagnosisByData:
-- the Schein's sureness, side and notes as schein_*, the own diagnosis' under their names; the
-- code's texts read without a default come '' where the row has none).
CREATE PROCEDURE sp_getAllDiagnosisOfSchein(IN schein_id BIGINT)
BEGIN
    SELECT sd.schein_diagnosis_id, sd.date AS schein_date, sd.patient_visit_id, sd.mandator_id,
        sd.FK6003 AS schein_FK6003, sd.FK6004 AS schein_FK6004, sd.FK6006 AS schein_FK6006,
        sd.FK6008 AS schein_FK6008, sd.continuous, sd.IsRelevant AS schein_IsRelevant,
        c.custom_diagnosis_id, c.custom_diagnosis_text, c.FK6003, c.FK6004, c.FK6006, c.FK6008,
        c.patient_nr, c.schein_id, c.create_date, COALESCE(c.fk6001, '') AS fk6001,
        COALESCE(c.fk6100, '') AS fk6100, COALESCE(c.fk6103, '') AS fk6103,
        COALESCE(c.fk6126, '') AS fk6126, COALESCE(c.fk6127, '') AS fk6127,
        COALESCE(c.fk6128, '') AS fk6128, COALESCE(c.fk6129, '') AS fk6129,
        COALESCE(c.fk6130, '') AS fk6130, COALESCE(c.fk6131, '') AS fk6131,
        COALESCE(c.fk6132, '') AS fk6132, COALESCE(c.fk6133, '') AS fk6133,
        c.accountable_diagnosis, COALESCE(c.AmbulantCodingConventions, '') AS AmbulantCodingConventions
        FROM ScheinDiagnosis sd
        JOIN PatientVisit v ON v.IdPatientVisit = sd.patient_visit_id
        JOIN CustomDiagnosis c ON c.custom_diagnosis_id = sd.custom_diagnosis_id
        WHERE v.IdSchein = schein_id
        ORDER BY sd.date, sd.schein_diagnosis_id;
END //

-- The permanent diagnoses taken onto a Schein (GetPermanentScheinDiagnosisData: the Schein's
-- reference as ContinuousDiagnosisSchein*, the permanent and the own diagnosis under their names).
CREATE PROCEDURE sp_getContinuousDiagnosesOfSchein(IN ContinuousDiagnosisScheinScheinId BIGINT)
BEGIN
    SELECT cs.ContinuousDiagnosisScheinId, cs.ScheinId AS ContinuousDiagnosisScheinScheinId,
        cs.Date AS ContinuousDiagnosisScheinDate, cs.FK3674 AS ContinuousDiagnosisScheinFK3674,
        cs.FK3675 AS ContinuousDiagnosisScheinFK3675, cs.FK3676 AS ContinuousDiagnosisScheinFK3676,
        cs.FK3677 AS ContinuousDiagnosisScheinFK3677, cs.IsRelevant AS ContinuousDiagnosisScheinIsRelevant,
        d.continuous_diagnosis_id, d.FK3673, d.FK3674, d.FK3675, d.FK3676, d.FK3677, d.date,
        d.patient_nr, d.PermanentlyAcctable, c.custom_diagnosis_id, c.custom_diagnosis_text,
        c.FK6003, c.FK6004, c.FK6006, c.FK6008, c.patient_nr AS custom_patient_nr, c.schein_id,
        c.mandator_id, c.create_date, c.fk6001, c.fk6100, c.fk6103, c.fk6126, c.fk6127, c.fk6128,
        c.fk6129, c.fk6130, c.fk6131, c.fk6132, c.fk6133, c.accountable_diagnosis,
        c.AmbulantCodingConventions
        FROM ContinuousDiagnosisSchein cs
        JOIN ContinuousDiagnosis d ON d.continuous_diagnosis_id = cs.continuous_diagnosis_id
        JOIN CustomDiagnosis c ON c.custom_diagnosis_id = d.custom_diagnosis_id
        WHERE cs.ScheinId = ContinuousDiagnosisScheinScheinId
        ORDER BY cs.Date, cs.ContinuousDiagnosisScheinId;
END //

-- The cost centers of all organisations (038 SecurityService.GetWorld).
CREATE PROCEDURE SEC_GetCostCenters()
BEGIN
    SELECT c.* FROM SecCostCenter c ORDER BY c.PartyID;
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- Patient receipts by filter (PatientReceiptManagementService.GetPatientReceiptsByFilter,
-- 103 ReceiptDatabaseAccess): the filter as 029's ReceiptManagementSearchFilter serialises it.
-- DateFilterType: receipts of that type (and of type TypeUndefined when
-- IncludeTypeUndefinedReceipts), when Date is given of its quarter for the quarter receipt (3)
-- and of its day for any other type. A receipt counts as printed when a print date says so
-- (ReceiptPrintDates). Each row: the receipt, its patient (as get_patient_by_id), its Schein
-- (ScheinRow) and the name of the Schein's cost center.
-- ---------------------------------------------------------------------------------------

DELIMITER //

CREATE PROCEDURE ACC_SelectPatientReceiptsByFilter(IN filter LONGTEXT)
BEGIN
    DECLARE dateType INT DEFAULT CAST(NULLIF(ExtractValue(filter, '/*/DateFilterType'), '') AS SIGNED);
    DECLARE onDay DATE DEFAULT STR_TO_DATE(NULLIF(ExtractValue(filter, '/*/Date'), ''), '%Y%m%d');
    DECLARE costCenter BIGINT DEFAULT CAST(NULLIF(ExtractValue(filter, '/*/CostCenterID'), '') AS SIGNED);
    DECLARE nameFragment VARCHAR(255) DEFAULT NULLIF(ExtractValue(filter, '/*/NameFragment'), '');
    DECLARE printedToo BOOLEAN DEFAULT ExtractValue(filter, '/*/ShowAlsoPrintedReceipts') = 'true';
    DECLARE patient BIGINT DEFAULT CAST(NULLIF(ExtractValue(filter, '/*/PatientID'), '') AS SIGNED);
    DECLARE schein BIGINT DEFAULT CAST(NULLIF(ExtractValue(filter, '/*/ScheinID'), '') AS SIGNED);
    DECLARE undefinedToo BOOLEAN DEFAULT ExtractValue(filter, '/*/IncludeTypeUndefinedReceipts') = 'true';
    DECLARE checksum VARCHAR(20) DEFAULT NULLIF(ExtractValue(filter, '/*/Checksum'), '');
    DECLARE deletedToo BOOLEAN DEFAULT ExtractValue(filter, '/*/ShowAlsoDeletedScheine') = 'true';

    SELECT r.*, p.*, k.ExternalPatientKey, k.ExternalPatientKeyID, k.IsDefaultForXDTConnection,
        s.*, c.Name AS costCenterName
        FROM PatientReceiptRow r
        JOIN ScheinRow s ON s.ScheinId = r.scheinID
        JOIN Patient p ON p.PatientID = s.PatientId
        LEFT JOIN ExternalPatientKey k ON k.PatientID = p.PatientID
        LEFT JOIN SecCostCenter c ON c.PartyID = s.PraxisId
        WHERE (deletedToo OR s.deleted = FALSE)
          AND (costCenter IS NULL OR costCenter <= 0 OR s.PraxisId = costCenter)
          AND (nameFragment IS NULL OR p.Name LIKE CONCAT(nameFragment, '%'))
          AND (patient IS NULL OR p.PatientID = patient)
          AND (schein IS NULL OR r.scheinID = schein)
          AND (checksum IS NULL OR ExtractValue(r.leistungenChecksum, '//Hashcode') = checksum)
          AND (printedToo OR ExtractValue(r.printDates, 'count(//PrintDate[Printed="true"])') = 0)
          AND (r.type = dateType OR (undefinedToo AND r.type = 0))
          AND (onDay IS NULL OR IF(dateType = 3, YEAR(r.contentDate) = YEAR(onDay) AND QUARTER(r.contentDate) = QUARTER(onDay),
                DATE(r.contentDate) = onDay))
        ORDER BY r.contentDate, r.patientReceiptID;
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- Dunning levels and an invoice's dunning (PrivateLiquidationService over 103
-- DataAccessPrivateLiquidation: GetDunningStates, DunningStateToDB, DunningStateDelete,
-- SetInvoiceDunningState).
-- ---------------------------------------------------------------------------------------

DELIMITER //

CREATE PROCEDURE C_DunningStates_GetValues()
BEGIN
    SELECT d.DunningStateID, d.CostCenterID, d.State, d.Description, d.PeriodDays, d.Charge
        FROM DunningState d WHERE NOT d.Deleted ORDER BY d.CostCenterID, d.State, d.DunningStateID;
END //

-- A level without ID is new; returns the level's ID.
CREATE PROCEDURE C_DunningState_SetValues(IN ID BIGINT, IN CostCenterID BIGINT, IN State INT,
    IN Description VARCHAR(255), IN PeriodDays INT, IN Charge DOUBLE, IN Deleted BOOLEAN)
BEGIN
    IF ID IS NULL THEN
        INSERT INTO DunningState (CostCenterID, State, Description, PeriodDays, Charge, Deleted)
            VALUES (CostCenterID, State, Description, PeriodDays, Charge, COALESCE(Deleted, FALSE));
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    ELSE
        UPDATE DunningState d SET d.CostCenterID = CostCenterID, d.State = State,
            d.Description = Description, d.PeriodDays = PeriodDays, d.Charge = Charge,
            d.Deleted = COALESCE(Deleted, FALSE)
            WHERE d.DunningStateID = ID;
        SELECT ID;
    END IF;
END //

CREATE PROCEDURE C_DunningState_Delete(IN ID BIGINT)
BEGIN
    UPDATE DunningState d SET d.Deleted = TRUE WHERE d.DunningStateID = ID;
END //

CREATE PROCEDURE Invoice_SetDunningState(IN ID BIGINT, IN DunningStateID BIGINT,
    IN DunningDate DATETIME, IN Charges DOUBLE)
BEGIN
    UPDATE Invoice i SET i.DunningStateID = DunningStateID, i.DunningDate = DunningDate,
        i.Charges = Charges WHERE i.InvoiceID = ID;
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- Payments (PrivateLiquidationService PaymentToDB, PaymentFromDB, PaymentDelete,
-- GetPaymentList over 103 DataAccessPrivateLiquidation). Used/UsedAmount: the number and sum
-- of a payment's parts that are not deleted.
-- ---------------------------------------------------------------------------------------

DELIMITER //

-- A payment without ID is new; returns the payment's ID.
CREATE PROCEDURE Payment_SetValues(IN ID BIGINT, IN CostCenterID BIGINT, IN PatientID BIGINT,
    IN PaymentDate DATETIME, IN State INT, IN StateChanged DATETIME, IN Type INT, IN Amount DOUBLE,
    IN Notes TEXT, IN Deleted BOOLEAN)
BEGIN
    IF ID IS NULL THEN
        INSERT INTO Payment (CostCenterID, PatientID, PaymentDate, State, StateChanged, Type, Amount, Notes, Deleted)
            VALUES (CostCenterID, PatientID, PaymentDate, State, StateChanged, Type, Amount, Notes, COALESCE(Deleted, FALSE));
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    ELSE
        UPDATE Payment p SET p.CostCenterID = CostCenterID, p.PatientID = PatientID,
            p.PaymentDate = PaymentDate, p.State = State, p.StateChanged = StateChanged, p.Type = Type,
            p.Amount = Amount, p.Notes = Notes, p.Deleted = COALESCE(Deleted, FALSE)
            WHERE p.PaymentID = ID;
        SELECT ID;
    END IF;
END //

-- A part without ID is new; returns the part's ID.
CREATE PROCEDURE PaymentDetail_SetValues(IN ID BIGINT, IN PaymentID BIGINT, IN InvoiceID BIGINT,
    IN State INT, IN StateChanged DATETIME, IN Amount DOUBLE, IN Deleted BOOLEAN)
BEGIN
    IF ID IS NULL THEN
        INSERT INTO PaymentDetail (PaymentID, InvoiceID, State, StateChanged, Amount, Deleted)
            VALUES (PaymentID, NULLIF(InvoiceID, 0), State, StateChanged, Amount, COALESCE(Deleted, FALSE));
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    ELSE
        UPDATE PaymentDetail d SET d.PaymentID = PaymentID, d.InvoiceID = NULLIF(InvoiceID, 0),
            d.State = State, d.StateChanged = StateChanged, d.Amount = Amount,
            d.Deleted = COALESCE(Deleted, FALSE)
            WHERE d.PaymentDetailID = ID;
        SELECT ID;
    END IF;
END //

-- A payment with its cost center's name, its patient and its use; then its parts, the invoices
-- they pay (as Invoice_Get reads an invoice) and the patient's other payments not used up.
CREATE PROCEDURE Payment_Get(IN PaymentID BIGINT)
BEGIN
    SELECT p.*, c.Name AS CCName, pa.Name, pa.FirstName, pa.Salutation, pa.Title, pa.NameAffix,
        pa.Gender, pa.PatientNumber, NULL AS PEDVNr,
        (SELECT COUNT(*) FROM PaymentDetail d WHERE d.PaymentID = p.PaymentID AND NOT d.Deleted) AS Used,
        (SELECT COALESCE(SUM(d.Amount), 0) FROM PaymentDetail d WHERE d.PaymentID = p.PaymentID AND NOT d.Deleted) AS UsedAmount
        FROM Payment p LEFT JOIN SecCostCenter c ON c.PartyID = p.CostCenterID
        LEFT JOIN Patient pa ON pa.PatientID = p.PatientID
        WHERE p.PaymentID = PaymentID;
    SELECT d.* FROM PaymentDetail d WHERE d.PaymentID = PaymentID AND NOT d.Deleted ORDER BY d.PaymentDetailID;
    SELECT i.InvoiceID, i.InvoiceNr, i.InvoiceDate, i.InvoiceTitle, i.CostCenterID, i.PatientID, i.ScheinId,
        i.BankAccountId, i.State, i.StateChanged, i.Type, i.ReceiverAddress, i.Header, i.Salutation,
        i.StartText, i.DueText, i.EndText, i.Greetings, i.Footer, i.DunningStateID, i.DunningDate,
        i.Charges, i.PrintDate, i.Deleted, NULL AS CCName, pa.Name, pa.FirstName, pa.Title, pa.NameAffix,
        pa.Gender, pa.PatientNumber, NULL AS PEDVNr,
        (SELECT COUNT(*) FROM InvoicePosition ip WHERE ip.InvoiceID = i.InvoiceID AND NOT ip.Deleted) AS CountPos,
        (SELECT SUM(ip.Amount * ip.Quantity + COALESCE(ip.SpecialCosts, 0)) FROM InvoicePosition ip
            WHERE ip.InvoiceID = i.InvoiceID AND NOT ip.Deleted) AS Amount,
        NULL AS Payed, NULL AS LastPayed, NULL AS Cancelled
        FROM Invoice i LEFT JOIN Patient pa ON pa.PatientID = i.PatientID
        WHERE i.InvoiceID IN (SELECT d.InvoiceID FROM PaymentDetail d WHERE d.PaymentID = PaymentID AND NOT d.Deleted)
        ORDER BY i.InvoiceID;
    SELECT o.* FROM Payment o JOIN Payment p ON p.PaymentID = PaymentID
        WHERE o.PatientID = p.PatientID AND o.PaymentID <> p.PaymentID AND NOT o.Deleted
          AND o.Amount > (SELECT COALESCE(SUM(d.Amount), 0) FROM PaymentDetail d WHERE d.PaymentID = o.PaymentID AND NOT d.Deleted)
        ORDER BY o.PaymentDate, o.PaymentID;
END //

CREATE PROCEDURE Payment_Delete(IN ID BIGINT)
BEGIN
    DELETE d FROM PaymentDetail d WHERE d.PaymentID = ID;
    DELETE p FROM Payment p WHERE p.PaymentID = ID;
END //

-- The payments that are not deleted, filtered by each criterion given (0 or NULL: any); the
-- invoice number names an invoice one of its parts pays.
CREATE PROCEDURE Payments_Get(IN PaymentID BIGINT, IN CostCenterID BIGINT, IN PatientID BIGINT,
    IN Date DATETIME, IN State INT, IN InvoiceNr VARCHAR(50), IN PatientName VARCHAR(100),
    IN PatientNumber BIGINT)
BEGIN
    SELECT p.*,
        (SELECT COUNT(*) FROM PaymentDetail d WHERE d.PaymentID = p.PaymentID AND NOT d.Deleted) AS Used,
        (SELECT COALESCE(SUM(d.Amount), 0) FROM PaymentDetail d WHERE d.PaymentID = p.PaymentID AND NOT d.Deleted) AS UsedAmount
        FROM Payment p LEFT JOIN Patient pa ON pa.PatientID = p.PatientID
        WHERE NOT p.Deleted
          AND (COALESCE(PaymentID, 0) = 0 OR p.PaymentID = PaymentID)
          AND (COALESCE(CostCenterID, 0) = 0 OR p.CostCenterID = CostCenterID)
          AND (COALESCE(PatientID, 0) = 0 OR p.PatientID = PatientID)
          AND (Date IS NULL OR DATE(p.PaymentDate) = DATE(Date))
          AND (COALESCE(State, 0) = 0 OR p.State = State)
          AND (COALESCE(InvoiceNr, '') = '' OR EXISTS (SELECT 1 FROM PaymentDetail d JOIN Invoice i ON i.InvoiceID = d.InvoiceID
                WHERE d.PaymentID = p.PaymentID AND NOT d.Deleted AND i.InvoiceNr = InvoiceNr))
          AND (COALESCE(PatientName, '') = '' OR pa.Name LIKE CONCAT(PatientName, '%'))
          AND (COALESCE(PatientNumber, 0) = 0 OR pa.PatientNumber = PatientNumber)
        ORDER BY p.PaymentDate, p.PaymentID;
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- HausarztPlus PTV imports (HausarztPlusService over
-- 103/src/HausarztPlus/HausarztPlusDataAccess.cs).

DELIMITER //

-- The PTV imports matching the filters the caller gives (a filter left out is NULL; -1 for the
-- care provider or cost center is none either); with SpecialCases only those with open special
-- cases. Newest first.
CREATE PROCEDURE HA_PTVHistories_Get(IN Id BIGINT, IN UserId BIGINT, IN CareProviderId BIGINT,
    IN CostCenterId BIGINT, IN LANR VARCHAR(20), IN VPID VARCHAR(50), IN IdentifyingName VARCHAR(100),
    IN QuarterIndex INT, IN SpecialCases BOOLEAN)
BEGIN
    SELECT h.* FROM HA_PTVHistory h
        WHERE (Id IS NULL OR h.Id = Id)
          AND (UserId IS NULL OR h.UserId = UserId)
          AND (CareProviderId IS NULL OR CareProviderId < 0 OR h.CareProviderId = CareProviderId)
          AND (CostCenterId IS NULL OR CostCenterId < 0 OR h.CostCenterId = CostCenterId)
          AND (LANR IS NULL OR h.LANR = LANR)
          AND (VPID IS NULL OR h.VPID = VPID)
          AND (IdentifyingName IS NULL OR h.IdentifyingName = IdentifyingName)
          AND (QuarterIndex IS NULL OR h.QuarterIndex = QuarterIndex)
          AND (NOT SpecialCases OR (h.SpecialCases IS NOT NULL AND h.SpecialCases <> ''))
        ORDER BY h.Created DESC, h.Id DESC;
END //

-- ---------------------------------------------------------------------------------------
-- Medicament prescriptions (106's PrescriptionService in the host, PrescriptionDataProvider):
-- deleting a form instance deletes the prescriptions written for it (103
-- FormularDatabaseAccess.DeleteFormularInstance: the type and the instance id as reference key).
CREATE PROCEDURE MP_DeleteMedicamentPrescription(IN Type INT, IN ReferenceKey VARCHAR(100))
BEGIN
    DELETE k FROM MedicamentPrescriptionPackage k JOIN MedicamentPrescription m ON m.MedicamentPrescriptionGUID = k.MedicamentPrescriptionGUID
        WHERE m.Type = Type AND m.ReferenceKey = ReferenceKey;
    DELETE m FROM MedicamentPrescription m WHERE m.Type = Type AND m.ReferenceKey = ReferenceKey;
END //

-- A patient's prescriptions at a cost center, for 039's medication search ('Patient' tab,
-- 'Bisherige Rezepte'; PrescriptionDataProvider.GetPresciptionInfoByPatient): the prescriptions,
-- then their packages. The table holds no last update nor aut idem: a prescription's last update is
-- its printing, else its creation; aut idem ''. The package type is the kind 039's search looks a
-- chosen prescription's packages up by (MedicationSearchResultsFacade): one with a PCN a catalogue
-- drug (DrugWithCatalog, 24), else a context-free package (20) shown by its name. recipeType
-- (the package type asked for) finds no column to filter by. The prescription's GUID is read as text
-- (a CHAR(36) column comes to the reader as a Guid), its packages' as Guids; the amount as text.
CREATE PROCEDURE MP_GetPresciptionInfoByPatient(IN costCenterId BIGINT, IN patientId BIGINT, IN recipeType INT)
BEGIN
    SELECT CAST(m.MedicamentPrescriptionGUID AS CHAR) AS MedicamentPrescriptionGUID, m.Description,
        COALESCE(m.PrintedDate, m.CreatedDate) AS LastUpdate, m.ReferenceKey, m.FormularType FROM MedicamentPrescription m
        WHERE m.CostCenterID = costCenterId AND m.PatientID = patientId
        ORDER BY m.MedicamentPrescriptionID DESC;
    SELECT k.MedicamentPrescriptionGUID, k.MedicamentPrescriptionPackageGUID,
        COALESCE(k.DateOfPrescription, m.CreatedDate) AS DateOfPrescription, k.PrescriptionIndex, '' AS AutIdem,
        CAST(k.PackageAmount AS CHAR) AS Amount, k.ATC, k.PackageName, k.PCN, IF(COALESCE(k.PCN, '') <> '', 24, 20) AS PackageType
        FROM MedicamentPrescriptionPackage k JOIN MedicamentPrescription m ON m.MedicamentPrescriptionGUID = k.MedicamentPrescriptionGUID
        WHERE m.CostCenterID = costCenterId AND m.PatientID = patientId
        ORDER BY k.MedicamentPrescriptionGUID, k.PrescriptionIndex;
END //

-- The PCNs of a patient's prescribed packages at a cost center ('Bisherige Medikation';
-- PrescriptionDataProvider.GetPackagePZNByPatient); recipeType as above.
CREATE PROCEDURE MP_GetPackagePZNByPatient(IN costCenterId BIGINT, IN patientId BIGINT, IN recipeType INT)
BEGIN
    SELECT DISTINCT k.PCN FROM MedicamentPrescriptionPackage k
        JOIN MedicamentPrescription m ON m.MedicamentPrescriptionGUID = k.MedicamentPrescriptionGUID
        WHERE m.CostCenterID = costCenterId AND m.PatientID = patientId;
END //

-- An attribute of the prescriptions' answer below: name="value" with the value's &, < and " escaped;
-- nothing for a NULL value, which the reader then reads empty.
CREATE FUNCTION MP_XmlAttr(name VARCHAR(50), value LONGTEXT) RETURNS LONGTEXT DETERMINISTIC
    RETURN IF(value IS NULL, '', CONCAT(' ', name, '="', REPLACE(REPLACE(REPLACE(value, '&', '&amp;'), '<', '&lt;'), '"', '&quot;'), '"')) //

-- Prescriptions by filter (PrescriptionDataProvider.GetPrescriptions: 048's aid search, Patient tab;
-- 106's GetPrescriptionsByPatientID, GetPrescriptionByReferenceKey): the filter as 070's Filter
-- serialises it, an element left out does not restrict; RequestDeleted / RequestPrinted true ask for
-- deleted / printed prescriptions, false for the others; DateFrom..DateUntil the creation day. The
-- answer is one text <prescriptions><prescription ..><packages><package ../></packages></prescription>..
-- with the attributes the reader reads that the tables hold (the others left out read empty). A
-- package's type is 0 (none stored, as above), so PackageTypes not naming 0 leave no prescription;
-- RecipeType and SuspendAlreadyAccounted find no column.
CREATE PROCEDURE MP_GetMedicamentPrescriptions(IN filter LONGTEXT)
BEGIN
    DECLARE careProvider BIGINT DEFAULT CAST(NULLIF(ExtractValue(filter, '/*/CareProviderID'), '') AS SIGNED);
    DECLARE costCenter BIGINT DEFAULT CAST(NULLIF(ExtractValue(filter, '/*/CostCenterID'), '') AS SIGNED);
    DECLARE patient BIGINT DEFAULT CAST(NULLIF(ExtractValue(filter, '/*/PatientID'), '') AS SIGNED);
    DECLARE byUser BIGINT DEFAULT CAST(NULLIF(ExtractValue(filter, '/*/UserID'), '') AS SIGNED);
    DECLARE prescriptionId BIGINT DEFAULT CAST(NULLIF(ExtractValue(filter, '/*/MedicamentPrescriptionID'), '') AS SIGNED);
    DECLARE prescriptionGuid VARCHAR(36) DEFAULT NULLIF(ExtractValue(filter, '/*/MedicamentPrescriptionGuid'), '');
    DECLARE prescriptionType INT DEFAULT CAST(NULLIF(ExtractValue(filter, '/*/Type'), '') AS SIGNED);
    DECLARE dateFrom DATE DEFAULT STR_TO_DATE(NULLIF(ExtractValue(filter, '/*/DateFrom'), ''), '%Y%m%d');
    DECLARE dateUntil DATE DEFAULT STR_TO_DATE(NULLIF(ExtractValue(filter, '/*/DateUntil'), ''), '%Y%m%d');
    DECLARE deleted VARCHAR(5) DEFAULT NULLIF(ExtractValue(filter, '/*/RequestDeleted'), '');
    DECLARE printed VARCHAR(5) DEFAULT NULLIF(ExtractValue(filter, '/*/RequestPrinted'), '');
    DECLARE anyKey BOOLEAN DEFAULT ExtractValue(filter, 'count(/*/ReferenceKeys/ReferenceKey)') > 0;
    DECLARE anyPackageType BOOLEAN DEFAULT ExtractValue(filter, 'count(/*/PackageTypes/PackageType)') > 0;

    SELECT CONCAT('<prescriptions>', COALESCE(GROUP_CONCAT(CONCAT('<prescription',
            MP_XmlAttr('prescriptionguid', m.MedicamentPrescriptionGUID), MP_XmlAttr('type', m.Type),
            MP_XmlAttr('referencekey', m.ReferenceKey), MP_XmlAttr('userid', m.UserID),
            MP_XmlAttr('costcenterid', m.CostCenterID), MP_XmlAttr('careproviderid', m.CareProviderID),
            MP_XmlAttr('patientid', m.PatientID), MP_XmlAttr('description', m.Description),
            MP_XmlAttr('formulartype', m.FormularType), MP_XmlAttr('createddate', m.CreatedDate),
            MP_XmlAttr('printeddate', m.PrintedDate), MP_XmlAttr('deleteddate', m.DeletedDate),
            MP_XmlAttr('lastupdate', COALESCE(m.PrintedDate, m.CreatedDate)), '><packages>',
            COALESCE((SELECT GROUP_CONCAT(CONCAT('<package', MP_XmlAttr('packageguid', k.MedicamentPrescriptionPackageGUID),
                    MP_XmlAttr('dateofprescription', COALESCE(k.DateOfPrescription, m.CreatedDate)),
                    MP_XmlAttr('prescriptionindex', k.PrescriptionIndex), MP_XmlAttr('pcn', k.PCN),
                    MP_XmlAttr('packageamount', k.PackageAmount), MP_XmlAttr('packagename', k.PackageName),
                    MP_XmlAttr('producername', k.ProducerName), MP_XmlAttr('packagesize', k.PackageSize),
                    MP_XmlAttr('salesprice', k.SalesPrice), MP_XmlAttr('atc', k.ATC), MP_XmlAttr('ik', k.IK),
                    MP_XmlAttr('identifyingcontractname', k.IdentifyingContractName), '/>')
                ORDER BY k.PrescriptionIndex SEPARATOR '') FROM MedicamentPrescriptionPackage k
                WHERE k.MedicamentPrescriptionGUID = m.MedicamentPrescriptionGUID), ''),
            '</packages></prescription>') ORDER BY m.MedicamentPrescriptionID DESC SEPARATOR ''), ''), '</prescriptions>')
        FROM MedicamentPrescription m
        WHERE (careProvider IS NULL OR m.CareProviderID = careProvider)
          AND (costCenter IS NULL OR m.CostCenterID = costCenter)
          AND (patient IS NULL OR m.PatientID = patient)
          AND (byUser IS NULL OR m.UserID = byUser)
          AND (prescriptionId IS NULL OR m.MedicamentPrescriptionID = prescriptionId)
          AND (prescriptionGuid IS NULL OR m.MedicamentPrescriptionGUID = prescriptionGuid)
          AND (prescriptionType IS NULL OR m.Type = prescriptionType)
          AND (dateFrom IS NULL OR DATE(m.CreatedDate) >= dateFrom)
          AND (dateUntil IS NULL OR DATE(m.CreatedDate) <= dateUntil)
          AND (deleted IS NULL OR (m.DeletedDate IS NOT NULL) = (deleted = 'true'))
          AND (printed IS NULL OR (m.PrintedDate IS NOT NULL) = (printed = 'true'))
          AND (NOT anyKey OR LOCATE(CONCAT('<ReferenceKey>', m.ReferenceKey, '</ReferenceKey>'), filter) > 0)
          AND (NOT anyPackageType OR LOCATE('<PackageType>0</PackageType>', filter) > 0);
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- Analyses (104's AnalysesService over 103 DataAccessAnalyses; 049's Analyses views).
-- Each statistic is of a cost center (a Schein's PraxisId, a record entry's cost center, else
-- its patient's) in the period From..Until; a care provider left out (NULL) or not above 0
-- does not restrict. An accounting mode (038 AccountingMode) restricts Scheine by their type:
-- statutory (1) the ambulant, referral, in-patient and emergency Scheine, private (2) private
-- Scheine and prescriptions, BG (3), IV (4) the HzV Scheine, IGeL (5); all (0), none (6) and a
-- mode left out do not restrict. Patient rows carry AnalysesPatientRow's columns, Schein rows
-- AnalysesScheinRow's; deleted Scheine and services are left out.
-- ---------------------------------------------------------------------------------------

DELIMITER //

CREATE FUNCTION ANA_ScheinInMode(scheinType INT, mode INT) RETURNS BOOLEAN DETERMINISTIC
    RETURN CASE COALESCE(mode, 0)
        WHEN 1 THEN scheinType IN (0, 1, 2, 3)
        WHEN 2 THEN scheinType IN (4, 15)
        WHEN 3 THEN scheinType = 7
        WHEN 4 THEN scheinType = 10
        WHEN 5 THEN scheinType = 5
        ELSE TRUE END //

-- Whether a code starts with one of the codes of a list <Diagnoses><Diagnosis Code=".."/>...
-- (103 SimpleXmlSerializer.SerializeAsAttribute): "I10" takes "I10.90" in.
CREATE FUNCTION ANA_CodeInList(code VARCHAR(20), codes LONGTEXT) RETURNS BOOLEAN DETERMINISTIC
BEGIN
    DECLARE n INT DEFAULT CAST(ExtractValue(codes, 'count(/Diagnoses/Diagnosis)') AS SIGNED);
    DECLARE i INT DEFAULT 1;
    WHILE i <= n DO
        IF code LIKE CONCAT(ExtractValue(codes, CONCAT('/Diagnoses/Diagnosis[', i, ']/@Code')), '%') THEN
            RETURN TRUE;
        END IF;
        SET i = i + 1;
    END WHILE;
    RETURN FALSE;
END //

-- Records an opening of a patient's record (SetPatientOpened).
CREATE PROCEDURE Patient_SetPatientOpened(IN TypeId INT, IN CostCenterId BIGINT, IN PatientId BIGINT,
    IN CareProviderId BIGINT, IN UserId BIGINT)
BEGIN
    INSERT INTO PatientOpened (TypeId, CostCenterId, PatientId, CareProviderId, UserId, Opened)
        VALUES (TypeId, CostCenterId, PatientId, CareProviderId, UserId, NOW());
END //

-- The daily list (GetDailyList): the patients with a record entry inserted in the period (by
-- the care provider and user when given, of the system type or entry type when given, of the
-- accounting mode when one restricts: the entry's AbrechnungsArt, where an entry stored for all
-- modes (0, as 020 stores a service's entry) is in each), then those entries, then the
-- patients' Scheine of the period in the accounting mode. The entry filters (FilterId) have no
-- table and do not restrict; AdditionalCriteria (the OBVINOR lists' document id) neither.
CREATE PROCEDURE DailyList_GetPatients(IN CostCenterID BIGINT, IN CareProviderId BIGINT,
    IN PatientId BIGINT, IN UserId BIGINT, IN `From` DATETIME, IN Until DATETIME,
    IN AccountingMode INT, IN FilterId BIGINT, IN SystemType SMALLINT, IN IDEntryType BIGINT,
    IN AdditionalCriteria VARCHAR(255))
BEGIN
    DROP TEMPORARY TABLE IF EXISTS ana_entries;
    CREATE TEMPORARY TABLE ana_entries AS
        SELECT e.PatientID AS PatientId, e.IdEntry AS IDEntry, e.IdEntryDetail AS IDEntryDetail,
            e.DetailTextLong, e.ColorMarker, e.TimeInserted, e.TimeUpdated, t.IdEntryType AS IDEntryType,
            t.TypeShort, t.TypeLong, t.Description, t.SystemType, t.ColorArgb AS ColorARGB
            FROM PatientRecordEntry e
            JOIN EntryType t ON t.IdEntryType = e.IdEntryType
            JOIN Patient p ON p.PatientID = e.PatientID
            WHERE COALESCE(e.CostCenterId, p.CostCenterId) = CostCenterID
              AND e.TimeInserted BETWEEN `From` AND Until
              AND (COALESCE(CareProviderId, 0) <= 0 OR e.CareProviderId = CareProviderId)
              AND (COALESCE(PatientId, 0) <= 0 OR e.PatientID = PatientId)
              AND (COALESCE(UserId, 0) <= 0 OR e.IdUserInserted = UserId)
              AND (SystemType IS NULL OR t.SystemType = SystemType)
              AND (IDEntryType IS NULL OR e.IdEntryType = IDEntryType)
              AND (COALESCE(AccountingMode, 0) IN (0, 6) OR e.AbrechnungsArt IN (0, AccountingMode));
    SELECT p.* FROM AnalysesPatientRow p
        WHERE p.PatientId IN (SELECT a.PatientId FROM ana_entries a)
        ORDER BY p.Name, p.FirstName, p.PatientId;
    SELECT a.* FROM ana_entries a ORDER BY a.PatientId, a.TimeInserted, a.IDEntry;
    SELECT s.* FROM AnalysesScheinRow s
        WHERE s.PatientId IN (SELECT a.PatientId FROM ana_entries a) AND NOT s.deleted
          AND s.PraxisId = CostCenterID AND s.PeriodStart <= Until AND s.PeriodEnd >= `From`
          AND ANA_ScheinInMode(s.ScheinType, AccountingMode)
        ORDER BY s.PatientId, s.PeriodStart, s.ScheinId;
    DROP TEMPORARY TABLE ana_entries;
END //

-- The Scheine of the period counted by type and by the insurant kind of their card,
-- as 029 KVK.GetInsurantType gives it: the first digit of a valid status, else the card's kind;
-- member (1), family member (3) or pensioner (5), any other or no card 0 (no statement).
CREATE PROCEDURE ScheinList_GetCount(IN CostCenterID BIGINT, IN CareProviderId BIGINT,
    IN `From` DATETIME, IN Until DATETIME, IN AccountingMode INT)
BEGIN
    SELECT s.ScheinType, CASE WHEN k.Versichertenstatus REGEXP '^[135][0-9]*$' THEN CAST(LEFT(k.Versichertenstatus, 1) AS SIGNED)
            WHEN k.InsurantType IN (1, 3, 5) THEN k.InsurantType ELSE 0 END AS InsurantType,
        CAST(COUNT(*) AS SIGNED) AS Total
        FROM AnalysesScheinRow s LEFT JOIN KVK k ON k.KVKID = s.KVKID
        WHERE NOT s.deleted AND s.PraxisId = CostCenterID
          AND s.PeriodStart <= Until AND s.PeriodEnd >= `From`
          AND (COALESCE(CareProviderId, 0) <= 0 OR s.CareProviderId = CareProviderId)
          AND ANA_ScheinInMode(s.ScheinType, AccountingMode)
        GROUP BY s.ScheinType, 2 ORDER BY s.ScheinType, 2;
END //

-- The patients by a service (GetPatientListByLeistung): the Scheine of the period (of the type
-- when given) on which the service (FK5001; any, when left out) was given in the period, or,
-- when Negative, was not; then those Scheine, then their services of the period (all of them
-- when Negative). The Scheine carry no contract, so IdentifyingName does not restrict.
CREATE PROCEDURE PatientList_GetByLeistung(IN CostCenterID BIGINT, IN CareProviderId BIGINT,
    IN `From` DATETIME, IN Until DATETIME, IN AccountingMode INT, IN IdentifyingName VARCHAR(100),
    IN ScheinType INT, IN Leistung VARCHAR(20), IN Negative BOOLEAN)
BEGIN
    DROP TEMPORARY TABLE IF EXISTS ana_scheine;
    CREATE TEMPORARY TABLE ana_scheine AS
        SELECT s.ScheinId, s.PatientId FROM AnalysesScheinRow s
            WHERE NOT s.deleted AND s.PraxisId = CostCenterID
              AND s.PeriodStart <= Until AND s.PeriodEnd >= `From`
              AND ANA_ScheinInMode(s.ScheinType, AccountingMode)
              AND (ScheinType IS NULL OR s.ScheinType = ScheinType)
              AND COALESCE(Negative, FALSE) <> EXISTS (SELECT 1 FROM Leistung l
                    WHERE l.ScheinId = s.ScheinId AND NOT l.Deleted
                      AND l.VergabeDatum BETWEEN `From` AND Until
                      AND (COALESCE(Leistung, '') = '' OR l.FK5001 = Leistung)
                      AND (COALESCE(CareProviderId, 0) <= 0 OR l.CareProviderId = CareProviderId));
    SELECT p.* FROM AnalysesPatientRow p
        WHERE p.PatientId IN (SELECT a.PatientId FROM ana_scheine a)
        ORDER BY p.PatientId;
    SELECT s.* FROM AnalysesScheinRow s JOIN ana_scheine a ON a.ScheinId = s.ScheinId
        ORDER BY s.PatientId, s.ScheinId;
    SELECT a.PatientId, l.LeistungId, l.ScheinId, l.CareProviderId, l.FK4121, l.FK5001, l.Anzahl,
        l.Leistungstext AS ZifferText, l.Bewertung, l.VergabeDatum, l.BesondereKosten, l.BesondereKostenEinheit
        FROM Leistung l JOIN ana_scheine a ON a.ScheinId = l.ScheinId
        WHERE NOT l.Deleted AND l.VergabeDatum BETWEEN `From` AND Until
          AND (COALESCE(Negative, FALSE) OR COALESCE(Leistung, '') = '' OR l.FK5001 = Leistung)
          AND (COALESCE(CareProviderId, 0) <= 0 OR l.CareProviderId = CareProviderId)
        ORDER BY a.PatientId, l.VergabeDatum, l.LeistungId;
    DROP TEMPORARY TABLE ana_scheine;
END //

-- The services of the period, one row a service (GetCypherStatistic merges them by code and
-- counts each by its fee schedule): its count and its value (unit value times count), on
-- Scheine of the accounting mode; of the user who entered it when given.
CREATE PROCEDURE CypherStatistic_Get(IN CostCenterID BIGINT, IN CareProviderId BIGINT,
    IN `From` DATETIME, IN Until DATETIME, IN AccountingMode INT, IN UserId BIGINT)
BEGIN
    SELECT l.FK5001, l.FK4121, l.Anzahl, l.BewertungEinheit, COALESCE(l.Bewertung, 0) * l.Anzahl AS Bewertung
        FROM Leistung l JOIN Schein s ON s.ScheinId = l.ScheinId
        LEFT JOIN PatientRecordEntry e ON e.IdEntry = l.PatientRecordEntryId
        WHERE NOT l.Deleted AND NOT s.deleted AND s.PraxisId = CostCenterID
          AND l.VergabeDatum BETWEEN `From` AND Until
          AND (COALESCE(CareProviderId, 0) <= 0 OR l.CareProviderId = CareProviderId)
          AND (COALESCE(UserId, 0) <= 0 OR e.IdUserInserted = UserId)
          AND ANA_ScheinInMode(s.ScheinType, AccountingMode)
        ORDER BY l.FK5001, l.VergabeDatum, l.LeistungId;
END //

-- Scheine searched by kind (GetScheinSearchStatistic): postponed Scheine (StatisticType 0) or
-- Scheine without an insurance card (1), of the period, one row a Schein with its patient.
CREATE PROCEDURE ScheinSearchStatistic_Get(IN CostCenterID BIGINT, IN CareProviderId BIGINT,
    IN `From` DATETIME, IN Until DATETIME, IN AccountingMode INT, IN StatisticType INT)
BEGIN
    SELECT p.*, s.* FROM AnalysesScheinRow s JOIN AnalysesPatientRow p ON p.PatientId = s.PatientId
        WHERE NOT s.deleted AND s.PraxisId = CostCenterID
          AND s.PeriodStart <= Until AND s.PeriodEnd >= `From`
          AND (COALESCE(CareProviderId, 0) <= 0 OR s.CareProviderId = CareProviderId)
          AND ANA_ScheinInMode(s.ScheinType, AccountingMode)
          AND (CASE StatisticType WHEN 1 THEN s.KVKID IS NULL ELSE COALESCE(s.Zurueckgestellt, FALSE) END)
        ORDER BY p.Name, p.FirstName, s.PeriodStart, s.ScheinId;
END //

-- The diagnoses given in the period (GetDiagnosesStatistic), one row a diagnosis with its
-- patient and Schein: those whose code starts with one of IncludeDiagnoses (all, when none)
-- and with none of ExcludeDiagnoses, of patients with a permanent diagnosis of
-- IncludeDDiagnoses (when given) and none of ExcludeDDiagnoses.
CREATE PROCEDURE DiagnosesStatistic_Get(IN CostCenterID BIGINT, IN CareProviderId BIGINT,
    IN `From` DATETIME, IN Until DATETIME, IN IncludeDiagnoses LONGTEXT, IN ExcludeDiagnoses LONGTEXT,
    IN IncludeDDiagnoses LONGTEXT, IN ExcludeDDiagnoses LONGTEXT)
BEGIN
    SELECT p.*, s.*, sd.date AS DiagnosisDate, c.fk6001 AS DiagnosisCode,
        COALESCE(c.fk6100, c.custom_diagnosis_text) AS DiagnosisDescription, sd.FK6003 AS DiagnosticSureness
        FROM ScheinDiagnosis sd
        JOIN PatientVisit v ON v.IdPatientVisit = sd.patient_visit_id
        JOIN CustomDiagnosis c ON c.custom_diagnosis_id = sd.custom_diagnosis_id
        JOIN AnalysesScheinRow s ON s.ScheinId = v.IdSchein
        JOIN AnalysesPatientRow p ON p.PatientId = s.PatientId
        WHERE NOT s.deleted AND s.PraxisId = CostCenterID
          AND sd.date BETWEEN `From` AND Until
          AND (COALESCE(CareProviderId, 0) <= 0 OR s.CareProviderId = CareProviderId)
          AND (IncludeDiagnoses IS NULL OR ANA_CodeInList(c.fk6001, IncludeDiagnoses))
          AND (ExcludeDiagnoses IS NULL OR NOT ANA_CodeInList(c.fk6001, ExcludeDiagnoses))
          AND (IncludeDDiagnoses IS NULL OR EXISTS (SELECT 1 FROM ContinuousDiagnosis d
                WHERE d.patient_nr = p.PatientId AND ANA_CodeInList(d.FK3673, IncludeDDiagnoses)))
          AND (ExcludeDDiagnoses IS NULL OR NOT EXISTS (SELECT 1 FROM ContinuousDiagnosis d
                WHERE d.patient_nr = p.PatientId AND ANA_CodeInList(d.FK3673, ExcludeDDiagnoses)))
        ORDER BY p.Name, p.FirstName, sd.date, sd.schein_diagnosis_id;
END //

-- The files of the record entries of the period (GetEntryFiles: new files): the patients with
-- such a file, then the files, unread ones (IsRead false) or read ones; of the entry type when
-- given; an entry's time is its last change.
CREATE PROCEDURE NewFiles_GetEntryFiles(IN CostCenterID BIGINT, IN CareProviderId BIGINT,
    IN `From` DATETIME, IN Until DATETIME, IN IsRead BOOLEAN, IN IDEntryType BIGINT)
BEGIN
    DROP TEMPORARY TABLE IF EXISTS ana_files;
    CREATE TEMPORARY TABLE ana_files AS
        SELECT f.IdEntryFile AS IDEntryFile, e.PatientID AS PatientId,
            COALESCE(e.TimeUpdated, e.TimeInserted) AS TimeUpdated, t.TypeLong, e.DetailTextLong,
            f.FileDescription, f.IsRead
            FROM PatientRecordEntryFile f
            JOIN PatientRecordEntry e ON e.IdEntry = f.IdPatientRecordEntry
            JOIN EntryType t ON t.IdEntryType = e.IdEntryType
            JOIN Patient p ON p.PatientID = e.PatientID
            WHERE COALESCE(e.CostCenterId, p.CostCenterId) = CostCenterID
              AND COALESCE(e.TimeUpdated, e.TimeInserted) BETWEEN `From` AND Until
              AND (COALESCE(CareProviderId, 0) <= 0 OR e.CareProviderId = CareProviderId)
              AND f.IsRead = COALESCE(IsRead, FALSE)
              AND (IDEntryType IS NULL OR e.IdEntryType = IDEntryType);
    SELECT p.* FROM AnalysesPatientRow p
        WHERE p.PatientId IN (SELECT a.PatientId FROM ana_files a)
        ORDER BY p.Name, p.FirstName, p.PatientId;
    SELECT a.* FROM ana_files a ORDER BY a.PatientId, a.TimeUpdated, a.IDEntryFile;
    DROP TEMPORARY TABLE ana_files;
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- Invoice lists and state changes (PrivateLiquidationService GetInvoiceList,
-- GetInvoiceOPLList, GetInvoiceDunningList, SetInvoiceState(Automatically),
-- InvoicePositionDelete, SetPaymentState(Automatically),
-- SetPaymentDetailState, PaymentDetailDelete over 103 DataAccessPrivateLiquidation). Rows are
-- InvoiceRow's. An invoice is open when it is not deleted, not cancelled, void or a credit note
-- (InvoiceState 1, 2, 4, 5, 6, 12) and its payments do not cover its amount; an invoice's care
-- provider is its Schein's.
-- ---------------------------------------------------------------------------------------

DELIMITER //

CREATE FUNCTION PL_InvoiceIsOpen(state INT, deleted BOOLEAN, amount DOUBLE, payed DOUBLE)
    RETURNS BOOLEAN DETERMINISTIC
    RETURN NOT deleted AND state NOT IN (1, 2, 4, 5, 6, 12)
        AND ROUND(COALESCE(payed, 0), 2) < ROUND(COALESCE(amount, 0), 2) //

CREATE FUNCTION PL_InvoiceOfCareProvider(scheinId BIGINT, careProviderId BIGINT) RETURNS BOOLEAN
    READS SQL DATA
    RETURN COALESCE(careProviderId, 0) <= 0 OR EXISTS (SELECT 1 FROM Schein s
        JOIN ScheinDetail d ON d.ScheinDetailId = s.ScheinDetailId
        WHERE s.ScheinId = scheinId AND d.CareProviderId = careProviderId) //

-- The invoices by filter (GetInvoiceList): a filter of 0 or NULL does not restrict; the date is
-- the invoice's day, the name a leading part of the patient's.
CREATE PROCEDURE Invoices_Get(IN InvoiceID BIGINT, IN CostCenterID BIGINT, IN PatientID BIGINT,
    IN Date DATETIME, IN DunningStateID BIGINT, IN InvoiceNr VARCHAR(50), IN PatientName VARCHAR(100),
    IN PatientNumber BIGINT, IN State INT)
BEGIN
    SELECT r.* FROM InvoiceRow r
        WHERE NOT r.Deleted
          AND (COALESCE(InvoiceID, 0) = 0 OR r.InvoiceID = InvoiceID)
          AND (COALESCE(CostCenterID, 0) = 0 OR r.CostCenterID = CostCenterID)
          AND (COALESCE(PatientID, 0) = 0 OR r.PatientID = PatientID)
          AND (Date IS NULL OR DATE(r.InvoiceDate) = DATE(Date))
          AND (COALESCE(DunningStateID, 0) = 0 OR r.DunningStateID = DunningStateID)
          AND (COALESCE(InvoiceNr, '') = '' OR r.InvoiceNr = InvoiceNr)
          AND (COALESCE(PatientName, '') = '' OR r.Name LIKE CONCAT(PatientName, '%'))
          AND (COALESCE(PatientNumber, 0) = 0 OR r.PatientNumber = PatientNumber)
          AND (COALESCE(State, 0) = 0 OR r.State = State)
        ORDER BY r.InvoiceDate, r.InvoiceID;
END //

-- The open invoices of a cost center (GetInvoiceOPLList: the list of open items) dated from
-- StartDate (when given) to MaxDate, whose open amount is at least MinAmount (when given);
-- the invoice number and the patient's name by their leading part. OpenInvoiceState has the
-- one state "not balanced" (0).
CREATE PROCEDURE Invoices_GetOPL(IN CostCenterID BIGINT, IN CareProviderId BIGINT,
    IN InvoiceNr VARCHAR(50), IN MaxDate DATETIME, IN MinAmount DOUBLE, IN PatientId BIGINT,
    IN PatientName VARCHAR(100), IN PatientNr BIGINT, IN StartDate DATETIME, IN State DOUBLE)
BEGIN
    SELECT r.* FROM InvoiceRow r
        WHERE r.CostCenterID = CostCenterID AND PL_InvoiceIsOpen(r.State, r.Deleted, r.Amount, r.Payed)
          AND PL_InvoiceOfCareProvider(r.ScheinId, CareProviderId)
          AND (StartDate IS NULL OR r.InvoiceDate >= StartDate)
          AND (MaxDate IS NULL OR r.InvoiceDate <= MaxDate)
          AND (MinAmount IS NULL OR COALESCE(r.Amount, 0) - COALESCE(r.Payed, 0) >= MinAmount)
          AND (COALESCE(PatientId, 0) = 0 OR r.PatientID = PatientId)
          AND (COALESCE(InvoiceNr, '') = '' OR r.InvoiceNr LIKE CONCAT(InvoiceNr, '%'))
          AND (COALESCE(PatientName, '') = '' OR r.Name LIKE CONCAT(PatientName, '%'))
          AND (COALESCE(PatientNr, 0) = 0 OR r.PatientNumber = PatientNr)
        ORDER BY r.InvoiceDate, r.InvoiceID;
END //

-- The level after an invoice's level among its cost center's levels (by State): the first
-- level for an invoice not dunned yet; NULL after the last.
CREATE FUNCTION PL_NextDunningState(costCenterId BIGINT, dunningStateId BIGINT) RETURNS BIGINT
    READS SQL DATA
    RETURN (SELECT n.DunningStateID FROM DunningState n
        WHERE n.CostCenterID = costCenterId AND NOT n.Deleted
          AND n.State > COALESCE((SELECT c.State FROM DunningState c WHERE c.DunningStateID = dunningStateId), -2147483648)
        ORDER BY n.State, n.DunningStateID LIMIT 1) //

-- The open invoices due for a dunning (GetInvoiceDunningList) on Date (today when left out):
-- those whose next level is DunningStateID (any, when left out) and whose wait has passed, the
-- current level's PeriodDays since its dunning, or, not dunned yet, the next level's since the
-- invoice's date; with their next level as NextDunning*.
CREATE PROCEDURE Invoices_GetDunningList(IN CostCenterID BIGINT, IN CareProviderID BIGINT,
    IN Date DATETIME, IN DunningStateID BIGINT, IN MinAmount DOUBLE, IN PatientID BIGINT)
BEGIN
    SELECT r.*, n.State AS NextDunningState, n.PeriodDays AS NextDunningPeriodDays,
        n.Charge AS NextDunningCharge, n.Description AS NextDunningDescription
        FROM InvoiceRow r
        JOIN DunningState n ON n.DunningStateID = PL_NextDunningState(r.CostCenterID, r.DunningStateID)
        WHERE r.CostCenterID = CostCenterID AND PL_InvoiceIsOpen(r.State, r.Deleted, r.Amount, r.Payed)
          AND PL_InvoiceOfCareProvider(r.ScheinId, CareProviderID)
          AND (DunningStateID IS NULL OR n.DunningStateID = DunningStateID)
          AND (MinAmount IS NULL OR COALESCE(r.Amount, 0) - COALESCE(r.Payed, 0) >= MinAmount)
          AND (COALESCE(PatientID, 0) = 0 OR r.PatientID = PatientID)
          AND IF(r.DunningStateID IS NULL, r.InvoiceDate + INTERVAL COALESCE(n.PeriodDays, 0) DAY,
                r.DunningDate + INTERVAL COALESCE(r.DunningPeriodDays, 0) DAY) <= COALESCE(Date, NOW())
        ORDER BY r.InvoiceDate, r.InvoiceID;
END //

CREATE PROCEDURE Invoice_SetState(IN ID BIGINT, IN State BIGINT, IN StateChanged DATETIME)
BEGIN
    UPDATE Invoice i SET i.State = State, i.StateChanged = StateChanged WHERE i.InvoiceID = ID;
END //

-- An invoice's state from its data, unless it is cancelled, void, a credit note, deleted or
-- locked: Dunning when it has a dunning level, Printed when printed, else Created.
CREATE PROCEDURE Invoice_SetStateAutomatically(IN ID BIGINT)
BEGIN
    UPDATE Invoice i SET i.State = CASE WHEN i.DunningStateID IS NOT NULL THEN 7
            WHEN i.PrintDate IS NOT NULL THEN 9 ELSE 3 END, i.StateChanged = NOW()
        WHERE i.InvoiceID = ID AND i.State NOT IN (1, 2, 4, 5, 6, 8, 12);
END //

-- Deletes one position or all of an invoice; Logical marks them deleted.
CREATE PROCEDURE InvoicePosition_Delete(IN ID BIGINT, IN InvoiceID BIGINT, IN Logical BIGINT)
BEGIN
    IF COALESCE(Logical, 0) <> 0 THEN
        UPDATE InvoicePosition p SET p.Deleted = TRUE
            WHERE (ID IS NOT NULL OR InvoiceID IS NOT NULL)
              AND (ID IS NULL OR p.InvPositionID = ID) AND (InvoiceID IS NULL OR p.InvoiceID = InvoiceID);
    ELSE
        DELETE p FROM InvoicePosition p
            WHERE (ID IS NOT NULL OR InvoiceID IS NOT NULL)
              AND (ID IS NULL OR p.InvPositionID = ID) AND (InvoiceID IS NULL OR p.InvoiceID = InvoiceID);
    END IF;
END //

CREATE PROCEDURE Payment_SetState(IN ID BIGINT, IN State BIGINT, IN StateChanged DATETIME)
BEGIN
    UPDATE Payment p SET p.State = State, p.StateChanged = StateChanged WHERE p.PaymentID = ID;
END //

-- A payment's state from its parts, unless cancelled: finished when they use its amount up,
-- booked when they use a part of it, waiting for assignment when none is left.
CREATE PROCEDURE Payment_SetStateAutomatically(IN ID BIGINT, IN StateChanged DATETIME)
BEGIN
    UPDATE Payment p SET p.State = (SELECT CASE WHEN COUNT(*) = 0 THEN 4
                WHEN ROUND(SUM(d.Amount), 2) >= ROUND(p.Amount, 2) THEN 3 ELSE 1 END
            FROM PaymentDetail d WHERE d.PaymentID = p.PaymentID AND NOT d.Deleted),
        p.StateChanged = StateChanged
        WHERE p.PaymentID = ID AND p.State <> 2;
END //

CREATE PROCEDURE PaymentDetail_SetState(IN ID BIGINT, IN State BIGINT, IN StateChanged DATETIME)
BEGIN
    UPDATE PaymentDetail d SET d.State = State, d.StateChanged = StateChanged WHERE d.PaymentDetailID = ID;
END //

-- Deletes one part, the parts of a payment or those paying an invoice; Logical marks them deleted.
CREATE PROCEDURE PaymentDetail_Delete(IN ID BIGINT, IN PaymentID BIGINT, IN InvoiceID BIGINT, IN Logical BIGINT)
BEGIN
    IF COALESCE(Logical, 0) <> 0 THEN
        UPDATE PaymentDetail d SET d.Deleted = TRUE
            WHERE (ID IS NOT NULL OR PaymentID IS NOT NULL OR InvoiceID IS NOT NULL)
              AND (ID IS NULL OR d.PaymentDetailID = ID) AND (PaymentID IS NULL OR d.PaymentID = PaymentID)
              AND (InvoiceID IS NULL OR d.InvoiceID = InvoiceID);
    ELSE
        DELETE d FROM PaymentDetail d
            WHERE (ID IS NOT NULL OR PaymentID IS NOT NULL OR InvoiceID IS NOT NULL)
              AND (ID IS NULL OR d.PaymentDetailID = ID) AND (PaymentID IS NULL OR d.PaymentID = PaymentID)
              AND (InvoiceID IS NULL OR d.InvoiceID = InvoiceID);
    END IF;
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- Creating an invoice (PrivateLiquidationService.CreateInvoice over 103
-- DataAccessPrivateLiquidation.CreateInvoice; 017's shipping view bills a Schein's services).
-- ---------------------------------------------------------------------------------------

DELIMITER //

-- A new invoice (state Created, dated today when no date is given) with the next whole number
-- of its cost center (InvoiceNr), and one position a service: the given services
-- (<Leistungen><Leistung LeistungId=".."/>...), else those of the given Scheine
-- (<Scheine><Schein ScheinId=".."/>...) that no invoice bills yet. A position's amount is the
-- service's value times its factor (a value in GOÄ points at 5.82873 cent a point), its
-- special costs the service's. Returns the invoice's id.
CREATE PROCEDURE PL_CreateInvoice(IN CostCenterId BIGINT, IN PatientId BIGINT, IN ScheinId BIGINT,
    IN InvoiceDate DATETIME, IN InvoiceTitle VARCHAR(255), OUT InvoiceNr VARCHAR(80),
    IN Salutation VARCHAR(255), IN StartText TEXT, IN DueText TEXT, IN EndText TEXT,
    IN Greetings TEXT, IN BankAccountId BIGINT, IN ReceiverAddress TEXT, IN CareProviderId BIGINT,
    IN Leistungen LONGTEXT, IN Scheine LONGTEXT)
BEGIN
    DECLARE newId BIGINT;
    SET InvoiceNr = (SELECT CAST(COALESCE(MAX(CAST(i.InvoiceNr AS UNSIGNED)), 0) + 1 AS CHAR)
        FROM Invoice i WHERE i.CostCenterID = CostCenterId AND i.InvoiceNr REGEXP '^[0-9]+$');
    INSERT INTO Invoice (InvoiceNr, InvoiceDate, InvoiceTitle, CostCenterID, PatientID, ScheinId,
            BankAccountId, State, StateChanged, ReceiverAddress, Salutation, StartText, DueText,
            EndText, Greetings)
        VALUES (InvoiceNr, COALESCE(InvoiceDate, NOW()), InvoiceTitle, CostCenterId, PatientId,
            NULLIF(ScheinId, 0), NULLIF(BankAccountId, 0), 3, NOW(), ReceiverAddress, Salutation,
            StartText, DueText, EndText, Greetings);
    SET newId = LAST_INSERT_ID();
    INSERT INTO InvoicePosition (InvoiceID, ScheinID, LeistungID, VergabeDatum, Ziffer, ZifferKurzText,
            Quantity, Amount, Steigerungsfaktor, SpecialCosts)
        SELECT newId, l.ScheinId, l.LeistungId, l.VergabeDatum, l.FK5001, LEFT(l.Leistungstext, 255),
            l.Anzahl, ROUND(COALESCE(l.Bewertung, 0) * IF(l.BewertungEinheit = 1, 0.0582873, 1)
                * COALESCE(NULLIF(l.Steigerungsfaktor, 0), 1), 2), l.Steigerungsfaktor, l.BesondereKosten
            FROM Leistung l
            WHERE NOT l.Deleted
              AND IF(Leistungen IS NOT NULL,
                    FIND_IN_SET(l.LeistungId, REPLACE(ExtractValue(Leistungen, '/Leistungen/Leistung/@LeistungId'), ' ', ',')) > 0,
                    Scheine IS NOT NULL
                    AND FIND_IN_SET(l.ScheinId, REPLACE(ExtractValue(Scheine, '/Scheine/Schein/@ScheinId'), ' ', ',')) > 0
                    AND NOT EXISTS (SELECT 1 FROM InvoicePosition p JOIN Invoice i ON i.InvoiceID = p.InvoiceID
                        WHERE p.LeistungID = l.LeistungId AND NOT p.Deleted AND NOT i.Deleted))
            ORDER BY l.VergabeDatum, l.LeistungId;
    SELECT newId;
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- Filled forms (FormEntityService in ServiceHost/Modules/FormRuntime over
-- 103/src/DynForms/DynFormsDataAccess.cs, DefaultRecordStrategy, PhrRecordStrategy) and the
-- autocomplete entries (AutoCompleteEntriesService).
-- ---------------------------------------------------------------------------------------

DELIMITER //

-- Without a row id a new row; with one, that row cleared of its values. Returns the row id.
CREATE PROCEDURE DynForm_DeleteAndPrepareRow(IN RowID BIGINT)
BEGIN
    IF RowID IS NULL THEN
        INSERT INTO DynFormRow (Printed) VALUES (FALSE);
        SELECT LAST_INSERT_ID();
    ELSE
        DELETE d FROM DynFormData d WHERE d.RowID = RowID;
        SELECT r.RowID FROM DynFormRow r WHERE r.RowID = RowID;
    END IF;
END //

CREATE PROCEDURE DynForm_InsertData(IN Value LONGTEXT, IN FormId INT, IN RowID BIGINT, IN FieldName VARCHAR(255))
BEGIN
    INSERT INTO DynFormData (RowID, FieldName, FormId, TextValue) VALUES (RowID, FieldName, FormId, Value);
    UPDATE DynFormRow r SET r.FormId = FormId WHERE r.RowID = RowID;
END //

CREATE PROCEDURE DynForm_InsertBinaryData(IN BinaryValue LONGBLOB, IN FormId INT, IN RowID BIGINT, IN FieldName VARCHAR(255))
BEGIN
    INSERT INTO DynFormData (RowID, FieldName, FormId, BinaryValue) VALUES (RowID, FieldName, FormId, BinaryValue);
    UPDATE DynFormRow r SET r.FormId = FormId WHERE r.RowID = RowID;
END //

-- A row's values, as 023's FormSet.FormData.
CREATE PROCEDURE DynForm_GetRow(IN RowID BIGINT)
BEGIN
    SELECT d.FieldName AS Name, d.TextValue, d.BinaryValue FROM DynFormData d WHERE d.RowID = RowID;
END //

-- The stored form version a row was filled in, with its template.
CREATE PROCEDURE DynForm_GetTemplateByRowId(IN RowID BIGINT)
BEGIN
    SELECT d.ID, d.Name, d.ValidFrom, d.DisplayName, d.Description, d.FormDef
        FROM DynFormRow r JOIN DynFormDefinition d ON d.ID = r.FormId WHERE r.RowID = RowID;
END //

CREATE PROCEDURE DynForm_GetRowMeta(IN RowID BIGINT)
BEGIN
    SELECT r.Printed, r.FormId FROM DynFormRow r WHERE r.RowID = RowID;
END //

CREATE PROCEDURE DynForm_UpdateRowMeta(IN RowID BIGINT, IN Printed BOOLEAN)
BEGIN
    UPDATE DynFormRow r SET r.Printed = Printed WHERE r.RowID = RowID;
END //

-- Deletes a row with its values and the record that refers to it (a plain reference record, or
-- the patient record entry PhrId of the Form entry type); a printed row only when forced.
CREATE PROCEDURE DynForm_DeleteRow(IN PhrId BIGINT, IN RowID BIGINT, IN `Force` BOOLEAN)
BEGIN
    IF NOT COALESCE(`Force`, FALSE) AND EXISTS (SELECT 1 FROM DynFormRow r WHERE r.RowID = RowID AND r.Printed) THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'The form has been printed; it is deleted only when forced.';
    END IF;
    DELETE d FROM DynFormData d WHERE d.RowID = RowID;
    DELETE r FROM DynFormRow r WHERE r.RowID = RowID;
    DELETE x FROM DynFormDefaultReferenceRecord x WHERE x.RecordId = RowID;
    DELETE f FROM PatientRecordEntryFile f JOIN PatientRecordEntry e ON e.IdEntry = f.IdPatientRecordEntry
        JOIN EntryType t ON t.IdEntryType = e.IdEntryType
        WHERE e.IdEntry = PhrId AND e.IdEntryDetail = RowID AND t.SystemType = 326;
    DELETE h FROM PatientRecordHasScheinDiagnosis h JOIN PatientRecordEntry e ON e.IdEntry = h.IdPatientRecordEntry
        JOIN EntryType t ON t.IdEntryType = e.IdEntryType
        WHERE e.IdEntry = PhrId AND e.IdEntryDetail = RowID AND t.SystemType = 326;
    DELETE e FROM PatientRecordEntry e JOIN EntryType t ON t.IdEntryType = e.IdEntryType
        WHERE e.IdEntry = PhrId AND e.IdEntryDetail = RowID AND t.SystemType = 326;
END //

-- A plain reference record: new without an id, else its user, text and row. Returns its id.
CREATE PROCEDURE DynForm_StoreDefaultReferenceRecord(IN UserId BIGINT, IN Text LONGTEXT, IN ReferenceId BIGINT, IN Id BIGINT)
BEGIN
    IF Id IS NULL THEN
        INSERT INTO DynFormDefaultReferenceRecord (UserId, Text, RecordId, DateCreated)
            VALUES (UserId, Text, ReferenceId, NOW());
        SELECT LAST_INSERT_ID();
    ELSE
        UPDATE DynFormDefaultReferenceRecord x SET x.UserId = UserId, x.Text = Text, x.RecordId = ReferenceId
            WHERE x.Id = Id;
        SELECT Id;
    END IF;
END //

CREATE PROCEDURE DynForm_LoadDefaultReferenceRecord(IN Id BIGINT)
BEGIN
    SELECT x.Id, x.UserId, x.Text, x.RecordId, x.DateCreated FROM DynFormDefaultReferenceRecord x WHERE x.Id = Id;
END //

-- The custom entries of a form version, by field in the order they were added.
CREATE PROCEDURE DynForm_GetAutoCompleteEntries(IN FormName VARCHAR(200), IN ValidFrom DATE)
BEGIN
    SELECT a.FieldName, a.Entry FROM DynFormAutoCompleteEntry a
        WHERE a.FormName = FormName AND a.ValidFrom = ValidFrom ORDER BY a.FieldName, a.Id;
END //

-- Adds an entry unless the field has it already (the collation compares without case).
CREATE PROCEDURE DynForm_AddAutoCompleteEntry(IN FormName VARCHAR(200), IN ValidFrom DATE, IN FieldName VARCHAR(255), IN Entry VARCHAR(1000))
BEGIN
    INSERT INTO DynFormAutoCompleteEntry (FormName, ValidFrom, FieldName, Entry)
        SELECT FormName, ValidFrom, FieldName, Entry FROM DUAL WHERE NOT EXISTS (SELECT 1 FROM DynFormAutoCompleteEntry a
            WHERE a.FormName = FormName AND a.ValidFrom = ValidFrom AND a.FieldName = FieldName AND a.Entry = Entry);
END //

CREATE PROCEDURE DynForm_RemoveAutoCompleteEntry(IN FormName VARCHAR(200), IN ValidFrom DATE, IN FieldName VARCHAR(255), IN Entry VARCHAR(1000))
BEGIN
    DELETE a FROM DynFormAutoCompleteEntry a
        WHERE a.FormName = FormName AND a.ValidFrom = ValidFrom AND a.FieldName = FieldName AND a.Entry = Entry;
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- Children's examination booklets (KinderuntersuchungsheftService in
-- ServiceHost/Modules/Kinderuntersuchungsheft over 103's KinderuntersuchungsheftDataAccess).
-- ---------------------------------------------------------------------------------------

DELIMITER //

CREATE PROCEDURE sp_SelectKinderUHeftDocumentationByID(IN DocId BIGINT)
BEGIN
    SELECT k.* FROM KinderUHeftDocumentation k WHERE k.DocId = DocId;
END //

-- The number of a patient's booklets (read as an INT).
CREATE PROCEDURE sp_CountKinderUHeftDocumentation(IN PatientID BIGINT)
BEGIN
    DECLARE NrOfDoc INT;
    SELECT COUNT(*) INTO NrOfDoc FROM KinderUHeftDocumentation k WHERE k.PatientId = PatientID;
    SELECT NrOfDoc AS NrOfDoc;
END //

-- A new booklet; returns its id.
CREATE PROCEDURE sp_InsertKinderUHeftDocumentation(IN PatientID BIGINT, IN ExtDocID BIGINT,
    IN ExtPatientID BIGINT, IN P4MID VARCHAR(100), IN CDAU1Document LONGTEXT, IN CDAU2Document LONGTEXT,
    IN CDAU3Document LONGTEXT, IN CDAU4Document LONGTEXT, IN CDAU5Document LONGTEXT,
    IN CDAU6Document LONGTEXT, IN CDAU7Document LONGTEXT, IN CDAU8Document LONGTEXT,
    IN CDAU9Document LONGTEXT, IN CDAU10J1Document LONGTEXT, IN CDAU3SonoDocument LONGTEXT,
    IN CDAKUHDocument LONGTEXT, IN LocalDocument LONGTEXT)
BEGIN
    INSERT INTO KinderUHeftDocumentation (PatientId, ExtDocID, ExtPatientID, P4MID, CDAKUHDocument,
        CDAU1Document, CDAU2Document, CDAU3Document, CDAU3SonoDocument, CDAU4Document, CDAU5Document,
        CDAU6Document, CDAU7Document, CDAU8Document, CDAU9Document, CDAU10J1Document, LocalDocument)
        VALUES (PatientID, COALESCE(ExtDocID, 0), COALESCE(ExtPatientID, 0), COALESCE(P4MID, ''),
        CDAKUHDocument, CDAU1Document, CDAU2Document, CDAU3Document, CDAU3SonoDocument, CDAU4Document,
        CDAU5Document, CDAU6Document, CDAU7Document, CDAU8Document, CDAU9Document, CDAU10J1Document,
        LocalDocument);
    SELECT LAST_INSERT_ID();
END //

-- A booklet's documents; the frame document stays where none is given.
CREATE PROCEDURE sp_UpdateKinderUHeftDocumentation(IN DocId BIGINT, IN PatientID BIGINT, IN ExtDocID BIGINT,
    IN ExtPatientID BIGINT, IN P4MID VARCHAR(100), IN CDAU1Document LONGTEXT, IN CDAU2Document LONGTEXT,
    IN CDAU3Document LONGTEXT, IN CDAU4Document LONGTEXT, IN CDAU5Document LONGTEXT,
    IN CDAU6Document LONGTEXT, IN CDAU7Document LONGTEXT, IN CDAU8Document LONGTEXT,
    IN CDAU9Document LONGTEXT, IN CDAU10J1Document LONGTEXT, IN CDAU3SonoDocument LONGTEXT,
    IN CDAKUHDocument LONGTEXT, IN LocalDocument LONGTEXT)
BEGIN
    UPDATE KinderUHeftDocumentation k SET k.PatientId = PatientID, k.ExtDocID = COALESCE(ExtDocID, k.ExtDocID),
        k.ExtPatientID = COALESCE(ExtPatientID, k.ExtPatientID), k.P4MID = COALESCE(P4MID, k.P4MID),
        k.CDAKUHDocument = COALESCE(CDAKUHDocument, k.CDAKUHDocument), k.CDAU1Document = CDAU1Document,
        k.CDAU2Document = CDAU2Document, k.CDAU3Document = CDAU3Document,
        k.CDAU3SonoDocument = CDAU3SonoDocument, k.CDAU4Document = CDAU4Document,
        k.CDAU5Document = CDAU5Document, k.CDAU6Document = CDAU6Document, k.CDAU7Document = CDAU7Document,
        k.CDAU8Document = CDAU8Document, k.CDAU9Document = CDAU9Document,
        k.CDAU10J1Document = CDAU10J1Document, k.LocalDocument = LocalDocument
        WHERE k.DocId = DocId;
END //

-- The frame document and the external id of a new booklet.
CREATE PROCEDURE sp_UpdateKinderUHeftDocumentationById(IN DocId BIGINT, IN CDAKUHDocument LONGTEXT, IN ExtDocID BIGINT)
BEGIN
    UPDATE KinderUHeftDocumentation k SET k.CDAKUHDocument = CDAKUHDocument, k.ExtDocID = ExtDocID
        WHERE k.DocId = DocId;
END //

CREATE PROCEDURE sp_DeleteKinderUHeftDocumentation(IN DocId BIGINT)
BEGIN
    DELETE k FROM KinderUHeftDocumentation k WHERE k.DocId = DocId;
END //

-- A diagnosis of a Schein's visit (103 ScheinDiagnosisData; its schein_id names the visit) or a
-- permanent one taken into it (continuous), returning its id; and its removal.
CREATE PROCEDURE sp_insertScheinDiagnosis(IN date DATETIME, IN schein_id BIGINT, IN mandator_id BIGINT,
    IN FK6003 INT, IN FK6004 INT, IN FK6006 TEXT, IN FK6008 TEXT, IN custom_diagnosis_id BIGINT,
    IN schein_IsRelevant BOOLEAN)
BEGIN
    INSERT INTO ScheinDiagnosis (date, patient_visit_id, mandator_id, FK6003, FK6004, FK6006, FK6008,
            custom_diagnosis_id, continuous, IsRelevant)
        VALUES (date, schein_id, mandator_id, FK6003, FK6004, FK6006, FK6008, custom_diagnosis_id, FALSE,
            COALESCE(schein_IsRelevant, TRUE));
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE sp_insertScheinDiagnosisContinuous(IN date DATETIME, IN schein_id BIGINT, IN mandator_id BIGINT,
    IN FK6003 INT, IN FK6004 INT, IN FK6006 TEXT, IN FK6008 TEXT, IN custom_diagnosis_id BIGINT,
    IN schein_IsRelevant BOOLEAN)
BEGIN
    INSERT INTO ScheinDiagnosis (date, patient_visit_id, mandator_id, FK6003, FK6004, FK6006, FK6008,
            custom_diagnosis_id, continuous, IsRelevant)
        VALUES (date, schein_id, mandator_id, FK6003, FK6004, FK6006, FK6008, custom_diagnosis_id, TRUE,
            COALESCE(schein_IsRelevant, TRUE));
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE sp_deleteScheinDiagnosis(IN schein_diagnosis_id BIGINT)
BEGIN
    DELETE s FROM ScheinDiagnosis s WHERE s.schein_diagnosis_id = schein_diagnosis_id;
END //

-- A patient's visit on a Schein (103 PatientVisitDataAccess.SavePatientVisit), returning its id.
CREATE PROCEDURE sp_InsertPatientVisit(IN IdSchein BIGINT, IN StartTime DATETIME)
BEGIN
    INSERT INTO PatientVisit (IdSchein, StartTime) VALUES (IdSchein, StartTime);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- Practice fee status (017's practice-fee-status screen through 104's PracticeFeeService over
-- 103 DataAccessPracticeFeeStatus). A fee's status, from its row: NotApplicable (precaution or
-- immunization), Exempt (exemption, paid type 5), PaidCash (paid types 3, 4, 6), PaidRemittance
-- (bank transfer or cheque: 2, 13), DebidAdviceOrOthers (direct debit, LSV, other: 1, 7, 9, 11),
-- else open; an open fee with a printed payment demand is DemandBillNotExperid until the
-- demand's term of 14 days has passed, then DemandBillExpired. ScheinTyp 'WELDELOR' takes the
-- fees on selective-contract (IV) Scheine, 'GKV' the others; the cost center is the Schein's
-- practice. The KV area is part of the call; the status does not depend on it here.
-- ---------------------------------------------------------------------------------------

DELIMITER //

CREATE FUNCTION ACC_PracticeFeeStatusOf(is_precaution_immunization BOOLEAN, is_paid BOOLEAN,
    paid_type INT, payment_demand_print_date DATETIME) RETURNS VARCHAR(40) NO SQL
BEGIN
    RETURN CASE
        WHEN is_precaution_immunization OR paid_type IN (8, 12) THEN 'NotApplicable'
        WHEN paid_type = 5 THEN 'Exempt'
        WHEN is_paid AND paid_type IN (3, 4, 6) THEN 'PaidCash'
        WHEN is_paid AND paid_type IN (2, 13) THEN 'PaidRemittance'
        WHEN is_paid THEN 'DebidAdviceOrOthers'
        WHEN payment_demand_print_date IS NULL THEN 'Open'
        WHEN payment_demand_print_date < NOW() - INTERVAL 14 DAY THEN 'DemandBillExpired'
        ELSE 'DemandBillNotExperid' END;
END //

CREATE PROCEDURE ACC_PracticeFeeStatus(IN FromDate DATETIME, IN UntilDate DATETIME, IN ScheinTyp VARCHAR(20),
    IN Status VARCHAR(40), IN KvBereich VARCHAR(10), IN CostCenterId BIGINT)
BEGIN
    SELECT f.status, f.StatusDetail, f.PraxisgebuehrId, f.ScheinTyp, f.patientid, f.patientnumber,
        f.name, f.firstname, f.birthdate
    FROM (SELECT ACC_PracticeFeeStatusOf(p.is_precaution_immunization, p.is_paid, p.paid_type,
                p.payment_demand_print_date) AS status,
            DATE_FORMAT(COALESCE(p.paid_date, p.payment_demand_print_date, p.create_date), '%d.%m.%Y') AS StatusDetail,
            p.practice_fee_id AS PraxisgebuehrId, s.ScheinType AS ScheinTyp, pa.PatientID AS patientid,
            pa.PatientNumber AS patientnumber, pa.Name AS name, pa.FirstName AS firstname,
            REPLACE(COALESCE(pa.BirthDate, ''), '.', '') AS birthdate
        FROM Praxisgebuehr p
        JOIN Schein s ON s.ScheinId = p.schein_id
        JOIN Patient pa ON pa.PatientID = p.patient_id
        WHERE p.create_date BETWEEN FromDate AND UntilDate AND s.PraxisId = CostCenterId
            AND (s.ScheinType = 10) = (ScheinTyp = 'WELDELOR')) f
    WHERE Status = 'All' OR f.status = Status
    ORDER BY f.name, f.firstname, f.PraxisgebuehrId;
END //

-- The cash paid on the fees of the period, Schein kind and cost center (whole euros).
CREATE PROCEDURE ACC_GetPracticeFee_PaidCashAmount(IN FromDate DATETIME, IN UntilDate DATETIME,
    IN ScheinTyp VARCHAR(20), IN CostCenterId BIGINT)
BEGIN
    SELECT CAST(COALESCE(SUM(p.paid_sum), 0) AS SIGNED) AS TotalPaidCashAmount
        FROM Praxisgebuehr p
        JOIN Schein s ON s.ScheinId = p.schein_id
        WHERE p.create_date BETWEEN FromDate AND UntilDate AND s.PraxisId = CostCenterId
            AND (s.ScheinType = 10) = (ScheinTyp = 'WELDELOR')
            AND ACC_PracticeFeeStatusOf(p.is_precaution_immunization, p.is_paid, p.paid_type,
                p.payment_demand_print_date) = 'PaidCash';
END //

DELIMITER ;

DELIMITER //

-- Media import devices (089's profiles).
CREATE PROCEDURE sp_GetAllImportDevices()
BEGIN
    SELECT d.IdImportDevice, d.DeviceType, d.DeviceName, d.DeviceShort, d.Comment, d.IconName
        FROM ImportDevice d ORDER BY d.DeviceName;
END //

CREATE PROCEDURE sp_GetImportDeviceById(IN IdImportDevice BIGINT)
BEGIN
    SELECT d.IdImportDevice, d.DeviceType, d.DeviceName, d.DeviceShort, d.Comment, d.IconName
        FROM ImportDevice d WHERE d.IdImportDevice = IdImportDevice;
END //

-- A new device's general row; returns its id.
CREATE PROCEDURE sp_InsertImportDevice(IN DeviceType SMALLINT, IN DeviceName VARCHAR(255),
    IN DeviceShort VARCHAR(50), IN Comment VARCHAR(1000), IN IconName VARCHAR(255))
BEGIN
    INSERT INTO ImportDevice (DeviceType, DeviceName, DeviceShort, Comment, IconName)
        VALUES (DeviceType, COALESCE(DeviceName, ''), COALESCE(DeviceShort, ''), Comment, IconName);
    SELECT LAST_INSERT_ID();
END //

CREATE PROCEDURE sp_UpdateImportDevice(IN IdImportDevice BIGINT, IN DeviceType TINYINT,
    IN DeviceName VARCHAR(255), IN DeviceShort VARCHAR(50), IN Comment VARCHAR(1000), IN IconName VARCHAR(255))
BEGIN
    UPDATE ImportDevice d SET d.DeviceType = DeviceType, d.DeviceName = COALESCE(DeviceName, ''),
        d.DeviceShort = COALESCE(DeviceShort, ''), d.Comment = Comment, d.IconName = IconName
        WHERE d.IdImportDevice = IdImportDevice;
END //

CREATE PROCEDURE sp_DeleteImportDevice(IN IdImportDevice BIGINT)
BEGIN
    DELETE d FROM ImportDevice d WHERE d.IdImportDevice = IdImportDevice;
END //

CREATE PROCEDURE sp_GetImportDeviceSnapScan(IN IdImportDevice BIGINT)
BEGIN
    SELECT s.FilePath, s.FileFilter, s.DeleteOption, s.`Interval`, s.IncludeSubdirectories, s.EntryType,
        s.EntryText, s.FileDescription, s.IsPolling
        FROM ImportDeviceSnapScan s WHERE s.IdImportDevice = IdImportDevice;
END //

CREATE PROCEDURE sp_InsertImportDeviceSnapScan(IN IdImportDevice BIGINT, IN FilePath VARCHAR(1000),
    IN FileFilter VARCHAR(255), IN DeleteOption INT, IN `Interval` INT, IN IncludeSubdirectories BOOLEAN,
    IN EntryType VARCHAR(50), IN EntryText VARCHAR(255), IN FileDescription VARCHAR(255), IN IsPolling BOOLEAN)
BEGIN
    INSERT INTO ImportDeviceSnapScan (IdImportDevice, FilePath, FileFilter, DeleteOption, `Interval`,
        IncludeSubdirectories, EntryType, EntryText, FileDescription, IsPolling)
        VALUES (IdImportDevice, FilePath, FileFilter, COALESCE(DeleteOption, 0), COALESCE(`Interval`, 0),
        COALESCE(IncludeSubdirectories, FALSE), EntryType, EntryText, FileDescription, COALESCE(IsPolling, FALSE));
END //

CREATE PROCEDURE sp_UpdateImportDeviceSnapScan(IN IdImportDevice BIGINT, IN FilePath VARCHAR(1000),
    IN FileFilter VARCHAR(255), IN DeleteOption INT, IN `Interval` INT, IN IncludeSubdirectories BOOLEAN,
    IN EntryType VARCHAR(50), IN EntryText VARCHAR(255), IN FileDescription VARCHAR(255), IN IsPolling BOOLEAN)
BEGIN
    UPDATE ImportDeviceSnapScan s SET s.FilePath = FilePath, s.FileFilter = FileFilter,
        s.DeleteOption = COALESCE(DeleteOption, 0), s.`Interval` = COALESCE(`Interval`, 0),
        s.IncludeSubdirectories = COALESCE(IncludeSubdirectories, FALSE), s.EntryType = EntryType,
        s.EntryText = EntryText, s.FileDescription = FileDescription, s.IsPolling = COALESCE(IsPolling, FALSE)
        WHERE s.IdImportDevice = IdImportDevice;
END //

CREATE PROCEDURE sp_DeleteImportDeviceSnapScan(IN IdImportDevice BIGINT)
BEGIN
    DELETE s FROM ImportDeviceSnapScan s WHERE s.IdImportDevice = IdImportDevice;
END //

CREATE PROCEDURE sp_GetImportDeviceImageGrab(IN IdImportDevice BIGINT)
BEGIN
    SELECT g.VideoSourceID, g.VideoInput, g.ResX, g.ResY, g.EntryType, g.EntryText, g.FileDescription
        FROM ImportDeviceImageGrab g WHERE g.IdImportDevice = IdImportDevice;
END //

CREATE PROCEDURE sp_InsertImportDeviceImageGrab(IN IdImportDevice BIGINT, IN VideoSourceId INT,
    IN VideoInput INT, IN ResX INT, IN ResY INT, IN EntryType VARCHAR(50), IN EntryText VARCHAR(255),
    IN FileDescription VARCHAR(255))
BEGIN
    INSERT INTO ImportDeviceImageGrab (IdImportDevice, VideoSourceID, VideoInput, ResX, ResY, EntryType,
        EntryText, FileDescription)
        VALUES (IdImportDevice, COALESCE(VideoSourceId, 0), COALESCE(VideoInput, -1), COALESCE(ResX, 0),
        COALESCE(ResY, 0), EntryType, EntryText, FileDescription);
END //

CREATE PROCEDURE sp_UpdateImportDeviceImageGrab(IN IdImportDevice BIGINT, IN VideoSourceId INT,
    IN VideoInput INT, IN ResX INT, IN ResY INT, IN EntryType VARCHAR(50), IN EntryText VARCHAR(255),
    IN FileDescription VARCHAR(255))
BEGIN
    UPDATE ImportDeviceImageGrab g SET g.VideoSourceID = COALESCE(VideoSourceId, 0),
        g.VideoInput = COALESCE(VideoInput, -1), g.ResX = COALESCE(ResX, 0), g.ResY = COALESCE(ResY, 0),
        g.EntryType = EntryType, g.EntryText = EntryText, g.FileDescription = FileDescription
        WHERE g.IdImportDevice = IdImportDevice;
END //

CREATE PROCEDURE sp_DeleteImportDeviceImageGrab(IN IdImportDevice BIGINT)
BEGIN
    DELETE g FROM ImportDeviceImageGrab g WHERE g.IdImportDevice = IdImportDevice;
END //

DELIMITER ;

-- =======================================================================================
-- A patient's insurance card stored (103 DataAccessKvk.InsertKVK, which 091's
-- Import service calls) and a patient's permanent diagnoses (103 PermanentDiagnosisData,
-- the Diagnoses service's SavePermanentDiagnosis, UpdatePermanentDiagnosis,
-- DeletePermanentDiagnosis, GetPermanentDiagnosisByPatient, PermanentDiagnosisAlreadyExist).
-- =======================================================================================
DELIMITER //

CREATE PROCEDURE PM_InsertKvk(IN PatientID BIGINT, IN CostCenterID BIGINT, IN CardType SMALLINT,
    IN MembershipID VARCHAR(20), IN HistoricalKVKNumber VARCHAR(20), IN KVName VARCHAR(100),
    IN Versichertenstatus VARCHAR(10), IN Statusergaenzung VARCHAR(10), IN IK VARCHAR(20),
    IN ValidUntil DATETIME, IN LastRead DATETIME, IN Quarter DATETIME, IN VKNR VARCHAR(10),
    IN WOP VARCHAR(10), IN WLC VARCHAR(10), IN IsApproved BOOLEAN, IN ApprovalDate DATETIME, IN ReaderApprovalNumber VARCHAR(50),
    IN IsIntercepted BOOLEAN, IN InsuranceType INT, IN InsurantType INT, IN CDMVersion VARCHAR(20),
    IN ValidFrom DATETIME, IN BesPersonengruppe INT, IN DmpKennzeichen INT, IN OriginalKVName VARCHAR(100),
    IN City VARCHAR(100), IN Country VARCHAR(50), IN DateOfBirth VARCHAR(10), IN FirstName VARCHAR(100),
    IN Name VARCHAR(100), IN NameAffix VARCHAR(50), IN ZipCode VARCHAR(20), IN ZipCodeSubstitute VARCHAR(20),
    IN Title VARCHAR(50), IN Gender SMALLINT, IN ImportDate DATETIME, IN Street VARCHAR(100),
    IN Hausnummer VARCHAR(20), IN AnschriftZusatz VARCHAR(100), IN Vorsatzwort VARCHAR(50),
    IN Postfach VARCHAR(20), IN PostfachCity VARCHAR(100), IN PostfachWLC VARCHAR(10),
    IN PostfachZipCode VARCHAR(20), IN Visible BOOLEAN, IN HaseEB BOOLEAN)
BEGIN
    INSERT INTO KVK (PatientID, CostCenterID, CardType, MembershipID, HistoricalKVKNumber, KVName,
            Versichertenstatus, Statusergaenzung, IK, ValidUntil, LastRead, Quarter, VKNR, WOP, WLC,
            IsApproved, ApprovalDate, ReaderApprovalNumber, IsIntercepted, InsuranceType, InsurantType, CDMVersion,
            ValidFrom, BesPersonengruppe, DmpKennzeichen, OriginalKVName, City, Country, DateOfBirth,
            FirstName, Name, NameAffix, ZipCode, ZipCodeSubstitute, Title, Gender, ImportDate, Street,
            Hausnummer, AnschriftZusatz, Vorsatzwort, Postfach, PostfachCity, PostfachWLC,
            PostfachZipCode, Visible, HaseEB)
        VALUES (PatientID, CostCenterID, CardType, MembershipID, HistoricalKVKNumber, KVName,
            Versichertenstatus, Statusergaenzung, IK, ValidUntil, LastRead, Quarter, VKNR, WOP, WLC,
            IsApproved, ApprovalDate, ReaderApprovalNumber, IsIntercepted, InsuranceType, InsurantType, CDMVersion,
            ValidFrom, BesPersonengruppe, DmpKennzeichen, OriginalKVName, City, Country, DateOfBirth,
            FirstName, Name, NameAffix, ZipCode, ZipCodeSubstitute, Title, Gender, ImportDate, Street,
            Hausnummer, AnschriftZusatz, Vorsatzwort, Postfach, PostfachCity, PostfachWLC,
            PostfachZipCode, COALESCE(Visible, TRUE), HaseEB);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

-- A permanent diagnosis: refused (error_message) where the patient holds one of the same
-- custom diagnosis, sureness and side, as PermanentDiagnosisAlreadyExist finds it.
CREATE PROCEDURE sp_insertContinuousDiagnosis(IN FK3673 VARCHAR(20), IN FK3674 INT, IN FK3675 INT,
    IN FK3676 TEXT, IN FK3677 TEXT, IN `date` DATETIME, IN patient_nr BIGINT, IN custom_diagnosis_id BIGINT,
    IN PermanentlyAcctable BOOLEAN, IN error_message VARCHAR(500))
BEGIN
    DECLARE msg VARCHAR(500) DEFAULT COALESCE(error_message, 'Duplicate permanent diagnosis');
    IF EXISTS (SELECT 1 FROM ContinuousDiagnosis c WHERE c.patient_nr = patient_nr
            AND c.custom_diagnosis_id = custom_diagnosis_id AND c.FK3674 = FK3674 AND c.FK3675 = FK3675) THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = msg;
    END IF;
    INSERT INTO ContinuousDiagnosis (FK3673, FK3674, FK3675, FK3676, FK3677, date, patient_nr,
            custom_diagnosis_id, PermanentlyAcctable)
        VALUES (FK3673, COALESCE(FK3674, 0), COALESCE(FK3675, 0), FK3676, FK3677, `date`, patient_nr,
            custom_diagnosis_id, COALESCE(PermanentlyAcctable, FALSE));
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE sp_updateContinuousDiagnosis(IN continuous_diagnosis_id BIGINT, IN FK3674 INT, IN FK3675 INT,
    IN FK3676 TEXT, IN FK3677 TEXT, IN `date` DATETIME, IN PermanentlyAcctable BOOLEAN)
BEGIN
    UPDATE ContinuousDiagnosis c SET c.FK3674 = COALESCE(FK3674, 0), c.FK3675 = COALESCE(FK3675, 0),
        c.FK3676 = FK3676, c.FK3677 = FK3677, c.date = `date`,
        c.PermanentlyAcctable = COALESCE(PermanentlyAcctable, FALSE)
        WHERE c.continuous_diagnosis_id = continuous_diagnosis_id;
END //

CREATE PROCEDURE sp_deleteContinuousDiagnosis(IN continuous_diagnosis_id BIGINT)
BEGIN
    DELETE c FROM ContinuousDiagnosis c WHERE c.continuous_diagnosis_id = continuous_diagnosis_id;
END //

-- A patient's permanent diagnoses with their custom diagnoses; InCatalog: the catalogue holds the code.
CREATE PROCEDURE sp_getContinuousDiagnosisByPatient(IN patient_nr BIGINT)
BEGIN
    SELECT c.continuous_diagnosis_id, c.FK3673, c.FK3674, c.FK3675, c.FK3676, c.FK3677, c.date,
        c.patient_nr, c.custom_diagnosis_id, c.PermanentlyAcctable, d.custom_diagnosis_text, d.FK6003,
        d.FK6004, d.FK6006, d.FK6008, d.patient_nr AS custom_patient_nr, d.schein_id, d.mandator_id,
        d.create_date, d.fk6001, d.fk6100, d.fk6103, d.fk6126, d.fk6127, d.fk6128, d.fk6129, d.fk6130,
        d.fk6131, d.fk6132, d.fk6133, d.accountable_diagnosis, d.AmbulantCodingConventions,
        EXISTS (SELECT 1 FROM IcdDiagnosis i WHERE i.fk6001 = d.fk6001) AS InCatalog
        FROM ContinuousDiagnosis c JOIN CustomDiagnosis d ON d.custom_diagnosis_id = c.custom_diagnosis_id
        WHERE c.patient_nr = patient_nr ORDER BY c.continuous_diagnosis_id;
END //

CREATE PROCEDURE sp_getContinuousDiagnosisByDetails(IN custom_diagnosis_id BIGINT, IN patient_nr BIGINT,
    IN FK3674 VARCHAR(10), IN FK3675 VARCHAR(10))
BEGIN
    SELECT c.continuous_diagnosis_id FROM ContinuousDiagnosis c
        WHERE c.custom_diagnosis_id = custom_diagnosis_id AND c.patient_nr = patient_nr
            AND c.FK3674 = FK3674 AND c.FK3675 = FK3675;
END //

DELIMITER ;

-- =======================================================================================
-- The diagnoses given on a Schein (103 ScheinDiagnosisData, the Diagnoses service's
-- SaveScheinDiagnosisAndPhrEntry, EditScheinDiagnosisAndPhrEntry, DeleteScheinDiagnosisAndPhrEntry,
-- GetScheinDiagnosisById, GetAllDiagnosisOfPatient, ScheinDiagnosisAlreadyExist,
-- GetScheinDiagnosesByDiagnosesAndPatient) and the Schein of a visit (103 ScheinDataAccess).
-- A diagnosis is given at a visit: 103 sends and reads the visit's id as schein_id (the row's
-- patient_visit_id). The rows as GetScheinDiagnosisByData reads them: see sp_getAllDiagnosisOfSchein.
-- (Inserting and deleting one: sp_insertScheinDiagnosis, sp_insertScheinDiagnosisContinuous,
-- sp_deleteScheinDiagnosis, written beside 025.)
-- =======================================================================================
DELIMITER //

CREATE PROCEDURE sp_GetScheinByIdPatientVisit(IN IDPatientVisit BIGINT)
BEGIN
    SELECT s.* FROM ScheinRow s JOIN PatientVisit v ON v.IdSchein = s.ScheinId
        WHERE v.IdPatientVisit = IDPatientVisit;
END //

CREATE PROCEDURE sp_updateScheinDiagnosisWithRelevance(IN schein_diagnosis_id BIGINT, IN `date` DATETIME,
    IN schein_id BIGINT, IN mandator_id BIGINT, IN FK6003 INT, IN FK6004 INT, IN custom_diagnosis_id BIGINT,
    IN FK6006 TEXT, IN FK6008 TEXT, IN continuous BOOLEAN, IN schein_IsRelevant BOOLEAN)
BEGIN
    UPDATE ScheinDiagnosis sd SET sd.date = `date`, sd.patient_visit_id = schein_id, sd.mandator_id = mandator_id,
        sd.FK6003 = COALESCE(FK6003, 0), sd.FK6004 = COALESCE(FK6004, 0), sd.custom_diagnosis_id = custom_diagnosis_id,
        sd.FK6006 = FK6006, sd.FK6008 = FK6008, sd.continuous = COALESCE(continuous, FALSE),
        sd.IsRelevant = COALESCE(schein_IsRelevant, TRUE)
        WHERE sd.schein_diagnosis_id = schein_diagnosis_id;
END //

-- The rows of the four readers below: a Schein diagnosis with its visit's Schein and patient.
CREATE PROCEDURE sp_selectScheinDiagnoses(IN schein_diagnosis_id BIGINT, IN patient_id BIGINT,
    IN schein_id BIGINT, IN fk6001 VARCHAR(20), IN custom_diagnosis_id BIGINT)
BEGIN
    SELECT sd.schein_diagnosis_id, sd.date AS schein_date, sd.patient_visit_id, sd.mandator_id,
        sd.FK6003 AS schein_FK6003, sd.FK6004 AS schein_FK6004, sd.FK6006 AS schein_FK6006,
        sd.FK6008 AS schein_FK6008, sd.continuous, sd.IsRelevant AS schein_IsRelevant,
        c.custom_diagnosis_id, c.custom_diagnosis_text, c.FK6003, c.FK6004, c.FK6006, c.FK6008,
        s.PatientId AS patient_nr, sd.patient_visit_id AS schein_id, c.create_date,
        COALESCE(c.fk6001, '') AS fk6001, COALESCE(c.fk6100, '') AS fk6100, COALESCE(c.fk6103, '') AS fk6103,
        COALESCE(c.fk6126, '') AS fk6126, COALESCE(c.fk6127, '') AS fk6127,
        COALESCE(c.fk6128, '') AS fk6128, COALESCE(c.fk6129, '') AS fk6129,
        COALESCE(c.fk6130, '') AS fk6130, COALESCE(c.fk6131, '') AS fk6131,
        COALESCE(c.fk6132, '') AS fk6132, COALESCE(c.fk6133, '') AS fk6133,
        c.accountable_diagnosis, COALESCE(c.AmbulantCodingConventions, '') AS AmbulantCodingConventions
        FROM ScheinDiagnosis sd
        JOIN PatientVisit v ON v.IdPatientVisit = sd.patient_visit_id
        JOIN Schein s ON s.ScheinId = v.IdSchein
        JOIN CustomDiagnosis c ON c.custom_diagnosis_id = sd.custom_diagnosis_id
        WHERE (schein_diagnosis_id IS NULL OR sd.schein_diagnosis_id = schein_diagnosis_id)
            AND (patient_id IS NULL OR s.PatientId = patient_id)
            AND (schein_id IS NULL OR v.IdSchein = schein_id)
            AND (fk6001 IS NULL OR c.fk6001 = fk6001)
            AND (custom_diagnosis_id IS NULL OR sd.custom_diagnosis_id = custom_diagnosis_id)
        ORDER BY sd.date, sd.schein_diagnosis_id;
END //

CREATE PROCEDURE sp_getScheinDiagnosisByID(IN schein_diagnosis_id BIGINT)
BEGIN
    CALL sp_selectScheinDiagnoses(schein_diagnosis_id, NULL, NULL, NULL, NULL);
END //

CREATE PROCEDURE sp_getAllDiagnosisOfPatient(IN patient_id BIGINT)
BEGIN
    CALL sp_selectScheinDiagnoses(NULL, patient_id, NULL, NULL, NULL);
END //

-- A Schein's diagnoses of a code (the Schein's own id).
CREATE PROCEDURE sp_getScheinDiagnosisBySchein(IN schein_id BIGINT, IN fk6001 VARCHAR(20))
BEGIN
    CALL sp_selectScheinDiagnoses(NULL, NULL, schein_id, fk6001, NULL);
END //

CREATE PROCEDURE sp_getScheinDiagnosesByDiagnosisAndPatient(IN patient_nr BIGINT, IN custom_diagnosis_id BIGINT)
BEGIN
    CALL sp_selectScheinDiagnoses(NULL, patient_nr, NULL, NULL, custom_diagnosis_id);
END //

DELIMITER ;

-- =======================================================================================
-- The permanent diagnoses taken onto a Schein (103 PermanentDiagnosisData, the
-- Diagnoses service's SavePermanentScheinDiagnosisAndPhrEntry, EditPermanentScheinDiagnosisAndPhrEntry,
-- DeletePermanentScheinDiagnosis, GetPermanentScheinDiagnosisOfPermanentDiagnosis); the rows as
-- sp_getContinuousDiagnosesOfSchein gives them.
-- =======================================================================================
DELIMITER //

CREATE PROCEDURE sp_insertContinuousDiagnosisScheinReference(IN continuous_diagnosis_id BIGINT, IN schein_id BIGINT,
    IN `date` DATETIME, IN FK3674 INT, IN FK3675 INT, IN FK3676 TEXT, IN FK3677 TEXT,
    IN ContinuousDiagnosisScheinIsRelevant BOOLEAN)
BEGIN
    INSERT INTO ContinuousDiagnosisSchein (continuous_diagnosis_id, ScheinId, Date, FK3674, FK3675, FK3676,
            FK3677, IsRelevant)
        VALUES (continuous_diagnosis_id, schein_id, `date`, COALESCE(FK3674, 0), COALESCE(FK3675, 0), FK3676,
            FK3677, COALESCE(ContinuousDiagnosisScheinIsRelevant, TRUE));
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE sp_UpdateContinuousDiagnosisScheinWithRelevance(IN ContinuousDiagnosisScheinId BIGINT,
    IN ContinuousDiagnosisScheinFK3674 INT, IN ContinuousDiagnosisScheinFK3675 INT,
    IN ContinuousDiagnosisScheinFK3676 TEXT, IN ContinuousDiagnosisScheinFK3677 TEXT,
    IN ContinuousDiagnosisScheinIsRelevant BOOLEAN)
BEGIN
    UPDATE ContinuousDiagnosisSchein cs SET cs.FK3674 = COALESCE(ContinuousDiagnosisScheinFK3674, 0),
        cs.FK3675 = COALESCE(ContinuousDiagnosisScheinFK3675, 0), cs.FK3676 = ContinuousDiagnosisScheinFK3676,
        cs.FK3677 = ContinuousDiagnosisScheinFK3677, cs.IsRelevant = COALESCE(ContinuousDiagnosisScheinIsRelevant, TRUE)
        WHERE cs.ContinuousDiagnosisScheinId = ContinuousDiagnosisScheinId;
END //

CREATE PROCEDURE sp_deleteContinuousDiagnosisScheinReference(IN ContinuousDiagnosisScheinId BIGINT)
BEGIN
    DELETE cs FROM ContinuousDiagnosisSchein cs WHERE cs.ContinuousDiagnosisScheinId = ContinuousDiagnosisScheinId;
END //

CREATE PROCEDURE sp_selectContinuousDiagnosisSchein(IN ContinuousDiagnosisScheinId BIGINT, IN continuous_diagnosis_id BIGINT)
BEGIN
    SELECT cs.ContinuousDiagnosisScheinId, cs.ScheinId AS ContinuousDiagnosisScheinScheinId,
        cs.Date AS ContinuousDiagnosisScheinDate, cs.FK3674 AS ContinuousDiagnosisScheinFK3674,
        cs.FK3675 AS ContinuousDiagnosisScheinFK3675, cs.FK3676 AS ContinuousDiagnosisScheinFK3676,
        cs.FK3677 AS ContinuousDiagnosisScheinFK3677, cs.IsRelevant AS ContinuousDiagnosisScheinIsRelevant,
        d.continuous_diagnosis_id, d.FK3673, d.FK3674, d.FK3675, d.FK3676, d.FK3677, d.date,
        d.patient_nr, d.PermanentlyAcctable, c.custom_diagnosis_id, c.custom_diagnosis_text,
        c.FK6003, c.FK6004, c.FK6006, c.FK6008, c.patient_nr AS custom_patient_nr, c.schein_id,
        c.mandator_id, c.create_date, c.fk6001, c.fk6100, c.fk6103, c.fk6126, c.fk6127, c.fk6128,
        c.fk6129, c.fk6130, c.fk6131, c.fk6132, c.fk6133, c.accountable_diagnosis,
        c.AmbulantCodingConventions
        FROM ContinuousDiagnosisSchein cs
        JOIN ContinuousDiagnosis d ON d.continuous_diagnosis_id = cs.continuous_diagnosis_id
        JOIN CustomDiagnosis c ON c.custom_diagnosis_id = d.custom_diagnosis_id
        WHERE (ContinuousDiagnosisScheinId IS NULL OR cs.ContinuousDiagnosisScheinId = ContinuousDiagnosisScheinId)
            AND (continuous_diagnosis_id IS NULL OR cs.continuous_diagnosis_id = continuous_diagnosis_id)
        ORDER BY cs.Date, cs.ContinuousDiagnosisScheinId;
END //

CREATE PROCEDURE sp_getContinuousDiagnosisScheinById(IN ContinuousDiagnosisScheinId BIGINT)
BEGIN
    CALL sp_selectContinuousDiagnosisSchein(ContinuousDiagnosisScheinId, NULL);
END //

CREATE PROCEDURE sp_getContinuousScheinDiagnosesOfContinuousDiagnosis(IN continuous_diagnosis_id BIGINT)
BEGIN
    CALL sp_selectContinuousDiagnosisSchein(NULL, continuous_diagnosis_id);
END //

DELIMITER ;

-- =======================================================================================
-- A patient's OPS (103 PatientOpsData: the Ops service's GetAllOpsOfPatient,
-- SavePatientOpsAndPhrEntry, EditPatientOpsAndPhrEntry, DeletePatientOpsAndPhrEntry,
-- PatientOpsAlreadyExists), each with its own OPS as FillPatientOps reads it.
-- =======================================================================================
DELIMITER //

CREATE PROCEDURE sp_InsertPatientOps(IN UserId BIGINT, IN `Date` DATETIME, IN PatientId BIGINT,
    IN CustomOpsId BIGINT, IN Sidelocalization INT)
BEGIN
    INSERT INTO PatientOps (UserId, Date, PatientId, CustomOpsId, Sidelocalization)
        VALUES (UserId, `Date`, PatientId, CustomOpsId, COALESCE(Sidelocalization, 0));
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE sp_UpdatePatientOps(IN PatientOpsId BIGINT, IN UserId BIGINT, IN `Date` DATETIME,
    IN PatientId BIGINT, IN CustomOpsId BIGINT, IN Sidelocalization INT)
BEGIN
    UPDATE PatientOps o SET o.UserId = UserId, o.Date = `Date`, o.PatientId = PatientId,
        o.CustomOpsId = CustomOpsId, o.Sidelocalization = COALESCE(Sidelocalization, 0)
        WHERE o.PatientOpsId = PatientOpsId;
END //

CREATE PROCEDURE sp_DeletePatientOps(IN PatientOpsId BIGINT)
BEGIN
    DELETE o FROM PatientOps o WHERE o.PatientOpsId = PatientOpsId;
END //

CREATE PROCEDURE sp_selectPatientOps(IN PatientOpsId BIGINT, IN PatientId BIGINT, IN ops_key VARCHAR(20))
BEGIN
    SELECT o.PatientOpsId, o.UserId, o.PatientId, o.Date, o.Sidelocalization, c.custom_diagnosis_id,
        c.custom_diagnosis_text, c.FK6003, c.FK6004, c.FK6006, c.FK6008, c.patient_nr, c.schein_id,
        c.mandator_id, c.create_date, c.ops_key, c.ops_name, c.ops_advice, c.ops_sidelocalization
        FROM PatientOps o JOIN CustomDiagnosis c ON c.custom_diagnosis_id = o.CustomOpsId
        WHERE (PatientOpsId IS NULL OR o.PatientOpsId = PatientOpsId)
            AND (PatientId IS NULL OR o.PatientId = PatientId)
            AND (ops_key IS NULL OR c.ops_key = ops_key)
        ORDER BY o.Date, o.PatientOpsId;
END //

CREATE PROCEDURE sp_getAllOpsOfPatient(IN PatientId BIGINT)
BEGIN
    CALL sp_selectPatientOps(NULL, PatientId, NULL);
END //

CREATE PROCEDURE sp_GetPatientOpsByPatientAndKey(IN PatientId BIGINT, IN ops_key VARCHAR(20))
BEGIN
    CALL sp_selectPatientOps(NULL, PatientId, ops_key);
END //

CREATE PROCEDURE sp_GetPatientOpsById(IN PatientOpsId BIGINT)
BEGIN
    CALL sp_selectPatientOps(PatientOpsId, NULL, NULL);
END //

DELIMITER ;

-- =======================================================================================
-- A Schein marked accounted (103 ScheinDataAccess.SetScheinAccounted, which 017's
-- private invoices and 025 call): true where it was not accounted before.
-- =======================================================================================
DELIMITER //

CREATE PROCEDURE SM_SetScheinAccounted(IN ScheinId BIGINT)
BEGIN
    UPDATE Schein s SET s.Abgerechnet = TRUE WHERE s.ScheinId = ScheinId AND NOT s.Abgerechnet;
    SELECT ROW_COUNT() > 0;
END //

DELIMITER ;

-- =======================================================================================
-- A user's own OPS of the same key, name, advice, side and text (103
-- CustomOpsData.CustomOpsAlreadyExists, which the Diagnoses service's SaveCustomDiagnosis
-- runs for an own OPS), so that it is stored once.
-- =======================================================================================
DELIMITER //

CREATE PROCEDURE sp_getCustomOpsByOpsMandatorAndText(IN ops_key VARCHAR(20), IN ops_name VARCHAR(1000),
    IN ops_advice TEXT, IN ops_sidelocalization BOOLEAN, IN mandator_id BIGINT, IN custom_diagnosis_text VARCHAR(500))
BEGIN
    SELECT c.custom_diagnosis_id, c.custom_diagnosis_text, c.FK6004, c.patient_nr, c.schein_id, c.mandator_id,
        c.create_date, COALESCE(c.ops_key, '') AS ops_key, COALESCE(c.ops_name, '') AS ops_name,
        COALESCE(c.ops_advice, '') AS ops_advice, c.ops_sidelocalization
        FROM CustomDiagnosis c
        WHERE c.ops_key <=> ops_key AND c.ops_name <=> ops_name AND c.ops_advice <=> ops_advice
            AND COALESCE(c.ops_sidelocalization, FALSE) = COALESCE(ops_sidelocalization, FALSE)
            AND c.mandator_id = mandator_id AND COALESCE(c.custom_diagnosis_text, '') = COALESCE(custom_diagnosis_text, '')
        ORDER BY c.custom_diagnosis_id LIMIT 1;
END //

DELIMITER ;

DELIMITER //

-- ---------------------------------------------------------------------------------------
-- Telematics connector settings (049's card-reader buttons and connector status,
-- 105's GetAllConnectorConfigurationProfiles over 103/src/Telematik/TI_DataAccess.cs, which
-- reads each profile's configuration and context by id).
CREATE PROCEDURE TI_GetAllConnectorConfigurationProfiles()
BEGIN
    SELECT p.* FROM ssc_Connector_Configuration_Profile p ORDER BY p.ProfileName;
END //

CREATE PROCEDURE TI_GetConnectorConfigurationByID(IN ConnectorConfigurationID BIGINT)
BEGIN
    SELECT c.* FROM ssc_Connector_Configuration c WHERE c.ConnectorConfigurationID = ConnectorConfigurationID;
END //

-- Every connector configuration (049's TI options page lists them).
CREATE PROCEDURE TI_GetAllConnectorConfigurations()
BEGIN
    SELECT c.* FROM ssc_Connector_Configuration c ORDER BY c.ConfigurationName;
END //

CREATE PROCEDURE TI_GetConnectorContextByID(IN ConnectorContextID BIGINT)
BEGIN
    SELECT c.* FROM ssc_Connector_Context c WHERE c.ConnectorContextID = ConnectorContextID;
END //

-- The writes of 049's TI options pages (Konnektor-Kontext, Konnektor-Konfiguration and its
-- profiles) over 103 TI_DataAccess: new where the id is no stored row's, else changed; each save
-- gives the row's id.
CREATE PROCEDURE TI_SaveConnectorContext(IN ConnectorContextID BIGINT, IN ContextName VARCHAR(200),
    IN MandantID VARCHAR(100), IN ClientSystemID VARCHAR(100), IN WorkplaceID VARCHAR(100), IN UserID VARCHAR(100))
BEGIN
    IF EXISTS (SELECT 1 FROM ssc_Connector_Context c WHERE c.ConnectorContextID = ConnectorContextID) THEN
        UPDATE ssc_Connector_Context c SET c.ContextName = ContextName, c.MandantID = MandantID,
            c.ClientSystemID = ClientSystemID, c.WorkplaceID = WorkplaceID, c.UserID = UserID
            WHERE c.ConnectorContextID = ConnectorContextID;
        SELECT ConnectorContextID;
    ELSE
        INSERT INTO ssc_Connector_Context (ContextName, MandantID, ClientSystemID, WorkplaceID, UserID)
            VALUES (ContextName, MandantID, ClientSystemID, WorkplaceID, UserID);
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    END IF;
END //

CREATE PROCEDURE TI_DeleteConnectorContext(IN ConnectorContextID BIGINT)
BEGIN
    DELETE FROM ssc_Connector_Context WHERE ssc_Connector_Context.ConnectorContextID = ConnectorContextID;
END //

CREATE PROCEDURE TI_SaveConnectorConfiguration(IN ConnectorConfigurationID BIGINT, IN ConfigurationName VARCHAR(200),
    IN ConnectorAddress VARCHAR(255), IN ConnectorPort INT, IN UseSecureConnection BOOLEAN,
    IN ClientAuthentificationType INT, IN BasicAuthUsername VARCHAR(200), IN BasicAuthPasswort VARCHAR(200),
    IN CertificateStoreLocation INT, IN CertificateStoreName INT, IN CertificateThumbPrint VARCHAR(100),
    IN ServerCertificateThumbPrint VARCHAR(100), IN AuthCertificateFromDirectImport LONGBLOB,
    IN RelaxServerCertificateValidation BOOLEAN, IN EventSvcEndpoint VARCHAR(500), IN KvkSvcEndpoint VARCHAR(500),
    IN VsdSvcEndpoint VARCHAR(500), IN CardSvcEndpoint VARCHAR(500), IN SignatureSvcEndpoint VARCHAR(500),
    IN NewSignatureSvcEndpoint VARCHAR(500), IN AuthSignatureSvcEndpoint VARCHAR(500),
    IN CertificateSvcEndpoint VARCHAR(500), IN PHRSvcEndpoint VARCHAR(500), IN NFDSvcEndpoint VARCHAR(500),
    IN DPESvcEndpoint VARCHAR(500), IN PHRManagementSvcEndpoint VARCHAR(500), IN ConnectorProductVersion VARCHAR(100),
    IN ConnectorProductName VARCHAR(200), IN CertificateExpiryDate DATETIME)
BEGIN
    IF EXISTS (SELECT 1 FROM ssc_Connector_Configuration c WHERE c.ConnectorConfigurationID = ConnectorConfigurationID) THEN
        UPDATE ssc_Connector_Configuration c SET c.ConfigurationName = ConfigurationName,
            c.ConnectorAddress = ConnectorAddress, c.ConnectorPort = ConnectorPort,
            c.UseSecureConnection = UseSecureConnection, c.ClientAuthentificationType = ClientAuthentificationType,
            c.BasicAuthUsername = BasicAuthUsername, c.BasicAuthPasswort = BasicAuthPasswort,
            c.CertificateStoreLocation = CertificateStoreLocation, c.CertificateStoreName = CertificateStoreName,
            c.CertificateThumbPrint = CertificateThumbPrint, c.ServerCertificateThumbPrint = ServerCertificateThumbPrint,
            c.AuthCertificateFromDirectImport = AuthCertificateFromDirectImport,
            c.RelaxServerCertificateValidation = RelaxServerCertificateValidation,
            c.EventSvcEndpoint = EventSvcEndpoint, c.KvkSvcEndpoint = KvkSvcEndpoint, c.VsdSvcEndpoint = VsdSvcEndpoint,
            c.CardSvcEndpoint = CardSvcEndpoint, c.SignatureSvcEndpoint = SignatureSvcEndpoint,
            c.NewSignatureSvcEndpoint = NewSignatureSvcEndpoint, c.AuthSignatureSvcEndpoint = AuthSignatureSvcEndpoint,
            c.CertificateSvcEndpoint = CertificateSvcEndpoint, c.PHRSvcEndpoint = PHRSvcEndpoint,
            c.NFDSvcEndpoint = NFDSvcEndpoint, c.DPESvcEndpoint = DPESvcEndpoint,
            c.PHRManagementSvcEndpoint = PHRManagementSvcEndpoint, c.ConnectorProductVersion = ConnectorProductVersion,
            c.ConnectorProductName = ConnectorProductName, c.CertificateExpiryDate = CertificateExpiryDate
            WHERE c.ConnectorConfigurationID = ConnectorConfigurationID;
        SELECT ConnectorConfigurationID;
    ELSE
        INSERT INTO ssc_Connector_Configuration (ConfigurationName, ConnectorAddress, ConnectorPort,
            UseSecureConnection, ClientAuthentificationType, BasicAuthUsername, BasicAuthPasswort,
            CertificateStoreLocation, CertificateStoreName, CertificateThumbPrint, ServerCertificateThumbPrint,
            AuthCertificateFromDirectImport, RelaxServerCertificateValidation, EventSvcEndpoint, KvkSvcEndpoint,
            VsdSvcEndpoint, CardSvcEndpoint, SignatureSvcEndpoint, NewSignatureSvcEndpoint, AuthSignatureSvcEndpoint,
            CertificateSvcEndpoint, PHRSvcEndpoint, NFDSvcEndpoint, DPESvcEndpoint, PHRManagementSvcEndpoint,
            ConnectorProductVersion, ConnectorProductName, CertificateExpiryDate)
            VALUES (ConfigurationName, ConnectorAddress, ConnectorPort, UseSecureConnection,
            ClientAuthentificationType, BasicAuthUsername, BasicAuthPasswort, CertificateStoreLocation,
            CertificateStoreName, CertificateThumbPrint, ServerCertificateThumbPrint, AuthCertificateFromDirectImport,
            RelaxServerCertificateValidation, EventSvcEndpoint, KvkSvcEndpoint, VsdSvcEndpoint, CardSvcEndpoint,
            SignatureSvcEndpoint, NewSignatureSvcEndpoint, AuthSignatureSvcEndpoint, CertificateSvcEndpoint,
            PHRSvcEndpoint, NFDSvcEndpoint, DPESvcEndpoint, PHRManagementSvcEndpoint, ConnectorProductVersion,
            ConnectorProductName, CertificateExpiryDate);
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    END IF;
END //

CREATE PROCEDURE TI_DeleteConnectorConfiguration(IN ConnectorConfigurationID BIGINT)
BEGIN
    DELETE FROM ssc_Connector_Configuration
        WHERE ssc_Connector_Configuration.ConnectorConfigurationID = ConnectorConfigurationID;
END //

CREATE PROCEDURE TI_SaveConnectorConfigurationProfile(IN ConnectorConfigurationProfileID BIGINT,
    IN ProfileName VARCHAR(200), IN ConnectorConfigurationID BIGINT, IN ConnectorContextID BIGINT,
    IN CardTerminalID VARCHAR(100), IN SlotID VARCHAR(20), IN PrimaryTerminalName VARCHAR(200),
    IN SecondaryCardTerminalID VARCHAR(100), IN SecondaryCTSlotID VARCHAR(20), IN SecondaryTerminalName VARCHAR(200),
    IN ReadOnlineReceiptIfPossible BOOLEAN, IN VSDUpdateStrategy INT, IN CertificateExpiryDate DATETIME)
BEGIN
    IF EXISTS (SELECT 1 FROM ssc_Connector_Configuration_Profile p
               WHERE p.ConnectorConfigurationProfileID = ConnectorConfigurationProfileID) THEN
        UPDATE ssc_Connector_Configuration_Profile p SET p.ProfileName = ProfileName,
            p.ConnectorConfigurationID = ConnectorConfigurationID, p.ConnectorContextID = ConnectorContextID,
            p.CardTerminalID = CardTerminalID, p.SlotID = SlotID, p.PrimaryTerminalName = PrimaryTerminalName,
            p.SecondaryCardTerminalID = SecondaryCardTerminalID, p.SecondaryCTSlotID = SecondaryCTSlotID,
            p.SecondaryTerminalName = SecondaryTerminalName, p.ReadOnlineReceiptIfPossible = ReadOnlineReceiptIfPossible,
            p.VSDUpdateStrategy = VSDUpdateStrategy, p.CertificateExpiryDate = CertificateExpiryDate
            WHERE p.ConnectorConfigurationProfileID = ConnectorConfigurationProfileID;
        SELECT ConnectorConfigurationProfileID;
    ELSE
        INSERT INTO ssc_Connector_Configuration_Profile (ProfileName, ConnectorConfigurationID, ConnectorContextID,
            CardTerminalID, SlotID, PrimaryTerminalName, SecondaryCardTerminalID, SecondaryCTSlotID,
            SecondaryTerminalName, ReadOnlineReceiptIfPossible, VSDUpdateStrategy, CertificateExpiryDate)
            VALUES (ProfileName, ConnectorConfigurationID, ConnectorContextID, CardTerminalID, SlotID,
            PrimaryTerminalName, SecondaryCardTerminalID, SecondaryCTSlotID, SecondaryTerminalName,
            ReadOnlineReceiptIfPossible, VSDUpdateStrategy, CertificateExpiryDate);
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    END IF;
END //

CREATE PROCEDURE TI_DeleteConnectorConfigurationProfile(IN ConnectorConfigurationProfileID BIGINT)
BEGIN
    DELETE FROM ssc_Connector_Configuration_Profile
        WHERE ssc_Connector_Configuration_Profile.ConnectorConfigurationProfileID = ConnectorConfigurationProfileID;
END //

CREATE PROCEDURE TI_GetConnectorConfigurationProfileByID(IN ConnectorConfigurationProfileID BIGINT)
BEGIN
    SELECT p.* FROM ssc_Connector_Configuration_Profile p
        WHERE p.ConnectorConfigurationProfileID = ConnectorConfigurationProfileID;
END //

-- ---------------------------------------------------------------------------------------
-- Waiting rooms (105's WaitingRoomService over
-- 103/src/PatientManagement/DataAccessWaitingRoom.cs; 049 clears the rooms at its start and
-- lists them in its search menu).
-- The entries of the rooms marked ClearEveryDay that were made before today.
CREATE PROCEDURE PM_WR_ClearEveryDay()
BEGIN
    DELETE e FROM PM_WaitingRoomEntry e JOIN PM_WaitingRoom w ON w.WaitingRoomID = e.WaitingRoomID
        WHERE w.ClearEveryDay = 1 AND e.Time < CURDATE();
END //

-- The rooms of an organisation's cost center (every cost center's where none is given); the annex only where one is given.
CREATE PROCEDURE PM_WR_GetWRs(IN OrganisationID BIGINT, IN CostCenterId BIGINT, IN CostCenterAnnexId BIGINT)
BEGIN
    SELECT w.* FROM PM_WaitingRoom w
        WHERE (w.OrganisationID = OrganisationID OR w.OrganisationID IS NULL)
          -- no cost centre (0, as 069's waiting-room page asks without one): every cost centre's rooms
          AND (CostCenterId IS NULL OR CostCenterId = 0 OR w.CostCenterId = CostCenterId OR w.CostCenterId IS NULL)
          AND (CostCenterAnnexId IS NULL OR w.CostCenterAnnexId = CostCenterAnnexId)
        ORDER BY w.Sorting, w.WaitingRoomName;
END //

DELIMITER ;


DELIMITER //

-- ---------------------------------------------------------------------------------------
-- KV-Connect accounts (026's waiting-room list; 103 DataAccessKVConnect.GetKVCAccountInfos).
CREATE PROCEDURE kvc_GetAccountInfos()
BEGIN
    SELECT a.KVConnectAccountID, a.CareProviderID, a.AccountFriendlyName, a.AccountWasActivated
        FROM KVConnectAccount a ORDER BY a.KVConnectAccountID;
END //


DELIMITER ;

DELIMITER //

-- ---------------------------------------------------------------------------------------
-- LabService, lab orders, findings and results (103/src/Lab/LabDataAccess.cs). The LDT import
-- (SaveDataPackage :1736) saves each finding (Lab_InsertFinding, returning its id) with its
-- results (Lab_InsertResult), their LDT details by type name (Lab_InsertLDTDetails) and fee
-- numbers (Lab_InsertGebuehrennummer); the to-do list, the import protocol and the lab journal
-- read them back (SetFindingDataAttributes :2320, each finding's results, details and fee
-- numbers by their own procedures).
-- ---------------------------------------------------------------------------------------

CREATE PROCEDURE Lab_InsertFinding(IN OrderID BIGINT, IN SequenceNumber INT,
    IN AnforderungsIdent VARCHAR(100), IN OrderNumber VARCHAR(100), IN OrderDate VARCHAR(20),
    IN FindingDate VARCHAR(20), IN FindingType VARCHAR(10), IN FindingTime VARCHAR(20),
    IN PatientBirthDate VARCHAR(20), IN Abrechnungstyp VARCHAR(10), IN Gebuehrenordnung VARCHAR(10),
    IN PatientInformation TEXT, IN PatientGender VARCHAR(10), IN Satzart VARCHAR(4),
    IN RecordLength INT, IN CurrentMappingState INT, IN ImportDate DATETIME,
    IN MappingDate DATETIME, IN LabID BIGINT, IN MappedBy BIGINT, IN CustomerNumber VARCHAR(50),
    IN CostCenterID BIGINT, IN FK0203Praxisbez VARCHAR(255), IN PatientNameAffix VARCHAR(50),
    IN PatientFamilyName VARCHAR(100), IN PatientFirstName VARCHAR(100), IN PatientTitle VARCHAR(50))
BEGIN
    INSERT INTO Lab_Finding (OrderID, SequenceNumber, AnforderungsIdent, OrderNumber, OrderDate,
            FindingDate, FindingType, FindingTime, PatientBirthDate, Abrechnungstyp,
            Gebuehrenordnung, PatientInformation, PatientGender, Satzart, RecordLength,
            CurrentMappingState, ImportDate, MappingDate, LabID, MappedBy, CustomerNumber,
            CostCenterID, FK0203Praxisbez, PatientNameAffix, PatientFamilyName, PatientFirstName,
            PatientTitle)
        VALUES (OrderID, SequenceNumber, AnforderungsIdent, OrderNumber, OrderDate, FindingDate,
            FindingType, FindingTime, PatientBirthDate, Abrechnungstyp, Gebuehrenordnung,
            PatientInformation, PatientGender, Satzart, COALESCE(RecordLength, 0),
            CurrentMappingState, ImportDate, MappingDate, LabID, MappedBy, CustomerNumber,
            CostCenterID, FK0203Praxisbez, PatientNameAffix, PatientFamilyName, PatientFirstName,
            PatientTitle);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE Lab_UpdateFinding(IN FindingID BIGINT, IN OrderID BIGINT, IN SequenceNumber INT,
    IN AnforderungsIdent VARCHAR(100), IN OrderNumber VARCHAR(100), IN OrderDate VARCHAR(20),
    IN FindingDate VARCHAR(20), IN FindingType VARCHAR(10), IN FindingTime VARCHAR(20),
    IN PatientBirthDate VARCHAR(20), IN Abrechnungstyp VARCHAR(10), IN Gebuehrenordnung VARCHAR(10),
    IN PatientInformation TEXT, IN PatientGender VARCHAR(10), IN Satzart VARCHAR(4),
    IN RecordLength INT, IN CurrentMappingState INT, IN ImportDate DATETIME,
    IN MappingDate DATETIME, IN LabID BIGINT, IN MappedBy BIGINT, IN CustomerNumber VARCHAR(50),
    IN CostCenterID BIGINT, IN FK0203Praxisbez VARCHAR(255), IN PatientNameAffix VARCHAR(50),
    IN PatientFamilyName VARCHAR(100), IN PatientFirstName VARCHAR(100), IN PatientTitle VARCHAR(50))
BEGIN
    UPDATE Lab_Finding f SET f.OrderID = OrderID, f.SequenceNumber = SequenceNumber,
        f.AnforderungsIdent = AnforderungsIdent, f.OrderNumber = OrderNumber,
        f.OrderDate = OrderDate, f.FindingDate = FindingDate, f.FindingType = FindingType,
        f.FindingTime = FindingTime, f.PatientBirthDate = PatientBirthDate,
        f.Abrechnungstyp = Abrechnungstyp, f.Gebuehrenordnung = Gebuehrenordnung,
        f.PatientInformation = PatientInformation, f.PatientGender = PatientGender,
        f.Satzart = Satzart, f.RecordLength = COALESCE(RecordLength, 0),
        f.CurrentMappingState = CurrentMappingState, f.ImportDate = ImportDate,
        f.MappingDate = MappingDate, f.LabID = LabID, f.MappedBy = MappedBy,
        f.CustomerNumber = CustomerNumber, f.CostCenterID = CostCenterID,
        f.FK0203Praxisbez = FK0203Praxisbez, f.PatientNameAffix = PatientNameAffix,
        f.PatientFamilyName = PatientFamilyName, f.PatientFirstName = PatientFirstName,
        f.PatientTitle = PatientTitle
        WHERE f.FindingID = FindingID;
END //

-- A finding with its results, their details and fee numbers removed (DeleteFinding :1162).
CREATE PROCEDURE Lab_DeleteFinding(IN FindingID BIGINT)
BEGIN
    DELETE d FROM Lab_LDTDetails d JOIN Lab_Result r ON r.ResultID = d.ReferenceObjectID
        WHERE r.FindingID = FindingID AND d.LDTDetailType <> 'OrderRelatedInformation';
    DELETE g FROM Lab_Gebuehrennummer g JOIN Lab_Result r ON r.ResultID = g.ResultID
        WHERE r.FindingID = FindingID;
    DELETE r FROM Lab_Result r WHERE r.FindingID = FindingID;
    DELETE d FROM Lab_LDTDetails d
        WHERE d.ReferenceObjectID = FindingID AND d.LDTDetailType = 'OrderRelatedInformation';
    DELETE f FROM Lab_Finding f WHERE f.FindingID = FindingID;
END //

CREATE PROCEDURE Lab_LoadFinding(IN FindingID BIGINT)
BEGIN
    SELECT f.* FROM Lab_Finding f WHERE f.FindingID = FindingID;
END //

CREATE PROCEDURE Lab_LoadFindingListForOrder(IN OrderID BIGINT)
BEGIN
    SELECT f.* FROM Lab_Finding f WHERE f.OrderID = OrderID ORDER BY f.SequenceNumber, f.FindingID;
END //

-- The to-do list: a cost center's findings without an order (MappingState: not
-- AutomaticallyMapped 5, ManuallyMapped 6 or Filed 8).
CREATE PROCEDURE Lab_LoadUnmappedFindingList(IN CostCenterID BIGINT)
BEGIN
    SELECT f.* FROM Lab_Finding f
        WHERE f.CostCenterID = CostCenterID AND COALESCE(f.CurrentMappingState, 7) NOT IN (5, 6, 8)
        ORDER BY f.ImportDate, f.SequenceNumber, f.FindingID;
END //

-- The import protocol: the days a cost center imported findings (GetImportDates :1355) and the
-- findings of one such day (LoadFindingList :1384).
CREATE PROCEDURE Lab_GetImportDates(IN CostCenterID BIGINT)
BEGIN
    SELECT DISTINCT CAST(DATE(f.ImportDate) AS DATETIME) AS ImportDate FROM Lab_Finding f
        WHERE f.CostCenterID = CostCenterID AND f.ImportDate IS NOT NULL
        ORDER BY ImportDate DESC;
END //

CREATE PROCEDURE Lab_LoadFindingList(IN CostCenterID BIGINT, IN Date DATETIME)
BEGIN
    SELECT f.* FROM Lab_Finding f
        WHERE f.CostCenterID = CostCenterID AND DATE(f.ImportDate) = DATE(Date)
        ORDER BY f.ImportDate, f.SequenceNumber, f.FindingID;
END //

-- Whether any finding names the laboratory (HasFindings :1220).
CREATE PROCEDURE Lab_HasLabFindings(IN LabID BIGINT)
BEGIN
    SELECT EXISTS (SELECT 1 FROM Lab_Finding f WHERE f.LabID = LabID);
END //

CREATE PROCEDURE Lab_InsertResult(IN FindingID BIGINT, IN TestIdent VARCHAR(50),
    IN Testdescription VARCHAR(255), IN Teststatus VARCHAR(10), IN SampleIdent VARCHAR(50),
    IN SampleIndex VARCHAR(50), IN SampleDescription VARCHAR(255), IN ResultValue VARCHAR(255),
    IN UnitOfMeasure VARCHAR(50), IN ReferenceRangeLowerBound VARCHAR(50),
    IN ReferenceRangeUpperBound VARCHAR(50), IN BoundaryValueIndicator VARCHAR(10),
    IN SampleDate DATETIME, IN SampleTime VARCHAR(20), IN Requirement VARCHAR(255))
BEGIN
    INSERT INTO Lab_Result (FindingID, TestIdent, Testdescription, Teststatus, SampleIdent,
            SampleIndex, SampleDescription, ResultValue, UnitOfMeasure, ReferenceRangeLowerBound,
            ReferenceRangeUpperBound, BoundaryValueIndicator, SampleDate, SampleTime, Requirement)
        VALUES (FindingID, TestIdent, Testdescription, Teststatus, SampleIdent, SampleIndex,
            SampleDescription, ResultValue, UnitOfMeasure, ReferenceRangeLowerBound,
            ReferenceRangeUpperBound, BoundaryValueIndicator, SampleDate, SampleTime, Requirement);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE Lab_UpdateResult(IN ResultID BIGINT, IN FindingID BIGINT, IN TestIdent VARCHAR(50),
    IN Testdescription VARCHAR(255), IN Teststatus VARCHAR(10), IN SampleIdent VARCHAR(50),
    IN SampleIndex VARCHAR(50), IN SampleDescription VARCHAR(255), IN ResultValue VARCHAR(255),
    IN UnitOfMeasure VARCHAR(50), IN ReferenceRangeLowerBound VARCHAR(50),
    IN ReferenceRangeUpperBound VARCHAR(50), IN BoundaryValueIndicator VARCHAR(10),
    IN SampleDate DATETIME, IN SampleTime VARCHAR(20), IN Requirement VARCHAR(255))
BEGIN
    UPDATE Lab_Result r SET r.FindingID = FindingID, r.TestIdent = TestIdent,
        r.Testdescription = Testdescription, r.Teststatus = Teststatus,
        r.SampleIdent = SampleIdent, r.SampleIndex = SampleIndex,
        r.SampleDescription = SampleDescription, r.ResultValue = ResultValue,
        r.UnitOfMeasure = UnitOfMeasure, r.ReferenceRangeLowerBound = ReferenceRangeLowerBound,
        r.ReferenceRangeUpperBound = ReferenceRangeUpperBound,
        r.BoundaryValueIndicator = BoundaryValueIndicator, r.SampleDate = SampleDate,
        r.SampleTime = SampleTime, r.Requirement = Requirement
        WHERE r.ResultID = ResultID;
END //

CREATE PROCEDURE Lab_LoadResult(IN ResultID BIGINT)
BEGIN
    SELECT r.* FROM Lab_Result r WHERE r.ResultID = ResultID;
END //

CREATE PROCEDURE Lab_LoadResultList(IN FindingID BIGINT)
BEGIN
    SELECT r.* FROM Lab_Result r WHERE r.FindingID = FindingID ORDER BY r.ResultID;
END //

CREATE PROCEDURE Lab_InsertLDTDetails(IN LDTDetailType VARCHAR(50), IN LDTDetailValue TEXT,
    IN ReferenceObjectID BIGINT)
BEGIN
    INSERT INTO Lab_LDTDetails (LDTDetailType, LDTDetailValue, ReferenceObjectID)
        VALUES (LDTDetailType, LDTDetailValue, ReferenceObjectID);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE Lab_LoadLDTDetailList(IN ReferenceObjectID BIGINT, IN LDTDetailType VARCHAR(50))
BEGIN
    SELECT d.* FROM Lab_LDTDetails d
        WHERE d.ReferenceObjectID = ReferenceObjectID AND d.LDTDetailType = LDTDetailType
        ORDER BY d.LDTDetailsID;
END //

CREATE PROCEDURE Lab_InsertGebuehrennummer(IN CostsInCent VARCHAR(20), IN GNR VARCHAR(20),
    IN ExplanatoryStatement VARCHAR(500), IN Multiplicator VARCHAR(20), IN ResultID BIGINT,
    IN TestType VARCHAR(20), IN IsAccounted BOOLEAN, IN LeistungID BIGINT)
BEGIN
    INSERT INTO Lab_Gebuehrennummer (CostsInCent, GNR, ExplanatoryStatement, Multiplicator,
            ResultID, TestType, IsAccounted, LeistungID)
        VALUES (CostsInCent, GNR, ExplanatoryStatement, Multiplicator, ResultID, TestType,
            COALESCE(IsAccounted, FALSE), LeistungID);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE Lab_UpdateGebuehrennummer(IN GebuehrennummerID BIGINT, IN CostsInCent VARCHAR(20),
    IN GNR VARCHAR(20), IN ExplanatoryStatement VARCHAR(500), IN Multiplicator VARCHAR(20),
    IN ResultID BIGINT, IN TestType VARCHAR(20), IN IsAccounted BOOLEAN, IN LeistungID BIGINT)
BEGIN
    UPDATE Lab_Gebuehrennummer g SET g.CostsInCent = CostsInCent, g.GNR = GNR,
        g.ExplanatoryStatement = ExplanatoryStatement, g.Multiplicator = Multiplicator,
        g.ResultID = ResultID, g.TestType = TestType,
        g.IsAccounted = COALESCE(IsAccounted, FALSE), g.LeistungID = LeistungID
        WHERE g.GebuehrennummerID = GebuehrennummerID;
END //

CREATE PROCEDURE Lab_LoadGebuehrennummerList(IN ResultID BIGINT)
BEGIN
    SELECT g.* FROM Lab_Gebuehrennummer g WHERE g.ResultID = ResultID ORDER BY g.GebuehrennummerID;
END //

-- Lab orders: one saved, returning its id (SaveOrder :1039), changed (UpdateOrder :1078),
-- removed with its findings (DeleteOrderAndPhrEntry :1951), read by id (LoadOrder :472), the
-- laboratory's oldest (LoadOldestOrder :508).
CREATE PROCEDURE Lab_SaveOrder(IN LabID BIGINT, IN CostCenterID BIGINT,
    IN AnforderungsIdent VARCHAR(100), IN OrderDate DATETIME, IN PatientID BIGINT,
    IN LANR VARCHAR(20), IN ScheinId BIGINT, IN CareProviderID BIGINT, IN AbrechnungsTyp VARCHAR(10))
BEGIN
    INSERT INTO Lab_Order (LabID, CostCenterID, AnforderungsIdent, OrderDate, PatientID, LANR,
            ScheinId, CareProviderID, AbrechnungsTyp)
        VALUES (LabID, CostCenterID, AnforderungsIdent, OrderDate, PatientID, LANR, ScheinId,
            CareProviderID, AbrechnungsTyp);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE Lab_UpdateOrder(IN OrderID BIGINT, IN LabID BIGINT, IN CostCenterID BIGINT,
    IN AnforderungsIdent VARCHAR(100), IN OrderDate DATETIME, IN PatientID BIGINT,
    IN LANR VARCHAR(20), IN ScheinId BIGINT, IN CareProviderID BIGINT, IN AbrechnungsTyp VARCHAR(10))
BEGIN
    UPDATE Lab_Order o SET o.LabID = LabID, o.CostCenterID = CostCenterID,
        o.AnforderungsIdent = AnforderungsIdent, o.OrderDate = OrderDate,
        o.PatientID = PatientID, o.LANR = LANR, o.ScheinId = ScheinId,
        o.CareProviderID = CareProviderID, o.AbrechnungsTyp = AbrechnungsTyp
        WHERE o.OrderID = OrderID;
END //

CREATE PROCEDURE Lab_DeleteOrder(IN OrderID BIGINT)
BEGIN
    DELETE d FROM Lab_LDTDetails d JOIN Lab_Result r ON r.ResultID = d.ReferenceObjectID
        JOIN Lab_Finding f ON f.FindingID = r.FindingID
        WHERE f.OrderID = OrderID AND d.LDTDetailType <> 'OrderRelatedInformation';
    DELETE g FROM Lab_Gebuehrennummer g JOIN Lab_Result r ON r.ResultID = g.ResultID
        JOIN Lab_Finding f ON f.FindingID = r.FindingID WHERE f.OrderID = OrderID;
    DELETE r FROM Lab_Result r JOIN Lab_Finding f ON f.FindingID = r.FindingID
        WHERE f.OrderID = OrderID;
    DELETE d FROM Lab_LDTDetails d JOIN Lab_Finding f ON f.FindingID = d.ReferenceObjectID
        WHERE f.OrderID = OrderID AND d.LDTDetailType = 'OrderRelatedInformation';
    DELETE f FROM Lab_Finding f WHERE f.OrderID = OrderID;
    DELETE o FROM Lab_Order o WHERE o.OrderID = OrderID;
END //

CREATE PROCEDURE Lab_LoadOrder(IN OrderID BIGINT)
BEGIN
    SELECT o.* FROM Lab_Order o WHERE o.OrderID = OrderID;
END //

CREATE PROCEDURE Lab_LoadOldestOrder(IN LabID BIGINT)
BEGIN
    SELECT o.* FROM Lab_Order o WHERE o.LabID = LabID ORDER BY o.OrderDate, o.OrderID LIMIT 1;
END //

-- The order search of the lab journal and the import (LoadOrderList :543): each criterion given
-- narrows (a patient number -1 or none: any patient); by finding kind, the orders with a
-- finding of one of the listed kinds (E,A,T,V,N as read), or with none where WithoutFindings.
CREATE PROCEDURE Lab_LoadOrderList(IN LabID BIGINT, IN CostCenterID BIGINT, IN PatientNumber BIGINT,
    IN PeriodBegin DATETIME, IN PeriodEnd DATETIME, IN FindingType VARCHAR(100),
    IN AnforderungsIdent VARCHAR(100), IN CareProviderID BIGINT, IN LANR VARCHAR(20),
    IN WithoutFindings BOOLEAN)
BEGIN
    SELECT o.* FROM Lab_Order o
        WHERE (LabID IS NULL OR o.LabID = LabID)
          AND (CostCenterID IS NULL OR o.CostCenterID = CostCenterID)
          AND (PatientNumber IS NULL OR PatientNumber < 0 OR EXISTS (SELECT 1 FROM Patient p
                WHERE p.PatientID = o.PatientID AND p.PatientNumber = PatientNumber))
          AND (PeriodBegin IS NULL OR o.OrderDate >= PeriodBegin)
          AND (PeriodEnd IS NULL OR o.OrderDate < DATE(PeriodEnd) + INTERVAL 1 DAY)
          AND (AnforderungsIdent IS NULL OR AnforderungsIdent = '' OR o.AnforderungsIdent = AnforderungsIdent)
          AND (CareProviderID IS NULL OR o.CareProviderID = CareProviderID)
          AND (LANR IS NULL OR LANR = '' OR o.LANR = LANR)
          AND ((COALESCE(FindingType, '') = '' AND NOT COALESCE(WithoutFindings, FALSE))
               OR EXISTS (SELECT 1 FROM Lab_Finding f WHERE f.OrderID = o.OrderID
                          AND FIND_IN_SET(f.FindingType, REPLACE(FindingType, ' ', '')) > 0)
               OR (WithoutFindings AND NOT EXISTS (SELECT 1 FROM Lab_Finding f WHERE f.OrderID = o.OrderID)))
        ORDER BY o.OrderDate DESC, o.OrderID DESC;
END //

-- The import's automatic mapping: the orders of a laboratory on an order day by the cost
-- center's customer number and the request ident (LoadOrderByCustomerNo :3084), or by the
-- patient's name and birth date (TTMMJJJJ, as the file gives it; LoadOrderByPatientName :3132).
CREATE PROCEDURE Lab_LoadOrderByCustomerNo(IN CustomerNo VARCHAR(50), IN AnforderungsIdent VARCHAR(100),
    IN OrderDate DATE, IN LabID BIGINT)
BEGIN
    SELECT o.* FROM Lab_Order o
        WHERE o.LabID = LabID AND DATE(o.OrderDate) = OrderDate
          AND o.AnforderungsIdent = AnforderungsIdent
          AND EXISTS (SELECT 1 FROM Lab_LabCostCenterCooperation c WHERE c.LabID = o.LabID
                      AND c.CostCenterID = o.CostCenterID AND c.CustomerNo = CustomerNo);
END //

CREATE PROCEDURE Lab_LoadOrderByPatientName(IN LastName VARCHAR(100), IN FirstName VARCHAR(100),
    IN BirthDate VARCHAR(20), IN OrderDate DATE, IN LabID BIGINT)
BEGIN
    SELECT o.* FROM Lab_Order o JOIN Patient p ON p.PatientID = o.PatientID
        WHERE o.LabID = LabID AND DATE(o.OrderDate) = OrderDate
          AND p.Name = LastName AND p.FirstName = FirstName
          AND REPLACE(p.BirthDate, '.', '') = REPLACE(BirthDate, '.', '');
END //

-- The patient's lab slip (LoadLabSlip :927): the orders of the period, their findings, their
-- results and the results' descriptions, four result sets in the columns GetOrderData,
-- GetFindingData, GetResultData and GetResultDetailList read.
CREATE PROCEDURE Lab_GetLabSlip(IN CostCenterID BIGINT, IN PatientId BIGINT, IN `From` DATETIME,
    IN Until DATETIME)
BEGIN
    SELECT o.OrderID AS OrderId, o.PatientID AS PatientId, o.AnforderungsIdent, o.OrderDate,
            o.CostCenterID AS CostCenterId, o.LabID AS LabId, l.Name, l.LabType, l.Internal
        FROM Lab_Order o LEFT JOIN Lab_Laboratory l ON l.LabID = o.LabID
        WHERE o.PatientID = PatientId AND (CostCenterID IS NULL OR o.CostCenterID = CostCenterID)
          AND o.OrderDate BETWEEN `From` AND Until
        ORDER BY o.OrderDate, o.OrderID;
    SELECT f.OrderID AS OrderId, f.FindingID AS FindingId, f.Satzart AS SatzArt,
            f.AnforderungsIdent, f.CostCenterID AS CostCenterId, f.CurrentMappingState,
            f.CustomerNumber, f.FindingDate, f.FindingTime, f.FindingType, f.OrderDate,
            f.OrderNumber, f.SequenceNumber, f.LabID AS LabId, l.Name, l.LabType, l.Internal
        FROM Lab_Finding f JOIN Lab_Order o ON o.OrderID = f.OrderID
            LEFT JOIN Lab_Laboratory l ON l.LabID = f.LabID
        WHERE o.PatientID = PatientId AND (CostCenterID IS NULL OR o.CostCenterID = CostCenterID)
          AND o.OrderDate BETWEEN `From` AND Until
        ORDER BY f.OrderID, f.FindingID;
    SELECT r.FindingID AS FindingId, r.ResultID AS ResultId, r.BoundaryValueIndicator,
            r.ResultValue, r.Testdescription, r.TestIdent, r.Teststatus, r.UnitOfMeasure,
            r.ReferenceRangeLowerBound, r.ReferenceRangeUpperBound
        FROM Lab_Result r JOIN Lab_Finding f ON f.FindingID = r.FindingID
            JOIN Lab_Order o ON o.OrderID = f.OrderID
        WHERE o.PatientID = PatientId AND (CostCenterID IS NULL OR o.CostCenterID = CostCenterID)
          AND o.OrderDate BETWEEN `From` AND Until
        ORDER BY r.FindingID, r.ResultID;
    SELECT r.FindingID AS FindingId, r.ResultID AS ResultId, d.LDTDetailType, d.LDTDetailValue
        FROM Lab_LDTDetails d JOIN Lab_Result r ON r.ResultID = d.ReferenceObjectID
            JOIN Lab_Finding f ON f.FindingID = r.FindingID
            JOIN Lab_Order o ON o.OrderID = f.OrderID
        WHERE o.PatientID = PatientId AND (CostCenterID IS NULL OR o.CostCenterID = CostCenterID)
          AND o.OrderDate BETWEEN `From` AND Until
          AND d.LDTDetailType IN ('ReferenceValueDescription', 'ResultDescription')
        ORDER BY r.FindingID, r.ResultID, d.LDTDetailsID;
END //

-- How many laboratories a cost center cooperates with and how many it does not
-- (CheckForCooperation :432, two INT columns).
CREATE PROCEDURE Lab_CheckForCooperation(IN CostCenterID BIGINT)
BEGIN
    DECLARE Cooperating INT;
    DECLARE NotCooperating INT;
    SELECT COUNT(*) INTO Cooperating FROM Lab_Laboratory l
        WHERE EXISTS (SELECT 1 FROM Lab_LabCostCenterCooperation c
                      WHERE c.LabID = l.LabID AND c.CostCenterID = CostCenterID AND c.AreCooperating);
    SELECT COUNT(*) - Cooperating INTO NotCooperating FROM Lab_Laboratory l;
    SELECT Cooperating, NotCooperating;
END //

-- The test idents of the laboratories a cost center cooperates with (LoadAllTestIdents :2012).
CREATE PROCEDURE Lab_LoadAllTestIdents(IN CostCenterID BIGINT)
BEGIN
    SELECT DISTINCT t.TestIdent, t.Testdescription FROM Lab_LaboratoryTestIdent t
        WHERE t.TestIdent IS NOT NULL AND EXISTS (SELECT 1 FROM Lab_LabCostCenterCooperation c
            WHERE c.LabID = t.LabId AND c.CostCenterID = CostCenterID AND c.AreCooperating)
        ORDER BY t.TestIdent;
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- IV Scheine (ScheinDataAccess.cs:2187-2460): the Schein row and its IvScheinDetail.
DELIMITER //

-- New IV Schein (InsertIvSchein :2187): returns ScheinId, IvScheinId (the Schein's detail id).
CREATE PROCEDURE sp_InsertIvSchein(
    IN FK4101 INT, IN FK4106 INT, IN FK4121 INT, IN FK4122 INT, IN FK4123 INT,
    IN FK4124 VARCHAR(100), IN FK4202 BOOLEAN, IN FK4239 INT, IN ScheinType INT,
    IN Abgerechnet BOOLEAN, IN AbrechnungDatum DATETIME, IN AbrechnungFehlerLevel INT,
    IN AbrechnungFehlerText TEXT, IN Geblockt BOOLEAN, IN BlockDatum DATETIME, IN Komplett BOOLEAN,
    IN deleted BOOLEAN, IN DiagnoseFehler BOOLEAN, IN DiagnoseFehlerText TEXT,
    IN LeistungFehler BOOLEAN, IN LeistungFehlerText TEXT, IN KvkFehler BOOLEAN,
    IN Zurueckgestellt BOOLEAN, IN PlzValide BOOLEAN, IN KvkId BIGINT, IN PatientId BIGINT,
    IN PraxisId BIGINT, IN CreationDate DATETIME, IN ScheinFehler BOOLEAN, IN PrintSkt BOOLEAN,
    IN ValidFrom DATETIME, IN ValidUntil DATETIME, IN VaendGCompliant BOOLEAN,
    IN VermittlungsArt4103 INT, IN InfoVermittlungsArt4105 VARCHAR(255),
    IN VermittlungsCode4114 VARCHAR(100), IN DatumKontaktAufnahmeZALVINIA4115 DATETIME,
    IN Recoverable BOOLEAN, IN PatientContractId BIGINT, IN CareProviderSwap BOOLEAN,
    IN FollowUpExamination BOOLEAN, IN LANR VARCHAR(20), IN AccidentAttribute BOOLEAN,
    IN RefererLANr VARCHAR(20), IN RefererBSNR VARCHAR(20), IN PreventiveTherapy BOOLEAN)
BEGIN
    DECLARE newIvScheinId BIGINT;
    INSERT INTO IvScheinDetail (PatientContractId, SciphoxCompatibleGUID, CareProviderSwap,
        FollowUpExamination, LANR, AccidentAttribute, RefererLANr, RefererBSNR, PreventiveTherapy)
    VALUES (PatientContractId, UUID(), CareProviderSwap, FollowUpExamination, LANR,
        AccidentAttribute, RefererLANr, RefererBSNR, PreventiveTherapy);
    SET newIvScheinId = LAST_INSERT_ID();
    INSERT INTO Schein (ScheinDetailId, Recoverable, FK4101, FK4106, FK4121, FK4122, FK4123, FK4124, FK4202, FK4239, ScheinType, Abgerechnet,
        AbrechnungDatum, AbrechnungFehlerLevel, AbrechnungFehlerText, Geblockt, BlockDatum,
        Komplett, deleted, DiagnoseFehler, DiagnoseFehlerText, LeistungFehler, LeistungFehlerText,
        KvkFehler, Zurueckgestellt, PlzValide, KvkId, PatientId, PraxisId, CreationDate,
        ScheinFehler, PrintSkt, ValidFrom, ValidUntil, VaendGCompliant, VermittlungsArt4103,
        InfoVermittlungsArt4105, VermittlungsCode4114, DatumKontaktAufnahmeZALVINIA4115)
    VALUES (newIvScheinId, Recoverable, FK4101, FK4106, FK4121, FK4122, FK4123, FK4124, FK4202, FK4239, ScheinType, Abgerechnet,
        AbrechnungDatum, AbrechnungFehlerLevel, AbrechnungFehlerText, Geblockt, BlockDatum,
        Komplett, deleted, DiagnoseFehler, DiagnoseFehlerText, LeistungFehler, LeistungFehlerText,
        KvkFehler, Zurueckgestellt, PlzValide, KvkId, PatientId, PraxisId, CreationDate,
        ScheinFehler, PrintSkt, ValidFrom, ValidUntil, VaendGCompliant, VermittlungsArt4103,
        InfoVermittlungsArt4105, VermittlungsCode4114, DatumKontaktAufnahmeZALVINIA4115);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED) AS ScheinId, newIvScheinId AS ScheinDetailId;
END //

-- Saves an IV Schein and its IV part (UpdateIvSchein :2295).
CREATE PROCEDURE sp_UpdateIvSchein(
    IN ScheinId BIGINT, IN ScheinDetailId BIGINT, IN IvScheinId BIGINT,
    IN FK4101 INT, IN FK4106 INT, IN FK4121 INT, IN FK4122 INT, IN FK4123 INT,
    IN FK4124 VARCHAR(100), IN FK4202 BOOLEAN, IN FK4239 INT, IN ScheinType INT,
    IN Abgerechnet BOOLEAN, IN AbrechnungDatum DATETIME, IN AbrechnungFehlerLevel INT,
    IN AbrechnungFehlerText TEXT, IN Geblockt BOOLEAN, IN BlockDatum DATETIME, IN Komplett BOOLEAN,
    IN deleted BOOLEAN, IN DiagnoseFehler BOOLEAN, IN DiagnoseFehlerText TEXT,
    IN LeistungFehler BOOLEAN, IN LeistungFehlerText TEXT, IN KvkFehler BOOLEAN,
    IN Zurueckgestellt BOOLEAN, IN PlzValide BOOLEAN, IN KvkId BIGINT, IN PatientId BIGINT,
    IN PraxisId BIGINT, IN CreationDate DATETIME, IN ScheinFehler BOOLEAN, IN PrintSkt BOOLEAN,
    IN ValidFrom DATETIME, IN ValidUntil DATETIME, IN VaendGCompliant BOOLEAN,
    IN VermittlungsArt4103 INT, IN InfoVermittlungsArt4105 VARCHAR(255),
    IN VermittlungsCode4114 VARCHAR(100), IN DatumKontaktAufnahmeZALVINIA4115 DATETIME,
    IN PatientContractId BIGINT, IN CareProviderSwap BOOLEAN,
    IN FollowUpExamination BOOLEAN, IN LANR VARCHAR(20), IN AccidentAttribute BOOLEAN,
    IN RefererLANr VARCHAR(20), IN RefererBSNR VARCHAR(20), IN PreventiveTherapy BOOLEAN)
BEGIN
    UPDATE Schein s SET
        s.FK4101 = FK4101, s.FK4106 = FK4106, s.FK4121 = FK4121, s.FK4122 = FK4122,
        s.FK4123 = FK4123, s.FK4124 = FK4124, s.FK4202 = FK4202, s.FK4239 = FK4239,
        s.ScheinType = ScheinType, s.Abgerechnet = Abgerechnet,
        s.AbrechnungDatum = AbrechnungDatum, s.AbrechnungFehlerLevel = AbrechnungFehlerLevel,
        s.AbrechnungFehlerText = AbrechnungFehlerText, s.Geblockt = Geblockt,
        s.BlockDatum = BlockDatum, s.Komplett = Komplett, s.deleted = deleted,
        s.DiagnoseFehler = DiagnoseFehler, s.DiagnoseFehlerText = DiagnoseFehlerText,
        s.LeistungFehler = LeistungFehler, s.LeistungFehlerText = LeistungFehlerText,
        s.KvkFehler = KvkFehler, s.Zurueckgestellt = Zurueckgestellt, s.PlzValide = PlzValide,
        s.KvkId = KvkId, s.PatientId = PatientId, s.PraxisId = PraxisId,
        s.CreationDate = CreationDate, s.ScheinFehler = ScheinFehler, s.PrintSkt = PrintSkt,
        s.ValidFrom = ValidFrom, s.ValidUntil = ValidUntil, s.VaendGCompliant = VaendGCompliant,
        s.VermittlungsArt4103 = VermittlungsArt4103,
        s.InfoVermittlungsArt4105 = InfoVermittlungsArt4105,
        s.VermittlungsCode4114 = VermittlungsCode4114,
        s.DatumKontaktAufnahmeZALVINIA4115 = DatumKontaktAufnahmeZALVINIA4115
        WHERE s.ScheinId = ScheinId;
    UPDATE IvScheinDetail d SET d.PatientContractId = PatientContractId,
        d.CareProviderSwap = CareProviderSwap, d.FollowUpExamination = FollowUpExamination,
        d.LANR = LANR, d.AccidentAttribute = AccidentAttribute, d.RefererLANr = RefererLANr,
        d.RefererBSNR = RefererBSNR, d.PreventiveTherapy = PreventiveTherapy
        WHERE d.IvScheinId = COALESCE(IvScheinId, ScheinDetailId);
END //

-- The IV part of a Schein (GetIvScheinDetails :2309).
CREATE PROCEDURE sp_GetIvScheinDetails(IN ScheinDetailId BIGINT)
BEGIN
    SELECT d.IvScheinId, d.PatientContractId, d.SciphoxCompatibleGUID, d.CareProviderSwap,
        d.FollowUpExamination, COALESCE(d.LANR, '') AS LANR, d.AccidentAttribute,
        COALESCE(d.RefererLANr, '') AS RefererLANr, COALESCE(d.RefererBSNR, '') AS RefererBSNR,
        d.PreventiveTherapy
        FROM IvScheinDetail d WHERE d.IvScheinId = ScheinDetailId;
END //

-- A patient's IV Scheine not deleted; with a date those of its quarter (by their validity where
-- they name one, else by their creation; GetAllIvScheineOfPatient :2402).
CREATE PROCEDURE sp_GetAllIvScheineOfPatient(IN PatientId BIGINT, IN `Date` DATETIME)
BEGIN
    SELECT s.* FROM ScheinRow s WHERE s.PatientId = PatientId AND NOT s.deleted AND s.ScheinType = 10
        AND (`Date` IS NULL
             OR (s.ValidFrom > '1000-01-01' AND `Date` BETWEEN s.ValidFrom AND IF(s.ValidUntil > '1000-01-01', s.ValidUntil, `Date`))
             OR (NOT s.ValidFrom > '1000-01-01' AND YEAR(s.CreationDate) = YEAR(`Date`) AND QUARTER(s.CreationDate) = QUARTER(`Date`)))
        ORDER BY s.CreationDate, s.ScheinId;
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- A Schein list with all its data at once (025's Schein list over
-- ScheinDataAccess.GetFilteredScheine :1957, GetCompleteScheinData :2042, GetCompleteScheinDatas
-- :2110). Each fills the temporary table SM_ListedSchein with the Scheine it lists; the data
-- that all three read per Schein come from SM_SelectListedScheinData, in the readers' order.
DELIMITER //

CREATE PROCEDURE SM_CreateListedSchein()
BEGIN
    DROP TEMPORARY TABLE IF EXISTS SM_ListedSchein;
    CREATE TEMPORARY TABLE SM_ListedSchein (ScheinId BIGINT NOT NULL PRIMARY KEY,
        ScheinDetailId BIGINT NULL, ScheinType INT NOT NULL, KvkId BIGINT NULL);
END //

-- The insurance cards, practice fees, contract names (an IV Schein's participation), the
-- diagnoses given at each Schein's visits, the permanent diagnoses taken onto it, its
-- Leistungen and their Zusatzangaben (ExtractKvk ... ExtractLeistungen).
CREATE PROCEDURE SM_SelectListedScheinData()
BEGIN
    SELECT f.ScheinId, k.* FROM SM_ListedSchein f JOIN KVK k ON k.KVKID = f.KvkId;
    SELECT p.* FROM Praxisgebuehr p JOIN SM_ListedSchein f ON f.ScheinId = p.schein_id;
    SELECT f.ScheinId, COALESCE(p.IdentifyingName, '') AS ContractName FROM SM_ListedSchein f
        JOIN IvScheinDetail d ON d.IvScheinId = f.ScheinDetailId
        JOIN HA_Patient_Contract p ON p.PartyID = d.PatientContractId WHERE f.ScheinType = 10;
    SELECT v.IdSchein AS ScheinId, sd.schein_diagnosis_id, sd.date AS schein_date, sd.patient_visit_id, sd.mandator_id,
        sd.FK6003 AS schein_FK6003, sd.FK6004 AS schein_FK6004, sd.FK6006 AS schein_FK6006,
        sd.FK6008 AS schein_FK6008, sd.continuous, sd.IsRelevant AS schein_IsRelevant,
        c.custom_diagnosis_id, c.custom_diagnosis_text, c.FK6003, c.FK6004, c.FK6006, c.FK6008,
        c.patient_nr, c.schein_id, c.create_date, COALESCE(c.fk6001, '') AS fk6001,
        COALESCE(c.fk6100, '') AS fk6100, COALESCE(c.fk6103, '') AS fk6103,
        COALESCE(c.fk6126, '') AS fk6126, COALESCE(c.fk6127, '') AS fk6127,
        COALESCE(c.fk6128, '') AS fk6128, COALESCE(c.fk6129, '') AS fk6129,
        COALESCE(c.fk6130, '') AS fk6130, COALESCE(c.fk6131, '') AS fk6131,
        COALESCE(c.fk6132, '') AS fk6132, COALESCE(c.fk6133, '') AS fk6133,
        c.accountable_diagnosis, COALESCE(c.AmbulantCodingConventions, '') AS AmbulantCodingConventions
        FROM ScheinDiagnosis sd
        JOIN PatientVisit v ON v.IdPatientVisit = sd.patient_visit_id
        JOIN SM_ListedSchein f ON f.ScheinId = v.IdSchein
        JOIN CustomDiagnosis c ON c.custom_diagnosis_id = sd.custom_diagnosis_id
        ORDER BY sd.date, sd.schein_diagnosis_id;
    SELECT cs.ContinuousDiagnosisScheinId, cs.ScheinId AS ContinuousDiagnosisScheinScheinId,
        cs.Date AS ContinuousDiagnosisScheinDate, cs.FK3674 AS ContinuousDiagnosisScheinFK3674,
        cs.FK3675 AS ContinuousDiagnosisScheinFK3675, cs.FK3676 AS ContinuousDiagnosisScheinFK3676,
        cs.FK3677 AS ContinuousDiagnosisScheinFK3677, cs.IsRelevant AS ContinuousDiagnosisScheinIsRelevant,
        d.continuous_diagnosis_id, d.FK3673, d.FK3674, d.FK3675, d.FK3676, d.FK3677, d.date,
        d.patient_nr, d.PermanentlyAcctable, c.custom_diagnosis_id, c.custom_diagnosis_text,
        c.FK6003, c.FK6004, c.FK6006, c.FK6008, c.patient_nr AS custom_patient_nr, c.schein_id,
        c.mandator_id, c.create_date, c.fk6001, c.fk6100, c.fk6103, c.fk6126, c.fk6127, c.fk6128,
        c.fk6129, c.fk6130, c.fk6131, c.fk6132, c.fk6133, c.accountable_diagnosis,
        c.AmbulantCodingConventions
        FROM ContinuousDiagnosisSchein cs
        JOIN SM_ListedSchein f ON f.ScheinId = cs.ScheinId
        JOIN ContinuousDiagnosis d ON d.continuous_diagnosis_id = cs.continuous_diagnosis_id
        JOIN CustomDiagnosis c ON c.custom_diagnosis_id = d.custom_diagnosis_id
        ORDER BY cs.Date, cs.ContinuousDiagnosisScheinId;
    SELECT l.* FROM Leistung l JOIN SM_ListedSchein f ON f.ScheinId = l.ScheinId WHERE l.Deleted = FALSE
        ORDER BY l.VergabeDatum, l.LeistungId;
    SELECT z.* FROM LeistungsZusatz z JOIN Leistung l ON l.LeistungId = z.LeistungId
        JOIN SM_ListedSchein f ON f.ScheinId = l.ScheinId
        WHERE l.Deleted = FALSE ORDER BY z.LeistungId, z.GroupPosition, z.LeistungsZusatzId;
END //

-- A patient's Scheine in the cost center (or naming none) by state (ScheinFilterMode, 025's
-- ScheinViewFilter: all, open, accounted, postponed, blocked, deleted) and billing kind
-- (AccountingMode, 038: all, statutory, private, BG, IV, IGeL), in a quarter (FK4101) or from
-- MinDate to MaxDate (creation); then their detail rows (seven sets: all in the first), IV
-- parts, participations, insurance holders and SM_SelectListedScheinData.
CREATE PROCEDURE sp_GetFilteredScheinList(IN PatientId BIGINT, IN CostCenterId BIGINT,
    IN ScheinFilterMode INT, IN AccountingMode INT, IN Quarter INT, IN MinDate DATETIME, IN MaxDate DATETIME)
BEGIN
    CALL SM_CreateListedSchein();
    INSERT INTO SM_ListedSchein SELECT s.ScheinId, s.ScheinDetailId, s.ScheinType, s.KvkId FROM Schein s
        WHERE s.PatientId = PatientId
          AND (s.PraxisId IS NULL OR s.PraxisId <= 0 OR s.PraxisId = CostCenterId)
          AND CASE ScheinFilterMode
                WHEN 1 THEN NOT s.deleted AND NOT s.Abgerechnet AND NOT COALESCE(s.Zurueckgestellt, FALSE)
                WHEN 2 THEN NOT s.deleted AND s.Abgerechnet
                WHEN 3 THEN NOT s.deleted AND COALESCE(s.Zurueckgestellt, FALSE)
                WHEN 4 THEN NOT s.deleted AND COALESCE(s.Geblockt, FALSE)
                WHEN 5 THEN s.deleted
                ELSE NOT s.deleted END
          AND CASE AccountingMode
                WHEN 1 THEN s.ScheinType IN (0, 1, 2, 3, 6, 11)
                WHEN 2 THEN s.ScheinType IN (4, 15)
                WHEN 3 THEN s.ScheinType = 7
                WHEN 4 THEN s.ScheinType = 10
                WHEN 5 THEN s.ScheinType = 5
                ELSE TRUE END
          AND (Quarter IS NULL OR s.FK4101 = Quarter)
          AND (MinDate IS NULL OR s.CreationDate >= DATE(MinDate))
          AND (MaxDate IS NULL OR s.CreationDate < DATE(MaxDate) + INTERVAL 1 DAY);
    SELECT s.* FROM ScheinRow s JOIN SM_ListedSchein f ON f.ScheinId = s.ScheinId ORDER BY s.CreationDate, s.ScheinId;
    SELECT f.ScheinId, d.* FROM SM_ListedSchein f JOIN ScheinDetailRow d ON d.ScheinDetailId = f.ScheinDetailId WHERE f.ScheinType <> 10;
    SELECT ScheinId FROM SM_ListedSchein WHERE FALSE;
    SELECT ScheinId FROM SM_ListedSchein WHERE FALSE;
    SELECT ScheinId FROM SM_ListedSchein WHERE FALSE;
    SELECT ScheinId FROM SM_ListedSchein WHERE FALSE;
    SELECT ScheinId FROM SM_ListedSchein WHERE FALSE;
    SELECT ScheinId FROM SM_ListedSchein WHERE FALSE;
    SELECT f.ScheinId, d.IvScheinId, d.PatientContractId, d.SciphoxCompatibleGUID, d.CareProviderSwap,
        d.FollowUpExamination, COALESCE(d.LANR, '') AS LANR, d.AccidentAttribute,
        COALESCE(d.RefererLANr, '') AS RefererLANr, COALESCE(d.RefererBSNR, '') AS RefererBSNR,
        d.PreventiveTherapy
        FROM SM_ListedSchein f JOIN IvScheinDetail d ON d.IvScheinId = f.ScheinDetailId WHERE f.ScheinType = 10;
    SELECT f.ScheinId, p.*, c.CareProviderId, c.CostCenterID AS CostCenterId FROM SM_ListedSchein f
        JOIN IvScheinDetail d ON d.IvScheinId = f.ScheinDetailId
        JOIN HA_Patient_Contract p ON p.PartyID = d.PatientContractId
        LEFT JOIN HA_CareProvider_Contract c ON c.PartyID = p.CareProvider_ContractID WHERE f.ScheinType = 10;
    SELECT h.InsuranceHolderId, h.ScheinId, COALESCE(h.Name, '') AS Name, COALESCE(h.FirstName, '') AS FirstName,
        COALESCE(h.Title, '') AS Title, COALESCE(h.NameAffix, '') AS NameAffix, COALESCE(h.BirthDate, '') AS BirthDate,
        COALESCE(h.Address, '') AS Address, COALESCE(h.City, '') AS City, COALESCE(h.ZipCode, '') AS ZipCode
        FROM InsuranceHolder h JOIN SM_ListedSchein f ON f.ScheinId = h.ScheinId;
    CALL SM_SelectListedScheinData();
END //

-- The data of one Schein (its card KvkId, its contract IdentifyingName).
CREATE PROCEDURE sp_GetCompleteScheinData(IN PatientId BIGINT, IN KvkId BIGINT, IN ScheinId BIGINT,
    IN IdentifyingName VARCHAR(100), IN CreationDate DATETIME)
BEGIN
    CALL SM_CreateListedSchein();
    INSERT INTO SM_ListedSchein SELECT s.ScheinId, s.ScheinDetailId, s.ScheinType, KvkId FROM Schein s
        WHERE s.ScheinId = ScheinId;
    CALL SM_SelectListedScheinData();
END //

-- The data of the Scheine <ArrayOfLong><long>id</long>...</ArrayOfLong>.
CREATE PROCEDURE sp_GetCompleteScheinDatas(IN ScheinIds LONGTEXT)
BEGIN
    CALL SM_CreateListedSchein();
    INSERT INTO SM_ListedSchein SELECT s.ScheinId, s.ScheinDetailId, s.ScheinType, s.KvkId FROM Schein s
        WHERE FIND_IN_SET(s.ScheinId, REPLACE(ExtractValue(ScheinIds, '//long'), ' ', ',')) > 0;
    CALL SM_SelectListedScheinData();
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- Diagnoses: the ten ICD codes given most often in the cost centers
-- <CostCenters><CostCenter><CostCenter>id</CostCenter>...</CostCenter></CostCenters> (own
-- diagnoses of their mandators, OPS rows aside), with their use count
-- (CustomDiagnosisData.GetTop10CustomDiagnosesByUser, 103/src/Diagnoses/CustomDiagnosisData.cs:423).
DELIMITER //

CREATE PROCEDURE sp_getTop10DiagnosisByMandator(IN costcenters LONGTEXT)
BEGIN
    SELECT c.fk6001, MAX(c.fk6100) AS fk6100, MAX(c.fk6103) AS fk6103, MAX(c.fk6126) AS fk6126,
        MAX(c.fk6127) AS fk6127, MAX(c.fk6128) AS fk6128, MAX(c.fk6129) AS fk6129,
        MAX(c.fk6130) AS fk6130, MAX(c.fk6131) AS fk6131, MAX(c.fk6132) AS fk6132,
        MAX(c.fk6133) AS fk6133, MAX(c.accountable_diagnosis) AS accountable_diagnosis,
        MAX(c.AmbulantCodingConventions) AS AmbulantCodingConventions, CAST(COUNT(*) AS SIGNED) AS Counter
        FROM CustomDiagnosis c
        WHERE c.fk6001 IS NOT NULL AND c.fk6001 <> '' AND c.ops_key IS NULL
          AND FIND_IN_SET(c.mandator_id, REPLACE(ExtractValue(costcenters, '//CostCenter/CostCenter'), ' ', ',')) > 0
        GROUP BY c.fk6001 ORDER BY Counter DESC, c.fk6001 LIMIT 10;
END //

DELIMITER ;


DELIMITER //

-- ---------------------------------------------------------------------------------------
-- The EBM catalogue (LeistungService over 103's DataAccessCatalogue). Fee number
-- lists come as XML of SimpleXmlSerializer (<GnrList><Gnr value=".."/>..</GnrList>; a fee number
-- holds no blank). PartyId names the cost center whose own fee numbers (PartyID) stand beside
-- the file's. Result columns as SetGebuehrennummerProperties and the other readers read them.
-- ---------------------------------------------------------------------------------------

-- The chapters of a file.
CREATE PROCEDURE C_EBM_GetCatalogueByStammdateiID(IN StammdateiID BIGINT)
BEGIN
    SELECT k.* FROM EBM_Kapitel k WHERE k.Stammdatei_ID = StammdateiID ORDER BY k.Kapitelbezeichnung_Nr;
END //

-- The chapters under a chapter number, then the fee numbers in them (of the fee schedule; any
-- for NONE, -1).
CREATE PROCEDURE C_EBM_GetGnrsByChapter(IN KapitelNr VARCHAR(20), IN StammdateiID BIGINT,
    IN Gebuehrenordnung VARCHAR(10), IN PartyId BIGINT)
BEGIN
    SELECT k.* FROM EBM_Kapitel k
        WHERE k.Stammdatei_ID = StammdateiID AND k.Kapitelbezeichnung_Nr LIKE CONCAT(KapitelNr, '%')
        ORDER BY k.Kapitelbezeichnung_Nr;
    SELECT g.*, g.PartyID IS NOT NULL AS IsCustom FROM EBM_Gebuehrennummer g
        WHERE g.Stammdatei_ID = StammdateiID AND g.Kapitelbezeichnung_Nr LIKE CONCAT(KapitelNr, '%')
          AND (g.PartyID IS NULL OR g.PartyID = PartyId)
          AND (Gebuehrenordnung IS NULL OR Gebuehrenordnung = '-1' OR g.Gebuehrenordnung = CAST(Gebuehrenordnung AS SIGNED))
        ORDER BY g.Gebuehrenziffer;
END //

-- The fee numbers of a file named in the list, any fee schedule (the ADT export's check).
CREATE PROCEDURE C_EBM_GetGnrsForAdt(IN stammdateiId BIGINT, IN gebuehrenOrdnung VARCHAR(10), IN gnrList LONGTEXT)
BEGIN
    DECLARE numbers LONGTEXT DEFAULT REPLACE(ExtractValue(gnrList, '//Gnr/@value'), ' ', ',');
    SELECT g.* FROM EBM_Gebuehrennummer g
        WHERE g.Stammdatei_ID = stammdateiId AND g.PartyID IS NULL AND FIND_IN_SET(g.Gebuehrenziffer, numbers) > 0
        ORDER BY g.Gebuehrenziffer;
END //

-- What replaces a fee number on the day of a service: the substitute in the file valid then.
CREATE PROCEDURE C_EBM_CheckSubstitutionForLeistungsziffer(IN scheinid BIGINT, IN fk5001 VARCHAR(20), IN LeistungsDatum DATETIME)
BEGIN
    SELECT x.FK5001, x.Ziffertext, x.Bewertung, x.Bewertungeinheit FROM EBM_Substitution x
        JOIN EBM_Stammdatei s ON s.Stammdatei_ID = x.Stammdatei_ID
        WHERE x.Gebuehrenziffer = fk5001 AND DATE(LeistungsDatum) BETWEEN s.Gueltig_Von AND s.Gueltig_Bis
        ORDER BY s.KV_Bereich IS NULL LIMIT 1;
END //

-- The additional entries the listed fee numbers require (<GnrList><Gnr Value=".."/>).
CREATE PROCEDURE C_EBM_GetPflichtZusatzForGnrs(IN stammdateiId BIGINT, IN partyId BIGINT, IN gnrList LONGTEXT)
BEGIN
    DECLARE numbers LONGTEXT DEFAULT REPLACE(ExtractValue(gnrList, '//Gnr/@Value'), ' ', ',');
    SELECT z.BEDINGUNG_ZUSATZANGABE_GUID, z.KEYTAB_GUID, k.Code, z.ZUSATZBEDINGUNG
        FROM EBM_Gebuehrennummer g
        JOIN EBM_Zusatzangabe z ON z.Gebuehrennummer_GUID = g.Gebuehrennummer_GUID
        JOIN EBM_Keytab k ON k.KEYTAB_GUID = z.KEYTAB_GUID
        WHERE g.Stammdatei_ID = stammdateiId AND FIND_IN_SET(g.Gebuehrenziffer, numbers) > 0
          AND (g.PartyID IS NULL OR g.PartyID = partyId);
END //

-- A fee number's required additional entries, then the fee numbers and the OPS codes (with
-- their side) that justify it.
CREATE PROCEDURE C_EBM_GetPflichtZusaetzePlusBegruendungen(IN stammdateiId BIGINT, IN partyId BIGINT, IN gebuehrenziffer VARCHAR(20))
BEGIN
    DECLARE id CHAR(36) DEFAULT (SELECT g.Gebuehrennummer_GUID FROM EBM_Gebuehrennummer g
        WHERE g.Stammdatei_ID = stammdateiId AND g.Gebuehrenziffer = gebuehrenziffer
          AND (g.PartyID IS NULL OR g.PartyID = partyId) ORDER BY g.PartyID IS NULL LIMIT 1);
    SELECT z.BEDINGUNG_ZUSATZANGABE_GUID, z.KEYTAB_GUID, k.Code, z.ZUSATZBEDINGUNG FROM EBM_Zusatzangabe z
        JOIN EBM_Keytab k ON k.KEYTAB_GUID = z.KEYTAB_GUID WHERE z.Gebuehrennummer_GUID = id;
    SELECT b.Gebuehrenziffer FROM EBM_BegruendungGnr b WHERE b.Gebuehrennummer_GUID = id ORDER BY b.Gebuehrenziffer;
    SELECT o.OpsCode, o.Seitenlokalisation FROM EBM_BegruendungOps o WHERE o.Gebuehrennummer_GUID = id ORDER BY o.OpsCode;
END //

-- The patient receipt's lines of the listed fee numbers (<GnrList><Gnr Value=".."/>).
CREATE PROCEDURE C_EBM_GetPatientReceiptInfo(IN stammdateiId BIGINT, IN gebuehrenOrdnung VARCHAR(10), IN gnrList LONGTEXT)
BEGIN
    DECLARE numbers LONGTEXT DEFAULT REPLACE(ExtractValue(gnrList, '//Gnr/@Value'), ' ', ',');
    SELECT g.Gebuehrenziffer, g.Bewertung, g.Bewertungseinheit, g.Legende_Quittungstext AS Quittungstext
        FROM EBM_Gebuehrennummer g
        WHERE g.Stammdatei_ID = stammdateiId AND FIND_IN_SET(g.Gebuehrenziffer, numbers) > 0
          AND (gebuehrenOrdnung IS NULL OR gebuehrenOrdnung = '-1' OR g.Gebuehrenordnung = CAST(gebuehrenOrdnung AS SIGNED))
        ORDER BY g.Gebuehrenziffer;
END //

-- The Fachgruppen (code, name) of a file, ordered by code (1) or name (2).
CREATE PROCEDURE C_EBM_GetFachbereichInfo(IN StammdateiID BIGINT, IN OrderByColumnIndex INT)
BEGIN
    SELECT k.Code, MIN(k.Definition) AS Definition FROM EBM_Keytab k
        WHERE k.Keytab = 'Fachgruppe' AND (k.Stammdatei_ID = StammdateiID OR k.Stammdatei_ID IS NULL)
        GROUP BY k.Code ORDER BY IF(OrderByColumnIndex = 2, MIN(k.Definition), k.Code);
END //

-- The named Fachgruppen (<Fachbereiche><Fachbereich Code=".."/>).
CREATE PROCEDURE C_EBM_GetSelectedFachbereichInfo(IN Stammdatei_ID BIGINT, IN fachCodes LONGTEXT)
BEGIN
    DECLARE codes LONGTEXT DEFAULT REPLACE(ExtractValue(fachCodes, '//Fachbereich/@Code'), ' ', ',');
    SELECT k.Code, MIN(k.Definition) AS Definition FROM EBM_Keytab k
        WHERE k.Keytab = 'Fachgruppe' AND (k.Stammdatei_ID = Stammdatei_ID OR k.Stammdatei_ID IS NULL)
          AND FIND_IN_SET(k.Code, codes) > 0
        GROUP BY k.Code ORDER BY k.Code;
END //

CREATE PROCEDURE C_EBM_GetVersorgungsbereichInfo(IN Stammdatei_ID BIGINT)
BEGIN
    SELECT k.Code, MIN(k.Definition) AS Definition FROM EBM_Keytab k
        WHERE k.Keytab = 'Versorgungsbereich' AND (k.Stammdatei_ID = Stammdatei_ID OR k.Stammdatei_ID IS NULL)
        GROUP BY k.Code ORDER BY k.Code;
END //

-- Every key table of a file, one result set a table (id, table, code, definition).
CREATE PROCEDURE C_EBM_GetKeytabInformation(IN stammdateiId BIGINT)
BEGIN
    DECLARE done BOOLEAN DEFAULT FALSE;
    DECLARE tab VARCHAR(60);
    DECLARE tabs CURSOR FOR SELECT DISTINCT k.Keytab FROM EBM_Keytab k
        WHERE k.Stammdatei_ID = stammdateiId OR k.Stammdatei_ID IS NULL ORDER BY k.Keytab;
    DECLARE CONTINUE HANDLER FOR NOT FOUND SET done = TRUE;
    OPEN tabs;
    fetching: LOOP
        FETCH tabs INTO tab;
        IF done THEN LEAVE fetching; END IF;
        SELECT k.KEYTAB_GUID, k.Keytab, k.Code, k.Definition FROM EBM_Keytab k
            WHERE k.Keytab = tab AND (k.Stammdatei_ID = stammdateiId OR k.Stammdatei_ID IS NULL) ORDER BY k.Code;
    END LOOP;
    CLOSE tabs;
END //

-- Id, number and heading of the listed fee numbers.
CREATE PROCEDURE C_EBM_GetSimpleZifferByNumber(IN stammdateiId BIGINT, IN partyID BIGINT, IN gnrList LONGTEXT)
BEGIN
    DECLARE numbers LONGTEXT DEFAULT REPLACE(ExtractValue(gnrList, '//Gnr/@value'), ' ', ',');
    SELECT g.Gebuehrennummer_GUID, g.Gebuehrenziffer, g.Legende_Ueberschrift FROM EBM_Gebuehrennummer g
        WHERE g.Stammdatei_ID = stammdateiId AND FIND_IN_SET(g.Gebuehrenziffer, numbers) > 0
          AND (g.PartyID IS NULL OR g.PartyID = partyID)
        ORDER BY g.Gebuehrenziffer;
END //

-- A fee number's quantity conditions (with their age units' code and name), then the entries
-- suspending them.
CREATE PROCEDURE C_EBM_GetAnzahlBedingungForGnr(IN gnrId CHAR(36))
BEGIN
    SELECT a.*, mi.Code AS minAlterCode, mi.Definition AS minAlterDef, ma.Code AS maxAlterCode, ma.Definition AS maxAlterDef
        FROM EBM_AnzahlBedingung a
        LEFT JOIN EBM_Keytab mi ON mi.KEYTAB_GUID = a.MinAlterGuid
        LEFT JOIN EBM_Keytab ma ON ma.KEYTAB_GUID = a.MaxAlterGuid
        WHERE a.Gebuehrennummer_GUID = gnrId;
    SELECT r.BEDINGUNG_ANZAHL_AUSSETZUNGSGRUND_GUID, r.BEDINGUNG_ANZAHLBEDINGUNGLISTE_GUID, r.GNR_ZUSATZANGABE_GUID, k.Code
        FROM EBM_AnzahlAussetzungsgrund r
        JOIN EBM_AnzahlBedingung a ON a.BEDINGUNG_ANZAHLBEDINGUNGLISTE_GUID = r.BEDINGUNG_ANZAHLBEDINGUNGLISTE_GUID
        JOIN EBM_Keytab k ON k.KEYTAB_GUID = r.GNR_ZUSATZANGABE_GUID
        WHERE a.Gebuehrennummer_GUID = gnrId;
END //

-- A fee number's rules of a kind (id, periods, period), then the fee numbers each names.
CREATE PROCEDURE C_EBM_GetRegeln(IN gnrId CHAR(36), IN art CHAR(1))
BEGIN
    SELECT r.Regel_GUID, r.AnzahlBezugsraum, r.BEZUGSRAUM_GUID FROM EBM_Regel r
        WHERE r.Gebuehrennummer_GUID = gnrId AND r.Regelart = art;
    SELECT z.Id, z.Regel_GUID, z.Gebuehrennummer_GUID, g.Gebuehrenziffer FROM EBM_RegelGnr z
        JOIN EBM_Regel r ON r.Regel_GUID = z.Regel_GUID
        JOIN EBM_Gebuehrennummer g ON g.Gebuehrennummer_GUID = z.Gebuehrennummer_GUID
        WHERE r.Gebuehrennummer_GUID = gnrId AND r.Regelart = art ORDER BY g.Gebuehrenziffer;
END //

CREATE PROCEDURE C_EBM_GetAusschlusslisteForGnr(IN gnrId CHAR(36), IN stammdateiId BIGINT, IN partyId BIGINT)
BEGIN
    CALL C_EBM_GetRegeln(gnrId, 'A');
END //

CREATE PROCEDURE C_EBM_GetGrundleistunglisteForGnr(IN gnrId CHAR(36), IN stammdateiId BIGINT, IN partyId BIGINT)
BEGIN
    CALL C_EBM_GetRegeln(gnrId, 'G');
END //

CREATE PROCEDURE C_EBM_GetZeitbedarfForGnr(IN gnrId CHAR(36))
BEGIN
    SELECT z.ZEITBEDARF_GUID, z.Zeit, z.ZEITEINHEIT_GUID FROM EBM_Zeitbedarf z WHERE z.Gebuehrennummer_GUID = gnrId;
END //

CREATE PROCEDURE C_EBM_GetBewertungenForGnr(IN gnrId CHAR(36))
BEGIN
    SELECT b.BewertungId, b.Bewertung, b.Bewertung_VALUTAEINHEIT_GUID, b.GEBUEHRENORDNUNG_GUID
        FROM EBM_Bewertung b WHERE b.Gebuehrennummer_GUID = gnrId;
END //

CREATE PROCEDURE C_EBM_GetExistingKVBereiche()
BEGIN
    SELECT DISTINCT s.KV_Bereich FROM EBM_Stammdatei s WHERE s.KV_Bereich IS NOT NULL ORDER BY s.KV_Bereich;
END //

-- The EBM Fachgruppen of the listed LANR Fachgruppen (<Fachgruppen><Fachgruppe value=".."/>):
-- LANR Fachgruppe, code, name.
CREATE PROCEDURE C_EBM_GetFachgruppenInfoByLanrFachgruppe(IN Stammdatei_ID BIGINT, IN lanrFachgruppen LONGTEXT)
BEGIN
    DECLARE codes LONGTEXT DEFAULT REPLACE(ExtractValue(lanrFachgruppen, '//Fachgruppe/@value'), ' ', ',');
    SELECT l.LanrFachgruppe, k.Code, k.Definition FROM EBM_LanrFachgruppe l
        JOIN EBM_Keytab k ON k.KEYTAB_GUID = l.KEYTAB_GUID
        WHERE FIND_IN_SET(l.LanrFachgruppe, codes) > 0
          AND (l.Stammdatei_ID = Stammdatei_ID OR l.Stammdatei_ID IS NULL)
        ORDER BY l.LanrFachgruppe, k.Code;
END //

-- The practice-fee numbers of a file that the Fachgruppen (<Fachgruppen><Fachgruppe Code=".."/>;
-- NULL: any) may bill.
CREATE PROCEDURE C_EBM_GetPraxisgebuehrZiffern(IN stammdateiID BIGINT, IN fachgruppen LONGTEXT)
BEGIN
    DECLARE codes LONGTEXT DEFAULT REPLACE(ExtractValue(fachgruppen, '//Fachgruppe/@Code'), ' ', ',');
    SELECT g.Gebuehrenziffer FROM EBM_Gebuehrennummer g
        WHERE g.Stammdatei_ID = stammdateiID AND g.Praxisgebuehr AND g.PartyID IS NULL
          AND (fachgruppen IS NULL OR NOT EXISTS (SELECT 1 FROM EBM_GnrFachgruppe f WHERE f.Gebuehrennummer_GUID = g.Gebuehrennummer_GUID)
               OR EXISTS (SELECT 1 FROM EBM_GnrFachgruppe f WHERE f.Gebuehrennummer_GUID = g.Gebuehrennummer_GUID AND FIND_IN_SET(f.Code, codes) > 0))
        ORDER BY g.Gebuehrenziffer;
END //

CREATE PROCEDURE C_EBM_GetOmimVersion()
BEGIN
    SELECT MAX(o.Stand) FROM EBM_Omim o;
END //

CREATE PROCEDURE C_EBM_GetOmimGAndPCodes()
BEGIN
    SELECT o.G_Code, o.G_Prozess, o.P_Code, o.P_Prozess FROM EBM_Omim o ORDER BY o.G_Code, o.P_Code;
END //

CREATE PROCEDURE C_EBM_GetHGNCCodesAndChains()
BEGIN
    SELECT h.Kettenname, h.Gensymbol FROM EBM_HGNC h ORDER BY h.Gensymbol;
END //

-- The fee numbers the ZALVINIA list proposes beside one.
CREATE PROCEDURE C_EBM_GetZALVINIAVorschlagsLeistung(IN StammDateiId BIGINT, IN GNR VARCHAR(20))
BEGIN
    SELECT g.* FROM EBM_Vorschlagsleistung v
        JOIN EBM_Gebuehrennummer g ON g.Stammdatei_ID = v.Stammdatei_ID AND g.Gebuehrenziffer = v.Vorschlag_Gebuehrenziffer
        WHERE v.Stammdatei_ID = StammDateiId AND v.Gebuehrenziffer = GNR AND g.PartyID IS NULL
        ORDER BY g.Gebuehrenziffer;
END //

-- ---------------------------------------------------------------------------------------
-- A practice's own EBM fee numbers (LeistungService over DataAccessCustomEbm). Each
-- writer takes the row's id (an empty Guid: a new row) and Delete; it returns the id, which
-- the data layer keeps unless empty. Child lists come as XML of SimpleXmlSerializer
-- (<Regel><Ziffer Id RegelId GebuehrennummerId Delete/>, <Zusaetze><Zusatz Id ParentId
-- ZusatzangabeId Delete/>; Delete True/False).
-- ---------------------------------------------------------------------------------------

-- A cost center's own fee numbers of a file (of the fee schedule; any for NONE, -1).
CREATE PROCEDURE C_EBMCustom_GetEigeneLeistungsziffernByStammdatei(IN StammdateiID BIGINT,
    IN Gebuehrenordnung VARCHAR(10), IN PartyId BIGINT)
BEGIN
    SELECT g.* FROM EBM_Gebuehrennummer g
        WHERE g.Stammdatei_ID = StammdateiID AND g.PartyID IS NOT NULL AND (PartyId IS NULL OR g.PartyID = PartyId)
          AND (Gebuehrenordnung IS NULL OR Gebuehrenordnung = '-1' OR g.Gebuehrenordnung = CAST(Gebuehrenordnung AS SIGNED))
        ORDER BY g.Gebuehrenziffer;
END //

-- Deletes the rules, conditions, valuations and time need of a fee number.
CREATE PROCEDURE C_EBMCustom_DeleteParts(IN id CHAR(36))
BEGIN
    DELETE z FROM EBM_RegelGnr z JOIN EBM_Regel r ON r.Regel_GUID = z.Regel_GUID WHERE r.Gebuehrennummer_GUID = id;
    DELETE FROM EBM_Regel WHERE Gebuehrennummer_GUID = id;
    DELETE a FROM EBM_AnzahlAussetzungsgrund a JOIN EBM_AnzahlBedingung b
        ON b.BEDINGUNG_ANZAHLBEDINGUNGLISTE_GUID = a.BEDINGUNG_ANZAHLBEDINGUNGLISTE_GUID WHERE b.Gebuehrennummer_GUID = id;
    DELETE FROM EBM_AnzahlBedingung WHERE Gebuehrennummer_GUID = id;
    DELETE FROM EBM_Zusatzangabe WHERE Gebuehrennummer_GUID = id;
    DELETE FROM EBM_Bewertung WHERE Gebuehrennummer_GUID = id;
    DELETE FROM EBM_Zeitbedarf WHERE Gebuehrennummer_GUID = id;
END //

-- Saves a cost center's own fee number (or deletes it with its parts); only its own rows.
CREATE PROCEDURE C_EBMCustom_SetGebuehrennummer(IN Gebuehrennummer_GUID CHAR(36), IN PartyID BIGINT,
    IN Stammdatei_ID BIGINT, IN KapitelbezeichnungNr VARCHAR(20), IN Gebuehrenziffer VARCHAR(20),
    IN Bearbeitungsdatum DATETIME, IN FachlicheGueltigkeitVon DATETIME, IN FachlicheGueltigkeitBis DATETIME,
    IN Legende_Ueberschrift VARCHAR(1000), IN Legende_Quittungstext VARCHAR(1000), IN Pruefzeitangabe DOUBLE,
    IN Pruefzeit_ZEITEINHEIT_Code VARCHAR(10), IN Pruefzeit_PROFILART_Code VARCHAR(10),
    IN Bedingung_Berichtspflicht BOOLEAN, IN Bedingung_Genehmigungspflicht BOOLEAN,
    IN Bedingung_GESCHLECHT_Code VARCHAR(10), IN Bedingung_MinAlter INT, IN Bedingung_MinAlter_ZEITEINHEIT_GUID CHAR(36),
    IN Bedingung_MaxAlter INT, IN Bedingung_MaxAlter_ZEITEINHEIT_GUID CHAR(36), IN `Delete` BOOLEAN, IN IsAccountable BOOLEAN)
BEGIN
    DECLARE id CHAR(36) DEFAULT (SELECT g.Gebuehrennummer_GUID FROM EBM_Gebuehrennummer g
        WHERE g.Gebuehrennummer_GUID = Gebuehrennummer_GUID AND g.PartyID IS NOT NULL);
    IF `Delete` THEN
        IF id IS NOT NULL THEN
            CALL C_EBMCustom_DeleteParts(id);
            DELETE g FROM EBM_Gebuehrennummer g WHERE g.Gebuehrennummer_GUID = id;
        END IF;
        SELECT '00000000-0000-0000-0000-000000000000';
    ELSE
        IF id IS NULL THEN
            SET id = UUID();
            INSERT INTO EBM_Gebuehrennummer (Gebuehrennummer_GUID, Stammdatei_ID, PartyID, Gebuehrenziffer, Legende_Ueberschrift)
                VALUES (id, Stammdatei_ID, PartyID, Gebuehrenziffer, Legende_Ueberschrift);
        END IF;
        UPDATE EBM_Gebuehrennummer g SET g.Stammdatei_ID = Stammdatei_ID, g.PartyID = PartyID,
            g.Kapitelbezeichnung_Nr = KapitelbezeichnungNr, g.Gebuehrenziffer = Gebuehrenziffer,
            g.Bearbeitungsdatum = Bearbeitungsdatum, g.FachlicheGueltigkeitVon = FachlicheGueltigkeitVon,
            g.FachlicheGueltigkeitBis = FachlicheGueltigkeitBis, g.Legende_Ueberschrift = Legende_Ueberschrift,
            g.Legende_Quittungstext = Legende_Quittungstext, g.Pruefzeitangabe = Pruefzeitangabe,
            g.Pruefzeiteinheit = Pruefzeit_ZEITEINHEIT_Code, g.PruefzeitProfilart = Pruefzeit_PROFILART_Code,
            g.Bedingung_Berichtspflicht = Bedingung_Berichtspflicht, g.Bedingung_Genehmigungspflicht = Bedingung_Genehmigungspflicht,
            g.GeschlechtCode = Bedingung_GESCHLECHT_Code, g.Bedingung_MinAlter = Bedingung_MinAlter,
            g.Bedingung_MinAlter_ZEITEINHEIT_GUID = Bedingung_MinAlter_ZEITEINHEIT_GUID, g.Bedingung_MaxAlter = Bedingung_MaxAlter,
            g.Bedingung_MaxAlter_ZEITEINHEIT_GUID = Bedingung_MaxAlter_ZEITEINHEIT_GUID,
            g.IsAccountable = COALESCE(IsAccountable, TRUE)
            WHERE g.Gebuehrennummer_GUID = id;
        SELECT id;
    END IF;
END //

CREATE PROCEDURE C_EBMCustom_SetBewertung(IN BewertungId CHAR(36), IN GEBUEHRENNUMMER_GUID CHAR(36), IN Bewertung DOUBLE,
    IN Bewertung_VALUTAEINHEIT_GUID CHAR(36), IN GEBUEHRENORDNUNG_GUID CHAR(36), IN `Delete` BOOLEAN)
BEGIN
    DELETE b FROM EBM_Bewertung b WHERE b.BewertungId = BewertungId;
    IF NOT `Delete` THEN
        INSERT INTO EBM_Bewertung VALUES (IF(BewertungId IS NULL OR BewertungId = '00000000-0000-0000-0000-000000000000', UUID(), BewertungId),
            GEBUEHRENNUMMER_GUID, Bewertung, Bewertung_VALUTAEINHEIT_GUID, GEBUEHRENORDNUNG_GUID);
    END IF;
END //

CREATE PROCEDURE C_EBMCustom_SetZeitbedarf(IN ZEITBEDARF_GUID CHAR(36), IN GEBUEHRENNUMMER_GUID CHAR(36), IN Zeit DOUBLE,
    IN ZEITEINHEIT_GUID CHAR(36), IN `Delete` BOOLEAN)
BEGIN
    DELETE z FROM EBM_Zeitbedarf z WHERE z.ZEITBEDARF_GUID = ZEITBEDARF_GUID OR z.Gebuehrennummer_GUID = GEBUEHRENNUMMER_GUID;
    IF NOT `Delete` THEN
        INSERT INTO EBM_Zeitbedarf VALUES (IF(ZEITBEDARF_GUID IS NULL OR ZEITBEDARF_GUID = '00000000-0000-0000-0000-000000000000', UUID(), ZEITBEDARF_GUID),
            GEBUEHRENNUMMER_GUID, Zeit, ZEITEINHEIT_GUID);
    END IF;
END //

-- A rule row of a kind: saved (its id returned) or deleted with its fee numbers.
CREATE PROCEDURE C_EBMCustom_SetRegel(IN regelId CHAR(36), IN gnrId CHAR(36), IN art CHAR(1),
    IN anzahl SMALLINT, IN bezugsraum CHAR(36), IN del BOOLEAN)
BEGIN
    DECLARE id CHAR(36) DEFAULT IF(regelId IS NULL OR regelId = '00000000-0000-0000-0000-000000000000', UUID(), regelId);
    IF del THEN
        DELETE FROM EBM_RegelGnr WHERE Regel_GUID = id;
        DELETE FROM EBM_Regel WHERE Regel_GUID = id;
    ELSE
        INSERT INTO EBM_Regel VALUES (id, gnrId, art, anzahl, bezugsraum)
            ON DUPLICATE KEY UPDATE AnzahlBezugsraum = anzahl, BEZUGSRAUM_GUID = bezugsraum;
    END IF;
    SELECT id;
END //

-- The fee numbers of a rule from their XML (new ones get an id; Delete True removes one).
CREATE PROCEDURE C_EBMCustom_SetRegelGnrs(IN x LONGTEXT)
BEGIN
    DECLARE i INT DEFAULT 1;
    DECLARE p VARCHAR(100);
    WHILE i <= ExtractValue(x, 'count(/Regel/Ziffer)') DO
        SET p = CONCAT('/Regel/Ziffer[', i, ']');
        DELETE FROM EBM_RegelGnr WHERE Id = ExtractValue(x, CONCAT(p, '/@Id'));
        IF ExtractValue(x, CONCAT(p, '/@Delete')) <> 'True' THEN
            INSERT INTO EBM_RegelGnr VALUES (IF(ExtractValue(x, CONCAT(p, '/@Id')) = '00000000-0000-0000-0000-000000000000', UUID(), ExtractValue(x, CONCAT(p, '/@Id'))),
                ExtractValue(x, CONCAT(p, '/@RegelId')), ExtractValue(x, CONCAT(p, '/@GebuehrennummerId')));
        END IF;
        SET i = i + 1;
    END WHILE;
END //

CREATE PROCEDURE C_EBMCustom_SetREGEL_AUSSCHLUSSLISTE(IN REGEL_AUSSCHLUSS_GUID CHAR(36), IN GEBUEHRENNUMMER_GUID CHAR(36),
    IN AnzahlBezugsraum SMALLINT, IN BEZUGSRAUM_GUID CHAR(36), IN `Delete` BOOLEAN)
BEGIN
    CALL C_EBMCustom_SetRegel(REGEL_AUSSCHLUSS_GUID, GEBUEHRENNUMMER_GUID, 'A', AnzahlBezugsraum, BEZUGSRAUM_GUID, `Delete`);
END //

CREATE PROCEDURE C_EBMCustom_SetREGEL_AUSSCHLUSSLISTE_GNR_List(IN AusschlusslisteXML LONGTEXT)
BEGIN
    CALL C_EBMCustom_SetRegelGnrs(AusschlusslisteXML);
END //

CREATE PROCEDURE C_EBMCustom_SetREGEL_GRUNDLEISTUNGENLISTE(IN REGEL_GRUNDLEISTUNGENLISTE_GUID CHAR(36), IN GEBUEHRENNUMMER_GUID CHAR(36),
    IN AnzahlBezugsraum SMALLINT, IN BEZUGSRAUM_GUID CHAR(36), IN `Delete` BOOLEAN)
BEGIN
    CALL C_EBMCustom_SetRegel(REGEL_GRUNDLEISTUNGENLISTE_GUID, GEBUEHRENNUMMER_GUID, 'G', AnzahlBezugsraum, BEZUGSRAUM_GUID, `Delete`);
END //

CREATE PROCEDURE C_EBMCustom_SetREGEL_GRUNDLEISTUNGENLISTE_GNR_List(IN GrundleistunglisteXML LONGTEXT)
BEGIN
    CALL C_EBMCustom_SetRegelGnrs(GrundleistunglisteXML);
END //

CREATE PROCEDURE C_EBMCustom_SetBEDINGUNG_ANZAHLBEDINGUNGLISTE(IN ANZAHLBEDINGUNGLISTE_GUID CHAR(36), IN GEBUEHRENNUMMER_GUID CHAR(36),
    IN AnzahlBezugsraeume SMALLINT, IN BEZUGSRAUM_GUID CHAR(36), IN Anzahl SMALLINT, IN MinAlter SMALLINT, IN MinAlterGuid CHAR(36),
    IN MaxAlter SMALLINT, IN MaxAlterGuid CHAR(36), IN `Delete` BOOLEAN)
BEGIN
    DECLARE id CHAR(36) DEFAULT IF(ANZAHLBEDINGUNGLISTE_GUID IS NULL OR ANZAHLBEDINGUNGLISTE_GUID = '00000000-0000-0000-0000-000000000000', UUID(), ANZAHLBEDINGUNGLISTE_GUID);
    DELETE FROM EBM_AnzahlBedingung WHERE BEDINGUNG_ANZAHLBEDINGUNGLISTE_GUID = id;
    IF `Delete` THEN
        DELETE FROM EBM_AnzahlAussetzungsgrund WHERE BEDINGUNG_ANZAHLBEDINGUNGLISTE_GUID = id;
    ELSE
        INSERT INTO EBM_AnzahlBedingung VALUES (id, GEBUEHRENNUMMER_GUID, Anzahl, AnzahlBezugsraeume, BEZUGSRAUM_GUID,
            MinAlter, MinAlterGuid, MaxAlter, MaxAlterGuid);
    END IF;
    SELECT id;
END //

-- The entries of a <Zusaetze> list under their parent (a condition or a fee number).
CREATE PROCEDURE C_EBMCustom_SetZusaetze(IN x LONGTEXT, IN anzahl BOOLEAN)
BEGIN
    DECLARE i INT DEFAULT 1;
    DECLARE p VARCHAR(100);
    DECLARE id CHAR(36);
    WHILE i <= ExtractValue(x, 'count(/Zusaetze/Zusatz)') DO
        SET p = CONCAT('/Zusaetze/Zusatz[', i, ']');
        SET id = ExtractValue(x, CONCAT(p, '/@Id'));
        IF anzahl THEN DELETE FROM EBM_AnzahlAussetzungsgrund WHERE BEDINGUNG_ANZAHL_AUSSETZUNGSGRUND_GUID = id;
        ELSE DELETE FROM EBM_Zusatzangabe WHERE BEDINGUNG_ZUSATZANGABE_GUID = id; END IF;
        IF ExtractValue(x, CONCAT(p, '/@Delete')) <> 'True' THEN
            IF id = '00000000-0000-0000-0000-000000000000' THEN SET id = UUID(); END IF;
            IF anzahl THEN
                INSERT INTO EBM_AnzahlAussetzungsgrund VALUES (id, ExtractValue(x, CONCAT(p, '/@ParentId')), ExtractValue(x, CONCAT(p, '/@ZusatzangabeId')));
            ELSE
                INSERT INTO EBM_Zusatzangabe (BEDINGUNG_ZUSATZANGABE_GUID, Gebuehrennummer_GUID, KEYTAB_GUID)
                    VALUES (id, ExtractValue(x, CONCAT(p, '/@ParentId')), ExtractValue(x, CONCAT(p, '/@ZusatzangabeId')));
            END IF;
        END IF;
        SET i = i + 1;
    END WHILE;
END //

-- (the name the code calls, cut to MariaDB's 64 characters by the Data stand-in)
CREATE PROCEDURE C_EBMCustom_SetBEDINGUNG_ANZAHLBEDINGUNGLISTE_AUSSETZUNGSGRUND_L(IN ZusatzXML LONGTEXT)
BEGIN
    CALL C_EBMCustom_SetZusaetze(ZusatzXML, TRUE);
END //

CREATE PROCEDURE C_EBMCustom_SetBEDINGUNG_ZUSATZANGABE_List(IN ZusatzXML LONGTEXT)
BEGIN
    CALL C_EBMCustom_SetZusaetze(ZusatzXML, FALSE);
END //

-- The RU catalogue: fee numbers whose number begins with the term or whose text holds it, and
-- those named in a list (<GnrList><Gnr value=".."/>).
CREATE PROCEDURE C_RULei_SearchGnrs(IN Searchterm VARCHAR(255))
BEGIN
    SELECT r.Gebuehrenziffer, r.Kurztext FROM RU_Gebuehrennummer r
        WHERE Searchterm IS NULL OR r.Gebuehrenziffer LIKE CONCAT(Searchterm, '%') OR INSTR(r.Kurztext, Searchterm) > 0
        ORDER BY r.Gebuehrenziffer;
END //

CREATE PROCEDURE C_RULei_GetGnrsByNumber(IN gnrList LONGTEXT)
BEGIN
    DECLARE numbers LONGTEXT DEFAULT REPLACE(ExtractValue(gnrList, '//Gnr/@value'), ' ', ',');
    SELECT r.Gebuehrenziffer, r.Kurztext FROM RU_Gebuehrennummer r
        WHERE FIND_IN_SET(r.Gebuehrenziffer, numbers) > 0 ORDER BY r.Gebuehrenziffer;
END //

-- The rule check of the services on Scheine (LeistungService.DoRuleCheckForSchein over
-- DataAccessBezifferung): the Scheine come as <Scheine><Schein ScheinId=".."/>..</Scheine>,
-- RuleChecks is the RuleChecks flag set, Gebuehrenordnung the fee schedule's number. Each of
-- the Scheine's services of that schedule is checked against its fee number valid on its day
-- (the cost center's own one first): an EBM number (EBM schedules) or a GOÄ cypher (GOÄ 3, 4,
-- 6; UV-GOÄ 5). One row a finding: Severity (5 Error, 12 Information), ErrorCode and RuleCheck
-- (the check's flag), Message, LeistungId, FK5001, ScheinId, VergabeDatum. The checks are those
-- the catalogue's tables hold: exclusions (64: a number the rule names, for GOÄ one not marked
-- allowed, on the same Schein), base services (16: none of the rule's numbers on the Schein),
-- quantity (8: more of the number on the Schein than its condition allows), required additional
-- entries (4096, EBM), report (128) and approval (256, EBM) duty. The reference periods
-- (Bezugsraum) are key-table entries of the master file; the check takes the Schein.
CREATE PROCEDURE sp_DoRuleCheckForSchein(IN Scheine LONGTEXT, IN RuleChecks INT, IN Gebuehrenordnung VARCHAR(10))
BEGIN
    DECLARE ids LONGTEXT DEFAULT REPLACE(ExtractValue(Scheine, '//Schein/@ScheinId'), ' ', ',');
    DECLARE go INT DEFAULT CAST(Gebuehrenordnung AS SIGNED);
    DECLARE goae BOOLEAN DEFAULT go IN (3, 4, 5, 6);
    WITH sl AS (
        SELECT l.LeistungId, l.ScheinId, l.FK5001, l.VergabeDatum, l.Anzahl,
            IF(goae, NULL, (SELECT g.Gebuehrennummer_GUID FROM EBM_Gebuehrennummer g JOIN EBM_Stammdatei s ON s.Stammdatei_ID = g.Stammdatei_ID
              WHERE g.Gebuehrenziffer = l.FK5001 AND DATE(l.VergabeDatum) BETWEEN s.Gueltig_Von AND s.Gueltig_Bis
                AND (g.PartyID IS NULL OR g.PartyID = c.PraxisId)
              ORDER BY g.PartyID IS NULL, s.KV_Bereich IS NULL LIMIT 1)) AS Gnr,
            IF(goae, (SELECT g.GebuehrennummerId FROM GOAE_Gebuehrennummer g JOIN GOAE_Stammdatei s ON s.StammdateiId = g.StammdateiId
              WHERE g.Gebuehrenziffer = l.FK5001 AND DATE(l.VergabeDatum) BETWEEN s.Gueltig_Von AND s.Gueltig_Bis
                AND (g.GOTyp = 5) = (go = 5) AND (g.PartyId IS NULL OR g.PartyId = 0 OR g.PartyId = c.PraxisId)
              ORDER BY g.PartyId = c.PraxisId DESC, s.Gueltig_Von DESC LIMIT 1), NULL) AS Cypher
        FROM Leistung l JOIN Schein c ON c.ScheinId = l.ScheinId
        WHERE FIND_IN_SET(l.ScheinId, ids) > 0 AND NOT l.Deleted AND l.FK4121 = go)
    SELECT * FROM (
        SELECT 5 AS Severity, 64 AS ErrorCode, 64 AS RuleCheck,
            CONCAT('Die Leistung ', a.FK5001, ' ist neben ', b.FK5001, ' nicht berechnungsfähig.') AS Message,
            a.LeistungId, a.FK5001, a.ScheinId, a.VergabeDatum
            FROM sl a JOIN EBM_Regel r ON r.Gebuehrennummer_GUID = a.Gnr AND r.Regelart = 'A'
            JOIN EBM_RegelGnr z ON z.Regel_GUID = r.Regel_GUID
            JOIN EBM_Gebuehrennummer x ON x.Gebuehrennummer_GUID = z.Gebuehrennummer_GUID
            JOIN sl b ON b.ScheinId = a.ScheinId AND b.LeistungId <> a.LeistungId AND b.FK5001 = x.Gebuehrenziffer
            WHERE RuleChecks & 64
        UNION ALL
        SELECT 5, 64, 64, CONCAT('Die Leistung ', a.FK5001, ' ist neben ', b.FK5001, ' nicht berechnungsfähig.'),
            a.LeistungId, a.FK5001, a.ScheinId, a.VergabeDatum
            FROM sl a JOIN GOAE_Regel r ON r.GebuehrennummerId = a.Cypher AND r.Regelart = 'A'
            JOIN GOAE_RegelGnr z ON z.RegelId = r.RegelId AND NOT z.Zulaessig
            JOIN GOAE_Gebuehrennummer x ON x.GebuehrennummerId = z.GebuehrennummerId
            JOIN sl b ON b.ScheinId = a.ScheinId AND b.LeistungId <> a.LeistungId AND b.FK5001 = x.Gebuehrenziffer
            WHERE RuleChecks & 64
        UNION ALL
        SELECT 5, 16, 16, CONCAT('Die Leistung ', a.FK5001, ' ist nur neben einer ihrer Grundleistungen berechnungsfähig.'),
            a.LeistungId, a.FK5001, a.ScheinId, a.VergabeDatum
            FROM sl a JOIN EBM_Regel r ON r.Gebuehrennummer_GUID = a.Gnr AND r.Regelart = 'G'
            WHERE RuleChecks & 16 AND NOT EXISTS (SELECT 1 FROM EBM_RegelGnr z
                JOIN EBM_Gebuehrennummer x ON x.Gebuehrennummer_GUID = z.Gebuehrennummer_GUID
                JOIN sl b ON b.ScheinId = a.ScheinId AND b.FK5001 = x.Gebuehrenziffer WHERE z.Regel_GUID = r.Regel_GUID)
        UNION ALL
        SELECT 5, 16, 16, CONCAT('Die Leistung ', a.FK5001, ' ist nur neben einer ihrer Grundleistungen berechnungsfähig.'),
            a.LeistungId, a.FK5001, a.ScheinId, a.VergabeDatum
            FROM sl a JOIN GOAE_Regel r ON r.GebuehrennummerId = a.Cypher AND r.Regelart = 'G'
            WHERE RuleChecks & 16 AND NOT EXISTS (SELECT 1 FROM GOAE_RegelGnr z
                JOIN GOAE_Gebuehrennummer x ON x.GebuehrennummerId = z.GebuehrennummerId
                JOIN sl b ON b.ScheinId = a.ScheinId AND b.FK5001 = x.Gebuehrenziffer WHERE z.RegelId = r.RegelId)
        UNION ALL
        SELECT 5, 8, 8, CONCAT('Die Leistung ', a.FK5001, ' ist höchstens ', q.Anzahl, '-mal berechnungsfähig.'),
            a.LeistungId, a.FK5001, a.ScheinId, a.VergabeDatum
            FROM sl a JOIN (SELECT Gebuehrennummer_GUID AS Gnr, NULL AS Cypher, Anzahl FROM EBM_AnzahlBedingung WHERE Anzahl IS NOT NULL
                UNION ALL SELECT NULL, GebuehrennummerId, Anzahl FROM GOAE_Anzahl) q ON q.Gnr = a.Gnr OR q.Cypher = a.Cypher
            WHERE RuleChecks & 8 AND (SELECT SUM(b.Anzahl) FROM sl b WHERE b.ScheinId = a.ScheinId AND b.FK5001 = a.FK5001) > q.Anzahl
        UNION ALL
        SELECT 5, 4096, 4096, CONCAT('Zur Leistung ', a.FK5001, ' fehlt die Zusatzangabe ', k.Code, ' (', k.Definition, ').'),
            a.LeistungId, a.FK5001, a.ScheinId, a.VergabeDatum
            FROM sl a JOIN EBM_Zusatzangabe p ON p.Gebuehrennummer_GUID = a.Gnr
            JOIN EBM_Keytab k ON k.KEYTAB_GUID = p.KEYTAB_GUID
            WHERE RuleChecks & 4096 AND NOT EXISTS (SELECT 1 FROM LeistungsZusatz z
                WHERE z.LeistungId = a.LeistungId AND CAST(z.Zusatzangabe AS CHAR) = k.Code)
        UNION ALL
        SELECT 12, 128, 128, CONCAT('Die Leistung ', a.FK5001, ' unterliegt der Berichtspflicht.'),
            a.LeistungId, a.FK5001, a.ScheinId, a.VergabeDatum
            FROM sl a LEFT JOIN EBM_Gebuehrennummer g ON g.Gebuehrennummer_GUID = a.Gnr
            LEFT JOIN GOAE_Gebuehrennummer y ON y.GebuehrennummerId = a.Cypher
            WHERE RuleChecks & 128 AND (g.Bedingung_Berichtspflicht OR y.Berichtspflicht)
        UNION ALL
        SELECT 12, 256, 256, CONCAT('Die Leistung ', a.FK5001, ' ist genehmigungspflichtig.'),
            a.LeistungId, a.FK5001, a.ScheinId, a.VergabeDatum
            FROM sl a JOIN EBM_Gebuehrennummer g ON g.Gebuehrennummer_GUID = a.Gnr
            WHERE RuleChecks & 256 AND g.Bedingung_Genehmigungspflicht) f
    ORDER BY f.ScheinId, f.LeistungId, f.RuleCheck;
END //

-- ---------------------------------------------------------------------------------------
-- GOÄ and UV-GOÄ (LeistungService over 103's DataAccessGoae). GOMainType is GOTyp
-- (0 GOÄ: every fee schedule but UV-GOÄ; 1 BG: UV-GOÄ, 5). Cypher lists come as
-- <cypherList><cypher value=".."/>..</cypherList>. Key-table codes read by their type
-- (KeytabEntryGoaeType: 6 age, 9 Bezugsraum, 4 Zusatzangabe, 1 Bewertung); a code the key table
-- lacks reads with an empty definition. The writers return the row's id, the deletes the count.
-- ---------------------------------------------------------------------------------------

CREATE PROCEDURE C_GOAE_GetStammdateiIDByDate(IN `date` DATE)
BEGIN
    SELECT COALESCE((SELECT s.StammdateiId FROM GOAE_Stammdatei s WHERE `date` BETWEEN s.Gueltig_Von AND s.Gueltig_Bis
        ORDER BY s.Gueltig_Von DESC LIMIT 1), -1);
END //

CREATE PROCEDURE C_GOAE_GetKeyTab(IN StammDateiId BIGINT)
BEGIN
    SELECT k.Code, k.Definition, k.Type FROM GOAE_Keytab k
        WHERE k.StammdateiId = StammDateiId OR k.StammdateiId IS NULL ORDER BY k.Type, k.Code;
END //

CREATE PROCEDURE C_GOAE_GetCatalogueByStammdateiID(IN StammdateiID BIGINT)
BEGIN
    SELECT k.* FROM GOAE_Kapitel k WHERE k.StammdateiId = StammdateiID ORDER BY k.KapitelBezeichnung;
END //

-- The cyphers whose ids stand in the temporary table goae_ids, in the nine result sets
-- DataAccessGoae.GetCompleteCypherData reads: cyphers, valuations, factors, exclusions,
-- replacements, benefits, accounting entries, quantity conditions, analogs.
CREATE PROCEDURE C_GOAE_SelectCyphers()
BEGIN
    SELECT g.*, mi.Definition AS ktMinDefinition, ma.Definition AS ktMaxDefinition FROM GOAE_Gebuehrennummer g
        LEFT JOIN GOAE_Keytab mi ON mi.Type = 6 AND mi.Code = CAST(g.MinAlterEinheit AS CHAR) AND (mi.StammdateiId = g.StammdateiId OR mi.StammdateiId IS NULL)
        LEFT JOIN GOAE_Keytab ma ON ma.Type = 6 AND ma.Code = CAST(g.MaxAlterEinheit AS CHAR) AND (ma.StammdateiId = g.StammdateiId OR ma.StammdateiId IS NULL)
        WHERE g.GebuehrennummerId IN (SELECT Id FROM goae_ids) ORDER BY g.Gebuehrenziffer, g.GebuehrennummerId;
    SELECT b.GebuehrennummerId, b.BewertungId, CAST(b.Einheit AS CHAR) AS Code, b.Wert FROM GOAE_Bewertung b
        WHERE b.GebuehrennummerId IN (SELECT Id FROM goae_ids) ORDER BY b.BewertungId;
    SELECT f.GebuehrennummerId, f.RechnungsfaktorId, f.Typ, f.Wert FROM GOAE_Rechnungsfaktor f
        WHERE f.GebuehrennummerId IN (SELECT Id FROM goae_ids) ORDER BY f.RechnungsfaktorId;
    CALL C_GOAE_SelectRegeln('A');
    SELECT e.GebuehrennummerId, e.ErsetzungId, e.ErsetzungGnrId, x.Gebuehrenziffer AS GebuehrenZiffer, x.Kurztext AS KurzText, x.LeistungTyp
        FROM GOAE_Ersetzung e LEFT JOIN GOAE_Gebuehrennummer x ON x.GebuehrennummerId = e.ErsetzungGnrId
        WHERE e.GebuehrennummerId IN (SELECT Id FROM goae_ids) ORDER BY e.ErsetzungId;
    CALL C_GOAE_SelectRegeln('G');
    SELECT r.GebuehrennummerId, r.RechnungslegungId, CAST(r.Zusatzangabe AS CHAR) AS Code, COALESCE(
        (SELECT k.Definition FROM GOAE_Keytab k WHERE k.Type = 4 AND k.Code = CAST(r.Zusatzangabe AS CHAR) LIMIT 1), '') AS Definition
        FROM GOAE_Rechnungslegung r WHERE r.GebuehrennummerId IN (SELECT Id FROM goae_ids) ORDER BY r.RechnungslegungId;
    SELECT a.GebuehrennummerId, a.AnzahlId, a.AnzahlBezugsraum, CAST(a.Bezugsraum AS CHAR) AS Code, COALESCE(
        (SELECT k.Definition FROM GOAE_Keytab k WHERE k.Type = 9 AND k.Code = CAST(a.Bezugsraum AS CHAR) LIMIT 1), '') AS Definition,
        a.Anzahl, u.AussetzungsgrundId, CAST(u.Zusatzangabe AS CHAR) AS ZusatzAngabe, COALESCE(
        (SELECT k.Definition FROM GOAE_Keytab k WHERE k.Type = 4 AND k.Code = CAST(u.Zusatzangabe AS CHAR) LIMIT 1), '') AS ZusatzAngabeText
        FROM GOAE_Anzahl a LEFT JOIN GOAE_Aussetzungsgrund u ON u.AnzahlId = a.AnzahlId
        WHERE a.GebuehrennummerId IN (SELECT Id FROM goae_ids) ORDER BY a.AnzahlId, u.AussetzungsgrundId;
    SELECT a.GebuehrennummerId, a.AnalogId, a.AnalogGebuehrenummerId, x.Gebuehrenziffer, x.Kurztext, x.LeistungTyp
        FROM GOAE_Analog a JOIN GOAE_Gebuehrennummer x ON x.GebuehrennummerId = a.AnalogGebuehrenummerId
        WHERE a.GebuehrennummerId IN (SELECT Id FROM goae_ids) ORDER BY a.AnalogId;
END //

-- The exclusions (A) or base services (G) of the cyphers in goae_ids, a row per rule cypher
-- (Id NULL: a rule naming none).
CREATE PROCEDURE C_GOAE_SelectRegeln(IN art CHAR(1))
BEGIN
    SELECT r.GebuehrennummerId, r.RegelId AS AusschlussId, r.RegelId AS GrundleistungId, r.AnzahlBezugsRaum,
        CAST(r.Bezugsraum AS CHAR) AS Code, COALESCE((SELECT k.Definition FROM GOAE_Keytab k
            WHERE k.Type = 9 AND k.Code = CAST(r.Bezugsraum AS CHAR) LIMIT 1), '') AS Definition,
        z.GebuehrennummerId AS Id, z.Zulaessig, x.Gebuehrenziffer AS GebuehrenZiffer, x.Kurztext AS KurzText, x.LeistungTyp, x.KapitelBezeichnung
        FROM GOAE_Regel r LEFT JOIN GOAE_RegelGnr z ON z.RegelId = r.RegelId
        LEFT JOIN GOAE_Gebuehrennummer x ON x.GebuehrennummerId = z.GebuehrennummerId
        WHERE r.Regelart = art AND r.GebuehrennummerId IN (SELECT Id FROM goae_ids) ORDER BY r.RegelId, x.Gebuehrenziffer;
END //

-- Fills goae_ids afresh: the caller then inserts the ids of its cyphers.
CREATE PROCEDURE C_GOAE_NewIds()
BEGIN
    DROP TEMPORARY TABLE IF EXISTS goae_ids;
    CREATE TEMPORARY TABLE goae_ids (Id BIGINT NOT NULL PRIMARY KEY);
END //

-- The chapters under a chapter, then its cyphers with their parts.
CREATE PROCEDURE C_GOAE_GetCypherByChapter(IN GOMainType INT, IN Chapter VARCHAR(20), IN StammdateiID BIGINT)
BEGIN
    SELECT k.* FROM GOAE_Kapitel k WHERE k.StammdateiId = StammdateiID AND k.KapitelBezeichnung LIKE CONCAT(Chapter, '%')
        ORDER BY k.KapitelBezeichnung;
    CALL C_GOAE_NewIds();
    INSERT INTO goae_ids SELECT g.GebuehrennummerId FROM GOAE_Gebuehrennummer g
        WHERE g.StammdateiId = StammdateiID AND g.KapitelBezeichnung LIKE CONCAT(Chapter, '%') AND (g.GOTyp = 5) = (GOMainType = 1);
    CALL C_GOAE_SelectCyphers();
END //

-- The cyphers whose number begins with the term or whose short or long text holds it (fuzzy:
-- or whose short text sounds like it), with their parts.
CREATE PROCEDURE C_GOAE_SearchCyphers(IN GOMainType INT, IN StammDateiId BIGINT, IN Searchterm VARCHAR(255), IN Fuzzy BOOLEAN)
BEGIN
    CALL C_GOAE_NewIds();
    INSERT INTO goae_ids SELECT g.GebuehrennummerId FROM GOAE_Gebuehrennummer g
        WHERE g.StammdateiId = StammDateiId AND (g.GOTyp = 5) = (GOMainType = 1)
          AND (Searchterm IS NULL OR Searchterm = '' OR g.Gebuehrenziffer LIKE CONCAT(Searchterm, '%')
               OR INSTR(g.Kurztext, Searchterm) > 0 OR INSTR(g.Langtext, Searchterm) > 0
               OR (Fuzzy AND g.Kurztext SOUNDS LIKE Searchterm));
    CALL C_GOAE_SelectCyphers();
END //

CREATE PROCEDURE C_GOAE_GetCyphersByNumber(IN GOMainType INT, IN StammDateiId BIGINT, IN cypherList LONGTEXT)
BEGIN
    DECLARE numbers LONGTEXT DEFAULT REPLACE(ExtractValue(cypherList, '//cypher/@value'), ' ', ',');
    CALL C_GOAE_NewIds();
    INSERT INTO goae_ids SELECT g.GebuehrennummerId FROM GOAE_Gebuehrennummer g
        WHERE g.StammdateiId = StammDateiId AND (g.GOTyp = 5) = (GOMainType = 1) AND FIND_IN_SET(g.Gebuehrenziffer, numbers) > 0;
    CALL C_GOAE_SelectCyphers();
END //

CREATE PROCEDURE C_GOAE_GetSimpleCyphersByNumber(IN GOMainType INT, IN stammdateiId BIGINT, IN cypherList LONGTEXT)
BEGIN
    DECLARE numbers LONGTEXT DEFAULT REPLACE(ExtractValue(cypherList, '//cypher/@value'), ' ', ',');
    SELECT g.GebuehrennummerId, g.Gebuehrenziffer, g.StammdateiId, g.PartyId, g.Bearbeitungsdatum, g.Kurztext, g.Langtext,
        g.LeistungTyp, g.Geschlecht, g.KapitelBezeichnung, g.Deactivated FROM GOAE_Gebuehrennummer g
        WHERE g.StammdateiId = stammdateiId AND (g.GOTyp = 5) = (GOMainType = 1) AND FIND_IN_SET(g.Gebuehrenziffer, numbers) > 0
        ORDER BY g.Gebuehrenziffer;
END //

-- One cypher with its parts: by its id, or (id 0 or less) by its number in the file valid on the day.
CREATE PROCEDURE C_GOAE_GetCypher(IN GOMainType INT, IN `Date` DATETIME, IN Cypher VARCHAR(20), IN CypherId BIGINT)
BEGIN
    CALL C_GOAE_NewIds();
    IF CypherId > 0 THEN
        INSERT INTO goae_ids SELECT g.GebuehrennummerId FROM GOAE_Gebuehrennummer g WHERE g.GebuehrennummerId = CypherId;
    ELSE
        INSERT INTO goae_ids SELECT g.GebuehrennummerId FROM GOAE_Gebuehrennummer g
            JOIN GOAE_Stammdatei s ON s.StammdateiId = g.StammdateiId
            WHERE g.Gebuehrenziffer = Cypher AND DATE(`Date`) BETWEEN s.Gueltig_Von AND s.Gueltig_Bis AND (g.GOTyp = 5) = (GOMainType = 1)
            ORDER BY g.PartyId IS NULL, s.Gueltig_Von DESC LIMIT 1;
    END IF;
    CALL C_GOAE_SelectCyphers();
END //

-- Saves a cypher (a new one without CypherId); returns its id.
CREATE PROCEDURE C_GOAE_CypherSetValues(IN CypherId BIGINT, IN StammdateiId BIGINT, IN PartyId BIGINT, IN GOTyp INT,
    IN LeistungTyp VARCHAR(10), IN ModifyDate DATETIME, IN Cypher VARCHAR(20), IN ShortText VARCHAR(1000), IN `LongText` TEXT,
    IN ReportingDuty BOOLEAN, IN Gender INT, IN MinAge SMALLINT, IN MinAgeUnit INT, IN MaxAge SMALLINT, IN MaxAgeUnit INT,
    IN GeneralCosts DOUBLE, IN GeneralCostsUnit INT, IN SpecialCosts DOUBLE, IN SpecialCostsUnit INT,
    IN AbsorbedCosts DOUBLE, IN AbsorbedCostsUnit INT, IN MaterialCosts DOUBLE, IN MaterialCostsUnit INT,
    IN BgAhbCosts DOUBLE, IN BgAhbCostsUnit INT, IN BgBhbCosts DOUBLE, IN BgBhbCostsUnit INT,
    IN KvbAmbulantCosts DOUBLE, IN KvbAmbulantCostsUnit INT, IN Deactivated BOOLEAN)
BEGIN
    DECLARE id BIGINT DEFAULT (SELECT g.GebuehrennummerId FROM GOAE_Gebuehrennummer g WHERE g.GebuehrennummerId = CypherId);
    IF id IS NULL THEN
        INSERT INTO GOAE_Gebuehrennummer (StammdateiId, GOTyp, Gebuehrenziffer) VALUES (StammdateiId, GOTyp, Cypher);
        SET id = LAST_INSERT_ID();
    END IF;
    UPDATE GOAE_Gebuehrennummer g SET g.StammdateiId = StammdateiId, g.PartyId = PartyId, g.GOTyp = GOTyp,
        g.LeistungTyp = LeistungTyp, g.Bearbeitungsdatum = ModifyDate, g.Gebuehrenziffer = Cypher, g.Kurztext = ShortText,
        g.Langtext = `LongText`, g.Berichtspflicht = COALESCE(ReportingDuty, FALSE), g.Geschlecht = COALESCE(Gender, 0),
        g.MinAlter = MinAge, g.MinAlterEinheit = MinAgeUnit, g.MaxAlter = MaxAge, g.MaxAlterEinheit = MaxAgeUnit,
        g.Allgemeinkosten = GeneralCosts, g.AllgemeinkostenEinheit = GeneralCostsUnit,
        g.BesondereKosten = SpecialCosts, g.BesondereKostenEinheit = SpecialCostsUnit,
        g.Vollkosten = AbsorbedCosts, g.VollkostenEinheit = AbsorbedCostsUnit,
        g.Sachkosten = MaterialCosts, g.SachkostenEinheit = MaterialCostsUnit,
        g.BgAhb = BgAhbCosts, g.BgAhbEinheit = BgAhbCostsUnit, g.BgBhb = BgBhbCosts, g.BgBhbEinheit = BgBhbCostsUnit,
        g.KvbAmbulant = KvbAmbulantCosts, g.KvbAmbulantEinheit = KvbAmbulantCostsUnit, g.Deactivated = COALESCE(Deactivated, FALSE)
        WHERE g.GebuehrennummerId = id;
    SELECT id;
END //

-- Deletes a cypher of the fee schedule with all its parts (by id, else by number); returns the count.
CREATE PROCEDURE C_GOAE_CypherDelete(IN Cypher VARCHAR(20), IN CypherId BIGINT, IN GOTyp INT)
BEGIN
    CALL C_GOAE_NewIds();
    INSERT INTO goae_ids SELECT g.GebuehrennummerId FROM GOAE_Gebuehrennummer g
        WHERE g.GOTyp = GOTyp AND IF(CypherId > 0, g.GebuehrennummerId = CypherId, g.Gebuehrenziffer = Cypher);
    DELETE FROM GOAE_Bewertung WHERE GebuehrennummerId IN (SELECT Id FROM goae_ids);
    DELETE FROM GOAE_Rechnungsfaktor WHERE GebuehrennummerId IN (SELECT Id FROM goae_ids);
    DELETE z FROM GOAE_RegelGnr z JOIN GOAE_Regel r ON r.RegelId = z.RegelId WHERE r.GebuehrennummerId IN (SELECT Id FROM goae_ids);
    DELETE FROM GOAE_Regel WHERE GebuehrennummerId IN (SELECT Id FROM goae_ids);
    DELETE FROM GOAE_Ersetzung WHERE GebuehrennummerId IN (SELECT Id FROM goae_ids);
    DELETE FROM GOAE_Analog WHERE GebuehrennummerId IN (SELECT Id FROM goae_ids);
    DELETE FROM GOAE_Rechnungslegung WHERE GebuehrennummerId IN (SELECT Id FROM goae_ids);
    DELETE u FROM GOAE_Aussetzungsgrund u JOIN GOAE_Anzahl a ON a.AnzahlId = u.AnzahlId WHERE a.GebuehrennummerId IN (SELECT Id FROM goae_ids);
    DELETE FROM GOAE_Anzahl WHERE GebuehrennummerId IN (SELECT Id FROM goae_ids);
    DELETE FROM GOAE_Gebuehrennummer WHERE GebuehrennummerId IN (SELECT Id FROM goae_ids);
    SELECT ROW_COUNT();
END //

CREATE PROCEDURE C_GOAE_CypherFactorSetValues(IN FactorId BIGINT, IN CypherId BIGINT, IN `Value` DOUBLE, IN `Type` INT)
BEGIN
    IF EXISTS (SELECT 1 FROM GOAE_Rechnungsfaktor f WHERE f.RechnungsfaktorId = FactorId) THEN
        UPDATE GOAE_Rechnungsfaktor f SET f.Wert = `Value`, f.Typ = `Type` WHERE f.RechnungsfaktorId = FactorId;
        SELECT FactorId;
    ELSE
        INSERT INTO GOAE_Rechnungsfaktor (GebuehrennummerId, Typ, Wert) VALUES (CypherId, `Type`, `Value`);
        SELECT LAST_INSERT_ID();
    END IF;
END //

CREATE PROCEDURE C_GOAE_CypherFactorDelete(IN FactorId BIGINT, IN CypherId BIGINT)
BEGIN
    DELETE f FROM GOAE_Rechnungsfaktor f WHERE f.RechnungsfaktorId = FactorId AND f.GebuehrennummerId = CypherId;
    SELECT ROW_COUNT();
END //

CREATE PROCEDURE C_GOAE_CypherValuationSetValues(IN ValuationId BIGINT, IN CypherId BIGINT, IN `Value` DOUBLE, IN ValueUnit INT)
BEGIN
    IF EXISTS (SELECT 1 FROM GOAE_Bewertung b WHERE b.BewertungId = ValuationId) THEN
        UPDATE GOAE_Bewertung b SET b.Wert = `Value`, b.Einheit = ValueUnit WHERE b.BewertungId = ValuationId;
        SELECT ValuationId;
    ELSE
        INSERT INTO GOAE_Bewertung (GebuehrennummerId, Wert, Einheit) VALUES (CypherId, `Value`, ValueUnit);
        SELECT LAST_INSERT_ID();
    END IF;
END //

CREATE PROCEDURE C_GOAE_CypherValuationDelete(IN ValuationId BIGINT, IN CypherId BIGINT)
BEGIN
    DELETE b FROM GOAE_Bewertung b WHERE b.BewertungId = ValuationId AND b.GebuehrennummerId = CypherId;
    SELECT ROW_COUNT();
END //

CREATE PROCEDURE C_GOAE_CypherReplacementSetValues(IN ReplacementId BIGINT, IN CypherId BIGINT, IN ReplacementCypherId BIGINT)
BEGIN
    IF EXISTS (SELECT 1 FROM GOAE_Ersetzung e WHERE e.ErsetzungId = ReplacementId) THEN
        UPDATE GOAE_Ersetzung e SET e.ErsetzungGnrId = ReplacementCypherId WHERE e.ErsetzungId = ReplacementId;
        SELECT ReplacementId;
    ELSE
        INSERT INTO GOAE_Ersetzung (GebuehrennummerId, ErsetzungGnrId) VALUES (CypherId, ReplacementCypherId);
        SELECT LAST_INSERT_ID();
    END IF;
END //

CREATE PROCEDURE C_GOAE_CypherReplacementDelete(IN ReplacementId BIGINT, IN CypherId BIGINT)
BEGIN
    DELETE e FROM GOAE_Ersetzung e WHERE e.ErsetzungId = ReplacementId AND e.GebuehrennummerId = CypherId;
    SELECT ROW_COUNT();
END //

CREATE PROCEDURE C_GOAE_CypherAnalogSetValues(IN AnalogId BIGINT, IN CypherId BIGINT, IN AnalogCypherId BIGINT)
BEGIN
    IF EXISTS (SELECT 1 FROM GOAE_Analog a WHERE a.AnalogId = AnalogId) THEN
        UPDATE GOAE_Analog a SET a.AnalogGebuehrenummerId = AnalogCypherId WHERE a.AnalogId = AnalogId;
        SELECT AnalogId;
    ELSE
        INSERT INTO GOAE_Analog (GebuehrennummerId, AnalogGebuehrenummerId) VALUES (CypherId, AnalogCypherId);
        SELECT LAST_INSERT_ID();
    END IF;
END //

CREATE PROCEDURE C_GOAE_CypherAnalogDelete(IN AnalogId BIGINT, IN CypherId BIGINT)
BEGIN
    DELETE a FROM GOAE_Analog a WHERE a.AnalogId = AnalogId AND a.GebuehrennummerId = CypherId;
    SELECT ROW_COUNT();
END //

CREATE PROCEDURE C_GOAE_CypherAccountingSetValues(IN AccountingId BIGINT, IN CypherId BIGINT, IN AdditionalInfo INT)
BEGIN
    IF EXISTS (SELECT 1 FROM GOAE_Rechnungslegung r WHERE r.RechnungslegungId = AccountingId) THEN
        UPDATE GOAE_Rechnungslegung r SET r.Zusatzangabe = AdditionalInfo WHERE r.RechnungslegungId = AccountingId;
        SELECT AccountingId;
    ELSE
        INSERT INTO GOAE_Rechnungslegung (GebuehrennummerId, Zusatzangabe) VALUES (CypherId, AdditionalInfo);
        SELECT LAST_INSERT_ID();
    END IF;
END //

CREATE PROCEDURE C_GOAE_CypherAccountingDelete(IN AccountingId BIGINT, IN CypherId BIGINT)
BEGIN
    DELETE r FROM GOAE_Rechnungslegung r WHERE r.RechnungslegungId = AccountingId AND r.GebuehrennummerId = CypherId;
    SELECT ROW_COUNT();
END //

CREATE PROCEDURE C_GOAE_CypherConditionSetValues(IN QuantityId BIGINT, IN CypherId BIGINT, IN ReferenceArea INT,
    IN QuantityReferenceArea SMALLINT, IN Quantity SMALLINT)
BEGIN
    IF EXISTS (SELECT 1 FROM GOAE_Anzahl a WHERE a.AnzahlId = QuantityId) THEN
        UPDATE GOAE_Anzahl a SET a.Bezugsraum = ReferenceArea, a.AnzahlBezugsraum = QuantityReferenceArea, a.Anzahl = Quantity
            WHERE a.AnzahlId = QuantityId;
        SELECT QuantityId;
    ELSE
        INSERT INTO GOAE_Anzahl (GebuehrennummerId, Bezugsraum, AnzahlBezugsraum, Anzahl) VALUES (CypherId, ReferenceArea, QuantityReferenceArea, Quantity);
        SELECT LAST_INSERT_ID();
    END IF;
END //

CREATE PROCEDURE C_GOAE_CypherConditionDelete(IN QuantityId BIGINT, IN CypherId BIGINT)
BEGIN
    DELETE u FROM GOAE_Aussetzungsgrund u JOIN GOAE_Anzahl a ON a.AnzahlId = u.AnzahlId
        WHERE a.AnzahlId = QuantityId AND a.GebuehrennummerId = CypherId;
    DELETE a FROM GOAE_Anzahl a WHERE a.AnzahlId = QuantityId AND a.GebuehrennummerId = CypherId;
    SELECT ROW_COUNT();
END //

CREATE PROCEDURE C_GOAE_CypherConditionReasonSetValues(IN ReasonId BIGINT, IN QuantityId BIGINT, IN AdditionalInfo INT)
BEGIN
    IF EXISTS (SELECT 1 FROM GOAE_Aussetzungsgrund u WHERE u.AussetzungsgrundId = ReasonId) THEN
        UPDATE GOAE_Aussetzungsgrund u SET u.Zusatzangabe = AdditionalInfo WHERE u.AussetzungsgrundId = ReasonId;
        SELECT ReasonId;
    ELSE
        INSERT INTO GOAE_Aussetzungsgrund (AnzahlId, Zusatzangabe) VALUES (QuantityId, AdditionalInfo);
        SELECT LAST_INSERT_ID();
    END IF;
END //

CREATE PROCEDURE C_GOAE_CypherConditionReasonDelete(IN ReasonId BIGINT, IN QuantityId BIGINT)
BEGIN
    DELETE u FROM GOAE_Aussetzungsgrund u WHERE u.AussetzungsgrundId = ReasonId AND u.AnzahlId = QuantityId;
    SELECT ROW_COUNT();
END //

-- An exclusion (A) or base-service (G) rule of a cypher; returns its id.
CREATE PROCEDURE C_GOAE_SetRegel(IN regelId BIGINT, IN cypherId BIGINT, IN art CHAR(1), IN bezugsraum INT, IN anzahl SMALLINT)
BEGIN
    IF EXISTS (SELECT 1 FROM GOAE_Regel r WHERE r.RegelId = regelId) THEN
        UPDATE GOAE_Regel r SET r.Bezugsraum = bezugsraum, r.AnzahlBezugsRaum = anzahl WHERE r.RegelId = regelId;
        SELECT regelId;
    ELSE
        INSERT INTO GOAE_Regel (GebuehrennummerId, Regelart, Bezugsraum, AnzahlBezugsRaum) VALUES (cypherId, art, bezugsraum, anzahl);
        SELECT LAST_INSERT_ID();
    END IF;
END //

CREATE PROCEDURE C_GOAE_DeleteRegel(IN regelId BIGINT, IN cypherId BIGINT, IN art CHAR(1))
BEGIN
    DELETE z FROM GOAE_RegelGnr z JOIN GOAE_Regel r ON r.RegelId = z.RegelId
        WHERE r.RegelId = regelId AND r.GebuehrennummerId = cypherId AND r.Regelart = art;
    DELETE r FROM GOAE_Regel r WHERE r.RegelId = regelId AND r.GebuehrennummerId = cypherId AND r.Regelart = art;
    SELECT ROW_COUNT();
END //

-- A cypher a rule names (allowed or not); returns the rule's id.
CREATE PROCEDURE C_GOAE_SetRegelGnr(IN regelId BIGINT, IN allowed BOOLEAN, IN cypherId BIGINT)
BEGIN
    INSERT INTO GOAE_RegelGnr VALUES (regelId, cypherId, allowed) ON DUPLICATE KEY UPDATE Zulaessig = allowed;
    SELECT regelId;
END //

CREATE PROCEDURE C_GOAE_DeleteRegelGnr(IN regelId BIGINT, IN cypherId BIGINT)
BEGIN
    DELETE z FROM GOAE_RegelGnr z WHERE z.RegelId = regelId AND z.GebuehrennummerId = cypherId;
    SELECT ROW_COUNT();
END //

CREATE PROCEDURE C_GOAE_CypherExclusionSetValues(IN ExclusionId BIGINT, IN CypherId BIGINT, IN ReferenceArea INT, IN QuantityReferenceArea SMALLINT)
BEGIN
    CALL C_GOAE_SetRegel(ExclusionId, CypherId, 'A', ReferenceArea, QuantityReferenceArea);
END //

CREATE PROCEDURE C_GOAE_CypherExclusionDelete(IN ExclusionId BIGINT, IN CypherId BIGINT)
BEGIN
    CALL C_GOAE_DeleteRegel(ExclusionId, CypherId, 'A');
END //

CREATE PROCEDURE C_GOAE_CypherExclusionCypherSetValues(IN ExclusionId BIGINT, IN Allowed BOOLEAN, IN CypherId BIGINT)
BEGIN
    CALL C_GOAE_SetRegelGnr(ExclusionId, Allowed, CypherId);
END //

CREATE PROCEDURE C_GOAE_CypherExclusionItemDelete(IN ExclusionId BIGINT, IN CypherId BIGINT)
BEGIN
    CALL C_GOAE_DeleteRegelGnr(ExclusionId, CypherId);
END //

CREATE PROCEDURE C_GOAE_CypherBenefitSetValues(IN BenefitId BIGINT, IN CypherId BIGINT, IN ReferenceArea INT, IN QuantityReferenceArea SMALLINT)
BEGIN
    CALL C_GOAE_SetRegel(BenefitId, CypherId, 'G', ReferenceArea, QuantityReferenceArea);
END //

CREATE PROCEDURE C_GOAE_CypherBenefitDelete(IN BenefitId BIGINT, IN CypherId BIGINT)
BEGIN
    CALL C_GOAE_DeleteRegel(BenefitId, CypherId, 'G');
END //

CREATE PROCEDURE C_GOAE_CypherBenefitCypherSetValues(IN BenefitId BIGINT, IN Allowed BOOLEAN, IN CypherId BIGINT)
BEGIN
    CALL C_GOAE_SetRegelGnr(BenefitId, Allowed, CypherId);
END //

CREATE PROCEDURE C_GOAE_CypherBenefitItemDelete(IN BenefitId BIGINT, IN CypherId BIGINT)
BEGIN
    CALL C_GOAE_DeleteRegelGnr(BenefitId, CypherId);
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- TI assignments (049's comfort signature dialog; 103 TI_DataAccess.GetTIAssignments,
-- whose filter carries no criteria, so all of them).
DELIMITER //

CREATE PROCEDURE TI_Get_TIAssignmentByFilter()
BEGIN
    SELECT a.* FROM ssc_TI_Assignment a ORDER BY a.TIAssignmentID;
END //

-- 049's TI-Zuordnungen page saves (new where the id is no stored row's, else changed; gives the
-- id) and deletes an assignment.
CREATE PROCEDURE TI_Save_TIAssignment(IN TIAssignmentID BIGINT, IN TIAssignmentSubject INT,
    IN CardICCSN_HBA VARCHAR(100), IN CardICCSN_SMCB VARCHAR(100), IN WorkstationName VARCHAR(200),
    IN CareProviderId BIGINT, IN CostCenterId BIGINT, IN UserID BIGINT, IN ConnectorContextID BIGINT)
BEGIN
    IF EXISTS (SELECT 1 FROM ssc_TI_Assignment a WHERE a.TIAssignmentID = TIAssignmentID) THEN
        UPDATE ssc_TI_Assignment a SET a.TIAssignmentSubject = COALESCE(TIAssignmentSubject, 0),
            a.CardICCSN_HBA = CardICCSN_HBA, a.CardICCSN_SMCB = CardICCSN_SMCB,
            a.WorkstationName = WorkstationName, a.CareProviderId = CareProviderId,
            a.CostCenterId = CostCenterId, a.UserID = UserID, a.ConnectorContextID = ConnectorContextID
            WHERE a.TIAssignmentID = TIAssignmentID;
        SELECT TIAssignmentID;
    ELSE
        INSERT INTO ssc_TI_Assignment (TIAssignmentSubject, CardICCSN_HBA, CardICCSN_SMCB, WorkstationName,
            CareProviderId, CostCenterId, UserID, ConnectorContextID)
            VALUES (COALESCE(TIAssignmentSubject, 0), CardICCSN_HBA, CardICCSN_SMCB, WorkstationName,
            CareProviderId, CostCenterId, UserID, ConnectorContextID);
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    END IF;
END //

CREATE PROCEDURE TI_Delete_TIAssignment(IN TIAssignmentID BIGINT)
BEGIN
    DELETE FROM ssc_TI_Assignment WHERE ssc_TI_Assignment.TIAssignmentID = TIAssignmentID;
END //

DELIMITER ;

DELIMITER //

-- ---------------------------------------------------------------------------------------
-- KIM accounts and a practice's KIM mails (099's KIM/KV-Connect mailbox through 008's
-- MedicalMessageService and KIMService; 103 DataAccessKIM.GetKIMAccountInfos,
-- GetKIMPraxisAccountInfos, GetMailsForCostCenterFromDB). The connector context columns stay
-- empty (no connector context table); a mail's signed document and patient columns likewise.
CREATE PROCEDURE kim_GetAccountInfos()
BEGIN
    SELECT a.KIMAccountID, a.CareProviderID, a.KIMMailBoxAddress, a.Passwort, a.AccountFriendlyName,
        a.KIM_CM_DomainAddress, a.KIM_CM_HostnameOrIP, a.KIM_CM_PortPOP3, a.KIM_CM_PortSMTP,
        a.RelaxServerCertificateValidation, a.ConnectorContextID, NULL AS ContextName, NULL AS MandantID,
        NULL AS ClientSystemID, NULL AS WorkplaceID, NULL AS UserID
        FROM KIMAccount a ORDER BY a.KIMAccountID;
END //

CREATE PROCEDURE kim_GetPraxisAccountInfos()
BEGIN
    SELECT a.KIMPraxisAccountID, a.CostCenterId, a.KIMMailBoxAddress, a.Passwort, a.AccountFriendlyName,
        a.KIM_CM_DomainAddress, a.KIM_CM_HostnameOrIP, a.KIM_CM_PortPOP3, a.KIM_CM_PortSMTP,
        a.RelaxServerCertificateValidation, a.ConnectorContextID, NULL AS ContextName, NULL AS MandantID,
        NULL AS ClientSystemID, NULL AS WorkplaceID, NULL AS UserID
        FROM KIMPraxisAccount a ORDER BY a.KIMPraxisAccountID;
END //

-- MailDirection 2 is both directions; the archive flag picks the inbox or the archive.
CREATE PROCEDURE kim_GetMailsForCostCenter(IN CostCenterId BIGINT, IN MailDirection INT,
    IN ArchiveFlag BOOLEAN, IN DateFrom DATETIME, IN DateUntil DATETIME)
BEGIN
    SELECT m.KIMMailID, m.CareProviderID, m.CostCenterId, m.MailTimeStamp, m.MailMimeContent,
        m.MailDirection, m.MailIsRead, m.MailType, m.MIMEMsgID, m.PatientID, NULL AS SignedDocumentId,
        NULL AS PatientDisplayName, NULL AS PatientBirthDate, m.SentViaPraxisAccount, m.IsInArchive,
        m.ArchivingComment
        FROM KIMMail m
        WHERE m.CostCenterId = CostCenterId AND (MailDirection = 2 OR m.MailDirection = MailDirection)
          AND m.IsInArchive = ArchiveFlag AND m.MailTimeStamp BETWEEN DateFrom AND DateUntil
        ORDER BY m.MailTimeStamp DESC;
END //

DELIMITER ;

-- =======================================================================================
-- Form diagnoses, the WHO catalogue, the patients of a cost center,
-- coding rules and moving a Schein's content (tables at the end of schema.sql).
-- =======================================================================================
DELIMITER //

-- A patient's diagnoses for a form (ScheinDiagnosisData.GetFormDiagnoses): those given at the
-- visits of the patient's Scheine of the cost center, with the permanent diagnoses taken onto
-- those Scheine where asked (continuous 1; their sureness and side as taken). The reader keeps
-- those of the quarter of Date itself. The code's texts come '' where the row has none.
CREATE PROCEDURE sp_GetFormDiagnoses(IN PatientId BIGINT, IN CostCenterId BIGINT,
    IN WithContinuous BOOLEAN, IN `Date` DATETIME)
BEGIN
    SELECT c.custom_diagnosis_id, c.custom_diagnosis_text, sd.date AS `date`,
        COALESCE(c.fk6001, '') AS fk6001, COALESCE(c.fk6100, '') AS fk6100,
        COALESCE(c.fk6103, '') AS fk6103, COALESCE(c.fk6126, '') AS fk6126,
        COALESCE(c.fk6127, '') AS fk6127, COALESCE(c.fk6128, '') AS fk6128,
        COALESCE(c.fk6129, '') AS fk6129, COALESCE(c.fk6130, '') AS fk6130,
        COALESCE(c.fk6131, '') AS fk6131, COALESCE(c.fk6132, '') AS fk6132,
        COALESCE(c.fk6133, '') AS fk6133, c.accountable_diagnosis,
        sd.schein_diagnosis_id AS diagnosis_id, sd.FK6003, sd.FK6004,
        CAST(sd.continuous AS SIGNED) AS continuous, s.ScheinId AS schein_id
        FROM ScheinDiagnosis sd
        JOIN PatientVisit v ON v.IdPatientVisit = sd.patient_visit_id
        JOIN Schein s ON s.ScheinId = v.IdSchein
        JOIN CustomDiagnosis c ON c.custom_diagnosis_id = sd.custom_diagnosis_id
        WHERE s.PatientId = PatientId AND s.PraxisId = CostCenterId AND s.deleted = FALSE
          AND sd.date IS NOT NULL
    UNION ALL
    SELECT c.custom_diagnosis_id, c.custom_diagnosis_text, cs.Date,
        COALESCE(c.fk6001, ''), COALESCE(c.fk6100, ''), COALESCE(c.fk6103, ''),
        COALESCE(c.fk6126, ''), COALESCE(c.fk6127, ''), COALESCE(c.fk6128, ''),
        COALESCE(c.fk6129, ''), COALESCE(c.fk6130, ''), COALESCE(c.fk6131, ''),
        COALESCE(c.fk6132, ''), COALESCE(c.fk6133, ''), c.accountable_diagnosis,
        cs.ContinuousDiagnosisScheinId, cs.FK3674, cs.FK3675, 1, s.ScheinId
        FROM ContinuousDiagnosisSchein cs
        JOIN Schein s ON s.ScheinId = cs.ScheinId
        JOIN ContinuousDiagnosis d ON d.continuous_diagnosis_id = cs.continuous_diagnosis_id
        JOIN CustomDiagnosis c ON c.custom_diagnosis_id = d.custom_diagnosis_id
        WHERE WithContinuous AND s.PatientId = PatientId AND s.PraxisId = CostCenterId
          AND s.deleted = FALSE
    ORDER BY `date`, diagnosis_id;
END //

-- The WHO ICD catalogue, each entry after its parent (depth first), as GetWhoIcdCatalog hangs
-- each row under the entry read before it; its first row (the one without parent) is the root.
CREATE PROCEDURE sp_getWhoIcdCatalogue()
BEGIN
    WITH RECURSIVE tree AS (
        SELECT w.WhoDiagnosisId, CAST(LPAD(w.WhoDiagnosisId, 20, '0') AS CHAR(2000)) AS SortPath
            FROM WhoDiagnosis w WHERE w.ParentWhoDiagnosisId IS NULL
        UNION ALL
        SELECT w.WhoDiagnosisId, CONCAT(t.SortPath, '/', LPAD(w.WhoDiagnosisId, 20, '0'))
            FROM WhoDiagnosis w JOIN tree t ON w.ParentWhoDiagnosisId = t.WhoDiagnosisId)
    SELECT w.WhoDiagnosisId, w.ParentWhoDiagnosisId, w.Code, w.Name, w.Advice, w.Inclusive,
        w.Exclusive, w.Date
        FROM tree t JOIN WhoDiagnosis w ON w.WhoDiagnosisId = t.WhoDiagnosisId
        ORDER BY t.SortPath;
END //

-- A patient's care provider in a cost center (SavePatientCareProvider): a new one where the id
-- is 0, else the one of that id changed.
CREATE PROCEDURE PM_SetPatientCareProvider(IN PatientcareProviderId BIGINT, IN UserId BIGINT,
    IN PatientId BIGINT, IN CostCenterId BIGINT, IN CareProviderId BIGINT,
    IN CareProviderNumber VARCHAR(20))
BEGIN
    IF COALESCE(PatientcareProviderId, 0) > 0 THEN
        UPDATE PatientCareProvider p SET p.UserId = UserId, p.PatientId = PatientId,
            p.CostCenterId = CostCenterId, p.CareProviderId = CareProviderId,
            p.CareProviderNumber = CareProviderNumber
            WHERE p.PatientcareProviderId = PatientcareProviderId;
    ELSE
        INSERT INTO PatientCareProvider (UserId, PatientId, CostCenterId, CareProviderId, CareProviderNumber)
            VALUES (UserId, PatientId, CostCenterId, CareProviderId, CareProviderNumber);
    END IF;
END //

-- The care-provider relations of a user, or all where the user id is 0.
CREATE PROCEDURE PM_GetPatientCareProviderList(IN UserId BIGINT)
BEGIN
    SELECT p.PatientcareProviderId, p.UserId, p.PatientId, p.CostCenterId, p.CareProviderId,
        COALESCE(p.CareProviderNumber, '') AS CareProviderNumber
        FROM PatientCareProvider p WHERE UserId = 0 OR p.UserId = UserId
        ORDER BY p.PatientcareProviderId;
END //

-- The patients related to a cost center, each once.
CREATE PROCEDURE PM_GetPatientIdListByCostCenter(IN CostCenterId BIGINT)
BEGIN
    SELECT DISTINCT p.PatientId FROM PatientCareProvider p WHERE p.CostCenterId = CostCenterId
        ORDER BY p.PatientId;
END //

-- Whether a coding rule holds for an item (a diagnosis's code, sureness and side, or a
-- service's number) on a day on a Schein.
CREATE FUNCTION CodingRuleHolds(ruleId BIGINT, scheinId BIGINT, code VARCHAR(20), isIcd BOOLEAN,
    sureness INT, side INT, `day` DATETIME) RETURNS BOOLEAN
BEGIN
    RETURN EXISTS (SELECT 1 FROM CodingRule r WHERE r.CodingRuleId = ruleId
        AND ((isIcd AND code LIKE r.IcdCode AND (r.FK6003 IS NULL OR r.FK6003 = sureness)
                AND (r.FK6004 IS NULL OR r.FK6004 = side))
            OR (NOT isIcd AND code = r.Gnr))
        AND (r.ValidFrom IS NULL OR r.ValidFrom <= COALESCE(`day`, CURDATE()))
        AND (r.ValidUntil IS NULL OR r.ValidUntil >= DATE(COALESCE(`day`, CURDATE())))
        AND (r.WithoutIcdCode IS NULL OR NOT EXISTS (SELECT 1 FROM CodingRuleItem i
            WHERE i.ScheinId = scheinId AND i.IsIcd AND i.Code LIKE r.WithoutIcdCode)));
END //

-- The coding-rule findings of a Schein's diagnoses and services (CheckCodingRulesOfSchein):
-- each rule's status and text, the detail its item's code and the rule's text.
CREATE PROCEDURE sp_CheckCodingRulesOfSchein(IN scheinid BIGINT)
BEGIN
    SELECT r.FehlerStatus, r.FehlerText, CONCAT(i.Code, ': ', r.Text) AS Text
        FROM CodingRuleItem i JOIN CodingRule r
            ON CodingRuleHolds(r.CodingRuleId, scheinid, i.Code, i.IsIcd, i.FK6003, i.FK6004, i.Day)
        WHERE i.ScheinId = scheinid
        ORDER BY i.Day, i.Code, r.CodingRuleId;
END //

-- The findings of one diagnosis (icdCode, ds, sl) or one service (gnr) about to be given on a
-- Schein on a day (CheckCodingRulesOfDiagnosis/-OfLeistung; the other part is NULL).
CREATE PROCEDURE sp_CheckCodingRulesOfIcdOrGnr(IN scheinid BIGINT, IN `date` DATETIME,
    IN icdCode VARCHAR(20), IN ds INT, IN sl INT, IN gnr VARCHAR(20))
BEGIN
    SELECT r.FehlerStatus, r.FehlerText, CONCAT(COALESCE(icdCode, gnr), ': ', r.Text) AS Text
        FROM CodingRule r
        WHERE (icdCode IS NOT NULL AND CodingRuleHolds(r.CodingRuleId, scheinid, icdCode, TRUE, ds, sl, `date`))
           OR (gnr IS NOT NULL AND CodingRuleHolds(r.CodingRuleId, scheinid, gnr, FALSE, NULL, NULL, `date`))
        ORDER BY r.CodingRuleId;
END //

-- The visits of a Schein on the day of Date, by their start (GetPatientVisitByDateTime, which
-- takes the last one before the time, else adds one).
CREATE PROCEDURE sp_getpatientvisitbydate(IN `Date` DATETIME, IN IDSchein BIGINT)
BEGIN
    SELECT v.IdPatientVisit, v.StartTime, v.IdSchein FROM PatientVisit v
        WHERE v.IdSchein = IDSchein AND DATE(v.StartTime) = DATE(`Date`)
        ORDER BY v.StartTime, v.IdPatientVisit;
END //

-- The DMP documentations of a Schein moved onto another (MoveScheinContentToSchein).
CREATE PROCEDURE SM_MoveDMPToSchein(IN sourceId BIGINT, IN destId BIGINT)
BEGIN
    UPDATE DmpDocumentation d SET d.ScheinId = destId WHERE d.ScheinId = sourceId;
END //

-- A Schein removed (RemoveSchein, after its content moved): its detail row (IvScheinDetail for
-- an IV Schein), insurance holder and variant invoice recipients with it.
CREATE PROCEDURE sp_RemoveSchein(IN ScheinId BIGINT)
BEGIN
    DELETE d FROM IvScheinDetail d JOIN Schein s ON s.ScheinDetailId = d.IvScheinId
        WHERE s.ScheinId = ScheinId AND s.ScheinType = 10;
    DELETE d FROM ScheinDetail d JOIN Schein s ON s.ScheinDetailId = d.ScheinDetailId
        WHERE s.ScheinId = ScheinId AND s.ScheinType <> 10;
    DELETE h FROM InsuranceHolder h WHERE h.ScheinId = ScheinId;
    DELETE r FROM SM_VariantInvoiceRecipient r WHERE r.ScheinID = ScheinId;
    DELETE s FROM Schein s WHERE s.ScheinId = ScheinId;
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- Patients by a search text (103 DataAccessPatient.FindPatientDS through 105's
-- FindPatientDS; 049's SearchPatients, 017's payment dialog reads PatientID, PatientNumber, Name
-- and FirstName): the cost center's patients (any, where none is given) whose name, first name
-- or birth name begins with the text or whose patient number or birth date it is; ColumnList,
-- where given, names the columns searched (as sp_GetDailyStatisticPatients reads it).
DELIMITER //

DROP PROCEDURE IF EXISTS sp_FindPatient //
CREATE PROCEDURE sp_FindPatient(IN CostCenterID BIGINT, IN SearchString VARCHAR(255), IN ColumnList VARCHAR(255))
BEGIN
    SELECT p.PatientID, p.PatientNumber, p.Name, p.FirstName, p.BirthDate, p.Gender, p.CostCenterId
        FROM Patient p
        WHERE (CostCenterID IS NULL OR CostCenterID <= 0 OR p.CostCenterId = CostCenterID)
          AND (SearchString IS NULL OR SearchString = ''
               OR (COALESCE(FIND_IN_SET('Name', ColumnList), 1) > 0 AND p.Name LIKE CONCAT(SearchString, '%'))
               OR (COALESCE(FIND_IN_SET('FirstName', ColumnList), 1) > 0 AND p.FirstName LIKE CONCAT(SearchString, '%'))
               OR (COALESCE(FIND_IN_SET('BirthName', ColumnList), 1) > 0 AND p.BirthName LIKE CONCAT(SearchString, '%'))
               OR (COALESCE(FIND_IN_SET('PatientNumber', ColumnList), 1) > 0 AND CAST(p.PatientNumber AS CHAR) = SearchString)
               OR (COALESCE(FIND_IN_SET('BirthDate', ColumnList), 1) > 0 AND p.BirthDate = SearchString))
        ORDER BY p.Name, p.FirstName, p.PatientID;
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- The contracts a patient refused in a cost center (103 HausarztPlusDataAccess; 049's contract
-- view reads them as the record opens): HA and S3C alike, a refusal deleted by its contract,
-- patient and cost center.
DELIMITER //

DROP PROCEDURE IF EXISTS HA_GetDeniedContracts //
CREATE PROCEDURE HA_GetDeniedContracts(IN PatientId BIGINT, IN CostCenterId BIGINT)
BEGIN
    SELECT d.IdentifyingName, d.PatientId, d.DateOfDenial, d.CostCenterId FROM HA_DeniedContract d
        WHERE d.PatientId = PatientId AND d.CostCenterId = CostCenterId ORDER BY d.DateOfDenial;
END //

DROP PROCEDURE IF EXISTS HA_CreateDeniedContract //
CREATE PROCEDURE HA_CreateDeniedContract(IN IdentifyingName VARCHAR(100), IN PatientId BIGINT,
    IN DateOfDenial DATETIME, IN CostCenterId BIGINT)
BEGIN
    INSERT INTO HA_DeniedContract (IdentifyingName, PatientId, DateOfDenial, CostCenterId)
        VALUES (IdentifyingName, PatientId, DateOfDenial, CostCenterId);
END //

DROP PROCEDURE IF EXISTS HA_DeleteDeniedContract //
CREATE PROCEDURE HA_DeleteDeniedContract(IN IdentifyingName VARCHAR(100), IN PatientId BIGINT,
    IN DateOfDenial DATETIME, IN CostCenterId BIGINT)
BEGIN
    DELETE d FROM HA_DeniedContract d WHERE d.IdentifyingName = IdentifyingName
        AND d.PatientId = PatientId AND d.CostCenterId = CostCenterId;
END //

DROP PROCEDURE IF EXISTS S3C_GetDeniedContracts //
CREATE PROCEDURE S3C_GetDeniedContracts(IN PatientId BIGINT, IN CostCenterId BIGINT)
BEGIN
    SELECT d.IdentifyingName, d.PatientId, d.DateOfDenial, d.CostCenterId FROM S3C_DeniedContract d
        WHERE d.PatientId = PatientId AND d.CostCenterId = CostCenterId ORDER BY d.DateOfDenial;
END //

DROP PROCEDURE IF EXISTS S3C_CreateDeniedContract //
CREATE PROCEDURE S3C_CreateDeniedContract(IN IdentifyingName VARCHAR(100), IN PatientId BIGINT,
    IN DateOfDenial DATETIME, IN CostCenterId BIGINT)
BEGIN
    INSERT INTO S3C_DeniedContract (IdentifyingName, PatientId, DateOfDenial, CostCenterId)
        VALUES (IdentifyingName, PatientId, DateOfDenial, CostCenterId);
END //

DROP PROCEDURE IF EXISTS S3C_DeleteDeniedContract //
CREATE PROCEDURE S3C_DeleteDeniedContract(IN IdentifyingName VARCHAR(100), IN PatientId BIGINT,
    IN DateOfDenial DATETIME, IN CostCenterId BIGINT)
BEGIN
    DELETE d FROM S3C_DeniedContract d WHERE d.IdentifyingName = IdentifyingName
        AND d.PatientId = PatientId AND d.CostCenterId = CostCenterId;
END //

DELIMITER ;

DELIMITER //

-- The users' cost center relations (038 SecurityService.GetWorld, table "CostCenterUser").
DROP PROCEDURE IF EXISTS SEC_GetCostCenterUsers //
CREATE PROCEDURE SEC_GetCostCenterUsers()
BEGIN
    SELECT r.* FROM SecCostCenterUser r ORDER BY r.CostCenterID, r.UserID;
END //

-- The care providers' billing at the cost centers (038 SecurityService.GetWorld, table "AccountInfo").
DROP PROCEDURE IF EXISTS SEC_GetAccountInfos //
CREATE PROCEDURE SEC_GetAccountInfos()
BEGIN
    SELECT a.* FROM SecAccountInfo a ORDER BY a.CostCenterID, a.CareProviderID, a.AccountingMode;
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- Participation declarations' sendings (103 HausarztPlusDataAccess; 005's
-- SavePatientParticipationSendInfos, GetPatientParticipationSendInfosByFilter and
-- GetNotSentPatientParticipationContracts). The filter's lists come as XML
-- (<CostCenter><CostCenterId>..</CostCenterId></CostCenter>,
-- <Contracts><IdentifyingName>..</IdentifyingName></Contracts>).
DELIMITER //

CREATE PROCEDURE HA_CreatePatientParticipationSendInfo(IN PatientParticipationId BIGINT,
    IN SendState INT, IN SendDate DATETIME, IN UserId BIGINT, IN CareProviderId BIGINT,
    IN ErrorText TEXT, IN FirstSignature BOOLEAN, IN SecondSignature BOOLEAN,
    IN PatientRecordId BIGINT, IN TEID VARCHAR(100))
BEGIN
    INSERT INTO HA_PatientParticipationSendInfo (PatientParticipationId, SendState, SendDate,
        UserId, CareProviderId, ErrorText, FirstSignature, SecondSignature, PatientRecordId, TEID)
        VALUES (PatientParticipationId, SendState, SendDate, UserId, CareProviderId, ErrorText,
        COALESCE(FirstSignature, FALSE), COALESCE(SecondSignature, FALSE), PatientRecordId, TEID);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE HA_UpdatePatientParticipationSendInfo(IN SendInfoId BIGINT, IN SendState INT,
    IN SendDate DATETIME, IN UserId BIGINT, IN CareProviderId BIGINT, IN ErrorText TEXT,
    IN FirstSignature BOOLEAN, IN SecondSignature BOOLEAN, IN TEID VARCHAR(100))
BEGIN
    UPDATE HA_PatientParticipationSendInfo s SET s.SendState = SendState, s.SendDate = SendDate,
        s.UserId = UserId, s.CareProviderId = CareProviderId, s.ErrorText = ErrorText,
        s.FirstSignature = COALESCE(FirstSignature, FALSE),
        s.SecondSignature = COALESCE(SecondSignature, FALSE), s.TEID = TEID
        WHERE s.SendInfoID = SendInfoId;
END //

-- The sendings of the given contracts' participations in the given cost centers, created in
-- the period, of the care provider and in the state given (a filter left out, or state 0, is
-- none). With GetNotSentContracts the names of those contracts whose sendings are still to be
-- sent (neither sent nor cancelled) instead.
CREATE PROCEDURE HA_GetPatientParticipationSendInfosByFilter(IN SendState INT,
    IN BeginDate DATETIME, IN EndDate DATETIME, IN CareProviderId BIGINT, IN CostCenter TEXT,
    IN Contracts TEXT, IN GetNotSentContracts BOOLEAN)
BEGIN
    DECLARE i INT DEFAULT 1;
    DROP TEMPORARY TABLE IF EXISTS tmp_send_contract;
    CREATE TEMPORARY TABLE tmp_send_contract (IdentifyingName VARCHAR(100) NOT NULL PRIMARY KEY);
    WHILE i <= ExtractValue(Contracts, 'count(/Contracts/IdentifyingName)') DO
        INSERT IGNORE INTO tmp_send_contract
            VALUES (ExtractValue(Contracts, CONCAT('/Contracts/IdentifyingName[', i, ']')));
        SET i = i + 1;
    END WHILE;

    DROP TEMPORARY TABLE IF EXISTS tmp_send_info;
    CREATE TEMPORARY TABLE tmp_send_info AS
        SELECT s.SendInfoID, s.PatientParticipationId AS PartyId, s.SendState, s.SendDate,
            s.UserId, s.CareProviderId, s.ErrorText, s.FirstSignature, s.SecondSignature,
            pa.Name, pa.FirstName, pa.BirthDate, pa.Gender, p.PatientId,
            p.IdentifyingName, c.LANR AS Lanr, s.PatientRecordId AS IDEntry,
            p.IdentifyingName AS ContractName, s.DateCreated, NULL AS TECode, s.TEID
        FROM HA_PatientParticipationSendInfo s
        JOIN HA_Patient_Contract p ON p.PartyID = s.PatientParticipationId
        JOIN tmp_send_contract t ON t.IdentifyingName = p.IdentifyingName
        LEFT JOIN HA_CareProvider_Contract c ON c.PartyID = p.CareProvider_ContractID
        LEFT JOIN Patient pa ON pa.PatientID = p.PatientId
        WHERE p.Deleted IS NULL
          AND FIND_IN_SET(c.CostCenterID,
              REPLACE(ExtractValue(CostCenter, '/CostCenter/CostCenterId'), ' ', ',')) > 0
          AND (BeginDate IS NULL OR s.DateCreated >= BeginDate)
          AND (EndDate IS NULL OR s.DateCreated <= EndDate)
          AND (CareProviderId IS NULL OR s.CareProviderId = CareProviderId)
          AND (SendState IS NULL OR SendState = 0 OR s.SendState = SendState);

    IF GetNotSentContracts THEN
        SELECT DISTINCT t.IdentifyingName FROM tmp_send_info t
            WHERE t.SendState NOT IN (3, 5) ORDER BY t.IdentifyingName;
    ELSE
        SELECT t.* FROM tmp_send_info t ORDER BY t.DateCreated, t.SendInfoID;
    END IF;
    DROP TEMPORARY TABLE tmp_send_info;
    DROP TEMPORARY TABLE tmp_send_contract;
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- A patient's card of a quarter in the cost center (103 DataAccessKvk.GetKvkForQuarter; 049's
-- save and 080's emergency data read it): any date in the quarter selects it, its latest card
-- first; fuzzy also takes the latest card of an earlier quarter where that quarter has none.
-- ---------------------------------------------------------------------------------------
DELIMITER //

DROP PROCEDURE IF EXISTS PM_SelectKvkForQuarter //
CREATE PROCEDURE PM_SelectKvkForQuarter(IN PatientID BIGINT, IN CostCenterID BIGINT, IN Quarter DATETIME,
    IN Fuzzy BOOLEAN)
BEGIN
    DECLARE QuarterStart DATE DEFAULT MAKEDATE(YEAR(Quarter), 1) + INTERVAL (QUARTER(Quarter) - 1) QUARTER;
    SELECT k.* FROM KVK k
        WHERE k.PatientID = PatientID AND k.CostCenterID = CostCenterID
            AND (Fuzzy OR k.Quarter >= QuarterStart) AND k.Quarter < QuarterStart + INTERVAL 1 QUARTER
        ORDER BY k.Quarter DESC, k.KVKID DESC LIMIT 1;
END //

DELIMITER ;

DELIMITER //

-- The entry filters of all patients (FilterDataAccess.GetAllFiltersByPatient(-1): the daily list).
DROP PROCEDURE IF EXISTS sp_GetAllFilters //
CREATE PROCEDURE sp_GetAllFilters()
BEGIN
    SELECT f.IdEntryFilter, f.FilterName, f.IsForAllPatients, f.IdFilterGroupBy,
        f.IdFilterOrderBy, f.IdPatient, f.LastXMonth, f.AccountingMode
        FROM Filter f;
END //

DELIMITER ;

DELIMITER //

-- 103 DiagnosisData.GetKRW/GetKRWFileName/GetVA: the document of the type valid on the date.
DROP PROCEDURE IF EXISTS Remedies_GetData //
CREATE PROCEDURE Remedies_GetData(IN DataType VARCHAR(50), IN Date DATETIME)
BEGIN
    SELECT r.FileName, r.Data FROM Remedies r WHERE r.DataType = DataType AND r.ValidFrom <= Date
        ORDER BY r.ValidFrom DESC LIMIT 1;
END //

DELIMITER ;


DELIMITER //

-- Ops: the ten OPS given most often as own OPS by the users
-- <Users><User><User>id</User>...</User></Users> (CustomOpsData.GetTop10CustomOpsByUser,
-- 103/src/Ops/CustomOpsData.cs:138) or by the one user mandator_id (OpsData.GetTop10OpsByUser,
-- 103/src/Ops/OpsData.cs:310), the other left NULL. Both read the use count by position, so it
-- comes first; the code as OpsData.GetOpsByData reads it is built as CustomOpsData builds an
-- own OPS's code (no catalogue id, bottom level, not official).
DROP PROCEDURE IF EXISTS sp_getTop10OpsByMandator //
CREATE PROCEDURE sp_getTop10OpsByMandator(IN users LONGTEXT, IN mandator_id BIGINT)
BEGIN
    SELECT CAST(COUNT(*) AS SIGNED) AS Counter, MAX(c.custom_diagnosis_id) AS custom_diagnosis_id,
        c.ops_key, COALESCE(MAX(c.ops_name), '') AS ops_name, COALESCE(MAX(c.ops_advice), '') AS ops_advice,
        COALESCE(MAX(c.ops_sidelocalization), FALSE) AS ops_sidelocalization, -1 AS ops_id, 5 AS ops_level,
        FALSE AS official, COALESCE(MAX(c.ops_advice), '') AS advice, '' AS inclusive, '' AS exclusive,
        '' AS table_entry, COALESCE(MAX(c.ops_sidelocalization), FALSE) AS side_localization,
        FALSE AS subdivision_characteristic
        FROM CustomDiagnosis c
        WHERE c.ops_key IS NOT NULL AND c.ops_key <> ''
          AND (c.mandator_id = mandator_id
            OR FIND_IN_SET(c.mandator_id, REPLACE(ExtractValue(users, '//User/User'), ' ', ',')) > 0)
        GROUP BY c.ops_key ORDER BY Counter DESC, c.ops_key LIMIT 10;
END //

DELIMITER ;

DELIMITER //

-- Ops: the own OPS of a category (CustomOpsData.GetCustomOpsByCategoryId,
-- 103/src/Ops/CustomOpsData.cs:47; 049's category lists), as sp_getCustomDiagnosesByCategoryID
-- gives the own diagnoses of one (name and advice never null, as sp_getTop10OpsByMandator gives them).
DROP PROCEDURE IF EXISTS sp_getCustomOpsByCategoryId //
CREATE PROCEDURE sp_getCustomOpsByCategoryId(IN category_id BIGINT)
BEGIN
    SELECT c.custom_diagnosis_id, c.custom_diagnosis_text, c.FK6004, c.patient_nr, c.schein_id, c.mandator_id,
        c.create_date, c.ops_key, COALESCE(c.ops_name, '') AS ops_name, COALESCE(c.ops_advice, '') AS ops_advice,
        c.ops_sidelocalization
        FROM DiagnosisCategoryEntry e JOIN CustomDiagnosis c ON c.custom_diagnosis_id = e.custom_diagnosis_id
        WHERE e.category_id = category_id ORDER BY c.custom_diagnosis_text, c.custom_diagnosis_id;
END //

-- The OPS code of a shortcut (OpsData.GetOpsByShortcut, 103/src/Ops/OpsData.cs:380; the OPS
-- text check of 049's DiagnosisOpsSearch when the text is no key), as sp_getAllOpsShortcuts
-- finds a shortcut's code.
DROP PROCEDURE IF EXISTS sp_getOpsByShortcut //
CREATE PROCEDURE sp_getOpsByShortcut(IN shortcut VARCHAR(50))
BEGIN
    SELECT o.* FROM DiagnosisShortcut s JOIN OpsCodeRow o ON o.ops_key = s.ops_key
        WHERE s.shortcut = shortcut AND NOT s.is_diagnosis ORDER BY o.ops_level LIMIT 1;
END //

DELIMITER ;

DELIMITER //

-- Diagnoses: the diagnoses given at the Scheine's visits in the period for the KRW
-- (coding rules) statistic (DataAccessAnalyses.GetKRWList, 103/src/Analyses/DataAccessAnalyses.ObvinorAndKrw.cs:362;
-- 104's Analyses through DiagnosesService.GetDiagnosesKRWList), as DiagnosesStatistic_Get gives
-- them, with each one's side, ids and record entry (PREId, a ScheinDiagnosis entry, 180).
DROP PROCEDURE IF EXISTS KRW_GetList //
CREATE PROCEDURE KRW_GetList(IN CostCenterID BIGINT, IN CareProviderId BIGINT,
    IN `From` DATETIME, IN Until DATETIME)
BEGIN
    SELECT p.*, s.*, sd.date AS DiagnosisDate, c.fk6001 AS DiagnosisCode,
        COALESCE(c.fk6100, c.custom_diagnosis_text) AS DiagnosisDescription, sd.FK6003 AS DiagnosticSureness,
        sd.FK6004 AS SideLocalization, sd.schein_diagnosis_id AS ScheinDiagnosisId,
        sd.custom_diagnosis_id AS CustomDiagnosisId,
        (SELECT e.IdEntry FROM PatientRecordEntry e JOIN EntryType t ON t.IdEntryType = e.IdEntryType
            WHERE e.IdEntryDetail = sd.schein_diagnosis_id AND t.SystemType = 180 ORDER BY e.IdEntry LIMIT 1) AS PREId
        FROM ScheinDiagnosis sd
        JOIN PatientVisit v ON v.IdPatientVisit = sd.patient_visit_id
        JOIN CustomDiagnosis c ON c.custom_diagnosis_id = sd.custom_diagnosis_id
        JOIN AnalysesScheinRow s ON s.ScheinId = v.IdSchein
        JOIN AnalysesPatientRow p ON p.PatientId = s.PatientId
        WHERE NOT s.deleted AND s.PraxisId = CostCenterID
          AND sd.date BETWEEN `From` AND Until
          AND (COALESCE(CareProviderId, 0) <= 0 OR s.CareProviderId = CareProviderId)
        ORDER BY p.Name, p.FirstName, sd.date, sd.schein_diagnosis_id;
END //

DELIMITER ;

DELIMITER //

-- Patients: an online check record of an insurance card written
-- (DataAccessKvk.InsertVSDMUpdateData/UpdateVSDMUpdateData, 103/src/PatientManagement/DataAccessKvk.cs:418;
-- a card read by 049 saved with its check records through 105's KvkService, or imported through
-- the Import service): new where IC_VSDM_ID is not a stored record's, else changed; gives its id.
DROP PROCEDURE IF EXISTS PM_SetInsuranceCardVSD //
CREATE PROCEDURE PM_SetInsuranceCardVSD(IN IC_VSDM_ID BIGINT, IN KVKID BIGINT, IN TimestampVSDUpdate DATETIME,
    IN StatusVSDUpdate INT, IN ErrorCodeVSDUpdate INT, IN ChecksumVSDUpdate VARCHAR(255))
BEGIN
    IF EXISTS (SELECT 1 FROM InsuranceCardVSD v WHERE v.IC_VSDM_ID = IC_VSDM_ID) THEN
        UPDATE InsuranceCardVSD v SET v.KVKID = KVKID, v.TimestampVSDUpdate = TimestampVSDUpdate,
            v.StatusVSDUpdate = StatusVSDUpdate, v.ErrorCodeVSDUpdate = ErrorCodeVSDUpdate,
            v.ChecksumVSDUpdate = ChecksumVSDUpdate
            WHERE v.IC_VSDM_ID = IC_VSDM_ID;
        SELECT IC_VSDM_ID;
    ELSE
        INSERT INTO InsuranceCardVSD (KVKID, TimestampVSDUpdate, StatusVSDUpdate, ErrorCodeVSDUpdate, ChecksumVSDUpdate)
            VALUES (KVKID, TimestampVSDUpdate, StatusVSDUpdate, ErrorCodeVSDUpdate, ChecksumVSDUpdate);
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    END IF;
END //

DELIMITER ;

DELIMITER //

-- Patient management: the procedures of 103's PatientManagement, Allergy and
-- Vaccination data access that 105's services reach (the host's PatientManagementService,
-- ContactService, KvkService, PatientHistoryService, PatientLinkService, GenderService,
-- WaitingRoomService, Allergy, Vaccination). A list procedure's filters are its caller's
-- optional parameters: one left out (NULL) does not filter.

-- A patient's CAVE, the newest first (DataAccessPatient.GetCave, 103/src/PatientManagement/DataAccessPatient.cs:2047).
DROP PROCEDURE IF EXISTS get_cave //
CREATE PROCEDURE get_cave(IN PatientID BIGINT)
BEGIN
    SELECT c.CaveID, c.PatientID, c.Text, c.SensitiveText FROM PM_Cave c
        WHERE c.PatientID = PatientID ORDER BY c.CaveID DESC LIMIT 1;
END //

-- Removes a patient's CAVE (DataAccessPatient.DeleteCave, DataAccessPatient.cs:2059).
DROP PROCEDURE IF EXISTS delete_cave //
CREATE PROCEDURE delete_cave(IN PatientID BIGINT)
BEGIN
    DELETE FROM PM_Cave WHERE PM_Cave.PatientID = PatientID;
END //

-- Stores a patient's CAVE in place of the one before; gives its id (DataAccessPatient.CreateCave,
-- DataAccessPatient.cs:2072).
DROP PROCEDURE IF EXISTS create_cave //
CREATE PROCEDURE create_cave(IN PatientID BIGINT, IN Text TEXT, IN SensitiveText TEXT)
BEGIN
    DELETE FROM PM_Cave WHERE PM_Cave.PatientID = PatientID;
    INSERT INTO PM_Cave (PatientID, Text, SensitiveText) VALUES (PatientID, Text, SensitiveText);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

-- A patient's employment state, the latest (DataAccessEmploymentState.GetEmploymentStateOfPatient,
-- 103/src/PatientManagement/DataAccessEmploymentState.cs:70).
DROP PROCEDURE IF EXISTS PM_GetEmploymentStateOfPatient //
CREATE PROCEDURE PM_GetEmploymentStateOfPatient(IN PatientId BIGINT)
BEGIN
    SELECT s.EmploymentStateId, s.PatientId, s.Employed, s.WeeklyWorkingHours, COALESCE(s.EmployedAs, '') AS EmployedAs,
        s.EmploymentType, s.EmploymentCondition, COALESCE(s.Specifics, '') AS Specifics, s.Date
        FROM PM_EmploymentState s WHERE s.PatientId = PatientId
        ORDER BY s.EmploymentStateId DESC LIMIT 1;
END //

-- A new employment state of a patient; gives its id (DataAccessEmploymentState.InsertEmploymentState,
-- DataAccessEmploymentState.cs:32).
DROP PROCEDURE IF EXISTS PM_InsertEmploymentState //
CREATE PROCEDURE PM_InsertEmploymentState(IN Employed BOOLEAN, IN WeeklyWorkingHours DOUBLE,
    IN EmployedAs VARCHAR(255), IN EmploymentType INT, IN EmploymentCondition INT, IN Specifics TEXT,
    IN `Date` DATETIME, IN PatientId BIGINT)
BEGIN
    INSERT INTO PM_EmploymentState (PatientId, Employed, WeeklyWorkingHours, EmployedAs, EmploymentType,
        EmploymentCondition, Specifics, Date)
        VALUES (PatientId, COALESCE(Employed, FALSE), COALESCE(WeeklyWorkingHours, 0), EmployedAs,
            COALESCE(EmploymentType, 0), COALESCE(EmploymentCondition, 0), Specifics, `Date`);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

-- Changes an employment state (DataAccessEmploymentState.UpdateEmploymentState, DataAccessEmploymentState.cs:54).
DROP PROCEDURE IF EXISTS PM_UpdateEmploymentState //
CREATE PROCEDURE PM_UpdateEmploymentState(IN EmploymentStateId BIGINT, IN Employed BOOLEAN,
    IN WeeklyWorkingHours DOUBLE, IN EmployedAs VARCHAR(255), IN EmploymentType INT,
    IN EmploymentCondition INT, IN Specifics TEXT, IN `Date` DATETIME)
BEGIN
    UPDATE PM_EmploymentState s SET s.Employed = COALESCE(Employed, FALSE),
        s.WeeklyWorkingHours = COALESCE(WeeklyWorkingHours, 0), s.EmployedAs = EmployedAs,
        s.EmploymentType = COALESCE(EmploymentType, 0), s.EmploymentCondition = COALESCE(EmploymentCondition, 0),
        s.Specifics = Specifics, s.Date = `Date`
        WHERE s.EmploymentStateId = EmploymentStateId;
END //

-- One allergy (AllergyDataAccess.GetAllergyById, 103/src/Allergy/AllergyDataAccess.cs:33).
DROP PROCEDURE IF EXISTS Alg_GetAllergyById //
CREATE PROCEDURE Alg_GetAllergyById(IN AllergyId BIGINT)
BEGIN
    SELECT a.AllergyId, a.PatientId, a.CostCenterId, a.CareProviderId, a.Date, COALESCE(a.Code, '') AS Code,
        COALESCE(a.Name, '') AS Name, COALESCE(a.Description, '') AS Description
        FROM Alg_Allergy a WHERE a.AllergyId = AllergyId;
END //

-- A new allergy; gives its id (AllergyDataAccess.InsertAllergy, AllergyDataAccess.cs:69).
DROP PROCEDURE IF EXISTS Alg_InsertAllergy //
CREATE PROCEDURE Alg_InsertAllergy(IN PatientId BIGINT, IN CostCenterId BIGINT, IN CareProviderId BIGINT,
    IN `Date` DATETIME, IN Code VARCHAR(50), IN Name VARCHAR(255), IN Description TEXT)
BEGIN
    INSERT INTO Alg_Allergy (PatientId, CostCenterId, CareProviderId, Date, Code, Name, Description)
        VALUES (PatientId, CostCenterId, CareProviderId, `Date`, Code, Name, Description);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

-- Changes an allergy's date, code, name and text (AllergyDataAccess.UpdateAllergy, AllergyDataAccess.cs:110).
DROP PROCEDURE IF EXISTS Alg_UpdateAllergy //
CREATE PROCEDURE Alg_UpdateAllergy(IN AllergyId BIGINT, IN `Date` DATETIME, IN Code VARCHAR(50),
    IN Name VARCHAR(255), IN Description TEXT)
BEGIN
    UPDATE Alg_Allergy a SET a.Date = `Date`, a.Code = Code, a.Name = Name, a.Description = Description
        WHERE a.AllergyId = AllergyId;
END //

-- Removes an allergy (AllergyDataAccess.DeleteAllergy, AllergyDataAccess.cs:121).
DROP PROCEDURE IF EXISTS Alg_DeleteAllergy //
CREATE PROCEDURE Alg_DeleteAllergy(IN AllergyId BIGINT)
BEGIN
    DELETE FROM Alg_Allergy WHERE Alg_Allergy.AllergyId = AllergyId;
END //

-- One vaccination, then its reasons (VaccinationDataAccess.GetVaccinationById,
-- 103/src/Vaccination/VaccinationDataAccess.cs:36).
DROP PROCEDURE IF EXISTS Vac_GetVaccinationById //
CREATE PROCEDURE Vac_GetVaccinationById(IN VaccinationId BIGINT)
BEGIN
    SELECT v.VaccinationId, v.PatientId, v.CostCenterId, v.CareProviderId, v.Date, COALESCE(v.Name, '') AS Name,
        COALESCE(v.Number, '') AS Number, COALESCE(v.Reaction, '') AS Reaction, COALESCE(v.Description, '') AS Description
        FROM Vac_Vaccination v WHERE v.VaccinationId = VaccinationId;
    SELECT r.ReasonId, r.VaccinationId, COALESCE(r.Code, '') AS Code, COALESCE(r.Name, '') AS Name FROM Vac_VaccinationReason r
        WHERE r.VaccinationId = VaccinationId ORDER BY r.ReasonId;
END //

-- A vaccination's reasons from the caller's XML (<Reasons><Reason><Code/><Name/></Reason>...,
-- VaccinationDataAccess.GenerateReasonXml), in place of those it had.
DROP PROCEDURE IF EXISTS Vac_SetReasons //
CREATE PROCEDURE Vac_SetReasons(IN VaccinationId BIGINT, IN Reasons LONGTEXT)
BEGIN
    DECLARE i INT DEFAULT 1;
    DECLARE n INT DEFAULT COALESCE(ExtractValue(Reasons, 'count(/Reasons/Reason)'), 0);
    DELETE FROM Vac_VaccinationReason WHERE Vac_VaccinationReason.VaccinationId = VaccinationId;
    WHILE i <= n DO
        INSERT INTO Vac_VaccinationReason (VaccinationId, Code, Name)
            VALUES (VaccinationId, ExtractValue(Reasons, CONCAT('/Reasons/Reason[', i, ']/Code')),
                ExtractValue(Reasons, CONCAT('/Reasons/Reason[', i, ']/Name')));
        SET i = i + 1;
    END WHILE;
END //

-- A new vaccination with its reasons; gives its id (VaccinationDataAccess.InsertVaccination,
-- VaccinationDataAccess.cs:102).
DROP PROCEDURE IF EXISTS Vac_InsertVaccination //
CREATE PROCEDURE Vac_InsertVaccination(IN PatientId BIGINT, IN CostCenterId BIGINT, IN CareProviderId BIGINT,
    IN `Date` DATETIME, IN Reasons LONGTEXT, IN Name VARCHAR(255), IN Number VARCHAR(100), IN Reaction TEXT,
    IN Description TEXT)
BEGIN
    DECLARE id BIGINT;
    INSERT INTO Vac_Vaccination (PatientId, CostCenterId, CareProviderId, Date, Name, Number, Reaction, Description)
        VALUES (PatientId, CostCenterId, CareProviderId, `Date`, Name, Number, Reaction, Description);
    SET id = LAST_INSERT_ID();
    CALL Vac_SetReasons(id, Reasons);
    SELECT CAST(id AS SIGNED);
END //

-- Changes a vaccination and its reasons (VaccinationDataAccess.UpdateVaccination, VaccinationDataAccess.cs:174).
DROP PROCEDURE IF EXISTS Vac_UpdateVaccination //
CREATE PROCEDURE Vac_UpdateVaccination(IN VaccinationId BIGINT, IN `Date` DATETIME, IN Reasons LONGTEXT,
    IN Name VARCHAR(255), IN Number VARCHAR(100), IN Reaction TEXT, IN Description TEXT)
BEGIN
    UPDATE Vac_Vaccination v SET v.Date = `Date`, v.Name = Name, v.Number = Number, v.Reaction = Reaction,
        v.Description = Description WHERE v.VaccinationId = VaccinationId;
    CALL Vac_SetReasons(VaccinationId, Reasons);
END //

-- Removes a vaccination with its reasons (VaccinationDataAccess.DeleteVaccination, VaccinationDataAccess.cs:184).
DROP PROCEDURE IF EXISTS Vac_DeleteVaccination //
CREATE PROCEDURE Vac_DeleteVaccination(IN VaccinationId BIGINT)
BEGIN
    DELETE FROM Vac_VaccinationReason WHERE Vac_VaccinationReason.VaccinationId = VaccinationId;
    DELETE FROM Vac_Vaccination WHERE Vac_Vaccination.VaccinationId = VaccinationId;
END //

-- Saves a patient hint, new without an id; gives its id (DataAccessPatientHint.PatientHintToDB,
-- 103/src/PatientManagement/DataAccessPatientHint.cs:125).
DROP PROCEDURE IF EXISTS PatientHint_SetValues //
CREATE PROCEDURE PatientHint_SetValues(IN Id BIGINT, IN `Date` DATETIME, IN HintType INT, IN Informed BOOLEAN,
    IN PatientId BIGINT)
BEGIN
    IF Id IS NULL THEN
        INSERT INTO PatientHint (PatientId, Date, HintType, Informed)
            VALUES (PatientId, `Date`, COALESCE(HintType, 0), COALESCE(Informed, FALSE));
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    ELSE
        UPDATE PatientHint h SET h.PatientId = PatientId, h.Date = `Date`, h.HintType = COALESCE(HintType, 0),
            h.Informed = COALESCE(Informed, FALSE) WHERE h.Id = Id;
        SELECT Id;
    END IF;
END //

-- One patient hint (DataAccessPatientHint.PatientHintFromDB, DataAccessPatientHint.cs:157).
DROP PROCEDURE IF EXISTS PatientHint_Get //
CREATE PROCEDURE PatientHint_Get(IN Id BIGINT)
BEGIN
    SELECT h.* FROM PatientHint h WHERE h.Id = Id;
END //

-- Patient hints with their patient's name (DataAccessPatientHint.PatientHintGetList,
-- DataAccessPatientHint.cs:189): by id, patient, type, period and day.
DROP PROCEDURE IF EXISTS PatientHints_Get //
CREATE PROCEDURE PatientHints_Get(IN Id BIGINT, IN PatientId BIGINT, IN `From` DATETIME, IN Until DATETIME,
    IN HintType INT, IN `Date` DATETIME)
BEGIN
    SELECT h.*, p.Name, p.FirstName, p.PatientNumber, p.BirthDate
        FROM PatientHint h JOIN Patient p ON p.PatientID = h.PatientId
        WHERE (Id IS NULL OR h.Id = Id) AND (PatientId IS NULL OR h.PatientId = PatientId)
          AND (`From` IS NULL OR h.Date >= `From`) AND (Until IS NULL OR h.Date <= Until)
          AND (HintType IS NULL OR h.HintType = HintType) AND (`Date` IS NULL OR DATE(h.Date) = DATE(`Date`))
        ORDER BY h.Date, h.Id;
END //

-- Removes a patient hint (DataAccessPatientHint.PatientHintDelete, DataAccessPatientHint.cs:229).
DROP PROCEDURE IF EXISTS PatientHint_Delete //
CREATE PROCEDURE PatientHint_Delete(IN Id BIGINT)
BEGIN
    DELETE FROM PatientHint WHERE PatientHint.Id = Id;
END //

-- Saves a patient flag, new without an id; gives its id (DataAccessPatientFlag.PatientFlagToDB,
-- 103/src/PatientManagement/DataAccessPatientFlag.cs:153).
DROP PROCEDURE IF EXISTS PatientFlag_SetValues //
CREATE PROCEDURE PatientFlag_SetValues(IN ID BIGINT, IN CostCenterId BIGINT, IN CypherKv VARCHAR(50),
    IN CypherWeldelor VARCHAR(50), IN CypherGoae VARCHAR(50), IN Short VARCHAR(100), IN Description TEXT,
    IN PatientId BIGINT, IN PatientFlagType INT, IN ValidFrom DATETIME, IN ValidUntil DATETIME)
BEGIN
    IF ID IS NULL THEN
        INSERT INTO PatientFlag (PatientId, CostCenterId, PatientFlagType, CypherKv, CypherWeldelor, CypherGoae,
            Short, Description, ValidFrom, ValidUntil)
            VALUES (PatientId, CostCenterId, COALESCE(PatientFlagType, 0), CypherKv, CypherWeldelor, CypherGoae,
                Short, Description, ValidFrom, ValidUntil);
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    ELSE
        UPDATE PatientFlag f SET f.PatientId = PatientId, f.CostCenterId = CostCenterId,
            f.PatientFlagType = COALESCE(PatientFlagType, 0), f.CypherKv = CypherKv, f.CypherWeldelor = CypherWeldelor,
            f.CypherGoae = CypherGoae, f.Short = Short, f.Description = Description, f.ValidFrom = ValidFrom,
            f.ValidUntil = ValidUntil, f.Changed = NOW()
            WHERE f.PatientFlagId = ID;
        SELECT ID;
    END IF;
END //

-- One patient flag (DataAccessPatientFlag.PatientFlagFromDB, DataAccessPatientFlag.cs:185).
DROP PROCEDURE IF EXISTS PatientFlag_Get //
CREATE PROCEDURE PatientFlag_Get(IN PatientFlagID BIGINT)
BEGIN
    SELECT f.* FROM PatientFlag f WHERE f.PatientFlagId = PatientFlagID;
END //

-- Patient flags with their patient's name (DataAccessPatientFlag.PatientFlagGetList,
-- DataAccessPatientFlag.cs:219): by id, cost center, patient, type, creation period, a day
-- within their validity and their validity's bounds.
DROP PROCEDURE IF EXISTS PatientFlags_Get //
CREATE PROCEDURE PatientFlags_Get(IN PatientFlagId BIGINT, IN CostCenterId BIGINT, IN PatientId BIGINT,
    IN `From` DATETIME, IN Until DATETIME, IN PatientFlagType INT, IN `Date` DATETIME, IN ValidFrom DATETIME,
    IN ValidUntil DATETIME)
BEGIN
    SELECT f.*, p.Name, p.FirstName, p.PatientNumber, p.BirthDate
        FROM PatientFlag f JOIN Patient p ON p.PatientID = f.PatientId
        WHERE (PatientFlagId IS NULL OR f.PatientFlagId = PatientFlagId)
          AND (CostCenterId IS NULL OR f.CostCenterId = CostCenterId)
          AND (PatientId IS NULL OR f.PatientId = PatientId)
          AND (`From` IS NULL OR f.Created >= `From`) AND (Until IS NULL OR f.Created <= Until)
          AND (PatientFlagType IS NULL OR f.PatientFlagType = PatientFlagType)
          AND (`Date` IS NULL OR ((f.ValidFrom IS NULL OR f.ValidFrom <= `Date`) AND (f.ValidUntil IS NULL OR f.ValidUntil >= `Date`)))
          AND (ValidFrom IS NULL OR f.ValidFrom >= ValidFrom) AND (ValidUntil IS NULL OR f.ValidUntil <= ValidUntil)
        ORDER BY f.Created, f.PatientFlagId;
END //

-- Removes a patient flag by id, or every flag of that short name
-- (DataAccessPatientFlag.PatientFlagDelete, DataAccessPatientFlag.cs:261).
DROP PROCEDURE IF EXISTS PatientFlag_Delete //
CREATE PROCEDURE PatientFlag_Delete(IN ID BIGINT, IN Short VARCHAR(100))
BEGIN
    DELETE FROM PatientFlag WHERE (ID IS NOT NULL AND PatientFlag.PatientFlagId = ID)
        OR (ID IS NULL AND Short IS NOT NULL AND PatientFlag.Short = Short);
END //

-- Saves a recall, new without an id; gives its id (DataAccessPatientRecall.RecallToDB,
-- 103/src/PatientManagement/DataAccessPatientRecall.cs:105).
DROP PROCEDURE IF EXISTS Recall_SetValues //
CREATE PROCEDURE Recall_SetValues(IN ID BIGINT, IN CostCenterId BIGINT, IN Cypher VARCHAR(50), IN Description TEXT,
    IN Diagnosis VARCHAR(255), IN NumberOfDays INT, IN PatientId BIGINT, IN RecallState INT, IN RecallType BIGINT,
    IN Reminded DATETIME, IN TargetDate DATETIME)
BEGIN
    IF ID IS NULL THEN
        INSERT INTO Recall (PatientId, CostCenterId, Cypher, Description, Diagnosis, NumberOfDays, RecallState,
            RecallType, Reminded, TargetDate)
            VALUES (PatientId, CostCenterId, Cypher, Description, Diagnosis, COALESCE(NumberOfDays, 0),
                COALESCE(RecallState, 0), COALESCE(RecallType, 0), Reminded, TargetDate);
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    ELSE
        UPDATE Recall r SET r.PatientId = PatientId, r.CostCenterId = CostCenterId, r.Cypher = Cypher,
            r.Description = Description, r.Diagnosis = Diagnosis, r.NumberOfDays = COALESCE(NumberOfDays, 0),
            r.RecallState = COALESCE(RecallState, 0), r.RecallType = COALESCE(RecallType, 0),
            r.Reminded = COALESCE(Reminded, r.Reminded), r.TargetDate = TargetDate, r.Changed = NOW()
            WHERE r.RecallId = ID;
        SELECT ID;
    END IF;
END //

-- One recall (DataAccessPatientRecall.RecallFromDB, DataAccessPatientRecall.cs:128).
DROP PROCEDURE IF EXISTS Recall_Get //
CREATE PROCEDURE Recall_Get(IN RecallID BIGINT)
BEGIN
    SELECT r.* FROM Recall r WHERE r.RecallId = RecallID;
END //

-- Recalls with their patient's name (DataAccessPatientRecall.RecallGetList, DataAccessPatientRecall.cs:157):
-- by id, cost center, patient, target period, type, state and a text in their description.
DROP PROCEDURE IF EXISTS Recalls_Get //
CREATE PROCEDURE Recalls_Get(IN RecallId BIGINT, IN CostCenterId BIGINT, IN PatientId BIGINT, IN `From` DATETIME,
    IN Until DATETIME, IN RecallType BIGINT, IN RecallState INT, IN Description TEXT)
BEGIN
    SELECT r.*, p.Name, p.FirstName, p.PatientNumber, p.BirthDate
        FROM Recall r JOIN Patient p ON p.PatientID = r.PatientId
        WHERE (RecallId IS NULL OR r.RecallId = RecallId) AND (CostCenterId IS NULL OR r.CostCenterId = CostCenterId)
          AND (PatientId IS NULL OR r.PatientId = PatientId)
          AND (`From` IS NULL OR r.TargetDate >= `From`) AND (Until IS NULL OR r.TargetDate <= Until)
          AND (RecallType IS NULL OR r.RecallType = RecallType) AND (RecallState IS NULL OR r.RecallState = RecallState)
          AND (Description IS NULL OR r.Description LIKE CONCAT('%', Description, '%'))
        ORDER BY r.TargetDate, r.RecallId;
END //

-- Removes a recall (DataAccessPatientRecall.RecallDelete, DataAccessPatientRecall.cs:187).
DROP PROCEDURE IF EXISTS Recall_Delete //
CREATE PROCEDURE Recall_Delete(IN ID BIGINT)
BEGIN
    DELETE FROM Recall WHERE Recall.RecallId = ID;
END //

-- A patient's recall state (DataAccessPatientRecall.RecallPatientState, DataAccessPatientRecall.cs:206):
-- 029's RecallPatientState knows only None (0), which it gives.
DROP PROCEDURE IF EXISTS Recalls_PatientHas //
CREATE PROCEDURE Recalls_PatientHas(IN PatientId BIGINT)
BEGIN
    SELECT 0;
END //

-- Saves a patient's easy form, new without an id; gives its id
-- (DataAccessPatientEasyForm.PatientEasyFormToDB, 103/src/PatientManagement/DataAccessPatientEasyForm.cs:129).
DROP PROCEDURE IF EXISTS PatientEasyForm_SetValues //
CREATE PROCEDURE PatientEasyForm_SetValues(IN ID BIGINT, IN CostCenterId BIGINT, IN Data LONGTEXT,
    IN PatientId BIGINT, IN EasyFormType INT)
BEGIN
    IF ID IS NULL THEN
        INSERT INTO PatientEasyForm (PatientId, CostCenterId, EasyFormType, Data)
            VALUES (PatientId, CostCenterId, COALESCE(EasyFormType, 0), Data);
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    ELSE
        UPDATE PatientEasyForm f SET f.PatientId = PatientId, f.CostCenterId = CostCenterId,
            f.EasyFormType = COALESCE(EasyFormType, 0), f.Data = Data, f.Changed = NOW()
            WHERE f.EasyFormId = ID;
        SELECT ID;
    END IF;
END //

-- One easy form (DataAccessPatientEasyForm.PatientEasyFormFromDB, DataAccessPatientEasyForm.cs:164).
DROP PROCEDURE IF EXISTS PatientEasyForm_Get //
CREATE PROCEDURE PatientEasyForm_Get(IN EasyFormId BIGINT)
BEGIN
    SELECT f.* FROM PatientEasyForm f WHERE f.EasyFormId = EasyFormId;
END //

-- Easy forms with their patient's name (DataAccessPatientEasyForm.PatientEasyFormGetList,
-- DataAccessPatientEasyForm.cs:197): by id, cost center, patient, creation period and type.
DROP PROCEDURE IF EXISTS PatientEasyForms_Get //
CREATE PROCEDURE PatientEasyForms_Get(IN EasyFormId BIGINT, IN CostCenterId BIGINT, IN PatientId BIGINT,
    IN `From` DATETIME, IN Until DATETIME, IN EasyFormType INT)
BEGIN
    SELECT f.*, p.Name, p.FirstName, p.PatientNumber, p.BirthDate
        FROM PatientEasyForm f JOIN Patient p ON p.PatientID = f.PatientId
        WHERE (EasyFormId IS NULL OR f.EasyFormId = EasyFormId) AND (CostCenterId IS NULL OR f.CostCenterId = CostCenterId)
          AND (PatientId IS NULL OR f.PatientId = PatientId)
          AND (`From` IS NULL OR f.Created >= `From`) AND (Until IS NULL OR f.Created <= Until)
          AND (EasyFormType IS NULL OR f.EasyFormType = EasyFormType)
        ORDER BY f.Created, f.EasyFormId;
END //

-- Removes an easy form (DataAccessPatientEasyForm.PatientEasyFormDelete, DataAccessPatientEasyForm.cs:237).
DROP PROCEDURE IF EXISTS PatientEasyForm_Delete //
CREATE PROCEDURE PatientEasyForm_Delete(IN ID BIGINT)
BEGIN
    DELETE FROM PatientEasyForm WHERE PatientEasyForm.EasyFormId = ID;
END //

-- Saves an X-ray book entry, new without an id; gives its id; Deleted comes as the text of a
-- boolean (DataAccessXRayBookEntry.XRayBookEntryToDB, 103/src/PatientManagement/DataAccessXRayBookEntry.cs:119).
DROP PROCEDURE IF EXISTS XRayBookEntry_SetValues //
CREATE PROCEDURE XRayBookEntry_SetValues(IN Id BIGINT, IN Deleted VARCHAR(10), IN DocumentationDate DATETIME,
    IN XRayNr BIGINT, IN DLTime VARCHAR(50), IN FoilSize VARCHAR(50), IN KvMAS VARCHAR(50), IN MGY VARCHAR(50),
    IN MTAR VARCHAR(50), IN PatientId BIGINT, IN WorkingPlace VARCHAR(100), IN XRayedWhat VARCHAR(255))
BEGIN
    DECLARE del BOOLEAN DEFAULT COALESCE(Deleted IN ('1', 'True', 'true'), FALSE);
    IF Id IS NULL THEN
        INSERT INTO XRayBookEntry (PatientId, Deleted, DocumentationDate, XRayNr, DLTime, FoilSize, KvMAS, MGY, MTAR,
            WorkingPlace, XRayedWhat)
            VALUES (PatientId, del, DocumentationDate, XRayNr, DLTime, FoilSize, KvMAS, MGY, MTAR, WorkingPlace, XRayedWhat);
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    ELSE
        UPDATE XRayBookEntry x SET x.PatientId = PatientId, x.Deleted = del, x.DocumentationDate = DocumentationDate,
            x.XRayNr = XRayNr, x.DLTime = DLTime, x.FoilSize = FoilSize, x.KvMAS = KvMAS, x.MGY = MGY, x.MTAR = MTAR,
            x.WorkingPlace = WorkingPlace, x.XRayedWhat = XRayedWhat, x.Updated = NOW()
            WHERE x.XRayBookEntryId = Id;
        SELECT Id;
    END IF;
END //

-- One X-ray book entry (DataAccessXRayBookEntry.XRayBookEntryFromDB, DataAccessXRayBookEntry.cs:147).
DROP PROCEDURE IF EXISTS XRayBookEntry_Get //
CREATE PROCEDURE XRayBookEntry_Get(IN Id BIGINT)
BEGIN
    SELECT x.* FROM XRayBookEntry x WHERE x.XRayBookEntryId = Id;
END //

-- The X-ray book (DataAccessXRayBookEntry.XRayBookEntryGetList, DataAccessXRayBookEntry.cs:182):
-- its entries not deleted, with their patient's name, by id, cost center (the patient's),
-- patient, documentation period and day, a patient's name and the X-ray number.
DROP PROCEDURE IF EXISTS XRayBookEntries_Get //
CREATE PROCEDURE XRayBookEntries_Get(IN Id BIGINT, IN CostCenterId BIGINT, IN PatientId BIGINT, IN `From` DATETIME,
    IN Until DATETIME, IN `Date` DATETIME, IN PatientName VARCHAR(100), IN Nr BIGINT)
BEGIN
    SELECT x.*, p.CostCenterId, p.Name, p.FirstName, p.PatientNumber, p.BirthDate
        FROM XRayBookEntry x JOIN Patient p ON p.PatientID = x.PatientId
        WHERE NOT x.Deleted AND (Id IS NULL OR x.XRayBookEntryId = Id)
          AND (CostCenterId IS NULL OR p.CostCenterId = CostCenterId) AND (PatientId IS NULL OR x.PatientId = PatientId)
          AND (`From` IS NULL OR x.DocumentationDate >= `From`) AND (Until IS NULL OR x.DocumentationDate <= Until)
          AND (`Date` IS NULL OR DATE(x.DocumentationDate) = DATE(`Date`))
          AND (PatientName IS NULL OR p.Name LIKE CONCAT(PatientName, '%'))
          AND (Nr IS NULL OR x.XRayNr = Nr)
        ORDER BY x.DocumentationDate, x.XRayBookEntryId;
END //

-- Removes an X-ray book entry (DataAccessXRayBookEntry.XRayBookEntryDelete, DataAccessXRayBookEntry.cs:254).
DROP PROCEDURE IF EXISTS XRayBookEntry_Delete //
CREATE PROCEDURE XRayBookEntry_Delete(IN Id BIGINT)
BEGIN
    DELETE FROM XRayBookEntry WHERE XRayBookEntry.XRayBookEntryId = Id;
END //

-- Saves a BVB/LHM prescription (long-term remedy need), new without an id; gives its id
-- (DataAccessBVBLHMPrescription.BVBLHMPrescriptionToDB, 103/src/PatientManagement/DataAccessBVBLHMPrescription.cs:189).
DROP PROCEDURE IF EXISTS BVBLHMPrescription_SetValues //
CREATE PROCEDURE BVBLHMPrescription_SetValues(IN Id BIGINT, IN Deleted VARCHAR(10), IN ICDCode VARCHAR(255),
    IN DiagnosisGroup VARCHAR(50), IN LeitSymptomatik VARCHAR(50), IN Remedy VARCHAR(500), IN Comment TEXT,
    IN PatientId BIGINT, IN ValidFrom DATETIME, IN ValidUntil DATETIME, IN VKNR VARCHAR(10))
BEGIN
    DECLARE del BOOLEAN DEFAULT COALESCE(Deleted IN ('1', 'True', 'true'), FALSE);
    IF Id IS NULL THEN
        INSERT INTO BVBLHMPrescription (PatientId, CostCenterId, Deleted, ICDCode, DiagnosisGroup, LeitSymptomatik,
            Remedy, Comment, ValidFrom, ValidUntil, VKNR)
            VALUES (PatientId, (SELECT p.CostCenterId FROM Patient p WHERE p.PatientID = PatientId), del, ICDCode,
                DiagnosisGroup, LeitSymptomatik, Remedy, Comment, ValidFrom, ValidUntil, VKNR);
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    ELSE
        UPDATE BVBLHMPrescription b SET b.PatientId = PatientId, b.Deleted = del, b.ICDCode = ICDCode,
            b.DiagnosisGroup = DiagnosisGroup, b.LeitSymptomatik = LeitSymptomatik, b.Remedy = Remedy,
            b.Comment = Comment, b.ValidFrom = ValidFrom, b.ValidUntil = ValidUntil, b.VKNR = VKNR, b.Updated = NOW()
            WHERE b.BVBLHMPrescriptionId = Id;
        SELECT Id;
    END IF;
END //

-- One BVB/LHM prescription (DataAccessBVBLHMPrescription.BVBLHMPrescriptionFromDB, DataAccessBVBLHMPrescription.cs:215).
DROP PROCEDURE IF EXISTS BVBLHMPrescription_Get //
CREATE PROCEDURE BVBLHMPrescription_Get(IN Id BIGINT)
BEGIN
    SELECT b.* FROM BVBLHMPrescription b WHERE b.BVBLHMPrescriptionId = Id;
END //

-- BVB/LHM prescriptions not deleted, with their patient's name (DataAccessBVBLHMPrescription.BVBLHMPrescriptionGetList,
-- DataAccessBVBLHMPrescription.cs:243): by id, cost center, patient, a period their validity
-- overlaps, a patient's name.
DROP PROCEDURE IF EXISTS BVBLHMPrescriptions_Get //
CREATE PROCEDURE BVBLHMPrescriptions_Get(IN Id BIGINT, IN CostCenterId BIGINT, IN PatientId BIGINT,
    IN `From` DATETIME, IN Until DATETIME, IN PatientName VARCHAR(100))
BEGIN
    SELECT b.*, p.Name, p.FirstName, p.PatientNumber, p.BirthDate
        FROM BVBLHMPrescription b JOIN Patient p ON p.PatientID = b.PatientId
        WHERE NOT b.Deleted AND (Id IS NULL OR b.BVBLHMPrescriptionId = Id)
          AND (CostCenterId IS NULL OR b.CostCenterId = CostCenterId) AND (PatientId IS NULL OR b.PatientId = PatientId)
          AND (`From` IS NULL OR b.ValidUntil IS NULL OR b.ValidUntil >= `From`)
          AND (Until IS NULL OR b.ValidFrom IS NULL OR b.ValidFrom <= Until)
          AND (PatientName IS NULL OR p.Name LIKE CONCAT(PatientName, '%'))
        ORDER BY b.ValidFrom, b.BVBLHMPrescriptionId;
END //

-- Removes a BVB/LHM prescription (DataAccessBVBLHMPrescription.BVBLHMPrescriptionDelete, DataAccessBVBLHMPrescription.cs:280).
DROP PROCEDURE IF EXISTS BVBLHMPrescription_Delete //
CREATE PROCEDURE BVBLHMPrescription_Delete(IN Id BIGINT)
BEGIN
    DELETE FROM BVBLHMPrescription WHERE BVBLHMPrescription.BVBLHMPrescriptionId = Id;
END //

-- A patient history entry: the values measured at a visit (DataAccessPatientHistory.CreatePatientHistoryEntry,
-- 103/src/PatientManagement/DataAccessPatientHistory.cs:28).
DROP PROCEDURE IF EXISTS sp_CreatePatientHistoryEntry //
CREATE PROCEDURE sp_CreatePatientHistoryEntry(IN PatientID BIGINT, IN BPDiast INT, IN BPSyst INT, IN Height INT,
    IN HipMeasurement INT, IN WaistMeasurement INT, IN Note TEXT, IN SmokerStatusNote TEXT, IN Weight INT,
    IN SerumCreatinineLevel DOUBLE, IN SerumCreatinineLevelUnit INT, IN LaboratoryDate DATETIME)
BEGIN
    INSERT INTO PatientHistoryEntry (PatientID, Date, BPDiast, BPSyst, Height, Weight, HipMeasurement,
        WaistMeasurement, Note, SmokerStatusNote, SerumCreatinineLevel, SerumCreatinineLevelUnit, LaboratoryDate)
        VALUES (PatientID, NOW(), BPDiast, BPSyst, Height, Weight, HipMeasurement, WaistMeasurement, Note,
            SmokerStatusNote, SerumCreatinineLevel, SerumCreatinineLevelUnit, LaboratoryDate);
END //

-- A patient's history entries, the newest first (DataAccessPatientHistory.GetPatientHistory,
-- DataAccessPatientHistory.cs:66).
DROP PROCEDURE IF EXISTS sp_GetPatientHistoryEntries //
CREATE PROCEDURE sp_GetPatientHistoryEntries(IN PatientID BIGINT)
BEGIN
    SELECT h.* FROM PatientHistoryEntry h WHERE h.PatientID = PatientID
        ORDER BY h.Date DESC, h.PatientHistoryEntryID DESC;
END //

-- Removes a patient's history (DataAccessPatientHistory.DeletePatientHistory, DataAccessPatientHistory.cs:81).
DROP PROCEDURE IF EXISTS sp_DeletePatientHistory //
CREATE PROCEDURE sp_DeletePatientHistory(IN PatientID BIGINT)
BEGIN
    DELETE FROM PatientHistoryEntry WHERE PatientHistoryEntry.PatientID = PatientID;
END //

-- The latest value of each measurement of a patient's history with its date
-- (DataAccessPatientHistory.GetLastPatientHistoryEntryDates, DataAccessPatientHistory.cs:98); then
-- the DMP lab values' lists (serum creatinine, HbA1c, GFR, LDL), which come from lab findings
-- mapped to DMP test idents: no table holds that mapping yet, so they are empty.
DROP PROCEDURE IF EXISTS sp_GetLastPatientHistoryEntryDates //
CREATE PROCEDURE sp_GetLastPatientHistoryEntryDates(IN PatientID BIGINT)
BEGIN
    SELECT
        (SELECT h.BPDiast FROM PatientHistoryEntry h WHERE h.PatientID = PatientID AND h.BPDiast IS NOT NULL ORDER BY h.Date DESC, h.PatientHistoryEntryID DESC LIMIT 1) AS LastBPDiast,
        (SELECT h.Date FROM PatientHistoryEntry h WHERE h.PatientID = PatientID AND h.BPDiast IS NOT NULL ORDER BY h.Date DESC, h.PatientHistoryEntryID DESC LIMIT 1) AS LastBPDiastDate,
        (SELECT h.BPSyst FROM PatientHistoryEntry h WHERE h.PatientID = PatientID AND h.BPSyst IS NOT NULL ORDER BY h.Date DESC, h.PatientHistoryEntryID DESC LIMIT 1) AS LastBPSyst,
        (SELECT h.Date FROM PatientHistoryEntry h WHERE h.PatientID = PatientID AND h.BPSyst IS NOT NULL ORDER BY h.Date DESC, h.PatientHistoryEntryID DESC LIMIT 1) AS LastBPSystDate,
        (SELECT h.Height FROM PatientHistoryEntry h WHERE h.PatientID = PatientID AND h.Height IS NOT NULL ORDER BY h.Date DESC, h.PatientHistoryEntryID DESC LIMIT 1) AS LastHeight,
        (SELECT h.Date FROM PatientHistoryEntry h WHERE h.PatientID = PatientID AND h.Height IS NOT NULL ORDER BY h.Date DESC, h.PatientHistoryEntryID DESC LIMIT 1) AS LastHeightDate,
        (SELECT h.Weight FROM PatientHistoryEntry h WHERE h.PatientID = PatientID AND h.Weight IS NOT NULL ORDER BY h.Date DESC, h.PatientHistoryEntryID DESC LIMIT 1) AS LastWeight,
        (SELECT h.Date FROM PatientHistoryEntry h WHERE h.PatientID = PatientID AND h.Weight IS NOT NULL ORDER BY h.Date DESC, h.PatientHistoryEntryID DESC LIMIT 1) AS LastWeightDate,
        (SELECT h.SmokerStatusNote FROM PatientHistoryEntry h WHERE h.PatientID = PatientID AND h.SmokerStatusNote IS NOT NULL ORDER BY h.Date DESC, h.PatientHistoryEntryID DESC LIMIT 1) AS LastSmokerNote,
        (SELECT h.Date FROM PatientHistoryEntry h WHERE h.PatientID = PatientID AND h.SmokerStatusNote IS NOT NULL ORDER BY h.Date DESC, h.PatientHistoryEntryID DESC LIMIT 1) AS LastSmokerNoteDate,
        (SELECT h.SerumCreatinineLevel FROM PatientHistoryEntry h WHERE h.PatientID = PatientID AND h.SerumCreatinineLevel IS NOT NULL ORDER BY h.Date DESC, h.PatientHistoryEntryID DESC LIMIT 1) AS LastSerumCreatinineLevel,
        (SELECT h.Date FROM PatientHistoryEntry h WHERE h.PatientID = PatientID AND h.SerumCreatinineLevel IS NOT NULL ORDER BY h.Date DESC, h.PatientHistoryEntryID DESC LIMIT 1) AS LastSerumCreatinineLevelDate,
        (SELECT h.SerumCreatinineLevelUnit FROM PatientHistoryEntry h WHERE h.PatientID = PatientID AND h.SerumCreatinineLevel IS NOT NULL ORDER BY h.Date DESC, h.PatientHistoryEntryID DESC LIMIT 1) AS LastSerumCreatinineLevelUnit,
        (SELECT MAX(h.LaboratoryDate) FROM PatientHistoryEntry h WHERE h.PatientID = PatientID) AS LastLaboratoryDate;
    SELECT CAST(NULL AS DOUBLE) AS LastDMPSerumCreatinineLevel, CAST(NULL AS DATETIME) AS LastDMPSerumCreatinineLevelDate,
        CAST(NULL AS SIGNED) AS LastDMPSerumCreatinineLevelUnit, CAST(NULL AS CHAR) AS TestIdent FROM DUAL WHERE FALSE;
    SELECT CAST(NULL AS DOUBLE) AS LastDMPHBA1Level, CAST(NULL AS DATETIME) AS LastDMPHBA1LevelDate,
        CAST(NULL AS CHAR) AS TestIdent FROM DUAL WHERE FALSE;
    SELECT CAST(NULL AS DOUBLE) AS LastDMPGFRLevel, CAST(NULL AS DATETIME) AS LastDMPGFRLevelDate,
        CAST(NULL AS CHAR) AS TestIdent FROM DUAL WHERE FALSE;
    SELECT CAST(NULL AS DOUBLE) AS LastDMPLDLLevel, CAST(NULL AS DATETIME) AS LastDMPLDLLevelDate,
        CAST(NULL AS SIGNED) AS LastDMPLDLLevelUnit, CAST(NULL AS CHAR) AS TestIdent FROM DUAL WHERE FALSE;
END //

-- A patient's links (DataAccessPatientLink.GetPatientLinks, 103/src/PatientManagement/DataAccessPatientLink.cs:31).
DROP PROCEDURE IF EXISTS sp_GetPatientLinks //
CREATE PROCEDURE sp_GetPatientLinks(IN PatientID BIGINT)
BEGIN
    SELECT l.PatientLinkID, l.PatientID, l.LinkType, COALESCE(l.LinkValue, '') AS LinkValue, l.Login, l.Password, l.Note
        FROM PatientLink l WHERE l.PatientID = PatientID ORDER BY l.PatientLinkID;
END //

-- A new patient link; gives its id (DataAccessPatientLink.CreatePatientLink, DataAccessPatientLink.cs:82).
DROP PROCEDURE IF EXISTS sp_CreatePatientLink //
CREATE PROCEDURE sp_CreatePatientLink(IN PatientID BIGINT, IN LinkType INT, IN LinkValue VARCHAR(1000),
    IN Login VARCHAR(255), IN Password VARCHAR(255), IN Note TEXT)
BEGIN
    INSERT INTO PatientLink (PatientID, LinkType, LinkValue, Login, Password, Note)
        VALUES (PatientID, COALESCE(LinkType, 0), LinkValue, Login, Password, Note);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

-- Changes a patient link (DataAccessPatientLink.UpdatePatientLink, DataAccessPatientLink.cs:107).
DROP PROCEDURE IF EXISTS sp_UpdatePatientLink //
CREATE PROCEDURE sp_UpdatePatientLink(IN PatientLinkID BIGINT, IN PatientID BIGINT, IN LinkType INT,
    IN LinkValue VARCHAR(1000), IN Login VARCHAR(255), IN Password VARCHAR(255), IN Note TEXT)
BEGIN
    UPDATE PatientLink l SET l.PatientID = PatientID, l.LinkType = COALESCE(LinkType, 0), l.LinkValue = LinkValue,
        l.Login = Login, l.Password = Password, l.Note = Note WHERE l.PatientLinkID = PatientLinkID;
END //

-- Removes a patient link by its id, or all links of a patient (DataAccessPatientLink.DeletePatientLink,
-- DataAccessPatientLink.cs:63; DeletePatientLinks, :50, has no caller).
DROP PROCEDURE IF EXISTS sp_DeletePatientLink //
CREATE PROCEDURE sp_DeletePatientLink(IN PatientLinkID BIGINT, IN PatientID BIGINT)
BEGIN
    DELETE FROM PatientLink WHERE (PatientLinkID IS NOT NULL AND PatientLink.PatientLinkID = PatientLinkID)
        OR (PatientLinkID IS NULL AND PatientID IS NOT NULL AND PatientLink.PatientID = PatientID);
END //

-- The gender known for a first name (DataAccessGender.GetGender, 103/src/PatientManagement/DataAccessGender.cs:34;
-- DataAccessPatient.GetGenderFromFirstName, DataAccessPatient.cs:1494, as PM_GetGenderByFirstName).
DROP PROCEDURE IF EXISTS get_gender //
CREATE PROCEDURE get_gender(IN FirstName VARCHAR(100))
BEGIN
    SELECT g.gender FROM FirstNameGender g WHERE g.firstName = FirstName;
END //

DROP PROCEDURE IF EXISTS PM_GetGenderByFirstName //
CREATE PROCEDURE PM_GetGenderByFirstName(IN firstName VARCHAR(100))
BEGIN
    SELECT g.gender FROM FirstNameGender g WHERE g.firstName = firstName;
END //

-- Remembers a first name's gender (DataAccessGender.SetGender/CreateGenderAssoc, DataAccessGender.cs:52).
DROP PROCEDURE IF EXISTS set_gender //
CREATE PROCEDURE set_gender(IN FirstName VARCHAR(100), IN Gender INT)
BEGIN
    CALL PM_UpdateFirstNameGenderMatching(FirstName, Gender);
END //

-- Whether a postcode is known (DataAccessPatient.FindZipCode, DataAccessPatient.cs:1156).
DROP PROCEDURE IF EXISTS C_PLZ_FindExistingZipCode //
CREATE PROCEDURE C_PLZ_FindExistingZipCode(IN ZipCode VARCHAR(10))
BEGIN
    SELECT z.ZipCode, z.City FROM C_PLZ z WHERE z.ZipCode = ZipCode;
END //

-- Countries of contact addresses (DataAccessContact.GetCountries, DataAccessContact.cs:1091).
DROP PROCEDURE IF EXISTS get_Countries //
CREATE PROCEDURE get_Countries()
BEGIN
    SELECT c.Code, c.Name FROM Country c ORDER BY c.Name;
END //

DELIMITER ;

DELIMITER //

-- Contacts (105's ContactService over 103/src/PatientManagement/DataAccessContact.cs):
-- a contact row as SetContactData reads it (view ContactRow), then the contacts under the
-- listed ones (their children), then those above them (their parents).

-- A patient's contacts (any link), or every contact where no patient is given
-- (DataAccessContact.GetContacts, DataAccessContact.cs:703).
DROP PROCEDURE IF EXISTS get_contacts //
CREATE PROCEDURE get_contacts(IN PatientID BIGINT)
BEGIN
    DROP TEMPORARY TABLE IF EXISTS tmp_contact_ids;
    CREATE TEMPORARY TABLE tmp_contact_ids (ContactID BIGINT PRIMARY KEY);
    INSERT IGNORE INTO tmp_contact_ids SELECT c.ContactID FROM Contact c
        WHERE PatientID IS NULL
           OR EXISTS (SELECT 1 FROM PatientContactAssoc a WHERE a.ContactID = c.ContactID AND a.PatientID = PatientID);
    SELECT c.* FROM ContactRow c JOIN tmp_contact_ids t ON t.ContactID = c.ContactID ORDER BY c.Name, c.ContactID;
    SELECT ch.* FROM ContactRow ch JOIN tmp_contact_ids t ON t.ContactID = ch.ParentContactId;
    SELECT p.* FROM ContactRow p WHERE p.ContactID IN (SELECT c.ParentContactId FROM Contact c JOIN tmp_contact_ids t ON t.ContactID = c.ContactID);
    DROP TEMPORARY TABLE tmp_contact_ids;
END //

-- Contacts by kind (ContactTypes: <ContactTypes><ContactType Id="8"/>...), a name's beginning,
-- a patient's links and an id (DataAccessContact.GetContactsBy, DataAccessContact.cs:733); a
-- patient or id of 0 does not filter.
DROP PROCEDURE IF EXISTS get_ContactsBy //
CREATE PROCEDURE get_ContactsBy(IN ContactTypes TEXT, IN Name VARCHAR(100), IN PatientId BIGINT, IN ContactId BIGINT)
BEGIN
    DROP TEMPORARY TABLE IF EXISTS tmp_contact_ids;
    CREATE TEMPORARY TABLE tmp_contact_ids (ContactID BIGINT PRIMARY KEY);
    INSERT IGNORE INTO tmp_contact_ids SELECT c.ContactID FROM Contact c
        WHERE (ContactTypes IS NULL OR LOCATE(CONCAT('"', c.ContactType, '"'), ContactTypes) > 0)
          AND (Name IS NULL OR Name = '' OR c.Name LIKE CONCAT(Name, '%'))
          AND (COALESCE(ContactId, 0) <= 0 OR c.ContactID = ContactId)
          AND (COALESCE(PatientId, 0) <= 0
               OR EXISTS (SELECT 1 FROM PatientContactAssoc a WHERE a.ContactID = c.ContactID AND a.PatientID = PatientId));
    SELECT c.* FROM ContactRow c JOIN tmp_contact_ids t ON t.ContactID = c.ContactID ORDER BY c.Name, c.ContactID;
    SELECT ch.* FROM ContactRow ch JOIN tmp_contact_ids t ON t.ContactID = ch.ParentContactId;
    SELECT p.* FROM ContactRow p WHERE p.ContactID IN (SELECT c.ParentContactId FROM Contact c JOIN tmp_contact_ids t ON t.ContactID = c.ContactID);
    DROP TEMPORARY TABLE tmp_contact_ids;
END //

-- Whether a contact is in use (a BOOLEAN, which the data layer casts to bool): linked to a patient,
-- or the parent of a contact of the given kinds (<ArrayOfInt><int>16</int>...)
-- (DataAccessContact.IsContactInUse, DataAccessContact.cs:766).
DROP PROCEDURE IF EXISTS IsContactInUse //
CREATE PROCEDURE IsContactInUse(IN ContactId BIGINT, IN ContactTypes TEXT)
BEGIN
    DECLARE inUse BOOLEAN DEFAULT EXISTS (SELECT 1 FROM PatientContactAssoc a WHERE a.ContactID = ContactId)
        OR EXISTS (SELECT 1 FROM Contact c WHERE c.ParentContactId = ContactId
            AND (ContactTypes IS NULL OR LOCATE(CONCAT('<int>', c.ContactType, '</int>'), ContactTypes) > 0));
    SELECT inUse;
END //

-- A new contact with the columns of its kind; gives its id as an int (DataAccessContact.CreateContact,
-- DataAccessContact.cs:791).
DROP PROCEDURE IF EXISTS create_contact //
CREATE PROCEDURE create_contact(IN ContactID BIGINT, IN PatientBound BOOLEAN, IN Salutation VARCHAR(50),
    IN LetterSalutation VARCHAR(255), IN DataCom VARCHAR(100), IN Title VARCHAR(50), IN Name VARCHAR(100),
    IN FirstName VARCHAR(100), IN Street VARCHAR(100), IN ZipCode VARCHAR(10), IN City VARCHAR(100),
    IN Country VARCHAR(50), IN CellPhone VARCHAR(50), IN Fax VARCHAR(50), IN Email VARCHAR(100), IN Note TEXT,
    IN PostBox VARCHAR(50), IN PostBoxZipCode VARCHAR(10), IN Telephone VARCHAR(50), IN Telephone2 VARCHAR(50),
    IN ContactType INT, IN WebSiteURL VARCHAR(255), IN IsEmergencyContact BOOLEAN, IN Greetings VARCHAR(255),
    IN NameAffix VARCHAR(50), IN TelephoneComment VARCHAR(255), IN CellPhoneComment VARCHAR(255),
    IN FaxComment VARCHAR(255), IN EMailComment VARCHAR(255), IN LetterAddress TEXT, IN ParentContactId BIGINT,
    IN Domain VARCHAR(100), IN Responsible VARCHAR(100), IN BGFullName VARCHAR(255), IN AddressLine1 VARCHAR(255),
    IN AddressLine2 VARCHAR(255), IN AddressLine3 VARCHAR(255), IN BG_IK VARCHAR(20), IN ValidFrom DATETIME,
    IN ValidUntil DATETIME, IN IK_UNIDAV VARCHAR(20), IN EMail_UNIDAV VARCHAR(255), IN D2DID_UNIDAV VARCHAR(255),
    IN Imported BOOLEAN, IN Pflegekasse VARCHAR(100), IN ContactPerson VARCHAR(100), IN Department VARCHAR(100),
    IN BGIK VARCHAR(20), IN DocID VARCHAR(50), IN Section VARCHAR(100), IN IsClinician BOOLEAN, IN KVNr VARCHAR(20),
    IN LANR VARCHAR(20), IN BSNR VARCHAR(20), IN ConsultationHours TEXT, IN Gender SMALLINT, IN Kim VARCHAR(255),
    IN KimComment VARCHAR(255), IN KatasterNr VARCHAR(50), IN Regulierungsstelle VARCHAR(255))
BEGIN
    DECLARE id INT;
    INSERT INTO Contact (ContactType, ParentContactId, PatientBound, Salutation, LetterSalutation, DataCom, Title,
        Name, FirstName, Street, ZipCode, City, Country, CellPhone, Fax, Email, Note, PostBox, PostBoxZipCode,
        Telephone, Telephone2, WebSiteURL, IsEmergencyContact, Greetings, NameAffix, TelephoneComment,
        CellPhoneComment, FaxComment, EMailComment, LetterAddress, Domain, Responsible, BGFullName, AddressLine1,
        AddressLine2, AddressLine3, BG_IK, ValidFrom, ValidUntil, IK_UNIDAV, EMail_UNIDAV, D2DID_UNIDAV, Imported,
        Pflegekasse, ContactPerson, Department, BGIK, DocID, Section, IsClinician, KVNr, LANR, BSNR,
        ConsultationHours, Gender, Kim, KimComment, KatasterNr, Regulierungsstelle)
        VALUES (ContactType, ParentContactId, COALESCE(PatientBound, FALSE), Salutation, LetterSalutation, DataCom,
            Title, Name, FirstName, Street, ZipCode, City, Country, CellPhone, Fax, Email, Note, PostBox,
            PostBoxZipCode, Telephone, Telephone2, WebSiteURL, COALESCE(IsEmergencyContact, FALSE), Greetings,
            NameAffix, TelephoneComment, CellPhoneComment, FaxComment, EMailComment, LetterAddress, Domain,
            Responsible, BGFullName, AddressLine1, AddressLine2, AddressLine3, BG_IK, ValidFrom, ValidUntil,
            IK_UNIDAV, EMail_UNIDAV, D2DID_UNIDAV, Imported, Pflegekasse, ContactPerson, Department, BGIK, DocID,
            Section, IsClinician, KVNr, LANR, BSNR, ConsultationHours, Gender, Kim, KimComment, KatasterNr,
            Regulierungsstelle);
    SET id = LAST_INSERT_ID();
    SELECT id;
END //

-- Changes a contact (DataAccessContact.UpdateContact, DataAccessContact.cs:858).
DROP PROCEDURE IF EXISTS update_contact //
CREATE PROCEDURE update_contact(IN ContactID BIGINT, IN PatientBound BOOLEAN, IN Salutation VARCHAR(50),
    IN LetterSalutation VARCHAR(255), IN DataCom VARCHAR(100), IN Title VARCHAR(50), IN Name VARCHAR(100),
    IN FirstName VARCHAR(100), IN Street VARCHAR(100), IN ZipCode VARCHAR(10), IN City VARCHAR(100),
    IN Country VARCHAR(50), IN CellPhone VARCHAR(50), IN Fax VARCHAR(50), IN Email VARCHAR(100), IN Note TEXT,
    IN PostBox VARCHAR(50), IN PostBoxZipCode VARCHAR(10), IN Telephone VARCHAR(50), IN Telephone2 VARCHAR(50),
    IN ContactType INT, IN WebSiteURL VARCHAR(255), IN IsEmergencyContact BOOLEAN, IN Greetings VARCHAR(255),
    IN NameAffix VARCHAR(50), IN TelephoneComment VARCHAR(255), IN CellPhoneComment VARCHAR(255),
    IN FaxComment VARCHAR(255), IN EMailComment VARCHAR(255), IN LetterAddress TEXT, IN ParentContactId BIGINT,
    IN Domain VARCHAR(100), IN Responsible VARCHAR(100), IN BGFullName VARCHAR(255), IN AddressLine1 VARCHAR(255),
    IN AddressLine2 VARCHAR(255), IN AddressLine3 VARCHAR(255), IN BG_IK VARCHAR(20), IN ValidFrom DATETIME,
    IN ValidUntil DATETIME, IN IK_UNIDAV VARCHAR(20), IN EMail_UNIDAV VARCHAR(255), IN D2DID_UNIDAV VARCHAR(255),
    IN Imported BOOLEAN, IN Pflegekasse VARCHAR(100), IN ContactPerson VARCHAR(100), IN Department VARCHAR(100),
    IN BGIK VARCHAR(20), IN DocID VARCHAR(50), IN Section VARCHAR(100), IN IsClinician BOOLEAN, IN KVNr VARCHAR(20),
    IN LANR VARCHAR(20), IN BSNR VARCHAR(20), IN ConsultationHours TEXT, IN Gender SMALLINT, IN Kim VARCHAR(255),
    IN KimComment VARCHAR(255), IN KatasterNr VARCHAR(50), IN Regulierungsstelle VARCHAR(255))
BEGIN
    UPDATE Contact c SET c.ContactType = ContactType, c.ParentContactId = COALESCE(ParentContactId, c.ParentContactId),
        c.PatientBound = COALESCE(PatientBound, FALSE), c.Salutation = Salutation, c.LetterSalutation = LetterSalutation,
        c.DataCom = DataCom, c.Title = Title, c.Name = Name, c.FirstName = FirstName, c.Street = Street,
        c.ZipCode = ZipCode, c.City = City, c.Country = Country, c.CellPhone = CellPhone, c.Fax = Fax, c.Email = Email,
        c.Note = Note, c.PostBox = PostBox, c.PostBoxZipCode = PostBoxZipCode, c.Telephone = Telephone,
        c.Telephone2 = Telephone2, c.WebSiteURL = WebSiteURL, c.IsEmergencyContact = COALESCE(IsEmergencyContact, FALSE),
        c.Greetings = Greetings, c.NameAffix = NameAffix, c.TelephoneComment = TelephoneComment,
        c.CellPhoneComment = CellPhoneComment, c.FaxComment = FaxComment, c.EMailComment = EMailComment,
        c.LetterAddress = LetterAddress, c.Domain = Domain, c.Responsible = Responsible, c.BGFullName = BGFullName,
        c.AddressLine1 = AddressLine1, c.AddressLine2 = AddressLine2, c.AddressLine3 = AddressLine3, c.BG_IK = BG_IK,
        c.ValidFrom = ValidFrom, c.ValidUntil = ValidUntil, c.IK_UNIDAV = IK_UNIDAV, c.EMail_UNIDAV = EMail_UNIDAV,
        c.D2DID_UNIDAV = D2DID_UNIDAV, c.Imported = Imported, c.Pflegekasse = Pflegekasse,
        c.ContactPerson = ContactPerson, c.Department = Department, c.BGIK = BGIK, c.DocID = DocID,
        c.Section = Section, c.IsClinician = IsClinician, c.KVNr = KVNr, c.LANR = LANR, c.BSNR = BSNR,
        c.ConsultationHours = ConsultationHours, c.Gender = Gender, c.Kim = Kim, c.KimComment = KimComment,
        c.KatasterNr = KatasterNr, c.Regulierungsstelle = Regulierungsstelle
        WHERE c.ContactID = ContactID;
END //

-- Removes a contact with its patient links; its children lose their parent
-- (DataAccessContact.DeleteContact, DataAccessContact.cs:871).
DROP PROCEDURE IF EXISTS delete_contact //
CREATE PROCEDURE delete_contact(IN ContactID BIGINT)
BEGIN
    UPDATE Contact c SET c.ParentContactId = NULL WHERE c.ParentContactId = ContactID;
    DELETE FROM PatientContactAssoc WHERE PatientContactAssoc.ContactID = ContactID;
    DELETE FROM Contact WHERE Contact.ContactID = ContactID;
END //

-- Links a contact to a patient: a treatment relation, a relative (RelationType) or an employer
-- with the employment's data (DataAccessContact.AddPatientContactAssoc, DataAccessContact.cs:888-973).
DROP PROCEDURE IF EXISTS add_patient_contact_assoc //
CREATE PROCEDURE add_patient_contact_assoc(IN ContactID BIGINT, IN PatientID BIGINT, IN RelationType INT,
    IN IsFamilyDoctor BOOLEAN, IN PatientSince DATETIME, IN EmployedAs VARCHAR(255), IN EmployedSince DATETIME,
    IN WorkingTimeFrom VARCHAR(20), IN WorkingTimeTo VARCHAR(20))
BEGIN
    INSERT INTO PatientContactAssoc (PatientID, ContactID, RelationType, IsFamilyDoctor, PatientSince, EmployedAs,
        EmployedSince, WorkingTimeFrom, WorkingTimeTo)
        VALUES (PatientID, ContactID, COALESCE(RelationType, 0), COALESCE(IsFamilyDoctor, FALSE), PatientSince,
            EmployedAs, EmployedSince, WorkingTimeFrom, WorkingTimeTo);
END //

-- Unlinks a contact from a patient (DataAccessContact.RemovePatientContactAssoc, DataAccessContact.cs:957).
DROP PROCEDURE IF EXISTS remove_patient_contact_assoc //
CREATE PROCEDURE remove_patient_contact_assoc(IN ContactID BIGINT, IN PatientID BIGINT)
BEGIN
    DELETE FROM PatientContactAssoc WHERE PatientContactAssoc.ContactID = ContactID
        AND PatientContactAssoc.PatientID = PatientID;
END //

-- A patient's relatives with the relation's type (DataAccessContact.GetRelations, DataAccessContact.cs:991;
-- ContactTypes.Relative is 33).
DROP PROCEDURE IF EXISTS get_relations //
CREATE PROCEDURE get_relations(IN PatientID BIGINT)
BEGIN
    SELECT c.*, a.RelationType, a.PatientID FROM PatientContactAssoc a JOIN ContactRow c ON c.ContactID = a.ContactID
        WHERE a.PatientID = PatientID AND c.ContactType = 33 ORDER BY a.PatientContactAssocID;
END //

-- A patient's employers with the employment's data (DataAccessContact.GetEmployments, DataAccessContact.cs:1003;
-- ContactTypes.Employer is 8).
DROP PROCEDURE IF EXISTS get_employments //
CREATE PROCEDURE get_employments(IN PatientID BIGINT)
BEGIN
    SELECT c.*, a.PatientContactAssocID, a.PatientID, COALESCE(a.EmployedSince, CAST('0001-01-01' AS DATETIME)) AS EmployedSince,
        COALESCE(a.EmployedAs, '') AS EmployedAs, COALESCE(a.WorkingTimeFrom, '') AS WorkingTimeFrom,
        COALESCE(a.WorkingTimeTo, '') AS WorkingTimeTo
        FROM PatientContactAssoc a JOIN ContactRow c ON c.ContactID = a.ContactID
        WHERE a.PatientID = PatientID AND c.ContactType = 8 ORDER BY a.PatientContactAssocID;
END //

-- A patient's contacts marked as emergency contact (DataAccessContact.GetEmergencyContactsByPatientID,
-- DataAccessContact.cs:1073, which 105's GetEmergencyContactByPatientID and the unique flag on save read).
DROP PROCEDURE IF EXISTS PM_SelectEmergencyContactByPatientID //
CREATE PROCEDURE PM_SelectEmergencyContactByPatientID(IN PatientID BIGINT)
BEGIN
    SELECT c.* FROM ContactRow c WHERE c.IsEmergencyContact
        AND EXISTS (SELECT 1 FROM PatientContactAssoc a WHERE a.ContactID = c.ContactID AND a.PatientID = PatientID)
        ORDER BY c.ContactID;
END //

-- A doctor put under a group practice, and taken out (DataAccessContact.Contact_AddChild/_RemoveChild,
-- DataAccessContact.cs:1122/1144, on a group practice's save).
DROP PROCEDURE IF EXISTS GroupPraxis_AddDoctor //
CREATE PROCEDURE GroupPraxis_AddDoctor(IN ContactId BIGINT, IN ParentContactId BIGINT)
BEGIN
    UPDATE Contact c SET c.ParentContactId = ParentContactId WHERE c.ContactID = ContactId;
END //

DROP PROCEDURE IF EXISTS GroupPraxis_RemoveDoctor //
CREATE PROCEDURE GroupPraxis_RemoveDoctor(IN ContactId BIGINT)
BEGIN
    UPDATE Contact c SET c.ParentContactId = NULL WHERE c.ContactID = ContactId;
END //

-- Patients (105's PatientManagementService over 103/src/PatientManagement/DataAccessPatient.cs).

-- An organisation's patients, as find_patient gives them (DataAccessPatient.GetPatientList, DataAccessPatient.cs:535).
DROP PROCEDURE IF EXISTS patient_list //
CREATE PROCEDURE patient_list(IN OrganisationID BIGINT)
BEGIN
    SELECT p.*, k.ExternalPatientKey, k.ExternalPatientKeyID, k.IsDefaultForXDTConnection
        FROM Patient p LEFT JOIN ExternalPatientKey k ON k.PatientID = p.PatientID
        WHERE p.OrganisationID = OrganisationID ORDER BY p.Name, p.FirstName, p.PatientID;
END //

-- Sets a patient's HzV state of the family doctor programme (DataAccessPatient.SetHzVFAPState, DataAccessPatient.cs:669).
DROP PROCEDURE IF EXISTS PM_SetHzVFAPState //
CREATE PROCEDURE PM_SetHzVFAPState(IN PatientID BIGINT, IN HzVFAPState INT, IN HzVFAPStateChecked DATETIME)
BEGIN
    UPDATE Patient p SET p.HzVFAPState = HzVFAPState, p.HzVFAPStateChecked = HzVFAPStateChecked
        WHERE p.PatientID = PatientID;
END //

-- Removes a patient with the data held under the patient's id (DataAccessPatient.DeletePatient,
-- DataAccessPatient.cs:688): cards with their check records, keys, phones, exemptions, contacts'
-- links, CAVE, employment state, history, links, hints, flags, recalls, easy forms, X-ray book,
-- BVB/LHM prescriptions, allergies, vaccinations and waiting-room entries.
DROP PROCEDURE IF EXISTS delete_patient //
CREATE PROCEDURE delete_patient(IN PatientID BIGINT)
BEGIN
    DELETE v FROM InsuranceCardVSD v JOIN KVK k ON k.KVKID = v.KVKID WHERE k.PatientID = PatientID;
    DELETE FROM KVK WHERE KVK.PatientID = PatientID;
    DELETE FROM ExternalPatientKey WHERE ExternalPatientKey.PatientID = PatientID;
    DELETE FROM ContactData WHERE ContactData.partyID = PatientID AND ContactData.contactMechanismGroupingID = 20;
    DELETE FROM PatientExemption WHERE PatientExemption.PatientID = PatientID;
    DELETE FROM PatientContactAssoc WHERE PatientContactAssoc.PatientID = PatientID;
    DELETE FROM PM_Cave WHERE PM_Cave.PatientID = PatientID;
    DELETE FROM PM_EmploymentState WHERE PM_EmploymentState.PatientId = PatientID;
    DELETE FROM PatientHistoryEntry WHERE PatientHistoryEntry.PatientID = PatientID;
    DELETE FROM PatientLink WHERE PatientLink.PatientID = PatientID;
    DELETE FROM PatientHint WHERE PatientHint.PatientId = PatientID;
    DELETE FROM PatientFlag WHERE PatientFlag.PatientId = PatientID;
    DELETE FROM Recall WHERE Recall.PatientId = PatientID;
    DELETE FROM PatientEasyForm WHERE PatientEasyForm.PatientId = PatientID;
    DELETE FROM XRayBookEntry WHERE XRayBookEntry.PatientId = PatientID;
    DELETE FROM BVBLHMPrescription WHERE BVBLHMPrescription.PatientId = PatientID;
    DELETE r FROM Vac_VaccinationReason r JOIN Vac_Vaccination v ON v.VaccinationId = r.VaccinationId WHERE v.PatientId = PatientID;
    DELETE FROM Vac_Vaccination WHERE Vac_Vaccination.PatientId = PatientID;
    DELETE FROM Alg_Allergy WHERE Alg_Allergy.PatientId = PatientID;
    DELETE FROM PM_WaitingRoomEntry WHERE PM_WaitingRoomEntry.PatientID = PatientID;
    DELETE FROM Patient WHERE Patient.PatientID = PatientID;
END //

-- A patient's count of waiting-room entries (DataAccessPatient.GetPatientWREntriesCount, DataAccessPatient.cs:1133).
DROP PROCEDURE IF EXISTS PM_GetPatient_WREsCount //
CREATE PROCEDURE PM_GetPatient_WREsCount(IN PatientID BIGINT)
BEGIN
    SELECT COUNT(*) FROM PM_WaitingRoomEntry e WHERE e.PatientID = PatientID;
END //

-- The patients of an organisation that hold an external key, in a cost center where one is given
-- (DataAccessPatient.GetPatientsByExternalKey, DataAccessPatient.cs:1254).
DROP PROCEDURE IF EXISTS sp_GetPatientsByExternalPatientKey //
CREATE PROCEDURE sp_GetPatientsByExternalPatientKey(IN OrganisationID BIGINT, IN CostCenterId BIGINT,
    IN ExternalPatientKey VARCHAR(100))
BEGIN
    SELECT p.*, k.ExternalPatientKey, k.ExternalPatientKeyID, k.IsDefaultForXDTConnection
        FROM Patient p JOIN ExternalPatientKey k ON k.PatientID = p.PatientID
        WHERE p.OrganisationID = OrganisationID AND k.ExternalPatientKey = ExternalPatientKey
          AND (COALESCE(CostCenterId, 0) <= 0 OR k.CostCenterId IS NULL OR k.CostCenterId = CostCenterId)
        ORDER BY p.PatientID;
END //

-- A patient's external key; as default for the xDT connection it replaces the default before
-- (DataAccessPatient.CreateExternalPatientKey, DataAccessPatient.cs:1282).
DROP PROCEDURE IF EXISTS sp_CreateExternalPatientKey //
CREATE PROCEDURE sp_CreateExternalPatientKey(IN PatientID BIGINT, IN ExternalPatientKey VARCHAR(100),
    IN CostCenterId BIGINT, IN IsDefaultForXDTConnection BOOLEAN)
BEGIN
    IF COALESCE(IsDefaultForXDTConnection, FALSE) THEN
        UPDATE ExternalPatientKey k SET k.IsDefaultForXDTConnection = FALSE
            WHERE k.PatientID = PatientID AND (CostCenterId IS NULL OR k.CostCenterId <=> CostCenterId);
    END IF;
    INSERT INTO ExternalPatientKey (PatientID, CostCenterId, ExternalPatientKey, IsDefaultForXDTConnection)
        VALUES (PatientID, CostCenterId, ExternalPatientKey, COALESCE(IsDefaultForXDTConnection, FALSE));
END //

-- Removes a patient's external key by its id, else by its value
-- (DataAccessPatient.DeleteExternalPatientKey, DataAccessPatient.cs:1309).
DROP PROCEDURE IF EXISTS sp_DeleteExternalPatientKey //
CREATE PROCEDURE sp_DeleteExternalPatientKey(IN PatientID BIGINT, IN ExternalPatientKey VARCHAR(100),
    IN ExternalPatientKeyID BIGINT, IN CostCenterId BIGINT)
BEGIN
    DELETE FROM ExternalPatientKey WHERE ExternalPatientKey.PatientID = PatientID
        AND ((COALESCE(ExternalPatientKeyID, 0) > 0 AND ExternalPatientKey.ExternalPatientKeyID = ExternalPatientKeyID)
          OR (COALESCE(ExternalPatientKeyID, 0) <= 0 AND ExternalPatientKey.ExternalPatientKey = ExternalPatientKey
              AND (CostCenterId IS NULL OR ExternalPatientKey.CostCenterId <=> CostCenterId)));
END //

-- Gives a patient its patient number as external key unless it holds that key
-- (DataAccessPatient.CreateExternalPatientKeyIfNecessary, DataAccessPatient.cs:1326).
DROP PROCEDURE IF EXISTS PM_CreateExternalPatientKeyIfNecessary //
CREATE PROCEDURE PM_CreateExternalPatientKeyIfNecessary(IN PatientID BIGINT, IN ExternalPatientKey VARCHAR(100),
    IN CostCenterId BIGINT, IN IsDefaultForXDTConnection BOOLEAN)
BEGIN
    IF NOT EXISTS (SELECT 1 FROM ExternalPatientKey k WHERE k.PatientID = PatientID
            AND k.ExternalPatientKey = ExternalPatientKey AND (CostCenterId IS NULL OR k.CostCenterId <=> CostCenterId)) THEN
        CALL sp_CreateExternalPatientKey(PatientID, ExternalPatientKey, CostCenterId, IsDefaultForXDTConnection);
    END IF;
END //

-- Gives every patient (of a cost center where one is given) without an external key its patient
-- number as key (DataAccessPatient.FillUpExternalPatientKeys, DataAccessPatient.cs:1350).
DROP PROCEDURE IF EXISTS PM_FillUpExternalPatientKeys //
CREATE PROCEDURE PM_FillUpExternalPatientKeys(IN CostCenterId BIGINT)
BEGIN
    INSERT INTO ExternalPatientKey (PatientID, CostCenterId, ExternalPatientKey, IsDefaultForXDTConnection)
        SELECT p.PatientID, CostCenterId, CAST(p.PatientNumber AS CHAR), FALSE FROM Patient p
        WHERE (CostCenterId IS NULL OR p.CostCenterId = CostCenterId)
          AND NOT EXISTS (SELECT 1 FROM ExternalPatientKey k WHERE k.PatientID = p.PatientID
              AND (CostCenterId IS NULL OR k.CostCenterId <=> CostCenterId));
END //

-- A patient with all its data (DataAccessPatient.GetFullPatientByID, DataAccessPatient.cs:1368): the
-- patient, its CAVE, contacts (every linked contact but employers and relatives: 049's view,
-- 025 and 100 look for its doctors there), employments, treatment relations (the links as
-- RelationType.Doctor, 11, that AddPatientContactAssoc writes; 103 reads PatientSince as a date, a
-- link without one gives 0001-01-01 as get_employments does), the children and parents of
-- its contacts, relatives, cards and external keys.
DROP PROCEDURE IF EXISTS sp_GetFullPatientData //
CREATE PROCEDURE sp_GetFullPatientData(IN PatientID BIGINT)
BEGIN
    SELECT p.* FROM Patient p WHERE p.PatientID = PatientID;
    CALL get_cave(PatientID);
    SELECT c.* FROM ContactRow c WHERE EXISTS (SELECT 1 FROM PatientContactAssoc a
        WHERE a.ContactID = c.ContactID AND a.PatientID = PatientID)
        AND c.ContactType NOT IN (8, 33) ORDER BY c.ContactID;
    CALL get_employments(PatientID);
    SELECT c.*, a.PatientContactAssocID, a.PatientID, a.IsFamilyDoctor,
        COALESCE(a.PatientSince, CAST('0001-01-01' AS DATETIME)) AS PatientSince
        FROM PatientContactAssoc a JOIN ContactRow c ON c.ContactID = a.ContactID
        WHERE a.PatientID = PatientID AND a.RelationType = 11 AND c.ContactType NOT IN (8, 33)
        ORDER BY a.PatientContactAssocID;
    SELECT ch.* FROM PatientContactAssoc a JOIN ContactRow ch ON ch.ParentContactId = a.ContactID
        WHERE a.PatientID = PatientID;
    SELECT p.* FROM PatientContactAssoc a JOIN Contact c ON c.ContactID = a.ContactID
        JOIN ContactRow p ON p.ContactID = c.ParentContactId WHERE a.PatientID = PatientID;
    CALL get_relations(PatientID);
    SELECT k.* FROM KVK k WHERE k.PatientID = PatientID ORDER BY k.KVKID;
    SELECT k.ExternalPatientKey, k.ExternalPatientKeyID, k.IsDefaultForXDTConnection FROM ExternalPatientKey k
        WHERE k.PatientID = PatientID ORDER BY k.ExternalPatientKeyID;
END //

-- The custom colours given to an organisation's patients (DataAccessPatient.GetPatientUsedColors,
-- DataAccessPatient.cs:2004; the data layer drops the system's known colours).
DROP PROCEDURE IF EXISTS PM_GetPatientUsedColors //
CREATE PROCEDURE PM_GetPatientUsedColors()
BEGIN
    SELECT DISTINCT p.Color FROM Patient p WHERE p.Color IS NOT NULL AND p.Color <> 0 ORDER BY p.Color;
END //

-- A patient's record entries of the given system types (<ArrayOfInt><int>..</int>) in a period,
-- with their entry type and, for a form entry (system type Form, its detail the form's data row),
-- the row's printed flag and its form's name and valid-from day; any other entry (e.g. an Allergy)
-- has its type's short name and its own time as those, as 049's form search keys each row's form
-- by them (FormResolutionKey refuses an empty name and a date of DateTime.MinValue)
-- (DataAccessPatient.GetPatientFormulars, DataAccessPatient.cs:1809).
DROP PROCEDURE IF EXISTS PM_GetPatientFormulars //
CREATE PROCEDURE PM_GetPatientFormulars(IN EntryTypes TEXT, IN PatientId BIGINT, IN `From` DATETIME, IN Until DATETIME)
BEGIN
    SELECT e.PatientID AS PatientId, e.IdEntry AS IDEntry, e.IdEntryDetail AS IDEntryDetail, e.DetailTextLong,
        e.ColorMarker, e.TimeInserted, e.TimeUpdated, t.IdEntryType AS IDEntryType, t.TypeShort, t.TypeLong,
        t.Description, t.SystemType, t.ColorArgb AS ColorARGB,
        r.Printed, COALESCE(d.Name, t.TypeShort) AS FormName,
        COALESCE(d.ValidFrom, e.TimeInserted) AS FormValidFrom
        FROM PatientRecordEntry e JOIN EntryType t ON t.IdEntryType = e.IdEntryType
        LEFT JOIN DynFormRow r ON t.SystemType = 326 AND r.RowID = e.IdEntryDetail
        LEFT JOIN DynFormDefinition d ON d.ID = r.FormId
        WHERE e.PatientID = PatientId AND LOCATE(CONCAT('<int>', t.SystemType, '</int>'), COALESCE(EntryTypes, '')) > 0
          AND (`From` IS NULL OR e.TimeInserted >= `From`) AND (Until IS NULL OR e.TimeInserted <= Until)
        ORDER BY e.TimeInserted DESC, e.IdEntry DESC;
END //

-- The entry types of the given system types a patient's entries of a period have
-- (DataAccessPatient.GetPatientFormularEntryTypes, DataAccessPatient.cs:1932).
DROP PROCEDURE IF EXISTS PM_GetPatientFormularEntryTypes //
CREATE PROCEDURE PM_GetPatientFormularEntryTypes(IN EntryTypes TEXT, IN PatientId BIGINT, IN `From` DATETIME,
    IN Until DATETIME)
BEGIN
    SELECT t.IdEntryType AS IDEntryType, t.TypeShort, t.TypeLong, t.Description, t.SystemType, t.ColorArgb AS ColorARGB
        FROM EntryType t
        WHERE LOCATE(CONCAT('<int>', t.SystemType, '</int>'), COALESCE(EntryTypes, '')) > 0
          AND EXISTS (SELECT 1 FROM PatientRecordEntry e WHERE e.IdEntryType = t.IdEntryType AND e.PatientID = PatientId
              AND (`From` IS NULL OR e.TimeInserted >= `From`) AND (Until IS NULL OR e.TimeInserted <= Until))
        ORDER BY t.TypeShort;
END //

DELIMITER ;

DELIMITER //

-- Patient search with paging's parameters (DataAccessPatient.FindPatientPaging, DataAccessPatient.cs:1047,
-- 049's search through 105's FindPatientPaging): an organisation's patients, in a cost center (or the
-- cost centers' list <ArrayOfLong><long>..</long>) where given, by name and first name (beginning,
-- or exact with ExactSearch), birth day/month/year, patient number, PedV number (an external
-- patient key, the number AdditionalPatientDataView gives as "Patientennummer (PEDV)"), a card's membership or
-- historical number, a waiting room's entries (WaitingRoomID -1: those of any room, 049's list of all
-- waiting rooms; its waiting patients, the inactive ones too, as the list shows them in italics) and
-- otherwise the inactive ones only with Inactive; with the
-- first phone as TelephonePrivate, as 049's lists read it. Birth dates are stored as ddMMyyyy (the
-- date field's text) or dd.MM.yyyy; the rows carry them as ddMMyyyy, which every list of the result
-- formats. 049's search window shows them in its waiting-room list, so each row carries the
-- columns that list reads: the patient's first waiting-room entry (in the room searched; one row a
-- patient, as the paging counts) with the entry's note as Note (the list keeps it as the entry's),
-- or zeros, no note and
-- the time of the search for a patient who waits in none, the card's insurant type and whether a
-- card was read this quarter. The rows pass through a temporary table that declares IsDate, so it
-- comes as a boolean (the list casts it; a computed column would come as a number).
DROP PROCEDURE IF EXISTS PM_FindPatient //
CREATE PROCEDURE PM_FindPatient(IN OrganisationID BIGINT, IN CostCenterID BIGINT, IN Name VARCHAR(100),
    IN FirstName VARCHAR(100), IN `Year` INT, IN `Month` INT, IN `Day` INT, IN ExactSearch TINYINT,
    IN SortColumnsOrder VARCHAR(255), IN SelectedPatientID BIGINT, IN WaitingRoomID BIGINT, IN ContractMatching TINYINT,
    IN PatientID BIGINT, IN WaitingRoomCategoryID BIGINT, IN PatientNumber BIGINT, IN PedvNumber VARCHAR(50),
    IN SKT_FK4124 VARCHAR(100), IN EgkNumber VARCHAR(20), IN KVKNumber VARCHAR(20), IN Inactive TINYINT,
    IN S3CHealthInsurances TEXT, IN CostCenters TEXT)
BEGIN
    DECLARE exact BOOLEAN DEFAULT COALESCE(ExactSearch, 0) = 1;
    DROP TEMPORARY TABLE IF EXISTS FoundPatient;
    CREATE TEMPORARY TABLE FoundPatient (IsDate BOOLEAN NOT NULL)
    SELECT p.*, (SELECT d.value FROM ContactData d WHERE d.partyID = p.PatientID AND d.contactMechanismGroupingID = 20
            ORDER BY d.contactMechanismID, d.sequentialNumberForMultiple LIMIT 1) AS TelephonePrivate,
            COALESCE(e.WaitingRoomID, 0) AS WaitingRoomID, COALESCE(e.WaitingRoomEntryID, 0) AS WaitingRoomEntryID,
            COALESCE(e.Priority, 0) AS Priority, r.WaitingRoomName, u.Token, COALESCE(e.QueueNumber, 0) AS QueueNumber,
            COALESCE(e.IsDate, FALSE) AS IsDate, COALESCE(e.Time, NOW()) AS Time, 0 AS ContractExists,
            (SELECT k.InsurantType FROM KVK k WHERE k.PatientID = p.PatientID AND k.Visible ORDER BY k.KVKID DESC LIMIT 1) AS InsurantType,
            EXISTS (SELECT 1 FROM KVK k WHERE k.PatientID = p.PatientID AND YEAR(k.LastRead) = YEAR(NOW())
                AND QUARTER(k.LastRead) = QUARTER(NOW())) AS KVKInQuarter
        FROM Patient p
        LEFT JOIN PM_WaitingRoomEntry e ON e.WaitingRoomEntryID = (SELECT w.WaitingRoomEntryID FROM PM_WaitingRoomEntry w
            WHERE w.PatientID = p.PatientID AND (COALESCE(WaitingRoomID, -1) < 0 OR w.WaitingRoomID = WaitingRoomID)
            ORDER BY w.Time, w.WaitingRoomEntryID LIMIT 1)
        LEFT JOIN PM_WaitingRoom r ON r.WaitingRoomID = e.WaitingRoomID
        LEFT JOIN SecUser u ON u.PartyID = e.UserID
        WHERE (OrganisationID IS NULL OR p.OrganisationID = OrganisationID)
          AND (COALESCE(CostCenterID, 0) <= 0 OR p.CostCenterId = CostCenterID)
          AND (CostCenters IS NULL OR LOCATE(CONCAT('<long>', p.CostCenterId, '</long>'), CostCenters) > 0)
          AND (PatientID IS NULL OR p.PatientID = PatientID)
          AND (Name IS NULL OR Name = '' OR IF(exact, p.Name = Name, p.Name LIKE CONCAT(Name, '%')))
          AND (FirstName IS NULL OR FirstName = '' OR IF(exact, p.FirstName = FirstName, p.FirstName LIKE CONCAT(FirstName, '%')))
          AND (`Year` IS NULL OR YEAR(IF(p.BirthDate LIKE '__.__.____', STR_TO_DATE(p.BirthDate, '%d.%m.%Y'), STR_TO_DATE(p.BirthDate, '%d%m%Y'))) = `Year`)
          AND (`Month` IS NULL OR MONTH(IF(p.BirthDate LIKE '__.__.____', STR_TO_DATE(p.BirthDate, '%d.%m.%Y'), STR_TO_DATE(p.BirthDate, '%d%m%Y'))) = `Month`)
          AND (`Day` IS NULL OR DAYOFMONTH(IF(p.BirthDate LIKE '__.__.____', STR_TO_DATE(p.BirthDate, '%d.%m.%Y'), STR_TO_DATE(p.BirthDate, '%d%m%Y'))) = `Day`)
          AND (PatientNumber IS NULL OR p.PatientNumber = PatientNumber)
          AND (PedvNumber IS NULL OR PedvNumber = '' OR EXISTS (SELECT 1 FROM ExternalPatientKey k WHERE k.PatientID = p.PatientID
              AND k.ExternalPatientKey = PedvNumber))
          AND (EgkNumber IS NULL OR EgkNumber = '' OR EXISTS (SELECT 1 FROM KVK k WHERE k.PatientID = p.PatientID AND k.MembershipID = EgkNumber))
          AND (KVKNumber IS NULL OR KVKNumber = '' OR EXISTS (SELECT 1 FROM KVK k WHERE k.PatientID = p.PatientID
              AND (k.MembershipID = KVKNumber OR k.HistoricalKVKNumber = KVKNumber)))
          AND (WaitingRoomID IS NULL OR EXISTS (SELECT 1 FROM PM_WaitingRoomEntry e WHERE e.PatientID = p.PatientID AND (WaitingRoomID < 0 OR e.WaitingRoomID = WaitingRoomID)))
          AND (WaitingRoomCategoryID IS NULL OR EXISTS (SELECT 1 FROM PM_WaitingRoomEntry e JOIN PM_WaitingRoom w ON w.WaitingRoomID = e.WaitingRoomID
              WHERE e.PatientID = p.PatientID AND w.ParentWaitingRoomID = WaitingRoomCategoryID))
          AND (WaitingRoomID IS NOT NULL OR WaitingRoomCategoryID IS NOT NULL OR COALESCE(p.Inactive, FALSE) = (COALESCE(Inactive, 0) = 1));
    UPDATE FoundPatient SET BirthDate = REPLACE(BirthDate, '.', '');
    UPDATE FoundPatient f LEFT JOIN PM_WaitingRoomEntry e ON e.WaitingRoomEntryID = f.WaitingRoomEntryID SET f.Note = e.Note;
    SELECT * FROM FoundPatient ORDER BY Name, FirstName, PatientID;
    DROP TEMPORARY TABLE FoundPatient;
END //

-- The DMP search: a cost center's patients whose DMP case number is the one searched
-- (DataAccessPatient.FindPatientDmpPaging, DataAccessPatient.cs:1034; the case number is a
-- participation's, table DmpPatientParticipation).
DROP PROCEDURE IF EXISTS PM_FindPatient_ForDMP //
CREATE PROCEDURE PM_FindPatient_ForDMP(IN DmpFallNumber VARCHAR(50), IN CostCenterID BIGINT)
BEGIN
    SELECT p.* FROM Patient p
        WHERE (COALESCE(CostCenterID, 0) <= 0 OR p.CostCenterId = CostCenterID)
          AND EXISTS (SELECT 1 FROM DmpPatientParticipation d WHERE d.PatientId = p.PatientID AND d.DmpFallnummer = DmpFallNumber)
        ORDER BY p.Name, p.FirstName, p.PatientID;
END //

-- The contact search (DataAccessPatient.FindContactPaging, DataAccessPatient.cs:1062; 049's
-- Ärzteliste, DoctorListSearchControl): the external doctors (ContactType 10, 029
-- ContactTypes.ExternalDoctor) by name and first name's beginnings and an id.
DROP PROCEDURE IF EXISTS PM_FindContacts //
CREATE PROCEDURE PM_FindContacts(IN Name VARCHAR(100), IN FirstName VARCHAR(100), IN ContactId BIGINT,
    IN SelectedContactId BIGINT, IN SortColumnsOrder VARCHAR(255))
BEGIN
    SELECT c.* FROM ContactRow c
        WHERE c.ContactType = 10 AND (Name IS NULL OR Name = '' OR c.Name LIKE CONCAT(Name, '%'))
          AND (FirstName IS NULL OR FirstName = '' OR c.FirstName LIKE CONCAT(FirstName, '%'))
          AND (ContactId IS NULL OR c.ContactID = ContactId)
        ORDER BY c.Name, c.FirstName, c.ContactID;
END //

-- Insurance cards of an organisation's patients by the data printed on them (DataAccessPatient.FindKvk,
-- DataAccessPatient.cs:721, and FindKvksToIKList, :1727, whose IKs come as <ArrayOfString><string>..):
-- membership id, IK (or one of the IKs), cost center, card id, name, first name, birth date, VKNR
-- and historical number.
DROP PROCEDURE IF EXISTS PM_FindKvk //
CREATE PROCEDURE PM_FindKvk(IN OrganisationID BIGINT, IN CostCenterID BIGINT, IN KVKID BIGINT, IN Name VARCHAR(100),
    IN FirstName VARCHAR(100), IN IK VARCHAR(20), IN VKNR VARCHAR(10), IN MembershipID VARCHAR(20),
    IN HistoricalKVKNumber VARCHAR(20), IN `mode` INT, IN DateOfBirth VARCHAR(10), IN IKs TEXT)
BEGIN
    SELECT k.* FROM KVK k JOIN Patient p ON p.PatientID = k.PatientID
        WHERE (OrganisationID IS NULL OR p.OrganisationID = OrganisationID)
          AND (COALESCE(CostCenterID, 0) <= 0 OR p.CostCenterId = CostCenterID)
          AND (KVKID IS NULL OR k.KVKID = KVKID)
          AND (Name IS NULL OR k.Name = Name) AND (FirstName IS NULL OR k.FirstName = FirstName)
          AND (IK IS NULL OR IK = '' OR k.IK = IK)
          AND (IKs IS NULL OR LOCATE(CONCAT('<string>', k.IK, '</string>'), IKs) > 0)
          AND (VKNR IS NULL OR k.VKNR = VKNR) AND (MembershipID IS NULL OR k.MembershipID = MembershipID)
          AND (HistoricalKVKNumber IS NULL OR k.HistoricalKVKNumber = HistoricalKVKNumber)
          AND (DateOfBirth IS NULL OR k.DateOfBirth = DateOfBirth)
        ORDER BY k.LastRead DESC, k.KVKID DESC;
END //

-- The IKs of the cost carriers that an insurer (VKNR) took in (AufnehmenderKt_Fk2028)
-- (DataAccessPatient.FindSubVkNrIk, DataAccessPatient.cs:766).
DROP PROCEDURE IF EXISTS PM_FindSubVkNrIk //
CREATE PROCEDURE PM_FindSubVkNrIk(IN InVkNr VARCHAR(10))
BEGIN
    SELECT DISTINCT i.Ik_Fk2003 AS IK FROM KT_Stammsatz s JOIN KT_Ik i ON i.STAMMSATZ_GUID = s.STAMMSATZ_GUID
        WHERE s.AufnehmenderKt_Fk2028 = InVkNr ORDER BY i.Ik_Fk2003;
END //

-- The IKs of an insurer (VKNR) valid on a day (DataAccessPatient.GetAllIKsForVKNR, DataAccessPatient.cs:1676).
DROP PROCEDURE IF EXISTS PM_GetAllIKsForVKNR //
CREATE PROCEDURE PM_GetAllIKsForVKNR(IN VKNR VARCHAR(10), IN `date` DATETIME)
BEGIN
    SELECT DISTINCT i.Ik_Fk2003 AS IKNr FROM KT_Stammsatz s JOIN KT_Ik i ON i.STAMMSATZ_GUID = s.STAMMSATZ_GUID
        WHERE s.AbrechnungsVknr_Fk2001 = VKNR
          AND (`date` IS NULL OR ((i.GueltigkeitszeitraumIkAnfang_Fk2027 IS NULL OR i.GueltigkeitszeitraumIkAnfang_Fk2027 <= `date`)
              AND (i.GueltigkeitszeitraumIkEnde_Fk2033 IS NULL OR i.GueltigkeitszeitraumIkEnde_Fk2033 >= `date`)))
        ORDER BY i.Ik_Fk2003;
END //

-- Insurance cards (105's KvkService over 103/src/PatientManagement/DataAccessKvk.cs).

-- A new patient made from a card read, and the card: one row holding both (the patient's columns,
-- then the card's) (DataAccessKvk.CreateNewPatientAndKvk, DataAccessKvk.cs:504).
DROP PROCEDURE IF EXISTS PM_CreatePatientAndKvk //
CREATE PROCEDURE PM_CreatePatientAndKvk(IN OrganisationID BIGINT, IN AddressCode VARCHAR(20), IN BirthDate VARCHAR(10),
    IN City VARCHAR(100), IN Country VARCHAR(50), IN FirstName VARCHAR(100), IN Name VARCHAR(100), IN NameAffix VARCHAR(50),
    IN Title VARCHAR(50), IN ZipCode VARCHAR(20), IN Gender SMALLINT, IN Street VARCHAR(100), IN Hausnummer VARCHAR(20),
    IN AnschriftZusatz VARCHAR(100), IN Vorsatzwort VARCHAR(50), IN Postfach VARCHAR(20), IN PostfachCity VARCHAR(100),
    IN PostfachWLC VARCHAR(10), IN PostfachZipCode VARCHAR(20), IN Visible BOOLEAN, IN HaseEB BOOLEAN,
    IN PatientID BIGINT, IN KVKID BIGINT, IN CostCenterID BIGINT, IN CardType SMALLINT, IN MembershipID VARCHAR(20),
    IN HistoricalKVKNumber VARCHAR(20), IN KVName VARCHAR(100), IN Versichertenstatus VARCHAR(10),
    IN Statusergaenzung VARCHAR(10), IN IK VARCHAR(20), IN ValidUntil DATETIME, IN LastRead DATETIME, IN Quarter DATETIME,
    IN VKNR VARCHAR(10), IN WOP VARCHAR(10), IN WLC VARCHAR(10), IN IsApproved BOOLEAN, IN ApprovalDate DATETIME, IN ReaderApprovalNumber VARCHAR(50),
    IN IsIntercepted BOOLEAN, IN InsuranceType INT, IN InsurantType INT, IN CDMVersion VARCHAR(20), IN ValidFrom DATETIME,
    IN BesPersonengruppe INT, IN DmpKennzeichen INT, IN OriginalKVName VARCHAR(100), IN IsDmpParticipant BOOLEAN,
    IN DefaultPhoneType BIGINT, IN DefaultPhoneID BIGINT)
BEGIN
    DECLARE newNumber BIGINT;
    DECLARE newPatient BIGINT;
    DECLARE newCard BIGINT;
    SELECT COALESCE(MAX(p.PatientNumber), 0) + 1 INTO newNumber FROM Patient p WHERE p.OrganisationID = OrganisationID;
    INSERT INTO Patient (PatientNumber, PatientGuid, OrganisationID, CostCenterId, AddressCode, BirthDate, City, Country,
        FirstName, Name, NameAffix, Title, ZipCode, Gender, Street, Hausnummer, AnschriftZusatz, Vorsatzwort, Postfach,
        PostfachCity, PostfachWLC, PostfachZipCode, IsDmpParticipant, DefaultPhoneType, DefaultPhoneID, PatientSince)
        VALUES (newNumber, UUID(), OrganisationID, COALESCE(CostCenterID, 0), AddressCode, BirthDate, City, Country,
            FirstName, Name, NameAffix, Title, ZipCode, Gender, Street, Hausnummer, AnschriftZusatz, Vorsatzwort, Postfach,
            PostfachCity, PostfachWLC, PostfachZipCode, COALESCE(IsDmpParticipant, FALSE), DefaultPhoneType, DefaultPhoneID, NOW());
    SET newPatient = LAST_INSERT_ID();
    INSERT INTO KVK (PatientID, CostCenterID, CardType, MembershipID, HistoricalKVKNumber, KVName, Versichertenstatus,
        Statusergaenzung, IK, ValidUntil, LastRead, Quarter, VKNR, WOP, WLC, IsApproved, ApprovalDate, ReaderApprovalNumber, IsIntercepted,
        InsuranceType, InsurantType, CDMVersion, ValidFrom, BesPersonengruppe, DmpKennzeichen, OriginalKVName, City, Country,
        DateOfBirth, FirstName, Name, NameAffix, ZipCode, Title, Gender, Street, Hausnummer, AnschriftZusatz, Vorsatzwort,
        Postfach, PostfachCity, PostfachWLC, PostfachZipCode, Visible, HaseEB)
        VALUES (newPatient, CostCenterID, CardType, MembershipID, HistoricalKVKNumber, KVName, Versichertenstatus,
        Statusergaenzung, IK, ValidUntil, LastRead, Quarter, VKNR, WOP, WLC, IsApproved, ApprovalDate, ReaderApprovalNumber, IsIntercepted,
        InsuranceType, InsurantType, CDMVersion, ValidFrom, BesPersonengruppe, DmpKennzeichen, OriginalKVName, City, Country,
        BirthDate, FirstName, Name, NameAffix, ZipCode, Title, Gender, Street, Hausnummer, AnschriftZusatz, Vorsatzwort,
        Postfach, PostfachCity, PostfachWLC, PostfachZipCode, COALESCE(Visible, TRUE), HaseEB);
    SET newCard = LAST_INSERT_ID();
    SELECT p.*, k.* FROM Patient p JOIN KVK k ON k.PatientID = p.PatientID WHERE k.KVKID = newCard;
END //

-- Changes a card (DataAccessKvk.UpdateKVK, DataAccessKvk.cs:541); an import date left out stays.
DROP PROCEDURE IF EXISTS PM_UpdateKvk //
CREATE PROCEDURE PM_UpdateKvk(IN KVKID BIGINT, IN PatientID BIGINT, IN CostCenterID BIGINT, IN CardType SMALLINT,
    IN MembershipID VARCHAR(20), IN HistoricalKVKNumber VARCHAR(20), IN KVName VARCHAR(100),
    IN Versichertenstatus VARCHAR(10), IN Statusergaenzung VARCHAR(10), IN IK VARCHAR(20),
    IN ValidUntil DATETIME, IN LastRead DATETIME, IN Quarter DATETIME, IN VKNR VARCHAR(10),
    IN WOP VARCHAR(10), IN WLC VARCHAR(10), IN IsApproved BOOLEAN, IN ApprovalDate DATETIME, IN ReaderApprovalNumber VARCHAR(50),
    IN IsIntercepted BOOLEAN, IN InsuranceType INT, IN InsurantType INT, IN CDMVersion VARCHAR(20),
    IN ValidFrom DATETIME, IN BesPersonengruppe INT, IN DmpKennzeichen INT, IN OriginalKVName VARCHAR(100),
    IN City VARCHAR(100), IN Country VARCHAR(50), IN DateOfBirth VARCHAR(10), IN FirstName VARCHAR(100),
    IN Name VARCHAR(100), IN NameAffix VARCHAR(50), IN ZipCode VARCHAR(20), IN ZipCodeSubstitute VARCHAR(20),
    IN Title VARCHAR(50), IN Gender SMALLINT, IN ImportDate DATETIME, IN Street VARCHAR(100),
    IN Hausnummer VARCHAR(20), IN AnschriftZusatz VARCHAR(100), IN Vorsatzwort VARCHAR(50),
    IN Postfach VARCHAR(20), IN PostfachCity VARCHAR(100), IN PostfachWLC VARCHAR(10),
    IN PostfachZipCode VARCHAR(20), IN Visible BOOLEAN, IN HaseEB BOOLEAN)
BEGIN
    UPDATE KVK k SET k.CostCenterID = CostCenterID, k.CardType = CardType, k.MembershipID = MembershipID,
        k.HistoricalKVKNumber = HistoricalKVKNumber, k.KVName = KVName, k.Versichertenstatus = Versichertenstatus,
        k.Statusergaenzung = Statusergaenzung, k.IK = IK, k.ValidUntil = ValidUntil, k.LastRead = LastRead,
        k.Quarter = Quarter, k.VKNR = VKNR, k.WOP = WOP, k.WLC = WLC, k.IsApproved = IsApproved, k.ApprovalDate = ApprovalDate,
        k.ReaderApprovalNumber = ReaderApprovalNumber, k.IsIntercepted = IsIntercepted, k.InsuranceType = InsuranceType,
        k.InsurantType = InsurantType, k.CDMVersion = CDMVersion, k.ValidFrom = ValidFrom,
        k.BesPersonengruppe = BesPersonengruppe, k.DmpKennzeichen = DmpKennzeichen, k.OriginalKVName = OriginalKVName,
        k.City = City, k.Country = Country, k.DateOfBirth = DateOfBirth, k.FirstName = FirstName, k.Name = Name,
        k.NameAffix = NameAffix, k.ZipCode = ZipCode, k.ZipCodeSubstitute = ZipCodeSubstitute, k.Title = Title,
        k.Gender = Gender, k.ImportDate = COALESCE(ImportDate, k.ImportDate), k.Street = Street, k.Hausnummer = Hausnummer,
        k.AnschriftZusatz = AnschriftZusatz, k.Vorsatzwort = Vorsatzwort, k.Postfach = Postfach,
        k.PostfachCity = PostfachCity, k.PostfachWLC = PostfachWLC, k.PostfachZipCode = PostfachZipCode,
        k.Visible = COALESCE(Visible, TRUE), k.HaseEB = HaseEB
        WHERE k.KVKID = KVKID;
END //

-- Removes a patient's card (DataAccessKvk.DeleteKVK, DataAccessKvk.cs:555).
DROP PROCEDURE IF EXISTS PM_DeleteKVK //
CREATE PROCEDURE PM_DeleteKVK(IN KVKID BIGINT, IN PatientId BIGINT)
BEGIN
    DELETE FROM KVK WHERE KVK.KVKID = KVKID AND (PatientId IS NULL OR KVK.PatientID = PatientId);
END //

-- Removes a card's online check records (DataAccessKvk.DeleteVSDMetada, DataAccessKvk.cs:567).
DROP PROCEDURE IF EXISTS PM_DeleteInsuranceCardVSDForKVK //
CREATE PROCEDURE PM_DeleteInsuranceCardVSDForKVK(IN KVKID BIGINT)
BEGIN
    DELETE FROM InsuranceCardVSD WHERE InsuranceCardVSD.KVKID = KVKID;
END //

-- The online check records of the cards of one insurant (membership id) made in a day's quarter,
-- the newest first (DataAccessKvk.GetPruefungsnachweiseByVNrAndDate, DataAccessKvk.cs:343).
DROP PROCEDURE IF EXISTS PM_GetInsuranceCardVSDByVNrAndDate //
CREATE PROCEDURE PM_GetInsuranceCardVSDByVNrAndDate(IN VersichertenID VARCHAR(20), IN QuarterDate DATETIME)
BEGIN
    SELECT v.* FROM InsuranceCardVSD v JOIN KVK k ON k.KVKID = v.KVKID
        WHERE k.MembershipID = VersichertenID AND YEAR(v.TimestampVSDUpdate) = YEAR(QuarterDate)
          AND QUARTER(v.TimestampVSDUpdate) = QUARTER(QuarterDate)
        ORDER BY v.TimestampVSDUpdate DESC, v.IC_VSDM_ID DESC;
END //

-- Patient merge (DataAccessPatient.cs:2153-2301, 049's merge wizard through 105): a dissolving card
-- of the same IK ends on the date given (or goes where none is given) and its check records go
-- to the remaining card; of another IK it is blocked from the date on (its validity ends).
DROP PROCEDURE IF EXISTS PM_MergeInsurancecardsSameIK //
CREATE PROCEDURE PM_MergeInsurancecardsSameIK(IN DissolvingKVKId BIGINT, IN RemainingKVKId BIGINT, IN ValidUntilDate DATETIME)
BEGIN
    UPDATE InsuranceCardVSD v SET v.KVKID = RemainingKVKId WHERE v.KVKID = DissolvingKVKId;
    IF ValidUntilDate IS NULL THEN
        DELETE FROM KVK WHERE KVK.KVKID = DissolvingKVKId;
    ELSE
        UPDATE KVK k SET k.ValidUntil = ValidUntilDate,
            k.PatientID = (SELECT r.PatientID FROM (SELECT * FROM KVK) r WHERE r.KVKID = RemainingKVKId)
            WHERE k.KVKID = DissolvingKVKId;
    END IF;
END //

DROP PROCEDURE IF EXISTS PM_MergeInsurancecardsDifferentIKs //
CREATE PROCEDURE PM_MergeInsurancecardsDifferentIKs(IN DissolvingKVKId BIGINT, IN RemainingKVKId BIGINT, IN BlockDate DATETIME)
BEGIN
    UPDATE KVK k SET k.ValidUntil = COALESCE(BlockDate, NOW()),
        k.PatientID = (SELECT r.PatientID FROM (SELECT * FROM KVK) r WHERE r.KVKID = RemainingKVKId)
        WHERE k.KVKID = DissolvingKVKId;
END //

-- Moves what is held under the old patient's id to the new patient: cards, record entries, Scheine,
-- keys, contacts' links and the patient data of the patient management tables.
DROP PROCEDURE IF EXISTS PM_MergeSubtables //
CREATE PROCEDURE PM_MergeSubtables(IN OldPatientId BIGINT, IN NewPatientId BIGINT)
BEGIN
    UPDATE KVK SET PatientID = NewPatientId WHERE PatientID = OldPatientId;
    UPDATE PatientRecordEntry SET PatientID = NewPatientId WHERE PatientID = OldPatientId;
    UPDATE Schein SET PatientId = NewPatientId WHERE PatientId = OldPatientId;
    UPDATE ExternalPatientKey SET PatientID = NewPatientId WHERE PatientID = OldPatientId;
    UPDATE PatientContactAssoc SET PatientID = NewPatientId WHERE PatientID = OldPatientId;
    UPDATE PatientExemption SET PatientID = NewPatientId WHERE PatientID = OldPatientId;
    UPDATE PM_EmploymentState SET PatientId = NewPatientId WHERE PatientId = OldPatientId;
    UPDATE PatientHistoryEntry SET PatientID = NewPatientId WHERE PatientID = OldPatientId;
    UPDATE PatientLink SET PatientID = NewPatientId WHERE PatientID = OldPatientId;
    UPDATE PatientHint SET PatientId = NewPatientId WHERE PatientId = OldPatientId;
    UPDATE PatientFlag SET PatientId = NewPatientId WHERE PatientId = OldPatientId;
    UPDATE Recall SET PatientId = NewPatientId WHERE PatientId = OldPatientId;
    UPDATE PatientEasyForm SET PatientId = NewPatientId WHERE PatientId = OldPatientId;
    UPDATE XRayBookEntry SET PatientId = NewPatientId WHERE PatientId = OldPatientId;
    UPDATE BVBLHMPrescription SET PatientId = NewPatientId WHERE PatientId = OldPatientId;
    UPDATE Alg_Allergy SET PatientId = NewPatientId WHERE PatientId = OldPatientId;
    UPDATE Vac_Vaccination SET PatientId = NewPatientId WHERE PatientId = OldPatientId;
    UPDATE PM_WaitingRoomEntry SET PatientID = NewPatientId WHERE PatientID = OldPatientId;
    IF NOT EXISTS (SELECT 1 FROM PM_Cave c WHERE c.PatientID = NewPatientId) THEN
        UPDATE PM_Cave SET PatientID = NewPatientId WHERE PatientID = OldPatientId;
    END IF;
END //

-- The old patient's own row goes when the merge is done (only its id is given).
DROP PROCEDURE IF EXISTS PM_MergePatientTable //
CREATE PROCEDURE PM_MergePatientTable(IN OldPatientId BIGINT)
BEGIN
    CALL delete_patient(OldPatientId);
END //

-- The old Schein's services, diagnoses' visits and IV detail go to the new Schein, the old one is
-- marked deleted.
DROP PROCEDURE IF EXISTS PM_MergeScheine //
CREATE PROCEDURE PM_MergeScheine(IN OldScheinId BIGINT, IN NewScheinId BIGINT)
BEGIN
    UPDATE Leistung SET ScheinId = NewScheinId WHERE ScheinId = OldScheinId;
    UPDATE PatientVisit SET IdSchein = NewScheinId WHERE IdSchein = OldScheinId;
    UPDATE Schein SET deleted = TRUE WHERE ScheinId = OldScheinId;
END //

-- Moves a patient with its cards and record entries to another cost center; answers the rows
-- changed (DataAccessPatient.MovePatientToOtherCostCenter, DataAccessPatient.cs:2240).
DROP PROCEDURE IF EXISTS PM_MovePatientToOtherCostCenter //
CREATE PROCEDURE PM_MovePatientToOtherCostCenter(IN CostCenterIdOld BIGINT, IN CostCenterIdNew BIGINT, IN PatientId BIGINT)
BEGIN
    UPDATE Patient p SET p.CostCenterId = CostCenterIdNew WHERE p.PatientID = PatientId AND p.CostCenterId = CostCenterIdOld;
    UPDATE KVK k SET k.CostCenterID = CostCenterIdNew WHERE k.PatientID = PatientId AND k.CostCenterID = CostCenterIdOld;
    UPDATE PatientRecordEntry e SET e.CostCenterId = CostCenterIdNew WHERE e.PatientID = PatientId AND e.CostCenterId = CostCenterIdOld;
    UPDATE Schein s SET s.PraxisId = CostCenterIdNew WHERE s.PatientId = PatientId AND s.PraxisId = CostCenterIdOld AND NOT s.Abgerechnet;
END //

-- The documents to sign of a cost center (and care provider) made in a period, newest first
-- (DataAccessPatient.DigMusGetList, DataAccessPatient.cs:2380): the record entries of the signed
-- document types (XDocument 888 and 112), their kind given by the entry's system type; no table
-- holds signing, printing or sending dates yet, so they are empty.
DROP PROCEDURE IF EXISTS DigMus_Get //
CREATE PROCEDURE DigMus_Get(IN CareProviderId BIGINT, IN CostCenterId BIGINT, IN DateFrom DATETIME, IN DateUntil DATETIME,
    IN State INT, IN DocumentType INT)
BEGIN
    SELECT e.IdEntry AS RowId, e.IdEntry AS IDEntry, e.IdEntryDetail AS IDEntryDetail, e.CareProviderId, e.CostCenterId,
        t.SystemType, e.TimeInserted, e.TimeInserted AS CreatedDate, e.DetailTextShort, p.PatientID AS PatientId,
        p.Name, p.FirstName, p.PatientNumber, p.BirthDate
        FROM PatientRecordEntry e JOIN EntryType t ON t.IdEntryType = e.IdEntryType JOIN Patient p ON p.PatientID = e.PatientID
        WHERE t.SystemType IN (888, 112)
          AND (COALESCE(CostCenterId, 0) <= 0 OR e.CostCenterId = CostCenterId)
          AND (COALESCE(CareProviderId, 0) <= 0 OR e.CareProviderId = CareProviderId)
          AND (DateFrom IS NULL OR e.TimeInserted >= DateFrom) AND (DateUntil IS NULL OR e.TimeInserted <= DateUntil)
          AND (COALESCE(DocumentType, 0) = 0 OR (t.SystemType = 888 AND DocumentType = 0) OR (t.SystemType = 112 AND DocumentType = 3))
        ORDER BY e.TimeInserted DESC, e.IdEntry DESC;
END //

-- Waiting rooms (105's WaitingRoomService over 103/src/PatientManagement/DataAccessWaitingRoom.cs).

-- A new waiting room, or the stored one of the id given (069's room and category edits save through
-- CreateWaitingRoom as well); gives its id (DataAccessWaitingRoom.CreateWaitingRoom, DataAccessWaitingRoom.cs:149).
DROP PROCEDURE IF EXISTS PM_WR_CreateWR //
CREATE PROCEDURE PM_WR_CreateWR(IN WaitingRoomID BIGINT, IN IsActive BOOLEAN, IN ClearEveryDay BOOLEAN,
    IN Description VARCHAR(500), IN WaitingRoomName VARCHAR(200), IN ClearAfterCall BOOLEAN, IN ParentWaitingRoomID BIGINT,
    IN IsCategory BOOLEAN, IN IsSchedule BOOLEAN, IN Sorting INT, IN OrganisationID BIGINT, IN CostCenterId BIGINT,
    IN CostCenterAnnexId BIGINT, IN Is_eTSWaitingRoom BOOLEAN)
BEGIN
  IF EXISTS (SELECT 1 FROM PM_WaitingRoom r WHERE r.WaitingRoomID = WaitingRoomID) THEN
    UPDATE PM_WaitingRoom r SET r.ParentWaitingRoomID = ParentWaitingRoomID, r.WaitingRoomName = WaitingRoomName,
        r.Description = Description, r.IsActive = COALESCE(IsActive, TRUE), r.ClearEveryDay = COALESCE(ClearEveryDay, FALSE),
        r.ClearAfterCall = COALESCE(ClearAfterCall, FALSE), r.IsCategory = COALESCE(IsCategory, FALSE),
        r.IsSchedule = COALESCE(IsSchedule, FALSE), r.Sorting = Sorting, r.OrganisationID = OrganisationID,
        r.CostCenterId = CostCenterId, r.CostCenterAnnexId = CostCenterAnnexId,
        r.Is_eTSWaitingRoom = COALESCE(Is_eTSWaitingRoom, FALSE)
      WHERE r.WaitingRoomID = WaitingRoomID;
    SELECT WaitingRoomID;
  ELSE
    INSERT INTO PM_WaitingRoom (ParentWaitingRoomID, WaitingRoomName, Description, IsActive, ClearEveryDay, ClearAfterCall,
        IsCategory, IsSchedule, Sorting, OrganisationID, CostCenterId, CostCenterAnnexId, Is_eTSWaitingRoom)
        VALUES (ParentWaitingRoomID, WaitingRoomName, Description, COALESCE(IsActive, TRUE), COALESCE(ClearEveryDay, FALSE),
            COALESCE(ClearAfterCall, FALSE), COALESCE(IsCategory, FALSE), COALESCE(IsSchedule, FALSE), Sorting,
            OrganisationID, CostCenterId, CostCenterAnnexId, COALESCE(Is_eTSWaitingRoom, FALSE));
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
  END IF;
END //

-- A patient put into a waiting room, with the day's next queue number of the room
-- (DataAccessWaitingRoom.CreateWaitingRoomEntry, DataAccessWaitingRoom.cs:174).
DROP PROCEDURE IF EXISTS PM_WR_CreateWRE //
CREATE PROCEDURE PM_WR_CreateWRE(IN WaitingRoomEntryID BIGINT, IN WaitingRoomID BIGINT, IN PatientID BIGINT,
    IN Priority SMALLINT, IN Note VARCHAR(1000), IN Time DATETIME, IN UserID BIGINT, IN IsDate BOOLEAN)
BEGIN
    INSERT INTO PM_WaitingRoomEntry (WaitingRoomID, PatientID, Time, Priority, Note, UserID, QueueNumber, IsDate)
        SELECT WaitingRoomID, PatientID, COALESCE(Time, NOW()), COALESCE(Priority, 0), Note, COALESCE(UserID, 0),
            COALESCE(MAX(e.QueueNumber), 0) + 1, COALESCE(IsDate, FALSE)
        FROM (SELECT 1) one LEFT JOIN PM_WaitingRoomEntry e ON e.WaitingRoomID = WaitingRoomID AND DATE(e.Time) = DATE(COALESCE(Time, NOW()));
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

-- Changes a waiting-room entry's priority, note, time and appointment flag
-- (DataAccessWaitingRoom.UpdateWaitingRoomEntry, DataAccessWaitingRoom.cs:192).
DROP PROCEDURE IF EXISTS PM_WR_UpdateWRE //
CREATE PROCEDURE PM_WR_UpdateWRE(IN WaitingRoomEntryID BIGINT, IN Priority SMALLINT, IN Note VARCHAR(1000),
    IN Time DATETIME, IN IsDate BOOLEAN)
BEGIN
    UPDATE PM_WaitingRoomEntry e SET e.Priority = COALESCE(Priority, 0), e.Note = Note, e.Time = COALESCE(Time, e.Time),
        e.IsDate = COALESCE(IsDate, FALSE) WHERE e.WaitingRoomEntryID = WaitingRoomEntryID;
END //

-- Removes a waiting room with its entries and its rooms beneath (DataAccessWaitingRoom.DeleteWaitingRoom,
-- DataAccessWaitingRoom.cs:248).
DROP PROCEDURE IF EXISTS PM_WR_DeleteWR //
CREATE PROCEDURE PM_WR_DeleteWR(IN WaitingRoomID BIGINT)
BEGIN
    DELETE e FROM PM_WaitingRoomEntry e JOIN PM_WaitingRoom w ON w.WaitingRoomID = e.WaitingRoomID
        WHERE w.WaitingRoomID = WaitingRoomID OR w.ParentWaitingRoomID = WaitingRoomID;
    DELETE FROM PM_WaitingRoom WHERE PM_WaitingRoom.ParentWaitingRoomID = WaitingRoomID;
    DELETE FROM PM_WaitingRoom WHERE PM_WaitingRoom.WaitingRoomID = WaitingRoomID;
END //

-- A patient's entry in a waiting room (DataAccessWaitingRoom.GetWaitingRoomEntry, DataAccessWaitingRoom.cs:273).
DROP PROCEDURE IF EXISTS PM_WR_GetWRE //
CREATE PROCEDURE PM_WR_GetWRE(IN PatientID BIGINT, IN WaitingRoomID BIGINT)
BEGIN
    SELECT e.* FROM PM_WaitingRoomEntry e WHERE e.PatientID = PatientID AND e.WaitingRoomID = WaitingRoomID
        ORDER BY e.Time LIMIT 1;
END //

-- The count of a waiting room's entries (DataAccessWaitingRoom.GetWaitingRoomEntriesCount, DataAccessWaitingRoom.cs:308).
DROP PROCEDURE IF EXISTS PM_WR_GetWREsCount //
CREATE PROCEDURE PM_WR_GetWREsCount(IN WaitingRoomID BIGINT)
BEGIN
    SELECT COUNT(*) FROM PM_WaitingRoomEntry e WHERE e.WaitingRoomID = WaitingRoomID;
END //

-- Takes a patient out of a waiting room (DataAccessWaitingRoom.RemovePatientFromWaitingRoom, DataAccessWaitingRoom.cs:335).
DROP PROCEDURE IF EXISTS PM_WR_RemovePatientFromWR //
CREATE PROCEDURE PM_WR_RemovePatientFromWR(IN PatientID BIGINT, IN WaitingRoomID BIGINT)
BEGIN
    DELETE FROM PM_WaitingRoomEntry WHERE PM_WaitingRoomEntry.PatientID = PatientID
        AND PM_WaitingRoomEntry.WaitingRoomID = WaitingRoomID;
END //

-- Whether a waiting room is cleared when its patient is called (DataAccessWaitingRoom.GetWaitingRoomIsClearAfterCall,
-- DataAccessWaitingRoom.cs:347).
DROP PROCEDURE IF EXISTS PM_WR_GetClearAfterCall //
CREATE PROCEDURE PM_WR_GetClearAfterCall(IN WaitingRoomID BIGINT)
BEGIN
    SELECT COALESCE((SELECT w.ClearAfterCall FROM PM_WaitingRoom w WHERE w.WaitingRoomID = WaitingRoomID), FALSE);
END //

-- Sets a waiting-room entry's priority (DataAccessWaitingRoom.UpdatePriority, DataAccessWaitingRoom.cs:363).
DROP PROCEDURE IF EXISTS PM_WR_UpdatePriority //
CREATE PROCEDURE PM_WR_UpdatePriority(IN Priority SMALLINT, IN WaitingRoomEntryID BIGINT)
BEGIN
    UPDATE PM_WaitingRoomEntry e SET e.Priority = COALESCE(Priority, 0) WHERE e.WaitingRoomEntryID = WaitingRoomEntryID;
END //

-- Sets a waiting room's place in the list (DataAccessWaitingRoom.UpdateSorting, DataAccessWaitingRoom.cs:378).
DROP PROCEDURE IF EXISTS PM_WR_UpdateSorting //
CREATE PROCEDURE PM_WR_UpdateSorting(IN WaitingRoomID BIGINT, IN Sorting INT)
BEGIN
    UPDATE PM_WaitingRoom w SET w.Sorting = Sorting WHERE w.WaitingRoomID = WaitingRoomID;
END //

-- A care provider's IV Scheine of a patient under a contract (ScheinDataAccess.GetAllIvScheineOfPatientAndCareProviderParticipation,
-- 103/src/ScheinManagement/ScheinDataAccess.cs:2510; 005's HzV accounting): those whose IV detail
-- names a participation of the patient in the care provider's contract of that name.
DROP PROCEDURE IF EXISTS sp_GetAllIvScheineOfCareProviderPatientAndContract //
CREATE PROCEDURE sp_GetAllIvScheineOfCareProviderPatientAndContract(IN CareProviderId BIGINT, IN PatientId BIGINT,
    IN IdentifyingName VARCHAR(100))
BEGIN
    SELECT s.* FROM ScheinRow s JOIN IvScheinDetail d ON d.IvScheinId = s.ScheinDetailId
        JOIN HA_Patient_Contract pc ON pc.PartyID = d.PatientContractId
        JOIN HA_CareProvider_Contract cc ON cc.PartyID = pc.CareProvider_ContractID
        WHERE s.PatientId = PatientId AND NOT s.deleted AND s.ScheinType = 10
          AND cc.CareProviderId = CareProviderId AND cc.IdentifyingName = IdentifyingName
        ORDER BY s.CreationDate, s.ScheinId;
END //

DELIMITER ;

DELIMITER //

-- =======================================================================================
-- KIM accounts and mails, signed documents, KV-Connect, accounting and analyses
-- procedures that a served call reaches (tables at the end of schema.sql).
-- =======================================================================================

-- KIM (103 DataAccessKIM through 008's KIMService and MedicalMessageService). An account's
-- connector context is read from ssc_Connector_Context; a mail's signed document from
-- TISignedDocument (the document that names the mail).
CREATE PROCEDURE kim_GetAccountInfosForCareProvider(IN CareProviderID BIGINT)
BEGIN
    SELECT a.KIMAccountID, a.CareProviderID, a.KIMMailBoxAddress, a.Passwort, a.AccountFriendlyName,
        a.KIM_CM_DomainAddress, a.KIM_CM_HostnameOrIP, a.KIM_CM_PortPOP3, a.KIM_CM_PortSMTP,
        a.RelaxServerCertificateValidation, a.ConnectorContextID, c.ContextName, c.MandantID,
        c.ClientSystemID, c.WorkplaceID, c.UserID
        FROM KIMAccount a LEFT JOIN ssc_Connector_Context c ON c.ConnectorContextID = a.ConnectorContextID
        WHERE a.CareProviderID = CareProviderID ORDER BY a.KIMAccountID;
END //

-- One account a care provider: changed where the care provider has one, else added.
CREATE PROCEDURE kim_SaveAccountInfos(IN CareProviderID BIGINT, IN ConnectorContextID BIGINT,
    IN KIMMailBoxAddress VARCHAR(200), IN Passwort VARCHAR(200), IN KIM_CM_DomainAddress VARCHAR(200),
    IN KIM_CM_HostnameOrIP VARCHAR(200), IN KIM_CM_PortPOP3 INT, IN KIM_CM_PortSMTP INT,
    IN RelaxServerCertificateValidation BOOLEAN)
BEGIN
    IF EXISTS (SELECT 1 FROM KIMAccount a WHERE a.CareProviderID = CareProviderID) THEN
        UPDATE KIMAccount a SET a.ConnectorContextID = NULLIF(ConnectorContextID, 0),
            a.KIMMailBoxAddress = KIMMailBoxAddress, a.Passwort = Passwort,
            a.KIM_CM_DomainAddress = KIM_CM_DomainAddress, a.KIM_CM_HostnameOrIP = KIM_CM_HostnameOrIP,
            a.KIM_CM_PortPOP3 = KIM_CM_PortPOP3, a.KIM_CM_PortSMTP = KIM_CM_PortSMTP,
            a.RelaxServerCertificateValidation = RelaxServerCertificateValidation
            WHERE a.CareProviderID = CareProviderID;
    ELSE
        INSERT INTO KIMAccount (CareProviderID, ConnectorContextID, KIMMailBoxAddress, Passwort,
            KIM_CM_DomainAddress, KIM_CM_HostnameOrIP, KIM_CM_PortPOP3, KIM_CM_PortSMTP,
            RelaxServerCertificateValidation)
            VALUES (CareProviderID, NULLIF(ConnectorContextID, 0), KIMMailBoxAddress, Passwort,
            KIM_CM_DomainAddress, KIM_CM_HostnameOrIP, KIM_CM_PortPOP3, KIM_CM_PortSMTP,
            RelaxServerCertificateValidation);
    END IF;
END //

CREATE PROCEDURE kim_DeleteKIMAccountInfosForCareProvider(IN CareProviderID BIGINT)
BEGIN
    DELETE FROM KIMAccount WHERE KIMAccount.CareProviderID = CareProviderID;
END //

CREATE PROCEDURE kim_GetPraxisAccountInfosForCostCenter(IN CostCenterId BIGINT)
BEGIN
    SELECT a.KIMPraxisAccountID, a.CostCenterId, a.KIMMailBoxAddress, a.Passwort, a.AccountFriendlyName,
        a.KIM_CM_DomainAddress, a.KIM_CM_HostnameOrIP, a.KIM_CM_PortPOP3, a.KIM_CM_PortSMTP,
        a.RelaxServerCertificateValidation, a.ConnectorContextID, c.ContextName, c.MandantID,
        c.ClientSystemID, c.WorkplaceID, c.UserID
        FROM KIMPraxisAccount a LEFT JOIN ssc_Connector_Context c ON c.ConnectorContextID = a.ConnectorContextID
        WHERE a.CostCenterId = CostCenterId ORDER BY a.KIMPraxisAccountID;
END //

-- One practice account a cost center: changed where the cost center has one, else added.
CREATE PROCEDURE kim_SavePraxisAccountInfos(IN CostCenterId BIGINT, IN ConnectorContextID BIGINT,
    IN KIMMailBoxAddress VARCHAR(200), IN Passwort VARCHAR(200), IN KIM_CM_DomainAddress VARCHAR(200),
    IN KIM_CM_HostnameOrIP VARCHAR(200), IN KIM_CM_PortPOP3 INT, IN KIM_CM_PortSMTP INT,
    IN RelaxServerCertificateValidation BOOLEAN)
BEGIN
    IF EXISTS (SELECT 1 FROM KIMPraxisAccount a WHERE a.CostCenterId = CostCenterId) THEN
        UPDATE KIMPraxisAccount a SET a.ConnectorContextID = NULLIF(ConnectorContextID, 0),
            a.KIMMailBoxAddress = KIMMailBoxAddress, a.Passwort = Passwort,
            a.KIM_CM_DomainAddress = KIM_CM_DomainAddress, a.KIM_CM_HostnameOrIP = KIM_CM_HostnameOrIP,
            a.KIM_CM_PortPOP3 = KIM_CM_PortPOP3, a.KIM_CM_PortSMTP = KIM_CM_PortSMTP,
            a.RelaxServerCertificateValidation = RelaxServerCertificateValidation
            WHERE a.CostCenterId = CostCenterId;
    ELSE
        INSERT INTO KIMPraxisAccount (CostCenterId, ConnectorContextID, KIMMailBoxAddress, Passwort,
            KIM_CM_DomainAddress, KIM_CM_HostnameOrIP, KIM_CM_PortPOP3, KIM_CM_PortSMTP,
            RelaxServerCertificateValidation)
            VALUES (CostCenterId, NULLIF(ConnectorContextID, 0), KIMMailBoxAddress, Passwort,
            KIM_CM_DomainAddress, KIM_CM_HostnameOrIP, KIM_CM_PortPOP3, KIM_CM_PortSMTP,
            RelaxServerCertificateValidation);
    END IF;
END //

CREATE PROCEDURE kim_DeleteKIMPraxisAccountInfosForCostCenter(IN CostCenterId BIGINT)
BEGIN
    DELETE FROM KIMPraxisAccount WHERE KIMPraxisAccount.CostCenterId = CostCenterId;
END //

-- A care provider's mails (MailDirection 2: both), in the inbox or the archive, of the period.
CREATE PROCEDURE kim_GetMailsForCareProvider(IN CareProviderID BIGINT, IN MailDirection INT,
    IN ArchiveFlag BOOLEAN, IN DateFrom DATETIME, IN DateUntil DATETIME)
BEGIN
    SELECT m.KIMMailID, m.CareProviderID, m.CostCenterId, m.MailTimeStamp, m.MailMimeContent,
        m.MailDirection, m.MailIsRead, m.MailType, m.MIMEMsgID, m.PatientID,
        d.SignedDocumentId, d.CreatedDate, d.DeletedDate, d.PrintedDate, d.UpdatedDate, d.SignedDate,
        d.SentDate, d.ErrorOnSendDate, d.DocumentIdentifier, d.DocumentType, d.DynFormsRowId,
        d.NoNeedToSendegSKT, NULL AS PatientDisplayName, NULL AS PatientBirthDate,
        m.SentViaPraxisAccount, m.IsInArchive, m.ArchivingComment
        FROM KIMMail m
        LEFT JOIN TISignedDocument d ON d.SignedDocumentId =
            (SELECT MIN(x.SignedDocumentId) FROM TISignedDocument x WHERE x.KIMMailId = m.KIMMailID)
        WHERE m.CareProviderID = CareProviderID AND (MailDirection = 2 OR m.MailDirection = MailDirection)
          AND m.IsInArchive = ArchiveFlag AND m.MailTimeStamp BETWEEN DateFrom AND DateUntil
        ORDER BY m.MailTimeStamp DESC;
END //

-- One mail with its content and its signed document's content.
CREATE PROCEDURE kim_GetMailByID(IN KIMMailID BIGINT)
BEGIN
    SELECT m.KIMMailID, m.CareProviderID, m.CostCenterId, m.MailTimeStamp, m.MailMimeContent,
        m.MailDirection, m.MailIsRead, m.MailType, m.MIMEMsgID, m.PatientID,
        d.SignedDocumentId, d.CreatedDate, d.DeletedDate, d.PrintedDate, d.UpdatedDate, d.SignedDate,
        d.SentDate, d.ErrorOnSendDate, d.DocumentIdentifier, d.DocumentType, d.DynFormsRowId,
        d.NoNeedToSendegSKT, d.DocumentContents, NULL AS PatientDisplayName, NULL AS PatientBirthDate,
        m.SentViaPraxisAccount, m.IsInArchive, m.ArchivingComment
        FROM KIMMail m
        LEFT JOIN TISignedDocument d ON d.SignedDocumentId =
            (SELECT MIN(x.SignedDocumentId) FROM TISignedDocument x WHERE x.KIMMailId = m.KIMMailID)
        WHERE m.KIMMailID = KIMMailID;
END //

-- A mail stored (new where KIMMailID is no stored mail's, else changed); gives its id.
CREATE PROCEDURE kim_SaveMail(IN KIMMailID BIGINT, IN CareProviderID BIGINT, IN MailTimeStamp DATETIME,
    IN MailMimeContent LONGBLOB, IN MailDirection INT, IN MailIsRead BOOLEAN, IN MailType INT,
    IN MIMEMsgID VARCHAR(400), IN PatientID BIGINT, IN CostCenterId BIGINT, IN SentViaPraxisAccount BOOLEAN)
BEGIN
    IF EXISTS (SELECT 1 FROM KIMMail m WHERE m.KIMMailID = KIMMailID) THEN
        UPDATE KIMMail m SET m.CareProviderID = CareProviderID, m.MailTimeStamp = MailTimeStamp,
            m.MailMimeContent = MailMimeContent, m.MailDirection = MailDirection, m.MailIsRead = MailIsRead,
            m.MailType = MailType, m.MIMEMsgID = MIMEMsgID, m.PatientID = PatientID,
            m.CostCenterId = CostCenterId, m.SentViaPraxisAccount = SentViaPraxisAccount
            WHERE m.KIMMailID = KIMMailID;
        SELECT KIMMailID;
    ELSE
        INSERT INTO KIMMail (CareProviderID, MailTimeStamp, MailMimeContent, MailDirection, MailIsRead,
            MailType, MIMEMsgID, PatientID, CostCenterId, SentViaPraxisAccount)
            VALUES (CareProviderID, MailTimeStamp, MailMimeContent, MailDirection, COALESCE(MailIsRead, FALSE),
            MailType, MIMEMsgID, PatientID, CostCenterId, COALESCE(SentViaPraxisAccount, FALSE));
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    END IF;
END //

CREATE PROCEDURE kim_SetMailReadStatus(IN KIMMailID BIGINT, IN mailIsReadStatus BOOLEAN)
BEGIN
    UPDATE KIMMail m SET m.MailIsRead = mailIsReadStatus WHERE m.KIMMailID = KIMMailID;
END //

-- Into the archive with its comment, or back (TransportProtocol 0 a KIM mail, 1 a KV-Connect mail).
CREATE PROCEDURE kimkvc_SetArchiveFlag(IN MailID BIGINT, IN ArchiveFlag BOOLEAN, IN TransportProtocol INT,
    IN ArchivingComment VARCHAR(1000))
BEGIN
    IF COALESCE(TransportProtocol, 0) = 0 THEN
        UPDATE KIMMail m SET m.IsInArchive = ArchiveFlag,
            m.ArchivingComment = CASE WHEN ArchiveFlag THEN ArchivingComment ELSE NULL END
            WHERE m.KIMMailID = MailID;
    ELSE
        UPDATE KVConnectMail m SET m.IsInArchive = ArchiveFlag,
            m.ArchivingComment = CASE WHEN ArchiveFlag THEN ArchivingComment ELSE NULL END
            WHERE m.KVConnectMailID = MailID;
    END IF;
END //

-- Signed documents (103 TISignedDocumentDataAccess through 105's PatientManagementService): by
-- id, or (id 0) by form row, KIM mail or identifier, whichever is given.
CREATE PROCEDURE TI_Get_SignedDocument(IN SignedDocumentId BIGINT, IN DynFormsRowId BIGINT, IN KIMMailId BIGINT,
    IN DocumentIdentifier VARCHAR(200))
BEGIN
    SELECT d.* FROM TISignedDocument d
        WHERE (COALESCE(SignedDocumentId, 0) = 0 OR d.SignedDocumentId = SignedDocumentId)
          AND (DynFormsRowId IS NULL OR d.DynFormsRowId = DynFormsRowId)
          AND (KIMMailId IS NULL OR d.KIMMailId = KIMMailId)
          AND (DocumentIdentifier IS NULL OR d.DocumentIdentifier = DocumentIdentifier)
          AND (COALESCE(SignedDocumentId, 0) > 0 OR DynFormsRowId IS NOT NULL OR KIMMailId IS NOT NULL
               OR DocumentIdentifier IS NOT NULL)
        ORDER BY d.SignedDocumentId;
END //

-- New where SignedDocumentId is no stored document's, else changed; gives its id.
CREATE PROCEDURE TI_Save_SignedDocument(IN SignedDocumentId BIGINT, IN DocumentType INT, IN CostCenterId BIGINT,
    IN CareProviderId BIGINT, IN PatientId BIGINT, IN DynFormsRowId BIGINT, IN XMLContents LONGBLOB,
    IN DocumentIdentifier VARCHAR(200), IN DeletedDate DATETIME, IN PrintedDate DATETIME, IN SignedDate DATETIME,
    IN SentDate DATETIME, IN ErrorOnSendDate DATETIME, IN NoNeedToSendegSKT BOOLEAN, IN KIMMailId BIGINT,
    IN TaskID VARCHAR(100), IN TaskAccessCode VARCHAR(100), IN TaskKVID VARCHAR(100),
    IN PrintOfPatientCopyRequested BOOLEAN)
BEGIN
    IF EXISTS (SELECT 1 FROM TISignedDocument d WHERE d.SignedDocumentId = SignedDocumentId) THEN
        UPDATE TISignedDocument d SET d.DocumentType = DocumentType, d.CostCenterId = CostCenterId,
            d.CareProviderId = CareProviderId, d.PatientId = PatientId, d.DynFormsRowId = DynFormsRowId,
            d.DocumentContents = XMLContents, d.DocumentIdentifier = DocumentIdentifier,
            d.DeletedDate = DeletedDate, d.PrintedDate = PrintedDate, d.SignedDate = SignedDate,
            d.SentDate = SentDate, d.ErrorOnSendDate = ErrorOnSendDate,
            d.NoNeedToSendegSKT = COALESCE(NoNeedToSendegSKT, FALSE), d.KIMMailId = KIMMailId,
            d.TaskID = TaskID, d.TaskAccessCode = TaskAccessCode, d.TaskKVID = TaskKVID,
            d.PrintOfPatientCopyRequested = COALESCE(PrintOfPatientCopyRequested, FALSE), d.UpdatedDate = NOW()
            WHERE d.SignedDocumentId = SignedDocumentId;
        SELECT SignedDocumentId;
    ELSE
        INSERT INTO TISignedDocument (DocumentType, CostCenterId, CareProviderId, PatientId, DynFormsRowId,
            DocumentContents, DocumentIdentifier, CreatedDate, DeletedDate, PrintedDate, SignedDate, SentDate,
            ErrorOnSendDate, NoNeedToSendegSKT, KIMMailId, TaskID, TaskAccessCode, TaskKVID,
            PrintOfPatientCopyRequested)
            VALUES (DocumentType, CostCenterId, CareProviderId, PatientId, DynFormsRowId, XMLContents,
            DocumentIdentifier, NOW(), DeletedDate, PrintedDate, SignedDate, SentDate, ErrorOnSendDate,
            COALESCE(NoNeedToSendegSKT, FALSE), KIMMailId, TaskID, TaskAccessCode, TaskKVID,
            COALESCE(PrintOfPatientCopyRequested, FALSE));
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    END IF;
END //

CREATE PROCEDURE TI_Delete_SignedDocument(IN SignedDocumentId BIGINT)
BEGIN
    DELETE FROM TISignedDocument WHERE TISignedDocument.SignedDocumentId = SignedDocumentId;
END //

-- The ePA transmission protocol (103 DataAccessePA through 008's ePAService): entries with the
-- patient's name, number and birth date; a filter left empty (NULL) does not restrict.
CREATE PROCEDURE ePA_GetTransMissionProtocol(IN TMID BIGINT, IN CostCenterId BIGINT, IN CareProviderId BIGINT,
    IN PatientId BIGINT, IN UserId BIGINT, IN MemberShipId VARCHAR(50), IN `From` DATETIME, IN Until DATETIME)
BEGIN
    SELECT t.*, p.Name, p.FirstName, p.PatientNumber, DATE_FORMAT(p.BirthDate, '%d.%m.%Y') AS BirthDate
        FROM ePATransMissionProtocol t LEFT JOIN Patient p ON p.PatientID = t.PatientId
        WHERE (TMID IS NULL OR t.TMID = TMID) AND (CostCenterId IS NULL OR t.CostCenterId = CostCenterId)
          AND (CareProviderId IS NULL OR t.CareProviderId = CareProviderId)
          AND (PatientId IS NULL OR t.PatientId = PatientId) AND (UserId IS NULL OR t.UserId = UserId)
          AND (MemberShipId IS NULL OR t.MemberShipId = MemberShipId)
          AND (`From` IS NULL OR t.AccessDate >= `From`) AND (Until IS NULL OR t.AccessDate <= Until)
        ORDER BY t.AccessDate DESC, t.TMID DESC;
END //

CREATE PROCEDURE ePA_GetTransMissionProtocolEntry(IN TMID BIGINT)
BEGIN
    SELECT t.*, p.Name, p.FirstName, p.PatientNumber, DATE_FORMAT(p.BirthDate, '%d.%m.%Y') AS BirthDate
        FROM ePATransMissionProtocol t LEFT JOIN Patient p ON p.PatientID = t.PatientId
        WHERE t.TMID = TMID;
END //

-- An entry added; gives its id.
CREATE PROCEDURE ePA_InsertTransMissionProtocolEntry(IN CostCenterId BIGINT, IN CareProviderId BIGINT,
    IN PatientId BIGINT, IN UserId BIGINT, IN PatientRecordEntryId BIGINT, IN MemberShipId VARCHAR(50),
    IN PatientUUID VARCHAR(100), IN EntryUUID VARCHAR(100), IN DocumentIdentifier VARCHAR(200),
    IN AccessDate DATETIME, IN AccessType INT, IN EntryType INT, IN ServiceEndPoint VARCHAR(500),
    IN ShortText VARCHAR(500), IN Description TEXT)
BEGIN
    INSERT INTO ePATransMissionProtocol (CostCenterId, CareProviderId, PatientId, UserId, PatientRecordEntryId,
        MemberShipId, PatientUUID, EntryUUID, DocumentIdentifier, AccessDate, AccessType, EntryType,
        ServiceEndPoint, ShortText, Description)
        VALUES (CostCenterId, CareProviderId, PatientId, UserId, PatientRecordEntryId, MemberShipId, PatientUUID,
        EntryUUID, DocumentIdentifier, AccessDate, AccessType, EntryType, ServiceEndPoint, ShortText, Description);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

-- KV-Connect (103 DataAccessKVConnect). A certificate container is valid while its certificate is
-- not deleted (CsrStatus 110, 120) nor expired.
CREATE PROCEDURE kvc_GetCertificateById(IN CertificateID BIGINT)
BEGIN
    SELECT c.* FROM KVConnectCertificate c WHERE c.CertificateID = CertificateID;
END //

CREATE PROCEDURE kvc_GetCertificatesForCareProvider(IN CareProviderID BIGINT, IN ValidContainersOnly BOOLEAN)
BEGIN
    SELECT c.* FROM KVConnectCertificate c
        WHERE c.CareProviderID = CareProviderID
          AND (NOT COALESCE(ValidContainersOnly, FALSE)
               OR (COALESCE(c.CsrStatus, 0) NOT IN (110, 120) AND (c.ValidUntil IS NULL OR c.ValidUntil >= CURDATE())))
        ORDER BY c.CertificateID DESC;
END //

-- New where CertificateID is no stored container's, else changed.
CREATE PROCEDURE kvc_SaveCertificate(IN CertificateID BIGINT, IN CareProviderID BIGINT, IN CsrId VARCHAR(500),
    IN CsrStatus INT, IN CertificatePfx LONGBLOB)
BEGIN
    IF EXISTS (SELECT 1 FROM KVConnectCertificate c WHERE c.CertificateID = CertificateID) THEN
        UPDATE KVConnectCertificate c SET c.CareProviderID = CareProviderID, c.CsrId = CsrId,
            c.CsrStatus = CsrStatus, c.CertificatePfx = CertificatePfx
            WHERE c.CertificateID = CertificateID;
    ELSE
        INSERT INTO KVConnectCertificate (CareProviderID, CsrId, CsrStatus, CertificatePfx)
            VALUES (CareProviderID, CsrId, CsrStatus, CertificatePfx);
    END IF;
END //

CREATE PROCEDURE kvc_DeleteCertificate(IN CertificateID BIGINT)
BEGIN
    DELETE FROM KVConnectCertificate WHERE KVConnectCertificate.CertificateID = CertificateID;
END //

-- The number of the care provider's valid containers (an INT, as the reader takes it).
CREATE PROCEDURE kvc_HasCareProviderCertificates(IN CareProviderID BIGINT)
BEGIN
    DECLARE Containers INT;
    SELECT COUNT(*) INTO Containers FROM KVConnectCertificate c
        WHERE c.CareProviderID = CareProviderID AND COALESCE(c.CsrStatus, 0) NOT IN (110, 120)
          AND (c.ValidUntil IS NULL OR c.ValidUntil >= CURDATE());
    SELECT Containers;
END //

CREATE PROCEDURE kvc_GetTimestamp(IN CareProviderID BIGINT, IN TimestampKey VARCHAR(100))
BEGIN
    SELECT t.TimestampValue FROM KVConnectTimestamp t
        WHERE t.CareProviderID = CareProviderID AND t.TimestampKey = TimestampKey;
END //

-- Without a value the time stamp is cleared.
CREATE PROCEDURE kvc_SetTimestamp(IN CareProviderID BIGINT, IN TimestampKey VARCHAR(100), IN TimestampValue DATETIME)
BEGIN
    INSERT INTO KVConnectTimestamp (CareProviderID, TimestampKey, TimestampValue)
        VALUES (CareProviderID, TimestampKey, TimestampValue)
        ON DUPLICATE KEY UPDATE TimestampValue = VALUES(TimestampValue);
END //

CREATE PROCEDURE kvc_GetCredentialsForCareProvider(IN CareProviderID BIGINT)
BEGIN
    SELECT a.Username, a.Passwort, a.AccountWasActivated FROM KVConnectAccount a
        WHERE a.CareProviderID = CareProviderID AND a.Username IS NOT NULL ORDER BY a.KVConnectAccountID LIMIT 1;
END //

-- The credentials of the care provider whose certificate container this is.
CREATE PROCEDURE kvc_GetCredentialsForCareProviderByContainerId(IN ContainerID BIGINT)
BEGIN
    SELECT a.Username, a.Passwort, a.AccountWasActivated FROM KVConnectAccount a
        JOIN KVConnectCertificate c ON c.CareProviderID = a.CareProviderID
        WHERE c.CertificateID = ContainerID AND a.Username IS NOT NULL ORDER BY a.KVConnectAccountID LIMIT 1;
END //

-- The care provider's account: changed where it has one, else added.
CREATE PROCEDURE kvc_SaveCredentials(IN CareProviderID BIGINT, IN Username VARCHAR(200), IN Passwort VARCHAR(200),
    IN AccountWasActivated BOOLEAN)
BEGIN
    IF EXISTS (SELECT 1 FROM KVConnectAccount a WHERE a.CareProviderID = CareProviderID) THEN
        UPDATE KVConnectAccount a SET a.Username = Username, a.Passwort = Passwort,
            a.AccountWasActivated = COALESCE(AccountWasActivated, FALSE)
            WHERE a.CareProviderID = CareProviderID;
    ELSE
        INSERT INTO KVConnectAccount (CareProviderID, AccountFriendlyName, Username, Passwort, AccountWasActivated)
            VALUES (CareProviderID, Username, Username, Passwort, COALESCE(AccountWasActivated, FALSE));
    END IF;
END //

CREATE PROCEDURE kvc_GetAccountInfoForCareProvider(IN CareProviderID BIGINT)
BEGIN
    SELECT a.KVConnectAccountID, a.CareProviderID, a.AccountFriendlyName, a.AccountWasActivated
        FROM KVConnectAccount a WHERE a.CareProviderID = CareProviderID ORDER BY a.KVConnectAccountID;
END //

-- The eArztbrief accounting permissions of a care provider for a quarter: changed where the
-- quarter has them (by id, else by care provider and period), else added; gives their id.
CREATE PROCEDURE kvc_SetAutomaticAcountingSettingsForEAB(IN KVConnect_eAB_Accounting_ID BIGINT, IN ValidFrom DATETIME,
    IN ValidUntil DATETIME, IN CareProviderID BIGINT, IN PermissionForOutboundAccounting BOOLEAN,
    IN PermissionForInboundAccounting BOOLEAN)
BEGIN
    DECLARE Id BIGINT DEFAULT NULL;
    SELECT e.KVConnect_eAB_Accounting_ID INTO Id FROM KVConnect_eAB_Accounting e
        WHERE e.KVConnect_eAB_Accounting_ID = KVConnect_eAB_Accounting_ID
           OR (e.CareProviderID = CareProviderID AND e.ValidFrom = ValidFrom AND e.ValidUntil = ValidUntil)
        ORDER BY e.KVConnect_eAB_Accounting_ID LIMIT 1;
    IF Id IS NULL THEN
        INSERT INTO KVConnect_eAB_Accounting (CareProviderID, ValidFrom, ValidUntil, PermissionForOutboundAccounting,
            PermissionForInboundAccounting)
            VALUES (CareProviderID, ValidFrom, ValidUntil, PermissionForOutboundAccounting, PermissionForInboundAccounting);
        SET Id = LAST_INSERT_ID();
    ELSE
        UPDATE KVConnect_eAB_Accounting e SET e.CareProviderID = CareProviderID, e.ValidFrom = ValidFrom,
            e.ValidUntil = ValidUntil, e.PermissionForOutboundAccounting = PermissionForOutboundAccounting,
            e.PermissionForInboundAccounting = PermissionForInboundAccounting
            WHERE e.KVConnect_eAB_Accounting_ID = Id;
    END IF;
    SELECT Id;
END //

CREATE PROCEDURE kvc_GetAutomaticAcountingSettingsForEAB(IN ValidFrom DATETIME, IN ValidUntil DATETIME,
    IN CareProviderID BIGINT)
BEGIN
    SELECT e.* FROM KVConnect_eAB_Accounting e
        WHERE e.CareProviderID = CareProviderID AND e.ValidFrom <= ValidUntil AND e.ValidUntil >= ValidFrom
        ORDER BY e.ValidFrom DESC, e.KVConnect_eAB_Accounting_ID DESC LIMIT 1;
END //

CREATE PROCEDURE kvc_GetMailByID(IN KVConnectMailID BIGINT)
BEGIN
    SELECT m.* FROM KVConnectMail m WHERE m.KVConnectMailID = KVConnectMailID;
END //

-- A care provider's mails (MailDirection 2: both).
CREATE PROCEDURE kvc_GetMailsForCareProvider(IN CareProviderID BIGINT, IN MailDirection INT)
BEGIN
    SELECT m.* FROM KVConnectMail m
        WHERE m.CareProviderID = CareProviderID AND (MailDirection = 2 OR m.MailDirection = MailDirection)
        ORDER BY m.MailTimeStamp DESC, m.KVConnectMailID DESC;
END //

-- A mail stored (new where KVConnectMailID is no stored mail's, else changed); gives its id.
CREATE PROCEDURE kvc_SaveMail(IN CareProviderID BIGINT, IN KVConnectMailID BIGINT, IN MailTimeStamp DATETIME,
    IN AccountingBackupId VARCHAR(200), IN MailHeaders LONGTEXT, IN MailMimeContent LONGTEXT, IN Documentversion INT,
    IN MailDirection INT, IN MailIsRead BOOLEAN, IN MailType INT, IN MIMEMsgID VARCHAR(400), IN PatientID BIGINT)
BEGIN
    IF EXISTS (SELECT 1 FROM KVConnectMail m WHERE m.KVConnectMailID = KVConnectMailID) THEN
        UPDATE KVConnectMail m SET m.CareProviderID = CareProviderID, m.MailTimeStamp = MailTimeStamp,
            m.AccountingBackupId = AccountingBackupId, m.MailHeaders = MailHeaders, m.MailMimeContent = MailMimeContent,
            m.Documentversion = Documentversion, m.MailDirection = MailDirection,
            m.MailIsRead = COALESCE(MailIsRead, FALSE), m.MailType = MailType, m.MIMEMsgID = MIMEMsgID,
            m.PatientID = PatientID
            WHERE m.KVConnectMailID = KVConnectMailID;
        SELECT KVConnectMailID;
    ELSE
        INSERT INTO KVConnectMail (CareProviderID, MailTimeStamp, AccountingBackupId, MailHeaders, MailMimeContent,
            Documentversion, MailDirection, MailIsRead, MailType, MIMEMsgID, PatientID)
            VALUES (CareProviderID, MailTimeStamp, AccountingBackupId, MailHeaders, MailMimeContent, Documentversion,
            MailDirection, COALESCE(MailIsRead, FALSE), MailType, MIMEMsgID, PatientID);
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    END IF;
END //

CREATE PROCEDURE kvc_SetMailReadStatus(IN KVConnectMailID BIGINT, IN mailIsReadStatus BOOLEAN)
BEGIN
    UPDATE KVConnectMail m SET m.MailIsRead = mailIsReadStatus WHERE m.KVConnectMailID = KVConnectMailID;
END //

-- Accounting (104's PracticeFeeService and PrivateLiquidationService over 103).
-- A patient's direct debit, and its change (the patient's row added where it has none).
CREATE PROCEDURE ACC_GetDirectDebit(IN patient_id BIGINT)
BEGIN
    SELECT d.* FROM DirectDebit d WHERE d.patient_id = patient_id;
END //

CREATE PROCEDURE ACC_SetDirectDebit(IN patient_id BIGINT, IN bank_name VARCHAR(200), IN bank_number VARCHAR(50),
    IN account_number VARCHAR(50), IN account_holder VARCHAR(200), IN has_direct_debit BOOLEAN,
    IN direct_debit_is_terminated BOOLEAN, IN direct_debit_termination_date DATETIME,
    IN direct_debit_is_canceled BOOLEAN, IN direct_debit_cancelation_date DATETIME,
    IN direct_debit_signed_date DATETIME, IN direct_debit_print_date DATETIME,
    IN direct_debit_document_path VARCHAR(500))
BEGIN
    INSERT INTO DirectDebit (patient_id, bank_name, bank_number, account_number, account_holder, has_direct_debit,
        direct_debit_is_terminated, direct_debit_termination_date, direct_debit_is_canceled,
        direct_debit_cancelation_date, direct_debit_signed_date, direct_debit_print_date, direct_debit_document_path)
        VALUES (patient_id, bank_name, bank_number, account_number, account_holder, has_direct_debit,
        direct_debit_is_terminated, direct_debit_termination_date, direct_debit_is_canceled,
        direct_debit_cancelation_date, direct_debit_signed_date, direct_debit_print_date, direct_debit_document_path)
        ON DUPLICATE KEY UPDATE bank_name = VALUES(bank_name), bank_number = VALUES(bank_number),
        account_number = VALUES(account_number), account_holder = VALUES(account_holder),
        has_direct_debit = VALUES(has_direct_debit), direct_debit_is_terminated = VALUES(direct_debit_is_terminated),
        direct_debit_termination_date = VALUES(direct_debit_termination_date),
        direct_debit_is_canceled = VALUES(direct_debit_is_canceled),
        direct_debit_cancelation_date = VALUES(direct_debit_cancelation_date),
        direct_debit_signed_date = VALUES(direct_debit_signed_date),
        direct_debit_print_date = VALUES(direct_debit_print_date),
        direct_debit_document_path = VALUES(direct_debit_document_path);
END //

-- A patient's Scheine (not deleted) with their cost center's name and quarter (FK4101, QYYYY, as
-- 103's GetQuarter encodes a quarter) and the practice fee on each, if any: those of a quarter,
-- or all of them.
CREATE PROCEDURE ACC_GetScheinUebersichtAktuell(IN patient_id BIGINT, IN quarter INT)
BEGIN
    SELECT s.ScheinId AS schein_id, s.ScheinType AS schein_type, COALESCE(c.Name, '') AS praxis_name,
        COALESCE(s.FK4101, 0) AS schein_quarter, s.Abgerechnet AS schein_accounted,
        f.practice_fee_id, f.patient_id, f.create_date, f.is_paid, f.paid_sum, f.paid_date, f.paid_type,
        f.is_precaution_immunization, f.pseudo_ziffer
        FROM Schein s LEFT JOIN SecCostCenter c ON c.PartyID = s.PraxisId
        LEFT JOIN Praxisgebuehr f ON f.schein_id = s.ScheinId
        WHERE s.PatientId = patient_id AND NOT s.deleted AND s.FK4101 = quarter
        ORDER BY s.ScheinId;
END //

CREATE PROCEDURE ACC_GetScheinUebersichtGesamt(IN patient_id BIGINT)
BEGIN
    SELECT s.ScheinId AS schein_id, s.ScheinType AS schein_type, COALESCE(c.Name, '') AS praxis_name,
        COALESCE(s.FK4101, 0) AS schein_quarter, s.Abgerechnet AS schein_accounted,
        f.practice_fee_id, f.patient_id, f.create_date, f.is_paid, f.paid_sum, f.paid_date, f.paid_type,
        f.is_precaution_immunization, f.pseudo_ziffer
        FROM Schein s LEFT JOIN SecCostCenter c ON c.PartyID = s.PraxisId
        LEFT JOIN Praxisgebuehr f ON f.schein_id = s.ScheinId
        WHERE s.PatientId = patient_id AND NOT s.deleted
        ORDER BY MOD(COALESCE(s.FK4101, 0), 10000) DESC, COALESCE(s.FK4101, 0) DIV 10000 DESC, s.ScheinId;
END //

-- An invoice moved to the next dunning level of its cost center (the lowest one while it has
-- none), dunned at the date and charged that level's charge; an invoice at the highest level
-- stays there.
CREATE PROCEDURE Invoice_SetNextDunningState(IN InvoiceId BIGINT, IN DunningDate DATETIME)
BEGIN
    DECLARE NextId BIGINT DEFAULT NULL;
    DECLARE NextCharge DOUBLE DEFAULT NULL;
    SELECT n.DunningStateID, n.Charge INTO NextId, NextCharge
        FROM Invoice i LEFT JOIN DunningState cur ON cur.DunningStateID = i.DunningStateID
        JOIN DunningState n ON n.CostCenterID = i.CostCenterID AND NOT n.Deleted
            AND n.State > COALESCE(cur.State, -2147483648)
        WHERE i.InvoiceID = InvoiceId
        ORDER BY n.State, n.DunningStateID LIMIT 1;
    IF NextId IS NOT NULL THEN
        UPDATE Invoice i SET i.DunningStateID = NextId, i.DunningDate = DunningDate, i.Charges = NextCharge
            WHERE i.InvoiceID = InvoiceId;
    END IF;
END //

-- An invoice moved back to the level below its current one (none below: no level, no dunning
-- date, no charge).
CREATE PROCEDURE Invoice_SetPreviousDunningState(IN InvoiceId BIGINT)
BEGIN
    DECLARE PrevId BIGINT DEFAULT NULL;
    DECLARE PrevCharge DOUBLE DEFAULT NULL;
    SELECT p.DunningStateID, p.Charge INTO PrevId, PrevCharge
        FROM Invoice i JOIN DunningState cur ON cur.DunningStateID = i.DunningStateID
        JOIN DunningState p ON p.CostCenterID = i.CostCenterID AND NOT p.Deleted AND p.State < cur.State
        WHERE i.InvoiceID = InvoiceId
        ORDER BY p.State DESC, p.DunningStateID DESC LIMIT 1;
    UPDATE Invoice i SET i.DunningStateID = PrevId, i.Charges = PrevCharge,
        i.DunningDate = CASE WHEN PrevId IS NULL THEN NULL ELSE i.DunningDate END
        WHERE i.InvoiceID = InvoiceId;
END //

-- The number of invoice positions (neither they nor their invoice deleted) that bill the service.
CREATE PROCEDURE Invoices_LeistungAccounted(IN LeistungId BIGINT)
BEGIN
    SELECT COUNT(*) FROM InvoicePosition p JOIN Invoice i ON i.InvoiceID = p.InvoiceID
        WHERE p.LeistungID = LeistungId AND NOT p.Deleted AND NOT i.Deleted;
END //

DELIMITER ;

DELIMITER //

-- ---------------------------------------------------------------------------------------
-- Patient record, texts and prescriptions: the procedures that the host's Phr service
-- (ServiceHost/Modules/Phr/PhrService.cs), 005's HausarztPlusService (text modules, patient
-- writings) and the Medication service reach through 103.
-- ---------------------------------------------------------------------------------------

-- One visit (PatientVisitDataAccess.GetPatientVisitById, 103/src/Phr/PatientVisitDataAccess.cs:39).
DROP PROCEDURE IF EXISTS sp_getPatientVisitById //
CREATE PROCEDURE sp_getPatientVisitById(IN IdPatientVisit BIGINT)
BEGIN
    SELECT v.IdPatientVisit, v.StartTime, v.IdSchein FROM PatientVisit v WHERE v.IdPatientVisit = IdPatientVisit;
END //

-- The entry filters (103/src/Phr/FilterDataAccess.cs): those of a patient with those for all
-- patients (:100); a new one gives its id (:149); an update (:179); deleting one takes its entry
-- type links along (:73); the links are rewritten on each save (:203, :213) and read (:227).
DROP PROCEDURE IF EXISTS sp_GetAllFiltersByPatient //
CREATE PROCEDURE sp_GetAllFiltersByPatient(IN IdPatient BIGINT)
BEGIN
    SELECT f.IdEntryFilter, f.FilterName, f.IsForAllPatients, f.IdFilterGroupBy,
        f.IdFilterOrderBy, f.IdPatient, f.LastXMonth, f.AccountingMode
        FROM Filter f WHERE COALESCE(f.IsForAllPatients, TRUE) OR f.IdPatient = IdPatient
        ORDER BY f.FilterName, f.IdEntryFilter;
END //

DROP PROCEDURE IF EXISTS sp_InsertEntryFilter //
CREATE PROCEDURE sp_InsertEntryFilter(IN FilterName VARCHAR(255), IN IsForAllPatients BOOLEAN,
    IN FilterGroupId INT, IN FilterOrderId INT, IN IdPatient BIGINT, IN LastXMonth INT, IN AccountingMode INT)
BEGIN
    INSERT INTO Filter (FilterName, IsForAllPatients, IdFilterGroupBy, IdFilterOrderBy, IdPatient, LastXMonth, AccountingMode)
        VALUES (FilterName, IsForAllPatients, FilterGroupId, FilterOrderId, IdPatient, LastXMonth, AccountingMode);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

DROP PROCEDURE IF EXISTS sp_UpdateEntryFilter //
CREATE PROCEDURE sp_UpdateEntryFilter(IN IdEntryFilter BIGINT, IN FilterName VARCHAR(255),
    IN IsForAllPatients BOOLEAN, IN FilterGroupId INT, IN FilterOrderId INT, IN IdPatient BIGINT,
    IN LastXMonth INT, IN AccountingMode INT)
BEGIN
    UPDATE Filter f SET f.FilterName = FilterName, f.IsForAllPatients = IsForAllPatients,
        f.IdFilterGroupBy = FilterGroupId, f.IdFilterOrderBy = FilterOrderId, f.IdPatient = IdPatient,
        f.LastXMonth = LastXMonth, f.AccountingMode = AccountingMode
        WHERE f.IdEntryFilter = IdEntryFilter;
END //

DROP PROCEDURE IF EXISTS sp_DeleteEntryFilter //
CREATE PROCEDURE sp_DeleteEntryFilter(IN IdFilter BIGINT)
BEGIN
    DELETE h FROM FilterHasEntryTypes h WHERE h.IdFilter = IdFilter;
    DELETE f FROM Filter f WHERE f.IdEntryFilter = IdFilter;
END //

DROP PROCEDURE IF EXISTS sp_ClearFilterHasEntryTypesByFilter //
CREATE PROCEDURE sp_ClearFilterHasEntryTypesByFilter(IN IdFilter BIGINT)
BEGIN
    DELETE h FROM FilterHasEntryTypes h WHERE h.IdFilter = IdFilter;
END //

DROP PROCEDURE IF EXISTS sp_InsertFilterHasEntryTypes //
CREATE PROCEDURE sp_InsertFilterHasEntryTypes(IN IdFilter BIGINT, IN IdEntryType BIGINT)
BEGIN
    INSERT IGNORE INTO FilterHasEntryTypes (IdFilter, IdEntryType) VALUES (IdFilter, IdEntryType);
END //

DROP PROCEDURE IF EXISTS sp_GetEntryTypesByIdFilter //
CREATE PROCEDURE sp_GetEntryTypesByIdFilter(IN IdFilter BIGINT)
BEGIN
    SELECT t.IdEntryType, t.TypeShort, t.TypeLong, t.Description, t.ColorArgb, t.IconUrl,
        t.IsCustomType, t.SystemType, t.IsPrgImport, t.IsDetailEditable,
        COALESCE(t.SortNumber, 99999) AS SortNumber
        FROM FilterHasEntryTypes h JOIN EntryType t ON t.IdEntryType = h.IdEntryType
        WHERE h.IdFilter = IdFilter ORDER BY COALESCE(t.SortNumber, 99999), t.TypeShort;
END //

-- GDT devices (103/src/Phr/GdtDeviceDataAccess.cs): one (:38), all (:273), a new one gives its
-- id (:109), an update gives the device's id back (:185, GdtDevice.Saved), deleted (:237).
DROP PROCEDURE IF EXISTS sp_GetGdtDeviceById //
CREATE PROCEDURE sp_GetGdtDeviceById(IN IdGdtDevice BIGINT)
BEGIN
    SELECT d.* FROM GdtDevice d WHERE d.IdGdtDevice = IdGdtDevice;
END //

DROP PROCEDURE IF EXISTS sp_GetAllGdtDevices //
CREATE PROCEDURE sp_GetAllGdtDevices()
BEGIN
    SELECT d.* FROM GdtDevice d ORDER BY d.DeviceName, d.IdGdtDevice;
END //

DROP PROCEDURE IF EXISTS sp_InsertGdtDevice //
CREATE PROCEDURE sp_InsertGdtDevice(IN IdGdtDevice BIGINT, IN DeviceName VARCHAR(255),
    IN GdtCommunicationType SMALLINT, IN GdtDeviceType SMALLINT, IN FilePath VARCHAR(1000),
    IN GdtId VARCHAR(50), IN IsToDeleteFileFirst BOOLEAN, IN Evlerio2Device VARCHAR(50),
    IN Device2Evlerio VARCHAR(50), IN FileExtension VARCHAR(50), IN ProgramCall VARCHAR(1000),
    IN StartParams VARCHAR(1000), IN WorkingDirectory VARCHAR(1000), IN StyleSheet VARCHAR(1000),
    IN ExaminationType VARCHAR(255), IN Comment TEXT, IN IsReturning BOOLEAN, IN IsPatientContext BOOLEAN,
    IN DeviceShort VARCHAR(50), IN FileCounter INT, IN FileNameIn VARCHAR(255), IN FileNameOut VARCHAR(255),
    IN ExtensionIn VARCHAR(50), IN ExtensionOut VARCHAR(50), IN Encoding VARCHAR(50), IN IconName VARCHAR(255),
    IN EntryType VARCHAR(255), IN GdtOutputType SMALLINT, IN ConformsToStandard BOOLEAN,
    IN DoNotExportMailAndPhone BOOLEAN, IN ExportFullInsuranceData BOOLEAN)
BEGIN
    INSERT INTO GdtDevice (DeviceName, GdtCommunicationType, GdtDeviceType, FilePath, GdtId,
        IsToDeleteFileFirst, Evlerio2Device, Device2Evlerio, FileExtension, ProgramCall, StartParams,
        WorkingDirectory, StyleSheet, ExaminationType, Comment, IsReturning, IsPatientContext,
        DeviceShort, FileCounter, FileNameIn, FileNameOut, ExtensionIn, ExtensionOut, Encoding,
        IconName, EntryType, GdtOutputType, ConformsToStandard, DoNotExportMailAndPhone, ExportFullInsuranceData)
        VALUES (DeviceName, COALESCE(GdtCommunicationType, 0), COALESCE(GdtDeviceType, 0), FilePath, GdtId,
        COALESCE(IsToDeleteFileFirst, FALSE), Evlerio2Device, Device2Evlerio, FileExtension, ProgramCall,
        StartParams, WorkingDirectory, StyleSheet, ExaminationType, Comment, COALESCE(IsReturning, FALSE),
        COALESCE(IsPatientContext, FALSE), DeviceShort, COALESCE(FileCounter, 0), FileNameIn, FileNameOut,
        ExtensionIn, ExtensionOut, Encoding, IconName, EntryType, COALESCE(GdtOutputType, 0),
        COALESCE(ConformsToStandard, FALSE), COALESCE(DoNotExportMailAndPhone, FALSE),
        COALESCE(ExportFullInsuranceData, FALSE));
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

DROP PROCEDURE IF EXISTS sp_UpdateGdtDevice //
CREATE PROCEDURE sp_UpdateGdtDevice(IN IdGdtDevice BIGINT, IN DeviceName VARCHAR(255),
    IN GdtId VARCHAR(50), IN GdtCommunicationType SMALLINT, IN GdtDeviceType SMALLINT,
    IN FilePath VARCHAR(1000), IN IsToDeleteFileFirst BOOLEAN, IN Evlerio2Device VARCHAR(50),
    IN Device2Evlerio VARCHAR(50), IN FileExtension VARCHAR(50), IN ProgramCall VARCHAR(1000),
    IN StartParams VARCHAR(1000), IN WorkingDirectory VARCHAR(1000), IN StyleSheet VARCHAR(1000),
    IN ExaminationType VARCHAR(255), IN Comment TEXT, IN IsReturning BOOLEAN, IN IsPatientContext BOOLEAN,
    IN DeviceShort VARCHAR(50), IN FileCounter INT, IN FileNameIn VARCHAR(255), IN FileNameOut VARCHAR(255),
    IN ExtensionIn VARCHAR(50), IN ExtensionOut VARCHAR(50), IN Encoding VARCHAR(50), IN IconName VARCHAR(255),
    IN EntryType VARCHAR(255), IN GdtOutputType SMALLINT, IN ConformsToStandard BOOLEAN,
    IN DoNotExportMailAndPhone BOOLEAN, IN ExportFullInsuranceData BOOLEAN)
BEGIN
    UPDATE GdtDevice d SET d.DeviceName = DeviceName, d.GdtId = GdtId,
        d.GdtCommunicationType = COALESCE(GdtCommunicationType, 0), d.GdtDeviceType = COALESCE(GdtDeviceType, 0),
        d.FilePath = FilePath, d.IsToDeleteFileFirst = COALESCE(IsToDeleteFileFirst, FALSE),
        d.Evlerio2Device = Evlerio2Device, d.Device2Evlerio = Device2Evlerio, d.FileExtension = FileExtension,
        d.ProgramCall = ProgramCall, d.StartParams = StartParams, d.WorkingDirectory = WorkingDirectory,
        d.StyleSheet = StyleSheet, d.ExaminationType = ExaminationType, d.Comment = Comment,
        d.IsReturning = COALESCE(IsReturning, FALSE), d.IsPatientContext = COALESCE(IsPatientContext, FALSE),
        d.DeviceShort = DeviceShort, d.FileCounter = COALESCE(FileCounter, 0), d.FileNameIn = FileNameIn,
        d.FileNameOut = FileNameOut, d.ExtensionIn = ExtensionIn, d.ExtensionOut = ExtensionOut,
        d.Encoding = Encoding, d.IconName = IconName, d.EntryType = EntryType,
        d.GdtOutputType = COALESCE(GdtOutputType, 0), d.ConformsToStandard = COALESCE(ConformsToStandard, FALSE),
        d.DoNotExportMailAndPhone = COALESCE(DoNotExportMailAndPhone, FALSE),
        d.ExportFullInsuranceData = COALESCE(ExportFullInsuranceData, FALSE)
        WHERE d.IdGdtDevice = IdGdtDevice;
    SELECT IdGdtDevice;
END //

DROP PROCEDURE IF EXISTS sp_DeleteGdtDevice //
CREATE PROCEDURE sp_DeleteGdtDevice(IN IdGdtDevice BIGINT)
BEGIN
    DELETE d FROM GdtDevice d WHERE d.IdGdtDevice = IdGdtDevice;
END //

-- Entry files, the record's attachments (103/src/Phr/PatientRecordEntryDataAccess.cs): one with
-- its entry's id (:1139, :79), a new one gives its id (:1523), changed (:1459), deleted (:1498),
-- marked read or unread (:1121).
DROP PROCEDURE IF EXISTS sp_GetEntryFileById //
CREATE PROCEDURE sp_GetEntryFileById(IN IdEntryFile BIGINT)
BEGIN
    SELECT f.IdEntryFile, f.IdPatientRecordEntry, f.FileUrl, f.FileDescription, f.FileName,
        f.FileType, f.IsRead, f.ImgThumb, f.FileBlob
        FROM PatientRecordEntryFile f WHERE f.IdEntryFile = IdEntryFile;
END //

DROP PROCEDURE IF EXISTS sp_InsertEntryFile //
CREATE PROCEDURE sp_InsertEntryFile(IN IdPatientRecordEntry BIGINT, IN FileUrl VARCHAR(1000),
    IN FileDescription VARCHAR(1000), IN FileName VARCHAR(255), IN FileBlob LONGBLOB,
    IN ImgThumb LONGBLOB, IN FileType VARCHAR(50), IN IsRead BOOLEAN)
BEGIN
    INSERT INTO PatientRecordEntryFile (IdPatientRecordEntry, FileUrl, FileDescription, FileName,
        FileType, IsRead, ImgThumb, FileBlob)
        VALUES (IdPatientRecordEntry, FileUrl, FileDescription, FileName, FileType,
        COALESCE(IsRead, FALSE), ImgThumb, FileBlob);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

DROP PROCEDURE IF EXISTS sp_UpdateEntryFile //
CREATE PROCEDURE sp_UpdateEntryFile(IN IdEntryFile BIGINT, IN IdPatientRecordEntry BIGINT,
    IN FileUrl VARCHAR(1000), IN FileDescription VARCHAR(1000), IN FileName VARCHAR(255),
    IN FileType VARCHAR(50), IN IsRead BOOLEAN, IN FileBlob LONGBLOB, IN ImgThumb LONGBLOB)
BEGIN
    UPDATE PatientRecordEntryFile f SET f.IdPatientRecordEntry = IdPatientRecordEntry,
        f.FileUrl = FileUrl, f.FileDescription = FileDescription, f.FileName = FileName,
        f.FileType = FileType, f.IsRead = COALESCE(IsRead, FALSE), f.FileBlob = FileBlob,
        f.ImgThumb = ImgThumb
        WHERE f.IdEntryFile = IdEntryFile;
    SELECT IdEntryFile;
END //

DROP PROCEDURE IF EXISTS sp_DeleteEntryFile //
CREATE PROCEDURE sp_DeleteEntryFile(IN IdEntryFile BIGINT)
BEGIN
    DELETE f FROM PatientRecordEntryFile f WHERE f.IdEntryFile = IdEntryFile;
    SELECT IdEntryFile;
END //

DROP PROCEDURE IF EXISTS sp_SetEntryFileRead //
CREATE PROCEDURE sp_SetEntryFileRead(IN IdEntryFile BIGINT, IN IsRead BIGINT)
BEGIN
    UPDATE PatientRecordEntryFile f SET f.IsRead = COALESCE(IsRead, 0) <> 0 WHERE f.IdEntryFile = IdEntryFile;
END //

-- A patient's entry files of a period (GetEntryFilesByPatient, :1369): with their entry's time,
-- text and type and the entry's care provider (PartyID, Token); of the entry type and with the
-- description part when given; newest first.
DROP PROCEDURE IF EXISTS sp_GetEntryFilesByPatient //
CREATE PROCEDURE sp_GetEntryFilesByPatient(IN IdPatient BIGINT, IN `From` DATETIME, IN Until DATETIME,
    IN IdEntryType BIGINT, IN Description VARCHAR(1000))
BEGIN
    SELECT f.IdEntryFile, f.IdPatientRecordEntry AS IDPatientRecordEntry, f.FileUrl,
        f.FileDescription, f.FileName, f.FileType, f.IsRead, e.TimeInserted, e.DetailTextLong,
        c.PartyID, c.Token, e.IdEntryType AS IDEntryType, t.TypeLong
        FROM PatientRecordEntryFile f
        JOIN PatientRecordEntry e ON e.IdEntry = f.IdPatientRecordEntry
        JOIN EntryType t ON t.IdEntryType = e.IdEntryType
        LEFT JOIN SecCareProvider c ON c.PartyID = e.CareProviderId
        WHERE e.PatientID = IdPatient
          AND (`From` IS NULL OR e.TimeInserted >= `From`)
          AND (Until IS NULL OR e.TimeInserted <= Until)
          AND (IdEntryType IS NULL OR e.IdEntryType = IdEntryType)
          AND (Description IS NULL OR f.FileDescription LIKE CONCAT('%', Description, '%')
               OR f.FileName LIKE CONCAT('%', Description, '%'))
        ORDER BY e.TimeInserted DESC, f.IdEntryFile DESC;
END //

-- A patient's entries inserted at a time, to the second (GetPatientRecordEntryByTimeInserted,
-- :498, and GetPatientRecordEntriesByTimeInserted, :554).
DROP PROCEDURE IF EXISTS sp_GetPatientRecordEntryByTimeInserted //
CREATE PROCEDURE sp_GetPatientRecordEntryByTimeInserted(IN TimeInserted DATETIME, IN IdPatient BIGINT)
BEGIN
    SELECT e.* FROM PatientRecordEntry e
        WHERE e.PatientID = IdPatient AND e.TimeInserted = TimeInserted ORDER BY e.IdEntry;
END //

-- The entries the PRG export service reads (GetPrgPatientRecordEntries, :931): the patient's
-- entries at the cost center waiting for the export (PrgExportStatus.WaitingForExport, 11), of
-- the user when one is given.
DROP PROCEDURE IF EXISTS sp_GetPrgPatientRecordEntries //
CREATE PROCEDURE sp_GetPrgPatientRecordEntries(IN PatientId BIGINT, IN UserId BIGINT, IN CostCenterId BIGINT)
BEGIN
    SELECT e.* FROM PatientRecordEntry e
        WHERE e.PatientID = PatientId AND e.ExportStatusToPrg = 11
          AND (COALESCE(CostCenterId, 0) <= 0 OR e.CostCenterId = CostCenterId)
          AND (COALESCE(UserId, 0) <= 0 OR e.IdUserInserted = UserId)
        ORDER BY e.TimeInserted, e.IdEntry;
END //

-- The record's entries as its grid shows them (FilterAllEntries, :646): the entries of the
-- patient (or of the patients of name "Name, First name" or number when no patient is given) at
-- the cost center when given, of the accounting mode when one restricts (0, 6 and -1 do not),
-- private entries only of their user (UserId: the client's user), in the last LastXMonth months
-- when given and between From and Until,
-- without the system types of ExcludedTypes (an int array as XML); with their entry type, user,
-- care provider and cost center; the grid's own columns are filled by 103 or the client ('week' and
-- 'HasAttachments' here by 103). The columns stand in the order of the row the client adds for a
-- new entry (049 UcFilterGrid.UpdateGridCore), the entry's short text shown until it is expanded.
-- ePA is 1 for an entry imported from the patient's ePA (its transmission protocol row of
-- ePAAccessType.PatientRecordEntryImportedToCompany = 9, as 049's UcePAGrid writes it).
-- Then their files (Table1), attached diagnoses (Table2) and the Schein of each entry that has
-- one, by its services or diagnosis (third column the ScheinType).
DROP PROCEDURE IF EXISTS sp_FilterAllEntries2 //
CREATE PROCEDURE sp_FilterAllEntries2(IN IdPatient BIGINT, IN AccountingMode INT, IN CostCenterId BIGINT,
    IN ExcludedTypes LONGTEXT, IN LastXMonth INT, IN PatientName VARCHAR(255), IN PatientNumber VARCHAR(50),
    IN UserId BIGINT, IN `From` DATETIME, IN Until DATETIME)
BEGIN
    DECLARE excluded TEXT DEFAULT REPLACE(TRIM(ExtractValue(COALESCE(ExcludedTypes, ''), '//int')), ' ', ',');
    DECLARE lastName VARCHAR(255) DEFAULT TRIM(SUBSTRING_INDEX(COALESCE(PatientName, ''), ',', 1));
    DECLARE firstName VARCHAR(255) DEFAULT IF(LOCATE(',', COALESCE(PatientName, '')) > 0,
        TRIM(SUBSTRING(PatientName, LOCATE(',', PatientName) + 1)), '');
    DROP TEMPORARY TABLE IF EXISTS phr_filtered_entries;
    CREATE TEMPORARY TABLE phr_filtered_entries (
        Click VARCHAR(1) NOT NULL, AttachmentMarker VARCHAR(1) NOT NULL, HasAttachments INT NOT NULL,
        TimeInserted DATETIME NOT NULL, week VARCHAR(10) NOT NULL, IdEntry BIGINT NOT NULL PRIMARY KEY,
        PatientID BIGINT NOT NULL, EntryTypeMarker BIGINT NOT NULL, IdEntryType BIGINT NOT NULL,
        IdEntryDetail BIGINT NOT NULL, DetailTextLong LONGTEXT NULL, ShortText VARCHAR(1000) NULL,
        Display LONGTEXT NULL, SearchField LONGTEXT NULL, UserUpdated VARCHAR(100) NULL,
        ColorArgb INT NOT NULL, ColorMarker INT NOT NULL, IsExpanded INT NOT NULL,
        CareProvider VARCHAR(50) NULL, CostCenterName VARCHAR(60) NULL, BSNR VARCHAR(20) NULL,
        AbrechnungsArt INT NOT NULL, TimeInserted1 DATETIME NOT NULL, IsShortened INT NOT NULL,
        IsSelected INT NOT NULL, ExportStatusToPrg INT NOT NULL, ExportStatusToPrgMarker VARCHAR(1) NOT NULL,
        IsPrgImport BOOLEAN NOT NULL, `ReadOnly` BOOLEAN NOT NULL, SortNumber INT NOT NULL,
        Invoiced INT NOT NULL, ePA INT NOT NULL);
    INSERT INTO phr_filtered_entries
        SELECT '', '', 0, e.TimeInserted, '', e.IdEntry, e.PatientID, e.IdEntryType, e.IdEntryType,
            e.IdEntryDetail, COALESCE(e.DetailTextShort, e.DetailTextLong), COALESCE(e.DetailTextShort, e.DetailTextLong),
            e.DetailTextLong, CONCAT_WS(' ', e.DetailTextShort, e.DetailTextLong), u.Name, t.ColorArgb,
            COALESCE(e.ColorMarker, -1), 0, c.Token, cc.Name, cc.BSNR, e.AbrechnungsArt, e.TimeInserted, 0,
            0, e.ExportStatusToPrg, '', t.IsPrgImport, e.`ReadOnly`, COALESCE(t.SortNumber, 99999), 0,
            EXISTS (SELECT 1 FROM ePATransMissionProtocol m
                WHERE m.PatientRecordEntryId = e.IdEntry AND m.AccessType = 9)
            FROM PatientRecordEntry e
            JOIN EntryType t ON t.IdEntryType = e.IdEntryType
            LEFT JOIN SecCareProvider c ON c.PartyID = e.CareProviderId
            LEFT JOIN SecCostCenter cc ON cc.PartyID = e.CostCenterId
            LEFT JOIN SecUser u ON u.PartyID = COALESCE(e.UserUpdated, e.IdUserInserted)
            WHERE (CASE WHEN COALESCE(IdPatient, 0) > 0 THEN e.PatientID = IdPatient
                   ELSE e.PatientID IN (SELECT p.PatientID FROM Patient p
                        WHERE (lastName = '' OR p.Name LIKE CONCAT(lastName, '%'))
                          AND (firstName = '' OR p.FirstName LIKE CONCAT(firstName, '%'))
                          AND (COALESCE(PatientNumber, '') = '' OR p.PatientNumber = PatientNumber)
                          AND (lastName <> '' OR COALESCE(PatientNumber, '') <> '')) END)
              AND (COALESCE(CostCenterId, 0) <= 0 OR e.CostCenterId = CostCenterId)
              AND (COALESCE(AccountingMode, 0) IN (-1, 0, 6) OR e.AbrechnungsArt = AccountingMode)
              AND (NOT e.IsPrivateEntry OR e.IdUserInserted = UserId)
              AND (COALESCE(LastXMonth, 0) <= 0 OR e.TimeInserted >= NOW() - INTERVAL LastXMonth MONTH)
              AND (`From` IS NULL OR e.TimeInserted >= `From`)
              AND (Until IS NULL OR e.TimeInserted <= Until)
              AND (excluded = '' OR FIND_IN_SET(t.SystemType, excluded) = 0);
    SELECT * FROM phr_filtered_entries ORDER BY TimeInserted DESC, IdEntry DESC;
    SELECT f.IdEntryFile, f.IdPatientRecordEntry AS IDPatientRecordEntry, f.FileUrl,
        f.FileDescription AS fileDescription, f.FileName, f.FileType, f.IsRead
        FROM PatientRecordEntryFile f
        WHERE f.IdPatientRecordEntry IN (SELECT x.IdEntry FROM phr_filtered_entries x)
        ORDER BY f.IdEntryFile;
    SELECT d.IdPatientRecordEntry, d.IdScheinDiagnosis FROM PatientRecordHasScheinDiagnosis d
        WHERE d.IdPatientRecordEntry IN (SELECT x.IdEntry FROM phr_filtered_entries x)
        ORDER BY d.IdPatientRecordEntry, d.IdScheinDiagnosis;
    SELECT g.IdEntry, g.IdSchein, s.ScheinType
        FROM (SELECT x.IdEntry, COALESCE(MIN(l.ScheinId), MIN(v.IdSchein)) AS IdSchein
              FROM phr_filtered_entries x
              LEFT JOIN Leistung l ON l.PatientRecordEntryId = x.IdEntry
              LEFT JOIN EntryType t ON t.IdEntryType = x.IdEntryType AND t.SystemType = 180
              LEFT JOIN ScheinDiagnosis sd ON t.IdEntryType IS NOT NULL AND sd.schein_diagnosis_id = x.IdEntryDetail
              LEFT JOIN PatientVisit v ON v.IdPatientVisit = sd.patient_visit_id
              GROUP BY x.IdEntry) g
        JOIN Schein s ON s.ScheinId = g.IdSchein;
    DROP TEMPORARY TABLE IF EXISTS phr_filtered_entries;
END //

-- A patient's saved prescriptions (MedicationDatabaseAccess.FindRezepteByPatientID,
-- 103/src/Medication/MedicationDatabaseAccess.cs:64; the Medication service's
-- FindPrescriptionsByPatientID): the patient's form instances of the prescription templates (the
-- templates whose name or form class names a prescription, "Rezept", as 067's KV, BtM, private
-- and green prescription controls), newest first.
DROP PROCEDURE IF EXISTS sp_GetRezepteByPatientID //
CREATE PROCEDURE sp_GetRezepteByPatientID(IN patientid BIGINT)
BEGIN
    SELECT i.FormInstanceID, i.CreationDate, i.ModificationDate, i.Description, t.Name AS TemplateName
        FROM FormInstance i JOIN FormTemplate t ON t.FormTemplateID = i.FormTemplateID
        WHERE i.PatientID = patientid
          AND (t.Name LIKE '%Rezept%' OR COALESCE(t.ClassName, '') LIKE '%Rezept%')
        ORDER BY i.CreationDate DESC, i.FormInstanceID DESC;
END //

-- Text modules (005's HausarztPlusService over 103/src/Text/DataAccessText.cs). Categories: saved
-- (:507; no ID is a new one; the id comes back), one by id or a cost center's list by type and
-- text part (:535, :628; with WithData then the categories' texts, chains and chain entries),
-- deleted (:608; its texts and chains stay without a category). Lists leave deleted rows out.
DROP PROCEDURE IF EXISTS TextCategory_SetValues //
CREATE PROCEDURE TextCategory_SetValues(IN ID BIGINT, IN CostCenterId BIGINT, IN TextTypeId BIGINT,
    IN Description VARCHAR(1000), IN Deleted BOOLEAN)
BEGIN
    IF COALESCE(ID, 0) > 0 THEN
        UPDATE TextCategory c SET c.CostCenterId = CostCenterId, c.TextTypeId = COALESCE(TextTypeId, 0),
            c.Description = Description, c.Deleted = COALESCE(Deleted, FALSE), c.Updated = NOW()
            WHERE c.TextCategoryId = ID;
        SELECT ID;
    ELSE
        INSERT INTO TextCategory (CostCenterId, TextTypeId, Description, Created, Deleted)
            VALUES (CostCenterId, COALESCE(TextTypeId, 0), Description, NOW(), COALESCE(Deleted, FALSE));
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    END IF;
END //

DROP PROCEDURE IF EXISTS TextCategory_GetValues //
CREATE PROCEDURE TextCategory_GetValues(IN CostCenterID BIGINT, IN TextCategoryId BIGINT,
    IN SearchFor VARCHAR(255), IN TextTypeId BIGINT, IN WithData BOOLEAN)
BEGIN
    DROP TEMPORARY TABLE IF EXISTS text_categories;
    CREATE TEMPORARY TABLE text_categories (TextCategoryId BIGINT NOT NULL PRIMARY KEY);
    INSERT INTO text_categories
        SELECT c.TextCategoryId FROM TextCategory c
            WHERE (COALESCE(TextCategoryId, 0) > 0 AND c.TextCategoryId = TextCategoryId)
               OR (COALESCE(TextCategoryId, 0) <= 0 AND NOT c.Deleted
                   AND (COALESCE(CostCenterID, 0) <= 0 OR c.CostCenterId = CostCenterID)
                   AND (COALESCE(TextTypeId, 0) = 0 OR c.TextTypeId = TextTypeId)
                   AND (COALESCE(SearchFor, '') = '' OR c.Description LIKE CONCAT('%', SearchFor, '%')));
    SELECT c.TextCategoryId, c.CostCenterId AS CostCenterID, c.TextTypeId, c.Description, c.Created,
        c.Updated, c.Deleted, COALESCE(cc.Name, '') AS CCName,
        EXISTS (SELECT 1 FROM TextData d WHERE d.TextCategoryId = c.TextCategoryId AND NOT d.Deleted)
            OR EXISTS (SELECT 1 FROM TextChain h WHERE h.TextCategoryId = c.TextCategoryId AND NOT h.Deleted) AS Used
        FROM TextCategory c JOIN text_categories k ON k.TextCategoryId = c.TextCategoryId
        LEFT JOIN SecCostCenter cc ON cc.PartyID = c.CostCenterId
        ORDER BY c.Description, c.TextCategoryId;
    IF COALESCE(WithData, FALSE) THEN
        SELECT d.TextDataId, d.CostCenterId, d.TextTypeId, d.TextRegionId, d.Short, d.Description, d.Data,
            d.Created, d.Updated, d.Deleted, COALESCE(cc.Name, '') AS CCName, c.TextCategoryId,
            c.Description AS TCDescription, c.Created AS TCCreated, c.Updated AS TCUpdated
            FROM TextData d JOIN text_categories k ON k.TextCategoryId = d.TextCategoryId
            JOIN TextCategory c ON c.TextCategoryId = d.TextCategoryId
            LEFT JOIN SecCostCenter cc ON cc.PartyID = d.CostCenterId
            WHERE NOT d.Deleted ORDER BY d.Short, d.TextDataId;
        SELECT h.TextChainId, h.CostCenterId AS CostCenterID, h.TextTypeId, h.TextRegionId, h.Short,
            h.Description, h.Created, h.Updated, h.Deleted, COALESCE(cc.Name, '') AS CCName, c.TextCategoryId,
            c.Description AS TCDescription, c.Created AS TCCreated, c.Updated AS TCUpdated
            FROM TextChain h JOIN text_categories k ON k.TextCategoryId = h.TextCategoryId
            JOIN TextCategory c ON c.TextCategoryId = h.TextCategoryId
            LEFT JOIN SecCostCenter cc ON cc.PartyID = h.CostCenterId
            WHERE NOT h.Deleted ORDER BY h.Short, h.TextChainId;
        SELECT e.TextChainEntryId, e.TextChainEntryTypeId, e.AdditionalText, e.OrderNumber, e.Created,
            e.Updated, e.Deleted, e.TextDataId, d.Data AS TDData, d.Description AS TDDescription,
            d.Short AS TDShort, h.TextChainId, h.Short AS TCShort, h.Description AS TCDescription,
            h.Created AS TCCreated, h.Updated AS TCUpdated, COALESCE(cc.Name, '') AS CCName
            FROM TextChainEntry e JOIN TextChain h ON h.TextChainId = e.TextChainId
            JOIN text_categories k ON k.TextCategoryId = h.TextCategoryId
            LEFT JOIN TextData d ON d.TextDataId = e.TextDataId
            LEFT JOIN SecCostCenter cc ON cc.PartyID = h.CostCenterId
            WHERE NOT e.Deleted AND NOT h.Deleted ORDER BY e.TextChainId, e.OrderNumber, e.TextChainEntryId;
    END IF;
    DROP TEMPORARY TABLE IF EXISTS text_categories;
END //

DROP PROCEDURE IF EXISTS TextCategory_Delete //
CREATE PROCEDURE TextCategory_Delete(IN ID BIGINT)
BEGIN
    UPDATE TextData d SET d.TextCategoryId = NULL WHERE d.TextCategoryId = ID;
    UPDATE TextChain h SET h.TextCategoryId = NULL WHERE h.TextCategoryId = ID;
    DELETE c FROM TextCategory c WHERE c.TextCategoryId = ID;
END //

-- Texts: saved (:726; a missing category is NULL; the id comes back), their references to
-- contacts and files added (:746, the owner's id as Id) and removed (:761), one with its
-- references or a cost center's list by region (0: all regions), type, category and text part
-- (exact: the short text) with the listed texts' references (:792, :853; the binary only with
-- WithData), deleted with its references (:832).
DROP PROCEDURE IF EXISTS TextData_SetValues //
CREATE PROCEDURE TextData_SetValues(IN ID BIGINT, IN CostCenterId BIGINT, IN TextTypeId BIGINT,
    IN TextRegionId BIGINT, IN TextCategoryId BIGINT, IN Short VARCHAR(255), IN Description VARCHAR(1000),
    IN Data LONGTEXT, IN DataBin LONGBLOB, IN Deleted BOOLEAN)
BEGIN
    IF COALESCE(ID, 0) > 0 THEN
        UPDATE TextData d SET d.CostCenterId = CostCenterId, d.TextTypeId = COALESCE(TextTypeId, 0),
            d.TextRegionId = COALESCE(TextRegionId, 0), d.TextCategoryId = TextCategoryId, d.Short = Short,
            d.Description = Description, d.Data = Data, d.DataBin = DataBin,
            d.Deleted = COALESCE(Deleted, FALSE), d.Updated = NOW()
            WHERE d.TextDataId = ID;
        SELECT ID;
    ELSE
        INSERT INTO TextData (CostCenterId, TextTypeId, TextRegionId, TextCategoryId, Short, Description,
            Data, DataBin, Created, Deleted)
            VALUES (CostCenterId, COALESCE(TextTypeId, 0), COALESCE(TextRegionId, 0), TextCategoryId, Short,
            Description, Data, DataBin, NOW(), COALESCE(Deleted, FALSE));
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    END IF;
END //

DROP PROCEDURE IF EXISTS DataReference_SetValues //
CREATE PROCEDURE DataReference_SetValues(IN Id BIGINT, IN ReferenceId BIGINT, IN ReferenceType INT)
BEGIN
    INSERT IGNORE INTO DataReference (Id, ReferenceId, ReferenceType) VALUES (Id, ReferenceId, ReferenceType);
END //

DROP PROCEDURE IF EXISTS DataReference_Delete //
CREATE PROCEDURE DataReference_Delete(IN Id BIGINT, IN ReferenceId BIGINT, IN ReferenceType INT)
BEGIN
    DELETE r FROM DataReference r WHERE r.Id = Id AND r.ReferenceId = ReferenceId AND r.ReferenceType = ReferenceType;
END //

DROP PROCEDURE IF EXISTS TextData_GetValues //
CREATE PROCEDURE TextData_GetValues(IN CostCenterID BIGINT, IN TextDataId BIGINT, IN SearchFor VARCHAR(255),
    IN Exact BOOLEAN, IN TextTypeId BIGINT, IN TextRegionId BIGINT, IN TextCategoryId BIGINT, IN WithData BOOLEAN)
BEGIN
    DROP TEMPORARY TABLE IF EXISTS text_data;
    CREATE TEMPORARY TABLE text_data (TextDataId BIGINT NOT NULL PRIMARY KEY);
    INSERT INTO text_data
        SELECT d.TextDataId FROM TextData d
            WHERE (COALESCE(TextDataId, 0) > 0 AND d.TextDataId = TextDataId)
               OR (COALESCE(TextDataId, 0) <= 0 AND NOT d.Deleted
                   AND (COALESCE(CostCenterID, 0) <= 0 OR d.CostCenterId = CostCenterID)
                   AND (COALESCE(TextTypeId, 0) = 0 OR d.TextTypeId = TextTypeId)
                   AND (COALESCE(TextRegionId, 0) = 0 OR d.TextRegionId = TextRegionId)
                   AND (COALESCE(TextCategoryId, 0) <= 0 OR d.TextCategoryId = TextCategoryId)
                   AND (COALESCE(SearchFor, '') = ''
                        OR (COALESCE(Exact, FALSE) AND d.Short = SearchFor)
                        OR (NOT COALESCE(Exact, FALSE) AND (d.Short LIKE CONCAT('%', SearchFor, '%')
                            OR d.Description LIKE CONCAT('%', SearchFor, '%')))));
    SELECT d.TextDataId, d.CostCenterId, d.TextTypeId, d.TextRegionId, d.Short, d.Description, d.Data,
        IF(COALESCE(TextDataId, 0) > 0 OR COALESCE(WithData, FALSE), d.DataBin, NULL) AS DataBin,
        d.Created, d.Updated, d.Deleted, COALESCE(cc.Name, '') AS CCName, c.TextCategoryId,
        c.Description AS TCDescription, c.Created AS TCCreated, c.Updated AS TCUpdated
        FROM TextData d JOIN text_data k ON k.TextDataId = d.TextDataId
        LEFT JOIN TextCategory c ON c.TextCategoryId = d.TextCategoryId
        LEFT JOIN SecCostCenter cc ON cc.PartyID = d.CostCenterId
        ORDER BY d.Short, d.TextDataId;
    SELECT r.Id, r.ReferenceId, r.ReferenceType FROM DataReference r JOIN text_data k ON k.TextDataId = r.Id
        ORDER BY r.Id, r.ReferenceType, r.ReferenceId;
    DROP TEMPORARY TABLE IF EXISTS text_data;
END //

DROP PROCEDURE IF EXISTS TextData_Delete //
CREATE PROCEDURE TextData_Delete(IN TextDataID BIGINT)
BEGIN
    DELETE r FROM DataReference r WHERE r.Id = TextDataID;
    DELETE d FROM TextData d WHERE d.TextDataId = TextDataID;
END //

-- Patient writings (letters, attestations; 005 PatientWritingToDB saves the record entry beside
-- it): saved (:891; the id comes back; Updated is the caller's stamp, by which 005 sees another
-- client's change), one with its references (:952, also a deleted one), deleted (:1016: marked
-- deleted, as 005 tells a client that saves a writing another client deleted).
DROP PROCEDURE IF EXISTS PatientWriting_SetValues //
CREATE PROCEDURE PatientWriting_SetValues(IN ID BIGINT, IN CostCenterId BIGINT, IN CareProviderId BIGINT,
    IN PatientId BIGINT, IN TextTypeId INT, IN TextCategoryId BIGINT, IN Description VARCHAR(1000),
    IN Data LONGTEXT, IN DataBin LONGBLOB, IN Printed DATETIME, IN Updated DATETIME, IN Deleted BOOLEAN)
BEGIN
    IF COALESCE(ID, 0) > 0 THEN
        UPDATE PatientWriting w SET w.CostCenterId = CostCenterId, w.CareProviderId = CareProviderId,
            w.PatientId = PatientId, w.TextTypeId = COALESCE(TextTypeId, 0),
            w.TextCategoryId = NULLIF(TextCategoryId, 0), w.Description = Description, w.Data = Data,
            w.DataBin = DataBin, w.Printed = Printed, w.Updated = COALESCE(Updated, NOW()),
            w.Deleted = COALESCE(Deleted, FALSE)
            WHERE w.PatientWritingId = ID;
        SELECT ID;
    ELSE
        INSERT INTO PatientWriting (CostCenterId, CareProviderId, PatientId, TextTypeId, TextCategoryId,
            Description, Data, DataBin, Created, Updated, Printed, Deleted)
            VALUES (CostCenterId, CareProviderId, PatientId, COALESCE(TextTypeId, 0), NULLIF(TextCategoryId, 0),
            Description, Data, DataBin, NOW(), Updated, Printed, COALESCE(Deleted, FALSE));
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    END IF;
END //

DROP PROCEDURE IF EXISTS PatientWriting_GetValues //
CREATE PROCEDURE PatientWriting_GetValues(IN PatientWritingId BIGINT)
BEGIN
    SELECT w.PatientWritingId, w.CostCenterId, w.CareProviderId, w.PatientId, w.TextTypeId, w.Description,
        w.Data, w.DataBin, w.Created, w.Updated, w.Printed, w.Deleted, COALESCE(cc.Name, '') AS CCName,
        c.TextCategoryId, c.Description AS TCDescription, c.Created AS TCCreated, c.Updated AS TCUpdated
        FROM PatientWriting w LEFT JOIN TextCategory c ON c.TextCategoryId = w.TextCategoryId
        LEFT JOIN SecCostCenter cc ON cc.PartyID = w.CostCenterId
        WHERE w.PatientWritingId = PatientWritingId;
    SELECT r.Id, r.ReferenceId, r.ReferenceType FROM DataReference r
        WHERE r.Id = PatientWritingId ORDER BY r.ReferenceType, r.ReferenceId;
END //

DROP PROCEDURE IF EXISTS PatientWriting_Delete //
CREATE PROCEDURE PatientWriting_Delete(IN PatientWritingId BIGINT)
BEGIN
    UPDATE PatientWriting w SET w.Deleted = TRUE WHERE w.PatientWritingId = PatientWritingId;
END //

-- Text chains: saved (:1034; the id comes back; 103 saves the entries after it), one by id or a
-- cost center's list by region (0: all), type and text part, with their entries when asked
-- (:1079, :1144), deleted with their entries (:1126). Their entries: saved (:1209; a new entry
-- without an order number goes last), one by id or the entries of a cost center's chains by chain
-- and text part (:1237, :1284), deleted (:1266). An entry's row carries its text (TD*) and its
-- chain (TC*).
DROP PROCEDURE IF EXISTS TextChain_SetValues //
CREATE PROCEDURE TextChain_SetValues(IN ID BIGINT, IN CostCenterId BIGINT, IN TextTypeId BIGINT,
    IN TextRegionId BIGINT, IN TextCategoryId BIGINT, IN Short VARCHAR(255), IN Description VARCHAR(1000),
    IN Deleted BOOLEAN)
BEGIN
    IF COALESCE(ID, 0) > 0 THEN
        UPDATE TextChain h SET h.CostCenterId = CostCenterId, h.TextTypeId = COALESCE(TextTypeId, 0),
            h.TextRegionId = COALESCE(TextRegionId, 0), h.TextCategoryId = NULLIF(TextCategoryId, 0),
            h.Short = Short, h.Description = Description, h.Deleted = COALESCE(Deleted, FALSE), h.Updated = NOW()
            WHERE h.TextChainId = ID;
        SELECT ID;
    ELSE
        INSERT INTO TextChain (CostCenterId, TextTypeId, TextRegionId, TextCategoryId, Short, Description,
            Created, Deleted)
            VALUES (CostCenterId, COALESCE(TextTypeId, 0), COALESCE(TextRegionId, 0), NULLIF(TextCategoryId, 0),
            Short, Description, NOW(), COALESCE(Deleted, FALSE));
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    END IF;
END //

DROP PROCEDURE IF EXISTS TextChain_GetValues //
CREATE PROCEDURE TextChain_GetValues(IN CostCenterID BIGINT, IN ID BIGINT, IN SearchFor VARCHAR(255),
    IN TextTypeId BIGINT, IN TextRegionId BIGINT, IN WithEntries BOOLEAN)
BEGIN
    DROP TEMPORARY TABLE IF EXISTS text_chains;
    CREATE TEMPORARY TABLE text_chains (TextChainId BIGINT NOT NULL PRIMARY KEY);
    INSERT INTO text_chains
        SELECT h.TextChainId FROM TextChain h
            WHERE (COALESCE(ID, 0) > 0 AND h.TextChainId = ID)
               OR (COALESCE(ID, 0) <= 0 AND NOT h.Deleted
                   AND (COALESCE(CostCenterID, 0) <= 0 OR h.CostCenterId = CostCenterID)
                   AND (COALESCE(TextTypeId, 0) = 0 OR h.TextTypeId = TextTypeId)
                   AND (COALESCE(TextRegionId, 0) = 0 OR h.TextRegionId = TextRegionId)
                   AND (COALESCE(SearchFor, '') = '' OR h.Short LIKE CONCAT('%', SearchFor, '%')
                        OR h.Description LIKE CONCAT('%', SearchFor, '%')));
    SELECT h.TextChainId, h.CostCenterId AS CostCenterID, h.TextTypeId, h.TextRegionId, h.Short,
        h.Description, h.Created, h.Updated, h.Deleted, COALESCE(cc.Name, '') AS CCName, c.TextCategoryId,
        c.Description AS TCDescription, c.Created AS TCCreated, c.Updated AS TCUpdated
        FROM TextChain h JOIN text_chains k ON k.TextChainId = h.TextChainId
        LEFT JOIN TextCategory c ON c.TextCategoryId = h.TextCategoryId
        LEFT JOIN SecCostCenter cc ON cc.PartyID = h.CostCenterId
        ORDER BY h.Short, h.TextChainId;
    IF COALESCE(WithEntries, FALSE) THEN
        SELECT e.TextChainEntryId, e.TextChainEntryTypeId, e.AdditionalText, e.OrderNumber, e.Created,
            e.Updated, e.Deleted, e.TextDataId, d.Data AS TDData, d.Description AS TDDescription,
            d.Short AS TDShort, h.TextChainId, h.Short AS TCShort, h.Description AS TCDescription,
            h.Created AS TCCreated, h.Updated AS TCUpdated, COALESCE(cc.Name, '') AS CCName
            FROM TextChainEntry e JOIN text_chains k ON k.TextChainId = e.TextChainId
            JOIN TextChain h ON h.TextChainId = e.TextChainId
            LEFT JOIN TextData d ON d.TextDataId = e.TextDataId
            LEFT JOIN SecCostCenter cc ON cc.PartyID = h.CostCenterId
            WHERE NOT e.Deleted ORDER BY e.TextChainId, e.OrderNumber, e.TextChainEntryId;
    END IF;
    DROP TEMPORARY TABLE IF EXISTS text_chains;
END //

DROP PROCEDURE IF EXISTS TextChain_Delete //
CREATE PROCEDURE TextChain_Delete(IN ID BIGINT)
BEGIN
    DELETE e FROM TextChainEntry e WHERE e.TextChainId = ID;
    DELETE h FROM TextChain h WHERE h.TextChainId = ID;
END //

DROP PROCEDURE IF EXISTS TextChainEntry_SetValues //
CREATE PROCEDURE TextChainEntry_SetValues(IN ID BIGINT, IN TextChainId BIGINT, IN TextChainEntryTypeId BIGINT,
    IN TextDataId BIGINT, IN AdditionalText LONGTEXT, IN OrderNumber INT, IN Deleted BOOLEAN)
BEGIN
    IF COALESCE(ID, 0) > 0 THEN
        UPDATE TextChainEntry e SET e.TextChainId = TextChainId,
            e.TextChainEntryTypeId = COALESCE(TextChainEntryTypeId, 0), e.TextDataId = TextDataId,
            e.AdditionalText = AdditionalText, e.OrderNumber = COALESCE(OrderNumber, e.OrderNumber),
            e.Deleted = COALESCE(Deleted, FALSE), e.Updated = NOW()
            WHERE e.TextChainEntryId = ID;
        SELECT ID;
    ELSE
        INSERT INTO TextChainEntry (TextChainId, TextChainEntryTypeId, TextDataId, AdditionalText, OrderNumber,
            Created, Deleted)
            SELECT TextChainId, COALESCE(TextChainEntryTypeId, 0), TextDataId, AdditionalText,
                COALESCE(OrderNumber, (SELECT COALESCE(MAX(x.OrderNumber), 0) + 1 FROM TextChainEntry x
                    WHERE x.TextChainId = TextChainId)), NOW(), COALESCE(Deleted, FALSE);
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    END IF;
END //

DROP PROCEDURE IF EXISTS TextChainEntry_GetValues //
CREATE PROCEDURE TextChainEntry_GetValues(IN CostCenterID BIGINT, IN ID BIGINT, IN TextChainId BIGINT,
    IN SearchFor VARCHAR(255))
BEGIN
    SELECT e.TextChainEntryId, e.TextChainEntryTypeId, e.AdditionalText, e.OrderNumber, e.Created,
        e.Updated, e.Deleted, e.TextDataId, d.Data AS TDData, d.Description AS TDDescription,
        d.Short AS TDShort, h.TextChainId, h.Short AS TCShort, h.Description AS TCDescription,
        h.Created AS TCCreated, h.Updated AS TCUpdated, COALESCE(cc.Name, '') AS CCName
        FROM TextChainEntry e JOIN TextChain h ON h.TextChainId = e.TextChainId
        LEFT JOIN TextData d ON d.TextDataId = e.TextDataId
        LEFT JOIN SecCostCenter cc ON cc.PartyID = h.CostCenterId
        WHERE (COALESCE(ID, 0) > 0 AND e.TextChainEntryId = ID)
           OR (COALESCE(ID, 0) <= 0 AND NOT e.Deleted
               AND (COALESCE(CostCenterID, 0) <= 0 OR h.CostCenterId = CostCenterID)
               AND (COALESCE(TextChainId, 0) <= 0 OR e.TextChainId = TextChainId)
               AND (COALESCE(SearchFor, '') = '' OR e.AdditionalText LIKE CONCAT('%', SearchFor, '%')
                    OR d.Short LIKE CONCAT('%', SearchFor, '%') OR d.Description LIKE CONCAT('%', SearchFor, '%')))
        ORDER BY e.TextChainId, e.OrderNumber, e.TextChainEntryId;
END //

DROP PROCEDURE IF EXISTS TextChainEntry_Delete //
CREATE PROCEDURE TextChainEntry_Delete(IN TextChainEntryID BIGINT)
BEGIN
    DELETE e FROM TextChainEntry e WHERE e.TextChainEntryId = TextChainEntryID;
END //

DELIMITER ;

-- =======================================================================================
-- The other DMP programmes and the DMP service's lists, exports, contracts and
-- receiving offices (094's DmpService through DmpDataAccess). Each programme's part as the
-- osteoporosis part above: created and saved with the general findings (DMP_SetDocumentationGeneral),
-- read with them.
-- =======================================================================================
DELIMITER //

-- The general findings of a documentation (the indications' create and update procedures).
CREATE PROCEDURE DMP_SetDocumentationGeneral(IN DmpDocumentationId BIGINT,
    IN BodyHeight DECIMAL(6,2), IN Weight INT, IN BloodPressureSystolic INT,
    IN BloodPressureDiastolic INT, IN IsSmoker BOOLEAN, IN SecondaryDisorderNotSpecified BOOLEAN,
    IN SecondaryDisorderArterialHypertension BOOLEAN,
    IN SecondaryDisorderLipometabolicDisorder BOOLEAN,
    IN SecondaryDisorderDiabetesMellitus BOOLEAN, IN SecondaryDisorderKhk BOOLEAN,
    IN SecondaryDisorderAvk BOOLEAN, IN SecondaryDisorderStroke BOOLEAN,
    IN SecondaryDisorderChronCardiacInsufficiency BOOLEAN,
    IN SecondaryDisorderAsthmaBronchiale BOOLEAN, IN SecondaryDisorderCopd BOOLEAN,
    IN SerumCreatinineMol INT, IN SerumCreatinineMg DECIMAL(6,2),
    IN SerumCreatinineNotSpecified BOOLEAN, IN InformationNonSmoking BOOLEAN,
    IN InformationNutritionalAdvice BOOLEAN, IN InformationWorkout BOOLEAN)
BEGIN
    UPDATE DmpDocumentation d SET
        d.BodyHeight = BodyHeight, d.Weight = Weight,
        d.BloodPressureSystolic = BloodPressureSystolic,
        d.BloodPressureDiastolic = BloodPressureDiastolic, d.IsSmoker = IsSmoker,
        d.SecondaryDisorderNotSpecified = SecondaryDisorderNotSpecified,
        d.SecondaryDisorderArterialHypertension = SecondaryDisorderArterialHypertension,
        d.SecondaryDisorderLipometabolicDisorder = SecondaryDisorderLipometabolicDisorder,
        d.SecondaryDisorderDiabetesMellitus = SecondaryDisorderDiabetesMellitus,
        d.SecondaryDisorderKhk = SecondaryDisorderKhk,
        d.SecondaryDisorderAvk = SecondaryDisorderAvk,
        d.SecondaryDisorderStroke = SecondaryDisorderStroke,
        d.SecondaryDisorderChronCardiacInsufficiency = SecondaryDisorderChronCardiacInsufficiency,
        d.SecondaryDisorderAsthmaBronchiale = SecondaryDisorderAsthmaBronchiale,
        d.SecondaryDisorderCopd = SecondaryDisorderCopd, d.SerumCreatinineMol = SerumCreatinineMol,
        d.SerumCreatinineMg = SerumCreatinineMg,
        d.SerumCreatinineNotSpecified = SerumCreatinineNotSpecified,
        d.InformationNonSmoking = InformationNonSmoking,
        d.InformationNutritionalAdvice = InformationNutritionalAdvice,
        d.InformationWorkout = InformationWorkout
        WHERE d.DmpDocumentationId = DmpDocumentationId;
END //

-- The osteoporosis part of a saved documentation and its general findings (094 DmpDataAccess.cs:1268).
CREATE PROCEDURE HA_UpdateDmpDocumentationOst(
    IN DmpDocumentationId BIGINT, IN BodyHeight DECIMAL(6,2), IN Weight INT,
    IN BloodPressureSystolic INT, IN BloodPressureDiastolic INT, IN IsSmoker BOOLEAN,
    IN SecondaryDisorderNotSpecified BOOLEAN, IN SecondaryDisorderArterialHypertension BOOLEAN,
    IN SecondaryDisorderLipometabolicDisorder BOOLEAN,
    IN SecondaryDisorderDiabetesMellitus BOOLEAN, IN SecondaryDisorderKhk BOOLEAN,
    IN SecondaryDisorderAvk BOOLEAN, IN SecondaryDisorderStroke BOOLEAN,
    IN SecondaryDisorderChronCardiacInsufficiency BOOLEAN,
    IN SecondaryDisorderAsthmaBronchiale BOOLEAN, IN SecondaryDisorderCopd BOOLEAN,
    IN SerumCreatinineMol INT, IN SerumCreatinineMg DECIMAL(6,2),
    IN SerumCreatinineNotSpecified BOOLEAN, IN InformationNonSmoking BOOLEAN,
    IN InformationNutritionalAdvice BOOLEAN, IN InformationWorkout BOOLEAN,
    IN FractureLast12Months BOOLEAN, IN NewFractureSinceLastDocumentation BOOLEAN,
    IN FractureProximalFemur BOOLEAN, IN FractureSingularVertebral BOOLEAN,
    IN FractureMultipleVertebral BOOLEAN, IN FracturePelvis BOOLEAN, IN FractureHumerus BOOLEAN,
    IN FractureRadius BOOLEAN, IN FractureOther BOOLEAN, IN FallsLast6Months INT,
    IN FallsSinceLastDocumentation INT, IN IncreasedFallRiskAge70 BOOLEAN,
    IN FallProphylaxisRecommended BOOLEAN, IN RegularPhysicalTraining INT,
    IN CurrentOstMedication INT, IN OstMedicationDuration INT,
    IN TrainingPerceivedBeforeDMP BOOLEAN, IN TrainingAdvised BOOLEAN, IN TrainingPerceived INT)
BEGIN
    CALL DMP_SetDocumentationGeneral(DmpDocumentationId,
        BodyHeight, Weight, BloodPressureSystolic, BloodPressureDiastolic, IsSmoker,
        SecondaryDisorderNotSpecified, SecondaryDisorderArterialHypertension,
        SecondaryDisorderLipometabolicDisorder, SecondaryDisorderDiabetesMellitus,
        SecondaryDisorderKhk, SecondaryDisorderAvk, SecondaryDisorderStroke,
        SecondaryDisorderChronCardiacInsufficiency, SecondaryDisorderAsthmaBronchiale,
        SecondaryDisorderCopd, SerumCreatinineMol, SerumCreatinineMg, SerumCreatinineNotSpecified,
        InformationNonSmoking, InformationNutritionalAdvice, InformationWorkout);
    REPLACE INTO DmpDocumentationOst (
        DmpDocumentationId, FractureLast12Months, NewFractureSinceLastDocumentation,
        FractureProximalFemur, FractureSingularVertebral, FractureMultipleVertebral,
        FracturePelvis, FractureHumerus, FractureRadius, FractureOther, FallsLast6Months,
        FallsSinceLastDocumentation, IncreasedFallRiskAge70, FallProphylaxisRecommended,
        RegularPhysicalTraining, CurrentOstMedication, OstMedicationDuration,
        TrainingPerceivedBeforeDMP, TrainingAdvised, TrainingPerceived)
        VALUES (
        DmpDocumentationId, FractureLast12Months, NewFractureSinceLastDocumentation,
        FractureProximalFemur, FractureSingularVertebral, FractureMultipleVertebral,
        FracturePelvis, FractureHumerus, FractureRadius, FractureOther, FallsLast6Months,
        FallsSinceLastDocumentation, IncreasedFallRiskAge70, FallProphylaxisRecommended,
        RegularPhysicalTraining, CurrentOstMedication, OstMedicationDuration,
        TrainingPerceivedBeforeDMP, TrainingAdvised, TrainingPerceived);
END //

-- The osteoporosis part of a documentation with its general findings (094 DmpDataAccess.cs:1314).
CREATE PROCEDURE HA_GetDmpDocumentationOst(IN DmpDocumentationId BIGINT)
BEGIN
    SELECT x.*,
        d.BodyHeight, d.Weight, d.BloodPressureSystolic, d.BloodPressureDiastolic, d.IsSmoker,
        d.SecondaryDisorderNotSpecified, d.SecondaryDisorderArterialHypertension,
        d.SecondaryDisorderLipometabolicDisorder, d.SecondaryDisorderDiabetesMellitus,
        d.SecondaryDisorderKhk, d.SecondaryDisorderAvk, d.SecondaryDisorderStroke,
        d.SecondaryDisorderChronCardiacInsufficiency, d.SecondaryDisorderAsthmaBronchiale,
        d.SecondaryDisorderCopd, d.SerumCreatinineMol, d.SerumCreatinineMg,
        d.SerumCreatinineNotSpecified, d.InformationNonSmoking, d.InformationNutritionalAdvice,
        d.InformationWorkout
        FROM DmpDocumentationOst x JOIN DmpDocumentation d ON d.DmpDocumentationId = x.DmpDocumentationId
        WHERE x.DmpDocumentationId = DmpDocumentationId;
END //

-- The diabetes (types 1 and 2) part of a new documentation and its general findings (094 DmpDataAccess.cs:1424).
CREATE PROCEDURE HA_CreateDmpDocumentationDiabetes(
    IN DmpDocumentationId BIGINT, IN BodyHeight DECIMAL(6,2), IN Weight INT,
    IN BloodPressureSystolic INT, IN BloodPressureDiastolic INT, IN IsSmoker BOOLEAN,
    IN SecondaryDisorderNotSpecified BOOLEAN, IN SecondaryDisorderArterialHypertension BOOLEAN,
    IN SecondaryDisorderLipometabolicDisorder BOOLEAN,
    IN SecondaryDisorderDiabetesMellitus BOOLEAN, IN SecondaryDisorderKhk BOOLEAN,
    IN SecondaryDisorderAvk BOOLEAN, IN SecondaryDisorderStroke BOOLEAN,
    IN SecondaryDisorderChronCardiacInsufficiency BOOLEAN,
    IN SecondaryDisorderAsthmaBronchiale BOOLEAN, IN SecondaryDisorderCopd BOOLEAN,
    IN SerumCreatinineMol INT, IN SerumCreatinineMg DECIMAL(6,2),
    IN SerumCreatinineNotSpecified BOOLEAN, IN InformationNonSmoking BOOLEAN,
    IN InformationNutritionalAdvice BOOLEAN, IN InformationWorkout BOOLEAN,
    IN HbA1cValue DECIMAL(12,4), IN HbA1cValueMol DECIMAL(12,4), IN eGFRKOF DECIMAL(12,4),
    IN eGFRNichtBestimmt BOOLEAN, IN PathUrinAlbuminExpulsion INT, IN AffectedFoot INT,
    IN FootStatus INT, IN PulseStatus INT, IN Esthesiometry INT, IN WagnerStage INT,
    IN ArmstrongClassification INT, IN Injektionsstellen INT,
    IN LongTermConsequenceDiabeticNephropathy BOOLEAN,
    IN LongTermConsequenceDiabeticNeuropathy BOOLEAN,
    IN LongTermConsequenceDiabeticRetinopathy BOOLEAN,
    IN RelevantOccurenceNoMentionedOccurrences BOOLEAN, IN RelevantOccurenceBlindness BOOLEAN,
    IN RelevantOccurenceAmputation BOOLEAN, IN RelevantOccurenceNephriticSubstituteTherapy BOOLEAN,
    IN RelevantOccurenceHeartAttack BOOLEAN, IN RelevantOccurenceStroke BOOLEAN,
    IN HypoglycemiaSinceLastDocumentation INT,
    IN ClinicalTreatmentsHbA1cSinceLastDocumentation INT,
    IN ClinicalTreatmentsSinceLastDocumentation INT, IN InsulinTreatment BOOLEAN,
    IN OtherOralAntiDiabeticMedication BOOLEAN, IN OtherAntihypertensiveMedication BOOLEAN,
    IN GlibenclamidPrescribed BOOLEAN, IN GlibenclamidContraIndication BOOLEAN,
    IN MetforminPrescribed BOOLEAN, IN MetforminContraIndication BOOLEAN,
    IN PlateletAggregationInhibitorPrescribed BOOLEAN,
    IN PlateletAggregationInhibitorContraIndication BOOLEAN,
    IN PlateletAggregationInhibitorCoagulation BOOLEAN, IN BetaBlockerPrescribed BOOLEAN,
    IN BetaBlockerContraIndication BOOLEAN, IN AceInhibitorPrescribed BOOLEAN,
    IN AceInhibitorContraIndication BOOLEAN, IN AceInhibitorAT1 BOOLEAN,
    IN HmgCoaReductaseInhibitorPrescribed BOOLEAN,
    IN HmgCoaReductaseInhibitorContraIndication BOOLEAN, IN ThiaziddiuretikaPrescribed BOOLEAN,
    IN ThiaziddiuretikaContraIndication BOOLEAN, IN TrainingAdvisedDiabeticTraining BOOLEAN,
    IN TrainingAdvisedHypertensionTraining BOOLEAN, IN TrainingAdvisedNone BOOLEAN,
    IN TrainingStatusDiabeticTraining INT, IN TrainingStatusHypertensionTraining INT,
    IN TargetAgreementHbA1c INT, IN HbA1cZielwert BOOLEAN, IN RetinalAnalysisPerformed BOOLEAN,
    IN RetinalAnalysisInitiated BOOLEAN, IN DiabeticReferalNone BOOLEAN,
    IN DiabeticReferalFootSyndrome BOOLEAN, IN DiabeticReferalSpecialist BOOLEAN,
    IN DiabeticReferalOther BOOLEAN, IN FootTreatmentYesNo BOOLEAN,
    IN FootTreatmentInitiated BOOLEAN, IN DiabeticConfinementYesNo BOOLEAN,
    IN DiabeticConfinementInitiated BOOLEAN, IN DiabetesType INT, IN AdditionalRiskForUlcus INT,
    IN UlcusRiscFootDeformity BOOLEAN, IN UlcusRiscHyperKeratosisWithBleeding BOOLEAN,
    IN UlcusRiscPriorUlcus BOOLEAN, IN UlcusRiscPriorAmputation BOOLEAN, IN Ulcus INT,
    IN WoundInfection INT, IN FootInspectionInterval INT, IN TrainingPriorToDMP INT,
    IN SGLT2InhibitorPrescribed BOOLEAN, IN SGLT2InhibitorContraIndication BOOLEAN,
    IN GLP1RezeptoragonistPrescribed BOOLEAN, IN GLP1RezeptoragonistContraIndication BOOLEAN)
BEGIN
    CALL DMP_SetDocumentationGeneral(DmpDocumentationId,
        BodyHeight, Weight, BloodPressureSystolic, BloodPressureDiastolic, IsSmoker,
        SecondaryDisorderNotSpecified, SecondaryDisorderArterialHypertension,
        SecondaryDisorderLipometabolicDisorder, SecondaryDisorderDiabetesMellitus,
        SecondaryDisorderKhk, SecondaryDisorderAvk, SecondaryDisorderStroke,
        SecondaryDisorderChronCardiacInsufficiency, SecondaryDisorderAsthmaBronchiale,
        SecondaryDisorderCopd, SerumCreatinineMol, SerumCreatinineMg, SerumCreatinineNotSpecified,
        InformationNonSmoking, InformationNutritionalAdvice, InformationWorkout);
    INSERT INTO DmpDocumentationDiabetes (
        DmpDocumentationId, HbA1cValue, HbA1cValueMol, eGFRKOF, eGFRNichtBestimmt,
        PathUrinAlbuminExpulsion, AffectedFoot, FootStatus, PulseStatus, Esthesiometry,
        WagnerStage, ArmstrongClassification, Injektionsstellen,
        LongTermConsequenceDiabeticNephropathy, LongTermConsequenceDiabeticNeuropathy,
        LongTermConsequenceDiabeticRetinopathy, RelevantOccurenceNoMentionedOccurrences,
        RelevantOccurenceBlindness, RelevantOccurenceAmputation,
        RelevantOccurenceNephriticSubstituteTherapy, RelevantOccurenceHeartAttack,
        RelevantOccurenceStroke, HypoglycemiaSinceLastDocumentation,
        ClinicalTreatmentsHbA1cSinceLastDocumentation, ClinicalTreatmentsSinceLastDocumentation,
        InsulinTreatment, OtherOralAntiDiabeticMedication, OtherAntihypertensiveMedication,
        GlibenclamidPrescribed, GlibenclamidContraIndication, MetforminPrescribed,
        MetforminContraIndication, PlateletAggregationInhibitorPrescribed,
        PlateletAggregationInhibitorContraIndication, PlateletAggregationInhibitorCoagulation,
        BetaBlockerPrescribed, BetaBlockerContraIndication, AceInhibitorPrescribed,
        AceInhibitorContraIndication, AceInhibitorAT1, HmgCoaReductaseInhibitorPrescribed,
        HmgCoaReductaseInhibitorContraIndication, ThiaziddiuretikaPrescribed,
        ThiaziddiuretikaContraIndication, TrainingAdvisedDiabeticTraining,
        TrainingAdvisedHypertensionTraining, TrainingAdvisedNone, TrainingStatusDiabeticTraining,
        TrainingStatusHypertensionTraining, TargetAgreementHbA1c, HbA1cZielwert,
        RetinalAnalysisPerformed, RetinalAnalysisInitiated, DiabeticReferalNone,
        DiabeticReferalFootSyndrome, DiabeticReferalSpecialist, DiabeticReferalOther,
        FootTreatmentYesNo, FootTreatmentInitiated, DiabeticConfinementYesNo,
        DiabeticConfinementInitiated, DiabetesType, AdditionalRiskForUlcus, UlcusRiscFootDeformity,
        UlcusRiscHyperKeratosisWithBleeding, UlcusRiscPriorUlcus, UlcusRiscPriorAmputation, Ulcus,
        WoundInfection, FootInspectionInterval, TrainingPriorToDMP, SGLT2InhibitorPrescribed,
        SGLT2InhibitorContraIndication, GLP1RezeptoragonistPrescribed,
        GLP1RezeptoragonistContraIndication)
        VALUES (
        DmpDocumentationId, HbA1cValue, HbA1cValueMol, eGFRKOF, eGFRNichtBestimmt,
        PathUrinAlbuminExpulsion, AffectedFoot, FootStatus, PulseStatus, Esthesiometry,
        WagnerStage, ArmstrongClassification, Injektionsstellen,
        LongTermConsequenceDiabeticNephropathy, LongTermConsequenceDiabeticNeuropathy,
        LongTermConsequenceDiabeticRetinopathy, RelevantOccurenceNoMentionedOccurrences,
        RelevantOccurenceBlindness, RelevantOccurenceAmputation,
        RelevantOccurenceNephriticSubstituteTherapy, RelevantOccurenceHeartAttack,
        RelevantOccurenceStroke, HypoglycemiaSinceLastDocumentation,
        ClinicalTreatmentsHbA1cSinceLastDocumentation, ClinicalTreatmentsSinceLastDocumentation,
        InsulinTreatment, OtherOralAntiDiabeticMedication, OtherAntihypertensiveMedication,
        GlibenclamidPrescribed, GlibenclamidContraIndication, MetforminPrescribed,
        MetforminContraIndication, PlateletAggregationInhibitorPrescribed,
        PlateletAggregationInhibitorContraIndication, PlateletAggregationInhibitorCoagulation,
        BetaBlockerPrescribed, BetaBlockerContraIndication, AceInhibitorPrescribed,
        AceInhibitorContraIndication, AceInhibitorAT1, HmgCoaReductaseInhibitorPrescribed,
        HmgCoaReductaseInhibitorContraIndication, ThiaziddiuretikaPrescribed,
        ThiaziddiuretikaContraIndication, TrainingAdvisedDiabeticTraining,
        TrainingAdvisedHypertensionTraining, TrainingAdvisedNone, TrainingStatusDiabeticTraining,
        TrainingStatusHypertensionTraining, TargetAgreementHbA1c, HbA1cZielwert,
        RetinalAnalysisPerformed, RetinalAnalysisInitiated, DiabeticReferalNone,
        DiabeticReferalFootSyndrome, DiabeticReferalSpecialist, DiabeticReferalOther,
        FootTreatmentYesNo, FootTreatmentInitiated, DiabeticConfinementYesNo,
        DiabeticConfinementInitiated, DiabetesType, AdditionalRiskForUlcus, UlcusRiscFootDeformity,
        UlcusRiscHyperKeratosisWithBleeding, UlcusRiscPriorUlcus, UlcusRiscPriorAmputation, Ulcus,
        WoundInfection, FootInspectionInterval, TrainingPriorToDMP, SGLT2InhibitorPrescribed,
        SGLT2InhibitorContraIndication, GLP1RezeptoragonistPrescribed,
        GLP1RezeptoragonistContraIndication);
END //

-- The diabetes (types 1 and 2) part of a saved documentation and its general findings (094 DmpDataAccess.cs:1442).
CREATE PROCEDURE HA_UpdateDmpDocumentationDiabetes(
    IN DmpDocumentationId BIGINT, IN BodyHeight DECIMAL(6,2), IN Weight INT,
    IN BloodPressureSystolic INT, IN BloodPressureDiastolic INT, IN IsSmoker BOOLEAN,
    IN SecondaryDisorderNotSpecified BOOLEAN, IN SecondaryDisorderArterialHypertension BOOLEAN,
    IN SecondaryDisorderLipometabolicDisorder BOOLEAN,
    IN SecondaryDisorderDiabetesMellitus BOOLEAN, IN SecondaryDisorderKhk BOOLEAN,
    IN SecondaryDisorderAvk BOOLEAN, IN SecondaryDisorderStroke BOOLEAN,
    IN SecondaryDisorderChronCardiacInsufficiency BOOLEAN,
    IN SecondaryDisorderAsthmaBronchiale BOOLEAN, IN SecondaryDisorderCopd BOOLEAN,
    IN SerumCreatinineMol INT, IN SerumCreatinineMg DECIMAL(6,2),
    IN SerumCreatinineNotSpecified BOOLEAN, IN InformationNonSmoking BOOLEAN,
    IN InformationNutritionalAdvice BOOLEAN, IN InformationWorkout BOOLEAN,
    IN HbA1cValue DECIMAL(12,4), IN HbA1cValueMol DECIMAL(12,4), IN eGFRKOF DECIMAL(12,4),
    IN eGFRNichtBestimmt BOOLEAN, IN PathUrinAlbuminExpulsion INT, IN AffectedFoot INT,
    IN FootStatus INT, IN PulseStatus INT, IN Esthesiometry INT, IN WagnerStage INT,
    IN ArmstrongClassification INT, IN Injektionsstellen INT,
    IN LongTermConsequenceDiabeticNephropathy BOOLEAN,
    IN LongTermConsequenceDiabeticNeuropathy BOOLEAN,
    IN LongTermConsequenceDiabeticRetinopathy BOOLEAN,
    IN RelevantOccurenceNoMentionedOccurrences BOOLEAN, IN RelevantOccurenceBlindness BOOLEAN,
    IN RelevantOccurenceAmputation BOOLEAN, IN RelevantOccurenceNephriticSubstituteTherapy BOOLEAN,
    IN RelevantOccurenceHeartAttack BOOLEAN, IN RelevantOccurenceStroke BOOLEAN,
    IN HypoglycemiaSinceLastDocumentation INT,
    IN ClinicalTreatmentsHbA1cSinceLastDocumentation INT,
    IN ClinicalTreatmentsSinceLastDocumentation INT, IN InsulinTreatment BOOLEAN,
    IN OtherOralAntiDiabeticMedication BOOLEAN, IN OtherAntihypertensiveMedication BOOLEAN,
    IN GlibenclamidPrescribed BOOLEAN, IN GlibenclamidContraIndication BOOLEAN,
    IN MetforminPrescribed BOOLEAN, IN MetforminContraIndication BOOLEAN,
    IN PlateletAggregationInhibitorPrescribed BOOLEAN,
    IN PlateletAggregationInhibitorContraIndication BOOLEAN,
    IN PlateletAggregationInhibitorCoagulation BOOLEAN, IN BetaBlockerPrescribed BOOLEAN,
    IN BetaBlockerContraIndication BOOLEAN, IN AceInhibitorPrescribed BOOLEAN,
    IN AceInhibitorContraIndication BOOLEAN, IN AceInhibitorAT1 BOOLEAN,
    IN HmgCoaReductaseInhibitorPrescribed BOOLEAN,
    IN HmgCoaReductaseInhibitorContraIndication BOOLEAN, IN ThiaziddiuretikaPrescribed BOOLEAN,
    IN ThiaziddiuretikaContraIndication BOOLEAN, IN TrainingAdvisedDiabeticTraining BOOLEAN,
    IN TrainingAdvisedHypertensionTraining BOOLEAN, IN TrainingAdvisedNone BOOLEAN,
    IN TrainingStatusDiabeticTraining INT, IN TrainingStatusHypertensionTraining INT,
    IN TargetAgreementHbA1c INT, IN HbA1cZielwert BOOLEAN, IN RetinalAnalysisPerformed BOOLEAN,
    IN RetinalAnalysisInitiated BOOLEAN, IN DiabeticReferalNone BOOLEAN,
    IN DiabeticReferalFootSyndrome BOOLEAN, IN DiabeticReferalSpecialist BOOLEAN,
    IN DiabeticReferalOther BOOLEAN, IN FootTreatmentYesNo BOOLEAN,
    IN FootTreatmentInitiated BOOLEAN, IN DiabeticConfinementYesNo BOOLEAN,
    IN DiabeticConfinementInitiated BOOLEAN, IN DiabetesType INT, IN AdditionalRiskForUlcus INT,
    IN UlcusRiscFootDeformity BOOLEAN, IN UlcusRiscHyperKeratosisWithBleeding BOOLEAN,
    IN UlcusRiscPriorUlcus BOOLEAN, IN UlcusRiscPriorAmputation BOOLEAN, IN Ulcus INT,
    IN WoundInfection INT, IN FootInspectionInterval INT, IN TrainingPriorToDMP INT,
    IN SGLT2InhibitorPrescribed BOOLEAN, IN SGLT2InhibitorContraIndication BOOLEAN,
    IN GLP1RezeptoragonistPrescribed BOOLEAN, IN GLP1RezeptoragonistContraIndication BOOLEAN)
BEGIN
    CALL DMP_SetDocumentationGeneral(DmpDocumentationId,
        BodyHeight, Weight, BloodPressureSystolic, BloodPressureDiastolic, IsSmoker,
        SecondaryDisorderNotSpecified, SecondaryDisorderArterialHypertension,
        SecondaryDisorderLipometabolicDisorder, SecondaryDisorderDiabetesMellitus,
        SecondaryDisorderKhk, SecondaryDisorderAvk, SecondaryDisorderStroke,
        SecondaryDisorderChronCardiacInsufficiency, SecondaryDisorderAsthmaBronchiale,
        SecondaryDisorderCopd, SerumCreatinineMol, SerumCreatinineMg, SerumCreatinineNotSpecified,
        InformationNonSmoking, InformationNutritionalAdvice, InformationWorkout);
    REPLACE INTO DmpDocumentationDiabetes (
        DmpDocumentationId, HbA1cValue, HbA1cValueMol, eGFRKOF, eGFRNichtBestimmt,
        PathUrinAlbuminExpulsion, AffectedFoot, FootStatus, PulseStatus, Esthesiometry,
        WagnerStage, ArmstrongClassification, Injektionsstellen,
        LongTermConsequenceDiabeticNephropathy, LongTermConsequenceDiabeticNeuropathy,
        LongTermConsequenceDiabeticRetinopathy, RelevantOccurenceNoMentionedOccurrences,
        RelevantOccurenceBlindness, RelevantOccurenceAmputation,
        RelevantOccurenceNephriticSubstituteTherapy, RelevantOccurenceHeartAttack,
        RelevantOccurenceStroke, HypoglycemiaSinceLastDocumentation,
        ClinicalTreatmentsHbA1cSinceLastDocumentation, ClinicalTreatmentsSinceLastDocumentation,
        InsulinTreatment, OtherOralAntiDiabeticMedication, OtherAntihypertensiveMedication,
        GlibenclamidPrescribed, GlibenclamidContraIndication, MetforminPrescribed,
        MetforminContraIndication, PlateletAggregationInhibitorPrescribed,
        PlateletAggregationInhibitorContraIndication, PlateletAggregationInhibitorCoagulation,
        BetaBlockerPrescribed, BetaBlockerContraIndication, AceInhibitorPrescribed,
        AceInhibitorContraIndication, AceInhibitorAT1, HmgCoaReductaseInhibitorPrescribed,
        HmgCoaReductaseInhibitorContraIndication, ThiaziddiuretikaPrescribed,
        ThiaziddiuretikaContraIndication, TrainingAdvisedDiabeticTraining,
        TrainingAdvisedHypertensionTraining, TrainingAdvisedNone, TrainingStatusDiabeticTraining,
        TrainingStatusHypertensionTraining, TargetAgreementHbA1c, HbA1cZielwert,
        RetinalAnalysisPerformed, RetinalAnalysisInitiated, DiabeticReferalNone,
        DiabeticReferalFootSyndrome, DiabeticReferalSpecialist, DiabeticReferalOther,
        FootTreatmentYesNo, FootTreatmentInitiated, DiabeticConfinementYesNo,
        DiabeticConfinementInitiated, DiabetesType, AdditionalRiskForUlcus, UlcusRiscFootDeformity,
        UlcusRiscHyperKeratosisWithBleeding, UlcusRiscPriorUlcus, UlcusRiscPriorAmputation, Ulcus,
        WoundInfection, FootInspectionInterval, TrainingPriorToDMP, SGLT2InhibitorPrescribed,
        SGLT2InhibitorContraIndication, GLP1RezeptoragonistPrescribed,
        GLP1RezeptoragonistContraIndication)
        VALUES (
        DmpDocumentationId, HbA1cValue, HbA1cValueMol, eGFRKOF, eGFRNichtBestimmt,
        PathUrinAlbuminExpulsion, AffectedFoot, FootStatus, PulseStatus, Esthesiometry,
        WagnerStage, ArmstrongClassification, Injektionsstellen,
        LongTermConsequenceDiabeticNephropathy, LongTermConsequenceDiabeticNeuropathy,
        LongTermConsequenceDiabeticRetinopathy, RelevantOccurenceNoMentionedOccurrences,
        RelevantOccurenceBlindness, RelevantOccurenceAmputation,
        RelevantOccurenceNephriticSubstituteTherapy, RelevantOccurenceHeartAttack,
        RelevantOccurenceStroke, HypoglycemiaSinceLastDocumentation,
        ClinicalTreatmentsHbA1cSinceLastDocumentation, ClinicalTreatmentsSinceLastDocumentation,
        InsulinTreatment, OtherOralAntiDiabeticMedication, OtherAntihypertensiveMedication,
        GlibenclamidPrescribed, GlibenclamidContraIndication, MetforminPrescribed,
        MetforminContraIndication, PlateletAggregationInhibitorPrescribed,
        PlateletAggregationInhibitorContraIndication, PlateletAggregationInhibitorCoagulation,
        BetaBlockerPrescribed, BetaBlockerContraIndication, AceInhibitorPrescribed,
        AceInhibitorContraIndication, AceInhibitorAT1, HmgCoaReductaseInhibitorPrescribed,
        HmgCoaReductaseInhibitorContraIndication, ThiaziddiuretikaPrescribed,
        ThiaziddiuretikaContraIndication, TrainingAdvisedDiabeticTraining,
        TrainingAdvisedHypertensionTraining, TrainingAdvisedNone, TrainingStatusDiabeticTraining,
        TrainingStatusHypertensionTraining, TargetAgreementHbA1c, HbA1cZielwert,
        RetinalAnalysisPerformed, RetinalAnalysisInitiated, DiabeticReferalNone,
        DiabeticReferalFootSyndrome, DiabeticReferalSpecialist, DiabeticReferalOther,
        FootTreatmentYesNo, FootTreatmentInitiated, DiabeticConfinementYesNo,
        DiabeticConfinementInitiated, DiabetesType, AdditionalRiskForUlcus, UlcusRiscFootDeformity,
        UlcusRiscHyperKeratosisWithBleeding, UlcusRiscPriorUlcus, UlcusRiscPriorAmputation, Ulcus,
        WoundInfection, FootInspectionInterval, TrainingPriorToDMP, SGLT2InhibitorPrescribed,
        SGLT2InhibitorContraIndication, GLP1RezeptoragonistPrescribed,
        GLP1RezeptoragonistContraIndication);
END //

-- The diabetes (types 1 and 2) part of a documentation with its general findings (094 DmpDataAccess.cs:1486).
CREATE PROCEDURE HA_GetDmpDocumentationDiabetes(IN DmpDocumentationId BIGINT)
BEGIN
    SELECT x.*,
        d.BodyHeight, d.Weight, d.BloodPressureSystolic, d.BloodPressureDiastolic, d.IsSmoker,
        d.SecondaryDisorderNotSpecified, d.SecondaryDisorderArterialHypertension,
        d.SecondaryDisorderLipometabolicDisorder, d.SecondaryDisorderDiabetesMellitus,
        d.SecondaryDisorderKhk, d.SecondaryDisorderAvk, d.SecondaryDisorderStroke,
        d.SecondaryDisorderChronCardiacInsufficiency, d.SecondaryDisorderAsthmaBronchiale,
        d.SecondaryDisorderCopd, d.SerumCreatinineMol, d.SerumCreatinineMg,
        d.SerumCreatinineNotSpecified, d.InformationNonSmoking, d.InformationNutritionalAdvice,
        d.InformationWorkout
        FROM DmpDocumentationDiabetes x JOIN DmpDocumentation d ON d.DmpDocumentationId = x.DmpDocumentationId
        WHERE x.DmpDocumentationId = DmpDocumentationId;
END //

-- The coronary heart disease part of a new documentation and its general findings (094 DmpDataAccess.cs:868).
CREATE PROCEDURE HA_CreateDmpDocumentationKhk(
    IN DmpDocumentationId BIGINT, IN BodyHeight DECIMAL(6,2), IN Weight INT,
    IN BloodPressureSystolic INT, IN BloodPressureDiastolic INT, IN IsSmoker BOOLEAN,
    IN SecondaryDisorderNotSpecified BOOLEAN, IN SecondaryDisorderArterialHypertension BOOLEAN,
    IN SecondaryDisorderLipometabolicDisorder BOOLEAN,
    IN SecondaryDisorderDiabetesMellitus BOOLEAN, IN SecondaryDisorderKhk BOOLEAN,
    IN SecondaryDisorderAvk BOOLEAN, IN SecondaryDisorderStroke BOOLEAN,
    IN SecondaryDisorderChronCardiacInsufficiency BOOLEAN,
    IN SecondaryDisorderAsthmaBronchiale BOOLEAN, IN SecondaryDisorderCopd BOOLEAN,
    IN SerumCreatinineMol INT, IN SerumCreatinineMg DECIMAL(6,2),
    IN SerumCreatinineNotSpecified BOOLEAN, IN InformationNonSmoking BOOLEAN,
    IN InformationNutritionalAdvice BOOLEAN, IN InformationWorkout BOOLEAN, IN LdlMg INT,
    IN LdlMol DECIMAL(12,4), IN LdlNotSpecified BOOLEAN, IN AnginaPectoris INT,
    IN AnginaPectorisQ315 INT, IN SerumElectrolyte BOOLEAN, IN AcuteCoronarySyndrome INT,
    IN OccurencesHeartAttack BOOLEAN, IN OccurencesAngina BOOLEAN, IN OccurencesStroke BOOLEAN,
    IN OccurencesNone BOOLEAN, IN OccurencesHeartAttackWithinLast12Months BOOLEAN,
    IN CoronaryInterventionCoronaryAngiography BOOLEAN,
    IN CoronaryInterventionCoronaryTherapeuticIntervention BOOLEAN,
    IN CoronaryInterventionNone BOOLEAN, IN CoronaryInterventionPCI BOOLEAN,
    IN CoronaryInterventionBypass BOOLEAN, IN ClinicalEmergencyTreatmentCount INT,
    IN PlateletAggregationInhibitorPrescribed BOOLEAN,
    IN PlateletAggregationInhibitorContraIndication BOOLEAN,
    IN PlateletAggregationInhibitorCoagulation BOOLEAN, IN BetaBlockerPrescribed BOOLEAN,
    IN BetaBlockerContraIndication BOOLEAN, IN AceInhibitorPrescribed BOOLEAN,
    IN AceInhibitorContraIndication BOOLEAN, IN AceInhibitorAT1 BOOLEAN,
    IN MedicationStatinDosis INT, IN MedicationStatinStrategie INT,
    IN MedicationStatinBegruendung INT, IN MedicationKontraindikationStatin BOOLEAN,
    IN HmgCoaReductaseInhibitorPrescribed BOOLEAN,
    IN HmgCoaReductaseInhibitorContraIndication BOOLEAN, IN OtherMedication BOOLEAN,
    IN TrainingAdvisedDiabeticTraining BOOLEAN, IN TrainingAdvisedHypertensionTraining BOOLEAN,
    IN TrainingAdvisedNone BOOLEAN, IN TrainingStatusDiabeticTraining INT,
    IN TrainingStatusHypertensionTraining INT, IN TrainingAdvisedYesNo BOOLEAN,
    IN TrainingPerceivedBeforeDMP INT, IN KhkReferalInitiated BOOLEAN, IN KhkConfinement BOOLEAN,
    IN WeightMonitoringAdvised BOOLEAN, IN WeightMonitoringNotNecessary BOOLEAN,
    IN ModuleParticipationChronHeartFailure BOOLEAN, IN TreatmentPlanRegularSportsTraining INT)
BEGIN
    CALL DMP_SetDocumentationGeneral(DmpDocumentationId,
        BodyHeight, Weight, BloodPressureSystolic, BloodPressureDiastolic, IsSmoker,
        SecondaryDisorderNotSpecified, SecondaryDisorderArterialHypertension,
        SecondaryDisorderLipometabolicDisorder, SecondaryDisorderDiabetesMellitus,
        SecondaryDisorderKhk, SecondaryDisorderAvk, SecondaryDisorderStroke,
        SecondaryDisorderChronCardiacInsufficiency, SecondaryDisorderAsthmaBronchiale,
        SecondaryDisorderCopd, SerumCreatinineMol, SerumCreatinineMg, SerumCreatinineNotSpecified,
        InformationNonSmoking, InformationNutritionalAdvice, InformationWorkout);
    INSERT INTO DmpDocumentationKhk (
        DmpDocumentationId, LdlMg, LdlMol, LdlNotSpecified, AnginaPectoris, AnginaPectorisQ315,
        SerumElectrolyte, AcuteCoronarySyndrome, OccurencesHeartAttack, OccurencesAngina,
        OccurencesStroke, OccurencesNone, OccurencesHeartAttackWithinLast12Months,
        CoronaryInterventionCoronaryAngiography,
        CoronaryInterventionCoronaryTherapeuticIntervention, CoronaryInterventionNone,
        CoronaryInterventionPCI, CoronaryInterventionBypass, ClinicalEmergencyTreatmentCount,
        PlateletAggregationInhibitorPrescribed, PlateletAggregationInhibitorContraIndication,
        PlateletAggregationInhibitorCoagulation, BetaBlockerPrescribed,
        BetaBlockerContraIndication, AceInhibitorPrescribed, AceInhibitorContraIndication,
        AceInhibitorAT1, MedicationStatinDosis, MedicationStatinStrategie,
        MedicationStatinBegruendung, MedicationKontraindikationStatin,
        HmgCoaReductaseInhibitorPrescribed, HmgCoaReductaseInhibitorContraIndication,
        OtherMedication, TrainingAdvisedDiabeticTraining, TrainingAdvisedHypertensionTraining,
        TrainingAdvisedNone, TrainingStatusDiabeticTraining, TrainingStatusHypertensionTraining,
        TrainingAdvisedYesNo, TrainingPerceivedBeforeDMP, KhkReferalInitiated, KhkConfinement,
        WeightMonitoringAdvised, WeightMonitoringNotNecessary,
        ModuleParticipationChronHeartFailure, TreatmentPlanRegularSportsTraining)
        VALUES (
        DmpDocumentationId, LdlMg, LdlMol, LdlNotSpecified, AnginaPectoris, AnginaPectorisQ315,
        SerumElectrolyte, AcuteCoronarySyndrome, OccurencesHeartAttack, OccurencesAngina,
        OccurencesStroke, OccurencesNone, OccurencesHeartAttackWithinLast12Months,
        CoronaryInterventionCoronaryAngiography,
        CoronaryInterventionCoronaryTherapeuticIntervention, CoronaryInterventionNone,
        CoronaryInterventionPCI, CoronaryInterventionBypass, ClinicalEmergencyTreatmentCount,
        PlateletAggregationInhibitorPrescribed, PlateletAggregationInhibitorContraIndication,
        PlateletAggregationInhibitorCoagulation, BetaBlockerPrescribed,
        BetaBlockerContraIndication, AceInhibitorPrescribed, AceInhibitorContraIndication,
        AceInhibitorAT1, MedicationStatinDosis, MedicationStatinStrategie,
        MedicationStatinBegruendung, MedicationKontraindikationStatin,
        HmgCoaReductaseInhibitorPrescribed, HmgCoaReductaseInhibitorContraIndication,
        OtherMedication, TrainingAdvisedDiabeticTraining, TrainingAdvisedHypertensionTraining,
        TrainingAdvisedNone, TrainingStatusDiabeticTraining, TrainingStatusHypertensionTraining,
        TrainingAdvisedYesNo, TrainingPerceivedBeforeDMP, KhkReferalInitiated, KhkConfinement,
        WeightMonitoringAdvised, WeightMonitoringNotNecessary,
        ModuleParticipationChronHeartFailure, TreatmentPlanRegularSportsTraining);
END //

-- The coronary heart disease part of a saved documentation and its general findings (094 DmpDataAccess.cs:886).
CREATE PROCEDURE HA_UpdateDmpDocumentationKhk(
    IN DmpDocumentationId BIGINT, IN BodyHeight DECIMAL(6,2), IN Weight INT,
    IN BloodPressureSystolic INT, IN BloodPressureDiastolic INT, IN IsSmoker BOOLEAN,
    IN SecondaryDisorderNotSpecified BOOLEAN, IN SecondaryDisorderArterialHypertension BOOLEAN,
    IN SecondaryDisorderLipometabolicDisorder BOOLEAN,
    IN SecondaryDisorderDiabetesMellitus BOOLEAN, IN SecondaryDisorderKhk BOOLEAN,
    IN SecondaryDisorderAvk BOOLEAN, IN SecondaryDisorderStroke BOOLEAN,
    IN SecondaryDisorderChronCardiacInsufficiency BOOLEAN,
    IN SecondaryDisorderAsthmaBronchiale BOOLEAN, IN SecondaryDisorderCopd BOOLEAN,
    IN SerumCreatinineMol INT, IN SerumCreatinineMg DECIMAL(6,2),
    IN SerumCreatinineNotSpecified BOOLEAN, IN InformationNonSmoking BOOLEAN,
    IN InformationNutritionalAdvice BOOLEAN, IN InformationWorkout BOOLEAN, IN LdlMg INT,
    IN LdlMol DECIMAL(12,4), IN LdlNotSpecified BOOLEAN, IN AnginaPectoris INT,
    IN AnginaPectorisQ315 INT, IN SerumElectrolyte BOOLEAN, IN AcuteCoronarySyndrome INT,
    IN OccurencesHeartAttack BOOLEAN, IN OccurencesAngina BOOLEAN, IN OccurencesStroke BOOLEAN,
    IN OccurencesNone BOOLEAN, IN OccurencesHeartAttackWithinLast12Months BOOLEAN,
    IN CoronaryInterventionCoronaryAngiography BOOLEAN,
    IN CoronaryInterventionCoronaryTherapeuticIntervention BOOLEAN,
    IN CoronaryInterventionNone BOOLEAN, IN CoronaryInterventionPCI BOOLEAN,
    IN CoronaryInterventionBypass BOOLEAN, IN ClinicalEmergencyTreatmentCount INT,
    IN PlateletAggregationInhibitorPrescribed BOOLEAN,
    IN PlateletAggregationInhibitorContraIndication BOOLEAN,
    IN PlateletAggregationInhibitorCoagulation BOOLEAN, IN BetaBlockerPrescribed BOOLEAN,
    IN BetaBlockerContraIndication BOOLEAN, IN AceInhibitorPrescribed BOOLEAN,
    IN AceInhibitorContraIndication BOOLEAN, IN AceInhibitorAT1 BOOLEAN,
    IN MedicationStatinDosis INT, IN MedicationStatinStrategie INT,
    IN MedicationStatinBegruendung INT, IN MedicationKontraindikationStatin BOOLEAN,
    IN HmgCoaReductaseInhibitorPrescribed BOOLEAN,
    IN HmgCoaReductaseInhibitorContraIndication BOOLEAN, IN OtherMedication BOOLEAN,
    IN TrainingAdvisedDiabeticTraining BOOLEAN, IN TrainingAdvisedHypertensionTraining BOOLEAN,
    IN TrainingAdvisedNone BOOLEAN, IN TrainingStatusDiabeticTraining INT,
    IN TrainingStatusHypertensionTraining INT, IN TrainingAdvisedYesNo BOOLEAN,
    IN TrainingPerceivedBeforeDMP INT, IN KhkReferalInitiated BOOLEAN, IN KhkConfinement BOOLEAN,
    IN WeightMonitoringAdvised BOOLEAN, IN WeightMonitoringNotNecessary BOOLEAN,
    IN ModuleParticipationChronHeartFailure BOOLEAN, IN TreatmentPlanRegularSportsTraining INT)
BEGIN
    CALL DMP_SetDocumentationGeneral(DmpDocumentationId,
        BodyHeight, Weight, BloodPressureSystolic, BloodPressureDiastolic, IsSmoker,
        SecondaryDisorderNotSpecified, SecondaryDisorderArterialHypertension,
        SecondaryDisorderLipometabolicDisorder, SecondaryDisorderDiabetesMellitus,
        SecondaryDisorderKhk, SecondaryDisorderAvk, SecondaryDisorderStroke,
        SecondaryDisorderChronCardiacInsufficiency, SecondaryDisorderAsthmaBronchiale,
        SecondaryDisorderCopd, SerumCreatinineMol, SerumCreatinineMg, SerumCreatinineNotSpecified,
        InformationNonSmoking, InformationNutritionalAdvice, InformationWorkout);
    REPLACE INTO DmpDocumentationKhk (
        DmpDocumentationId, LdlMg, LdlMol, LdlNotSpecified, AnginaPectoris, AnginaPectorisQ315,
        SerumElectrolyte, AcuteCoronarySyndrome, OccurencesHeartAttack, OccurencesAngina,
        OccurencesStroke, OccurencesNone, OccurencesHeartAttackWithinLast12Months,
        CoronaryInterventionCoronaryAngiography,
        CoronaryInterventionCoronaryTherapeuticIntervention, CoronaryInterventionNone,
        CoronaryInterventionPCI, CoronaryInterventionBypass, ClinicalEmergencyTreatmentCount,
        PlateletAggregationInhibitorPrescribed, PlateletAggregationInhibitorContraIndication,
        PlateletAggregationInhibitorCoagulation, BetaBlockerPrescribed,
        BetaBlockerContraIndication, AceInhibitorPrescribed, AceInhibitorContraIndication,
        AceInhibitorAT1, MedicationStatinDosis, MedicationStatinStrategie,
        MedicationStatinBegruendung, MedicationKontraindikationStatin,
        HmgCoaReductaseInhibitorPrescribed, HmgCoaReductaseInhibitorContraIndication,
        OtherMedication, TrainingAdvisedDiabeticTraining, TrainingAdvisedHypertensionTraining,
        TrainingAdvisedNone, TrainingStatusDiabeticTraining, TrainingStatusHypertensionTraining,
        TrainingAdvisedYesNo, TrainingPerceivedBeforeDMP, KhkReferalInitiated, KhkConfinement,
        WeightMonitoringAdvised, WeightMonitoringNotNecessary,
        ModuleParticipationChronHeartFailure, TreatmentPlanRegularSportsTraining)
        VALUES (
        DmpDocumentationId, LdlMg, LdlMol, LdlNotSpecified, AnginaPectoris, AnginaPectorisQ315,
        SerumElectrolyte, AcuteCoronarySyndrome, OccurencesHeartAttack, OccurencesAngina,
        OccurencesStroke, OccurencesNone, OccurencesHeartAttackWithinLast12Months,
        CoronaryInterventionCoronaryAngiography,
        CoronaryInterventionCoronaryTherapeuticIntervention, CoronaryInterventionNone,
        CoronaryInterventionPCI, CoronaryInterventionBypass, ClinicalEmergencyTreatmentCount,
        PlateletAggregationInhibitorPrescribed, PlateletAggregationInhibitorContraIndication,
        PlateletAggregationInhibitorCoagulation, BetaBlockerPrescribed,
        BetaBlockerContraIndication, AceInhibitorPrescribed, AceInhibitorContraIndication,
        AceInhibitorAT1, MedicationStatinDosis, MedicationStatinStrategie,
        MedicationStatinBegruendung, MedicationKontraindikationStatin,
        HmgCoaReductaseInhibitorPrescribed, HmgCoaReductaseInhibitorContraIndication,
        OtherMedication, TrainingAdvisedDiabeticTraining, TrainingAdvisedHypertensionTraining,
        TrainingAdvisedNone, TrainingStatusDiabeticTraining, TrainingStatusHypertensionTraining,
        TrainingAdvisedYesNo, TrainingPerceivedBeforeDMP, KhkReferalInitiated, KhkConfinement,
        WeightMonitoringAdvised, WeightMonitoringNotNecessary,
        ModuleParticipationChronHeartFailure, TreatmentPlanRegularSportsTraining);
END //

-- The coronary heart disease part of a documentation with its general findings (094 DmpDataAccess.cs:934).
CREATE PROCEDURE HA_GetDmpDocumentationKhk(IN DmpDocumentationId BIGINT)
BEGIN
    SELECT x.*,
        d.BodyHeight, d.Weight, d.BloodPressureSystolic, d.BloodPressureDiastolic, d.IsSmoker,
        d.SecondaryDisorderNotSpecified, d.SecondaryDisorderArterialHypertension,
        d.SecondaryDisorderLipometabolicDisorder, d.SecondaryDisorderDiabetesMellitus,
        d.SecondaryDisorderKhk, d.SecondaryDisorderAvk, d.SecondaryDisorderStroke,
        d.SecondaryDisorderChronCardiacInsufficiency, d.SecondaryDisorderAsthmaBronchiale,
        d.SecondaryDisorderCopd, d.SerumCreatinineMol, d.SerumCreatinineMg,
        d.SerumCreatinineNotSpecified, d.InformationNonSmoking, d.InformationNutritionalAdvice,
        d.InformationWorkout
        FROM DmpDocumentationKhk x JOIN DmpDocumentation d ON d.DmpDocumentationId = x.DmpDocumentationId
        WHERE x.DmpDocumentationId = DmpDocumentationId;
END //

-- The asthma part of a new documentation and its general findings (094 DmpDataAccess.cs:1820).
CREATE PROCEDURE HA_CreateDmpDocumentationAsthma(
    IN DmpDocumentationId BIGINT, IN BodyHeight DECIMAL(6,2), IN Weight INT,
    IN BloodPressureSystolic INT, IN BloodPressureDiastolic INT, IN IsSmoker BOOLEAN,
    IN SecondaryDisorderNotSpecified BOOLEAN, IN SecondaryDisorderArterialHypertension BOOLEAN,
    IN SecondaryDisorderLipometabolicDisorder BOOLEAN,
    IN SecondaryDisorderDiabetesMellitus BOOLEAN, IN SecondaryDisorderKhk BOOLEAN,
    IN SecondaryDisorderAvk BOOLEAN, IN SecondaryDisorderStroke BOOLEAN,
    IN SecondaryDisorderChronCardiacInsufficiency BOOLEAN,
    IN SecondaryDisorderAsthmaBronchiale BOOLEAN, IN SecondaryDisorderCopd BOOLEAN,
    IN SerumCreatinineMol INT, IN SerumCreatinineMg DECIMAL(6,2),
    IN SerumCreatinineNotSpecified BOOLEAN, IN InformationNonSmoking BOOLEAN,
    IN InformationNutritionalAdvice BOOLEAN, IN InformationWorkout BOOLEAN,
    IN SymptomFrequency INT, IN MedicationFrequency INT, IN RestrictionDailyActivity BOOLEAN,
    IN DisorderSleep BOOLEAN, IN TrainingPerceivedBeforeDMP BOOLEAN, IN PeakFlowValue INT,
    IN PeakFlowAccomplished BOOLEAN, IN ClinicalTreatmentsSinceLastDocumentation INT,
    IN InhalativeGlucocorticoidsOnDemand BOOLEAN,
    IN InhalativeGlucocorticoidsLongTimeMedication BOOLEAN,
    IN InhalativeGlucocorticoidsNone BOOLEAN, IN InhalativeGlucocorticoidsContraIndication BOOLEAN,
    IN SystemicGlucocorticoidsOnDemand BOOLEAN,
    IN SystemicGlucocorticoidsLongTimeMedication BOOLEAN, IN SystemicGlucocorticoidsNone BOOLEAN,
    IN SystemicGlucocorticoidsContraIndication BOOLEAN,
    IN InhalativeSympathomimeticsOnDemand BOOLEAN,
    IN InhalativeSympathomimeticsLongTimeMedication BOOLEAN,
    IN InhalativeSympathomimeticsNone BOOLEAN,
    IN InhalativeSympathomimeticsContraIndication BOOLEAN, IN SympathomimeticsOnDemand BOOLEAN,
    IN SympathomimeticsLongTimeMedication BOOLEAN, IN SympathomimeticsNone BOOLEAN,
    IN SympathomimeticsContraIndication BOOLEAN, IN OtherMedicationsNone BOOLEAN,
    IN OtherMedicationsSystemicGlucocorticoids BOOLEAN, IN OtherMedicationsOther BOOLEAN,
    IN InhalationTechniqueReviewed BOOLEAN, IN TrainingAdvised BOOLEAN, IN TrainingPerceived INT,
    IN WrittenSelfManagementPlanYesNo BOOLEAN, IN WrittenSelfManagementPlanOther BOOLEAN,
    IN AsthmaReferal BOOLEAN, IN TherapyChange INT, IN FEV1Value DECIMAL(12,4))
BEGIN
    CALL DMP_SetDocumentationGeneral(DmpDocumentationId,
        BodyHeight, Weight, BloodPressureSystolic, BloodPressureDiastolic, IsSmoker,
        SecondaryDisorderNotSpecified, SecondaryDisorderArterialHypertension,
        SecondaryDisorderLipometabolicDisorder, SecondaryDisorderDiabetesMellitus,
        SecondaryDisorderKhk, SecondaryDisorderAvk, SecondaryDisorderStroke,
        SecondaryDisorderChronCardiacInsufficiency, SecondaryDisorderAsthmaBronchiale,
        SecondaryDisorderCopd, SerumCreatinineMol, SerumCreatinineMg, SerumCreatinineNotSpecified,
        InformationNonSmoking, InformationNutritionalAdvice, InformationWorkout);
    INSERT INTO DmpDocumentationAsthma (
        DmpDocumentationId, SymptomFrequency, MedicationFrequency, RestrictionDailyActivity,
        DisorderSleep, TrainingPerceivedBeforeDMP, PeakFlowValue, PeakFlowAccomplished,
        ClinicalTreatmentsSinceLastDocumentation, InhalativeGlucocorticoidsOnDemand,
        InhalativeGlucocorticoidsLongTimeMedication, InhalativeGlucocorticoidsNone,
        InhalativeGlucocorticoidsContraIndication, SystemicGlucocorticoidsOnDemand,
        SystemicGlucocorticoidsLongTimeMedication, SystemicGlucocorticoidsNone,
        SystemicGlucocorticoidsContraIndication, InhalativeSympathomimeticsOnDemand,
        InhalativeSympathomimeticsLongTimeMedication, InhalativeSympathomimeticsNone,
        InhalativeSympathomimeticsContraIndication, SympathomimeticsOnDemand,
        SympathomimeticsLongTimeMedication, SympathomimeticsNone, SympathomimeticsContraIndication,
        OtherMedicationsNone, OtherMedicationsSystemicGlucocorticoids, OtherMedicationsOther,
        InhalationTechniqueReviewed, TrainingAdvised, TrainingPerceived,
        WrittenSelfManagementPlanYesNo, WrittenSelfManagementPlanOther, AsthmaReferal,
        TherapyChange, FEV1Value)
        VALUES (
        DmpDocumentationId, SymptomFrequency, MedicationFrequency, RestrictionDailyActivity,
        DisorderSleep, TrainingPerceivedBeforeDMP, PeakFlowValue, PeakFlowAccomplished,
        ClinicalTreatmentsSinceLastDocumentation, InhalativeGlucocorticoidsOnDemand,
        InhalativeGlucocorticoidsLongTimeMedication, InhalativeGlucocorticoidsNone,
        InhalativeGlucocorticoidsContraIndication, SystemicGlucocorticoidsOnDemand,
        SystemicGlucocorticoidsLongTimeMedication, SystemicGlucocorticoidsNone,
        SystemicGlucocorticoidsContraIndication, InhalativeSympathomimeticsOnDemand,
        InhalativeSympathomimeticsLongTimeMedication, InhalativeSympathomimeticsNone,
        InhalativeSympathomimeticsContraIndication, SympathomimeticsOnDemand,
        SympathomimeticsLongTimeMedication, SympathomimeticsNone, SympathomimeticsContraIndication,
        OtherMedicationsNone, OtherMedicationsSystemicGlucocorticoids, OtherMedicationsOther,
        InhalationTechniqueReviewed, TrainingAdvised, TrainingPerceived,
        WrittenSelfManagementPlanYesNo, WrittenSelfManagementPlanOther, AsthmaReferal,
        TherapyChange, FEV1Value);
END //

-- The asthma part of a saved documentation and its general findings (094 DmpDataAccess.cs:1838).
CREATE PROCEDURE HA_UpdateDmpDocumentationAsthma(
    IN DmpDocumentationId BIGINT, IN BodyHeight DECIMAL(6,2), IN Weight INT,
    IN BloodPressureSystolic INT, IN BloodPressureDiastolic INT, IN IsSmoker BOOLEAN,
    IN SecondaryDisorderNotSpecified BOOLEAN, IN SecondaryDisorderArterialHypertension BOOLEAN,
    IN SecondaryDisorderLipometabolicDisorder BOOLEAN,
    IN SecondaryDisorderDiabetesMellitus BOOLEAN, IN SecondaryDisorderKhk BOOLEAN,
    IN SecondaryDisorderAvk BOOLEAN, IN SecondaryDisorderStroke BOOLEAN,
    IN SecondaryDisorderChronCardiacInsufficiency BOOLEAN,
    IN SecondaryDisorderAsthmaBronchiale BOOLEAN, IN SecondaryDisorderCopd BOOLEAN,
    IN SerumCreatinineMol INT, IN SerumCreatinineMg DECIMAL(6,2),
    IN SerumCreatinineNotSpecified BOOLEAN, IN InformationNonSmoking BOOLEAN,
    IN InformationNutritionalAdvice BOOLEAN, IN InformationWorkout BOOLEAN,
    IN SymptomFrequency INT, IN MedicationFrequency INT, IN RestrictionDailyActivity BOOLEAN,
    IN DisorderSleep BOOLEAN, IN TrainingPerceivedBeforeDMP BOOLEAN, IN PeakFlowValue INT,
    IN PeakFlowAccomplished BOOLEAN, IN ClinicalTreatmentsSinceLastDocumentation INT,
    IN InhalativeGlucocorticoidsOnDemand BOOLEAN,
    IN InhalativeGlucocorticoidsLongTimeMedication BOOLEAN,
    IN InhalativeGlucocorticoidsNone BOOLEAN, IN InhalativeGlucocorticoidsContraIndication BOOLEAN,
    IN SystemicGlucocorticoidsOnDemand BOOLEAN,
    IN SystemicGlucocorticoidsLongTimeMedication BOOLEAN, IN SystemicGlucocorticoidsNone BOOLEAN,
    IN SystemicGlucocorticoidsContraIndication BOOLEAN,
    IN InhalativeSympathomimeticsOnDemand BOOLEAN,
    IN InhalativeSympathomimeticsLongTimeMedication BOOLEAN,
    IN InhalativeSympathomimeticsNone BOOLEAN,
    IN InhalativeSympathomimeticsContraIndication BOOLEAN, IN SympathomimeticsOnDemand BOOLEAN,
    IN SympathomimeticsLongTimeMedication BOOLEAN, IN SympathomimeticsNone BOOLEAN,
    IN SympathomimeticsContraIndication BOOLEAN, IN OtherMedicationsNone BOOLEAN,
    IN OtherMedicationsSystemicGlucocorticoids BOOLEAN, IN OtherMedicationsOther BOOLEAN,
    IN InhalationTechniqueReviewed BOOLEAN, IN TrainingAdvised BOOLEAN, IN TrainingPerceived INT,
    IN WrittenSelfManagementPlanYesNo BOOLEAN, IN WrittenSelfManagementPlanOther BOOLEAN,
    IN AsthmaReferal BOOLEAN, IN TherapyChange INT, IN FEV1Value DECIMAL(12,4))
BEGIN
    CALL DMP_SetDocumentationGeneral(DmpDocumentationId,
        BodyHeight, Weight, BloodPressureSystolic, BloodPressureDiastolic, IsSmoker,
        SecondaryDisorderNotSpecified, SecondaryDisorderArterialHypertension,
        SecondaryDisorderLipometabolicDisorder, SecondaryDisorderDiabetesMellitus,
        SecondaryDisorderKhk, SecondaryDisorderAvk, SecondaryDisorderStroke,
        SecondaryDisorderChronCardiacInsufficiency, SecondaryDisorderAsthmaBronchiale,
        SecondaryDisorderCopd, SerumCreatinineMol, SerumCreatinineMg, SerumCreatinineNotSpecified,
        InformationNonSmoking, InformationNutritionalAdvice, InformationWorkout);
    REPLACE INTO DmpDocumentationAsthma (
        DmpDocumentationId, SymptomFrequency, MedicationFrequency, RestrictionDailyActivity,
        DisorderSleep, TrainingPerceivedBeforeDMP, PeakFlowValue, PeakFlowAccomplished,
        ClinicalTreatmentsSinceLastDocumentation, InhalativeGlucocorticoidsOnDemand,
        InhalativeGlucocorticoidsLongTimeMedication, InhalativeGlucocorticoidsNone,
        InhalativeGlucocorticoidsContraIndication, SystemicGlucocorticoidsOnDemand,
        SystemicGlucocorticoidsLongTimeMedication, SystemicGlucocorticoidsNone,
        SystemicGlucocorticoidsContraIndication, InhalativeSympathomimeticsOnDemand,
        InhalativeSympathomimeticsLongTimeMedication, InhalativeSympathomimeticsNone,
        InhalativeSympathomimeticsContraIndication, SympathomimeticsOnDemand,
        SympathomimeticsLongTimeMedication, SympathomimeticsNone, SympathomimeticsContraIndication,
        OtherMedicationsNone, OtherMedicationsSystemicGlucocorticoids, OtherMedicationsOther,
        InhalationTechniqueReviewed, TrainingAdvised, TrainingPerceived,
        WrittenSelfManagementPlanYesNo, WrittenSelfManagementPlanOther, AsthmaReferal,
        TherapyChange, FEV1Value)
        VALUES (
        DmpDocumentationId, SymptomFrequency, MedicationFrequency, RestrictionDailyActivity,
        DisorderSleep, TrainingPerceivedBeforeDMP, PeakFlowValue, PeakFlowAccomplished,
        ClinicalTreatmentsSinceLastDocumentation, InhalativeGlucocorticoidsOnDemand,
        InhalativeGlucocorticoidsLongTimeMedication, InhalativeGlucocorticoidsNone,
        InhalativeGlucocorticoidsContraIndication, SystemicGlucocorticoidsOnDemand,
        SystemicGlucocorticoidsLongTimeMedication, SystemicGlucocorticoidsNone,
        SystemicGlucocorticoidsContraIndication, InhalativeSympathomimeticsOnDemand,
        InhalativeSympathomimeticsLongTimeMedication, InhalativeSympathomimeticsNone,
        InhalativeSympathomimeticsContraIndication, SympathomimeticsOnDemand,
        SympathomimeticsLongTimeMedication, SympathomimeticsNone, SympathomimeticsContraIndication,
        OtherMedicationsNone, OtherMedicationsSystemicGlucocorticoids, OtherMedicationsOther,
        InhalationTechniqueReviewed, TrainingAdvised, TrainingPerceived,
        WrittenSelfManagementPlanYesNo, WrittenSelfManagementPlanOther, AsthmaReferal,
        TherapyChange, FEV1Value);
END //

-- The asthma part of a documentation with its general findings (094 DmpDataAccess.cs:1882).
CREATE PROCEDURE HA_GetDmpDocumentationAsthma(IN DmpDocumentationId BIGINT)
BEGIN
    SELECT x.*,
        d.BodyHeight, d.Weight, d.BloodPressureSystolic, d.BloodPressureDiastolic, d.IsSmoker,
        d.SecondaryDisorderNotSpecified, d.SecondaryDisorderArterialHypertension,
        d.SecondaryDisorderLipometabolicDisorder, d.SecondaryDisorderDiabetesMellitus,
        d.SecondaryDisorderKhk, d.SecondaryDisorderAvk, d.SecondaryDisorderStroke,
        d.SecondaryDisorderChronCardiacInsufficiency, d.SecondaryDisorderAsthmaBronchiale,
        d.SecondaryDisorderCopd, d.SerumCreatinineMol, d.SerumCreatinineMg,
        d.SerumCreatinineNotSpecified, d.InformationNonSmoking, d.InformationNutritionalAdvice,
        d.InformationWorkout
        FROM DmpDocumentationAsthma x JOIN DmpDocumentation d ON d.DmpDocumentationId = x.DmpDocumentationId
        WHERE x.DmpDocumentationId = DmpDocumentationId;
END //

-- The COPD part of a new documentation and its general findings (094 DmpDataAccess.cs:2047).
CREATE PROCEDURE HA_CreateDmpDocumentationCopd(
    IN DmpDocumentationId BIGINT, IN BodyHeight DECIMAL(6,2), IN Weight INT,
    IN BloodPressureSystolic INT, IN BloodPressureDiastolic INT, IN IsSmoker BOOLEAN,
    IN SecondaryDisorderNotSpecified BOOLEAN, IN SecondaryDisorderArterialHypertension BOOLEAN,
    IN SecondaryDisorderLipometabolicDisorder BOOLEAN,
    IN SecondaryDisorderDiabetesMellitus BOOLEAN, IN SecondaryDisorderKhk BOOLEAN,
    IN SecondaryDisorderAvk BOOLEAN, IN SecondaryDisorderStroke BOOLEAN,
    IN SecondaryDisorderChronCardiacInsufficiency BOOLEAN,
    IN SecondaryDisorderAsthmaBronchiale BOOLEAN, IN SecondaryDisorderCopd BOOLEAN,
    IN SerumCreatinineMol INT, IN SerumCreatinineMg DECIMAL(6,2),
    IN SerumCreatinineNotSpecified BOOLEAN, IN InformationNonSmoking BOOLEAN,
    IN InformationNutritionalAdvice BOOLEAN, IN InformationWorkout BOOLEAN,
    IN CurrentFev1Value DECIMAL(12,4), IN Fev1ValueNotSpecified BOOLEAN,
    IN ExacerbationsSinceLastDocumentation INT, IN ClinicalTreatmentsSinceLastDocumentation INT,
    IN ShortTimeSympathomimeticsOnDemand BOOLEAN,
    IN ShortTimeSympathomimeticsLongTimeMedication BOOLEAN,
    IN ShortTimeSympathomimeticsNone BOOLEAN, IN ShortTimeSympathomimeticsContraIndication BOOLEAN,
    IN LongTimeSympathomimeticsOnDemand BOOLEAN,
    IN LongTimeSympathomimeticsLongTimeMedication BOOLEAN, IN LongTimeSympathomimeticsNone BOOLEAN,
    IN LongTimeSympathomimeticsContraIndication BOOLEAN,
    IN LongTimeAnticholinergicsOnDemand BOOLEAN,
    IN LongTimeAnticholinergicsLongTimeMedication BOOLEAN, IN LongTimeAnticholinergicsNone BOOLEAN,
    IN LongTimeAnticholinergicsContraIndication BOOLEAN, IN InhalationTechniqueReviewed BOOLEAN,
    IN OtherMedicationsNone BOOLEAN, IN OtherMedicationsTheophylline BOOLEAN,
    IN OtherMedicationsInhalativeGlucocorticoids BOOLEAN,
    IN OtherMedicationsSystemicGlucocorticoids BOOLEAN, IN OtherMedicationsOther BOOLEAN,
    IN TrainingAdvised BOOLEAN, IN TrainingPerceived INT, IN CopdReferal BOOLEAN,
    IN EstimatedOsteoporosisRisk BOOLEAN, IN TrainingPriorToDMP BOOLEAN,
    IN QuitSmokingAdvised BOOLEAN, IN QuitSmokingProgrammeAdvised BOOLEAN,
    IN QuitSmokingProgrammeVisited INT, IN PhysicalTrainingAdvised INT)
BEGIN
    CALL DMP_SetDocumentationGeneral(DmpDocumentationId,
        BodyHeight, Weight, BloodPressureSystolic, BloodPressureDiastolic, IsSmoker,
        SecondaryDisorderNotSpecified, SecondaryDisorderArterialHypertension,
        SecondaryDisorderLipometabolicDisorder, SecondaryDisorderDiabetesMellitus,
        SecondaryDisorderKhk, SecondaryDisorderAvk, SecondaryDisorderStroke,
        SecondaryDisorderChronCardiacInsufficiency, SecondaryDisorderAsthmaBronchiale,
        SecondaryDisorderCopd, SerumCreatinineMol, SerumCreatinineMg, SerumCreatinineNotSpecified,
        InformationNonSmoking, InformationNutritionalAdvice, InformationWorkout);
    INSERT INTO DmpDocumentationCopd (
        DmpDocumentationId, CurrentFev1Value, Fev1ValueNotSpecified,
        ExacerbationsSinceLastDocumentation, ClinicalTreatmentsSinceLastDocumentation,
        ShortTimeSympathomimeticsOnDemand, ShortTimeSympathomimeticsLongTimeMedication,
        ShortTimeSympathomimeticsNone, ShortTimeSympathomimeticsContraIndication,
        LongTimeSympathomimeticsOnDemand, LongTimeSympathomimeticsLongTimeMedication,
        LongTimeSympathomimeticsNone, LongTimeSympathomimeticsContraIndication,
        LongTimeAnticholinergicsOnDemand, LongTimeAnticholinergicsLongTimeMedication,
        LongTimeAnticholinergicsNone, LongTimeAnticholinergicsContraIndication,
        InhalationTechniqueReviewed, OtherMedicationsNone, OtherMedicationsTheophylline,
        OtherMedicationsInhalativeGlucocorticoids, OtherMedicationsSystemicGlucocorticoids,
        OtherMedicationsOther, TrainingAdvised, TrainingPerceived, CopdReferal,
        EstimatedOsteoporosisRisk, TrainingPriorToDMP, QuitSmokingAdvised,
        QuitSmokingProgrammeAdvised, QuitSmokingProgrammeVisited, PhysicalTrainingAdvised)
        VALUES (
        DmpDocumentationId, CurrentFev1Value, Fev1ValueNotSpecified,
        ExacerbationsSinceLastDocumentation, ClinicalTreatmentsSinceLastDocumentation,
        ShortTimeSympathomimeticsOnDemand, ShortTimeSympathomimeticsLongTimeMedication,
        ShortTimeSympathomimeticsNone, ShortTimeSympathomimeticsContraIndication,
        LongTimeSympathomimeticsOnDemand, LongTimeSympathomimeticsLongTimeMedication,
        LongTimeSympathomimeticsNone, LongTimeSympathomimeticsContraIndication,
        LongTimeAnticholinergicsOnDemand, LongTimeAnticholinergicsLongTimeMedication,
        LongTimeAnticholinergicsNone, LongTimeAnticholinergicsContraIndication,
        InhalationTechniqueReviewed, OtherMedicationsNone, OtherMedicationsTheophylline,
        OtherMedicationsInhalativeGlucocorticoids, OtherMedicationsSystemicGlucocorticoids,
        OtherMedicationsOther, TrainingAdvised, TrainingPerceived, CopdReferal,
        EstimatedOsteoporosisRisk, TrainingPriorToDMP, QuitSmokingAdvised,
        QuitSmokingProgrammeAdvised, QuitSmokingProgrammeVisited, PhysicalTrainingAdvised);
END //

-- The COPD part of a saved documentation and its general findings (094 DmpDataAccess.cs:2065).
CREATE PROCEDURE HA_UpdateDmpDocumentationCopd(
    IN DmpDocumentationId BIGINT, IN BodyHeight DECIMAL(6,2), IN Weight INT,
    IN BloodPressureSystolic INT, IN BloodPressureDiastolic INT, IN IsSmoker BOOLEAN,
    IN SecondaryDisorderNotSpecified BOOLEAN, IN SecondaryDisorderArterialHypertension BOOLEAN,
    IN SecondaryDisorderLipometabolicDisorder BOOLEAN,
    IN SecondaryDisorderDiabetesMellitus BOOLEAN, IN SecondaryDisorderKhk BOOLEAN,
    IN SecondaryDisorderAvk BOOLEAN, IN SecondaryDisorderStroke BOOLEAN,
    IN SecondaryDisorderChronCardiacInsufficiency BOOLEAN,
    IN SecondaryDisorderAsthmaBronchiale BOOLEAN, IN SecondaryDisorderCopd BOOLEAN,
    IN SerumCreatinineMol INT, IN SerumCreatinineMg DECIMAL(6,2),
    IN SerumCreatinineNotSpecified BOOLEAN, IN InformationNonSmoking BOOLEAN,
    IN InformationNutritionalAdvice BOOLEAN, IN InformationWorkout BOOLEAN,
    IN CurrentFev1Value DECIMAL(12,4), IN Fev1ValueNotSpecified BOOLEAN,
    IN ExacerbationsSinceLastDocumentation INT, IN ClinicalTreatmentsSinceLastDocumentation INT,
    IN ShortTimeSympathomimeticsOnDemand BOOLEAN,
    IN ShortTimeSympathomimeticsLongTimeMedication BOOLEAN,
    IN ShortTimeSympathomimeticsNone BOOLEAN, IN ShortTimeSympathomimeticsContraIndication BOOLEAN,
    IN LongTimeSympathomimeticsOnDemand BOOLEAN,
    IN LongTimeSympathomimeticsLongTimeMedication BOOLEAN, IN LongTimeSympathomimeticsNone BOOLEAN,
    IN LongTimeSympathomimeticsContraIndication BOOLEAN,
    IN LongTimeAnticholinergicsOnDemand BOOLEAN,
    IN LongTimeAnticholinergicsLongTimeMedication BOOLEAN, IN LongTimeAnticholinergicsNone BOOLEAN,
    IN LongTimeAnticholinergicsContraIndication BOOLEAN, IN InhalationTechniqueReviewed BOOLEAN,
    IN OtherMedicationsNone BOOLEAN, IN OtherMedicationsTheophylline BOOLEAN,
    IN OtherMedicationsInhalativeGlucocorticoids BOOLEAN,
    IN OtherMedicationsSystemicGlucocorticoids BOOLEAN, IN OtherMedicationsOther BOOLEAN,
    IN TrainingAdvised BOOLEAN, IN TrainingPerceived INT, IN CopdReferal BOOLEAN,
    IN EstimatedOsteoporosisRisk BOOLEAN, IN TrainingPriorToDMP BOOLEAN,
    IN QuitSmokingAdvised BOOLEAN, IN QuitSmokingProgrammeAdvised BOOLEAN,
    IN QuitSmokingProgrammeVisited INT, IN PhysicalTrainingAdvised INT)
BEGIN
    CALL DMP_SetDocumentationGeneral(DmpDocumentationId,
        BodyHeight, Weight, BloodPressureSystolic, BloodPressureDiastolic, IsSmoker,
        SecondaryDisorderNotSpecified, SecondaryDisorderArterialHypertension,
        SecondaryDisorderLipometabolicDisorder, SecondaryDisorderDiabetesMellitus,
        SecondaryDisorderKhk, SecondaryDisorderAvk, SecondaryDisorderStroke,
        SecondaryDisorderChronCardiacInsufficiency, SecondaryDisorderAsthmaBronchiale,
        SecondaryDisorderCopd, SerumCreatinineMol, SerumCreatinineMg, SerumCreatinineNotSpecified,
        InformationNonSmoking, InformationNutritionalAdvice, InformationWorkout);
    REPLACE INTO DmpDocumentationCopd (
        DmpDocumentationId, CurrentFev1Value, Fev1ValueNotSpecified,
        ExacerbationsSinceLastDocumentation, ClinicalTreatmentsSinceLastDocumentation,
        ShortTimeSympathomimeticsOnDemand, ShortTimeSympathomimeticsLongTimeMedication,
        ShortTimeSympathomimeticsNone, ShortTimeSympathomimeticsContraIndication,
        LongTimeSympathomimeticsOnDemand, LongTimeSympathomimeticsLongTimeMedication,
        LongTimeSympathomimeticsNone, LongTimeSympathomimeticsContraIndication,
        LongTimeAnticholinergicsOnDemand, LongTimeAnticholinergicsLongTimeMedication,
        LongTimeAnticholinergicsNone, LongTimeAnticholinergicsContraIndication,
        InhalationTechniqueReviewed, OtherMedicationsNone, OtherMedicationsTheophylline,
        OtherMedicationsInhalativeGlucocorticoids, OtherMedicationsSystemicGlucocorticoids,
        OtherMedicationsOther, TrainingAdvised, TrainingPerceived, CopdReferal,
        EstimatedOsteoporosisRisk, TrainingPriorToDMP, QuitSmokingAdvised,
        QuitSmokingProgrammeAdvised, QuitSmokingProgrammeVisited, PhysicalTrainingAdvised)
        VALUES (
        DmpDocumentationId, CurrentFev1Value, Fev1ValueNotSpecified,
        ExacerbationsSinceLastDocumentation, ClinicalTreatmentsSinceLastDocumentation,
        ShortTimeSympathomimeticsOnDemand, ShortTimeSympathomimeticsLongTimeMedication,
        ShortTimeSympathomimeticsNone, ShortTimeSympathomimeticsContraIndication,
        LongTimeSympathomimeticsOnDemand, LongTimeSympathomimeticsLongTimeMedication,
        LongTimeSympathomimeticsNone, LongTimeSympathomimeticsContraIndication,
        LongTimeAnticholinergicsOnDemand, LongTimeAnticholinergicsLongTimeMedication,
        LongTimeAnticholinergicsNone, LongTimeAnticholinergicsContraIndication,
        InhalationTechniqueReviewed, OtherMedicationsNone, OtherMedicationsTheophylline,
        OtherMedicationsInhalativeGlucocorticoids, OtherMedicationsSystemicGlucocorticoids,
        OtherMedicationsOther, TrainingAdvised, TrainingPerceived, CopdReferal,
        EstimatedOsteoporosisRisk, TrainingPriorToDMP, QuitSmokingAdvised,
        QuitSmokingProgrammeAdvised, QuitSmokingProgrammeVisited, PhysicalTrainingAdvised);
END //

-- The COPD part of a documentation with its general findings (094 DmpDataAccess.cs:2109).
CREATE PROCEDURE HA_GetDmpDocumentationCopd(IN DmpDocumentationId BIGINT)
BEGIN
    SELECT x.*,
        d.BodyHeight, d.Weight, d.BloodPressureSystolic, d.BloodPressureDiastolic, d.IsSmoker,
        d.SecondaryDisorderNotSpecified, d.SecondaryDisorderArterialHypertension,
        d.SecondaryDisorderLipometabolicDisorder, d.SecondaryDisorderDiabetesMellitus,
        d.SecondaryDisorderKhk, d.SecondaryDisorderAvk, d.SecondaryDisorderStroke,
        d.SecondaryDisorderChronCardiacInsufficiency, d.SecondaryDisorderAsthmaBronchiale,
        d.SecondaryDisorderCopd, d.SerumCreatinineMol, d.SerumCreatinineMg,
        d.SerumCreatinineNotSpecified, d.InformationNonSmoking, d.InformationNutritionalAdvice,
        d.InformationWorkout
        FROM DmpDocumentationCopd x JOIN DmpDocumentation d ON d.DmpDocumentationId = x.DmpDocumentationId
        WHERE x.DmpDocumentationId = DmpDocumentationId;
END //

-- The breast cancer part of a new documentation (094 DmpDataAccess.cs:2238).
CREATE PROCEDURE HA_CreateDmpDocumentationBrustkrebs(
    IN DmpDocumentationId BIGINT, IN IsPnp BOOLEAN, IN Ein_ErstmanPrimaerTumor VARCHAR(255),
    IN Ein_ManifestKolatBrustkrebs VARCHAR(255), IN Ein_LokoregionaeresRezidiv VARCHAR(255),
    IN Ein_FernmetastErstGesichert VARCHAR(255), IN Ana_BEB_Rechts BOOLEAN,
    IN Ana_BEB_Links BOOLEAN, IN Ana_BEB_Beidseits BOOLEAN, IN Ana_AktBehandStatusOpVorgehen INT,
    IN Ana_AOT_BET BOOLEAN, IN Ana_AOT_Mastektomie BOOLEAN, IN Ana_AOT_SentLymphkBiopsie BOOLEAN,
    IN Ana_AOT_AxilLymphonodektomie BOOLEAN, IN Ana_AOT_AnderesVorgehen BOOLEAN,
    IN Ana_AOT_KeineOP BOOLEAN, IN BSP_PraeNeoTherapie BOOLEAN, IN BSP_pT_x BOOLEAN,
    IN BSP_pT_Tis BOOLEAN, IN BSP_pT_0 BOOLEAN, IN BSP_pT_1 BOOLEAN, IN BSP_pT_2 BOOLEAN,
    IN BSP_pT_3 BOOLEAN, IN BSP_pT_4 BOOLEAN, IN BSP_pT_KeineOP BOOLEAN, IN BSP_pN_X BOOLEAN,
    IN BSP_pN_0 BOOLEAN, IN BSP_pN_1 BOOLEAN, IN BSP_pN_2 BOOLEAN, IN BSP_pN_3 BOOLEAN,
    IN BSP_pN_KeineOP BOOLEAN, IN BSP_M INT, IN BSP_Grading INT, IN BSP_RS_R0 BOOLEAN,
    IN BSP_RS_R1 BOOLEAN, IN BSP_RS_R2 BOOLEAN, IN BSP_RS_Unbekannt BOOLEAN,
    IN BSP_RS_KeineOP BOOLEAN, IN BSP_ImmunhistHormonstatus INT, IN BSP_Her2NeuStatus INT,
    IN BPK_Strahlentherapie INT, IN BPK_Chemotherapie INT, IN BPK_EndokrineTherapie INT,
    IN BPK_AntikTrastuzumab INT, IN BTR_AAT_Praeoperativ BOOLEAN, IN BTR_AAT_Exzision BOOLEAN,
    IN BTR_AAT_Mastektomie BOOLEAN, IN BTR_AAT_Strahlentherapie BOOLEAN,
    IN BTR_AAT_Chemotherapie BOOLEAN, IN BTR_AAT_EndoTherapie BOOLEAN, IN BTR_AAT_Andere BOOLEAN,
    IN BTR_AAT_Keine BOOLEAN, IN BTF_LOK_Leber BOOLEAN, IN BTF_LOK_Lunge BOOLEAN,
    IN BTF_LOK_Knochen BOOLEAN, IN BTF_LOK_Andere BOOLEAN, IN BTF_AAT_Operativ BOOLEAN,
    IN BTF_AAT_Strahlentherapie BOOLEAN, IN BTF_AAT_Chemotherapie BOOLEAN,
    IN BTF_AAT_EndoTherapie BOOLEAN, IN BTF_AAT_Andere BOOLEAN, IN BTF_AAT_Keine BOOLEAN,
    IN BTF_BTK_JaNein BOOLEAN, IN BTF_BTK_Kontraindikation BOOLEAN,
    IN SoB_LymphoedemVorhanden BOOLEAN, IN EEW_EinschreibungWegen INT,
    IN LDE_ManiLokoRez_Datum DATETIME, IN LDE_ManiLokoRez_Nein BOOLEAN,
    IN LDE_ManiKontraBrk_Datum DATETIME, IN LDE_ManiKontraBrk_Nein BOOLEAN,
    IN LDE_MFM_Datum DATETIME, IN LDE_MFM_Leber BOOLEAN, IN LDE_MFM_Lunge BOOLEAN,
    IN LDE_MFM_Knochen BOOLEAN, IN LDE_MFM_Andere BOOLEAN, IN LDE_MFM_Nein BOOLEAN,
    IN BFE_ABS_Vollremission BOOLEAN, IN BFE_ABS_Teilremission BOOLEAN,
    IN BFE_ABS_NoChange BOOLEAN, IN BFE_ABS_Progress BOOLEAN, IN BFE_LLR_Keine BOOLEAN,
    IN BFE_LLR_Praeoperativ BOOLEAN, IN BFE_LLR_Exzision BOOLEAN, IN BFE_LLR_Mastektomie BOOLEAN,
    IN BFE_LLR_Strahlentherapie BOOLEAN, IN BFE_LLR_Chemotherapie BOOLEAN,
    IN BFE_LLR_EndokrineTherapie BOOLEAN, IN BFE_LLR_Andere BOOLEAN, IN BFE_LTF_Operativ BOOLEAN,
    IN BFE_LTF_Strahlentherapie BOOLEAN, IN BFE_LTF_Chemotherapie BOOLEAN,
    IN BFE_LTF_EndokrineTherapie BOOLEAN, IN BFE_LTF_Andere BOOLEAN, IN BFE_LTF_Keine BOOLEAN,
    IN BFE_BTK_JaNein BOOLEAN, IN BFE_BTK_Kontraindikation BOOLEAN, IN Ana_OT_OPGeplant BOOLEAN,
    IN BSP_TNMClassification INT, IN BPK_AktAdjEndokrineTherapie INT,
    IN BPK_NebenwAktAdjEndokrineTherapie INT, IN BPK_FortfAdjEndokrineTherapie INT,
    IN BPK_DXABefund INT, IN BTF_LOK_ZNS BOOLEAN, IN BTF_DTK_JaNein BOOLEAN,
    IN BTF_DTK_Kontraindikation BOOLEAN, IN SoB_SymptomatischesLymphoedem INT,
    IN SoB_EmpfehlungKoerperlTraining BOOLEAN, IN SoB_ZNBesKardiotoxicTTherapie INT,
    IN SoB_Koerpergroesse INT, IN SoB_Koerpergewicht INT, IN LDE_BioptischeSicherungViszMet INT,
    IN BFE_DTK_JaNein BOOLEAN, IN BFE_DTK_Kontraindikation BOOLEAN, IN LDE_LOK_ZNS BOOLEAN,
    IN TP_DokumentationsIntervall BOOLEAN)
BEGIN
    INSERT INTO DmpDocumentationBrk (
        DmpDocumentationId, IsPnp, Ein_ErstmanPrimaerTumor, Ein_ManifestKolatBrustkrebs,
        Ein_LokoregionaeresRezidiv, Ein_FernmetastErstGesichert, Ana_BEB_Rechts, Ana_BEB_Links,
        Ana_BEB_Beidseits, Ana_AktBehandStatusOpVorgehen, Ana_AOT_BET, Ana_AOT_Mastektomie,
        Ana_AOT_SentLymphkBiopsie, Ana_AOT_AxilLymphonodektomie, Ana_AOT_AnderesVorgehen,
        Ana_AOT_KeineOP, BSP_PraeNeoTherapie, BSP_pT_x, BSP_pT_Tis, BSP_pT_0, BSP_pT_1, BSP_pT_2,
        BSP_pT_3, BSP_pT_4, BSP_pT_KeineOP, BSP_pN_X, BSP_pN_0, BSP_pN_1, BSP_pN_2, BSP_pN_3,
        BSP_pN_KeineOP, BSP_M, BSP_Grading, BSP_RS_R0, BSP_RS_R1, BSP_RS_R2, BSP_RS_Unbekannt,
        BSP_RS_KeineOP, BSP_ImmunhistHormonstatus, BSP_Her2NeuStatus, BPK_Strahlentherapie,
        BPK_Chemotherapie, BPK_EndokrineTherapie, BPK_AntikTrastuzumab, BTR_AAT_Praeoperativ,
        BTR_AAT_Exzision, BTR_AAT_Mastektomie, BTR_AAT_Strahlentherapie, BTR_AAT_Chemotherapie,
        BTR_AAT_EndoTherapie, BTR_AAT_Andere, BTR_AAT_Keine, BTF_LOK_Leber, BTF_LOK_Lunge,
        BTF_LOK_Knochen, BTF_LOK_Andere, BTF_AAT_Operativ, BTF_AAT_Strahlentherapie,
        BTF_AAT_Chemotherapie, BTF_AAT_EndoTherapie, BTF_AAT_Andere, BTF_AAT_Keine, BTF_BTK_JaNein,
        BTF_BTK_Kontraindikation, SoB_LymphoedemVorhanden, EEW_EinschreibungWegen,
        LDE_ManiLokoRez_Datum, LDE_ManiLokoRez_Nein, LDE_ManiKontraBrk_Datum,
        LDE_ManiKontraBrk_Nein, LDE_MFM_Datum, LDE_MFM_Leber, LDE_MFM_Lunge, LDE_MFM_Knochen,
        LDE_MFM_Andere, LDE_MFM_Nein, BFE_ABS_Vollremission, BFE_ABS_Teilremission,
        BFE_ABS_NoChange, BFE_ABS_Progress, BFE_LLR_Keine, BFE_LLR_Praeoperativ, BFE_LLR_Exzision,
        BFE_LLR_Mastektomie, BFE_LLR_Strahlentherapie, BFE_LLR_Chemotherapie,
        BFE_LLR_EndokrineTherapie, BFE_LLR_Andere, BFE_LTF_Operativ, BFE_LTF_Strahlentherapie,
        BFE_LTF_Chemotherapie, BFE_LTF_EndokrineTherapie, BFE_LTF_Andere, BFE_LTF_Keine,
        BFE_BTK_JaNein, BFE_BTK_Kontraindikation, Ana_OT_OPGeplant, BSP_TNMClassification,
        BPK_AktAdjEndokrineTherapie, BPK_NebenwAktAdjEndokrineTherapie,
        BPK_FortfAdjEndokrineTherapie, BPK_DXABefund, BTF_LOK_ZNS, BTF_DTK_JaNein,
        BTF_DTK_Kontraindikation, SoB_SymptomatischesLymphoedem, SoB_EmpfehlungKoerperlTraining,
        SoB_ZNBesKardiotoxicTTherapie, SoB_Koerpergroesse, SoB_Koerpergewicht,
        LDE_BioptischeSicherungViszMet, BFE_DTK_JaNein, BFE_DTK_Kontraindikation, LDE_LOK_ZNS,
        TP_DokumentationsIntervall)
        VALUES (
        DmpDocumentationId, IsPnp, Ein_ErstmanPrimaerTumor, Ein_ManifestKolatBrustkrebs,
        Ein_LokoregionaeresRezidiv, Ein_FernmetastErstGesichert, Ana_BEB_Rechts, Ana_BEB_Links,
        Ana_BEB_Beidseits, Ana_AktBehandStatusOpVorgehen, Ana_AOT_BET, Ana_AOT_Mastektomie,
        Ana_AOT_SentLymphkBiopsie, Ana_AOT_AxilLymphonodektomie, Ana_AOT_AnderesVorgehen,
        Ana_AOT_KeineOP, BSP_PraeNeoTherapie, BSP_pT_x, BSP_pT_Tis, BSP_pT_0, BSP_pT_1, BSP_pT_2,
        BSP_pT_3, BSP_pT_4, BSP_pT_KeineOP, BSP_pN_X, BSP_pN_0, BSP_pN_1, BSP_pN_2, BSP_pN_3,
        BSP_pN_KeineOP, BSP_M, BSP_Grading, BSP_RS_R0, BSP_RS_R1, BSP_RS_R2, BSP_RS_Unbekannt,
        BSP_RS_KeineOP, BSP_ImmunhistHormonstatus, BSP_Her2NeuStatus, BPK_Strahlentherapie,
        BPK_Chemotherapie, BPK_EndokrineTherapie, BPK_AntikTrastuzumab, BTR_AAT_Praeoperativ,
        BTR_AAT_Exzision, BTR_AAT_Mastektomie, BTR_AAT_Strahlentherapie, BTR_AAT_Chemotherapie,
        BTR_AAT_EndoTherapie, BTR_AAT_Andere, BTR_AAT_Keine, BTF_LOK_Leber, BTF_LOK_Lunge,
        BTF_LOK_Knochen, BTF_LOK_Andere, BTF_AAT_Operativ, BTF_AAT_Strahlentherapie,
        BTF_AAT_Chemotherapie, BTF_AAT_EndoTherapie, BTF_AAT_Andere, BTF_AAT_Keine, BTF_BTK_JaNein,
        BTF_BTK_Kontraindikation, SoB_LymphoedemVorhanden, EEW_EinschreibungWegen,
        LDE_ManiLokoRez_Datum, LDE_ManiLokoRez_Nein, LDE_ManiKontraBrk_Datum,
        LDE_ManiKontraBrk_Nein, LDE_MFM_Datum, LDE_MFM_Leber, LDE_MFM_Lunge, LDE_MFM_Knochen,
        LDE_MFM_Andere, LDE_MFM_Nein, BFE_ABS_Vollremission, BFE_ABS_Teilremission,
        BFE_ABS_NoChange, BFE_ABS_Progress, BFE_LLR_Keine, BFE_LLR_Praeoperativ, BFE_LLR_Exzision,
        BFE_LLR_Mastektomie, BFE_LLR_Strahlentherapie, BFE_LLR_Chemotherapie,
        BFE_LLR_EndokrineTherapie, BFE_LLR_Andere, BFE_LTF_Operativ, BFE_LTF_Strahlentherapie,
        BFE_LTF_Chemotherapie, BFE_LTF_EndokrineTherapie, BFE_LTF_Andere, BFE_LTF_Keine,
        BFE_BTK_JaNein, BFE_BTK_Kontraindikation, Ana_OT_OPGeplant, BSP_TNMClassification,
        BPK_AktAdjEndokrineTherapie, BPK_NebenwAktAdjEndokrineTherapie,
        BPK_FortfAdjEndokrineTherapie, BPK_DXABefund, BTF_LOK_ZNS, BTF_DTK_JaNein,
        BTF_DTK_Kontraindikation, SoB_SymptomatischesLymphoedem, SoB_EmpfehlungKoerperlTraining,
        SoB_ZNBesKardiotoxicTTherapie, SoB_Koerpergroesse, SoB_Koerpergewicht,
        LDE_BioptischeSicherungViszMet, BFE_DTK_JaNein, BFE_DTK_Kontraindikation, LDE_LOK_ZNS,
        TP_DokumentationsIntervall);
END //

-- The breast cancer part of a saved documentation (094 DmpDataAccess.cs:2256).
CREATE PROCEDURE HA_UpdateDmpDocumentationBrustkrebs(
    IN DmpDocumentationId BIGINT, IN IsPnp BOOLEAN, IN Ein_ErstmanPrimaerTumor VARCHAR(255),
    IN Ein_ManifestKolatBrustkrebs VARCHAR(255), IN Ein_LokoregionaeresRezidiv VARCHAR(255),
    IN Ein_FernmetastErstGesichert VARCHAR(255), IN Ana_BEB_Rechts BOOLEAN,
    IN Ana_BEB_Links BOOLEAN, IN Ana_BEB_Beidseits BOOLEAN, IN Ana_AktBehandStatusOpVorgehen INT,
    IN Ana_AOT_BET BOOLEAN, IN Ana_AOT_Mastektomie BOOLEAN, IN Ana_AOT_SentLymphkBiopsie BOOLEAN,
    IN Ana_AOT_AxilLymphonodektomie BOOLEAN, IN Ana_AOT_AnderesVorgehen BOOLEAN,
    IN Ana_AOT_KeineOP BOOLEAN, IN BSP_PraeNeoTherapie BOOLEAN, IN BSP_pT_x BOOLEAN,
    IN BSP_pT_Tis BOOLEAN, IN BSP_pT_0 BOOLEAN, IN BSP_pT_1 BOOLEAN, IN BSP_pT_2 BOOLEAN,
    IN BSP_pT_3 BOOLEAN, IN BSP_pT_4 BOOLEAN, IN BSP_pT_KeineOP BOOLEAN, IN BSP_pN_X BOOLEAN,
    IN BSP_pN_0 BOOLEAN, IN BSP_pN_1 BOOLEAN, IN BSP_pN_2 BOOLEAN, IN BSP_pN_3 BOOLEAN,
    IN BSP_pN_KeineOP BOOLEAN, IN BSP_M INT, IN BSP_Grading INT, IN BSP_RS_R0 BOOLEAN,
    IN BSP_RS_R1 BOOLEAN, IN BSP_RS_R2 BOOLEAN, IN BSP_RS_Unbekannt BOOLEAN,
    IN BSP_RS_KeineOP BOOLEAN, IN BSP_ImmunhistHormonstatus INT, IN BSP_Her2NeuStatus INT,
    IN BPK_Strahlentherapie INT, IN BPK_Chemotherapie INT, IN BPK_EndokrineTherapie INT,
    IN BPK_AntikTrastuzumab INT, IN BTR_AAT_Praeoperativ BOOLEAN, IN BTR_AAT_Exzision BOOLEAN,
    IN BTR_AAT_Mastektomie BOOLEAN, IN BTR_AAT_Strahlentherapie BOOLEAN,
    IN BTR_AAT_Chemotherapie BOOLEAN, IN BTR_AAT_EndoTherapie BOOLEAN, IN BTR_AAT_Andere BOOLEAN,
    IN BTR_AAT_Keine BOOLEAN, IN BTF_LOK_Leber BOOLEAN, IN BTF_LOK_Lunge BOOLEAN,
    IN BTF_LOK_Knochen BOOLEAN, IN BTF_LOK_Andere BOOLEAN, IN BTF_AAT_Operativ BOOLEAN,
    IN BTF_AAT_Strahlentherapie BOOLEAN, IN BTF_AAT_Chemotherapie BOOLEAN,
    IN BTF_AAT_EndoTherapie BOOLEAN, IN BTF_AAT_Andere BOOLEAN, IN BTF_AAT_Keine BOOLEAN,
    IN BTF_BTK_JaNein BOOLEAN, IN BTF_BTK_Kontraindikation BOOLEAN,
    IN SoB_LymphoedemVorhanden BOOLEAN, IN EEW_EinschreibungWegen INT,
    IN LDE_ManiLokoRez_Datum DATETIME, IN LDE_ManiLokoRez_Nein BOOLEAN,
    IN LDE_ManiKontraBrk_Datum DATETIME, IN LDE_ManiKontraBrk_Nein BOOLEAN,
    IN LDE_MFM_Datum DATETIME, IN LDE_MFM_Leber BOOLEAN, IN LDE_MFM_Lunge BOOLEAN,
    IN LDE_MFM_Knochen BOOLEAN, IN LDE_MFM_Andere BOOLEAN, IN LDE_MFM_Nein BOOLEAN,
    IN BFE_ABS_Vollremission BOOLEAN, IN BFE_ABS_Teilremission BOOLEAN,
    IN BFE_ABS_NoChange BOOLEAN, IN BFE_ABS_Progress BOOLEAN, IN BFE_LLR_Keine BOOLEAN,
    IN BFE_LLR_Praeoperativ BOOLEAN, IN BFE_LLR_Exzision BOOLEAN, IN BFE_LLR_Mastektomie BOOLEAN,
    IN BFE_LLR_Strahlentherapie BOOLEAN, IN BFE_LLR_Chemotherapie BOOLEAN,
    IN BFE_LLR_EndokrineTherapie BOOLEAN, IN BFE_LLR_Andere BOOLEAN, IN BFE_LTF_Operativ BOOLEAN,
    IN BFE_LTF_Strahlentherapie BOOLEAN, IN BFE_LTF_Chemotherapie BOOLEAN,
    IN BFE_LTF_EndokrineTherapie BOOLEAN, IN BFE_LTF_Andere BOOLEAN, IN BFE_LTF_Keine BOOLEAN,
    IN BFE_BTK_JaNein BOOLEAN, IN BFE_BTK_Kontraindikation BOOLEAN, IN Ana_OT_OPGeplant BOOLEAN,
    IN BSP_TNMClassification INT, IN BPK_AktAdjEndokrineTherapie INT,
    IN BPK_NebenwAktAdjEndokrineTherapie INT, IN BPK_FortfAdjEndokrineTherapie INT,
    IN BPK_DXABefund INT, IN BTF_LOK_ZNS BOOLEAN, IN BTF_DTK_JaNein BOOLEAN,
    IN BTF_DTK_Kontraindikation BOOLEAN, IN SoB_SymptomatischesLymphoedem INT,
    IN SoB_EmpfehlungKoerperlTraining BOOLEAN, IN SoB_ZNBesKardiotoxicTTherapie INT,
    IN SoB_Koerpergroesse INT, IN SoB_Koerpergewicht INT, IN LDE_BioptischeSicherungViszMet INT,
    IN BFE_DTK_JaNein BOOLEAN, IN BFE_DTK_Kontraindikation BOOLEAN, IN LDE_LOK_ZNS BOOLEAN,
    IN TP_DokumentationsIntervall BOOLEAN)
BEGIN
    REPLACE INTO DmpDocumentationBrk (
        DmpDocumentationId, IsPnp, Ein_ErstmanPrimaerTumor, Ein_ManifestKolatBrustkrebs,
        Ein_LokoregionaeresRezidiv, Ein_FernmetastErstGesichert, Ana_BEB_Rechts, Ana_BEB_Links,
        Ana_BEB_Beidseits, Ana_AktBehandStatusOpVorgehen, Ana_AOT_BET, Ana_AOT_Mastektomie,
        Ana_AOT_SentLymphkBiopsie, Ana_AOT_AxilLymphonodektomie, Ana_AOT_AnderesVorgehen,
        Ana_AOT_KeineOP, BSP_PraeNeoTherapie, BSP_pT_x, BSP_pT_Tis, BSP_pT_0, BSP_pT_1, BSP_pT_2,
        BSP_pT_3, BSP_pT_4, BSP_pT_KeineOP, BSP_pN_X, BSP_pN_0, BSP_pN_1, BSP_pN_2, BSP_pN_3,
        BSP_pN_KeineOP, BSP_M, BSP_Grading, BSP_RS_R0, BSP_RS_R1, BSP_RS_R2, BSP_RS_Unbekannt,
        BSP_RS_KeineOP, BSP_ImmunhistHormonstatus, BSP_Her2NeuStatus, BPK_Strahlentherapie,
        BPK_Chemotherapie, BPK_EndokrineTherapie, BPK_AntikTrastuzumab, BTR_AAT_Praeoperativ,
        BTR_AAT_Exzision, BTR_AAT_Mastektomie, BTR_AAT_Strahlentherapie, BTR_AAT_Chemotherapie,
        BTR_AAT_EndoTherapie, BTR_AAT_Andere, BTR_AAT_Keine, BTF_LOK_Leber, BTF_LOK_Lunge,
        BTF_LOK_Knochen, BTF_LOK_Andere, BTF_AAT_Operativ, BTF_AAT_Strahlentherapie,
        BTF_AAT_Chemotherapie, BTF_AAT_EndoTherapie, BTF_AAT_Andere, BTF_AAT_Keine, BTF_BTK_JaNein,
        BTF_BTK_Kontraindikation, SoB_LymphoedemVorhanden, EEW_EinschreibungWegen,
        LDE_ManiLokoRez_Datum, LDE_ManiLokoRez_Nein, LDE_ManiKontraBrk_Datum,
        LDE_ManiKontraBrk_Nein, LDE_MFM_Datum, LDE_MFM_Leber, LDE_MFM_Lunge, LDE_MFM_Knochen,
        LDE_MFM_Andere, LDE_MFM_Nein, BFE_ABS_Vollremission, BFE_ABS_Teilremission,
        BFE_ABS_NoChange, BFE_ABS_Progress, BFE_LLR_Keine, BFE_LLR_Praeoperativ, BFE_LLR_Exzision,
        BFE_LLR_Mastektomie, BFE_LLR_Strahlentherapie, BFE_LLR_Chemotherapie,
        BFE_LLR_EndokrineTherapie, BFE_LLR_Andere, BFE_LTF_Operativ, BFE_LTF_Strahlentherapie,
        BFE_LTF_Chemotherapie, BFE_LTF_EndokrineTherapie, BFE_LTF_Andere, BFE_LTF_Keine,
        BFE_BTK_JaNein, BFE_BTK_Kontraindikation, Ana_OT_OPGeplant, BSP_TNMClassification,
        BPK_AktAdjEndokrineTherapie, BPK_NebenwAktAdjEndokrineTherapie,
        BPK_FortfAdjEndokrineTherapie, BPK_DXABefund, BTF_LOK_ZNS, BTF_DTK_JaNein,
        BTF_DTK_Kontraindikation, SoB_SymptomatischesLymphoedem, SoB_EmpfehlungKoerperlTraining,
        SoB_ZNBesKardiotoxicTTherapie, SoB_Koerpergroesse, SoB_Koerpergewicht,
        LDE_BioptischeSicherungViszMet, BFE_DTK_JaNein, BFE_DTK_Kontraindikation, LDE_LOK_ZNS,
        TP_DokumentationsIntervall)
        VALUES (
        DmpDocumentationId, IsPnp, Ein_ErstmanPrimaerTumor, Ein_ManifestKolatBrustkrebs,
        Ein_LokoregionaeresRezidiv, Ein_FernmetastErstGesichert, Ana_BEB_Rechts, Ana_BEB_Links,
        Ana_BEB_Beidseits, Ana_AktBehandStatusOpVorgehen, Ana_AOT_BET, Ana_AOT_Mastektomie,
        Ana_AOT_SentLymphkBiopsie, Ana_AOT_AxilLymphonodektomie, Ana_AOT_AnderesVorgehen,
        Ana_AOT_KeineOP, BSP_PraeNeoTherapie, BSP_pT_x, BSP_pT_Tis, BSP_pT_0, BSP_pT_1, BSP_pT_2,
        BSP_pT_3, BSP_pT_4, BSP_pT_KeineOP, BSP_pN_X, BSP_pN_0, BSP_pN_1, BSP_pN_2, BSP_pN_3,
        BSP_pN_KeineOP, BSP_M, BSP_Grading, BSP_RS_R0, BSP_RS_R1, BSP_RS_R2, BSP_RS_Unbekannt,
        BSP_RS_KeineOP, BSP_ImmunhistHormonstatus, BSP_Her2NeuStatus, BPK_Strahlentherapie,
        BPK_Chemotherapie, BPK_EndokrineTherapie, BPK_AntikTrastuzumab, BTR_AAT_Praeoperativ,
        BTR_AAT_Exzision, BTR_AAT_Mastektomie, BTR_AAT_Strahlentherapie, BTR_AAT_Chemotherapie,
        BTR_AAT_EndoTherapie, BTR_AAT_Andere, BTR_AAT_Keine, BTF_LOK_Leber, BTF_LOK_Lunge,
        BTF_LOK_Knochen, BTF_LOK_Andere, BTF_AAT_Operativ, BTF_AAT_Strahlentherapie,
        BTF_AAT_Chemotherapie, BTF_AAT_EndoTherapie, BTF_AAT_Andere, BTF_AAT_Keine, BTF_BTK_JaNein,
        BTF_BTK_Kontraindikation, SoB_LymphoedemVorhanden, EEW_EinschreibungWegen,
        LDE_ManiLokoRez_Datum, LDE_ManiLokoRez_Nein, LDE_ManiKontraBrk_Datum,
        LDE_ManiKontraBrk_Nein, LDE_MFM_Datum, LDE_MFM_Leber, LDE_MFM_Lunge, LDE_MFM_Knochen,
        LDE_MFM_Andere, LDE_MFM_Nein, BFE_ABS_Vollremission, BFE_ABS_Teilremission,
        BFE_ABS_NoChange, BFE_ABS_Progress, BFE_LLR_Keine, BFE_LLR_Praeoperativ, BFE_LLR_Exzision,
        BFE_LLR_Mastektomie, BFE_LLR_Strahlentherapie, BFE_LLR_Chemotherapie,
        BFE_LLR_EndokrineTherapie, BFE_LLR_Andere, BFE_LTF_Operativ, BFE_LTF_Strahlentherapie,
        BFE_LTF_Chemotherapie, BFE_LTF_EndokrineTherapie, BFE_LTF_Andere, BFE_LTF_Keine,
        BFE_BTK_JaNein, BFE_BTK_Kontraindikation, Ana_OT_OPGeplant, BSP_TNMClassification,
        BPK_AktAdjEndokrineTherapie, BPK_NebenwAktAdjEndokrineTherapie,
        BPK_FortfAdjEndokrineTherapie, BPK_DXABefund, BTF_LOK_ZNS, BTF_DTK_JaNein,
        BTF_DTK_Kontraindikation, SoB_SymptomatischesLymphoedem, SoB_EmpfehlungKoerperlTraining,
        SoB_ZNBesKardiotoxicTTherapie, SoB_Koerpergroesse, SoB_Koerpergewicht,
        LDE_BioptischeSicherungViszMet, BFE_DTK_JaNein, BFE_DTK_Kontraindikation, LDE_LOK_ZNS,
        TP_DokumentationsIntervall);
END //

-- The breast cancer part of a documentation (094 DmpDataAccess.cs:2300).
CREATE PROCEDURE HA_GetDmpDocumentationBrustkrebs(IN DmpDocumentationId BIGINT)
BEGIN
    SELECT x.*
        FROM DmpDocumentationBrk x JOIN DmpDocumentation d ON d.DmpDocumentationId = x.DmpDocumentationId
        WHERE x.DmpDocumentationId = DmpDocumentationId;
END //

-- The skin cancer screening part of a new documentation (094 DmpDataAccess.cs:2590).
CREATE PROCEDURE HA_CreateHKSDocumentation(
    IN DmpDocumentationId BIGINT, IN MalignesMelanom BOOLEAN, IN Basalzellkarzinom BOOLEAN,
    IN SpinozellulaeresKarzinom BOOLEAN, IN CheckUp35 BOOLEAN, IN Ueberweisung BOOLEAN,
    IN MalignesMelanomDerma BOOLEAN, IN BasalzellkarzinomDerma BOOLEAN,
    IN SpinozellulaeresKarzinomDerma BOOLEAN, IN Biopsie BOOLEAN, IN HistoMalignesMelanom BOOLEAN,
    IN MelanomInSitu BOOLEAN, IN MelanomInvasiv BOOLEAN, IN MelanomSize INT,
    IN HistoBasalkarzinom BOOLEAN, IN BasalkarzinomHorizontalDiameter DOUBLE,
    IN BasalkarzinomVerticalDiameter DOUBLE, IN HistoSpinozellulaeresKarzinom BOOLEAN,
    IN KarzinomInSitu BOOLEAN, IN KarzinomInvasiv BOOLEAN, IN KarzinomSize INT,
    IN VDAndererHautkrebs INT, IN SonstAbklaerungsbedBefund INT, IN UeberweisungAnDermatologen INT,
    IN UeberweiserHatHKSDurchgefuehrt INT, IN VDAndererHautkrebsDerma INT, IN AnzahlBiopsien INT,
    IN AnderweitigeTherapieOderDiagnostik INT, IN DerzeitKeineWeitereTherapieOderDiagnostik INT,
    IN HistoAndererHautkrebs INT, IN HistoAtypischerNN INT, IN HistoJcdAtypischerNN INT,
    IN HistoAktinischeKeratose INT, IN HistoAndereNRHautveraenderung INT)
BEGIN
    INSERT INTO DmpDocumentationHks (
        DmpDocumentationId, MalignesMelanom, Basalzellkarzinom, SpinozellulaeresKarzinom,
        CheckUp35, Ueberweisung, MalignesMelanomDerma, BasalzellkarzinomDerma,
        SpinozellulaeresKarzinomDerma, Biopsie, HistoMalignesMelanom, MelanomInSitu,
        MelanomInvasiv, MelanomSize, HistoBasalkarzinom, BasalkarzinomHorizontalDiameter,
        BasalkarzinomVerticalDiameter, HistoSpinozellulaeresKarzinom, KarzinomInSitu,
        KarzinomInvasiv, KarzinomSize, VDAndererHautkrebs, SonstAbklaerungsbedBefund,
        UeberweisungAnDermatologen, UeberweiserHatHKSDurchgefuehrt, VDAndererHautkrebsDerma,
        AnzahlBiopsien, AnderweitigeTherapieOderDiagnostik,
        DerzeitKeineWeitereTherapieOderDiagnostik, HistoAndererHautkrebs, HistoAtypischerNN,
        HistoJcdAtypischerNN, HistoAktinischeKeratose, HistoAndereNRHautveraenderung)
        VALUES (
        DmpDocumentationId, MalignesMelanom, Basalzellkarzinom, SpinozellulaeresKarzinom,
        CheckUp35, Ueberweisung, MalignesMelanomDerma, BasalzellkarzinomDerma,
        SpinozellulaeresKarzinomDerma, Biopsie, HistoMalignesMelanom, MelanomInSitu,
        MelanomInvasiv, MelanomSize, HistoBasalkarzinom, BasalkarzinomHorizontalDiameter,
        BasalkarzinomVerticalDiameter, HistoSpinozellulaeresKarzinom, KarzinomInSitu,
        KarzinomInvasiv, KarzinomSize, VDAndererHautkrebs, SonstAbklaerungsbedBefund,
        UeberweisungAnDermatologen, UeberweiserHatHKSDurchgefuehrt, VDAndererHautkrebsDerma,
        AnzahlBiopsien, AnderweitigeTherapieOderDiagnostik,
        DerzeitKeineWeitereTherapieOderDiagnostik, HistoAndererHautkrebs, HistoAtypischerNN,
        HistoJcdAtypischerNN, HistoAktinischeKeratose, HistoAndereNRHautveraenderung);
END //

-- The skin cancer screening part of a saved documentation (094 DmpDataAccess.cs:2607).
CREATE PROCEDURE HA_UpdateHKSDocumentation(
    IN DmpDocumentationId BIGINT, IN MalignesMelanom BOOLEAN, IN Basalzellkarzinom BOOLEAN,
    IN SpinozellulaeresKarzinom BOOLEAN, IN CheckUp35 BOOLEAN, IN Ueberweisung BOOLEAN,
    IN MalignesMelanomDerma BOOLEAN, IN BasalzellkarzinomDerma BOOLEAN,
    IN SpinozellulaeresKarzinomDerma BOOLEAN, IN Biopsie BOOLEAN, IN HistoMalignesMelanom BOOLEAN,
    IN MelanomInSitu BOOLEAN, IN MelanomInvasiv BOOLEAN, IN MelanomSize INT,
    IN HistoBasalkarzinom BOOLEAN, IN BasalkarzinomHorizontalDiameter DOUBLE,
    IN BasalkarzinomVerticalDiameter DOUBLE, IN HistoSpinozellulaeresKarzinom BOOLEAN,
    IN KarzinomInSitu BOOLEAN, IN KarzinomInvasiv BOOLEAN, IN KarzinomSize INT,
    IN VDAndererHautkrebs INT, IN SonstAbklaerungsbedBefund INT, IN UeberweisungAnDermatologen INT,
    IN UeberweiserHatHKSDurchgefuehrt INT, IN VDAndererHautkrebsDerma INT, IN AnzahlBiopsien INT,
    IN AnderweitigeTherapieOderDiagnostik INT, IN DerzeitKeineWeitereTherapieOderDiagnostik INT,
    IN HistoAndererHautkrebs INT, IN HistoAtypischerNN INT, IN HistoJcdAtypischerNN INT,
    IN HistoAktinischeKeratose INT, IN HistoAndereNRHautveraenderung INT)
BEGIN
    REPLACE INTO DmpDocumentationHks (
        DmpDocumentationId, MalignesMelanom, Basalzellkarzinom, SpinozellulaeresKarzinom,
        CheckUp35, Ueberweisung, MalignesMelanomDerma, BasalzellkarzinomDerma,
        SpinozellulaeresKarzinomDerma, Biopsie, HistoMalignesMelanom, MelanomInSitu,
        MelanomInvasiv, MelanomSize, HistoBasalkarzinom, BasalkarzinomHorizontalDiameter,
        BasalkarzinomVerticalDiameter, HistoSpinozellulaeresKarzinom, KarzinomInSitu,
        KarzinomInvasiv, KarzinomSize, VDAndererHautkrebs, SonstAbklaerungsbedBefund,
        UeberweisungAnDermatologen, UeberweiserHatHKSDurchgefuehrt, VDAndererHautkrebsDerma,
        AnzahlBiopsien, AnderweitigeTherapieOderDiagnostik,
        DerzeitKeineWeitereTherapieOderDiagnostik, HistoAndererHautkrebs, HistoAtypischerNN,
        HistoJcdAtypischerNN, HistoAktinischeKeratose, HistoAndereNRHautveraenderung)
        VALUES (
        DmpDocumentationId, MalignesMelanom, Basalzellkarzinom, SpinozellulaeresKarzinom,
        CheckUp35, Ueberweisung, MalignesMelanomDerma, BasalzellkarzinomDerma,
        SpinozellulaeresKarzinomDerma, Biopsie, HistoMalignesMelanom, MelanomInSitu,
        MelanomInvasiv, MelanomSize, HistoBasalkarzinom, BasalkarzinomHorizontalDiameter,
        BasalkarzinomVerticalDiameter, HistoSpinozellulaeresKarzinom, KarzinomInSitu,
        KarzinomInvasiv, KarzinomSize, VDAndererHautkrebs, SonstAbklaerungsbedBefund,
        UeberweisungAnDermatologen, UeberweiserHatHKSDurchgefuehrt, VDAndererHautkrebsDerma,
        AnzahlBiopsien, AnderweitigeTherapieOderDiagnostik,
        DerzeitKeineWeitereTherapieOderDiagnostik, HistoAndererHautkrebs, HistoAtypischerNN,
        HistoJcdAtypischerNN, HistoAktinischeKeratose, HistoAndereNRHautveraenderung);
END //

-- The skin cancer screening part of a documentation (094 DmpDataAccess.cs:2649).
CREATE PROCEDURE HA_GetHKSDocumentation(IN DmpDocumentationId BIGINT)
BEGIN
    SELECT x.*
        FROM DmpDocumentationHks x JOIN DmpDocumentation d ON d.DmpDocumentationId = x.DmpDocumentationId
        WHERE x.DmpDocumentationId = DmpDocumentationId;
END //

-- A saved documentation's administrative data and its participation (094
-- DmpDataAccess.UpdateDmpDocumentation, DmpDataAccess.cs:2770). It sends no creation context, so
-- the cost center and VKNR stay as they were created.
CREATE PROCEDURE HA_UpdateDmpDocumentation(IN DmpDocumentationId BIGINT, IN OrganizationIK VARCHAR(20),
    IN KV INT, IN KbvIdentifierDmp INT, IN CareProviderId BIGINT, IN ScheinId BIGINT,
    IN PrintedDate DATETIME, IN ValidationDate DATETIME, IN Valid BOOLEAN, IN IdentifyingName VARCHAR(50),
    IN RevisionValidFrom DATETIME, IN FirstDocumentation BOOLEAN, IN CreatedDate DATETIME,
    IN SignatureDate DATETIME, IN Status INT, IN Arztwechsel BOOLEAN,
    IN DmpPatientParticipationId BIGINT, IN PatientId BIGINT, IN DmpFallnummer VARCHAR(50),
    IN DmpFallnummerFixed DATETIME, IN DocumentationInterval INT, IN NextDocumentationPlanned DATETIME,
    IN UpdatedDate DATETIME, IN Deputy BOOLEAN, IN LANR VARCHAR(20), IN DocumentVersion INT,
    IN vknr VARCHAR(10), IN CostCenterId BIGINT, IN CostCenterBaseID BIGINT, IN SddaKV INT,
    IN SddaKTGruppe INT, IN SddaKbvIdentifierDmp INT)
BEGIN
    UPDATE DmpPatientParticipation p SET p.RevisionValidFrom = RevisionValidFrom,
        p.DmpFallNummer = DmpFallnummer, p.DmpFallNummerFixed = DmpFallnummerFixed
        WHERE p.DmpPatientParticipationId = DmpPatientParticipationId;
    UPDATE DmpDocumentation d SET d.OrganizationIK = OrganizationIK, d.KV = KV,
        d.KbvIdentifierDmp = KbvIdentifierDmp, d.CareProviderId = CareProviderId, d.ScheinId = ScheinId,
        d.PrintedDate = PrintedDate, d.ValidationDate = ValidationDate, d.Valid = Valid,
        d.FirstDocumentation = FirstDocumentation, d.CreatedDate = CreatedDate,
        d.SignatureDate = SignatureDate, d.Status = Status, d.Arztwechsel = Arztwechsel,
        d.DocumentationInterval = DocumentationInterval, d.NextDocumentationPlanned = NextDocumentationPlanned,
        d.UpdatedDate = UpdatedDate, d.Deputy = Deputy, d.LANR = LANR, d.DocumentVersion = DocumentVersion,
        d.CostCenterBaseID = COALESCE(CostCenterBaseID, d.CostCenterBaseID), d.SddaKV = SddaKV,
        d.SddaKTGruppe = SddaKTGruppe, d.SddaKbvIdentifierDmp = SddaKbvIdentifierDmp
        WHERE d.DmpDocumentationId = DmpDocumentationId;
END //

-- A documentation is marked deleted (DmpDataAccess.DeleteDmpDocumentation, DmpDataAccess.cs:302;
-- the service deletes only documentations never exported); the lists leave it out.
CREATE PROCEDURE HA_DeleteDmpDocumentation(IN DmpDocumentationId BIGINT, IN DeletedDate DATETIME)
BEGIN
    UPDATE DmpDocumentation d SET d.Deleted = DeletedDate WHERE d.DmpDocumentationId = DmpDocumentationId;
END //

-- The export status after a check or export (DmpDataAccess.cs:319).
CREATE PROCEDURE HA_UpdateDmpDocumentationStatus(IN DmpDocumentationId BIGINT, IN Status INT)
BEGIN
    UPDATE DmpDocumentation d SET d.Status = Status WHERE d.DmpDocumentationId = DmpDocumentationId;
END //

-- The documentation's version after an export (DmpDataAccess.cs:336).
CREATE PROCEDURE HA_UpdateDmpDocumentationVersion(IN DmpDocumentationId BIGINT, IN DocumentVersion INT)
BEGIN
    UPDATE DmpDocumentation d SET d.DocumentVersion = DocumentVersion WHERE d.DmpDocumentationId = DmpDocumentationId;
END //

-- An export of a documentation (DmpDataAccess.cs:352); its receiving office's KV, programme
-- and cost-bearer group stay on the documentation.
CREATE PROCEDURE HA_InsertDmpDocumentationExport(IN DmpDocumentationId BIGINT, IN OrganizationIK VARCHAR(20),
    IN Originator VARCHAR(100), IN KV INT, IN KbvIdentifierDmp INT, IN KTGruppe INT,
    IN ExportedDate DATETIME, IN UserId BIGINT)
BEGIN
    INSERT INTO DmpDocumentationExport (DmpDocumentationId, OrganizationIK, Originator, KV,
        KbvIdentifierDmp, KTGruppe, ExportedDate, UserId)
        VALUES (DmpDocumentationId, OrganizationIK, Originator, KV, KbvIdentifierDmp, KTGruppe,
        ExportedDate, UserId);
    UPDATE DmpDocumentation d SET d.KTGruppe = KTGruppe WHERE d.DmpDocumentationId = DmpDocumentationId;
END //

-- The next sequence number of an originator's export files on a day (DmpDataAccess.cs:150;
-- read as an int): one more than the exports it made that day.
CREATE PROCEDURE HA_GetCurrentDMPSequenceNumber(IN DmpDocumentationId BIGINT, IN Originator VARCHAR(100),
    IN ExportDate DATETIME)
BEGIN
    DECLARE sequenceNumber INT;
    SELECT COUNT(*) + 1 INTO sequenceNumber FROM DmpDocumentationExport e
        WHERE e.Originator = Originator AND DATE(e.ExportedDate) = DATE(ExportDate);
    SELECT sequenceNumber;
END //

-- The newest documentation of each programme of a patient (DmpDataAccess.cs:175: "max. one of
-- each dmp").
CREATE PROCEDURE HA_GetDmpDocumentationByPatientId(IN PatientId BIGINT)
BEGIN
    SELECT r.* FROM DmpDocumentationRow r WHERE r.PatientId = PatientId AND r.Deleted IS NULL
        AND r.DmpDocumentationId = (SELECT MAX(n.DmpDocumentationId) FROM DmpDocumentationRow n
            WHERE n.PatientId = r.PatientId AND n.IdentifyingName = r.IdentifyingName AND n.Deleted IS NULL)
        ORDER BY r.IdentifyingName;
END //

-- A patient's documentations of one programme (DmpDataAccess.cs:616).
CREATE PROCEDURE HA_GetDmpDocumentationsByPatientAndName(IN PatientId BIGINT, IN IdentifyingName VARCHAR(50))
BEGIN
    SELECT r.* FROM DmpDocumentationRow r WHERE r.PatientId = PatientId
        AND r.IdentifyingName = IdentifyingName AND r.Deleted IS NULL ORDER BY r.DmpDocumentationId;
END //

-- Whether a care provider documented a programme: its first documentation (DmpDataAccess.cs:594,
-- "max. one item").
CREATE PROCEDURE HA_GetDmpDocumentationsByCareProviderAndName(IN CareProviderId BIGINT,
    IN IdentifyingName VARCHAR(50))
BEGIN
    SELECT r.* FROM DmpDocumentationRow r WHERE r.CareProviderId = CareProviderId
        AND r.IdentifyingName = IdentifyingName AND r.Deleted IS NULL ORDER BY r.DmpDocumentationId LIMIT 1;
END //

-- Whether a patient has a first documentation of a programme (DmpDataAccess.cs:196; read as a bool).
CREATE PROCEDURE HA_IsFirstDocumentationPresent(IN PatientId BIGINT, IN KbvIdentifierDmp INT)
BEGIN
    DECLARE isPresent BOOLEAN;
    SET isPresent = EXISTS (SELECT 1 FROM DmpDocumentationRow r WHERE r.PatientId = PatientId
        AND r.KbvIdentifierDmp = KbvIdentifierDmp AND r.FirstDocumentation AND r.Deleted IS NULL);
    SELECT isPresent;
END //

-- The case numbers of a patient's documentations at a cost center (DmpDataAccess.cs:221).
CREATE PROCEDURE HA_GetPatientDmpFallnummer(IN PatientId BIGINT, IN CostCenterId BIGINT)
BEGIN
    SELECT DISTINCT r.DmpFallNummer AS DmpFallnummer FROM DmpDocumentationRow r
        WHERE r.PatientId = PatientId AND r.CostCenterId = CostCenterId AND r.Deleted IS NULL
        AND r.DmpFallNummer IS NOT NULL AND r.DmpFallNummer <> '' ORDER BY r.DmpFallNummer;
END //

-- The case numbers a cost center exported for a patient, by programme (DmpDataAccess.cs:256).
CREATE PROCEDURE HA_GetExportedDmpCaseNumbers(IN CostCenterId BIGINT, IN PatientId BIGINT)
BEGIN
    SELECT DISTINCT r.KbvIdentifierDmp, r.DmpFallNummer AS DmpFallnummer FROM DmpDocumentationRow r
        JOIN DmpDocumentationExport e ON e.DmpDocumentationId = r.DmpDocumentationId
        WHERE r.PatientId = PatientId AND r.CostCenterId = CostCenterId
        ORDER BY r.KbvIdentifierDmp, r.DmpFallNummer;
END //

-- The case numbers other patients of a cost center use, but those given (DmpDataAccess.cs:791;
-- DmpNumbers: <DmpNumbers><Number>..</Number>..</DmpNumbers>).
CREATE PROCEDURE HA_GetUsedDmpNumbersByCostCenterAndOtherPatient(IN CostCenterId BIGINT,
    IN PatientId BIGINT, IN DmpNumbers LONGTEXT)
BEGIN
    DECLARE n INT DEFAULT ExtractValue(DmpNumbers, 'count(/DmpNumbers/Number)');
    DECLARE i INT DEFAULT 1;
    CREATE TEMPORARY TABLE IF NOT EXISTS DmpGivenNumbers (Number VARCHAR(50) PRIMARY KEY);
    DELETE FROM DmpGivenNumbers;
    WHILE i <= n DO
        INSERT IGNORE INTO DmpGivenNumbers VALUES (ExtractValue(DmpNumbers, CONCAT('/DmpNumbers/Number[', i, ']')));
        SET i = i + 1;
    END WHILE;
    SELECT DISTINCT r.DmpFallNummer AS DmpFallnummer FROM DmpDocumentationRow r
        WHERE r.CostCenterId = CostCenterId AND r.PatientId <> PatientId AND r.Deleted IS NULL
        AND r.DmpFallNummer IS NOT NULL AND r.DmpFallNummer <> ''
        AND r.DmpFallNummer NOT IN (SELECT g.Number FROM DmpGivenNumbers g);
    DROP TEMPORARY TABLE DmpGivenNumbers;
END //

-- The date of a cost center's (and care provider's, when given) oldest documentation
-- (DmpDataAccess.cs:527).
CREATE PROCEDURE HA_GetOldestDmpDocumentDateByCostcenter(IN CostCenterId BIGINT, IN CareProviderId BIGINT)
BEGIN
    SELECT MIN(d.CreatedDate) AS CreatedDate FROM DmpDocumentation d
        WHERE d.CostCenterId = CostCenterId AND (CareProviderId IS NULL OR d.CareProviderId = CareProviderId)
        AND d.Deleted IS NULL;
END //

-- A care provider's (or a cost center's) participation in a programme's contract on a day
-- (DmpDataAccess.cs:561; DocType is the contract's identifying name).
CREATE PROCEDURE HA_GetDmpCareProviderParticipations(IN CostCenterId BIGINT, IN CareProviderId BIGINT,
    IN DocType VARCHAR(100), IN `Date` DATETIME)
BEGIN
    SELECT c.PartyID, c.CareProviderId, c.CostCenterID, c.IdentifyingName, c.ParticipationFrom,
        c.ParticipationUntil FROM HA_CareProvider_Contract c
        WHERE c.Deleted IS NULL AND c.IdentifyingName = DocType
        AND (CostCenterId IS NULL OR c.CostCenterID = CostCenterId)
        AND (CareProviderId IS NULL OR c.CareProviderId = CareProviderId)
        AND (`Date` IS NULL OR ((c.ParticipationFrom IS NULL OR c.ParticipationFrom <= `Date`)
            AND (c.ParticipationUntil IS NULL OR c.ParticipationUntil >= `Date`)))
        ORDER BY c.PartyID;
END //

-- The contracts offered on a day, of the kinds asked for (DmpDataAccess.cs:56): the newest
-- revision of each.
CREATE PROCEDURE HA_GetActiveContractList(IN IsIntegratedCareContract BOOLEAN, IN IsDmpContract BOOLEAN,
    IN ParticipationDate DATETIME)
BEGIN
    SELECT c.* FROM HA_Contract c
        WHERE c.IsIntegratedCareContract = IsIntegratedCareContract AND c.IsDmpContract = IsDmpContract
        AND (c.ContractOfferStart IS NULL OR c.ContractOfferStart <= ParticipationDate)
        AND (c.ContractOfferEnd IS NULL OR c.ContractOfferEnd >= ParticipationDate)
        AND NOT EXISTS (SELECT 1 FROM HA_Contract n WHERE n.IdentifyingName = c.IdentifyingName
            AND n.IsDmpContract = c.IsDmpContract AND n.RevisionValidFrom <= ParticipationDate
            AND n.RevisionValidFrom > COALESCE(c.RevisionValidFrom, '1000-01-01'))
        ORDER BY c.IdentifyingName;
END //

-- A contract by its identifying name, in its revision valid on a day (DmpDataAccess.cs:87).
CREATE PROCEDURE HA_GetContractByIdentifyingName(IN IdentifyingName VARCHAR(100),
    IN IsIntegratedCareContract BOOLEAN, IN IsDmpContract BOOLEAN, IN RevisionDate DATETIME)
BEGIN
    SELECT c.* FROM HA_Contract c WHERE c.IdentifyingName = IdentifyingName
        AND c.IsIntegratedCareContract = IsIntegratedCareContract AND c.IsDmpContract = IsDmpContract
        AND (c.RevisionValidFrom IS NULL OR c.RevisionValidFrom <= RevisionDate)
        ORDER BY c.RevisionValidFrom DESC LIMIT 1;
END //

-- The documentations of the export search (DmpDataAccess.SearchDocumentation,
-- DmpDataAccess.cs:3332): each with its patient, card of its quarter, care provider, last export
-- and receiving office; the filters left empty match all; Status: <Status><Item>n</Item>..</Status>.
-- The second result lists the receiving offices the card's insurer names (none kept here).
CREATE PROCEDURE HA_DMPGetDocumentationList(IN CostCenterId BIGINT, IN CareProviderId BIGINT,
    IN DateFrom DATETIME, IN DateUntil DATETIME, IN DmpFallnummer VARCHAR(50), IN Gender SMALLINT,
    IN PatientId BIGINT, IN Geburtsdatum VARCHAR(20), IN PatientSearchText VARCHAR(255),
    IN KbvIdentifierDmp INT, IN Ik VARCHAR(20), IN Status LONGTEXT, IN eMDType SMALLINT,
    IN DatenannahmestellenGUID CHAR(36))
BEGIN
    DECLARE n INT DEFAULT ExtractValue(COALESCE(Status, ''), 'count(/Status/Item)');
    DECLARE mask INT DEFAULT 0;
    WHILE n > 0 DO
        SET mask = mask | ExtractValue(Status, CONCAT('/Status/Item[', n, ']'));
        SET n = n - 1;
    END WHILE;
    SELECT r.CareProviderId, TRIM(CONCAT(COALESCE(c.FirstName, ''), ' ', c.Name)) AS CareProviderName,
        r.DmpDocumentationId AS DocuDmpDocumentationId, r.CreatedDate AS DocuCreatedDate,
        r.PrintedDate AS DocuPrintedDate, r.SignatureDate AS DocuSignatureDate,
        r.OrganizationIK AS DocuOrganizationIK, r.KbvIdentifierDmp AS DocuKbvIdentifierDmp,
        r.KV AS DocuKV, r.KTGruppe AS DocuKTGruppe, r.IdentifyingName AS ContractIdentifyingName,
        r.Status AS DocuStatus, r.FirstDocumentation AS DocuFirstDocumentation,
        r.DmpFallNummer AS PatDmpFallnummer, r.DocumentationInterval AS DocuDocumentationInterval,
        e.ExportedDate, r.NextDocumentationPlanned AS DocuNextDocumentationPlanned,
        k.MembershipID AS InsuranceCardMembershipID, k.Versichertenstatus AS InsuranceCardVersichertenStatus,
        k.KVName AS InsuranceCardKVName, k.Statusergaenzung AS InsuranceCardStatusergaenzung,
        k.IsApproved AS InsuranceCardIsApproved, k.ApprovalDate AS InsuranceCardApprovalDate,
        k.LastRead AS InsuranceCardLastRead, k.VKNR AS InsuranceCardVKNR, e.UserId AS ExportUserId,
        s.Name AS SddaName, s.Name AS SddaDatenstelleName, s.Street AS SddaStreet, s.POBox AS SddaPOBox,
        s.ZIP AS SddaZIP, s.City AS SddaCity, s.Organization AS SddaOrganization, s.DatenannahmestellenGUID,
        s.kvc_ServiceAddress, s.kvc_AddressValidFrom, s.kvc_AddressValidUntil,
        FALSE AS SddaMoreThan1, COALESCE(s.IsManuallyArranged, FALSE) AS SddaManuallySelected,
        p.Name AS PatName, p.FirstName AS PatFirstName, p.BirthDate AS PatBirthDate, p.PatientID AS PatPatientID
        FROM DmpDocumentationRow r JOIN Patient p ON p.PatientID = r.PatientId
        LEFT JOIN SecCareProvider c ON c.PartyID = r.CareProviderId
        LEFT JOIN DmpDocumentationExport e ON e.DmpDocumentationExportId = (SELECT MAX(x.DmpDocumentationExportId)
            FROM DmpDocumentationExport x WHERE x.DmpDocumentationId = r.DmpDocumentationId)
        LEFT JOIN KVK k ON k.KVKID = (SELECT MAX(v.KVKID) FROM KVK v WHERE v.PatientID = r.PatientId AND v.Visible)
        LEFT JOIN C_SDDA s ON s.OrganizationIK = r.OrganizationIK
        WHERE r.Deleted IS NULL
        AND (CostCenterId IS NULL OR CostCenterId = 0 OR r.CostCenterId = CostCenterId)
        AND (CareProviderId IS NULL OR CareProviderId = 0 OR r.CareProviderId = CareProviderId)
        AND (DateFrom IS NULL OR COALESCE(r.SignatureDate, r.CreatedDate) >= DateFrom)
        AND (DateUntil IS NULL OR COALESCE(r.SignatureDate, r.CreatedDate) < DATE(DateUntil) + INTERVAL 1 DAY)
        AND (DmpFallnummer IS NULL OR DmpFallnummer = '' OR r.DmpFallNummer = DmpFallnummer)
        AND (Gender IS NULL OR Gender = 0 OR p.Gender = Gender)
        AND (PatientId IS NULL OR PatientId = 0 OR r.PatientId = PatientId)
        AND (Geburtsdatum IS NULL OR Geburtsdatum = '' OR p.BirthDate = Geburtsdatum)
        AND (PatientSearchText IS NULL OR PatientSearchText = ''
            OR p.Name LIKE CONCAT(PatientSearchText, '%') OR p.FirstName LIKE CONCAT(PatientSearchText, '%'))
        AND (KbvIdentifierDmp IS NULL OR KbvIdentifierDmp = 0 OR r.KbvIdentifierDmp = KbvIdentifierDmp)
        AND (Ik IS NULL OR Ik = '' OR r.OrganizationIK = Ik)
        AND (mask = 0 OR (r.Status & mask) <> 0)
        AND (DatenannahmestellenGUID IS NULL OR s.DatenannahmestellenGUID = DatenannahmestellenGUID)
        ORDER BY p.Name, p.FirstName, r.DmpDocumentationId;
    SELECT s.*, NULL AS DocuDmpDocumentationId FROM C_SDDA s WHERE FALSE;
END //

-- The receiving offices taking a programme's documentations in a KV area for a cost-bearer
-- group on a day (DmpDataAccess.cs:2888).
CREATE PROCEDURE C_SDDA_GetSDDA(IN `Date` DATETIME, IN KV INT, IN KbvIdentifierDmp INT, IN KTGruppe INT)
BEGIN
    SELECT s.*, m.KV, m.KbvIdentifierDmp, m.KTGruppe FROM C_SDDA s
        JOIN C_SDDA_KVDMPKT m ON m.DatenannahmestellenGUID = s.DatenannahmestellenGUID
        WHERE m.KV = KV AND m.KbvIdentifierDmp = KbvIdentifierDmp AND m.KTGruppe = KTGruppe
        AND (s.ValidFrom IS NULL OR s.ValidFrom <= `Date`) AND (s.ValidUntil IS NULL OR s.ValidUntil >= `Date`)
        ORDER BY s.Name;
END //

-- The receiving office search (DmpDataAccess.cs:2854, 2926): searchword is
-- <ArrayOfString><DAS|DMP|KV|KT|DAID>term</..>..</ArrayOfString>; mode 1 finds the terms in the
-- name, organisation, IK or city, 2 by programme, 3 by KV, 4 by cost-bearer group, 5 by id;
-- KV, programme and group narrow it when given.
CREATE PROCEDURE C_SDDA_XMLSearch(IN `Date` DATETIME, IN searchword LONGTEXT, IN `mode` INT, IN KV BIGINT,
    IN KbvIdentifierDmp INT, IN KTGruppe INT)
BEGIN
    DECLARE tag VARCHAR(10) DEFAULT ELT(`mode`, 'DAS', 'DMP', 'KV', 'KT', 'DAID');
    DECLARE n INT DEFAULT ExtractValue(searchword, CONCAT('count(/ArrayOfString/', tag, ')'));
    DECLARE i INT DEFAULT 1;
    DECLARE term VARCHAR(255);
    CREATE TEMPORARY TABLE IF NOT EXISTS SddaSearchTerm (Term VARCHAR(255));
    DELETE FROM SddaSearchTerm;
    WHILE i <= n DO
        SET term = ExtractValue(searchword, CONCAT('/ArrayOfString/', tag, '[', i, ']'));
        IF term <> '' THEN INSERT INTO SddaSearchTerm VALUES (term); END IF;
        SET i = i + 1;
    END WHILE;
    SELECT s.*, 'X' AS SearchResult FROM C_SDDA s
        WHERE (s.ValidFrom IS NULL OR s.ValidFrom <= `Date`) AND (s.ValidUntil IS NULL OR s.ValidUntil >= `Date`)
        AND NOT EXISTS (SELECT 1 FROM SddaSearchTerm t WHERE NOT (
            (`mode` NOT IN (2, 3, 4, 5) AND CONCAT_WS(' ', s.Name, s.Organization, s.OrganizationIK, s.City) LIKE CONCAT('%', t.Term, '%'))
            OR (`mode` = 5 AND s.DatenannahmestellenGUID = REPLACE(REPLACE(t.Term, '{', ''), '}', ''))
            OR (`mode` IN (2, 3, 4) AND EXISTS (SELECT 1 FROM C_SDDA_KVDMPKT m
                WHERE m.DatenannahmestellenGUID = s.DatenannahmestellenGUID
                AND t.Term = CASE `mode` WHEN 2 THEN m.KbvIdentifierDmp WHEN 3 THEN m.KV ELSE m.KTGruppe END))))
        AND (KV IS NULL AND KbvIdentifierDmp IS NULL AND KTGruppe IS NULL OR EXISTS (SELECT 1 FROM C_SDDA_KVDMPKT m
            WHERE m.DatenannahmestellenGUID = s.DatenannahmestellenGUID AND (KV IS NULL OR m.KV = KV)
            AND (KbvIdentifierDmp IS NULL OR m.KbvIdentifierDmp = KbvIdentifierDmp)
            AND (KTGruppe IS NULL OR m.KTGruppe = KTGruppe)))
        ORDER BY s.Name;
    DROP TEMPORARY TABLE SddaSearchTerm;
END //

-- A receiving office created or changed with the KV areas, programmes and cost-bearer groups it
-- takes (DmpDataAccess.cs:3049; KVDMPKT: <ArrayOfString><SDDA><KV/><DMP/><KT/></SDDA>..</ArrayOfString>,
-- as 073's DmpDaSerializable writes it); answers its id. An office made here is arranged by hand.
CREATE PROCEDURE C_SDDA_SetSDDA(IN KVDMPKT LONGTEXT, IN OrganizationIK VARCHAR(20),
    IN DatenannahmestellenGUID CHAR(36), IN Organization VARCHAR(255), IN Name VARCHAR(255),
    IN Street VARCHAR(255), IN HouseNumber VARCHAR(20), IN State VARCHAR(100), IN FederalState VARCHAR(100),
    IN AddressAffix VARCHAR(255), IN NameAffix VARCHAR(255), IN NameAlt VARCHAR(255), IN CellPhone VARCHAR(50),
    IN POBox VARCHAR(50), IN ZIP VARCHAR(20), IN City VARCHAR(100), IN Firstname VARCHAR(100),
    IN Lastname VARCHAR(100), IN Prefix VARCHAR(50), IN Phone VARCHAR(50), IN Fax VARCHAR(50),
    IN Email VARCHAR(255), IN Http VARCHAR(255), IN Ftp VARCHAR(255), IN CreatedDate DATETIME)
BEGIN
    DECLARE id CHAR(36) DEFAULT DatenannahmestellenGUID;
    DECLARE xml LONGTEXT DEFAULT REGEXP_REPLACE(COALESCE(KVDMPKT, ''), '^<\\?xml[^>]*\\?>', '');
    DECLARE n INT DEFAULT ExtractValue(xml, 'count(/ArrayOfString/SDDA)');
    DECLARE i INT DEFAULT 1;
    IF id IS NULL OR id = '00000000-0000-0000-0000-000000000000' THEN
        SET id = UUID();
    END IF;
    INSERT INTO C_SDDA (DatenannahmestellenGUID, OrganizationIK, Organization, Name, Street, HouseNumber,
        State, FederalState, AddressAffix, NameAffix, NameAlt, CellPhone, POBox, ZIP, City, Firstname,
        Lastname, Prefix, Phone, Fax, Email, Http, Ftp, IsManuallyArranged, CreatedDate)
        VALUES (id, OrganizationIK, Organization, Name, Street, HouseNumber, State, FederalState,
        AddressAffix, NameAffix, NameAlt, CellPhone, POBox, ZIP, City, Firstname, Lastname, Prefix, Phone,
        Fax, Email, Http, Ftp, TRUE, CreatedDate)
        ON DUPLICATE KEY UPDATE OrganizationIK = VALUES(OrganizationIK), Organization = VALUES(Organization),
        Name = VALUES(Name), Street = VALUES(Street), HouseNumber = VALUES(HouseNumber), State = VALUES(State),
        FederalState = VALUES(FederalState), AddressAffix = VALUES(AddressAffix), NameAffix = VALUES(NameAffix),
        NameAlt = VALUES(NameAlt), CellPhone = VALUES(CellPhone), POBox = VALUES(POBox), ZIP = VALUES(ZIP),
        City = VALUES(City), Firstname = VALUES(Firstname), Lastname = VALUES(Lastname), Prefix = VALUES(Prefix),
        Phone = VALUES(Phone), Fax = VALUES(Fax), Email = VALUES(Email), Http = VALUES(Http), Ftp = VALUES(Ftp);
    DELETE FROM C_SDDA_KVDMPKT WHERE C_SDDA_KVDMPKT.DatenannahmestellenGUID = id;
    WHILE i <= n DO
        INSERT IGNORE INTO C_SDDA_KVDMPKT (DatenannahmestellenGUID, KV, KbvIdentifierDmp, KTGruppe) VALUES (id,
            ExtractValue(xml, CONCAT('/ArrayOfString/SDDA[', i, ']/KV')),
            ExtractValue(xml, CONCAT('/ArrayOfString/SDDA[', i, ']/DMP')),
            ExtractValue(xml, CONCAT('/ArrayOfString/SDDA[', i, ']/KT')));
        SET i = i + 1;
    END WHILE;
    SELECT id AS DatenannahmestellenGUID;
END //

-- A receiving office removed (DmpDataAccess.cs:3099).
CREATE PROCEDURE C_SDDA_DeleteSDDA(IN DatenannahmestellenGUID CHAR(36))
BEGIN
    DELETE FROM C_SDDA_KVDMPKT WHERE C_SDDA_KVDMPKT.DatenannahmestellenGUID = DatenannahmestellenGUID;
    DELETE FROM C_SDDA WHERE C_SDDA.DatenannahmestellenGUID = DatenannahmestellenGUID;
END //

-- What a receiving office takes: by position its id, KV, KV name, (skipped), group, group name,
-- programme (DmpDataAccess.cs:3194, ExtractDaSummary).
CREATE PROCEDURE C_SDDA_GetSummaryByDaGUID(IN DaGUID CHAR(36), IN `Date` DATETIME)
BEGIN
    SELECT m.DatenannahmestellenGUID, m.KV, COALESCE(k.KVName, CONCAT('KV ', m.KV)) AS KVName,
        NULL AS Skipped, m.KTGruppe, COALESCE(g.Name, CONCAT('KT ', m.KTGruppe)) AS KTGroupName,
        m.KbvIdentifierDmp FROM C_SDDA_KVDMPKT m
        LEFT JOIN C_DMP_KVGeltungsbereich k ON k.KV = m.KV AND (k.ValidFrom IS NULL OR k.ValidFrom <= `Date`)
            AND (k.ValidUntil IS NULL OR k.ValidUntil >= `Date`)
        LEFT JOIN C_DMP_KTGruppe g ON g.KTGruppe = m.KTGruppe
        WHERE m.DatenannahmestellenGUID = DaGUID ORDER BY m.KV, m.KbvIdentifierDmp, m.KTGruppe;
END //

-- The KV areas valid on a day; KV number and name in columns 2 and 3 (DmpDataAccess.cs:3243).
CREATE PROCEDURE C_SDDA_GetDMPKVGeltungsbereich(IN `Date` DATETIME)
BEGIN
    SELECT k.Id, k.ValidFrom, k.KV, k.KVName FROM C_DMP_KVGeltungsbereich k
        WHERE (k.ValidFrom IS NULL OR k.ValidFrom <= `Date`) AND (k.ValidUntil IS NULL OR k.ValidUntil >= `Date`)
        ORDER BY k.KV;
END //

-- The cost-bearer groups (DmpDataAccess.cs:3272).
CREATE PROCEDURE C_SDDA_GetKTGruppen()
BEGIN
    SELECT g.KTGruppe, g.Name FROM C_DMP_KTGruppe g ORDER BY g.KTGruppe;
END //

-- Another office with this IK (DmpDataAccess.cs:3298: any row means the IK is taken).
CREATE PROCEDURE C_SDDA_GetTempSDDAByOrganizationIK(IN DaGUID CHAR(36), IN OrganizationIK VARCHAR(20))
BEGIN
    SELECT s.DatenannahmestellenGUID FROM C_SDDA s WHERE s.OrganizationIK = OrganizationIK
        AND (DaGUID IS NULL OR s.DatenannahmestellenGUID <> DaGUID);
END //

DELIMITER ;

-- =======================================================================================
-- HausarztPlus (005's HausarztPlusService over 103 HausarztPlusDataAccess).
-- =======================================================================================
DELIMITER //

-- The blank service codes of a cost center (and care provider) under a contract
-- (103 HausarztPlusDataAccess.cs:61 GetBlankoZiffern): one by its id, else by
-- code (ExactSearch: the code itself, else codes beginning with it), valid on Date or within
-- From..Until; the filters left empty match all.
CREATE PROCEDURE HA_BlankoZiffer_Get(IN BlankoZifferId BIGINT, IN CostCenterID BIGINT,
    IN CareProviderId BIGINT, IN IdentifyingName VARCHAR(100), IN LeistungsZiffer VARCHAR(20),
    IN `Date` DATETIME, IN `From` DATETIME, IN `Until` DATETIME, IN ExactSearch BOOLEAN)
BEGIN
    SELECT b.BlankoZifferId, 0 AS LeistungszifferId, b.CostCenterId, b.CareProviderId, b.IdentifyingName,
        b.LeistungsZiffer, b.Description, b.Amount, b.ValidFrom, b.ValidUntil
        FROM HA_BlankoZiffer b WHERE b.Deleted IS NULL
        AND (BlankoZifferId IS NULL OR b.BlankoZifferId = BlankoZifferId)
        AND (CostCenterID IS NULL OR CostCenterID <= 0 OR b.CostCenterId = CostCenterID)
        AND (CareProviderId IS NULL OR CareProviderId <= 0 OR b.CareProviderId IS NULL OR b.CareProviderId = CareProviderId)
        AND (IdentifyingName IS NULL OR IdentifyingName = '' OR b.IdentifyingName = IdentifyingName)
        AND (LeistungsZiffer IS NULL OR LeistungsZiffer = '' OR b.LeistungsZiffer = LeistungsZiffer
            OR (NOT COALESCE(ExactSearch, FALSE) AND b.LeistungsZiffer LIKE CONCAT(LeistungsZiffer, '%')))
        AND (`Date` IS NULL OR ((b.ValidFrom IS NULL OR b.ValidFrom <= `Date`) AND (b.ValidUntil IS NULL OR b.ValidUntil >= `Date`)))
        AND (`Until` IS NULL OR b.ValidFrom IS NULL OR b.ValidFrom <= `Until`)
        AND (`From` IS NULL OR b.ValidUntil IS NULL OR b.ValidUntil >= `From`)
        ORDER BY b.LeistungsZiffer, b.ValidFrom;
END //

-- A blank service code created (no ID) or changed; answers its id (103 HausarztPlusDataAccess.cs:141 BlankoZifferToDB).
CREATE PROCEDURE HA_BlankoZiffer_SetValues(IN ID BIGINT, IN CostCenterId BIGINT, IN CareProviderId BIGINT,
    IN IdentifyingName VARCHAR(100), IN LeistungsZiffer VARCHAR(20), IN Description VARCHAR(1000),
    IN Amount DOUBLE, IN ValidFrom DATETIME, IN ValidUntil DATETIME)
BEGIN
    IF ID IS NULL THEN
        INSERT INTO HA_BlankoZiffer (CostCenterId, CareProviderId, IdentifyingName, LeistungsZiffer,
            Description, Amount, ValidFrom, ValidUntil)
            VALUES (CostCenterId, CareProviderId, IdentifyingName, LeistungsZiffer, Description, Amount,
            ValidFrom, ValidUntil);
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    ELSE
        UPDATE HA_BlankoZiffer b SET b.CostCenterId = CostCenterId, b.CareProviderId = CareProviderId,
            b.IdentifyingName = IdentifyingName, b.LeistungsZiffer = LeistungsZiffer,
            b.Description = Description, b.Amount = Amount, b.ValidFrom = ValidFrom, b.ValidUntil = ValidUntil
            WHERE b.BlankoZifferId = ID;
        SELECT ID;
    END IF;
END //

-- A blank service code removed (103 HausarztPlusDataAccess.cs:185 BlankoZifferDelete).
CREATE PROCEDURE HA_BlankoZiffer_Delete(IN ID BIGINT)
BEGIN
    UPDATE HA_BlankoZiffer b SET b.Deleted = NOW() WHERE b.BlankoZifferId = ID;
END //

-- One PTV import by its id (103 HausarztPlusDataAccess.cs:1159 PTVHistoryFromDB; table HA_PTVHistory).
CREATE PROCEDURE HA_PTVHistory_Get(IN Id BIGINT)
BEGIN
    SELECT h.* FROM HA_PTVHistory h WHERE h.Id = Id;
END //

-- A PTV import saved (no Id) or changed; answers its id (103 HausarztPlusDataAccess.cs:1136 PTVHistoryToDB;
-- QuarterIndex is quarter * 10000 + year).
CREATE PROCEDURE HA_PTVHistory_SetValues(IN Id BIGINT, IN CostCenterId BIGINT, IN CareProviderId BIGINT,
    IN IdentifyingName VARCHAR(100), IN VPID VARCHAR(50), IN LANR VARCHAR(20), IN QuarterIndex INT,
    IN TestRunReport LONGBLOB, IN ImportProtocol LONGBLOB, IN UserId BIGINT, IN PTV LONGTEXT,
    IN SpecialCases LONGTEXT, IN FullImport BOOLEAN)
BEGIN
    IF Id IS NULL THEN
        INSERT INTO HA_PTVHistory (CostCenterId, CareProviderId, IdentifyingName, VPID, LANR, QuarterIndex,
            TestRunReport, ImportProtocol, UserId, PTV, SpecialCases, FullImport)
            VALUES (CostCenterId, CareProviderId, IdentifyingName, VPID, LANR, QuarterIndex, TestRunReport,
            ImportProtocol, UserId, PTV, SpecialCases, COALESCE(FullImport, FALSE));
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    ELSE
        UPDATE HA_PTVHistory h SET h.CostCenterId = CostCenterId, h.CareProviderId = CareProviderId,
            h.IdentifyingName = IdentifyingName, h.VPID = VPID, h.LANR = LANR, h.QuarterIndex = QuarterIndex,
            h.TestRunReport = TestRunReport, h.ImportProtocol = ImportProtocol, h.UserId = UserId, h.PTV = PTV,
            h.SpecialCases = SpecialCases, h.FullImport = COALESCE(FullImport, FALSE)
            WHERE h.Id = Id;
        SELECT Id;
    END IF;
END //

-- Whether a patient's medicament (PCN) is marked aut idem under a contract; read as a bool
-- (103 HausarztPlusDataAccess.cs:1460 GetPatientPcnAutIdem).
CREATE PROCEDURE MP_GetPatientPcnAutIdem(IN IdentifyingName VARCHAR(100), IN PatientId BIGINT, IN PCN VARCHAR(20))
BEGIN
    DECLARE has BOOLEAN;
    SET has = EXISTS (SELECT 1 FROM MP_PatientPcnAutIdem a WHERE a.IdentifyingName = IdentifyingName
        AND a.PatientId = PatientId AND a.PCN = PCN);
    SELECT has;
END //

-- A patient's medicament marked aut idem (103 HausarztPlusDataAccess.cs:1487 InsertPatientPcnAutIdem).
CREATE PROCEDURE MP_InsertPatientPcnAutIdem(IN IdentifyingName VARCHAR(100), IN PatientId BIGINT, IN PCN VARCHAR(20))
BEGIN
    INSERT IGNORE INTO MP_PatientPcnAutIdem (IdentifyingName, PatientId, PCN) VALUES (IdentifyingName, PatientId, PCN);
END //

-- The mark removed (103 HausarztPlusDataAccess.cs:1504 RemovePatientPcnAutIdem).
CREATE PROCEDURE MP_RemovePatientPcnAutIdem(IN IdentifyingName VARCHAR(100), IN PatientId BIGINT, IN PCN VARCHAR(20))
BEGIN
    DELETE FROM MP_PatientPcnAutIdem WHERE MP_PatientPcnAutIdem.IdentifyingName = IdentifyingName
        AND MP_PatientPcnAutIdem.PatientId = PatientId AND MP_PatientPcnAutIdem.PCN = PCN;
END //

-- A patient's high-dose prescriptions under a contract at a cost center whose quantity reaches to
-- Date or later, by PCN or ATC when given (103 HausarztPlusDataAccess.cs:1521 GetPatientPcnAtcForHighPrescription).
CREATE PROCEDURE MP_GetPatientHighPrescriptionForPcnAtc(IN CostCenterId BIGINT, IN IdentifyingName VARCHAR(100),
    IN PatientId BIGINT, IN PCN VARCHAR(20), IN ATC VARCHAR(20), IN `Date` DATETIME)
BEGIN
    SELECT h.CostCenterId, h.IdentifyingName, h.PatientId, h.PCN AS Pcn, h.ATC, h.Name, h.Dosage, h.`Interval`,
        h.ReachFor FROM MP_PatientHighPrescriptionForPcnAtc h
        WHERE h.CostCenterId = CostCenterId AND h.IdentifyingName = IdentifyingName AND h.PatientId = PatientId
        AND ((PCN IS NULL OR PCN = '') AND (ATC IS NULL OR ATC = '') OR h.PCN = PCN OR h.ATC = ATC)
        AND (`Date` IS NULL OR h.ReachFor IS NULL OR h.ReachFor >= `Date`)
        ORDER BY h.ReachFor DESC, h.Id DESC;
END //

-- A high-dose prescription recorded (103 HausarztPlusDataAccess.cs:1562 InsertPatientPcnAtcForHighPrescription).
CREATE PROCEDURE MP_InsertPatientHighPrescriptionForPcnAtc(IN ATC VARCHAR(20), IN CostCenterId BIGINT,
    IN ReachFor DATETIME, IN Dosage BIGINT, IN IdentifyingName VARCHAR(100), IN `Interval` INT,
    IN Name VARCHAR(255), IN PatientId BIGINT, IN PCN VARCHAR(20))
BEGIN
    INSERT INTO MP_PatientHighPrescriptionForPcnAtc (CostCenterId, IdentifyingName, PatientId, PCN, ATC, Name,
        Dosage, `Interval`, ReachFor)
        VALUES (CostCenterId, IdentifyingName, PatientId, PCN, ATC, Name, Dosage, `Interval`, ReachFor);
END //

-- A patient's high-dose prescriptions of a medicament removed
-- (103 HausarztPlusDataAccess.cs:1584 RemovePatientPcnAtcForHighPrescription).
CREATE PROCEDURE MP_RemovePatientHighPrescriptionForPcnAtc(IN CostCenterId BIGINT, IN IdentifyingName VARCHAR(100),
    IN PatientId BIGINT, IN PCN VARCHAR(20))
BEGIN
    DELETE FROM MP_PatientHighPrescriptionForPcnAtc WHERE MP_PatientHighPrescriptionForPcnAtc.CostCenterId = CostCenterId
        AND MP_PatientHighPrescriptionForPcnAtc.IdentifyingName = IdentifyingName
        AND MP_PatientHighPrescriptionForPcnAtc.PatientId = PatientId AND MP_PatientHighPrescriptionForPcnAtc.PCN = PCN;
END //

-- A care provider's certificate saved (no ID) or changed; answers its id
-- (103 OBVINOR/DataAccessOBVINOR.cs:623 OBVINORCertificateToDB).
CREATE PROCEDURE OBVINORCertificate_Save(IN ID BIGINT, IN PartyId BIGINT, IN Certificate LONGBLOB,
    IN Creator VARCHAR(255), IN Owner VARCHAR(255), IN BSNR VARCHAR(20), IN LANR VARCHAR(20),
    IN SerialNo VARCHAR(100), IN ValidFrom DATETIME, IN ValidUntil DATETIME, IN Deleted DATETIME)
BEGIN
    IF ID IS NULL THEN
        INSERT INTO OBVINORCertificate (PartyId, Certificate, Creator, Owner, BSNR, LANR, SerialNo, ValidFrom,
            ValidUntil, Deleted)
            VALUES (PartyId, Certificate, Creator, Owner, BSNR, LANR, SerialNo, ValidFrom, ValidUntil, Deleted);
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    ELSE
        UPDATE OBVINORCertificate c SET c.PartyId = PartyId, c.Certificate = Certificate, c.Creator = Creator,
            c.Owner = Owner, c.BSNR = BSNR, c.LANR = LANR, c.SerialNo = SerialNo, c.ValidFrom = ValidFrom,
            c.ValidUntil = ValidUntil, c.Deleted = Deleted, c.Updated = NOW()
            WHERE c.Id = ID;
        SELECT ID;
    END IF;
END //

-- Certificates by id and care provider, 0 matching all; deleted ones left out
-- (103 OBVINOR/DataAccessOBVINOR.cs:649 OBVINORCertificateFromDB).
CREATE PROCEDURE OBVINORCertificate_Get(IN Id BIGINT, IN PartyId BIGINT)
BEGIN
    SELECT c.* FROM OBVINORCertificate c WHERE c.Deleted IS NULL
        AND (Id IS NULL OR Id = 0 OR c.Id = Id) AND (PartyId IS NULL OR PartyId = 0 OR c.PartyId = PartyId)
        ORDER BY c.ValidFrom DESC, c.Id DESC;
END //

-- A document saved (no ID) or changed; answers its id (103 OBVINOR/DataAccessOBVINOR.cs:681
-- OBVINORDocumentToDB). Printed is sent only when set, so a change keeps the stored one.
CREATE PROCEDURE OBVINORDocument_Save(IN ID BIGINT, IN CostCenterId BIGINT, IN CareProviderId BIGINT,
    IN PatientId BIGINT, IN RowId BIGINT, IN CDAXMLData LONGBLOB, IN SignatureData LONGBLOB,
    IN DataPDF LONGBLOB, IN DataBin LONGBLOB, IN State INT, IN WELDELORState INT, IN WELDELORState1 INT,
    IN DataType INT, IN TransferId VARCHAR(255), IN DocumentIdentificator VARCHAR(255),
    IN OwnIdentificator VARCHAR(255), IN ErrorText LONGTEXT, IN Printed DATETIME, IN Deleted DATETIME,
    IN SignatureDate DATETIME, IN SendDate DATETIME)
BEGIN
    IF ID IS NULL THEN
        INSERT INTO OBVINORDocument (CostCenterId, CareProviderId, PatientId, RowId, CDAXMLData, SignatureData,
            DataPDF, DataBin, State, WELDELORState, WELDELORState1, DataType, TransferId, DocumentIdentifikator,
            OwnIdentificator, ErrorText, Printed, Deleted, SignatureDate, SendDate)
            VALUES (CostCenterId, CareProviderId, PatientId, RowId, CDAXMLData, SignatureData, DataPDF, DataBin,
            COALESCE(State, 0), COALESCE(WELDELORState, 0), COALESCE(WELDELORState1, 0), COALESCE(DataType, 0),
            TransferId, DocumentIdentificator, OwnIdentificator, ErrorText, Printed, Deleted, SignatureDate, SendDate);
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    ELSE
        UPDATE OBVINORDocument d SET d.CostCenterId = CostCenterId, d.CareProviderId = CareProviderId,
            d.PatientId = PatientId, d.RowId = RowId, d.CDAXMLData = CDAXMLData, d.SignatureData = SignatureData,
            d.DataPDF = DataPDF, d.DataBin = DataBin, d.State = COALESCE(State, 0),
            d.WELDELORState = COALESCE(WELDELORState, 0), d.WELDELORState1 = COALESCE(WELDELORState1, 0),
            d.DataType = COALESCE(DataType, 0), d.TransferId = TransferId, d.DocumentIdentifikator = DocumentIdentificator,
            d.OwnIdentificator = OwnIdentificator, d.ErrorText = ErrorText, d.Printed = COALESCE(Printed, d.Printed),
            d.Deleted = Deleted, d.SignatureDate = SignatureDate, d.SendDate = SendDate, d.Updated = NOW()
            WHERE d.ID = ID;
        SELECT ID;
    END IF;
END //

-- A document's data row saved (no ID), changed, or removed when Deleted; answers its id
-- (103 OBVINOR/DataAccessOBVINOR.cs:712 OBVINORDocumentToDB).
CREATE PROCEDURE OBVINORDocumentData_Save(IN ID BIGINT, IN DataType INT, IN DetailId BIGINT, IN DocumentId BIGINT,
    IN EntryId BIGINT, IN Text LONGTEXT, IN Deleted BOOLEAN)
BEGIN
    IF COALESCE(Deleted, FALSE) THEN
        DELETE FROM OBVINORDocumentData WHERE OBVINORDocumentData.Id = ID;
        SELECT COALESCE(ID, 0);
    ELSEIF ID IS NULL THEN
        INSERT INTO OBVINORDocumentData (DocumentId, DataType, DetailId, EntryId, Text)
            VALUES (DocumentId, DataType, DetailId, EntryId, Text);
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    ELSE
        UPDATE OBVINORDocumentData d SET d.DocumentId = DocumentId, d.DataType = DataType, d.DetailId = DetailId,
            d.EntryId = EntryId, d.Text = Text, d.Updated = NOW()
            WHERE d.Id = ID;
        SELECT ID;
    END IF;
END //

-- The documents of the daily list (103 OBVINOR/DataAccessOBVINOR.cs:921 OBVINORDocumentFromDB):
-- by id, cost center, care provider, patient, row, identificator (0 or empty matching all),
-- created within From..Until, by the states when given; not deleted. The second result holds
-- their data rows.
CREATE PROCEDURE OBVINORDocument_Get(IN Id BIGINT, IN CostCenterId BIGINT, IN CareProviderId BIGINT,
    IN PatientId BIGINT, IN RowId BIGINT, IN DocumentIdentificator VARCHAR(255), IN `From` DATETIME,
    IN `Until` DATETIME, IN State INT, IN WELDELORState INT, IN WELDELORState1 INT)
BEGIN
    CREATE TEMPORARY TABLE IF NOT EXISTS OBVINORDocumentFound (ID BIGINT PRIMARY KEY);
    DELETE FROM OBVINORDocumentFound;
    INSERT INTO OBVINORDocumentFound SELECT d.ID FROM OBVINORDocument d WHERE d.Deleted IS NULL
        AND (Id IS NULL OR Id = 0 OR d.ID = Id)
        AND (CostCenterId IS NULL OR CostCenterId = 0 OR d.CostCenterId = CostCenterId)
        AND (CareProviderId IS NULL OR CareProviderId = 0 OR d.CareProviderId = CareProviderId)
        AND (PatientId IS NULL OR PatientId = 0 OR d.PatientId = PatientId)
        AND (RowId IS NULL OR RowId = 0 OR d.RowId = RowId)
        AND (DocumentIdentificator IS NULL OR DocumentIdentificator = '' OR d.DocumentIdentifikator = DocumentIdentificator)
        AND (`From` IS NULL OR d.Created >= `From`) AND (`Until` IS NULL OR d.Created < DATE(`Until`) + INTERVAL 1 DAY)
        AND (State IS NULL OR d.State = State) AND (WELDELORState IS NULL OR d.WELDELORState = WELDELORState)
        AND (WELDELORState1 IS NULL OR d.WELDELORState1 = WELDELORState1);
    SELECT d.* FROM OBVINORDocument d JOIN OBVINORDocumentFound f ON f.ID = d.ID ORDER BY d.Created DESC, d.ID DESC;
    SELECT x.* FROM OBVINORDocumentData x JOIN OBVINORDocumentFound f ON f.ID = x.DocumentId ORDER BY x.DocumentId, x.Id;
    DROP TEMPORARY TABLE OBVINORDocumentFound;
END //

-- An imported document saved (no ID) or changed; answers its id
-- (103 OBVINOR/DataAccessOBVINOR.cs:958 OBVINORImportedDocumentToDB).
CREATE PROCEDURE OBVINORImportedDocument_Save(IN ID BIGINT, IN CostCenterId BIGINT, IN CareProviderId BIGINT,
    IN CDAXMLData LONGBLOB, IN DataPDF LONGBLOB, IN State INT, IN DataType INT,
    IN DocumentIdentificator VARCHAR(255), IN SenderBSNR VARCHAR(20), IN MemberShipId VARCHAR(50),
    IN DocumentAccessToken VARCHAR(255), IN Deleted DATETIME)
BEGIN
    IF ID IS NULL THEN
        INSERT INTO OBVINORImportedDocument (CostCenterId, CareProviderId, CDAXMLData, DataPDF, State, DataType,
            DocumentIdentifikator, SenderBSNR, MemberShipId, DocumentAccessToken, Deleted)
            VALUES (CostCenterId, CareProviderId, CDAXMLData, DataPDF, COALESCE(State, 0), COALESCE(DataType, 0),
            DocumentIdentificator, SenderBSNR, MemberShipId, DocumentAccessToken, Deleted);
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    ELSE
        UPDATE OBVINORImportedDocument d SET d.CostCenterId = CostCenterId, d.CareProviderId = CareProviderId,
            d.CDAXMLData = CDAXMLData, d.DataPDF = DataPDF, d.State = COALESCE(State, 0),
            d.DataType = COALESCE(DataType, 0), d.DocumentIdentifikator = DocumentIdentificator,
            d.SenderBSNR = SenderBSNR, d.MemberShipId = MemberShipId, d.DocumentAccessToken = DocumentAccessToken,
            d.Deleted = Deleted, d.Updated = NOW()
            WHERE d.ID = ID;
        SELECT ID;
    END IF;
END //

-- The imported documents (103 OBVINOR/DataAccessOBVINOR.cs:983 OBVINORImportedDocumentFromDB): by id,
-- cost center, care provider, identificator, insurant's membership, sender (0 or empty matching
-- all), created within From..Until, by state when given; OnlyNotAssigned: those still in state 0.
CREATE PROCEDURE OBVINORImportedDocument_Get(IN Id BIGINT, IN CostCenterId BIGINT, IN CareProviderId BIGINT,
    IN DocumentIdentificator VARCHAR(255), IN MemberShipId VARCHAR(50), IN SenderBSNR VARCHAR(20),
    IN `From` DATETIME, IN `Until` DATETIME, IN State INT, IN OnlyNotAssigned BOOLEAN)
BEGIN
    SELECT d.* FROM OBVINORImportedDocument d WHERE d.Deleted IS NULL
        AND (Id IS NULL OR Id = 0 OR d.ID = Id)
        AND (CostCenterId IS NULL OR CostCenterId = 0 OR d.CostCenterId = CostCenterId)
        AND (CareProviderId IS NULL OR CareProviderId = 0 OR d.CareProviderId = CareProviderId)
        AND (DocumentIdentificator IS NULL OR DocumentIdentificator = '' OR d.DocumentIdentifikator = DocumentIdentificator)
        AND (MemberShipId IS NULL OR MemberShipId = '' OR d.MemberShipId = MemberShipId)
        AND (SenderBSNR IS NULL OR SenderBSNR = '' OR d.SenderBSNR = SenderBSNR)
        AND (`From` IS NULL OR d.Created >= `From`) AND (`Until` IS NULL OR d.Created < DATE(`Until`) + INTERVAL 1 DAY)
        AND (State IS NULL OR d.State = State) AND (NOT COALESCE(OnlyNotAssigned, FALSE) OR d.State = 0)
        ORDER BY d.Created DESC, d.ID DESC;
END //

-- A patient's participation in OBVINOR and the day it was checked
-- (103 OBVINOR/DataAccessOBVINOR.cs:1021 SetOBVINORParticipation).
CREATE PROCEDURE OBVINOR_SetOBVINORParticipation(IN PatientId BIGINT, IN OBVINORParticipation BOOLEAN,
    IN OBVINORParticipationChecked DATETIME)
BEGIN
    UPDATE Patient p SET p.OBVINORParticipation = OBVINORParticipation,
        p.OBVINORParticipationChecked = OBVINORParticipationChecked WHERE p.PatientID = PatientId;
END //

-- The patient participations of a contract valid within ParticipationFrom..ParticipationUntil,
-- under a care provider's participations (at a cost center and LANR when given): the audit's
-- accountable participations (103 ContractManagement/ContractDataAccess.cs:247 GetAllValidPatientParticipations).
CREATE PROCEDURE HA_GetValidPatientContractParticipations(IN CostCenterId BIGINT, IN LANR VARCHAR(20),
    IN CareProviderId BIGINT, IN IdentifyingName VARCHAR(100), IN ParticipationFrom DATETIME,
    IN ParticipationUntil DATETIME)
BEGIN
    SELECT p.*, c.CareProviderId, c.CostCenterID AS CostCenterId FROM HA_Patient_Contract p
        JOIN HA_CareProvider_Contract c ON c.PartyID = p.CareProvider_ContractID
        WHERE p.Deleted IS NULL AND p.ParticipationDeclined IS NULL AND c.Deleted IS NULL
          AND p.IdentifyingName = IdentifyingName AND c.CareProviderId = CareProviderId
          AND (CostCenterId IS NULL OR c.CostCenterID = CostCenterId)
          AND (LANR IS NULL OR LANR = '' OR c.LANR = LANR)
          AND p.ParticipationFrom IS NOT NULL
          AND (ParticipationUntil IS NULL OR DATE(p.ParticipationFrom) <= DATE(ParticipationUntil))
          AND (p.ParticipationUntil IS NULL OR DATE(p.ParticipationUntil) >= DATE(ParticipationFrom))
        ORDER BY p.PatientId, p.ParticipationFrom;
END //

-- Whether an aid position is controlled, and its form: a row when it is
-- (103 HausarztPlusDataAccess.cs:1104 IsControllableAid).
CREATE PROCEDURE HA_GetControllableAid(IN GroupNumber INT, IN LocationNumber INT, IN SubGroupNumber INT,
    IN TypeNumber INT)
BEGIN
    SELECT a.Form FROM HA_ControllableAid a WHERE a.GroupNumber = GroupNumber
        AND a.LocationNumber = LocationNumber AND a.SubGroupNumber = SubGroupNumber AND a.TypeNumber = TypeNumber;
END //

-- The specific codes the coding assistance offers for a base diagnosis in a region (rows of
-- no region hold for all), each main code with its child codes
-- (103 HausarztPlusDataAccess.cs:1346 GetCodingAssistanceDiagnosis).
CREATE PROCEDURE HA_GetCodingAssistanceDiagnosis(IN Region VARCHAR(20), IN BaseDiagnosisCode VARCHAR(20))
BEGIN
    SELECT c.MainDiagnosisCode, c.MainDiagnosisName, c.ChildDiagnosisCode, c.ChildDiagnosisName
        FROM HA_CodingAssistanceDiagnosis c WHERE c.BaseDiagnosisCode = BaseDiagnosisCode
        AND (c.Region IS NULL OR c.Region = Region)
        ORDER BY c.MainDiagnosisCode, c.ChildDiagnosisCode;
END //

-- The "condition after" (Z) diagnosis a diagnosis falls under in a region (the longest code it
-- begins with), then the chronic diagnoses listed for it
-- (103 HausarztPlusDataAccess.cs:1388 GetCodingAssistanceUrgentDiagnosis).
CREATE PROCEDURE HA_CheckConditionAfterDiagnosisZ(IN Region VARCHAR(20), IN Diagnosis VARCHAR(20))
BEGIN
    DECLARE id BIGINT;
    SELECT z.ConditionAfterDiagnosisZId INTO id FROM HA_ConditionAfterDiagnosisZ z
        WHERE Diagnosis LIKE CONCAT(z.DiagnosisCode, '%') AND (z.Region IS NULL OR z.Region = Region)
        ORDER BY LENGTH(z.DiagnosisCode) DESC, z.Region IS NULL LIMIT 1;
    SELECT z.ConditionAfterDiagnosisZId, z.DiagnosisCode, z.Position4, z.Position5 FROM HA_ConditionAfterDiagnosisZ z
        WHERE z.ConditionAfterDiagnosisZId = id;
    SELECT c.ConditionAfterDiagnosisZ_ChronicId, c.ConditionAfterDiagnosisZId, c.DiagnosisCode, c.Position4, c.Position5
        FROM HA_ConditionAfterDiagnosisZ_Chronic c WHERE c.ConditionAfterDiagnosisZId = id
        ORDER BY c.DiagnosisCode;
END //

-- The care providers of a cost center taking part in any of the contracts named
-- (<Contracts><IdentifyingName>..</IdentifyingName>..</Contracts>), by id
-- (103 HausarztPlusDataAccess.cs:317 GetCareProviderOfContractParticipations).
CREATE PROCEDURE HA_GetCareProviderForContracts(IN CostCenterId BIGINT, IN Contracts LONGTEXT)
BEGIN
    DECLARE n INT DEFAULT ExtractValue(COALESCE(Contracts, ''), 'count(/Contracts/IdentifyingName)');
    DECLARE i INT DEFAULT 1;
    CREATE TEMPORARY TABLE IF NOT EXISTS HA_ContractNames (IdentifyingName VARCHAR(100) PRIMARY KEY);
    DELETE FROM HA_ContractNames;
    WHILE i <= n DO
        INSERT IGNORE INTO HA_ContractNames VALUES (ExtractValue(Contracts, CONCAT('/Contracts/IdentifyingName[', i, ']')));
        SET i = i + 1;
    END WHILE;
    SELECT DISTINCT c.CareProviderId FROM HA_CareProvider_Contract c
        JOIN HA_ContractNames n ON n.IdentifyingName = c.IdentifyingName
        WHERE c.CostCenterID = CostCenterId AND c.Deleted IS NULL ORDER BY c.CareProviderId;
    DROP TEMPORARY TABLE HA_ContractNames;
END //

-- A patient's arriba data kept, sent or not (103 HausarztPlusDataAccess.cs:1038 InsertArribaData).
CREATE PROCEDURE HA_InsertArribaData(IN PatientId BIGINT, IN CostCenterId BIGINT, IN CareProviderId BIGINT,
    IN ArribaData LONGTEXT, IN Lanr VARCHAR(20), IN Sent BOOLEAN, IN TransferID VARCHAR(100), IN TransferDate DATETIME)
BEGIN
    INSERT INTO HA_ArribaData (PatientId, CostCenterId, CareProviderId, ArribaData, Lanr, Sent, TransferID, TransferDate)
        VALUES (PatientId, CostCenterId, CareProviderId, ArribaData, Lanr, COALESCE(Sent, FALSE), TransferID, TransferDate);
END //

-- A document for the central print list cached; answers its id
-- (103 AccountingDataAccess.cs:995 SaveShippingProtocolPrintDocument).
CREATE PROCEDURE HA_InsertCentralPrintDocumentCache(IN Type INT, IN Content LONGTEXT)
BEGIN
    INSERT INTO HA_CentralPrintDocumentCache (Type, Content) VALUES (Type, Content);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

-- A cached document by its id (103 AccountingDataAccess.cs:1010 GetShippingPrintDocumentByID).
CREATE PROCEDURE HA_SelectCentralPrintDocumentCacheByID(IN CentralPrintDocumentCacheID BIGINT)
BEGIN
    SELECT c.CentralPrintDocumentCacheID, c.Type, c.Content, c.Created FROM HA_CentralPrintDocumentCache c
        WHERE c.CentralPrintDocumentCacheID = CentralPrintDocumentCacheID;
END //

DELIMITER ;

DELIMITER //

-- ---------------------------------------------------------------------------------------
-- The private accounting run's data (103 DataAccessPrivateLiquidation
-- GetAccountingData/GetPreAccountingData, 104's PrivateLiquidationService.GetAccountingData)
-- and the PVS export of invoices.
-- ---------------------------------------------------------------------------------------

-- The services an accounting run covers, into the temporary table pl_RunLeistung: those of the
-- cost center's private, IGeL and BG Scheine (types 4, 5, 7) not deleted and on no invoice yet,
-- restricted by each filter given (NULL: none). The period bounds the services' days; the care
-- provider is the service's, else its Schein's; RechnungsStellung, VertragsArt and
-- LaboratoryAccounting are the Schein detail's; a minimum amount asks that of the Schein's
-- services together (GOÄ points at 5.82873 cent, as PL_CreateInvoice). No patient carries a PEDV
-- number here, so a search by one finds none; no Schein carries an invoice type (RechnungsArt).
CREATE PROCEDURE PL_FillAccountingRun(IN CostCenterId BIGINT, IN CareProviderId BIGINT,
    IN PatientId BIGINT, IN `From` DATETIME, IN Until DATETIME, IN RechnungsStellung INT,
    IN VertragsArt INT, IN Leistungen LONGTEXT, IN Scheine LONGTEXT, IN PatientName VARCHAR(255),
    IN PatientNumber VARCHAR(50), IN PEDVNumber VARCHAR(50), IN MinimumAmount DOUBLE,
    IN LaboratoryAccounting BOOLEAN)
BEGIN
    DROP TEMPORARY TABLE IF EXISTS pl_RunLeistung;
    DROP TEMPORARY TABLE IF EXISTS pl_RunSchein;
    CREATE TEMPORARY TABLE pl_RunLeistung (LeistungId BIGINT PRIMARY KEY, ScheinId BIGINT, PatientId BIGINT);
    INSERT INTO pl_RunLeistung (LeistungId, ScheinId, PatientId)
        SELECT l.LeistungId, s.ScheinId, s.PatientId
        FROM Leistung l
        JOIN Schein s ON s.ScheinId = l.ScheinId
        JOIN Patient p ON p.PatientID = s.PatientId
        LEFT JOIN ScheinDetail d ON d.ScheinDetailId = s.ScheinDetailId
        WHERE s.PraxisId = CostCenterId AND s.ScheinType IN (4, 5, 7) AND NOT s.deleted
          AND NOT l.Deleted
          AND NOT EXISTS (SELECT 1 FROM InvoicePosition ip JOIN Invoice i ON i.InvoiceID = ip.InvoiceID
                WHERE ip.LeistungID = l.LeistungId AND NOT ip.Deleted AND NOT i.Deleted)
          AND (CareProviderId IS NULL OR COALESCE(l.CareProviderId, d.CareProviderId) = CareProviderId)
          AND (PatientId IS NULL OR s.PatientId = PatientId)
          AND (`From` IS NULL OR l.VergabeDatum >= DATE(`From`))
          AND (Until IS NULL OR l.VergabeDatum < DATE(Until) + INTERVAL 1 DAY)
          AND (RechnungsStellung IS NULL OR COALESCE(d.Abrechnung, 0) = RechnungsStellung)
          AND (VertragsArt IS NULL OR COALESCE(d.Vertragsart, 0) = VertragsArt)
          AND (NOT COALESCE(LaboratoryAccounting, FALSE) OR d.LaboratoryAccounting)
          AND (Leistungen IS NULL OR FIND_IN_SET(l.LeistungId,
                REPLACE(ExtractValue(Leistungen, '/Leistungen/Leistung/@LeistungId'), ' ', ',')) > 0)
          AND (Scheine IS NULL OR FIND_IN_SET(s.ScheinId,
                REPLACE(ExtractValue(Scheine, '/Scheine/Schein/@ScheinId'), ' ', ',')) > 0)
          AND (PatientName IS NULL OR p.Name LIKE CONCAT(PatientName, '%'))
          AND (PatientNumber IS NULL OR p.PatientNumber = PatientNumber)
          AND PEDVNumber IS NULL
          AND (MinimumAmount IS NULL OR (SELECT SUM(ROUND(COALESCE(l2.Bewertung, 0)
                    * IF(l2.BewertungEinheit = 1, 0.0582873, 1) * COALESCE(NULLIF(l2.Steigerungsfaktor, 0), 1), 2)
                    * l2.Anzahl + COALESCE(l2.BesondereKosten, 0))
                FROM Leistung l2 WHERE l2.ScheinId = s.ScheinId AND NOT l2.Deleted
                  AND NOT EXISTS (SELECT 1 FROM InvoicePosition ip2 JOIN Invoice i2 ON i2.InvoiceID = ip2.InvoiceID
                    WHERE ip2.LeistungID = l2.LeistungId AND NOT ip2.Deleted AND NOT i2.Deleted)) >= MinimumAmount);
    CREATE TEMPORARY TABLE pl_RunSchein (ScheinId BIGINT PRIMARY KEY, PatientId BIGINT);
    INSERT INTO pl_RunSchein SELECT DISTINCT r.ScheinId, r.PatientId FROM pl_RunLeistung r;
END //

-- The result sets both runs begin with: the services, their Scheine, the private, IGeL and BG
-- Scheine's details (the detail id first), the patients and each patient's latest card.
CREATE PROCEDURE PL_SelectAccountingRun()
BEGIN
    SELECT l.* FROM Leistung l JOIN pl_RunLeistung r ON r.LeistungId = l.LeistungId
        ORDER BY l.ScheinId, l.VergabeDatum, l.LeistungId;
    SELECT v.* FROM ScheinRow v JOIN pl_RunSchein r ON r.ScheinId = v.ScheinId ORDER BY v.PatientId, v.ScheinId;
    SELECT v.* FROM ScheinDetailRow v JOIN Schein s ON s.ScheinDetailId = v.ScheinDetailId
        WHERE s.ScheinType = 4 AND s.ScheinId IN (SELECT r.ScheinId FROM pl_RunSchein r);
    SELECT v.* FROM ScheinDetailRow v JOIN Schein s ON s.ScheinDetailId = v.ScheinDetailId
        WHERE s.ScheinType = 5 AND s.ScheinId IN (SELECT r.ScheinId FROM pl_RunSchein r);
    SELECT v.* FROM ScheinDetailRow v JOIN Schein s ON s.ScheinDetailId = v.ScheinDetailId
        WHERE s.ScheinType = 7 AND s.ScheinId IN (SELECT r.ScheinId FROM pl_RunSchein r);
    SELECT p.PatientID, p.PatientNumber, p.PatientGuid, p.Name, p.FirstName, p.BirthDate, p.Street,
        p.Hausnummer, p.Country, p.ZipCode, p.City, p.Gender, p.HasChronicDisease, p.IsDmpParticipant,
        p.IsRefund, p.Title, p.NameAffix, p.Vorsatzwort, p.AnschriftZusatz, p.PrivateAccountingInformation
        FROM Patient p WHERE p.PatientID IN (SELECT r.PatientId FROM pl_RunSchein r) ORDER BY p.PatientID;
    SELECT k.* FROM KVK k WHERE k.KVKID IN (SELECT MAX(k2.KVKID) FROM KVK k2
        WHERE k2.PatientID IN (SELECT r.PatientId FROM pl_RunSchein r) GROUP BY k2.PatientID);
END //

-- The accounting run: the sets above, then the Scheine with errors (Schein id, error type) and
-- the rule check's messages; AccountingScheinErrorType knows no error and no rule check runs on a
-- private run here, so both are empty.
CREATE PROCEDURE PL_GetAccountingData(IN CostCenterId BIGINT, IN CareProviderId BIGINT,
    IN PatientId BIGINT, IN `From` DATETIME, IN Until DATETIME, IN RechnungsArt INT,
    IN RechnungsStellung INT, IN VertragsArt INT, IN Leistungen LONGTEXT, IN Scheine LONGTEXT,
    IN PatientName VARCHAR(255), IN PatientNumber VARCHAR(50), IN PEDVNumber VARCHAR(50),
    IN SearchForPEDVNumber BOOLEAN, IN MinimumAmount DOUBLE, IN LaboratoryAccounting BOOLEAN)
BEGIN
    CALL PL_FillAccountingRun(CostCenterId, CareProviderId, PatientId, `From`, Until, RechnungsStellung,
        VertragsArt, Leistungen, Scheine, PatientName, PatientNumber, PEDVNumber, MinimumAmount, LaboratoryAccounting);
    CALL PL_SelectAccountingRun();
    SELECT CAST(NULL AS SIGNED) AS ScheinId, 0 AS ErrorType FROM DUAL WHERE FALSE;
    SELECT CAST(NULL AS SIGNED) AS LeistungId, '' AS RuleChecks FROM DUAL WHERE FALSE;
    DROP TEMPORARY TABLE IF EXISTS pl_RunLeistung;
    DROP TEMPORARY TABLE IF EXISTS pl_RunSchein;
END //

-- The pre-accounting run: the sets above, then the diagnoses of its Scheine and the permanent
-- diagnoses taken onto them (SetDiagnosisData's columns).
CREATE PROCEDURE PL_GetPreAccountingData(IN CostCenterId BIGINT, IN CareProviderId BIGINT,
    IN PatientId BIGINT, IN `From` DATETIME, IN Until DATETIME, IN RechnungsArt INT,
    IN RechnungsStellung INT, IN VertragsArt INT, IN PatientName VARCHAR(255),
    IN PatientNumber VARCHAR(50), IN PEDVNumber VARCHAR(50), IN SearchForPEDVNumber BOOLEAN,
    IN MinimumAmount DOUBLE, IN LaboratoryAccounting BOOLEAN)
BEGIN
    CALL PL_FillAccountingRun(CostCenterId, CareProviderId, PatientId, `From`, Until, RechnungsStellung,
        VertragsArt, NULL, NULL, PatientName, PatientNumber, PEDVNumber, MinimumAmount, LaboratoryAccounting);
    CALL PL_SelectAccountingRun();
    SELECT c.custom_diagnosis_id AS CustomDiagnosisId, sd.schein_diagnosis_id AS DiagnosisId,
        r.PatientId, r.ScheinId, COALESCE(c.fk6001, '') AS ICDCode,
        COALESCE(c.fk6100, c.custom_diagnosis_text, '') AS Description, sd.FK6003 AS Sureness, sd.date AS `Date`
        FROM ScheinDiagnosis sd
        JOIN PatientVisit v ON v.IdPatientVisit = sd.patient_visit_id
        JOIN pl_RunSchein r ON r.ScheinId = v.IdSchein
        JOIN CustomDiagnosis c ON c.custom_diagnosis_id = sd.custom_diagnosis_id
        ORDER BY r.ScheinId, sd.date, sd.schein_diagnosis_id;
    SELECT c.custom_diagnosis_id AS CustomDiagnosisId, d.continuous_diagnosis_id AS DiagnosisId,
        d.patient_nr AS PatientId, cs.ScheinId, COALESCE(c.fk6001, '') AS ICDCode,
        COALESCE(c.fk6100, c.custom_diagnosis_text, '') AS Description, cs.FK3674 AS Sureness, cs.Date AS `Date`
        FROM ContinuousDiagnosisSchein cs
        JOIN pl_RunSchein r ON r.ScheinId = cs.ScheinId
        JOIN ContinuousDiagnosis d ON d.continuous_diagnosis_id = cs.continuous_diagnosis_id
        JOIN CustomDiagnosis c ON c.custom_diagnosis_id = d.custom_diagnosis_id
        ORDER BY cs.ScheinId, cs.Date, cs.ContinuousDiagnosisScheinId;
    DROP TEMPORARY TABLE IF EXISTS pl_RunLeistung;
    DROP TEMPORARY TABLE IF EXISTS pl_RunSchein;
END //

-- The PVS export of invoices (InvoiceIds: <Invoices><Invoice Id=".."/>..</Invoices>), one text
-- line a row, in order: a header (membership number, volume, file name, number of invoices), then
-- each invoice (number, date, patient number, name, first name, birth date) followed by its
-- positions (day, code, quantity, factor, amount of one unit, special costs); fields separated by
-- ';', days as yyyyMMdd, amounts with a decimal point.
CREATE PROCEDURE Invoices_GetPVSData(IN MemberShipNo VARCHAR(50), IN VolumeName VARCHAR(255),
    IN FileName VARCHAR(255), IN InvoiceIds LONGTEXT)
BEGIN
    SELECT t.Text FROM (
        SELECT 0 AS InvoiceID, 0 AS Part, 0 AS PosId,
            CONCAT_WS(';', 'PVS', COALESCE(MemberShipNo, ''), COALESCE(VolumeName, ''), COALESCE(FileName, ''),
                (SELECT COUNT(*) FROM Invoice i WHERE FIND_IN_SET(i.InvoiceID,
                    REPLACE(ExtractValue(InvoiceIds, '/Invoices/Invoice/@Id'), ' ', ',')) > 0)) AS Text
        UNION ALL
        SELECT i.InvoiceID, 1, 0, CONCAT_WS(';', 'RE', COALESCE(i.InvoiceNr, ''), DATE_FORMAT(i.InvoiceDate, '%Y%m%d'),
            COALESCE(p.PatientNumber, ''), COALESCE(p.Name, ''), COALESCE(p.FirstName, ''), COALESCE(p.BirthDate, ''))
            FROM Invoice i LEFT JOIN Patient p ON p.PatientID = i.PatientID
            WHERE FIND_IN_SET(i.InvoiceID, REPLACE(ExtractValue(InvoiceIds, '/Invoices/Invoice/@Id'), ' ', ',')) > 0
        UNION ALL
        SELECT ip.InvoiceID, 2, ip.InvPositionID, CONCAT_WS(';', 'POS', DATE_FORMAT(ip.VergabeDatum, '%Y%m%d'),
            COALESCE(ip.Ziffer, ''), ip.Quantity, COALESCE(ip.Steigerungsfaktor, ''), ip.Amount, COALESCE(ip.SpecialCosts, 0))
            FROM InvoicePosition ip
            WHERE NOT ip.Deleted AND FIND_IN_SET(ip.InvoiceID, REPLACE(ExtractValue(InvoiceIds, '/Invoices/Invoice/@Id'), ' ', ',')) > 0
    ) t ORDER BY t.InvoiceID, t.Part, t.PosId;
END //

-- The PVS export's accompanying document: each invoice's number, patient ("Name, FirstName"),
-- sum, number of positions and its positions' first and last day.
CREATE PROCEDURE Invoices_GetPVSPrintAccompanyingDocument(IN InvoiceIds LONGTEXT)
BEGIN
    SELECT i.InvoiceNr AS InvoiceNumber, CONCAT_WS(', ', p.Name, p.FirstName) AS PatientName,
        COALESCE(SUM(ip.Amount * ip.Quantity + COALESCE(ip.SpecialCosts, 0)), 0) AS InvoiceSum,
        COUNT(ip.InvPositionID) AS NumberOfPositions,
        MIN(ip.VergabeDatum) AS MinimumDate, MAX(ip.VergabeDatum) AS MaximumDate
        FROM Invoice i
        LEFT JOIN Patient p ON p.PatientID = i.PatientID
        LEFT JOIN InvoicePosition ip ON ip.InvoiceID = i.InvoiceID AND NOT ip.Deleted
        WHERE FIND_IN_SET(i.InvoiceID, REPLACE(ExtractValue(InvoiceIds, '/Invoices/Invoice/@Id'), ' ', ',')) > 0
        GROUP BY i.InvoiceID, i.InvoiceNr, p.Name, p.FirstName
        ORDER BY i.InvoiceID;
END //


-- The IV daily statistic (103 DataAccessDailyStatistics.GetIvDailyStatisticData, 104's
-- DailyStatisticService.GetIvDailyStatistic): one page (Mypagesize Scheine, page Mypagenum from 1;
-- no size: all) of the cost center's IV Scheine (type 10, not deleted) whose period meets the
-- days from StartDate to EndDate and whose participation is known, restricted by the care
-- provider and the contract (IdentifyingName) of that participation, the card's IK, a service
-- code given on the Schein (LeistungsZiffer) and outstandingItems (true: not accounted yet, false:
-- accounted). Type (quarter or month) only names how the period was chosen; accountingState knows
-- one value, so neither restricts. Eight result sets: the patients (id, number, name, first name,
-- birth date, birth name), the Scheine (the contract's name first, then the Schein and its IV
-- part), their diagnoses (the Schein's id first), their permanent diagnoses, the services of the
-- period but the practice-fee codes (excludeZiffern: <ExcludedLeistungen><Ziffer>..), their
-- additional details, each Schein's card (the Schein's id first; its own, else the patient's
-- latest) and the participations.
CREATE PROCEDURE ACC_GetIvDailyStatisticData(IN CostCenterID BIGINT, IN Type INT, IN StartDate DATETIME,
    IN EndDate DATETIME, IN IK VARCHAR(20), IN CareProviderID BIGINT, IN IdentifyingName VARCHAR(100),
    IN LeistungsZiffer VARCHAR(20), IN accountingState INT, IN outstandingItems BOOLEAN,
    IN excludeZiffern LONGTEXT, IN Mypagesize INT, IN Mypagenum INT)
BEGIN
    DECLARE pageSize INT DEFAULT IF(COALESCE(Mypagesize, 0) > 0, Mypagesize, 2147483647);
    DECLARE skipped INT DEFAULT IF(COALESCE(Mypagesize, 0) > 0, (GREATEST(COALESCE(Mypagenum, 1), 1) - 1) * Mypagesize, 0);
    DECLARE untilDay DATETIME DEFAULT DATE(EndDate) + INTERVAL 1 DAY;
    DECLARE excluded TEXT DEFAULT REPLACE(ExtractValue(COALESCE(excludeZiffern, ''), '/ExcludedLeistungen/Ziffer'), ' ', ',');
    DROP TEMPORARY TABLE IF EXISTS acc_IvPage;
    CREATE TEMPORARY TABLE acc_IvPage (ScheinId BIGINT PRIMARY KEY, PatientId BIGINT, KvkId BIGINT, PatientContractId BIGINT);
    INSERT INTO acc_IvPage (ScheinId, PatientId, KvkId, PatientContractId)
        SELECT a.ScheinId, a.PatientId, COALESCE(a.KVKID, (SELECT MAX(k.KVKID) FROM KVK k WHERE k.PatientID = a.PatientId)),
            d.PatientContractId
        FROM AnalysesScheinRow a
        JOIN IvScheinDetail d ON d.IvScheinId = a.ScheinDetailId
        JOIN HA_Patient_Contract pc ON pc.PartyID = d.PatientContractId
        LEFT JOIN HA_CareProvider_Contract cc ON cc.PartyID = pc.CareProvider_ContractID
        LEFT JOIN KVK k ON k.KVKID = a.KVKID
        WHERE a.PraxisId = CostCenterID AND a.ScheinType = 10 AND NOT a.deleted
          AND a.PeriodStart < untilDay AND a.PeriodEnd >= DATE(StartDate)
          AND (CareProviderID IS NULL OR cc.CareProviderId = CareProviderID)
          AND (IdentifyingName IS NULL OR COALESCE(cc.IdentifyingName, pc.IdentifyingName) = IdentifyingName)
          AND (IK IS NULL OR IK = '' OR k.IK = IK)
          AND (LeistungsZiffer IS NULL OR LeistungsZiffer = '' OR EXISTS (SELECT 1 FROM Leistung l
                WHERE l.ScheinId = a.ScheinId AND NOT l.Deleted AND l.FK5001 = LeistungsZiffer))
          AND (outstandingItems IS NULL OR COALESCE(a.Abgerechnet, FALSE) <> outstandingItems)
        ORDER BY a.ScheinId
        LIMIT skipped, pageSize;
    SELECT p.PatientID, p.PatientNumber, COALESCE(p.Name, '') AS Name, COALESCE(p.FirstName, '') AS FirstName,
        p.BirthDate, p.BirthName
        FROM Patient p WHERE p.PatientID IN (SELECT g.PatientId FROM acc_IvPage g) ORDER BY p.PatientID;
    SELECT COALESCE(cc.IdentifyingName, pc.IdentifyingName, '') AS ContractName, v.*, d.IvScheinId,
        d.PatientContractId, d.SciphoxCompatibleGUID, d.CareProviderSwap, d.FollowUpExamination,
        COALESCE(d.LANR, '') AS LANR, d.AccidentAttribute, COALESCE(d.RefererLANr, '') AS RefererLANr,
        COALESCE(d.RefererBSNR, '') AS RefererBSNR, d.PreventiveTherapy
        FROM acc_IvPage g
        JOIN ScheinRow v ON v.ScheinId = g.ScheinId
        JOIN IvScheinDetail d ON d.IvScheinId = v.ScheinDetailId
        JOIN HA_Patient_Contract pc ON pc.PartyID = d.PatientContractId
        LEFT JOIN HA_CareProvider_Contract cc ON cc.PartyID = pc.CareProvider_ContractID
        ORDER BY g.ScheinId;
    SELECT g.ScheinId, sd.schein_diagnosis_id, sd.date AS schein_date, sd.patient_visit_id, sd.mandator_id,
        sd.FK6003 AS schein_FK6003, sd.FK6004 AS schein_FK6004, sd.FK6006 AS schein_FK6006,
        sd.FK6008 AS schein_FK6008, sd.continuous, sd.IsRelevant AS schein_IsRelevant,
        c.custom_diagnosis_id, c.custom_diagnosis_text, c.FK6003, c.FK6004, c.FK6006, c.FK6008,
        c.patient_nr, c.schein_id, c.create_date, COALESCE(c.fk6001, '') AS fk6001,
        COALESCE(c.fk6100, '') AS fk6100, COALESCE(c.fk6103, '') AS fk6103,
        COALESCE(c.fk6126, '') AS fk6126, COALESCE(c.fk6127, '') AS fk6127,
        COALESCE(c.fk6128, '') AS fk6128, COALESCE(c.fk6129, '') AS fk6129,
        COALESCE(c.fk6130, '') AS fk6130, COALESCE(c.fk6131, '') AS fk6131,
        COALESCE(c.fk6132, '') AS fk6132, COALESCE(c.fk6133, '') AS fk6133,
        c.accountable_diagnosis, COALESCE(c.AmbulantCodingConventions, '') AS AmbulantCodingConventions
        FROM ScheinDiagnosis sd
        JOIN PatientVisit v ON v.IdPatientVisit = sd.patient_visit_id
        JOIN acc_IvPage g ON g.ScheinId = v.IdSchein
        JOIN CustomDiagnosis c ON c.custom_diagnosis_id = sd.custom_diagnosis_id
        ORDER BY g.ScheinId, sd.date, sd.schein_diagnosis_id;
    SELECT cs.ContinuousDiagnosisScheinId, cs.ScheinId AS ContinuousDiagnosisScheinScheinId,
        cs.Date AS ContinuousDiagnosisScheinDate, cs.FK3674 AS ContinuousDiagnosisScheinFK3674,
        cs.FK3675 AS ContinuousDiagnosisScheinFK3675, cs.FK3676 AS ContinuousDiagnosisScheinFK3676,
        cs.FK3677 AS ContinuousDiagnosisScheinFK3677, cs.IsRelevant AS ContinuousDiagnosisScheinIsRelevant,
        d.continuous_diagnosis_id, d.FK3673, d.FK3674, d.FK3675, d.FK3676, d.FK3677, d.date,
        d.patient_nr, d.PermanentlyAcctable, c.custom_diagnosis_id, c.custom_diagnosis_text,
        c.FK6003, c.FK6004, c.FK6006, c.FK6008, c.patient_nr AS custom_patient_nr, c.schein_id,
        c.mandator_id, c.create_date, c.fk6001, c.fk6100, c.fk6103, c.fk6126, c.fk6127, c.fk6128,
        c.fk6129, c.fk6130, c.fk6131, c.fk6132, c.fk6133, c.accountable_diagnosis,
        c.AmbulantCodingConventions
        FROM ContinuousDiagnosisSchein cs
        JOIN acc_IvPage g ON g.ScheinId = cs.ScheinId
        JOIN ContinuousDiagnosis d ON d.continuous_diagnosis_id = cs.continuous_diagnosis_id
        JOIN CustomDiagnosis c ON c.custom_diagnosis_id = d.custom_diagnosis_id
        ORDER BY cs.ScheinId, cs.Date, cs.ContinuousDiagnosisScheinId;
    SELECT l.* FROM Leistung l JOIN acc_IvPage g ON g.ScheinId = l.ScheinId
        WHERE NOT l.Deleted AND l.VergabeDatum >= DATE(StartDate) AND l.VergabeDatum < untilDay
          AND FIND_IN_SET(l.FK5001, excluded) = 0
        ORDER BY l.ScheinId, l.VergabeDatum, l.LeistungId;
    SELECT z.* FROM LeistungsZusatz z JOIN Leistung l ON l.LeistungId = z.LeistungId
        JOIN acc_IvPage g ON g.ScheinId = l.ScheinId
        WHERE NOT l.Deleted AND l.VergabeDatum >= DATE(StartDate) AND l.VergabeDatum < untilDay
        ORDER BY z.LeistungId, z.GroupPosition, z.LeistungsZusatzId;
    SELECT g.ScheinId, k.* FROM acc_IvPage g LEFT JOIN KVK k ON k.KVKID = g.KvkId ORDER BY g.ScheinId;
    SELECT p.*, c.CareProviderId, c.CostCenterID AS CostCenterId FROM HA_Patient_Contract p
        LEFT JOIN HA_CareProvider_Contract c ON c.PartyID = p.CareProvider_ContractID
        WHERE p.PartyID IN (SELECT g.PatientContractId FROM acc_IvPage g) ORDER BY p.PartyID;
    DROP TEMPORARY TABLE IF EXISTS acc_IvPage;
END //

-- The patient flags' accounting advices of an accounting run (103 HausarztPlus
-- AccountingDataAccess.GetAccountingPatientFlagAdvices, which the private accounting run reads
-- after its data): each Scheine of the cost center in the accounting mode (ANA_ScheinInMode)
-- created from From to Until, with each flag of its patient valid on the Schein's day whose code
-- for the Schein's kind (GOÄ: private, IGeL, BG; WELDELOR: IV; else KV) is set and not given on
-- that Schein. IdentifyingNames (<IdentifyingNames><IdentifyingName>..) restricts IV Scheine to
-- those contracts.
CREATE PROCEDURE PatientFlags_GetAccountingAdviceData(IN CostCenterId BIGINT, IN AccountingMode INT,
    IN IdentifyingNames LONGTEXT, IN `From` DATETIME, IN Until DATETIME)
BEGIN
    SELECT t.* FROM (
        SELECT s.ScheinId, s.PatientId, s.PraxisId AS CostCenterId, s.CreationDate, p.Name, p.FirstName,
            p.BirthDate, f.Short AS PatientFlag,
            CASE WHEN s.ScheinType IN (4, 5, 7, 15) THEN f.CypherGoae WHEN s.ScheinType = 10 THEN f.CypherWeldelor
                ELSE f.CypherKv END AS Cypher,
            pc.IdentifyingName
        FROM Schein s
        JOIN Patient p ON p.PatientID = s.PatientId
        JOIN PatientFlag f ON f.PatientId = s.PatientId AND (f.CostCenterId IS NULL OR f.CostCenterId = s.PraxisId)
        LEFT JOIN IvScheinDetail d ON s.ScheinType = 10 AND d.IvScheinId = s.ScheinDetailId
        LEFT JOIN HA_Patient_Contract pc ON pc.PartyID = d.PatientContractId
        WHERE s.PraxisId = CostCenterId AND NOT s.deleted AND ANA_ScheinInMode(s.ScheinType, AccountingMode)
          AND s.CreationDate >= DATE(`From`) AND s.CreationDate < DATE(Until) + INTERVAL 1 DAY
          AND (f.ValidFrom IS NULL OR f.ValidFrom < DATE(s.CreationDate) + INTERVAL 1 DAY)
          AND (f.ValidUntil IS NULL OR f.ValidUntil >= DATE(s.CreationDate))
          AND (s.ScheinType <> 10
               OR CAST(ExtractValue(COALESCE(IdentifyingNames, ''), 'count(/IdentifyingNames/IdentifyingName)') AS SIGNED) = 0
               OR LOCATE(CONCAT('>', pc.IdentifyingName, '</IdentifyingName>'), IdentifyingNames) > 0)
    ) t
    WHERE COALESCE(t.Cypher, '') <> ''
      AND NOT EXISTS (SELECT 1 FROM Leistung l WHERE l.ScheinId = t.ScheinId AND NOT l.Deleted AND l.FK5001 = t.Cypher)
    ORDER BY t.ScheinId, t.PatientFlag;
END //

-- Analyses (104's AnalysesService over 103 DataAccessAnalyses; view AnalysesPatientRow): the
-- chronicler statistic, the patients marked as chronically ill (Patient.HasChronicDisease) with a
-- Schein of the cost center (and care provider) whose period meets From..Until.
CREATE PROCEDURE ChroniclerStatistic_GetPatients(IN CostCenterID BIGINT, IN CareProviderId BIGINT,
    IN `From` DATETIME, IN Until DATETIME)
BEGIN
    SELECT v.* FROM AnalysesPatientRow v JOIN Patient p ON p.PatientID = v.PatientId
        WHERE COALESCE(p.HasChronicDisease, FALSE)
          AND EXISTS (SELECT 1 FROM AnalysesScheinRow s WHERE s.PatientId = v.PatientId AND NOT s.deleted
                AND s.PraxisId = CostCenterID AND s.PeriodStart <= Until AND s.PeriodEnd >= `From`
                AND (COALESCE(CareProviderId, 0) <= 0 OR s.CareProviderId = CareProviderId))
        ORDER BY v.Name, v.FirstName, v.PatientId;
END //

-- The patients given the pseudo code 88192 from From to Until on a Schein of the cost center
-- (the service's care provider, else its Schein's).
CREATE PROCEDURE PseudoCypher88192Statistic_Get(IN CostCenterID BIGINT, IN CareProviderId BIGINT,
    IN `From` DATETIME, IN Until DATETIME)
BEGIN
    SELECT v.* FROM AnalysesPatientRow v
        WHERE v.PatientId IN (SELECT s.PatientId FROM Leistung l JOIN AnalysesScheinRow s ON s.ScheinId = l.ScheinId
            WHERE l.FK5001 = '88192' AND NOT l.Deleted AND NOT s.deleted AND s.PraxisId = CostCenterID
              AND l.VergabeDatum BETWEEN `From` AND Until
              AND (COALESCE(CareProviderId, 0) <= 0 OR COALESCE(l.CareProviderId, s.CareProviderId) = CareProviderId))
        ORDER BY v.Name, v.FirstName, v.PatientId;
END //

-- The VERAH list: the cost center's IV Scheine (type 10) whose period meets From..Until, under a
-- participation in one of the contracts named (IdentifyingNames: <IdentifyingNames>
-- <IdentifyingName V="..">..; none named: all); their patients (with the contract's care
-- provider), the Scheine (with the contract's identifying name) and their diagnoses; the host
-- keeps a patient by its contract's diagnosis list.
CREATE PROCEDURE VERAHStatistic_Get(IN CostCenterID BIGINT, IN CareProviderId BIGINT,
    IN `From` DATETIME, IN Until DATETIME, IN IdentifyingNames LONGTEXT)
BEGIN
    DROP TEMPORARY TABLE IF EXISTS ana_verah;
    CREATE TEMPORARY TABLE ana_verah AS
        SELECT s.ScheinId, s.PatientId, COALESCE(cc.IdentifyingName, pc.IdentifyingName) AS IdentifyingName,
            cc.CareProviderId FROM AnalysesScheinRow s
        JOIN IvScheinDetail d ON d.IvScheinId = s.ScheinDetailId
        JOIN HA_Patient_Contract pc ON pc.PartyID = d.PatientContractId
        LEFT JOIN HA_CareProvider_Contract cc ON cc.PartyID = pc.CareProvider_ContractID
        WHERE s.ScheinType = 10 AND NOT s.deleted AND s.PraxisId = CostCenterID
          AND s.PeriodStart <= Until AND s.PeriodEnd >= `From`
          AND (COALESCE(CareProviderId, 0) <= 0 OR cc.CareProviderId = CareProviderId)
          AND (CAST(ExtractValue(COALESCE(IdentifyingNames, ''), 'count(/IdentifyingNames/IdentifyingName)') AS SIGNED) = 0
               OR LOCATE(CONCAT('>', COALESCE(cc.IdentifyingName, pc.IdentifyingName), '</IdentifyingName>'), IdentifyingNames) > 0);
    SELECT v.*, (SELECT MIN(a.CareProviderId) FROM ana_verah a WHERE a.PatientId = v.PatientId) AS CareProviderID
        FROM AnalysesPatientRow v WHERE v.PatientId IN (SELECT a.PatientId FROM ana_verah a)
        ORDER BY v.Name, v.FirstName, v.PatientId;
    SELECT s.*, a.IdentifyingName FROM AnalysesScheinRow s JOIN ana_verah a ON a.ScheinId = s.ScheinId
        ORDER BY s.PatientId, s.PeriodStart, s.ScheinId;
    SELECT a.PatientId, a.ScheinId, sd.schein_diagnosis_id, sd.date, sd.FK6003, sd.continuous AS Continuous,
        c.custom_diagnosis_id, COALESCE(c.fk6001, '') AS FK6001, COALESCE(c.fk6100, c.custom_diagnosis_text, '') AS FK6100
        FROM ScheinDiagnosis sd
        JOIN PatientVisit pv ON pv.IdPatientVisit = sd.patient_visit_id
        JOIN ana_verah a ON a.ScheinId = pv.IdSchein
        JOIN CustomDiagnosis c ON c.custom_diagnosis_id = sd.custom_diagnosis_id
        ORDER BY a.PatientId, sd.date, sd.schein_diagnosis_id;
    DROP TEMPORARY TABLE ana_verah;
END //


DELIMITER ;

DELIMITER //

-- The HZV accounting (103 AccountingDataAccess) and the rest of 103's
-- HausarztPlusDataAccess that 005's web methods reach.

-- The ids a list in XML names, into the temporary table HA_Ids: the text (or, with Suffix
-- '/@Attr', the attribute) of each node at Path (a helper of the procedures below).
CREATE PROCEDURE HA_FillIds(IN `Xml` LONGTEXT, IN Path VARCHAR(200), IN Suffix VARCHAR(50))
BEGIN
    DECLARE n INT DEFAULT ExtractValue(COALESCE(`Xml`, ''), CONCAT('count(', Path, ')'));
    DECLARE i INT DEFAULT 1;
    CREATE TEMPORARY TABLE IF NOT EXISTS HA_Ids (Id BIGINT PRIMARY KEY);
    DELETE FROM HA_Ids;
    WHILE i <= n DO
        INSERT IGNORE INTO HA_Ids VALUES (CAST(ExtractValue(`Xml`, CONCAT(Path, '[', i, ']', COALESCE(Suffix, ''))) AS SIGNED));
        SET i = i + 1;
    END WHILE;
END //

-- An account saved; answers its id (103 AccountingDataAccess.cs:70 InsertAccount).
CREATE PROCEDURE ha_insertAccount(IN accountStatus INT, IN accompanyingFile LONGTEXT, IN `year` INT,
    IN `quarter` INT, IN validationDate DATETIME, IN shippingType INT, IN shippingDate DATETIME,
    IN shippingStatus INT, IN accountName VARCHAR(255), IN costCenterID BIGINT, IN careProviderID BIGINT,
    IN identifyingName VARCHAR(100), IN lanr VARCHAR(20), IN transferID VARCHAR(100), IN AccountContent INT,
    IN AccountTransferProtocol LONGBLOB)
BEGIN
    INSERT INTO HA_Account (AccountStatus, AccompanyingFile, Year, Quarter, ValidationDate, ShippingType,
        ShippingDate, ShippingStatus, AccountName, CostCenterID, CareProviderID, IdentifyingName, LANR, TransferID,
        AccountContent, AccountTransferProtocol)
        VALUES (COALESCE(accountStatus, 0), accompanyingFile, COALESCE(`year`, 0), COALESCE(`quarter`, 1), validationDate,
        COALESCE(shippingType, 0), shippingDate, COALESCE(shippingStatus, 0), accountName, costCenterID, careProviderID,
        identifyingName, lanr, transferID, COALESCE(AccountContent, 0), AccountTransferProtocol);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

-- An account's entry (a service accounted); answers its id (AccountingDataAccess.cs:343).
CREATE PROCEDURE ha_insertAccountEntry(IN accountID BIGINT, IN leistungID BIGINT, IN accountType INT, IN icfID BIGINT)
BEGIN
    INSERT INTO HA_AccountEntry (AccountID, LeistungID, AccountType, IcfID)
        VALUES (accountID, leistungID, COALESCE(accountType, 0), icfID);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

-- An entry's CDA document, kept under the entry's key (AccountingDataAccess.cs:399).
CREATE PROCEDURE ha_insertAccountCda(IN accountEntryID BIGINT, IN cdaContent LONGTEXT, IN fileName VARCHAR(255))
BEGIN
    UPDATE HA_AccountEntry e SET e.CdaContent = cdaContent, e.FileName = fileName WHERE e.AccountEntryID = accountEntryID;
END //

-- An account's referral, prescription and diagnosis entries; each answers its id
-- (AccountingDataAccess.cs:150, :197, :239).
CREATE PROCEDURE HA_InsertReferralEntry(IN accountID BIGINT, IN icfID BIGINT, IN TransmissionType INT)
BEGIN
    INSERT INTO HA_ReferralEntry (AccountID, IcfID, TransmissionType) VALUES (accountID, icfID, COALESCE(TransmissionType, 0));
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE HA_InsertPrescriptionEntry(IN accountID BIGINT, IN MedicamentPrescriptionGUID CHAR(36),
    IN TransmissionType INT, IN PrescriptionState INT)
BEGIN
    INSERT INTO HA_PrescriptionEntry (AccountID, MedicamentPrescriptionGUID, TransmissionType, PrescriptionState)
        VALUES (accountID, MedicamentPrescriptionGUID, COALESCE(TransmissionType, 0), PrescriptionState);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

CREATE PROCEDURE HA_InsertDiagnosisEntry(IN accountID BIGINT, IN DiagnosisId BIGINT, IN TransmissionType INT,
    IN DiagnosisCode VARCHAR(20), IN DiagnosisCodeDisplayText VARCHAR(1000), IN DiagnosisCodeSystemName INT,
    IN DiagnosisCustomText VARCHAR(1000), IN DiagnosisDate DATETIME, IN DiagnosisExceptionalCases VARCHAR(1000),
    IN DiagnosisObservationType INT, IN DiagnosisSideLocation INT, IN DiagnosisSureness INT)
BEGIN
    INSERT INTO HA_DiagnosisEntry (AccountID, DiagnosisId, TransmissionType, DiagnosisCode, DiagnosisCodeDisplayText,
        DiagnosisCodeSystemName, DiagnosisCustomText, DiagnosisDate, DiagnosisExceptionalCases, DiagnosisObservationType,
        DiagnosisSideLocation, DiagnosisSureness)
        VALUES (accountID, DiagnosisId, COALESCE(TransmissionType, 0), DiagnosisCode, DiagnosisCodeDisplayText,
        DiagnosisCodeSystemName, DiagnosisCustomText, DiagnosisDate, DiagnosisExceptionalCases, DiagnosisObservationType,
        DiagnosisSideLocation, DiagnosisSureness);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

-- An account deleted with its entries (AccountingDataAccess.cs:129 DeleteAccount).
CREATE PROCEDURE HA_DeleteAccount(IN AccountId BIGINT)
BEGIN
    DELETE FROM HA_AccountEntry WHERE HA_AccountEntry.AccountID = AccountId;
    DELETE FROM HA_ReferralEntry WHERE HA_ReferralEntry.AccountID = AccountId;
    DELETE FROM HA_PrescriptionEntry WHERE HA_PrescriptionEntry.AccountID = AccountId;
    DELETE FROM HA_DiagnosisEntry WHERE HA_DiagnosisEntry.AccountID = AccountId;
    DELETE FROM HA_Account WHERE HA_Account.AccountID = AccountId;
END //

-- The account entries of a Schein's services removed: its services count as not accounted
-- again (AccountingDataAccess.cs:144 DeleteAccountEntries).
CREATE PROCEDURE HA_DeleteAccountEntries(IN ScheinId BIGINT)
BEGIN
    DELETE e FROM HA_AccountEntry e JOIN Leistung l ON l.LeistungId = e.LeistungID WHERE l.ScheinId = ScheinId;
END //

-- The account entries of the services on the IV Scheine of a patient participation removed
-- (100 calls it with the participation a patient's change moved; AccountingDataAccess.cs:486).
CREATE PROCEDURE HA_DeAccountByParticipationId(IN ParticipationId BIGINT)
BEGIN
    DELETE e FROM HA_AccountEntry e JOIN Leistung l ON l.LeistungId = e.LeistungID
        JOIN Schein s ON s.ScheinId = l.ScheinId
        JOIN IvScheinDetail d ON d.IvScheinId = s.ScheinDetailId
        WHERE s.ScheinType = 10 AND d.PatientContractId = ParticipationId;
END //

-- The accounts a filter (029 AccountSearchFilter as XML) names: by id, or by cost center, care
-- provider, contract, quarter and year, name, dispatch day and a service they hold (0, empty or
-- nil matching all); one row an account and entry (AccountingDataAccess.cs:619 SelectAccountsByFilter).
CREATE PROCEDURE ha_selectaccountsbyfilter(IN `filter` LONGTEXT)
BEGIN
    DECLARE f LONGTEXT DEFAULT SUBSTRING(`filter`, LOCATE('<AccountSearchFilter', `filter`));
    DECLARE fAccount BIGINT DEFAULT CAST(NULLIF(ExtractValue(f, '/AccountSearchFilter/AccountID'), '') AS SIGNED);
    DECLARE fCostCenter BIGINT DEFAULT CAST(NULLIF(ExtractValue(f, '/AccountSearchFilter/CostCenterID'), '') AS SIGNED);
    DECLARE fCareProvider BIGINT DEFAULT CAST(NULLIF(ExtractValue(f, '/AccountSearchFilter/CareProviderID'), '') AS SIGNED);
    DECLARE fLeistung BIGINT DEFAULT CAST(NULLIF(ExtractValue(f, '/AccountSearchFilter/LeistungID'), '') AS SIGNED);
    DECLARE fQuarter INT DEFAULT CAST(NULLIF(ExtractValue(f, '/AccountSearchFilter/Quarter'), '') AS SIGNED);
    DECLARE fYear INT DEFAULT CAST(NULLIF(ExtractValue(f, '/AccountSearchFilter/Year'), '') AS SIGNED);
    DECLARE fName VARCHAR(255) DEFAULT NULLIF(ExtractValue(f, '/AccountSearchFilter/AccountName'), '');
    DECLARE fContract VARCHAR(100) DEFAULT NULLIF(ExtractValue(f, '/AccountSearchFilter/IdentifyingContractName'), '');
    DECLARE fDispatch VARCHAR(40) DEFAULT NULLIF(ExtractValue(f, '/AccountSearchFilter/DispatchDate'), '');
    SELECT a.AccountID, a.AccountStatus, a.AccompanyingFile, a.Year, a.Quarter, a.ValidationDate, a.ShippingType,
        a.ShippingDate, a.ShippingStatus, a.AccountName, a.CostCenterID, a.CareProviderID, a.IdentifyingName, a.LANR,
        a.TransferID, a.AccountContent, a.AccountTransferProtocol,
        e.AccountEntryID, e.LeistungID, e.AccountType, e.IcfID, e.CdaContent, e.FileName
        FROM HA_Account a LEFT JOIN HA_AccountEntry e ON e.AccountID = a.AccountID
        WHERE (COALESCE(fAccount, 0) = 0 OR a.AccountID = fAccount)
          AND (COALESCE(fCostCenter, 0) = 0 OR a.CostCenterID = fCostCenter)
          AND (COALESCE(fCareProvider, 0) <= 0 OR a.CareProviderID = fCareProvider)
          AND (COALESCE(fQuarter, 0) = 0 OR a.Quarter = fQuarter)
          AND (COALESCE(fYear, 0) = 0 OR a.Year = fYear)
          AND (fName IS NULL OR a.AccountName = fName)
          AND (fContract IS NULL OR a.IdentifyingName = fContract)
          AND (fDispatch IS NULL OR DATE(a.ShippingDate) = DATE(LEFT(fDispatch, 10)))
          AND (COALESCE(fLeistung, 0) = 0 OR EXISTS (SELECT 1 FROM HA_AccountEntry x WHERE x.AccountID = a.AccountID AND x.LeistungID = fLeistung))
        ORDER BY a.AccountID, e.AccountEntryID;
END //

-- The shipping control's filter choices for a cost center's accounts of a content: the
-- quarters (QuarterYear = year * 10 + quarter), the contracts with their names, and the
-- accounts (AccountingDataAccess.cs:506 GetShippingControlFilter).
CREATE PROCEDURE HA_GetShippingControlFilter(IN CostCenterId BIGINT, IN AccountContent INT)
BEGIN
    SELECT DISTINCT CAST(a.Quarter AS INT) AS Quarter, CAST(a.Year AS INT) AS Year,
        CAST(a.Year * 10 + a.Quarter AS INT) AS QuarterYear
        FROM HA_Account a WHERE a.CostCenterID = CostCenterId AND a.AccountContent = AccountContent
        ORDER BY QuarterYear DESC;
    SELECT DISTINCT a.IdentifyingName,
        COALESCE((SELECT c.ContractName FROM HA_Contract c WHERE c.IdentifyingName = a.IdentifyingName
            ORDER BY c.RevisionValidFrom DESC LIMIT 1), a.IdentifyingName) AS ContractName
        FROM HA_Account a WHERE a.CostCenterID = CostCenterId AND a.AccountContent = AccountContent
          AND a.IdentifyingName IS NOT NULL ORDER BY ContractName;
    SELECT a.AccountID, a.CareProviderID, a.LANR, a.AccountName, a.IdentifyingName,
        CAST(a.Quarter AS INT) AS Quarter, CAST(a.Year AS INT) AS Year
        FROM HA_Account a WHERE a.CostCenterID = CostCenterId AND a.AccountContent = AccountContent
        ORDER BY a.Year DESC, a.Quarter DESC, a.AccountID;
END //

-- The accounting state of services (<LeistungIds><Id>..</Id>..</LeistungIds>): each entry
-- accounting one of them, of the given type when given, with its account's dispatch type and
-- state (AccountingDataAccess.cs:1485 GetLeistungAdditionalAccountingData).
CREATE PROCEDURE HA_GetLeistungAdditionalAccountingData(IN LeistungIds LONGTEXT, IN accountType INT)
BEGIN
    CALL HA_FillIds(LeistungIds, '/LeistungIds/Id', '');
    SELECT e.LeistungID, a.ShippingType, a.AccountStatus, e.AccountType
        FROM HA_AccountEntry e JOIN HA_Ids i ON i.Id = e.LeistungID JOIN HA_Account a ON a.AccountID = e.AccountID
        WHERE accountType IS NULL OR e.AccountType = accountType
        ORDER BY e.LeistungID, e.AccountEntryID;
END //

-- The IV Scheine of past quarters of a cost center (a care provider's and a contract's when
-- given) whose accountable services all stand in an account as accounted (AccountingType 0),
-- closed (Abgerechnet); answers their ids (AccountingDataAccess.cs:2284).
CREATE PROCEDURE HA_CloseAllCompleteAccountedPreQuarterScheine(IN CostCenterId BIGINT, IN CareProviderId BIGINT,
    IN IdentifyingName VARCHAR(100))
BEGIN
    DECLARE quarterStart DATE DEFAULT MAKEDATE(YEAR(CURDATE()), 1) + INTERVAL (QUARTER(CURDATE()) - 1) QUARTER;
    CREATE TEMPORARY TABLE IF NOT EXISTS HA_ClosedScheine (ScheinId BIGINT PRIMARY KEY);
    DELETE FROM HA_ClosedScheine;
    INSERT INTO HA_ClosedScheine
        SELECT s.ScheinId FROM Schein s
            JOIN IvScheinDetail d ON d.IvScheinId = s.ScheinDetailId
            JOIN HA_Patient_Contract p ON p.PartyID = d.PatientContractId
            JOIN HA_CareProvider_Contract c ON c.PartyID = p.CareProvider_ContractID
        WHERE s.ScheinType = 10 AND s.deleted = FALSE AND s.Abgerechnet = FALSE AND s.CreationDate < quarterStart
          AND c.CostCenterID = CostCenterId
          AND (CareProviderId IS NULL OR c.CareProviderId = CareProviderId)
          AND (IdentifyingName IS NULL OR p.IdentifyingName = IdentifyingName)
          AND EXISTS (SELECT 1 FROM Leistung l WHERE l.ScheinId = s.ScheinId AND l.Deleted = FALSE AND l.IsAbrechenbar)
          AND NOT EXISTS (SELECT 1 FROM Leistung l WHERE l.ScheinId = s.ScheinId AND l.Deleted = FALSE AND l.IsAbrechenbar
              AND NOT EXISTS (SELECT 1 FROM HA_AccountEntry e WHERE e.LeistungID = l.LeistungId AND e.AccountType = 0));
    UPDATE Schein s JOIN HA_ClosedScheine c ON c.ScheinId = s.ScheinId SET s.Abgerechnet = TRUE, s.AbrechnungDatum = NOW();
    SELECT ScheinId FROM HA_ClosedScheine ORDER BY ScheinId;
    DROP TEMPORARY TABLE HA_ClosedScheine;
END //

-- The audit's results cached per Schein (<Scheine><ScheinId ScheinId=".." LeistungId=".."
-- ErrorType=".." Type=".." ErrorText=".." FieldName=".."/>..</Scheine>; an element with only a
-- ScheinId marks a Schein audited without errors): each named Schein's cache replaced
-- (AccountingDataAccess.cs:1711 SetCachedDataForScheinIds).
CREATE PROCEDURE HA_SetCachedDataForScheinIds(IN Scheine LONGTEXT)
BEGIN
    DECLARE n INT DEFAULT ExtractValue(COALESCE(Scheine, ''), 'count(/Scheine/ScheinId)');
    DECLARE i INT DEFAULT 1;
    DECLARE p VARCHAR(60);
    CALL HA_FillIds(Scheine, '/Scheine/ScheinId', '/@ScheinId');
    DELETE r FROM HA_AuditCacheResult r JOIN HA_Ids i ON i.Id = r.ScheinId;
    REPLACE INTO HA_AuditCache (ScheinId, CreatedOn) SELECT Id, NOW() FROM HA_Ids;
    WHILE i <= n DO
        SET p = CONCAT('/Scheine/ScheinId[', i, ']/@');
        IF ExtractValue(Scheine, CONCAT(p, 'LeistungId')) <> '' THEN
            INSERT INTO HA_AuditCacheResult (ScheinId, LeistungId, ErrorType, Type, ErrorText, FieldName)
                VALUES (CAST(ExtractValue(Scheine, CONCAT(p, 'ScheinId')) AS SIGNED),
                CAST(ExtractValue(Scheine, CONCAT(p, 'LeistungId')) AS SIGNED),
                CAST(NULLIF(ExtractValue(Scheine, CONCAT(p, 'ErrorType')), '') AS UNSIGNED),
                CAST(NULLIF(ExtractValue(Scheine, CONCAT(p, 'Type')), '') AS UNSIGNED),
                REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(ExtractValue(Scheine, CONCAT(p, 'ErrorText')), '&lt;', '<'),
                    '&gt;', '>'), '&quot;', '"'), '&apos;', ''''), '&amp;', '&'), ExtractValue(Scheine, CONCAT(p, 'FieldName')));
        END IF;
        SET i = i + 1;
    END WHILE;
    SELECT COUNT(*) FROM HA_Ids;
END //

-- The cached audit of Scheine (<Scheine><ScheinId ScheinId=".."/>..</Scheine>): when each was
-- audited, its cached results, and the Scheine with no cache (AccountingDataAccess.cs:1541).
CREATE PROCEDURE HA_GetCachedDataResultsForScheinIds(IN Scheine LONGTEXT)
BEGIN
    CALL HA_FillIds(Scheine, '/Scheine/ScheinId', '/@ScheinId');
    SELECT c.ScheinId, c.CreatedOn FROM HA_AuditCache c JOIN HA_Ids i ON i.Id = c.ScheinId ORDER BY c.ScheinId;
    SELECT r.ScheinId, r.LeistungId, r.ErrorType, r.Type, COALESCE(r.ErrorText, '') AS ErrorText,
        COALESCE(r.FieldName, '') AS Fieldname
        FROM HA_AuditCacheResult r JOIN HA_AuditCache c ON c.ScheinId = r.ScheinId JOIN HA_Ids i ON i.Id = r.ScheinId
        ORDER BY r.ScheinId, r.Id;
    SELECT i.Id AS ScheinId FROM HA_Ids i WHERE NOT EXISTS (SELECT 1 FROM HA_AuditCache c WHERE c.ScheinId = i.Id)
        ORDER BY i.Id;
END //

-- A Schein's cached audit removed (AccountingDataAccess.cs:1765 DeleteCachedDataResultsForScheinId).
CREATE PROCEDURE HA_DeleteCachedDataForScheinId(IN ScheinId BIGINT)
BEGIN
    DELETE FROM HA_AuditCacheResult WHERE HA_AuditCacheResult.ScheinId = ScheinId;
    DELETE FROM HA_AuditCache WHERE HA_AuditCache.ScheinId = ScheinId;
END //

-- The preventive-therapy mark of a contract's IV Scheine, which the audit sets before it runs
-- for contracts with software function ABRG921 (103 ContractDataAccess.cs:667). The code gives
-- no rule for the mark; plainest reading: the open (not accounted) IV Scheine of the contract's
-- participations whose mark is unset get it set to false, so the audit reads a set value and a
-- mark set by hand stays.
CREATE PROCEDURE HA_CheckPreventiveTherapy(IN IdentifyingName VARCHAR(100))
BEGIN
    UPDATE IvScheinDetail d JOIN Schein s ON s.ScheinDetailId = d.IvScheinId AND s.ScheinType = 10
        JOIN HA_Patient_Contract p ON p.PartyID = d.PatientContractId
        SET d.PreventiveTherapy = FALSE
        WHERE p.IdentifyingName = IdentifyingName AND s.Abgerechnet = FALSE AND s.deleted = FALSE
          AND d.PreventiveTherapy IS NULL;
END //

-- The service codes each contract allows beside its fee annex, valid on a day and of a
-- contract when given (103 HausarztPlusDataAccess.cs:94 GetHA_ZifferWhitelist).
CREATE PROCEDURE HA_GetZiffernWhitelist(IN DateToCheck DATETIME, IN Contract_Identifyingname VARCHAR(100))
BEGIN
    SELECT w.Contract_Identifyingname, w.Ziffer FROM HA_ZiffernWhitelist w
        WHERE (Contract_Identifyingname IS NULL OR w.Contract_Identifyingname = Contract_Identifyingname)
          AND (DateToCheck IS NULL OR ((w.ValidFrom IS NULL OR w.ValidFrom <= DateToCheck)
              AND (w.ValidUntil IS NULL OR w.ValidUntil >= DateToCheck)))
        ORDER BY w.Contract_Identifyingname, w.Ziffer;
END //

-- A patient's case separation day in a cost center: the last record entry of the HZV case
-- separation kind (029 SystemEntryType.HaFalltrennung, 387) there
-- (103 HausarztPlusDataAccess.cs:246 GetFalltrennungsdatum).
CREATE PROCEDURE HA_GetFalltrennungsdatum(IN PatientId BIGINT, IN CostCenterId BIGINT)
BEGIN
    SELECT MAX(e.TimeInserted) FROM PatientRecordEntry e JOIN EntryType t ON t.IdEntryType = e.IdEntryType
        WHERE t.SystemType = 387 AND e.PatientID = PatientId AND (e.CostCenterId IS NULL OR e.CostCenterId = CostCenterId);
END //

-- The patient participations of a cost center (a care provider's, a contract's when given) in
-- the states asked for (active within StartDate..EndDate, cancelled, requested, declined; none
-- asked: all), with patient and care provider (103 HausarztPlusDataAccess.cs:270). A physician
-- change requested has no column of its own and selects no state.
CREATE PROCEDURE HA_GetPatientParticipationsByFilter(IN StartDate DATETIME, IN EndDate DATETIME,
    IN IdentifyingName VARCHAR(100), IN CareProviderId BIGINT, IN CostCenterId BIGINT, IN Active BOOLEAN,
    IN Cancelled BOOLEAN, IN Requested BOOLEAN, IN Declined BOOLEAN, IN PhysicianAlternationRequested BOOLEAN)
BEGIN
    DECLARE anyState BOOLEAN DEFAULT COALESCE(Active, FALSE) OR COALESCE(Cancelled, FALSE)
        OR COALESCE(Requested, FALSE) OR COALESCE(Declined, FALSE);
    SELECT p.PartyID AS PatientParticipationID, p.PatientId AS PatientID, p.IdentifyingName,
        COALESCE((SELECT k.ContractName FROM HA_Contract k WHERE k.IdentifyingName = p.IdentifyingName
            ORDER BY k.RevisionValidFrom DESC LIMIT 1), p.IdentifyingName) AS ContractName,
        p.ParticipationRequested, p.ParticipationFrom, p.ParticipationUntil, p.DirectActivation,
        c.CareProviderId AS CareProviderID, cp.Name AS CPName, c.ParticipationFrom AS CareProviderParticipationFrom,
        COALESCE(pt.BirthDate, '') AS Birthdate
        FROM HA_Patient_Contract p JOIN HA_CareProvider_Contract c ON c.PartyID = p.CareProvider_ContractID
        LEFT JOIN SecCareProvider cp ON cp.PartyID = c.CareProviderId
        LEFT JOIN Patient pt ON pt.PatientID = p.PatientId
        WHERE p.Deleted IS NULL AND c.Deleted IS NULL AND c.CostCenterID = CostCenterId
          AND (CareProviderId IS NULL OR CareProviderId <= 0 OR c.CareProviderId = CareProviderId)
          AND (IdentifyingName IS NULL OR IdentifyingName = '' OR p.IdentifyingName = IdentifyingName)
          AND (NOT anyState
            OR (Active AND p.ParticipationDeclined IS NULL AND p.ParticipationFrom IS NOT NULL
                AND (EndDate IS NULL OR p.ParticipationFrom <= EndDate)
                AND (p.ParticipationUntil IS NULL OR StartDate IS NULL OR p.ParticipationUntil >= StartDate))
            OR (Cancelled AND (p.PatientCancellationDate IS NOT NULL OR p.ParticipationCancelledBy IS NOT NULL
                OR (p.ParticipationUntil IS NOT NULL AND (StartDate IS NULL OR p.ParticipationUntil >= StartDate)
                    AND (EndDate IS NULL OR p.ParticipationUntil <= EndDate))))
            OR (Requested AND p.ParticipationRequested IS NOT NULL AND p.ParticipationFrom IS NULL AND p.ParticipationDeclined IS NULL)
            OR (Declined AND p.ParticipationDeclined IS NOT NULL))
        ORDER BY pt.Name, pt.FirstName, p.PatientId, p.PartyID;
END //

-- Whether a participation declaration's sendings hold a declaration (a record entry): the ids
-- of the named participations (<PatientParticipations><PatientParticipationId>..) that have one
-- (103 HausarztPlusDataAccess.cs:975 CheckExistingTeilnahmeerklaerungOfPatientParticipation).
CREATE PROCEDURE HA_CheckExistingOfTeilnahmeerklaerung(IN PatientParticipations LONGTEXT)
BEGIN
    CALL HA_FillIds(PatientParticipations, '/PatientParticipations/PatientParticipationId', '');
    SELECT i.Id FROM HA_Ids i WHERE EXISTS (SELECT 1 FROM HA_PatientParticipationSendInfo s
        WHERE s.PatientParticipationId = i.Id AND s.PatientRecordId IS NOT NULL) ORDER BY i.Id;
END //

-- Whether a record entry (a declaration) was sent: a sending of it in state sent (3)
-- (103 HausarztPlusDataAccess.cs:1020 CheckPatientRecordEntryWasSent).
CREATE PROCEDURE HA_CheckPatientRecordWasSent(IN PatientRecordId BIGINT)
BEGIN
    DECLARE sent BOOLEAN DEFAULT EXISTS (SELECT 1 FROM HA_PatientParticipationSendInfo s
        WHERE s.PatientRecordId = PatientRecordId AND s.SendState = 3);
    SELECT sent;
END //

-- Whether a patient had a diagnosis code as suspected (FK6003 4, 029 DiagnosticSureness
-- SuspicionOf) in a quarter before the one of Date: 049 warns (ABRD887) when a suspicion is
-- carried on (103 HausarztPlusDataAccess.cs:1436 CheckSuspectedDiagnosis).
CREATE PROCEDURE HA_CheckSuspectedDiagnosis(IN PatientId BIGINT, IN DiagnosisCode VARCHAR(20), IN `Date` DATETIME)
BEGIN
    DECLARE quarterStart DATE DEFAULT MAKEDATE(YEAR(`Date`), 1) + INTERVAL (QUARTER(`Date`) - 1) QUARTER;
    DECLARE found BOOLEAN DEFAULT EXISTS (SELECT 1 FROM ScheinDiagnosis d
        JOIN CustomDiagnosis c ON c.custom_diagnosis_id = d.custom_diagnosis_id
        JOIN PatientVisit v ON v.IdPatientVisit = d.patient_visit_id
        JOIN Schein s ON s.ScheinId = v.IdSchein
        WHERE s.PatientId = PatientId AND s.deleted = FALSE AND d.FK6003 = 4 AND c.fk6001 = DiagnosisCode
          AND COALESCE(d.`date`, v.StartTime) < quarterStart);
    SELECT found;
END //

-- The days a patient has been unable to work up to StartAt: from the first work incapacity
-- record entry (029 SystemEntryType Arbeitsunfaehigkeit 36/37, Au 66,
-- BescheinigungInArbeitsunfaehigkeit 103) within the year before StartAt, counted inclusively;
-- 0 without one. The code gives no rule beyond its name and 041's check (more than 42 days);
-- this is the plainest reading (103 HausarztPlusDataAccess.cs:1602 GetPatientIllnessTime).
CREATE PROCEDURE HA_GetPatientIllnessTime(IN PatientId BIGINT, IN StartAt DATETIME)
BEGIN
    DECLARE firstDay DATE;
    SELECT MIN(DATE(e.TimeInserted)) INTO firstDay FROM PatientRecordEntry e
        JOIN EntryType t ON t.IdEntryType = e.IdEntryType
        WHERE e.PatientID = PatientId AND t.SystemType IN (36, 37, 66, 103)
          AND e.TimeInserted <= StartAt AND e.TimeInserted > StartAt - INTERVAL 1 YEAR;
    SELECT CAST(COALESCE(DATEDIFF(StartAt, firstDay) + 1, 0) AS INT) AS DaysOfIllness;
END //

-- The patients of a cost center insured under a membership number (their cards' MembershipID):
-- the PTV import's match (103 HausarztPlusDataAccess.cs:1622 CheckForPatientPTV).
CREATE PROCEDURE HA_CheckForPatientPTV(IN CostCenterId BIGINT, IN MemberShipId VARCHAR(50))
BEGIN
    SELECT DISTINCT p.PatientID FROM Patient p JOIN KVK k ON k.PatientID = p.PatientID
        WHERE k.MembershipID = MemberShipId AND (p.CostCenterId = CostCenterId OR k.CostCenterID = CostCenterId)
        ORDER BY p.PatientID;
END //

-- The patients of a cost center taking part in a contract on a day, with the care provider and
-- LANR of the participation (103 HausarztPlusDataAccess.cs:1645 GetAllPatientWithParticipations).
CREATE PROCEDURE HA_GetPatientsWithContractParticipation(IN CostCenterId BIGINT, IN IdentifyingName VARCHAR(100),
    IN `Date` DATETIME)
BEGIN
    SELECT p.PatientId AS PatientID, c.CareProviderId AS CareProviderID, c.LANR
        FROM HA_Patient_Contract p JOIN HA_CareProvider_Contract c ON c.PartyID = p.CareProvider_ContractID
        WHERE p.Deleted IS NULL AND c.Deleted IS NULL AND p.ParticipationDeclined IS NULL
          AND c.CostCenterID = CostCenterId AND p.IdentifyingName = IdentifyingName
          AND p.ParticipationFrom IS NOT NULL AND DATE(p.ParticipationFrom) <= DATE(`Date`)
          AND (p.ParticipationUntil IS NULL OR DATE(p.ParticipationUntil) >= DATE(`Date`))
        ORDER BY p.PatientId;
END //

-- The codes a list in XML names, into the temporary table HA_Codes: the text of each node at
-- Path (a helper of the procedures below).
CREATE PROCEDURE HA_FillCodes(IN `Xml` LONGTEXT, IN Path VARCHAR(200))
BEGIN
    DECLARE n INT DEFAULT ExtractValue(COALESCE(`Xml`, ''), CONCAT('count(', Path, ')'));
    DECLARE i INT DEFAULT 1;
    CREATE TEMPORARY TABLE IF NOT EXISTS HA_Codes (Code VARCHAR(100) PRIMARY KEY);
    DELETE FROM HA_Codes;
    WHILE i <= n DO
        INSERT IGNORE INTO HA_Codes VALUES (TRIM(ExtractValue(`Xml`, CONCAT(Path, '[', i, ']'))));
        SET i = i + 1;
    END WHILE;
END //

-- The contracts a list names (<IdentifyingNames><IdentifyingName V="contract's name">..), each
-- with its name, into the temporary table HA_ContractList; the name is the element's text, or
-- its first Name element's where it has one (a helper of the advice procedures below).
CREATE PROCEDURE HA_FillContractList(IN `Xml` LONGTEXT)
BEGIN
    DECLARE n INT DEFAULT ExtractValue(COALESCE(`Xml`, ''), 'count(/IdentifyingNames/IdentifyingName)');
    DECLARE i INT DEFAULT 1;
    DECLARE p VARCHAR(100);
    CREATE TEMPORARY TABLE IF NOT EXISTS HA_ContractList (IdentifyingName VARCHAR(100) PRIMARY KEY, ContractName VARCHAR(255));
    DELETE FROM HA_ContractList;
    WHILE i <= n DO
        SET p = CONCAT('/IdentifyingNames/IdentifyingName[', i, ']');
        INSERT IGNORE INTO HA_ContractList VALUES (
            IF(ExtractValue(`Xml`, CONCAT('count(', p, '/Name)')) > 0, TRIM(ExtractValue(`Xml`, CONCAT(p, '/Name[1]'))),
                TRIM(ExtractValue(`Xml`, CONCAT(p, '/text()')))),
            ExtractValue(`Xml`, CONCAT(p, '/@V')));
        SET i = i + 1;
    END WHILE;
END //

-- A patient's services of a contract that the audit compares with (103 AccountingDataAccess.cs:1362
-- GetHistoricLeistungen): the services on the patient's IV Scheine of the contract at the cost
-- center from the start of the quarter a year back on, and those of the codes IncludeCyphers
-- names (<IncludedCyphers><Cypher>..) at any date; the codes ExcludeZiffern names
-- (<ExcludedLeistungen><Ziffer>..) left out.
CREATE PROCEDURE HA_GetHistoricLeistungen(IN PatientId BIGINT, IN CostCenterId BIGINT, IN IdentifyingName VARCHAR(100),
    IN ExcludeZiffern LONGTEXT, IN IncludeCyphers LONGTEXT)
BEGIN
    DECLARE since DATE DEFAULT MAKEDATE(YEAR(CURDATE()), 1) + INTERVAL (QUARTER(CURDATE()) - 5) QUARTER;
    CALL HA_FillCodes(IncludeCyphers, '/IncludedCyphers/Cypher');
    CREATE TEMPORARY TABLE IF NOT EXISTS HA_IncludedCodes (Code VARCHAR(100) PRIMARY KEY);
    DELETE FROM HA_IncludedCodes;
    INSERT INTO HA_IncludedCodes SELECT Code FROM HA_Codes;
    CALL HA_FillCodes(ExcludeZiffern, '/ExcludedLeistungen/Ziffer');
    SELECT l.LeistungId AS leistungid, l.FK5001 AS fk5001, l.VergabeDatum AS vergabedatum,
        COALESCE(l.Leistungstext, '') AS ziffertext, l.Anzahl, NULL AS gruppenposition, l.IsAbrechenbar
        FROM Leistung l JOIN Schein s ON s.ScheinId = l.ScheinId
        JOIN IvScheinDetail d ON d.IvScheinId = s.ScheinDetailId
        JOIN HA_Patient_Contract p ON p.PartyID = d.PatientContractId
        JOIN HA_CareProvider_Contract c ON c.PartyID = p.CareProvider_ContractID
        WHERE s.PatientId = PatientId AND s.ScheinType = 10 AND s.deleted = FALSE AND l.Deleted = FALSE
          AND c.CostCenterID = CostCenterId AND (IdentifyingName IS NULL OR p.IdentifyingName = IdentifyingName)
          AND l.FK5001 NOT IN (SELECT Code FROM HA_Codes)
          AND (l.VergabeDatum >= since OR l.FK5001 IN (SELECT Code FROM HA_IncludedCodes))
        ORDER BY l.VergabeDatum, l.LeistungId;
END //

-- The IV Scheine of the quarter of Until (created from its start up to Until) of the contracts
-- named, at a cost center (of a care provider when given), with their patients: the rows the
-- advice procedures below select from (a helper; temporary table HA_AdviceSchein).
CREATE PROCEDURE HA_FillAdviceScheine(IN CostCenterId BIGINT, IN CareProviderId BIGINT, IN `Until` DATETIME)
BEGIN
    DECLARE quarterStart DATE DEFAULT MAKEDATE(YEAR(`Until`), 1) + INTERVAL (QUARTER(`Until`) - 1) QUARTER;
    CREATE TEMPORARY TABLE IF NOT EXISTS HA_AdviceSchein (ScheinId BIGINT PRIMARY KEY, PatientId BIGINT,
        IdentifyingName VARCHAR(100), CreationDate DATETIME);
    DELETE FROM HA_AdviceSchein;
    INSERT IGNORE INTO HA_AdviceSchein SELECT s.ScheinId, s.PatientId, p.IdentifyingName, s.CreationDate FROM Schein s
        JOIN IvScheinDetail d ON d.IvScheinId = s.ScheinDetailId
        JOIN HA_Patient_Contract p ON p.PartyID = d.PatientContractId
        JOIN HA_CareProvider_Contract c ON c.PartyID = p.CareProvider_ContractID
        JOIN HA_ContractList l ON l.IdentifyingName = p.IdentifyingName
        WHERE s.ScheinType = 10 AND s.deleted = FALSE AND c.CostCenterID = CostCenterId
          AND (CareProviderId IS NULL OR c.CareProviderId = CareProviderId)
          AND s.CreationDate >= quarterStart AND s.CreationDate <= `Until`;
END //

-- The accounting's advice of a missing doctor-patient contact (103 AccountingDataAccess.cs:1922):
-- the IV Scheine of the quarter of Until of the contracts named (<IdentifyingNames>
-- <IdentifyingName V=".."><Name>..</Name><Ziffer>..</Ziffer>..) that hold no service but of the
-- codes listed for their contract (those that are no contact).
CREATE PROCEDURE HA_GetAccountingDoctorPatientContactAdviceData(IN CostCenterId BIGINT, IN CareProviderId BIGINT,
    IN IdentifyingNames LONGTEXT, IN `Until` DATETIME)
BEGIN
    DECLARE n INT DEFAULT ExtractValue(COALESCE(IdentifyingNames, ''), 'count(/IdentifyingNames/IdentifyingName)');
    DECLARE i INT DEFAULT 1;
    DECLARE j INT;
    DECLARE m INT;
    DECLARE p VARCHAR(100);
    CREATE TEMPORARY TABLE IF NOT EXISTS HA_NoContactCode (IdentifyingName VARCHAR(100), Ziffer VARCHAR(50),
        PRIMARY KEY (IdentifyingName, Ziffer));
    DELETE FROM HA_NoContactCode;
    WHILE i <= n DO
        SET p = CONCAT('/IdentifyingNames/IdentifyingName[', i, ']');
        SET m = ExtractValue(IdentifyingNames, CONCAT('count(', p, '/Ziffer)'));
        SET j = 1;
        WHILE j <= m DO
            INSERT IGNORE INTO HA_NoContactCode VALUES (TRIM(ExtractValue(IdentifyingNames, CONCAT(p, '/Name[1]'))),
                TRIM(ExtractValue(IdentifyingNames, CONCAT(p, '/Ziffer[', j, ']'))));
            SET j = j + 1;
        END WHILE;
        SET i = i + 1;
    END WHILE;
    CALL HA_FillContractList(IdentifyingNames);
    CALL HA_FillAdviceScheine(CostCenterId, CareProviderId, `Until`);
    SELECT l.ContractName AS Description, pt.BirthDate, pt.FirstName, a.PatientId, pt.Name, a.CreationDate, a.ScheinId
        FROM HA_AdviceSchein a JOIN HA_ContractList l ON l.IdentifyingName = a.IdentifyingName
        LEFT JOIN Patient pt ON pt.PatientID = a.PatientId
        WHERE NOT EXISTS (SELECT 1 FROM Leistung x WHERE x.ScheinId = a.ScheinId AND x.Deleted = FALSE
            AND NOT EXISTS (SELECT 1 FROM HA_NoContactCode z WHERE z.IdentifyingName = a.IdentifyingName AND z.Ziffer = x.FK5001))
        ORDER BY pt.Name, pt.FirstName, a.ScheinId;
END //

-- The accounting's advice for the chronic flat rate (P3, ABRD940) that needs a coded diagnosis
-- (103 AccountingDataAccess.cs:1993): the IV Scheine of the quarter of Until of the contracts
-- named (<IdentifyingNames><IdentifyingName V="..">..) that hold no diagnosis. The code gives
-- no further rule; this is the plainest reading of its names.
CREATE PROCEDURE HA_GetAccountingHIBDiagnosisP3AdviceData(IN CostCenterId BIGINT, IN CareProviderId BIGINT,
    IN IdentifyingNames LONGTEXT, IN `Until` DATETIME)
BEGIN
    CALL HA_FillContractList(IdentifyingNames);
    CALL HA_FillAdviceScheine(CostCenterId, CareProviderId, `Until`);
    SELECT l.ContractName AS Description, pt.BirthDate, pt.FirstName, a.PatientId, pt.Name, a.CreationDate, a.ScheinId
        FROM HA_AdviceSchein a JOIN HA_ContractList l ON l.IdentifyingName = a.IdentifyingName
        LEFT JOIN Patient pt ON pt.PatientID = a.PatientId
        WHERE NOT EXISTS (SELECT 1 FROM ScheinDiagnosis d JOIN PatientVisit v ON v.IdPatientVisit = d.patient_visit_id
            WHERE v.IdSchein = a.ScheinId)
        ORDER BY pt.Name, pt.FirstName, a.ScheinId;
END //

-- The multimorbidity (P4) information of the accounting (103 AccountingDataAccess.cs:1873): the
-- IV Scheine of the quarter of Until of the contracts of software function ABRD966
-- (MultiMorbiType 0) and of ABRD1546 (2), each with its patient, quarter and count of services.
-- The code gives no further rule; this is the plainest reading of its names.
CREATE PROCEDURE HA_GetMultiMorbiInformationData(IN CostCenterId BIGINT, IN ABRD966IdentifyingNames LONGTEXT,
    IN ABRD1546IdentifyingNames LONGTEXT, IN `Until` DATETIME)
BEGIN
    CREATE TEMPORARY TABLE IF NOT EXISTS HA_MorbiSchein (ScheinId BIGINT, PatientId BIGINT, IdentifyingName VARCHAR(100),
        CreationDate DATETIME, MultiMorbiType INT);
    DELETE FROM HA_MorbiSchein;
    CALL HA_FillContractList(ABRD966IdentifyingNames);
    CALL HA_FillAdviceScheine(CostCenterId, NULL, `Until`);
    INSERT INTO HA_MorbiSchein SELECT ScheinId, PatientId, IdentifyingName, CreationDate, 0 FROM HA_AdviceSchein;
    CALL HA_FillContractList(ABRD1546IdentifyingNames);
    CALL HA_FillAdviceScheine(CostCenterId, NULL, `Until`);
    INSERT INTO HA_MorbiSchein SELECT ScheinId, PatientId, IdentifyingName, CreationDate, 2 FROM HA_AdviceSchein;
    SELECT m.PatientId AS PatientID, m.IdentifyingName, CAST(YEAR(m.CreationDate) AS INT) AS Year,
        CAST(QUARTER(m.CreationDate) AS INT) AS Quarter, m.ScheinId, pt.Name AS PatientName, pt.FirstName AS PatientFirstName,
        pt.BirthDate AS PatientBirthDate, pt.PatientNumber, m.MultiMorbiType,
        CAST((SELECT COUNT(*) FROM Leistung l WHERE l.ScheinId = m.ScheinId AND l.Deleted = FALSE) AS INT) AS SpecialCypherCount
        FROM HA_MorbiSchein m LEFT JOIN Patient pt ON pt.PatientID = m.PatientId
        ORDER BY m.MultiMorbiType, pt.Name, pt.FirstName, m.ScheinId;
    DROP TEMPORARY TABLE HA_MorbiSchein;
END //

-- Everything the audit of services needs in one call (103 AccountingDataAccess.cs:1046
-- GetAccountingData), in the order its reader reads: the services, their Scheine, the Scheine's
-- IV parts, the patients, their cards, the patient participations and the care providers'
-- participations they stand under, the patients' earlier services (from the start of the
-- quarter a year back, the codes ExcludeZiffern names left out), the Scheine's diagnoses, their
-- permanent diagnoses, and each Schein diagnosis's care provider. The Scheine are those of the
-- services (<LeistungIds><Id>..) and Scheine (<Schein><ScheinId>..) named; with neither, the
-- open IV Scheine of the cost center's participations (a care provider's, a contract's, a
-- patient's when given) created since that quarter, with all their services.
CREATE PROCEDURE HA_GetAccountingData(IN CostCenterId BIGINT, IN CareProviderId BIGINT, IN PatientId BIGINT,
    IN IdentifyingName VARCHAR(100), IN LeistungIds LONGTEXT, IN DiagnoseIdentifyingNames LONGTEXT,
    IN ScheinIds LONGTEXT, IN ExcludeZiffern LONGTEXT)
BEGIN
    DECLARE since DATE DEFAULT MAKEDATE(YEAR(CURDATE()), 1) + INTERVAL (QUARTER(CURDATE()) - 5) QUARTER;
    CREATE TEMPORARY TABLE IF NOT EXISTS HA_AccLeistung (LeistungId BIGINT PRIMARY KEY);
    CREATE TEMPORARY TABLE IF NOT EXISTS HA_AccSchein (ScheinId BIGINT PRIMARY KEY);
    CREATE TEMPORARY TABLE IF NOT EXISTS HA_AccPatient (PatientId BIGINT PRIMARY KEY);
    DELETE FROM HA_AccLeistung; DELETE FROM HA_AccSchein; DELETE FROM HA_AccPatient;
    CALL HA_FillIds(LeistungIds, '/LeistungIds/Id', '');
    INSERT INTO HA_AccLeistung SELECT Id FROM HA_Ids;
    CALL HA_FillIds(ScheinIds, '/Schein/ScheinId', '');
    INSERT IGNORE INTO HA_AccSchein SELECT Id FROM HA_Ids;
    INSERT IGNORE INTO HA_AccSchein SELECT l.ScheinId FROM Leistung l JOIN HA_AccLeistung a ON a.LeistungId = l.LeistungId;
    IF NOT EXISTS (SELECT 1 FROM HA_AccSchein) THEN
        INSERT IGNORE INTO HA_AccSchein SELECT s.ScheinId FROM Schein s
            JOIN IvScheinDetail d ON d.IvScheinId = s.ScheinDetailId
            JOIN HA_Patient_Contract p ON p.PartyID = d.PatientContractId
            JOIN HA_CareProvider_Contract c ON c.PartyID = p.CareProvider_ContractID
            WHERE s.ScheinType = 10 AND s.deleted = FALSE AND s.Abgerechnet = FALSE AND s.CreationDate >= since
              AND c.CostCenterID = CostCenterId
              AND (CareProviderId IS NULL OR CareProviderId <= 0 OR c.CareProviderId = CareProviderId)
              AND (IdentifyingName IS NULL OR IdentifyingName = '' OR p.IdentifyingName = IdentifyingName)
              AND (PatientId IS NULL OR PatientId <= 0 OR s.PatientId = PatientId);
        INSERT IGNORE INTO HA_AccLeistung SELECT l.LeistungId FROM Leistung l JOIN HA_AccSchein a ON a.ScheinId = l.ScheinId
            WHERE l.Deleted = FALSE;
    END IF;
    INSERT IGNORE INTO HA_AccPatient SELECT s.PatientId FROM Schein s JOIN HA_AccSchein a ON a.ScheinId = s.ScheinId;
    SELECT l.* FROM Leistung l JOIN HA_AccLeistung a ON a.LeistungId = l.LeistungId ORDER BY l.VergabeDatum, l.LeistungId;
    SELECT s.* FROM ScheinRow s JOIN HA_AccSchein a ON a.ScheinId = s.ScheinId ORDER BY s.ScheinId;
    SELECT d.IvScheinId, d.PatientContractId, d.SciphoxCompatibleGUID, d.CareProviderSwap, d.FollowUpExamination,
        COALESCE(d.LANR, '') AS LANR, d.AccidentAttribute, COALESCE(d.RefererLANr, '') AS RefererLANr,
        COALESCE(d.RefererBSNR, '') AS RefererBSNR, d.PreventiveTherapy
        FROM IvScheinDetail d JOIN Schein s ON s.ScheinDetailId = d.IvScheinId AND s.ScheinType = 10
        JOIN HA_AccSchein a ON a.ScheinId = s.ScheinId ORDER BY s.ScheinId;
    SELECT p.* FROM Patient p JOIN HA_AccPatient a ON a.PatientId = p.PatientID ORDER BY p.PatientID;
    SELECT DISTINCT k.* FROM KVK k JOIN Schein s ON s.KvkId = k.KVKID JOIN HA_AccSchein a ON a.ScheinId = s.ScheinId
        ORDER BY k.KVKID;
    SELECT p.*, c.CareProviderId, c.CostCenterID AS CostCenterId FROM HA_Patient_Contract p
        JOIN HA_AccPatient a ON a.PatientId = p.PatientId
        LEFT JOIN HA_CareProvider_Contract c ON c.PartyID = p.CareProvider_ContractID
        WHERE p.Deleted IS NULL ORDER BY p.PatientId, p.PartyID;
    SELECT DISTINCT c.* FROM HA_CareProvider_Contract c JOIN HA_Patient_Contract p ON p.CareProvider_ContractID = c.PartyID
        JOIN HA_AccPatient a ON a.PatientId = p.PatientId WHERE c.Deleted IS NULL ORDER BY c.PartyID;
    CALL HA_FillCodes(ExcludeZiffern, '/ExcludedLeistungen/Ziffer');
    SELECT l.* FROM Leistung l JOIN Schein s ON s.ScheinId = l.ScheinId JOIN HA_AccPatient a ON a.PatientId = s.PatientId
        WHERE s.ScheinType = 10 AND s.deleted = FALSE AND l.Deleted = FALSE AND l.VergabeDatum >= since
          AND l.LeistungId NOT IN (SELECT LeistungId FROM HA_AccLeistung) AND l.FK5001 NOT IN (SELECT Code FROM HA_Codes)
        ORDER BY l.VergabeDatum, l.LeistungId;
    SELECT v.IdSchein AS ScheinId, sd.schein_diagnosis_id, sd.date AS schein_date, sd.patient_visit_id, sd.mandator_id,
        sd.FK6003 AS schein_FK6003, sd.FK6004 AS schein_FK6004, sd.FK6006 AS schein_FK6006,
        sd.FK6008 AS schein_FK6008, sd.continuous, sd.IsRelevant AS schein_IsRelevant,
        c.custom_diagnosis_id, c.custom_diagnosis_text, c.FK6003, c.FK6004, c.FK6006, c.FK6008,
        c.patient_nr, c.schein_id, c.create_date, COALESCE(c.fk6001, '') AS fk6001,
        COALESCE(c.fk6100, '') AS fk6100, COALESCE(c.fk6103, '') AS fk6103,
        COALESCE(c.fk6126, '') AS fk6126, COALESCE(c.fk6127, '') AS fk6127,
        COALESCE(c.fk6128, '') AS fk6128, COALESCE(c.fk6129, '') AS fk6129,
        COALESCE(c.fk6130, '') AS fk6130, COALESCE(c.fk6131, '') AS fk6131,
        COALESCE(c.fk6132, '') AS fk6132, COALESCE(c.fk6133, '') AS fk6133,
        c.accountable_diagnosis, COALESCE(c.AmbulantCodingConventions, '') AS AmbulantCodingConventions
        FROM ScheinDiagnosis sd JOIN PatientVisit v ON v.IdPatientVisit = sd.patient_visit_id
        JOIN HA_AccSchein a ON a.ScheinId = v.IdSchein
        JOIN CustomDiagnosis c ON c.custom_diagnosis_id = sd.custom_diagnosis_id
        ORDER BY sd.date, sd.schein_diagnosis_id;
    SELECT cs.ContinuousDiagnosisScheinId, cs.ScheinId AS ContinuousDiagnosisScheinScheinId,
        cs.Date AS ContinuousDiagnosisScheinDate, cs.FK3674 AS ContinuousDiagnosisScheinFK3674,
        cs.FK3675 AS ContinuousDiagnosisScheinFK3675, cs.FK3676 AS ContinuousDiagnosisScheinFK3676,
        cs.FK3677 AS ContinuousDiagnosisScheinFK3677, cs.IsRelevant AS ContinuousDiagnosisScheinIsRelevant,
        d.continuous_diagnosis_id, d.FK3673, d.FK3674, d.FK3675, d.FK3676, d.FK3677, d.date,
        d.patient_nr, d.PermanentlyAcctable, c.custom_diagnosis_id, c.custom_diagnosis_text,
        c.FK6003, c.FK6004, c.FK6006, c.FK6008, c.patient_nr AS custom_patient_nr, c.schein_id,
        c.mandator_id, c.create_date, c.fk6001, c.fk6100, c.fk6103, c.fk6126, c.fk6127, c.fk6128,
        c.fk6129, c.fk6130, c.fk6131, c.fk6132, c.fk6133, c.accountable_diagnosis,
        c.AmbulantCodingConventions
        FROM ContinuousDiagnosisSchein cs JOIN HA_AccSchein a ON a.ScheinId = cs.ScheinId
        JOIN ContinuousDiagnosis d ON d.continuous_diagnosis_id = cs.continuous_diagnosis_id
        JOIN CustomDiagnosis c ON c.custom_diagnosis_id = d.custom_diagnosis_id
        ORDER BY cs.Date, cs.ContinuousDiagnosisScheinId;
    SELECT sd.schein_diagnosis_id AS diagnosisid, sd.mandator_id AS careproviderid, FALSE AS ispermanent
        FROM ScheinDiagnosis sd JOIN PatientVisit v ON v.IdPatientVisit = sd.patient_visit_id
        JOIN HA_AccSchein a ON a.ScheinId = v.IdSchein ORDER BY sd.schein_diagnosis_id;
END //


-- ---------------------------------------------------------------------------------------
-- Analyses (104's AnalysesService over 103 DataAccessAnalyses): the time
-- profile, the prescription and RGV statistics with the RGV reference data, the OBVINOR
-- documents. As the other analyses: a care provider left out or not above 0 does not restrict.

-- A service's test minutes (Pruefzeit) by its EBM number of a master file valid on its day (the
-- cost center's own numbers too), in the unit the catalogue gives (029 Zeiteinheit: 1 seconds,
-- 2 minutes, 3 hours), counted when the number's profile (029 Profilart, stored as its number)
-- is 3 (day and quarter profile) or, for the quarter profile, 2.
CREATE FUNCTION ANA_TestMinutes(code VARCHAR(20), day DATETIME, costCenterId BIGINT, quarter BOOLEAN)
    RETURNS DOUBLE READS SQL DATA
    RETURN COALESCE((SELECT CASE g.Pruefzeiteinheit WHEN '1' THEN g.Pruefzeitangabe / 60
            WHEN '3' THEN g.Pruefzeitangabe * 60 ELSE g.Pruefzeitangabe END
        FROM EBM_Gebuehrennummer g JOIN EBM_Stammdatei d ON d.Stammdatei_ID = g.Stammdatei_ID
        WHERE g.Gebuehrenziffer = code AND DATE(day) BETWEEN d.Gueltig_Von AND d.Gueltig_Bis
          AND (g.PartyID IS NULL OR g.PartyID = costCenterId)
          AND g.PruefzeitProfilart IN ('3', IF(quarter, '2', '3'))
        ORDER BY g.PartyID IS NULL, d.Stammdatei_ID DESC LIMIT 1), 0) //

-- The time profile (GetTimeProfileStatistic): per day of the period with test times, the
-- minutes of the services given on statutory Scheine (day profile, quarter profile), then the
-- patients of each day with their minutes (the day as VergabeDatum, which joins them).
CREATE PROCEDURE TimeProfileStatistic_Get(IN CostCenterID BIGINT, IN CareProviderId BIGINT,
    IN `From` DATETIME, IN Until DATETIME)
BEGIN
    DROP TEMPORARY TABLE IF EXISTS ana_times;
    CREATE TEMPORARY TABLE ana_times AS
        SELECT s.PatientId, CAST(DATE(l.VergabeDatum) AS DATETIME) AS VergabeDatum,
            l.Anzahl * ANA_TestMinutes(l.FK5001, l.VergabeDatum, CostCenterID, FALSE) AS DayMinutes,
            l.Anzahl * ANA_TestMinutes(l.FK5001, l.VergabeDatum, CostCenterID, TRUE) AS QuarterMinutes
            FROM Leistung l JOIN Schein s ON s.ScheinId = l.ScheinId
            WHERE NOT l.Deleted AND NOT s.deleted AND s.PraxisId = CostCenterID
              AND l.VergabeDatum BETWEEN `From` AND Until
              AND (COALESCE(CareProviderId, 0) <= 0 OR l.CareProviderId = CareProviderId)
              AND ANA_ScheinInMode(s.ScheinType, 1);
    SELECT t.VergabeDatum, CAST(ROUND(SUM(t.DayMinutes)) AS SIGNED) AS ProfileTimeDay,
        CAST(ROUND(SUM(t.QuarterMinutes)) AS SIGNED) AS ProfileTimeQuarter
        FROM ana_times t GROUP BY t.VergabeDatum HAVING SUM(t.QuarterMinutes) > 0 ORDER BY t.VergabeDatum;
    SELECT p.*, t.VergabeDatum, CAST(ROUND(SUM(t.DayMinutes)) AS SIGNED) AS ProfileTimeDay,
        CAST(ROUND(SUM(t.QuarterMinutes)) AS SIGNED) AS ProfileTimeQuarter
        FROM ana_times t JOIN AnalysesPatientRow p ON p.PatientId = t.PatientId
        GROUP BY t.VergabeDatum, t.PatientId HAVING SUM(t.QuarterMinutes) > 0
        ORDER BY t.VergabeDatum, p.Name, p.FirstName, p.PatientId;
    DROP TEMPORARY TABLE ana_times;
END //

-- The prescription statistic (GetPrescriptionStatistic): the patients with packages prescribed
-- in the period (of the patient, the form type, 029 PrescriptionFormularType, -1 all, when
-- given; a search term finds a package by name, PCN or ATC), then those packages. The packages
-- hold no rebate category, so RebateCategory does not restrict.
CREATE PROCEDURE PatientPrescriptions_Get(IN CostCenterID BIGINT, IN CareProviderId BIGINT,
    IN PatientId BIGINT, IN `From` DATETIME, IN Until DATETIME, IN FormularType INT,
    IN RebateCategory VARCHAR(50), IN SearchTerm VARCHAR(200))
BEGIN
    DROP TEMPORARY TABLE IF EXISTS ana_prescriptions;
    CREATE TEMPORARY TABLE ana_prescriptions AS
        SELECT r.* FROM AnalysesPrescriptionRow r
            WHERE r.CostCenterID = CostCenterID AND r.DateOfPrescription BETWEEN `From` AND Until
              AND (COALESCE(CareProviderId, 0) <= 0 OR r.CareProviderID = CareProviderId)
              AND (COALESCE(PatientId, 0) <= 0 OR r.PatientId = PatientId)
              AND (COALESCE(FormularType, -1) < 0 OR r.FormularType = FormularType)
              AND (COALESCE(SearchTerm, '') = '' OR r.PackageName LIKE CONCAT('%', SearchTerm, '%')
                   OR r.PCN = SearchTerm OR r.ATC LIKE CONCAT(SearchTerm, '%'));
    SELECT p.* FROM AnalysesPatientRow p
        WHERE p.PatientId IN (SELECT a.PatientId FROM ana_prescriptions a)
        ORDER BY p.Name, p.FirstName, p.PatientId;
    SELECT a.* FROM ana_prescriptions a
        ORDER BY a.PatientId, a.DateOfPrescription, a.MedicamentPrescriptionId, a.PrescriptionIndex;
    DROP TEMPORARY TABLE ana_prescriptions;
END //

-- The RGV statistic (GetRGVStatistic): the patients with statutory Scheine of the period (by
-- the care provider when given), then those Scheine, then the patients' packages prescribed in
-- the period; the form type (029 Forms.FormularType) KV (0) takes the statutory prescriptions
-- (PrescriptionFormularType KV, BtM, e-prescription, SSB, T-Rezept), Private (2) the private
-- ones, the others all. 104 adds the remedies and filters by the RGV data or the options.
CREATE PROCEDURE RGVStatistic_Get(IN CostCenterID BIGINT, IN CareProviderId BIGINT,
    IN `From` DATETIME, IN Until DATETIME, IN FormularType INT)
BEGIN
    DROP TEMPORARY TABLE IF EXISTS ana_scheine;
    CREATE TEMPORARY TABLE ana_scheine AS
        SELECT s.ScheinId, s.PatientId FROM AnalysesScheinRow s
            WHERE NOT s.deleted AND s.PraxisId = CostCenterID
              AND s.PeriodStart <= Until AND s.PeriodEnd >= `From`
              AND (COALESCE(CareProviderId, 0) <= 0 OR s.CareProviderId = CareProviderId)
              AND ANA_ScheinInMode(s.ScheinType, 1);
    SELECT p.* FROM AnalysesPatientRow p
        WHERE p.PatientId IN (SELECT a.PatientId FROM ana_scheine a)
        ORDER BY p.Name, p.FirstName, p.PatientId;
    SELECT s.* FROM AnalysesScheinRow s JOIN ana_scheine a ON a.ScheinId = s.ScheinId
        ORDER BY s.PatientId, s.PeriodStart, s.ScheinId;
    SELECT r.* FROM AnalysesPrescriptionRow r
        WHERE r.CostCenterID = CostCenterID AND r.DateOfPrescription BETWEEN `From` AND Until
          AND r.PatientId IN (SELECT a.PatientId FROM ana_scheine a)
          AND (COALESCE(CareProviderId, 0) <= 0 OR r.CareProviderID = CareProviderId)
          AND CASE FormularType WHEN 0 THEN r.FormularType IN (1, 2, 5, 7, 8)
                WHEN 2 THEN r.FormularType IN (3, 6) ELSE TRUE END
        ORDER BY r.PatientId, r.DateOfPrescription, r.MedicamentPrescriptionId, r.PrescriptionIndex;
    DROP TEMPORARY TABLE ana_scheine;
END //

-- The RGV reference data (GetRGV): the data sets of a type (104 asks 0 for the quarter "with",
-- 1 for the quarter "from") valid on a day, newest first; each holds its kv_bereich elements.
CREATE PROCEDURE RGV_GetData(IN Type BIGINT, IN Date DATETIME)
BEGIN
    SELECT r.Data FROM RGVData r
        WHERE r.Type = Type AND DATE(Date) BETWEEN r.ValidFrom AND COALESCE(r.ValidUntil, '9999-12-31')
        ORDER BY r.ValidFrom DESC, r.RGVDataId DESC;
END //

-- The OBVINOR documents of the daily list (GetOBVINORList: eAU, eLetters): the documents of the
-- cost center created in the period, not deleted (of the care provider, patient, form row and
-- data type, 029 OBVINORDataType, when given; an identificator finds those containing it):
-- their patients (one row a patient and the documents' care provider, as 103 joins them), the
-- patients' Scheine of the period, the documents, their data rows.
CREATE PROCEDURE OBVINORDocumentStatistic_Get(IN CostCenterID BIGINT, IN CareProviderId BIGINT,
    IN PatientId BIGINT, IN RowId BIGINT, IN DocumentIdentificator VARCHAR(255), IN DataType INT,
    IN `From` DATETIME, IN Until DATETIME)
BEGIN
    DROP TEMPORARY TABLE IF EXISTS ana_documents;
    CREATE TEMPORARY TABLE ana_documents AS
        SELECT d.ID AS Id, d.CostCenterId, COALESCE(d.CareProviderId, 0) AS CareproviderId, d.PatientId,
            d.RowId, d.CDAXMLData, d.SignatureData, d.DataPDF, d.DataType, d.State, d.WELDELORState,
            d.WELDELORState1, d.SignatureDate, d.SendDate, d.DocumentIdentifikator, d.TransferId,
            d.Created, d.Updated, d.Deleted, d.Printed, d.Readed, d.ErrorText
            FROM OBVINORDocument d
            WHERE d.Deleted IS NULL AND d.CostCenterId = CostCenterID AND d.PatientId IS NOT NULL
              AND d.Created BETWEEN `From` AND Until
              AND (COALESCE(CareProviderId, 0) <= 0 OR d.CareProviderId = CareProviderId)
              AND (COALESCE(PatientId, 0) <= 0 OR d.PatientId = PatientId)
              AND (COALESCE(RowId, 0) <= 0 OR d.RowId = RowId)
              AND (COALESCE(DataType, 0) <= 0 OR d.DataType = DataType)
              AND (COALESCE(DocumentIdentificator, '') = '' OR d.DocumentIdentifikator LIKE CONCAT('%', DocumentIdentificator, '%'));
    SELECT DISTINCT p.*, a.CareproviderId AS CareProviderID FROM AnalysesPatientRow p
        JOIN ana_documents a ON a.PatientId = p.PatientId
        ORDER BY p.Name, p.FirstName, p.PatientId, CareProviderID;
    SELECT s.* FROM AnalysesScheinRow s
        WHERE s.PatientId IN (SELECT a.PatientId FROM ana_documents a) AND NOT s.deleted
          AND s.PraxisId = CostCenterID AND s.PeriodStart <= Until AND s.PeriodEnd >= `From`
        ORDER BY s.PatientId, s.PeriodStart, s.ScheinId;
    SELECT a.* FROM ana_documents a ORDER BY a.PatientId, a.Created, a.Id;
    SELECT x.* FROM OBVINORDocumentData x WHERE x.DocumentId IN (SELECT a.Id FROM ana_documents a)
        ORDER BY x.DocumentId, x.Id;
    DROP TEMPORARY TABLE ana_documents;
END //

-- A point of a combined search criterion's time range (029 TimeOperator with its count, as
-- 049's CriteriaControl sets them): today (AT), n days (T), months (M), quarters (Q) or years (J)
-- back, or the start (MA, QA, JA) or end (ME, QE, JE) of the month, quarter or year n back; an
-- until is the end of its day; unendlich and undefined leave the range open (NULL).
CREATE FUNCTION ANA_CriteriaTime(op VARCHAR(20), n BIGINT, isUntil BOOLEAN) RETURNS DATETIME NOT DETERMINISTIC
BEGIN
    DECLARE d DATE;
    SET n = COALESCE(n, 0);
    SET d = CASE op
        WHEN 'AT' THEN CURDATE()
        WHEN 'T' THEN CURDATE() - INTERVAL n DAY
        WHEN 'M' THEN CURDATE() - INTERVAL n MONTH
        WHEN 'MA' THEN CAST(DATE_FORMAT(CURDATE() - INTERVAL n MONTH, '%Y-%m-01') AS DATE)
        WHEN 'ME' THEN LAST_DAY(CURDATE() - INTERVAL n MONTH)
        WHEN 'Q' THEN CURDATE() - INTERVAL n QUARTER
        WHEN 'QA' THEN MAKEDATE(YEAR(CURDATE() - INTERVAL n QUARTER), 1) + INTERVAL (QUARTER(CURDATE() - INTERVAL n QUARTER) - 1) QUARTER
        WHEN 'QE' THEN MAKEDATE(YEAR(CURDATE() - INTERVAL n QUARTER), 1) + INTERVAL QUARTER(CURDATE() - INTERVAL n QUARTER) QUARTER - INTERVAL 1 DAY
        WHEN 'J' THEN CURDATE() - INTERVAL n YEAR
        WHEN 'JA' THEN MAKEDATE(YEAR(CURDATE()) - n, 1)
        WHEN 'JE' THEN MAKEDATE(YEAR(CURDATE()) - n + 1, 1) - INTERVAL 1 DAY
        ELSE NULL END;
    RETURN IF(isUntil, CAST(d AS DATETIME) + INTERVAL 1 DAY - INTERVAL 1 SECOND, CAST(d AS DATETIME));
END //

-- Whether a text starts with one of the codes of a comma list ("I10, E11" takes "I10.90" in).
CREATE FUNCTION ANA_StartsWithItem(txt LONGTEXT, items LONGTEXT) RETURNS BOOLEAN DETERMINISTIC
BEGIN
    DECLARE i INT DEFAULT 1;
    DECLARE item VARCHAR(255);
    WHILE i <= 1 + LENGTH(items) - LENGTH(REPLACE(items, ',', '')) DO
        SET item = TRIM(SUBSTRING_INDEX(SUBSTRING_INDEX(items, ',', i), ',', -1));
        IF item <> '' AND txt LIKE CONCAT(item, '%') THEN
            RETURN TRUE;
        END IF;
        SET i = i + 1;
    END WHILE;
    RETURN FALSE;
END //

-- Whether a count of entries fits a criterion's operator (029 Operator) and count, as 104
-- checks them after the search: = (ExactlyAsCount), <, <=, >, >=, <> (NotExisting); without an
-- operator (keiner) one entry suffices.
CREATE FUNCTION ANA_CountFits(op VARCHAR(30), cnt BIGINT, existing BIGINT) RETURNS BOOLEAN DETERMINISTIC
    RETURN CASE op WHEN 'ExactlyAsCount' THEN existing = cnt WHEN 'Maximum' THEN existing < cnt
        WHEN 'MaximumEqual' THEN existing <= cnt WHEN 'Minimum' THEN existing > cnt
        WHEN 'MinimumEqual' THEN existing >= cnt WHEN 'NotExisting' THEN existing <> cnt
        ELSE existing > 0 END //

-- The combined patient search (GetPatientCombinedSearchStatistic): Criterias is the request as
-- 029 PatientCombinedSearchStatisticRequest.getXML writes it (cost center, care provider, the
-- criteria rows). Each patient of the cost center is checked against each criterion: one of an
-- entry type counts the patient's record entries of that type (by the care provider when given)
-- inserted in the criterion's time range whose text holds the content (for diagnosis, service
-- and permanent diagnosis types: whose text or service code starts with one of its codes), and
-- fits when the count fits the operator; a Kassen-IK or PLZ criterion fits when the patient's
-- latest card's IK or the patient's zip code is one of its list. Answers the patients, then per
-- patient and criterion (RowNumber) a row for each entry counted, or one without an entry when
-- none was: Fits, the count (Existing), the criterion's operator and count. 104 combines the
-- rows by the criteria order. CheckPatientOpened and ShowDetails do not restrict.
CREATE PROCEDURE Patient_CombinedSearch(IN Criterias LONGTEXT)
BEGIN
    DECLARE r VARCHAR(60) DEFAULT '/PatientCombinedSearchStatisticRequest';
    DECLARE costCenter BIGINT DEFAULT CAST(NULLIF(ExtractValue(Criterias, CONCAT(r, '/CostCenterId')), '') AS SIGNED);
    DECLARE careProvider BIGINT DEFAULT CAST(NULLIF(ExtractValue(Criterias, CONCAT(r, '/CareProviderId')), '') AS SIGNED);
    DECLARE n INT DEFAULT CAST(NULLIF(ExtractValue(Criterias, CONCAT('count(', r, '/Criterias/PatientCombinedCriteria)')), '') AS SIGNED);
    DECLARE i INT DEFAULT 1;
    DECLARE c VARCHAR(120);
    DECLARE rowNumber VARCHAR(20);
    DECLARE entryTypeId BIGINT;
    DECLARE codes BOOLEAN;
    DECLARE criteriaType VARCHAR(50);
    DECLARE content LONGTEXT;
    DECLARE op VARCHAR(30);
    DECLARE cnt BIGINT;
    DECLARE fromTime DATETIME;
    DECLARE untilTime DATETIME;
    DROP TEMPORARY TABLE IF EXISTS ana_candidates;
    CREATE TEMPORARY TABLE ana_candidates (PatientId BIGINT PRIMARY KEY, IK VARCHAR(20), ZipCode VARCHAR(20));
    INSERT INTO ana_candidates SELECT p.PatientID,
        (SELECT k.IK FROM KVK k WHERE k.PatientID = p.PatientID ORDER BY k.KVKID DESC LIMIT 1), p.ZipCode
        FROM Patient p WHERE p.CostCenterId = costCenter;
    DROP TEMPORARY TABLE IF EXISTS ana_rows;
    CREATE TEMPORARY TABLE ana_rows (PatientId BIGINT NOT NULL, IDEntry BIGINT NULL, RowNumber VARCHAR(20),
        Item LONGTEXT, Operator VARCHAR(30), `Count` BIGINT, Existing BIGINT, Fits BOOLEAN, IDEntryType BIGINT);
    WHILE i <= n DO
        SET c = CONCAT(r, '/Criterias/PatientCombinedCriteria[', i, ']');
        SET rowNumber = ExtractValue(Criterias, CONCAT(c, '/RowNumber'));
        SET entryTypeId = CAST(NULLIF(ExtractValue(Criterias, CONCAT(c, '/EntryType/IdEntryType')), '') AS SIGNED);
        SET codes = ExtractValue(Criterias, CONCAT(c, '/EntryType/SystemEntryType')) IN ('Diagnosis', 'Leistung', 'PermanentDiagnosis');
        SET criteriaType = ExtractValue(Criterias, CONCAT(c, '/CriteriaType'));
        SET content = TRIM(ExtractValue(Criterias, CONCAT(c, '/CriteriaContent')));
        SET op = COALESCE(NULLIF(ExtractValue(Criterias, CONCAT(c, '/Operator')), ''), 'keiner');
        SET cnt = CAST(NULLIF(ExtractValue(Criterias, CONCAT(c, '/Count')), '') AS SIGNED);
        SET fromTime = ANA_CriteriaTime(ExtractValue(Criterias, CONCAT(c, '/DateRange/From')),
            CAST(NULLIF(ExtractValue(Criterias, CONCAT(c, '/DateRange/FromCount')), '') AS SIGNED), FALSE);
        SET untilTime = ANA_CriteriaTime(ExtractValue(Criterias, CONCAT(c, '/DateRange/Until')),
            CAST(NULLIF(ExtractValue(Criterias, CONCAT(c, '/DateRange/UntilCount')), '') AS SIGNED), TRUE);
        IF entryTypeId > 0 THEN
            DROP TEMPORARY TABLE IF EXISTS ana_hits;
            CREATE TEMPORARY TABLE ana_hits AS
                SELECT e.PatientID AS PatientId, e.IdEntry FROM PatientRecordEntry e JOIN ana_candidates a ON a.PatientId = e.PatientID
                    WHERE e.IdEntryType = entryTypeId
                      AND (COALESCE(careProvider, 0) <= 0 OR e.CareProviderId = careProvider)
                      AND (fromTime IS NULL OR e.TimeInserted >= fromTime)
                      AND (untilTime IS NULL OR e.TimeInserted <= untilTime)
                      AND (content = '' OR IF(codes, ANA_StartsWithItem(e.DetailTextShort, content)
                            OR ANA_StartsWithItem(e.DetailTextLong, content)
                            OR EXISTS (SELECT 1 FROM Leistung l WHERE l.PatientRecordEntryId = e.IdEntry AND ANA_StartsWithItem(l.FK5001, content)),
                          CONCAT_WS(' ', e.DetailTextShort, e.DetailTextLong) LIKE CONCAT('%', content, '%')));
            DROP TEMPORARY TABLE IF EXISTS ana_counts;
            CREATE TEMPORARY TABLE ana_counts AS
                SELECT a.PatientId, COUNT(h.IdEntry) AS Existing FROM ana_candidates a LEFT JOIN ana_hits h ON h.PatientId = a.PatientId
                    GROUP BY a.PatientId;
            INSERT INTO ana_rows SELECT h.PatientId, h.IdEntry, rowNumber, content, op, cnt, x.Existing,
                ANA_CountFits(op, cnt, x.Existing), entryTypeId FROM ana_hits h JOIN ana_counts x ON x.PatientId = h.PatientId;
            INSERT INTO ana_rows SELECT x.PatientId, NULL, rowNumber, content, op, cnt, 0, ANA_CountFits(op, cnt, 0), entryTypeId
                FROM ana_counts x WHERE x.Existing = 0;
            DROP TEMPORARY TABLE ana_counts;
            DROP TEMPORARY TABLE ana_hits;
        ELSE
            INSERT INTO ana_rows SELECT a.PatientId, NULL, rowNumber, content, 'keiner', 0,
                IF(FIND_IN_SET(IF(criteriaType = 'Zip', a.ZipCode, a.IK), REPLACE(content, ' ', '')) > 0, 1, 0),
                FIND_IN_SET(IF(criteriaType = 'Zip', a.ZipCode, a.IK), REPLACE(content, ' ', '')) > 0, 0
                FROM ana_candidates a;
        END IF;
        SET i = i + 1;
    END WHILE;
    SELECT p.* FROM AnalysesPatientRow p
        WHERE p.PatientId IN (SELECT x.PatientId FROM ana_rows x)
        ORDER BY p.Name, p.FirstName, p.PatientId;
    SELECT x.PatientId, x.IDEntry, e.IdEntryDetail AS IDEntryDetail, e.DetailTextLong, e.ColorMarker,
        e.TimeInserted, e.TimeUpdated, x.Fits, x.RowNumber, x.Item, x.Operator, x.`Count`, x.Existing,
        x.IDEntryType, t.TypeShort, t.TypeLong, t.Description, t.SystemType, t.ColorArgb AS ColorARGB
        FROM ana_rows x LEFT JOIN PatientRecordEntry e ON e.IdEntry = x.IDEntry
        LEFT JOIN EntryType t ON t.IdEntryType = x.IDEntryType
        ORDER BY x.PatientId, x.RowNumber, e.TimeInserted, x.IDEntry;
    DROP TEMPORARY TABLE ana_rows;
    DROP TEMPORARY TABLE ana_candidates;
END //

-- Every connector context (069's cost-centre and care-provider KIM pages, 049's TI pages list them).
CREATE PROCEDURE TI_GetAllConnectorContexts()
BEGIN
    SELECT c.* FROM ssc_Connector_Context c ORDER BY c.ContextName;
END //

DELIMITER //

-- The user administration's writes (038 SecurityService: 069's pages save a user, a cost center
-- and a user's cost center relations): the columns SEC_GetUsers, SEC_GetCostCenters and
-- SEC_GetCostCenterUsers read. Enabled stays the deactivation's (DeleteUser, DeleteCostCenter);
-- a new row is enabled.
DROP PROCEDURE IF EXISTS SEC_UpdateUser //
CREATE PROCEDURE SEC_UpdateUser(IN PartyID BIGINT, IN Name VARCHAR(100), IN Password VARCHAR(32), IN Type INT,
    IN Token VARCHAR(50), IN FirstName VARCHAR(100), IN LastName VARCHAR(100), IN RightsBitMap BIGINT)
BEGIN
    UPDATE SecUser u SET u.Name = Name, u.Password = Password, u.Type = Type, u.Token = Token,
        u.FirstName = FirstName, u.LastName = LastName, u.RightsBitMap = RightsBitMap
        WHERE u.PartyID = PartyID;
END //

DROP PROCEDURE IF EXISTS SEC_CreateUser //
CREATE PROCEDURE SEC_CreateUser(IN OrganisationID BIGINT, IN Name VARCHAR(100), IN Password VARCHAR(32), IN Type INT,
    IN Token VARCHAR(50), IN FirstName VARCHAR(100), IN LastName VARCHAR(100), IN RightsBitMap BIGINT)
BEGIN
    INSERT INTO SecUser (OrganisationID, Name, Password, Type, Token, FirstName, LastName, RightsBitMap)
        VALUES (OrganisationID, Name, Password, Type, Token, FirstName, LastName, RightsBitMap);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

-- A user's groups (SecUserGroup; the world's "UserGroup" rows, 038 User.SetReferences).
DROP PROCEDURE IF EXISTS SEC_GetUserGroups //
CREATE PROCEDURE SEC_GetUserGroups()
BEGIN
    SELECT g.UserID, g.GroupID FROM SecUserGroup g ORDER BY g.UserID, g.GroupID;
END //

DROP PROCEDURE IF EXISTS SEC_DeleteUserGroups //
CREATE PROCEDURE SEC_DeleteUserGroups(IN UserID BIGINT)
BEGIN
    DELETE g FROM SecUserGroup g WHERE g.UserID = UserID;
END //

DROP PROCEDURE IF EXISTS SEC_CreateUserGroup //
CREATE PROCEDURE SEC_CreateUserGroup(IN UserID BIGINT, IN GroupID BIGINT)
BEGIN
    INSERT IGNORE INTO SecUserGroup (UserID, GroupID) VALUES (UserID, GroupID);
END //

DROP PROCEDURE IF EXISTS SEC_UpdateCostCenter //
CREATE PROCEDURE SEC_UpdateCostCenter(IN PartyID BIGINT, IN Name VARCHAR(60), IN Description VARCHAR(60), IN StampLine1 VARCHAR(255),
    IN StampLine2 VARCHAR(255), IN StampLine3 VARCHAR(255), IN StampLine4 VARCHAR(255),
    IN StampLine5 VARCHAR(255), IN StampLine6 VARCHAR(255), IN StampLine7 VARCHAR(255),
    IN StampLine8 VARCHAR(255), IN StampLine9 VARCHAR(255), IN BSNR VARCHAR(20),
    IN PraxisGebZahlungsVordruckPfad VARCHAR(500), IN KVAbrechnungsnummer VARCHAR(9),
    IN KVAbrechnungsnummerGueltigAb DATETIME, IN BGAbrechnungsnummer VARCHAR(9),
    IN AbrechnungsArtGesetzlich BOOLEAN, IN AbrechnungsArtPrivat BOOLEAN,
    IN AbrechnungsArtBG BOOLEAN, IN AbrechnungsArtIV BOOLEAN, IN AbrechnungsArtIGEL BOOLEAN,
    IN IKAbrechnungsnummer VARCHAR(9), IN InterdisciplinaryGP BOOLEAN,
    IN VersorgungsauftragEBMCode VARCHAR(3), IN VersorgungsbereichEBMCode VARCHAR(1),
    IN Abrechnungsstelle VARCHAR(100), IN KVBezirk VARCHAR(100), IN Phone VARCHAR(60),
    IN Fax VARCHAR(60), IN Email VARCHAR(60), IN Street VARCHAR(60), IN HouseNumber VARCHAR(60),
    IN PostCode VARCHAR(60), IN City VARCHAR(60), IN PostOfficeBox VARCHAR(60),
    IN KrankenhausIK VARCHAR(20), IN KrankenhausAbteilung VARCHAR(50), IN AkrAktiv BOOLEAN,
    IN MakeNewDiagsAcctAble BOOLEAN, IN FileArchivePath VARCHAR(500))
BEGIN
    UPDATE SecCostCenter c SET c.Name = Name, c.Description = Description, c.StampLine1 = StampLine1,
        c.StampLine2 = StampLine2, c.StampLine3 = StampLine3, c.StampLine4 = StampLine4,
        c.StampLine5 = StampLine5, c.StampLine6 = StampLine6, c.StampLine7 = StampLine7,
        c.StampLine8 = StampLine8, c.StampLine9 = StampLine9, c.BSNR = BSNR,
        c.PraxisGebZahlungsVordruckPfad = PraxisGebZahlungsVordruckPfad,
        c.KVAbrechnungsnummer = KVAbrechnungsnummer,
        c.KVAbrechnungsnummerGueltigAb = KVAbrechnungsnummerGueltigAb,
        c.BGAbrechnungsnummer = BGAbrechnungsnummer,
        c.AbrechnungsArtGesetzlich = AbrechnungsArtGesetzlich,
        c.AbrechnungsArtPrivat = AbrechnungsArtPrivat, c.AbrechnungsArtBG = AbrechnungsArtBG,
        c.AbrechnungsArtIV = AbrechnungsArtIV, c.AbrechnungsArtIGEL = AbrechnungsArtIGEL,
        c.IKAbrechnungsnummer = IKAbrechnungsnummer, c.InterdisciplinaryGP = InterdisciplinaryGP,
        c.VersorgungsauftragEBMCode = VersorgungsauftragEBMCode,
        c.VersorgungsbereichEBMCode = VersorgungsbereichEBMCode,
        c.Abrechnungsstelle = Abrechnungsstelle, c.KVBezirk = KVBezirk, c.Phone = Phone,
        c.Fax = Fax, c.Email = Email, c.Street = Street, c.HouseNumber = HouseNumber,
        c.PostCode = PostCode, c.City = City, c.PostOfficeBox = PostOfficeBox,
        c.KrankenhausIK = KrankenhausIK, c.KrankenhausAbteilung = KrankenhausAbteilung,
        c.AkrAktiv = AkrAktiv, c.MakeNewDiagsAcctAble = MakeNewDiagsAcctAble,
        c.FileArchivePath = FileArchivePath
        WHERE c.PartyID = PartyID;
END //

DROP PROCEDURE IF EXISTS SEC_CreateCostCenter //
CREATE PROCEDURE SEC_CreateCostCenter(IN OrganisationID BIGINT, IN Name VARCHAR(60), IN Description VARCHAR(60), IN StampLine1 VARCHAR(255),
    IN StampLine2 VARCHAR(255), IN StampLine3 VARCHAR(255), IN StampLine4 VARCHAR(255),
    IN StampLine5 VARCHAR(255), IN StampLine6 VARCHAR(255), IN StampLine7 VARCHAR(255),
    IN StampLine8 VARCHAR(255), IN StampLine9 VARCHAR(255), IN BSNR VARCHAR(20),
    IN PraxisGebZahlungsVordruckPfad VARCHAR(500), IN KVAbrechnungsnummer VARCHAR(9),
    IN KVAbrechnungsnummerGueltigAb DATETIME, IN BGAbrechnungsnummer VARCHAR(9),
    IN AbrechnungsArtGesetzlich BOOLEAN, IN AbrechnungsArtPrivat BOOLEAN,
    IN AbrechnungsArtBG BOOLEAN, IN AbrechnungsArtIV BOOLEAN, IN AbrechnungsArtIGEL BOOLEAN,
    IN IKAbrechnungsnummer VARCHAR(9), IN InterdisciplinaryGP BOOLEAN,
    IN VersorgungsauftragEBMCode VARCHAR(3), IN VersorgungsbereichEBMCode VARCHAR(1),
    IN Abrechnungsstelle VARCHAR(100), IN KVBezirk VARCHAR(100), IN Phone VARCHAR(60),
    IN Fax VARCHAR(60), IN Email VARCHAR(60), IN Street VARCHAR(60), IN HouseNumber VARCHAR(60),
    IN PostCode VARCHAR(60), IN City VARCHAR(60), IN PostOfficeBox VARCHAR(60),
    IN KrankenhausIK VARCHAR(20), IN KrankenhausAbteilung VARCHAR(50), IN AkrAktiv BOOLEAN,
    IN MakeNewDiagsAcctAble BOOLEAN, IN FileArchivePath VARCHAR(500))
BEGIN
    INSERT INTO SecCostCenter (OrganisationID, Name, Description, StampLine1, StampLine2, StampLine3,
        StampLine4, StampLine5, StampLine6, StampLine7, StampLine8, StampLine9, BSNR,
        PraxisGebZahlungsVordruckPfad, KVAbrechnungsnummer, KVAbrechnungsnummerGueltigAb,
        BGAbrechnungsnummer, AbrechnungsArtGesetzlich, AbrechnungsArtPrivat, AbrechnungsArtBG,
        AbrechnungsArtIV, AbrechnungsArtIGEL, IKAbrechnungsnummer, InterdisciplinaryGP,
        VersorgungsauftragEBMCode, VersorgungsbereichEBMCode, Abrechnungsstelle, KVBezirk, Phone,
        Fax, Email, Street, HouseNumber, PostCode, City, PostOfficeBox, KrankenhausIK,
        KrankenhausAbteilung, AkrAktiv, MakeNewDiagsAcctAble, FileArchivePath)
        VALUES (OrganisationID, Name, Description, StampLine1, StampLine2, StampLine3, StampLine4,
        StampLine5, StampLine6, StampLine7, StampLine8, StampLine9, BSNR,
        PraxisGebZahlungsVordruckPfad, KVAbrechnungsnummer, KVAbrechnungsnummerGueltigAb,
        BGAbrechnungsnummer, AbrechnungsArtGesetzlich, AbrechnungsArtPrivat, AbrechnungsArtBG,
        AbrechnungsArtIV, AbrechnungsArtIGEL, IKAbrechnungsnummer, InterdisciplinaryGP,
        VersorgungsauftragEBMCode, VersorgungsbereichEBMCode, Abrechnungsstelle, KVBezirk, Phone,
        Fax, Email, Street, HouseNumber, PostCode, City, PostOfficeBox, KrankenhausIK,
        KrankenhausAbteilung, AkrAktiv, MakeNewDiagsAcctAble, FileArchivePath);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

-- A user's access to a cost center, new or changed.
DROP PROCEDURE IF EXISTS SEC_SaveCostCenterUser //
CREATE PROCEDURE SEC_SaveCostCenterUser(IN CostCenterID BIGINT, IN UserID BIGINT, IN AbrechnungsArtGesetzlich BOOLEAN,
    IN AbrechnungsArtPrivat BOOLEAN, IN AbrechnungsArtBG BOOLEAN, IN AbrechnungsArtIV BOOLEAN, IN AbrechnungsArtIGEL BOOLEAN)
BEGIN
    INSERT INTO SecCostCenterUser (CostCenterID, UserID, AbrechnungsArtGesetzlich, AbrechnungsArtPrivat,
            AbrechnungsArtBG, AbrechnungsArtIV, AbrechnungsArtIGEL)
        VALUES (CostCenterID, UserID, AbrechnungsArtGesetzlich, AbrechnungsArtPrivat, AbrechnungsArtBG,
            AbrechnungsArtIV, AbrechnungsArtIGEL)
        ON DUPLICATE KEY UPDATE AbrechnungsArtGesetzlich = VALUES(AbrechnungsArtGesetzlich),
            AbrechnungsArtPrivat = VALUES(AbrechnungsArtPrivat), AbrechnungsArtBG = VALUES(AbrechnungsArtBG),
            AbrechnungsArtIV = VALUES(AbrechnungsArtIV), AbrechnungsArtIGEL = VALUES(AbrechnungsArtIGEL);
END //

DROP PROCEDURE IF EXISTS SEC_DeleteCostCenterUser //
CREATE PROCEDURE SEC_DeleteCostCenterUser(IN CostCenterID BIGINT, IN UserID BIGINT)
BEGIN
    DELETE r FROM SecCostCenterUser r WHERE r.CostCenterID = CostCenterID AND r.UserID = UserID;
END //

DELIMITER ;

DELIMITER //

-- A care provider's saves (038 SecurityService: 069's care provider page): the columns
-- SEC_GetCareProviders reads; a new one is enabled with its name and token, then updated.
DROP PROCEDURE IF EXISTS SEC_CreateCareProvider //
CREATE PROCEDURE SEC_CreateCareProvider(IN OrganisationID BIGINT, IN Name VARCHAR(100), IN Token VARCHAR(50))
BEGIN
    INSERT INTO SecCareProvider (OrganisationID, Name, Token) VALUES (OrganisationID, Name, Token);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

DROP PROCEDURE IF EXISTS SEC_UpdateCareProvider //
CREATE PROCEDURE SEC_UpdateCareProvider(IN PartyID BIGINT, IN Name VARCHAR(100), IN Token VARCHAR(50),
    IN FirstName VARCHAR(100), IN NameAffix VARCHAR(50), IN Title VARCHAR(50), IN HAEV_IstMitglied BOOLEAN,
    IN HAEV_MitgliedSeit DATETIME, IN HAEV_MitgliedBis DATETIME, IN HAEV_Mitgliedsnummer VARCHAR(50),
    IN HAEV_MediID VARCHAR(50), IN VPID_H VARCHAR(50), IN VPID_F VARCHAR(50), IN HasQualificationSonografie BOOLEAN,
    IN HasQualificationKleinChirurgie BOOLEAN, IN HasQualificationPsychoSomatik BOOLEAN, IN HasSupportForVERAH BOOLEAN,
    IN PhysicianLetterTemplateFile VARCHAR(500), IN AttestationTemplateFile VARCHAR(500), IN BG_IK VARCHAR(20),
    IN D_Doctor BOOLEAN, IN H_Doctor BOOLEAN, IN IDCode VARCHAR(50), IN OBVINORParticipation BOOLEAN,
    IN OBVINORDefaulteAU BOOLEAN, IN SignaturePreference BOOLEAN, IN Berufsbezeichnung VARCHAR(255),
    IN IsArztInWeiterbildung BOOLEAN, IN CPID_VerantwortlicherFuerAIW BIGINT, IN IsArztInVertretung BOOLEAN,
    IN CPID_VerantwortlicherFuerAIV BIGINT, IN StampLine1 VARCHAR(255), IN StampLine2 VARCHAR(255),
    IN StampLine3 VARCHAR(255), IN StampLine4 VARCHAR(255), IN StampLine5 VARCHAR(255), IN StampLine6 VARCHAR(255),
    IN StampLine7 VARCHAR(255), IN StampLine8 VARCHAR(255), IN StampLine9 VARCHAR(255))
BEGIN
    UPDATE SecCareProvider c SET c.Name = Name, c.Token = Token, c.FirstName = FirstName, c.NameAffix = NameAffix,
        c.Title = Title, c.HAEV_IstMitglied = HAEV_IstMitglied, c.HAEV_MitgliedSeit = HAEV_MitgliedSeit,
        c.HAEV_MitgliedBis = HAEV_MitgliedBis, c.HAEV_Mitgliedsnummer = HAEV_Mitgliedsnummer, c.HAEV_MediID = HAEV_MediID,
        c.VPID_H = VPID_H, c.VPID_F = VPID_F, c.HasQualificationSonografie = HasQualificationSonografie,
        c.HasQualificationKleinChirurgie = HasQualificationKleinChirurgie,
        c.HasQualificationPsychoSomatik = HasQualificationPsychoSomatik, c.HasSupportForVERAH = HasSupportForVERAH,
        c.PhysicianLetterTemplateFile = PhysicianLetterTemplateFile, c.AttestationTemplateFile = AttestationTemplateFile,
        c.BG_IK = BG_IK, c.D_Doctor = D_Doctor, c.H_Doctor = H_Doctor, c.IDCode = IDCode,
        c.OBVINORParticipation = OBVINORParticipation, c.OBVINORDefaulteAU = OBVINORDefaulteAU,
        c.SignaturePreference = SignaturePreference, c.Berufsbezeichnung = Berufsbezeichnung,
        c.IsArztInWeiterbildung = IsArztInWeiterbildung, c.CPID_VerantwortlicherFuerAIW = CPID_VerantwortlicherFuerAIW,
        c.IsArztInVertretung = IsArztInVertretung, c.CPID_VerantwortlicherFuerAIV = CPID_VerantwortlicherFuerAIV,
        c.StampLine1 = StampLine1, c.StampLine2 = StampLine2, c.StampLine3 = StampLine3, c.StampLine4 = StampLine4,
        c.StampLine5 = StampLine5, c.StampLine6 = StampLine6, c.StampLine7 = StampLine7, c.StampLine8 = StampLine8,
        c.StampLine9 = StampLine9
        WHERE c.PartyID = PartyID;
END //

-- Additional qualifications (the world's "CareProviderZusatzqualifikation" rows), written whole.
DROP PROCEDURE IF EXISTS SEC_GetCareProviderQualifications //
CREATE PROCEDURE SEC_GetCareProviderQualifications()
BEGIN
    SELECT q.CareProviderID, q.EBMFachgruppenCode FROM SecCareProviderQualification q ORDER BY q.CareProviderID;
END //

DROP PROCEDURE IF EXISTS SEC_DeleteCareProviderQualifications //
CREATE PROCEDURE SEC_DeleteCareProviderQualifications(IN CareProviderID BIGINT)
BEGIN
    DELETE q FROM SecCareProviderQualification q WHERE q.CareProviderID = CareProviderID;
END //

DROP PROCEDURE IF EXISTS SEC_CreateCareProviderQualification //
CREATE PROCEDURE SEC_CreateCareProviderQualification(IN CareProviderID BIGINT, IN EBMFachgruppenCode VARCHAR(10))
BEGIN
    INSERT INTO SecCareProviderQualification (CareProviderID, EBMFachgruppenCode) VALUES (CareProviderID, EBMFachgruppenCode);
END //

-- Numbers (LANR): stored (new with id 0) or removed; each Save answers the row's id.
DROP PROCEDURE IF EXISTS SEC_GetCareProviderNumbers //
CREATE PROCEDURE SEC_GetCareProviderNumbers()
BEGIN
    SELECT n.* FROM SecCareProviderNumber n ORDER BY n.CareProviderNumberID;
END //

DROP PROCEDURE IF EXISTS SEC_SaveCareProviderNumber //
CREATE PROCEDURE SEC_SaveCareProviderNumber(IN CareProviderNumberID BIGINT, IN CareProviderID BIGINT, IN LANR VARCHAR(20))
BEGIN
    IF CareProviderNumberID > 0 THEN
        UPDATE SecCareProviderNumber n SET n.CareProviderID = CareProviderID, n.LANR = LANR
            WHERE n.CareProviderNumberID = CareProviderNumberID;
        SELECT CareProviderNumberID;
    ELSE
        INSERT INTO SecCareProviderNumber (CareProviderID, LANR) VALUES (CareProviderID, LANR);
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    END IF;
END //

DROP PROCEDURE IF EXISTS SEC_DeleteCareProviderNumber //
CREATE PROCEDURE SEC_DeleteCareProviderNumber(IN CareProviderNumberID BIGINT)
BEGIN
    DELETE n FROM SecCareProviderNumber n WHERE n.CareProviderNumberID = CareProviderNumberID;
END //

-- ASV team numbers and HzV codes of a number, with its care provider (the world's relation).
DROP PROCEDURE IF EXISTS SEC_GetCareProviderASVNumbers //
CREATE PROCEDURE SEC_GetCareProviderASVNumbers()
BEGIN
    SELECT a.*, n.CareProviderID FROM SecCareProviderASVNumber a
        JOIN SecCareProviderNumber n ON n.CareProviderNumberID = a.CareProviderNumberID ORDER BY a.ASVNumberID;
END //

DROP PROCEDURE IF EXISTS SEC_SaveCareProviderASVNumber //
CREATE PROCEDURE SEC_SaveCareProviderASVNumber(IN ASVNumberID BIGINT, IN CareProviderNumberID BIGINT,
    IN ASVTeamNumber VARCHAR(20), IN ValidFrom DATETIME, IN ValidUntil DATETIME)
BEGIN
    IF ASVNumberID > 0 THEN
        UPDATE SecCareProviderASVNumber a SET a.CareProviderNumberID = CareProviderNumberID,
            a.ASVTeamNumber = ASVTeamNumber, a.ValidFrom = ValidFrom, a.ValidUntil = ValidUntil
            WHERE a.ASVNumberID = ASVNumberID;
        SELECT ASVNumberID;
    ELSE
        INSERT INTO SecCareProviderASVNumber (CareProviderNumberID, ASVTeamNumber, ValidFrom, ValidUntil)
            VALUES (CareProviderNumberID, ASVTeamNumber, ValidFrom, ValidUntil);
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    END IF;
END //

DROP PROCEDURE IF EXISTS SEC_DeleteCareProviderASVNumber //
CREATE PROCEDURE SEC_DeleteCareProviderASVNumber(IN ASVNumberID BIGINT)
BEGIN
    DELETE a FROM SecCareProviderASVNumber a WHERE a.ASVNumberID = ASVNumberID;
END //

DROP PROCEDURE IF EXISTS SEC_GetCareProviderHzVICodes //
CREATE PROCEDURE SEC_GetCareProviderHzVICodes()
BEGIN
    SELECT h.*, n.CareProviderID FROM SecCareProviderHzVICode h
        JOIN SecCareProviderNumber n ON n.CareProviderNumberID = h.CareProviderNumberID ORDER BY h.HzVICodeId;
END //

DROP PROCEDURE IF EXISTS SEC_SaveCareProviderHzVICode //
CREATE PROCEDURE SEC_SaveCareProviderHzVICode(IN HzVICodeId BIGINT, IN CareProviderNumberID BIGINT,
    IN VPID VARCHAR(50), IN HzVICode VARCHAR(50), IN Quarter INT)
BEGIN
    IF HzVICodeId > 0 THEN
        UPDATE SecCareProviderHzVICode h SET h.CareProviderNumberID = CareProviderNumberID, h.VPID = VPID,
            h.HzVICode = HzVICode, h.Quarter = Quarter WHERE h.HzVICodeId = HzVICodeId;
        SELECT HzVICodeId;
    ELSE
        INSERT INTO SecCareProviderHzVICode (CareProviderNumberID, VPID, HzVICode, Quarter)
            VALUES (CareProviderNumberID, VPID, HzVICode, Quarter);
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    END IF;
END //

DROP PROCEDURE IF EXISTS SEC_DeleteCareProviderHzVICode //
CREATE PROCEDURE SEC_DeleteCareProviderHzVICode(IN HzVICodeId BIGINT)
BEGIN
    DELETE h FROM SecCareProviderHzVICode h WHERE h.HzVICodeId = HzVICodeId;
END //

-- A care provider's billing kind at a cost center (SecAccountInfo).
DROP PROCEDURE IF EXISTS SEC_CreateAccountInfo //
CREATE PROCEDURE SEC_CreateAccountInfo(IN CostCenterID BIGINT, IN CareProviderID BIGINT, IN AccountingMode INT)
BEGIN
    INSERT IGNORE INTO SecAccountInfo (CostCenterID, CareProviderID, AccountingMode)
        VALUES (CostCenterID, CareProviderID, AccountingMode);
END //

DROP PROCEDURE IF EXISTS SEC_DeleteAccountInfo //
CREATE PROCEDURE SEC_DeleteAccountInfo(IN CostCenterID BIGINT, IN CareProviderID BIGINT, IN AccountingMode INT)
BEGIN
    DELETE a FROM SecAccountInfo a
        WHERE a.CostCenterID = CostCenterID AND a.CareProviderID = CareProviderID AND a.AccountingMode = AccountingMode;
END //

-- The deactivation of a user, cost center, care provider or annex (DeleteUser, DeleteCostCenter,
-- DeleteCareProvider, DeleteUndeleteCostCenterAnnex): its Enabled.
DROP PROCEDURE IF EXISTS SEC_EnableParty //
CREATE PROCEDURE SEC_EnableParty(IN Kind VARCHAR(20), IN PartyID BIGINT, IN Enabled BOOLEAN)
BEGIN
    UPDATE SecUser u SET u.Enabled = Enabled WHERE Kind = 'User' AND u.PartyID = PartyID;
    UPDATE SecCostCenter c SET c.Enabled = Enabled WHERE Kind = 'CostCenter' AND c.PartyID = PartyID;
    UPDATE SecCareProvider p SET p.Enabled = Enabled WHERE Kind = 'CareProvider' AND p.PartyID = PartyID;
    UPDATE SecCostCenterAnnex a SET a.Enabled = Enabled WHERE Kind = 'CostCenterAnnex' AND a.PartyID = PartyID;
END //

-- A cost center's bank accounts (SecBankAccount; the world's "BankAccount" rows).
DROP PROCEDURE IF EXISTS SEC_GetBankAccounts //
CREATE PROCEDURE SEC_GetBankAccounts()
BEGIN
    SELECT b.* FROM SecBankAccount b ORDER BY b.BankAccountID;
END //

DROP PROCEDURE IF EXISTS SEC_CreateBankAccount //
CREATE PROCEDURE SEC_CreateBankAccount(IN BankAccountID BIGINT, IN PartyID BIGINT, IN AccountOwner VARCHAR(100),
    IN AccountNumber VARCHAR(20), IN BLZ VARCHAR(20), IN BankName VARCHAR(100), IN IBAN VARCHAR(34), IN BIC VARCHAR(11),
    IN Description VARCHAR(255), IN AccountingMode INT)
BEGIN
    INSERT INTO SecBankAccount (PartyID, AccountOwner, AccountNumber, BLZ, BankName, IBAN, BIC, Description, AccountingMode)
        VALUES (PartyID, AccountOwner, AccountNumber, BLZ, BankName, IBAN, BIC, Description, AccountingMode);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED);
END //

DROP PROCEDURE IF EXISTS SEC_UpdateBankAccount //
CREATE PROCEDURE SEC_UpdateBankAccount(IN BankAccountID BIGINT, IN PartyID BIGINT, IN AccountOwner VARCHAR(100),
    IN AccountNumber VARCHAR(20), IN BLZ VARCHAR(20), IN BankName VARCHAR(100), IN IBAN VARCHAR(34), IN BIC VARCHAR(11),
    IN Description VARCHAR(255), IN AccountingMode INT)
BEGIN
    UPDATE SecBankAccount b SET b.AccountOwner = AccountOwner, b.AccountNumber = AccountNumber, b.BLZ = BLZ,
        b.BankName = BankName, b.IBAN = IBAN, b.BIC = BIC, b.Description = Description, b.AccountingMode = AccountingMode
        WHERE b.BankAccountID = BankAccountID;
END //

DROP PROCEDURE IF EXISTS SEC_DeleteBankAccount //
CREATE PROCEDURE SEC_DeleteBankAccount(IN BankAccountID BIGINT)
BEGIN
    DELETE b FROM SecBankAccount b WHERE b.BankAccountID = BankAccountID;
END //

-- A cost center's dunning levels (DunningState; a deleted one stays for its invoices).
DROP PROCEDURE IF EXISTS SEC_GetDunningStates //
CREATE PROCEDURE SEC_GetDunningStates()
BEGIN
    SELECT d.DunningStateID, d.CostCenterID, d.State, d.Description, d.PeriodDays, d.Charge
        FROM DunningState d WHERE NOT d.Deleted AND d.CostCenterID IS NOT NULL ORDER BY d.CostCenterID, d.State;
END //

DROP PROCEDURE IF EXISTS SEC_SaveDunningState //
CREATE PROCEDURE SEC_SaveDunningState(IN DunningStateID BIGINT, IN CostCenterID BIGINT, IN State INT,
    IN Description VARCHAR(255), IN PeriodDays INT, IN Charge DOUBLE)
BEGIN
    IF DunningStateID > 0 THEN
        UPDATE DunningState d SET d.State = State, d.Description = Description, d.PeriodDays = PeriodDays, d.Charge = Charge
            WHERE d.DunningStateID = DunningStateID;
        SELECT DunningStateID;
    ELSE
        INSERT INTO DunningState (CostCenterID, State, Description, PeriodDays, Charge)
            VALUES (CostCenterID, State, Description, PeriodDays, Charge);
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    END IF;
END //

DROP PROCEDURE IF EXISTS SEC_DeleteDunningState //
CREATE PROCEDURE SEC_DeleteDunningState(IN DunningStateID BIGINT)
BEGIN
    UPDATE DunningState d SET d.Deleted = TRUE WHERE d.DunningStateID = DunningStateID;
END //

-- A cost center's document texts (SecDocumentText; the world's "DocumentText" rows).
DROP PROCEDURE IF EXISTS SEC_GetDocumentTexts //
CREATE PROCEDURE SEC_GetDocumentTexts()
BEGIN
    SELECT t.* FROM SecDocumentText t ORDER BY t.DocumentTextID;
END //

DROP PROCEDURE IF EXISTS SEC_SaveDocumentText //
CREATE PROCEDURE SEC_SaveDocumentText(IN DocumentTextID BIGINT, IN PartyID BIGINT, IN DunningStateID BIGINT,
    IN DocumentType INT, IN Header TEXT, IN Salutation TEXT, IN StartText TEXT, IN DueText TEXT, IN EndText TEXT,
    IN Greetings TEXT, IN Footer TEXT)
BEGIN
    IF DocumentTextID > 0 THEN
        UPDATE SecDocumentText t SET t.DunningStateID = DunningStateID, t.DocumentType = DocumentType, t.Header = Header,
            t.Salutation = Salutation, t.StartText = StartText, t.DueText = DueText, t.EndText = EndText,
            t.Greetings = Greetings, t.Footer = Footer
            WHERE t.DocumentTextID = DocumentTextID;
        SELECT DocumentTextID;
    ELSE
        INSERT INTO SecDocumentText (PartyID, DunningStateID, DocumentType, Header, Salutation, StartText, DueText,
                EndText, Greetings, Footer)
            VALUES (PartyID, DunningStateID, DocumentType, Header, Salutation, StartText, DueText, EndText, Greetings, Footer);
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    END IF;
END //

DROP PROCEDURE IF EXISTS SEC_DeleteDocumentText //
CREATE PROCEDURE SEC_DeleteDocumentText(IN DocumentTextID BIGINT)
BEGIN
    DELETE t FROM SecDocumentText t WHERE t.DocumentTextID = DocumentTextID;
END //

-- A cost center's letter head and foot templates: its TextData of the region Header (029
-- TextRegion 4) with their text type (038 HFType: 11 physician's letter, 12 attestation), the
-- world's "HFTemplate" rows.
DROP PROCEDURE IF EXISTS SEC_GetHFTemplates //
CREATE PROCEDURE SEC_GetHFTemplates()
BEGIN
    SELECT t.TextDataId, t.CostCenterId, t.TextTypeId, t.Short, t.Description, t.DataBin FROM TextData t
        WHERE t.TextRegionId = 4 AND NOT t.Deleted ORDER BY t.TextDataId;
END //

DROP PROCEDURE IF EXISTS SEC_SaveHFTemplate //
CREATE PROCEDURE SEC_SaveHFTemplate(IN TextDataId BIGINT, IN CostCenterId BIGINT, IN TextTypeId BIGINT,
    IN Short VARCHAR(255), IN Description VARCHAR(1000), IN DataBin LONGBLOB)
BEGIN
    IF TextDataId > 0 THEN
        UPDATE TextData t SET t.TextTypeId = TextTypeId, t.Short = Short, t.Description = Description, t.DataBin = DataBin,
            t.Updated = NOW() WHERE t.TextDataId = TextDataId;
        SELECT TextDataId;
    ELSE
        INSERT INTO TextData (CostCenterId, TextTypeId, TextRegionId, Short, Description, DataBin, Created)
            VALUES (CostCenterId, TextTypeId, 4, Short, Description, DataBin, NOW());
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    END IF;
END //

DROP PROCEDURE IF EXISTS SEC_DeleteHFTemplate //
CREATE PROCEDURE SEC_DeleteHFTemplate(IN TextDataId BIGINT)
BEGIN
    UPDATE TextData t SET t.Deleted = TRUE, t.Updated = NOW() WHERE t.TextDataId = TextDataId;
END //

-- An organisation's annexes (SecCostCenterAnnex; the world's "CostCenterAnnex" rows): a new one
-- (PartyID 0) in the organisation given, else the one of the id; and their care providers.
DROP PROCEDURE IF EXISTS SEC_GetCostCenterAnnexes //
CREATE PROCEDURE SEC_GetCostCenterAnnexes()
BEGIN
    SELECT a.* FROM SecCostCenterAnnex a ORDER BY a.PartyID;
END //

DROP PROCEDURE IF EXISTS SEC_SaveCostCenterAnnex //
CREATE PROCEDURE SEC_SaveCostCenterAnnex(IN PartyID BIGINT, IN OrganisationID BIGINT, IN Name VARCHAR(60),
    IN StampLine1 VARCHAR(255), IN StampLine2 VARCHAR(255), IN StampLine3 VARCHAR(255), IN StampLine4 VARCHAR(255),
    IN StampLine5 VARCHAR(255), IN StampLine6 VARCHAR(255), IN StampLine7 VARCHAR(255), IN StampLine8 VARCHAR(255),
    IN StampLine9 VARCHAR(255), IN NBSNR VARCHAR(20), IN Phone VARCHAR(60), IN Fax VARCHAR(60), IN Email VARCHAR(60),
    IN Street VARCHAR(60), IN HouseNumber VARCHAR(60), IN PostCode VARCHAR(60), IN City VARCHAR(60),
    IN PostOfficeBox VARCHAR(60), IN CostCenter_ID BIGINT)
BEGIN
    IF PartyID > 0 THEN
        UPDATE SecCostCenterAnnex a SET a.Name = Name, a.StampLine1 = StampLine1, a.StampLine2 = StampLine2,
            a.StampLine3 = StampLine3, a.StampLine4 = StampLine4, a.StampLine5 = StampLine5, a.StampLine6 = StampLine6,
            a.StampLine7 = StampLine7, a.StampLine8 = StampLine8, a.StampLine9 = StampLine9, a.NBSNR = NBSNR,
            a.Phone = Phone, a.Fax = Fax, a.Email = Email, a.Street = Street, a.HouseNumber = HouseNumber,
            a.PostCode = PostCode, a.City = City, a.PostOfficeBox = PostOfficeBox, a.CostCenter_ID = CostCenter_ID
            WHERE a.PartyID = PartyID;
        SELECT PartyID;
    ELSE
        INSERT INTO SecCostCenterAnnex (OrganisationID, Name, StampLine1, StampLine2, StampLine3, StampLine4, StampLine5,
                StampLine6, StampLine7, StampLine8, StampLine9, NBSNR, Phone, Fax, Email, Street, HouseNumber, PostCode,
                City, PostOfficeBox, CostCenter_ID)
            VALUES (OrganisationID, Name, StampLine1, StampLine2, StampLine3, StampLine4, StampLine5, StampLine6,
                StampLine7, StampLine8, StampLine9, NBSNR, Phone, Fax, Email, Street, HouseNumber, PostCode, City,
                PostOfficeBox, CostCenter_ID);
        SELECT CAST(LAST_INSERT_ID() AS SIGNED);
    END IF;
END //

DROP PROCEDURE IF EXISTS SEC_GetCostCenterAnnexCareProviders //
CREATE PROCEDURE SEC_GetCostCenterAnnexCareProviders()
BEGIN
    SELECT r.CostCenterAnnexID, r.CareProviderID FROM SecCostCenterAnnexCareProvider r ORDER BY r.CostCenterAnnexID;
END //

DROP PROCEDURE IF EXISTS SEC_CreateCostCenterAnnexCareProvider //
CREATE PROCEDURE SEC_CreateCostCenterAnnexCareProvider(IN CostCenterAnnexID BIGINT, IN CareProviderID BIGINT)
BEGIN
    INSERT IGNORE INTO SecCostCenterAnnexCareProvider (CostCenterAnnexID, CareProviderID)
        VALUES (CostCenterAnnexID, CareProviderID);
END //

DROP PROCEDURE IF EXISTS SEC_DeleteCostCenterAnnexCareProvider //
CREATE PROCEDURE SEC_DeleteCostCenterAnnexCareProvider(IN CostCenterAnnexID BIGINT, IN CareProviderID BIGINT)
BEGIN
    DELETE r FROM SecCostCenterAnnexCareProvider r
        WHERE r.CostCenterAnnexID = CostCenterAnnexID AND r.CareProviderID = CareProviderID;
END //

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- Prescriptions made, saved, listed and printed (106's PrescriptionService through
-- PrescriptionDataProvider). A prescription's packages come as <prescriptions><prescription ../>..
-- (one element a package, its attributes named as the columns, the day as yyyyMMdd HH:mm:ss), their
-- metadata as <meta><metadata MedicamentPrescriptionPackageGUID Type Value IsNull/>..</meta>.
DELIMITER //

-- An attribute of those texts: its value with the entities the writer put in turned back, NULL
-- for an empty or missing one.
CREATE FUNCTION MP_XmlValue(xml LONGTEXT, path VARCHAR(200)) RETURNS LONGTEXT DETERMINISTIC
    RETURN NULLIF(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(REPLACE(ExtractValue(xml, path),
        '&#x0A;', '\n'), '&lt;', '<'), '&gt;', '>'), '&quot;', '"'), '&apos;', "'"), '&amp;', '&'), '') //

-- The packages and metadata of one prescription written from the two texts above.
CREATE PROCEDURE MP_InsertPrescriptionPackages(IN prescriptionGuid CHAR(36), IN PackageData LONGTEXT, IN PackageMetaData LONGTEXT)
BEGIN
    DECLARE i INT DEFAULT 1;
    DECLARE n INT DEFAULT ExtractValue(PackageData, 'count(/prescriptions/prescription)');
    DECLARE p VARCHAR(100);
    WHILE i <= n DO
        SET p = CONCAT('/prescriptions/prescription[', i, ']/@');
        INSERT INTO MedicamentPrescriptionPackage (MedicamentPrescriptionPackageGUID, MedicamentPrescriptionGUID,
            PrescriptionIndex, PCN, PackageAmount, PackageName, ProducerName, PackageSize, SalesPrice,
            DateOfPrescription, ATC, IdentifyingContractName, IK, PackageType, AgentName)
        VALUES (ExtractValue(PackageData, CONCAT(p, 'MedicamentPrescriptionPackageGUID')), prescriptionGuid,
            COALESCE(MP_XmlValue(PackageData, CONCAT(p, 'PrescriptionIndex')), i),
            MP_XmlValue(PackageData, CONCAT(p, 'PCN')),
            MP_XmlValue(PackageData, CONCAT(p, 'PackageAmount')),
            MP_XmlValue(PackageData, CONCAT(p, 'PackageName')),
            MP_XmlValue(PackageData, CONCAT(p, 'ProducerName')),
            MP_XmlValue(PackageData, CONCAT(p, 'PackageSize')),
            MP_XmlValue(PackageData, CONCAT(p, 'SalesPrice')),
            STR_TO_DATE(MP_XmlValue(PackageData, CONCAT(p, 'DateOfPrescription')), '%Y%m%d %H:%i:%s'),
            MP_XmlValue(PackageData, CONCAT(p, 'ATC')),
            MP_XmlValue(PackageData, CONCAT(p, 'IdentifyingContractName')),
            MP_XmlValue(PackageData, CONCAT(p, 'IK')),
            MP_XmlValue(PackageData, CONCAT(p, 'PackageType')),
            MP_XmlValue(PackageData, CONCAT(p, 'AgentName')));
        SET i = i + 1;
    END WHILE;
    SET i = 1;
    SET n = ExtractValue(PackageMetaData, 'count(/meta/metadata)');
    WHILE i <= n DO
        SET p = CONCAT('/meta/metadata[', i, ']/@');
        INSERT INTO MedicamentPrescriptionMetaData (MedicamentPrescriptionPackageGUID, Type, Value)
        VALUES (ExtractValue(PackageMetaData, CONCAT(p, 'MedicamentPrescriptionPackageGUID')),
            ExtractValue(PackageMetaData, CONCAT(p, 'Type')),
            IF(ExtractValue(PackageMetaData, CONCAT(p, 'IsNull')) = '1', NULL, COALESCE(MP_XmlValue(PackageMetaData, CONCAT(p, 'Value')), '')));
        SET i = i + 1;
    END WHILE;
END //

-- A new prescription (CreatePrescription of a form, CreateFormularPrescription of the form
-- runtime's save): the prescription, then its packages and their metadata.
CREATE PROCEDURE MP_InsertMedicamentPrescription(IN MedicamentPrescriptionGUID CHAR(36), IN Type INT,
    IN ReferenceKey VARCHAR(100), IN UserID BIGINT, IN CostCenterID BIGINT, IN CareProviderID BIGINT,
    IN Comments VARCHAR(1000), IN PatientID BIGINT, IN Description VARCHAR(1000), IN createddate DATETIME,
    IN PackageData LONGTEXT, IN PackageMetaData LONGTEXT, IN prescriptionflags INT, IN dateofaccident DATETIME,
    IN employer VARCHAR(300), IN formulartype INT, IN DeletedDate DATETIME, IN PrintedDate DATETIME)
BEGIN
    INSERT INTO MedicamentPrescription (MedicamentPrescriptionGUID, Type, ReferenceKey, UserID, CostCenterID,
        CareProviderID, Comments, PatientID, Description, CreatedDate, PrescriptionFlags, DateOfAccident,
        Employer, FormularType, DeletedDate, PrintedDate)
    VALUES (MedicamentPrescriptionGUID, Type, ReferenceKey, UserID, CostCenterID, CareProviderID, Comments,
        PatientID, Description, COALESCE(createddate, NOW()), prescriptionflags, dateofaccident, employer,
        formulartype, DeletedDate, PrintedDate);
    CALL MP_InsertPrescriptionPackages(MedicamentPrescriptionGUID, PackageData, PackageMetaData);
END //

-- A prescription brought in step with its form (UpdatePrescription): its data, its packages and
-- their metadata written anew.
CREATE PROCEDURE MP_UpdateMedicamentPrescription(IN MedicamentPrescriptionGUID CHAR(36), IN Type INT,
    IN ReferenceKey VARCHAR(100), IN UserID BIGINT, IN CostCenterID BIGINT, IN CareProviderID BIGINT,
    IN Comments VARCHAR(1000), IN PatientID BIGINT, IN Description VARCHAR(1000), IN lastupdate DATETIME,
    IN DeletedDate DATETIME, IN PrintedDate DATETIME, IN HideDate DATETIME, IN PackageData LONGTEXT,
    IN PackageMetaData LONGTEXT, IN prescriptionflags INT, IN dateofaccident DATETIME, IN employer VARCHAR(300))
BEGIN
    UPDATE MedicamentPrescription m SET m.Type = Type, m.ReferenceKey = ReferenceKey, m.UserID = UserID,
        m.CostCenterID = CostCenterID, m.CareProviderID = CareProviderID, m.Comments = Comments,
        m.PatientID = PatientID, m.Description = Description, m.DeletedDate = DeletedDate,
        m.PrintedDate = PrintedDate, m.HideDate = HideDate,
        m.PrescriptionFlags = COALESCE(prescriptionflags, m.PrescriptionFlags),
        m.DateOfAccident = COALESCE(dateofaccident, m.DateOfAccident), m.Employer = COALESCE(employer, m.Employer)
        WHERE m.MedicamentPrescriptionGUID = MedicamentPrescriptionGUID;
    DELETE d FROM MedicamentPrescriptionMetaData d JOIN MedicamentPrescriptionPackage k
        ON k.MedicamentPrescriptionPackageGUID = d.MedicamentPrescriptionPackageGUID
        WHERE k.MedicamentPrescriptionGUID = MedicamentPrescriptionGUID;
    DELETE k FROM MedicamentPrescriptionPackage k WHERE k.MedicamentPrescriptionGUID = MedicamentPrescriptionGUID;
    CALL MP_InsertPrescriptionPackages(MedicamentPrescriptionGUID, PackageData, PackageMetaData);
END //

-- A prescription printed or deleted (SetPrescriptionStatus; Type is the status, 099's print and the
-- form runtime's printed form): the day given is kept, the other stays.
CREATE PROCEDURE MP_SetMedicamentPrescriptionStatus(IN Type INT, IN ReferenceKey VARCHAR(100),
    IN PrintedDate DATETIME, IN DeletedDate DATETIME)
BEGIN
    UPDATE MedicamentPrescription m SET m.PrintedDate = COALESCE(PrintedDate, m.PrintedDate),
        m.DeletedDate = COALESCE(DeletedDate, m.DeletedDate)
        WHERE m.ReferenceKey = ReferenceKey;
END //

-- One prescription with its packages (GetPrescription): the prescription, then one row a metadata
-- entry of a package with the package's columns (the catalogue's flags, volume and unit are not
-- stored: false / empty).
CREATE PROCEDURE MP_SelectPrescriptionRows(IN prescriptionGuid CHAR(36))
BEGIN
    SELECT m.MedicamentPrescriptionGUID, m.Type, m.ReferenceKey, m.UserID, m.CostCenterID, m.CareProviderID,
        COALESCE(m.PrintedDate, m.CreatedDate) AS lastupdate, m.PrintedDate, m.DeletedDate, m.HideDate,
        m.PatientID, m.CreatedDate AS createddate
        FROM MedicamentPrescription m WHERE m.MedicamentPrescriptionGUID = prescriptionGuid;
    SELECT k.MedicamentPrescriptionPackageGUID, k.PCN, CAST(k.PackageAmount AS SIGNED) AS PackageAmount,
        k.PackageName, k.ProducerName, FALSE AS IsAnesthetic, FALSE AS NeedsPharmacy, FALSE AS NeedsPrescription,
        k.PackageSize, NULL AS PackageVolume, COALESCE(k.SalesPrice, 0) AS SalesPrice, k.PrescriptionIndex, k.ATC,
        COALESCE(k.DateOfPrescription, m.CreatedDate) AS DateOfPrescription, NULL AS AgentVolume, NULL AS AgentUnit,
        COALESCE(k.PackageType, 0) AS PackageType, k.AgentName, k.IdentifyingContractName, k.IK, d.Type, d.Value
        FROM MedicamentPrescriptionPackage k
        JOIN MedicamentPrescription m ON m.MedicamentPrescriptionGUID = k.MedicamentPrescriptionGUID
        JOIN MedicamentPrescriptionMetaData d ON d.MedicamentPrescriptionPackageGUID = k.MedicamentPrescriptionPackageGUID
        WHERE k.MedicamentPrescriptionGUID = prescriptionGuid
        ORDER BY k.PrescriptionIndex;
END //

-- A prescription by its type and reference key (a form instance id), the newest of them.
CREATE PROCEDURE MP_SelectMedicamentPrescription(IN Type INT, IN ReferenceKey VARCHAR(100))
BEGIN
    DECLARE prescriptionGuid CHAR(36) DEFAULT (SELECT m.MedicamentPrescriptionGUID FROM MedicamentPrescription m
        WHERE m.Type = Type AND m.ReferenceKey = ReferenceKey ORDER BY m.MedicamentPrescriptionID DESC LIMIT 1);
    CALL MP_SelectPrescriptionRows(prescriptionGuid);
END //

-- A prescription by its GUID.
CREATE PROCEDURE MP_SelectMedicamentPrescriptionByGuid(IN MedicamentPrescriptionGUID CHAR(36))
BEGIN
    CALL MP_SelectPrescriptionRows(MedicamentPrescriptionGUID);
END //

-- Whether a patient has prescriptions (CheckPatientHasPrescriptions, 039's medication search): the
-- filter as in MP_GetMedicamentPrescriptions, restricted by patient, cost center and type.
CREATE PROCEDURE MP_CheckExistsPrescriptions(IN filter LONGTEXT)
BEGIN
    DECLARE costCenter BIGINT DEFAULT CAST(NULLIF(ExtractValue(filter, '/*/CostCenterID'), '') AS SIGNED);
    DECLARE patient BIGINT DEFAULT CAST(NULLIF(ExtractValue(filter, '/*/PatientID'), '') AS SIGNED);
    DECLARE prescriptionType INT DEFAULT CAST(NULLIF(ExtractValue(filter, '/*/Type'), '') AS SIGNED);
    SELECT EXISTS(SELECT 1 FROM MedicamentPrescription m
        WHERE (costCenter IS NULL OR m.CostCenterID = costCenter) AND (patient IS NULL OR m.PatientID = patient)
          AND (prescriptionType IS NULL OR m.Type = prescriptionType)) AS prescriptionsexist;
END //

-- The drugs a patient's medication list hides (039's 'ausblenden', HidePrescriptionData), shown
-- again once prescribed (CreateFormularPrescription); a hidden prescription keeps its day.
CREATE PROCEDURE MP_GetMedicationsToHide(IN PatientId BIGINT)
BEGIN
    SELECT h.PCN FROM MP_MedicationToHide h WHERE h.PatientId = PatientId;
END //

CREATE PROCEDURE MP_InsertMedicationToHide(IN PatientId BIGINT, IN PCN VARCHAR(20))
BEGIN
    INSERT IGNORE INTO MP_MedicationToHide (PatientId, PCN) VALUES (PatientId, PCN);
END //

CREATE PROCEDURE MP_RemoveMedicationToHide(IN PatientId BIGINT, IN PCN VARCHAR(20))
BEGIN
    DELETE h FROM MP_MedicationToHide h WHERE h.PatientId = PatientId AND h.PCN = PCN;
END //

CREATE PROCEDURE MP_HidePrescription(IN PatientId BIGINT, IN PrescriptionGUID VARCHAR(36))
BEGIN
    UPDATE MedicamentPrescription m SET m.HideDate = NOW()
        WHERE m.PatientID = PatientId AND m.MedicamentPrescriptionGUID = PrescriptionGUID;
END //

-- The practice's contracts (038 SecurityService) and a care provider's HZV and S3C
-- participations not deleted, as 103 ContractDataAccess.ExtractCareProviderParticipationData maps
-- a row (103 ContractManagementConstants.SP_GetCareProviderParticipations), with the kind of
-- participation (038 ParticipationType: 14 IntegratedCareContract, 1 S3C) and the S3C group.
CREATE PROCEDURE HA_GetContractDefinitions()
BEGIN
    SELECT d.SVD FROM HA_ContractDefinition d ORDER BY d.ID;
END //

CREATE PROCEDURE S3C_GetContracts(IN BSNR VARCHAR(20))
BEGIN
    SELECT c.* FROM S3C_Contract c WHERE BSNR IS NULL OR c.ContractRegionNumber = LEFT(BSNR, 2) ORDER BY c.ID;
END //

CREATE PROCEDURE HA_GetCareProvider_ContractList(IN CareProviderId BIGINT)
BEGIN
    SELECT c.PartyID AS PartyId, c.IdentifyingName, c.FeeAnnexIdentifyingName, c.CareProviderId, c.RequestDate,
        c.ParticipationFrom, c.ParticipationUntil, c.CancellationFormCompleted, c.DispatchType, c.CostCenterID,
        c.LANR, c.CauseOfCancellationID AS CauseOfCancellationId, 14 AS TypeOfParticipation, NULL AS `Group`
        FROM HA_CareProvider_Contract c WHERE c.CareProviderId = CareProviderId AND c.Deleted IS NULL
    UNION ALL
    SELECT s.Id, s.IdentifyingName, NULL, s.CareProviderId, s.RequestDate, s.ParticipationFrom, s.ParticipationUntil,
        NULL, NULL, s.CostCenterId, NULL, NULL, 1, s.`Group`
        FROM S3C_CareProvider_Contract s WHERE s.CareProviderId = CareProviderId AND s.Deleted IS NULL;
END //

-- The causes of a care provider participation's end (103 ContractManagementConstants.
-- SP_GetAllCauseOfCancellation), as 103 ContractDataAccess.ExtractCauseOfCancellationDataList maps them.
CREATE PROCEDURE HA_GetCauseOfCancellationList()
BEGIN
    SELECT c.CauseOfCancellationID AS CauseOfCancellationId, c.Reason FROM HA_CauseOfCancellation c ORDER BY c.CauseOfCancellationID;
END //

DELIMITER ;
