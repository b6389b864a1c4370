/*
 * Hooks a single print handler into the form runtime for a fixed set of form revisions and adjusts
 * each form's content just before it prints. On initialisation one plugin installer wrapping
 * OnFormularPrinting is cached for every key in the registration array. On each print event the
 * handler checks the form's name, and for some branches its ValidFrom too, then runs one block per
 * form. These blocks can clear diagnosis sureness, show a notice, book a service code under an
 * integrated care contract, merge diagnosis codes and texts into print lines, or block printing
 * when required entries are missing. DisablePages runs at the end of every print event and can
 * stop certain pages from printing.
 */
using Dsl = Dorrezo.Fxr.Extensibility.Dsl;
using System;
using System.Collections.Generic;
using System.Linq;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Extensibility;
using Dorrezo.Fxr.Extensibility.Dsl;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Core;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Common.Util;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using TextBox = Dorrezo.Fxr.Elements.TextBox;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
    /// <summary>
    /// Registers its printing plugin through OnInitialize and keeps no state between print events
    /// except the two key collections, which are built once per instance and only read.
    /// </summary>
    public class FormularPrintPluginSet : FormPluginSet
    {
        // Define the FormResolutionKeys
        private readonly FormResolutionKey[] _FormResolutionKeys = new FormResolutionKey[]
		{
			FormularDefinitions.Muster13Rev1,
			FormularDefinitions.Muster13Rev2,
			FormularDefinitions.Muster13Rev3,
			FormularDefinitions.Muster13Rev4,
            FormularDefinitions.Muster14Rev2,
            FormularDefinitions.Muster14Rev3,
            FormularDefinitions.Muster14Rev4,
			FormularDefinitions.Muster18Rev1,
            FormularDefinitions.Muster18Rev2,
            FormularDefinitions.Muster18Rev3,
            FormularDefinitions.Muster18Rev4,
			FormularDefinitions.Muster13PhHRev1,
			FormularDefinitions.Muster13PhHRev2,
			FormularDefinitions.Muster13PhHRev3,
			FormularDefinitions.Muster13PoHRev1,
			FormularDefinitions.Muster13PoHRev2,
			FormularDefinitions.Muster13PoHRev3,
			FormularDefinitions.Muster14HRev1,
            FormularDefinitions.Muster14HRev2,
            FormularDefinitions.Muster14HRev3,
			FormularDefinitions.Muster18HRev1,
			FormularDefinitions.Muster18HRev2,
			FormularDefinitions.Muster18HRev3,
			FormularDefinitions.Muster13Phys,
			FormularDefinitions.Muster13Podo,
			FormularDefinitions.Muster14Logo,
			FormularDefinitions.Muster18Ergo,
			FormularDefinitions.Muster61Rev2,
            FormularDefinitions.Muster61Rev3,
			FormularDefinitions.Muster52,
			FormularDefinitions.Muster52Rev1,
			FormularDefinitions.Muster52HzV,
            FormularDefinitions.Muster52HzVRev1,
            FormularDefinitions.BKK_VAG_FA_PT_BW_AusschreibeFormular_Rev2,
			FormularDefinitions.BKK_VAG_FA_PT_BW_AusschreibeFormular_Rev3,
			FormularDefinitions.BKK_VAG_FA_PT_BW_TE_Rev12,
			FormularDefinitions.BKK_VAG_FA_PT_BW_TE_Rev13,
			FormularDefinitions.BKK_VAG_FA_PT_BW_TE_Rev14,
			FormularDefinitions.DAK_FA_PT_BW_AusschreibeFormular,
			FormularDefinitions.DAK_FA_PT_BW_AusschreibeFormularRev1,
			FormularDefinitions.TK_FA_PT_BW_AusschreibeFormular,
            FormularDefinitions.Muster06Rev1
		};

        // Define the FormResolutionKeys of forms where the filter for diagnosisassureness is not needed, 
        // because there is not this field.
        private readonly List<FormResolutionKey> _FilterDiagnosticAssureness = new List<FormResolutionKey>()
		{
			FormularDefinitions.Muster13Rev2,
			FormularDefinitions.Muster13Rev3,
			FormularDefinitions.Muster13Rev4,
            FormularDefinitions.Muster14Rev3,
            FormularDefinitions.Muster14Rev4,
			FormularDefinitions.Muster18Rev1,
            FormularDefinitions.Muster18Rev2,
            FormularDefinitions.Muster18Rev3,
            FormularDefinitions.Muster18Rev4,
			FormularDefinitions.Muster13PhH,
			FormularDefinitions.Muster13PhHRev1,
			FormularDefinitions.Muster13PhHRev2,
			FormularDefinitions.Muster13PhHRev3,
			FormularDefinitions.Muster13PoH,
			FormularDefinitions.Muster13PoHRev1,
			FormularDefinitions.Muster13PoHRev2,
			FormularDefinitions.Muster13PoHRev3,
			FormularDefinitions.Muster14H,
            FormularDefinitions.Muster14HRev1,
            FormularDefinitions.Muster14HRev2,
            FormularDefinitions.Muster14HRev3,
			FormularDefinitions.Muster18H,
			FormularDefinitions.Muster18HRev1,
			FormularDefinitions.Muster18HRev2,
			FormularDefinitions.Muster18HRev3
		};
        


        /// <summary>
        /// Provides the extension points.
        /// </summary>
        protected override void OnInitialize(IFormFactoryService formService)
        {
            // Registration happens once, at initialisation, so every form key gets its plugin
            // before any print event can fire.
            RegisterPrintingPlugin(formService);
        }

        private void RegisterPrintingPlugin(IFormFactoryService formService)
        {
            // One installer is built and shared by all keys, so every registered form reaches the
            // same OnFormularPrinting handler.
            IPluginContextInstaller installer = Dsl.At.FormPrintingPluginPoint().Plugin(OnFormularPrinting);

            // Only the forms listed in the registration array get the handler; a form missing from
            // it never reaches any branch of OnFormularPrinting.
            foreach (FormResolutionKey resolutionKey in _FormResolutionKeys)
            {
                // Caching per key ties the installer to each form revision, because keys carry
                // both a unique name and a ValidFrom.
                formService.CachePlugin(resolutionKey, installer);
            }
        }

        //---------------------------------------------------------------------
        private void OnFormularPrinting(FormEventArgs args)
        {
            // Fause 9311: If print FA with diagnosis surness = E2 then the surness should be printed empty,
            // because this value is only internally and not for printing
            foreach (FormResolutionKey item in this._FilterDiagnosticAssureness)
            {
                // A form counts as a match only if its name and its ValidFrom both equal the
                // key's, so only that exact revision has its fields cleared.
                if (item.UniqueName.Equals(args.Form.UniqueName))
                {
                    if (item.ValidFrom.Equals(args.Form.ValidFrom))
                    {
                        // Surness and SideLocalization should be cleared
                        DiagnosesSelector diaSelector = FindByIdAndCast<DiagnosesSelector>(args, "diagnoseICD");
                        // HasSelectedDiagnosis is checked so that a form with no diagnosis picked
                        // is left alone rather than failing on SelectedDiagnosis.
                        if (diaSelector != null && diaSelector.HasSelectedDiagnosis)
                        {
                            // Blanking sureness and side localisation changes the selected
                            // diagnosis object itself, so the value stays cleared after printing,
                            // not only on paper.
                            diaSelector.SelectedDiagnosis.DiagnosisSureness = "";
                            diaSelector.SelectedDiagnosis.SideLocalization = "";
                        }
                    }
                }
            }
            // Finde die Studie des Versicherten für MedPersA. Dadurch sind Informationen über die Studie und
            // den Leistungserbringer vorhanden
            if (args.Form.UniqueName.Equals(FormularDefinitions.Muster52HzVRev1.UniqueName))
            {
                // The cast gives null for any Schein that is not an IvSchein, and then the notice
                // below is skipped.
                IvSchein schein = args.BindingContext.Get<Schein>() as IvSchein; // Dein aktuelles Schein
                if (schein != null && schein.PatientParticipation != null)
                {
                    // The contract is looked up by the participation's identifying contract name;
                    // an unknown name returns null, which the check below handles.
                    IntegratedCareContract iCC = World.Instance.IntegratedCareContracts.getIntegratedCareContract(schein.PatientParticipation.IdentifyingContractName);
                    CostCenterBase actualCostCenter = args.BindingContext.Get<CostCenterBase>();
                    // The notice appears only when the current cost centre has the software
                    // function with the literal identifier passed here under this contract.
                    if (actualCostCenter != null && iCC != null && iCC.hasSoftwareFunction(actualCostCenter, "FORM1413"))
                    {
                        // This branch only shows an information dialog; unlike the mandatory check
                        // further down, it does not mark the instance to skip printing.
                        MessageDialog.ShowInformation(SR.AUFBPluginSet_FORM1413);  // Hinweis anzeigen, dass keine Bearbeitung / Drucken möglich ist
                    }
                }
            }

            // Compared by name only, with no ValidFrom check, so any revision sharing one of these
            // three names takes this branch.
            if (args.Form.UniqueName.Equals(FormularDefinitions.BKK_VAG_FA_PT_BW_AusschreibeFormular_Rev3.UniqueName) ||
                args.Form.UniqueName.Equals(FormularDefinitions.DAK_FA_PT_BW_AusschreibeFormular.UniqueName) ||
                args.Form.UniqueName.Equals(FormularDefinitions.TK_FA_PT_BW_AusschreibeFormular.UniqueName))
            {
                // All three objects come from the form's binding context; if any is missing, the
                // whole booking step is skipped silently.
                IUserManagementService userService = args.BindingContext.Get<IUserManagementService>();
                Patient patient = args.BindingContext.Get<Patient>();
                CostCenterBase costCenter = args.BindingContext.Get<CostCenterBase>();
                if (userService != null && patient != null && costCenter != null) // Wenn wir über die richtigen Daten verfügen, hier geht es zu!
                {
                    string ik = string.Empty;
                    if (patient != null)
                    {
                        // The insurance card data is loaded on demand when absent, so that its IK
                        // can be read just after.
                        if (patient.KVK == null)
                            patient.GetKvk();
                        // The IK taken here is later used to find the main health insurer entry
                        // within the contract.
                        ik = patient.KVK.IK;
                    }

                    // Für die vorhandenen gültigen Teilnahmen prüffen, ob es eine MEDI FA PT BW Teilnahme gibt
                    List<PatientParticipation> partics = new List<PatientParticipation>();
                    // Only participations active for the current cost centre are checked; copying
                    // them into a local list keeps the loop on a fixed snapshot.
                    partics.AddRange(patient.GetActiveParticipations(costCenter.ID));
                    foreach (PatientParticipation par in partics)
                    {                        
                        // Each participation's contract is looked up separately; a booking happens
                        // for every active participation whose contract has the matching
                        // identifying name.
                        IntegratedCareContract iCC = World.Instance.IntegratedCareContracts.getIntegratedCareContract(par.IdentifyingContractName);
                        if (iCC != null && iCC.IdentifyingName.Equals("MEDI_FA_PT_BW"))
                        {
                            // Pairs the contract with the cost centre and the patient's IK; a null
                            // result means no insurer entry exists and nothing is booked.
                            MainHealthInsurance mhi = iCC.GetMainHealthIkWithGroup(costCenter, ik);
                            if (mhi != null)
                            {
                                // HasIkGroup for today is checked before IkGroups[0] is read, so
                                // the first group is only examined when a current group exists.
                                if (mhi.HasIkGroup(DateTime.Today))
                                {
                                    // Only the first IK group's Id is compared, against the four
                                    // literal values listed; any other Id skips the booking.
                                    if (mhi.IkGroups[0].IKGroup.Id.Equals(17) || mhi.IkGroups[0].IKGroup.Id.Equals(18) || mhi.IkGroups[0].IKGroup.Id.Equals(19) || mhi.IkGroups[0].IKGroup.Id.Equals(67))
                                        AddCypher(args, iCC);
                                }
                            }
                        }
                    }
                }
            }
            if(args.Form.UniqueName.Equals(FormularDefinitions.Muster06Rev1.UniqueName)){
                // The first print line is used as a gate: if the form has no field with this id,
                // the whole diagnosis merge is skipped.
                TextBox label = FindByIdAndCast<TextBox>(args, "diagnosePrint1");
                if(label != null){
                    string codes = string.Empty;
                    IDiagnosisService _DiagnosisService = ServiceManager.GetService<IDiagnosisService>();
                    string diagnosisList;
                    // DiagnosisCodes
                    diagnosisList = this.GetCodeFromDiagnosis(args, "diagnose1");
                    codes = AddText(codes, diagnosisList);
                    diagnosisList = this.GetCodeFromDiagnosis(args, "diagnose3");                    
                    codes = AddText(codes, diagnosisList);
                    diagnosisList = this.GetCodeFromDiagnosis(args, "diagnose5");                    
                    codes = AddText(codes, diagnosisList);

                    // DiagnosisText
                    string diagnosisText = string.Empty;
                    // Each text slot prefers the free-text box (2, 4, 6) and falls back to the
                    // text of the selector before it (1, 3, 5) only when the box is empty.
                    diagnosisList = this.GetTextFromDiagnosisText(args, "diagnose2");
                    if (string.IsNullOrEmpty(diagnosisList))
                    {
                        diagnosisList = this.GetTextFromDiagnosis(args, "diagnose1");
                    }
                    diagnosisText = AddText(diagnosisText, diagnosisList);

                    diagnosisList = this.GetTextFromDiagnosisText(args, "diagnose4");
                    if (string.IsNullOrEmpty(diagnosisList))
                    {
                        diagnosisList = this.GetTextFromDiagnosis(args, "diagnose3");
                    }
                    diagnosisText = AddText(diagnosisText, diagnosisList);

                    diagnosisList = this.GetTextFromDiagnosisText(args, "diagnose6");
                    if (string.IsNullOrEmpty(diagnosisList))
                    {
                        diagnosisList = this.GetTextFromDiagnosis(args, "diagnose5");
                    }
                    diagnosisText = AddText(diagnosisText, diagnosisList);

                    // Zusammenfügen
                    string text = codes;
                    // The separator is added only when both parts have content; for example, codes
                    // "A, B" and text "x" give "A, B, x", while no codes give just "x".
                    if (!string.IsNullOrEmpty(diagnosisText) && !string.IsNullOrEmpty(text)) { text += ", "; }
                    text += diagnosisText;

                    // Label füllen
                    
                    List<string> splittedtext = HyphenateString.Execute(text.Trim(), false, label.MaxChars, 1);
                    // The list is padded to three entries so diagnosePrint1 to 3 are always
                    // written, clearing any leftovers; for example, one line gains two empty
                    // strings.
                    switch (splittedtext.Count)
                    {
                        case 0: splittedtext.Add(string.Empty); splittedtext.Add(string.Empty); splittedtext.Add(string.Empty); 
                            break;
                        case 1: splittedtext.Add(string.Empty); splittedtext.Add(string.Empty);
                            break;
                        case 2: splittedtext.Add(string.Empty);
                            break;
                    }
                    
                    // A result with more than three lines is not cut, so the loop goes on to look
                    // for diagnosePrint4 and higher, and fields that do not exist are skipped.
                    if (splittedtext != null && splittedtext.Count > 0)
                    {
                        int index = 1;
                        foreach (string item in splittedtext)
                        {
                            // Field ids are 1-based and follow the order of the lines, so line n
                            // goes into diagnosePrintn.
                            TextBox fill = FindByIdAndCast<TextBox>(args, "diagnosePrint" + index.ToString());
                            if (fill != null)
                            {
                                fill.Text = item;
                                // Each found field is made visible as well as filled, even when
                                // its text is an empty padding line.
                                fill.Visible = true;
                            }
                            index++;
                        }
                    }
                }
            }
            // Since && binds tighter than ||, each form name is paired with its own rule that
            // today is on or after that definition's ValidFrom.
            if (args.Form.UniqueName.Equals(FormularDefinitions.BKK_VAG_FA_PT_BW_TE_Rev6.UniqueName) && DateTime.Today >= FormularDefinitions.BKK_VAG_FA_PT_BW_TE_Rev6.ValidFrom ||
                args.Form.UniqueName.Equals(FormularDefinitions.BKK_GWQ_FA_PT_BW_TE_Rev2.UniqueName) && DateTime.Today >= FormularDefinitions.BKK_GWQ_FA_PT_BW_TE_Rev2.ValidFrom)
            {
                // The mandatory check runs only for new form instances; reprinting an existing
                // instance skips it.
                if (args.IsNew)
                { // Fill for BKK VAG TE form, only with cypher
                    bool mandatoryFail = false;
                    // Both values come from the same selector, and an empty ICD code makes the
                    // sureness check unnecessary.
                    string code1 = GetIcdCodeFromDiagnosis(args, "dsDiagnose1");
                    string sureness1 = GetDiagnosticSurenesseFromDiagnosis(args, "dsDiagnose1");
                    if (string.IsNullOrEmpty(code1))
                    {// Not given
                        mandatoryFail = true;
                    }
                    else if(!string.IsNullOrEmpty(code1) && string.IsNullOrEmpty(sureness1))
                    {// Sureness of diagnosis not given
                        mandatoryFail = true;
                    }
                    if (!mandatoryFail)
                    {// Check if not radio button is given
                        // Reading stops at the first selected button, so choosing any one of rb01
                        // to rb05 passes the check.
                        bool check = GetValueOfRadioButton(args, "rb01");
                        if (!check)
                            check = GetValueOfRadioButton(args, "rb02");
                        if (!check)
                            check = GetValueOfRadioButton(args, "rb03");
                        if (!check)
                            check = GetValueOfRadioButton(args, "rb04");
                        if (!check)
                            check = GetValueOfRadioButton(args, "rb05");
                        if (!check)
                            mandatoryFail = true;
                    }
                    if (mandatoryFail)
                    {
                        MessageDialog.ShowInformation("Bitte fügen Sie vor dem Versand der Versichertenteilnahmeerklärung das Therapieverfahren, die Diagnose(n) und die Diagnosesicherheit hinzu");
                        // Printing is not cancelled outright; the tracked instance is flagged to
                        // be saved but not printed.
                        CancelPrintOfActualForm(args);
                    }
                }
            }
            // Page suppression runs on every print event for every registered form, after all the
            // form-specific blocks above.
            DisablePages(args);
        }

        /// <summary>
        /// Joins non-empty parts with ", ": AddText("", "A") gives "A", AddText("A", "B") gives "A,
        /// B", and an empty or null add returns text unchanged.
        /// </summary>
        private string AddText(string text, string add)
        {
            if (!string.IsNullOrEmpty(add))
            {
                if (!string.IsNullOrEmpty(text))
                { text += ", "; }
                text += add;
            }
            return text;
        }

        /// <summary>
        /// Returns the box's text as it stands, or an empty string when the field is missing or has
        /// no text.
        /// </summary>
        private string GetTextFromDiagnosisText(FormEventArgs args, string id)
        {
            string code = string.Empty;
            TextBox box = FindByIdAndCast<TextBox>(args, id);
            if(box != null && !string.IsNullOrEmpty(box.Text))
            {
                code = box.Text;
            }
            return code;
        }

        /// <summary>
        /// Turns off ShowDiagnosisText while Display is read so that only the code part is taken,
        /// then restores the previous flag so the form shows as before.
        /// </summary>
        private string GetCodeFromDiagnosis(FormEventArgs args, string id)
        {
            string code = string.Empty;
            DiagnosesSelector sel = FindByIdAndCast<DiagnosesSelector>(args, id);
            if (sel != null && sel.SelectedDiagnosis != null)
            {
                bool show = sel.SelectedDiagnosis.ShowDiagnosisText;
                sel.SelectedDiagnosis.ShowDiagnosisText = false;
                code = sel.SelectedDiagnosis.Display;
                sel.SelectedDiagnosis.ShowDiagnosisText = show;
            }
            return code;
        }

        /// <summary>
        /// Reads IcdCode with the same toggle-and-restore of ShowDiagnosisText as
        /// GetCodeFromDiagnosis, and returns an empty string when no diagnosis is selected.
        /// </summary>
        private string GetIcdCodeFromDiagnosis(FormEventArgs args, string id)
        {
            string code = string.Empty;
            DiagnosesSelector sel = FindByIdAndCast<DiagnosesSelector>(args, id);
            if (sel != null && sel.SelectedDiagnosis != null)
            {
                bool show = sel.SelectedDiagnosis.ShowDiagnosisText;
                sel.SelectedDiagnosis.ShowDiagnosisText = false;
                code = sel.SelectedDiagnosis.IcdCode;
                sel.SelectedDiagnosis.ShowDiagnosisText = show;
            }
            return code;
        }

        /// <summary>
        /// Gives an empty string both when no diagnosis is selected and when the sureness is blank,
        /// and the mandatory check treats both as missing.
        /// </summary>
        private string GetDiagnosticSurenesseFromDiagnosis(FormEventArgs args, string id)
        {
            string sureness = string.Empty;
            DiagnosesSelector sel = FindByIdAndCast<DiagnosesSelector>(args, id);
            if (sel != null && sel.SelectedDiagnosis != null)
            {
                bool show = sel.SelectedDiagnosis.ShowDiagnosisText;
                sel.SelectedDiagnosis.ShowDiagnosisText = false;
                sureness = sel.SelectedDiagnosis.DiagnosisSureness;
                sel.SelectedDiagnosis.ShowDiagnosisText = show;
            }
            return sureness;
        }

        /// <summary>
        /// Reads DiagnosisText directly, with no display toggling, and falls back to an empty
        /// string when the selector or diagnosis is missing.
        /// </summary>
        private string GetTextFromDiagnosis(FormEventArgs args, string id)
        {
            string text = string.Empty;
            DiagnosesSelector sel = FindByIdAndCast<DiagnosesSelector>(args, id);
            if (sel != null && sel.SelectedDiagnosis != null)
            {
                text = sel.SelectedDiagnosis.DiagnosisText;
            }
            return text;
        }



        /// <summary>
        /// Erzeugt eine Zifferabgabe abhängig von den hinterlegten GKV-Ziffer-Zuordnungen.
        /// </summary>
        /// <param name="formargs"></param>
        /// <param name="iCC"></param>
        private void AddCypher(FormEventArgs formargs, IntegratedCareContract iCC)
        {
            // Stays null unless the search returns at least one code; a null value means nothing
            // is booked and no dialog appears.
            Leistungsziffer cypher = null;
            if (iCC != null && formargs != null)
            {
                // All four services and entities are read from the form's binding context, the
                // same source the calling branch used.
                IHausarztPlusService hausarztService = formargs.BindingContext.Get<IHausarztPlusService>();
                IUserManagementService userService = formargs.BindingContext.Get<IUserManagementService>();
                CareProvider careProvider = formargs.BindingContext.Get<CareProvider>();
                CostCenterBase costCenter = formargs.BindingContext.Get<CostCenterBase>();

                IvSchein schein = formargs.BindingContext.Get<Schein>() as IvSchein;
                if (schein == null || schein.PatientParticipation == null)
                    return;
                // The caller passes no Schein; without a current IvSchein that has a
                // participation nothing is booked.
                CareProviderParticipation cP = CareProvider.getCareProviderParticipation(schein.PatientParticipation.CareProviderParticipationID);

                // Der Leistungserbringer hat das Formular gewählt, die Ziffer dazu wird von der IV-Vertrag gesucht
                CypherRequest cyReq = new CypherRequest();
                cyReq.CostCenterId = costCenter.ID;
                cyReq.CareProviderId = careProvider.ID;
                cyReq.Date = DateTime.Today;
                // ExactSearch, the PR cypher type and the literal search term narrow the request
                // to one specific code under this contract.
                cyReq.ExactSearch = true;
                cyReq.FeeAnnexIdentifyingName = cP != null ? cP.FeeAnnexIdentifyingName : string.Empty;
                cyReq.IdentifyingName = iCC.IdentifyingName;
                cyReq.CypherType = CypherType.PR; // Begrenzung auf die strukturierte Vergütung
                cyReq.SearchFor = "PTZ5";

                //Liste mit den zur Suchzifferenden Ziffern
                List<Leistungsziffer> cyphers = hausarztService.GetCyphers(cyReq);

                if (cyphers != null && cyphers.Count > 0)
                {
                    // Only the first match is used; any further matches are ignored.
                    cypher = cyphers[0]; // Warum andere gewählt? Es sollte keine weitere Ziffer in einer anderen Versorgungsart vorhanden sein
                }

                // Wenn es unter den hinterlegten IV-Ziffern eine passende gibt, dann diese anlegen
                if (cypher != null)
                {
                    // The service is booked on the current Schein with the current time, before
                    // the user is asked anything, so answering No still keeps the booking.
                    ServiceManager.GetService<ILeistungsvergabeService>().CreatePhrLeistungForHaev(cypher, schein, DateTime.Now);
                    // Button2 is the default, so pressing Enter answers No and leaves the
                    // participation running.
                    if (MessageDialog.YesNo(null, "Möchten Sie die Vertragsbeteiligung des Patienten zum heutigen Datum beenden?", MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // The end date is set to now on the participation object and then saved
                        // through the service; without the update call the change would not be
                        // stored.
                        schein.PatientParticipation.ParticipationUntil = DateTime.Now;
                        hausarztService.UpdatePatientParticipation(schein.PatientParticipation);
                    }
                }
            }
        }

        private void DisablePages(FormEventArgs args)
        {
            // Both name and ValidFrom must match one of the two revisions, so other revisions with
            // the same name are printed in full.
            if ((FormularDefinitions.Muster61Rev2.UniqueName.Equals(args.Form.UniqueName)
                            && FormularDefinitions.Muster61Rev2.ValidFrom.Equals(args.Form.ValidFrom))
                            || (FormularDefinitions.Muster61Rev3.UniqueName.Equals(args.Form.UniqueName)
                            && FormularDefinitions.Muster61Rev3.ValidFrom.Equals(args.Form.ValidFrom)))
            {
                // Either of the first two radio buttons being selected is enough to suppress the
                // pages.
                if (GetValueOfRadioButton(args, "rb01")
                    || GetValueOfRadioButton(args, "rb02"))
                {
                    // Covers untitledPage3 to untitledPage7, five pages; pages 1 and 2 always
                    // print.
                    for (int index = 3; index < 8; index++)
                    {
                        // Components that are missing or are not a Part are skipped, so a revision
                        // with fewer pages does not fail.
                        Component part = args.FindById("untitledPage" + index);
                        if (part != null && part is Part)
                        {
                            Part p = part as Part;
                            if (p != null)
                            {
                                // PrintIt only affects output; the page and its content stay part
                                // of the form.
                                p.PrintIt = false;
                            }
                        }
                    }
                }
            }
        }

        private void CancelPrintOfActualForm(FormEventArgs args)
        {
            // The instance must still be tracked and alive; otherwise nothing is flagged and
            // printing goes ahead.
            if (IsTrackedInstanceAlive(args.InstanceId))
            {
                // PreventFromPrintButSave lets the entered data be saved while the print itself is
                // left out.
                FindTrackedInstance(args.InstanceId).PreventFromPrintButSave = true;
            }
        }
    }
}
