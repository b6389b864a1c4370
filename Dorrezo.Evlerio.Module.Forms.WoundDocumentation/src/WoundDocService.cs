using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.WoundDocumentation;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Forms.WoundDocumentation.Print;
using Dorrezo.Common.Services;

namespace Dorrezo.Evlerio.Module.Forms.WoundDocumentation
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// Business service for working with <see cref="Dorrezo.Evlerio.Beo.WoundDocumentation.WoundDoc"/>.
    /// </summary>
    // This class has no CL implementation, but is defined as such because it 
    // uses the ICommonService.
    public class WoundDocService
        : IWoundDocService
    {
        /// <summary>
        /// Base key. Used for default views.
        /// </summary>
        private const string _BaseKey = "KeyWoundDoc";

        #region Public Properties

        /// <summary>
        /// Gets a value indicating what this service does.
        /// </summary>
        public string Description
        {
            get { return "Show, edit, store a wounddocumentation"; }
        }

        /// <summary>
        /// Initialize service before 
        /// </summary>
        public void Initialize()
        {
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        public string Name
        {
            get { return "WoundDocService"; }
        }

        /// <summary>
        /// Gets the service ID.
        /// </summary>
        public Guid ServiceID
        {
            // A new Guid is built on each read, but the value is constant, so the ID stays the
            // same.
            get { return new Guid("5E727039-3C7A-48bc-A179-1F3533654A60"); }
        }

        /// <summary>
        /// Tasks to complete before unloading service 
        /// </summary>
        public void Shutdown()
        {
        }
        #endregion

        #region IWoundDocService Members
        /// <summary>
        /// Show a diagnosis from the database.
        /// </summary>
        /// <param name="id">
        /// Id of the diagnosis to show.
        /// </param>
        /// <param name="patientRecordEntryId">
        /// The id of the PatientRecordEntry containing the Wound Documentation.
        /// </param>
        /// <param name="windowContext">
        /// Window context.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Window context must not be null.
        /// </exception>
        public void ShowWoundDiagnosis(long id, long patientRecordEntryId, IWin32Window windowContext)
        {
            if (windowContext == null)
            {
                throw new ArgumentNullException("windowContext");
            }

            try
            {
                // Load wound documentation.
                WoundDoc woundDoc = null;

                // Disposing the client ends the service call as soon as the document has been
                // loaded.
                using (Dorrezo.Evlerio.Services.Legacy.Contract.WoundDocumentation.IWoundDocService client =
                    Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.WoundDocumentation.IWoundDocService>())
                {
                    woundDoc = client.LoadWoundDocumentation(id, patientRecordEntryId);
                }

                WoundDocumentationView view = new WoundDocumentationView(woundDoc);

                // The overload that takes the document reuses an open view for the same document
                // instead of opening a second one.
                this.ShowControl(view, woundDoc);
            }
            catch (Exception ex)
            {
                // Any failure, loading included, is reported against the active sub view, not
                // windowContext.
                MessageDialog.ShowError(
                    AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView,
                    ex.Message);
            }
        }

        /// <summary>
        /// Show a control to create a new diagnosis.
        /// </summary>
        /// <param name="patient">
        /// The patient the documentation belongs to.
        /// </param>
        /// <param name="DocumentationSavedCallback">
        /// A callback when saving is complete.
        /// </param>
        /// <param name="DocumentationCancelledCallback">
        /// The callback when the documentation gets cancelled.
        /// </param>
        /// <param name="windowContext">
        /// Window context.
        /// </param>
        public void ShowNewWoundDiagnosis(
            Patient patient,
            EventHandler<WoundDocCallbackArgs> DocumentationSavedCallback,
            EventHandler DocumentationCancelledCallback,
            IWin32Window windowContext)
        {
            if (patient == null)
            {
                throw new ArgumentNullException("patient");
            }

            if (windowContext == null)
            {
                throw new ArgumentNullException("windowContext");
            }

            // Get CareProvider
            try
            {
                // The GetService result is cast with as, so a missing service gives null, and that
                // ends in the no-care-provider error.
                IUserManagementService userManagementService =
                    Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>() as IUserManagementService;

                Dorrezo.Evlerio.Security.CareProvider careProvider =
                    userManagementService != null ? userManagementService.SelectedCareProvider : null;

                // Without a selected care provider no documentation is created and no view opens.
                if (careProvider == null)
                {
                    MessageDialog.ShowError(
                        AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView,
                        Properties.Resources.WoundDocService_NoCareProvider);
                    
                    return;
                }

                WoundDoc documentation = new WoundDoc(patient, careProvider)
                {
                    UserId = ((Dorrezo.Evlerio.Security.Party)Dorrezo.Evlerio.Security.World.Instance.CurrentUser).ID
                };
                
                WoundDocumentationView view = new WoundDocumentationView(documentation);

                // Only callbacks that are not null are attached; the overload without parameters
                // attaches none.
                if (DocumentationSavedCallback != null)
                {
                    view.DocumentationSaved += DocumentationSavedCallback;
                }

                if (DocumentationCancelledCallback != null)
                {
                    view.DocumentationCancelled += DocumentationCancelledCallback;
                }

                this.ShowControl(view);
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(
                    AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView,
                    ex.Message);
            }
        }

        /// <summary>
        /// Show a control to create a new diagnosis.
        /// </summary>
        /// <param name="windowContext">
        /// Window context.
        /// </param>
        public void ShowNewWoundDiagnosis(IWin32Window windowContext)
        {
            try
            {
                // Get patient
                IPatientRecordService patRecordProvider =
                    Dorrezo.Evlerio.Client.Services.ServiceManager.GetService(typeof(IPatientRecordService))
                        as IPatientRecordService;

                // Get CareProvider
                IUserManagementService userManagementService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IUserManagementService>();

                Dorrezo.Evlerio.Security.CareProvider careProvider = userManagementService != null ? userManagementService.SelectedCareProvider : null;

                if (careProvider == null)
                {
                    MessageDialog.ShowError(
                        AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView,
                        Properties.Resources.WoundDocService_NoCareProvider);
                    
                    return;
                }

                // patRecordProvider is used without a null check; a missing service or patient
                // ends in the catch.
                WoundDoc documentation =
                    new WoundDoc(patRecordProvider.CurrentPatient, careProvider)
                    {
                        UserId = ((Dorrezo.Evlerio.Security.Party)Dorrezo.Evlerio.Security.World.Instance.CurrentUser).ID
                    };
                
                WoundDocumentationView view = new WoundDocumentationView(documentation);
                this.ShowControl(view);
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(
                    AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView,
                    ex.Message);
            }
        }

        /// <summary>
        /// Retrieves a printable a wound document.
        /// </summary>
        /// <param name="id">
        /// Id of the document to print.
        /// </param>
        /// <param name="windowContext">
        /// The current window context.
        /// </param>
        /// <returns>
        /// Returns a print document containing the wound documentation in,
        /// or null if it could not be loaded.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// Window context must not be null.
        /// </exception>
        public PrintDocument GetPrintableWoundDocumentation(long id, IWin32Window windowContext)
        {
            if (windowContext == null)
            {
                throw new ArgumentNullException("windowContext");
            }

            try
            {
                WoundDoc woundDoc = null;
                
                // Load wound documentation.
                using (Dorrezo.Evlerio.Services.Legacy.Contract.WoundDocumentation.IWoundDocService client =
                    Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.WoundDocumentation.IWoundDocService>())
                {
                    // No patient record entry id is passed here, unlike the call in
                    // ShowWoundDiagnosis.
                    woundDoc = client.LoadWoundDocumentation(id, null);
                }

                return new WoundDocPrintDocument(woundDoc);
            }
            catch (Exception)
            {
                // Every failure returns null, so callers must test the result before printing.
                return null;
            }
        }

        /// <summary>
        /// Retrieves a printable a wound document.
        /// </summary>
        /// <param name="doc">
        /// The document to print.
        /// </param>
        /// <returns>
        /// Returns a print document containing the wound documentation in.
        /// </returns>
        public PrintDocument GetPrintableWoundDocumentation(WoundDoc doc)
        {
            return new WoundDocPrintDocument(doc);
        }

        /// <summary>
        /// Deletes the diagnosis with the specified ID.
        /// </summary>
        /// <param name="id">
        /// Id of the diagnosis to delete.
        /// </param>
        /// <param name="windowContext">
        /// Window context.
        /// </param>
        public void DeleteWoundDocumentation(long id, IWin32Window windowContext)
        {
            // Unlike the other calls, this one has no catch, so service errors reach the caller.
            using (Dorrezo.Evlerio.Services.Legacy.Contract.WoundDocumentation.IWoundDocService client =
                Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.WoundDocumentation.IWoundDocService>())
            {
                client.DeleteWoundDocumentation(id);
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Shows the control.
        /// </summary>
        /// <param name="view">The document view.</param>
        private void ShowControl(WoundDocumentationView view)
        {
            var childWindow = AppRuntime.LayoutManager.ActiveChildWindow;
            if (childWindow != null)
            {
                // The key joins the base key and the documentation date, so two views with the
                // same date get the same key.
                childWindow.AddSubView(string.Format("{0}_{1}", _BaseKey, view.Documentation.DocumentationDate), view, Properties.Resources.WoundDocService_NewDocumentation);
                // If there is no active child window the view is never shown, and no error is
                // raised.
                childWindow.ActivateSubView(view.Key);
            }
        }

        private void ShowControl(WoundDocumentationView view, WoundDoc doc)
        {
            var childWindow = AppRuntime.LayoutManager.ActiveChildWindow;

            if (childWindow != null)
            {
                var docs = childWindow.Document.GetAllSubViewsOfType<WoundDocumentationView>();

                // If a view containing this doc already exists then shift focus.
                foreach (WoundDocumentationView docView in docs)
                {
                    // Containment is checked on each open view, so the same document opened twice
                    // only moves the focus.
                    if (docView != null && docView.Contains(doc))
                    {
                        childWindow.ActivateSubView(docView.Key);
                        return;
                    }
                }

                // The tab title is the date filled into the localized format string for a
                // documentation from a date.
                childWindow.AddSubView(string.Format("{0}_{1}", _BaseKey, view.Documentation.DocumentationDate), view, string.Format(Properties.Resources.WoundDocService_DocumentationFromDate, doc.DocumentationDate));
                childWindow.ActivateSubView(view.Key);
            }
        }

        /// <summary>
        /// Gets the base key.
        /// </summary>
        /// <value>The base key.</value>
        public static string BaseKey
        {
            get { return _BaseKey; }
        }
        #endregion
    }
}
