/*
 * Drives the screen for one OBVINOR document of the current patient, with data type eAB or EB. It
 * opens or reuses the document's sub-view and fills a new document with diagnoses, medication
 * texts and lab results taken from the patient record. It can also preselect a networking
 * recipient. The document held in _Document is the shared state: LoadData fills it, the view reads
 * it, and SaveDocument and SendDocument replace it with what the HausarztPlus service returns.
 * Saving, previewing and sending all turn the document into CDA XML through CreateCDADocument,
 * which first adds package data to medication items found by an eight-digit number in square
 * brackets. SendDocument previews the PDF, then validates, signs and sends, and appends status
 * suffixes to the matching patient record entry.
 */
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.HausarztPlus.OBVINOR.Dialogs;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Common.Cda;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
// The networking recipient dialog of the SelbeRo OBVINOR dialogs.
using NetworkingRecipientSelectionDialog = Dorrezo.Evlerio.Module.SelbeRo.OBVINOR.Dialogs.NetworkingRecipientSelectionDialog;
using BeoCommon  = Dorrezo.Evlerio.Beo.Common;
using ClientCommon  = Dorrezo.Common;

namespace Dorrezo.Evlerio.Module.HausarztPlus.OBVINOR
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// Holds one document, its patient and its view at a time. OpeneABView has to run first with a
    /// current patient, because many other members read _Patient, _Document and _eABView without
    /// checking them for null.
    /// </summary>
    internal class eABController : IDisposable
    {
        #region Member/Properties
        /// <summary>
        /// Services are resolved once, when the controller is created, and are shared by all
        /// methods; some methods below resolve services again locally. Dispose clears the first
        /// three of these fields.
        /// </summary>
        private IHausarztPlusService _haService = ServiceManager.GetService<IHausarztPlusService>();
        private IPatientRecordService _phrService = ServiceManager.GetService<IPatientRecordService>();
        private IUserManagementService _umService = ServiceManager.GetService<IUserManagementService>();
        private IScheinManagementService _smService = ServiceManager.GetService<IScheinManagementService>();
        private IMedicationService _medService = ServiceManager.GetService<IMedicationService>();
        /// <summary>
        /// The document being edited. SaveDocument and SendDocument replace it with the object the
        /// service returns, so references held elsewhere to the previous object no longer follow
        /// the controller's document.
        /// </summary>
        private OBVINORDocument _Document;
        internal OBVINORDocument Document
        {
            get { return _Document; }
        }
        /// <summary>
        /// Set from the patient record service's current patient in OpeneABView rather than passed
        /// in; it keeps that patient until OpeneABView runs again.
        /// </summary>
        private Patient _Patient;
        public Patient Patient
        {
            get { return _Patient; }
        }
        /// <summary>
        /// The single view this controller owns; CreateSubViewInstance creates it on first use and
        /// returns the same instance afterwards.
        /// </summary>
        private eABView _eABView;
        public eABView eABView
        {
            get { return _eABView; }
        }
        /// <summary>
        /// Both data types yield the same eighteen entries, only in a different order; any other
        /// data type gives an empty list. A new list is built on every read, so callers may change
        /// it freely. Document must be set, or reading this throws.
        /// </summary>
        public List<ITVEeDataTypes> AllowedDataTypes
        {
            get
            {
                List<ITVEeDataTypes> types = new List<ITVEeDataTypes>();
                        switch(Document.DataType)
                        {
                            case OBVINORDataType.eAB:
                                types.Add(ITVEeDataTypes.Patient);
                                types.Add(ITVEeDataTypes.Doctor);
                                types.Add(ITVEeDataTypes.Diagnosis);
                                types.Add(ITVEeDataTypes.Therapie);
                                types.Add(ITVEeDataTypes.Medikation);
                                types.Add(ITVEeDataTypes.OwnMedication);
                                types.Add(ITVEeDataTypes.Allergy);
                                types.Add(ITVEeDataTypes.Assessment);
                                types.Add(ITVEeDataTypes.MedIndication);
                                types.Add(ITVEeDataTypes.Laborwerte);
                                types.Add(ITVEeDataTypes.RDoctor);
                                types.Add(ITVEeDataTypes.RPerson);
                                types.Add(ITVEeDataTypes.RInstitution);
                                types.Add(ITVEeDataTypes.ReferralIndication);
                                types.Add(ITVEeDataTypes.OrderInfo);
                                types.Add(ITVEeDataTypes.Latency);
                                types.Add(ITVEeDataTypes.AdditionalData);
                                types.Add(ITVEeDataTypes.IIK);
                                break;
                            case OBVINORDataType.EB:
                                types.Add(ITVEeDataTypes.Patient);
                                types.Add(ITVEeDataTypes.Doctor);
                                types.Add(ITVEeDataTypes.Diagnosis);
                                types.Add(ITVEeDataTypes.Allergy);
                                types.Add(ITVEeDataTypes.Medikation);
                                types.Add(ITVEeDataTypes.Therapie);
                                types.Add(ITVEeDataTypes.OwnMedication);
                                types.Add(ITVEeDataTypes.MedIndication);
                                types.Add(ITVEeDataTypes.Laborwerte);
                                types.Add(ITVEeDataTypes.Assessment);
                                types.Add(ITVEeDataTypes.RDoctor);
                                types.Add(ITVEeDataTypes.RPerson);
                                types.Add(ITVEeDataTypes.RInstitution);
                                types.Add(ITVEeDataTypes.ReferralIndication);
                                types.Add(ITVEeDataTypes.OrderInfo);
                                types.Add(ITVEeDataTypes.Latency);
                                types.Add(ITVEeDataTypes.AdditionalData);
                                types.Add(ITVEeDataTypes.IIK);
                                break;
                        }
                return types;
            }
        }
        #endregion Member/Properties

        #region Methoden
        #region Document View
        /// <summary>
        /// Opens or attaches Document View
        /// </summary>
        internal void OpeneABView(OBVINORDocument doc)
        {
            // The active child window is where we want to attach.
            IChildWindow pActiveChildWindow = AppRuntime.LayoutManager.ActiveChildWindow;
            // Without an active child window there is nowhere to attach the view, so nothing
            // happens and _Document is left unchanged.
            if (pActiveChildWindow != null)
            {
                // get active patient from global context
                if (_phrService != null)
                {
                    // The patient is read again on every call, so reopening after a patient switch
                    // binds the controller to the new patient.
                    _Patient = _phrService.CurrentPatient;
                }

                // A patient must be selected at least.
                if (_Patient != null)
                {
                    // The document is taken over before the lookup, so a reactivated view and a
                    // newly added view both work on the document passed in.
                    _Document = doc;
                    // The key joins the view type's full name, the data type text and the patient
                    // ID; for data type text eAB and patient ID 42 it ends in eAB42. A view with
                    // that key is activated and kept, so a second view for the same patient and
                    // data type is not added.
                    foreach (KeyValuePair<string, SubView> pair in AppRuntime.LayoutManager.ActiveChildWindow.Views)
                    {
                        SubView subView = pair.Value;
                        if (!(subView is eABView)) continue;
                        if (subView.Key != String.Format("{0}{1}", typeof (eABView).FullName + doc.DataTypeText, _Patient.PatientID)) continue;
                        _eABView = (eABView) subView;
                        AppRuntime.LayoutManager.ActiveChildWindow.ActivateSubView(subView.Key);
                        return;
                    }
                    // When no matching view exists, the controller's own view is created or reused
                    // and added under the same key format as above.
                    _eABView = CreateSubViewInstance();
                    if (_eABView == null) return;

                    // Layout is suspended while the view is inserted and resumed afterwards, so it
                    // is laid out once after being added.
                    _eABView.SuspendLayout();
                    pActiveChildWindow.AddSubView(String.Format("{0}{1}", typeof (eABView).FullName + doc.DataTypeText, _Patient.PatientID),
                                                  _eABView, doc != null ? doc.DataTypeText : SR.eABView_DocumentTitleAB);
                    _eABView.ResumeLayout();
                    pActiveChildWindow.ActivateSubView(_eABView.Key);
                }
            }
        }
        /// <summary>
        /// Creates an instance of the eAB view.
        /// </summary>
        /// <returns>eAB view.</returns>
        private eABView CreateSubViewInstance()
        {
            // Returns the existing view when there is one, so repeated opens never create a second
            // view for the same controller.
            if (_eABView == null) _eABView = new eABView(this);
            return _eABView;
        }

        /// <summary>
        /// Fills only a document that has not been stored yet, meaning null or ID 0; a stored
        /// document keeps its data. A null document becomes a new eAB document. Record entries are
        /// gathered in three queries, their IDs fetched in one batch and turned into document data
        /// items, and then a networking recipient may be preselected.
        /// </summary>
        internal void LoadData()
        {
            if (_Document == null || _Document.ID == 0)
            {
                if (_Document == null)
                {
                    _Document = new OBVINORDocument();
                    _Document.DataType = OBVINORDataType.eAB;
                }
                // Ownership comes from the current selections; the care provider is left unchanged
                // when none is selected.
                _Document.CostCenterId = _umService.GetSelectedCostCenter().ID;
                if (_umService.SelectedCareProvider != null) _Document.CareProviderId = _umService.SelectedCareProvider.ID;
                _Document.PatientId = _phrService.CurrentPatient.PatientID;
                IDiagnosisService diaSvc = ServiceManager.GetService<IDiagnosisService>();
                IScheinManagementService shService = ServiceManager.GetService<IScheinManagementService>();
                // When either service is missing, nothing is loaded and no recipient is
                // preselected. Without a current Schein only the recipient step runs, because the
                // date windows below are built from the Schein's quarter.
                if (diaSvc != null && shService != null)
                {
                    if (shService.CurrentSchein != null)
                    {
                        List<long> ids = new List<long>();
                        {
                            // Diagnoses and prescriptions come from the Schein's quarter and the
                            // quarter before it.
                            PatientRecordEntryRequest request = new PatientRecordEntryRequest();
                            request.ClientType = AppRuntime.FeatureProvider.ClientType;
                            request.CostCenterId = _Document.CostCenterId;
                            request.PatientId = _phrService.CurrentPatient.PatientID;
                            request.IncludeTypes.Add(SystemEntryType.SCHEIN_DIAGNOSIS);   // Versichertenstammdatendiagnosen
                            request.IncludeTypes.Add(SystemEntryType.PERMANENT_DIAGNOSIS);// Weiterführende Diagnosen
                            request.IncludeTypes.Add(SystemEntryType.IMPORTED_DIAGNOSIS);// Weiterführende Diagnosen
                            request.IncludeTypes.Add(SystemEntryType.MEDICATION);        // Arzneimittelverordnungen
                            request.IncludeTypes.Add(SystemEntryType.MEDICATION_PRESCRIPTION);        // Arzneimittelverordnungen
                            // The window starts three months before the first day of the Schein's
                            // quarter and ends with its last day, so it spans two quarters: a
                            // Schein in the third quarter covers the second and third.
                            request.From = new Quarter(shService.CurrentSchein.ValidFrom).GetStartDate().AddMonths(-3);
                            request.Until = new Quarter(shService.CurrentSchein.ValidFrom).GetEndDate();


                            DataSet dsDaten = _phrService.FilterAllEntries(request);
                            if (dsDaten != null && dsDaten.Tables[0].Rows.Count > 0)
                            {
                                foreach (DataRow row in dsDaten.Tables[0].Rows)
                                {
                                    // Each row's IDEntry value is converted to long and collected
                                    // for the single batch lookup below.
                                    ids.Add(Convert.ToInt64(row["IDEntry"]));
                                }
                            }
                        }
                        {
                            PatientRecordEntryRequest request = new PatientRecordEntryRequest();
                            request.ClientType = AppRuntime.FeatureProvider.ClientType;
                            request.CostCenterId = _Document.CostCenterId;
                            request.PatientId = _phrService.CurrentPatient.PatientID;
                            request.IncludeTypes.Add(SystemEntryType.ORDER);             // Anordnungen
                            // Orders reach back one year from the quarter start, covering five
                            // quarters including the current one.
                            request.From = new Quarter(shService.CurrentSchein.ValidFrom).GetStartDate().AddYears(-1);
                            request.Until = new Quarter(shService.CurrentSchein.ValidFrom).GetEndDate();

                            DataSet dsDaten = _phrService.FilterAllEntries(request);
                            if (dsDaten != null && dsDaten.Tables[0].Rows.Count > 0)
                            {
                                foreach (DataRow row in dsDaten.Tables[0].Rows)
                                {
                                    ids.Add(Convert.ToInt64(row["IDEntry"]));
                                }
                            }
                        }
                        {
                            PatientRecordEntryRequest request = new PatientRecordEntryRequest();
                            request.ClientType = AppRuntime.FeatureProvider.ClientType;
                            request.CostCenterId = _Document.CostCenterId;
                            request.PatientId = _phrService.CurrentPatient.PatientID;
                            // No From or Until is set here, so this request does not limit own
                            // medication to the Schein's quarters.
                            request.IncludeTypes.Add(SystemEntryType.MEDICATION_OWN);    // Private Medikamtationseinträge

                            DataSet dsDaten = _phrService.FilterAllEntries(request);
                            if (dsDaten != null && dsDaten.Tables[0].Rows.Count > 0)
                            {
                                foreach (DataRow row in dsDaten.Tables[0].Rows)
                                {
                                    ids.Add(Convert.ToInt64(row["IDEntry"]));
                                }
                            }
                        }
                        // All collected IDs are loaded in one call; when all three queries found
                        // nothing, the item building below is skipped.
                        if (ids.Count > 0)
                        {
                            List<PatientRecordEntry> entries = new List<PatientRecordEntry>(_phrService.GetPatientRecordEntriesByIDs(ids.ToArray()));
                            if (entries != null && entries.Count > 0)
                            {
                                foreach (PatientRecordEntry entry in entries)
                                {
                                    // Diagnoses become one item each, deduplicated by code in
                                    // DocumentDataAdd. The medication kinds are folded into one
                                    // text item per data type, and orders yield one lab item per
                                    // result.
                                    switch (entry.EntryType.SystemEntryType)
                                    {
                                        case SystemEntryType.SCHEIN_DIAGNOSIS:     // Versichertenstammdatendiagnosen
                                        case SystemEntryType.PERMANENT_DIAGNOSIS:  // Weiterführende Diagnosen
                                            {
                                                OBVINORDocumentData data = new OBVINORDocumentData();
                                                // Diagnosis items keep the record entry and its ID,
                                                // which DocumentDataAdd needs to read the diagnosis
                                                // code.
                                                data.DataType = ITVEeDataTypes.Diagnosis;
                                                data.RecordEntry = entry;
                                                data.EntryId = entry.IdEntry;
                                                DocumentDataAdd(data);
                                            }
                                            break;
                                        case SystemEntryType.MEDICATION:           // Arzneimittelverordnungen
                                            {
                                                OBVINORDocumentData data = null;
                                                // All prescriptions share one Therapie item: the
                                                // first creates it and later ones append their
                                                // detail text on a new line, so texts A then B give
                                                // A, a line break, then B. No line break is added
                                                // while the text is still empty.
                                                if (_Document.Data.Exists(p => p.DataType.Equals(ITVEeDataTypes.Therapie)))
                                                {
                                                    data = _Document.Data.Find(p => p.DataType.Equals(ITVEeDataTypes.Therapie));
                                                    data.Text = data.Text + (!String.IsNullOrEmpty(data.Text) ? Environment.NewLine : String.Empty) + entry.DetailText;
                                                }
                                                else
                                                {
                                                    data = new OBVINORDocumentData();
                                                    data.DataType = ITVEeDataTypes.Therapie;
                                                    data.Text = entry.DetailText;
                                                    DocumentDataAdd(data);
                                                }
                                            }
                                            break;
                                        case SystemEntryType.IMPORTED_DIAGNOSIS:
                                            {
                                                OBVINORDocumentData data = new OBVINORDocumentData();
                                                data.DataType = ITVEeDataTypes.Medikation;
                                                data.RecordEntry = entry;
                                                data.EntryId = entry.IdEntry;
                                                DocumentDataAdd(data);
                                            }
                                            break;
                                        case SystemEntryType.MEDICATION_OWN:       // Private Medikamtationseinträge
                                            {
                                                OBVINORDocumentData data = null;
                                                // Same folding as for prescriptions, into a single
                                                // OwnMedication item.
                                                if (_Document.Data.Exists(p => p.DataType.Equals(ITVEeDataTypes.OwnMedication)))
                                                {
                                                    data = _Document.Data.Find(p => p.DataType.Equals(ITVEeDataTypes.OwnMedication));
                                                    data.Text = data.Text + (!String.IsNullOrEmpty(data.Text) ? Environment.NewLine : String.Empty) + entry.DetailText;
                                                }
                                                else
                                                {
                                                    data = new OBVINORDocumentData();
                                                    data.DataType = ITVEeDataTypes.OwnMedication;
                                                    data.Text = entry.DetailText;
                                                    DocumentDataAdd(data);
                                                }
                                            }
                                            break;
                                        case SystemEntryType.MEDICATION_PRESCRIPTION: // Medikamtationseinträge
                                            {
                                                OBVINORDocumentData data = null;
                                                // Same folding again, into a single MedIndication
                                                // item.
                                                if (_Document.Data.Exists(p => p.DataType.Equals(ITVEeDataTypes.MedIndication)))
                                                {
                                                    data = _Document.Data.Find(p => p.DataType.Equals(ITVEeDataTypes.MedIndication));
                                                    data.Text = data.Text + (!String.IsNullOrEmpty(data.Text) ? Environment.NewLine : String.Empty) + entry.DetailText;
                                                }
                                                else
                                                {
                                                    data = new OBVINORDocumentData();
                                                    data.DataType = ITVEeDataTypes.MedIndication;
                                                    data.Text = entry.DetailText;
                                                    DocumentDataAdd(data);
                                                }
                                            }
                                            break;
                                        case SystemEntryType.ORDER:                // Anordnung
                                            {
                                                // An entry whose detail is not an Order, or has no
                                                // finding list, adds nothing. Each result of each
                                                // finding becomes its own item pointing at the order
                                                // entry, so one order with two findings of three
                                                // results each adds six items.
                                                if (entry.EntryDetail as Order != null && ((Order)entry.EntryDetail).FindingList != null)
                                                {
                                                    foreach (Finding finding in ((Order)entry.EntryDetail).FindingList)
                                                    {
                                                        if (finding.Results != null)
                                                        {
                                                            foreach (Result result in finding.Results)
                                                            {
                                                                OBVINORDocumentData data = new OBVINORDocumentData();
                                                                data.DataType = ITVEeDataTypes.Laborwerte;
                                                                data.RecordEntry = entry;
                                                                data.EntryId = entry.IdEntry;
                                                                // DetailId tells the items of one order apart, since
                                                                // they all share the same EntryId.
                                                                data.DetailId = result.ResultID.Value;
                                                                DocumentDataAdd(data);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            break;
                                    }
                                }
                            }
                        }
                    }
                    // Runs after the data is filled, and also when there is no current Schein.
                    GetPreSelectedRecipient();
                    
                }
            }
        }

        /// <summary>
        /// Appends an item to the document, except a diagnosis with a record entry whose diagnosis
        /// code equals that of a diagnosis already in the list. The code is read from FK6001 for
        /// both Schein and permanent diagnoses, so two loaded diagnoses with the same code keep
        /// only the first item. Anything that is not such a diagnosis is added without any check,
        /// including repeats.
        /// </summary>
        private void DocumentDataAdd(OBVINORDocumentData dd)
        {
            if (dd != null && dd.RecordEntry != null && dd.DataType == ITVEeDataTypes.Diagnosis)
            {
                // With no earlier diagnosis there is nothing to compare against, so the first one
                // is added directly.
                if (_Document.Data.Exists(p => p.RecordEntry != null && p.DataType == ITVEeDataTypes.Diagnosis))
                {
                    bool skip = false;
                    string code = String.Empty;
                    if (dd.RecordEntry.EntryDetail as ScheinDiagnosis != null)
                    {
                        code = ((ScheinDiagnosis)dd.RecordEntry.EntryDetail).CustomDiagnosis.Diagnosis.FK6001;
                    }
                    else if (dd.RecordEntry.EntryDetail as PermanentScheinDiagnosis != null)
                    {
                        code = ((PermanentScheinDiagnosis)dd.RecordEntry.EntryDetail).PermanentDiagnosis.CustomDiagnosis.Diagnosis.FK6001;
                    }
                    foreach (OBVINORDocumentData d in _Document.Data.FindAll(p => p.RecordEntry != null && p.DataType == ITVEeDataTypes.Diagnosis))
                    {
                        string labCode = String.Empty;
                        if (d.RecordEntry.EntryDetail as ScheinDiagnosis != null)
                        {
                            labCode = ((ScheinDiagnosis)d.RecordEntry.EntryDetail).CustomDiagnosis.Diagnosis.FK6001;
                        }
                        else if (d.RecordEntry.EntryDetail as PermanentScheinDiagnosis != null)
                        {
                            labCode = ((PermanentScheinDiagnosis)d.RecordEntry.EntryDetail).PermanentDiagnosis.CustomDiagnosis.Diagnosis.FK6001;
                        }
                        // The loop stops at the first equal code; skip stays true and the new item
                        // is dropped.
                        skip = code == labCode;
                        if (skip)
                        {
                            break;
                        }
                    }
                    if (!skip) _Document.Data.Add(dd);
                }
                else
                {
                    _Document.Data.Add(dd);
                }
            }
            else
            {
                // Non-diagnosis items and diagnoses without a record entry are appended as they
                // are.
                _Document.Data.Add(dd);
            }
        }

        /// <summary>
        /// Removes the document view
        /// </summary>
        internal void CloseeABView()
        {
            // CreateSubViewInstance ensures a view object exists, so the key below is read from
            // the controller's view whether or not it was opened.
            CreateSubViewInstance();
            if (_eABView != null)
            {
                // Removal is done by key in the currently active child window.
                AppRuntime.LayoutManager.ActiveChildWindow.RemoveSubView(_eABView.Key);
            }
        }

        #endregion Document View;

        #region Print
        /// <summary>
        /// Describes the print job by patient: the patient ID serves as both DocumentID and
        /// PatientID. It needs an opened view and a patient, because _eABView and _Patient are read
        /// here without checks.
        /// </summary>
        private IPrintDocumentDescriptor CreateCentralPrintdocument()
        {
            IPrintDocumentDescriptor PrintDocumentDescriptor = new CentralPrintItem
            {
                UserID = World.Instance.CurrentUser.ID,
                ServiceGUID = _haService.ServiceID.ToString(),
                DocumentID = _Patient.PatientID,
                DocumentName = _eABView.Name,
                DocumentType = this.eABView.ToString(),
                CostCenterID = _umService.GetSelectedCostCenter().ID,
                DocumentTypeCaption = SR.eABView_DocumentTitleAB,
                PatientID = _Patient.PatientID
            };
            return PrintDocumentDescriptor;
        }

        /// <summary>
        /// Preview shows the temp file in a viewer and counts as printed. Otherwise the profile
        /// from CreatePrintSettings is used, replaced by the dialog result when showSettings is
        /// set, and printing happens only when the profile allows it. Any exception in these steps
        /// is caught, marks the descriptor as not printed and shows a print error. The same
        /// descriptor object is returned.
        /// </summary>
        internal IPrintDocumentDescriptor PrinteAB(IPrintDocumentDescriptor descriptor, bool showPreview, bool showSettings)
        {
            long id = descriptor.DocumentID;
            try
            {
                byte[] data = null;
                const string fileName = "eAB.pdf";
                // A fixed file name in the temp folder is used, so each call overwrites the file
                // of the previous one.
                string tempName = Path.Combine(Path.GetTempPath(), fileName);
                File.WriteAllBytes(tempName, data);
                IPdfHandlingService clientPdfService = ServiceManager.GetService<IPdfHandlingService>();
                // The print service is disposed when the block ends, on success and on exception
                // alike.
                using (IPrintService printService = ServiceManager.GetService<IPrintService>())
                {
                    if (printService == null)
                        throw new Exception("print service not found.");

                    ProfileSettingsResult ProfileSettings = printService.CreatePrintSettings(descriptor);
                    if (showPreview)
                    {
                        clientPdfService.ShowPDFInAnyViewer(tempName, true);
                        // Showing the preview sets SuccessfulPrinted to true, whatever the user
                        // then does in the viewer.
                        descriptor.SuccessfulPrinted = true;
                    }
                    else
                    {
                        if (showSettings)
                            ProfileSettings = printService.ShowPrintSettings(descriptor);

                        // When the profile does not allow printing, SuccessfulPrinted keeps the
                        // value it came in with.
                        if (ProfileSettings.IsPrintingAllowed)
                        {
                            clientPdfService.Print(tempName, ProfileSettings.PrintingSettings.ProfilePrinterSettings,
                                                   ProfileSettings.PrintingSettings.ProfilePageSettings);
                            descriptor.SuccessfulPrinted = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                descriptor.SuccessfulPrinted = false;
                MessageDialog.ShowError(SR.PrintError);
            }
            return descriptor;
        }

        /// <summary>
        /// The three command handlers differ only in the flags passed: plain print, preview, or the
        /// settings dialog before printing. Each builds a fresh descriptor.
        /// </summary>
        internal void PrinteAB(object sender, CommandEventArgs e)
        {
            IPrintDocumentDescriptor descriptor = CreateCentralPrintdocument();
            PrinteAB(descriptor, false, false);
        }

        internal void PrintPrevieweAB(object sender, CommandEventArgs e)
        {
            IPrintDocumentDescriptor descriptor = CreateCentralPrintdocument();
            // Only the preview sets a document version on the descriptor.
            descriptor.DocumentVersion = "1.0";
            PrinteAB(descriptor, true, false);
        }

        internal void PrintSettingseAB(object sender, CommandEventArgs e)
        {
            IPrintDocumentDescriptor descriptor = CreateCentralPrintdocument();
            PrinteAB(descriptor, false, true);
        }

        #region Centralprint
        /// <summary>
        /// Hands the descriptor to central print instead of printing locally. A missing print
        /// service raises an exception to the caller instead of showing a dialog.
        /// </summary>
        internal void PrinteAB2CentralPrint(object sender, CommandEventArgs e)
        {
            IPrintDocumentDescriptor descriptor = CreateCentralPrintdocument();
            if (descriptor == null) throw new ArgumentNullException("NULL");

            using (IPrintService printService = ServiceManager.GetService<IPrintService>())
            {
                if (printService == null)
                    throw new Exception("print service not found.");

                printService.Put2CentralPrint(descriptor);
            }
        }
        #endregion Centralprint
        #endregion Print

        #region Save
        /// <summary>
        /// Returns true when the service hands back a stored document. Created is set only while it
        /// still holds DateTime.MinValue, so saving again keeps the first creation time. The CDA
        /// XML is rebuilt from the current data on every save, then the document is replaced by the
        /// service's result; a null result leaves _Document null and returns false. Without the
        /// HausarztPlus service nothing happens and false is returned.
        /// </summary>
        internal bool SaveDocument(bool? printed = null, bool? closing = null)
        {
            bool state = false;
            if (_haService != null)
            {
                _eABView.SetWaitCursor(true);
                if (_Document.Created.Equals(DateTime.MinValue)) _Document.Created = DateTime.Now;
                string cdaXML = CreateCDADocument().Xml.OuterXml;
                // Encoding.Default is used both here and when ShowPdf decodes stored XML, so both
                // sides agree on the byte form.
                _Document.CDAXMLData = Encoding.Default.GetBytes(cdaXML);
                _Document = _haService.DocumentToDB(_Document);
                // The wait cursor is reset before the result is checked, so it is also cleared
                // when saving returned null.
                _eABView.SetWaitCursor(false);
                if (_Document != null) 
                {
                    // The grid is refreshed only after a successful save.
                    this.eABView.UpdateGrid();
                    state = true;
                }
            }
            return state;
        }

        internal void SetFocusToGrid()
        {
            // Passes straight through to the view, which has to be open.
            _eABView.SetFocusToGrid();
        }
        #endregion Save

        #region Recipient

        /// <summary>
        /// Opens the networking recipient dialog for the patient's selected care provider and the
        /// document's context. With secNetworkRecipient false, the chosen entry, doctor and
        /// recipient groups become the primary recipient. With true, only entry and doctor are set
        /// as the secondary recipient. Returns true only when the dialog ends with OK and a
        /// document is present.
        /// </summary>
        internal bool ShowNetworkRecipientDialog(bool secNetworkRecipient = false)
        {
            bool state = false;
            NetworkingRecipientSelectionDialog nrDialog = new NetworkingRecipientSelectionDialog(_umService.GetCareProviderSelectionValue(_Patient.PatientID), _Document.Context, secNetworkRecipient);
            if (nrDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (_Document != null)
                {
                    if (!secNetworkRecipient)
                    {
                        _Document.Recipient = nrDialog.SelectedEntry;
                        _Document.RecipientDoctor = nrDialog.SelectedDoctor;
                        _Document.RecipientGroups = nrDialog.SelectedRecipientGroups;
                    }
                    else
                    {
                        _Document.SecRecipient = nrDialog.SelectedEntry;
                        _Document.SecRecipientDoctor = nrDialog.SelectedDoctor;
                    }
                    state = true;
                }
            }
            return state;
        }

        /// <summary>
        /// Preselects a recipient only when several conditions hold. The patient needs an active
        /// participation whose contract offers the given software function for the document's cost
        /// center today, and the current patient needs an external doctor contact. The search by
        /// that doctor's LANR and BSNR then has to yield exactly one result. Otherwise the
        /// recipient fields are left unchanged.
        /// </summary>
        internal bool GetPreSelectedRecipient()
        {
            bool state = false;
            List<Beo.ContractManagement.PatientParticipation> activeParticipations = _Patient.GetActiveParticipations(_Document.CostCenterId);
            if (activeParticipations != null && activeParticipations.Exists(p => World.Instance.IntegratedCareContracts.hasContractSoftwareFunction(_Document.CostCenterId, p.IdentifyingContractName, DateTime.Today, "OBVINOR1841")))
            {
                //Liste der möglichen Empfänger holen, wenn ein OBVINOR Kooperationsvertrag mit dem Patienten abgeschlossen ist.
                List<OBVINORNetworkingSearchResult> results = new List<OBVINORNetworkingSearchResult>();
                IHausarztPlusService haService = ServiceManager.GetService<IHausarztPlusService>();
                IUserManagementService umService = ServiceManager.GetService<IUserManagementService>();
                IPatientRecordService phrService = ServiceManager.GetService<IPatientRecordService>();
                long costCenterId = 0;
                long careProviderId = 0;
                long patId = 0;
                // All three services, a selected cost center and a current patient are needed;
                // otherwise the search is skipped.
                if (umService != null && haService != null && phrService != null && umService.GetSelectedCostCenter() != null && phrService.CurrentPatient != null)
                {
                    patId = phrService.CurrentPatient.PatientID;
                    if (umService.GetSelectedCostCenter() != null) costCenterId = umService.GetSelectedCostCenter().ID;
                    if (umService.GetCareProviderSelectionValue(patId) != null) careProviderId = umService.GetCareProviderSelectionValue(patId).ID;
                    if (phrService.CurrentPatient.Contacts.Exists(p => p.ContactType == ContactTypes.ExternalDoctor))
                    {
                        // Only the first external doctor contact found is used for the search.
                        ExternalDoctor sender = (ExternalDoctor)phrService.CurrentPatient.Contacts.Find(p => p.ContactType == ContactTypes.ExternalDoctor);
                        if (sender != null)
                        {
                            OBVINORNetworkingSearchRequest request = new OBVINORNetworkingSearchRequest();
                            request.CostCenterId = costCenterId;
                            request.CareProviderId = careProviderId;
                            request.LANR = sender.LANR;
                            request.BSNR = sender.BSNR;
                            request.Context = OBVINORContext.NETWORKING;
                            results = haService.SearchOBVINORNetworking(request);
                            // With two or more matches, no recipient is picked automatically.
                            if (results != null && results.Count > 0 && results.Count == 1)
                            {
                                _Document.Recipient = results[0];
                                if (results[0].Doctors != null && results[0].Doctors.Count > 0)
                                {
                                    // The first doctor of the single result becomes the recipient
                                    // doctor; a result without doctors leaves RecipientDoctor
                                    // unchanged.
                                    _Document.RecipientDoctor = results[0].Doctors[0];
                                }
                            }
                        }
                    }
                }
            }
            return state;
        }
        #endregion Recipient

        #region CDAXML create
        /// <summary>
        /// Before the CDA is built, Medikation items get structured package data. The first
        /// eight-digit number in square brackets in each item's text is taken as PCN: text "Tablets
        /// [01234567] 20 St" yields 01234567, while "[123456789]" yields nothing because the
        /// closing bracket has to follow the eighth digit. Distinct PCNs are looked up in one
        /// request and each matching item's Medication is replaced. The document then builds the
        /// CDA from the current Schein, cost center, care provider and patient.
        /// </summary>
        internal Dorrezo.Common.Cda.CdaDocument_eAB CreateCDADocument()
        {
            List<string> pcns = new List<string>();
            // The lookup runs only when Medikation items exist and their readable table text is
            // not empty.
            if (_Document.Data.Exists(p => p.DataType.Equals(ITVEeDataTypes.Medikation)) && !String.IsNullOrEmpty(_Document.GetReadableTableText(ITVEeDataTypes.Medikation)))
            {
                Regex patternPcn = new Regex(@"\[\d{8}\]");
                // The second pattern pulls the digits out of the bracketed match, which strips the
                // brackets.
                Regex patternPcnNr = new Regex(@"\d{8}");
                foreach(OBVINORDocumentData data in _Document.Data.FindAll(p => p.DataType.Equals(ITVEeDataTypes.Medikation)))
                {
                    string text = data.GetText;
                    string pcn = String.Empty;
                    Match matchPcn = patternPcn.Match(text);
                    if (matchPcn.Success)
                    {
                        Match matchPcnNr = patternPcnNr.Match(matchPcn.Value);
                        if (matchPcnNr.Success)
                        {
                            pcn = matchPcnNr.Value;
                        }
                    }
                    // Each PCN is requested only once, even when several items carry it.
                    if (!String.IsNullOrEmpty(pcn) && !pcns.Contains(pcn)) pcns.Add(pcn);
                }
                if (pcns.Count > 0)
                {
                    PackageDataRequest req = new PackageDataRequest();
                    req.RequestType = PackagaDataRequestType.PcnList;
                    req.Pcns = pcns;
                    // A single request covers all PCNs; a missing or unsuccessful result leaves
                    // every item's Medication as it was.
                    PackageDataResult results = _medService.GetPackageDataFromRequest(req);
                    if (results != null && results.Successful)
                    {
                        foreach (OBVINORDocumentData data in _Document.Data.FindAll(p => p.DataType.Equals(ITVEeDataTypes.Medikation)))
                        {
                            // The PCN is extracted again for each item, because the first pass
                            // kept only the distinct list and not which item carried which number.
                            string text = data.GetText;
                            string pcn = String.Empty;
                            Match matchPcn = patternPcn.Match(text);
                            if (matchPcn.Success)
                            {
                                Match matchPcnNr = patternPcnNr.Match(matchPcn.Value);
                                if (matchPcnNr.Success)
                                {
                                    pcn = matchPcnNr.Value;
                                }
                            }
                            OBVINORMedicationPackage astMed = new OBVINORMedicationPackage();
                            // Items without a PCN, or whose PCN got no package data back, keep
                            // their previous Medication.
                            PackageData pkgData = results.Data.Find(p => p.PCN.Equals(pcn));
                            if (pkgData != null)
                            {
                                astMed.PZN = pkgData.PCN;
                                astMed.ATCCode = pkgData.FirstATCCode;
                                astMed.ATCName = pkgData.FirstATCName;
                                astMed.DarreichungsForm = pkgData.DaFoName;
                                astMed.Handelsname = pkgData.Name;
                                astMed.Stärke = pkgData.AgentAmountString;
                                astMed.Einheit = pkgData.Unit;
                                astMed.Menge = pkgData.Amount;
                                string stoff = String.Empty;
                                if (pkgData.Agents != null && pkgData.Agents.Count > 0)
                                {
                                    foreach (CompositionEntry agent in pkgData.Agents)
                                    {
                                        // Agent molecules are joined with a comma and a space, so
                                        // agents A and B give "A, B"; with no agents the text
                                        // stays empty.
                                        stoff = stoff + (!String.IsNullOrEmpty(stoff) ? ", " : String.Empty) + agent.Molecule;
                                    }
                                }
                                astMed.Wirkstoff = stoff;
                                astMed.WeitereInformationen = String.Empty;
                                data.Medication = astMed;
                            }
                        }
                    }
                }
            }
            // The cost center is passed as CostCenter; a selection of another type arrives as null
            // through the as cast.
            return _Document.CreateCDADocument(_smService.CurrentSchein, _umService.GetSelectedCostCenter() as CostCenter, _umService.GetCareProviderSelectionValue(_Patient.PatientID), _Patient);
        }
        #endregion CDAXML create

        #region Preview
        /// <summary>
        /// Shows the document's signature details in a message box. Only a copy holding the stored
        /// CDA XML and the three owner IDs is sent to the service, together with the currently
        /// selected cost center and the patient's care provider. Nothing is shown when no XML was
        /// copied or the service returns no details.
        /// </summary>
        internal void GetDocumentSignatureDetails()
        {
            CostCenter cc = _umService.GetSelectedCostCenter() as CostCenter; ;
            CareProvider cp = _umService.GetCareProviderSelectionValue(_Patient.PatientID);
            OBVINORDocument doc = new OBVINORDocument();
            OBVINORCertificateInfo ci = null;
            // Signature details are fetched only for documents whose WELDELOR state is Send or
            // SendSigned. Otherwise the empty copy has no XML and nothing is shown.
            if (_Document.WELDELORState == OBVINORDocumentWELDELORState.InDelivery || _Document.WELDELORState == OBVINORDocumentWELDELORState.SendSigned)
            {
                doc.CDAXMLData = _Document.CDAXMLData;
                doc.CareProviderId = _Document.CareProviderId;
                doc.CostCenterId = _Document.CostCenterId;
                doc.PatientId = _Document.PatientId;
            }
            if (doc.CDAXMLData != null)
            {
                _eABView.SetWaitCursor(true);
                // The service receives the IDs of the current selections, which may differ from
                // the owner IDs stored in the copied document.
                ci = _haService.GetDocumentSignatureDetails(cc.ID, cp.ID, doc);
                _eABView.SetWaitCursor(false);
            }
            if (ci != null)
            {
                StringBuilder sb = new StringBuilder();
                // The lines are built in German; a missing signature date leaves out its line.
                if (ci.SignaturDate.HasValue) sb.AppendLine("Signiert am: " + ci.SignaturDate.Value.ToString("dd.MM.yyyy HH:mm:ss"));
                sb.AppendLine("Unterzeichner: " + ci.Signator);
                sb.AppendLine("BSNR: " + ci.BSNR);
                sb.AppendLine("LANR: " + ci.LANR);
                string guelt = String.Empty;
                // Validity with both ends gives "from - until", only a start gives "from - ", only
                // an end gives "- until", and with neither the line is dropped.
                if (ci.From.HasValue) guelt = ci.From.Value.ToString("dd.MM.yyyy") + " - ";
                if (ci.Until.HasValue)
                {
                    if (String.IsNullOrEmpty(guelt)) guelt = "- ";
                    guelt += ci.Until.Value.ToString("dd.MM.yyyy");
                }
                if (!String.IsNullOrEmpty(guelt)) sb.AppendLine("Gültigkeit: " + guelt);
                sb.AppendLine("Zertifikatsaussteller: " + ci.Creator);
                MessageDialog.ShowInformation(sb.ToString());
            }
        }

        /// <summary>
        /// Shows the document as PDF and returns true only when the viewer returns OK. Sent or
        /// signed documents use their stored PDF; others use a fresh copy with the current cost
        /// center, care provider and patient. When no PDF data is present, CDA XML is taken from
        /// the document or built fresh and the service renders it; EB documents are validated
        /// first.
        /// </summary>
        internal bool ShowPdf(bool useInternal)
        {
            bool state = false;
            IPdfHandlingService clientPdfService = ServiceManager.GetService<IPdfHandlingService>();
            Dorrezo.Evlerio.Beo.ScheinManagement.Schein schein = _smService.CurrentSchein;
            CostCenter cc = _umService.GetSelectedCostCenter() as CostCenter; ;
            CareProvider cp = _umService.GetCareProviderSelectionValue(_Patient.PatientID);
            OBVINORDocument doc = new OBVINORDocument();
            if (_Document.State == OBVINORDocumentState.Sent || _Document.State == OBVINORDocumentState.Signed)
            {
                doc.DataPDF = _Document.DataPDF;
                doc.CareProviderId = _Document.CareProviderId;
                doc.CostCenterId = _Document.CostCenterId;
                doc.PatientId = _Document.PatientId;
            }
            else
            {
                doc.CareProviderId = cp.ID;
                doc.CostCenterId= cc.ID;
                doc.PatientId = _Patient.PatientID;
            }
            // Created is fixed here as well, so the preview and a later save carry the same
            // creation time.
            if (_Document.Created.Equals(DateTime.MinValue)) _Document.Created = DateTime.Now;
            doc.Created = _Document.Created;

            if (doc.DataPDF == null)
            {
                _eABView.SetWaitCursor(true);
                XmlDocument xmlDoc = new XmlDocument();
                // Stored XML is decoded with Encoding.Default, matching how SaveDocument and
                // SendDocument encode it.
                if (_Document.CDAXMLData != null)
                {
                    doc.CDAXMLData = _Document.CDAXMLData;
                    string cdaXMLData = Encoding.Default.GetString(doc.CDAXMLData);
                    xmlDoc.LoadXml(cdaXMLData);
                }
                else
                {
                    // The freshly built XML goes only into the copy; _Document.CDAXMLData is not
                    // changed by the preview.
                    string cdaXML = CreateCDADocument().Xml.OuterXml;
                    doc.CDAXMLData = Encoding.Default.GetBytes(cdaXML);
                    xmlDoc.LoadXml(cdaXML);
                }

                // When this folder exists, the XML is also written there under a fixed name per
                // data type, overwriting an earlier file of that name.
                if (Directory.Exists(@"c:\OBVINOR"))
                {
                    if (xmlDoc != null && xmlDoc.DocumentElement != null)
                    {
                        string name = String.Empty;
                        switch (_Document.DataType)
                        {
                            case OBVINORDataType.eAB:
                                name = "eABShowPDF.xml";
                                break;
                            case OBVINORDataType.EB:
                                name = "EBShowPDF.xml";
                                break;
                        }
                        xmlDoc.Save(@"c:\OBVINOR\" + name);
                    }
                }
                _eABView.SetWaitCursor(false);
                _eABView.SetWaitCursor(true);
                // Only EB documents are validated before rendering. Info, warning and error texts
                // are each shown in an error dialog, and the errors are then cleared so they do
                // not stop the PDF step.
                switch (_Document.DataType)
                {
                    case OBVINORDataType.EB:
                        {
                            doc = _haService.ValidateEinweisungsBrief(cc.ID, cp.ID, doc);
                            if (doc != null && doc.HasInfos) MessageDialog.ShowError(doc.InfoMessage);
                            if (doc != null && doc.HasWarnings) MessageDialog.ShowError(doc.WarningMessage);
                            if (doc != null && doc.HasErrors) MessageDialog.ShowError(doc.ErrorMessage);
                            doc.Errors.Clear();
                        }
                        break;
                }
                // The service returns the copy filled with PDF data or carrying errors.
                doc = _haService.GetPdfFromCDAXML(cc.ID, cp.ID, doc);
                _eABView.SetWaitCursor(false);
            }
            // A copy with errors or without PDF data leaves the result false, and so does closing
            // the viewer with anything but OK.
            if (doc != null && !doc.HasErrors && doc.DataPDF != null) state = System.Windows.Forms.DialogResult.OK == clientPdfService.ShowPDFInAnyViewer(doc.DataPDF, _Document.DataTypeText, useInternal);
            return state;
        }

        #endregion Preview

        #region Sign and Send
        /// <summary>
        /// sign the document and send it
        /// </summary>
        internal OBVINORActionState SendDocument()
        {
            // The result starts as error and changes only on success or cancellation. Exceptions
            // are swallowed by the catch below, so the method returns whatever state was set
            // before the failure.
            OBVINORActionState state = OBVINORActionState.error;
            try
            {
                Dorrezo.Evlerio.Beo.ScheinManagement.Schein schein = _smService.CurrentSchein;
                CostCenter cc = _umService.GetSelectedCostCenter() as CostCenter; ;
                CareProvider cp = _umService.GetCareProviderSelectionValue(_Patient.PatientID);
                // The user has to confirm the PDF in the internal viewer first; anything but OK
                // counts as cancellation.
                if (ShowPdf(true))
                {
                    // A document that is already signed and free of errors is sent directly,
                    // without a new signature.
                    if (_Document != null && !_Document.HasErrors && _Document.State == OBVINORDocumentState.Signed)
                    {
                        _eABView.SetWaitCursor(true);
                        _Document = _haService.SendDocument(cc.ID, cp.ID, _Document, false);
                        _eABView.SetWaitCursor(false);
                        if (_Document != null && !_Document.HasErrors)
                        {
                            state = OBVINORActionState.successfull;
                            MessageDialog.ShowInformation("Der " + _Document.DataTypeText + " wurde erfolgreich versendet.");
                        }
                        else if (_Document != null)
                        {
                            MessageDialog.ShowError("Beim Senden des " + _Document.DataTypeText + "es sind Fehler aufgetreten:" + Environment.NewLine + _Document.ErrorMessage);
                        }
                        else
                        {
                            MessageDialog.ShowError("Beim Senden des " + _Document.DataTypeText + "es ist ein Fehler aufgetreten!");
                        }
                        _eABView.SetWaitCursor(true);
                        // The patient record entry is updated whether or not sending worked, so
                        // its text follows the state the service returned.
                        ChangePatientRecordEntryText(_Document);
                        _eABView.SetWaitCursor(false);
                    }
                    else
                    {
                        // The prompt returns the password as key and the chosen care provider as
                        // value; a missing value or an empty password cancels.
                        KeyValuePair<string, CareProvider> pw = _haService.EnterSignaturePassword(cp, this.eABView);
                        if (pw.Value != null && !String.IsNullOrEmpty(pw.Key))
                        {
                            // When another care provider was chosen in the prompt, certificate
                            // lookup, signing and sending use that one.
                            if (cp.ID != pw.Value.ID)
                            {
                                cp = CareProvider.FindByID(pw.Value.ID);
                            }
                            string password = pw.Key;
                            // The first certificate returned for the care provider is used for
                            // signing.
                            List<OBVINORCertificate> certs = _haService.CertificateFromDB(0, cp.ID, true, false);
                            if (certs != null && certs.Count > 0)
                            {
                                byte[] certificate = certs[0].Certificate;
                                _eABView.SetWaitCursor(true);
                                // The CDA is rebuilt here, so any edits made after the last save
                                // are included in what gets signed.
                                CdaDocument_eAB cda = CreateCDADocument();
                                _eABView.SetWaitCursor(false);

                                if (Directory.Exists(@"c:\OBVINOR"))
                                {
                                    string name = String.Empty;
                                    switch (_Document.DataType)
                                    {
                                        case OBVINORDataType.eAB:
                                            name = "eAB.xml";
                                            break;
                                        case OBVINORDataType.EB:
                                            name = "EB.xml";
                                            break;
                                    }
                                    // The same folder check as in ShowPdf; the file name depends
                                    // on the data type and an earlier file is overwritten.
                                    cda.Xml.Save(@"c:\OBVINOR\" + name);
                                }
                                string cdaXML = cda.Xml.OuterXml;
                                // Before validation the document is stamped with the current owner
                                // IDs and reset to Created with no errors, so states from an
                                // earlier attempt do not carry over.
                                _Document.CDAXMLData = Encoding.Default.GetBytes(cdaXML);
                                _Document.CareProviderId = cp.ID;
                                _Document.CostCenterId = cc.ID;
                                _Document.PatientId = _Patient.PatientID;
                                _Document.State = OBVINORDocumentState.Created;
                                _Document.Errors.Clear();
                                _Document.ErrorText = String.Empty;
                                // Stored documents use their database ID as identifier; new ones
                                // keep their current value.
                                if (_Document.ID > 0) _Document.DocumentIdentificator = _Document.ID.ToString();
                                //Validate
                                OBVINORDocument transmittedDocument = _haService.SendDocument(cc.ID, cp.ID, _Document, true);
                                // The call with true returns a separate document whose messages
                                // are shown. Only errors end the method, while warnings and infos
                                // let it go on to signing.
                                if (transmittedDocument.HasErrors || transmittedDocument.HasInfos || transmittedDocument.HasWarnings)
                                {
                                    string errorInfo = String.Empty;
                                    string WarningInfo = String.Empty;
                                    string infoInfo = String.Empty;
                                    string allInfo = String.Empty;
                                    if (transmittedDocument.HasErrors) errorInfo = "Vom HÄVG-Prüfmodul wurden nachfolgende Fehler bei der Validierung festgestellt: " + Environment.NewLine + transmittedDocument.ErrorMessage;
                                    if (transmittedDocument.HasWarnings) WarningInfo = "Vom HÄVG-Prüfmodul wurden nachfolgende Warnungen im Rahmen der Validierung festgestellt: " + Environment.NewLine + transmittedDocument.WarningMessage;
                                    if (transmittedDocument.HasInfos) infoInfo = "Vom HÄVG-Prüfmodul wurden nachfolgende Hinweise im Rahmen der Validierung zurückgeliefert: " + Environment.NewLine + transmittedDocument.InfoMessage;
                                    // Message parts are joined with a line break between non-empty
                                    // ones, so errors and infos without warnings give the error
                                    // block, a line break, then the info block. The dialog type
                                    // follows the most severe kind present.
                                    allInfo = errorInfo;
                                    if (!String.IsNullOrEmpty(allInfo) && !String.IsNullOrEmpty(WarningInfo)) allInfo += Environment.NewLine;
                                    allInfo += WarningInfo;
                                    if (!String.IsNullOrEmpty(allInfo) && !String.IsNullOrEmpty(infoInfo)) allInfo += Environment.NewLine;
                                    allInfo += infoInfo;
                                    if (transmittedDocument.HasErrors)
                                    {
                                        MessageDialog.ShowError(allInfo);
                                    }
                                    else if (transmittedDocument.HasWarnings)
                                    {
                                        MessageDialog.ShowWarning(allInfo);
                                    }
                                    else if (transmittedDocument.HasInfos)
                                    {
                                        MessageDialog.ShowInformation(allInfo);
                                    }
                                    if (transmittedDocument.HasErrors)
                                    {
                                        return OBVINORActionState.error;
                                    }
                                }
                                //Sign
                                _eABView.SetWaitCursor(true);
                                // Signing replaces _Document with the service's result; sending
                                // follows only if that result has no errors.
                                _Document = _haService.SignatureCDADocument(cc.ID, cp.ID, _Patient.PatientID, certificate, password, _Document, false);
                                _eABView.SetWaitCursor(false);
                                if (_Document != null && !_Document.HasErrors)
                                {
                                    //Send
                                    _eABView.SetWaitCursor(true);
                                    // The signed document is sent, and the service's result
                                    // replaces _Document again.
                                    _Document = _haService.SendDocument(cc.ID, cp.ID, _Document, false);
                                    _eABView.SetWaitCursor(false);
                                    if (_Document != null && !_Document.HasErrors)
                                    {
                                        _eABView.SetWaitCursor(true);
                                        ChangePatientRecordEntryText(_Document);
                                        _eABView.SetWaitCursor(false);

                                        state = OBVINORActionState.successfull;
                                        MessageDialog.ShowInformation("Der " + _Document.DataTypeText + " wurde erfolgreich versendet.");
                                    }
                                    else
                                    {
                                        _eABView.SetWaitCursor(true);
                                        ChangePatientRecordEntryText(_Document);
                                        _eABView.SetWaitCursor(false);

                                        if (_Document != null)
                                        {
                                            MessageDialog.ShowError("Beim Senden des " + _Document.DataTypeText + "es sind Fehler aufgetreten:" + Environment.NewLine + _Document.ErrorMessage);
                                        }
                                        else
                                        {
                                            MessageDialog.ShowError("Beim Senden des " + _Document.DataTypeText + "es ist ein Fehler aufgetreten!");
                                        }
                                    }
                                }
                                else if (_Document != null)
                                {
                                    MessageDialog.ShowError("Beim Signieren des CDAXML-Dokumentes sind Fehler aufgetreten:" + Environment.NewLine + _Document.ErrorMessage);
                                }
                                else
                                {
                                    MessageDialog.ShowError("Beim Signieren des CDAXML-Dokumentes ist ein Fehler aufgetreten!");
                                }
                            }
                        }
                        else
                        {
                            // An aborted password prompt counts as cancellation.
                            state = OBVINORActionState.cancelled;
                        }
                    }
                }
                else
                {
                    state = OBVINORActionState.cancelled;
                }
            }
            catch (System.Exception)
            {
            }
            return state;
        }

        /// <summary>
        /// Appends status suffixes to the patient record entry of this document. The entry is found
        /// by document ID and the entry type for its data type: EB maps to ITVEEB and every other
        /// type to ITVEEAB. The entry is saved only when a suffix was actually appended.
        /// </summary>
        private void ChangePatientRecordEntryText(OBVINORDocument obvinorDoc)
        {
            if (obvinorDoc != null)
            {
                IPatientRecordService phr = ServiceManager.GetService<IPatientRecordService>();
                if (phr != null)
                {
                    SystemEntryType obvinorType = SystemEntryType.ITVEEAB;
                    switch(obvinorDoc.DataType)
                    {
                        case OBVINORDataType.EB:
                            obvinorType = SystemEntryType.ITVEEB;
                            break;
                        default:
                            obvinorType = SystemEntryType.ITVEEAB;
                            break;
                    }
                    PatientRecordEntry pre = phr.GetPatientRecordEntryByIdEntryDetail(obvinorDoc.ID, obvinorType, AppRuntime.MainWindow);
                    if (pre != null)
                    {
                        string statetxt = String.Empty;
                        // Sent and signed exclusively add one date suffix, sent taking precedence.
                        // WELDELOR states are added on top, with the copy's state marked "Kopie".
                        if (obvinorDoc.State == OBVINORDocumentState.Sent)
                        {
                            AddPREChanges(pre, ", gesendet via OBVINOR am " + obvinorDoc.SendDate.Value.ToString("dd.MM.yyyy"));
                        }
                        else if (obvinorDoc.State == OBVINORDocumentState.Signed)
                        {
                            AddPREChanges(pre, ", signiert am " + obvinorDoc.SignatureDate.Value.ToString("dd.MM.yyyy"));
                        }
                        if (obvinorDoc.WELDELORState != OBVINORDocumentWELDELORState.Undefined)
                        {
                            // The display text for the enum value comes from ContainerTools.
                            // Because AddPREChanges compares only the first ten characters, a
                            // later state whose text starts the same way is not appended again.
                            AddPREChanges(pre, ", " + Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(obvinorDoc.WELDELORState, null));
                        }
                        if (obvinorDoc.WELDELORState1 != OBVINORDocumentWELDELORState.Undefined)
                        {
                            AddPREChanges(pre, ", Kopie: " + Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(obvinorDoc.WELDELORState1, null));
                        }


                        if (pre.IsChanged) phr.SaveEntry(pre, AppRuntime.MainWindow);
                    }
                }
            }
        }

        /// <summary>
        /// Appends the text to both detail texts unless its first ten characters already occur in
        /// the long detail text; empty text is ignored. A suffix ", gesendet via OBVINOR am ..." is
        /// checked by ", gesendet", so after one send suffix a later one with another date is not
        /// added.
        /// </summary>
        private void AddPREChanges(PatientRecordEntry pre, string append)
        {
            if (pre != null && !String.IsNullOrEmpty(append) && !pre.DetailText.Contains(append.Substring(0, 10)))
            {
                pre.DetailText += append;
                pre.DetailTextShort += append;
            }
        }

        #endregion CDAXML Transfer
        #endregion Methoden
        #region IDisposable Members

        /// <summary>
        /// Drops the references to view, document, patient and three services without disposing any
        /// of them. Methods that use these fields fail afterwards, so the controller is not to be
        /// used after Dispose.
        /// </summary>
        public void Dispose()
        {
            _eABView = null;
            _Document = null;
            _Patient = null;
            _haService = null;
            _phrService = null;
            _umService = null;
        }
        #endregion
    }
}
