/*
 * Shows the details of one DailyStatisticResult in three short lists and three labelled values,
 * and turns clicks on the designer's link labels into events that carry that result. Setting
 * StatisticResult calls SetDetailsView. It first splits the result's DetailsOfSchein into
 * services, diagnoses and permanent diagnoses. It then fills the diagnosis, service and error
 * lists with at most three lines each, plus "..." when more exist. Diagnoses are coloured from
 * rule-check messages built by GetDiagnosesErrorsForSchein. Errors come from the result itself for
 * IvSchein, or from the service checks in GetErrorsOfSchein for other Scheine. The display type
 * passed to the constructor and the Schein's ValidFrom decide whether the practice-fee row is
 * shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Accounting.DailyStatistics;
using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Phr;

using Dorrezo.Evlerio.Module.Accounting.DailyStatistic.Events;

using Dorrezo.Common.DataContainer;
using Evlerio_SR = Dorrezo.Evlerio.Module.Accounting.Properties.Resources;
using constants = Dorrezo.Evlerio.Beo.Constant;
using Dorrezo.Evlerio.Beo.Common;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Module.Accounting.DailyStatistic
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    [ToolboxItem(false)]
    public partial class StatisticResultDetailView : UserControl
    {
        #region Fields

        /// <summary>
        /// The current result, where null means an empty view. It is only assigned in the
        /// StatisticResult setter, which redraws the view right after.
        /// </summary>
        private DailyStatisticResult _StatisticResult;
        /// <summary>
        /// Fixed at construction. IvDailyStatistic keeps the practice-fee label and value hidden,
        /// both in the constructor and in SetDetailsView.
        /// </summary>
        private DisplayType _DisplayType;

        #endregion

        public StatisticResultDetailView(DisplayType displayType)
        {
            // Must run first, because it creates the label fields used just below.
            this.InitializeComponent();
            this._DisplayType = displayType;

            // The IV daily statistic starts with the practice-fee row hidden. SetDetailsView only
            // makes the row visible again for other display types.
            if (displayType == DisplayType.IvDailyStatistic)
            {
                this.l_PracticeFee.Visible = false;
                this.l_PracticeFeeValue.Visible = false;
            }
        }

        public DailyStatisticResult StatisticResult
        {
            get { return this._StatisticResult; }
            // Every assignment redraws the view, even when the same object is assigned again. A
            // null value clears the lists and labels through ClearDetailsView.
            set
            {
                this._StatisticResult = value;
                this.SetDetailsView();
            }
        }

        /// <summary>
        /// Raised by the link label above the errors list (ll_Errors).
        /// </summary>
        public event EventHandler<StatisticResultDoubleClickEventArgs> ScheinDetailsLinkClicked;

        /// <summary>
        /// Raised by the practice-fee link label (l_PracticeFee), with the whole current result as
        /// argument.
        /// </summary>
        public event EventHandler<StatisticResultDoubleClickEventArgs> PatientDetailsLinkClicked;
        /// <summary>
        /// Wird gefeuert nachdem auf die Ziffern geklickt wurde
        /// </summary>
        public event EventHandler<StatisticResultDoubleClickEventArgs> ZifferDetailsLinkClicked;
        /// <summary>
        /// Wird gefeuert nachdem auf die Diagnose geklickt wurde
        /// </summary>
        public event EventHandler<StatisticResultDoubleClickEventArgs> DiagnosisDetailsLinkClicked;

        /// <summary>
        /// Raised by the link label next to the Schein creation date value.
        /// </summary>
        public event EventHandler<StatisticResultDoubleClickEventArgs> ScheinCreationDateLinkClicked;

        /// <summary>
        /// Raised by the link label next to the approval date value.
        /// </summary>
        public event EventHandler<StatisticResultDoubleClickEventArgs> ApprovalDateLinkClicked;

        #region Ereignishandler

        /// <summary>
        /// Like every handler in this region, this forwards the click only when there is a
        /// subscriber and a result is set, so subscribers get the current non-null result.
        /// </summary>
        private void ScheinDetails_LinkClick(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.ScheinDetailsLinkClicked != null && this._StatisticResult != null)
            {
                this.ScheinDetailsLinkClicked(this, new StatisticResultDoubleClickEventArgs(this._StatisticResult));
            }
        }

        private void ZifferDetails_LinkClick(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.ZifferDetailsLinkClicked != null && this._StatisticResult != null)
            {
                this.ZifferDetailsLinkClicked(this, new StatisticResultDoubleClickEventArgs(this._StatisticResult));
            }
        }

        private void DiagnosisDetails_LinkClick(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.DiagnosisDetailsLinkClicked != null && this._StatisticResult != null)
            {
                this.DiagnosisDetailsLinkClicked(this, new StatisticResultDoubleClickEventArgs(this._StatisticResult));
            }
        }

        private void PatientDetails_LinkClick(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.PatientDetailsLinkClicked != null && this._StatisticResult != null)
            {
                this.PatientDetailsLinkClicked(this, new StatisticResultDoubleClickEventArgs(this._StatisticResult));
            }
        }

        private void ScheinCreationDate_LinkClick(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.ScheinCreationDateLinkClicked != null && this._StatisticResult != null)
            {
                this.ScheinCreationDateLinkClicked(this, new StatisticResultDoubleClickEventArgs(this._StatisticResult));
            }
        }

        private void ApprovalDate_LinkClick(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.ApprovalDateLinkClicked != null && this._StatisticResult != null)
            {
                this.ApprovalDateLinkClicked(this, new StatisticResultDoubleClickEventArgs(this._StatisticResult));
            }
        }

        #endregion

        #region Hilfsroutinen
        /// <summary>
        /// Sorts DetailsOfSchein by runtime type into three new lists and keeps the source order.
        /// Entries of any other type are dropped, and an empty source gives three empty lists. A
        /// null DetailsOfSchein throws in the foreach. The is checks run in this order, so an entry
        /// that matches more than one type lands in the first matching list.
        /// </summary>
        private void GetDetailsFromDailyStatisticsResult(DailyStatisticResult dailyStatisticResult, out List<Leistung> leistungen, out List<ScheinDiagnosis> diagnoses, out List<PermanentScheinDiagnosis> permanentDiagnoses)
        {
            leistungen = new List<Leistung>();
            diagnoses = new List<ScheinDiagnosis>();
            permanentDiagnoses = new List<PermanentScheinDiagnosis>();

            foreach (AbstractPatientRecordEntryDetail recordEntryDetail in dailyStatisticResult.DetailsOfSchein)
            {
                if (recordEntryDetail is ScheinDiagnosis)
                {
                    diagnoses.Add(recordEntryDetail as ScheinDiagnosis);
                }
                else if (recordEntryDetail is PermanentScheinDiagnosis)
                {
                    permanentDiagnoses.Add(recordEntryDetail as PermanentScheinDiagnosis);
                }
                else if (recordEntryDetail is LeistungRecordEntryDetail)
                {
                    // For service entries only AssignedLeistung is kept, not the record entry
                    // itself.
                    leistungen.Add((recordEntryDetail as LeistungRecordEntryDetail).AssignedLeistung);
                }
            }
        }

        private void SetDetailsView()
        {
            // A null result clears the lists and texts but leaves the practice-fee row's
            // visibility as it was.
            if (this._StatisticResult == null)
            {
                this.ClearDetailsView();
            }
            else
            {
                List<Leistung> leistungen;
                List<ScheinDiagnosis> diagnoses;
                List<PermanentScheinDiagnosis> permanentDiagnoses;

                this.GetDetailsFromDailyStatisticsResult(_StatisticResult, out leistungen, out diagnoses, out permanentDiagnoses);

                // Cleared before refilling, so repeated assignments do not stack items.
                this.lv_Diagnosis.Items.Clear();

                if (diagnoses != null)
                {
                    // The rule checks for all diagnoses and permanent diagnoses run once here,
                    // even though at most three lines are shown. The resulting list decides each
                    // line's colour.
                    List<ErrorMessage> errorMessages = this.GetDiagnosesErrorsForSchein(diagnoses.ToArray(), permanentDiagnoses.ToArray(), this._StatisticResult.Patient);
                    // Shows at most three diagnoses. The loop reaches i == 3 only when a fourth
                    // diagnosis exists, and then adds "..." in its place. For example, 5 diagnoses
                    // give three lines plus "...", and exactly 3 give three lines without it.
                    for (int i = 0; i < diagnoses.Count && i <= 3; i++)
                    {
                        if (i == 3)
                        {
                            this.lv_Diagnosis.Items.Add("...");
                            break;
                        }

                        // The line joins FK6001, the FK6003 display text and FK6100 as "{0}
                        // {1}.{2}".
                        string diagnosis = string.Format("{0} {1}.{2}",
                            diagnoses[i].CustomDiagnosis.Diagnosis.FK6001,
                            diagnoses[i].FK6003.GetDisplayText(null, null),
                            diagnoses[i].CustomDiagnosis.Diagnosis.FK6100);

                        // The line is black when no Error-severity DiaRuleCheckMessage refers to
                        // this ScheinDiagnosisId, and gray otherwise.
                        this.lv_Diagnosis.Items.Add(diagnosis).ForeColor = this.IsDiagnosisAccountable(diagnoses[i].ScheinDiagnosisId, constants.ErrorMessageTypes.DiaRuleCheckMessage, errorMessages) ? Color.Black : Color.Gray;

                    }

                    //Permanent Diagnoses noch anfügen, aber nur wenn noch keine 4 Diagnosen gefunden wurden
                    if (diagnoses.Count < 4)
                    {
                        // Fills the remaining slots up to three lines. With 1 diagnosis and 5
                        // permanent ones, i runs from 0 to 2: two permanent lines bring the count
                        // to 3, then at i = 2 "..." is added. With 2 diagnoses and 1 permanent
                        // one, one line is added and no "..." appears. With 3 diagnoses, the first
                        // pass finds three items and adds "..." at once.
                        for (int i = 0; i < permanentDiagnoses.Count && i <= 3 - diagnoses.Count; i++)
                        {
                            //prüfen ob schon 3 Diagnoses drin sind und ob dann noch "..." hinzugefügt wurde,
                            //denn dann braucht man hier nicht mehr machen
                            //die 3 anstatt 4 Diagnosen, da die "..." sonst nicht hinzugefügt würden
                            if (this.lv_Diagnosis.Items.Count == 3)
                            {
                                this.lv_Diagnosis.Items.Add("...");
                                break;
                            }

                            // Adds SR.PermanentDiagnosis in parentheses to the line.
                            // CustomDiagnosis is cast to Diagnosis to read FK6100, so an object of
                            // another type throws InvalidCastException.
                            string diagnosis = string.Format("{0} {1}.{2} {3}", permanentDiagnoses[i].PermanentDiagnosis.FK3673, permanentDiagnoses[i].FK3674.GetDisplayText(null, null), ((Diagnosis)permanentDiagnoses[i].PermanentDiagnosis.CustomDiagnosis).FK6100, string.Format("({0})", SR.PermanentDiagnosis));

                            // Uses PerDiaRuleCheckMessage and the PermanentScheinDiagnosisId, so
                            // ids of regular and permanent diagnoses are matched against separate
                            // message types.
                            this.lv_Diagnosis.Items.Add(diagnosis).ForeColor = this.IsDiagnosisAccountable(permanentDiagnoses[i].PermanentScheinDiagnosisId, constants.ErrorMessageTypes.PerDiaRuleCheckMessage, errorMessages) ? Color.Black : Color.Gray;
                        }
                    }

                    if (this._StatisticResult != null)
                    {
                        // A list narrower than 5 gets a column width of 4. Otherwise the column is
                        // the list width minus 5, so 200 gives 195, and a list exactly 5 wide gets
                        // 0.
                        if (this.lv_Diagnosis.Width < 5)
                        {
                            this.lv_Diagnosis.Columns[0].Width = 4;
                        }
                        else
                        {
                            this.lv_Diagnosis.Columns[0].Width = this.lv_Diagnosis.Width - 5;
                        }
                    }
                }

                this.lv_Leistung.Items.Clear();

                if (leistungen != null)
                {
                    // Fetched once before the loop and used for the selected cost center when IV
                    // contracts are looked up.
                    IUserManagementService userManagementService = ServiceManager.GetService<IUserManagementService>();
                    // The same three-line cap with "..." as for diagnoses.
                    for (int i = 0; i < leistungen.Count && i <= 3; i++)
                    {
                        if (i == 3)
                        {
                            this.lv_Leistung.Items.Add("...");
                            break;
                        }

                        string ziffer = string.Empty;

                        // IV lines show the service text plus any extras. Other Scheine put FK5001
                        // in front of the text.
                        if (_StatisticResult.Schein is IvSchein)
                        {
                            var schein = _StatisticResult.Schein as IvSchein;
                            var additionals = string.Empty;

                            if (schein != null && schein.PatientParticipation != null)
                            {
                                // The contract is looked up by the selected cost center, the
                                // participation's contract name and the Schein's creation date.
                                // Extras are appended only when a contract is found and it has the
                                // software function "ABRG993".
                                var icc = World.Instance.IntegratedCareContracts.getIntegratedCareContract(userManagementService.GetSelectedCostCenter(), schein.PatientParticipation.IdentifyingContractName, ((Schein)schein).CreationDate);

                                if (icc != null && icc.hasSoftwareFunction(userManagementService.GetSelectedCostCenter(), "ABRG993"))
                                {
                                    foreach (var zusatz in leistungen[i].Zusatzangaben)
                                    {
                                        // Only these two Zusatzangabe kinds add extras. Each adds
                                        // ", token: text", with the token from
                                        // LeistungsZusatzManager chosen by the kind and the
                                        // service's FK4121. One OpSchluessel entry turns "Text"
                                        // into "Text, token: Zusatztext".
                                        if (zusatz.Zusatzangabe.Equals(Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.OpSchluessel) || zusatz.Zusatzangabe.Equals(Beo.Leistungsvergabe.Keytabs.GnrZusatzangabe.OpsSeitenlokalisation))
                                        {
                                            additionals += ", " + LeistungsZusatzManager.GetTokenForGnrZusatzangabe(zusatz.Zusatzangabe, leistungen[i].FK4121) + ": " + zusatz.Zusatztext;
                                        }
                                    }
                                }
                            }

                            ziffer = leistungen[i].Leistungstext + additionals;
                        }

                        else
                        {
                            ziffer = string.Format("{0} {1}", leistungen[i].FK5001, leistungen[i].Leistungstext);
                        }

                        this.lv_Leistung.Items.Add(ziffer);
                    }

                    if (this._StatisticResult != null)
                    {
                        if (this.lv_Leistung.Width < 5)
                        {
                            this.lv_Leistung.Columns[0].Width = 4;
                        }
                        else
                        {
                            this.lv_Leistung.Columns[0].Width = this.lv_Leistung.Width - 5;
                        }
                    }
                }

                this.lv_Errors.Items.Clear();

                // Everything below runs only when KvkOfSchein is set. Otherwise the three lists
                // stay cleared, and the date and fee labels are emptied and the fee row hidden.
                if (this._StatisticResult.KvkOfSchein != null)
                {
                    // Can collect more than three messages. Only the first three are shown, and
                    // "..." marks the rest.
                    List<string> messages = new List<string>();

                    // IV results carry their own messages in ErrorDescription, and no service rule
                    // check runs for them.
                    if (_StatisticResult.Schein is IvSchein)
                    {
                        foreach (ErrorMessage errorMessage in _StatisticResult.ErrorDescription)
                        {
                            messages.Add(errorMessage.Message);
                        }

                        // A non-empty error for SystemLeistungsFailEntry adds one more line,
                        // formatted from SR.MissingEntries with SR.LeiFail.
                        if (!String.IsNullOrEmpty(_StatisticResult.GetErrorOfEntryType(SystemEntryType.SystemLeistungsFailEntry)))
                        {
                            messages.Add(String.Format(SR.MissingEntries, SR.LeiFail));
                        }
                    }
                    else
                    {
                        // Other Scheine are checked by services through GetErrorsOfSchein, which
                        // can return up to five messages.
                        messages.AddRange(this.GetErrorsOfSchein(this._StatisticResult.KvkOfSchein, this._StatisticResult.Schein));
                    }

                    for (int i = 0; i < messages.Count && i <= 3; i++)
                    {
                        if (i == 3)
                        {
                            this.lv_Errors.Items.Add("...");
                            break;
                        }

                        this.lv_Errors.Items.Add(messages[i]);
                    }

                    if (this._StatisticResult != null)
                    {
                        if (this.lv_Errors.Width < 5)
                        {
                            this.lv_Errors.Columns[0].Width = 4;
                        }
                        else
                        {
                            this.lv_Errors.Columns[0].Width = this.lv_Errors.Width - 5;
                        }
                    }

                    //Felder anzeigen
                    this.l_ApprovalDateValue.Text = this._StatisticResult.KvkOfSchein.ApprovalDate == null
                        ? string.Empty
                        : this._StatisticResult.KvkOfSchein.ApprovalDate.Value.ToShortDateString();

                    // The practice-fee row is only for Scheine valid before the fixed cutoff in
                    // this condition, and later ones hide it. The fee text is still set under IV
                    // display, but it is made visible only for other display types.
                    if (this.StatisticResult.Schein.ValidFrom < new DateTime(2013, 1, 1))
                    {
                        this.l_PracticeFeeValue.Text = this.GetPracticeFeeState(this._StatisticResult.Schein);

                        if (this._DisplayType != DisplayType.IvDailyStatistic)
                        {
                            this.l_PracticeFee.Visible = true;
                            this.l_PracticeFeeValue.Visible = true;
                        }
                    }
                    else
                    {
                        this.l_PracticeFee.Visible = false;
                        this.l_PracticeFeeValue.Visible = false;
                    }

                    // ToShortDateString formats the date with the current culture.
                    this.l_ScheinCreationDateValue.Text = this._StatisticResult.Schein.CreationDate.ToShortDateString();
                }
                else
                {
                    this.l_PracticeFeeValue.Text = string.Empty;
                    this.l_ApprovalDateValue.Text = string.Empty;
                    this.l_ScheinCreationDateValue.Text = string.Empty;
                    this.l_PracticeFee.Visible = false;
                    this.l_PracticeFeeValue.Visible = false;
                }
            }
        }

        /// <summary>
        /// Empties the lists and value labels but leaves the link labels and the practice-fee
        /// visibility untouched.
        /// </summary>
        private void ClearDetailsView()
        {
            this.lv_Diagnosis.Items.Clear();
            this.lv_Leistung.Items.Clear();
            this.lv_Errors.Items.Clear();

            this.l_PracticeFeeValue.Text = string.Empty;
            this.l_ApprovalDateValue.Text = string.Empty;
            this.l_ScheinCreationDateValue.Text = string.Empty;
        }

        /// <summary>
        /// Reads the Schein from _StatisticResult, so a result must be set. Only an IvSchein
        /// provides a case id (its SurgeryId) and a contract name; other Scheine pass 0 and an
        /// empty string to the rule checks.
        /// </summary>
        private List<ErrorMessage> GetDiagnosesErrorsForSchein(IList<ScheinDiagnosis> diagnoses, IList<PermanentScheinDiagnosis> permanentDiagnoses, Patient patient)
        {
            string contractName = string.Empty;
            long fallId = 0;

            if (this._StatisticResult.Schein != null && this._StatisticResult.Schein is IvSchein)
            {
                fallId = this._StatisticResult.Schein.SurgeryId;
                var schein = this._StatisticResult.Schein as IvSchein;

                if (schein != null && schein.PatientParticipation != null)
                {
                    contractName = schein.PatientParticipation.IdentifyingContractName;
                }
            }

            // Set when any diagnosis yields no messages, or any ScheinDiagnosis yields only
            // messages below Error severity. When set, every Error with code 6103 is removed from
            // the combined list at the end.
            bool akrErrorOccured = false;
            List<ErrorMessage> errorMessages = new List<ErrorMessage>();
            IUserManagementService userManagementService = ServiceManager.GetService<IUserManagementService>();
            var kostenstelle = userManagementService.GetSelectedCostCenter();
            // The AKR flag comes from the currently selected cost center, not from the Schein.
            bool akrActive = kostenstelle.AKR_Aktiv;
            //foreach ScheinDiagnose            
            foreach (var diagnose in diagnoses)
            {
                List<ErrorMessage> errorMessagesOfDiagnosis = diagnose.CheckDiagnosisRules(diagnose.FK6003, patient, (DateTime)diagnose.Date, fallId, contractName, akrActive);
                if (errorMessagesOfDiagnosis.Count > 0)
                {
                    // All messages, warnings included, go into the returned list first. AddRange
                    // copies the entries, so the filtering below only changes the local list used
                    // for the flag test.
                    errorMessages.AddRange(errorMessagesOfDiagnosis);
                    // Walks backwards so that RemoveAt does not skip entries.
                    for (int i = errorMessagesOfDiagnosis.Count - 1; i >= 0; i--)
                    {
                        //wenn AKR oder kat1 entfernen aus dieser liste für die nicht ausgewerteten recordEntrys
                        if (errorMessagesOfDiagnosis[i].Serverity != ErrorSeverity.Error)
                        {
                            errorMessagesOfDiagnosis.RemoveAt(i);
                        }
                    }

                    //wenn AKR oder kat1 vorliegt sollen nur Errors in der Anzeige auftauchen
                    if (errorMessagesOfDiagnosis.Count == 0)
                    {
                        // For example, a diagnosis with one warning and no Error leaves an empty
                        // list here and sets the flag.
                        akrErrorOccured = true;
                    }
                }
                else
                {
                    //kein Fehler wurde gefunden,also AKR nicht ignorieren (Regelsatz in der aktuellen Kst noch nicht vorhanden)
                    akrErrorOccured = true;
                }

            }
            //foreach PermanentDiagnose
            foreach (var diagnose in permanentDiagnoses)
            {
                // Permanent diagnoses are not filtered by severity. Any message at all leaves the
                // flag unchanged, and only an empty result sets it.
                List<ErrorMessage> errorMessagesOfDiagnosis = diagnose.CheckDiagnosisRules(patient, diagnose.Date, fallId, contractName, akrActive);
                if (errorMessagesOfDiagnosis.Count > 0)
                {
                    errorMessages.AddRange(errorMessagesOfDiagnosis);
                }
                else
                {
                    //kein Fehler wurde gefunden, also AKR nicht ignorieren (Regelsatz in der aktuellen Kst noch nicht vorhanden)
                    akrErrorOccured = true;
                }
            }

            //AKR ErrorMeldungen entfernen
            if (akrErrorOccured)
            {
                // With the flag set, [Error 6103, Warning 6103, Error 5] becomes [Warning 6103,
                // Error 5].
                for (int i = errorMessages.Count - 1; i >= 0; i--)
                {
                    if (errorMessages[i].Serverity == ErrorSeverity.Error && errorMessages[i].ErrorCode == 6103)
                    {
                        errorMessages.RemoveAt(i);
                    }
                }
            }
            return errorMessages;
        }

        /// <summary>
        /// Ob eine bestimmte Diagnose in der Fehlerliste der Recheckmeldungen enthalten ist
        /// </summary>
        /// <param name="errorType">Der Typ der Fehlermeldung, z.b. DiaRuleCheckMessage</param>
        private bool IsDiagnosisAccountable(long diagnosisId, int errorType, List<ErrorMessage> errors)
        {
            // An empty list returns true. For each message, AdditionalInfos[0] is converted with
            // Convert.ToInt64 before type and severity are compared, so every message here needs a
            // convertible value at that index.
            foreach (ErrorMessage error in errors)
            {
                if (Convert.ToInt64(error.AdditionalInfos[0]) == diagnosisId &&
                    error.MessageType == errorType &&
                    error.Serverity == ErrorSeverity.Error)
                {
                    // Any matching Error marks the diagnosis as not accountable. Warnings never
                    // do.
                    return false;
                }
            }

            return true;
        }

        private List<string> GetErrorsOfSchein(KVK kvk, Schein schein)
        {
            IScheinManagementService scheinManagementService = ServiceManager.GetService<IScheinManagementService>();

            List<string> errors = new List<string>();

            IList<ErrorMessage> leistungenErrors = null;
            // A failing service rule check is only traced. leistungenErrors then stays null, and
            // the Schein checks below still run.
            try
            {
                leistungenErrors = ServiceManager.GetService<ILeistungsvergabeService>().DoRuleCheckForSchein(new[] { schein.ScheinId }, Beo.Leistungsvergabe.RuleChecks.Alle, this, schein.FK4121);
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.Message);
            }

            if (leistungenErrors != null && leistungenErrors.Count > 0)
            {
                // Removes, in place, messages whose severity ranks above Error in the enum. It
                // walks backwards so the indices stay valid.
                for (int i = leistungenErrors.Count - 1; i >= 0; i--)
                {
                    if (leistungenErrors[i].Serverity > ErrorSeverity.Error)
                    {
                        leistungenErrors.RemoveAt(i);
                    }
                }

                foreach (ErrorMessage errorMessage in leistungenErrors)
                {
                    if (errorMessage == null)
                    {
                        continue;
                    }

                    // The guard runs before each add, so counts 0 through 4 still add and up to
                    // five entries are collected. The caller shows only three plus "...".
                    if (errors.Count > 4)
                    {
                        return errors;
                    }

                    // Service messages get AdditionalInfos[2] and a colon in front of the text.
                    errors.Add(errorMessage.AdditionalInfos[2] + ": " + errorMessage.Message);
                }
            }

            // The Schein checks run only when the service check left fewer than four messages.
            if (errors.Count < 4)
            {
                List<ErrorMessage> scheinErrors = new List<ErrorMessage>();

                // Private, IGEL and BG Scheine skip both Schein checks, so the empty scheinErrors
                // list adds nothing.
                if (!(schein is PrivatSchein || schein is IGELSchein || schein is BGSchein))
                {
                    scheinErrors = scheinManagementService.CheckRuleComplianceOfSchein(schein, kvk);

                    List<ErrorMessage> scheindiagnosesErrors = scheinManagementService.CheckScheinHasDiagnosesAndLeistungen(schein.ScheinId, this);

                    if (scheindiagnosesErrors.Count > 0)
                    {
                        scheinErrors.AddRange(scheindiagnosesErrors);
                    }
                }

                foreach (ErrorMessage errorMessage in scheinErrors)
                {
                    if (errorMessage == null)
                    {
                        continue;
                    }

                    // The cap of five covers both sources together. For example, three service
                    // messages plus four Schein messages give five entries.
                    if (errors.Count > 4)
                    {
                        return errors;
                    }

                    errors.Add(errorMessage.Message);
                }
            }

            return errors;
        }

        /// <summary>
        /// Builds the practice-fee label text. An IvSchein gives an empty string before any service
        /// is called.
        /// </summary>
        private string GetPracticeFeeState(Schein schein)
        {
            if (schein is IvSchein)
            {
                return string.Empty;
            }

            IPracticeFeeService practiceFeeService = ServiceManager.GetService<IPracticeFeeService>();

            // The fee record is fetched before the exemption check, so the service is called even
            // when an exemption decides the text.
            var practiceFee = practiceFeeService.GetPracticeFeeForSchein(schein.ScheinId, this);

            //Freistellung
            if (this._StatisticResult.Patient.GetExemptionForCostCenter(this._StatisticResult.Schein.SurgeryId) != null)
            {
                // Both lookups use the current result's Patient and its Schein's SurgeryId, not
                // the schein parameter.
                Exemption exemption = this._StatisticResult.Patient.GetExemptionForCostCenter(this._StatisticResult.Schein.SurgeryId);
                // Without a fee exemption, a FreeOfChargeUntil date decides the text. With a fee
                // exemption, FeeExemptionUntil does. Both use SR.PracticeFee_FeeException, and an
                // exemption without the matching date falls through to the fee record.
                if (!exemption.HasFeeExemption && exemption.FreeOfChargeUntil != null)
                {
                    return string.Format(SR.PracticeFee_FeeException, ((DateTime)exemption.FreeOfChargeUntil).ToShortDateString());
                }
                if (exemption.HasFeeExemption && exemption.FeeExemptionUntil != null)
                {
                    return string.Format(SR.PracticeFee_FeeException, ((DateTime)exemption.FeeExemptionUntil).ToShortDateString());
                }
            }

            if (practiceFee != null)
            {
                // Paid is checked before precaution immunization, so a paid record that is also an
                // immunization shows as paid.
                if (practiceFee.IsPaid)
                {
                    return SR.PracticeFee_Paid;
                }

                if (practiceFee.IsPrecautionImmunization)
                {
                    return SR.PracticeFee_PrecationImmunization;
                }

                return SR.PracticeFee_Open;
            }

            // Reached when there is neither a fee record nor a dated exemption.
            return SR.PracticeFee_No;
        }

        #endregion
    }
}
