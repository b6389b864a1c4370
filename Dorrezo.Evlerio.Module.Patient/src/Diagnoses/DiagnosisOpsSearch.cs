/*
 * Static helpers behind entering diagnoses and OPS codes for a patient. They route a typed search
 * word to a code lookup or a text search, and they validate a typed diagnosis or OPS string
 * against a Schein. They then run rule and coding checks with dialogs, save the result to the
 * patient record and announce it through the Assigned event. When a typed diagnosis cannot be
 * resolved or fails its rules, OpenDiagnosisSearch opens a search flyout, and results accepted
 * there come back through SearchResultAccepted. The static _Sender field links these paths:
 * AssignDiagnosis stores the caller's sender, and the next raise of Assigned uses that sender and
 * then clears it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Ops;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs;
using Dorrezo.Evlerio.Module.Patient.Diagnoses.Search;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.Diagnoses;
using Dorrezo.Evlerio.Win;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Beo.Diagnoses.KRW;

namespace Dorrezo.Evlerio.Module.Patient.Diagnoses
{
    /// <summary>
    /// All members are static, so the state kept here, _Sender and the Assigned subscribers, is
    /// shared by every caller in the process.
    /// </summary>
    public static class DiagnosisOpsSearch
    {
        /// <summary>
        /// Matches an ICD-style code: one letter and two digits, then optionally one of four
        /// suffixes: a dot with two digits, a dot with one digit and a dash, a dot with one digit,
        /// or a dot and a dash. IsIcdSearch needs the first match to cover the whole input. So
        /// "I25", "i25.1" and "I25.1-" pass, while "I25.12x" fails because the match stops at
        /// "I25.12".
        /// </summary>
        private const string _Pattern = @"([A-Za-z][0-9][0-9])(\.[0-9][0-9]|\.[0-9]\-|\.[0-9]|\.\-)?";
        /// <summary>
        /// Matches an OPS key: a digit, a dash, two digits, an optional letter or digit, then
        /// optionally a dot with one or two letters or digits. With the whole-input test of
        /// IsSearchByKey, "5-470.1" traces as 5, -, 47, 0, .1 and passes. "5-4" or a plain word
        /// goes to the name search.
        /// </summary>
        private const string _PatternOps = @"[0-9]-[0-9][0-9]([0-9]|[A-Za-z])?(\.([0-9]|[A-Za-z])([0-9]|[A-Za-z])?)?";
        /// <summary>
        /// Code with special handling throughout: searching for it always goes to the code search,
        /// IsAccountableDiagnosis always reports it as not accountable, and AssignDiagnosis turns a
        /// non-assured sureness on it into assured.
        /// </summary>
        private const string _ReplacementValue = "Z01.7";

        /// <summary>
        /// Creating a new Schein when creating a new Diagnosis
        /// </summary>
        /// <param name="patient"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        public static Schein CreateNewSchein(Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, IWin32Window owner)
        {
            // Asks the Schein service first for a Schein from CheckAccountedDmpKostenerstattung;
            // only when that gives none does the regular Schein creation start.
            IScheinManagementService scheinManagementService = ServiceManager.GetService<IScheinManagementService>();
            bool adjust;
            Schein abschein = scheinManagementService.CheckAccountedDmpKostenerstattung(patient, owner, out adjust);
            if (abschein != null)
            {
                return abschein;
            }

            // Any result of HandleScheinCreation is not used, so null comes back even after a
            // Schein was created; AssignDiagnosis stops on null, so the diagnosis is not assigned
            // in that call.
            scheinManagementService.HandleScheinCreation(patient, owner);
            
            return null;
        }

        /// <summary>
        /// Sender of the pending AssignDiagnosis call. It is set when assignment starts and stays
        /// set if the search flyout is opened instead. A result later accepted in that flyout then
        /// raises Assigned with the original sender. Every place that raises Assigned resets it to
        /// null afterwards.
        /// </summary>
        static object _Sender;

        /// <summary>
        /// Einträge aus der Suche abfangen um sie auf der richtigen EDokGarkte anzuzeigen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void SearchResultAccepted(object sender, SearchResultAcceptedEventArgs e)
        {
            // Handles the SearchResultAccepted event of the diagnosis flyout and is also called
            // directly by AssignPermanentDiagnosis. Only ScheinDiagnosis and PermanentDiagnosis
            // result tags are handled; any other tag raises nothing and leaves _Sender untouched.
            // The patient id comes from the record service's current patient, not from the result.
            IPatientRecordService patRecService = ServiceManager.GetService<IPatientRecordService>();

            if (e.ResultTag is ScheinDiagnosis)
            {
                ScheinDiagnosis diagnosis = e.ResultTag as ScheinDiagnosis;

                // Passing true recomputes the accountable flag from the rule check of the Schein
                // that the diagnosis' patient visit belongs to.
                FormDiagnosis formDiagnosis = CreateFormDiagnosis(diagnosis, true);
                // A sender stored by AssignDiagnosis takes precedence over the flyout that fired
                // the event, so Assigned subscribers see the caller that started the assignment.
                if (_Sender == null)
                {
                    ThrowAssigned(sender, new FormDiagnosisAddedEventArgs(formDiagnosis, patRecService.CurrentPatient.PatientID));
                }
                else
                {
                    ThrowAssigned(_Sender, new FormDiagnosisAddedEventArgs(formDiagnosis, patRecService.CurrentPatient.PatientID));
                }

                _Sender = null;
            }
            else if (e.ResultTag is PermanentDiagnosis)
            {
                FormDiagnosis formDiagnosis;
                // When the active window's task pane is a PatientTaskPaneView,
                // InitPermanentDiagnosis runs on it before the form diagnosis is built; with any
                // other pane this step is skipped.
                if (LayoutManager.ActiveChildWindow.TaskPaneView is PatientTaskPaneView)
                {
                    var taskPaneView = LayoutManager.ActiveChildWindow.TaskPaneView as PatientTaskPaneView;
                    taskPaneView.InitPermanentDiagnosis();
                }
                formDiagnosis = CreateFormDiagnosis(e.ResultTag as PermanentDiagnosis);

                if (_Sender == null)
                {
                    ThrowAssigned(sender, new FormDiagnosisAddedEventArgs(formDiagnosis, patRecService.CurrentPatient.PatientID));
                }
                else
                {
                    ThrowAssigned(_Sender, new FormDiagnosisAddedEventArgs(formDiagnosis, patRecService.CurrentPatient.PatientID));
                }

                _Sender = null;
            }
        }

        /// <summary>
        /// Raises Assigned only when at least one handler is subscribed, because invoking a null
        /// delegate would throw.
        /// </summary>
        private static void ThrowAssigned(object sender, FormDiagnosisAddedEventArgs e)
        {
            if (Assigned != null)
            {
                Assigned(sender, e);
            }
        }

        /// <summary>
        /// Ereignis, damit Vislink den Eintrag angezeigt bekommt
        /// </summary>
        public static event EventHandler<FormDiagnosisAddedEventArgs> Assigned;

        /// <summary>
        /// Chooses between the code search and the text search. For example, "z01.7" equals the
        /// replacement value after ToUpper and goes to the code search, and so does "I2", being
        /// shorter than three characters. "I25.1" matches the ICD pattern and also goes to the code
        /// search, while "herz" goes to the text search. searchword must not be null, since ToUpper
        /// is called on it first.
        /// </summary>
        public static ICollection<Diagnosis> SearchDiagnosis(string searchword, bool useThesaurus, bool sorted, IWin32Window owner, string arztgruppe_key)
        {
            // Starts as an empty list, which is returned unchanged when a text search is refused
            // below.
            ICollection<Diagnosis> col = new List<Diagnosis>();
            // The service instance is disposed when the using block ends, after the chosen query
            // has returned its collection.
            using (IDiagnosesService diagnosesService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
            {
                if (searchword.ToUpper().Equals(_ReplacementValue))
                {
                    col = diagnosesService.SearchIcdDiagnosis(searchword);
                }
                else
                {
                    // The length test uses the untrimmed word, so surrounding spaces count toward
                    // the three characters.
                    if (searchword.Length < 3)
                    {
                        col = diagnosesService.SearchIcdDiagnosis(searchword);
                    }
                    else if (IsIcdSearch(searchword))
                    {
                        col = diagnosesService.SearchIcdDiagnosis(searchword);
                    }
                    else
                    {
                        // Multi-word text searches need every part to have at least three
                        // characters. One shorter part switches the search off, so "ab herz" or
                        // "herz;ab" return the empty list without calling the service.
                        bool searching = true;
                        // Semicolons take precedence over spaces: with a semicolon present, the
                        // word is split only on ';' and each part is trimmed before its length is
                        // tested, so "herz ; lunge" passes.
                        if (searchword.Contains(";"))
                        {
                            string[] words = searchword.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                            foreach (string stem in words)
                            {
                                if (stem.Trim().Length < 3)
                                {
                                    searching = false;
                                    break;
                                }
                            }
                        }
                        else if (searchword.Trim().Contains(" "))
                        {
                            // Without semicolons, the split is on spaces with empty parts dropped,
                            // so double spaces between words create no short empty parts.
                            string[] words = searchword.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                            foreach (string word in words)
                            {
                                if (word.Length < 3)
                                {
                                    searching = false;
                                    break;
                                }
                            }
                        }

                        if (searching)
                        {
                            IUserManagementService userManagementService = ServiceManager.GetService<IUserManagementService>();
                            // The text search is scoped by the id of the cost center currently
                            // selected for the user and by arztgruppe_key; useThesaurus and sorted
                            // are passed through unchanged.
                            col = diagnosesService.SearchDiagnosis(searchword, useThesaurus, userManagementService.GetSelectedCostCenter().ID, sorted, arztgruppe_key);
                        }
                    }
                }
            }
            return col;
        }

        /// <summary>
        /// True only when the first match of the ICD pattern spans the entire input. A code
        /// embedded in other text fails: for "xI25" the first match is "I25", which differs from
        /// the input.
        /// </summary>
        internal static bool IsIcdSearch(string searchword)
        {
            Regex rgex = new Regex(_Pattern);

            Match match = rgex.Match(searchword);
            if (match.Value.Equals(searchword))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same three-character rule as SearchDiagnosis: short input and input matching the OPS key
        /// pattern are queried by key, and everything else by name. Unlike the diagnosis search, no
        /// minimum length is required for the parts of a multi-word name.
        /// </summary>
        public static ICollection<Ops> SearchOps(string searchword, IWin32Window owner)
        {
            ICollection<Ops> col = new List<Ops>();

            using (IOpsService opsService = Dorrezo.Common.Services.ServiceManager.GetService<IOpsService>())
            {
                if (searchword.Length < 3)
                    col = opsService.SearchOpsByKey(searchword);
                else
                {
                    if (IsSearchByKey(searchword))
                        col = opsService.SearchOpsByKey(searchword);
                    else
                        col = opsService.SearchOpsByName(searchword);
                }
            }

            return col;
        }

        /// <summary>
        /// Whole-input test like IsIcdSearch, using the OPS pattern: "5-470" passes, and "5-470
        /// Naht" fails because the first match stops before the space.
        /// </summary>
        internal static bool IsSearchByKey(string searchword)
        {
            Regex rgex = new Regex(_PatternOps);

            Match match = rgex.Match(searchword);
            if (match.Value.Equals(searchword))
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// Forwards the word to the diagnoses service without any length or pattern check and
        /// disposes the service instance afterwards.
        /// </summary>
        public static ICollection<CustomDiagnosis> SearchCustomDiagnosisByCustomText(string searchword, IWin32Window owner)
        {
            using (IDiagnosesService diagnosesService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
            {
                return diagnosesService.SearchCustomDiagnosisByCustomText(searchword);
            }
        }

        /// <summary>
        /// Validates one typed diagnosis string against a Schein and saves it to the patient record
        /// after a chain of checks and dialogs, then raises Assigned. A missing or unsuitable
        /// Schein may trigger Schein creation first. varianteB suppresses the search flyout on
        /// failure, and also the coding assistance and the contract checks after saving. The
        /// existence, quarter, age, rule and coding checks each end the method through a break when
        /// they fail, since the loop only ever sees one entry.
        /// </summary>
        public static void AssignDiagnosis(string diagnosisText, Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, Dorrezo.Evlerio.Beo.ScheinManagement.Schein schein, long userId, DateTime date, SubView subView, object sender, bool varianteB)
        {
            // Stored first so that, if the method ends by opening the search flyout, the result
            // accepted there later still reaches Assigned with this sender.
            _Sender = sender;

            // CheckShowScheinDialog may replace a null schein with the current Schein through ref;
            // when it returns true a new Schein is requested, and the method stops if none comes
            // back.
            bool showDialog = CheckShowScheinDialog(ref schein, date, subView);
            if (showDialog)
            {
                schein = CreateNewSchein(patient, subView);
                if (schein == null)
                {
                    return;
                }
            }
            IScheinManagementService scheinManagementService = ServiceManager.GetService<IScheinManagementService>();

            //Diagnosen de Zielscheins
            ScheinDiagnosis[] tmpAllZdiagnosis = null;
            IDiagnosesService diagnosesService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>();
            // Diagnoses already on the target Schein; they are passed only to the first
            // CheckDiagnosisRules call below.
            tmpAllZdiagnosis = diagnosesService.GetAllDiagnosisOfSchein(schein.ScheinId);


            // Holds the text as its only element, or nothing when the text is null or empty; the
            // loop below therefore runs at most once, and an empty text just opens the search
            // flyout with no search word.
            string[] diagnosiss = new List<string>().ToArray();
            if (!string.IsNullOrEmpty(diagnosisText))
                diagnosiss = new List<string> { diagnosisText }.ToArray();
            if (diagnosiss.Length == 0)
            {
                OpenDiagnosisSearch(String.Empty, date, subView);

            }
            else
            {
                foreach (string diag in diagnosiss)
                {
                    ScheinDiagnosis scheinDiagnosis = null;

                    // Resolves the string into a ScheinDiagnosis for this patient, Schein, user
                    // and date; null means the service could not resolve it.
                    scheinDiagnosis = diagnosesService.ValidateScheinDiagnosisString(diag, patient, schein == null ? 0 : schein.ScheinId, userId, date);

                    //Special case with sex related check!
                    if (scheinDiagnosis == null && ((schein != null && (schein.ScheinType == ScheinType.DmpKostenerstattung || schein.ScheinType == ScheinType.BGRechnung)) || (schein == null && patient.IsPrivatePatient)) && diag.StartsWith("#") && diag.Length > 1)
                    {
                        // Fallback for an unresolved text starting with '#' and longer than one
                        // character. It applies on a DmpKostenerstattung or BGRechnung Schein, or
                        // with no Schein for a private patient. The text becomes a free-text
                        // diagnosis with assured sureness and no side, so "#Kopfweh" gives the
                        // text "Kopfweh".
                        Diagnosis newDia = new Diagnosis(0, string.Empty, diag.Substring(1), null, null, null, null, null, null, null, null, null, true, false, 0, new List<string>(), date, 1, new List<string>(), null);
                        CustomBase newCusDia = new CustomBase(0, diag.Substring(1), DiagnosticSureness.Assured, SideLocalization.None, new List<String>(), new List<String>(), patient.PatientID, schein != null ? schein.ScheinId : 0, userId, date, newDia);
                        scheinDiagnosis = new ScheinDiagnosis(0, date, 0, userId, DiagnosticSureness.Assured, SideLocalization.None, new List<string>(), new List<string>(), false, newCusDia);
                    }

                    // With no diagnosis built and varianteB false, the flyout searches for the
                    // part before the first comma, so "I10, Hypertonie" searches for "I10". With
                    // varianteB true, an unresolved string ends the method without any message or
                    // flyout.
                    if ((scheinDiagnosis == null) && (diagnosiss.Length == 1) && varianteB == false)
                    {
                        OpenDiagnosisSearch(diag.Split(',')[0], date, subView);
                    }
                    else if (scheinDiagnosis != null)
                    {
                        IUserManagementService uService = ServiceManager.GetService<IUserManagementService>();

                        // Stops when the code does not exist for the date; this method itself
                        // shows no message for that case.
                        if (DiagnosesTools.CheckExistingOfDiagnosis(scheinDiagnosis.CustomDiagnosis.Diagnosis.FK6001, date, diagnosesService) == false)
                        {
                            break;
                        }

                        // The date has to lie in the Schein's quarter as judged by
                        // CheckQuarterOfDiagnosis, otherwise an error is shown and the assignment
                        // ends.
                        if (DiagnosesTools.CheckQuarterOfDiagnosis(date, schein) == false)
                        {
                            MessageDialog.ShowError(subView, SR.DiagnosesView_DateNotInQuarter);
                            break;
                        }

                        // IGEL, PrivatSchein and BG Scheine accept older dates after a
                        // confirmation. A date earlier than this moment one year ago asks yes or
                        // no, and No ends the assignment. For example, a date thirteen months back
                        // asks, while one eleven months back does not.
                        if (scheinManagementService != null && (schein is IGELSchein || schein is PrivatSchein || schein is BGSchein))
                        {
                            DateTime dbQuarterBegin = DateTime.Now.AddYears(-1);
                            //if assigning diagnosis older than 12 months give a warning
                            if (date < dbQuarterBegin)
                            {
                                DialogResult result = MessageDialog.YesNo(subView, string.Format(SR.DiagnosesView_DateRequest, date.ToShortDateString()));
                                if (result == DialogResult.No)
                                {
                                    break;
                                }
                            }
                        }

                        // Date for the copy below: the ScheinDiagnosis date, else the creation
                        // date of its custom diagnosis, else today.
                        DateTime diagnosisDate = DateTime.Today;
                        if (scheinDiagnosis.Date.HasValue)
                            diagnosisDate = scheinDiagnosis.Date.Value;
                        else if (scheinDiagnosis.CustomDiagnosis.CreateDate.HasValue)
                            diagnosisDate = scheinDiagnosis.CustomDiagnosis.CreateDate.Value;

                        // Create new diagnosis this time with user
                        var customDiagnosis = new CustomDiagnosis(scheinDiagnosis.CustomDiagnosis.CustomId, scheinDiagnosis.CustomDiagnosis.CustomText,
                                                                        scheinDiagnosis.FK6003, scheinDiagnosis.FK6004, scheinDiagnosis.FK6006, scheinDiagnosis.FK6008,
                                                                        scheinDiagnosis.CustomDiagnosis.PatientId, schein.ScheinId, scheinDiagnosis.CustomDiagnosis.UserId, diagnosisDate, scheinDiagnosis.CustomDiagnosis.Diagnosis);
                        // The date is set again through the property after construction; this copy
                        // is only used by the dialog on the assured path.
                        customDiagnosis.Date = diagnosisDate;

                        // First rule check, including the Schein's existing diagnoses and passing
                        // true where the later info-box call passes false. On failure the search
                        // is reopened with a shortened code word unless varianteB is set.
                        if (DiagnosesTools.CheckDiagnosisRules(scheinDiagnosis.CustomDiagnosis, scheinDiagnosis.FK6003, patient, date, DiagnosesTools.GetCostCenter(schein), DiagnosesTools.GetIdentifyingName(schein), true, subView, tmpAllZdiagnosis) == false)
                        {
                            if (!varianteB)
                                OpenDiagnosisSearch(GetDiagnosisSearchWord(scheinDiagnosis.CustomDiagnosis.Diagnosis), date, subView);
                            break;
                        }

                        // Collects what is handed on to the KRW rule dialog or to the saving loop:
                        // the '#' special case, whatever the assign dialog adds through its
                        // ScheinDiagnoses property, or entries added on the non-assured path.
                        ICollection<ScheinDiagnosis> returnDiaCol = new List<ScheinDiagnosis>();
                        if (scheinDiagnosis.FK6003 == DiagnosticSureness.Assured)
                        {
                            // A '#' free-text entry on a DmpKostenerstattung or BGRechnung Schein
                            // skips the dialog and goes on as it is. Any other assured diagnosis
                            // opens the assign dialog on the copy made above. Only what that
                            // dialog puts into returnDiaCol is processed further.
                            if ((schein.ScheinType == ScheinType.DmpKostenerstattung || schein.ScheinType == ScheinType.BGRechnung) && diag.StartsWith("#"))
                            {
                                //Special case with sex related check!
                                returnDiaCol.Add(scheinDiagnosis);
                            }
                            else
                            {
                                using (DiagnosisDialog dialog = new DiagnosisDialog(subView, customDiagnosis, patient, schein, userId, DialogMode.Assign))
                                {
                                    dialog.ScheinDiagnoses = returnDiaCol;
                                    dialog.DiagnosisDate = date;
                                    dialog.ShowDialog(subView);
                                }
                            }
                        }
                        else
                        {
                            // The replacement value is always stored as assured; the user gets a
                            // message before the sureness is overwritten.
                            if (scheinDiagnosis.CustomDiagnosis.Diagnosis.FK6001 == _ReplacementValue)
                            {
                                if (scheinDiagnosis.FK6003 != DiagnosticSureness.Assured)
                                {
                                    MessageDialog.Show(subView, SR.DiagnosesView_AssignReplacementValue);
                                    scheinDiagnosis.FK6003 = DiagnosticSureness.Assured;
                                }
                            }


                            // The gender check and coding rules run only for Scheine other than
                            // IGEL, CommunicationSchein and BG; those listed types add the
                            // diagnosis without further checks.
                            if (!(schein is IGELSchein || schein is CommunicationSchein || schein is BGSchein || schein is IGELSchein))
                            {
                                // When CheckSexRelative reports Mm or Wm, its message is shown,
                                // and the assign dialog opens on the ScheinDiagnosis itself with
                                // true as last argument. Whatever the dialog adds to returnDiaCol
                                // goes on.
                                if (CheckSexRelative(scheinDiagnosis.CustomDiagnosis, patient, subView))
                                {
                                    using (DiagnosisDialog dialog = new DiagnosisDialog(subView, scheinDiagnosis, patient, schein, userId, DialogMode.Assign, true))
                                    {
                                        dialog.ScheinDiagnoses = returnDiaCol;
                                        dialog.DiagnosisDate = date;
                                        dialog.ShowDialog(subView);
                                    }
                                }
                                else
                                {
                                    // Trigger rule check so that infobox shows
                                    DiagnosesTools.CheckDiagnosisRules(scheinDiagnosis.CustomDiagnosis, scheinDiagnosis.FK6003, patient, date, DiagnosesTools.GetCostCenter(schein), DiagnosesTools.GetIdentifyingName(schein), false, subView);

                                    // Only diagnoses flagged IsAbrechnungsrelevant go through the
                                    // coding rules of the Schein, and a failure ends the
                                    // assignment before anything is saved. Date must have a value
                                    // here, since Date.Value is read.
                                    if (scheinDiagnosis.IsAbrechnungsrelevant)
                                    {
                                        if (!DiagnosesTools.CheckCodingRulesOfDiagnosis(schein.ScheinId, scheinDiagnosis.Date.Value, scheinDiagnosis.CustomDiagnosis.Diagnosis.FK6001, scheinDiagnosis.FK6003, scheinDiagnosis.FK6004))
                                        {
                                            break;
                                        }
                                    }
                                    returnDiaCol.Add(scheinDiagnosis);
                                }
                            }
                            else
                                returnDiaCol.Add(scheinDiagnosis);
                        }

                        // Diagnoses to be saved. For AmbulanteBehandlung, NotfallSchein,
                        // Ueberweisung and BelegaerztlicheBehandlung Scheine, the KRW rule dialog
                        // decides which entries of returnDiaCol are kept. If no IDiagnosisService
                        // is registered, the list stays empty and nothing is saved.
                        ICollection<ScheinDiagnosis> showErrors = new List<ScheinDiagnosis>();
                        if (schein != null && (schein is AmbulanteBehandlung || schein is NotfallSchein || schein is Ueberweisung || schein is BelegaerztlicheBehandlung))
                        {
                            IDiagnosisService diaService = ServiceManager.GetService<IDiagnosisService>();
                            if (diaService != null)
                            {
                                showErrors = diaService.ShowKRWRuleDialog(patient, schein, returnDiaCol, userId, KRWCheckTime.AtCoding);
                            }
                        }
                        else
                        {
                            foreach (ScheinDiagnosis curDiagnosis in returnDiaCol)
                            {
                                // On an IvSchein with an HZV context, the WELDELOR coding assistance
                                // may replace the diagnosis. When the check returns true, only the
                                // suggested codes that validate and exist for the date are saved,
                                // with the sureness suggested for each. The original diagnosis is
                                // saved only when the check returns false.
                                if (schein != null && schein.HasHZVContext && schein is IvSchein && varianteB == false)
                                {
                                    List<KeyValuePair<String, DiagnosticSureness>> newDiagnoses = null;
                                    if (DiagnosesTools.DoWELDELORCodingAssistanceChecks(schein, patient, curDiagnosis.CustomDiagnosis.Diagnosis, curDiagnosis.FK6003, false, date, out newDiagnoses))
                                    {
                                        // When the check returns true but gives no suggested
                                        // codes, nothing at all is saved for this diagnosis.
                                        if (newDiagnoses != null && newDiagnoses.Count > 0)
                                        {
                                            using (IDiagnosesService diagService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
                                            {
                                                foreach (KeyValuePair<String, DiagnosticSureness> curDiagsPair in newDiagnoses)
                                                {
                                                    // Each suggested code is validated like typed input,
                                                    // and the result replaces scheinDiagnosis; for valid
                                                    // codes the suggested sureness is written to both
                                                    // FK6003 fields.
                                                    scheinDiagnosis = diagService.ValidateScheinDiagnosisString(curDiagsPair.Key, patient, schein == null ? 0 : schein.ScheinId, userId, date);
                                                    if (scheinDiagnosis == null)
                                                    {
                                                        // An unresolvable suggestion only produces a
                                                        // warning; the remaining suggestions are still
                                                        // processed.
                                                        MessageDialog.ShowWarning(String.Format(SR.CondingAssistance_DiagnosisNotExist, curDiagsPair.Key));
                                                    }
                                                    else
                                                    {
                                                        if (DiagnosesTools.CheckExistingOfDiagnosis(scheinDiagnosis.CustomDiagnosis.Diagnosis.FK6001, date, null))
                                                        {
                                                            scheinDiagnosis.FK6003 = curDiagsPair.Value;
                                                            scheinDiagnosis.CustomDiagnosis.FK6003 = curDiagsPair.Value;
                                                            showErrors.Add(scheinDiagnosis);
                                                        }

                                                    }

                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        showErrors.Add(curDiagnosis);
                                    }
                                }
                                else
                                    showErrors.Add(curDiagnosis);
                            }
                        }

                        // Saves each kept diagnosis, attaching it to the last patient visit
                        // returned for the Schein and date, so that list must hold at least one
                        // visit.
                        foreach (ScheinDiagnosis schDiag in showErrors)
                        {
                            IPatientRecordService patRecService = ServiceManager.GetService<IPatientRecordService>();
                            List<PatientVisit> pvList = patRecService.GetPatientVisitByDate(schein.ScheinId, date, subView);
                            schDiag.PatientVisitId = pvList[pvList.Count - 1].IdPatientVisit;

                            PatientRecordEntry patientRecord = null;
                            // The id returned by AssignDiagnosisToPatient is copied back, so the
                            // permanent copy and the form diagnosis refer to the saved entry.
                            schDiag.ScheinDiagnosisId = DiagnosesTools.AssignDiagnosisToPatient(schDiag, patient.PatientID, schein, subView, out patientRecord).ScheinDiagnosisId;

                            // As permanent?
                            if (schDiag.Permanent)
                            {
                                // Diagnoses flagged Permanent are also made permanent with the
                                // permanent-diagnosis Schein settings; the health record is
                                // reloaded only when that call produced entries.
                                PatientRecordEntry[] newEntries = DiagnosesTools.SelectDiagnosisAsPermanent(schDiag.CustomDiagnosis.ToCustomDiagnosis(), schDiag.FK6003, schDiag.FK6004,
                                                                                                                           schDiag.FK6006, schDiag.FK6008, schDiag.Date.Value, patient.PatientID, DiagnosesTools.GetPermanentDiagnosisScheinSettings(),
                                                                                                                           userId, null);
                                if ((newEntries != null) && (newEntries.Length > 0))
                                {
                                    patRecService.ReloadElectronicHealthRecord(patient.PatientID);
                                }
                            }

                            // Contract checks run only for a saved record with a positive IdEntry,
                            // and not under varianteB.
                            if (patientRecord != null && patientRecord.IdEntry > 0)
                                if (!varianteB)
                                    DiagnosesTools.DoContractDiagnosesChecksAfterSaving(schein, patient, schDiag.CustomDiagnosis.Diagnosis, schDiag.FK6003, date, false, patientRecord);

                            // Assigned is raised for each saved record with _Sender, which is then
                            // cleared, so a further diagnosis from the same call would be raised
                            // with a null sender.
                            if (patientRecord != null)
                            {
                                FormDiagnosis formDiagnosis = CreateFormDiagnosis(schDiag, true);
                                ThrowAssigned(_Sender, new FormDiagnosisAddedEventArgs(formDiagnosis, patient.PatientID));
                                _Sender = null;
                            }


                        }

                        // Refresh catalog inputs in DiagnosesSearchWindow
                        SearchWindow.RefreshCatalogInputs(typeof(DiagnosesSearchWindow));
                    }
                }
            }
        }

        /// <summary>
        /// Zu diesem Datum fehlt ein Schein. Ein Erstellungsdialog öffnen.
        /// </summary>
        /// <param name="schein"></param>
        /// <param name="date"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        public static bool CheckShowScheinDialog(ref Schein schein, DateTime date, IWin32Window owner)
        {
            // Returns true when the caller should create a new Schein for date. A null schein is
            // replaced through ref by the current Schein; with no current Schein either, the
            // answer is true at once.
            IScheinManagementService scheinManagementService = ServiceManager.GetService<IScheinManagementService>();
            if (schein == null)
            {
                if (scheinManagementService.CurrentSchein == null)
                {
                    return true;
                }
                schein = scheinManagementService.CurrentSchein;
            }

            // When the Schein's FK4101 differs from the quarter of date, a new Schein is requested
            // only if the patient has no non-accounted Scheine in that quarter. If there are any,
            // false is returned and the caller keeps the given Schein.
            if (schein.FK4101 != scheinManagementService.GetQuarter(date))
            {
                List<Schein> accountedScheine = scheinManagementService.GetNonAccountedScheineForQuarter(schein.PatientId, date, owner);
                if (accountedScheine.Count > 0)
                {
                    //Datum nicht im Quartal oder noch nicht abgerechnet -> Fehler
                    return false;
                }

                return true;
            }

            // Same quarter but a date outside ValidFrom..ValidUntil, compared by day only: other
            // non-accounted Scheine of the quarter, excluding this one, prevent the request. For
            // example, a Schein valid from the 1st to the 15th of a month and a date on the 20th,
            // with no other non-accounted Schein, gives true.
            if ((schein.ValidFrom.Date > date.Date) || (schein.ValidUntil.Date < date.Date))
            {
                List<Schein> accountedScheine = scheinManagementService.GetNonAccountedScheineForQuarter(schein.PatientId, date, owner);
                long currentScheinId = schein.ScheinId;
                accountedScheine.RemoveAll(item => item.ScheinId == currentScheinId);
                if (accountedScheine.Count > 0)
                {
                    //Datum nicht im Quartal oder noch nicht abgerechnet -> Fehler
                    return false;
                }

                return true;
            }

            // Same quarter and inside the validity range: the given Schein is used.
            return false;
        }

        /// <summary>
        /// Create formular diagnosis from scheinDiagnosis (diagnosis assigned to schein)
        /// Contains the check of an accountable diagnosis.
        /// </summary>
        /// <param name="scheinDiagnosis">ScheinDiagnosis</param>
        /// <param name="checkAccountable">indicator if we should check, if the dognosis is accountable</param>
        /// <returns>FormDiagnosis</returns>
        internal static FormDiagnosis CreateFormDiagnosis(ScheinDiagnosis scheinDiagnosis, bool checkAccountable)
        {
            // The ScheinDiagnosis date, sureness FK6003, side FK6004 and id feed the shared
            // builder; with checkAccountable, the accountable flag taken from the diagnosis is
            // then passed through the Schein's rule check, which can only turn it to false.
            FormDiagnosis formDiagnosis = CreateFormDiagnosis(scheinDiagnosis.CustomDiagnosis, scheinDiagnosis.Date, scheinDiagnosis.FK6003, scheinDiagnosis.FK6004, scheinDiagnosis.ScheinDiagnosisId);

            if (checkAccountable)
            {
                formDiagnosis.Accountable = IsAccountableDiagnosis(scheinDiagnosis, formDiagnosis.Accountable);
            }

            formDiagnosis.IsContinuous = false;
            return formDiagnosis;
        }

        /// <summary>
        /// Create form diagnosis from permanentDiagnosis
        /// </summary>
        /// <param name="permanentDiagnosis">permanentDiagnosis</param>
        /// <returns>FormDiagnosis</returns>
        internal static FormDiagnosis CreateFormDiagnosis(PermanentDiagnosis permanentDiagnosis)
        {
            // A permanent diagnosis has no date here; FK3674 and FK3675 serve as sureness and
            // side, and IsContinuous is true, where the ScheinDiagnosis overload sets false.
            FormDiagnosis formDiagnosis = CreateFormDiagnosis(permanentDiagnosis.CustomDiagnosis.ConvertToCustomBase(), null,
                                                              permanentDiagnosis.FK3674, permanentDiagnosis.FK3675, permanentDiagnosis.PermanentDiagnosisId);
            formDiagnosis.IsContinuous = true;
            return formDiagnosis;
        }

        /// <summary>
        /// Create formWizard diagnosis from given diagnosis and date.
        /// </summary>
        /// <param name="diagnosis">Custom diagnosis</param>
        /// <param name="date">Diagnosis date</param>
        /// <param name="diagnosisId">Diagnosis-Id (ScheinDiagnosis or PermanentDiagnosis)</param>
        /// <returns></returns>
        private static FormDiagnosis CreateFormDiagnosis(CustomBase diagnosis, DateTime? date, DiagnosticSureness ds, SideLocalization sl, long diagnosisId)
        {
            // Fills the form entry from the diagnosis' FK6001 and FK6100, the given date and id,
            // localized texts for sureness and side, and the diagnosis' accountable flag.
            FormDiagnosis diag = new FormDiagnosis();

            diag.IcdCode = diagnosis.Diagnosis.FK6001;
            diag.DiagnosisText = diagnosis.Diagnosis.FK6100;
            diag.Date = date;
            diag.DiagnosisId = diagnosisId;

            // A sureness value outside the four handled cases leaves DiagnosisSureness at whatever
            // FormDiagnosis starts with, while an unhandled side gives an empty string.
            switch (ds)
            {
                case DiagnosticSureness.Assured:
                    diag.DiagnosisSureness = SR.DiagnosesView_Assured;
                    break;
                case DiagnosticSureness.ConditionAfter:
                    diag.DiagnosisSureness = SR.DiagnosesView_ConditionAfter;
                    break;
                case DiagnosticSureness.ExclusionOf:
                    diag.DiagnosisSureness = SR.DiagnosesView_ExclusionOf;
                    break;
                case DiagnosticSureness.SuspicionOf:
                    diag.DiagnosisSureness = SR.DiagnosesView_SuspicionOf;
                    break;
            }

            switch (sl)
            {
                case SideLocalization.BothSides:
                    diag.SideLocalization = SR.DiagnosesView_BothSides;
                    break;
                case SideLocalization.Left:
                    diag.SideLocalization = SR.DiagnosesView_Left;
                    break;
                case SideLocalization.Right:
                    diag.SideLocalization = SR.DiagnosesView_Right;
                    break;
                default:
                    diag.SideLocalization = string.Empty;
                    break;
            }

            diag.Accountable = diagnosis.Diagnosis.AccountableDiagnosis;
            diag.IsPrimary = diagnosis.HasNotationCharacteristic == null;

            return diag;
        }

        /// <summary>
        /// Check if diagnosis is accountable.
        /// </summary>
        /// <param name="scheinDiagnosis">ScheinDiagnosis</param>
        /// <param name="isAccountable">indicator if given diagnosis is accountable</param>
        /// <returns>true, if accountable</returns>
        private static bool IsAccountableDiagnosis(ScheinDiagnosis scheinDiagnosis, bool isAccountable)
        {
            List<ErrorMessage> convErrors = new List<ErrorMessage>();

            IScheinManagementService scheinManagementService = ServiceManager.GetService<IScheinManagementService>();

            using (IDiagnosesService diagnosesService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
            {
                // Without a main window, a temporary Form serves as owner for the Schein lookup
                // and is disposed when the using ends; when the main window exists, the using
                // holds null, which C# allows.
                using (Form tempOwner = LayoutManager.MainWindow == null ? new Form() : null)
                    convErrors = new List<ErrorMessage>(diagnosesService.CheckDiagnosisRulesOfSchein(scheinManagementService.GetScheinByIdPatientVisit(scheinDiagnosis.PatientVisitId, LayoutManager.MainWindow ?? tempOwner).ScheinId));
            }

            // The replacement value is never accountable, whatever the rule check reports.
            if (_ReplacementValue.Equals(scheinDiagnosis.CustomDiagnosis.Diagnosis.FK6001))
            {
                isAccountable = false;
            }
            else
            {
                // A severe error with code 6103, 6105 or 6131 whose first additional info equals
                // this diagnosis' id makes it not accountable; otherwise the passed flag is
                // returned. For example, passed true with an EcSevere error of code 6105, info
                // "42" and diagnosis id 42 gives false. Every error needs a first info convertible
                // to a long, since that conversion is evaluated before the other tests.
                foreach (ErrorMessage curError in convErrors)
                {
                    if (Convert.ToInt64(curError.AdditionalInfos[0]) == scheinDiagnosis.ScheinDiagnosisId && curError.Serverity == ErrorSeverity.EcSevere
                       && ((curError.ErrorCode == 6105 || curError.ErrorCode == 6131) || curError.ErrorCode == 6103))
                    {
                        isAccountable = false;
                        break;
                    }
                }
            }
            return isAccountable;
        }

        /// <summary>
        /// Checks if diagnosis is mm or wm relative and set corresponding text to infobox of diagnosis control.
        /// </summary>
        /// <param name="cusDia">CustomDiagnosis</param>
        /// <param name="patient">Current patient</param>
        /// <param name="subview">Uses for message dialog window owner</param>
        /// <returns>True, if diagnosis is relative belonging to the patients gender</returns>
        private static bool CheckSexRelative(CustomBase cusDia, Beo.PatientManagement.Patient patient, SubView subview)
        {
            // Only the Mm and Wm results show a message, owned by subview, and return true; any
            // other result returns false without a message.
            SexRelative sex = cusDia.CheckSexRelative(patient.Gender);
            switch (sex)
            {
                case SexRelative.Mm:
                    MessageDialog.Show(subview, SR.DiagnosesView_SexPurchase_Mm);
                    return true;
                case SexRelative.Wm:
                    MessageDialog.Show(subview, SR.DiagnosesView_SexPurchase_Wm);
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Opens the dialog responsible for ops choosing and ops entry saving
        /// </summary>
        /// <param name="opsText">The string representing the chosen diagnosis</param>
        /// <param name="patient">Current patient</param>
        /// <param name="userId">Current user</param>
        /// <param name="date">The date of diagnosis</param>
        /// <param name="subView">The owner of all the message dialogs and the context for the inheritance</param>
        public static void AssignOps(string opsText, Beo.PatientManagement.Patient patient, long userId, DateTime date, SubView subView)
        {
            PatientOps patientOps;

            using (IOpsService opsService = Dorrezo.Common.Services.ServiceManager.GetService<IOpsService>())
            {
                // Validates the typed OPS string; null means it could not be resolved, and the OPS
                // search flyout is used instead.
                patientOps = opsService.ValidateOpsString(opsText, patient, userId, date);
            }

            if (patientOps == null)
            {
                // Reuses the flyout registered under "OpsSearch" in this SubView, or creates one
                // docked left with IsDiagnosis false. Unlike the diagnosis flyout, no
                // SearchResultAccepted handler is attached here. The search uses the part before
                // the first comma.
                DiagnosesSearchWindow diagnosesSearchWindow = (DiagnosesSearchWindow)SearchWindow.GetSearchWindowByKey("OpsSearch", subView);
                if (diagnosesSearchWindow == null)
                {
                    subView.FlyoutLocation = DockLocation.Left;
                    diagnosesSearchWindow = new DiagnosesSearchWindow {IsDiagnosis = false, UserId = userId};
                    SearchWindow.AddNewSearchWindowToSubView((SearchWindow)diagnosesSearchWindow, subView, "OpsSearch", SR.DiagnosesView_OpsSearch, SR.DiagnosesView_OpsSearch, SR.DiagnosesView_OpsSearch, SR.DiagnosesView_OpsSearch, true);
                }
                else
                {
                    subView.ActivateFlyoutWindow("OpsSearch");
                }
                diagnosesSearchWindow.ProcessSearch("catalogBasedSearch", "simpleSearchCatalog", opsText.Split(',')[0]);
            }
            else
            {
                PatientRecordEntry patientRecord = null;
                // The copy handed to OpsDialog is made before saving; after SaveCustomDiagnosis
                // only its CustomId is updated from the saved object.
                CustomOps assignedCustomOps = patientOps.CustomOps.ToCustomOps();
                using (IDiagnosesService diagnosesService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
                {
                    patientOps.CustomOps = diagnosesService.SaveCustomDiagnosis(patientOps.CustomOps);
                    assignedCustomOps.CustomId = patientOps.CustomOps.CustomId;
                }       

                // OPS codes allowing a side or subdivision open OpsDialog when no side was typed
                // or a subdivision applies; otherwise, and for all other OPS codes, the OPS is
                // assigned directly with the typed side. The else below belongs to the inner if.
                if (patientOps.CustomOps.Ops.SideLocalization || patientOps.CustomOps.Ops.SubdivisionCharacteristic)
                {
                    if (patientOps.FK6004 == SideLocalization.None || patientOps.CustomOps.Ops.SubdivisionCharacteristic)
                        using (OpsDialog dialog = new OpsDialog(subView, assignedCustomOps, DialogMode.Assign, patient.PatientID, userId))
                        {
                            // An error message preset by the dialog is shown before the dialog
                            // itself opens; only OK yields a record entry.
                            if (!string.IsNullOrEmpty(dialog.ErrorMessage))
                            {
                                MessageDialog.Show(subView, dialog.ErrorMessage);
                            }
                            if (dialog.ShowDialog(subView) == DialogResult.OK)
                            {
                                patientRecord = dialog.PhrEntry;
                            }
                        }
                    else
                        patientOps = DiagnosesTools.AssignOpsToPatient(patientOps.CustomOps, patient.PatientID, userId, date, patientOps.FK6004, subView, out patientRecord);
                }
                else
                    patientOps = DiagnosesTools.AssignOpsToPatient(patientOps.CustomOps, patient.PatientID, userId, date, patientOps.FK6004, subView, out patientRecord);

                // Without a record entry, for instance after a cancelled dialog, the health record
                // and the catalog inputs are left as they are.
                if (patientRecord != null)
                {
                    IPatientRecordService patRecService = ServiceManager.GetService<IPatientRecordService>();
                    if (patRecService != null)
                    {
                        patRecService.UpdateElectronicHealthRecord(patientRecord);
                    }

                    // Refresh catalog inputs in DiagnosesSearchWindow
                    SearchWindow.RefreshCatalogInputs(typeof(DiagnosesSearchWindow));
                }
            }
        }

        /// <summary>
        /// Assigns a permanent diagnosis to the patient record by opening the appropriate dialog.
        /// </summary>
        /// <param name="diagnosisText">The string representing the diagnosis</param>
        /// <param name="fk3676">List of notifications</param>
        /// <param name="fk3677">List of permanent notifications</param>
        /// <param name="patient">Current patient</param>
        /// <param name="userId">Current user</param>
        /// <param name="date">Diagnosis date</param>
        /// <param name="subView">The owner of all the message dialogs and the context for the inheritance</param>
        public static void AssignPermanentDiagnosis(string diagnosisText, List<string> fk3676, List<string> fk3677, Dorrezo.Evlerio.Beo.PatientManagement.Patient patient, long userId, DateTime date, SubView subView)
        {
            // Validates one typed permanent diagnosis against the current Schein, which may be
            // null, and runs the checks. It saves the diagnosis through a dialog or directly, then
            // lets the KRW dialog or coding assistance adjust the result. It ends by passing the
            // final diagnosis to SearchResultAccepted. fk3676 and fk3677 replace the permanent
            // diagnosis' lists, with null treated as empty.
            IScheinManagementService scheinManagementService = ServiceManager.GetService<IScheinManagementService>();
            IPatientRecordService patRecordService = ServiceManager.GetService<IPatientRecordService>();

            IUserManagementService uService = ServiceManager.GetService<IUserManagementService>();
            CostCenterBase currentCostCenter = uService.GetSelectedCostCenter();

            // scheinId stays null without a current Schein; the validation calls then get null,
            // while the coding rule check gets 0.
            long? scheinId = null;
            Schein schein = scheinManagementService.CurrentSchein; 
            if (schein != null)
                scheinId = schein.ScheinId;

            // At most one entry, as in AssignDiagnosis; an empty text only opens the search
            // flyout.
            string[] diagnosiss = new List<string>().ToArray();
            if (!string.IsNullOrEmpty(diagnosisText))
                diagnosiss = new List<string> { diagnosisText }.ToArray();
            if (diagnosiss.Length == 0)
            {
                OpenDiagnosisSearch(String.Empty, date, subView);
            }
            else
            {
                foreach (string diag in diagnosiss)
                {
                    PermanentDiagnosis permDiagnosis = null;
                    PermanentScheinDiagnosis permScheinDiagnosis = null;

                    using (IDiagnosesService diagnosesService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
                    {
                        permDiagnosis = diagnosesService.ValidatePermanentDiagnosisString(diag, patient.PatientID, scheinId, userId, date);
                    }

                    //Special case with sex related check!
                    if (permDiagnosis == null && ((schein != null && (schein.ScheinType == ScheinType.DmpKostenerstattung || schein.ScheinType == ScheinType.BGRechnung)) || (schein == null && patient.IsPrivatePatient)) && diag.StartsWith("#") && diag.Length > 1)
                    {
                        // Same '#' free-text fallback as in AssignDiagnosis, built here as a
                        // PermanentDiagnosis around a CustomDiagnosis, with Schein id 0 when there
                        // is no Schein.
                        Diagnosis newDia = new Diagnosis(0, string.Empty, diag.Substring(1), null, null, null, null, null, null, null, null, null, true, false, 0, new List<string>(), date, 1, new List<string>(), null);
                        CustomDiagnosis newCusDia = new CustomDiagnosis(0, diag.Substring(1), DiagnosticSureness.Assured, SideLocalization.None, new List<String>(), new List<String>(), patient.PatientID, schein != null ? schein.ScheinId : 0, userId, date, newDia);
                        permDiagnosis = new PermanentDiagnosis(0, string.Empty, DiagnosticSureness.Assured, SideLocalization.None, new List<String>(), new List<String>(), date, patient.PatientID, newCusDia);
                    }
                    // Unresolved with no fallback: the search flyout gets the part before the
                    // first comma; there is no varianteB switch in this method.
                    if (permDiagnosis == null && diagnosiss.Length == 1)
                    {
                        OpenDiagnosisSearch(diag.Split(',')[0], date, subView);
                    }
                    else if (permDiagnosis != null)
                    {
                        permDiagnosis.FK3676 = fk3676 == null ? new List<string>() : fk3676;
                        permDiagnosis.FK3677 = fk3677 == null ? new List<string>() : fk3677;

                        // Permanent diagnoses can only be entered for dates in the current
                        // quarter; any other date shows an error and ends the method.
                        if (scheinManagementService.GetCurrentQuarter() != scheinManagementService.GetQuarter(date))
                        {
                            MessageDialog.ShowError(subView, SR.DiagnosesView_DateNotInCurrentQuarter);
                            break;
                        }

                        // The '#' case skips the rule check through the empty branch; every other
                        // diagnosis must pass CheckDiagnosisRules, or the search is reopened with
                        // a shortened code word and the method ends.
                        if ((schein != null && (schein.ScheinType == ScheinType.DmpKostenerstattung || schein.ScheinType == ScheinType.BGRechnung)
                              || (schein == null && patient.IsPrivatePatient)) && diag.StartsWith("#"))
                        {
                            //Special case with sex related check!
                        }
                        else
                        {
                            if (!DiagnosesTools.CheckDiagnosisRules(permDiagnosis.CustomDiagnosis.ConvertToCustomBase(), permDiagnosis.FK3674, patient, date, DiagnosesTools.GetCostCenter(schein), DiagnosesTools.GetIdentifyingName(schein), true, subView, null, true))
                            {
                                OpenDiagnosisSearch(GetDiagnosisSearchWord(permDiagnosis.CustomDiagnosis.Diagnosis), date, subView);
                                break;
                            }
                        }

                        PatientRecordEntry[] saveEntries = null;
                        bool cancel = false;
                        // The dialog path is taken for an assured FK3674 when there is no Schein,
                        // when the Schein is neither DmpKostenerstattung nor BGRechnung, or when
                        // the text does not start with '#'. So a private patient without a Schein
                        // takes this path even for '#' text. All other cases go to the else
                        // branch.
                        if (((schein == null || (schein.ScheinType != ScheinType.DmpKostenerstattung && schein.ScheinType != ScheinType.BGRechnung)
                              && (schein != null || !patient.IsPrivatePatient)) || !diag.StartsWith("#")) && permDiagnosis.FK3674 == DiagnosticSureness.Assured)
                        {
                            using (DiagnosisDialog diaDialog = new DiagnosisDialog(subView, permDiagnosis.CustomDiagnosis.Diagnosis, patient, null, userId, DialogMode.ToPermanent))
                            {
                                diaDialog.DiagnosisDate = date;
                                // On OK, the new id is stored; when the first returned entry
                                // carries a detail, the permanent and permanent-Schein diagnoses
                                // are taken from that detail. Any other result sets cancel, which
                                // skips saving and SearchResultAccepted but still refreshes the
                                // catalog inputs.
                                if (diaDialog.ShowDialog(subView) == DialogResult.OK)
                                {
                                    permDiagnosis.PermanentDiagnosisId = diaDialog.NewDiagnosisId;
                                    if (diaDialog.PhrEntries != null)
                                    {
                                        saveEntries = diaDialog.PhrEntries;
                                        if ((saveEntries != null) && (saveEntries.Length > 0) && (saveEntries[0].EntryDetail != null))
                                        {
                                            permDiagnosis = (saveEntries[0].EntryDetail as PermanentScheinDiagnosis).PermanentDiagnosis;
                                            permScheinDiagnosis = saveEntries[0].EntryDetail as PermanentScheinDiagnosis;
                                        }
                                    }

                                }
                                else
                                    cancel = true;
                            }
                        }
                        else
                        {
                            // Non-assured or '#' case: an Mm or Wm result opens the dialog on the
                            // permanent diagnosis itself, and entries are taken only when it
                            // returns OK with PhrEntries.
                            if (CheckSexRelative(permDiagnosis.CustomDiagnosis.ConvertToCustomBase(), patient, subView))
                            {
                                using (DiagnosisDialog diaDialog = new DiagnosisDialog(subView, permDiagnosis, patient, userId, DialogMode.ToPermanent, true))
                                {
                                    if (diaDialog.ShowDialog(subView) == DialogResult.OK)
                                        if (diaDialog.PhrEntries != null)
                                        {
                                            permDiagnosis.PermanentDiagnosisId = diaDialog.NewDiagnosisId;
                                            saveEntries = diaDialog.PhrEntries;
                                            if ((saveEntries != null) && (saveEntries.Length > 0) && (saveEntries[0].EntryDetail != null))
                                            {
                                                permDiagnosis = (saveEntries[0].EntryDetail as PermanentScheinDiagnosis).PermanentDiagnosis;
                                                permScheinDiagnosis = saveEntries[0].EntryDetail as PermanentScheinDiagnosis;
                                            }
                                        }
                                }
                            }
                            else
                            {
                                using (IDiagnosesService diagnosesService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
                                {
                                    // Trigger rule check so that infobox shows
                                    DiagnosesTools.CheckDiagnosisRules(permDiagnosis.CustomDiagnosis.ConvertToCustomBase(), permDiagnosis.FK3674, patient, date, DiagnosesTools.GetCostCenter(schein), DiagnosesTools.GetIdentifyingName(schein), false, subView, null, true);

                                    // Otherwise the info-box rule check runs, then the coding
                                    // rules with Schein id 0 when there is no Schein; a coding
                                    // failure ends the method before saving.
                                    if (!DiagnosesTools.CheckCodingRulesOfDiagnosis(scheinId.HasValue ? scheinId.Value : 0, date, permDiagnosis.CustomDiagnosis.Diagnosis.FK6001, permDiagnosis.FK3674, permDiagnosis.FK3675))
                                    {
                                        break;
                                    }

                                    // The custom diagnosis is saved first so that its new CustomId
                                    // is carried into SelectDiagnosisAsPermanent.
                                    permDiagnosis.CustomDiagnosis.CustomId = diagnosesService.SaveCustomDiagnosis(permDiagnosis.CustomDiagnosis.ConvertToCustomBase()).CustomId;

                                    long diagnosisId = 0;
                                    saveEntries = DiagnosesTools.SelectDiagnosisAsPermanent(permDiagnosis.CustomDiagnosis, permDiagnosis.FK3674, permDiagnosis.FK3675, permDiagnosis.FK3676, permDiagnosis.FK3677, date, patient.PatientID, DiagnosesTools.GetPermanentDiagnosisScheinSettings(), userId, subView, permDiagnosis.IsPermanentlyAccountable, out diagnosisId, true);
                                    // Without usable entries, the returned id is kept and cancel
                                    // is set, so the steps after this block are skipped.
                                    if ((saveEntries != null) && (saveEntries.Length > 0) && (saveEntries[0].EntryDetail != null))
                                    {
                                        permDiagnosis = (saveEntries[0].EntryDetail as PermanentScheinDiagnosis).PermanentDiagnosis;
                                        permScheinDiagnosis = saveEntries[0].EntryDetail as PermanentScheinDiagnosis;
                                        patRecordService.UpdateElectronicHealthRecord(saveEntries[0]);
                                    }
                                    else
                                    {
                                        permDiagnosis.PermanentDiagnosisId = diagnosisId;
                                        cancel = true;
                                    }
                                }
                            }
                        }

                        if (!cancel)
                        {
                            ICollection<PermanentDiagnosis> returnDiaCol = new List<PermanentDiagnosis>();
                            // As in AssignDiagnosis, the KRW rule dialog decides the list for
                            // these four Schein types, and the list stays empty if no
                            // IDiagnosisService is registered. For other Scheine, or none, coding
                            // assistance runs, passing true where AssignDiagnosis passes false.
                            if (schein != null && (schein is AmbulanteBehandlung || schein is NotfallSchein || schein is Ueberweisung || schein is BelegaerztlicheBehandlung))
                            {
                                IDiagnosisService diaService = ServiceManager.GetService<IDiagnosisService>();
                                if (diaService != null)
                                {
                                    returnDiaCol = diaService.ShowKRWRuleDialog(patient, schein, date, permDiagnosis, userId, KRWCheckTime.AtCoding);
                                }
                            }
                            else
                            {

                                List<KeyValuePair<String, DiagnosticSureness>> newDiagnoses = null;
                                if (DiagnosesTools.DoWELDELORCodingAssistanceChecks(schein, patient, permDiagnosis.CustomDiagnosis.Diagnosis, permDiagnosis.FK3674, true, date, out newDiagnoses))
                                {
                                    if (newDiagnoses != null && newDiagnoses.Count > 0)
                                    {
                                        using (IDiagnosesService diagService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
                                        {
                                            foreach (KeyValuePair<String, DiagnosticSureness> curDiagsPair in newDiagnoses)
                                            {
                                                // A suggestion equal to FK3673 only updates the
                                                // sureness of the current diagnosis. Other
                                                // suggestions are validated as permanent diagnoses
                                                // and replace permDiagnosis; invalid ones give a
                                                // warning.
                                                if (permDiagnosis.FK3673.Equals(curDiagsPair.Key))
                                                {
                                                    permDiagnosis.FK3674 = curDiagsPair.Value;
                                                    permDiagnosis.CustomDiagnosis.FK6003 = curDiagsPair.Value;
                                                    returnDiaCol.Add(permDiagnosis);
                                                }
                                                else
                                                {
                                                    permDiagnosis = diagService.ValidatePermanentDiagnosisString(curDiagsPair.Key, patient.PatientID, scheinId, userId, date);
                                                    if (permDiagnosis == null)
                                                    {
                                                        MessageDialog.ShowWarning(String.Format(SR.CondingAssistance_DiagnosisNotExist, curDiagsPair.Key));
                                                    }
                                                    else
                                                    {
                                                        if (DiagnosesTools.CheckExistingOfDiagnosis(permDiagnosis.CustomDiagnosis.Diagnosis.FK6001, date, null))
                                                        {
                                                            permDiagnosis.FK3674 = curDiagsPair.Value;
                                                            permDiagnosis.CustomDiagnosis.FK6003 = curDiagsPair.Value;
                                                            // With exactly one valid replacement, the entries
                                                            // saved before are deleted: the permanent-Schein
                                                            // diagnosis, its permanent diagnosis, and
                                                            // permDiagnosis if it already has an id. A
                                                            // replacement whose id is 0 is then saved by the
                                                            // loop below.
                                                            if (newDiagnoses.Count == 1)
                                                            {
                                                                List<long> removeIds = new List<long>();
                                                                // Remove Diagnose which was entered before
                                                                if (permScheinDiagnosis != null && permScheinDiagnosis.PermanentScheinDiagnosisId > 0)
                                                                {
                                                                    removeIds.Add(permScheinDiagnosis.PermanentScheinDiagnosisId);
                                                                    diagService.DeletePermanentScheinDiagnosis(removeIds.ToArray());
                                                                    if (permScheinDiagnosis.PermanentDiagnosis != null && permScheinDiagnosis.PermanentDiagnosis.PermanentDiagnosisId > 0)
                                                                    {
                                                                        removeIds.Clear();
                                                                        removeIds.Add(permScheinDiagnosis.PermanentDiagnosis.PermanentDiagnosisId);
                                                                        diagService.DeletePermanentDiagnosis(removeIds.ToArray());
                                                                    }
                                                                    permScheinDiagnosis = null;
                                                                }
                                                                if (permDiagnosis != null && permDiagnosis.PermanentDiagnosisId > 0)
                                                                {
                                                                    removeIds.Clear();
                                                                    removeIds.Add(permDiagnosis.PermanentDiagnosisId);
                                                                    diagService.DeletePermanentDiagnosis(removeIds.ToArray());
                                                                }
                                                            }
                                                            returnDiaCol.Add(permDiagnosis);
                                                        }

                                                    }

                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // If coding assistance returns true with no suggestions,
                                        // or returns false, the diagnosis goes on only when there
                                        // is a Schein; without one nothing reaches the saving
                                        // loop, and only SearchResultAccepted follows.
                                        if (schein != null)
                                            returnDiaCol.Add(permDiagnosis);
                                    }
                                }
                                else
                                {
                                    if (schein != null)
                                        returnDiaCol.Add(permDiagnosis);
                                }
                            }

                            // Keeps the entries saved above, because saveEntries is overwritten
                            // for every unsaved diagnosis in the loop, while diagnoses that
                            // already have an id reuse these.
                            PatientRecordEntry[] tmpEntries = saveEntries;
                            foreach (PermanentDiagnosis curDiagnosis in returnDiaCol)
                            {
                                // An id of 0 marks a diagnosis that is not saved yet, such as one
                                // from a suggestion; it is saved the same way as on the direct
                                // path above.
                                if (curDiagnosis.PermanentDiagnosisId == 0)
                                {
                                    using (IDiagnosesService diagnosesService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
                                    {
                                        curDiagnosis.CustomDiagnosis.CustomId = diagnosesService.SaveCustomDiagnosis(curDiagnosis.CustomDiagnosis.ConvertToCustomBase()).CustomId;
                                    }

                                    long diagId = 0;
                                    saveEntries = DiagnosesTools.SelectDiagnosisAsPermanent(curDiagnosis.CustomDiagnosis, curDiagnosis.FK3674, curDiagnosis.FK3675, curDiagnosis.FK3676, curDiagnosis.FK3677, date, patient.PatientID, DiagnosesTools.GetPermanentDiagnosisScheinSettings(), userId, subView, curDiagnosis.IsPermanentlyAccountable, out diagId, true);
                                    if ((saveEntries != null) && (saveEntries.Length > 0) && (saveEntries[0].EntryDetail != null))
                                    {
                                        curDiagnosis.PermanentDiagnosisId = diagId;
                                        patRecordService.UpdateElectronicHealthRecord(saveEntries[0]);
                                    }
                                    else
                                    {
                                        curDiagnosis.PermanentDiagnosisId = diagId;
                                    }
                                }
                                else
                                {
                                    saveEntries = tmpEntries;
                                }
                                PatientRecordEntry patientRecord = null;
                                // Contract checks use the first saved entry together with the code
                                // and sureness of permDiagnosis.
                                if (saveEntries != null && saveEntries.Length > 0)
                                {
                                    patientRecord = saveEntries[0];

                                    DiagnosesTools.DoContractDiagnosesChecksAfterSaving(schein, patient, permDiagnosis.CustomDiagnosis.Diagnosis, permDiagnosis.FK3674, date, true, patientRecord);
                                    if (schein is IvSchein)
                                    {
                                        using (IDiagnosesService diagnosesService = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosesService>())
                                        {

                                            foreach (PatientRecordEntry curEntry in saveEntries)
                                            {
                                                PatientRecordEntry saveEntry = curEntry;
                                                // On an IvSchein, entries of the user's selected
                                                // cost center are written to the health record.
                                                // Before that, the entry whose detail id equals the
                                                // permanent-Schein diagnosis id gets that detail,
                                                // its record text and date. It is then saved through
                                                // UpdatePermanentDiagnosis and
                                                // EditPermanentScheinDiagnosisAndPhrEntry, and the
                                                // result is what gets written.
                                                if (patRecordService != null && curEntry.CostCenterId == uService.GetSelectedCostCenter().ID)
                                                {
                                                    if (permScheinDiagnosis != null && curEntry.EntryDetail != null && curEntry.EntryDetail.IdDetail.Equals(permScheinDiagnosis.PermanentScheinDiagnosisId))
                                                    {
                                                        curEntry.EntryDetail = permScheinDiagnosis;
                                                        curEntry.DetailText = permScheinDiagnosis.ToPatientRecordString();
                                                        curEntry.TimeInserted = permScheinDiagnosis.Date;
                                                        diagnosesService.UpdatePermanentDiagnosis(permScheinDiagnosis.PermanentDiagnosis);
                                                        saveEntry = diagnosesService.EditPermanentScheinDiagnosisAndPhrEntry(curEntry);
                                                    }
                                                    patRecordService.UpdateElectronicHealthRecord(saveEntry);
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                            // Raises Assigned through the PermanentDiagnosis branch of
                            // SearchResultAccepted, with subView as sender, or with _Sender if an
                            // earlier AssignDiagnosis left it set.
                            SearchResultAccepted(subView, new SearchResultAcceptedEventArgs(permDiagnosis));

                        }

                        // Refresh catalog inputs in DiagnosesSearchWindow
                        SearchWindow.RefreshCatalogInputs(typeof(DiagnosesSearchWindow));
                        // Runs after every resolved permanent diagnosis, cancelled ones included,
                        // but not after a break.
                        ClearPhrStack();
                    }
                }
            }
        }

        /// <summary>
        /// Wird aufgerufen wenn ein Diagnosedialog aufgerufen wurde, der automatisch als abgerechnetes Feld
        /// geöffnet wurde (zum setzen eines Zertifikats oder ähnlichem). Wird eine Dauerdiagnose eingefüht bekam
        /// er evtl den falschen stack zugewisen dieser hätte durch das über dem Zertifikatfeld liegende Exceldocument.
        /// Daher *hack* hier. Breiche den am Start.
        /// </summary>
        internal static void ClearPhrStack()
        {
            IPatientRecordService prs = ServiceManager.GetService<IPatientRecordService>();
            // Only a CertificateEntry at the top of the active SubView's quick-input stack is
            // popped, and only one; any other top entry, or no entry, leaves the stack unchanged.
            if (prs.PeekQuickInputSystemEntryTypeToStack(LayoutManager.ActiveChildWindow.ActiveSubView).HasValue && prs.PeekQuickInputSystemEntryTypeToStack(LayoutManager.ActiveChildWindow.ActiveSubView).Value == SystemEntryType.CertificateEntry)
            {
                prs.PopQuickInputSystemEntryTypeToStack(LayoutManager.ActiveChildWindow.ActiveSubView);
            }
        }

        internal static void OpenDiagnosisSearch(string searchWord, DateTime date, SubView subView)
        {
            // One flyout per SubView under the key "DiaSearch". It is created docked left for the
            // current user, and SearchResultAccepted is subscribed only at creation, so reusing
            // the flyout never adds a second handler. Its Date is set on every call before the
            // search runs.
            DiagnosesSearchWindow diagnosisSerachWindow = (DiagnosesSearchWindow)SearchWindow.GetSearchWindowByKey("DiaSearch", subView);
            if (diagnosisSerachWindow == null)
            {
                subView.FlyoutLocation = DockLocation.Left;
                diagnosisSerachWindow = new DiagnosesSearchWindow {IsDiagnosis = true, UserId = World.Instance.CurrentUser.ID};
                diagnosisSerachWindow.SearchResultAccepted += new EventHandler<SearchResultAcceptedEventArgs>(SearchResultAccepted);
                SearchWindow.AddNewSearchWindowToSubView((SearchWindow)diagnosisSerachWindow, subView, "DiaSearch", SR.DiagnosesView_DiagnosisSearch, SR.DiagnosesView_DiagnosisSearch, SR.DiagnosesView_DiagnosisSearch, SR.DiagnosesView_DiagnosisSearch, true);
            }
            else
            {
                subView.ActivateFlyoutWindow("DiaSearch");
            }
            diagnosisSerachWindow.Date = date;
            diagnosisSerachWindow.ProcessSearch("catalogBasedSearch", "simpleSearchCatalog", searchWord);
        }

        /// <summary>
        /// Shortens a code for reopening the search. Codes that are not accountable, or that end in
        /// '-' and have at most five characters, give their first three characters, so "I25.-"
        /// gives "I25". In that case FK6001 must have at least three characters.
        /// </summary>
        internal static string GetDiagnosisSearchWord(Diagnosis diagnosis)
        {
            if (!diagnosis.AccountableDiagnosis
                 || diagnosis.FK6001.EndsWith("-") && !(diagnosis.FK6001.Length > 5))
            {
                // HACK: only return the diagnosis part e.g. I25.1- => I25
                return diagnosis.FK6001.Substring(0, 3);
            }

            // Accountable codes longer than five characters that end in '-' lose only the dash, so
            // an accountable "I25.1-" gives "I25.1". Any other accountable code is returned whole.
            if (diagnosis.FK6001.EndsWith("-"))
            {
                return diagnosis.FK6001.Substring(0, diagnosis.FK6001.Length - 1);
            }

            return diagnosis.FK6001;
        }
    }
}
