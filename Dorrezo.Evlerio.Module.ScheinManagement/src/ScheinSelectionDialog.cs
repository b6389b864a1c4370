/*
 * Presents a modal choice of which billing record (Schein) to create for a patient, checks that
 * choice, and then opens the Schein service's creation form. In standard accounting mode the user
 * picks a record type with radio buttons and a quarter. In IV mode the constructor loads and
 * filters the patient's contract participations, and three combo boxes cascade: a contract change
 * narrows the quarter list, and a quarter change rebuilds the care-provider list. Before opening
 * the form, the OK handler checks the choice against existing records and insurance cards, and for
 * some contracts against an online participation query. Three of the services are looked up lazily
 * and cached in fields, and the designer code wires the radio buttons and two combo boxes to the
 * handlers below.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.UI;


using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.ContractManagement;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    public class ScheinSelectionDialog : DialogBase
    {
        /// <summary>
        /// Record type passed to CreateNewSchein on OK. The constructor sets it to IV in IV mode;
        /// otherwise ScheinTypeChanged sets it whenever a radio button's checked state changes.
        /// </summary>
        private ScheinType _SelectedScheinType;
        private Patient _Patient;
        private KVK _Kvk;
        private IScheinManagementService _SmService;
        private IUserManagementService _UmService;
        private IHausarztPlusService _HaService;
        /// <summary>
        /// Source list for the IV cascade. It starts empty, so filtering and the contract loop
        /// still run when the HausarztPlus service is unavailable. After
        /// FilterPatientParticipations it is sorted by descending participation ID.
        /// </summary>
        private List<PatientParticipation> _PatientParticipations = new List<PatientParticipation>();
        /// <summary>
        /// Selects the IV layout (contract, quarter and care-provider combos) or the radio-button
        /// layout. Both selection-changed handlers return at once unless this is IV.
        /// </summary>
        private AccountingMode _Mode;

        private IContainer components;
        private GroupBox gbScheinSelection;
        private RadioButton rbAmbulanteBehandlung;
        private RadioButton rbBelegaerztlicheBehandlung;
        private RadioButton rbNotfall;
        private RadioButton rbUeberweisung;

        private Label lQuarter;
        private Win.QuarterSelection cbQuarter;
        private Label lCareProvider;
        private ComboBox cbContract;
        private Label lContract;
        private ComboBox cbCareProvider;
        private Panel panelContract;
        private Panel panelQuarter;
        private Panel panelCareProvider;
        private RadioButton rbDmpKostenerstattung;

        #region Properties
        /// <summary>
        /// False only when the IV branch of the constructor found no usable contract and returned
        /// before binding any combo box. In that case the contract, quarter and care-provider data
        /// are not set up.
        /// </summary>
        public bool CanOpen
        {
            get { return _CanOpen; }
        }

        public Patient Patient
        {
            get { return _Patient; }
            set { _Patient = value; }
        }

        public KVK Kvk
        {
            get { return _Kvk; }
            set { _Kvk = value; }
        }

        /// <summary>
        /// Looks up the Schein management service on first use and caches it. It throws instead of
        /// returning null, so callers dereference the result directly.
        /// </summary>
        private IScheinManagementService SmService
        {
            get
            {
                if (_SmService == null)
                {
                    _SmService = ServiceManager.GetService<IScheinManagementService>();
                    if (_SmService == null)
                    {
                        throw new Exception("sm service not found.");
                    }
                }
                return _SmService;
            }
        }

        /// <summary>
        /// Same lazy, cached, throwing lookup as SmService, here for the user-management service.
        /// Its selected cost center scopes most filters in this dialog.
        /// </summary>
        private IUserManagementService UmService
        {
            get
            {
                if (_UmService == null)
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

        /// <summary>
        /// Unlike the other two lookups this one does not throw, so it can return null. Callers
        /// that cannot accept null must check it, as the constructor does.
        /// </summary>
        private IHausarztPlusService HaService
        {
            get
            {
                if (_HaService == null)
                {
                    _HaService = ServiceManager.GetService<IHausarztPlusService>();
                }
                return _HaService;
            }
        }

        /// <summary>
        /// Master copy of every quarter the quarter control offered at construction.
        /// CbContract_SelectedValueChanged clears the control's own binding list and refills it
        /// from here, so quarters dropped for one contract can come back for another.
        /// </summary>
        private BindingList<ComboBoxItem> _Quarters = new BindingList<ComboBoxItem>();
        /// <summary>
        /// Set to false only in the IV branch of the constructor when no contract remains. It is
        /// read through CanOpen.
        /// </summary>
        private bool _CanOpen = true;
        #endregion

        #region Konstruktoren
        /// <summary>
        /// Stores the patient, card and mode, then either prepares the IV contract list or
        /// preselects a radio button. In IV mode it fetches the patient's participations for the
        /// selected cost center, filters them, and reduces them to one contract per identifying
        /// name. If no contract survives, a message is shown, CanOpen becomes false and
        /// construction ends early.
        /// </summary>
        public ScheinSelectionDialog(Patient patient, KVK kvk, AccountingMode mode)
        {
            InitializeComponent();

            Patient = patient;
            Kvk = kvk;

            // Must be set before any combo box is bound below, because the selection-changed
            // handlers that binding raises do nothing unless the mode is IV.
            _Mode = mode;

            // Die Quartalswerte von der Oberfläche in die Liste sammeln
            foreach (ComboBoxItem item in cbQuarter.DataSource as BindingList<ComboBoxItem>)
            {
                // Each item is copied into the separate list instead of keeping the list
                // reference, because the control's binding list is later cleared and refilled.
                _Quarters.Add(item);
            }

            if (_Mode == AccountingMode.IV)
            {
                // -1 is passed to the participation lookup when no cost center is selected.
                long costCenterId = -1;
                if (UmService != null)
                {
                    CostCenterBase costCenter = UmService.GetSelectedCostCenter();
                    if (costCenter != null)
                    {
                        costCenterId = costCenter.ID;
                    }
                }

                if (HaService != null)
                {
                    _PatientParticipations = HaService.GetAllPatientParticipations(_Patient.PatientID, costCenterId, this);
                }
                // This runs even when the service was missing. The list then stays empty and the
                // no-contract message below appears.
                FilterPatientParticipations();

                Dictionary<string, IntegratedCareContract> contracts = new Dictionary<string, Security.Wrapper.IntegratedCareContract>();

                // Liste von Contracts anhand der pps erstellen
                if (HaService != null)
                {
                    foreach (PatientParticipation pp in _PatientParticipations)
                    {
                        IntegratedCareContract icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract(UmService.GetSelectedCostCenter(), pp.IdentifyingContractName, DateTime.Today);
                        // Keying by IdentifyingName collapses several participations of the same
                        // contract into one combo entry. A null lookup for the cost center,
                        // contract name and today is skipped.
                        if (icc != null && !contracts.ContainsKey(icc.IdentifyingName))
                        {
                            contracts.Add(icc.IdentifyingName, icc);
                        }
                    }
                }

                if (contracts.Count <= 0)
                {
                    MessageDialog.Show(this, SR.ScheinSelectionDialog_NoAvailableScheinTypes);
                    _CanOpen = false;
                    return;
                }

                List<ComboBoxItem> dataSource = new List<ComboBoxItem>();
                foreach (IntegratedCareContract icc in contracts.Values)
                {
                    dataSource.Add(new ComboBoxItem(icc.Name, icc));
                }
                // Assigning the data source selects the first contract. That starts the cascade
                // through the selection-changed handlers: the quarter list is filtered, then the
                // care-provider list is built.
                cbContract.DataSource = dataSource;
                cbContract.DisplayMember = "Text";
                cbContract.ValueMember = "Tag";
                // With only one contract there is nothing to choose, so the combo box is disabled.
                cbContract.Enabled = (cbContract.Items.Count > 1);

                // IV mode uses no radio button, so the type is fixed here rather than by
                // ScheinTypeChanged.
                _SelectedScheinType = ScheinType.IV;
            }
            else
            {
                // Checking a radio button raises CheckedChanged, so ScheinTypeChanged sets the
                // record type and the quarter combo's enabled state from here. Refund patients
                // start on the DMP cost-refund type.
                if (Patient.IsRefund)
                {
                    rbDmpKostenerstattung.Checked = true;
                }
                else
                {
                    rbAmbulanteBehandlung.Checked = true;
                }
            }
        }
        #endregion

        #region Private Methoden

        /// <summary>
        /// Ermittelt die relevanten Quartale für ein Schein (letzten 7 Quartale + aktuelles Quartal)
        /// </summary>
        /// <returns>List of int</returns>
        private List<int> GetAvailableQuarters()
        {
            // Starts at the first day of the quarter containing the date 21 months ago, which is
            // seven quarters before the current one. The loop then yields those seven quarters
            // plus the current one in ascending order, and callers treat index 0 as the oldest.
            DateTime lastDate = SmService.GetFirstDateOfQuarter(SmService.GetQuarter(DateTime.Now.AddMonths(-21)));
            List<int> returnValue = new List<int>();

            // A start before this fixed floor is raised to it. The loop still tries eight steps,
            // but the current-quarter test drops quarters that would lie in the future, so the
            // list can be shorter than eight.
            if (lastDate.Date < new DateTime(2007, 4, 1))
            {
                lastDate = new DateTime(2007, 4, 1);
            }

            for (int i = 0; i < 8; i++)
            {
                // Example: in month 5 of year Y the current quarter is 2, and 21 months earlier is
                // month 8 of Y-2, which is quarter 3. Steps 0 to 7 then give Q3 and Q4 of Y-2, all
                // four quarters of Y-1, and Q1 and Q2 of Y, all of them at or before the current
                // quarter.
                if (new QuarterComparer().Compare(SmService.GetQuarter(lastDate.AddMonths(3 * i)), SmService.GetCurrentQuarter()) <= 0)
                {
                    returnValue.Add(SmService.GetQuarter(lastDate.AddMonths(3 * i)));
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Converts the specified <see cref="DateTime"/> into an integer representing the year and quarter
        /// </summary>
        /// <param name="dateTimeToConvert">The <see cref="DateTime"/> to convert</param>
        /// <returns>Integer representing the year and quarter</returns>
        public int GetQuarter(DateTime dateTimeToConvert)
        {
            // Integer division in (Month + 2) / 3 maps months 1–3, 4–6, 7–9 and 10–12 to 1–4; the
            // result is multiplied by 10000 and the year is added. Example: month 5 of 2010 gives
            // (5 + 2) / 3 = 2, so 20000 + 2010 = 22010, the same form as the constants below.
            // Plain integer order does not follow time (12011 < 42010), and the code compares
            // quarters through QuarterComparer.
            return ((dateTimeToConvert.Month + 2) / 3 * 10000) + dateTimeToConvert.Year;
        }

        /// <summary>
        /// Gets the current quarter
        /// </summary>
        /// <returns></returns>
        public int GetCurrentQuarter()
        {
            // Encodes today's date from the local clock. FilterPatientParticipations checks the
            // contract floors against this value.
            return GetQuarter(DateTime.Now);
        }

        /// <summary>
        /// Filter die PatientParticipations nach min. BelegungsJahr. Bei EK BW HZV ist das frühstmögliche Quartal 4/2010.
        /// Bei den BKKs BW VAR-H ist das frühstmögliche Quartal 2/2010
        /// Entferne alle ungültigen PPs (Gültigkeit muss via CareProvider und aktuellem Account geprüft werden)
        /// Filtern Versionsunabhängig aller PPs, für die es keine gültige KVK im Dialogzeitraum gibt.
        /// </summary>
        private void FilterPatientParticipations()
        {
            // Returns true for a participation that should be removed. The tests run in this
            // order: contract not yet creatable in the current quarter; no start date, or a start
            // after today; the care provider's participation in this contract belongs to another
            // cost center; the care provider is not listed in the selected cost center. Entries
            // that pass all of these are removed only if the contract is a module contract.
            Predicate<PatientParticipation> predicate = item =>
            {
                if (!CheckCreationOfBkkSchein(item.IdentifyingContractName, GetCurrentQuarter()))
                {
                    return true;
                }

                if (!CheckCreationOfIkkOrEkSchein(item.IdentifyingContractName, GetCurrentQuarter()))
                {
                    return true;
                }

                if (!item.ParticipationFrom.HasValue ||
                    item.ParticipationFrom.Value.Date > DateTime.Now.Date)
                {
                    return true;
                }

                // ParticipationFrom.Value is read only after the test above has rejected entries
                // without a start date.
                CareProviderParticipation careProviderParticipation = CareProvider.FindByID(item.CareProviderId).getCareProviderParticipation(item.IdentifyingContractName, UmService.GetSelectedCostCenter().ID, item.ParticipationFrom.Value);
                if (careProviderParticipation != null &&
                    careProviderParticipation.CostCenterID != UmService.GetSelectedCostCenter().ID)
                {
                    return true;
                }

                bool containsCareProvider = false;
                foreach (CareProvider careProvider in UmService.GetSelectedCostCenter().CareProviders)
                {
                    if (careProvider.ID == item.CareProviderId) containsCareProvider = true;
                }
                if (!containsCareProvider) return true;
                return World.Instance.IntegratedCareContracts.IsModulContract(item.IdentifyingContractName);
            };

            _PatientParticipations.RemoveAll(predicate);

            IPatientManagementService patientService = ServiceManager.GetService<IPatientManagementService>();
            List<int> availableQuarters = GetAvailableQuarters();

            // Drops participations that ended before the first day of the oldest available quarter
            // (index 0 of the ascending list), since no selectable quarter can fall inside them.
            _PatientParticipations.RemoveAll(p => p.ParticipationUntil.HasValue && p.ParticipationUntil.Value < SmService.GetFirstDateOfQuarter(availableQuarters[0]));

            //Filtern aller PatientParticipation anhand der ik
            for (int i = _PatientParticipations.Count - 1; i >= 0; i--)
            {
                // The loop runs from the end so RemoveAt does not shift entries not yet visited. A
                // participation survives if, in at least one available quarter, the patient has a
                // card whose IK the contract accepts on that quarter's last day. Quarters without
                // a card are skipped.
                bool participationIsValid = false;
                foreach (int currentQuarter in availableQuarters)
                {
                    KVK kvk = patientService.GetKvkForQuarter(_PatientParticipations[i].PatientId, SmService.GetFirstDateOfQuarter(currentQuarter), false, this);
                    if (kvk == null)
                    {
                        continue;
                    }

                    if (World.Instance.IntegratedCareContracts.IsIkOf(_PatientParticipations[i].CostCenterId, _PatientParticipations[i].IdentifyingContractName, kvk.IK, SmService.GetLastDataOfQuarter(currentQuarter)))
                    {
                        participationIsValid = true;
                        break;
                    }
                }

                if (!participationIsValid)
                {
                    _PatientParticipations.RemoveAt(i);
                }
            }

            // Sorted by descending participation ID, so after any later filtering the entry with
            // the highest ID comes first. OnOkButtonClick attaches pps[0] to the new record.
            _PatientParticipations.Sort((p1, p2) => p2.PatientParticipationId.CompareTo(p1.PatientParticipationId));
        }


        /// <summary>
        /// Returns false when a BKK_IXDALIN_BW or BKK_VAG_BW record would fall before quarter 22010
        /// (2/2010). Any other contract name always returns true. Names are compared ignoring case.
        /// </summary>
        private bool CheckCreationOfBkkSchein(string identifyingName, int quarter)
        {
            // Schein darf frühestens im Quartal 2/2010 erstellt werden.
            if (string.Compare(identifyingName, "BKK_IXDALIN_BW", true) == 0 ||
                string.Compare(identifyingName, "BKK_VAG_BW", true) == 0)
            {
                // Example: quarter 12010 compares below 22010 and is refused for these two
                // contracts. 22010 and every later quarter are allowed.
                if (new QuarterComparer().Compare(quarter, 22010) < 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Same pattern as CheckCreationOfBkkSchein, with floor 42010 for two other contract names
        /// compared ignoring case. An earlier quarter for these names returns false; every other
        /// name or quarter returns true.
        /// </summary>
        private bool CheckCreationOfIkkOrEkSchein(string identifyingName, int quarter)
        {
            // Schein darf frühestens im Quartal 4/2010 erstellt werden.
            if (string.Compare(identifyingName, "IKK_CL_BW_HZV", true) == 0 ||
                string.Compare(identifyingName, "EK_BW_HZV", true) == 0)
            {
                if (new QuarterComparer().Compare(quarter, 42010) < 0)
                {
                    return false;
                }
            }

            return true;
        }
        #endregion

        #region eventhandler

        /// <summary>
        /// Attached to CheckedChanged of all five radio buttons, so it also runs for the button
        /// being cleared. Each call reads the Checked flags rather than the sender, so the field
        /// follows whichever button is checked at that moment.
        /// </summary>
        private void ScheinTypeChanged(object sender, EventArgs e)
        {
            if (rbAmbulanteBehandlung.Checked)
            {
                _SelectedScheinType = ScheinType.AmbulanteBehandlung;
            }

            if (rbUeberweisung.Checked)
            {
                _SelectedScheinType = ScheinType.Ueberweisung;
            }

            if (rbBelegaerztlicheBehandlung.Checked)
            {
                _SelectedScheinType = ScheinType.BelegaerztlicheBehandlung;
            }

            if (rbNotfall.Checked)
            {
                _SelectedScheinType = ScheinType.Notfall;
            }

            if (rbDmpKostenerstattung.Checked)
            {
                _SelectedScheinType = ScheinType.DmpKostenerstattung;
                // DMP cost refund locks the quarter choice. CheckCreationOfSchein looks for
                // duplicates in the current quarter only. Other types allow a choice only when
                // more than one quarter is listed.
                cbQuarter.Enabled = false;
            }
            else
            {
                cbQuarter.Enabled = (cbQuarter.Count > 1);
            }
        }

        /// <summary>
        /// This is called if the OK button is clicked.
        /// </summary>
        /// <param name="e">Provides the data for the event.</param>
        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            // Stays true unless the online participation check in the IV branch fails. The last
            // step either opens the creation form or shows an error that includes
            // patientParticipationAdvancedInfoText, which only the last online-check branch fills.
            bool onlineCheckProcessed = true;
            string patientParticipationAdvancedInfoText = string.Empty;

            IPatientManagementService pmg = ServiceManager.GetService<IPatientManagementService>();
            // Returns before base.OnOkButtonClick when the patient service is missing, so nothing
            // else in the handler runs.
            if (pmg == null)
            {
                return;
            }

            base.OnOkButtonClick(e);
            // For the four GKV record types, a HausarztPlus license first asks for confirmation,
            // and No returns without creating anything. Otherwise the patient's participation
            // information for the selected cost center is shown before continuing.
            if (_SelectedScheinType == ScheinType.AmbulanteBehandlung
                || _SelectedScheinType == ScheinType.BelegaerztlicheBehandlung
                || _SelectedScheinType == ScheinType.Notfall
                || _SelectedScheinType == ScheinType.Ueberweisung)
            {
                if (FeatureProvider.hasFunction(Dorrezo.Common.AppClientLicenseFunction.HausarztPlus))
                {
                    if (MessageDialog.YesNo(this, SR.ScheinManagement_CreateGKVScheinQuestion) == DialogResult.No)
                    {
                        return;
                    }
                }
                HaService.ShowPatientParticipatesInformation(Patient, UmService.GetSelectedCostCenter().ID);
            }

            // The record is created before any check. FK4101 takes the selected quarter code (for
            // example 22010) and SurgeryId the selected cost center. Any early return below
            // abandons the record without opening a form.
            Schein toCreate = SmService.CreateNewSchein(_SelectedScheinType);
            toCreate.SurgeryId = UmService.GetSelectedCostCenter().ID;
            toCreate.FK4101 = (int)cbQuarter.SelectedValue;
            if (_Mode == AccountingMode.IV)
            {
                // For IV, the card is the one whose IK fits the selected contract in that quarter,
                // found by GetKvkOfSelectedContract. A non-empty result from
                // CheckScheinIsCreatableModal means creation is refused.
                _Kvk = GetKvkOfSelectedContract((int)cbQuarter.SelectedValue);
                if (SmService.CheckScheinIsCreatableModal(_Kvk, true).Count > 0)
                {
                    return;
                }

                // The contract is the Tag set when the constructor bound the contract combo.
                IntegratedCareContract contract = (cbContract.SelectedItem as ComboBoxItem).Tag as IntegratedCareContract;

                if (contract != null)
                {
                    CareProvider careProvider = (cbCareProvider.SelectedItem as ComboBoxItem).Tag as CareProvider;
                    List<PatientParticipation> pps = new List<PatientParticipation>(_PatientParticipations);
                    // Keeps only participations of the chosen contract and care provider whose
                    // start quarter is at or before the selected quarter and whose end quarter, if
                    // any, is at or after it. Example: a participation from 12010 to 32010 stays
                    // for 22010 but is removed for 42010.
                    Predicate<PatientParticipation> predicate = item =>
                    {
                        if (item.IdentifyingContractName == contract.IdentifyingName
                             && item.CareProviderId == careProvider.ID)
                        {
                            if (item.ParticipationFrom.HasValue &&
                                new QuarterComparer().Compare((int)cbQuarter.SelectedValue, SmService.GetQuarter(item.ParticipationFrom.Value)) < 0)
                            {
                                return true;
                            }

                            if (item.ParticipationUntil.HasValue &&
                                new QuarterComparer().Compare(SmService.GetQuarter(item.ParticipationUntil.Value), (int)cbQuarter.SelectedValue) < 0)
                            {
                                return true;
                            }

                            return false;
                        }
                        return true;
                    };
                    pps.RemoveAll(predicate);

                    // With no covering participation there is nothing to attach, so the handler
                    // stops without a message.
                    if (pps.Count == 0)
                    {
                        return;
                    }

                    // pps[0] has the highest participation ID because of the sort in
                    // FilterPatientParticipations. The following cast expects CreateNewSchein to
                    // have returned an IvSchein for ScheinType.IV.
                    if (!CheckCreationOfIvSchein(pps[0], careProvider, contract, e))
                    {
                        return;
                    }
                    ((IvSchein)toCreate).PatientParticipation = pps[0];

                    // check if Erklärung zur Zustimmung zur Teilnahme query 'ABRD834' 
                    // must been given before, applicable lately 6 months/two quarter after HA-Vertragsbeginn
                    // also used as GKV-ONLINE workaround
                    Quarter quarter = new Quarter(int.Parse(cbQuarter.SelectedValue.ToString()));

                    // The online check runs only for contracts that have the ABRD834 software
                    // function at the start of the selected quarter.
                    if (contract.hasSoftwareFunction(UmService.GetSelectedCostCenter(), "ABRD834", quarter.GetStartDate()))
                    {

                        Quarter contractStartDate = null;
                        if (pps[0].ParticipationFrom != null)
                            contractStartDate = new Quarter(pps[0].ParticipationFrom.Value);
                        // The check runs when the participation has no start, or when the start
                        // quarter's first day plus six months minus one day lies before the
                        // selected quarter's start. Example: a start on the first day of month 1
                        // gives the last day of month 6, so quarters from month 7 on are checked.
                        if ((contractStartDate == null) || ((contractStartDate.GetStartDate().AddMonths(6).AddDays(-1)) < quarter.GetStartDate()))
                        {

                            // Überprüfungsmodus des ContractParticipations
                            bool GKVonlineModusOff = PropertyServiceProvider.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath("/System/DebugModus/"), true).GetBoolean("WELDELORDebug", false);

                            // GKV-Kassenabfrage ob der Patient mind. 2 Quartale bei einem der alternativen VM-Vertrag eingeschrieben ist 
                            PatientParticipationContractResult patientParticipationQuery = HaService.DoOnlinePatientParticipationCheck(quarter.GetStartDate(), Patient, false, false, false, "");

                            // Patiententeilnahme nicht gefunden
                            // es wurde keine Vertragsteilnahme gefunden 
                            if (patientParticipationQuery.ContractsParticipating.Count > 0 && !patientParticipationQuery.ContractsParticipating.Exists(p => p.IdentifyingName.Equals(pps[0].IdentifyingContractName) || p.IdentifyingName.Equals(contract.ParticipationPrerequisites)))
                            {
                                // Bei ausgeschalteter Fehlervorgabe, nur XML-Erkennungabeitet ansonsten fehlschlag
                                if (!GKVonlineModusOff)
                                    onlineCheckProcessed = false;
                            }
                            // Patient im VM oder VM-Aleterntiv eingeschrieben
                            else if (patientParticipationQuery.ContractsParticipating.Exists(p => p.IdentifyingName != contract.ParticipationPrerequisites && p.Consultant == false))
                            {
                                if (!GKVonlineModusOff)
                                    onlineCheckProcessed = false;
                            }
                            else if (patientParticipationQuery.ContractsParticipating.Count == 0)
                            {
                                // Patiententeilnahme nochmal abfragen, da plötzlich keine Patiententeilnamen vorhanden
                                patientParticipationQuery = HaService.DoOnlinePatientParticipationCheck(quarter.GetStartDate(), Patient, false, false, false, "");
                                // Check ob nach zweiten mal Patientenfunde vorliegen
                                if (!patientParticipationQuery.ContractsParticipating.Exists(p => p.IdentifyingName.Equals(pps[0].IdentifyingContractName) || p.IdentifyingName.Equals(contract.ParticipationPrerequisites)))
                                {
                                    // wenn nicht nur bei Fehlereinstellung
                                    if (!GKVonlineModusOff)
                                        onlineCheckProcessed = false;
                                }
                            }
                            else if (patientParticipationQuery.ContractsParticipating.Count > 0 && !patientParticipationQuery.ContractsParticipating.Exists(p => p.IdentifyingName.Equals(contract.IdentifyingName)))
                            {
                                // This branch also sets the extra text for the error message and
                                // fails whatever the debug flag says.
                                patientParticipationAdvancedInfoText = SR.ScheinSelectionDialog_NoParitipationAndMoreThan2Quarter;
                                onlineCheckProcessed = false;
                            }
                        }
                    }

                    if (onlineCheckProcessed)
                    {
                        // With the first-treatment-day license, the contact returned by
                        // SelectContact for type VU supplies the referrer's LANR and BSNR on the
                        // IV record. A result that is not an ExternalDoctor leaves them unset.
                        if (FeatureProvider.hasFunction(Dorrezo.Common.AppClientLicenseFunction.HausarztPlusArztinformationErsttag))
                        {
                            //------------------------------------------------------------------------------------------------------------------
                            // SVN092238_Aenderungsinfo_Arztinformation_am_Behandlungstag, BR §73b Ziffer 6 Satz 2, "Zuweisender Arzt"
                            //------------------------------------------------------------------------------------------------------------------

                            IvSchein ivSchein = toCreate as IvSchein;
                            if (ivSchein != null)
                            {
                                IPatientManagementService service = ServiceManager.GetService<IPatientManagementService>();
                                if (service != null)
                                {
                                    object selectContact = service.SelectContact(Patient, ContactTypes.VU);
                                    ExternalDoctor extDoctor = selectContact as ExternalDoctor;
                                    if (extDoctor != null)
                                    {
                                        ivSchein.RefererLANR = extDoctor.LANR;
                                        ivSchein.RefererBSNR = extDoctor.BSNR;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Only DMP cost-refund records check for an existing record of their kind in the
                // current quarter before continuing.
                if (toCreate is DmpKostenerstattung)
                {
                    if (!CheckCreationOfSchein(e))
                    {
                        return;
                    }
                }

                // For the current quarter the GKV card valid now is looked up; for an earlier
                // quarter, the card valid on that quarter's last day. Cards of insurance type
                // Kostenerstattung skip the creatability check.
                _Kvk = pmg.GetKvkForQuarterAndInsuranceType(_Patient.PatientID, ((int)cbQuarter.SelectedValue == SmService.GetCurrentQuarter() ? DateTime.Now : SmService.GetLastDataOfQuarter((int)cbQuarter.SelectedValue)), InsuranceTypes.GKV, this);
                if (_Kvk.InsuranceType != InsuranceTypes.Kostenerstattung)
                {
                    if (SmService.CheckScheinIsCreatableModal(_Kvk, true).Count > 0)
                    {
                        return;
                    }
                }
            }


            // Every non-IV path reaches this point with the flag still true. A null form ends the
            // handler without a message.
            if (onlineCheckProcessed)
            {
                Form createScheinForm = SmService.GetCreateNewScheinForm(toCreate, _Kvk, _Patient);
                if (createScheinForm == null)
                {
                    return;
                }
                createScheinForm.ShowDialog();
            }
            else
            {
                MessageDialog.ShowError(string.Format(SR.ScheinSelectionDialog_CreateScheinNoParticipation, patientParticipationAdvancedInfoText));
            }
        }

        /// <summary>
        /// Verhindert die Anlage eines zweiten DMP-KE-Scheins für das selbe Quartal
        /// Bietet die Reaktivierung eines kürzlich geschlossenen DMP-KE-Scheins an
        /// </summary>
        /// <param name="e"></param>
        /// <returns>true: Anlage eines neuen Scheins ist zulässig, false: es darf kein neuer Schein angelegt werden</returns>
        private bool CheckCreationOfSchein(CancelEventArgs e)
        {
            List<Schein> scheinList = SmService.GetScheineByPatientID(_Patient.PatientID, false, ScheinDataToLoad.All);
            // Keeps only DMP cost-refund records of the current quarter (not the selected one) for
            // the selected cost center. A closed match can be reopened (default No): Yes clears
            // Accounted and AccountedDate, saves the record and opens the edit form, while No
            // cancels the OK event. An open match gives an error and cancels. Every match returns
            // false, so no second record is created.
            Predicate<Schein> predicate = item =>
            {
                if (item.ScheinType != ScheinType.DmpKostenerstattung)
                {
                    return true;
                }
                if (new QuarterComparer().Compare(item.FK4101, SmService.GetCurrentQuarter()) != 0 ||
                    item.SurgeryId != UmService.GetSelectedCostCenter().ID)
                {
                    return true;
                }

                return false;
            };
            scheinList.RemoveAll(predicate);
            if (scheinList.Count > 0)
            {
                if (scheinList[0].Accounted)
                {
                    // Insert(1, "/") turns a quarter code such as 42010 into 4/2010 for the
                    // message.
                    if (
                        MessageDialog.YesNo(this,
                                            string.Format(SR.ScheinSelectionDialog_DeactivatedDmpScheinExists,
                                                          SmService.GetCurrentQuarter().ToString().Insert(1, "/")), MessageBoxDefaultButton.Button2) ==
                        DialogResult.Yes)
                    {
                        scheinList[0].Accounted = false;
                        scheinList[0].AccountedDate = null;
                        SmService.UpdateSchein(scheinList[0]);
                        SmService.GetEditScheinForm(scheinList[0], Patient).ShowDialog(this);
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                else
                {
                    MessageDialog.ShowError(this,
                                            string.Format(SR.ScheinSelectionDialog_OpenedDmpScheinExists,
                                                          SmService.GetCurrentQuarter().ToString().Insert(1, "/")));
                    e.Cancel = true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// IV counterpart of CheckCreationOfSchein. It loads the patient's IV records for the first
        /// day of the selected quarter and keeps those tied to the same participation ID. Accounted
        /// is tested before Postpone, so a closed record that is also postponed gets the reopen
        /// prompt. The Yes path returns false without cancelling, after the edit form was shown.
        /// Postponed or open records give an error and cancel. The care provider appears in
        /// messages in its string form.
        /// </summary>
        private bool CheckCreationOfIvSchein(PatientParticipation pp, CareProvider careProvider, IntegratedCareContract contract, CancelEventArgs e)
        {
            List<IvSchein> scheinList = SmService.GetIvScheineOfPatientAndQuarter(_Patient.PatientID, SmService.GetFirstDateOfQuarter((int)cbQuarter.SelectedValue), true, this, ScheinDataToLoad.All);
            Predicate<IvSchein> predicate = item =>
            {
                return (item.PatientParticipation.PatientParticipationId != pp.PatientParticipationId);
            };
            scheinList.RemoveAll(predicate);
            if (scheinList.Count > 0)
            {
                if (scheinList[0].Accounted)
                {
                    if (
                        MessageDialog.YesNo(this,
                                            string.Format("{0}{1}{2}",
                                                          string.Format(SR.IvScheinEditControl_AlreadyExistingClosedIvSchein, ((int)cbQuarter.SelectedValue).ToString().Insert(1, "/"), careProvider, contract.Name),
                                                          Environment.NewLine,
                                                          SR.IvScheinEditControl_ReopenClosedSchein)) ==
                        DialogResult.Yes)
                    {
                        // Schein wieder öffnen und Editierform öffnen
                        scheinList[0].Accounted = false;
                        scheinList[0].AccountedDate = null;
                        SmService.UpdateSchein(scheinList[0]);
                        SmService.GetEditScheinForm(scheinList[0], Patient).ShowDialog(this);
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                else if (scheinList[0].Postpone)
                {
                    MessageDialog.ShowError(this,
                                            string.Format(SR.IvScheinEditControl_AlreadyExistingPostponedIvSchein,
                                                          ((int)cbQuarter.SelectedValue).ToString().Insert(1, "/"),
                                                          careProvider,
                                                          contract.Name));
                    e.Cancel = true;
                }
                else
                {
                    MessageDialog.ShowError(this,
                                            string.Format(SR.IvScheinEditControl_AlreadyExistingOpenIvSchein,
                                                          ((int)cbQuarter.SelectedValue).ToString().Insert(1, "/"),
                                                          careProvider,
                                                          contract.Name));
                    e.Cancel = true;
                }
                return false;
            }
            return true;
        }



        /// <summary>
        /// Initialisierung
        /// </summary>
        /// <param name="e">Parameter für Event</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Vorbelegung der Parameter für Patient
            if (_Patient == null)
            {
                // Without a patient the designer layout stays as it is.
                return;
            }

            int height = Height;

            if (_Mode == AccountingMode.IV)
            {
                gbScheinSelection.Visible = false;
                panelContract.Visible = true;
                panelCareProvider.Visible = true;

                // The three panels are stacked where the hidden group box was, in the order
                // contract, quarter, care provider. The form height is then the bottom of the last
                // visible element plus 80 pixels for the area below it.
                panelContract.Location = gbScheinSelection.Location;
                panelQuarter.Location = new Point(panelContract.Location.X, panelContract.Location.Y + panelContract.Height);
                panelCareProvider.Location = new Point(panelQuarter.Location.X, panelQuarter.Location.Y + panelQuarter.Height);

                height = panelCareProvider.Location.Y + panelCareProvider.Height + 80;
            }
            else
            {
                gbScheinSelection.Visible = true;
                panelContract.Visible = false;
                panelCareProvider.Visible = false;

                height = panelQuarter.Location.Y + panelQuarter.Height + 80;

                // DMP cost refund can be chosen only for refund patients, matching the
                // constructor's preselection.
                rbDmpKostenerstattung.Enabled = Patient.IsRefund;
            }

            Height = height;
        }

        /// <summary>
        /// Updates the shown available quarters on change of selected contract
        /// </summary>
        /// <param name="sender">Parameter für Event</param>
        /// <param name="e">Parameter für Event</param>
        private void CbContract_SelectedValueChanged(object sender, EventArgs e)
        {
            if (_Mode != AccountingMode.IV || cbContract.SelectedItem == null)
            {
                return;
            }

            IntegratedCareContract contract = (cbContract.SelectedItem as ComboBoxItem).Tag as IntegratedCareContract;
            if (contract == null)
            {
                return;
            }
            // Works on a copy filtered to the chosen contract, so _PatientParticipations keeps
            // every contract for later selection changes.
            List<PatientParticipation> pps = new List<PatientParticipation>(_PatientParticipations);
            Predicate<PatientParticipation> predicate = item =>
            {
                return (item.IdentifyingContractName != contract.IdentifyingName);
            };
            pps.RemoveAll(predicate);

            List<int> availableQuarters = GetAvailableQuarters();
            List<KVK> kvks = ServiceManager.GetService<IPatientManagementService>().GetAllKvkByPatientID(Patient.PatientID, true, this);
            // Walks the quarters from the end so RemoveAt keeps earlier indexes valid. A quarter
            // stays if any participation of the contract passes CheckKVKForPatientParticipation
            // for it, using all of the patient's cards, which are loaded once above.
            for (int i = availableQuarters.Count - 1; i >= 0; i--)
            {
                bool valid = false;
                foreach (PatientParticipation pp in pps)
                {
                    valid = CheckKVKForPatientParticipation(availableQuarters[i], pp, kvks);
                    if (valid)
                    {
                        break;
                    }
                }
                if (!valid)
                {
                    availableQuarters.RemoveAt(i);
                }
            }

            // Refills the control's own binding list in the order of _Quarters. Clearing the
            // selection and then picking the first item raises the quarter handler, which rebuilds
            // the care-provider list. When no quarter remains, the selection stays empty, that
            // handler returns early, and the care-provider list keeps its previous content.
            BindingList<ComboBoxItem> dataSource = cbQuarter.DataSource as BindingList<ComboBoxItem>;
            dataSource.Clear();
            foreach (ComboBoxItem item in _Quarters)
            {
                if (availableQuarters.Contains((int)item.Tag))
                {
                    dataSource.Add(item);
                }
            }
            cbQuarter.SelectedItem = null;
            if (cbQuarter.Items.Count > 0)
            {
                cbQuarter.SelectedItem = cbQuarter.Items[0];
            }
            cbQuarter.Enabled = (cbQuarter.Items.Count > 1);
        }

        /// <summary>
        /// Returns true when the quarter passes both contract floors and lies within the
        /// participation (start required, end optional), and one of these holds: the patient has no
        /// cards; none of the selected cost center is from that quarter; or one there has an IK the
        /// contract accepts on the quarter's last day. Example: start 12010, no end, no card for
        /// 22010 gives true for 22010. A missing start always gives false.
        /// </summary>
        private bool CheckKVKForPatientParticipation(int quarter, PatientParticipation pp, List<KVK> kvks)
        {
            if (CheckCreationOfBkkSchein(pp.IdentifyingContractName, quarter)
                && CheckCreationOfIkkOrEkSchein(pp.IdentifyingContractName, quarter))
            {
                if (pp.ParticipationFrom.HasValue)
                {
                    if (new QuarterComparer().Compare(quarter, SmService.GetQuarter(pp.ParticipationFrom.Value)) >= 0)
                    {
                        if (!pp.ParticipationUntil.HasValue || new QuarterComparer().Compare(SmService.GetQuarter(pp.ParticipationUntil.Value), quarter) >= 0)
                        {
                            if (kvks == null || kvks.Count == 0)
                            {
                                return true;
                            }

                            Predicate<KVK> predicate = item =>
                            {
                                if (item.CostCenterId != UmService.GetSelectedCostCenter().ID)
                                {
                                    return true;
                                }
                                if (new QuarterComparer().Compare(quarter, SmService.GetQuarter(item.Quarter)) != 0)
                                {
                                    return true;
                                }

                                return false;
                            };

                            List<KVK> quarterKvks = new List<KVK>(kvks);
                            quarterKvks.RemoveAll(predicate);
                            if (quarterKvks.Count == 0)
                            {
                                return true;
                            }
                            foreach (KVK kvk in quarterKvks)
                            {
                                if (
                                    World.Instance.IntegratedCareContracts.IsIkOf(pp.CostCenterId, pp.IdentifyingContractName,
                                                                                  kvk.IK, SmService.GetLastDataOfQuarter(quarter)))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Collects the care providers of the chosen contract's participations that cover the
        /// selected quarter, each provider once in first-seen order, and binds them to the provider
        /// combo. A participation without a start date is skipped, as in the other filters. The
        /// combo is enabled only when there is more than one provider to choose from.
        /// </summary>
        private void CbQuarter_SelectedValueChanged(object sender, EventArgs e)
        {
            if (_Mode != AccountingMode.IV)
            {
                return;
            }

            if (cbQuarter.SelectedItem == null)
            {
                return;
            }

            int quarter = (int)(cbQuarter.SelectedItem as ComboBoxItem).Tag;
            IntegratedCareContract contract = (cbContract.SelectedItem as ComboBoxItem).Tag as IntegratedCareContract;

            List<PatientParticipation> pps = new List<PatientParticipation>();
            foreach (PatientParticipation pp in _PatientParticipations)
            {
                if (pp.IdentifyingContractName == contract.IdentifyingName)
                {
                    if (!pp.ParticipationFrom.HasValue || new QuarterComparer().Compare(quarter, SmService.GetQuarter(pp.ParticipationFrom.Value)) < 0)
                    {
                        continue;
                    }
                    if (pp.ParticipationUntil.HasValue)
                    {
                        if (new QuarterComparer().Compare(SmService.GetQuarter(pp.ParticipationUntil.Value), quarter) < 0)
                        {
                            continue;
                        }
                    }
                    pps.Add(pp);
                }
            }

            List<long> ids = new List<long>();
            foreach (PatientParticipation pp in pps)
            {
                if (!ids.Contains(pp.CareProviderId))
                {
                    ids.Add(pp.CareProviderId);
                }
            }

            List<ComboBoxItem> dataSource = new List<ComboBoxItem>();
            foreach (long careProviderId in ids)
            {
                // Each item shows the provider's string form and carries the provider object as
                // Tag, which OnOkButtonClick reads back.
                dataSource.Add(new ComboBoxItem(CareProvider.FindByID(careProviderId).ToString(), CareProvider.FindByID(careProviderId)));
            }
            cbCareProvider.DataSource = dataSource;
            cbCareProvider.DisplayMember = "Text";
            cbCareProvider.ValueMember = "Tag";

            cbCareProvider.Enabled = (cbCareProvider.Items.Count > 1);
        }

        /// <summary>
        /// Liefert die relevante Kvk für den ausgewählten Vertrag 
        /// </summary>
        /// <param name="quarter">Das zu prüfende Quartal</param>
        /// <returns>Kvk oder null</returns>
        private KVK GetKvkOfSelectedContract(int quarter)
        {
            IPatientManagementService pmg = ServiceManager.GetService<IPatientManagementService>();
            if (pmg == null)
            {
                return null;
            }

            IntegratedCareContract contract = (cbContract.SelectedItem as ComboBoxItem).Tag as IntegratedCareContract;
            if (contract == null)
            {
                return null;
            }
            // Alle Kvks ermitteln
            List<KVK> kvks = pmg.GetAllKvkByPatientID(_Patient.PatientID, true, this);
            // Removes only cards that both belong to another cost center and are hidden, so a
            // visible card from another cost center stays in the list.
            Predicate<KVK> kvkPredicate = item =>
            {
                return (item.CostCenterId != UmService.GetSelectedCostCenter().ID && item.Visible == false);
            };

            //Entfernen aller KVK-Datensätze des Patienten, die nicht für die aktuelle RT (oder über MG sichtbar) sind
            kvks.RemoveAll(kvkPredicate);

            if (kvks == null || kvks.Count == 0)
            {
                return null;
            }
            // A single remaining card is returned if its IK fits the contract on the quarter's
            // last day, whichever quarter the card belongs to.
            if (kvks.Count == 1)
            {
                if (World.Instance.IntegratedCareContracts.IsIkOf(kvks[0].CostCenterId, contract.IdentifyingName,
                                                                  kvks[0].IK, SmService.GetLastDataOfQuarter(quarter)))
                {
                    return kvks[0];
                }
                else
                {
                    return null;
                }
            }
            // Kvk-Datensätze des gewählten Quartals ermitteln
            List<KVK> kvkForQuarter = new List<KVK>();
            // With several cards, those of the selected quarter are tried first, in KVKSorter
            // order when there is more than one. If none fits, all cards are tried in KVKSorter
            // order. The first card whose IK fits wins, and null means none fits.
            foreach (KVK kvk in kvks)
            {
                if (SmService.GetQuarter(kvk.Quarter) == quarter)
                {
                    kvkForQuarter.Add(kvk);
                }
            }
            if (kvkForQuarter.Count > 0)
            {
                if (kvkForQuarter.Count == 1)
                {
                    if (World.Instance.IntegratedCareContracts.IsIkOf(kvkForQuarter[0].CostCenterId,
                                                                 contract.IdentifyingName, kvkForQuarter[0].IK,
                                                                 SmService.GetLastDataOfQuarter(quarter)))
                    {
                        return kvkForQuarter[0];
                    }
                }
                else
                {
                    kvkForQuarter = KVKSorter.SortKVKs(kvkForQuarter);
                    foreach (KVK kvk in kvkForQuarter)
                    {
                        if (World.Instance.IntegratedCareContracts.IsIkOf(kvk.CostCenterId, contract.IdentifyingName, kvk.IK, SmService.GetLastDataOfQuarter(quarter)))
                        {
                            return kvk;
                        }
                    }
                }
            }
            kvks = KVKSorter.SortKVKs(kvks);
            foreach (KVK kvk in kvks)
            {
                if (World.Instance.IntegratedCareContracts.IsIkOf(kvk.CostCenterId, contract.IdentifyingName, kvk.IK, SmService.GetLastDataOfQuarter(quarter)))
                {
                    return kvk;
                }
            }

            // Die IK passt in keinem Kvk-Satz zum Vertrag
            return null;
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only on an explicit Dispose call, not from a
            // finalizer, then lets the base form release its own resources.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (ScheinSelectionDialog));
            this.gbScheinSelection = new System.Windows.Forms.GroupBox();
            this.rbDmpKostenerstattung = new System.Windows.Forms.RadioButton();
            this.rbNotfall = new System.Windows.Forms.RadioButton();
            this.rbUeberweisung = new System.Windows.Forms.RadioButton();
            this.rbBelegaerztlicheBehandlung = new System.Windows.Forms.RadioButton();
            this.rbAmbulanteBehandlung = new System.Windows.Forms.RadioButton();
            this.lQuarter = new System.Windows.Forms.Label();
            this.cbQuarter = new Dorrezo.Evlerio.Win.QuarterSelection();
            this.lContract = new System.Windows.Forms.Label();
            this.cbContract = new System.Windows.Forms.ComboBox();
            this.lCareProvider = new System.Windows.Forms.Label();
            this.cbCareProvider = new System.Windows.Forms.ComboBox();
            this.panelContract = new System.Windows.Forms.Panel();
            this.panelCareProvider = new System.Windows.Forms.Panel();
            this.panelQuarter = new System.Windows.Forms.Panel();
            this.ContentPanel.SuspendLayout();
            this.gbScheinSelection.SuspendLayout();
            this.panelContract.SuspendLayout();
            this.panelCareProvider.SuspendLayout();
            this.panelQuarter.SuspendLayout();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            this.ContentPanel.Controls.Add(this.panelQuarter);
            this.ContentPanel.Controls.Add(this.panelCareProvider);
            this.ContentPanel.Controls.Add(this.panelContract);
            this.ContentPanel.Controls.Add(this.gbScheinSelection);
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // gbScheinSelection
            // 
            this.gbScheinSelection.Controls.Add(this.rbDmpKostenerstattung);
            this.gbScheinSelection.Controls.Add(this.rbNotfall);
            this.gbScheinSelection.Controls.Add(this.rbUeberweisung);
            this.gbScheinSelection.Controls.Add(this.rbBelegaerztlicheBehandlung);
            this.gbScheinSelection.Controls.Add(this.rbAmbulanteBehandlung);
            resources.ApplyResources(this.gbScheinSelection, "gbScheinSelection");
            this.gbScheinSelection.Name = "gbScheinSelection";
            this.gbScheinSelection.TabStop = false;
            // 
            // rbDmpKostenerstattung
            // 
            resources.ApplyResources(this.rbDmpKostenerstattung, "rbDmpKostenerstattung");
            this.rbDmpKostenerstattung.Name = "rbDmpKostenerstattung";
            this.rbDmpKostenerstattung.TabStop = true;
            this.rbDmpKostenerstattung.UseVisualStyleBackColor = true;
            this.rbDmpKostenerstattung.CheckedChanged += new System.EventHandler(this.ScheinTypeChanged);
            // 
            // rbNotfall
            // 
            resources.ApplyResources(this.rbNotfall, "rbNotfall");
            this.rbNotfall.Name = "rbNotfall";
            this.rbNotfall.UseVisualStyleBackColor = true;
            this.rbNotfall.CheckedChanged += new System.EventHandler(this.ScheinTypeChanged);
            // 
            // rbUeberweisung
            // 
            resources.ApplyResources(this.rbUeberweisung, "rbUeberweisung");
            this.rbUeberweisung.Name = "rbUeberweisung";
            this.rbUeberweisung.UseVisualStyleBackColor = true;
            this.rbUeberweisung.CheckedChanged += new System.EventHandler(this.ScheinTypeChanged);
            // 
            // rbBelegaerztlicheBehandlung
            // 
            resources.ApplyResources(this.rbBelegaerztlicheBehandlung, "rbBelegaerztlicheBehandlung");
            this.rbBelegaerztlicheBehandlung.Name = "rbBelegaerztlicheBehandlung";
            this.rbBelegaerztlicheBehandlung.UseVisualStyleBackColor = true;
            this.rbBelegaerztlicheBehandlung.CheckedChanged += new System.EventHandler(this.ScheinTypeChanged);
            // 
            // rbAmbulanteBehandlung
            // 
            resources.ApplyResources(this.rbAmbulanteBehandlung, "rbAmbulanteBehandlung");
            this.rbAmbulanteBehandlung.Name = "rbAmbulanteBehandlung";
            this.rbAmbulanteBehandlung.UseVisualStyleBackColor = true;
            this.rbAmbulanteBehandlung.CheckedChanged += new System.EventHandler(this.ScheinTypeChanged);
            // 
            // lQuarter
            // 
            resources.ApplyResources(this.lQuarter, "lQuarter");
            this.lQuarter.Name = "lQuarter";
            // 
            // cbQuarter
            // 
            this.cbQuarter.DisplayMember = "Text";
            this.cbQuarter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbQuarter.FormattingEnabled = true;
            resources.ApplyResources(this.cbQuarter, "cbQuarter");
            this.cbQuarter.Name = "cbQuarter";
            this.cbQuarter.ShowEmptyItem = false;
            this.cbQuarter.ValueMember = "Tag";
            this.cbQuarter.SelectedValueChanged += new System.EventHandler(this.CbQuarter_SelectedValueChanged);
            // 
            // lContract
            // 
            resources.ApplyResources(this.lContract, "lContract");
            this.lContract.Name = "lContract";
            // 
            // cbContract
            // 
            this.cbContract.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbContract.FormattingEnabled = true;
            resources.ApplyResources(this.cbContract, "cbContract");
            this.cbContract.Name = "cbContract";
            this.cbContract.SelectedValueChanged += new System.EventHandler(this.CbContract_SelectedValueChanged);
            // 
            // lCareProvider
            // 
            resources.ApplyResources(this.lCareProvider, "lCareProvider");
            this.lCareProvider.Name = "lCareProvider";
            // 
            // cbCareProvider
            // 
            this.cbCareProvider.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCareProvider.FormattingEnabled = true;
            resources.ApplyResources(this.cbCareProvider, "cbCareProvider");
            this.cbCareProvider.Name = "cbCareProvider";
            // 
            // panelContract
            // 
            this.panelContract.Controls.Add(this.cbContract);
            this.panelContract.Controls.Add(this.lContract);
            resources.ApplyResources(this.panelContract, "panelContract");
            this.panelContract.Name = "panelContract";
            // 
            // panelCareProvider
            // 
            this.panelCareProvider.Controls.Add(this.cbCareProvider);
            this.panelCareProvider.Controls.Add(this.lCareProvider);
            resources.ApplyResources(this.panelCareProvider, "panelCareProvider");
            this.panelCareProvider.Name = "panelCareProvider";
            // 
            // panelQuarter
            // 
            this.panelQuarter.Controls.Add(this.cbQuarter);
            this.panelQuarter.Controls.Add(this.lQuarter);
            resources.ApplyResources(this.panelQuarter, "panelQuarter");
            this.panelQuarter.Name = "panelQuarter";
            // 
            // ScheinSelectionDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ScheinSelectionDialog";
            this.ContentPanel.ResumeLayout(false);
            this.gbScheinSelection.ResumeLayout(false);
            this.gbScheinSelection.PerformLayout();
            this.panelContract.ResumeLayout(false);
            this.panelContract.PerformLayout();
            this.panelCareProvider.ResumeLayout(false);
            this.panelCareProvider.PerformLayout();
            this.panelQuarter.ResumeLayout(false);
            this.panelQuarter.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
