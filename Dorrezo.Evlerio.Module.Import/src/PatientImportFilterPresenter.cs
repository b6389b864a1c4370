/*
 * Drives the patient import screen: it fills the view's filter list with contracts that the
 * selected cost center takes part in, runs the import inside a modal progress dialog and turns the
 * resulting ImportResponse into messages for the view. The internal methods parse a line-based
 * record file in which the four characters at zero-based positions 3 to 6 hold a field key and the
 * text from position 7 onward holds the value. ValidateInput checks the file's structure and
 * creation date, GetEncoding picks the character set, ExtractPatients builds Patient objects with
 * KVK data and permanent diagnoses, and RemoveMultipleOrInvalidPatients drops invalid entries and
 * merges or discards duplicates. All of them collect problems in the shared ImportResponse.Errors
 * list, and several read its count to decide whether to keep a patient or stop, so what that list
 * holds at each call matters.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.Import.Contract;
using Dorrezo.Common.Util;

namespace Dorrezo.Evlerio.Module.Import
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    public class PatientImportFilterPresenter
    {
        private IPatientImportFilterView _View;
        private IImportService _ImportService;
        private IContractManagementService _ContractService;
        private IUserManagementService _UserService;
        private IHausarztPlusService _HausarztService;
        /// <summary>
        /// All services are resolved once here; the import service comes from the
        /// Dorrezo.Common.Services ServiceManager, while the others come from the ServiceManager
        /// that the using directives resolve.
        /// </summary>
        public PatientImportFilterPresenter(IPatientImportFilterView view)
        {
            _View = view;
            _ContractService = ServiceManager.GetService<IContractManagementService>();
            _HausarztService = ServiceManager.GetService<IHausarztPlusService>();
            _ImportService = Dorrezo.Common.Services.ServiceManager.GetService<IImportService>();
            _UserService = ServiceManager.GetService<IUserManagementService>();
        }
        /// <summary>
        /// Builds a list of key/value pairs for the view, where the key is a contract's identifying
        /// name and the value its display text. When withContracts is false, the list holds only
        /// the two fixed entries added at the end.
        /// </summary>
        public void Initialize(bool withContracts)
        {
            List<KeyValuePair<string, string>> names = new List<KeyValuePair<string, string>>();
            if (withContracts)
            {
                CostCenterBase costCenter = this._UserService.GetSelectedCostCenter();
                // The providers are copied into a list before the loop, so the loop does not
                // enumerate costCenter.CareProviders directly.
                List<CareProvider> lstCareProviders = new List<CareProvider>(costCenter.CareProviders);
                List<CareProviderParticipation> lstParticipations = new List<CareProviderParticipation>();

                foreach (CareProvider cpTmp in lstCareProviders)
                {
                    // Each provider is looked up again by its ID and asked for its participations
                    // in this cost center, so the combined list can hold several participations
                    // for the same contract when several providers take part.
                    lstParticipations.AddRange(CareProvider.FindByID(cpTmp.ID).getCareProviderParticipations(costCenter.ID));
                }

                List<string> lstUsedContractNames = new List<string>();
                foreach (CareProviderParticipation participation in lstParticipations)
                {
                    // Skips contract names that already produced an entry, so each contract
                    // appears at most once in the filter list.
                    if (!lstUsedContractNames.Contains(participation.IdentifyingContractName))
                    {
                        // Looks up the contract that is valid today for the participation's cost
                        // center and name. When none is found, nothing is recorded, so a later
                        // participation with the same name triggers the same lookup again.
                        IntegratedCareContract basesItem =
                            World.Instance.IntegratedCareContracts.getIntegratedCareContract(
                                participation.CostCenterID, participation.IdentifyingContractName,
                                DateTime.Today);

                        if (basesItem != null)
                        {
                            lstUsedContractNames.Add(basesItem.IdentifyingName);
                            // The display text is built from the resource format string with the
                            // contract's name filled in.
                            names.Add(new KeyValuePair<string, string>(basesItem.IdentifyingName, String.Format(SR.Import_PossibleContractPatients, basesItem.Name)));
                        }
                    }
                }
            }

            // Both entries are inserted at index 0, so the second insert ends up first. With two
            // contracts found, the final order is: empty entry, all patients, contract one,
            // contract two.
            names.Insert(0,new KeyValuePair<string, string>(SR.Import_AllPatients, SR.Import_AllPatients));
            names.Insert(0,new KeyValuePair<string, string>(SR.Import_EmptyEntry, SR.Import_EmptyEntry));

            _View.ContractNames = names;
        }

        public void ImportPatientData()
        {

            string fileName = _View.FileName;
            ImportResponse response;
            // The dialog receives this presenter, the selected cost center's ID, the file name,
            // the view's filter options and the import service. ShowDialog blocks until the dialog
            // closes.
            using (var importProgress = new ImportProgressDialog(this, _UserService.GetSelectedCostCenter().ID, fileName, _View.FilterOptions, this._ImportService))
            {
                importProgress.ShowDialog(_View.View);
                // The response is read and shown inside the using block, before the dialog is
                // disposed at its end.
                response = importProgress.Response;
                ShowErrors(response);
            }

            // After the import, the active child window, if one is open, is switched to its first
            // sub view.
            if (AppRuntime.LayoutManager.ActiveChildWindow != null)
            {
                AppRuntime.LayoutManager.ActiveChildWindow.ActivateSubView(0);
            }
        }

        #region Internal Functionality

        /// <summary>
        /// Reads the reader to its end and checks the file in a fixed order: minimum line length,
        /// presence of a creation date, its parse, its age, and finally the count of patient record
        /// markers. At most one error is added, because each failed check returns at once; a file
        /// that passes leaves Errors untouched.
        /// </summary>
        internal void ValidateInput(StreamReader reader, ImportResponse response, ImportProgressDialog importProgress)
        {
            importProgress.DisplayText = SR.Import_CheckFileFormat;
            string strCreationDate = string.Empty;
            int iQ0102 = 0;
            int iQ0103 = 0;
            int iQ0101 = 0;
            int iQ0104 = 0;
            int iQ0100 = 0;

            string line = String.Empty;

            while (!reader.EndOfStream)
            {
                line = reader.ReadLine();
                // A line shorter than 7 characters cannot hold a key and is a format error. A line
                // of exactly 7 characters passes this check but is not inspected below.
                if (line.Length < 7)
                {
                    response.Errors.Add(new ImportError(SR.Import_FileFormatFailure, (int)ImportErrorType.Error));
                    return;
                }

                if (line.Length >= 8)
                {
                    // When several creation date records appear, the last one read wins.
                    if (line.Substring(3, 4).Equals(FieldKey.Fk9103))
                    {
                        strCreationDate = line.Substring(7);
                    }
                    // Counts the five kinds of patient record marker. Values matching Prax and
                    // Besa share one counter, and all comparisons ignore case.
                    if (line.Substring(3, 4).Equals(FieldKey.Patient))
                    {
                        if (line.Substring(7).Equals(FieldKey.Adt, StringComparison.InvariantCultureIgnoreCase))
                        {
                            iQ0101++;
                        }
                        else if (line.Substring(7).Equals(FieldKey.Con, StringComparison.InvariantCultureIgnoreCase))
                        {
                            iQ0102++;
                        }
                        else if (line.Substring(7).Equals(FieldKey.Prax, StringComparison.InvariantCultureIgnoreCase) ||
                                 line.Substring(7).Equals(FieldKey.Besa, StringComparison.InvariantCultureIgnoreCase))
                        {
                            iQ0103++;
                        }
                        else if (line.Substring(7).Equals(FieldKey.Adt9, StringComparison.InvariantCultureIgnoreCase))
                        {
                            iQ0104++;
                        }
                        else if (line.Substring(7).Equals(FieldKey.Con9, StringComparison.InvariantCultureIgnoreCase))
                        {
                            iQ0100++;
                        }

                    }
                }
            }

            // A file without any creation date record is rejected.
            if (string.IsNullOrEmpty(strCreationDate))
            {
                response.Errors.Add(new ImportError(SR.Import_FileFormatFailure, (int)ImportErrorType.Error));
                return;
            }

            importProgress.DisplayText = SR.Import_CheckCreationDate;
            DateTime createDate = DateTime.Now;
            try
            {
                // The value is read as day at positions 0 to 1, month at 2 to 3 and year from 4
                // onward. Non-numeric text or an impossible day or month throws, and the catch
                // below turns that into a format error.
                createDate = new DateTime(Convert.ToInt32(strCreationDate.Substring(4)),
                                                    Convert.ToInt32(strCreationDate.Substring(2, 2)),
                                                    Convert.ToInt32(strCreationDate.Substring(0, 2)));
            }
            catch
            {
                response.Errors.Add(new ImportError(SR.Import_FileFormatFailure, (int)ImportErrorType.Error));
                return;
            }

            // Encodes the quarter as quarter number times 10000 plus year. Month 11 gives (11+2)/3
            // = 4, so the value is 40000 + year; month 1 gives 10000 + year.
            int createdQuarter = (createDate.Month + 2) / 3 * 10000 + createDate.Year;

            // The reference is the quarter of the date exactly one year ago, encoded the same way.
            // QuarterComparer decides the order, and a result of zero is accepted.
            DateTime currentQuarterBegin = DateTime.Now.AddYears(-1);
            int validQuarter = (currentQuarterBegin.Month + 2) / 3 * 10000 + currentQuarterBegin.Year;

            QuarterComparer comparer = new QuarterComparer();
            int compareResult = comparer.Compare(createdQuarter, validQuarter);
            //Die GKV-Datei aus dem letzten Jahr nicht zurücksichern
            if (compareResult < 0)
            {
                response.Errors.Add(new ImportError(SR.Import_CreationDateFailure, (int)ImportErrorType.Error));
                return;
            }

            // Each of the five marker kinds must appear exactly once; both a missing marker and a
            // repeated one fail the structure check.
            if (iQ0100 != 1 || iQ0102 != 1 || iQ0103 != 1 || iQ0101 != 1 || iQ0104 != 1)
            {
                response.Errors.Add(new ImportError(SR.Import_StructureFailure, (int)ImportErrorType.Error));
                return;
            }

        }

        /// <summary>
        /// Opens its own reader on the file with the reader's default encoding, so it can be called
        /// before the caller creates the reader used by the other methods. Returns null when no
        /// character set record is found or its value is not one of the three handled codes, so
        /// callers must handle null.
        /// </summary>
        internal Encoding GetEncoding(string fileName)
        {
            Encoding enc = null;
            string characterSet = string.Empty;
            using (StreamReader reader = new StreamReader(fileName))
            {
                while (!reader.EndOfStream)
                {
                    string line = reader.ReadLine();
                    // Only the first character set record is used; the scan stops there.
                    if (line.Length >= 8 && line.Substring(3, 4).Equals(FieldKey.FK9106))
                    {
                        characterSet = line.Substring(7);
                        break;
                    }
                }
            }

            if (!string.IsNullOrEmpty(characterSet))
            {
                switch (characterSet)
                {
                    case "1":
                        enc = Encoding.GetEncoding(20106);
                        break;
                    case "2":
                        enc = Encoding.GetEncoding("IBM437");//Ibm437
                        break;
                    case "3":
                        enc = Encoding.GetEncoding("iso-8859-1");
                        break;
                }
            }

            return enc;
        }

        /// <summary>
        /// Collects one Patient per block that starts with a patient-key line whose value is one of
        /// the four literal codes. The first line is read before the loop, and each pass re-reads
        /// at the bottom unless AddPatientProperties has already returned the next line to look at.
        /// </summary>
        internal List<Patient> ExtractPatients(StreamReader reader, ImportResponse response)
        {
            List<Patient> lstPatients = new List<Patient>();

            int iCount = 0;
            string line = reader.ReadLine();

            while (!reader.EndOfStream)
            {
                if (line.Length < 8)
                {
                    line = reader.ReadLine();
                    continue;
                }

                if (line.Substring(3, 4).Equals(FieldKey.Patient))
                {
                    // Only these four values open a patient block; other lines with the patient
                    // key are skipped like any other line.
                    if (   line.Substring(7).Equals("0101")
                        || line.Substring(7).Equals("0102")
                        || line.Substring(7).Equals("0103")
                        || line.Substring(7).Equals("0104"))
                    {
                        // AddPatientProperties returns the line that ended the block, usually the
                        // next patient header, so the loop continues without reading again and
                        // that header is examined on the next pass.
                        line = AddPatientProperties(reader, lstPatients, response);
                        // The first block that produced errors is tolerated: its errors are
                        // cleared and iCount records it. On any later erroneous block, the
                        // patients collected so far are returned with that block's errors still in
                        // the response.
                        if (response.Errors.Count > 0)
                        {
                            if (iCount > 0)
                            {
                                return lstPatients;
                            }

                            response.Errors.Clear();
                            iCount++;
                            continue;
                        }
                        else
                        {
                            continue;
                        }
                    }
                }

                line = reader.ReadLine();
            }

            // When a faulty block was tolerated but no patient was collected at all, the file is
            // reported as structurally faulty.
            if (iCount > 0 && lstPatients.Count == 0)
            {
                response.Errors.Add(new ImportError(SR.Import_StructureFailure, (int)ImportErrorType.Error));
            }

            return lstPatients;
        }

        /// <summary>
        /// Builds one Patient from the lines after a block header, with an empty KVK and an empty
        /// diagnosis list so the extract methods can fill them without null checks. Returns the
        /// line that ended the block so the caller can examine it.
        /// </summary>
        private string AddPatientProperties(StreamReader reader, List<Patient> patients, ImportResponse response)
        {
            Patient tmpPatient = new Patient();
            tmpPatient.KVK = new KVK();
            tmpPatient.PermanentDiagnoses = new List<PermanentDiagnosis>();

            string line = reader.ReadLine();
            while (!reader.EndOfStream)
            {

                if (line.Length < 8)
                {
                    line = reader.ReadLine();
                    continue;
                }

                // Any line whose key ends with the patient key closes this block. The patient is
                // added only when the response holds no errors, which includes errors recorded
                // earlier and not yet cleared by the caller.
                if (line.Substring(3, 4).EndsWith(FieldKey.Patient))
                {
                    if (response.Errors.Count == 0)
                    {
                        patients.Add(tmpPatient);
                    }
                    return line;
                }

                // Each line is offered first to the patient fields, then to the KVK fields, then
                // to the diagnosis parser. Each extract method returns true when it owns the key,
                // so a line handled by one is not offered to the next; unknown keys are skipped.
                if (!ExtractPatientData(line, tmpPatient, response))
                {
                    if (!ExtractKvkData(line, tmpPatient, response))
                    {
                        if (line.Substring(3, 4).Equals(FieldKey.IcdCode))
                        {
                            // ExtractPermanentDiagnosis returns the first line after one diagnosis
                            // group, so this loop parses consecutive groups without reading past
                            // the line that ends them.
                            while (line.Substring(3, 4).Equals(FieldKey.IcdCode))
                            {
                                line = ExtractPermanentDiagnosis(line, reader, tmpPatient.PermanentDiagnoses);
                            }
                        }
                        else
                        {
                            line = reader.ReadLine();
                        }
                    }
                    else
                    {
                        line = reader.ReadLine();
                    }
                }
                else
                {
                    line = reader.ReadLine();
                }
            }
            return line;
        }

        /// <summary>
        /// Returns true for every key it knows, even when the value is invalid, and false otherwise
        /// so the caller can try the KVK and diagnosis parsers. Most values are written to both the
        /// Patient and its KVK so the two stay in step.
        /// </summary>
        private bool ExtractPatientData(string temp, Patient patient, ImportResponse response)
        {
            if (temp.Substring(3, 4).Equals(FieldKey.CardType))
            {
                int iInsurantType = 0;
                // Enum.ToObject accepts any integer, including one that names no declared card
                // type; only non-numeric text falls back to Undefined.
                if (int.TryParse(temp.Substring(7), out iInsurantType))
                {
                    patient.KVK.CardType = (KVKCardType)Enum.ToObject(typeof(KVKCardType), iInsurantType);
                }
                else
                {
                    patient.KVK.CardType = KVKCardType.Undefined;
                }

                return true;
            }

            if (temp.Substring(3, 4).Equals(FieldKey.NameAffix))
            {
                patient.NameAffix = temp.Substring(7);

                patient.KVK.NameAffix = patient.NameAffix;
                return true;
            }

            if (temp.Substring(3, 4).Equals(FieldKey.Name))
            {
                patient.Name = temp.Substring(7);

                patient.KVK.Name = patient.Name;
                return true;
            }

            if (temp.Substring(3, 4).Equals(FieldKey.FirstName))
            {
                patient.FirstName = temp.Substring(7);

                patient.KVK.FirstName = patient.FirstName;
                return true;
            }

            if (temp.Substring(3, 4).Equals(FieldKey.BirthDate))
            {
                patient.BirthDate = temp.Substring(7);

                patient.KVK.DateOfBirth = patient.BirthDate;
                return true;
            }

            if (temp.Substring(3, 4).Equals(FieldKey.Title))
            {
                patient.Title = temp.Substring(7);

                patient.KVK.Title = patient.Title;
                return true;
            }

            if (temp.Substring(3, 4).Equals(FieldKey.MembershipId))
            {
                patient.KVK.MembershipID = temp.Substring(7);
                return true;
            }

            if (temp.Substring(3, 4).Equals(FieldKey.Street))
            {
                string street, numberStreet;
                // RegexUtil splits the value into street and house number, and both parts are
                // stored on the patient and on the KVK.
                RegexUtil.SplitStreetAndHousenumber(temp.Substring(7), out street, out numberStreet);
                patient.StreetOhneHN = street;
                patient.HausNummer = numberStreet;
                patient.KVK.StreetOhneHN = street;
                patient.KVK.Hausnummer = numberStreet;
                return true;
            }

            if (temp.Substring(3, 4).Equals(FieldKey.InsurantType))
            {
                string strInsurantType = temp.Substring(7);
                // An empty value leaves the insurant type unchanged. Any value other than 1, 3 or
                // 5 adds a structure error, which keeps AddPatientProperties from adding this
                // patient.
                if (!string.IsNullOrEmpty(strInsurantType))
                {
                    switch (strInsurantType)
                    {
                        case "1":
                            patient.KVK.InsurantType = InsurantTypes.Mitglied;
                            break;
                        case "3":
                            patient.KVK.InsurantType = InsurantTypes.Angehöriger;
                            break;
                        case "5":
                            patient.KVK.InsurantType = InsurantTypes.Familienversicherter;
                            break;
                        default:
                            response.Errors.Add(new ImportError(SR.Import_StructureFailure, (int)ImportErrorType.Error));
                            break;
                    }
                }

                return true;
            }

            if (temp.Substring(3, 4).Equals(FieldKey.Gender))
            {
                string gender = temp.Substring(7);
                // The digit and the letter form of each gender map to the same value. An empty
                // value leaves the gender unset, and an unrecognised one becomes Unbekannt without
                // adding an error.
                if (!string.IsNullOrEmpty(gender))
                {
                    switch (gender)
                    {
                        case "1":
                        case "M":
                            patient.Gender = GenderDef.Männlich;
                            patient.KVK.Gender = patient.Gender;
                            break;
                        case "2":
                        case "W":
                            patient.Gender = GenderDef.Weiblich;
                            patient.KVK.Gender = patient.Gender;
                            break;
                        case "3":
                        case "X":
                            patient.Gender = GenderDef.Unbestimmt;
                            patient.KVK.Gender = patient.Gender;
                            break;
                        case "4":
                        case "D":
                            patient.Gender = GenderDef.Divers;
                            patient.KVK.Gender = patient.Gender;
                            break;
                        default:
                            patient.Gender = GenderDef.Unbekannt;
                            patient.KVK.Gender = patient.Gender;
                            break;
                    }
                }

                return true;
            }

            if (temp.Substring(3, 4).Equals(FieldKey.ZipCode))
            {
                patient.ZipCode = temp.Substring(7);

                patient.KVK.ZipCode = patient.ZipCode;
                return true;
            }

            if (temp.Substring(3, 4).Equals(FieldKey.City))
            {
                patient.City = temp.Substring(7);

                patient.KVK.City = patient.City;
                return true;
            }

            if (temp.Substring(3, 4).Equals(FieldKey.Wlc))
            {
                patient.KVK.WLC = temp.Substring(7);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Same contract as ExtractPatientData: true when the key belongs to the KVK block, false
        /// to let the caller try the diagnosis parser.
        /// </summary>
        private bool ExtractKvkData(string temp, Patient patient, ImportResponse response)
        {
            if (temp.Substring(3, 4).Equals(FieldKey.LastRead))
            {
                string strDate = temp.Substring(7);
                // Read as day, month and year like the creation date. Unlike the checks in
                // ValidateInput, a malformed value is not turned into an ImportError here; the
                // exception leaves this method.
                patient.KVK.LastRead = new DateTime(Convert.ToInt32(strDate.Substring(4)),
                                                    Convert.ToInt32(strDate.Substring(2, 2)),
                                                    Convert.ToInt32(strDate.Substring(0, 2)));
                return true;
            }

            if (temp.Substring(3, 4).Equals(FieldKey.Quarter))
            {
                // The value is quarter times 10000 plus year, stored as the first day of the
                // quarter. For 30000 + year, the month is 3 * 3 = 9, and moving back two months
                // gives the first day of month 7.
                int iQuarter = Convert.ToInt32(temp.Substring(7));
                patient.KVK.Quarter = new DateTime(iQuarter % 10000, iQuarter / 10000 * 3, 1).AddMonths(-2);
                return true;
            }

            if (temp.Substring(3, 4).Equals(FieldKey.Vknr))
            {
                patient.KVK.VKNR = temp.Substring(7);
                return true;
            }

            if (temp.Substring(3, 4).Equals(FieldKey.ZulassungNummer))
            {
                patient.KVK.ReaderApprovalNumber = temp.Substring(7);
                return true;
            }

            if (temp.Substring(3, 4).Equals(FieldKey.ValidUntil))
            {
                // Accepts exactly two digits for month 01 to 12 followed by two digits for the
                // year.
                const string regexExpression = @"^((0[1-9])|(1[0-2]))\d\d$";//MMyy
                string strDate = temp.Substring(7);
                if (!string.IsNullOrEmpty(strDate))
                {
                    Regex rgxMonthAndYear = new Regex(regexExpression);
                    Match result = rgxMonthAndYear.Match(strDate);
                    if (result.Value.Equals(strDate))
                    {
                        Calendar cal = CultureInfo.InvariantCulture.DateTimeFormat.Calendar;
                        // The year is taken as 20yy and the day as the last day of that month, so
                        // the card counts as valid through the whole month. For 02 followed by a
                        // two-digit year divisible by four, the day is 29.
                        patient.KVK.ValidUntil =
                            new DateTime(
                                Convert.ToInt32(string.Format("20{0}", strDate.Substring(2, 2))),
                                Convert.ToInt32(strDate.Substring(0, 2)),
                                cal.GetDaysInMonth(Convert.ToInt32(string.Format("20{0}", strDate.Substring(2, 2))),
                                                   Convert.ToInt32(strDate.Substring(0, 2))));
                    }
                    else
                    {
                        // A value that does not match adds a structure error and leaves ValidUntil
                        // unset.
                        response.Errors.Add(new ImportError(SR.Import_StructureFailure, (int)ImportErrorType.Error));
                    }
                }

                return true;
            }

            if (temp.Substring(3, 4).Equals(FieldKey.Ik))
            {
                patient.KVK.IK = temp.Substring(7);
                return true;
            }

            if (temp.Substring(3, 4).Equals(FieldKey.VersichertenStatus))
            {
                patient.KVK.Versichertenstatus = temp.Substring(7);
                return true;
            }

            if (temp.Substring(3, 4).Equals(FieldKey.Statusergaenzung))
            {
                patient.KVK.Statusergaenzung = temp.Substring(7);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reads one diagnosis group: the ICD code line, then optionally sureness, side
        /// localization, any number of explanation lines and any number of exception fact lines, in
        /// that order. A line of another kind, or one out of this order, ends the group and is
        /// returned to the caller. A line that is not an ICD code is returned unchanged without
        /// reading.
        /// </summary>
        private string ExtractPermanentDiagnosis(string temp, StreamReader reader, List<PermanentDiagnosis> permanentDiagnosis)
        {
            if (temp.Substring(3, 4).Equals(FieldKey.IcdCode))
            {
                PermanentDiagnosis diagnosis = new PermanentDiagnosis();
                diagnosis.FK3676 = new List<string>();
                diagnosis.FK3677 = new List<string>();
                diagnosis.FK3673 = temp.Substring(7);
                temp = reader.ReadLine();

                // The length check comes first so that Substring is only called on lines long
                // enough to hold a key.
                if (temp.Length > 7 && temp.Substring(3, 4).Equals(FieldKey.DiagnosticSureness))
                {
                    string sureness = temp.Substring(7);
                    switch (sureness)
                    {
                        case "G":
                            diagnosis.FK3674 = DiagnosticSureness.Assured;
                            break;
                        case "V":
                            diagnosis.FK3674 = DiagnosticSureness.SuspicionOf;
                            break;
                        case "A":
                            diagnosis.FK3674 = DiagnosticSureness.ExclusionOf;
                            break;
                        case "Z":
                            diagnosis.FK3674 = DiagnosticSureness.ConditionAfter;
                            break;
                        default:
                            diagnosis.FK3674 = DiagnosticSureness.None;
                            break;
                    }

                    temp = reader.ReadLine();
                }

                if (temp.Length > 7 && temp.Substring(3, 4).Equals(FieldKey.SideLocalization))
                {
                    string localization = temp.Substring(7);
                    switch (localization)
                    {
                        case "B":
                            diagnosis.FK3675 = SideLocalization.BothSides;
                            break;
                        case "L":
                            diagnosis.FK3675 = SideLocalization.Left;
                            break;
                        case "R":
                            diagnosis.FK3675 = SideLocalization.Right;
                            break;
                        default:
                            diagnosis.FK3675 = SideLocalization.None;
                            break;
                    }

                    temp = reader.ReadLine();
                }

                if (temp.Length > 7 && temp.Substring(3, 4).Equals(FieldKey.Explanation))
                {
                    // Each consecutive explanation line adds one entry, and the first line of
                    // another kind ends the run.
                    while (temp.Substring(3, 4).Equals(FieldKey.Explanation))
                    {
                        if (temp.Length > 7)
                        {
                            diagnosis.FK3676.Add(temp.Substring(7));
                        }
                        temp = reader.ReadLine();
                    }
                }

                if (temp.Length > 7 && temp.Substring(3, 4).Equals(FieldKey.ExceptionFacts))
                {
                    // Consecutive exception fact lines are collected the same way as explanations.
                    while (temp.Substring(3, 4).Equals(FieldKey.ExceptionFacts))
                    {
                        if (temp.Length > 7)
                        {
                            diagnosis.FK3677.Add(temp.Substring(7));
                        }
                        temp = reader.ReadLine();
                    }
                }

                // The diagnosis is added even when none of the optional lines followed, so its
                // sureness and localization keep their default values.
                permanentDiagnosis.Add(diagnosis);

                return temp;
            }

            return temp;
        }

        /// <summary>
        /// Same as the three-argument overload, with the KVK check turned on.
        /// </summary>
        internal List<Patient> RemoveMultipleOrInvalidPatients(List<Patient> patients, ImportResponse response)
        {
            return RemoveMultipleOrInvalidPatients(patients, response, true);
        }

        /// <summary>
        /// Validates each patient, then merges or removes duplicates through
        /// FilterMultiplePatients. Patients that FilterMultiplePatients marked as conflicting are
        /// removed at the end.
        /// </summary>
        internal List<Patient> RemoveMultipleOrInvalidPatients(List<Patient> patients, ImportResponse response, bool CheckKVK)
        {
            List<Patient> patientsToImport = new List<Patient>();
            List<Patient> patientsToIgnore = new List<Patient>();
            int iCount = 0;
            foreach (Patient currentPatient in patients)
            {
                if (!PatientImportValidator.ValidatePatient(currentPatient, response, CheckKVK))
                {
                    // With a single patient, an invalid one ends the run at once with an empty
                    // result and its errors kept. Otherwise the first invalid patient is skipped
                    // and its errors are cleared. A second one returns the list as it stands, with
                    // its errors kept and without the removal step below.
                    if (iCount > 0 || patients.Count==1)
                    {
                        return patientsToImport;
                    }

                    response.Errors.Clear();
                    iCount++;
                    continue;
                }

                FilterMultiplePatients(currentPatient, patientsToImport, patientsToIgnore);

            }

            if (patientsToIgnore.Count > 0)
            {
                // Walks backwards so RemoveAt does not shift entries not yet visited. Contains
                // relies on Patient's Equals.
                for (int i = patientsToImport.Count - 1; i >= 0; i--)
                {
                    if (patientsToIgnore.Contains(patientsToImport[i]))
                    {
                        patientsToImport.RemoveAt(i);
                    }
                }
            }

            return patientsToImport;
        }

        /// <summary>
        /// Adds the patient to the list unless it matches an entry already there, then resolves the
        /// match by quarter. Only the first matching entry is considered, because the loop stops
        /// there.
        /// </summary>
        private void FilterMultiplePatients(Patient patient, List<Patient> patients, List<Patient> toIgnorePatients)
        {
            if (patients.Count == 0)
            {
                patients.Add(patient);
                return;
            }

            bool isMultiple = false;

            for (int i = 0; i < patients.Count; i++)
            {
                // Two patients match when the new membership ID is not empty and membership ID and
                // IK both agree, or when name, first name and birth date all agree. All
                // comparisons ignore case.
                if ( (patient.KVK.MembershipID.Length > 0 && string.Compare(patients[i].KVK.MembershipID,patient.KVK.MembershipID,true) == 0 && string.Compare(patients[i].KVK.IK,patient.KVK.IK,true) == 0 )
                    || (string.Compare(patients[i].Name,patient.Name,true) == 0
                        && string.Compare(patients[i].FirstName, patient.FirstName, true) == 0
                        && string.Compare(patients[i].BirthDate, patient.BirthDate, true) == 0))
                {
                    // When the entry in the list has an older quarter, the new patient takes its
                    // place and inherits its diagnoses. For example, an entry whose quarter starts
                    // in month 4 is replaced by a new one starting in month 7.
                    if (patients[i].KVK.Quarter.CompareTo(patient.KVK.Quarter)<0)
                    {
                        patient.PermanentDiagnoses.AddRange(patients[i].PermanentDiagnoses);
                        patients[i] = patient;
                    }
                    else if (patients[i].KVK.Quarter.CompareTo(patient.KVK.Quarter)==0)
                    {
                        // Same quarter: identical records merge their diagnoses into the existing
                        // entry. Differing records put both on the ignore list, and the caller
                        // then removes the existing entry from the import list; the new one is
                        // never added.
                        if (!ArePatientsEqual(patients[i], patient))
                        {
                            toIgnorePatients.Add(patient);
                            toIgnorePatients.Add(patients[i]);
                        }
                        else
                        {
                            patients[i].PermanentDiagnoses.AddRange(patient.PermanentDiagnoses);
                        }
                    }
                    // When the existing entry is newer, none of the branches above applies and the
                    // new patient is dropped.
                    isMultiple = true;
                    break;
                }
            }

            if (!isMultiple)
            {
                patients.Add(patient);
            }
        }


        /// <summary>
        /// Compares the properties of the Patient objects
        /// </summary>
        /// <remarks>None of these properties should be null</remarks>
        /// <param name="existingPatient"></param>
        /// <param name="newPatient"></param>
        /// <returns>Returns true if all properties are equal, false otherwise</returns>
        private bool ArePatientsEqual(Patient existingPatient, Patient newPatient)
        {
            // Each string comparison ignores case, and two null values compare as equal. The
            // method returns false at the first field that differs.
            if (string.Compare(existingPatient.Name, newPatient.Name,true) != 0)
                return false;

            if (string.Compare(existingPatient.BirthDate,newPatient.BirthDate,true) != 0)
                return false;

            if (string.Compare(existingPatient.City,newPatient.City,true) != 0)
                return false;

            if (string.Compare(existingPatient.FirstName,newPatient.FirstName,true) != 0)
                return false;

            if (!existingPatient.Gender.Equals(newPatient.Gender))
                return false;

            if (string.Compare(existingPatient.NameAffix, newPatient.NameAffix, true) != 0)
                return false;

            if (string.Compare(existingPatient.Street, newPatient.Street, true) != 0)
                return false;

            if (string.Compare(existingPatient.Title, newPatient.Title, true) != 0)
                return false;

            if (string.Compare(existingPatient.ZipCode, newPatient.ZipCode, true) != 0)
                return false;

            if (string.Compare(existingPatient.KVK.IK, newPatient.KVK.IK, true) != 0)
                return false;

            if (!existingPatient.KVK.InsurantType.Equals(newPatient.KVK.InsurantType))
                return false;

            if (!existingPatient.KVK.CardType.Equals(newPatient.KVK.CardType))
                return false;

            if (string.Compare(existingPatient.KVK.MembershipID, newPatient.KVK.MembershipID, true) != 0)
                return false;

            if (string.Compare(existingPatient.KVK.Statusergaenzung, newPatient.KVK.Statusergaenzung, true) != 0)
                return false;

            // Comparer on nullable dates treats two nulls as equal and a null as smaller than any
            // date.
            if (Comparer<DateTime?>.Default.Compare(existingPatient.KVK.ValidUntil, newPatient.KVK.ValidUntil) != 0)
                return false;

            if (string.Compare(existingPatient.KVK.Versichertenstatus, newPatient.KVK.Versichertenstatus, true) != 0)
                return false;

            if (string.Compare(existingPatient.KVK.VKNR, newPatient.KVK.VKNR, true) != 0)
                return false;

            if (string.Compare(existingPatient.KVK.WLC, newPatient.KVK.WLC, true) != 0)
                return false;

            return true;
        }

        /// <summary>
        /// Turns the response into the view's message list. Without errors, the view gets a single
        /// success message and is marked as successfully imported.
        /// </summary>
        private void ShowErrors(ImportResponse response)
        {
            List<ImportError> messages = new List<ImportError>();
            bool showErrors = false;

            if (response.Errors.Count == 0)
            {
                showErrors = false;
                messages.Add(new ImportError(SR.Import_Successed, (int)ImportErrorType.SuccessMessage));
                _View.SuccessfullImport = true;
            }
            else
            {
                foreach (ImportError error in response.Errors)
                {
                    // Messages with the same text are shown once; the first occurrence is kept.
                    if (!messages.Exists(message => message.ErrorMessage.Equals(error.ErrorMessage)))
                    {
                        messages.Add(error);
                    }
                    // Only entries of type Error turn on the view's error display; other types are
                    // listed without it.
                    if (error.ErrorType == (int)ImportErrorType.Error)
                    {
                        showErrors = true;
                    }
                }
            }

            _View.ShowError = showErrors;
            _View.Results = messages;
        }
        #endregion
    }
}
