/*
 * Lets the user work with contract accounting for the cost center currently selected in the user
 * management service: start an accounting run, close previous-quarter records that are fully
 * accounted, or send unsent prescriptions. The constructor builds the controls, subscribes to
 * cost-center changes and calls InitContent, which fills the care-provider and quarter lists.
 * Changing the care provider rebuilds the contract list, and changing the contract decides whether
 * the clinical-pictures checkbox is shown. The accounting run itself is handed to two delegate
 * properties that the host assigns. Both services are looked up on first use and cached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Security.Wrapper;
using System.Text;
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Accounting
{
    [ToolboxItem(false)]
    public class ContractAccountingControl : UserControl
    {        
        /// <summary>
        /// Cached service, filled on the first read of UmService; Dispose sets it back to null.
        /// </summary>
        private IUserManagementService _UmService = null;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private IUserManagementService UmService
        {
            get
            {
                // Lazy lookup. A missing service throws at once, and because the constructor reads
                // UmService, the control cannot be built without it.
                if (_UmService == null)
                {
                    _UmService = ServiceManager.GetService<IUserManagementService>();
                    // service is critical
                    if (_UmService == null)
                    {
                        throw new Exception("um service not found");
                    }
                }
                return _UmService;
            }
        }

        /// <summary>
        /// Cached hausarzt service, first used when a run starts, when previous quarters are
        /// closed, or when accounts are saved after sending.
        /// </summary>
        private IHausarztPlusService _HpService = null;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        private IHausarztPlusService HpService
        {
            get
            {
                if (_HpService == null)
                {
                    _HpService = ServiceManager.GetService<IHausarztPlusService>();
                    // service is critical
                    if (_HpService == null)
                    {
                        throw new Exception("hp service not found");
                    }
                }
                return _HpService;
            }
        }

        /// <summary>
        /// Called by StartRunButtonClicked for the current quarter. CheckMissingSelections rejects
        /// every action, including closing and sending, while this is null.
        /// </summary>
        private StartAccountingProcess _StartAccountingProcessMethod = null;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal StartAccountingProcess StartAccountingProcessMethod
        {
            get { return _StartAccountingProcessMethod; }
            set { _StartAccountingProcessMethod = value; }
        }

        /// <summary>
        /// Called by StartRunButtonClicked instead of the delegate above when the quarter combo is
        /// on any entry after the first one.
        /// </summary>
        private StartAccountingProcessWithQuarter _StartAccountingProcessWithQuarterMethod = null;
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal StartAccountingProcessWithQuarter StartAccountingProcessWithQuarterMethod
        {
            get { return _StartAccountingProcessWithQuarterMethod; }
            set { _StartAccountingProcessWithQuarterMethod = value; }
        }

        /// <summary>
        /// Set by InitContent from the service's selected cost center; it stays null until a cost
        /// center is known. The participation and contract lookups read it.
        /// </summary>
        private CostCenterBase _CurrentCostCenter = null;
        /// <summary>
        /// Holds the main window's accept button while buttonStartRun takes its place, so it can be
        /// put back later.
        /// </summary>
        private IButtonControl _FormerAcceptButton = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonRealAccounting;
        private System.Windows.Forms.RadioButton radioButtonTestRun;
        private System.Windows.Forms.ComboBox comboBoxContracts;
        private System.Windows.Forms.ComboBox comboBoxCareProviders;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonStartRun;
        private System.Windows.Forms.GroupBox _groupBoxVorquartale;
        private System.Windows.Forms.Button buttonVorquartaleSchliessen;
        private System.Windows.Forms.Label _labelVorQuartale;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label labelSendPrescriptions;
        private System.Windows.Forms.Button buttonSendPrescriptions;
        private System.Windows.Forms.ComboBox cboQuarter;
        private System.Windows.Forms.Label lblQuarter;
        private System.Windows.Forms.CheckBox cbCheckClinicalPictures;

        /// <summary>
        /// Quarter entry for cboQuarter. The stored date is always normalized to the first day of
        /// its quarter.
        /// </summary>
        internal class QuarterItem
        {
            private DateTime _StartDate;

            public QuarterItem(DateTime startDate)
            {
                // Rounds the month down to the first month of its quarter: month 8 gives (7 / 3) *
                // 3 + 1 = 7, so the result is the first of July in the same year.
                _StartDate = new DateTime(startDate.Year, ((startDate.Month - 1) / 3 * 3) + 1, 1);
            }

            public DateTime StartDate
            {
                get
                {
                    return _StartDate;
                }
            }

            public override string ToString()
            {
                // Shows the quarter as number/year: a start month of 7 gives (6 / 3) + 1 = 3,
                // shown as "3/" followed by the year.
                return (new StringBuilder()).Append((StartDate.Month - 1) / 3 + 1).Append("/").Append(StartDate.Year).ToString();
            }
        }

        /// <summary>
        /// InitializeComponent must run before the label texts are set and before InitContent,
        /// because both use the controls it creates.
        /// </summary>
        public ContractAccountingControl()
        {
            InitializeComponent();
            _labelVorQuartale.Text = SR.VorQuartaleSchliessen;            
            _groupBoxVorquartale.Text = SR.GbVorQuartaleSchliessen;

            // Each cost-center change rebuilds the lists; Dispose removes this handler.
            UmService.CostCenterSelectionChanged += new EventHandler(UmService_CostCenterSelectionChanged);
            InitContent();
        }

        /// <summary>
        /// Individuelle Leistungen bzw. Abrechnung nach Kontrollfelder aktivieren/deaktivieren.
        /// </summary>
        private void CheckVisibilityClinicalPictures()
        {
            //IndividualneLeistungen
            bool abrd966 = false;
            //Abrechnung nach Kontrollfelder
            bool abrd1546 = false;
            // A specific contract is checked when a real entry is selected (index above 0) or when
            // the list holds exactly one contract, which then has no "all" entry. Otherwise,
            // meaning the "all" entry or an empty list, the participations of the chosen providers
            // are scanned instead.
            if (comboBoxContracts.SelectedIndex > 0 || comboBoxContracts.Items.Count == 1)
            {
                string contractName = string.Empty;
                // With ValueMember "Key" the value is normally the identifying name as a string;
                // the KeyValuePair branch covers a pair coming through unmapped. Any other value
                // leaves the name empty.
                if (comboBoxContracts.SelectedValue is KeyValuePair<string, string>)
                {
                    contractName = ((KeyValuePair<string, string>)comboBoxContracts.SelectedValue).Key;
                }
                else if (comboBoxContracts.SelectedValue is string)
                {
                    contractName = (string)comboBoxContracts.SelectedValue;
                }
                // ABRD1546 is only asked for when ABRD966 is missing; either one makes the
                // checkbox visible below.
                abrd966 = World.Instance.IntegratedCareContracts.hasContractSoftwareFunction(_CurrentCostCenter, contractName, DateTime.Today, "ABRD966");
                abrd1546 = !abrd966 && World.Instance.IntegratedCareContracts.hasContractSoftwareFunction(_CurrentCostCenter, contractName, DateTime.Today, "ABRD1546");
            }
            else
            {
                // For several contracts, one participation whose contract generally supports
                // either function is enough. Setting abrd966 stands for both functions here.
                foreach (CareProviderParticipation cpParticipation in GetCareProviderParticipations())
                {
                    if (World.Instance.IntegratedCareContracts.hasContractSoftwareFunctionGenerally(_CurrentCostCenter, cpParticipation.IdentifyingContractName, DateTime.Today, "ABRD966") ||
                        World.Instance.IntegratedCareContracts.hasContractSoftwareFunctionGenerally(_CurrentCostCenter, cpParticipation.IdentifyingContractName, DateTime.Today, "ABRD1546"))
                    {
                        abrd966 = true;
                        break;
                    }
                }
            }

            // Visibility and the default tick go together: the box is pre-checked whenever it is
            // shown, and unchecked when it is hidden.
            cbCheckClinicalPictures.Visible = abrd966 || abrd1546;
            cbCheckClinicalPictures.Checked = abrd966 || abrd1546;
        }
        
        /// <summary>
        /// Liefert die Vertragsteilnahmen des gewählten bzw. aller Leistungserbringer der Kostenstelle
        /// </summary>
        private List<CareProviderParticipation> GetCareProviderParticipations()
        {
            // Collects today's participations either of every care provider in the cost center,
            // when the "all" entry with key -1 is selected, or of the single selected provider.
            List<CareProviderParticipation> cpParticipations = new List<CareProviderParticipation>();
            List<long> careProviderPartIDs = new List<long>();

            if ((long)comboBoxCareProviders.SelectedValue < 0)
            {
                foreach (CareProvider cp in this._CurrentCostCenter.CareProviders)
                {
                    careProviderPartIDs.Add(cp.ID);
                }
            }
            else
            {
                careProviderPartIDs.Add((long)comboBoxCareProviders.SelectedValue);
            }
            if (careProviderPartIDs.Count > 0)
            {
                foreach (long cpId in careProviderPartIDs)
                {
                    // Participations are looked up as of today for the current cost center; a null
                    // result adds nothing.
                    List<Dorrezo.Evlerio.Security.Wrapper.CareProviderParticipation> cpParti = CareProvider.FindByID(cpId).getCareProviderParticipations(this._CurrentCostCenter.ID, DateTime.Today);
                    if (cpParti != null)
                    {
                        cpParticipations.AddRange(cpParti);
                    }
                }
            }
            return cpParticipations;
        }

        /// <summary>
        /// With true, the main window's Enter key triggers buttonStartRun and the previous accept
        /// button is remembered; with false, that remembered button is restored.
        /// </summary>
        public void SetAccountingStartButtonAsAcceptButton(bool enable)
        {
            if (enable)
            {
                _FormerAcceptButton = AppRuntime.MainWindow.AcceptButton;
                AppRuntime.MainWindow.AcceptButton = buttonStartRun;
                buttonStartRun.Focus();
                buttonStartRun.Select();
            }
            else
            {
                AppRuntime.MainWindow.AcceptButton = _FormerAcceptButton;
            }
        }

        /// <summary>
        /// The unsubscribe reads UmService, which can throw if the service cannot be found. Such
        /// exceptions are only traced, so the components are still disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // A new delegate for the same target and method compares equal, so this removes
                // the handler added in the constructor.
                UmService.CostCenterSelectionChanged -= new EventHandler(UmService_CostCenterSelectionChanged);
                _UmService = null;
                _HpService = null;
                _StartAccountingProcessMethod = null;
                _StartAccountingProcessWithQuarterMethod = null;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void UmService_CostCenterSelectionChanged(object sender, EventArgs e)
        {
            InitContent();
        }

        /// <summary>
        /// Rebuilds both combos for the current user and cost center. The provider handler is
        /// detached first so that rebinding does not start contract rebuilds halfway through.
        /// </summary>
        private void InitContent()
        {
            try
            {
                comboBoxCareProviders.SelectedIndexChanged -= new EventHandler(this.CareProvidersSelectedIndexChanged);
                // Both lists start empty and disabled, so leaving early below shows no stale data.
                comboBoxContracts.DataSource = comboBoxCareProviders.DataSource = null;
                comboBoxContracts.Enabled = comboBoxCareProviders.Enabled = false;

                // An early return still runs the finally block, which refreshes the contracts and
                // attaches the handler again.
                if (World.Instance.CurrentUser == null) {                                              
                    return;
                }
                this._CurrentCostCenter = UmService.GetSelectedCostCenter();

                if (_CurrentCostCenter == null) {                                                  
                    return;
                }

                // A null result from GetAbrechnungsInfos is treated as an empty list.
                List<AbrechnungsInfo> abrechnungsInfos = new List<AbrechnungsInfo>(this._CurrentCostCenter.GetAbrechnungsInfos(World.Instance.CurrentUser) ?? new AbrechnungsInfo[0]);

                List<KeyValuePair<long, string>> differentCareProvider = new List<KeyValuePair<long, string>>();
                // Keeps each care provider once, by ID, in the order first seen: two infos for
                // provider 5 and one for provider 7 give the entries 5 and 7.
                foreach (AbrechnungsInfo abrInfo in abrechnungsInfos)
                {
                    bool exist = false;

                    foreach (KeyValuePair<long, string> entry in differentCareProvider)
                    {
                        if (entry.Key == abrInfo.RelatedCareProvider.ID)
                        {
                            exist = true;
                            break;
                        }
                    }
                    if (!exist)
                    {
                        differentCareProvider.Add(new KeyValuePair<long, string>(abrInfo.RelatedCareProvider.ID, abrInfo.RelatedCareProvider.ToString()));
                    }
                }
                // The synthetic "all" entry uses key -1. The other methods treat any negative
                // provider value as "all providers".
                if (differentCareProvider.Count > 1)
                {
                    differentCareProvider.Insert(0, new KeyValuePair<long, string>(-1, SR.ContractAccountingControl_SelectAllCareProvider));
                }

                comboBoxCareProviders.DataSource = differentCareProvider;
                comboBoxCareProviders.DisplayMember = "Value";
                comboBoxCareProviders.ValueMember = "Key";
                // The combo is enabled only when there is a real choice, so a single provider is
                // shown but locked.
                comboBoxCareProviders.Enabled = differentCareProvider.Count > 1;
                if (differentCareProvider.Count > 0)
                {
                    comboBoxCareProviders.SelectedIndex = 0;
                }
                if (differentCareProvider.Count == 1)
                {
                    comboBoxCareProviders.Enabled = false;
                }

                // Lists the current quarter at index 0 followed by the four before it. If the
                // current quarter starts in month 1, the others start in months 10, 7, 4 and 1 of
                // the previous year.
                QuarterItem quarter = new QuarterItem(DateTime.Now);
                cboQuarter.Items.Clear();
                cboQuarter.Items.Add(quarter);
                for (int i = 1; i < 5; i++)
                {
                    cboQuarter.Items.Add(new QuarterItem(quarter.StartDate.AddMonths(-3*i)));
                }
                cboQuarter.SelectedIndex = 0;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
            }
            finally
            {
                // Runs even after an early return or an exception, so the contract list always
                // matches the provider combo. With no provider bound, the call returns at once and
                // the contract list stays empty.
                CareProvidersSelectedIndexChanged(this, EventArgs.Empty);
                comboBoxCareProviders.SelectedIndexChanged += new System.EventHandler(this.CareProvidersSelectedIndexChanged);
            }
        }

        /// <summary>
        /// Leaves the contract list untouched unless the selection is a provider ID of type long.
        /// </summary>
        private void CareProvidersSelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxCareProviders.SelectedValue == null || !(comboBoxCareProviders.SelectedValue is long))
            {
                return;
            }
            try
            {
                List<CareProviderParticipation> cpParticipations = new List<CareProviderParticipation>();

                List<KeyValuePair<string, string>> identifyingContractNameList = new List<KeyValuePair<string, string>>();
                List<long> careProviderIdList = new List<long>();

                // A negative value is the "all" entry, so every care provider of the cost center
                // is included.
                if ((long)comboBoxCareProviders.SelectedValue < 0)
                {
                    foreach (CareProvider cp in _CurrentCostCenter.CareProviders)
                    {
                        careProviderIdList.Add(cp.ID);
                    }
                }
                else
                {
                    careProviderIdList.Add((long)comboBoxCareProviders.SelectedValue);
                }

                foreach (long cpId in careProviderIdList)
                {
                    // The list is replaced for each provider; only the contracts found in each
                    // pass are gathered below.
                    cpParticipations = CareProvider.FindByID(cpId).getCareProviderParticipations(this._CurrentCostCenter.ID, DateTime.Today);

                    if (cpParticipations != null)
                    {
                        foreach (CareProviderParticipation cpParticipation in cpParticipations)
                        {
                            IntegratedCareContract iCareContract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(_CurrentCostCenter, cpParticipation.IdentifyingContractName, DateTime.Today);
                            // Only contracts whose meta information says accounting data is
                            // transmitted, as of today, are offered for accounting.
                            if (iCareContract != null && iCareContract.hasMetaInformation(this._CurrentCostCenter, MetaInformationType.UebermittlungAbrechnungsdaten, DateTime.Today))
                            {
                                KeyValuePair<string, string> kvp = new KeyValuePair<string, string>(iCareContract.IdentifyingName, iCareContract.Name);
                                // KeyValuePair compares both the key and the name, so a contract
                                // shared by several providers is listed only once.
                                if (identifyingContractNameList.IndexOf(kvp) < 0)
                                {
                                    identifyingContractNameList.Add(kvp);
                                }
                            }
                        }
                    }
                }

                //Liste alphabetisch sortieren
                identifyingContractNameList.Sort((kvp1, kvp2) => { return kvp1.Value.CompareTo(kvp2.Value); });

                // The "all contracts" entry has an empty key and is inserted after sorting so that
                // it stays first. The run passes this empty string on to the delegates, and
                // sending reads it as "all contracts".
                if (identifyingContractNameList.Count >= 2)
                {
                    identifyingContractNameList.Insert(0, new KeyValuePair<string, string>(string.Empty, SR.ContractAccountingControl_SelectAllContracts));
                }
                comboBoxContracts.DataSource = identifyingContractNameList;
                comboBoxContracts.DisplayMember = "Value";
                comboBoxContracts.ValueMember = "Key";
                // Enabled only when there is a choice. A single contract is shown but locked, and
                // CheckVisibilityClinicalPictures then treats it as selected.
                comboBoxContracts.Enabled = identifyingContractNameList.Count > 1;
                if (identifyingContractNameList.Count > 0)
                {
                    // Selection changes on this combo reach
                    // comboBoxContracts_SelectedIndexChanged, which keeps the checkbox in step
                    // with the chosen contract.
                    comboBoxContracts.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // Errors are only traced, which can leave the contract list from before the
                // failure.
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Validates the selections first. A test version of the check module needs explicit
        /// confirmation, and answering No cancels the run.
        /// </summary>
        private void StartRunButtonClicked(object sender, EventArgs e)
        {
            if (CheckMissingSelections())
                return;
            
            HpmInformation hpmInfo = HpService.GetHpmInformation();
            if (hpmInfo != null && hpmInfo.IsTestVersion)
            {
                if (MessageDialog.YesNo(this, "Bei dem verwendeten HÄVG-Prüfmodul handelt es sich um eine Testversion!" + Environment.NewLine +
                                   "Wenn Sie die Abrechnung starten, werden die Daten nicht an das HÄVG-Rechenzentrum versandt, sondern es erfolgt" + Environment.NewLine +
                                   "eine Testabrechnung bei der die Abrechnung durchgeführt und die Leistungen und Scheine auf 'abgerechnet' gesetzt werden." + Environment.NewLine +
                                   "Wollen Sie die Abrechnung trotzdem durchführen?") == DialogResult.No)
                {
                    return;
                }
            }

            // -1 means all providers and an empty string means all contracts; both are passed on
            // unchanged, together with the test-run flag and the checkbox state.
            long careProvider = (long)comboBoxCareProviders.SelectedValue;
            string contract = (string)comboBoxContracts.SelectedValue;
            // Index 0 is the current quarter and uses the delegate without a quarter. Earlier
            // quarters are passed as a Quarter built from the entry's start date.
            if (cboQuarter.SelectedIndex > 0 && cboQuarter.SelectedItem != null)
            {
                QuarterItem quarter = (QuarterItem)cboQuarter.SelectedItem;
                StartAccountingProcessWithQuarterMethod(
                    careProvider, contract, radioButtonTestRun.Checked, cbCheckClinicalPictures.Checked, new Quarter(quarter.StartDate));
            }
            else
            {
                StartAccountingProcessMethod(careProvider, contract, radioButtonTestRun.Checked, cbCheckClinicalPictures.Checked);
            }
        }
        
        /// <summary>
        /// Returns true after showing an error when the start delegate is missing or either combo
        /// has no value of the expected type; every caller stops on true.
        /// </summary>
        private bool CheckMissingSelections()
        {
            if (this.StartAccountingProcessMethod == null ||
                this.comboBoxCareProviders.SelectedValue == null ||
                !(this.comboBoxCareProviders.SelectedValue is long) ||
                this.comboBoxContracts.SelectedValue == null ||
                !(this.comboBoxContracts.SelectedValue is string))
            {
                MessageDialog.ShowError(this, SR.ContractAccountingControl_CostCenterAndContractRequested);
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Reads the cost center straight from the service rather than from _CurrentCostCenter, and
        /// reports a missing one with its own message.
        /// </summary>
        private void ButtonClickVorquartaleSchliessen(object sender, EventArgs e)
        {
            CostCenterBase costCenter = UmService.GetSelectedCostCenter();
            if (costCenter == null)
            {
                MessageDialog.ShowError(SR.ContractAccountingView_CostCenterMissing);
                return;
            }
            if (CheckMissingSelections())
                return;
            long costCenterId = costCenter.ID;
            long careProviderId = (long)comboBoxCareProviders.SelectedValue;
            string identifyingName = comboBoxContracts.SelectedValue as string;
            int count = RunVorquartaleSchliessen(costCenterId, careProviderId, identifyingName);
            // The count chooses between the singular and plural message: 1 gives
            // ClosedAdviceSingle, and 0 or 3 give ClosedAdvice.
            MessageDialog.Show(this,
                string.Format(count == 1 ? SR.ClosedAdviceSingle : SR.ClosedAdvice, count));
        }

        /// <summary>
        /// The work runs inside the helper's progress dialog and returns the number of record IDs
        /// that the delegate collected.
        /// </summary>
        private int RunVorquartaleSchliessen(long costCenterId, long careProviderId, string identifyingName)
        {
            List<long> closedScheine = new List<long>();
            AccountingInProgressDialogHelper helper = new AccountingInProgressDialogHelper();
            helper.ShowDialog(
                SR.GbVorQuartaleSchliessen, 
                null,
                delegate
                {
                    // closed scheine am aufrufthread erfassen
                    closedScheine.AddRange(HpService.CloseCompleteAccountedPreQuarterScheine(costCenterId, careProviderId, identifyingName));

                    // ui-thread
                    this.Invoke(new MethodInvoker(() => HpService.ThrowScheineAccounted(closedScheine)));
                });
            return closedScheine.Count;
        }
     
        /// <summary>
        /// Sends unsent prescriptions for the selected or all providers and contracts, limited to
        /// contracts that allow sending, then saves pending accounts and reports errors or a
        /// summary.
        /// </summary>
        private void ButtonSendPrescriptions_Click(object sender, EventArgs e)
        {
            CostCenterBase costCenter = UmService.GetSelectedCostCenter();
            if (costCenter == null)
            {
                MessageDialog.ShowError(SR.ContractAccountingView_CostCenterMissing);
                return;
            }
            if (CheckMissingSelections())
                return;
            long costCenterId = costCenter.ID;
            long careProviderId = (long)comboBoxCareProviders.SelectedValue;
            string identifyingName = comboBoxContracts.SelectedValue as string;

            List<long> careProvider = new List<long>();
            // For "all", every combo entry with a positive key is taken; the -1 entry is skipped
            // by the kvp.Key > 0 test.
            if (careProviderId < 0)
            {
                foreach (object cp in comboBoxCareProviders.Items)
                {
                    if (cp is KeyValuePair<long, string>)
                    {
                        KeyValuePair<long, string> kvp = (KeyValuePair<long, string>)cp;
                        if(kvp.Key > 0)
                            careProvider.Add(kvp.Key); //fill list of all cps
                    }
                }
            }
            else
                careProvider.Add(careProviderId); //just selected cp

            List<string> contracts = new List<string>();
            // An empty name is the "all" entry, so the keys of every entry in the contract list
            // are collected.
            if (String.IsNullOrEmpty(identifyingName))
            {
                foreach (object con in comboBoxContracts.Items)
                {
                    if (con is KeyValuePair<string, string>)
                    {
                        contracts.Add(((KeyValuePair<string, string>)con).Key);
                    }
                }
            }
            else
                contracts.Add(identifyingName);
            
            // A contract may be sent when it is licensed through the feature provider, has
            // BilateralWorks meta information, and supports VSST650 generally or VSST1548. The
            // requested list is then cut down to the contracts that appear here.
            List<string> contractsToSend = new List<string>();
            //collect all contracts who allow sending (MetaInformationType.BilateralWorks and SW-Functions)
            foreach (IntegratedCareContract contract in World.Instance.IntegratedCareContracts.getIntegratedCareContracts(_CurrentCostCenter, DateTime.Now))
            {
                //has itc
                if (AppRuntime.FeatureProvider.hasContract(contract.IdentifyingName) &&
                    contract.hasMetaInformation(_CurrentCostCenter, MetaInformationType.BilateralWorks, DateTime.Today, true))
                {
                    //allows sending
                    if(contract.hasSoftwareFunctionGenerally(_CurrentCostCenter, "VSST650", DateTime.Today) ||
                        contract.hasSoftwareFunction(_CurrentCostCenter, "VSST1548"))
                        contractsToSend.Add(contract.IdentifyingName);
                }
            }

            //kick all contracts from the send-list (contracts) who do not allow sending
            contracts.RemoveAll(c => !contractsToSend.Contains(c));

            // Nothing is left after filtering when none of the requested contracts may be sent;
            // the user gets the no-data message and nothing is sent.
            if (contracts.Count == 0)
            {
                MessageDialog.Show(this, SR.SendPrescription_NoData);
                return;
            }

            // The send call uses a hausarzt service from a different service manager than
            // HpService.
            Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService hausarztService = Dorrezo.Common.Services.ServiceManager.GetService<Dorrezo.Evlerio.Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>();

            List<Account> accounts = new List<Account>();
            // Any exception that reaches this catch is shown as an error and the method stops
            // before accounts are saved.
            try
            {
                AccountingInProgressDialogHelper helper = new AccountingInProgressDialogHelper();
                helper.ShowDialog(
                    SR.Accounting_SendPrescription,
                    null,
                    delegate
                    {
                        accounts.AddRange(hausarztService.SendUnsentPrescriptions(costCenterId, careProvider.ToArray(), contracts.ToArray()));
                    });
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(this, ex.Message);
                return;
            }
            if (accounts == null || accounts.Count == 0)
            {
                MessageDialog.Show(this, SR.SendPrescription_NoData);
                return;
            }

            // Only accounts whose dispatch status is Pending are saved.
            foreach (Account account in accounts)
            {
                if (account.DispatchStatus == DispatchStatus.Pending)
                    HpService.SaveAccount(account, false, this);
            }

            //check, if any account has error
            bool hasErrors = false;
            // One account with accounting errors is enough for the error view to replace the
            // success summary.
            foreach (Account account in accounts)
            {
                if (account.AccountingErrors != null && account.AccountingErrors.Length > 0)
                {
                    hasErrors = true;
                    break;
                }
            }

            if (hasErrors)
                HpService.ExtractAndShowAccountingErrors(accounts);
            else
            {
                string summary = SR.SendPrescription_Successful;
                long sum = 0;

                // VSST976 = VSST_REZEPT_IDENT_SUMME (Prüfziffer für Anzahl gesendeter Rezepte)
                List<IntegratedCareContract> icWorkingContracts = World.Instance.IntegratedCareContracts.getIntegratedCareContractsWithFunction(_CurrentCostCenter, "VSST976", DateTime.Today, true);
                //Verträge mit der jeweiligen Softwarefunktion wurden gefunden
                if (icWorkingContracts != null && icWorkingContracts.Count > 0)
                {
                    // Counts prescription entries only for accounts whose contract, compared
                    // without regard to case, supports VSST976. Accounts with 3 and 2 entries give
                    // a sum of 5, which uses the "n", "5", "en" form; a sum of 0 or 1 uses empty
                    // suffixes.
                    foreach (Account acc in accounts)
                    {
                        if (icWorkingContracts.Exists(p => p.IdentifyingName.Equals(acc.IdentifyingContractName, StringComparison.InvariantCultureIgnoreCase)))
                            sum += acc.PrescriptionEntries != null ? acc.PrescriptionEntries.Count : 0;
                    }

                    // Hinweistext anpassen
                    if (sum > 1)
                        summary = String.Format(SR.SendPrescription_SuccessfulWithSum, "n", sum.ToString(), "en"); // "n", "x", "en"
                    else
                        summary = String.Format(SR.SendPrescription_SuccessfulWithSum, String.Empty, sum.ToString(), String.Empty); // "", "x", ""
                }

                MessageDialog.Show(this, summary); 
            }

            return;
        }

        /// <summary>
        /// Runs on every selection change, including the changes made while the contract list is
        /// rebuilt.
        /// </summary>
        private void comboBoxContracts_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckVisibilityClinicalPictures();
        }

        /// <summary>
        /// Designer layout: texts and positions come from the resources, and the handlers for the
        /// three buttons and the contract combo are wired here. The care-provider handler is
        /// attached and detached by InitContent instead.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContractAccountingControl));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbCheckClinicalPictures = new System.Windows.Forms.CheckBox();
            this.buttonStartRun = new System.Windows.Forms.Button();
            this.cboQuarter = new System.Windows.Forms.ComboBox();
            this.lblQuarter = new System.Windows.Forms.Label();
            this.comboBoxContracts = new System.Windows.Forms.ComboBox();
            this.comboBoxCareProviders = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.radioButtonRealAccounting = new System.Windows.Forms.RadioButton();
            this.radioButtonTestRun = new System.Windows.Forms.RadioButton();
            this._groupBoxVorquartale = new System.Windows.Forms.GroupBox();
            this.buttonVorquartaleSchliessen = new System.Windows.Forms.Button();
            this._labelVorQuartale = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.buttonSendPrescriptions = new System.Windows.Forms.Button();
            this.labelSendPrescriptions = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this._groupBoxVorquartale.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.cbCheckClinicalPictures);
            this.groupBox1.Controls.Add(this.buttonStartRun);
            this.groupBox1.Controls.Add(this.cboQuarter);
            this.groupBox1.Controls.Add(this.lblQuarter);
            this.groupBox1.Controls.Add(this.comboBoxContracts);
            this.groupBox1.Controls.Add(this.comboBoxCareProviders);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.radioButtonRealAccounting);
            this.groupBox1.Controls.Add(this.radioButtonTestRun);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cbCheckClinicalPictures
            // 
            resources.ApplyResources(this.cbCheckClinicalPictures, "cbCheckClinicalPictures");
            this.cbCheckClinicalPictures.Name = "cbCheckClinicalPictures";
            this.cbCheckClinicalPictures.UseVisualStyleBackColor = true;
            // 
            // buttonStartRun
            // 
            resources.ApplyResources(this.buttonStartRun, "buttonStartRun");
            this.buttonStartRun.Name = "buttonStartRun";
            this.buttonStartRun.UseVisualStyleBackColor = true;
            this.buttonStartRun.Click += new System.EventHandler(this.StartRunButtonClicked);
            // 
            // cboQuarter
            // 
            resources.ApplyResources(this.cboQuarter, "cboQuarter");
            this.cboQuarter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboQuarter.FormattingEnabled = true;
            this.cboQuarter.Name = "cboQuarter";
            // 
            // lblQuarter
            // 
            resources.ApplyResources(this.lblQuarter, "lblQuarter");
            this.lblQuarter.Name = "lblQuarter";
            // 
            // comboBoxContracts
            // 
            resources.ApplyResources(this.comboBoxContracts, "comboBoxContracts");
            this.comboBoxContracts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxContracts.FormattingEnabled = true;
            this.comboBoxContracts.Name = "comboBoxContracts";
            this.comboBoxContracts.SelectedIndexChanged += new System.EventHandler(this.comboBoxContracts_SelectedIndexChanged);
            // 
            // comboBoxCareProviders
            // 
            resources.ApplyResources(this.comboBoxCareProviders, "comboBoxCareProviders");
            this.comboBoxCareProviders.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCareProviders.FormattingEnabled = true;
            this.comboBoxCareProviders.Name = "comboBoxCareProviders";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // radioButtonRealAccounting
            // 
            this.radioButtonRealAccounting.Checked = true;
            resources.ApplyResources(this.radioButtonRealAccounting, "radioButtonRealAccounting");
            this.radioButtonRealAccounting.Name = "radioButtonRealAccounting";
            this.radioButtonRealAccounting.TabStop = true;
            this.radioButtonRealAccounting.UseVisualStyleBackColor = true;
            // 
            // radioButtonTestRun
            // 
            resources.ApplyResources(this.radioButtonTestRun, "radioButtonTestRun");
            this.radioButtonTestRun.Name = "radioButtonTestRun";
            this.radioButtonTestRun.UseVisualStyleBackColor = true;
            // 
            // _groupBoxVorquartale
            // 
            this._groupBoxVorquartale.Controls.Add(this.buttonVorquartaleSchliessen);
            this._groupBoxVorquartale.Controls.Add(this._labelVorQuartale);
            resources.ApplyResources(this._groupBoxVorquartale, "_groupBoxVorquartale");
            this._groupBoxVorquartale.Name = "_groupBoxVorquartale";
            this._groupBoxVorquartale.TabStop = false;
            // 
            // buttonVorquartaleSchliessen
            // 
            resources.ApplyResources(this.buttonVorquartaleSchliessen, "buttonVorquartaleSchliessen");
            this.buttonVorquartaleSchliessen.Name = "buttonVorquartaleSchliessen";
            this.buttonVorquartaleSchliessen.UseVisualStyleBackColor = true;
            this.buttonVorquartaleSchliessen.Click += new System.EventHandler(this.ButtonClickVorquartaleSchliessen);
            // 
            // _labelVorQuartale
            // 
            resources.ApplyResources(this._labelVorQuartale, "_labelVorQuartale");
            this._labelVorQuartale.Name = "_labelVorQuartale";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.buttonSendPrescriptions);
            this.groupBox2.Controls.Add(this.labelSendPrescriptions);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // buttonSendPrescriptions
            // 
            resources.ApplyResources(this.buttonSendPrescriptions, "buttonSendPrescriptions");
            this.buttonSendPrescriptions.Name = "buttonSendPrescriptions";
            this.buttonSendPrescriptions.UseVisualStyleBackColor = true;
            this.buttonSendPrescriptions.Click += new System.EventHandler(this.ButtonSendPrescriptions_Click);
            // 
            // labelSendPrescriptions
            // 
            resources.ApplyResources(this.labelSendPrescriptions, "labelSendPrescriptions");
            this.labelSendPrescriptions.Name = "labelSendPrescriptions";
            // 
            // ContractAccountingControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this._groupBoxVorquartale);
            this.Controls.Add(this.groupBox1);
            this.Name = "ContractAccountingControl";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this._groupBoxVorquartale.ResumeLayout(false);
            this._groupBoxVorquartale.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
