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

-- =======================================================================================
-- Forms, documentation, contracts, appointments and round robin (issue 23: the server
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
-- Hypertension documentation (ServiceHost/Modules/HypertoniaDocumentation over 103
-- HypertoniaDocumentation/HypertoniaDataAccess.cs). Its patient record entry goes through the
-- patient record's procedures (issue 24).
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
        p.DefaultPhoneType, p.DefaultPhoneID, p.Color
        FROM APP_Appointment a LEFT JOIN Patient p ON p.PatientID = a.PatientID
        WHERE a.RessourceID = RessourceID
        ORDER BY a.StartDate, a.AppointmentID;
END //

-- The appointments of a cost center on the days from StartDate through EndDate, of the
-- resource (all resources where it is -1).
CREATE PROCEDURE APP_GetAppointmentsByWaitingRoomTime(IN CostCenterId BIGINT, IN RessourceID BIGINT,
    IN StartDate DATE, IN EndDate DATE)
BEGIN
    SELECT a.*, p.Name, p.FirstName AS Firstname, p.BirthDate AS Birthdate, p.Gender,
        p.DefaultPhoneType, p.DefaultPhoneID, p.Color
        FROM APP_Appointment a LEFT JOIN Patient p ON p.PatientID = a.PatientID
        WHERE a.CostCenterId = CostCenterId AND (RessourceID = -1 OR a.RessourceID = RessourceID)
          AND DATE(a.StartDate) <= EndDate AND DATE(a.EndDate) >= StartDate
        ORDER BY a.StartDate, a.AppointmentID;
END //

CREATE PROCEDURE APP_GetAppointmentsByPatientID(IN PatientID BIGINT)
BEGIN
    SELECT a.*, p.Name, p.FirstName AS Firstname, p.BirthDate AS Birthdate, p.Gender,
        p.DefaultPhoneType, p.DefaultPhoneID, p.Color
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
