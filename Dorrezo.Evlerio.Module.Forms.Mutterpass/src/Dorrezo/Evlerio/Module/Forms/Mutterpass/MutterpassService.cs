/*
 * Bridges the Mutterpass screens and the legacy Mutterpass backend service: each public method
 * fetches that service, makes one call, and disposes it at the end of a using block. Failures are
 * caught and shown to the user with MessageDialog, and the method then returns a fallback value
 * (null, or true for the existence check) instead of throwing. Documents that are created or
 * loaded first get back references set by SetMutterpassBO while the service is still open, and are
 * then wrapped in a MutterpassView and added as a sub view of the active child window through
 * ShowControl. ShowControl builds each sub view key from a fixed prefix and a counter held by this
 * instance.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using LegacyMutterpassService = Dorrezo.Evlerio.Services.Legacy.Contract.Mutterpass.IMutterpassService;
using CommonServiceManager = Dorrezo.Common.Services.ServiceManager;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    public class MutterpassService : IMutterpassService 
    {
        #region Attribute

        /// <summary>
        /// Prefix of every sub view key that ShowControl creates; the counter is appended to it.
        /// </summary>
        private const string _BaseKey = "KeyMutterpass";
        public static string BaseKey 
        {
            get { return _BaseKey; } 
        }
        /// <summary>
        /// Counts the views this instance has added; it is pre-incremented before use, so the first
        /// key is "KeyMutterpass1", the next "KeyMutterpass2", and so on. Reusing an already open
        /// view does not advance it.
        /// </summary>
        private int _generatedViews = 0;

        #endregion Attribute

        #region IService Members

        public string Description
        {
            get { return "Show, edit, store a 'Mutterpass'"; }
        }

        public void Initialize()
        {
        }

        public string Name
        {
            get { return @"MutterpassService"; }
        }

        public Guid ServiceID
        {
            // A new Guid is built from the same fixed string on each call, so every call returns
            // an equal value.
            get { return new Guid("68B3AB3E-9D2F-4275-A267-D35AEADE5BA5"); }
        }

        public void Shutdown()
        {
        }

        #endregion IService Members
        #region IMutterpassService Members

        /// <summary>
        /// Hiermit wird ein Dokument von der Datenbank rausgeladen und als XmlDocument
        /// zurückgegeben. Es wird von mehreren Stellen im Frontend aufgerufen.
        /// </summary>
        public XmlDocument GetChart(string pName, IWin32Window windowContext)
        {
            // On failure the error is shown over the active sub view of the active child window,
            // or with no owner if there is no active child window, and null is returned, so
            // callers must check for null.
            try
            {
                using (var mpService = CommonServiceManager.GetService<LegacyMutterpassService>())
                {
                    return mpService.GetChart(pName);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message);
                return null;
            }
        }

        public void DeleteMutterpassImage(string pName, IWin32Window windowContext)
        {
            try
            {
                using (var mpService = CommonServiceManager.GetService<LegacyMutterpassService>())
                {
                    mpService.DeleteImage(pName);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message);
            }
        }

        public long? SaveMutterpassImage(ImageWrapper pImage, IWin32Window windowContext)
        {
            try
            {
                using (var mpService = CommonServiceManager.GetService<LegacyMutterpassService>())
                {
                    // A null Id marks an image that has not been stored yet, so it is saved;
                    // otherwise the stored image is updated. The id comes from the backend, and
                    // null means the call failed.
                    return (pImage.Id == null) ? mpService.SaveImage(pImage) : mpService.UpdateImage(pImage);

                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Hiermit wird ein neuer Mutterpass erzeugt indem ein View aufgemacht wird mit der Form Mutterpass.
        /// </summary>
        public void ShowNewMutterpass(IWin32Window windowContext)
        {
            try
            {
                // This check sits inside the try, so a missing window ends as an error message
                // rather than reaching the caller.
                if (windowContext == null)
                {
                    throw new ArgumentNullException("windowContext");
                }

                IPatientRecordService recordSvc = ServiceManager.GetService<IPatientRecordService>();
                // Without a patient record service nothing is created and no message is shown.
                if (null == recordSvc) return;

                Patient patient = recordSvc.CurrentPatient;

                // Asks whether a Mutterpass already exists for this patient and the selected cost
                // center, and lets the user decide whether to go on; only a true answer creates
                // the document.
                if (CreateNewMutterpass(patient.PatientID, ServiceManager.GetService<IUserManagementService>().GetSelectedCostCenter().ID, windowContext))
                {
                    MutterpassDocument mutterpass;

                    using (LegacyMutterpassService mpService = CommonServiceManager.GetService<LegacyMutterpassService>())
                    {
                       mutterpass = mpService.CreateMutterpass(patient.PatientID);
                       // The current user is recorded as the documenting doctor before the view is
                       // built.
                       mutterpass.DocumentingDoctor = World.Instance.CurrentUser;

                       // Back references are set while the service is still open, before the
                       // document reaches the view.
                       this.SetMutterpassBO(mutterpass);
                    }

                    // New documents go through the overload without a duplicate check, so every
                    // call opens a further view.
                    this.ShowControl(new MutterpassView(mutterpass));
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Hiermit wird ein neuer Mutterpass erzeugt indem ein View aufgemacht wird mit der Form Mutterpass.
        /// </summary>
        public void ShowNewMutterpass(Patient patient, RecordEntryCallbackHandler handler)
        {
            // Unlike the other overload, a null patient is checked outside the try and reaches the
            // caller as an exception.
            if (patient == null)
            {
                throw new ArgumentNullException("patient");
            }

            try
            {
                MutterpassDocument mutterpass;

                using (LegacyMutterpassService mpService = CommonServiceManager.GetService<LegacyMutterpassService>())
                {
                    mutterpass = mpService.CreateMutterpass(patient.PatientID);
                    mutterpass.DocumentingDoctor = World.Instance.CurrentUser;

                    this.SetMutterpassBO(mutterpass);
                }

                MutterpassView mpView = new MutterpassView(mutterpass);
                // The handler is passed to the view before it is shown, so the view has it from
                // the start.
                mpView.SetRecordEntryCallbackHandler(handler);

                this.ShowControl(mpView);
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Hiermit wird ein bestehender Mutterpass angezeigt. Dafür wird ein View mit der Form Mutterpass
        /// geöffnet. Zudem wird geprüft ob der Mutterpass bereits geöffnet ist.
        /// </summary>
        public void ShowMutterpass(long pId, long recordEntryid, IWin32Window windowContext)
        {
            // A null window is thrown to the caller, not shown as a message, because the check
            // comes before the try.
            if (windowContext == null)
            {
                throw new ArgumentNullException("windowContext");
            }

            try
            {
                MutterpassDocument mutterpass;

                using (LegacyMutterpassService service = CommonServiceManager.GetService<LegacyMutterpassService>())
                {
                    // ermittle das zu zeigende Dokument
                    mutterpass = service.LoadMutterpass(pId, recordEntryid);
                    this.SetMutterpassBO(mutterpass);
                }

                MutterpassView mpView = new MutterpassView(mutterpass);
                // This overload first looks for an open view of the same document and reuses it.
                this.ShowControl(mpView, mutterpass);
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message);
            }
        }

        /// <summary>
        /// Hiermit wird geprüft ob es schon einen Mutterpass für diese Patientin gibt.
        /// </summary>
        public bool MutterpassExists(long pPatientId, long pCostCenterId, IWin32Window windowContext)
        {
            try
            {
                using (LegacyMutterpassService service = CommonServiceManager.GetService<LegacyMutterpassService>())
                {
                    return service.MutterpassExists(pPatientId, pCostCenterId);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message);
                // On failure this reports true, so CreateNewMutterpass treats the document as
                // existing and asks the user before anything is created.
                return true;
            }
        }

        public XmlDocument GetCDA(MutterpassDocument pMutterpass, IWin32Window windowContext)
        {
            try
            {
                using (LegacyMutterpassService service = CommonServiceManager.GetService<LegacyMutterpassService>())
                {
                    // Returns the CDA XML the backend builds from the given document, or null
                    // after an error message.
                    return service.GetCDA(pMutterpass);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Einen Mutterpass löschen.
        /// </summary>
        public void DeleteMutterpass(long id, IWin32Window windowContext)
        {
            try
            {
                using (LegacyMutterpassService service = CommonServiceManager.GetService<LegacyMutterpassService>())
                {
                    service.DeleteMutterpass(id);
                }
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message);
            }
            // The search for an open view runs even when the delete failed, because it follows the
            // catch.
            MutterpassView mutterpassView = null;
            IChildWindow childWindow = AppRuntime.LayoutManager.ActiveChildWindow;
            // Only the active child window is searched, and only when its context group is
            // "context.patient".
            if (childWindow != null && "context.patient".Equals(childWindow.ContextGroup))
            {
                foreach (SubView sv in childWindow.Views.Values)
                {
                    if (sv is MutterpassView)
                    {
                        // Each MutterpassView is kept only while it is the match; a view that does
                        // not contain the id is reset to null, so after the loop the variable
                        // holds the first view that contains the id or null.
                        mutterpassView = (MutterpassView)sv;
                        if (mutterpassView.Contains(id))
                        {
                            break;
                        }
                        mutterpassView = null;
                    }
                }

                if (mutterpassView != null)
                {
                    // Closing the view and bringing the child window to the front leaves no view
                    // open for the deleted document.
                    mutterpassView.Close();
                    childWindow.BringToFront();
                }
            }
        }

        #endregion IMutterpassService Members

        /// <summary>
        /// Hiermit wird geprüft ob es schon einen Mutterpass für diese Patientin gibt, und ob man trotzdem
        /// einen neuen Mutterpass anlegen will.
        /// </summary>
        private bool CreateNewMutterpass(long pPatientId, long pCostCenterId, IWin32Window pWindowContext)
        {
            // When no Mutterpass exists, the method returns true without asking.
            if (MutterpassExists(pPatientId, pCostCenterId, pWindowContext))
            {
                // The dialog is owned by the control behind the given window handle, and Yes is
                // the default button.
                switch (MessageDialog.YesNo(Control.FromHandle(pWindowContext.Handle), SR.Error_NewMutterpass, MessageBoxDefaultButton.Button1))
                {
                    case DialogResult.Yes:
                        return true;
                    case DialogResult.No:
                        return false;
                }
            }
            // Any dialog result other than Yes or No also lands here, so it counts as consent to
            // create.
            return true;
        }

        /// <summary>
        /// Hier wird die Kontrolle anzeigt die einen Mutterpass abbildet.
        /// </summary>
        private void ShowControl(MutterpassView pView)
        {
            // Without an active child window the view is neither added nor activated.
            IChildWindow window = AppRuntime.LayoutManager.ActiveChildWindow;
            if (window != null)
            {
                // The key is the prefix plus the next count, for example "KeyMutterpass3" for the
                // third view of this instance; the tab text is the fixed new-documentation title.
                window.AddSubView(string.Format("{0}{1}", _BaseKey, ++_generatedViews),
                                  pView,
                                  SR.MutterpassService_NewDocumentation);
                // The view is activated through its Key right after it is added.
                window.ActivateSubView(pView.Key);
            }
        }

        /// <summary>
        /// Hier wird die Kontrolle anzeigt die einen Mutterpass abbildet.
        /// </summary>
        private void ShowControl(MutterpassView pView, MutterpassDocument pMutterpass)
        {
            IChildWindow window = AppRuntime.LayoutManager.ActiveChildWindow;
            if (window != null)
            {
                // checks ob das Formular schon in einem View angezeigt wird. Wenn es bereits angezeigt ist, wird
                // dessen View geaktiviert und der Typ gibt bescheid das nichts angezeigt werden muss.
                foreach (MutterpassView mpView in window.Document.GetAllSubViewsOfType<MutterpassView>())
                {
                    // A match activates the existing view and returns, so the view passed in is
                    // never added and the counter does not advance.
                    if (mpView != null && mpView.Contains(pMutterpass))
                    {
                        window.ActivateSubView(mpView.Key);
                        return;
                    }
                }

                // The title shows the documentation date in the short date format of the current
                // culture.
                window.AddSubView(string.Format("{0}{1}", _BaseKey, ++_generatedViews),
                                  pView,
                                  string.Format(SR.MutterpassService_DocumentationFromDate, 
                                      pMutterpass.DocumentationDate.ToShortDateString()));
                window.ActivateSubView(pView.Key);
            }
        }

        /// <summary>
        /// In der Oberfläche sind Listen an einzelne Blätter gehangen und im Dokumentationsobjekt auch
        /// Dadurch sind die Objekte richtig in die Document. Hier wird die Referenz innerhalb des Dokuments
        /// zu den Listen gesetzt, damit bei der Persistierung die Listen an das Blatt gehängt werden.
        /// </summary>
        private void SetMutterpassBO(MutterpassDocument pMutterpass)
        {
            // Each list is walked in turn, so a null list ends the method with an exception, which
            // the calling method catches and shows as an error.
            foreach (UltraschallZwischenuntersuchung usz in pMutterpass.UltraschallZwischenuntersuchungList)
            {
                usz.SetBackReference(pMutterpass);
            }

            foreach (Cardiotokographie ctg in pMutterpass.CardiotokographieList)
            {
                ctg.SetBackReference(pMutterpass);
            }

            foreach (Gravidogramm gg in pMutterpass.GravidogrammList)
            {
                gg.SetBackReference(pMutterpass);
            }

            foreach (SerologieAntikoerper sa in pMutterpass.SerologieAntikoerperList)
            {
                sa.SetBackReference(pMutterpass);
            }

            foreach (SerologieRoeteln sr in pMutterpass.SerologieRoetelnList)
            {
                sr.SetBackReference(pMutterpass);
            }

            foreach (SerologieErsttrimester se in pMutterpass.SerologieErsttrimesterList)
            {
                se.SetBackReference(pMutterpass);
            }

            foreach (SerologieHIV sh in pMutterpass.SerologieHivList)
            {
                sh.SetBackReference(pMutterpass);
            }

            foreach (SerologieToxoplasmose st in pMutterpass.SerologieToxoplasmoseList)
            {
                st.SetBackReference(pMutterpass);
            }

            foreach (SerologieHepatitis sh in pMutterpass.SerologieHepatitisList)
            {
                sh.SetBackReference(pMutterpass);
            }

            foreach (SerologieChlamydia scld in pMutterpass.SerologieChlamydiaList)
            {
                scld.SetBackReference(pMutterpass);
            }

            foreach (EpikriseAngabenZumKind eakind in pMutterpass.EpikriseAngabenZumKindList)
            {
                eakind.SetBackReference(pMutterpass);
            }

            // The single-instance sections and the Watcher get the same back reference, so these
            // properties have to be set on every document passed in.
            pMutterpass.UltraschallS1Instance.SetBackReference(pMutterpass);
            pMutterpass.UltraschallS2Instance.SetBackReference(pMutterpass);
            pMutterpass.UltraschallS3Instance.SetBackReference(pMutterpass);
            pMutterpass.EpikriseSchwangerschaftInstance.SetBackReference(pMutterpass);
            pMutterpass.SerologieBlutgruppeInstance.SetBackReference(pMutterpass);
            pMutterpass.AnamneseAllgemeinInstance.SetBackReference(pMutterpass);
            pMutterpass.AnamneseBeratungInstance.SetBackReference(pMutterpass);
            pMutterpass.AnamneseSozialInstance.SetBackReference(pMutterpass);
            pMutterpass.Watcher.SetBackReference(pMutterpass);
        }
    }
}
