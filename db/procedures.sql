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
-- next number of its party and type; a stored one is updated.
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
        VALUES (partyID, contactMechanismID, seq, contactMechanismGroupingID, value, description)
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

DELIMITER ;

-- ---------------------------------------------------------------------------------------
-- Medication, remedies, aids, Sdkv (issue 24: the server modules in ServiceHost/Modules).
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

DELIMITER ;
