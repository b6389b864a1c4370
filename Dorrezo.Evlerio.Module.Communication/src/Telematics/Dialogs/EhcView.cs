using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Beo.PatientManagement;

namespace Dorrezo.Evlerio.Module.Communication.Telematics.Dialogs
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    /// <summary>
    /// EHC Hauptansicht
    /// </summary>
    [ToolboxItem(false)]
    public partial class EhcView : SubView
    {
        //Ansicht für Versicherungsdaten
        private EhcContractDataView _ContractDataView;
        //Ansicht für Ezept anzeige (abrufen, löschen, abgeben, prüfen)
        private EhcEPrescriptionView _PrescriptionView;

        private Patient _SelectedPatient;

        /// <summary>
        /// The patient passed in goes only to the prescription view; the insurance data view is
        /// built from the workplace settings of the active communication instead.
        /// </summary>
        public EhcView(Patient selectedPatient)
            : base()
        {
            // InitializeComponent must run first, because the panels filled below are created
            // there.
            InitializeComponent();
            _SelectedPatient = selectedPatient;


            // eGK Details
            _ContractDataView = new EhcContractDataView(CommunicationUtil.CurrentActive.GetWorkplaceSettings());
            _ContractDataView.Dock = DockStyle.Fill;
            // Clearing first leaves each panel with exactly one child view, which then fills it
            // through DockStyle.Fill.
            _panelContractData.Controls.Clear();
            _panelContractData.Controls.Add(_ContractDataView);

            // eRezept Details
            _PrescriptionView = new EhcEPrescriptionView(_SelectedPatient);
            _PrescriptionView.Dock = DockStyle.Fill;
            _panelEPrescription.Controls.Clear();
            _panelEPrescription.Controls.Add(_PrescriptionView);
        }

        /// <summary>
        /// Steuerungsparameter initialisieren
        /// </summary>
        /// <returns>Zuordnung der Befehle zu ihren Handlern</returns>
        protected sealed override IDictionary<string, CommandEventHandler> OnRegisterHandlers()
        {
            // Only one command is registered; adding the same key twice would make Dictionary.Add
            // throw.
            Dictionary<string, CommandEventHandler> cmdHandlers = new Dictionary<string, CommandEventHandler>();
            cmdHandlers.Add("Patient.Ehc.RefreshView", RefreshView);
            return cmdHandlers;
        }

        /// <summary>
        /// Reagieren, wenn das Dialogfenster aktiviert wird
        /// </summary>
        /// <param name="e"></param>
        protected override void OnActivateView(EventArgs e)
        {
            base.OnActivateView(e);
        }


        /// <summary>
        /// Both views are re-read on this command; the constructor always creates them, so the null
        /// checks only guard against a view that was never set.
        /// </summary>
        [ExecuteHandler("Patient.Ehc.RefreshView")]
        private void RefreshView(object sender, CommandEventArgs e)
        {
            // Wenn bereits Versicherungsdetails angezeigt werden, die Daten aktualisieren.
            if (_ContractDataView != null)
            {
                _ContractDataView.ReadContractData();
                _ContractDataView.ReadOnlineStatus();
            }


            // Wenn bereits die Prescritoinen / Medikamente angezeigt werden, die Daten aktualisieren.
            if (_PrescriptionView != null)
            {
                _PrescriptionView.ReadPrescriptionInfos();
            }
        }
    }
}
