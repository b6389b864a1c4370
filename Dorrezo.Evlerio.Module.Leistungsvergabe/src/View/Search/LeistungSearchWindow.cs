/*
 * Hosts the Leistung search child windows and holds the LeistungContext that the search controls
 * read and replace. At construction it captures the active layout child window and the current
 * patient, then subscribes to Schein service events. Each such event rebuilds the context only
 * while the captured window is still active and the Schein belongs to the captured patient, and
 * then raises ContextRefreshed. Setting SearchDate raises SearchDateChanged for listeners such as
 * the simple input control. OnLoad registers four child windows when IsHostedInPatient is set and
 * one catalog window otherwise, so that flag must be set before the window loads.
 */
using System;
using Dorrezo.Evlerio.Win;

using Dorrezo.Evlerio.Module.Leistungsvergabe;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Controller;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using System.Collections.Generic;
using System.ComponentModel;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;
using Dorrezo.Evlerio.Beo.PatientManagement;
using SRQ = Dorrezo.Evlerio.Module.Leistungsvergabe.SR;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Search
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// Implementiert ein Suchfenster für Leistungsziffern
    /// </summary>
    [ToolboxItem(false)]
    public class LeistungSearchWindow : SearchWindow
    {
        #region Fields

        /// <summary>
        /// Replaced as a whole rather than changed: by the constructor, by RefreshContext and by
        /// the search input control through the Context setter.
        /// </summary>
        private LeistungContext _Context;
        /// <summary>
        /// Maps each Fachgruppe code to its display text. It stays null when the initial context is
        /// a GOÄ or Weldelor Schein.
        /// </summary>
        private Dictionary<string, string> _FachgruppenInfo;
        private DateTime? _SearchDate;
        /// <summary>
        /// Key of the child window to show first when hosted in a patient view; ignored otherwise.
        /// </summary>
        private string _InitialSearchChildWindow;
        /// <summary>
        /// The layout window that was active at construction. Schein events are honoured only while
        /// it is active, and its closing ends the subscriptions.
        /// </summary>
        private IChildWindow _CurrentChildWindow;
        /// <summary>
        /// Null when no patient was current at construction, which turns off the patient filter in
        /// RefreshContext.
        /// </summary>
        private long? _RelatedPatientID;

        private bool _IsHostedInPatient = false;

        private IContainer components;

        #endregion

        #region Events

        internal event EventHandler<EventArgs> SearchDateChanged;
        /// <summary>
        /// Raised after RefreshContext builds a context from a non-null Schein. The sender passed
        /// on is the service's sender, not this window.
        /// </summary>
        internal event EventHandler<EventArgs> ContextRefreshed;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the Leistung context.
        /// </summary>
        /// <value>The Leistung context.</value>
        internal LeistungContext Context
        {
            get
            {
                return _Context;
            }
            set
            {
                _Context = value;
            }
        }

        /// <summary>
        /// Gets the Fachgruppen info.
        /// </summary>
        /// <value>The Fachgruppen info.</value>
        internal Dictionary<string, string> FachgruppenInfo
        {
            get { return _FachgruppenInfo; }
        }

        /// <summary>
        /// Gets or sets the search date.
        /// </summary>
        /// <value>The search date.</value>
        internal DateTime? SearchDate
        {
            get { return _SearchDate; }
            // Raises SearchDateChanged on every assignment, even when the value is unchanged.
            set
            {
                _SearchDate = value;
                if (SearchDateChanged != null)
                {
                    SearchDateChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// if the LeistungUi is hosted in a PatientWindow, some additional childWindows needs to be loaded
        /// </summary>
        internal bool IsHostedInPatient
        {
            get { return _IsHostedInPatient; }
            set { _IsHostedInPatient = value; }
        }

        #endregion

        #region Ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="LeistungSearchWindow"/> class.
        /// </summary> 
        public LeistungSearchWindow(string initialChildWindow)
        {
            // Starts with no fee schedule and the current time. RefreshContext and the input
            // control replace this once a Schein is known.
            _Context = new LeistungContext(this, DateTime.Now, GebuehrenOrdnung.NONE);

            _CurrentChildWindow = AppRuntime.LayoutManager.ActiveChildWindow;
            _InitialSearchChildWindow = initialChildWindow;

            Patient relatedPat = ServiceManager.GetService<IPatientRecordService>().CurrentPatient;

            if (relatedPat != null)
                _RelatedPatientID = relatedPat.PatientID;

            // Fachgruppen info is loaded once, from the initial context's calling window and
            // Stammdatei. It is not reloaded when the context is later replaced.
            if (!_Context.IsGoaeSchein && !_Context.IsWeldelorSchein)
                _FachgruppenInfo = new EbmCatalogueAccess().GetFachbereichsInfo(_Context.CallingWindow, _Context.StammdateiID);


            IScheinManagementService schMan = ServiceManager.GetService<IScheinManagementService>();
            // These subscriptions are removed in OnChildWindowClosing when the captured window
            // closes, or when this window is disposed.
            schMan.CurrentScheinChanged += new EventHandler<CurrentScheinChangedEventArgs>(SmServiceCurrentScheinChanged);
            schMan.ScheinUpdated += new EventHandler<ScheinUpdatedEventArgs>(SmServiceScheinUpdated);
            AppRuntime.LayoutManager.ChildWindowClosing += new Dorrezo.Evlerio.Client.Layouts.ChildWindowClosingEventHandler(OnChildWindowClosing);

            this.InitializeComponent();
        }

        private void SmServiceScheinUpdated(object sender, ScheinUpdatedEventArgs e)
        {
            this.RefreshContext(sender, e.Schein);
        }

        private void SmServiceCurrentScheinChanged(object sender, CurrentScheinChangedEventArgs e)
        {
            this.RefreshContext(sender, e.Schein);
        }

        private void RefreshContext(object sender, Schein schein)
        {
            // A null Schein always resets to an empty context, skipping the active-window and
            // patient checks, and ContextRefreshed is not raised.
            if (schein == null)
            {
                _Context = new LeistungContext(this, DateTime.Now, GebuehrenOrdnung.NONE);
            }
            else if (_CurrentChildWindow == AppRuntime.LayoutManager.ActiveChildWindow &&
                (!_RelatedPatientID.HasValue || _RelatedPatientID == schein.PatientId))
            {
                // Reached only when the captured window is active and either no patient was
                // captured or the IDs match. For example, after construction with patient 42
                // current, an update for a Schein of patient 17 is ignored.
                _Context = new LeistungContext(this, DateTime.Now, schein);
                if (schein != null && ContextRefreshed != null)
                    ContextRefreshed(sender, new EventArgs());
            }
        }

        private void OnChildWindowClosing(object sender, Dorrezo.Evlerio.Client.Layouts.ChildWindowClosingEventArgs e)
        {
            // Other windows closing are ignored. When the captured window closes, all three
            // handlers are removed, including this one, so the services stop calling into this
            // window.
            if(e.ChildWindow == _CurrentChildWindow)
            {
                IScheinManagementService schMan = ServiceManager.GetService<IScheinManagementService>();
                schMan.CurrentScheinChanged -= new EventHandler<CurrentScheinChangedEventArgs>(SmServiceCurrentScheinChanged);
                schMan.ScheinUpdated -= new EventHandler<ScheinUpdatedEventArgs>(SmServiceScheinUpdated);
                AppRuntime.LayoutManager.ChildWindowClosing -= new Dorrezo.Evlerio.Client.Layouts.ChildWindowClosingEventHandler(OnChildWindowClosing);
            }
        }

        #endregion

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            #region Ui-Aufbau

            // IsHostedInPatient is read only here, so setting it after load has no effect on the
            // child windows. Keys come from the module's SR class and labels from this namespace's
            // SR class.
            if (this.IsHostedInPatient) //is within PatientView
            {
                this.AddSearchChildWindow(SRQ.KeySearchChildWindowCatalog, SR.CatalogbasedSearchLabel, typeof(LeistungSearchChildWindowCatalog));
                this.AddSearchChildWindow(SRQ.KeySearchChildWindowSurgery, SR.SurgeryBasedSearchLabel, typeof(LeistungSearchChildWindowSurgery));
                this.AddSearchChildWindow(SRQ.KeySearchChildWindowPatient, SR.PatientBasedSearchLabel, typeof(LeistungSearchChildWindowPatient));
                this.AddSearchChildWindow(SRQ.KeySearchChildWindowLeistungsketten, SR.LeistungskettenLabel, typeof(LeistungSearchChildWindowLeistungskette));

                this.DefaultChildWindow = _InitialSearchChildWindow;
            }
            else
            {
                // bearbeitung aus der navigationsleiste heraus, wir wollen hier keinen patientenkontext benoetigen
                this.AddSearchChildWindow(SRQ.KeySearchChildWindowCatalog, SR.CatalogbasedSearchLabel, typeof(Leistungsvergabe.View.Search.WithoutContext.LeistungSearchChildWindowCatalog));
                // Outside a patient view only the context-free catalog search exists, so it is the
                // default whatever initialChildWindow the constructor received.
                this.DefaultChildWindow = SRQ.KeySearchChildWindowCatalog;
            }
            #endregion
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The same three handlers are removed again, so they are released even when the
                // captured window never closed before disposal.
                IScheinManagementService schMan = ServiceManager.GetService<IScheinManagementService>();
                schMan.CurrentScheinChanged -= new EventHandler<CurrentScheinChangedEventArgs>(SmServiceCurrentScheinChanged);
                schMan.ScheinUpdated -= new EventHandler<ScheinUpdatedEventArgs>(SmServiceScheinUpdated);
                AppRuntime.LayoutManager.ChildWindowClosing -= new Dorrezo.Evlerio.Client.Layouts.ChildWindowClosingEventHandler(OnChildWindowClosing);
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeistungSearchWindow));
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControlMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.ForceSerialization = true;
            // 
            // this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "LeistungSearchWindow";
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControlMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }

}
