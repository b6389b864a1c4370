/*
 * Turns a list of patients and a cost center into numbered export packages for a BDT-style export.
 * ParseData first fills SurgeryInfo from the cost center. It then stores a 0010 package under id 0
 * and one 6100 package per patient under ids 1 to n, each built as an ordered list of field
 * sub-packages. PackageTypes, GetDataPackage and SurgeryInfo hold data only after ParseData has
 * run, and a later call rebuilds everything from scratch. ProgressInfo compares the packages
 * counted so far against a total fixed in the constructor.
 */
using System;
using System.Globalization;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.DataExchange.Xdt.Bdt
{

    public sealed class PatientDataBdtExporterForFENMETRO : AbstractExportDataParser
    {
        #region Constants

        private const string _Eol = "\r\n";

        #endregion
        #region Fields
        // Contains the current export options
        private bool _usePEDVInsteadOfPatID;

        // A Collection with all dataPackages (filled by ParseData, read by GetDataPackage)
        private Dictionary<int, PackageDataType> _PackageTypes;
        /// <summary>
        /// Shares its keys with _PackageTypes; both are filled together, so every id has both a
        /// type and a package.
        /// </summary>
        private Dictionary<int, PackageData> _PackageData;
        private List<Patient> _PatientObjects;
        private SurgeryInfo _PraxisInfo;
        private CostCenterBase _CostCenter;
        /// <summary>
        /// Ends as the sum over all patients of one plus their record entries; the start value of 1
        /// is removed again at the end of the constructor, so the 0010 package is not counted.
        /// </summary>
        private int _TotalPackageCount = 1;
        /// <summary>
        /// Kept as double so ProgressInfo divides in floating point instead of truncating to 0.
        /// </summary>
        private double _PackagesParsed;

        #endregion
        #region ctor

        /// <summary>
        /// The constructor initializes the parser
        /// </summary>
        /// <param name="patients">the patients to export</param>
        /// <param name="UsePEDVInsteadOfPatID">true is PEDV should be used for Field 3000 </param>
        public PatientDataBdtExporterForFENMETRO(List<Patient> patients, CostCenterBase costCenter, bool UsePEDVInsteadOfPatID = false)
        {
            _usePEDVInsteadOfPatID = UsePEDVInsteadOfPatID;

            // Checked after the flag is stored but before anything is built, so a null cost center
            // throws ArgumentException with the text costCenter as its message.
            if (costCenter == null)
            {
                throw new ArgumentException("costCenter");
            }
            _CostCenter = costCenter;

            _PackageTypes = new Dictionary<int, PackageDataType>();
            _PackageData = new Dictionary<int, PackageData>();

            _PatientObjects = patients;

            // The list is iterated here, so a null patients list fails at construction. Example:
            // two patients with 3 and 0 record entries give 1 + 4 + 1 - 1 = 5.
            foreach (var item in patients)
            {
                _TotalPackageCount++;
                _TotalPackageCount += item.PatientRecordEntries.Count;
            }

            _TotalPackageCount--;
        }

        #endregion
        #region Events

        #endregion
        #region Properties

        public override IDictionary<int, PackageDataType> PackageTypes
        {
            get { return _PackageTypes; }
        }

        #endregion
        #region SurgeryInfo

        public override SurgeryInfo SurgeryInfo
        {
            get { return _PraxisInfo; }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Accessor which delivers the desired PackageData
        /// </summary>
        /// <param name="id">the ID of the package</param>
        /// <returns>the desired DataPackage</returns>
        public override PackageData GetDataPackage(int id)
        {
            // Indexes the dictionary directly, so an unknown id, or any id requested before
            // ParseData, throws KeyNotFoundException.
            return this._PackageData[id];
        }

        /// <summary>
        /// (re-)Creates the export data. 
        /// Called to create the data before the data could be written to disk
        /// </summary>
        public override void ParseData()
        {
            // the information about the surgery is taken from the cost center
            _PraxisInfo = new SurgeryInfo();

            _PraxisInfo.DoctorId = _CostCenter.BSNR;
            _PraxisInfo.FilingType = "1";
            // Joins a fixed eight-character start value with today's date as ddMMyyyy in the
            // invariant culture, giving a sixteen-character span.
            _PraxisInfo.ExportTimeSpan = "01012006" + DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture);
            // This is the number of care providers, which can be larger than the number of
            // distinct names added below.
            _PraxisInfo.DoctorsCount = _CostCenter.CareProviders.Length.ToString();
            _PraxisInfo.Hardware = "n/a";
            _PraxisInfo.KbvCheckId = AppRuntime.ContentManager.RegistrationNumber;
            _PraxisInfo.Software = AppRuntime.ContentManager.ApplicationTitle;
            _PraxisInfo.SoftwareOfficer = "Beispiel Software AG";
            _PraxisInfo.Street = _CostCenter.Street;
            _PraxisInfo.SurgeryType = "1";
            _PraxisInfo.ZipCode = _CostCenter.PostCode;

            foreach (CareProvider item in _CostCenter.CareProviders)
            {
                // Names are keyed by the provider's ToString text, so two providers with the same
                // text produce one entry instead of an exception from Add.
                if (!_PraxisInfo.DoctorNames.ContainsKey(item.ToString()))
                {
                    _PraxisInfo.DoctorNames.Add(item.ToString(), item.ToString());
                }

            }

            int packageId = 0;
            _PackageTypes.Clear();
            _PackageData.Clear();
            // Reset together with the dictionaries so progress restarts at 0 when ParseData is
            // called again.
            _PackagesParsed = 0;

            PackageData package = new PackageData();
            package.Type = PackageDataType.Package0010;
            // The dictionaries are cleared above, so a second call re-creates the packages from id 0.
            _PackageTypes.Add(packageId, PackageDataType.Package0010);
            // The post-increment leaves packageId at 1, so patient packages are numbered from 1 in
            // list order.
            _PackageData.Add(packageId++, package);

            foreach (var patient in _PatientObjects)
            {
                // Each call returns the next free id; for two patients the ids end up as 0 for
                // 0010, and 1 and 2 for 6100.
                packageId = ParsePatient(patient, packageId);
            }
        }

        private int ParsePatient(Patient patient, int packageId)
        {
            PackageData patientRoot = ParsePackage6100(patient, this._usePEDVInsteadOfPatID);
            // The patient package and its record entries are counted here, as they are in the total.
            _PackagesParsed += 1 + patient.PatientRecordEntries.Count;
            // The same id goes into both dictionaries; since ids only grow within one ParseData
            // run, Add never meets a duplicate key.
            _PackageData.Add(packageId, patientRoot);
            _PackageTypes.Add(packageId++, PackageDataType.Package6100);
            return packageId;
        }

        private static PackageData ParsePackage6100(Patient patient, bool usePEDVInsteadOfPatNr)
        {
            PackageData patientRoot = new PackageData();
            patientRoot.Type = PackageDataType.Package6100;

            // Patient ID since extern IDs for the patient aren't supported by the ADT / BDT on the cards

            string patientKeyValue = patient.PatientID.ToString();

            // By default field 3000 holds the PatientID text. With the flag set, a non-empty
            // default external key replaces it. PatientNumber is used instead when no keys exist,
            // or when the chosen value still equals the PatientID text. Example: PatientID 17 with
            // an empty key value keeps "17" after the first check, so the comparison switches to
            // PatientNumber.
            if (usePEDVInsteadOfPatNr)
            {
                if (patient.ExternalPatientKeys.HasPatientKeys)
                {
                    ExternalPatientKey element = patient.ExternalPatientKeys.GetDefaultPatientKey(true);

                    if (!string.IsNullOrEmpty(element.ExternalPatientKeyValue))
                    {
                        patientKeyValue = element.ExternalPatientKeyValue;
                    }

                    if (string.Compare(patientKeyValue, patient.PatientID.ToString()) == 0)
                    {
                        //PEDV is empty -> use patient number instead
                        patientKeyValue = patient.PatientNumber.ToString();
                    }
                }
                else
                {
                    patientKeyValue = patient.PatientNumber.ToString();
                }
            }

            // Field 3000 is always the first sub-package. All later fields are appended with
            // AddLast in the order of the calls below, so reordering these blocks changes their
            // order in the package.
            SubPackageData patientInfo = GetFieldPackage(FieldKey.FK3000, patientKeyValue);
            patientRoot.SubPackages.AddLast(patientInfo);

            if (!string.IsNullOrEmpty(patient.NameAffix))
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK3100, patient.NameAffix));
            }

            // Lastname can't be empty
            patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK3101, patient.Name));

            // Firstname can't be empty
            patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK3102, patient.FirstName));


            if (!string.IsNullOrEmpty(patient.BirthDate))
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK3103, patient.BirthDate));
            }

            if (!string.IsNullOrEmpty(patient.Title))
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK3104, patient.Title));
            }

            // The insurance card data is fetched once and reused for fields 3105 and 3108 and for
            // the insurance block at the end; each use checks it for null.
            var kvk = patient.GetKvk();

            if (kvk != null && !string.IsNullOrEmpty(kvk.MembershipID))
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK3105, kvk.MembershipID));
            }

            // Field 3106 needs both parts and joins them as zip code, a space, then city.
            if (!string.IsNullOrEmpty(patient.City) && !string.IsNullOrEmpty(patient.ZipCode))
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK3106, patient.ZipCode + " " + patient.City));
            }

            if (!string.IsNullOrEmpty(patient.StreetOhneHN))
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK3107, patient.StreetOhneHN));
            }

            if (!string.IsNullOrEmpty(patient.HausNummer))
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK3109, patient.HausNummer));
            }

            if (!string.IsNullOrEmpty(patient.AnschriftZusatz))
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK3115, patient.AnschriftZusatz));
            }

            // Written as the enum's numeric value in the invariant culture; the Unknown value is
            // left out.
            if (kvk != null && kvk.InsurantType != InsurantTypes.Unknown)
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK3108, ((int)(kvk.InsurantType)).ToString(CultureInfo.InvariantCulture)));
            }
            // Enum.IsDefined skips a gender value that is not a named GenderDef member instead of
            // writing a bare number.
            if (Enum.IsDefined(typeof(GenderDef), patient.Gender))
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK3110, ((int)(patient.Gender)).ToString(CultureInfo.InvariantCulture)));
            }

            if (!string.IsNullOrEmpty(patient.VorsatzWort))
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK3211, patient.VorsatzWort));
            }

            if (!string.IsNullOrEmpty(patient.XRayNumber))
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK3601, patient.XRayNumber));
            }

            AddBgId(patient, patientRoot);


            if (patient.PatientSince.HasValue)
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK3610, patient.PatientSince.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture)));
            }

            // Only the first employment is exported, as two fields: the job title and the
            // employer's name.
            if (patient.Employments.Count > 0)
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK3620, patient.Employments[0].EmployedAs));
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK3625, patient.Employments[0].Employer.Name));
            }

            if (!string.IsNullOrEmpty(patient.PhonePrivate))
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK3626, patient.PhonePrivate));
            }

            // Enum.GetName writes the member name, not its number; a value that is not a defined
            // member yields null.
            if (patient.Nationality != Nationality.Unknown)
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK3627, Enum.GetName(typeof(Nationality), patient.Nationality)));
            }

            if (patient.Language != Languages.Unknown)
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK3628, Enum.GetName(typeof(Languages), patient.Language)));
            }

            // Any value above 0 is written, as the PracticeDistance member name, so a value with
            // no matching member gives null.
            if (patient.DistanceToPractice > 0)
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK3631, Enum.GetName(typeof(PracticeDistance), patient.DistanceToPractice)));
            }

            //Schwangere: Geburten, Kinder, Schwangerschaften
            HandleFemale(patient, patientRoot);

            // The insurance fields are appended last, after all patient fields.
            if (kvk != null)
                Util.AddInsuranceDataToPackage(kvk, patientRoot, true);

            return patientRoot;
        }
        /// <summary> adds the field 3603 (BG_ID) 
        /// <para> If the patient has no BG contact with an IK, field will be missing. </para></summary>
        /// <param name="patient"></param>
        /// <param name="patientRoot"></param>
        private static void AddBgId(Patient patient, PackageData patientRoot)
        {
            // Stops at the first BG contact with a non-empty IK, so field 3603 appears at most
            // once even when several BG contacts exist.
            foreach (var element in patient.Contacts)
            {
                var bg = element as BG;
                if (bg != null && !string.IsNullOrEmpty(bg.BG_IK))
                {
                    patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK3603, bg.BG_IK));
                    break;
                }
            }
        }

        [Obsolete("Use Util.AddInsuranceDataToPackage instead")]
        private static void AddKvk(Patient patient, PackageData patientRoot)
        {
            // Appends the card fields one by one, skipping empty strings, unset dates and NotSet
            // enums; dates use ddMMyyyy in the invariant culture.
            var kvk = patient.GetKvk();
            if (kvk != null)
            {

                if (!string.IsNullOrEmpty(kvk.VKNR))
                {
                    patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK4104, kvk.VKNR));
                }

                if (!string.IsNullOrEmpty(kvk.ReaderApprovalNumber))
                {
                    patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK4108, kvk.ReaderApprovalNumber));
                }

                if (kvk.LastRead.HasValue)
                {
                    patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK4109, kvk.LastRead.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture)));
                }

                if (kvk.ValidFrom.HasValue)
                {
                    patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK4133, kvk.ValidFrom.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture)));
                }

                if (kvk.ValidUntil.HasValue)
                {
                    patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK4110, kvk.ValidUntil.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture)));
                }

                if (!string.IsNullOrEmpty(kvk.IK))
                {
                    patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK4111, kvk.IK));
                }

                if (!string.IsNullOrEmpty(kvk.Versichertenstatus))
                {
                    patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK4112, kvk.Versichertenstatus));
                }

                if (!string.IsNullOrEmpty(kvk.Statusergaenzung))
                {
                    patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK4113, kvk.Statusergaenzung));
                }

                if (kvk.BesPersonengruppe != BesonderePersonengruppe.NotSet)
                {
                    patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK4131, ((int)kvk.BesPersonengruppe).ToString(CultureInfo.InvariantCulture)));
                }

                if (kvk.DmpKennzeichen != DMPKennzeichen.NotSet)
                {
                    patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK4132, ((int)kvk.DmpKennzeichen).ToString(CultureInfo.InvariantCulture)));
                }

                // KVName fills two fields, 2002 and 4134, under the same condition.
                if (!string.IsNullOrEmpty(kvk.KVName))
                {
                    patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK2002, kvk.KVName));
                }

                if (!string.IsNullOrEmpty(kvk.KVName))
                {
                    patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.FK4134, kvk.KVName));
                }

            }
        }

        /// <summary>
        /// bei Schwangeren optionale Felder 
        /// </summary>
        /// <param name="patient"></param>
        /// <param name="patientRoot"></param>
        private static void HandleFemale(Patient patient, PackageData patientRoot)
        {
            // Female and Mixed both get the three count fields, and each is written even when its
            // count is 0.
            if (patient.Gender == GenderDef.Female || patient.Gender == GenderDef.Mixed)
            {
                patientRoot.SubPackages.AddLast(
                   GetFieldPackage(
                       FieldKey.FK3664,
                       patient.NumberOfBirths.ToString(CultureInfo.InvariantCulture)));
                patientRoot.SubPackages.AddLast(
                    GetFieldPackage(
                      FieldKey.FK3666,
                       patient.NumberOfChildren.ToString(CultureInfo.InvariantCulture)));
                patientRoot.SubPackages.AddLast(
                    GetFieldPackage(
                            FieldKey.FK3668,
                            patient.NumberOfPregnancies.ToString(CultureInfo.InvariantCulture)));
            }
        }
        #endregion
        #region Asynchronous Export

        public override double ProgressInfo
        {
            get
            {
                // Divides the packages counted so far by the constructor's total. With the total
                // of 5 from the example, after one patient with 3 entries this gives 4 / 5 = 0.8.
                // Neither the 0010 package nor the surgery info is counted.
                return (this._PackagesParsed) / this._TotalPackageCount;
            }
        }

        public override Exception ExceptionOccurred
        {
            // Always null, because ParseData catches nothing and its exceptions reach the caller
            // directly.
            get { return null; }
        }

        /// <summary>
        /// ParseData runs synchronously with no point to stop at, so there is nothing to cancel.
        /// </summary>
        public override void Cancel()
        {
            //canceln nicht benötigt
        }

        #endregion
    }
}
