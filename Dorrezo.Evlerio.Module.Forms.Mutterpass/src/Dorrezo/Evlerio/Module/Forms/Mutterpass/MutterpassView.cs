/*
 * Hosts a MutterpassControl that edits one MutterpassDocument, and stores that document through
 * the patient record and Mutterpass services. A save clears the child back references, inserts or
 * updates a patient record entry, updates the patient's CAVE text from the
 * AnamneseSchwangerschaftsrisikoInsgesamt flag, and then restores the back references. Closing by
 * command or during MDI shutdown asks whether to save. Saving raises DocumentationSaved and a
 * success callback, while declining deletes images without a DocId and raises
 * DocumentationCancelled. The class also builds a CDA XML export with image attachments and a PDF
 * print preview, patching the service XML so that xsi-prefixed attributes are declared. Ribbon
 * commands and shortcuts are bound in OnShowUI and released in OnHideUI, and the keyboard handlers
 * walk the control tree of the selected tab to move focus and to expand or collapse
 * ExpanderContainer sections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.DocumentView;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Services.Legacy.Contract.Mutterpass;   
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Module.Forms.Mutterpass.UI;
using Dorrezo.Communication.Data;
using Dorrezo.Evlerio.Module.Forms.Mutterpass.Shortcuts;
using Infragistics.Win.UltraWinToolbars;
using IMutterpassService = Dorrezo.Evlerio.Services.Legacy.Contract.Mutterpass.IMutterpassService;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    using Document = Dorrezo.Communication.Data.Document;
    /// <summary>
    /// Summary description for MutterpassView.
    /// </summary>
    public class MutterpassView : SubView
    {
        /// <summary>
        /// UpdateCAVE matches this text by substring, so any CAVE text that already contains it
        /// counts as already flagged.
        /// </summary>
        private const String RISK = "Risikoschwangerschaft";

        #region events
        /// <summary>
        /// Raised by OnDocumentationSaved after a successful save, either from the Save command or
        /// from a Yes answer in the close prompt. The args carry the documentation's detail id.
        /// </summary>
        public event EventHandler<MutterKindDocCallbackArgs> DocumentationSaved;

        /// <summary>
        /// Raised when the user declines to save in a close prompt, after images without a DocId
        /// have been deleted.
        /// </summary>
        public event EventHandler DocumentationCancelled;

        #endregion

        #region Constructor

        /// <summary>
        /// Runs only the designer setup. _MutterpassControl and _ShortcutManager stay null, so the
        /// command, UI and shortcut members need the document constructor.
        /// </summary>
        public MutterpassView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The control fills the view and the tab manager gets first focus. The shortcut manager is
        /// created for that control before InitShortcuts registers keys into it, because those
        /// registrations need an existing manager.
        /// </summary>
        public MutterpassView(MutterpassDocument pMutterpass)
            : this()
        {
            // A null document is rejected before any control is created, so the view never exists
            // without an editor.
            if (pMutterpass == null)
            {
                throw new ArgumentNullException("Mutterpass");
            }

            _MutterpassControl = new MutterpassControl(pMutterpass);

            AutoScroll = true;
            _MutterpassControl.Dock = DockStyle.Fill;
            Controls.Add(_MutterpassControl);
            _MutterpassControl.MainUC.TabManager.Focus();
            ActiveControl = _MutterpassControl.MainUC.TabManager;

           _ShortcutManager = new ShortcutManager(_MutterpassControl);

            InitShortcuts();
        }
        #endregion

        #region commands
        /// <summary>
        /// CloseForm(null) shows the Yes/No prompt. The view closes after No or after a successful
        /// save, and it stays open only when a save chosen with Yes fails.
        /// </summary>
        [ExecuteHandler("Formular.Mutterpass.Close")]
        private void OnCommandClose(object sender, CommandEventArgs e)
        {
            if (CloseForm(null))
                Close();
        }

        /// <summary>
        /// Rows are deleted in the control first. A stored documentation is saved at once so the
        /// deletion persists, while a new one without id keeps the change only in memory until a
        /// later save. The id from the save is discarded, no event is raised and the view stays
        /// open.
        /// </summary>
        [ExecuteHandler("Formular.Mutterpass.DeleteDetailRows")]
        private void OnCommandDeleteDetails(object sender, CommandEventArgs e)
        {
            _MutterpassControl.DeleteDetailRows();

            if (_MutterpassControl.Documentation.Id.HasValue)
            {
                long? id;
                //immediately save
                SaveDocumentation(out id);
            }
        }
        
        [ExecuteHandler("Formular.Mutterpass.ZoomFit")]
        private void OnCommandZoomFit(object sender, CommandEventArgs e)
        {
            _MutterpassControl.ZoomFit();
        }

        /// <summary>
        /// The preview is built from the in-memory documentation, so unsaved edits appear without
        /// anything being stored.
        /// </summary>
        [ExecuteHandler("Formular.Mutterpass.PrintPreview")]
        private void OnCommandPrintPreview(object sender, CommandEventArgs e)
        {
             ShowPrintPreview();
        }


        [ExecuteHandler("Formular.Mutterpass.ZoomIn")]
        private void OnCommandZoomIn(object sender, CommandEventArgs e)
        {
            _MutterpassControl.ZoomIn();
        }

        [ExecuteHandler("Formular.Mutterpass.ZoomRestore")]
        private void OnCommandZoomRestore(object sender, CommandEventArgs e)
        {
            _MutterpassControl.RestoreOriginalSize();
        }

        [ExecuteHandler("Formular.Mutterpass.ZoomOut")]
        private void OnCommandZoomOut(object sender, CommandEventArgs e)
        {
            _MutterpassControl.ZoomOut();
        }

        /// <summary>
        /// On success, the saved event and callback go out before the view is removed. id has a
        /// value on every true return, because both save branches assign it first. On failure the
        /// error has already been shown and the view keeps the edits.
        /// </summary>
        [ExecuteHandler("Formular.Mutterpass.Save")]
        private void OnCommandSave(object sender, CommandEventArgs e)
        {
            long? id;
            if (SaveDocumentation(out id))
            {
                OnDocumentationSaved(new MutterKindDocCallbackArgs(id.Value));
                Close();
            }
        }

        #endregion

        #region properties

        /// <summary>
        /// Removes this sub-view from the child window by its key and disposes the editor control.
        /// It shows no prompt, so callers go through CloseForm first when edits may need saving.
        /// </summary>
        public void Close()
        {
            Document.ChildWindow.RemoveSubView(Key);
            _MutterpassControl.Dispose();
        }

        /// <summary>
        /// long.Equals receives the boxed nullable id. A documentation without id boxes to null and
        /// never matches; otherwise the values are compared, so pId 42 against Id 42 gives true.
        /// </summary>
        public bool Contains(long pId)
        {
            return pId.Equals(_MutterpassControl.Documentation.Id);
        }

        /// <summary>
        /// A new documentation never matches, not even another new one. For view id 5, an argument
        /// with id 5 gives true. An argument without id gives false, because its default 0 differs
        /// and the HasValue comparison also fails.
        /// </summary>
        public bool Contains(MutterpassDocument pMutterpass)
        {
            //ohne id false zurück, für eine neue Dokumentation
            if (!_MutterpassControl.Documentation.Id.HasValue)
            {
                return false;
            }

            //gib ein Wahrheitswert zurück, ob das übergebene Dokument das selbe ist
            return _MutterpassControl.Documentation.Id.GetValueOrDefault()
                                      == pMutterpass.Id.GetValueOrDefault()
               && _MutterpassControl.Documentation.Id.HasValue == pMutterpass.Id.HasValue;
        }

        /// <summary>
        /// Stores the handler that OnDocumentationSaved and OnDocumentationCancelled notify.
        /// Passing null turns those callbacks off, but the events still fire.
        /// </summary>
        public void SetRecordEntryCallbackHandler(RecordEntryCallbackHandler handler)
        {
            _CallbackHandler = handler;
        }

        #endregion

        #region methods
        /// <summary>
        /// Calls the full overload with callLS false; the result and id follow that overload's
        /// rules.
        /// </summary>
        private Boolean SaveDocumentation(out long? id)
        {
            return SaveDocumentation(out id, false);
        }

        /// <summary>
        /// Returns true when the editor's documentation was stored; any exception is shown to the
        /// user and turned into false. The order is validate, stamp author and organisation fields,
        /// clear back references, call the services, then restore back references on both the
        /// success and the error path, so the in-memory graph is linked again either way.
        /// Documentation with an id updates its existing patient record entry; without an id a new
        /// entry is created and the returned detail id is written back, so the next save updates.
        /// </summary>
        private bool SaveDocumentation(out long? id, bool callLS)
        {
            MutterpassDocument documentation = _MutterpassControl.Documentation;

            // id starts null, so callers see no id when the save fails before one is assigned. A
            // failure after assignment still returns false with id set.
            id = null;
            Patient patient = null;


            if (documentation == null)
            {
                throw new ArgumentNullException("documentation");
            }

            try
            {
                //Eingabe validieren
                Validate();

                //Benutzer setzten
                SetUserData(documentation);

                //remove references
                DeleteMutterpassReference(documentation);

                IPatientManagementService patientService = ServiceManager.GetService<IPatientManagementService>();
                IPatientRecordService patientRecordService = ServiceManager.GetService<IPatientRecordService>();
                IUserManagementService userService = ServiceManager.GetService<IUserManagementService>();
                ICommunicationService communicationService = ServiceManager.GetService<ICommunicationService>();
                    
                if (patientRecordService != null || patientService != null)
                {
                    patient = patientRecordService.CurrentPatient;
                }

                // The service instance is disposed when the block ends. DocumentVersion is raised
                // by one before either path, so the stored entry carries the incremented version.
                using (IMutterpassService mutterpassService = Common.Services.ServiceManager.GetService<IMutterpassService>())
                {
                    //speichern
                    documentation.DocumentVersion += 1;
                    // Update path: the existing entry is looked up by the documentation id, used
                    // as detail id, together with its system entry type. The edited documentation
                    // replaces the entry's detail before UpdateMutterpass, and id keeps the
                    // existing value.
                    if (documentation.Id.HasValue)
                    {
                        Dorrezo.Evlerio.Beo.Phr.PatientRecordEntry prEntry
                              = patientRecordService.GetPatientRecordEntryByIdEntryDetail(
                                       documentation.Id.Value //IdEntryDetail
                                     , documentation.SystemEntryType //SystemEntryType
                                     , this);

                        prEntry.EntryDetail = documentation;
                        mutterpassService.UpdateMutterpass(prEntry);

                        id = documentation.Id;
                    }
                    else
                    {
                        // The insert path needs the user service for cost center and care
                        // provider. Without it the thrown exception becomes an error message and a
                        // false result in the catch block.
                        if (userService == null)
                        {
                            throw new ArgumentNullException("user service");
                        }
                        // The new entry takes its type from the system entry type, patient and
                        // user ids from the documentation, and the cost center currently selected
                        // for the user. ThirdPartyId is set to an empty string rather than left
                        // unset.
                        PatientRecordEntry prEntry = new PatientRecordEntry();
                        prEntry.EntryType = patientRecordService.GetEntryTypeBySystemEntryType(
                                                           documentation.SystemEntryType
                                                           , this);
                        prEntry.EntryDetail = documentation;
                        prEntry.PatientId = documentation.PatientId;
                        prEntry.ThirdPartyId = String.Empty;
                        prEntry.TimeInserted = DateTime.Now;
                        prEntry.UserId = documentation.DocumentingDoctorId;
                        prEntry.CostCenterId = userService.GetSelectedCostCenter().ID;
                        // Care provider and accounting mode are filled only when a care provider
                        // is selected; otherwise they keep the new entry's defaults.
                        if (userService.SelectedCareProvider != null)
                        {
                            prEntry.CareProviderId = userService.SelectedCareProvider.ID;
                            prEntry.AccountingMode = AccountingMode.None;
                        }

                        // Element 0 of the result is the new patient record entry id and element 1
                        // the detail id that becomes documentation.Id. For example, { 900, 77 }
                        // gives IdEntry 900 and Id 77, and the next save takes the update path
                        // with 77.
                        long[] ids = mutterpassService.SaveMutterpass(prEntry);
                        ////speichern beider Ids
                        prEntry.IdEntry = ids[0];
                        id = ids[1];

                        documentation.Id = id;
                    }
                }

                // CAVE handling runs only after the documentation was stored. UpdateCAVE edits the
                // patient's Cave object in memory, and CreateCave then stores it whenever one
                // exists, whether or not this save changed it.
                UpdateCAVE(documentation
                         , patient);

                if (patient.Cave != null)
                {
                    patientService.CreateCave(patient.Cave);
                }

                // Restores the links here on success and in the catch block on failure, as the
                // counterpart of DeleteMutterpassReference above.
                SetMutterpassReference(documentation);


                return true;
            }
            catch (Exception ex)
            {
                // A thread abort shows a fixed resource message instead of the exception text.
                // Both cases then restore back references and return false.
                if (ex is System.Threading.ThreadAbortException)
                {
                    MessageDialog.Show(this, SR.ThreadAborted_by_User);
                }
                else
                {
                    MessageDialog.ShowError(this, ex.Message);
                }

                SetMutterpassReference(documentation);

                return false;
            }
        }


        /// <summary>
        /// Author name and id come from the current user, and the author root is the organisation
        /// root with ".4" appended, so root "R" gives "R.4". Organisation id, name, street,
        /// postcode and city come from the user's first cost center, while CostCenterId comes from
        /// the cost center selected in the user service, so the two can name different cost
        /// centers. A user without cost centers makes CostCenters[0] throw, and SaveDocumentation
        /// reports that as a failed save.
        /// </summary>
        private static void SetUserData(MutterpassDocument pMutterpass)
        {
            pMutterpass.AuthorID_Root = World.Instance.CurrentUser.Organisation.RootOID + ".4";
            pMutterpass.AuthorID_Ext = World.Instance.CurrentUser.ID.ToString();
            pMutterpass.AuthorFirstName = World.Instance.CurrentUser.Name;
            pMutterpass.AuthorLastName = World.Instance.CurrentUser.LastName;
            pMutterpass.OrgID_Root = World.Instance.CurrentUser.Organisation.RootOID;
            pMutterpass.OrgID_Ext = ((CostCenterBase)World.Instance.CurrentUser.CostCenters[0]).Organisation.ID.ToString();
            pMutterpass.OrgName = ((CostCenterBase)World.Instance.CurrentUser.CostCenters[0]).Organisation.Name;
            pMutterpass.OrgAddress = ((CostCenterBase)World.Instance.CurrentUser.CostCenters[0]).Organisation.Street;
            pMutterpass.OrgPostalCode = ((CostCenterBase)World.Instance.CurrentUser.CostCenters[0]).Organisation.Postcode;
            pMutterpass.OrgCity = ((CostCenterBase)World.Instance.CurrentUser.CostCenters[0]).Organisation.City;
                
            pMutterpass.ProviderID_Root = World.Instance.CurrentUser.Organisation.RootOID;
            pMutterpass.ProviderID_Ext = World.Instance.CurrentUser.Organisation.ID.ToString();
            pMutterpass.CostCenterId = ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID;
        }

        /// <summary>
        /// Keeps the patient's CAVE text in line with the AnamneseSchwangerschaftsrisikoInsgesamt
        /// flag. A flag without value changes nothing. A true flag adds RISK once, creating a Cave
        /// with the patient id if none exists; a false flag removes RISK from an existing Cave and
        /// never creates one.
        /// </summary>
        private static void UpdateCAVE(
              MutterpassDocument pMutterpass
            , Patient pPatient)
        {
            if (pMutterpass.AnamneseAllgemeinInstance.AnamneseSchwangerschaftsrisikoInsgesamt.HasValue)
            {
                if (pMutterpass.AnamneseAllgemeinInstance.AnamneseSchwangerschaftsrisikoInsgesamt.Value)
                {
                    // The new Cave gets only the patient id; its Text is filled by the null check
                    // further down.
                    if (pPatient.Cave == null)
                    {
                        pPatient.Cave = new Cave();
                        pPatient.Cave.PatientID = pPatient.PatientID;
                    }
                    // Text that already contains RISK anywhere is left untouched, so repeated
                    // saves never add it twice. For example, "Penicillin" becomes "Penicillin;"
                    // followed by a newline and RISK, and an empty text becomes exactly RISK.
                    if (pPatient.Cave.Text != null && 0 > pPatient.Cave.Text.IndexOf(RISK))
                    {
                        if (String.Empty.Equals(pPatient.Cave.Text))
                        {
                            pPatient.Cave.Text = RISK;
                        }
                        else
                        {
                            pPatient.Cave.Text += ";" + Environment.NewLine + RISK;
                        }
                    }

                    // Covers both a Cave just created and one stored without text. The append
                    // branch above skips null text, so this check is what fills it.
                    if (pPatient.Cave.Text == null)
                    {
                        pPatient.Cave.Text = RISK;
                    }

                }
                else
                {
                    if (pPatient.Cave != null)
                    {
                        String res = pPatient.Cave.Text;
                        // The separator forms are removed first; removing RISK alone first would
                        // leave a dangling ";" and newline. When RISK sits at the end after
                        // another entry, the preceding ";" + newline is removed with it. Text is
                        // assumed non-null here.
                        res = res.Replace("Risikoschwangerschaft;" + Environment.NewLine, String.Empty);
                        res = res.Replace(";" + Environment.NewLine + RISK, String.Empty);
                        res = res.Replace(RISK, String.Empty);
                        // For example, "Penicillin;" plus newline plus RISK becomes "Penicillin",
                        // RISK plus ";" plus newline plus "Latex" becomes "Latex", and RISK alone
                        // becomes an empty string. The empty text is stored; the Cave itself
                        // stays.
                        pPatient.Cave.Text = res;
                    }
                }
            }
        }

        /// <summary>
        /// Builds an outbound document from the service's CDA XML and attaches the
        /// Cardiotokographie, Ultraschall and Gravidogramm images plus a Normkurven chart as child
        /// documents. pId is read only when ExtDocId is still 0, and it must then have a value.
        /// </summary>
        private Document CreateOutboundDocument(long? pId
       , MutterpassDocument pMutterpass
       , Patient pPatient)
        {
            XmlDocument document;

            using (IMutterpassService mpService = Common.Services.ServiceManager.GetService<IMutterpassService>())
            {
                document = mpService.GetCDA(pMutterpass);
            }

            Document fileDataEntry = new Document();
            fileDataEntry.Language = "de";
            fileDataEntry.Description = "Mutterpass von " + pPatient.FirstName + " " + pPatient.Name;
            fileDataEntry.FileName = "mutterpass.xml";
            fileDataEntry.Encoding = "UTF-8";

            fileDataEntry.TypeOther = "3.6";
            fileDataEntry.TypeOtherSystem = "2.16.840.1.113883.3.37.1.9.10.1";
            fileDataEntry.TypeVersion = "1.0.0";
            fileDataEntry.CreationDate = pMutterpass.DocumentationDate;
            fileDataEntry.ForceUpdate = true;

            fileDataEntry.Encoding = "UTF-8";

            fileDataEntry.Type = "motherpass";
            fileDataEntry.IDRoot = pMutterpass.P4MId;

            // ExtDocId 0 counts as unassigned. The given id is then written into the documentation
            // itself, so later exports reuse it. IDExtension is ExtPatientId + "." + ExtDocId, so
            // 12 and 345 give "12.345".
            if (pMutterpass.ExtDocId == 0)
            {
                pMutterpass.ExtDocId = pId.Value;
            }

            fileDataEntry.IDExtension = pMutterpass.ExtPatientId + "." + pMutterpass.ExtDocId;

            // The XML is patched as text. A type attribute directly after the value,
            // effectiveTime, numerator or denominator element name gets the xsi prefix, and so
            // does every schemaLocation. A root written exactly as an empty-namespace
            // ClinicalDocument is replaced by an XML declaration plus a root that declares the
            // urn:hl7-org:v3 default namespace and the xsi prefix, which the new prefixed
            // attributes need. ShowPrintPreview repeats the same steps, so a change to one must be
            // mirrored in the other.
            String xml = document.InnerXml;

            xml = xml.Replace("<value type=", "<value xsi:type=");
            xml = xml.Replace("<effectiveTime type=", "<effectiveTime xsi:type=");
            xml = xml.Replace("<numerator type=", "<numerator xsi:type=");
            xml = xml.Replace("<denominator type=", "<denominator xsi:type=");
            xml = xml.Replace("schemaLocation", "xsi:schemaLocation");
            xml = xml.Replace("<ClinicalDocument xmlns=\"\">", "<?xml version=\"1.0\" encoding=\"UTF-8\"?> <ClinicalDocument xmlns= \"urn:hl7-org:v3\" xmlns:sch=\"http://www.ascc.net/xml/schematron\" xmlns:mif=\"urn:hl7-org:v3/mif\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" >");

            // The patched text is stored as UTF-8 bytes, matching both its declaration and the
            // Encoding field.
            fileDataEntry.SetBinaryData(System.Text.Encoding.UTF8.GetBytes(xml));

            //Anhänge
            //CTG Bilder
            foreach (ImageWrapper w in pMutterpass.CardiotokographieImages)
            {
                Document imgDataEntry = new Document();
                imgDataEntry.CreationDate = pMutterpass.DocumentationDate;
                imgDataEntry.FileName = w.Name.LastIndexOf(".") != -1 ? w.Name : (w.Name + w.FileExtension);
                imgDataEntry.Description = "CTG";
                imgDataEntry.IDRoot = GetDocumentRootID(pMutterpass);
                imgDataEntry.IDExtension = w.Name;
                imgDataEntry.TypeOther = "1.2";
                imgDataEntry.TypeOtherSystem = "2.16.840.1.113883.3.37.1.9.10.1";
                imgDataEntry.TypeVersion = "1.0.0";
                imgDataEntry.ForceUpdate = true;

                imgDataEntry.SetBinaryData(ToByteArray(w.Image, w.GetImageFormat()));


                fileDataEntry.Children.Add(imgDataEntry);

            }

            //Ultrachall Bilder
            foreach (ImageWrapper w in pMutterpass.UltraschallImages)
            {
                Document imgDataEntry = new Document();
                imgDataEntry.CreationDate = pMutterpass.DocumentationDate;
                imgDataEntry.FileName = w.Name.LastIndexOf(".") != -1 ? w.Name : (w.Name + w.FileExtension);
                imgDataEntry.Description = "Ultraschall";
                imgDataEntry.IDRoot = GetDocumentRootID(pMutterpass);
                imgDataEntry.IDExtension = w.Name;
                imgDataEntry.TypeOther = "1.5.2";
                imgDataEntry.TypeOtherSystem = "2.16.840.1.113883.3.37.1.9.10.1";
                imgDataEntry.TypeVersion = "1.0.0";
                imgDataEntry.ForceUpdate = true;

                imgDataEntry.SetBinaryData(ToByteArray(w.Image, w.GetImageFormat()));

                fileDataEntry.Children.Add(imgDataEntry);

            }

            //Gravidogramm Bilder
            foreach (ImageWrapper w in pMutterpass.GravidogrammImages)
            {
                Document imgDataEntry = new Document();
                imgDataEntry.CreationDate = pMutterpass.DocumentationDate;
                imgDataEntry.FileName = w.Name.LastIndexOf(".") != -1 ? w.Name : (w.Name + w.FileExtension);
                imgDataEntry.Description = "Gravidogramm";
                imgDataEntry.IDRoot = GetDocumentRootID(pMutterpass);
                imgDataEntry.IDExtension = w.Name;
                imgDataEntry.TypeOther = "1.5.2";
                imgDataEntry.TypeOtherSystem = "2.16.840.1.113883.3.37.1.9.10.1";
                imgDataEntry.TypeVersion = "1.0.0";
                imgDataEntry.ForceUpdate = true;

                imgDataEntry.SetBinaryData(ToByteArray(w.Image, w.GetImageFormat()));

                fileDataEntry.Children.Add(imgDataEntry);

            }

            //Normkurven
            try
            {
                // MessWerte is the ATD list with the BPD values for "FetalerWachstumsverlaufALL"
                // appended, and the SSL values are held separately. The chart is encoded as JPEG
                // under the fixed name "Normkurven.jpg". An exception here drops only this
                // attachment; the XML and the image children above are still returned.
                NormkurvenUtility nku = new NormkurvenUtility();
                nku.MessWerte = nku.GetNormkurvenValuesATD(pMutterpass);
                nku.MessWerte.AddRange(
                       nku.GetNormkurvenValuesBPDinklVertOffset(pMutterpass, "FetalerWachstumsverlaufALL"));
                nku.SslMessWerte = nku.GetNormkurvenValuesSSL(pMutterpass);

                Document imgDataEntry = new Document();
                imgDataEntry.CreationDate = pMutterpass.DocumentationDate;
                imgDataEntry.FileName = "Normkurven.jpg";
                imgDataEntry.Description = "FetalerWachstumsverlauf";
                imgDataEntry.IDRoot = GetDocumentRootID(pMutterpass);
                imgDataEntry.IDExtension = "Normkurven.jpg";
                imgDataEntry.TypeOther = "1.2";
                imgDataEntry.TypeOtherSystem = "2.16.840.1.113883.3.37.1.9.10.1";
                imgDataEntry.TypeVersion = "1.0.0";
                imgDataEntry.ForceUpdate = true;

                imgDataEntry.SetBinaryData(ToByteArray(nku.CreateChart("FetalerWachstumsverlaufALL"), ImageFormat.Jpeg));

                fileDataEntry.Children.Add(imgDataEntry);

            }
            catch
            {
                //fehler bei der erstellung den chart ignorieren
            }

            return fileDataEntry;
        }

        /// <summary>
        /// restores backreferences
        /// </summary>
        private void SetMutterpassReference(MutterpassDocument pMutterpass)
        {
            foreach (UltraschallZwischenuntersuchung b in pMutterpass.UltraschallZwischenuntersuchungList)
            {
                b.SetBackReference(pMutterpass);
            }

            foreach (Cardiotokographie c in pMutterpass.CardiotokographieList)
            {
                c.SetBackReference(pMutterpass);
            }

            foreach (Gravidogramm g in pMutterpass.GravidogrammList)
            {
                g.SetBackReference(pMutterpass);
            }

            foreach (SerologieAntikoerper s in pMutterpass.SerologieAntikoerperList)
            {
                s.SetBackReference(pMutterpass);
            }

            foreach (SerologieRoeteln s in pMutterpass.SerologieRoetelnList)
            {
                s.SetBackReference(pMutterpass);
            }

            foreach (SerologieErsttrimester s in pMutterpass.SerologieErsttrimesterList)
            {
                s.SetBackReference(pMutterpass);
            }

            foreach (SerologieHIV s in pMutterpass.SerologieHivList)
            {
                s.SetBackReference(pMutterpass);
            }
            foreach (SerologieToxoplasmose s in pMutterpass.SerologieToxoplasmoseList)
            {
                s.SetBackReference(pMutterpass);
            }
            foreach (SerologieHepatitis s in pMutterpass.SerologieHepatitisList)
            {
                s.SetBackReference(pMutterpass);
            }
            foreach (SerologieChlamydia s in pMutterpass.SerologieChlamydiaList)
            {
                s.SetBackReference(pMutterpass);
            }

            foreach (EpikriseAngabenZumKind e in pMutterpass.EpikriseAngabenZumKindList)
            {
                e.SetBackReference(pMutterpass);
            }

            pMutterpass.UltraschallS1Instance.SetBackReference(pMutterpass);
            pMutterpass.UltraschallS2Instance.SetBackReference(pMutterpass);
            pMutterpass.UltraschallS3Instance.SetBackReference(pMutterpass);
            pMutterpass.EpikriseSchwangerschaftInstance.SetBackReference(pMutterpass);
            pMutterpass.AnamneseAllgemeinInstance.SetBackReference(pMutterpass);
            pMutterpass.AnamneseBeratungInstance.SetBackReference(pMutterpass);
            pMutterpass.AnamneseSozialInstance.SetBackReference(pMutterpass);
            pMutterpass.SerologieBlutgruppeInstance.SetBackReference(pMutterpass);

            foreach (Besonderheiten b in pMutterpass.BesonderheitenList)
            {
                b.SetBackReference(pMutterpass);
            }


            foreach (VorausgegangeneSchwangerschaft v in pMutterpass.VorausgegangeneSchwangerschaftList)
            {
                foreach (VorausgegangeneSchwangerschaftKind vk in v.VorausgegangeneSchwangerschaftKindList)
                {
                    vk.SetBackReference(v);
                }
            }
        }

        /// <summary>
        /// removes backreferences
        /// </summary>
        private void DeleteMutterpassReference(MutterpassDocument pMutterpass)
        {
            foreach (UltraschallZwischenuntersuchung b in pMutterpass.UltraschallZwischenuntersuchungList)
            {
                b.SetBackReference(null);
            }

            foreach (Cardiotokographie c in pMutterpass.CardiotokographieList)
            {
                c.SetBackReference(null);
            }

            foreach (Gravidogramm g in pMutterpass.GravidogrammList)
            {
                g.SetBackReference(null);
            }

            foreach (SerologieAntikoerper s in pMutterpass.SerologieAntikoerperList)
            {
                s.SetBackReference(null);
            }

            foreach (SerologieRoeteln s in pMutterpass.SerologieRoetelnList)
            {
                s.SetBackReference(null);
            }

            foreach (SerologieErsttrimester s in pMutterpass.SerologieErsttrimesterList)
            {
                s.SetBackReference(null);
            }

            foreach (SerologieHIV s in pMutterpass.SerologieHivList)
            {
                s.SetBackReference(null);
            }
            foreach (SerologieToxoplasmose s in pMutterpass.SerologieToxoplasmoseList)
            {
                s.SetBackReference(null);
            }
            foreach (SerologieHepatitis s in pMutterpass.SerologieHepatitisList)
            {
                s.SetBackReference(null);
            }
            foreach (SerologieChlamydia s in pMutterpass.SerologieChlamydiaList)
            {
                s.SetBackReference(null);
            }

            foreach (EpikriseAngabenZumKind e in pMutterpass.EpikriseAngabenZumKindList)
            {
                e.SetBackReference(null);
            }

            pMutterpass.UltraschallS1Instance.SetBackReference(null);
            pMutterpass.UltraschallS2Instance.SetBackReference(null);
            pMutterpass.UltraschallS3Instance.SetBackReference(null);
            pMutterpass.EpikriseSchwangerschaftInstance.SetBackReference(null);
            pMutterpass.AnamneseAllgemeinInstance.SetBackReference(null);
            pMutterpass.AnamneseBeratungInstance.SetBackReference(null);
            pMutterpass.AnamneseSozialInstance.SetBackReference(null);
            pMutterpass.SerologieBlutgruppeInstance.SetBackReference(null);

            foreach (Besonderheiten b in pMutterpass.BesonderheitenList)
            {
                b.SetBackReference(null);
            }


            foreach (VorausgegangeneSchwangerschaft v in pMutterpass.VorausgegangeneSchwangerschaftList)
            {
                foreach (VorausgegangeneSchwangerschaftKind vk in v.VorausgegangeneSchwangerschaftKindList)
                {
                    vk.SetBackReference(null);
                }
            }
        }

        /// <summary>
        /// Renders the current documentation as a PDF through Client.Services.IMutterpassService,
        /// which is a different interface from the legacy contract used for saving and export. The
        /// CDA text gets the same patches as in CreateOutboundDocument before LoadXml, which would
        /// reject the xsi-prefixed attributes if the root left xsi undeclared.
        /// </summary>
        private void ShowPrintPreview()
        {
            Client.Services.IMutterpassService mpService = Client.Services.ServiceManager.GetService<Client.Services.IMutterpassService>();
            string xmlFile = mpService.GetCDA(_MutterpassControl.Documentation, this).InnerXml;

            xmlFile = xmlFile.Replace("<value type=", "<value xsi:type=");
            xmlFile = xmlFile.Replace("<effectiveTime type=", "<effectiveTime xsi:type=");
            xmlFile = xmlFile.Replace("<numerator type=", "<numerator xsi:type=");
            xmlFile = xmlFile.Replace("<denominator type=", "<denominator xsi:type=");
            xmlFile = xmlFile.Replace("schemaLocation", "xsi:schemaLocation");
            xmlFile = xmlFile.Replace("<ClinicalDocument xmlns=\"\">", "<?xml version=\"1.0\" encoding=\"UTF-8\"?> <ClinicalDocument xmlns= \"urn:hl7-org:v3\" xmlns:sch=\"http://www.ascc.net/xml/schematron\" xmlns:mif=\"urn:hl7-org:v3/mif\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" >");

            XmlDocument doc = new XmlDocument();
            // With no XmlResolver, external DTDs or entities referenced in the text are not
            // fetched while loading.
            doc.XmlResolver = null;
            doc.LoadXml(xmlFile);

            PdfPrintUtility printUtility = new PdfPrintUtility();
            printUtility.CreateMutterpassDocumentationPdf(_MutterpassControl.Documentation, doc);
        }


        /// <summary>
        /// Root id for attachments: organisation root, then ".1.", then the external patient id, a
        /// dot and the document id. Root "R", patient 12 and document 345 give "R.1.12.345".
        /// </summary>
        private string GetDocumentRootID(MutterpassDocument pMutterpass)
        {
            return World.Instance.CurrentUser.Organisation.RootOID + ".1." + pMutterpass.ExtPatientId + "." +
                   pMutterpass.ExtDocId;
        }

        /// <summary>
        /// Encodes the image into a memory stream in the given format and returns that stream's
        /// bytes. The stream is disposed, the image is not.
        /// </summary>
        private static byte[] ToByteArray(Image pImage, ImageFormat pFormat)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                pImage.Save(ms, pFormat);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Deletes on the server every image in the three image lists that has no DocId,
        /// identifying it by its name. CloseForm calls this when the user declines to save. One try
        /// covers all lists, so the first failing deletion stops the rest and its message is shown.
        /// </summary>
        private void DeleteOrphanedImages()
        {
            MutterpassDocument doc = _MutterpassControl.Documentation;

            try
            {
                using (IMutterpassService service = Common.Services.ServiceManager.GetService<IMutterpassService>())
                {

                    foreach (var item in doc.GravidogrammImages)
                    {
                        if (!item.DocId.HasValue)
                        {
                            service.DeleteImage(item.Name);
                        }
                    }
                    foreach (var item in doc.CardiotokographieImages)
                    {
                        if (!item.DocId.HasValue)
                        {
                            service.DeleteImage(item.Name);
                        }
                    }
                    foreach (var item in doc.UltraschallImages)
                    {
                        if (!item.DocId.HasValue)
                        {
                            service.DeleteImage(item.Name);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(this, ex.Message);
            }
        }

        /// <summary>
        /// e is null when closing by command, and only then is a Yes/No prompt shown; during MDI
        /// shutdown a Yes/No/Cancel prompt is shown. Other close reasons prompt nothing. On a
        /// successful save the caller handles closing and only the callback is raised. Only the
        /// close command reads the result: false, after a failed save, keeps the view open.
        /// </summary>
        private bool CloseForm(FormClosingEventArgs e)
        {
            // The prompt text carries the patient's first and last name from the documentation.
            String message = string.Format(SR.SaveMessage, 
                _MutterpassControl.Documentation.PatientFirstName + " " + _MutterpassControl.Documentation.PatientLastName);

            // MDI shutdown branch. Yes saves, No discards and raises the cancelled event, and
            // Cancel or a failed save stops closing through e.Cancel.
            if (e != null && e.CloseReason == CloseReason.MdiFormClosing)
            {
                DialogResult result = MessageDialog.YesNoCancel(this, message, MessageBoxDefaultButton.Button1);

                switch (result)
                {
                    case DialogResult.Yes:
                        Validate();
                        long? patientId;
                        if (SaveDocumentation(out patientId))
                        {
                            OnDocumentationSaved(new MutterKindDocCallbackArgs(
                                                               patientId.Value));
                            //das schließen erledigt der Aufrufer, wenn die Daten noch benötigt werden, lediglich subview entfernen
                            return true;
                        }
                        break;
                    // No leaves e.Cancel unset, so shutdown continues after the images without a
                    // DocId are deleted.
                    case DialogResult.No:
                        DeleteOrphanedImages();
                        OnDocumentationCancelled(EventArgs.Empty);
                        return true;
                }

                // Reached on Cancel or a failed save: closing is stopped.
                if(e != null) e.Cancel = true;
            }
            else if (e == null)
            {
                // Close-command branch. A failed save after Yes returns false and the command
                // keeps the view open. No deletes images without a DocId, raises the cancelled
                // event and reaches the final true.
                DialogResult result = MessageDialog.YesNo(this, message, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.Yes)
                {
                    Validate();
                    long? patientId;
                    if (SaveDocumentation(out patientId))
                    {
                        OnDocumentationSaved(new MutterKindDocCallbackArgs(
                                                               patientId.Value));
                        //das schließen erledigt der Aufrufer, wenn die Daten noch benötigt werden, lediglich subview entfernen
                        return true;
                    }

                    return false;
                }
                DeleteOrphanedImages();
                if (e != null) e.Cancel = true;
                OnDocumentationCancelled(EventArgs.Empty);
            }
            return true;
        }

        #endregion

        #region overrides

        /// <summary>
        /// Returns an empty map; the ribbon commands are bound in OnShowUI.
        /// </summary>
        protected override IDictionary<string, CommandEventHandler> OnRegisterHandlers()
        {
            return new Dictionary<string, CommandEventHandler>();
        }

        /// <summary>
        /// The base handler runs first, then CloseForm. Its boolean result is ignored here, so only
        /// e.Cancel decides whether closing goes on.
        /// </summary>
        protected override void OnClosing(FormClosingEventArgs e)
        {
            base.OnClosing(e);
            CloseForm(e);
        }

        /// <summary>
        /// The callback handler, if set, gets a success result with the detail id and the
        /// MotherpassRecordEntry type before event subscribers run.
        /// </summary>
        protected virtual void OnDocumentationSaved(MutterKindDocCallbackArgs args)
        {
            if (_CallbackHandler != null)
            {
                _CallbackHandler.SendCallback(ServiceCallResult.Succeded, args.Id, SystemEntryType.MotherpassRecordEntry);
            }

            if (DocumentationSaved != null)
            {
                DocumentationSaved(this, args);
            }
        }

        /// <summary>
        /// The callback gets a cancelled result without an id, then the DocumentationCancelled
        /// subscribers run.
        /// </summary>
        protected virtual void OnDocumentationCancelled(EventArgs args)
        {
            if (_CallbackHandler != null)
            {
                _CallbackHandler.SendCallback(ServiceCallResult.Canceled);
            }

            if (DocumentationCancelled != null)
            {
                DocumentationCancelled(this, args);
            }
        }

        /// <summary>
        /// Each time the view is shown, the save, close, print and delete-details ribbon entries
        /// are bound to this view's handlers. Printing is enabled, the print menu switches to
        /// segmented mode and the shortcuts are registered globally. OnHideUI undoes the enabling,
        /// tooltip, menu mode and shortcut registration.
        /// </summary>
        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);
            ApplicationCommand saveCommand = _UIService["Fachbereich.MP.Save"];
            saveCommand.CommandHandler = OnCommandSave;

            UIButton saveButton = _UIService.GetButton("ribbon.save");
            saveButton.LinkedCommand = saveCommand;

            ApplicationCommand closeCommand = _UIService["Fachbereich.MP.Close"];
            closeCommand.CommandHandler = OnCommandClose;

            UIButton cancelButton = _UIService.GetButton("ribbon.cancel");
            cancelButton.LinkedCommand = closeCommand;

            //bind Command and activate printing
            ApplicationCommand printCommand = _UIService.BindCommand("ribbon.print", "CPV.Print", OnCommandPrintPreview);
            printCommand.Enabled = true;


            // for segmented buttons CommandHandler has to be bound to ribbon.print
            UIPopupMenu printMenu = _UIService.GetMenu("ribbon.print", "ribbon.defaultgroup");
            printMenu.SegmentedMode = DropDownArrowStyle.Segmented;

            //bind Command And Handler for delete_details_button
            ApplicationCommand removeDetailsCommand = _UIService["Fachbereich.MP.DeleteDetailRows"];
            removeDetailsCommand.CommandHandler = OnCommandDeleteDetails;

            UIButton removeDetailsButton = _UIService.GetButton("ribbon.centralprint.removedocument");
            removeDetailsButton.LinkedCommand = removeDetailsCommand;

            //check accessibility for delete button            
            _MutterpassControl.CheckDeleteButtonAccessibility();

            //change tooltip
            UIButton removeDetailsBtn = _UIService.GetButton("ribbon.centralprint.removedocument");
            // The shortcut hint is appended on every show and stripped again in OnHideUI, so show
            // and hide must stay paired.
            removeDetailsBtn.DefaultTooltip = removeDetailsBtn.DefaultTooltip + " (Umschalt+Entf)";

            _ShortcutManager.AddModuleToGlobalShortcutManager();

            ActiveControl = _MutterpassControl.MainUC.TabManager;
        }

        /// <summary>
        /// Disables printing and the delete-details command, restores the tooltip and print menu
        /// mode, commits pending input with Validate, and unregisters the shortcuts.
        /// </summary>
        protected override void OnHideUI(EventArgs e)
        {
            base.OnHideUI(e);
            _UIService["CPV.Print"].Enabled = false;
            _UIService.GetButton("ribbon.centralprint.removedocument").LinkedCommand.Enabled = false;
            var removeDetailsBtn = _UIService.GetButton("ribbon.centralprint.removedocument");
            String removeDetailsButtonTooltip = removeDetailsBtn.DefaultTooltip;
            if (removeDetailsButtonTooltip.Contains(" (Umschalt+Entf)"))
            {
                // The suffix is cut by length from the end, so "Delete (Umschalt+Entf)" becomes
                // "Delete". This relies on the suffix being last, which is where OnShowUI puts it.
                int length = removeDetailsButtonTooltip.Length - (" (Umschalt+Entf)").Length;
                removeDetailsButtonTooltip = removeDetailsButtonTooltip.Substring(0, length);
                _UIService.GetButton("ribbon.centralprint.removedocument").DefaultTooltip = removeDetailsButtonTooltip;
            }

            _UIService.GetMenu("ribbon.print", "ribbon.defaultgroup").SegmentedMode = DropDownArrowStyle.None;


            Validate();

            _ShortcutManager.RemoveModuleFromGlobalShortcutManager();
        }

        #endregion

        #region collapsing

        /// <summary>
        /// Several bindings share the name "Cmds.Mutterpass.MoveIntoTab" and differ only in key,
        /// handler and predicate. The numpad Add and Subtract keys and the main-keyboard plus and
        /// minus keys lead to the same handlers.
        /// </summary>
        private void InitShortcuts()
        {
            _ShortcutManager.RegisterShortcut("Cmds.Mutterpass.MoveIntoTab",
                                                            Keys.Tab,
                                                            MoveInto,
                                                            MoveIntoCanExecute);

            _ShortcutManager.RegisterShortcut("Cmds.Mutterpass.MoveIntoTab",
                                                           Keys.Up,
                                                           MoveToPrevious,
                                                           MoveToPreviousCanExecute);

            _ShortcutManager.RegisterShortcut("Cmds.Mutterpass.MoveIntoTab",
                                                            Keys.Down,
                                                            MoveToNext,
                                                            MoveToNextCanExecute);

            // Back | LButton sets the same key-code bits as Keys.Tab (8 | 1 = 9), so this binding
            // is Ctrl+Alt+Tab and the next one is Ctrl+Alt+Shift+Tab.
            _ShortcutManager.RegisterShortcut("Cmds.Mutterpass.MoveIntoTab",
                                                            Keys.Control | Keys.Alt |
                                                            Keys.Back | Keys.LButton,
                                                            NavigateSectionsForward,
                                                           NavigateSectionsForwardCanExecute);

            _ShortcutManager.RegisterShortcut("Cmds.Mutterpass.MoveIntoTab",
                                                            Keys.Control | Keys.Alt |
                                                            Keys.Back | Keys.Shift |
                                                            Keys.LButton,
                                                            NavigateSectionsBackward,
                                                            NavigateSectionsBackwardCanExecute);

            _ShortcutManager.RegisterShortcut("Cmds.Mutterpass.ExpandContainer",
                                                            Keys.Add,
                                                            ExpandContainer, true);

            _ShortcutManager.RegisterShortcut("Cmds.Mutterpass.ContractContainer",
                                                            Keys.Subtract,
                                                            ContractContainer, true);

            _ShortcutManager.RegisterShortcut("Cmds.Mutterpass.ExpandContainer",
                                                           Keys.Oemplus,
                                                           ExpandContainer, true);

            _ShortcutManager.RegisterShortcut("Cmds.Mutterpass.ContractContainer",
                                                           Keys.OemMinus,
                                                           ContractContainer, true);

            _ShortcutManager.RegisterShortcut("Cmds.Mutterpass.ExpandAllContainers",
                                                            Keys.Control | Keys.Oemplus,
                                                            ExpandAllContainers);

            _ShortcutManager.RegisterShortcut("Cmds.Mutterpass.ContractAllContainers",
                                                            Keys.Control | Keys.OemMinus,
                                                            ContractAllContainers);

            _ShortcutManager.RegisterShortcut("Cmds.Mutterpass.ExpandAllContainers",
                                                            Keys.Control | Keys.Add,
                                                            ExpandAllContainers);

            _ShortcutManager.RegisterShortcut("Cmds.Mutterpass.ContractAllContainers",
                                                            Keys.Control | Keys.Subtract,
                                                            ContractAllContainers);
        }


        /// <summary>
        /// Focuses the control with the lowest TabIndex among those DrillDown collects from the
        /// selected tab page. The start value 9999 excludes indexes at or above it, and because the
        /// comparison is strict the first control collected wins a tie. TabIndex values 4, 1, 1
        /// pick the first control with 1. The tab page itself is collected too and competes with
        /// its children.
        /// </summary>
        private void MoveInto(object sender, EventArgs e)
        {
            TabPage tabPage = _MutterpassControl.MainUC.TabManager.SelectedTab;
            if (tabPage != null && tabPage.Controls.Count > 0)
            {
                List<Control> controllist = new List<Control>();
                DrillDown(tabPage, controllist);

                int pos = 9999;
                Control control = null;
                //Ermittle jeweils die nächste Focussierungsstelle
                foreach (Control ctl in controllist)
                {
                    if(pos > ctl.TabIndex)
                    {
                        control = ctl;
                        pos = ctl.TabIndex;
                    }
                }

                if (control != null)
                {
                    ActiveControl = control;                       
                }
            }
        }

        /// <summary>
        /// Tab moves into the page only while the selected tab page itself has focus.
        /// </summary>
        private bool MoveIntoCanExecute()
        {
            return _MutterpassControl.MainUC.TabManager.SelectedTab.Focused;
        }

        /// <summary>
        /// Finds the focused control under ActiveControl. Focus in the patient header moves to the
        /// tab manager, focus in the tab control moves to the sub-view tab of the active child
        /// window, and when nothing collected is focused the main user control gets focus.
        /// DrillDown stops at each ExpanderContainer, so focus inside an expander counts as nothing
        /// focused unless the container itself holds it.
        /// </summary>
        private void NavigateSectionsForward(object sender, EventArgs e)
        {
            Control ctl = null;
            List<Control> controllist = new List<Control>();
            DrillDown(ActiveControl, controllist);
            foreach (Control c in controllist)
            {
                if(c.Focused)
                {
                    ctl = c;
                    break;
                }
            }

            if(ctl != null)
            {    
                ControlType controlType = IsAncestor(ctl);
                if(controlType == ControlType.PatientHeaderUC)
                {
                    TabControl tabMgmt = _MutterpassControl.MainUC.TabManager;
                    ActiveControl = tabMgmt;
                }
                else if(controlType == ControlType.TabControl)  // tabPage is active
                {
                    LayoutManager.ActiveChildWindow.FocusSubViewTab();
                }
            }
            else
            {
                _MutterpassControl.MainUC.Focus();
                ActiveControl = _MutterpassControl.MainUC;
            }
        }

        /// <summary>
        /// recursively checks the ancestor controls and returns the appropriate enum value
        /// </summary>
        private ControlType IsAncestor(Control control)
        {
            // Walks up the parent chain to the control whose parent is a MutterpassUC and
            // classifies it by type. Any other direct child of MutterpassUC gives OutsideView, as
            // does a chain that ends without one.
            if(control.Parent is MutterpassUC)
            {
                if(control is PatientHeaderUC)
                {
                    return ControlType.PatientHeaderUC;
                }
                
                if(control is TabControl)
                {
                    return ControlType.TabControl;
                }
            }
            else if(control.Parent != null)
            {
                return IsAncestor(control.Parent);
            }
               
            return ControlType.OutsideView;
        }

        private bool NavigateSectionsForwardCanExecute()
        {
            return true;
        }

        /// <summary>
        /// Reverse direction: header focus moves to the sub-view tab, tab control focus moves to a
        /// fixed child of the patient header, and with nothing focused the tab manager becomes
        /// active.
        /// </summary>
        private void NavigateSectionsBackward(object sender, EventArgs e)
        {
            Control ctl = null;
            List<Control> controllist = new List<Control>();
            DrillDown(ActiveControl, controllist);
            foreach (Control c in controllist)
            {
                if (c.Focused)
                {
                    ctl = c;
                    break;
                }
            }
            if(ctl != null)
            {
                ControlType controlType = IsAncestor(ctl);
                if(controlType == ControlType.PatientHeaderUC) // move to subview tab
                {
                    LayoutManager.ActiveChildWindow.FocusSubViewTab();
                }
                
                else if(controlType == ControlType.TabControl) // move to AC checkbox
                {
                    _MutterpassControl.MainUC.PatientHeader.Controls[15].Focus();
                    ActiveControl = _MutterpassControl.MainUC.PatientHeader;
                }
            }
            else
            {
                ActiveControl = _MutterpassControl.MainUC.TabManager;
            }
        }

        private bool NavigateSectionsBackwardCanExecute()
        {
            return true;
        }

        /// <summary>
        /// Collects the outermost ExpanderContainers of the selected page in control order and
        /// finds the first one that holds focus itself. When that one is not first in the list, the
        /// entry at that index becomes ActiveControl. MoveToPreviousCanExecute returns false in
        /// every case.
        /// </summary>
        private void MoveToPrevious(object sender, EventArgs e)
        {
            TabPage tabPage = _MutterpassControl.MainUC.TabManager.SelectedTab;
            if (tabPage != null && tabPage.Controls.Count > 0)
            {
                List<ExpanderContainer> controllist = new List<ExpanderContainer>();
                GetExpanderContainer(tabPage, controllist);
                int index = -1;

                for (int i = 0; i < controllist.Count; i++)
                {
                    if(controllist[i].Focused)
                    {
                        index = i;
                        break;
                    }
                }

                if (index > -1)
                {
                   if (index > 0)
                   {
                       ActiveControl = controllist[index];
                   }
                }
            }
        }

        private bool MoveToPreviousCanExecute()
        {
            return false;
        }

        /// <summary>
        /// Works like MoveToPrevious, but acts only when the focused expander is not the last
        /// entry; it then focuses and activates the entry at the index found. MoveToNextCanExecute
        /// returns false in every case.
        /// </summary>
        private void MoveToNext(object sender, EventArgs e)
        {
            TabPage tabPage = _MutterpassControl.MainUC.TabManager.SelectedTab;
            if (tabPage != null && tabPage.Controls.Count > 0)
            {
                List<ExpanderContainer> controllist = new List<ExpanderContainer>();
                GetExpanderContainer(tabPage, controllist);
                int index = -1;

                for (int i = 0; i < controllist.Count; i++)
                {
                    if (controllist[i].Focused)
                    {
                        index = i;
                        break;
                    }
                }

                if (index > -1)
                {
                    if(index < controllist.Count - 1)
                    {
                        controllist[index].Focus();
                        ActiveControl = controllist[index];
                    }
                }
            }
        }

        private bool MoveToNextCanExecute()
        {
            return false;
        }

        /// <summary>
        /// Expands only an ExpanderContainer that itself has focus. Focus on a control inside the
        /// expander finds nothing, and a null selected tab gives an empty list.
        /// </summary>
        private void ExpandContainer(object sender, EventArgs e)
        {
            TabPage tabPage = _MutterpassControl.MainUC.TabManager.SelectedTab;
            List<Control> controllist = new List<Control>();
            DrillDown(tabPage, controllist);

            foreach (Control c in controllist)
            {
                if (c is ExpanderContainer)
                {
                    if(c.Focused)
                    {
                        ((ExpanderContainer) c).Expanded = true;
                    }
                }
            }
        }

        /// <summary>
        /// Collapse counterpart of ExpandContainer, with the same focus rule.
        /// </summary>
        private void ContractContainer(object sender, EventArgs e)
        {
            TabPage tabPage = _MutterpassControl.MainUC.TabManager.SelectedTab;
            List<Control> controllist = new List<Control>();
            DrillDown(tabPage, controllist);

            foreach (Control c in controllist)
            {
                if (c is ExpanderContainer)
                {
                    if(c.Focused)
                    {
                        ((ExpanderContainer)c).Expanded = false;
                    }
                }
            }
        }

        /// <summary>
        /// SuspendLayout and ResumeLayout wrap the change so the page lays out once after all
        /// containers changed, not after each one.
        /// </summary>
        private void ExpandAllContainers(object sender, EventArgs e)
        {
            SuspendLayout();
            SwitchContainerExpansions(true);
            ResumeLayout();
        }

        private void ContractAllContainers(object sender, EventArgs e)
        {
            SuspendLayout();
            SwitchContainerExpansions(false);
            ResumeLayout();
        }


        #region privates

        /// <summary>
        /// Sets every ExpanderContainer that DrillDown finds on the selected page. DrillDown stops
        /// at each expander, so containers nested inside another expander keep their state.
        /// </summary>
        private void SwitchContainerExpansions(bool expand)
        {
            TabPage tabPage = _MutterpassControl.MainUC.TabManager.SelectedTab;
            if (tabPage != null && tabPage.Controls.Count > 0)
            {
                List<Control> controllist = new List<Control>();
                DrillDown(tabPage, controllist);

                foreach (Control ctl in controllist)
                {
                    if (ctl is ExpanderContainer)
                    {
                        ((ExpanderContainer)ctl).Expanded = expand;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Collects controls children-first. An ExpanderContainer is added without its children, a
        /// control with children is added after all its descendants whether focusable or not, and a
        /// leaf is added only when CanFocus is true; null adds nothing. A page P holding a
        /// focusable TextBox T and then an expander E gives [T, E, P].
        /// </summary>
        private void DrillDown(Control control, List<Control> bagOfGoodies)
        {
            if (control == null) return;
            if (control is ExpanderContainer)
            {
                bagOfGoodies.Add(control);
                return;
            }
            if (control.HasChildren)
            {
                foreach (Control c in control.Controls)
                {
                    DrillDown(c, bagOfGoodies);
                }
                bagOfGoodies.Add(control);
                return;
            }
            if (control.CanFocus)
            {
                bagOfGoodies.Add(control);
            }
        }

        /// <summary>
        /// Collects only the outermost ExpanderContainers, in child order, and no other controls.
        /// Unlike DrillDown it has no null check, so callers pass a non-null page.
        /// </summary>
        private void GetExpanderContainer(Control control, List<ExpanderContainer> bagOfGoodies)
        {
            if (control is ExpanderContainer)
            {
                bagOfGoodies.Add(control as ExpanderContainer);
                return;
            }
            if (control.HasChildren)
            {
                foreach (Control c in control.Controls)
                {
                    GetExpanderContainer(c, bagOfGoodies);
                }
            }
            else
            {
                return;
            }
        }

       

        #endregion



        #region IDispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, as when Dispose is called
            // directly; base disposal runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // MutterpassView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Name = "MutterpassView";
            this.Size = new System.Drawing.Size(790, 600);
            this.ResumeLayout(false);

        }

        #endregion

        #region fields

        /// <summary>
        /// The hosted editor. It holds the documentation that the commands save, export and print,
        /// and Close disposes it.
        /// </summary>
        private MutterpassControl _MutterpassControl;

        /// <summary>
        /// Resolved when the instance is created, before any constructor body runs, and used for
        /// all ribbon bindings in OnShowUI and OnHideUI.
        /// </summary>
        private IUIService _UIService = ServiceManager.GetService<IUIService>();
        /// <summary>
        /// Optional record-entry callback, null until SetRecordEntryCallbackHandler sets it.
        /// </summary>
        private RecordEntryCallbackHandler _CallbackHandler;

        /// <summary>
        /// Created for the editor in the document constructor. It holds the key bindings from
        /// InitShortcuts and is added to or removed from the global shortcut manager as the view is
        /// shown or hidden.
        /// </summary>
        private ShortcutManager _ShortcutManager;

        private IContainer components;

        #endregion
    }
}
