/*
 * Hosts a docked editing control for one child examination booklet record inside a document
 * sub-view and connects it to the ribbon. Zoom commands go straight to the control, while save and
 * cancel run through this view. Saving stamps author and organisation data from the current user
 * onto the record, then updates the existing patient record entry when the record has an Id or
 * creates a new one through the booklet service; on success it sends the callback, raises
 * DocumentationSaved and closes the view. Closing by command or with the MDI parent asks whether
 * to save first. A separate builder turns the record into a parent document holding the booklet's
 * CDA XML, one child per dated examination and percentile chart bitmaps drawn from the
 * measurements.
 */
#region Using

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.Kinderuntersuchungsheft;
using Dorrezo.Evlerio.Module.Forms.Mutterpass;
using IKinderuntersuchungsheftService = Dorrezo.Evlerio.Services.Legacy.Contract.Kinderuntersuchungsheft.IKinderuntersuchungsheftService;
using Dorrezo.Communication.Data;
using Dorrezo.Evlerio.Beo.PatientManagement;
using System.Linq;

#endregion Using

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    using Document = Dorrezo.Communication.Data.Document;
    /// <summary>
    /// Sub-view for one booklet record. The hosted control's Documentation object is the state that
    /// saving, closing and Contains read and change. The ribbon save and cancel buttons are bound
    /// to this instance each time its UI is shown.
    /// </summary>
    public class KinderuntersuchungsheftView : SubView
    {
        /// <summary>
        /// Set only by the constructor that takes a record. Close, Contains, the zoom handlers and
        /// every save path dereference it, so they need that constructor to have run.
        /// </summary>
        private KinderuntersuchungsheftControl _KinderuntersuchungsheftControl;

        /// <summary>
        /// Optional receiver of success or cancel results. While it is null, no callback is sent,
        /// but the DocumentationSaved and DocumentationCancelled events are still raised.
        /// </summary>
        private RecordEntryCallbackHandler _CallbackHandler;

        private IContainer components;

        /// <summary>
        /// Resolved when the instance is constructed. OnShowUI uses it to look up the application
        /// commands and ribbon buttons it rebinds to this view.
        /// </summary>
        private IUIService _UIService = ServiceManager.GetService<IUIService>();

        #region Ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="KinderuntersuchungsheftView"/> class.
        /// </summary>
        public KinderuntersuchungsheftView()
        {
            // Applies the designer resources. Through the this() chain, this also runs before the
            // body of the constructor that takes a record, so the child control is added to an
            // already initialised view.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="KinderuntersuchungsheftView"/> class.
        /// </summary>
        /// <param name="pKinderuntersuchungsheft">The p kinderuntersuchungsheft.</param>
        public KinderuntersuchungsheftView(KinderuntersuchungsheftBO pKinderuntersuchungsheft)
            : this()
        {
            if (pKinderuntersuchungsheft == null)
            {
                throw new ArgumentNullException("Kinderuntersuchungsheft");
            }

            // The control takes ownership of editing the given record. Docking it to fill the view
            // makes it follow the view's size, and AutoScroll on the view allows scrolling when
            // the content does not fit.
            _KinderuntersuchungsheftControl = new KinderuntersuchungsheftControl(pKinderuntersuchungsheft);
            this.AutoScroll = true;
            _KinderuntersuchungsheftControl.Dock = DockStyle.Fill;
            Controls.Add(_KinderuntersuchungsheftControl);
        }

        #endregion Ctor

        /// <summary>
        /// Closes this instance.
        /// </summary>
        public new void Close()
        {
            // The sub-view is detached from its child window by Key first, and only then is the
            // hosted control disposed. Because this method hides the base Close with new, a call
            // made through a base-typed reference does not run these steps.
            Document.ChildWindow.RemoveSubView(Key);
            _KinderuntersuchungsheftControl.Dispose();
        }

        /// <summary>
        /// Determines whether the given Kinderuntersuchungsheft is contained in this instance.
        /// </summary>
        /// <param name="pKinderuntersuchungsheft">Document to check.</param>
        /// <returns>True, if this document belongs to this instance, else False.</returns>
        public bool Contains(KinderuntersuchungsheftBO pKinderuntersuchungsheft)
        {
            // An unsaved record has no Id, and such a record matches nothing. Without this check
            // the lifted comparison below would treat two unsaved records as equal, because null
            // == null is true for nullable longs.
            if (!_KinderuntersuchungsheftControl.Documentation.Id.HasValue)
            {
                return false;
            }

            // A lifted comparison of nullable longs: an argument whose Id is null gives false, and
            // equal values such as 42 and 42 give true.
            return _KinderuntersuchungsheftControl.Documentation.Id == pKinderuntersuchungsheft.Id;
        }

        /// <summary>
        /// Sets the record entry callback handler.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public void SetRecordEntryCallbackHandler(RecordEntryCallbackHandler handler)
        {
            // Replaces any earlier handler. Passing null turns callbacks off for later save and
            // cancel notifications.
            _CallbackHandler = handler;
        }

        #region Event

        /// <summary>
        /// Occurs when Documentation is saved.
        /// </summary>
        public event EventHandler<MutterKindDocCallbackArgs> DocumentationSaved;

        /// <summary>
        /// Occurs when Documentation is cancelled.
        /// </summary>
        public event EventHandler DocumentationCancelled;

        #endregion Event

        #region Command handler

        /// <summary>
        /// Called when close command is executed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs"/> instance containing the event data.</param>
        [ExecuteHandler("Formular.KinderUHeft.Close")]
        private void OnCommandClose(object sender, CommandEventArgs e)
        {
            // With null arguments, CloseForm takes its Yes/No prompt branch. It returns true after
            // a successful save or when the user answers No, and only then is the view removed and
            // its control disposed.
            if (CloseForm(null))
                Close();
        }

        /// <summary>
        /// Called when zoom-fit command is executed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs"/> instance containing the event data.</param>
        [ExecuteHandler("Formular.KinderUHeft.ZoomFit")]
        private void OnCommandZoomFit(object sender, CommandEventArgs e)
        {
            // The four zoom handlers only forward to the hosted control, which keeps the zoom
            // state itself.
            _KinderuntersuchungsheftControl.ZoomFit();
        }

        /// <summary>
        /// Called when zoom-in command is executed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs"/> instance containing the event data.</param>
        [ExecuteHandler("Formular.KinderUHeft.ZoomIn")]
        private void OnCommandZoomIn(object sender, CommandEventArgs e)
        {
            _KinderuntersuchungsheftControl.ZoomIn();
        }

        /// <summary>
        /// Called when zoom-restore command is executed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs"/> instance containing the event data.</param>
        [ExecuteHandler("Formular.KinderUHeft.ZoomRestore")]
        private void OnCommandZoomRestore(object sender, CommandEventArgs e)
        {
            _KinderuntersuchungsheftControl.RestoreOriginalSize();
        }

        /// <summary>
        /// Called when zoom out command is executed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Dorrezo.Evlerio.Client.DocumentView.CommandEventArgs"/> instance containing the event data.</param>
        [ExecuteHandler("Formular.KinderUHeft.ZoomOut")]
        private void OnCommandZoomOut(object sender, CommandEventArgs e)
        {
            _KinderuntersuchungsheftControl.ZoomOut();
        }

        /// <summary>
        /// Save command: on success it notifies listeners and closes the view. On failure
        /// SaveDocumentation has already shown the error, and the view stays open for correction.
        /// </summary>
        [ExecuteHandler("Formular.KinderUHeft.Save")]
        private void OnCommandSave(object sender, CommandEventArgs e)
        {
            Nullable<long> id;
            if (SaveDocumentation(out id))
            {
                // The cast cannot fail here, because both success paths of SaveDocumentation
                // assign a value to id before returning true.
                OnDocumentationSaved(new MutterKindDocCallbackArgs((long)id));
                Close();
            }
        }

        /// <summary>
        /// Saves the documentation.
        /// </summary>
        /// <returns>True if formular is stored correctly.</returns>
        private bool SaveDocumentation(out Nullable<long> id)
        {
            // Assigned up front because out parameters must be set on every path; it stays null
            // when an exception is caught.
            id = null;

            KinderuntersuchungsheftBO lKUH = _KinderuntersuchungsheftControl.Documentation;

            // This check sits outside the try block, so a missing record propagates as an
            // exception instead of being shown as an error dialog.
            if (lKUH == null)
            {
                throw new ArgumentNullException("Kinderuntersuchungsheft");
            }

            try
            {
                // Both calls change the in-memory record before anything is persisted, so the
                // changes remain on the object even if the service call below fails.
                SetCheckInactive(lKUH);
                SetUserData(lKUH);

                IPatientRecordService lPatientRecordService = ServiceManager.GetService<IPatientRecordService>();

                // The booklet service is disposed when this block ends, on success and when an
                // exception leaves it.
                using (IKinderuntersuchungsheftService lService = Dorrezo.Common.Services.ServiceManager.GetService<IKinderuntersuchungsheftService>())
                {
                    // The presence of an Id decides the path: a record that already has an Id is
                    // updated in place, and any other record is inserted as a new patient record
                    // entry.
                    if (lKUH.Id.HasValue)
                    {
                        // Loads the stored entry for this Id and entry type and swaps in the
                        // edited record as its detail. The rest of the loaded entry's fields are
                        // sent back unchanged.
                        PatientRecordEntry lEntry = lPatientRecordService.GetPatientRecordEntryByIdEntryDetail(lKUH.Id.Value, lKUH.SystemEntryType, this);
                        lEntry.EntryDetail = lKUH;
                        lService.UpdateKinderuntersuchungsheft(lEntry);
                        id = lKUH.Id;
                    }
                    else
                    {
                            // Needed only on insert, to supply the cost centre and care provider
                            // of the new entry. A missing service raises an exception, which the
                            // catch below turns into an error dialog and a false result.
                            IUserManagementService lUMService = ServiceManager.GetService<IUserManagementService>();
                            if (lUMService == null)
                            {
                                throw new Exception("umService not found");
                            }

                            // The new entry's detail text is built from the record's own text
                            // form, and its type is looked up from the record's system entry type.
                            // Time and user come from the local clock and the documenting doctor.
                            PatientRecordEntry lEntry = new PatientRecordEntry();
                            lEntry.DetailText = lKUH.ToPatientRecordString();
                            lEntry.EntryDetail = lKUH;
                            lEntry.EntryType = lPatientRecordService.GetEntryTypeBySystemEntryType(lKUH.SystemEntryType, this); ;
                            lEntry.PatientId = lKUH.PatientId;
                            lEntry.ThirdPartyId = string.Empty;
                            lEntry.TimeInserted = DateTime.Now;
                            lEntry.UserId = lKUH.DocumentingDoctorId;
                            lEntry.CostCenterId = lUMService.GetSelectedCostCenter().ID;
                            // The care provider is optional. When none is selected, CareProviderId
                            // and AccountingMode keep whatever defaults a new PatientRecordEntry
                            // has.
                            if (lUMService.SelectedCareProvider != null)
                            {
                                lEntry.CareProviderId = lUMService.SelectedCareProvider.ID;
                                lEntry.AccountingMode = AccountingMode.None;
                            }

                            // The returned array is read by position: element 0 becomes the
                            // entry's IdEntry and element 1 is reported as the saved id. For
                            // example, a result of {501, 77} makes the callback and the event
                            // carry 77.
                            long[] lIDs = lService.SaveKinderuntersuchungsheft(lEntry);

                            lEntry.IdEntry = lIDs[0];

                            id = lIDs[1];
                        }
                    }

                // Reached after either branch has finished without an exception, with id set.
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, whether a service error, a missing cost centre in SetUserData or
                // the missing user management service, ends here as a message box, and the method
                // returns false.
                MessageDialog.ShowError(this, ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Copies author, organisation and provider identity from the current user onto the record.
        /// Addresses, the organisation name and OrgID_Ext come from the first cost centre's
        /// organisation, while the root and provider ids come from the user's own Organisation. A
        /// user with no cost centres makes the index throw, which SaveDocumentation catches and
        /// shows.
        /// </summary>
        private static void SetUserData(KinderuntersuchungsheftBO pKUH)
        {
            pKUH.AuthorID_Root = World.Instance.CurrentUser.Organisation.RootOID + ".4";
            pKUH.AuthorID_Ext = World.Instance.CurrentUser.ID.ToString();
            pKUH.AuthorFirstName = World.Instance.CurrentUser.Name;
            pKUH.AuthorLastName = World.Instance.CurrentUser.LastName;
            pKUH.AuthorAddress = World.Instance.CurrentUser.CostCenters[0].Organisation.Street;
            pKUH.AuthorPostalCode = World.Instance.CurrentUser.CostCenters[0].Organisation.Postcode;
            pKUH.AuthorCity = World.Instance.CurrentUser.CostCenters[0].Organisation.City;
            pKUH.OrgID_Root = World.Instance.CurrentUser.Organisation.RootOID;
            pKUH.OrgID_Ext = World.Instance.CurrentUser.CostCenters[0].Organisation.ID.ToString();
            pKUH.OrgName = World.Instance.CurrentUser.CostCenters[0].Organisation.Name;
            pKUH.OrgAddress = World.Instance.CurrentUser.CostCenters[0].Organisation.Street;
            pKUH.OrgPostalCode = World.Instance.CurrentUser.CostCenters[0].Organisation.Postcode;
            pKUH.OrgCity = World.Instance.CurrentUser.CostCenters[0].Organisation.City;

            // The provider uses the user's own organisation id, not the cost centre organisation
            // id used for OrgID_Ext above.
            pKUH.ProviderID_Root = World.Instance.CurrentUser.Organisation.RootOID;
            pKUH.ProviderID_Ext = World.Instance.CurrentUser.Organisation.ID.ToString();
        }

        /// <summary>
        /// Builds a parent document holding the whole booklet as CDA XML, then adds children in a
        /// fixed order: U1 to U3, the hip sonography, U4 to U10, then the BMI, height and weight
        /// charts for female or male patients, and finally both head circumference charts. One
        /// service instance serves every CDA call and is disposed before the method returns.
        /// </summary>
        private Document CreateDocument(Nullable<long> pId, KinderuntersuchungsheftBO pKUH, Patient pPatient)
        {
            using (IKinderuntersuchungsheftService lService = Dorrezo.Common.Services.ServiceManager.GetService<IKinderuntersuchungsheftService>())
            {
                Document Dokument = new Document();

                Dokument.Language = "de";
                Dokument.Description = "Kinderuntersuchungsheft von " + pPatient.FirstName + " " + pPatient.Name;
                Dokument.FileName = "kinderuntersuchungsheft.xml";
                Dokument.Encoding = "UTF-8";
                Dokument.TypeOther = "3.7";
                Dokument.TypeOtherSystem = "2.16.840.1.113883.3.37.1.9.10.1";
                Dokument.TypeVersion = "1.0.0";
                Dokument.CreationDate = DateTime.Now;
                Dokument.ForceUpdate = true;
                Dokument.Encoding = "UTF-8";
                Dokument.Type = "childexaminationcarnet";

                // The service returns an XmlDocument; ToByteArray rewrites its text before
                // encoding, so the attached bytes are not the raw InnerXml.
                Dokument.SetBinaryData(ToByteArray(lService.GetCDA(pKUH)));

                Dokument.IDRoot = pKUH.P4MId;

                // An ExtDocId of 0 is treated as not yet assigned and is filled from pId. In that
                // case pId must have a value, or the cast throws InvalidOperationException.
                if (pKUH.ExtDocId == 0)
                {
                    pKUH.ExtDocId = (long)pId;
                }

                // This must run after the assignment above, because both this extension and
                // GetDocumentRootID read ExtDocId. For example, ExtPatientId 12 and ExtDocId 34
                // give "12.34".
                Dokument.IDExtension = pKUH.ExtPatientId + "." + pKUH.ExtDocId;


                Document lActDocument;
                DateTime lBaseDate;

                // Each examination child is added only when its date has a value that is not
                // DateTime.MinValue. The nullable date is boxed as a plain DateTime, so Equals
                // compares the values themselves.
                if (pKUH.U1BOInstanz.Date.HasValue)
                {
                    lBaseDate = DateTime.MinValue;

                    if (!lBaseDate.Equals(pKUH.U1BOInstanz.Date))
                        {
                            lActDocument = new Document();

                            // Examination children carry the examination date as their creation
                            // date, unlike the chart children below, which take the parent's
                            // creation date.
                            lActDocument.CreationDate = (DateTime)pKUH.U1BOInstanz.Date;
                            lActDocument.FileName = "U1.xml";
                            lActDocument.Description = "U1";
                            // Every child gets the same root id, built from the organisation root
                            // and the patient and document ids, and is told apart by its
                            // IDExtension.
                            lActDocument.IDRoot = this.GetDocumentRootID(pKUH);
                            lActDocument.IDExtension = "U1";
                            lActDocument.TypeOther = "3.7.1";
                            lActDocument.TypeOtherSystem = "2.16.840.1.113883.3.37.1.9.10.1";
                            lActDocument.TypeVersion = "1.0.0";
                            lActDocument.ForceUpdate = true;

                            lActDocument.SetBinaryData(ToByteArray(lService.GetU1CDA(pKUH)));

                            Dokument.Children.Add(lActDocument);
                    }
                }

                if (pKUH.U2BOInstanz.Date.HasValue)
                {
                    lBaseDate = DateTime.MinValue;

                    if (!lBaseDate.Equals(pKUH.U2BOInstanz.Date))
                    {
                        lActDocument = new Document();

                        lActDocument.CreationDate = (DateTime)pKUH.U2BOInstanz.Date;
                        lActDocument.FileName = "U2.xml";
                        lActDocument.Description = "U2";
                        lActDocument.IDRoot = this.GetDocumentRootID(pKUH);
                        lActDocument.IDExtension = "U2";
                        lActDocument.TypeOther = "3.7.2";
                        lActDocument.TypeOtherSystem = "2.16.840.1.113883.3.37.1.9.10.1";
                        lActDocument.TypeVersion = "1.0.0";
                        lActDocument.ForceUpdate = true;

                        lActDocument.SetBinaryData(ToByteArray(lService.GetU2CDA(pKUH)));

                        Dokument.Children.Add(lActDocument);
                    }
                }

                if (pKUH.U3BOInstanz.Date.HasValue)
                {
                    lBaseDate = DateTime.MinValue;

                    if (!lBaseDate.Equals(pKUH.U3BOInstanz.Date))
                    {
                        lActDocument = new Document();

                        lActDocument.CreationDate = (DateTime)pKUH.U3BOInstanz.Date;
                        lActDocument.FileName = "U3.xml";
                        lActDocument.Description = "U3";
                        lActDocument.IDRoot = this.GetDocumentRootID(pKUH);
                        lActDocument.IDExtension = "U3";
                        lActDocument.TypeOther = "3.7.3";
                        lActDocument.TypeOtherSystem = "2.16.840.1.113883.3.37.1.9.10.1";
                        lActDocument.TypeVersion = "1.0.0";
                        lActDocument.ForceUpdate = true;

                        lActDocument.SetBinaryData(ToByteArray(lService.GetU3CDA(pKUH)));

                        Dokument.Children.Add(lActDocument);
                    }
                }

                // The hip sonography child is checked after U3 and before U4, so it lands between
                // them in Children. Its TypeOther matches the chart children rather than the 3.7.x
                // pattern of the examinations.
                if (pKUH.U3HueftsonographieBOInstanz.Date.HasValue)
                {
                    lBaseDate = DateTime.MinValue;

                    if (!lBaseDate.Equals(pKUH.U3HueftsonographieBOInstanz.Date))
                    {
                        lActDocument = new Document();

                        lActDocument.CreationDate = (DateTime)pKUH.U3HueftsonographieBOInstanz.Date;
                        lActDocument.FileName = "U3Hueftsono.xml";
                        lActDocument.Description = "Hueftsonographie";
                        lActDocument.IDRoot = this.GetDocumentRootID(pKUH);
                        lActDocument.IDExtension = "Hueftsonographie";
                        lActDocument.TypeOther = "100";
                        lActDocument.TypeOtherSystem = "2.16.840.1.113883.3.37.1.9.10.1";
                        lActDocument.TypeVersion = "1.0.0";
                        lActDocument.ForceUpdate = true;

                        lActDocument.SetBinaryData(ToByteArray(lService.GetHueftSonoCDA(pKUH)));

                        Dokument.Children.Add(lActDocument);
                    }
                }

                if (pKUH.U4BOInstanz.Date.HasValue)
                {
                    lBaseDate = DateTime.MinValue;

                    if (!lBaseDate.Equals(pKUH.U4BOInstanz.Date))
                    {
                        lActDocument = new Document();

                        lActDocument.CreationDate = (DateTime)pKUH.U4BOInstanz.Date;
                        lActDocument.FileName = "U4.xml";
                        lActDocument.Description = "U4";
                        lActDocument.IDRoot = this.GetDocumentRootID(pKUH);
                        lActDocument.IDExtension = "U4";
                        lActDocument.TypeOther = "3.7.4";
                        lActDocument.TypeOtherSystem = "2.16.840.1.113883.3.37.1.9.10.1";
                        lActDocument.TypeVersion = "1.0.0";
                        lActDocument.ForceUpdate = true;

                        lActDocument.SetBinaryData(ToByteArray(lService.GetU4CDA(pKUH)));

                        Dokument.Children.Add(lActDocument);
                    }
                }

                if (pKUH.U5BOInstanz.Date.HasValue)
                {
                    lBaseDate = DateTime.MinValue;

                    if (!lBaseDate.Equals(pKUH.U5BOInstanz.Date))
                    {
                        lActDocument = new Document();

                        lActDocument.CreationDate = (DateTime)pKUH.U5BOInstanz.Date;
                        lActDocument.FileName = "U5.xml";
                        lActDocument.Description = "U5";
                        lActDocument.IDRoot = this.GetDocumentRootID(pKUH);
                        lActDocument.IDExtension = "U5";
                        lActDocument.TypeOther = "3.7.5";
                        lActDocument.TypeOtherSystem = "2.16.840.1.113883.3.37.1.9.10.1";
                        lActDocument.TypeVersion = "1.0.0";
                        lActDocument.ForceUpdate = true;

                        lActDocument.SetBinaryData(ToByteArray(lService.GetU5CDA(pKUH)));

                        Dokument.Children.Add(lActDocument);
                    }
                }

                if (pKUH.U6BOInstanz.Date.HasValue)
                {
                    lBaseDate = DateTime.MinValue;

                    if (!lBaseDate.Equals(pKUH.U6BOInstanz.Date))
                    {
                        lActDocument = new Document();

                        lActDocument.CreationDate = (DateTime)pKUH.U6BOInstanz.Date;
                        lActDocument.FileName = "U6.xml";
                        lActDocument.Description = "U6";
                        lActDocument.IDRoot = this.GetDocumentRootID(pKUH);
                        lActDocument.IDExtension = "U6";
                        lActDocument.TypeOther = "3.7.6";
                        lActDocument.TypeOtherSystem = "2.16.840.1.113883.3.37.1.9.10.1";
                        lActDocument.TypeVersion = "1.0.0";
                        lActDocument.ForceUpdate = true;

                        lActDocument.SetBinaryData(ToByteArray(lService.GetU6CDA(pKUH)));

                        Dokument.Children.Add(lActDocument);
                    }
                }

                if (pKUH.U7BOInstanz.Date.HasValue)
                {
                    lBaseDate = DateTime.MinValue;

                    if (!lBaseDate.Equals(pKUH.U7BOInstanz.Date))
                    {
                        lActDocument = new Document();

                        lActDocument.CreationDate = (DateTime)pKUH.U7BOInstanz.Date;
                        lActDocument.FileName = "U7.xml";
                        lActDocument.Description = "U7";
                        lActDocument.IDRoot = this.GetDocumentRootID(pKUH);
                        lActDocument.IDExtension = "U7";
                        lActDocument.TypeOther = "3.7.7";
                        lActDocument.TypeOtherSystem = "2.16.840.1.113883.3.37.1.9.10.1";
                        lActDocument.TypeVersion = "1.0.0";
                        lActDocument.ForceUpdate = true;

                        lActDocument.SetBinaryData(ToByteArray(lService.GetU7CDA(pKUH)));

                        Dokument.Children.Add(lActDocument);
                    }
                }

                if (pKUH.U8BOInstanz.Date.HasValue)
                {
                    lBaseDate = DateTime.MinValue;

                    if (!lBaseDate.Equals(pKUH.U8BOInstanz.Date))
                    {
                        lActDocument = new Document();

                        lActDocument.CreationDate = (DateTime)pKUH.U8BOInstanz.Date;
                        lActDocument.FileName = "U8.xml";
                        lActDocument.Description = "U8";
                        lActDocument.IDRoot = this.GetDocumentRootID(pKUH);
                        lActDocument.IDExtension = "U8";
                        lActDocument.TypeOther = "3.7.8";
                        lActDocument.TypeOtherSystem = "2.16.840.1.113883.3.37.1.9.10.1";
                        lActDocument.TypeVersion = "1.0.0";
                        lActDocument.ForceUpdate = true;

                        lActDocument.SetBinaryData(ToByteArray(lService.GetU8CDA(pKUH)));

                        Dokument.Children.Add(lActDocument);
                    }
                }

                if (pKUH.U9BOInstanz.Date.HasValue)
                {
                    lBaseDate = DateTime.MinValue;

                    if (!lBaseDate.Equals(pKUH.U9BOInstanz.Date))
                    {
                        lActDocument = new Document();

                        lActDocument.CreationDate = (DateTime)pKUH.U9BOInstanz.Date;
                        lActDocument.FileName = "U9.xml";
                        lActDocument.Description = "U9";
                        lActDocument.IDRoot = this.GetDocumentRootID(pKUH);
                        lActDocument.IDExtension = "U9";
                        lActDocument.TypeOther = "3.7.9";
                        lActDocument.TypeOtherSystem = "2.16.840.1.113883.3.37.1.9.10.1";
                        lActDocument.TypeVersion = "1.0.0";
                        lActDocument.ForceUpdate = true;

                        lActDocument.SetBinaryData(ToByteArray(lService.GetU9CDA(pKUH)));

                        Dokument.Children.Add(lActDocument);
                    }
                }

                // The U10J1 record is stored under the file name "J1.xml", while its description
                // and IDExtension read "U10" and its CDA comes from GetU10CDA.
                if (pKUH.U10J1BOInstanz.Date.HasValue)
                {
                    lBaseDate = DateTime.MinValue;

                    if (!lBaseDate.Equals(pKUH.U10J1BOInstanz.Date))
                    {
                        lActDocument = new Document();

                        lActDocument.CreationDate = (DateTime)pKUH.U10J1BOInstanz.Date;
                        lActDocument.FileName = "J1.xml";
                        lActDocument.Description = "U10";
                        lActDocument.IDRoot = this.GetDocumentRootID(pKUH);
                        lActDocument.IDExtension = "U10";
                        lActDocument.TypeOther = "3.7.10";
                        lActDocument.TypeOtherSystem = "2.16.840.1.113883.3.37.1.9.10.1";
                        lActDocument.TypeVersion = "1.0.0";
                        lActDocument.ForceUpdate = true;

                        lActDocument.SetBinaryData(ToByteArray(lService.GetU10CDA(pKUH)));

                        Dokument.Children.Add(lActDocument);
                    }
                }

                // The BMI, height and weight chart methods return null for any other gender, and
                // ToByteArray cannot save a null image, so these three children exist only for
                // female or male patients.
                if (pKUH.PatientGender.Equals(GenderDef.Female) || pKUH.PatientGender.Equals(GenderDef.Male))
                {
                    lActDocument = new Document();

                    // Chart children take the parent's creation date, because a chart covers
                    // several examinations rather than one.
                    lActDocument.CreationDate = Dokument.CreationDate;
                    lActDocument.FileName = "Somatogramm1.bmp";
                    lActDocument.Description = "Perzentilkurve BMI";
                    lActDocument.IDRoot = this.GetDocumentRootID(pKUH);
                    lActDocument.IDExtension = "Somatogramm1.bmp";
                    lActDocument.TypeOther = "100";
                    lActDocument.TypeOtherSystem = "2.16.840.1.113883.3.37.1.9.10.1";
                    lActDocument.TypeVersion = "1.0.0";
                    lActDocument.ForceUpdate = true;

                    // Each chart is drawn and encoded as BMP bytes right away, and the bitmap
                    // object itself is not kept.
                    lActDocument.SetBinaryData(ToByteArray(this.CreateChartBMI(pKUH), ImageFormat.Bmp));

                    Dokument.Children.Add(lActDocument);

                    lActDocument = new Document();

                    lActDocument.CreationDate = Dokument.CreationDate;
                    lActDocument.FileName = "Somatogramm2.bmp";
                    lActDocument.Description = "Perzentilkurve Körpergröße";
                    lActDocument.IDRoot = this.GetDocumentRootID(pKUH);
                    lActDocument.IDExtension = "Somatogramm2.bmp";
                    lActDocument.TypeOther = "100";
                    lActDocument.TypeOtherSystem = "2.16.840.1.113883.3.37.1.9.10.1";
                    lActDocument.TypeVersion = "1.0.0";
                    lActDocument.ForceUpdate = true;

                    lActDocument.SetBinaryData(ToByteArray(this.CreateChartHeight(pKUH), ImageFormat.Bmp));

                    Dokument.Children.Add(lActDocument);

                    lActDocument = new Document();

                    lActDocument.CreationDate = Dokument.CreationDate;
                    lActDocument.FileName = "Somatogramm3.bmp";
                    lActDocument.Description = "Perzentilkurve Körpergewicht";
                    lActDocument.IDRoot = this.GetDocumentRootID(pKUH);
                    lActDocument.IDExtension = "Somatogramm3.bmp";
                    lActDocument.TypeOther = "100";
                    lActDocument.TypeOtherSystem = "2.16.840.1.113883.3.37.1.9.10.1";
                    lActDocument.TypeVersion = "1.0.0";
                    lActDocument.ForceUpdate = true;

                    lActDocument.SetBinaryData(ToByteArray(this.CreateChartWeight(pKUH), ImageFormat.Bmp));

                    Dokument.Children.Add(lActDocument);
                }

                // The head circumference charts use a single chart name each with no gender
                // branch, so they are added for every patient, even when no measurement falls
                // inside their range.
                lActDocument = new Document();

                lActDocument.CreationDate = Dokument.CreationDate;
                lActDocument.FileName = "FrontooccipitalerKopfumfang1.bmp";
                lActDocument.Description = "FrontooccipitalerKopfumfang 0-12 Monate";
                lActDocument.IDRoot = this.GetDocumentRootID(pKUH);
                lActDocument.IDExtension = "FrontooccipitalerKopfumfang1.bmp";
                lActDocument.TypeOther = "100";
                lActDocument.TypeOtherSystem = "2.16.840.1.113883.3.37.1.9.10.1";
                lActDocument.TypeVersion = "1.0.0";
                lActDocument.ForceUpdate = true;

                lActDocument.SetBinaryData(ToByteArray(this.CreateChartHeadSize_Early(pKUH), ImageFormat.Bmp));

                Dokument.Children.Add(lActDocument);

                lActDocument = new Document();

                lActDocument.CreationDate = Dokument.CreationDate;
                lActDocument.FileName = "FrontooccipitalerKopfumfang2.bmp";
                lActDocument.Description = "FrontooccipitalerKopfumfang 12-48 Monate";
                lActDocument.IDRoot = this.GetDocumentRootID(pKUH);
                lActDocument.IDExtension = "FrontooccipitalerKopfumfang2.bmp";
                lActDocument.TypeOther = "100";
                lActDocument.TypeOtherSystem = "2.16.840.1.113883.3.37.1.9.10.1";
                lActDocument.TypeVersion = "1.0.0";
                lActDocument.ForceUpdate = true;

                lActDocument.SetBinaryData(ToByteArray(this.CreateChartHeadSize_Late(pKUH), ImageFormat.Bmp));

                Dokument.Children.Add(lActDocument);

                // Returned after every child is attached. The service is disposed once this using
                // block exits.
                return Dokument;
            }
        }

        /// <summary>
        /// Combines the organisation root, the fixed segment ".1." and the patient and document
        /// ids; for example, root "1.2" with ids 12 and 34 gives "1.2.1.12.34". Its tail matches
        /// the parent's IDExtension "12.34".
        /// </summary>
        private string GetDocumentRootID(KinderuntersuchungsheftBO pKUH)
        {
            return World.Instance.CurrentUser.Organisation.RootOID + ".1." + pKUH.ExtPatientId + "." + pKUH.ExtDocId;
        }

        /// <summary>
        /// Rewrites the serialised CDA as text: the type attributes of value, effectiveTime,
        /// numerator and denominator elements and every schemaLocation occurrence get an xsi:
        /// prefix. A root written exactly as ClinicalDocument with an empty xmlns gets an XML
        /// declaration plus the HL7 v3 default namespace and the xsi namespace. Any other form of
        /// the root start tag is left as it is.
        /// </summary>
        private static byte[] ToByteArray(XmlDocument pCDA)
        {
            string lInhalt = pCDA.InnerXml;

            lInhalt = lInhalt.Replace("<value type=", "<value xsi:type=");
            lInhalt = lInhalt.Replace("<effectiveTime type=", "<effectiveTime xsi:type=");
            lInhalt = lInhalt.Replace("<numerator type=", "<numerator xsi:type=");
            lInhalt = lInhalt.Replace("<denominator type=", "<denominator xsi:type=");
            lInhalt = lInhalt.Replace("schemaLocation", "xsi:schemaLocation");
            lInhalt = lInhalt.Replace("<ClinicalDocument xmlns=\"\">", "<?xml version=\"1.0\" encoding=\"UTF-8\"?> <ClinicalDocument xmlns= \"urn:hl7-org:v3\" xmlns:sch=\"http://www.ascc.net/xml/schematron\" xmlns:mif=\"urn:hl7-org:v3/mif\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" >");

            // Encoding.UTF8.GetBytes writes no byte order mark, so the bytes start directly with
            // the text, which matches the UTF-8 declaration added above.
            return Encoding.UTF8.GetBytes(lInhalt);
        }

        /// <summary>
        /// Serialises the image into memory in the given format and returns a copy of the stream's
        /// bytes. A null image throws, which is why CreateDocument calls the gender-specific charts
        /// only for female or male patients.
        /// </summary>
        private static byte[] ToByteArray(Image pImage, ImageFormat pFormat)
        {
            byte[] lBytes;
            try
            {
                using (MemoryStream lMem = new MemoryStream())
                {
                    pImage.Save(lMem, pFormat);
                    lBytes = lMem.ToArray();
                }
            }
            catch (Exception)
            {
                throw;
            }

            return lBytes;
        }

        /// <summary>
        /// Sets IsCheckActive to false on the U2 to U10 sub-records and on the hip sonography
        /// before saving. U1BOInstanz is not among them and keeps its current value.
        /// </summary>
        private void SetCheckInactive(KinderuntersuchungsheftBO pKinderuntersuchungsheft)
        {
            pKinderuntersuchungsheft.U10J1BOInstanz.IsCheckActive = false;
            pKinderuntersuchungsheft.U2BOInstanz.IsCheckActive = false;
            pKinderuntersuchungsheft.U3BOInstanz.IsCheckActive = false;
            pKinderuntersuchungsheft.U3HueftsonographieBOInstanz.IsCheckActive = false;
            pKinderuntersuchungsheft.U4BOInstanz.IsCheckActive = false;
            pKinderuntersuchungsheft.U5BOInstanz.IsCheckActive = false;
            pKinderuntersuchungsheft.U6BOInstanz.IsCheckActive = false;
            pKinderuntersuchungsheft.U7BOInstanz.IsCheckActive = false;
            pKinderuntersuchungsheft.U8BOInstanz.IsCheckActive = false;
            pKinderuntersuchungsheft.U9BOInstanz.IsCheckActive = false;
        }

        #endregion Command handler

        #region Event

        /// <summary>
        /// Raises the <see cref="E:DocumentationSaved" />-event.
        /// </summary>
        /// <param name="args">Event arguments.</param>
        protected virtual void OnDocumentationSaved(MutterKindDocCallbackArgs args)
        {
            // The callback runs before the event, and it carries the saved id together with the
            // fixed booklet entry type.
            if (_CallbackHandler != null)
            {
                _CallbackHandler.SendCallback(ServiceCallResult.Succeded, args.Id, SystemEntryType.KindVorsorgeUntersuchungsheft);
            }

            if (DocumentationSaved != null)
            {
                DocumentationSaved.Invoke(this, args);
            }
        }

        /// <summary>
        /// Raises the <see cref="E:DocumentationCancelled" />-event.
        /// </summary>
        /// <param name="args">Event arguments.</param>
        protected virtual void OnDocumentationCancelled(EventArgs args)
        {
            // The cancel callback carries no id, because nothing was stored.
            if (_CallbackHandler != null)
            {
                _CallbackHandler.SendCallback(ServiceCallResult.Canceled);
            }

            if (DocumentationCancelled != null)
            {
                DocumentationCancelled.Invoke(this, args);
            }
        }

        /// <summary>
        /// Registers no handlers through this override. Save and close are bound in OnShowUI by
        /// rebinding application commands instead.
        /// </summary>
        protected override IDictionary<string, CommandEventHandler> OnRegisterHandlers()
        {
            return new Dictionary<string, CommandEventHandler>();
        }

        /// <summary>
        /// Called when showing UI.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnShowUI(EventArgs e)
        {
            // The base runs first, then the two shared application commands are pointed at this
            // instance's handlers.
            base.OnShowUI(e);

            // Registrieren der anwendungsinternen Events (Speichern/Abbrechen). Nötig, da mehrere Kinderuntersuchungsheft-Tabs möglich sind.
            ApplicationCommand lCommandKUHSave = _UIService["Fachbereich.KUH.Save"];
            // Each showing replaces the command's handler, so with several booklet views open, the
            // ribbon save and cancel buttons act on whichever view was shown last.
            lCommandKUHSave.CommandHandler = new CommandEventHandler(OnCommandSave);
            _UIService.GetButton("ribbon.save").LinkedCommand = lCommandKUHSave;

            ApplicationCommand lCommandKUHClose = _UIService["Fachbereich.KUH.Close"];
            lCommandKUHClose.CommandHandler = new CommandEventHandler(this.OnCommandClose);
            _UIService.GetButton("ribbon.cancel").LinkedCommand = lCommandKUHClose;
        }

        #endregion Event

        /// <summary>
        /// Decides whether the view may close and runs the save or cancel notifications. With event
        /// arguments, only a closing MDI parent prompts, with Yes, No and Cancel. With null, the
        /// close command prompts with Yes and No and first checks that the record contains an
        /// examination.
        /// </summary>
        private bool CloseForm(FormClosingEventArgs e)
        {
            if (e != null)
            {
                // Any other close reason skips the prompt and reaches the final return true
                // without saving or notifying.
                if (e.CloseReason == CloseReason.MdiFormClosing)
                {
                    // A failed save on Yes, or the Cancel button, falls through to the lines
                    // below. There, closing is cancelled and false is returned.
                    DialogResult result = MessageDialog.YesNoCancel(this, SR.SaveMessage, MessageBoxDefaultButton.Button1);
                    switch (result)
                    {
                        case DialogResult.Yes:
                            // A successful save sends the saved notifications, and true lets the
                            // form close.
                            if (SaveDocumentation(out long? id))
                            {
                                OnDocumentationSaved(new MutterKindDocCallbackArgs((long)id));
                                return true;
                            }
                            break;

                        case DialogResult.No:
                            // No discards the edits, raises the cancelled notifications, and the
                            // form closes.
                            OnDocumentationCancelled(EventArgs.Empty);
                            return true;
                    }

                    if (e != null)
                    {
                        e.Cancel = true;
                    }

                    return false;
                }
            }
            else
            {
                // The record is read once here and is the same object SaveDocumentation saves.
                KinderuntersuchungsheftBO work = _KinderuntersuchungsheftControl.Documentation;
                // Answering No ends in the cancelled event and a true result.
                // OnCommandClose then closes the view. A failed save keeps the view open.
                DialogResult result = MessageDialog.YesNo(this, SR.SaveMessage, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.Yes)
                {
                    // A record without an examination is refused before any save attempt: the
                    // error is shown, false is returned, and the view stays open.
                    if (!work.HasExamination)
                    {
                        MessageDialog.ShowError(this, SR.NoExam);
                        return false;
                    }

                    // Unlike the MDI path, this path does not set Cancel on failure, because there
                    // are no event arguments; returning false alone keeps the view open.
                    if (SaveDocumentation(out long? id))
                    {
                        OnDocumentationSaved(new MutterKindDocCallbackArgs((long)id));
                        return true;
                    }

                    return false;
                }

                if (e != null)
                {
                    e.Cancel = true;
                }

                OnDocumentationCancelled(EventArgs.Empty);
                return true;
            }

            // Reached when closing for reasons other than a closing MDI parent.
            return true;
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.Closing" /> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.ComponentModel.CancelEventArgs" /> that contains the event data.</param>
        protected override void OnClosing(FormClosingEventArgs e)
        {
            // The base runs before the prompt, so anything it triggers sees e.Cancel before
            // CloseForm may set it. The return value of CloseForm is not used here; e.Cancel
            // carries the decision.
            base.OnClosing(e);
            CloseForm(e);
        }

        /// <summary>
        /// Charts head circumference for the 12 to 48 month range from the U7 and U8 measurements
        /// only. Age in months is whole days divided by 30; for example, 730 days gives about 24.33
        /// months. Points outside the range come back as zero pairs and are still added to the
        /// list.
        /// </summary>
        private Bitmap CreateChartHeadSize_Late(KinderuntersuchungsheftBO pKUH)
        {
            NormkurvenUtility NormUtil = new NormkurvenUtility();

            // The birth time must be exactly eight digits in year, month, day order, or ParseExact
            // throws FormatException. Every chart method parses it this way, so a bad value stops
            // the whole document build.
            DateTime GermanBirthdate = System.DateTime.ParseExact(pKUH.PatientBirthTime, "yyyyMMdd", new CultureInfo("DE-de"));

            ArrayList lATDMeasuredValues = new ArrayList();

            TimeSpan diff;

            if (pKUH.U7BOInstanz.Date.HasValue)
            {
                // Subtracting gives a TimeSpan, and Days drops any partial day before the division
                // below.
                diff = (DateTime)pKUH.U7BOInstanz.Date - GermanBirthdate;

                lATDMeasuredValues.Add(this.ValuePairsFrontoKU12Bis48(diff.Days / 30f, Convert.ToSingle(pKUH.U7BOInstanz.U7BodyKopfumfangCm)));
            }
            if (pKUH.U8BOInstanz.Date.HasValue)
            {
                diff = (DateTime)pKUH.U8BOInstanz.Date - GermanBirthdate;

                lATDMeasuredValues.Add(this.ValuePairsFrontoKU12Bis48(diff.Days / 30f, Convert.ToSingle(pKUH.U8BOInstanz.U8BodyKopfumfangCm)));
            }

            // The measured values and image dimensions must be set on the utility before
            // CreateChart draws the named chart.
            NormUtil.MessWerte = lATDMeasuredValues;
            NormUtil.ImageHeight = 380f;
            NormUtil.ImageSize = 316f;

            return NormUtil.CreateChart("FrontooccipitalerKopfumfangMonate12Bis48");
        }

        /// <summary>
        /// Same approach as the late chart, but for U2 to U6 and the 0 to 12 month range; for
        /// example, a U3 taken 35 days after birth gives about 1.17 months.
        /// </summary>
        private Bitmap CreateChartHeadSize_Early(KinderuntersuchungsheftBO pKUH)
        {
            NormkurvenUtility NormUtil = new NormkurvenUtility();

            DateTime GermanBirthdate = System.DateTime.ParseExact(pKUH.PatientBirthTime, "yyyyMMdd", new CultureInfo("DE-de"));

            ArrayList lATDMeasuredValues = new ArrayList();

            TimeSpan diff;

            if (pKUH.U2BOInstanz.Date.HasValue)
            {
                diff = (DateTime)pKUH.U2BOInstanz.Date - GermanBirthdate;

                lATDMeasuredValues.Add(this.ValuePairsFrontoKU0Bis12(diff.Days / 30f, Convert.ToSingle(pKUH.U2BOInstanz.U2BodyKopfumfangCm)));
            }
            if (pKUH.U3BOInstanz.Date.HasValue)
            {
                diff = (DateTime)pKUH.U3BOInstanz.Date - GermanBirthdate;

                lATDMeasuredValues.Add(this.ValuePairsFrontoKU0Bis12(diff.Days / 30f, Convert.ToSingle(pKUH.U3BOInstanz.U3BodyKopfumfangCm)));
            }
            if (pKUH.U4BOInstanz.Date.HasValue)
            {
                diff = (DateTime)pKUH.U4BOInstanz.Date - GermanBirthdate;

                lATDMeasuredValues.Add(this.ValuePairsFrontoKU0Bis12(diff.Days / 30f, Convert.ToSingle(pKUH.U4BOInstanz.U4BodyKopfumfangCm)));
            }
            if (pKUH.U5BOInstanz.Date.HasValue)
            {
                diff = (DateTime)pKUH.U5BOInstanz.Date - GermanBirthdate;

                lATDMeasuredValues.Add(this.ValuePairsFrontoKU0Bis12(diff.Days / 30f, Convert.ToSingle(pKUH.U5BOInstanz.U5BodyKopfumfangCm)));
            }
            if (pKUH.U6BOInstanz.Date.HasValue)
            {
                diff = (DateTime)pKUH.U6BOInstanz.Date - GermanBirthdate;

                lATDMeasuredValues.Add(this.ValuePairsFrontoKU0Bis12(diff.Days / 30f, Convert.ToSingle(pKUH.U6BOInstanz.U6BodyKopfumfangCm)));
            }

            NormUtil.MessWerte = lATDMeasuredValues;
            NormUtil.ImageHeight = 380f;
            NormUtil.ImageSize = 530f;

            return NormUtil.CreateChart("FrontooccipitalerKopfumfangMonate0Bis12");
        }

        /// <summary>
        /// Builds BMI points for U2 to U9, with age in years as whole days divided by 365; for
        /// example, 1461 days gives about 4.003 years. The chart is chosen by gender, and any other
        /// gender returns null after the points have been collected.
        /// </summary>
        private Bitmap CreateChartBMI(KinderuntersuchungsheftBO pKUH)
        {
            NormkurvenUtility NormUtil = new NormkurvenUtility();

            DateTime GermanBirthdate = System.DateTime.ParseExact(pKUH.PatientBirthTime, "yyyyMMdd", new CultureInfo("DE-de"));

            ArrayList lATDMeasuredValues = new ArrayList();

            TimeSpan diff;

            if (pKUH.U2BOInstanz.Date.HasValue)
            {
                diff = (DateTime)pKUH.U2BOInstanz.Date - GermanBirthdate;

                lATDMeasuredValues.Add(this.ValuePairsBMI(diff.Days / 365f, Convert.ToSingle(pKUH.U2BOInstanz.U2BodyKoerpergewichtG), Convert.ToSingle(pKUH.U2BOInstanz.U2BodyKoerperlaengeCm)));
            }
            if (pKUH.U3BOInstanz.Date.HasValue)
            {
                diff = (DateTime)pKUH.U3BOInstanz.Date - GermanBirthdate;

                lATDMeasuredValues.Add(this.ValuePairsBMI(diff.Days / 365f, Convert.ToSingle(pKUH.U3BOInstanz.U3BodyKoerpergewichtG), Convert.ToSingle(pKUH.U3BOInstanz.U3BodyKoerperlaengeCm)));
            }
            if (pKUH.U4BOInstanz.Date.HasValue)
            {
                diff = (DateTime)pKUH.U4BOInstanz.Date - GermanBirthdate;

                lATDMeasuredValues.Add(this.ValuePairsBMI(diff.Days / 365f, Convert.ToSingle(pKUH.U4BOInstanz.U4BodyKoerpergewichtG), Convert.ToSingle(pKUH.U4BOInstanz.U4BodyKoerperlaengeCm)));
            }

            if (pKUH.U5BOInstanz.Date.HasValue)
            {
                diff = (DateTime)pKUH.U5BOInstanz.Date - GermanBirthdate;

                lATDMeasuredValues.Add(this.ValuePairsBMI(diff.Days / 365f, Convert.ToSingle(pKUH.U5BOInstanz.U5BodyKoerpergewichtG), Convert.ToSingle(pKUH.U5BOInstanz.U5BodyKoerperlaengeCm)));
            }
            if (pKUH.U6BOInstanz.Date.HasValue)
            {
                diff = (DateTime)pKUH.U6BOInstanz.Date - GermanBirthdate;

                lATDMeasuredValues.Add(this.ValuePairsBMI(diff.Days / 365f, Convert.ToSingle(pKUH.U6BOInstanz.U6BodyKoerpergewichtG), Convert.ToSingle(pKUH.U6BOInstanz.U6BodyKoerperlaengeCm)));
            }
            if (pKUH.U7BOInstanz.Date.HasValue)
            {
                diff = (DateTime)pKUH.U7BOInstanz.Date - GermanBirthdate;

                lATDMeasuredValues.Add(this.ValuePairsBMI(diff.Days / 365f, Convert.ToSingle(pKUH.U7BOInstanz.U7BodyKoerpergewichtG), Convert.ToSingle(pKUH.U7BOInstanz.U7BodyKoerperlaengeCm)));
            }
            if (pKUH.U8BOInstanz.Date.HasValue)
            {
                diff = (DateTime)pKUH.U8BOInstanz.Date - GermanBirthdate;

                lATDMeasuredValues.Add(this.ValuePairsBMI(diff.Days / 365f, Convert.ToSingle(pKUH.U8BOInstanz.U8BodyKoerpergewichtG), Convert.ToSingle(pKUH.U8BOInstanz.U8BodyKoerperlaengeCm)));
            }
            if (pKUH.U9BOInstanz.Date.HasValue)
            {
                diff = (DateTime)pKUH.U9BOInstanz.Date - GermanBirthdate;

                lATDMeasuredValues.Add(this.ValuePairsBMI(diff.Days / 365f, Convert.ToSingle(pKUH.U9BOInstanz.U9BodyKoerpergewichtG), Convert.ToSingle(pKUH.U9BOInstanz.U9BodyKoerperlaengeCm)));
            }

            NormUtil.MessWerte = lATDMeasuredValues;

            if (pKUH.PatientGender == GenderDef.Male)
            {
                return NormUtil.CreateChart("NormkurvePerzentilKurvenJungen");
            }
            else if (pKUH.PatientGender == GenderDef.Female)
            {
                return NormUtil.CreateChart("NormkurvePerzentilKurvenMaedchen");
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Height points for U2 to U9, age in years as in the BMI chart, drawn on a boys' or girls'
        /// height chart. Any other gender returns null.
        /// </summary>
        private Bitmap CreateChartHeight(KinderuntersuchungsheftBO pKUH)
        {
            NormkurvenUtility NormUtil = new NormkurvenUtility();

            DateTime GermanBirthdate = System.DateTime.ParseExact(pKUH.PatientBirthTime, "yyyyMMdd", new CultureInfo("DE-de"));

            ArrayList lATDMeasuredValues = new ArrayList();

            TimeSpan diff;

            if (pKUH.U2BOInstanz.Date.HasValue)
            {
                diff = (DateTime)pKUH.U2BOInstanz.Date - GermanBirthdate;

                lATDMeasuredValues.Add(this.ValuePairsPerzentilkurvenKoerpergroesse(diff.Days / 365f, Convert.ToSingle(pKUH.U2BOInstanz.U2BodyKoerperlaengeCm)));
            }
            if (pKUH.U3BOInstanz.Date.HasValue)
            {
                diff = (DateTime)pKUH.U3BOInstanz.Date - GermanBirthdate;

                lATDMeasuredValues.Add(this.ValuePairsPerzentilkurvenKoerpergroesse(diff.Days / 365f, Convert.ToSingle(pKUH.U3BOInstanz.U3BodyKoerperlaengeCm)));
            }
            if (pKUH.U4BOInstanz.Date.HasValue)
            {
                diff = (DateTime)pKUH.U4BOInstanz.Date - GermanBirthdate;

                lATDMeasuredValues.Add(this.ValuePairsPerzentilkurvenKoerpergroesse(diff.Days / 365f, Convert.ToSingle(pKUH.U4BOInstanz.U4BodyKoerperlaengeCm)));
            }

            if (pKUH.U5BOInstanz.Date.HasValue)
            {
                diff = (DateTime)pKUH.U5BOInstanz.Date - GermanBirthdate;

                lATDMeasuredValues.Add(this.ValuePairsPerzentilkurvenKoerpergroesse(diff.Days / 365f, Convert.ToSingle(pKUH.U5BOInstanz.U5BodyKoerperlaengeCm)));
            }
            if (pKUH.U6BOInstanz.Date.HasValue)
            {
                diff = (DateTime)pKUH.U6BOInstanz.Date - GermanBirthdate;

                lATDMeasuredValues.Add(this.ValuePairsPerzentilkurvenKoerpergroesse(diff.Days / 365f, Convert.ToSingle(pKUH.U6BOInstanz.U6BodyKoerperlaengeCm)));
            }
            if (pKUH.U7BOInstanz.Date.HasValue)
            {
                diff = (DateTime)pKUH.U7BOInstanz.Date - GermanBirthdate;

                lATDMeasuredValues.Add(this.ValuePairsPerzentilkurvenKoerpergroesse(diff.Days / 365f, Convert.ToSingle(pKUH.U7BOInstanz.U7BodyKoerperlaengeCm)));
            }
            if (pKUH.U8BOInstanz.Date.HasValue)
            {
                diff = (DateTime)pKUH.U8BOInstanz.Date - GermanBirthdate;

                lATDMeasuredValues.Add(this.ValuePairsPerzentilkurvenKoerpergroesse(diff.Days / 365f, Convert.ToSingle(pKUH.U8BOInstanz.U8BodyKoerperlaengeCm)));
            }
            if (pKUH.U9BOInstanz.Date.HasValue)
            {
                diff = (DateTime)pKUH.U9BOInstanz.Date - GermanBirthdate;

                lATDMeasuredValues.Add(this.ValuePairsPerzentilkurvenKoerpergroesse(diff.Days / 365f, Convert.ToSingle(pKUH.U9BOInstanz.U9BodyKoerperlaengeCm)));
            }

            NormUtil.MessWerte = lATDMeasuredValues;
            NormUtil.ImageHeight = 690f;
            NormUtil.ImageSize = 510f;

            if (pKUH.PatientGender == GenderDef.Male)
            {
                return NormUtil.CreateChart("PerzentilkurvenKoerpergroesseJungen");
            }
            else if (pKUH.PatientGender == GenderDef.Female)
            {
                return NormUtil.CreateChart("PerzentilkurvenKoerpergroesseMaedchen");
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Weight points for U2 to U9, age in years, drawn on a boys' or girls' weight chart. Any
        /// other gender returns null.
        /// </summary>
        private Bitmap CreateChartWeight(KinderuntersuchungsheftBO pKUH)
        {
            NormkurvenUtility NormUtil = new NormkurvenUtility();

            DateTime GermanBirthdate = System.DateTime.ParseExact(pKUH.PatientBirthTime, "yyyyMMdd", new CultureInfo("DE-de"));

            ArrayList lATDMeasuredValues = new ArrayList();

            TimeSpan diff;

            if (pKUH.U2BOInstanz.Date.HasValue)
            {
                diff = (DateTime)pKUH.U2BOInstanz.Date - GermanBirthdate;

                lATDMeasuredValues.Add(this.ValuePairsPerzentilkurvenKoerpergewicht(diff.Days / 365f, Convert.ToSingle(pKUH.U2BOInstanz.U2BodyKoerpergewichtG)));
            }
            if (pKUH.U3BOInstanz.Date.HasValue)
            {
                diff = (DateTime)pKUH.U3BOInstanz.Date - GermanBirthdate;

                lATDMeasuredValues.Add(this.ValuePairsPerzentilkurvenKoerpergewicht(diff.Days / 365f, Convert.ToSingle(pKUH.U3BOInstanz.U3BodyKoerpergewichtG)));
            }
            if (pKUH.U4BOInstanz.Date.HasValue)
            {
                diff = (DateTime)pKUH.U4BOInstanz.Date - GermanBirthdate;

                lATDMeasuredValues.Add(this.ValuePairsPerzentilkurvenKoerpergewicht(diff.Days / 365f, Convert.ToSingle(pKUH.U4BOInstanz.U4BodyKoerpergewichtG)));
            }

            if (pKUH.U5BOInstanz.Date.HasValue)
            {
                diff = (DateTime)pKUH.U5BOInstanz.Date - GermanBirthdate;

                lATDMeasuredValues.Add(this.ValuePairsPerzentilkurvenKoerpergewicht(diff.Days / 365f, Convert.ToSingle(pKUH.U5BOInstanz.U5BodyKoerpergewichtG)));
            }
            if (pKUH.U6BOInstanz.Date.HasValue)
            {
                diff = (DateTime)pKUH.U6BOInstanz.Date - GermanBirthdate;

                lATDMeasuredValues.Add(this.ValuePairsPerzentilkurvenKoerpergewicht(diff.Days / 365f, Convert.ToSingle(pKUH.U6BOInstanz.U6BodyKoerpergewichtG)));
            }
            if (pKUH.U7BOInstanz.Date.HasValue)
            {
                diff = (DateTime)pKUH.U7BOInstanz.Date - GermanBirthdate;

                lATDMeasuredValues.Add(this.ValuePairsPerzentilkurvenKoerpergewicht(diff.Days / 365f, Convert.ToSingle(pKUH.U7BOInstanz.U7BodyKoerpergewichtG)));
            }
            if (pKUH.U8BOInstanz.Date.HasValue)
            {
                diff = (DateTime)pKUH.U8BOInstanz.Date - GermanBirthdate;

                lATDMeasuredValues.Add(this.ValuePairsPerzentilkurvenKoerpergewicht(diff.Days / 365f, Convert.ToSingle(pKUH.U8BOInstanz.U8BodyKoerpergewichtG)));
            }
            if (pKUH.U9BOInstanz.Date.HasValue)
            {
                diff = (DateTime)pKUH.U9BOInstanz.Date - GermanBirthdate;

                lATDMeasuredValues.Add(this.ValuePairsPerzentilkurvenKoerpergewicht(diff.Days / 365f, Convert.ToSingle(pKUH.U9BOInstanz.U9BodyKoerpergewichtG)));
            }

            NormUtil.MessWerte = lATDMeasuredValues;
            NormUtil.ImageHeight = 700f;
            NormUtil.ImageSize = 505f;

            if (pKUH.PatientGender == GenderDef.Male)
            {
                return NormUtil.CreateChart("PerzentilkurvenGewichtJungen");
            }
            else if (pKUH.PatientGender == GenderDef.Female)
            {
                return NormUtil.CreateChart("PerzentilkurvenGewichtMaedchen");
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns {0, -40} for a weight of zero, and a zero pair for ages above 7 years or weights
        /// outside 100 to 40000 grams, both bounds inclusive. Any other weight is converted from
        /// grams to kilograms; for example, 3500 g at 0.1 years gives {0.1, 3.5}.
        /// </summary>
        private float[] ValuePairsPerzentilkurvenKoerpergewicht(float pAge, float pBodyWeight)
        {
            if (0 == pBodyWeight)
            { return new float[2] { 00, -40f }; }

            // An age of exactly 7 years still passes; only larger ages are cut off.
            if (7f < pAge)
            { return new float[2]; }

            if (100f > pBodyWeight || 40000f < pBodyWeight)
            { return new float[2]; }

            return new float[2] { pAge, pBodyWeight * 0.001F };
        }

        /// <summary>
        /// Returns {0, -40} for a height of zero, and a zero pair for ages above 7 years or heights
        /// outside 15 to 140 cm, both inclusive. Any other height is kept in centimetres, for
        /// example {1.5, 82}.
        /// </summary>
        private float[] ValuePairsPerzentilkurvenKoerpergroesse(float pAge, float pBodyHeight)
        {
            if (0 == pBodyHeight)
            { return new float[2] { 00, -40f }; }

            if (7f < pAge)
            { return new float[2]; }

            if (15f > pBodyHeight || 140f < pBodyHeight)
            { return new float[2]; }

            return new float[2] { pAge, pBodyHeight };
        }

        /// <summary>
        /// A zero weight or height gives a zero pair before any division, so the BMI formula below
        /// can never divide by zero.
        /// </summary>
        private float[] ValuePairsBMI(float pAge, float pBodyWeight, float pBodyHeight)
        {
            if (0 == pBodyWeight || 0 == pBodyHeight)
            { return new float[2]; }

            if (7f < pAge)
            { return new float[2]; }

            // BMI is kilograms over squared metres; for example, 4000 g and 55 cm give 4 / 0.3025,
            // about 13.22.
            float lValue = (pBodyWeight / 1000f) / ((pBodyHeight / 100f) * (pBodyHeight / 100f));

            // Only BMI values from 10 to 22 inclusive are plotted; the 13.22 from the example
            // passes, while 9.9 or 22.1 would give a zero pair.
            if (10 > lValue || 22f < lValue)
            { return new float[2]; }

            return new float[2] { pAge, lValue };
        }

        /// <summary>
        /// The age must be above 0 and at most 12 months, and the head size must be from 32 to 55
        /// cm inclusive; anything else gives a zero pair. A measurement taken on the birth day
        /// therefore never passes.
        /// </summary>
        private float[] ValuePairsFrontoKU0Bis12(float pAge, float pHeadSize)
        {
            if (0 == pHeadSize)
            { return new float[2]; }

            if (0f >= pAge || 12f < pAge)
            { return new float[2]; }

            if (32f > pHeadSize || 55f < pHeadSize)
            { return new float[2]; }

            return new float[2] { pAge, pHeadSize };
        }

        /// <summary>
        /// Both age bounds are inclusive here, so a value of exactly 12 months passes both this
        /// range and the 0 to 12 month range.
        /// </summary>
        private float[] ValuePairsFrontoKU12Bis48(float pAge, float pHeadSize)
        {
            if (0 == pHeadSize)
            { return new float[2]; }

            if (12f > pAge || 48f < pAge)
            { return new float[2]; }

            if (32f > pHeadSize || 55f < pHeadSize)
            { return new float[2]; }

            return new float[2] { pAge, pHeadSize };
        }

        #region Dispose

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when disposing is true and it has been created,
            // then lets the base release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(KinderuntersuchungsheftView));
            this.SuspendLayout();

            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "KinderuntersuchungsheftView";
            this.ResumeLayout(false);
        }

        #endregion Designer generated code

        #endregion Dispose
    }
}
