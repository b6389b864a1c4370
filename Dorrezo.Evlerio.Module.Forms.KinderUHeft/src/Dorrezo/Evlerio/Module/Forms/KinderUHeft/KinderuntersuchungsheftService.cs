/*
 * Gives client code a front end for child-health records. Each call gets the backend record
 * service from ServiceManager inside a using block, so it is disposed after one operation. Create
 * and load calls wrap the returned business object in a view and add it as a sub-view of the
 * active child window. The XML getters return the backend document, or null after showing an error
 * dialog. Exceptions inside the try blocks are not rethrown; they are reported to the user via
 * MessageDialog. The view counter is shared by every ShowControl call on one instance, which keeps
 * the sub-view keys distinct.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using IKinderuntersuchungsheftService = Dorrezo.Evlerio.Services.Legacy.Contract.Kinderuntersuchungsheft.IKinderuntersuchungsheftService;
using ServiceManager = Dorrezo.Common.Services.ServiceManager;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft
{
    public class KinderuntersuchungsheftService : Dorrezo.Evlerio.Client.Services.IKinderuntersuchungsheftService
    {
        /// <summary>
        /// Prefix of every sub-view key this service creates, followed by the running counter.
        /// </summary>
        private const String _BaseKey = "KeyKinderuntersuchungsheft";
        /// <summary>
        /// Incremented before use, so the first view gets suffix 1; it is only increased when a
        /// sub-view is actually added.
        /// </summary>
        private int _generatedViews;

        public static String BaseKey
        {
            get { return _BaseKey; }
        }

        #region Forms.IService Members

        public String Description
        {
            get { return "Show, edit, store a 'Kinderuntersuchungsheft'"; }
        }

        public void Initialize()
        {
        }

        public String Name
        {
            get{ return "KinderuntersuchungsheftService"; }
        }

        public Guid ServiceID
        {
            // A new Guid is built on each get, but it always has the same value, so the ID is
            // stable.
            get { return new Guid( "bc3ae7c4-fd20-4927-a431-d88ab9494164" ); }
        }

        public void Shutdown()
        {
            
        }

        #endregion

        /// <summary>
        /// Creates a new record for the current patient. It silently does nothing if there is no
        /// patient record service or no current patient; only a null windowContext throws.
        /// </summary>
        public void ShowNewKinderuntersuchungsheft( IWin32Window windowContext )
        {
            if ( windowContext == null )
            {
                throw new ArgumentNullException( "windowContext" );
            }
            IPatientRecordService patientservice = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService <IPatientRecordService>();

            if ( patientservice == null )
            {
                return;
            }

            Beo.PatientManagement.Patient patient = patientservice.CurrentPatient;
            if ( patient == null )
            {
                return;
            }

            try
            {
                KinderuntersuchungsheftBO kinderuntersuchungsheft;
                using ( IKinderuntersuchungsheftService service = ServiceManager.GetService <IKinderuntersuchungsheftService>() )
                {
                    // The backend creates the record for the patient's ID; the documenting doctor
                    // is then set to the logged-in user before the view is built.
                    kinderuntersuchungsheft = service.CreateKinderuntersuchungsheft( patient.PatientID );
                    kinderuntersuchungsheft.DocumentingDoctorId = World.Instance.CurrentUser.ID;
                }
                KinderuntersuchungsheftView view = new KinderuntersuchungsheftView( kinderuntersuchungsheft );
                // Uses the overload without a business object, so no search for an already open
                // view is made; a new record cannot be open yet.
                ShowControl( view );
            }
            catch ( Exception ex )
            {
                // The error is shown over the active sub-view of the active child window; with no
                // active child window, the owner passed is null.
                MessageDialog.ShowError( AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message );
            }
        }

        /// <summary>
        /// Like the other create overload, but the patient is passed in rather than taken from the
        /// patient record service. A null patient throws, and a null handler is passed on
        /// unchecked.
        /// </summary>
        public void ShowNewKinderuntersuchungsheft( Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, RecordEntryCallbackHandler handler )
        {
            if ( patient == null )
            {
                throw new ArgumentNullException( "patient" );
            }

            try
            {
                KinderuntersuchungsheftBO kinderuntersuchungsheft;
                using ( IKinderuntersuchungsheftService service = ServiceManager.GetService <IKinderuntersuchungsheftService>() )
                {
                    kinderuntersuchungsheft = service.CreateKinderuntersuchungsheft( patient.PatientID );
                    kinderuntersuchungsheft.DocumentingDoctorId = World.Instance.CurrentUser.ID;
                }
                KinderuntersuchungsheftView view = new KinderuntersuchungsheftView( kinderuntersuchungsheft );
                // The callback handler is attached before the view is shown, so it is in place for
                // anything the view does once displayed.
                view.SetRecordEntryCallbackHandler( handler );
                ShowControl( view );
            }
            catch ( Exception ex )
            {
                MessageDialog.ShowError( AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message );
            }
        }

        /// <summary>
        /// Loads an existing record by record id and record-entry id, then either activates a view
        /// already showing it or opens a new one.
        /// </summary>
        public void ShowKinderuntersuchungsheft( long pId, long recordEntryid, IWin32Window windowContext )
        {
            if ( windowContext == null )
            {
                throw new ArgumentNullException( "windowContext" );
            }
            try
            {
                KinderuntersuchungsheftBO kinderuntersuchungsheft;

                using ( IKinderuntersuchungsheftService service = ServiceManager.GetService <IKinderuntersuchungsheftService>() )
                {
                    kinderuntersuchungsheft = service.LoadKinderuntersuchungsheft( pId, recordEntryid );
                }

                KinderuntersuchungsheftView view = new KinderuntersuchungsheftView( kinderuntersuchungsheft );
                ShowControl( view, kinderuntersuchungsheft );
            }
            catch ( Exception ex )
            {
                MessageDialog.ShowError( AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message );
            }
        }

        /// <summary>
        /// Same flow as ShowKinderuntersuchungsheft, but it takes an int id and does not check
        /// windowContext for null.
        /// </summary>
        public void GetKinderuntersuchungsheft( int id, long recordEntryid, IWin32Window windowContext )
        {
            try
            {
                KinderuntersuchungsheftBO kinderuntersuchungsheft;

                using ( IKinderuntersuchungsheftService service = ServiceManager.GetService <IKinderuntersuchungsheftService>() )
                {
                    kinderuntersuchungsheft = service.LoadKinderuntersuchungsheft( id, recordEntryid );
                }

                KinderuntersuchungsheftView view = new KinderuntersuchungsheftView( kinderuntersuchungsheft );
                ShowControl( view, kinderuntersuchungsheft );
            }
            catch ( Exception ex )
            {
                MessageDialog.ShowError( AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message );
            }
        }

        /// <returns>XML Dokument holding the Chartdata</returns>
        public System.Xml.XmlDocument GetChart( string pName, IWin32Window windowContext )
        {
            try
            {
                // Stays null if the backend call throws, and in that case the catch returns null
                // explicitly.
                XmlDocument document = null;
                using ( IKinderuntersuchungsheftService service = ServiceManager.GetService <IKinderuntersuchungsheftService>() )
                {
                    document = service.GetChart( pName );
                }
                return document;
            }
            catch ( Exception ex )
            {
                MessageDialog.ShowError( AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message );
                return null;
            }
        }

        #region CDA

        /// <summary>
        /// Gets a CDA derived from Kinderuntersuchungsheft
        /// </summary>
        public System.Xml.XmlDocument GetCDA( KinderuntersuchungsheftBO pKUH, IWin32Window windowContext )
        {
            // Each CDA getter in this region follows the same pattern. It forwards the business
            // object to the matching backend call and returns its XML. If that call throws, it
            // shows the message and returns null, so callers must handle null.
            try
            {
                XmlDocument document = null;
                using ( IKinderuntersuchungsheftService service = ServiceManager.GetService <IKinderuntersuchungsheftService>() )
                {
                    document = service.GetCDA( pKUH );
                }
                return document;
            }
            catch ( Exception ex )
            {
                MessageDialog.ShowError( AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message );
                return null;
            }
        }

        /// <summary>
        /// U1 variant of the CDA getter; only the backend method differs.
        /// </summary>
        public System.Xml.XmlDocument GetU1CDA( KinderuntersuchungsheftBO pKUH, IWin32Window windowContext )
        {
            try
            {
                XmlDocument document = null;
                using ( IKinderuntersuchungsheftService service = ServiceManager.GetService <IKinderuntersuchungsheftService>() )
                {
                    document = service.GetU1CDA( pKUH );
                }
                return document;
            }
            catch ( Exception ex )
            {
                MessageDialog.ShowError( AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message );
                return null;
            }
        }

        public System.Xml.XmlDocument GetU2CDA( KinderuntersuchungsheftBO pKUH, IWin32Window windowContext )
        {
            try
            {
                XmlDocument document = null;
                using ( IKinderuntersuchungsheftService service = ServiceManager.GetService <IKinderuntersuchungsheftService>() )
                {
                    document = service.GetU2CDA( pKUH );
                }
                return document;
            }
            catch ( Exception ex )
            {
                MessageDialog.ShowError( AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message );
                return null;
            }
        }

        public System.Xml.XmlDocument GetU3CDA( KinderuntersuchungsheftBO pKUH, IWin32Window windowContext )
        {
            try
            {
                XmlDocument document = null;
                using ( IKinderuntersuchungsheftService service = ServiceManager.GetService <IKinderuntersuchungsheftService>() )
                {
                    document = service.GetU3CDA( pKUH );
                }
                return document;
            }
            catch ( Exception ex )
            {
                MessageDialog.ShowError( AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message );
                return null;
            }
        }

        /// <summary>
        /// Same pattern as the numbered variants, but it calls the hip-sonography CDA backend
        /// method.
        /// </summary>
        public System.Xml.XmlDocument GetHueftSonoCDA( KinderuntersuchungsheftBO pKUH, IWin32Window windowContext )
        {
            try
            {
                XmlDocument document = null;
                using ( IKinderuntersuchungsheftService service = ServiceManager.GetService <IKinderuntersuchungsheftService>() )
                {
                    document = service.GetHueftSonoCDA( pKUH );
                }
                return document;
            }
            catch ( Exception ex )
            {
                MessageDialog.ShowError( AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message );
                return null;
            }
        }

        public System.Xml.XmlDocument GetU4CDA( KinderuntersuchungsheftBO pKUH, IWin32Window windowContext )
        {
            try
            {
                XmlDocument document = null;
                using ( IKinderuntersuchungsheftService service = ServiceManager.GetService <IKinderuntersuchungsheftService>() )
                {
                    document = service.GetU4CDA( pKUH );
                }
                return document;
            }
            catch ( Exception ex )
            {
                MessageDialog.ShowError( AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message );
                return null;
            }
        }

        public System.Xml.XmlDocument GetU5CDA( KinderuntersuchungsheftBO pKUH, IWin32Window windowContext )
        {
            try
            {
                XmlDocument document = null;
                using ( IKinderuntersuchungsheftService service = ServiceManager.GetService <IKinderuntersuchungsheftService>() )
                {
                    document = service.GetU5CDA( pKUH );
                }
                return document;
            }
            catch ( Exception ex )
            {
                MessageDialog.ShowError( AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message );
                return null;
            }
        }

        public System.Xml.XmlDocument GetU6CDA( KinderuntersuchungsheftBO pKUH, IWin32Window windowContext )
        {
            try
            {
                XmlDocument document = null;
                using ( IKinderuntersuchungsheftService service = ServiceManager.GetService <IKinderuntersuchungsheftService>() )
                {
                    document = service.GetU6CDA( pKUH );
                }
                return document;
            }
            catch ( Exception ex )
            {
                MessageDialog.ShowError( AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message );
                return null;
            }
        }

        public System.Xml.XmlDocument GetU7CDA( KinderuntersuchungsheftBO pKUH, IWin32Window windowContext)
        {
            try
            {
                XmlDocument document = null;
                using ( IKinderuntersuchungsheftService service = ServiceManager.GetService <IKinderuntersuchungsheftService>() )
                {
                    document = service.GetU7CDA( pKUH );
                }
                return document;
            }
            catch ( Exception ex )
            {
                MessageDialog.ShowError( AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message );
                return null;
            }
        }

        public System.Xml.XmlDocument GetU8CDA( KinderuntersuchungsheftBO pKUH, IWin32Window windowContext )
        {
            try
            {
                XmlDocument document = null;
                using ( IKinderuntersuchungsheftService service = ServiceManager.GetService <IKinderuntersuchungsheftService>() )
                {
                    document = service.GetU8CDA( pKUH );
                }
                return document;
            }
            catch ( Exception ex )
            {
                MessageDialog.ShowError( AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message );
                return null;
            }
        }

        public System.Xml.XmlDocument GetU9CDA( KinderuntersuchungsheftBO pKUH, IWin32Window windowContext )
        {
            try
            {
                XmlDocument document = null;
                using ( IKinderuntersuchungsheftService service = ServiceManager.GetService <IKinderuntersuchungsheftService>() )
                {
                    document = service.GetU9CDA( pKUH );
                }
                return document;
            }
            catch ( Exception ex )
            {
                MessageDialog.ShowError( AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message );
                return null;
            }
        }

        /// <summary>
        /// The last numbered variant; a failing call also gives null here.
        /// </summary>
        public System.Xml.XmlDocument GetU10CDA( KinderuntersuchungsheftBO pKUH, IWin32Window windowContext )
        {
            try
            {
                XmlDocument document = null;
                using ( IKinderuntersuchungsheftService service = ServiceManager.GetService <IKinderuntersuchungsheftService>() )
                {
                    document = service.GetU10CDA( pKUH );
                }
                return document;
            }
            catch ( Exception ex )
            {
                MessageDialog.ShowError( AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message );
                return null;
            }
        }

        #endregion CDA

        /// <summary>
        /// There is no return value, so a failed delete is visible only through the error dialog,
        /// and the caller cannot tell it from success.
        /// </summary>
        public void DeleteKinderuntersuchungsheft( long id, IWin32Window windowContext )
        {
            try
            {
                using ( IKinderuntersuchungsheftService service = ServiceManager.GetService <IKinderuntersuchungsheftService>() )
                {
                    service.DeleteKinderuntersuchungsheft( id );
                }
            }
            catch ( Exception ex )
            {
                MessageDialog.ShowError( AppRuntime.LayoutManager.ActiveChildWindow?.ActiveSubView, ex.Message );
            }
        }

        /// <summary>
        /// Adds a freshly created view under a new key with the "new documentation" title. If there
        /// is no active child window, the view is neither added nor shown.
        /// </summary>
        private void ShowControl( KinderuntersuchungsheftView view )
        {
            IChildWindow childwindow = AppRuntime.LayoutManager.ActiveChildWindow;
            if ( childwindow != null )
            {
                // For example, after two earlier views the key becomes
                // "KeyKinderuntersuchungsheft3".
                childwindow.AddSubView(
                    String.Format( "{0}{1}", _BaseKey, ++_generatedViews ),
                    view,
                    SR.KinderUHeftService_NewDocumentation );
                childwindow.ActivateSubView( view.Key );
            }
        }

        /// <summary>
        /// Activates an already open SubView with the underlying Kinderuntersuchungsheft or creates a new one.
        /// </summary>
        private void ShowControl( KinderuntersuchungsheftView view, KinderuntersuchungsheftBO pKinderuntersuchungsheft )
        {
            IChildWindow childwindow = AppRuntime.LayoutManager.ActiveChildWindow;
            if ( childwindow != null )
            {
                // GetAllSubViewsOfType returns a list that is cast element by element, so each
                // entry can be checked for whether it already holds the record.
                List <KinderuntersuchungsheftView> views = childwindow.Document.GetAllSubViewsOfType <KinderuntersuchungsheftView>().ConvertAll( v => (KinderuntersuchungsheftView)v );
                for ( int i = 0; i < views.Count; i++ )
                {
                    KinderuntersuchungsheftView keview = views[i];
                    // The first open view that contains the record is activated, and the new view
                    // passed in is dropped without being added. The counter is not incremented in
                    // that case.
                    if ( keview != null && keview.Contains( pKinderuntersuchungsheft ) )
                    {
                        childwindow.ActivateSubView( keview.Key );
                        return;
                    }
                }

                // The tab title carries the record's short date; with no date, an empty string is
                // inserted into the title format.
                String sdatum;
                if ( pKinderuntersuchungsheft.Date.HasValue )
                {
                    sdatum = pKinderuntersuchungsheft.Date.Value.ToShortDateString();
                }
                else
                {
                    sdatum = String.Empty;
                }
                // This is reached only when no open view holds the record, so one record is shown
                // in at most one sub-view per child window.
                childwindow.AddSubView(
                    String.Format( "{0}{1}", _BaseKey, ++_generatedViews ),
                    view,
                    String.Format (SR.KinderUHeftService_DocumentationFromDate, sdatum) );
                childwindow.ActivateSubView( view.Key );
            }
        }
    }
}
