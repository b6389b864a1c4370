/*
 * Builds the in-memory package tree that an XDT export writer reads for a set of patients.
 * ParseData fills SurgeryInfo from the cost center and registers a software-control package under
 * id 0. It then gives every patient two consecutive ids: one for the master-data preselection
 * package and one for the treatment package. Consumers read PackageTypes, SurgeryInfo and
 * GetDataPackage, so ParseData must run first and only once, because the dictionaries reject
 * duplicate ids. Treatment packages turn each record entry into a dated findings line, with photos
 * and attached files written into the import directory and referenced by rewritten paths.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.Medication;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.DataExchange;
using Dorrezo.Evlerio.DataExchange.Xdt;
using Dorrezo.Evlerio.DataExchange.Xdt.Enums;
using Dorrezo.Evlerio.DataExchange.Xdt.TurboMed;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.Patient.DataExchange.TurboMed
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    /// <summary>
    /// Converts Patients into their XDT-Representation.
    /// </summary>
    public sealed class PhrDataParserTM : AbstractExportDataParser
    {
        
        /// <summary>
        /// Line-break characters used only by AddCave, which splits on each character separately,
        /// so CR, LF and CRLF all end a line.
        /// </summary>
        private const string _Eol = "\r\n";

        /// <summary>
        /// Both dictionaries share one key space, the package id. ParseData adds id 0 to both, and
        /// ParsePatient adds each further id to both, so a key present in one is present in the
        /// other.
        /// </summary>
        private System.Collections.Generic.IDictionary<int, PackageDataType> _PackageTypes = new Dictionary<int, PackageDataType>();
        private System.Collections.Generic.IDictionary<int, PackageData> _PackageData = new Dictionary<int, PackageData>();
        /// <summary>
        /// The constructor counts this collection and ParseData walks it again, so the progress
        /// total stays correct only while the collection is unchanged between the two.
        /// </summary>
        private System.Collections.Generic.ICollection<Patient> _PatientObjects = null;
        
        /// <summary>
        /// Stays null until ParseData builds it, so the SurgeryInfo property returns null before
        /// parsing.
        /// </summary>
        private SurgeryInfo _PraxisInfo = null;
        private CostCenter _CostCenter = null;
        /// <summary>
        /// Window handle passed on to the Schein lookup in ParsePackage6200.
        /// </summary>
        private IWin32Window _WinContext = null;

        /// <summary>
        /// Target folder for the photo and attached files, read once from TMPath when the parser is
        /// constructed; file names are appended to it by plain string concatenation.
        /// </summary>
        private string _TmImportDir = string.Empty;
        /// <summary>
        /// Denominator for ProgressInfo, set by the constructor to one unit per patient plus one
        /// per record entry.
        /// </summary>
        private int _TotalPackageCount = 1;
        /// <summary>
        /// Held as a double so the division in ProgressInfo is not integer division; incremented
        /// once per patient and once per record entry.
        /// </summary>
        private double _PackagesParsed = 0;

        /// <summary>
        /// C'tor for new PhrDataParserTM objects.
        /// </summary>
        /// <param name="patients">Patient list.</param>
        /// <param name="costCenter">Costcenter the patient are in.</param>
        /// <param name="winContext">WinContext.</param>
        public PhrDataParserTM(System.Collections.Generic.ICollection<Patient> patients, 
            CostCenter costCenter, IWin32Window winContext)
        {
            // A null cost center or window is rejected with ArgumentException naming the
            // parameter; the patient collection is not checked, and a null one fails in the
            // counting loop below.
            if (costCenter == null)
            {
                throw new ArgumentException("costCenter");
            }
            _CostCenter = costCenter;
            if (winContext == null)
            {
                throw new ArgumentException("winContext");
            }
            _WinContext = winContext;

            // Recreates both dictionaries, replacing the instances made by the field initializers.
            _PackageTypes = new Dictionary<int, PackageDataType>();
            _PackageData = new Dictionary<int, PackageData>();

            _PatientObjects = patients;

            _TmImportDir = TMPath.TMImportDir;

            // Counts the work units that ProgressInfo divides by. Starting at 1, each patient adds
            // one for its preselection package plus one per record entry, and the final decrement
            // removes the starting 1. Example: two patients with 3 and 0 entries give 1 + 4 + 1 =
            // 6, then 5, which matches the five increments of _PackagesParsed during ParseData.
            // With an empty list the total ends at 0.
            foreach (Patient p in patients)
            {
                // Packages are the same as SubPackages
                ++_TotalPackageCount; // for patient data
                _TotalPackageCount += p.PatientRecordEntries.Count;
            }
            --_TotalPackageCount;
        }

        
        /// <summary>
        /// Returns the nessecary package informations.
        /// </summary>
        public override IDictionary<int, PackageDataType> PackageTypes
        {
            // Filled by ParseData and empty before it runs; its keys are the same package ids that
            // GetDataPackage accepts.
            get { return _PackageTypes; }
        }

        
        /// <summary>
        /// Praxis information.
        /// </summary>
        public override SurgeryInfo SurgeryInfo
        {
            get { return _PraxisInfo; }
        }

        
        /// <summary>
        /// Provides all packages.
        /// </summary>
        /// <param name="id">Id of the package requested.</param>
        /// <returns>Package</returns>
        public override PackageData GetDataPackage(int id)
        {
            // Uses the dictionary indexer, so an id that ParseData did not register throws
            // KeyNotFoundException; after parsing, valid ids run from 0 to twice the patient
            // count.
            return _PackageData[id];
        }

        /// <summary>
        /// Does the parsing.
        /// </summary>
        public override void ParseData()
        {
            // A new SurgeryInfo replaces any previous one, but the package dictionaries are not
            // cleared, so a second call throws when it adds id 0 again.
            _PraxisInfo = new SurgeryInfo();
            // CostCenter is also known as Dokumentationseinheit
            _PraxisInfo.DoctorId = _CostCenter.BSNR;
            _PraxisInfo.FilingType = "1"; 
            // If Package-Count is unequal 0: "01012006"+Date in DDMMYYYY Format
            _PraxisInfo.ExportTimeSpan = "01012006" + DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture) ; // historic docs! At least a year back! Maybe this should be modifiable by the user as well
            _PraxisInfo.DoctorsCount = "1"; // there's always only one user!
            _PraxisInfo.Hardware = "Client";
            _PraxisInfo.KbvCheckId = "A0703346";
            _PraxisInfo.Software = AppRuntime.ContentManager.ApplicationTitle;
            _PraxisInfo.SoftwareOfficer = "DORREZO"; 
            _PraxisInfo.Street = _CostCenter.Street;
            _PraxisInfo.SurgeryType = "1"; // Poweruser/Arzt "1"; Medical Assistant  "3"; Assortment unknown
            _PraxisInfo.ZipCode = _CostCenter.PostCode;

            // Doctor names are keyed by the care provider's ToString text. Providers whose text is
            // already present are skipped, because Add would throw on a duplicate key.
            foreach (CareProvider p in _CostCenter.CareProviders)
            {
                if (!_PraxisInfo.DoctorNames.ContainsKey(p.ToString()))
                {
                    _PraxisInfo.DoctorNames.Add(p.ToString(), p.ToString()); 
                }
            }

            // The software command line description
            int i = 0;
            // Id 0 always holds the software-control package, which gets no subpackages here; the
            // post-increment leaves i at 1 for the first patient.
            PackageData commandLine = new PackageData();
            commandLine.Type = PackageDataType.SoftwareControl;
            _PackageTypes.Add(i, PackageDataType.SoftwareControl);
            _PackageData.Add(i++, commandLine);

            // ParsePatient returns the next free id, so patients receive ids in pairs: the first
            // gets 1 and 2, the second 3 and 4.
            foreach (Patient p in _PatientObjects)
            {
                i = ParsePatient(p, i);
            }
        }

        /// <summary>
        /// Adds one patient's two packages under packageId and packageId + 1, and returns packageId
        /// + 2 for the next patient.
        /// </summary>
        private int ParsePatient(Patient patient, int packageId)
        {
            PackageData patientRoot = ParsePackage6100(patient);
            // Counts the preselection package toward ProgressInfo; the record entries are counted
            // inside ParsePackage6200.
            _PackagesParsed++;
            _PackageData.Add(packageId, patientRoot);
            _PackageTypes.Add(packageId++, PackageDataType.PatientPreSelection);

            // Building the treatment package also writes attached files into the import directory
            // as a side effect.
            PackageData treatmentData = ParsePackage6200(patient);
            // A stored photo becomes an extra findings line dated today. It is appended after all
            // entry lines and holds a graphic subpackage with the file type and a fixed
            // description.
            if (patient.Photo != null)
            {
                SubPackageData formularDataTm = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_BEFUNDZEILE, DateTime.Today.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
                // The photo is written before its path goes into the package, so the file exists
                // on disk even if a later step throws.
                string photo = WritePatientPhoto(patient);
                FileInfo info = new FileInfo(photo);
                string extension = info.Extension;
                // Replaces the local base directory part of the absolute path with the fixed root
                // prefix used in the export. Example: with base directory C:\Base and file
                // C:\Base\Import\g.jpg, the value becomes that prefix followed by \Import\g.jpg.
                string photoPath = photo.Replace(TMPath.TMBaseDir, "$\\TurboMed");
                SubPackageData imagePackage = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_KEY_GRAFIK, photoPath);
                // FileInfo.Extension includes the dot, so Substring(1) turns ".jpg" into "jpg".
                imagePackage.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_KEY_TYP, extension.Substring(1)));
                imagePackage.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_KEY_BILDBESCHREIBUNG, "Bild: Patientenfoto"));
                formularDataTm.SubPackages.AddLast(imagePackage);
                treatmentData.SubPackages.AddLast(formularDataTm);
            }
            _PackageData.Add(packageId, treatmentData);
            _PackageTypes.Add(packageId++, PackageDataType.Treatment);

            return packageId;
        }

        /// <summary>
        /// Writes the patient photo to the disk for subsequent import.
        /// </summary>
        /// <param name="patient"></param>
        /// <returns> the written file's full path </returns>
        private string WritePatientPhoto(Patient patient)
        {
            // Decodes the stored bytes as any image format System.Drawing can read and re-encodes
            // them as JPEG, which is why the name always ends in .jpg. Bytes that are not an image
            // make Image.FromStream throw ArgumentException before any file is written. The GUID
            // name keeps repeated exports from reusing a file name.
            using (MemoryStream ms = new MemoryStream(patient.Photo))
            {
                using (System.Drawing.Image image = System.Drawing.Image.FromStream(ms))
                {
                    string photoFile = _TmImportDir + Guid.NewGuid() + ".jpg";
                    image.Save(photoFile, System.Drawing.Imaging.ImageFormat.Jpeg);
                    return photoFile;
                }
            }
        }

        /// <summary>
        /// Goes through all the patients entires.
        /// </summary>
        /// <param name="patient"></param>
        /// <returns></returns>
        private PackageData ParsePackage6200(Patient patient)
        {
            // Every entry is counted for ProgressInfo. ScheinDiagnosis entries are grouped by the
            // Schein and visit their diagnosis refers to; all other entries, measurements
            // included, are grouped by their exact TimeUpdated value. Visit groups are written
            // first, then timestamp groups, and each entry becomes its own dated findings line
            // through ParseEntry.
            PackageData treatmentData = new PackageData();
            treatmentData.Type = PackageDataType.Treatment;
            // Patienten-ID
            treatmentData.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_PATIENTEN_ID, patient.PatientID.ToString(CultureInfo.InvariantCulture)));
            // Height and weight are always written with the invariant culture, even when they hold
            // a default value.
            treatmentData.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_KOERPERGROESSE, patient.Height.ToString(CultureInfo.InvariantCulture)));
            treatmentData.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_KOERPERGEWICHT, patient.Weight.ToString(CultureInfo.InvariantCulture)));

            // scheinDict and visitDictionary get the same keys at the same time; scheinDict drives
            // the output loop, and visitDictionary holds the visits under each Schein, keyed by
            // visit id.
            Dictionary<long, Schein> scheinDict = new Dictionary<long, Schein>();
            Dictionary<long, Dictionary<long, PatientVisit>> visitDictionary = new Dictionary<long, Dictionary<long, PatientVisit>>();
            Dictionary<DateTime, ICollection<PatientRecordEntry>> entryDictionary = new Dictionary<DateTime, ICollection<PatientRecordEntry>>();
            
            // The PHR service is disposed when the loop ends, so every visit lookup happens inside
            // this block; the output steps below work only on the collected objects.
            using (IPhrService service = Dorrezo.Common.Services.ServiceManager.GetService<IPhrService>())
            {
                IScheinManagementService scheinService = ServiceManager.GetService<IScheinManagementService>();
                foreach (PatientRecordEntry pre in patient.PatientRecordEntries)
                {
                    _PackagesParsed++;

                    PatientVisit visit = null;
                    switch (pre.EntryType.SystemEntryType)
                    {
                        case SystemEntryType.ScheinDiagnosis:
                            ScheinDiagnosis diag = pre.EntryDetail as ScheinDiagnosis;
                            // The visit is looked up once per diagnosis. When its id is already
                            // stored under the Schein, the object stored first is the one kept,
                            // and later lookups only contribute their entry.
                            visit = service.GetPatientVisitById(diag.PatientVisitId);
                            break;
                        // Measurement entries leave visit null and therefore end up in the
                        // timestamp groups, like any other non-diagnosis entry.
                        case SystemEntryType.Measurement:
                            // skip for now
                            break;
                    }

                    if (visit != null)
                    {
                        // The fetched visit's entries are replaced by this single entry, so
                        // ParseVisit later writes only diagnoses taken from this patient's list,
                        // not every entry the service returned for the visit.
                        visit.PatientRecordEntries.Clear();
                        visit.PatientRecordEntries.Add(pre.IdEntry, pre);

                        // First visit for a Schein: the Schein is loaded once through the Schein
                        // service, and a new visit map is started with this visit.
                        if (!scheinDict.ContainsKey(visit.ScheinId))
                        {
                            scheinDict.Add(visit.ScheinId, scheinService.GetScheinByIdPatientVisit(visit.IdPatientVisit, _WinContext));
                            visitDictionary.Add(visit.ScheinId, new Dictionary<long, PatientVisit>());
                            visitDictionary[visit.ScheinId].Add(visit.IdPatientVisit, visit);
                        }
                        else
                        {
                            if (!visitDictionary[visit.ScheinId].ContainsKey(visit.IdPatientVisit))
                            {
                                visitDictionary[visit.ScheinId].Add(visit.IdPatientVisit, visit);
                            }
                            else
                            {
                                // A repeated visit id adds the entry to the visit object stored
                                // first, so all diagnoses of that visit are written together.
                                // Example: diagnoses A and B of visit 7 end up as one visit
                                // holding A and B.
                                visitDictionary[visit.ScheinId][visit.IdPatientVisit].PatientRecordEntries.Add(pre.IdEntry, pre);
                            }
                        }
                    }
                    else
                    {
                        // Entries with the same TimeUpdated, to the tick, share one list; entries
                        // with different times never merge.
                        if (!entryDictionary.ContainsKey(pre.TimeUpdated))
                        {
                            entryDictionary.Add(pre.TimeUpdated, new LinkedList<PatientRecordEntry>());
                        }
                        entryDictionary[pre.TimeUpdated].Add(pre);
                    }
                }
            }

            

            foreach (long idSchein in scheinDict.Keys)
            {
                foreach (PatientVisit visit in visitDictionary[idSchein].Values)
                {
                    ParseVisit(treatmentData, visit, patient);
                }
            }

            // Timestamp groups are written after all visit groups.
            foreach (ICollection<PatientRecordEntry> entries in entryDictionary.Values)
            {
                ParseEntryList(treatmentData, entries, patient);
            }

            
            return treatmentData;
        }

        /// <summary>
        /// generalized method for parsing a tree of entries
        /// </summary>
        /// <param name="treatmentData"></param>
        /// <param name="entryList"></param>
        /// <param name="patient"></param>
        private void ParseEntryList(PackageData treatmentData, ICollection<PatientRecordEntry> entryList, Patient patient)
        {
            // Each entry is dated by its own TimeUpdated, which equals the group's key.
            foreach (PatientRecordEntry e in entryList)
            {
                ParseEntry(treatmentData, e.TimeUpdated, patient, e);
            }
        }

        /// <summary>
        /// Parses all entries for a visit.
        /// </summary>
        /// <param name="treatmentData"></param>
        /// <param name="visit"></param>
        /// <param name="patient"></param>
        private void ParseVisit(PackageData treatmentData, PatientVisit visit, Patient patient)
        {
            // All entries of a visit are dated by the visit start, not by their own update time.
            foreach (PatientRecordEntry e in visit.PatientRecordEntries.Values)
            {
                ParseEntry(treatmentData, visit.VisitStarts, patient, e);
            }
        }

        /// <summary>
        /// Parses all entries.
        /// </summary>
        /// <param name="treatmentData"></param>
        /// <param name="startDate"></param>
        /// <param name="patient"></param>
        /// <param name="entry"></param>
        private void ParseEntry(PackageData treatmentData, DateTime startDate, Patient patient, PatientRecordEntry entry)
        {
            // Every entry produces one findings line with the given date, added before the type is
            // inspected. Entry types without a handler therefore still leave an empty dated line
            // in the package.
            SubPackageData formularDataTm = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_BEFUNDZEILE, startDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));
            treatmentData.SubPackages.AddLast(formularDataTm);

            // Each handler hangs its form, text or file subpackages below the findings line; the
            // prescription handler also receives treatmentData so it can add a second, top-level
            // line.
            switch (entry.EntryType.SystemEntryType)
            {
                    // bits and pieces that haven't yet been moved to the new patient record:
                case SystemEntryType.LabEntity:
                case SystemEntryType.SimpleText:
                case SystemEntryType.Attachment:
                case SystemEntryType.Formular:
                    break;

                    // handle new entry types
                case SystemEntryType.ScheinDiagnosis:
                    ParseScheinDiagnosis(entry, formularDataTm);
                    break;
                case SystemEntryType.Rezept:
                    ParseRezept(treatmentData, patient, entry, formularDataTm);
                    break;
                case SystemEntryType.Einweisung:
                    ParseKHEinweisung(patient, entry, formularDataTm);
                    break;
                case SystemEntryType.Ueberweisung:
                    ParseUeberweisung(patient, entry, formularDataTm);
                    break;
                case SystemEntryType.Befund:
                    ParseBefund(entry, formularDataTm);
                    break;
                case SystemEntryType.MiscEntry:
                    ParseMisc(entry, formularDataTm);
                    break;
            }
        }

        /// <summary>
        /// Writes a miscellaneous entry as a device line holding the entry text, followed by one
        /// subpackage per attached file. Each file is saved under a new GUID name in the import
        /// directory and keeps its extension. Image files become graphic entries with type and
        /// description. Every other file becomes a letter entry whose value joins the path, an
        /// empty field, the description and the word Brief with # signs.
        /// </summary>
        private void ParseMisc(PatientRecordEntry entry, SubPackageData sub)
        {
            SubPackageData doc = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_GERAET, entry.EntryDetail.ToPatientRecordString(), "Sonstiges");
            sub.SubPackages.AddLast(doc);

            if(entry.EntryFiles.Values.Count > 0)
            {
                // The builder starts non-empty, so once any file exists the suffix is always
                // appended. Example: files described A and B add two spaces, SR.FileRef and "
                // (Siehe: A,B,)" after the entry text.
                StringBuilder refFiles = new StringBuilder("Siehe: ");
                foreach(EntryFile file in entry.EntryFiles.Values)
                {
                    SubPackageData fileInfo = new SubPackageData();
                    FileInfo info = new FileInfo(file.FileUrl);
                    string extension = info.Extension;

                    if(IsImage(extension))
                    {
                        string name = Guid.NewGuid() + extension;
                        string path = _TmImportDir + name;
                        // FileMode.OpenOrCreate does not truncate, but the GUID name makes the
                        // file new, so the written bytes are the whole file.
                        BinaryWriter w = new BinaryWriter(File.Open(path,FileMode.OpenOrCreate,FileAccess.Write));
                        w.Write(file.File);
                        w.Flush();
                        w.Close();

                        fileInfo.Field = FieldKey.XDT_SUBPACKAGE_KEY_GRAFIK;
                        // Same prefix rewrite as for the photo, making the path start at the
                        // exported root instead of the local base directory.
                        fileInfo.Value = path.Replace(TMPath.TMBaseDir, "$\\TurboMed");
                        fileInfo.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_KEY_TYP, extension.Substring(1)));
                        fileInfo.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_KEY_BILDBESCHREIBUNG, file.FileDescription));
                        
                        sub.SubPackages.AddLast(fileInfo);
                        refFiles.Append(file.FileDescription).Append(",");
                    }
                    else
                    {
                        string name = Guid.NewGuid() + extension;
                        string path = _TmImportDir + name;
                        BinaryWriter w = new BinaryWriter(File.Open(path,FileMode.OpenOrCreate,FileAccess.Write));
                        w.Write(file.File);
                        w.Flush();
                        w.Close();

                        fileInfo.Field = FieldKey.XDT_SUBPACKAGE_KEY_BRIEFBESCHREIBUNG;
                        name = path.Replace(TMPath.TMBaseDir, "$\\TurboMed");
                        // Example: path P and description D give "P##D#Brief".
                        fileInfo.Value = name + "#" + string.Empty + "#" + file.FileDescription +"#" + "Brief";
                        refFiles.Append(file.FileDescription).Append(",");
                        
                        sub.SubPackages.AddLast(fileInfo);
                    }
                }
                if (refFiles.Length > 0)
                {
                    refFiles.Insert(0, " (").Insert(0, SR.FileRef).Insert(0, "  ").Append(")");
                    doc.Value = doc.Value + refFiles;
                }
            }

        }

        /// <summary>
        /// Works like ParseMisc, but the text goes into an examination field and the entry detail
        /// must be a SimpleTextEntryDetail. The reference suffix starts empty here, so it is
        /// appended only when at least one file was written. With one file described X, the text
        /// gains two spaces, SR.FileRef and " (X,)".
        /// </summary>
        private void ParseBefund(PatientRecordEntry entry, SubPackageData sub)
        {
            SubPackageData doc = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_UNTERSUCHUNG_WAS, (entry.EntryDetail as SimpleTextEntryDetail).Text);
            sub.SubPackages.AddLast(doc);
            StringBuilder refFiles = new StringBuilder();

            foreach (EntryFile file in entry.EntryFiles.Values)
            {
                SubPackageData fileInfo = new SubPackageData();
                FileInfo info = new FileInfo(file.FileUrl);
                string extension = info.Extension;

                if (IsImage(extension))
                {
                    string name = Guid.NewGuid() + extension;
                    string path = _TmImportDir + name;
                    // The using block disposes the writer, and with it the file stream, even if
                    // Write throws; the explicit Close inside it has the same effect earlier.
                    using(BinaryWriter w = new BinaryWriter(File.Open(path, FileMode.OpenOrCreate, FileAccess.Write)))
                    {
                        w.Write(file.File);
                        w.Flush();
                        w.Close();
                    }

                    fileInfo.Field = FieldKey.XDT_SUBPACKAGE_KEY_GRAFIK;
                    fileInfo.Value = path.Replace(TMPath.TMBaseDir, "$\\TurboMed");
                    fileInfo.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_KEY_TYP, extension.Substring(1)));
                    fileInfo.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_KEY_BILDBESCHREIBUNG, file.FileDescription));
                    sub.SubPackages.AddLast(fileInfo);
                    refFiles.Append(file.FileDescription).Append(",");
                }
                else
                {
                    string name = Guid.NewGuid() + extension;
                    string path = _TmImportDir + name;
                    BinaryWriter w = new BinaryWriter(File.Open(path, FileMode.OpenOrCreate, FileAccess.Write));
                    w.Write(file.File);
                    w.Flush();
                    w.Close();

                    fileInfo.Field = FieldKey.XDT_SUBPACKAGE_KEY_BRIEFBESCHREIBUNG;
                    name = path.Replace(TMPath.TMBaseDir, "$\\TurboMed");
                    fileInfo.Value = name + "#" + string.Empty + "#" + file.FileDescription + "#" + "Brief";
                    refFiles.Append(file.FileDescription).Append(",");

                    sub.SubPackages.AddLast(fileInfo);
                }

            }
            if(refFiles.Length > 0)
            {
                refFiles.Insert(0," (").Insert(0,SR.FileRef).Insert(0,"  ").Append(")");
                doc.Value = doc.Value + refFiles;
            }
        }

        /// <summary>
        /// Writes a referral form. FormularExchange.ExtractUeberweisung fills the local flags,
        /// dates and lists through ref parameters, and each set flag becomes a named form element
        /// holding "X". The form is tagged "uew", named by the entry text and linked to a fixed
        /// form file, and AddPatientData closes it with the date and insurance fields.
        /// </summary>
        private static void ParseUeberweisung(Patient patient, PatientRecordEntry entry, SubPackageData sub)
        {
            FormularContainer f = ((FormularContainer)entry.EntryDetail);

            bool borderInstitution = false, divInstitution = false, specialistInstitution = false, referralInsurance = false;
            string quartal = null, byear = null;
            DateTime? notificationDate = null;
            bool? gender = null;
            string toSpeciality = null;
            bool inpatient = false, ambOP = false, dayOP = false;
            DateTime? occurenceTime = null;
            List<string> diagnoses = null;
            FormularExchange.ExtractUeberweisung(f, ref borderInstitution, ref divInstitution,
                ref specialistInstitution, ref referralInsurance, ref quartal,
                ref byear, ref notificationDate, ref gender, ref toSpeciality,
                ref inpatient, ref ambOP, ref dayOP, ref occurenceTime, ref diagnoses);

            SubPackageData formular = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM, "uew");
            sub.SubPackages.AddLast(formular);
            SubPackageData formularDescription = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_NAME, f.ToPatientRecordString());
            formular.SubPackages.AddLast(formularDescription);
            formularDescription.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_DATEI, "$\\TurboMed\\Formulare\\Patientenmenue\\Überweisung gezielt_04_2005.tmf"));

            SubPackageData subElement = null;

            // Check elements are named group#index: the three institution flags share group 1 and
            // the three treatment kinds share group 3, and any combination is written exactly as
            // extracted.
            if (borderInstitution)
            {
                subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Check1#0");
                subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, "X"));
                formular.SubPackages.AddLast(subElement);
            }
            if (divInstitution)
            {
                subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Check1#1");
                subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, "X"));
                formular.SubPackages.AddLast(subElement);
            }
            if (specialistInstitution)
            {
                subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Check1#2");
                subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, "X"));
                formular.SubPackages.AddLast(subElement);
            }
            if (referralInsurance)
            {
                subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Check2#0");
                subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, "X"));
                formular.SubPackages.AddLast(subElement);
            }
            if (inpatient)
            {
                subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Check3#0");
                subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, "X"));
                formular.SubPackages.AddLast(subElement);
            }
            if (ambOP)
            {
                subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Check3#1");
                subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, "X"));
                formular.SubPackages.AddLast(subElement);
            }
            if (dayOP)
            {
                subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Check3#2");
                subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, "X"));
                formular.SubPackages.AddLast(subElement);
            }

            // A null gender writes nothing; true selects index 1 with value M, and false selects
            // index 0 with value W.
            if (gender.HasValue)
            {
                subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, gender.Value ? "DfGesch#1" : "DfGesch#0");
                subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, gender.Value ? "M" : "W"));
                formular.SubPackages.AddLast(subElement);
            }
            // Dates are written one character per element. The ddMMyy string always has six
            // characters, so positions 0 to 5 hold the day, month and year digits in pairs; for
            // example, element DfaAU#2 holds the first month digit.
            if (occurenceTime.HasValue)
            {
                string dayStr = occurenceTime.Value.ToString("ddMMyy", CultureInfo.InvariantCulture);
                for (int pos = 0; pos < 6; pos++)
                {
                    subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "DfaAU" + "#" + pos);
                    subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, dayStr.Substring(pos, 1)));
                    formular.SubPackages.AddLast(subElement);
                }
            }
            if (notificationDate.HasValue)
            {
                string dayStr = notificationDate.Value.ToString("ddMMyy", CultureInfo.InvariantCulture);
                for (int pos = 0; pos < 6; pos++)
                {
                    subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "DfaOp" + "#" + pos);
                    subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, dayStr.Substring(pos, 1)));
                    formular.SubPackages.AddLast(subElement);
                }
            }

            // Quarter and year are written on every referral, even when the extractor left them
            // null.
            subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Quartal");
            subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, quartal));
            formular.SubPackages.AddLast(subElement);
            subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Jahr");
            subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, byear));
            formular.SubPackages.AddLast(subElement);

            if (!string.IsNullOrEmpty(toSpeciality))
            {
                subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Ueberweisung_an");
                subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, toSpeciality));
                formular.SubPackages.AddLast(subElement);
            }

            // Diagnoses are numbered from 0 in list order; a null or empty list writes none.
            if (diagnoses != null)
            {
                int diagCount = 0;
                foreach (string diag in diagnoses)
                {
                    subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Diagnose" + "#" + diagCount++);
                    subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, diag));
                    formular.SubPackages.AddLast(subElement);
                }
            }

            // The form date is the modification date when one is set, otherwise the creation date.
            AddPatientData(patient, formular, f.ModificationDate ?? f.CreationDate);
        }

        /// <summary>
        /// Writes a hospital admission form tagged "kh" in the same element style as the referral.
        /// FormularExchange.ExtractKHEinweisung fills five string lists, a diagnosis list and three
        /// flags. Each list item becomes a numbered element, and numbering restarts at 0 for each
        /// list.
        /// </summary>
        private static void ParseKHEinweisung(Patient patient, PatientRecordEntry entry, SubPackageData sub)
        {
            FormularContainer f = ((FormularContainer)entry.EntryDetail);

            List<string> withinfindings = null, diagnoses = null, findingsDuration = null, frastelDiag = null, geKrank = null;
            bool? lbReturn = null;
            bool nui = false, energy = false;
            List<FormDiagnosis> before = null;
            FormularExchange.ExtractKHEinweisung(f, ref before, ref diagnoses, ref findingsDuration, ref frastelDiag,
                ref withinfindings, ref geKrank, ref lbReturn, ref nui, ref energy);

            SubPackageData formular = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM, "kh");
            sub.SubPackages.AddLast(formular);
            SubPackageData formularDescription = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_NAME, f.ToPatientRecordString());
            formular.SubPackages.AddLast(formularDescription);
            formularDescription.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_DATEI, "$\\TurboMed\\Formulare\\Patientenmenue\\Krankenhauseinweisung.tmf"));

            SubPackageData subElement = null;

            int withinCount = 0;
            // The lists are enumerated without null checks, so the extractor has to return every
            // list, empty if nothing applies.
            foreach (string stelle in diagnoses)
            {
                subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Befund" + "#" + withinCount++);
                subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, stelle));
                formular.SubPackages.AddLast(subElement);
            }
            int findingsCount = 0;
            foreach (string kranken in withinfindings)
            {
                subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "MitBef" + "#" + findingsCount++);
                subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, kranken));
                formular.SubPackages.AddLast(subElement);
            }
            int findDurCount = 0;
            foreach (string kranken in findingsDuration)
            {
                subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "BisMas" + "#" + findDurCount++);
                subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, kranken));
                formular.SubPackages.AddLast(subElement);
            }
            int frastelCount = 0;
            foreach (string kranken in frastelDiag)
            {
                subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "FraStel" + "#" + frastelCount++);
                subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, kranken));
                formular.SubPackages.AddLast(subElement);
            }
            int geKraCount = 0;
            foreach (string kranken in geKrank)
            {
                subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "geKra" + "#" + geKraCount++);
                subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, kranken));
                formular.SubPackages.AddLast(subElement);
            }
            int diagnCount = 0;
            // Each diagnosis is written as IcdCode, sureness and side localization, joined by
            // single spaces through their string conversion.
            foreach (FormDiagnosis diag in before)
            {
                subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Diagnose" + "#" + diagnCount++);
                subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, diag.IcdCode +
                    " " + diag.DiagnosisSureness + " " + diag.SideLocalization));
                formular.SubPackages.AddLast(subElement);
            }

            // lbReturn true marks Check1#0, false marks Check1#1, and null marks neither.
            if (lbReturn.HasValue)
            {
                subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, lbReturn.GetValueOrDefault(false) ? "Check1#0" : "Check1#1");
                subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, "X"));
                formular.SubPackages.AddLast(subElement);
            }

            if (nui)
            {
                subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Check2#0");
                subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, "X"));
                formular.SubPackages.AddLast(subElement);
            }
            if (energy)
            {
                subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Check2#1");
                subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, "X"));
                formular.SubPackages.AddLast(subElement);
            }

            AddPatientData(patient, formular, f.ModificationDate ?? f.CreationDate);
        }

        /// <summary>
        /// Writes a prescription form tagged "rp". FormularExchange.ExtractRezept returns the
        /// flags, the medication list and the accident data through out parameters. Besides the
        /// form, one extra findings line dated by the form's creation date goes directly into
        /// treatmentData and carries one coded medication line per drug.
        /// </summary>
        private static void ParseRezept(PackageData treatmentData, Patient patient, PatientRecordEntry entry, SubPackageData sub)
        {
            FormularContainer f = ((FormularContainer)entry.EntryDetail);

            bool nonStandardRecipe;
            bool deliveryPerm, noDeliveryPerm;
            bool? pkvProsthesis;
            bool bvg, dmp, pkvRecipe, employeeRecipe, patFreeRecipe;
            List<PharmaceuticalOccurence> occurences;
            DateTime? accidentDate;
            string accidentReason;

            FormularExchange.ExtractRezept(f, out nonStandardRecipe, out deliveryPerm, out noDeliveryPerm,
                out pkvProsthesis, out employeeRecipe, out pkvRecipe, out dmp, out bvg, out patFreeRecipe, out occurences, out accidentDate, out accidentReason);

            SubPackageData formular = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM, "rp");
            sub.SubPackages.AddLast(formular);
            SubPackageData formularDescription = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_NAME, entry.EntryDetail.ToPatientRecordString());
            formular.SubPackages.AddLast(formularDescription);
            formularDescription.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_DATEI, "$\\TurboMed\\Formulare\\Patientenmenue\\Kassenrezept_04_2002.tmf"));

            // BlankoWert with the value "false" is always the first element after the form name.
            SubPackageData subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "BlankoWert");
            SubPackageData subElementValue = new SubPackageData();
            subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, "false"));
            
            formular.SubPackages.AddLast(subElement);

            // Unlike the plain X flags, the insurance-kind flags write the digits 6 to 9 as their
            // values.
            if (patFreeRecipe)
            {
                subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "BegrPfl" + "#0");
                subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, "X"));
                formular.SubPackages.AddLast(subElement);
            }
            if (employeeRecipe)
            {
                subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Check3#0");
                subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, "6"));
                formular.SubPackages.AddLast(subElement);
            }
            if (pkvRecipe)
            {
                subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Check4#0");
                subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, "7"));
                formular.SubPackages.AddLast(subElement);
            }
            if (dmp)
            {
                subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Check5#0");
                subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, "8"));
                formular.SubPackages.AddLast(subElement);
            }
            if (bvg)
            {
                subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Check6#0");
                subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, "9"));
                formular.SubPackages.AddLast(subElement);
            }
            // Exactly one of Check1#0 and Check1#1 is written on every prescription.
            if (nonStandardRecipe)
            {
                subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Check1#1");
                subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, "X"));
                formular.SubPackages.AddLast(subElement);
            }
            else
            {
                subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Check1#0");
                subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, "X"));
                formular.SubPackages.AddLast(subElement);
            }
            if (deliveryPerm)
            {
                subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Check2#0");
                subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, "X"));
                formular.SubPackages.AddLast(subElement);
            }
            if (noDeliveryPerm)
            {
                subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Check2#1");
                subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, "X"));
                formular.SubPackages.AddLast(subElement);
            }
            // The nullable prosthesis flag maps true to Check2#2, false to Check2#3, and null to
            // nothing.
            if (pkvProsthesis.HasValue && pkvProsthesis.Value)
            {
                subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Check2#2");
                subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, "X"));
                formular.SubPackages.AddLast(subElement);
            }
            if (pkvProsthesis.HasValue && !pkvProsthesis.Value)
            {
                subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Check2#3");
                subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, "X"));
                formular.SubPackages.AddLast(subElement);
            }

            // Built before the loop and added to treatmentData only after it, so it follows this
            // entry's findings line in the package order.
            SubPackageData rpDatum = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_BEFUNDZEILE, f.CreationDate.ToString("ddMMyyyy", CultureInfo.InvariantCulture));

            int entryCount = 0;
            SubPackageData kvkMedi;
            foreach (PharmaceuticalOccurence occurence in occurences)
            {
                // Aut-idem marks follow the medication position: index 0 uses Check2#4, 1 uses
                // Check2#5, 2 uses Check2#6, and any higher index falls back to the default
                // Check2#4.
                if (occurence.AutIdem.GetValueOrDefault(false))
                {
                    String autIdemValue = "Check2#4";
                    switch (entryCount)
                    {
                        case 1:
                            autIdemValue = "Check2#5";
                            break;
                        case 2:
                            autIdemValue = "Check2#6";
                            break;
                    }
                    subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, autIdemValue);
                    subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, "X"));
                    formular.SubPackages.AddLast(subElement);
                }

                subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "pzn" + "#" + entryCount);
                subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, occurence.PharmaceuticalCentralNumber));
                formular.SubPackages.AddLast(subElement);

                subElement = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Medikamente" + "#" + entryCount);
                // The description joins short name, quantity and unit with spaces and ends with a
                // space. Example: short name A, quantity 20, unit St and packing size N2 give "A
                // 20 St  N2", because the format adds a second space before the size.
                StringBuilder desc = new StringBuilder(occurence.ShortName).
                        Append(" ").
                        Append(occurence.Quantity).
                        Append(" ").
                        Append(occurence.QuantityUnit).
                        Append(" ");
                // Only a packing size of exactly n1, n2 or n3, ignoring case, is appended; any
                // other text, including longer text that contains these, is left out.
                if (Regex.IsMatch(occurence.PackingSize, @"^n1$|^n2$|^n3$", RegexOptions.IgnoreCase))
                {
                    desc.AppendFormat(" {0}", occurence.PackingSize);
                }
                subElement.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, desc.ToString()));

                
                // The same builder is reused after its form value was copied out: it is prefixed
                // with TM# and suffixed with the central number between # signs. Continuing the
                // example with number 123 gives "TM#A 20 St  N2#123#".
                desc.Insert(0, "#").Insert(0, "TM").Append("#").Append(occurence.PharmaceuticalCentralNumber).Append("#");
                kvkMedi = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_BEFUNDZEILEKVK, desc.ToString());
                rpDatum.SubPackages.AddLast(kvkMedi);

                formular.SubPackages.AddLast(subElement);
                entryCount++;
            }
            treatmentData.SubPackages.AddLast(rpDatum);

            // Accident fields are written only when present; the date uses dd.MM.yy, the same
            // format as the form's Datum element.
            if(!string.IsNullOrEmpty(accidentReason))
            {
                subElement = new SubPackageData();
                subElement.Field = FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT;
                subElement.Value = "Unfallbetrieb";
                subElementValue = new SubPackageData();
                subElement.SubPackages.AddLast(subElementValue);
                subElementValue.Field = FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE;
                subElementValue.Value = accidentReason;
                formular.SubPackages.AddLast(subElement);
            }
            if (accidentDate.HasValue)
            {
                subElement = new SubPackageData();
                subElement.Field = FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT;
                subElement.Value = "Unfalltag";
                subElementValue = new SubPackageData();
                subElement.SubPackages.AddLast(subElementValue);
                subElementValue.Field = FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE;
                subElementValue.Value = accidentDate.Value.ToString("dd.MM.yy", CultureInfo.InvariantCulture);
                formular.SubPackages.AddLast(subElement);
            }

            AddPatientData(patient, formular, f.ModificationDate ?? f.CreationDate);
        }

        /// <summary>
        /// Joins FK6001 of the custom diagnosis with FK6003 and FK6004 of the Schein diagnosis,
        /// separated by single spaces, into one additional findings field. A null part becomes an
        /// empty slot between the spaces.
        /// </summary>
        private static void ParseScheinDiagnosis(PatientRecordEntry entry, SubPackageData sub)
        {
            ScheinDiagnosis diag = ((ScheinDiagnosis)entry.EntryDetail);
            string text = diag.CustomDiagnosis.Diagnosis.FK6001 + " " +
                diag.FK6003 + " " +
                diag.FK6004;

            sub.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_BEFUND_ZUSAETZLICH, text));
        }


        /// <summary>
        /// Compares the extension including its leading dot and ignores case. An empty extension,
        /// or any other type, returns false and is exported as a letter.
        /// </summary>
        private static bool IsImage(string extension)
        {
            return ".jpg".Equals(extension, StringComparison.InvariantCultureIgnoreCase) ||
                ".jpeg".Equals(extension, StringComparison.InvariantCultureIgnoreCase) ||
                ".gif".Equals(extension, StringComparison.InvariantCultureIgnoreCase) ||
                ".png".Equals(extension, StringComparison.InvariantCultureIgnoreCase) ||
                ".bmp".Equals(extension, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Converts the patient master data into the preselection package.
        /// </summary>
        /// <param name="patient">Patient to convert.</param>
        /// <returns>XdtPackage representation of the patient.</returns>
        private static PackageData ParsePackage6100(Patient patient)
        {
            // Patient id, last name and first name are always written. Every other field is
            // written only when it has a value, so the package size varies per patient. The order
            // of the AddLast calls is the order of fields in the package.
            PackageData patientRoot = new PackageData();
            patientRoot.Type = PackageDataType.PatientPreSelection;

            // Patienten-ID
            SubPackageData subPackage = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_PATIENTEN_ID, patient.PatientID.ToString(CultureInfo.InvariantCulture));
            patientRoot.SubPackages.AddLast(subPackage);
            if (!String.IsNullOrEmpty(patient.NameAffix))
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_PATIENTEN_ZUSATZTITEL, patient.NameAffix));
            }
            patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_PATIENTEN_NACHNAME, patient.Name));
            patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_PATIENTEN_VORNAME, patient.FirstName));
            // BirthDate is passed through as the stored string, without reformatting.
            if (!String.IsNullOrEmpty(patient.BirthDate))
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_PATIENTEN_DATUM, patient.BirthDate));
            }
            if (!String.IsNullOrEmpty(patient.Title))
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_PATIENTEN_TITEL, patient.Title));
            }
            if (patient.KVK != null)
            {
                if (!string.IsNullOrEmpty(patient.KVK.MembershipID))
                {
                    patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_PATIENTEN_VERSICHERUNGSNUMMER, patient.KVK.MembershipID));
                }
            }
            // Zip code and city go into one field, separated by a space, and only when both are
            // present; if either is missing, neither is written.
            if (!String.IsNullOrEmpty(patient.City)
                && !String.IsNullOrEmpty(patient.ZipCode))
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_PATIENTEN_POSTLEITZAHL, patient.ZipCode + " " + patient.City));
            }
            if (!String.IsNullOrEmpty(patient.Street))
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_PATIENTEN_STRASSE, patient.Street));
            }
            // The insurance type is written as its numeric enum value and skipped when it is
            // KeineAngabe.
            if (patient.KVK != null && patient.KVK.InsurantType != VerSArtDef.KeineAngabe)
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_PATIENTEN_VERSICHERUNGSART, ((int)patient.KVK.InsurantType).ToString(CultureInfo.InvariantCulture)));
            }
            // Only values defined in GenderDef are written, as their number; an undefined value is
            // skipped.
            if (Enum.IsDefined(typeof(GenderDef), patient.Gender))
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_PATIENTEN_GESCHLECHT, ((int)patient.Gender).ToString(CultureInfo.InvariantCulture)));
            }
            if (!string.IsNullOrEmpty(patient.XRayNumber))
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_PATIENTEN_ROENTGENNUMMER, patient.XRayNumber));
            }
            AddBgId(patient, patientRoot);
            if (patient.PatientSince != null)
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_PATIENTEN_ANMELDEDATUM, patient.PatientSince.Value.ToString("ddMMyyyy", CultureInfo.InvariantCulture)));
            }
            // Only the first employment is used: EmployedAs goes into the employer field and the
            // employer's name into the workplace field.
            if (patient.Employments.Count > 0)
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_PATIENTEN_ARBEITGEBER, patient.Employments[0].EmployedAs));
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_PATIENTEN_BETRIEBSSTAETTE, patient.Employments[0].Employer.Name));
            }
            if (!string.IsNullOrEmpty(patient.PhonePrivate))
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_PATIENTEN_TELEFON, patient.PhonePrivate));
            }
            // Nationality and language are written as enum member names, and the value 0 is
            // treated as unset.
            if ((int)patient.Nationality != 0)
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_PATIENTEN_NATIONALITAET, Enum.GetName(typeof(Nationality), patient.Nationality)));
            }
            if ((int)patient.Language != 0)
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_PATIENTEN_MAIN_SPRACHE, Enum.GetName(typeof(Languages), patient.Language)));
            }

            // Every family-doctor relation whose contact is an ExternalDoctor adds its DocID, so
            // several such relations give several fields.
            foreach (TreatmentRelation tr in patient.TreatmentRelations)
            {
                if (tr.IsFamilyDoctor && tr.Contact is ExternalDoctor)
                {
                    patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_PATIENTEN_ARZT_ID, ((ExternalDoctor)(tr.Contact)).DocID));
                }
            }
            // Distance is written as its enum name only when its numeric value is above 0.
            if ((int)patient.DistanceToPractice > 0)
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_PATIENTEN_ARZT_ENTFERNUNG, Enum.GetName(typeof(PracticeDistance), patient.DistanceToPractice)));
            }

            AddPermanentDiagnoses(patient, patientRoot);
            AddCave(patient, patientRoot);
            AddAnamneses(patient, patientRoot);
            HandleFemale(patient, patientRoot);

            // Add KvkData only after everything else!
            if (patient.KVK != null)
            {
                AddKvk(patient, patientRoot);
            }
            return patientRoot;
        }

        /// <summary>
        /// Splits the cave text at every CR or LF character and drops empty pieces, so blank lines
        /// vanish: "a\r\n\r\nb" becomes two CAVE fields, a and b. Null or empty text writes
        /// nothing.
        /// </summary>
        private static void AddCave(Patient patient, PackageData patientRoot)
        {
            if (patient.Cave != null && !String.IsNullOrEmpty(patient.Cave.Text))
            {
                string[] strings = patient.Cave.Text.Split(_Eol.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                if (strings != null)
                {
                    foreach (string s in strings)
                    {
                        patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_PATIENTEN_CAVE, s));
                    }
                }
            }
        }

        /// <summary>
        /// Writes the IK of the first BG contact that has one, then stops; later BG contacts are
        /// ignored.
        /// </summary>
        private static void AddBgId(Patient patient, PackageData patientRoot)
        {
            foreach (Contact contact in patient.Contacts)
            {
                BG bg = contact as BG;
                if (bg != null && !string.IsNullOrEmpty(bg.BG_IK))
                {
                    patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_PATIENTEN_BERUFSGENOSSENSCHAFT, bg.BG_IK));
                    break;
                }
            }
        }

        /// <summary>
        /// Adds each non-empty insurance card value; the caller invokes this only when KVK is not
        /// null.
        /// </summary>
        private static void AddKvk(Patient patient, PackageData patientRoot)
        {
            if (!string.IsNullOrEmpty(patient.KVK.VKNR))
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_PATIENTEN_KVK_VKNR, patient.KVK.VKNR));
            }
            if (!string.IsNullOrEmpty(patient.KVK.WOP))
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_PATIENTEN_KVK_VKNR, patient.KVK.WOP));
            }
            if (!string.IsNullOrEmpty(patient.KVK.IK))
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_PATIENTEN_KVK_IK, patient.KVK.IK));
            }
            if (!string.IsNullOrEmpty(patient.KVK.Versichertenstatus))
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_PATIENTEN_KVK_VERSICHERTENSTATUS, patient.KVK.Versichertenstatus));
            }
            if (!string.IsNullOrEmpty(patient.KVK.Statusergaenzung))
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_PATIENTEN_KVK_STATUSERGAENZUNG, patient.KVK.Statusergaenzung));
            }
        }

        /// <summary>
        /// For female patients the three counts are always written, zeros included; for any other
        /// gender none of them are.
        /// </summary>
        private static void HandleFemale(Patient patient, PackageData patientRoot)
        {
            if (patient.Gender == GenderDef.Female)
            {
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_PATIENTEN_GEB_KINDER, patient.NumberOfBirths.ToString(CultureInfo.InvariantCulture)));
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_PATIENTEN_SCHW_KINDER, patient.NumberOfChildren.ToString(CultureInfo.InvariantCulture)));
                patientRoot.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_PATIENTEN_SCHWANGERSCHAFTEN, patient.NumberOfPregnancies.ToString(CultureInfo.InvariantCulture)));

            }
        }

        /// <summary>
        /// Adds the anamnesis string.
        /// </summary>
        /// <param name="patient"></param>
        /// <param name="patientRoot"></param>
        private static void AddAnamneses(Patient patient, PackageData patientRoot)
        {
            // no XDT export for anamnesis
        }

        private static void AddPermanentDiagnoses(Patient patient, PackageData patientRoot)
        {
            // Permanent could not be set from Turbomed! (16.01.2006)
        }

        /// <summary>
        /// Adds the patient and insurance data elements to a form.
        /// </summary>
        /// <param name="patient"></param>
        /// <param name="formularDataTm"></param>
        /// <param name="formularDate"></param>
        private static void AddPatientData(Patient patient, 
                                           SubPackageData formularDataTm, 
                                           DateTime formularDate)
        {
            // Adds the date and insurance fields that close every form. Datum is always first,
            // formatted dd.MM.yy from the form date chosen by the caller.
            SubPackageData sub = null;
            sub = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Datum");
            sub.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, formularDate.ToString("dd.MM.yy", CultureInfo.InvariantCulture)));
            formularDataTm.SubPackages.AddLast(sub);

            // Without a KVK none of the card fields are written, but Datum, Vertragsarztnr and the
            // birth date still are.
            if (patient.KVK != null)
            {
                if (!string.IsNullOrEmpty(patient.KVK.IK))
                {
                    sub = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Ik");
                    sub.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, patient.KVK.IK));
                    formularDataTm.SubPackages.AddLast(sub);
                }
                if (patient.KVK.ValidUntil != null)
                {
                    sub = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "KVKGueltig");
                    // The card validity is written as month and two-digit year, MM/yy.
                    sub.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, patient.KVK.ValidUntil.Value.ToString("MM/yy", CultureInfo.InvariantCulture)));
                    formularDataTm.SubPackages.AddLast(sub);
                }
                if (!String.IsNullOrEmpty(patient.KVK.KVName))
                {
                    sub = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Kasse");
                    sub.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, patient.KVK.KVName));
                    formularDataTm.SubPackages.AddLast(sub);
                }
                if (!String.IsNullOrEmpty(patient.KVK.Name))
                {
                    sub = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Nachname");
                    sub.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, patient.KVK.Name));
                    formularDataTm.SubPackages.AddLast(sub);
                }
                if (!String.IsNullOrEmpty(patient.KVK.FirstName))
                {
                    sub = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Vorname");
                    sub.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, patient.KVK.FirstName));
                    formularDataTm.SubPackages.AddLast(sub);
                }
                if (!String.IsNullOrEmpty(patient.KVK.Street))
                {
                    sub = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Strasse");
                    sub.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, patient.KVK.Street));
                    formularDataTm.SubPackages.AddLast(sub);
                }
                // As in the preselection package, zip code and city are combined only when both
                // are present.
                if (!String.IsNullOrEmpty(patient.KVK.ZipCode) && !String.IsNullOrEmpty(patient.KVK.City))
                {
                    sub = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Postleitzahl");
                    sub.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, patient.KVK.ZipCode + " " + patient.KVK.City));
                    formularDataTm.SubPackages.AddLast(sub);
                }
                if (!String.IsNullOrEmpty(patient.KVK.Versichertenstatus))
                {
                    sub = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Status");
                    sub.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, patient.KVK.Versichertenstatus));
                    formularDataTm.SubPackages.AddLast(sub);
                }
                if (!String.IsNullOrEmpty(patient.KVK.MembershipID))
                {
                    sub = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Versichertennr");
                    sub.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, patient.KVK.MembershipID));
                    formularDataTm.SubPackages.AddLast(sub);
                }

            }
            sub = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "Vertragsarztnr");
            sub.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, "1234567"));
            formularDataTm.SubPackages.AddLast(sub);
            // BirthDate is read as a DDMMYYYY string: characters 0-1, 2-3 and 6-7 give DD.MM.YY,
            // dropping the century. Strings shorter than eight characters are skipped, which keeps
            // every Substring call in range.
            if (patient.BirthDate != null && patient.BirthDate.Length >= 8)
            {
                sub = GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT, "geboren");
                sub.SubPackages.AddLast(GetFieldPackage(FieldKey.XDT_SUBPACKAGE_FORM_ELEMENT_VALUE, patient.BirthDate.Substring(0, 2) + "." +
                                                                        patient.BirthDate.Substring(2, 2) + "." +
                                                                        patient.BirthDate.Substring(6, 2)));
                formularDataTm.SubPackages.AddLast(sub);
            }
        }

        public override double ProgressInfo
        {
            get
            {
                // Gives the fraction of work done, reaching 1 once ParseData has finished. With no
                // patients the divisor is 0, and the double division yields NaN.
                return _PackagesParsed / _TotalPackageCount;
            }
        }

        public override Exception ExceptionOccurred
        {
            get
            {
                return null;
            }
        }

        public override void Cancel()
        {
        }

        
    }
}
