/*
 * A dialog collects medication-plan pages that a barcode scanner types into a multiline text box;
 * each Enter press or button click sends the text through AddPageToCarrier. That method checks the
 * text with ValidateXmlPage against six embedded schema versions, drops exact repeats, and updates
 * the two counter labels. The label colour is then set by ColorSPLabel. Callers read the accepted
 * pages from Carrier after the dialog closes with OK. The same namespace has an immutable argument
 * bundle for search results, and static page-size settings that are read from and saved to a
 * per-user property store under one path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;

namespace Dorrezo.Evlerio.Module.Patient
{
    /// <summary>
    /// Holds state only for one dialog instance: the accepted pages and the count of rejected
    /// attempts start empty or zero and are never reset while the form lives.
    /// </summary>
    public class ScanBMPDialog : Form
    {
        private Label lblInfo;
        private TextBox tbSinglePage;
        /// <summary>
        /// Accepted page texts in the order they were accepted; entries are only ever added, never
        /// removed.
        /// </summary>
        private List<string> _carrier = new List<string>();
        /// <summary>
        /// Filled once by LoadBMPSchemata in the constructor and afterwards only read by
        /// ValidateXmlPage.
        /// </summary>
        private XmlSchemaSet bmpSchemata = null;
        private Label lblScannedPages;
        private Button btnAddPage;
        private Button btnDone;
        private Button btnCancel;
        private Label lblInvalidPages;
        private Label lblNote;
        /// <summary>
        /// Counts every rejected attempt: empty input, text that is not XML, text no schema
        /// accepts, and exact repeats. It is only shown in lblInvalidPages and is not exposed to
        /// callers.
        /// </summary>
        private int invalidPages = 0;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Controls are created before the schemas are read, so each new dialog reads all six
        /// schema resources again.
        /// </summary>
        public ScanBMPDialog()
        {
            this.InitializeComponent();
            this.LoadBMPSchemata();
        }

        /// <summary>
        /// Adds schema versions 023 to 028 to one set; any of them is accepted when a page is
        /// validated. A null handler makes a malformed schema throw while the dialog is being
        /// built.
        /// </summary>
        private void LoadBMPSchemata()
        {
            // A fresh set replaces any earlier one, so calling this again would not stack
            // duplicate schemas.
            this.bmpSchemata = new XmlSchemaSet();
            // The schemas are looked up in the assembly that contains this dialog, not in the
            // caller's assembly.
            var currentAssembly = Assembly.GetExecutingAssembly();

            // Resource names must match the embedded file including its default namespace prefix.
            using (var xsdStream = currentAssembly.GetManifestResourceStream("Dorrezo.Evlerio.Module.Patient.Resources.bmp023.xsd"))
            {
                var xsd = XmlSchema.Read(xsdStream, null);
                this.bmpSchemata.Add(xsd);
            }
            using (var xsdStream = currentAssembly.GetManifestResourceStream("Dorrezo.Evlerio.Module.Patient.Resources.bmp024.xsd"))
            {
                var xsd = XmlSchema.Read(xsdStream, null);
                this.bmpSchemata.Add(xsd);
            }
            using (var xsdStream = currentAssembly.GetManifestResourceStream("Dorrezo.Evlerio.Module.Patient.Resources.bmp025.xsd"))
            {
                var xsd = XmlSchema.Read(xsdStream, null);
                this.bmpSchemata.Add(xsd);
            }
            using (var xsdStream = currentAssembly.GetManifestResourceStream("Dorrezo.Evlerio.Module.Patient.Resources.bmp026.xsd"))
            {
                var xsd = XmlSchema.Read(xsdStream, null);
                this.bmpSchemata.Add(xsd);
            }
            using (var xsdStream = currentAssembly.GetManifestResourceStream("Dorrezo.Evlerio.Module.Patient.Resources.bmp027.xsd"))
            {
                var xsd = XmlSchema.Read(xsdStream, null);
                this.bmpSchemata.Add(xsd);
            }
            using (var xsdStream = currentAssembly.GetManifestResourceStream("Dorrezo.Evlerio.Module.Patient.Resources.bmp028.xsd"))
            {
                var xsd = XmlSchema.Read(xsdStream, null);
                this.bmpSchemata.Add(xsd);
            }
        }

        /// <summary>
        /// Returns the live list of accepted pages in scan order, with no copy made.
        /// </summary>
        public List<string> Carrier
        {
            get
            {
                return this._carrier;
            }
        }

        /// <summary>
        /// Wired to the form's KeyDown in InitializeComponent; it works only because KeyPreview is
        /// set to true there.
        /// </summary>
        private void ScanBMPDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Enter before the multiline box does; suppressing the
            // key press keeps the scanner's trailing Enter from being typed into the box as a new
            // line. Enter on other controls keeps its normal behaviour.
            if (e.KeyCode == Keys.Enter && this.tbSinglePage.Focused)
            {
                // The page is taken before the key is suppressed, so the text read does not yet
                // contain the newline that this Enter would have added.
                this.AddPageToCarrier();
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shared by the Enter key and the add button, so both paths validate, count and refresh
        /// the labels in exactly the same way.
        /// </summary>
        private void AddPageToCarrier()
        {
            // The raw text is used untrimmed for validation, the repeat check and storage alike.
            var tmpPage = this.tbSinglePage.Text;
            if (this.ValidateXmlPage(tmpPage))
            {
                // Duplicates are found by exact string comparison, so a rescan of the same page is
                // counted as invalid, while the same page differing only in whitespace would be
                // kept as a new one.
                if (!this._carrier.Contains(tmpPage))
                {
                    this._carrier.Add(tmpPage);
                }
                else
                {
                    this.invalidPages++;
                }
            }
            else
            {
                this.invalidPages++;
            }

            // Clearing and refocusing readies the box for the next scan; the counters are
            // refreshed after every attempt, valid or not.
            this.tbSinglePage.Text = string.Empty;
            this.tbSinglePage.Focus();
            // Both labels are rebuilt from the current counts instead of being patched. For
            // example, two pages accepted and one rejected gives "Gescannte Seiten: 2" and
            // "Ungültige Seiten: 1".
            this.lblScannedPages.Text = "Gescannte Seiten: " + this._carrier.Count.ToString();
            this.lblInvalidPages.Text = "Ungültige Seiten: " + this.invalidPages.ToString();
            // Runs after the count label is updated, because it decides the style from the carrier
            // count.
            this.ColorSPLabel();
        }

        /// <summary>
        /// Returns true only if the text parses as XML and at least one loaded schema validates the
        /// whole document. The document's own schema set is reused and changed for each candidate.
        /// </summary>
        private bool ValidateXmlPage(string tmpPage)
        {
            // Empty or whitespace-only input, such as pressing Enter on an empty box, counts as an
            // invalid page.
            if (string.IsNullOrWhiteSpace(tmpPage))
                return false;

            var xdoc = new XmlDocument();
            // The page is loaded without a resolver, so references in the scanned text are not
            // fetched from outside during parsing.
            xdoc.XmlResolver = null;
            // Text that is not well-formed XML ends here as invalid, before any schema is tried.
            try
            {
                // The catch-all treats any load failure as an invalid page, not just malformed
                // markup.
                xdoc.LoadXml(tmpPage);
            }
            catch
            {
                return false;
            }

            // The order of the schemas in the set does not change the result, because only a true
            // or false is returned.
            foreach (XmlSchema schemaOption in this.bmpSchemata.Schemas())
            {
                // Each candidate is tested on its own: schemas left from the previous try are
                // removed first, so a page passes only if one single schema version accepts it.
                if (xdoc.Schemas.Count > 0)
                {
                    // The current schemas are copied into an array first, so the document's set is
                    // not changed while it is being enumerated.
                    var schemata = new XmlSchema[xdoc.Schemas.Count];
                    xdoc.Schemas.CopyTo(schemata, 0);

                    foreach (var schema in schemata)
                    {
                        xdoc.Schemas.Remove(schema);
                    }
                }

                // After the clearing step the document's set holds just this one schema, so
                // Validate checks the page against only this version.
                xdoc.Schemas.Add(schemaOption);

                try
                {
                    // With no handler passed, the first validation error throws, which moves on to
                    // the next schema; the first schema that accepts the page ends the search with
                    // true.
                    xdoc.Validate(null);
                    return true;
                }
                catch (XmlSchemaValidationException)
                {
                    // do nothing - the next schema will be tested
                }
            }

            // Also reached when the set holds no schemas, so with none loaded every page is
            // rejected.
            return false;
        }

        /// <summary>
        /// Toggles the count label between a highlighted and a plain look. For example, a count of
        /// 0 gives regular text in ControlText colour, and a count of 1 or more gives bold text in
        /// ForestGreen.
        /// </summary>
        private void ColorSPLabel()
        {
            var currentFont = this.lblScannedPages.Font;
            // Bold green marks that at least one valid page has been collected.
            if (this._carrier.Count >= 1)
            {
                // A new Font is made only when the style actually has to change, so repeated
                // accepts do not create a new font each time.
                if (currentFont.Style != FontStyle.Bold)
                    this.lblScannedPages.Font = new Font(currentFont.FontFamily, currentFont.Size, FontStyle.Bold);
                this.lblScannedPages.ForeColor = Color.ForestGreen;
            }
            else
            {
                if (currentFont.Style != FontStyle.Regular)
                    this.lblScannedPages.Font = new Font(currentFont.FontFamily, currentFont.Size, FontStyle.Regular);
                this.lblScannedPages.ForeColor = SystemColors.ControlText;
            }
        }

        /// <summary>
        /// Does the same as pressing Enter in the text box.
        /// </summary>
        private void btnAddPage_Click(object sender, EventArgs e)
        {
            this.AddPageToCarrier();
        }

        /// <summary>
        /// Only this button yields OK; the Cancel button and the form's CancelButton yield Cancel,
        /// which is how callers tell a finished scan from an aborted one.
        /// </summary>
        private void btnDone_Click(object sender, EventArgs e)
        {
            // With DialogResult set to OK, ShowDialog returns OK to the caller, which can then
            // read Carrier.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout built here is what the handlers depend on. KeyPreview is true so
        /// ScanBMPDialog_KeyDown sees Enter. No AcceptButton is set, so Enter is left for adding
        /// pages. CancelButton is btnCancel, so Escape closes the dialog with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanBMPDialog));
            this.lblInfo = new System.Windows.Forms.Label();
            this.tbSinglePage = new System.Windows.Forms.TextBox();
            this.lblScannedPages = new System.Windows.Forms.Label();
            this.btnAddPage = new System.Windows.Forms.Button();
            this.btnDone = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblInvalidPages = new System.Windows.Forms.Label();
            this.lblNote = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new System.Drawing.Point(12, 24);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(519, 13);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "Scannen Sie mit einem Barcodescanner den Barcode auf einem Bundeseinheitlichen Med" +
    "ikationsplan (BMP)";
            // 
            // tbSinglePage
            // 
            this.tbSinglePage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSinglePage.Location = new System.Drawing.Point(15, 50);
            this.tbSinglePage.Multiline = true;
            this.tbSinglePage.Name = "tbSinglePage";
            this.tbSinglePage.Size = new System.Drawing.Size(509, 78);
            this.tbSinglePage.TabIndex = 1;
            // 
            // lblScannedPages
            // 
            this.lblScannedPages.AutoSize = true;
            this.lblScannedPages.Location = new System.Drawing.Point(12, 142);
            this.lblScannedPages.Name = "lblScannedPages";
            this.lblScannedPages.Size = new System.Drawing.Size(104, 13);
            this.lblScannedPages.TabIndex = 2;
            this.lblScannedPages.Text = "Gescannte Seiten: 0";
            // 
            // btnAddPage
            // 
            this.btnAddPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddPage.Image = global::Dorrezo.Evlerio.Module.Patient.StringResources.SR.NewEntry_small;
            this.btnAddPage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddPage.Location = new System.Drawing.Point(376, 132);
            this.btnAddPage.Name = "btnAddPage";
            this.btnAddPage.Size = new System.Drawing.Size(148, 33);
            this.btnAddPage.TabIndex = 3;
            this.btnAddPage.Text = "   &Seite hinzufügen (Enter)";
            this.btnAddPage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddPage.UseVisualStyleBackColor = true;
            this.btnAddPage.Click += new System.EventHandler(this.btnAddPage_Click);
            // 
            // btnDone
            // 
            this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDone.Location = new System.Drawing.Point(291, 248);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(108, 32);
            this.btnDone.TabIndex = 4;
            this.btnDone.Text = "&Fertig";
            this.btnDone.UseVisualStyleBackColor = true;
            this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(416, 248);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(108, 32);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "&Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblInvalidPages
            // 
            this.lblInvalidPages.AutoSize = true;
            this.lblInvalidPages.ForeColor = System.Drawing.Color.Red;
            this.lblInvalidPages.Location = new System.Drawing.Point(12, 165);
            this.lblInvalidPages.Name = "lblInvalidPages";
            this.lblInvalidPages.Size = new System.Drawing.Size(97, 13);
            this.lblInvalidPages.TabIndex = 6;
            this.lblInvalidPages.Text = "Ungültige Seiten: 0";
            // 
            // lblNote
            // 
            this.lblNote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNote.Location = new System.Drawing.Point(15, 190);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(509, 34);
            this.lblNote.TabIndex = 7;
            this.lblNote.Text = "Hinweis: Es können pro Scanvorgang nur Daten *eines* Medikationsplanes (mit ggf. m" +
    "ehreren Seiten) übernommen werden. Zusätzliche Pläne, v.a. auch von anderen Pati" +
    "enten, werden verworfen.";
            // 
            // ScanBMPDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(536, 292);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.lblInvalidPages);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.btnAddPage);
            this.Controls.Add(this.lblScannedPages);
            this.Controls.Add(this.tbSinglePage);
            this.Controls.Add(this.lblInfo);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScanBMPDialog";
            this.Text = "Externen BMP erfassen";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScanBMPDialog_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Immutable bundle of a finished search: the result set, the search text, mode, expression
    /// type and column list, readable only inside this assembly.
    /// </summary>
    public class SearchEventArgs : EventArgs
    {
        /// <summary>
        /// The result set is stored as a reference, so readers of ResultList share the same DataSet
        /// object with the code that raised the event.
        /// </summary>
        private System.Data.DataSet _ResultList;
        private String _SearchString;
        private PatientManagement.Library.PatientSearchMode _SearchMode;
        private PatientManagement.Library.PatientSearchExpressionType _Type;
        /// <summary>
        /// Kept as a single string as passed in; this class does not split or check it.
        /// </summary>
        private String _ColumnList;

        internal System.Data.DataSet ResultList
        {
            get { return _ResultList; }
        }

        internal String SearchString
        {
            get { return _SearchString; }
        }

        internal PatientManagement.Library.PatientSearchMode SearchMode
        {
            get { return _SearchMode; }
        }

        internal PatientManagement.Library.PatientSearchExpressionType Type
        {
            get { return _Type; }
        }

        internal String ColumnList
        {
            get { return _ColumnList; }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create the bundle. After construction no
        /// member changes a field.
        /// </summary>
        internal SearchEventArgs(System.Data.DataSet resultList, String searchString, PatientManagement.Library.PatientSearchMode searchMode, PatientManagement.Library.PatientSearchExpressionType type, String columnList)
        {
            this._ResultList = resultList;
            this._SearchString = searchString;
            this._SearchMode = searchMode;
            this._Type = type;
            this._ColumnList = columnList;
        }
    }

    /// <summary>
    /// Page sizes for the patient search, the HPSearch list, the doctor list, the employer list and
    /// the waiting room, each kept under its own key.
    /// </summary>
    public static class SearchPagingOptions
    {
        #region Fields
        /// <summary>
        /// The common store path for all five page-size keys, passed to the workstation UNC path
        /// builder in GetUserPropertyContainer.
        /// </summary>
        private static string _PropertyPatientSearchPath = "PatientSearch/";
        /// <summary>
        /// Each key names one list's entry inside the container; the property names do not match
        /// all of the key strings.
        /// </summary>
        private static string _PropertyPatientSearch_PatientSearch = "PatientSearch";
        private static string _PropertyPatientSearch_WaitingRoom = "WaitingRoom";
        private static string _PropertyPatientSearch_HPSearch = "HPSearch";
        private static string _PropertyPatientSearch_DoctorList = "DoctorList";
        private static string _PropertyPatientSearch_EmployerList = "EmployerList";

        /// <summary>
        /// These start at 0 and hold the last value read or written. A setter compares against them
        /// to decide whether anything has to be saved.
        /// </summary>
        private static int _PageSize_PatientSearch;
        private static int _PageSize_HPPatientSearch;
        private static int _PageSize_DoctorListSearch;
        private static int _PageSize_EmployerListSearch;
        private static int _PageSize_WaitingRoom;
        #endregion Fields

        #region Methods
        #region Private 
        /// <summary>
        /// Settings are stored per current user under the "PatientSearch/" path of the workstation;
        /// the cast requires CurrentUser to be a Party.
        /// </summary>
        private static Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer GetUserPropertyContainer()
        {
            // A container is fetched anew on every get and every changing set; nothing is cached
            // between calls.
            return Dorrezo.Evlerio.Client.AppRuntime.PropertyService.GetPropertyContainer(
                ((Dorrezo.Evlerio.Security.Party)Dorrezo.Evlerio.Security.World.Instance.CurrentUser).ID,
                Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper.BuildDbsWorkstationUncPath(SearchPagingOptions._PropertyPatientSearchPath),
                false);
        }
        #endregion Private
        #endregion Methods

        #region Properties
        #region Public
        /// <summary>
        /// For example, if nothing is stored, a read returns 10 and remembers 10. A later set to 10
        /// then saves nothing, while a set to 20 writes and saves the value.
        /// </summary>
        public static int PageSize_PatientSearch
        {
            get
            {
                // The stored value is read on every access, defaulting to 10 when unset; the
                // static field only remembers the last value read or written.
                Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer propertyContainer = GetUserPropertyContainer();
                SearchPagingOptions._PageSize_PatientSearch = propertyContainer.GetInt32(SearchPagingOptions._PropertyPatientSearch_PatientSearch, 10);
                return SearchPagingOptions._PageSize_PatientSearch;
            }
            set
            {
                // The store is written only when the value differs from the remembered field,
                // which starts at 0, so setting 0 before any read or write saves nothing.
                if (SearchPagingOptions._PageSize_PatientSearch != value)
                {
                    SearchPagingOptions._PageSize_PatientSearch = value;
                    Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer propertyContainer = GetUserPropertyContainer();
                    propertyContainer.SetInt32(SearchPagingOptions._PropertyPatientSearch_PatientSearch, value);
                    // Setting the value in the container alone is not enough; SaveProperties is
                    // what persists it.
                    Dorrezo.Evlerio.Client.AppRuntime.PropertyService.SaveProperties(propertyContainer);
                }
            }
        }

        /// <summary>
        /// Same read-on-get and save-on-change pattern as PageSize_PatientSearch, under the key
        /// "HPSearch" with a default of 10.
        /// </summary>
        public static int PageSize_HPPatientSearch
        {
            get
            {
                Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer propertyContainer = GetUserPropertyContainer();
                SearchPagingOptions._PageSize_HPPatientSearch = propertyContainer.GetInt32(SearchPagingOptions._PropertyPatientSearch_HPSearch, 10);
                return SearchPagingOptions._PageSize_HPPatientSearch;
            }
            set
            {
                if (SearchPagingOptions._PageSize_HPPatientSearch != value)
                {
                    SearchPagingOptions._PageSize_HPPatientSearch = value;
                    Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer propertyContainer = GetUserPropertyContainer();
                    propertyContainer.SetInt32(SearchPagingOptions._PropertyPatientSearch_HPSearch, value);
                    Dorrezo.Evlerio.Client.AppRuntime.PropertyService.SaveProperties(propertyContainer);
                }
            }
        }

        /// <summary>
        /// Same pattern, under the key "DoctorList" with a default of 10.
        /// </summary>
        public static int PageSize_DoctorListSearch
        {
            get
            {
                Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer propertyContainer = GetUserPropertyContainer();
                SearchPagingOptions._PageSize_DoctorListSearch = propertyContainer.GetInt32(SearchPagingOptions._PropertyPatientSearch_DoctorList, 10);
                return SearchPagingOptions._PageSize_DoctorListSearch;
            }
            set
            {
                if (SearchPagingOptions._PageSize_DoctorListSearch != value)
                {
                    SearchPagingOptions._PageSize_DoctorListSearch = value;
                    Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer propertyContainer = GetUserPropertyContainer();
                    propertyContainer.SetInt32(SearchPagingOptions._PropertyPatientSearch_DoctorList, value);
                    Dorrezo.Evlerio.Client.AppRuntime.PropertyService.SaveProperties(propertyContainer);
                }
            }
        }

        /// <summary>
        /// Same pattern, under the key "EmployerList" with a default of 10.
        /// </summary>
        public static int PageSize_EmployerListSearch
        {
            get
            {
                Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer propertyContainer = GetUserPropertyContainer();
                SearchPagingOptions._PageSize_EmployerListSearch = propertyContainer.GetInt32(SearchPagingOptions._PropertyPatientSearch_EmployerList, 10);
                return SearchPagingOptions._PageSize_EmployerListSearch;
            }
            set
            {
                if (SearchPagingOptions._PageSize_EmployerListSearch != value)
                {
                    SearchPagingOptions._PageSize_EmployerListSearch = value;
                    Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer propertyContainer = GetUserPropertyContainer();
                    propertyContainer.SetInt32(SearchPagingOptions._PropertyPatientSearch_EmployerList, value);
                    Dorrezo.Evlerio.Client.AppRuntime.PropertyService.SaveProperties(propertyContainer);
                }
            }
        }

        /// <summary>
        /// Same pattern, under the key "WaitingRoom" with a default of 10. If one property is read,
        /// a set on another one is not affected, because each compares only against its own field.
        /// </summary>
        public static int PageSize_WaitingRoom
        {
            get
            {
                Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer propertyContainer = GetUserPropertyContainer();
                SearchPagingOptions._PageSize_WaitingRoom = propertyContainer.GetInt32(SearchPagingOptions._PropertyPatientSearch_WaitingRoom, 10);
                return SearchPagingOptions._PageSize_WaitingRoom;
            }
            set
            {
                if (SearchPagingOptions._PageSize_WaitingRoom != value)
                {
                    SearchPagingOptions._PageSize_WaitingRoom = value;
                    Dorrezo.Evlerio.Services.PropertyService.Common.IPropertyContainer propertyContainer = GetUserPropertyContainer();
                    propertyContainer.SetInt32(SearchPagingOptions._PropertyPatientSearch_WaitingRoom, value);
                    Dorrezo.Evlerio.Client.AppRuntime.PropertyService.SaveProperties(propertyContainer);
                }
            }
        }
        #endregion Public
        #endregion Properties
    }
}
