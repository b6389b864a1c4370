/*
 * Runs one patient import behind a progress form: once the form is shown, a background thread
 * reads the file, builds Patient objects, sends them to the import service and closes the form.
 * Files ending in .csv are parsed here column by column; other files go through the presenter,
 * which picks the encoding, validates the input, extracts patients and filters them through
 * RemoveMultipleOrInvalidPatients. Each step adds its problems to _Response.Errors, and errors
 * after a step stop the run. Every exit clears _ThreadIsRunning and then closes the form on the UI
 * thread through Invoke; Response returns what the worker collected.
 */
namespace Dorrezo.Evlerio.Module.Import {
    using Dorrezo.Evlerio.Beo.PatientManagement;
    using Dorrezo.Evlerio.Client.Tools;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Services.Import.Contract;
    using Dorrezo.Common.Util;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    
    public class ImportProgressDialog : System.Windows.Forms.Form {
        
        /// <summary>
        /// Supplies encoding detection, input validation, patient extraction and the
        /// RemoveMultipleOrInvalidPatients filter; only the non-CSV path uses it.
        /// </summary>
        private PatientImportFilterPresenter _Presenter;
        
        /// <summary>
        /// Written onto every CSV patient and its KVK, and onto every ImportRequest.
        /// </summary>
        private long _CostCenterId;
        
        private string _FileName;
        
        /// <summary>
        /// Passed unchanged as FilterOptions in every request sent to the service.
        /// </summary>
        private ImportFilterOption _Option;
        
        private IImportService _ImportService;
        
        /// <summary>
        /// Filled by the worker thread; in the single-request path it is replaced by the response
        /// the service returns.
        /// </summary>
        private ImportResponse _Response;
        
        /// <summary>
        /// True from just before the thread is created until just before each Close is invoked;
        /// OnClosing reads it to decide whether the worker must be aborted.
        /// </summary>
        private bool _ThreadIsRunning;
        
        private Thread _Thread;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private Label labelImport;

        private ProgressBar progressBar1;

        private Label labelText;

        private Label labelAdvice;

        private Label label1;
        
        /// <summary>
        /// Both delegates let the worker thread run form members on the UI thread through
        /// Control.Invoke.
        /// </summary>
        private delegate void SetDisplayTextDelegate(string displayText);
        
        private delegate void CloseDelegate();
        
        public ImportProgressDialog() {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Chains to the parameterless constructor so the designer controls exist before the import
        /// arguments are stored.
        /// </summary>
        public ImportProgressDialog(PatientImportFilterPresenter presenter, long costCenterId, string fileName, ImportFilterOption option, IImportService importService) : 
                this() {
            this._Presenter = presenter;
            this._CostCenterId = costCenterId;
            this._FileName = fileName;
            this._Option = option;
            this._ImportService = importService;
        }
        
        /// <summary>
        /// Write-only; the worker thread sets it to report the current phase. Invoke is
        /// synchronous, so the worker waits until the label has been updated.
        /// </summary>
        public string DisplayText {
            set {
                if (this.InvokeRequired) {
                    this.Invoke(new SetDisplayTextDelegate(this.SetDisplayText), value);
                }
                else {
                    this.SetDisplayText(value);
                }
            }
        }
        
        public ImportResponse Response {
            get {
                return this._Response;
            }
        }
        
        private void SetDisplayText(string displayText) {
            this.labelText.Text = displayText;
        }
        
        /// <summary>
        /// Turns any exception from the service into a response holding one ImportError with the
        /// exception message, so a failing call ends up as an error entry instead of ending the
        /// worker thread.
        /// </summary>
        private ImportResponse ImportPacket(ImportRequest request) {
            try {
                return this._ImportService.ImportPatientData(request);
            }
            catch (Exception ex) {
                ImportResponse failed = new ImportResponse();
                failed.Errors = new List<ImportError>();
                failed.Errors.Add(new ImportError(ex.Message, 1));
                return failed;
            }
        }
        
        /// <summary>
        /// The import starts only after the form is visible, so its window handle exists when the
        /// worker later calls Invoke.
        /// </summary>
        protected override void OnShown(EventArgs e) {
            base.OnShown(e);
            this.ImportPatients();
        }
        
        private void ImportPatients() {
            this._ThreadIsRunning = true;
            // The using block ends as soon as Start returns, so whatever CursorControl undoes on
            // disposal happens while the import is still running on the worker thread.
            using (new CursorControl()) {
                this._Thread = new System.Threading.Thread(()=> {
                                this._Response = new ImportResponse();
                                this._Response.Errors = new List<ImportError>();
                                List<Patient> patients;
                                // Stays true for non-CSV files; the CSV branch sets it to false so
                                // its patients skip RemoveMultipleOrInvalidPatients.
                                bool multipleImport = true;
                                // The extension check ignores case, so a file ending in
                                // ".CSV" also takes the CSV branch.
                                if (string.Equals(System.IO.Path.GetExtension(this._FileName), ".csv", StringComparison.OrdinalIgnoreCase)) {
                                    this.DisplayText = SR.Import_CheckStructure;
                                    multipleImport = false;
                                    bool beginImport = false;
                                    patients = new List<Patient>();
                                    try {
                                    // Lines are ignored until one whose first column is DP_ID;
                                    // every later line except another DP_ID line becomes a
                                    // patient. Each data line is read up to column 16, so a line
                                    // with fewer than 17 semicolon-separated fields, including an
                                    // empty line, throws and the catch below rejects the whole
                                    // file.
                                    foreach (string csv in System.IO.File.ReadAllLines(this._FileName)) {
                                        string[] line = csv.Split(new char[] {
                                                    ';'});
                                        if ((line[0] == "DP_ID")) {
                                            beginImport = true;
                                        }
                                        else {
                                            if (beginImport) {
                                                Patient patient = new Patient();
                                                patient.KVK = new KVK();
                                                patient.PermanentDiagnoses = new System.Collections.Generic.List<Dorrezo.Evlerio.Beo.Diagnoses.PermanentDiagnosis>();
                                                patient.KVK.CostCenterId = this._CostCenterId;
                                                patient.CostCenterId = this._CostCenterId;
                                                patient.KVK.City = line[6];
                                                // Beruf
                                                if ((line[11] != "")) {
                                                    patient.Note = ("Beruf: " + line[11]);
                                                }
                                                // Geburtsdatum
                                                if ((line[3] != "")) {
                                                    // A date with three dot-separated parts gets a
                                                    // four-digit year when the year is below 100: above
                                                    // 15 becomes 19xx, anything else 20xx. For example
                                                    // 03.07.48 gives 03071948 and 03.07.09 gives
                                                    // 03072009. The parts are joined as written, so
                                                    // 3.7.48 gives 371948 without padding; a non-numeric
                                                    // year throws into the structure-failure catch.
                                                    string[] date = line[3].Split(new char[] {
                                                                '.'});
                                                    if ((date.Length == 3)) {
                                                        if ((System.Convert.ToInt16(date[2]) < 100)) {
                                                            if ((System.Convert.ToInt16(date[2]) > 15)) {
                                                                date[2] = ("19" + date[2]);
                                                            }
                                                            else {
                                                                date[2] = ("20" + date[2]);
                                                            }
                                                        }
                                                        patient.KVK.DateOfBirth = (date[0] + (date[1] + date[2]));
                                                    }
                                                    else {
                                                        // Values that do not split into three parts are kept
                                                        // unchanged.
                                                        patient.KVK.DateOfBirth = line[3];
                                                    }
                                                }
                                                else {
                                                    // An empty birth date column is replaced by a fixed
                                                    // value.
                                                    patient.KVK.DateOfBirth = "01011950";
                                                }
                                                patient.KVK.FirstName = line[2];
                                                // Geschlecht
                                                if ((line[13] == "M")) {
                                                    patient.KVK.Gender = GenderDef.Male;
                                                }
                                                else {
                                                    if ((line[13] == "W")) {
                                                        patient.KVK.Gender = GenderDef.Female;
                                                    }
                                                    else {
                                                        if ((line[13] == "X")) {
                                                            patient.KVK.Gender = GenderDef.UndefinedUnknown;
                                                        }
                                                        else {
                                                            if ((line[13] == "D")) {
                                                                patient.KVK.Gender = GenderDef.Divers;
                                                            }
                                                            else {
                                                                patient.KVK.Gender = GenderDef.UndefinedUnknown;
                                                            }
                                                        }
                                                    }
                                                }
                                                patient.KVK.Name = line[1];
                                                patient.KVK.ZipCode = line[5];
                                                // Convert.ToInt64 throws on an empty or non-numeric
                                                // first column, which rejects the whole file through
                                                // the catch below.
                                                patient.PatientNumber = System.Convert.ToInt64(line[0]);
                                                // Country is only assigned for values other than DE;
                                                // for DE it keeps whatever Patient starts with.
                                                if ((line[7] != "DE")) {
                                                    patient.Country = line[7];
                                                }
                                                // The private phone is added even when column 9 is
                                                // empty; the work phone only when column 10 has
                                                // text.
                                                patient.PhonesPrivate.Add(new ContactItem(ContactItemType.Phone1, line[9]));
                                                if ((line[10] != "")) {
                                                    patient.PhonesWork.Add(new ContactItem(ContactItemType.Phone2, line[10]));
                                                }
                                                // Titel
                                                patient.Title = line[16];
                                                string streetNoHn;
                                                string hn;
                                                // The street column is split once and the two parts
                                                // are stored on both the patient and its KVK.
                                                Dorrezo.Common.Util.RegexUtil.SplitStreetAndHousenumber(line[4], out streetNoHn, out hn);
                                                patient.StreetOhneHN = streetNoHn;
                                                patient.HausNummer = hn;
                                                patient.KVK.StreetOhneHN = streetNoHn;
                                                patient.KVK.Hausnummer = hn;
                                                patient.KVK.MembershipID = "";
                                                // Always January 1 of the year before the one the
                                                // import runs in.
                                                patient.KVK.Quarter = new DateTime(DateTime.Now.Year - 1, 1, 1);
                                                // The patient's own address, birth date, name and
                                                // gender are copied from the KVK so both carry the
                                                // same values.
                                                patient.City = patient.KVK.City;
                                                patient.ZipCode = patient.KVK.ZipCode;
                                                patient.BirthDate = patient.KVK.DateOfBirth;
                                                patient.Name = patient.KVK.Name;
                                                patient.FirstName = patient.KVK.FirstName;
                                                patient.Gender = patient.KVK.Gender;
                                                patients.Add(patient);
                                            }
                                        }
                                    }
                                    }
                                    catch (Exception) {
                                        // Any exception while reading or parsing the CSV gives one
                                        // structure error, and no patient from the file is
                                        // imported.
                                        this._Response.Errors.Add(new ImportError(SR.Import_StructureFailure, 1));
                                        this._ThreadIsRunning = false;
                                        this.Invoke(new CloseDelegate(this.Close));
                                        return ;
                                    }
                                }
                                else {
                                    System.Text.Encoding encoding = this._Presenter.GetEncoding(this._FileName);
                                    // file could not be read, no encoding could be found
                                    if ((encoding == null)) {
                                        this._Response.Errors.Add(new ImportError(SR.Import_StructureFailure, 1));
                                        this._ThreadIsRunning = false;
                                        this.Invoke(new CloseDelegate(this.Close));
                                        return ;
                                    }
                                    // Validation and extraction each get their own reader, so
                                    // extraction starts at the top of the file whatever position
                                    // validation leaves its reader in.
                                    using (System.IO.StreamReader reader = new System.IO.StreamReader(this._FileName, encoding)) {
                                        // validate structure of input file
                                        _Presenter.ValidateInput(reader, this._Response, this);
                                    }
                                    // Validation errors stop the run before any patient is
                                    // extracted.
                                    if ((this._Response.Errors.Count > 0)) {
                                        this._ThreadIsRunning = false;
                                        this.Invoke(new CloseDelegate(this.Close));
                                        return ;
                                    }
                                    this.DisplayText = SR.Import_CheckStructure;
                                    patients = new List<Patient>();
                                    using (System.IO.StreamReader reader = new System.IO.StreamReader(this._FileName, encoding)) {
                                        patients = this._Presenter.ExtractPatients(reader, this._Response);
                                    }
                                }
                                // write errors to response to show them later
                                if ((this._Response.Errors.Count > 0)) {
                                    this._ThreadIsRunning = false;
                                    this.Invoke(new CloseDelegate(this.Close));
                                    return ;
                                }
                                List<Patient> importList = null;
                                // Only non-CSV files are passed through
                                // RemoveMultipleOrInvalidPatients; CSV patients are imported
                                // exactly as parsed.
                                if (multipleImport) {
                                    importList = this._Presenter.RemoveMultipleOrInvalidPatients(patients, this._Response, multipleImport);
                                }
                                else {
                                    importList = patients;
                                }
                                // Errors added by the filter stop the run before anything is sent
                                // to the service.
                                if ((this._Response.Errors.Count > 0)) {
                                    this._ThreadIsRunning = false;
                                    this.Invoke(new CloseDelegate(this.Close));
                                    return ;
                                }
                                this.DisplayText = SR.Import_ImportPatients;
                                // divide in packages, if there are more then 100 patients
                                if ((importList.Count > 100)) {
                                    bool hasNoErrors = false;
                                    List<List<Patient>> lists = new List<List<Patient>>();
                                    List<Patient> tempList = new List<Patient>();
                                    // fill lists
                                    for (int i = 0; (i < importList.Count); i = (i + 1)) {
                                        // if 200 are reached, add list and create new one
                                        if (((i % 200) == 0) 
                                                    && (i > 0)) {
                                            lists.Add(tempList);
                                            tempList = new List<Patient>();
                                            tempList.Add(importList[i]);
                                            if ((i == (importList.Count - 1))) {
                                                lists.Add(tempList);
                                            }
                                        }
                                        else {
                                            if ((i == (importList.Count - 1))) {
                                                tempList.Add(importList[i]);
                                                lists.Add(tempList);
                                            }
                                            else {
                                                tempList.Add(importList[i]);
                                            }
                                        }
                                    }
                                    // Packets are sent one after another, and a failing packet
                                    // does not stop the later ones. Only the Errors of each packet
                                    // response are kept; the rest of that response is not copied
                                    // into _Response.
                                    foreach (List<Patient> packet in lists) {
                                        ImportRequest request = new ImportRequest();
                                        request.Patients = packet;
                                        request.CostCenterId = this._CostCenterId;
                                        request.FilterOptions = this._Option;
                                        this._Response.Errors.AddRange(this.ImportPacket(request).Errors);
                                        if ((this._Response.Errors.Count == 0)) {
                                            hasNoErrors = true;
                                        }
                                    }
                                    if (hasNoErrors && (this._Response.Errors.Count == 0)) {
                                        this._Response.Errors.Clear();
                                    }
                                }
                                else {
                                    // Up to 100 patients, including none, go in one request.
                                    // _Response becomes the returned response, or the error
                                    // response built by ImportPacket.
                                    ImportRequest request = new ImportRequest();
                                    request.Patients = importList;
                                    request.CostCenterId = this._CostCenterId;
                                    request.FilterOptions = this._Option;
                                    this._Response = this.ImportPacket(request);
                                }
                                // The flag is cleared before Close is invoked, so OnClosing does
                                // not abort the worker that is waiting inside Invoke; every
                                // earlier exit keeps the same order.
                                this._ThreadIsRunning = false;
                                this.Invoke(new CloseDelegate(this.Close));
                            });
                // As a background thread it does not keep the process alive if the application
                // exits during the import.
                this._Thread.IsBackground = true;
                this._Thread.Start();
            }
        }
        
        /// <summary>
        /// Aborts the worker only while the flag is set, that is when the form is closed before the
        /// worker has reached one of its exits.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e) {
            if (this._ThreadIsRunning) {
                // when user clicks the close - button, when import is still running, abort thread
                this._Thread.Abort();
            }
            base.OnClosing(e);
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportProgressDialog));
            this.labelImport = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labelText = new System.Windows.Forms.Label();
            this.labelAdvice = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelImport
            // 
            resources.ApplyResources(this.labelImport, "labelImport");
            this.labelImport.Name = "labelImport";
            // 
            // progressBar1
            // 
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Maximum = 200;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // labelText
            // 
            resources.ApplyResources(this.labelText, "labelText");
            this.labelText.Name = "labelText";
            // 
            // labelAdvice
            // 
            resources.ApplyResources(this.labelAdvice, "labelAdvice");
            this.labelAdvice.ForeColor = System.Drawing.Color.Red;
            this.labelAdvice.Name = "labelAdvice";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Name = "label1";
            // 
            // ImportProgressDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelAdvice);
            this.Controls.Add(this.labelText);
            this.Controls.Add(this.labelImport);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ImportProgressDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
