/*
 * Lists a patient's ePA entries in an Infragistics grid and drives showing, importing, deleting
 * and uploading them through PatientDocument.ePAService. A single request object,
 * _PatientePARequest, carries the annex, cost center, patient, membership, care provider and user
 * IDs. InitializeRequest refreshes it and clears its per-document fields before each call, and the
 * document methods then set Identifier, RepositoryUniqueId and FileExtension. FillGrid builds a
 * DataSet from GetePA and binds it, and ugData_InitializeLayout then hides the helper columns and
 * draws the status icons. Ribbon commands and the context menu call the same action methods, whose
 * enabled state follows the active row. Uploads send chart entries as PDF/A, converted through the
 * hidden text control when needed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Client.Services.Medication;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient.PatientManagement.Telematik;
using TIConnectorClientService = Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Helpers.TIConnectorClientService;
using Dorrezo.Evlerio.Module.Patient.Phr.Dialogs;
using System.Diagnostics;
using SOLVORO.Evlerio.Services.Communication.Contract.ePA;
using SOLVORO.Evlerio.Services.Communication.Contract.ePA.easyTI;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Module.Patient;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Printing.UI;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Infragistics.Win.UltraWinGrid;
using Cursors = System.Windows.Forms.Cursors;
using DialogResult = System.Windows.Forms.DialogResult;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using DataTable = System.Data.DataTable;
using DateTime = System.DateTime;
using Image = System.Drawing.Image;
using Panel = System.Windows.Forms.Panel;
using StringReader = System.IO.StringReader;
using TreeView = System.Windows.Forms.TreeView;
using UltraGridBand = Infragistics.Win.UltraWinGrid.UltraGridBand;
using UserControl = System.Windows.Forms.UserControl;

namespace Dorrezo.Evlerio.Module.Patient.Phr
{
    /// <summary>
    /// Grid showing the entries of the patient's ePA.
    /// </summary>
    public class UcePAGrid : UserControl
    {
        #region Private fields
        /// <summary>
        /// Record view that owns this grid. Its Patient supplies the PatientID, the card data and
        /// the person data for the generated PDFs. Only the parameterized constructor sets it, so
        /// FillGrid, the import methods and the upload need that constructor.
        /// </summary>
        private UcPatientRecord _PatientRecord;
        /// <summary>
        /// Result of the last GetePA call. InitializeRequest copies its PatientUUID into the
        /// request, so later calls reuse the UUID that the service returned.
        /// </summary>
        private ePAContainer _PatientePAContainer;
        /// <summary>
        /// Request shared by every service call in this control and changed in place. A field set
        /// for one call stays set until the next InitializeRequest clears or overwrites it.
        /// </summary>
        private ePARequest _PatientePARequest;

        private float _OriginalFontsize;

        /// <summary>
        /// Sollen die Daten beim besuchen des Reiters neu geladen werden
        /// </summary>
        private bool _FirstCall = true;
        /// <summary>
        /// While true, FillGrid returns without touching the grid. DownloadDocument and
        /// DeleteePADocument raise it after a successful service call. Both set it back to false at
        /// their end even when they never raised it, so any earlier suppression also ends there.
        /// </summary>
        private bool _DoNotReload = false;

        // Merkt sich bereits nachgeladene Eitnragstypen wegen Performance
        Dictionary<long, Dorrezo.Evlerio.Beo.Phr.EntryType> _listET;

        /// <summary>
        /// Caches for the lazily resolved services below. Each getter fills its field on first use
        /// outside design mode and keeps it for the lifetime of the control.
        /// </summary>
        private IPatientRecordService _PhrService;
        private IPatientManagementService _PmService;
        private IPrintService _PrintService;
        private IPdfHandlingService _PdfService;
        private IScheinManagementService _SmService;
        private IUIService _UiService;
        private IUserManagementService _UmService;
        private IMedicationService _MedService;
        #endregion

        #region Contols
        private UltraGrid ugData;
        private ContextMenuStrip cmsContext;
        private ToolStripMenuItem tsmiShow;
        private ToolStripMenuItem tsmiPrint;
        #endregion

        private ToolStripMenuItem tsmiCreateePA;
        /// <summary>
        /// Text control that convertPdfToA2 uses to load a PDF and save it again as PDF/A. Its
        /// AdaptFont handler maps the fonts it adapts to Arial.
        /// </summary>
        private TXTextControl.TextControl txHiddenControl;
        private ToolStripMenuItem tsmiDownLoad;
        /// <summary>
        /// Supplies the Prg_Imported and Prg_Exported icons for the ExportStatusToPrgMarker column.
        /// The icons are looked up by key, so the key names set in InitializeComponent must keep
        /// matching the strings used in this class.
        /// </summary>
        private ImageList imageList1;
        private ToolStripMenuItem tsmiDelete;

        #region Services
        /// <summary>
        /// Resolves the service on first access and caches it. In the designer it stays null. At
        /// run time an unresolved service throws instead of returning null, so callers outside
        /// design mode get either a service or an exception.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IPatientRecordService PhrService
        {
            get
            {
                // The same pattern appears in each getter below: the DesignMode check keeps the
                // designer from resolving services, and the null check turns a missing
                // registration into an exception with a readable message.
                if (_PhrService == null && !DesignMode)
                {
                    _PhrService = ServiceManager.GetService<IPatientRecordService>();
                    if (_PhrService == null)
                    {
                        throw new Exception("PHR service not found");
                    }
                }
                return _PhrService;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IPatientManagementService PmService
        {
            get
            {
                if (_PmService == null && !DesignMode)
                {
                    _PmService = ServiceManager.GetService<IPatientManagementService>();
                    if (_PmService == null)
                    {
                        throw new Exception("PM service not found");
                    }
                }
                return _PmService;
            }
        }


        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IPrintService PrintService
        {
            get
            {
                if (_PrintService == null && !DesignMode)
                {
                    _PrintService = ServiceManager.GetService<IPrintService>();
                    if (_PrintService == null)
                    {
                        throw new Exception("print service not found.");
                    }
                }
                return _PrintService;
            }
        }

        /// <summary>
        /// Used to open downloaded documents and conversion previews in a viewer. Because the
        /// getter throws when the service cannot be resolved, the PdfService != null checks in
        /// callers only change the outcome in design mode, where the field stays null.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IPdfHandlingService PdfService
        {
            get
            {
                if (_PdfService == null && !DesignMode)
                {
                    _PdfService = ServiceManager.GetService<IPdfHandlingService>();
                    if (_PdfService == null)
                    {
                        throw new Exception("pdf service not found.");
                    }
                }
                return _PdfService;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IMedicationService MedService
        {
            get
            {
                if (_MedService == null && !DesignMode)
                {
                    // This getter names ServiceManager through its full namespace, unlike the
                    // other getters.
                    _MedService = Dorrezo.Common.Services.ServiceManager.GetService<IMedicationService>();
                    if (_MedService == null)
                    {
                        throw new Exception("medication service not found.");
                    }
                }
                return _MedService;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IScheinManagementService SmService
        {
            get
            {
                if (_SmService == null && !DesignMode)
                {
                    _SmService = ServiceManager.GetService<IScheinManagementService>();
                    if (_SmService == null)
                    {
                        throw new Exception("SM service not found");
                    }
                }
                return _SmService;
            }
        }

        /// <summary>
        /// Source of the ribbon buttons and commands. ShowHideePARibbon and EnableDisableePARibbon
        /// go through it, and the latter runs on every row activation.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IUIService UiService
        {
            get
            {
                if (_UiService == null && !DesignMode)
                {
                    _UiService = ServiceManager.GetService<IUIService>();
                    if (_UiService == null)
                    {
                        throw new Exception("ui service not found.");
                    }
                }
                return _UiService;
            }
        }

        /// <summary>
        /// Provides the selected cost center and care provider that fill the request, both in the
        /// constructor and in InitializeRequest, and the cost center KV used during upload.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IUserManagementService UmService
        {
            get
            {
                if (_UmService == null && !DesignMode)
                {
                    _UmService = ServiceManager.GetService<IUserManagementService>();
                    if (_UmService == null)
                    {
                        throw new Exception("um service not found.");
                    }
                }
                return _UmService;
            }
        }
        #endregion
        #region private helping fields
        /// <summary>
        /// Chart entry types offered for upload. CreateePA passes this list to
        /// SelectPatientRecordEntriesByEntry, so an entry of any type not listed here never reaches
        /// the metadata dialog.
        /// </summary>
        private List<SystemEntryType> entryTypesAllowed = new List<SystemEntryType>() { SystemEntryType.Befunderhebung, SystemEntryType.Arztbrief, SystemEntryType.Diagnose, SystemEntryType.Bild, SystemEntryType.Gesundheitsakte_Unfaelle, SystemEntryType.Rezept, SystemEntryType.Bilder, SystemEntryType.Notiz, SystemEntryType.BefundAmbulant, SystemEntryType.DMP_MGV_Arztbrief, SystemEntryType.Prozedur, SystemEntryType.Arztbrief_imp, SystemEntryType.SapArztbrief, SystemEntryType.EAU };
        /// <summary>
        /// List of entryTypes in which uploaded documents do not need a PDF/A-Conversion (but have to be PDF/A)
        /// </summary>
        private List<SystemEntryType> entryTypesNoPdfA2Conversion = new List<SystemEntryType>() { SystemEntryType.Prozedur };
        #endregion


        #region Constructors
        /// <summary>
        /// Template-Konstruktor
        /// </summary>
        public UcePAGrid()
            : base()
        {
            // Creates empty request and container objects only. _PatientRecord and _listET stay
            // unset, so anything that reads the patient or the cached entry types relies on the
            // other constructor.
            InitializeComponent();
            _PatientePAContainer = new ePAContainer();
            _PatientePARequest = new ePARequest();
        }

        public UcePAGrid(UcPatientRecord patientRecord)
            : base()
        {
            // DoubleBuffered is set before InitializeComponent, so the control is drawn
            // double-buffered from the start.
            DoubleBuffered = true;
            InitializeComponent();
            _PatientRecord = patientRecord;
            ugData.Dock = DockStyle.Fill;
            _OriginalFontsize = ugData.Font.Size;
            // Entry types are loaded once here and kept for the life of the control. FillGrid
            // looks up each ePA entry's SystemEntryType in this set to get the short type code it
            // shows.
            _listET = PhrService.GetAllEntryTypes();

            CostCenterBase currentCostCenter = UmService.GetSelectedCostCenter();
            // For a plain cost center, AnnexID and CostCenterID get the same value. For an annex,
            // AnnexID is replaced by the annex's own AnnexID. Example: a CostCenterAnnex with ID
            // 12 and AnnexID 40 yields AnnexID 40 and CostCenterID 12.
            long AnnexID = currentCostCenter.ID;
            long CostCenterID = currentCostCenter.ID;
            if (currentCostCenter is CostCenterAnnex)
                AnnexID = ((CostCenterAnnex)currentCostCenter).AnnexID;

            // This is the PatientID overload of the request constructor. The null fallback in
            // InitializeRequest passes the whole Patient object instead.
            _PatientePARequest = new ePARequest(AnnexID, CostCenterID, _PatientRecord.Patient.PatientID);


            // MembershipID is taken from the card data when the patient has any; InitializeRequest
            // sets it again later.
            var kvk = _PatientRecord.Patient.GetKvk();
            if (kvk != null)
                _PatientePARequest.MemberShipId = kvk.MembershipID;
            // When no care provider is selected, CareProviderId keeps the default it got from the
            // request constructor.
            if (UmService.SelectedCareProvider != null)
                _PatientePARequest.CareProviderId = UmService.SelectedCareProvider.ID;

            // The current user is fixed here once. InitializeRequest does not touch UserId, so the
            // ID of the user current at construction stays in the request.
            _PatientePARequest.UserId = World.Instance.CurrentUser.ID;
        }
        #endregion

        /// <summary>
        /// True wenn noch nie geladen wurde ode rkeine Daten vorhanden sind
        /// </summary>
        /// <returns></returns>
        public bool AutoLoadData()
        {
            // Example: after a FillGrid that returned no entries, the row count is 0, so this
            // keeps returning true. Once rows are bound it returns false. A null grid combined
            // with _FirstCall false also gives false.
            return _FirstCall
                   || (ugData != null && ugData.Rows.Count == 0);
        }

        /// <summary>
        /// initialize the soap request with required data
        /// </summary>
        private void InitializeRequest()
        {
            // The request normally exists from the constructor, so this branch only runs when the
            // field is null. The usual path just refreshes PatientId.
            if (_PatientePARequest == null)
            {
                CostCenterBase currentCostCenter = UmService.GetSelectedCostCenter();
                long AnnexID = currentCostCenter.ID;
                long CostCenterID = currentCostCenter.ID;
                if (currentCostCenter is CostCenterAnnex)
                    AnnexID = ((CostCenterAnnex)currentCostCenter).AnnexID;

                _PatientePARequest = new ePARequest(AnnexID, CostCenterID, _PatientRecord.Patient);
            }
            else
            {
                _PatientePARequest.PatientId = _PatientRecord.Patient.PatientID;
            }
            if (UmService.SelectedCareProvider != null)
                _PatientePARequest.CareProviderId = UmService.SelectedCareProvider.ID;

            // The card data is fetched once and stored back on the Patient, so later calls and
            // CreateContinuousMedication reuse it. Without a card, MemberShipId keeps whatever
            // value it had before.
            if (_PatientRecord.Patient.KVK == null)
                _PatientRecord.Patient.KVK = _PatientRecord.Patient.GetKvk();

            if (_PatientRecord.Patient.KVK != null)
                _PatientePARequest.MemberShipId = _PatientRecord.Patient.KVK.MembershipID;

            // PatientUUID gemerkt?
            if (_PatientePAContainer != null && !string.IsNullOrEmpty(_PatientePAContainer.PatientUUID))
                _PatientePARequest.PatientUUID = _PatientePAContainer.PatientUUID;

            // Clearing the three document fields means each caller that targets one document must
            // set them after this call. Otherwise the identifiers of the previous selection would
            // go out with the request.
            _PatientePARequest.Identifier = string.Empty;
            _PatientePARequest.RepositoryUniqueId = string.Empty;
            _PatientePARequest.FileExtension = string.Empty;
        }

        /// <summary>
        /// Methode to initialize the grid
        /// </summary>
        internal void FillGrid()
        {
            if (!_DoNotReload) //this is false on normal run, but if any data is prevwritten, it will be true
            {
                // The wait cursor is reset after the try/catch, so it is restored even when the
                // catch has shown an error.
                SetWaitCursor(true);
                try
                {
                    // _FirstCall drops before the service call. From then on AutoLoadData depends
                    // only on the row count, even when this load fails.
                    _FirstCall = false;

                    // A fresh DataSet is built on every call. The grid is rebound only when no
                    // error message comes back, so after a warning the previous rows stay visible.
                    var ds = new DataSet("data");
                    var epaTable = new DataTable("ePA");
                    // The container column holds the ePAEntry object itself. getSelectedEntry
                    // reads it back, and ugData_InitializeLayout hides it together with the two
                    // flag columns.
                    epaTable.Columns.Add("container", typeof(ePAEntry));
                    epaTable.Columns.Add("text", typeof(string));
                    epaTable.Columns.Add("author", typeof(string));
                    epaTable.Columns.Add("entrytype", typeof(string));
                    epaTable.Columns.Add("date", typeof(DateTime));
                    epaTable.Columns.Add("isimported", typeof(bool));
                    epaTable.Columns.Add("isuploaded", typeof(bool));
                    // Untyped column that only carries a cell image. It never gets a value; the
                    // icon is set on the cell appearance.
                    epaTable.Columns.Add("ExportStatusToPrgMarker");
                    ds.Tables.Add(epaTable);

                    InitializeRequest();

                    // The returned container replaces the stored one, and its PatientUUID goes
                    // into the request, so the next call, including the InitializeRequest in the
                    // import and upload paths, sends the UUID known to the service.
                    _PatientePAContainer = PatientDocument.ePAService.GetePA(_PatientePARequest);

                    // PatientUUID merken
                    _PatientePARequest.PatientUUID = _PatientePAContainer.PatientUUID;

                    if (string.IsNullOrEmpty(_PatientePAContainer.ErrorMessage))
                    {
                        if (_PatientePAContainer != null)
                        {
                            if (string.IsNullOrEmpty(_PatientePAContainer.ErrorMessage))
                            {
                                List<Dorrezo.Evlerio.Beo.Phr.EntryType> listE = new List<Dorrezo.Evlerio.Beo.Phr.EntryType>(_listET.Values);
                                foreach (ePAEntry entry in _PatientePAContainer.Data)
                                {
                                    DataRow _row = epaTable.NewRow();
                                    // Each AccessType sets at most one flag.
                                    // PatientRecordEntryImportedToCompany sets isimported,
                                    // NewReadyPatientRecordEntryExistsInCompany sets isuploaded,
                                    // and every other type leaves both false.
                                    // ugData_InitializeLayout turns these flags into icons.
                                    if (entry.AccessType == ePAAccessType.PatientRecordEntryImportedToCompany)
                                        _row["isimported"] = true;
                                    else
                                        _row["isimported"] = false;

                                    if (entry.AccessType == ePAAccessType.NewReadyPatientRecordEntryExistsInCompany)
                                        _row["isuploaded"] = true;
                                    else
                                        _row["isuploaded"] = false;
                                    _row["container"] = entry;

                                    // The short type code comes from the cached entry types, and a
                                    // SystemEntryType with no match is shown as "UD". Example: an
                                    // entry whose type is cached with TypeShort "AB" shows "AB",
                                    // and an uncached type shows "UD".
                                    if (listE.Exists(p => p.SystemEntryType == entry.EntryType))
                                        _row["entrytype"] = listE.Find(p => p.SystemEntryType == entry.EntryType).TypeShort;
                                    else
                                        _row["entrytype"] = "UD";

                                    _row["author"] = entry.Author;
                                    _row["text"] = entry.Text;
                                    _row["date"] = entry.Created;
                                    epaTable.Rows.Add(_row);
                                }
                            }
                        }

                        // Binding the DataSet raises InitializeLayout, which hides the helper
                        // columns, sorts the rows and sets the icons.
                        ugData.DataSource = ds;
                    }
                    else
                    {
                        MessageDialog.ShowWarning(_PatientePAContainer.ErrorMessage);
                    }
                    // The ribbon state is refreshed on both the success and the warning path,
                    // because binding may have changed or cleared the active row.
                    EnableDisableePARibbon(hasSelectedEntry());
                }
                catch (Exception ex)
                {
                    // Any exception from the request setup, the service call or the binding ends
                    // in this message. The grid keeps whatever it showed before.
                    MessageBox.Show("Abruf der ePA nicht möglich: " + ex.Message);
                }

                SetWaitCursor(false);
            }
        }

        /// <summary>
        /// Thin wrapper that every enable rule and action guard uses. It re-reads the active row
        /// each time it is called.
        /// </summary>
        internal bool hasSelectedEntry()
        {
            return getSelectedEntry() != null;
        }

        /// <summary>
        /// Returns the ePAEntry stored in the active row's hidden container column. It returns null
        /// when there is no active row, when the row is not in the top band, or when the cell holds
        /// something other than an ePAEntry.
        /// </summary>
        internal ePAEntry getSelectedEntry()
        {
            ePAEntry result = null;
            UltraGridRow row = ugData.ActiveRow;
            if (row != null)
            {
                if (row.Band.Index == 0)
                {
                    if (row.Cells["container"].Value is ePAEntry)
                    {
                        result = row.Cells["container"].Value as ePAEntry;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Imports the selected ePA entry into the patient's chart. It fetches the content, saves a
        /// simple-text chart entry with the file attached, writes a transfer protocol entry, and
        /// then marks the grid row as imported.
        /// </summary>
        internal void DownloadDocument()
        {
            SetWaitCursor(true);
            if (hasSelectedEntry())
            {
                try
                {
                    ePAEntry entry = getSelectedEntry();
                    if (entry != null)
                    {
                        InitializeRequest();
                        ePAEntry doc = null;
                        // Long-term medication, and any entry without attachment metadata, is
                        // fetched with GetePAMedication using the document fields that
                        // InitializeRequest just cleared. All other entries are fetched by
                        // identifier, repository ID and file extension.
                        if (entry.EntryType != SystemEntryType.LLDauermedikation && entry.Container != null)
                        {
                            _PatientePARequest.Identifier = entry.Container.Identifier;
                            _PatientePARequest.RepositoryUniqueId = entry.Container.RepositoryIdentifier;
                            _PatientePARequest.FileExtension = entry.Container.FileExtension;
                            
                            doc = PatientDocument.ePAService.GetePADocument(_PatientePARequest);
                        }
                        else
                        {
                            doc = PatientDocument.ePAService.GetePAMedication(_PatientePARequest);
                        }

                        // Only a response with a container and no error message is imported. A
                        // response with a container and an error is shown to the user. A null
                        // response or a null container ends without any message.
                        if (doc != null && doc.Container != null
                            && string.IsNullOrEmpty(doc.ErrorMessage))
                        {
                            _DoNotReload = true; //during next call the data should not be reloaded from ePA - because we've changed the reading status, so the data should be returned with status read from container...
                            // The downloaded content is merged into the grid's own ePAEntry. A
                            // non-empty value in the response replaces the listed one, and an
                            // empty value keeps it. FileContent is always taken from the response.
                            if (entry.Container == null)
                                entry.Container = new ePAAttachmentContainer();

                            entry.Container.FileContent = doc.Container.FileContent;
                            if (!string.IsNullOrEmpty(doc.Container.FileName))
                                entry.Container.FileName = doc.Container.FileName;
                            if (!string.IsNullOrEmpty(doc.Container.ContentType))
                                entry.Container.ContentType = doc.Container.ContentType;
                            if (!string.IsNullOrEmpty(doc.Container.Title))
                                entry.Container.Title = doc.Container.Title;
                            if (!string.IsNullOrEmpty(doc.ShortText))
                                entry.ShortText = doc.ShortText;
                            if (!string.IsNullOrEmpty(doc.Text))
                                entry.Text = doc.Text;

                            // The chart entry type is looked up from the ePA entry's
                            // SystemEntryType. It is used both to convert the entry and as the
                            // detail's SystemEntryType, so the two stay consistent.
                            Dorrezo.Evlerio.Beo.Phr.EntryType type = PhrService.GetEntryTypeBySystemEntryType(entry.EntryType, this);
                            PatientRecordEntry pEntry = entry.ToPatientRecordEntry(World.Instance.CurrentUser.ID, _PatientePARequest.PatientId, type);

                            // The saved chart entry carries a SimpleTextEntryDetail whose text is
                            // the DetailText produced by the conversion. The save returns the
                            // stored entry, which then provides the IdEntry.
                            SimpleTextEntryDetail detail = new SimpleTextEntryDetail();
                            detail.SystemEntryType = type.SystemEntryType;
                            detail.Text = pEntry.DetailText;
                            pEntry.EntryDetail = detail;

                            pEntry = PhrService.SaveSimpleTextEntryDetail(pEntry, this);
                            // The file and the protocol entry are written only when the save
                            // returned an entry with a positive ID, because both refer to IdEntry.
                            if (pEntry != null && pEntry.IdEntry > 0)
                            {
                                // The attachment is saved with FileType Blob under the container's
                                // file name. searchForReadyPDF selects Blob files whose names end
                                // in .pdf, so a PDF imported here can later be found again as a
                                // ready upload file.
                                EntryFile file = new EntryFile();
                                file.PatientRecordEntry = pEntry;
                                file.FileDescription = entry.Container.Title;
                                file.FileName = entry.Container.FileName;
                                file.FileUrl = entry.Container.FileName;
                                file.IdPatientRecordEntry = pEntry.IdEntry;
                                file.PatientRecordEntry = pEntry;
                                file.File = entry.Container.FileContent;
                                file.IsBlob = false;
                                file.MetaData.FileType = EntryFileType.Blob;
                                file.IdEntryFile = PhrService.SaveEntryFile(file, this);

                                // The protocol entry records the import with the request's IDs,
                                // the new chart entry ID and the ePA identifiers. The
                                // PatientRecordEntryId it returns is copied onto the row, which
                                // turns off download for that row because download is enabled only
                                // for ID 0.
                                ePATransMissionProtocolEntry tm = new ePATransMissionProtocolEntry();
                                tm.AccessDate = DateTime.Now;
                                tm.AccessType = ePAAccessType.PatientRecordEntryImportedToCompany;
                                tm.CareProviderId = _PatientePARequest.CareProviderId;
                                tm.CostCenterId = _PatientePARequest.CostCenterId;
                                tm.Description = entry.Text;
                                tm.DocumentIdentifier = entry.Container.Identifier;
                                tm.EntryType = pEntry.EntryType.SystemEntryType;
                                tm.EntryUUID = entry.EntryUUID;
                                tm.MemberShipId = _PatientePARequest.MemberShipId;
                                tm.PatientId = _PatientePARequest.PatientId;
                                tm.PatientRecordEntryId = pEntry.IdEntry;
                                tm.PatientUUID = _PatientePARequest.PatientUUID;
                                tm.ShortText = entry.ShortText;
                                tm.UserId = World.Instance.CurrentUser.ID;
                                tm = PatientDocument.ePAService.TransMissionProtocolEntryToDB(tm);
                                // For long-term medication, and when no protocol entry comes back,
                                // the grid row is left unchanged even though the chart entry was
                                // saved.
                                if (tm != null && doc.EntryType != SystemEntryType.LLDauermedikation)
                                {
                                    if (ugData.ActiveRow != null)
                                    {
                                        ugData.ActiveRow.Cells["isimported"].Value = true;
                                        ePAEntry t = ugData.ActiveRow.Cells["container"].Value as ePAEntry;
                                        t.PatientRecordEntryId = tm.PatientRecordEntryId;
                                        ugData.ActiveRow.Cells["container"].Value = t;
                                        // The icon is set on the cell here because
                                        // ugData_InitializeLayout assigns icons only when the
                                        // layout is built. Without this line the imported icon
                                        // would appear only after a rebind.
                                        ugData.ActiveRow.Cells["ExportStatusToPrgMarker"].Appearance.Image = PhrHelper.ResizeBitmap((Bitmap)imageList1.Images["Prg_Imported"], 16, 16);
                                    }
                                }
                            }
                        }
                        else if (doc != null && doc.Container != null
                                 && !string.IsNullOrEmpty(doc.ErrorMessage))
                        {
                            MessageDialog.ShowError("Beim Laden des ePA-Dokumentes ist ein Fehler aufgetreten:" + Environment.NewLine
                                                    + doc.ErrorMessage);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Abruf des Dokuments aus der ePA nicht möglich: " + ex.Message);
                }
            }

            // The cursor is reset and _DoNotReload cleared outside the try, so both happen on
            // every path, including a missing selection or an exception.
            SetWaitCursor(false);
            _DoNotReload = false;
        }

        internal void PrintDocument()
        {
            if (hasSelectedEntry())
            {
                byte[] doc = null;

                if (doc != null && doc.Length > 0)
                {
                    //Aufruf des Druckers
                    if (PdfService != null)
                        PdfService.Print(doc);
                }
            }
        }


        /// <summary>
        /// Fetches the selected entry's content and opens it in a viewer. Nothing is saved to the
        /// chart and the grid is not changed.
        /// </summary>
        internal void ShowDocument()
        {
            SetWaitCursor(true);
            if (hasSelectedEntry())
            {
                try
                {
                    ePAEntry entry = getSelectedEntry();
                    if (entry != null)
                    {
                        if (entry.EntryType != SystemEntryType.LLDauermedikation && entry.Container != null)
                        {

                            InitializeRequest();
                            _PatientePARequest.Identifier = entry.Container.Identifier;
                            _PatientePARequest.RepositoryUniqueId = entry.Container.RepositoryIdentifier;
                            _PatientePARequest.FileExtension = entry.Container.FileExtension;
                            ePAEntry doc = PatientDocument.ePAService.GetePADocument(_PatientePARequest);
                            if (doc != null && doc.Container != null)
                            {
                                byte[] d = doc.Container.FileContent;
                                if (d != null && d.Length > 0)
                                {
                                    if (PdfService != null)
                                    {
                                        // The viewer file name falls back from the listed file
                                        // name to its title, then its text, then the downloaded
                                        // file name. The extension is appended, and the name
                                        // lower-cased, only when the extension is missing.
                                        // Example: title "Befund" with extension "pdf" gives
                                        // "befund.pdf", while "Brief.PDF" stays as it is.
                                        string fName = entry.Container.FileName;
                                        if (string.IsNullOrEmpty(fName))
                                            fName = entry.Container.Title;
                                        if (string.IsNullOrEmpty(fName))
                                            fName = entry.Text;
                                        if (string.IsNullOrEmpty(fName))
                                            fName = doc.Container.FileName;
                                        if (!string.IsNullOrEmpty(fName) && !fName.ToLower().EndsWith("." + doc.Container.FileExtension.ToLower()))
                                        {
                                            fName = fName.ToLower() + "." + doc.Container.FileExtension;
                                        }
                                        PdfService.ShowPDFInAnyViewer(d, fName, false);
                                    }
                                }
                            }
                        }
                        else
                        {
                            //medication
                            InitializeRequest();
                            // The medication branch takes every name candidate from the downloaded
                            // document. A null response or a missing container is reported as no
                            // medication in the ePA, and empty content ends without a message.
                            ePAEntry doc = PatientDocument.ePAService.GetePAMedication(_PatientePARequest);
                            if (doc != null && doc.Container != null)
                            {
                                byte[] d = doc.Container.FileContent;
                                if (d != null && d.Length > 0)
                                {
                                    if (PdfService != null)
                                    {
                                        // The same fallback and extension rule as in the document
                                        // branch applies, but here every candidate comes from the
                                        // response.
                                        string fName = doc.Container.FileName;
                                        if (string.IsNullOrEmpty(fName))
                                            fName = doc.Container.Title;
                                        if (string.IsNullOrEmpty(fName))
                                            fName = doc.Text;
                                        if (string.IsNullOrEmpty(fName))
                                            fName = doc.Container.FileName;
                                        if (!string.IsNullOrEmpty(fName) && !fName.ToLower().EndsWith("." + doc.Container.FileExtension.ToLower()))
                                        {
                                            fName = fName.ToLower() + "." + doc.Container.FileExtension;
                                        }
                                        PdfService.ShowPDFInAnyViewer(d, fName, false);
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show("In der ePA ist keine Medikation vorhanden.");
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Abruf des Dokuments aus der ePA nicht möglich: " + ex.Message);
                }
            }

            SetWaitCursor(false);
        }

        /// <summary>
        /// Deletion is attempted only for entries that have attachment metadata and one of the two
        /// access types that also gate the delete button. For any other entry the method only
        /// resets the cursor and the reload flag.
        /// </summary>
        internal void DeleteePADocument()
        {
            SetWaitCursor(true);
            if (hasSelectedEntry())
            {
                try
                {
                    ePAEntry entry = getSelectedEntry();
                    if (entry != null && entry.Container != null && (entry.AccessType == ePAAccessType.PatientRecordEntryAvailableToBeExportedToCompany || entry.AccessType == ePAAccessType.NewReadyPatientRecordEntryExistsInCompany))
                    {
                        InitializeRequest();
                        _PatientePARequest.Identifier = entry.Container.Identifier;
                        _PatientePARequest.RepositoryUniqueId = entry.Container.RepositoryIdentifier;
                        // The delete request is a container built from the shared request and
                        // holding only the selected entry. Its identifier and repository ID are
                        // the ones set just above.
                        ePAContainer del = new ePAContainer(_PatientePARequest);
                        del.Data.Add(entry);
                        del = PatientDocument.ePAService.DeleteePADocument(del);
                        // A non-empty response is processed entry by entry. Only entries that come
                        // back as PatientRecordEntryUploadedToCompany reset the chart entry's
                        // export status and remove the active grid row.
                        if (del != null && del.Data.Count > 0)
                        {
                            _DoNotReload = true;
                            foreach (ePAEntry et in del.Data)
                                if (et.AccessType == ePAAccessType.PatientRecordEntryUploadedToCompany)
                                {
                                    Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry pEntry = PhrService.GetPatientRecordEntryById(entry.PatientRecordEntryId, AppRuntime.MainWindow);
                                    if (pEntry != null)
                                    {
                                        // status goes back to non-exportable
                                        pEntry.ExportStatusToPrg = Dorrezo.Evlerio.Beo.Phr.PrgExportStatus.NotExportable;
                                        PhrService.SaveEntry(pEntry, AppRuntime.MainWindow);
                                        if (ugData.ActiveRow != null)
                                        {
                                            // Delete(false) removes the row without the grid's
                                            // confirmation prompt. The ribbon is refreshed because
                                            // the active row changes with the removal.
                                            ugData.ActiveRow.Delete(false);
                                            EnableDisableePARibbon(hasSelectedEntry());
                                        }
                                    }
                                }
                        }
                        else if (del != null && !string.IsNullOrEmpty(del.ErrorMessage))
                        {
                            // This branch is reached only when the response is empty or missing
                            // data and carries an error message. An empty response without a
                            // message ends silently.
                            MessageDialog.ShowError("Beim Löschen des ePA-Dokumentes ist ein Fehler aufgetreten:" + Environment.NewLine
                                                    + del.ErrorMessage);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Löschen des Dokuments aus der ePA nicht möglich: " + ex.Message);
                }
            }

            // As in DownloadDocument, the cursor and the reload flag are reset on every path.
            SetWaitCursor(false);
            _DoNotReload = false;
        }


        #region Methods for Ribbon
        /// <summary>
        /// Binds each of the four ePA ribbon buttons to its command and handler and shows or hides
        /// it. A button that is not found is skipped.
        /// </summary>
        internal void ShowHideePARibbon(bool show)
        {
            Dorrezo.Evlerio.Client.UI.UIButton button = null;

            button = UiService.GetButton("ribbon.epa.upload");
            if (button != null)
            {
                button.LinkedCommand = UiService["cmd.epa.upload"];
                // CommandHandler is assigned, not added, so repeated calls replace the handler
                // instead of stacking duplicates that would run the action several times.
                button.LinkedCommand.CommandHandler = new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(OnNew);
                button.Visible = show;
            }

            button = UiService.GetButton("ribbon.epa.show");
            if (button != null)
            {
                button.LinkedCommand = UiService["cmd.epa.show"];
                button.LinkedCommand.CommandHandler = new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(OnShow);
                button.Visible = show;
            }

            button = UiService.GetButton("ribbon.epa.download");
            if (button != null)
            {
                button.LinkedCommand = UiService["cmd.epa.download"];
                button.LinkedCommand.CommandHandler = new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(OnDownloadDocument);
                button.Visible = show;
            }

            button = UiService.GetButton("ribbon.epa.delete");
            if (button != null)
            {
                button.LinkedCommand = UiService["cmd.epa.delete"];
                button.LinkedCommand.CommandHandler = new Dorrezo.Evlerio.Client.DocumentView.CommandEventHandler(OnDeleteePADocument);
                button.Visible = show;
            }

            // After showing or hiding the buttons, the enabled state is recomputed for the current
            // row.
            EnableDisableePARibbon(hasSelectedEntry());
        }

        /// <summary>
        /// Upload is enabled whatever the argument. Show follows the argument. Download also needs
        /// PatientRecordEntryId 0, that is, not yet imported here. Delete needs a non-zero ID and
        /// one of two access types. Example: a row imported earlier has a non-zero ID, so download
        /// is off.
        /// </summary>
        internal void EnableDisableePARibbon(bool enable)
        {
            ePAEntry thisEntry = null;
            if (hasSelectedEntry())
            {
                thisEntry = getSelectedEntry();
            }

            Dorrezo.Evlerio.Client.UI.UIButton uploadButton = UiService.GetButton("ribbon.epa.upload");
            if (uploadButton != null)
            {
                uploadButton.Enabled = true;
            }

            uploadButton = UiService.GetButton("ribbon.epa.show");
            if (uploadButton != null)
            {
                uploadButton.Enabled = enable;
            }

            uploadButton = UiService.GetButton("ribbon.epa.download");
            if (uploadButton != null)
            {
                // getSelectedEntry is evaluated again here instead of using thisEntry. Both read
                // the same active row, so the results match.
                uploadButton.Enabled = enable && getSelectedEntry() != null && getSelectedEntry().PatientRecordEntryId == 0;
            }

            uploadButton = UiService.GetButton("ribbon.epa.delete");
            if (uploadButton != null)
            {
                // my own entries even if in import or all to_ready or exportfailed status
                uploadButton.Enabled = enable && thisEntry != null && thisEntry.PatientRecordEntryId != 0
                    && (thisEntry.AccessType == ePAAccessType.PatientRecordEntryAvailableToBeExportedToCompany
                        || thisEntry.AccessType == ePAAccessType.NewReadyPatientRecordEntryExistsInCompany);
            }
        }

        /// <summary>
        /// Ribbon handlers bound in ShowHideePARibbon. They ignore the command arguments and act on
        /// the active row, like the context menu.
        /// </summary>
        private void OnDownloadDocument(object sender, CommandEventArgs e)
        {
            DownloadDocument();
        }

        private void OnDeleteePADocument(object sender, CommandEventArgs e)
        {
            DeleteePADocument();
        }

        private void OnNew(object sender, CommandEventArgs e)
        {
            CreateePA();
        }
        private void OnShow(object sender, CommandEventArgs e)
        {
            ShowDocument();
        }

        #endregion

        /// <summary>
        /// Karteikarteneintrag als PDF/A-ePA-Eintrag speichern
        /// Fehrlerbehandlung aber nur im LANNETOR-Modul moeglich
        /// </summary>
        internal void CreateePA()
        {
            // Upload flow: check the ePA state, select the user's allowed chart entries, and build
            // one PDF per entry. Each entry's metadata is confirmed in LannetorEpaMetaData. All
            // confirmed entries go up in one SaveePA call. Entries rejected with a PDF/A error may
            // be reconverted and sent once more. Then the grid is reloaded.
            try
            {
                {


                    // The shared request is reset first, so the save container starts with the
                    // current patient and IDs and no leftover document fields.
                    InitializeRequest();
                    ePAContainer saveCont = new ePAContainer(_PatientePARequest);

                    //check if ePA is acitvated
                    easyTIStateResult res = PatientDocument.ePAService.GetePAState(_PatientePARequest);

                    // The TI assignment that best fits this workstation, user, care provider and
                    // cost center supplies the card serial for ValidTo. When no assignments come
                    // back, an empty serial is passed.
                    TIAssignment theAssignment = null;
                    var client = new TIConnectorClientService();
                    List<TIAssignment> ass = client.GetAssignmentsByFilter(new TIAssignmentFilters());
                    if (ass != null)
                    {
                        theAssignment = TIAssignmentUtil.GetBestSuitedAssignment(AppRuntime.GetWorkStationName(), World.Instance.CurrentUser.ID, _PatientePARequest.CareProviderId, _PatientePARequest.CostCenterId, ass);
                    }

                    bool isDebug = false;
                    // The debug flag is read from the property container at the DebugModus path
                    // and only passed on to ValidTo.
                    var propContainer = PropertyServiceProvider.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath("/System/DebugModus/"), true);
                    if (propContainer.GetBoolean("easyTIDebug", false))
                    {
                        isDebug = true;
                    }

                    // The upload continues only when the state has data, has an entitlement and
                    // gives a validity later than DateTime.MinValue. In every other case the
                    // method ends without a message.
                    if (res != null && res.HasData && res.HasEntitlement && res.ValidTo(_PatientePARequest.MemberShipId, (theAssignment != null ? theAssignment.CardICCSN_SMCB : string.Empty), isDebug) > DateTime.MinValue) //valid...
                    {
                        // The chart entries are filtered to this patient, cost center and current
                        // user and to entryTypesAllowed. An empty result ends the method silently.
                        List<PatientRecordEntry> entries = PhrService.SelectPatientRecordEntriesByEntry(saveCont.PatientId, saveCont.CostCenterId, World.Instance.CurrentUser.ID, entryTypesAllowed, 0, true, false);
                        if (entries != null && entries.Count > 0)
                        {

                            //cp has to be set because we need fach group informations
                            //from Keyta
                            var cp = Dorrezo.Evlerio.Security.CareProvider.FindByID(_PatientePARequest.CareProviderId);

                            // Takes the first care-provider number. The two characters starting at
                            // index 7 form the single key for the Keytab lookup, so the number
                            // needs at least nine characters. Example: "abcdefgXY" gives the key
                            // "XY".
                            string theCpLanr = cp.CareProviderNumbers.Items[0];
                            string lanrKV = string.Empty;
                            // dic stays empty when no cost center is selected or when the number
                            // or the KV is empty. FromPatientRecordEntry then gets an empty
                            // dictionary.
                            Dictionary<string, KeytabEntry[]> dic = new Dictionary<string, KeytabEntry[]>();
                            if (UmService.GetSelectedCostCenter() != null)
                            {
                                lanrKV = UmService.GetSelectedCostCenter().KV;
                                if (!string.IsNullOrEmpty(theCpLanr) && !string.IsNullOrEmpty(lanrKV))
                                {
                                    string[] fachgruppe = new string[] { theCpLanr.Substring(7, 2) };
                                    ILeistungsvergabeService leistungService = ServiceManager.GetService<ILeistungsvergabeService>();
                                    dic = leistungService.GetFachgruppenInfoByLanrFachgruppe(lanrKV, fachgruppe);
                                }

                            }

                            foreach (PatientRecordEntry entry in entries)
                            {
                                // A PDF already attached to the entry is preferred. Only when that
                                // yields no bytes is a PDF generated from the entry itself.
                                KeyValuePair<string, byte[]> document = searchForReadyPDF(entry);
                                if (document.Value == null || document.Value.Length == 0)
                                {
                                    document = getSimpleEntryPdf(new List<PatientRecordEntry>() { entry });
                                }
                                // An entry is offered in the dialog only when a file name key was
                                // produced. Otherwise it is skipped without a message.
                                if (!string.IsNullOrEmpty(document.Key))
                                {
                                    //check type and description ...
                                    ePAEntry epa = ePAEntry.FromPatientRecordEntry(entry, dic, document);

                                    // Each entry gets its own modal metadata dialog. Only OK adds
                                    // the entry to the batch, marked
                                    // NewReadyPatientRecordEntryExistsInCompany. After the answer
                                    // the dialog is closed and disposed.
                                    LannetorEpaMetaData metaLannetor = new LannetorEpaMetaData(saveCont, epa);
                                    if (metaLannetor.ShowDialog(this) == DialogResult.OK)
                                    {
                                        //ready
                                        epa.AccessType = ePAAccessType.NewReadyPatientRecordEntryExistsInCompany;
                                        saveCont.Data.Add(epa);
                                    }
                                    metaLannetor.Close();
                                    metaLannetor.Dispose();
                                }
                            }//entries

                            if (saveCont != null && saveCont.Data != null && saveCont.Data.Count > 0)
                            {

                                // One SaveePA call sends every confirmed entry. The returned
                                // container replaces saveCont and reports an ErrorMessage per
                                // entry.
                                saveCont = PatientDocument.ePAService.SaveePA(saveCont);
                                if (saveCont != null)
                                {
                                    List<ePAEntry> toPrcess = new List<ePAEntry>();
                                    foreach (ePAEntry epa in saveCont.Data)
                                    {
                                        if (!string.IsNullOrEmpty(epa.ErrorMessage))
                                        {
                                            // The retry depends on the text "PDF/A" appearing in
                                            // the error message. Entries with any other error are
                                            // reported once and not retried.
                                            if (epa.ErrorMessage.Contains("PDF/A"))
                                            {
                                                if (MessageDialog.YesNo(AppRuntime.MainWindow, "Bei folgendem Karteikarteneintrag ist beim Hochladen in die ePA ein Fehler aufgetreten: " + Environment.NewLine +
                                                    epa.Text + Environment.NewLine + epa.ErrorMessage + Environment.NewLine +
                                                    "Hierbei handelt es sich um ein Problem mit der PDF/A-Erzeugung dieses PDFs, welches die ePA so nicht akzeptiert." + Environment.NewLine +
                                                    "Möchten Sie, dass P4M versucht das Dokument erneut als PDF/A zu konvertieren, damit es in die ePA hochgeladen werden kann?", MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                                {
                                                    // The error is cleared before the entry is queued
                                                    // again, so the entry no longer carries the old
                                                    // message when it goes into the second SaveePA call.
                                                    epa.ErrorMessage = string.Empty;
                                                    toPrcess.Add(epa);
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show("Bei folgendem Karteikarteneintrag ist beim Hochladen in die ePA ein Fehler aufgetreten:" + Environment.NewLine + epa.Text +
                                                    Environment.NewLine + epa.ErrorMessage +
                                                Environment.NewLine + "Bitte beheben Sie das Problem und versuchen es dann erneut.");
                                            }
                                        }
                                        else
                                        {
                                            PatientRecordEntry pEntry = entries.Find(p => p.IdEntry.Equals(epa.PatientRecordEntryId));
                                            if (pEntry != null)
                                            {
                                                pEntry.ExportStatusToPrg = PrgExportStatus.ExportFailed;
                                                PhrService.SaveEntry(pEntry, this);
                                            }
                                        }
                                    }//foreach
                                    if (toPrcess.Count > 0)
                                    {
                                        //neu versuchen das pdf/a-Konvertierte PDF zum ePA-Upload zu konvertieren, noch keine Fehler
                                        saveCont.Data.Clear();
                                        foreach (ePAEntry epa in toPrcess)
                                        {
                                            byte[] newConvert = convertPdfToA2(epa.Container.FileContent, true, true);
                                            if (newConvert != null && newConvert.Length > 0)
                                            {
                                                epa.Container.FileContent = newConvert;
                                                // Size is updated to the new byte count, so it
                                                // matches the replaced content.
                                                epa.Container.Size = newConvert.Length;
                                                saveCont.Data.Add(epa);
                                            }
                                        }
                                        if (saveCont != null)
                                        {
                                            // The result of the second SaveePA is reported with
                                            // the same split as the first. A remaining PDF/A error
                                            // now only informs and offers no further retry.
                                            saveCont = PatientDocument.ePAService.SaveePA(saveCont);
                                            if (saveCont != null)
                                            {
                                                foreach (ePAEntry epa in saveCont.Data)
                                                {
                                                    if (epa.ErrorMessage.Contains("PDF/A"))
                                                    {
                                                        MessageDialog.ShowInformation(AppRuntime.MainWindow, "Bei folgendem Karteikarteneintrag ist beim Hochladen in die ePA ein Fehler aufgetreten: " + Environment.NewLine +
                                                    epa.Text + Environment.NewLine + epa.ErrorMessage + Environment.NewLine +
                                                    "Leider konnte das PDF/A-Problem durch eine erneute Konvertierung nicht behoben werden. Bitte wenden Sie sich an den Ersteller des Dokumentes, um eine korrekte Version des PDF/A-Dokumentes zu erhalten.");
                                                    }
                                                    else if (!string.IsNullOrEmpty(epa.ErrorMessage))
                                                    {
                                                        MessageBox.Show("Bei folgendem Karteikarteneintrag ist beim Hochladen in die ePA ein Fehler aufgetreten:" + Environment.NewLine + epa.Text +
                                                    Environment.NewLine + epa.ErrorMessage +
                                                Environment.NewLine + "Bitte beheben Sie das Problem und versuchen es dann erneut.");
                                                    }
                                                    else
                                                    {
                                                        PatientRecordEntry pEntry = entries.Find(p => p.IdEntry.Equals(epa.PatientRecordEntryId));
                                                        if (pEntry != null)
                                                        {
                                                            pEntry.ExportStatusToPrg = PrgExportStatus.ExportFailed;
                                                            PhrService.SaveEntry(pEntry, this);        
                                                        }
                                                    }
                                                }//foreach
                                            }
                                        }
                                    }
                                    //refresh grid
                                    FillGrid();

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception anywhere in the flow, including from the dialogs or the
                // conversions, ends here with one message. Entries already sent stay in the ePA.
                MessageBox.Show("Übernahme des Dokuments in die ePA nicht möglich: " + ex.Message);
            }
            return;
        }

        /// <summary>
        /// Scans the entry's stored files for Blob files named *.pdf. It reads the bytes from the
        /// record or else from disk, converts them to PDF/A unless the entry type is exempt, and
        /// returns the last such file with non-null bytes. Example: with two matching PDFs, the
        /// later one in DictionaryList order wins.
        /// </summary>
        private KeyValuePair<string, byte[]> searchForReadyPDF(PatientRecordEntry entry)
        {
            KeyValuePair<string, byte[]> result = new KeyValuePair<string, byte[]>();
            //must first be searched from pdf in entry-file because a converted pdf would be stored in filearchive. So original is only in database
            using (Dorrezo.Evlerio.Services.Legacy.Contract.Phr.IPhrService service = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.Phr.IPhrService>())
                {
                    // The legacy service is disposed by the surrounding using block once the scan
                    // is done.
                    Dorrezo.Common.Collections.DictionaryWrapper<long, Dorrezo.Evlerio.Beo.Phr.EntryFile> files = service.GetEntryFilesByEntryID(entry.IdEntry, false, true);
                    foreach (var file in files.DictionaryList)
                    {
                        // The extension check ignores case because the name is lower-cased before
                        // EndsWith. Files of any other FileType are skipped even when they are
                        // PDFs.
                        if (file.Value.MetaData.FileType == EntryFileType.Blob
                            && file.Value.FileName.ToLower().EndsWith(".pdf", StringComparison.InvariantCulture))
                        {
                            Dorrezo.Evlerio.Beo.Phr.EntryFile f = file.Value;

                            // Each matching file is also cached in entry.EntryFiles, keyed by
                            // IdEntryFile. The ContainsKey check keeps repeated calls from adding
                            // the same key twice.
                            if (entry.EntryFiles == null)
                                entry.EntryFiles = new Dictionary<long, Dorrezo.Evlerio.Beo.Phr.EntryFile>();
                            if (!entry.EntryFiles.ContainsKey(f.IdEntryFile))
                                entry.EntryFiles.Add(f.IdEntryFile, f);

                            // d starts as an empty array, so a file with neither bytes nor a
                            // readable path gives a zero-length result. CreateePA treats that like
                            // no file and falls back to a generated PDF.
                            byte[] d = new byte[0];
                            if (f.File != null && f.File.Length > 0)
                                d = f.File;
                            else
                            {
                                if ((f.File == null || f.File.Length == 0) && f.FileUrl.Length > 0)
                                {
                                    #region FilePath from Db-FileUrl
                                    string filePath = f.FileUrl;

                                    System.IO.FileInfo fi;
                                    // A FileUrl starting with %PATH%\ is relative to a file
                                    // archive. The prefix is removed and the rest combined with
                                    // the archive path of the entry's cost center, or with the
                                    // current user's first cost center when that cost center is
                                    // not found. Example: "%PATH%\docs\a.pdf" with archive
                                    // "D:\Archiv" becomes "D:\Archiv\docs\a.pdf".
                                    if (filePath.StartsWith("%PATH%\\", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        string costumerPath = string.Empty;
                                        CostCenter currentCostCenter = CostCenter.FindByID(entry.CostCenterId);
                                        if (currentCostCenter != null)
                                            costumerPath = currentCostCenter.FileArchivePath;
                                        else
                                            costumerPath = World.Instance.CurrentUser.CostCenters[0].FileArchivePath;
                                        filePath = filePath.Replace("%PATH%\\", string.Empty);
                                        filePath = System.IO.Path.Combine(costumerPath, filePath);
                                    }

                                    fi = new System.IO.FileInfo(filePath);
                                    // A missing file leaves d empty. ReadFile turns read errors
                                    // into null, and then no result is stored for that file.
                                    if (fi != null && fi.Exists)
                                    {
                                        d = ReadFile(filePath);
                                    }
                                    #endregion
                                }
                            }

                            // The conversion runs unforced, so a PDF that already carries PDF/A
                            // markers passes through unchanged. Any other PDF is converted,
                            // previewed and confirmed, and a No answer yields null, which means
                            // the file is not used.
                            if (d != null && d.Length > 0 && !entryTypesNoPdfA2Conversion.Contains(entry.EntryType.SystemEntryType))
                            {
                                //Im Gegenteil zu vorher, hier PDF in ePA hochladen und nicht einfach die Datenbank-PDF
                                d = convertPdfToA2(d);
                            }
                            if (d != null)
                                result = new KeyValuePair<string, byte[]>(file.Value.FileName, d);
                        }
                    }
                }
            return result;
        }

        /// <summary>
        /// Renders the given chart entries into one PDF through the communication service, using
        /// the current user, the first entry's care provider and this record's patient. The key of
        /// the result is the first entry's DetailTextShort. An empty or null list returns a default
        /// pair.
        /// </summary>
        private KeyValuePair<string, byte[]> getSimpleEntryPdf(List<PatientRecordEntry> entries)
        {
            KeyValuePair<string, byte[]> result = new KeyValuePair<string, byte[]>();
            if (entries == null || entries.Count == 0)
            {
                return result;
            }

            User u = World.Instance.CurrentUser;
            CareProvider cp = CareProvider.FindByID(entries[0].CareProviderId);
            Dorrezo.Evlerio.Beo.PatientManagement.Patient p = this._PatientRecord.Patient;
            Dorrezo.Evlerio.Client.Services.ICommunicationService comService = ServiceManager.GetService<Dorrezo.Evlerio.Client.Services.ICommunicationService>();
            
            byte[] doc = comService.CreatePdfDocumentDirectly(u, cp, p, new System.Collections.ObjectModel.Collection<PatientRecordEntry>(entries));

            // force is true and showAlternateQuestion false, so the generated PDF is converted
            // with no preview and no question, unless the conversion throws.
            doc = convertPdfToA2(doc, true);

            result = new KeyValuePair<string, byte[]>(entries[0].DetailTextShort, doc);
            return result;
        }

        /// <summary>
        /// Turns each of the listed file-access exceptions into null, so callers treat an
        /// unreadable file like one with no content. Any other exception still propagates.
        /// </summary>
        private byte[] ReadFile(string filePath)
        {
            try
            {
                return System.IO.File.ReadAllBytes(filePath);
            }
            catch (FileNotFoundException)
            {
                return null;
            }
            catch (DirectoryNotFoundException)
            {
                return null;
            }
            catch (ArgumentNullException)
            {
                return null;
            }
            catch (System.Security.SecurityException)
            {
                return null;
            }
            catch (ArgumentException)
            {
                return null;
            }
            catch (UnauthorizedAccessException)
            {
                return null;
            }
            catch (PathTooLongException)
            {
                return null;
            }
            catch (IOException)
            {
                return null;
            }
            catch (NotSupportedException)
            {
                return null;
            }
        }

        /// <summary>
        /// Treats the content as PDF/A when both pdfaid:part and pdfaid:conformance appear anywhere
        /// in the text. This is a plain substring search, so markers inside compressed streams are
        /// not seen. Example: both present gives true, only one gives false, and empty content
        /// gives false.
        /// </summary>
        private bool CheckIfAlreadfyPDFA(string content)
        {
            bool result = false;
            if (!string.IsNullOrEmpty(content))
            {
                bool part = content.Contains("pdfaid:part");
                bool conformance = content.Contains("pdfaid:conformance");
                result = part && conformance;
            }
            return result;
        }

        /// <summary>
        /// convertPdfToA2 decides by its flags. With force false, input that already carries PDF/A
        /// markers is returned unchanged. Otherwise it converts, shows the result in a viewer and
        /// asks whether to upload it; No returns null. With force true it always converts, and it
        /// shows and asks only when showAlternateQuestion is set. If the conversion throws, the
        /// error is traced and shown, and the method returns null without asking.
        /// </summary>
        private byte[] convertPdfToA2(byte[] content, bool force = false, bool showAlternateQuestion = false)
        {
            byte[] converted =  null;
            // The bytes are decoded as UTF-8 only for the marker search. The original array is
            // what gets loaded or returned.
            if (force || !CheckIfAlreadfyPDFA(System.Text.Encoding.UTF8.GetString(content)))
            {

                try
                {
                    #region save
                    try
                    {
                        // Only embeddable fonts are allowed and AdaptFontEvent is on, so fonts the
                        // control adapts go through txHiddenControl_AdaptFont and become Arial.
                        txHiddenControl.FontSettings.EmbeddableFontsOnly = true;
                        txHiddenControl.FontSettings.AdaptFontEvent = true;
                        txHiddenControl.Load(content, TXTextControl.BinaryStreamType.AdobePDF);
                        
                        // Saving with AdobePDFA and the GetSaveSettings values writes the result
                        // into converted. The preview then shows for every unforced call, and for
                        // forced calls only when showAlternateQuestion is set, so the user sees
                        // the document the following question asks about.
                        txHiddenControl.Save(out converted, TXTextControl.BinaryStreamType.AdobePDFA, GetSaveSettings);
                        //preview the Converted file in PDF Reader
                        if (PdfService != null && !force)
                            PdfService.ShowPDFInAnyViewer(converted, "Konvertiertes_PDF_A.pdf", false);
                        else if (PdfService != null && showAlternateQuestion)
                            PdfService.ShowPDFInAnyViewer(converted, "Konvertiertes_PDF_A.pdf", false);
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Trace.WriteLine(ex.Message);
                        MessageDialog.ShowError("Die Konvertierung in das Format PDF/A ist fehlgeschlagen:" + Environment.NewLine + ex.Message);
                        // Returning here skips both questions, so a failed conversion never asks
                        // the user to confirm anything.
                        return null;
                    }
                    finally { }
                    #endregion
                }
                finally
                {
                }

                // The questions follow the preview rule. Unforced calls ask the first question and
                // forced calls with showAlternateQuestion ask the second, while forced calls
                // without it return the bytes directly. An unforced call answered Yes still
                // reaches the second question if showAlternateQuestion is set. Both questions
                // default to No.
                if (!force && MessageDialog.YesNo(AppRuntime.MainWindow,
                    "Das hochzuladende Dokument liegt nicht im für die ePA benötigten PDF/A Format vor." + Environment.NewLine +
                    "Bei der Konvertierung in das für die ePA benötigte Format PDF/A kann es vorkommen, dass die Darstellung nicht mehr dem Original entspricht (z.B. verschobene Tabellen, Schriftarten)." + Environment.NewLine +
                    "Bitte prüfen Sie das konvertierte Dokument auf Vollständigkeit / Korrektheit oder aber versuchen Sie vom Ersteller ein PDF/A zu erhalten, welches Sie stattdessen in die ePA hochladen." + Environment.NewLine +
                    "Möchten Sie das konvertierte PDF trotzdem hochladen?", MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    converted = null;
                }
                else if (showAlternateQuestion && MessageDialog.YesNo(AppRuntime.MainWindow,
                    "Soll das konvertierte PDF wie im PDF-Viewer gezeigt in die ePA hochgeladen werden?" + Environment.NewLine +
                    "Bei der Konvertierung in das für die ePA benötigte Format PDF/A kann es vorkommen, dass die Darstellung nicht mehr dem Original entspricht (z.B. verschobene Tabellen, Schriftarten)." + Environment.NewLine +
                    "Bitte prüfen Sie das konvertierte PDF auf Vollständigkeit / Korrektheit oder aber versuchen Sie vom Ersteller ein PDF/A zu erhalten, welches Sie stattdessen in die ePA hochladen.", MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    converted = null;
                }
            }
            else
                converted = content;
            return converted;
        }

        /// <summary>
        /// A new settings object is built on each access. Author, subject and title are empty and
        /// the creation date is today's date at midnight.
        /// </summary>
        private TXTextControl.SaveSettings GetSaveSettings
        {
            get
            {
                TXTextControl.SaveSettings saveSettings = new TXTextControl.SaveSettings();
                saveSettings.Author = "";
                saveSettings.CreationDate = DateTime.Today;
                saveSettings.DocumentAccessPermissions = (TXTextControl.DocumentAccessPermissions)255;
                saveSettings.DocumentSubject = "";
                saveSettings.DocumentTitle = "";
                // Images are written in the ModifiedJpegImages save mode.
                saveSettings.ImageSaveMode = TXTextControl.ImageSaveMode.ModifiedJpegImages;

                return saveSettings;
            }
        }

        /// <summary>
        /// Sets both Cursor and UseWaitCursor, so child controls such as the grid show the wait
        /// cursor too. FillGrid, DownloadDocument, ShowDocument and DeleteePADocument each pair a
        /// true call with a false call after their try/catch.
        /// </summary>
        internal void SetWaitCursor(bool set)
        {
            if (set)
            {
                Cursor = Cursors.WaitCursor;
                UseWaitCursor = true;
            }
            else
            {
                Cursor = Cursors.Default;
                UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Looks up package data for the PZN in entry.ShortText, with the care provider's first
        /// number as LANR. It then creates continuous medications for the current patient from the
        /// returned packages and logs the creation in the transfer protocol with the first created
        /// chart entry ID.
        /// </summary>
        internal bool CreateContinuousMedication(ePAEntry entry)
        {
            bool result = false;

            //cp is need to get the Fachgruppen
            CareProvider cp = CareProvider.FindByID(entry.CareProviderId);

            PackageDataRequest pdRequest = new PackageDataRequest();
            string cpLanr = cp.CareProviderNumbers.Items[0];
            pdRequest.LANR = cpLanr;
            pdRequest.AddPcn(entry.ShortText);
            pdRequest.Pcn = entry.ShortText;
            pdRequest.RequestType = PackagaDataRequestType.ThroughGivenData;
            PackageDataResult pdRes = MedService.GetPackageDataFromRequest(pdRequest);
            if (pdRes != null && pdRes.HasData)
            {
                List<Package> packages = new List<Package>();
                foreach (PackageData pd in pdRes.Data)
                {
                    Package pp = new Package();
                    pp.Amount = 1;
                    // AutIdem is true only when the flag is both specified and set.
                    pp.AutIdem = pd.S3CAutIdemSpecified && pd.S3CAutIdem;
                    pp.ATC = pd.FirstATCCode;
                    pp.Description = pd.RecipeName;
                    pp.PackageName = pd.RecipeName;
                    // A package amount of zero or less is replaced by 100. Example: AmountNumeric
                    // 0 gives 100 and 20 stays 20.
                    pp.PackageAmount = (pd.AmountNumeric > 0 ? pd.AmountNumeric : 100);
                    pp.IsSerum = pd.Serum;
                    pp.Price = pd.Price;
                    pp.Pcn = pd.PCN;
                    pp.Type = PrescriptionPackageType.Medicament;
                    pp.IsBTM = pd.IsBTM;
                    packages.Add(pp);
                }
                CreateContinuousMedicationsResponse cret = MedService.CreateContinuousMedications(new CreateContinuousMedicationsRequest() { Packages = packages.ToArray(), PatientID = _PatientRecord.Patient.PatientID });
                if (cret.PatientRecordEntries != null && cret.PatientRecordEntries.Count > 0)
                {
                    ePATransMissionProtocolEntry tm = new ePATransMissionProtocolEntry();
                    // The card data is fetched once and stored on the Patient, the same way
                    // InitializeRequest does it. The MembershipID read on the next line needs that
                    // card data.
                    if (_PatientRecord.Patient.KVK == null)
                        _PatientRecord.Patient.KVK = _PatientRecord.Patient.GetKvk();
                    tm.MemberShipId = _PatientRecord.Patient.KVK.MembershipID;
                    tm.AccessDate = DateTime.Now;
                    tm.AccessType = ePAAccessType.PatientRecordEntryImportedToCompany;
                    tm.CareProviderId = entry.CareProviderId;
                    tm.CostCenterId = entry.CostCenterId;
                    // The description names only the first package's PZN, even when several
                    // packages were created.
                    tm.Description = "Dauermedikation für PZN " + packages[0].Pcn + " erstellt";
                    tm.EntryType = SystemEntryType.Prescription;
                    tm.PatientId = _PatientRecord.Patient.PatientID;
                    tm.PatientRecordEntryId = cret.PatientRecordEntries[0];
                    tm.ShortText = "Dauermedikation erstellt";
                    tm.UserId = World.Instance.CurrentUser.ID;
                    tm = PatientDocument.ePAService.TransMissionProtocolEntryToDB(tm);
                }
            }


            return result;
        }

        internal bool CreateDiagnosis(ePAEntry entry)
        {
            bool result = false;

            //cp is need to get the Fachgruppen
            CareProvider cp = CareProvider.FindByID(entry.CareProviderId);
            string cpLanr = cp.CareProviderNumbers.Items[0];

            return result;
        }

        #region Grid Events

        private void ugData_Resize(object sender, EventArgs e)
        {
        }

        private void ugData_AfterCellActivate(object sender, EventArgs e)
        {
            // This handler acts only when a column keyed "patient" is activated. It opens that
            // row's patient document, clears the active cell, and selects the whole row instead.
            if (ugData.ActiveCell != null && ugData.ActiveCell.Column != null && ugData.ActiveCell.Column.Key == "patient")
            {
                long patientId = (long)ugData.ActiveCell.Row.Cells["patientid"].Value;

                // Patientendokument anzeigen
                PhrService.OpenPatientDocument(patientId, PatientSubviewChoice.Default);

                // ActiveCell aufheben
                ugData.ActiveCell.Refresh();
                ugData.ActiveCell = null;

                // ActiveRow selektieren
                if (ugData.ActiveRow != null)
                {
                    ugData.ActiveRow.Selected = true;
                }
            }
        }

        private void ugData_AfterRowActivate(object sender, EventArgs e)
        {
            // Keeps the ribbon state in step with the row the user moved to.
            EnableDisableePARibbon(hasSelectedEntry());
        }

        private void ugData_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {

        }

        private void ugData_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            try
            {
                // Editing is off, a click selects the whole row, and each cell is disabled further
                // below, so the grid works as a read-only list.
                e.Layout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
                e.Layout.Override.AllowRowSummaries = AllowRowSummaries.False;
                e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
                e.Layout.Override.ExpansionIndicator = ShowExpansionIndicator.Never;
                e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
                e.Layout.Override.MergedCellStyle = MergedCellStyle.OnlyWhenSorted;
                e.Layout.Override.MergedCellContentArea = MergedCellContentArea.VisibleRect;
                e.Layout.Override.RowSizingAutoMaxLines = 3;
                e.Layout.Override.RowSizing = RowSizing.AutoFree;
                e.Layout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(222, 231, 245);
                e.Layout.Override.SelectTypeCell = SelectType.Single;
                e.Layout.Override.SelectTypeRow = SelectType.Single;
                e.Layout.AutoFitStyle = AutoFitStyle.ExtendLastColumn;

                e.Layout.Bands[0].Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
                // The container and flag columns stay bound but hidden, because the code reads
                // them through cell values by key.
                e.Layout.Bands[0].Columns["container"].Hidden = true;
                e.Layout.Bands[0].Columns["isimported"].Hidden = true;
                e.Layout.Bands[0].Columns["isuploaded"].Hidden = true;

                e.Layout.Bands[0].Columns["ExportStatusToPrgMarker"].Header.Appearance.ImageHAlign = Infragistics.Win.HAlign.Center;
                e.Layout.Bands[0].Columns["ExportStatusToPrgMarker"].Header.Appearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
                e.Layout.Bands[0].Columns["ExportStatusToPrgMarker"].CellClickAction = CellClickAction.RowSelect;

                // Shows date and time to the second in day.month.year order.
                e.Layout.Bands[0].Columns["date"].Format = "dd.MM.yyyy HH:mm:ss";

                e.Layout.Bands[0].Columns["text"].Header.Caption = "Text";
                e.Layout.Bands[0].Columns["author"].Header.Caption = "Autor";
                e.Layout.Bands[0].Columns["entrytype"].Header.Caption = "Eintragstyp";
                e.Layout.Bands[0].Columns["date"].Header.Caption = "Datum";
                e.Layout.Bands[0].Columns["ExportStatusToPrgMarker"].Header.Caption = string.Empty;
                e.Layout.Bands[0].Columns["text"].MinWidth = 100;
                e.Layout.Bands[0].Columns["text"].MaxWidth = 800;
                e.Layout.Bands[0].Columns["author"].MinWidth = 100;
                e.Layout.Bands[0].Columns["author"].MaxWidth = 800;
                e.Layout.Bands[0].Columns["entrytype"].MinWidth = 100;
                e.Layout.Bands[0].Columns["entrytype"].MaxWidth = 100;
                e.Layout.Bands[0].Columns["date"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                e.Layout.Bands[0].Columns["date"].MinWidth = 100;
                e.Layout.Bands[0].Columns["date"].MaxWidth = 100;

                // The default sort is newest date first, then entry type ascending. Clicking a
                // header sorts by several columns (SortMulti).
                e.Layout.Bands[0].SortedColumns.Clear();
                e.Layout.Bands[0].SortedColumns.Add("date", true);
                e.Layout.Bands[0].SortedColumns.Add("entrytype", false);

                // Each column is sized to its visible rows and its cells are disabled.
                // AutoFitStyle is then switched to None.
                foreach (UltraGridColumn c in e.Layout.Bands[0].Columns)
                {
                    c.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                    c.CellActivation = Activation.Disabled;
                }

                e.Layout.AutoFitStyle = AutoFitStyle.None;

                // isimported takes precedence over isuploaded, and a row with neither flag gets no
                // icon. The values are compared as strings, so a bool true matches "True".
                foreach (UltraGridRow row in e.Layout.Rows)
                {
                    if (row.Cells["isimported"].Value.ToString() == "True")
                    {
                        row.Cells["ExportStatusToPrgMarker"].Appearance.Image = PhrHelper.ResizeBitmap((Bitmap)imageList1.Images["Prg_Imported"], 16, 16);
                    }
                    else if (row.Cells["isuploaded"].Value.ToString() == "True")
                    {
                        row.Cells["ExportStatusToPrgMarker"].Appearance.Image = PhrHelper.ResizeBitmap((Bitmap)imageList1.Images["Prg_Exported"], 16, 16);
                    }
                }
            }
            catch (Exception ex)
            {
                // Layout errors are only traced, so for example a missing column key leaves the
                // grid bound but partly styled instead of failing.
                Trace.WriteLine(ex.Message);
            }
        }

        private void ugData_InitializeRow(object sender, InitializeRowEventArgs e)
        {
        }

        private void ugData_Leave(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// A left double-click on a top-band row runs ShowDocument. ShowDocument works on the
        /// active row, not on the row found under the pointer.
        /// </summary>
        private void ugData_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                UltraGridRow row = GridHelper.GetRowAtPoint(ugData, e.Location);
                if (row != null)
                {
                    if (row.Band.Index == 0)
                    {
                        ShowDocument();
                    }
                }
            }
        }

        /// <summary>
        /// A right-click activates and selects the row under the pointer, so cmsContext_Opening and
        /// the chosen action see that row instead of the previous one.
        /// </summary>
        private void ugData_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // am Knoten orientiertes Kontext-Menu
                UltraGridRow row = GridHelper.GetRowAtPoint(ugData, e.Location);
                if (row != null)
                {
                    row.Selected = true;
                    ugData.ActiveRow = row;
                }
            }
        }

        /// <summary>
        /// Applies the same enable rules as EnableDisableePARibbon to the menu items. Upload stays
        /// enabled, and the print item is not touched here.
        /// </summary>
        private void cmsContext_Opening(object sender, CancelEventArgs e)
        {
            bool hasData = hasSelectedEntry();

            ePAEntry thisEntry = getSelectedEntry();

            //Menu
            tsmiCreateePA.Enabled = true;

            tsmiDownLoad.Enabled = hasData && thisEntry != null && thisEntry.PatientRecordEntryId == 0;
            tsmiShow.Enabled = hasData;
            tsmiDelete.Enabled = hasData && thisEntry != null && thisEntry.PatientRecordEntryId != 0
                    && (thisEntry.AccessType == ePAAccessType.PatientRecordEntryAvailableToBeExportedToCompany
                        || thisEntry.AccessType == ePAAccessType.NewReadyPatientRecordEntryExistsInCompany);
        }

        private void cmsContext_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Disabled items are ignored. Dispatch goes by item Name, so renaming a menu item in
            // InitializeComponent also requires changing the matching case here.
            if (e.ClickedItem.Enabled)
            {
                switch (e.ClickedItem.Name)
                {
                    case "tsmiDownLoad":
                        DownloadDocument();
                        break;
                    case "tsmiPrint":
                        PrintDocument();
                        break;
                    case "tsmiShow":
                        ShowDocument();
                        break;
                    case "tsmiCreateePA":
                        CreateePA();
                        break;
                    case "tsmiDelete":
                        DeleteePADocument();
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// Every font the text control adapts during PDF/A conversion becomes Arial, whatever the
        /// original font was.
        /// </summary>
        private void txHiddenControl_AdaptFont(object sender, TXTextControl.AdaptFontEventArgs e)
        {
            e.AdaptedFontName = "Arial";
        }

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the context menu and the image list. The
            // grid and the text control are released through the control's own disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UcePAGrid));
            this.ugData = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.cmsContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiCreateePA = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShow = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDownLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.txHiddenControl = new TXTextControl.TextControl();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).BeginInit();
            this.cmsContext.SuspendLayout();
            this.SuspendLayout();
            // 
            // ugData
            // 
            this.ugData.ContextMenuStrip = this.cmsContext;
            this.ugData.DisplayLayout.MaxColScrollRegions = 1;
            this.ugData.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugData.DisplayLayout.Override.TipStyleCell = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.ugData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugData.Location = new System.Drawing.Point(0, 0);
            this.ugData.Name = "ugData";
            this.ugData.Size = new System.Drawing.Size(584, 308);
            this.ugData.TabIndex = 16;
            this.ugData.AfterCellActivate += new System.EventHandler(this.ugData_AfterCellActivate);
            this.ugData.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugData_InitializeLayout);
            this.ugData.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugData_InitializeRow);
            this.ugData.AfterRowActivate += new System.EventHandler(this.ugData_AfterRowActivate);
            this.ugData.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.ugData_BeforeRowDeactivate);
            this.ugData.Leave += new System.EventHandler(this.ugData_Leave);
            this.ugData.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ugData_MouseDoubleClick);
            this.ugData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugData_MouseDown);
            this.ugData.Resize += new System.EventHandler(this.ugData_Resize);
            // 
            // cmsContext
            // 
            this.cmsContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCreateePA,
            this.tsmiShow,
            this.tsmiDownLoad,
            this.tsmiPrint,
            this.tsmiDelete});
            this.cmsContext.Name = "cmsInvoices";
            this.cmsContext.Size = new System.Drawing.Size(139, 114);
            this.cmsContext.Opening += new System.ComponentModel.CancelEventHandler(this.cmsContext_Opening);
            this.cmsContext.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.cmsContext_ItemClicked);
            // 
            // tsmiCreateePA
            // 
            this.tsmiCreateePA.Name = "tsmiCreateePA";
            this.tsmiCreateePA.Size = new System.Drawing.Size(138, 22);
            this.tsmiCreateePA.Text = "Hochladen";
            // 
            // tsmiShow
            // 
            this.tsmiShow.Name = "tsmiShow";
            this.tsmiShow.Size = new System.Drawing.Size(138, 22);
            this.tsmiShow.Text = "Anzeigen";
            // 
            // tsmiDownLoad
            // 
            this.tsmiDownLoad.Name = "tsmiDownLoad";
            this.tsmiDownLoad.Size = new System.Drawing.Size(138, 22);
            this.tsmiDownLoad.Text = "Runterladen";
            // 
            // tsmiPrint
            // 
            this.tsmiPrint.Name = "tsmiPrint";
            this.tsmiPrint.Size = new System.Drawing.Size(138, 22);
            this.tsmiPrint.Text = "Drucken";
            this.tsmiPrint.Visible = false;
            // 
            // txHiddenControl
            // 
            this.txHiddenControl.Font = new System.Drawing.Font("Arial", 10F);
            this.txHiddenControl.Location = new System.Drawing.Point(462, 243);
            this.txHiddenControl.Name = "txHiddenControl";
            this.txHiddenControl.Size = new System.Drawing.Size(93, 37);
            this.txHiddenControl.TabIndex = 17;
            this.txHiddenControl.AdaptFont += new TXTextControl.AdaptFontEventHandler(this.txHiddenControl_AdaptFont);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ArrowClosed");
            this.imageList1.Images.SetKeyName(1, "ArrowOpen");
            this.imageList1.Images.SetKeyName(2, "Clip");
            this.imageList1.Images.SetKeyName(3, "Documents");
            this.imageList1.Images.SetKeyName(4, "navigate_open");
            this.imageList1.Images.SetKeyName(5, "navigate_close");
            this.imageList1.Images.SetKeyName(6, "Logo_LifeSensor");
            this.imageList1.Images.SetKeyName(7, "Logo_Prg");
            this.imageList1.Images.SetKeyName(8, "Prg_Exporting");
            this.imageList1.Images.SetKeyName(9, "Prg_ExportFailed");
            this.imageList1.Images.SetKeyName(10, "Prg_Imported");
            this.imageList1.Images.SetKeyName(11, "Prg_Exported");
            this.imageList1.Images.SetKeyName(12, "Ls_Exported");
            this.imageList1.Images.SetKeyName(13, "Ls_Failed");
            this.imageList1.Images.SetKeyName(14, "Ls_Running");
            this.imageList1.Images.SetKeyName(15, "Ls_Sync");
            this.imageList1.Images.SetKeyName(16, "LS_NotExportable");
            this.imageList1.Images.SetKeyName(17, "Ls_UpdateRefused");
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new System.Drawing.Size(138, 22);
            this.tsmiDelete.Text = "Löschen";
            // 
            // UcePAGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ugData);
            this.Controls.Add(this.txHiddenControl);
            this.Name = "UcePAGrid";
            this.Size = new System.Drawing.Size(584, 308);
            ((System.ComponentModel.ISupportInitialize)(this.ugData)).EndInit();
            this.cmsContext.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
