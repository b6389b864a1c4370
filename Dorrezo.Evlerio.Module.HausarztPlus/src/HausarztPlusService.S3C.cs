/*
 * Builds S3C check requests for a patient, stores S3C option flags per user, shows S3C results and
 * printable HausarztPlus PDFs, and switches HausarztPlus toolbar buttons on or off. A request is
 * filled only when the patient has an active MedicalCare participation and a matching S3C contract
 * and care provider group exist. Results are split by their texts. Modal or contract-ending texts
 * go into one InformationCodingDialog. Other texts become status information entries, and clicking
 * one raises an event whose handler removes the entry and passes the stored results back through
 * the same display method. Button states come from the software functions of the integrated care
 * contracts that apply today.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Beo.ContractManagement;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Information;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Module.ContractManagement;
using Dorrezo.Evlerio.Module.HausarztPlus.Accounting;
using Dorrezo.Evlerio.Module.HausarztPlus.Controls;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.S3C;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;

namespace Dorrezo.Evlerio.Module.HausarztPlus
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    public partial class HausarztPlusService : ContractManagementService, IHausarztPlusService, IPrintClientService
    {
        #region Methods

        /// <summary>
        /// Returns null unless every lookup in the chain succeeds: participation, contract, care
        /// provider group. Diagnoses and cyphers are filled only when the matching FillDiagnoses or
        /// FillCyphers flag is set, so otherwise Diagnoses and Cyphers are left as the new
        /// S3CRequest sets them.
        /// </summary>
        public S3CRequest PreFillS3CRequestObject(Patient patient, S3CPrefillParameters parameters)
        {
            // default
            S3CRequest returnValue = null;

            // cost center
            CostCenter costCenter = CostCenter.FindByID(parameters.CostCenterId);

            // care provider
            CareProvider careProvider = CareProvider.FindByID(parameters.CareProviderId);

            // participations
            List<PatientParticipation> participations = patient.GetActiveParticipations(costCenter.ID);

            // A null participation list ends the method with the null default.
            if (participations != null)
            {
                if (participations.Exists(p => p.TypeOfParticipation == ParticipationType.MedicalCare))
                {
                    // Exists has already shown there is a match, so Find returns the first
                    // MedicalCare participation. Any further MedicalCare participations are
                    // ignored.
                    PatientParticipation participation = participations.Find(p => p.TypeOfParticipation == ParticipationType.MedicalCare);

                    // is participation a continuation contract participation ??
                    if ((participation != null) && (careProvider != null) && (costCenter != null))
                    {
                        // contract
                        S3CDataContainer s3CDataContainer = null;
                        // With a Function given, the contract lookup also filters by care provider
                        // and function. Without one, it uses only the cost center, the
                        // participation's contract name and the date, and the care provider plays
                        // no part in choosing the contract.
                        if (!string.IsNullOrEmpty(parameters.Function))
                        {
                            s3CDataContainer = World.Instance.S3CContracts.GetContractWithFunction(costCenter.ID, careProvider.ID, participation.IdentifyingContractName, parameters.Function, parameters.Date);
                        }
                        else
                        {
                            s3CDataContainer = World.Instance.S3CContracts.GetContract(costCenter.ID, participation.IdentifyingContractName, parameters.Date);
                        }

                        // No contract for the date means no request, and the method returns null.
                        if (s3CDataContainer != null)
                        {
                            // get care provider group
                            List<CareProviderParticipation> cp = CareProvider.getCareProviderParticipations(s3CDataContainer.ContractNumber, costCenter.ID, parameters.Date);
                            // Only MedicalCare care provider participations stay. The first one
                            // left supplies the Group further down.
                            cp.RemoveAll(p => p.TypeOfParticipation != ParticipationType.MedicalCare);

                            // If no MedicalCare care provider participation remains, no request is
                            // built and null is returned.
                            if ((cp != null) && (cp.Count > 0))
                            {
                                // s3c request
                                returnValue = new S3CRequest();

                                // s3c context
                                returnValue.Context = parameters.Context;

                                // s3c contract
                                returnValue.Contract = s3CDataContainer;

                                // s3c care provider
                                returnValue.CareProvider = new S3CCareProvider
                                                           {
                                                               ID = careProvider.ID.ToString(),
                                                               BSNR = costCenter.BSNR,
                                                               LANR = new List<string>(careProvider.CareProviderNumbers.Items),
                                                           };

                                // s3c care provider group
                                returnValue.Group = cp[0].Group;

                                // s3c date
                                returnValue.Date = parameters.Date;

                                // s3c patient
                                returnValue.Patient = new S3CPatient
                                                      {
                                                          BirthDate = patient.BirthDayAsDateTime.Value,
                                                          ContractStart = participation.ParticipationFrom.Value,
                                                          ID = patient.PatientID.ToString(),
                                                          Name = patient.TitleFullName,
                                                      };
                                // Maps the patient gender to the S3C code. No gives u, Female
                                // gives f, Male gives m, divers gives d, and both no_information
                                // and any value not listed give x.
                                switch (patient.Gender)
                                {
                                    case GenderDef.No://kein prüfen
                                        returnValue.Patient.Gender = S3CGender.u;
                                        break;
                                    case GenderDef.Female://weiblich
                                        returnValue.Patient.Gender = S3CGender.f;
                                        break;
                                    case GenderDef.Male://male
                                        returnValue.Patient.Gender = S3CGender.m;
                                        break;
                                    case GenderDef.no_information://kein prüfen
                                        returnValue.Patient.Gender = S3CGender.x;
                                        break;
                                    case GenderDef.divers://divers
                                        returnValue.Patient.Gender = S3CGender.d;
                                        break;
                                    default://nicht angegeben
                                        returnValue.Patient.Gender = S3CGender.x;
                                        break;
                                }


                                // s3c diangnosies
                                if (parameters.FillDiagnoses)
                                {
                                    // list
                                    List<S3CDiagnosis> s3CDiagnosis = new List<S3CDiagnosis>();

                                    // get service
                                    Services.Legacy.Contract.Diagnoses.IDiagnosesService dService = Dorrezo.Common.Services.ServiceManager.GetService<Services.Legacy.Contract.Diagnoses.IDiagnosesService>();

                                    // collect scheindiagnoses
                                    ScheinDiagnosis[] scheinDiagnoses = dService.GetAllDiagnosisOfPatient(patient.PatientID);
                                    // Schein diagnoses come first in the list. Each takes its
                                    // Permanent flag from the source, and its two texts are the
                                    // display texts of FK6003 and FK6004.
                                    if (scheinDiagnoses != null)
                                    {
                                        // The detail ID, converted to a string, identifies each
                                        // schein diagnosis in the request.
                                        foreach (ScheinDiagnosis scheinDiagnosis in scheinDiagnoses)
                                        {
                                            // s3c object
                                            S3CDiagnosis d = new S3CDiagnosis(scheinDiagnosis.IdDetail.ToString(), scheinDiagnosis.Date.Value, scheinDiagnosis.CustomDiagnosis.Diagnosis.FK6001, ContainerTools.GetDisplayText(scheinDiagnosis.FK6003), ContainerTools.GetDisplayText(scheinDiagnosis.FK6004), scheinDiagnosis.Permanent);

                                            // add
                                            s3CDiagnosis.Add(d);
                                        }
                                    }

                                    // collect permanent diagnoses
                                    PermanentDiagnosis[] permanentDiagnoses = dService.GetPermanentDiagnosisByPatient(patient.PatientID);
                                    // Permanent diagnoses are appended after the schein diagnoses.
                                    // Their flag is always true, and their texts come from FK3674
                                    // and FK3675 instead.
                                    if (permanentDiagnoses != null)
                                    {
                                        // The S3C identifier here is the PermanentDiagnosisId, a
                                        // different ID space from the schein IdDetail values
                                        // above.
                                        foreach (PermanentDiagnosis permanentDiagnosis in permanentDiagnoses)
                                        {
                                            // s3c object
                                            S3CDiagnosis d = new S3CDiagnosis(permanentDiagnosis.PermanentDiagnosisId.ToString(), permanentDiagnosis.Date.Value, permanentDiagnosis.CustomDiagnosis.Diagnosis.FK6001, ContainerTools.GetDisplayText(permanentDiagnosis.FK3674), ContainerTools.GetDisplayText(permanentDiagnosis.FK3675), true);

                                            // add
                                            s3CDiagnosis.Add(d);
                                        }
                                    }

                                    // add collection
                                    returnValue.Diagnoses = s3CDiagnosis;
                                }

                                // s3c cyphers
                                if (parameters.FillCyphers)
                                {
                                    // list
                                    List<S3CCypher> s3CCypher = new List<S3CCypher>();

                                    // get leistung service
                                    using (Services.Legacy.Contract.Leistungsvergabe.ILeistungService lService = Dorrezo.Common.Services.ServiceManager.GetService<Services.Legacy.Contract.Leistungsvergabe.ILeistungService>())
                                    {
                                        // The using block disposes the service as soon as the
                                        // cyphers have been read.
                                        Beo.Leistungsvergabe.Leistung[] cyphers = lService.GetLeistungByPatientId(patient.PatientID);
                                        // A null or empty result still leaves an empty list, so
                                        // Cyphers becomes an empty list, not null, whenever
                                        // FillCyphers is set.
                                        if ((cyphers != null) && (cyphers.Length > 0))
                                        {
                                            foreach (Beo.Leistungsvergabe.Leistung leistung in cyphers)
                                            {
                                                // Each service entry becomes one cypher: its ID as a
                                                // string, its date and its FK5001 code.
                                                S3CCypher s3C = new S3CCypher(leistung.LeistungId.ToString(), leistung.Date, leistung.FK5001);
                                                s3CCypher.Add(s3C);
                                            }
                                        }
                                    }

                                    // add collection
                                    returnValue.Cyphers = s3CCypher;
                                }
                            }
                        }
                    }
                }
            }

            // Null here means one of the conditions above failed. A non-null value has contract,
            // care provider, group, date, patient and gender set.
            return returnValue;
        }

        /// <summary>
        /// Reads both flags from the user's /System/S3C/Options/ container. A missing key reads as
        /// true, so a user who never saved options gets both checks on.
        /// </summary>
        public S3COptions GetS3COptions(long userId)
        {
            // default
            S3COptions returnValue = new S3COptions();

            // property container
            IPropertyContainer properties = AppRuntime.PropertyService.GetPropertyContainer(userId, UncPathHelper.BuildDbsUncPath(@"/System/S3C/Options/"), false);

            // With no container, the returned object keeps whatever values the S3COptions
            // constructor gives it.
            if (properties != null)
            {
                returnValue.ColorCheck = properties.GetBoolean("ColorCheck", true);
                returnValue.AutIdem = properties.GetBoolean("AutIdem", true);
            }

            return returnValue;
        }

        /// <summary>
        /// Writes both flags to the same per-user container that GetS3COptions reads. If that
        /// container is not found, nothing is written and no error is raised.
        /// </summary>
        public void SetS3COptions(S3COptions opt, long userId)
        {
            // property container
            IPropertyContainer properties = AppRuntime.PropertyService.GetPropertyContainer(userId, UncPathHelper.BuildDbsUncPath(@"/System/S3C/Options/"), false);

            if (properties != null)
            {
                properties.SetBoolean("ColorCheck", opt.ColorCheck);
                properties.SetBoolean("AutIdem", opt.AutIdem);
                // The Set calls change only the container in memory. SaveProperties is what
                // persists them.
                AppRuntime.PropertyService.SaveProperties(properties);
            }
        }

        /// <summary>
        /// Walks the results in SortedByPriority order. A result with any modal or ContractEnding
        /// text adds entries to a single shared dialog. A result without such texts is turned into
        /// a status information entry for the current patient. The dialog opens once, at the end,
        /// and only if at least one result contributed to it.
        /// </summary>
        public void ShowInformationCodingResult(S3CResults results)
        {
            // dialog data
            InformationCodingDialogData dialogData = null;
            // Collects the priority numbers of the displayed results, separated by commas. For
            // example, displayed priorities 3 and 5 give "3,5", which later becomes the title
            // suffix " (3,5)".
            string numbers = string.Empty;

            // Null results, or an empty Results list, skip everything, including the clearing of
            // status information below, so no dialog opens.
            if ((results != null) && (results.Results.Count > 0))
            {
                int highestPrio = -1;
                IUIService uiService = ServiceManager.GetService<IUIService>();
                IPatientRecordService phrService = ServiceManager.GetService<IPatientRecordService>();
                // Runs once per call, before any status information is added for these results.
                uiService.ClearStatusInformation();

                // texts
                foreach (S3CResult result in results.SortedByPriority)
                {
                    // entries
                    if (result.HasTexts)
                    {
                        // Decides between dialog and status bar. One modal or ContractEnding text
                        // is enough to send the whole result down the dialog branch.
                        if (result.Texts.Exists(p => (p.KindOfInfo == S3CKindOfInfo.ContractEnding) || p.Modal))
                        {
                            bool isDisplayed = true;
                            // F-BQ-23 controls whether texts with [L]...[/L] markers become link
                            // entries further down instead of plain text.
                            bool isHupUser = result.Contract.HasFunction("F-BQ-23", DateTime.Today);

                            // Rule throttling only applies when the contract has F-BQ-13 today.
                            // Without it, every dialog result is shown.
                            if ((result.Contract != null) && result.Contract.HasFunction("F-BQ-13", DateTime.Today))
                            {
                                if (result.HasTimeRange || result.HasInterval)
                                {
                                    // Each rule ID has its own per-user container, with separate
                                    // paths for time-range rules and interval rules. A rule
                                    // therefore keeps its own last-shown date and counter.
                                    IPropertyContainer properties = null;
                                    if (result.HasTimeRange)
                                    {
                                        properties = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(string.Format(@"/S3C/RuleTimeRange/{0}/", result.RuleID)), false);
                                    }
                                    else if (result.HasInterval)
                                    {
                                        properties = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID, UncPathHelper.BuildDbsUncPath(string.Format(@"/S3C/RuleInterval/{0}/", result.RuleID)), false);
                                    }

                                    if (properties == null)
                                    {
                                        // A missing container raises here, outside the try below,
                                        // so the exception leaves ShowInformationCodingResult.
                                        throw new ArgumentNullException("property container");
                                    }

                                    DateTime lastInfo = DateTime.MinValue;
                                    // A missing or unparsable LastInfo leaves lastInfo at
                                    // DateTime.MinValue, which the condition below treats as never
                                    // shown.
                                    DateTime.TryParse(properties.GetString("LastInfo", ""), out lastInfo);
                                    int infoCount = properties.GetInt32("Count", 0);

                                    // Any exception inside is swallowed. isDisplayed keeps the
                                    // value it had when the exception was thrown, which is true
                                    // unless one of the else branches already ran, so the rule is
                                    // shown.
                                    try
                                    {
                                        // Every DateTime is at least DateTime.MinValue, so the
                                        // test reduces to three cases. A time-range rule passes
                                        // when lastInfo and today both lie in its range. Any rule
                                        // never shown before passes when today is in its range. An
                                        // interval rule passes when it was never shown, or when
                                        // IsDateInTimeRange(lastInfo, today) holds.
                                        if ((result.HasTimeRange && (lastInfo >= DateTime.MinValue) && result.IsDateInTimeRange(lastInfo) && result.IsDateInTimeRange(DateTime.Today)) || ((lastInfo == DateTime.MinValue) && result.IsDateInTimeRange(DateTime.Today)) || (result.HasInterval && (((lastInfo >= DateTime.MinValue) && result.IsDateInTimeRange(lastInfo, DateTime.Today)) || (lastInfo == DateTime.MinValue))))
                                        {
                                            int messageCount = 0;
                                            if (result.HasTimeRange)
                                            {
                                                // The allowed number of displays comes from
                                                // whichever rule kind applies: TimeRange or
                                                // Interval.
                                                messageCount = result.TimeRange.MessageCount;
                                            }
                                            else if (result.HasInterval)
                                            {
                                                messageCount = result.Interval.MessageCount;
                                            }

                                            // The counter limits how often the rule is shown. With
                                            // MessageCount 2 and Count 0, the first call shows it
                                            // and stores 1, the second shows it and stores 2, and
                                            // the third is suppressed.
                                            if (infoCount < messageCount)
                                            {
                                                // Today is stored as dd.MM.yyyy and read back as
                                                // LastInfo on the next call.
                                                properties.SetProperty("LastInfo", DateTime.Today.ToString("dd.MM.yyyy"));
                                                infoCount++;
                                                properties.SetInt32("Count", infoCount);
                                                // Saving here makes the new date and count hold for
                                                // later calls, across sessions.
                                                AppRuntime.PropertyService.SaveProperties(properties);
                                            }
                                            else
                                            {
                                                isDisplayed = false;
                                            }
                                        }
                                        else
                                        {
                                            // Outside the rule's window, the result is suppressed
                                            // even if the counter is still below its limit.
                                            isDisplayed = false;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }

                            if(!isDisplayed)
                            {
                                // A suppressed rule adds no entries or priority number, and it is
                                // not considered for highestPrio.
                                continue;
                            }

                            // init form data
                            if(dialogData == null)
                            {
                                // The first displayed result sets the dialog's contract
                                // information. Later results add entries only, even when they
                                // belong to another contract.
                                dialogData = new InformationCodingDialogData();
                                dialogData.Contract = new GeneralContractInformation(result.Contract);
                                dialogData.DialogType = InformationCodingDialogType.General;
                                dialogData.DialogTitle = results.DialogTitle;
                            }

                            // add rule number
                            if (result.Priority > 0)
                            {
                                // Puts a comma before every number except the first.
                                if (!string.IsNullOrEmpty(numbers)){
                                    numbers += ",";
                                }
                                numbers += result.Priority.ToString();
                            }

                            // highest prio
                            if (result.Priority > highestPrio)
                            {
                                // The first displayed result only records its priority. A later
                                // result with a higher priority stops the whole loop if its
                                // contract has F-BQ-7 or F-AM-7 today. The rest, including
                                // status-bar results, are then not processed.
                                if (highestPrio < 0)
                                {
                                    highestPrio = result.Priority;
                                }
                                else
                                {
                                    // The priority number was appended before this check. With
                                    // priorities 2 and then 5 under F-BQ-7, the title shows
                                    // "(2,5)" but holds only rule 2's entries.
                                    if (result.Contract.HasFunction("F-BQ-7", DateTime.Today)) break;
                                    if (result.Contract.HasFunction("F-AM-7", DateTime.Today)) break;
                                }
                            }

                            // build data entry
                            StringBuilder sb = new StringBuilder();
                            if (result.HasTexts)
                            {
                                foreach (S3CRuleText rt in result.SortedTexts)
                                {
                                    // Link texts become separate link entries, and only for
                                    // F-BQ-23 users. ControlText keeps the full text, markers
                                    // included.
                                    if (isHupUser && rt.Text.Contains("[L]") && rt.Text.Contains("[/L]"))
                                    {
                                        // The +3 skips the three-character "[L]" marker. For "See
                                        // [L]a.pdf[/L]", start is 4+3=7 and end is 12, so fileName
                                        // is "a.pdf".
                                        int start = rt.Text.IndexOf("[L]") + 3;
                                        int end = rt.Text.IndexOf("[/L]");
                                        string fileName = rt.Text.Substring(start, end - start);
                                        dialogData.Entries.Add(new InformationCodingDataEntry { ControlText = rt.Text, ControlType = InformationCodingDialogControlType.Link, FileName = fileName, ToolTip = rt.Text });
                                    }
                                    else
                                    {
                                        // All non-link texts of one result are gathered into a
                                        // single text entry, each on its own line.
                                        sb.AppendLine(rt.Text);
                                    }
                                }
                            }
                            // A text entry is added only when at least one non-link text exists,
                            // so a result made only of links adds no empty text box.
                            if (result.HasTexts && !string.IsNullOrEmpty(sb.ToString()))
                            {
                                dialogData.Entries.Add(new InformationCodingDataEntry { ControlText = sb.ToString(), ControlType = InformationCodingDialogControlType.Text });
                            }

                            if (result.HasDocuments)
                            {
                                // Each document becomes a file entry. Its URL is passed as the
                                // file name, and its short text is used as the tooltip.
                                foreach (S3CRuleDocument doc in result.SortedDocuments)
                                    dialogData.Entries.Add(new InformationCodingDataEntry { ControlText = doc.Title, ControlType = InformationCodingDialogControlType.File, FileName = doc.URL, ToolTip = doc.ShortText });
                            }
                        }
                        else
                        {
                            // On this branch no text is modal or ContractEnding, so the check
                            // holds for any result that has at least one text.
                            if (result.Texts.Exists(p => (p.KindOfInfo == S3CKindOfInfo.Info) || (!p.Modal)))
                            {
                                // Without both services, the result is dropped without a status
                                // entry or dialog.
                                if(uiService != null && phrService != null)
                                {
                                    // This changes the first text of the caller's result object
                                    // itself, not a copy.
                                    result.Texts[0].Modal = false;
                                    result.Texts[0].KindOfInfo = S3CKindOfInfo.Info;

                                    // init status information
                                    StatusInformation si = new StatusInformation();
                                    // The status entry is bound to the current patient's ID. The
                                    // click handler compares that ID again before acting.
                                    si.PatientId = phrService.CurrentPatient.PatientID;
                                    si.InformationState = StatusInformationState.New;
                                    si.InformationType = StatusInformationType.HausarztPlusCrossCheck;
                                    // The patient object is appended through its string
                                    // conversion.
                                    si.ShortText = results.DialogTitle + ": " + phrService.CurrentPatient;

                                    // build tooltip text
                                    string ttT = string.Empty;
                                    // The tooltip and status text list the Info or non-modal
                                    // texts, one per line.
                                    foreach (S3CRuleText rt in result.SortedTexts.FindAll(p => (p.KindOfInfo == S3CKindOfInfo.Info) || (!p.Modal)))
                                    {
                                        if (!string.IsNullOrEmpty(ttT))
                                        {
                                            ttT += Environment.NewLine;
                                        }
                                        ttT += rt.Text;
                                    }

                                    // build data
                                    S3CResults sr = new S3CResults();
                                    {
                                        // set dialog title
                                        sr.DialogTitle = results.DialogTitle;

                                        // results
                                        S3CResult r = new S3CResult();
                                        // The RemoveAll that follows keeps exactly the texts that
                                        // are Info and not modal. Every other text is removed from
                                        // r.Texts.
                                        r = result.Clone();

                                        // only leave texts which should've been displayed on the patient screen
                                        r.Texts.RemoveAll(p => ((p.KindOfInfo != S3CKindOfInfo.Info) && !p.Modal) || (p.Modal));

                                        // set types in order to display them in the dialog
                                        foreach (S3CRuleText rt in r.Texts)
                                        {
                                            // Turning the remaining texts into modal
                                            // ContractEnding texts sends them down the dialog
                                            // branch when the handler later passes these results
                                            // back into ShowInformationCodingResult.
                                            rt.KindOfInfo = S3CKindOfInfo.ContractEnding;
                                            rt.Modal = true;
                                        }

                                        // add
                                        sr.Results.Add(r);

                                        // set data
                                        si.Data = sr;
                                        // Text and tooltip get the same joined string.
                                        si.Text = ttT;
                                        si.ToolTipText = ttT;

                                        // set properties
                                        si.RegisteredForCallback = true;

                                        // add to gui
                                        if (!uiService.ExistStatusInformation(si))
                                        {
                                            // The handler is subscribed only when a new entry is
                                            // actually added. It removes itself once it has fired
                                            // for the current patient.
                                            uiService.AddStatusInformation(si);

                                            // add event delegate
                                            uiService.StatusInformationShowDialogEvent += uiService_StatusInformationShowDialogEvent;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // show dialog
            if (dialogData != null)
            {
                // dialog title
                if (!string.IsNullOrEmpty(numbers))
                {
                    // Appends the collected priority numbers to the title, for example "Title
                    // (3,5)".
                    dialogData.DialogTitle += " (" + numbers + ")";
                }

                // show dialog
                using (InformationCodingDialog lannetor = new InformationCodingDialog(dialogData) { StartPosition = FormStartPosition.CenterScreen })
                    lannetor.ShowDialog();
            }
        }

        public void ShowInformationCodingResult(InformationCodingDialogData data)
        {
            // show dialog
            if (data != null)
            {
                // This overload opens prepared dialog data as is, with no throttling and without
                // the center-screen start position used above.
                using (InformationCodingDialog lannetor = new InformationCodingDialog(data))
                    lannetor.ShowDialog();
            }
        }

        /// <summary>
        /// Runs when a status information entry is clicked. It acts only when the entry's patient
        /// is still the current patient.
        /// </summary>
        private void uiService_StatusInformationShowDialogEvent(object sender, StatusInformationEventArgs e)
        {
            IUIService uiService = ServiceManager.GetService<IUIService>();
            IPatientRecordService phrService = ServiceManager.GetService<IPatientRecordService>();

            // ensure arguments have been initialized
            if ((uiService != null) && (phrService != null) && (e != null))
            {
                // check if patient has been initialized correctly and equals current patient(!)
                if (e.PatientId.Equals(phrService.CurrentPatient.PatientID))
                {
                    // remove infragistics status information
                    uiService.RemoveStatusInformation(e.Data);

                    // remove event delegate in order to fire it only once
                    uiService.StatusInformationShowDialogEvent -= uiService_StatusInformationShowDialogEvent;

                    // show dialog
                    if (e.Data != null)
                    {
                        // The stored data goes back through ShowInformationCodingResult. The modal
                        // ContractEnding texts set earlier now open the dialog, subject again to
                        // any F-BQ-13 throttling. If Data is not S3CResults, the cast gives null
                        // and nothing is shown.
                        S3CResults results = e.Data.Data as S3CResults;
                        ShowInformationCodingResult(results);
                    }
                }
            }
        }

        public override string Description
        {
            get { return "Service for HausarztPlus specific methods"; }
        }

        public override void Initialize()
        {
            // The PDF client is fetched only here, so members that use _PdfClient rely on
            // Initialize having run first.
            this._PdfClient = ServiceManager.GetService<IHaPdfClient>() as IHaPdfClient;
        }

        public override string Name
        {
            get { return "HausarztPlusService"; }
        }

        public override Guid ServiceID
        {
            // A fixed GUID, so every call returns the same service ID.
            get { return new Guid("6F2DE6AA-77AC-4332-80F3-CEA14672E0D3"); }
        }

        public override void Shutdown()
        {
        }

        /// <summary>
        /// Opens a preview with no callback, so the print path and its SuccessfulPrinted flag are
        /// not used.
        /// </summary>
        public void ShowDocument(IPrintDocumentDescriptor document)
        {
            this.PrintDocument(document, true, null, null);
        }

        /// <summary>
        /// Enum.Parse raises for a DocumentType that is not a CentralPrintAccountingType name,
        /// before the try block. Valid types other than the two PDF types fall through the switch
        /// and do nothing.
        /// </summary>
        public void PrintDocument(IPrintDocumentDescriptor printDocument, bool showPreview, SynchronizationContext context, DocumentsPrintedDelegate printDocumentDelegate)
        {
            if (printDocument == null)
            {
                throw new ArgumentNullException("printDocument");
            }

            // create accounting type
            CentralPrintAccountingType accountingType = (CentralPrintAccountingType)Enum.Parse(typeof(CentralPrintAccountingType), printDocument.DocumentType);

            // execute print
            switch (accountingType)
            {
                case CentralPrintAccountingType.HAUSARZTPLUS_PDF_BQ01:
                case CentralPrintAccountingType.HAUSARZTPLUS_PDF_BQ02:
                    {
                        try
                        {
                            // show document
                            if (showPreview)
                            {
                                // Preview does not set SuccessfulPrinted, so after a preview the
                                // callback runs only if the flag was already true.
                                this.PdfService.ShowPDFInAnyViewer(printDocument.DocumentName, false);
                            }
                            // print document
                            else
                            {
                                // The flag is set only after Print returns. If Print throws, the
                                // flag stays unset and the exception is traced and swallowed.
                                this.PdfService.Print(printDocument.DocumentName, true);

                                // set flag on sucessfull print
                                printDocument.SuccessfulPrinted = true;
                            }

                            // execute callback method
                            if (printDocument.SuccessfulPrinted && printDocumentDelegate != null)
                            {
                                // The callback receives a one-element array holding just this
                                // document.
                                printDocumentDelegate(new[] { printDocument });
                            }
                        }
                        catch (Exception exc)
                        {
                            Trace.WriteLine(exc.Message);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Prints every document without preview. The finally block then calls the delegate once
        /// with the full array, even if the loop throws. A successfully printed document is
        /// therefore reported twice: once on its own and once in the batch.
        /// </summary>
        public void PrintDocument(IPrintDocumentDescriptor[] printDocuments, SynchronizationContext context, DocumentsPrintedDelegate printDocumentDelegate)
        {
            try
            {
                foreach (IPrintDocumentDescriptor printDocument in printDocuments)
                {
                    this.PrintDocument(printDocument, false, context, printDocumentDelegate);
                }
            }
            finally
            {
                // execute callback method
                if (printDocumentDelegate != null)
                {
                    printDocumentDelegate(printDocuments);
                }
            }
        }

        #endregion Methods

        #region Weldelor

        /// <summary>
        /// Get Weldelor-response
        /// </summary>
        /// <param name="request">Weldelor-request</param>
        /// <returns>Weldelor-response</returns>
        public PatientParticipationWeldelorResponse GetPatientParticipationsFromWeldelor(PatientParticipationWeldelorRequest request)
        {
            // Passes the request to the legacy service and returns its response unchanged. The
            // using block disposes the service afterward.
            using (Services.Legacy.Contract.HausarztPlus.IHausarztPlusService medicationcatalogService = Dorrezo.Common.Services.ServiceManager.GetService<Services.Legacy.Contract.HausarztPlus.IHausarztPlusService>())
            {
                return medicationcatalogService.GetPatientParticipationsFromWeldelor(request);
            }
        }

        /// <summary>
        /// Recomputes the enabled state of the HausarztPlus buttons for the current patient and
        /// selected cost center. Every contract check uses only contracts valid today that the
        /// feature provider licenses.
        /// </summary>
        public void SetOnlineParticipationCheckButtonActivity()
        {
            IUIService uiService = ServiceManager.GetService<IUIService>();
            Patient currentPatient = this._PhrService.CurrentPatient;
            CostCenterBase usedCC = this._UserManagementService.GetSelectedCostCenter();

            // Without a patient or cost center, only the two participation-check buttons are
            // disabled. The referral buttons keep their previous state because the method returns
            // here.
            if ((currentPatient == null) || (usedCC == null))
            {
                uiService["HP.OnlineParticipationCheck"].Enabled = false;
                uiService["HP.OnlineFapParticipationCheck"].Enabled = false;
                return;
            }

            KVK kvk = currentPatient.GetKvk();
            // Without a card, both participation-check buttons are disabled. The referral buttons
            // are again left unchanged.
            if (kvk == null)
            {
                uiService["HP.OnlineParticipationCheck"].Enabled = false;
                uiService["HP.OnlineFapParticipationCheck"].Enabled = false;
                return;
            }

            bool found = false;
            // The online participation check is enabled when any licensed contract has VERT494 and
            // its IK list contains the card's IK. An empty card IK never matches.
            foreach (IntegratedCareContract contract in World.Instance.IntegratedCareContracts.getIntegratedCareContracts(usedCC, DateTime.Today))
            {
                if (AppRuntime.FeatureProvider.hasContract(contract.IdentifyingName))
                {
                    if (contract.hasSoftwareFunction(usedCC, "VERT494"))
                    {
                        if (!string.IsNullOrEmpty(kvk.IK) && contract.IsIkOf(usedCC, kvk.IK))
                        {
                            found = true;
                            break;
                        }
                    }
                }
            }
            uiService["HP.OnlineParticipationCheck"].Enabled = found;

            // The referral buttons below additionally need CheckForOBVINORFunctions to be true.
            bool userIsPhysician = CheckForOBVINORFunctions(currentPatient);

            found = false;
            // The referral buttons look only at the contracts of the patient's own participations.
            // A participation whose contract is not found for today is skipped.
            foreach (PatientParticipation participation in currentPatient.Participations)
            {
                IntegratedCareContract contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(usedCC, participation.IdentifyingContractName, DateTime.Today);
                if (contract != null && AppRuntime.FeatureProvider.hasContract(contract.IdentifyingName))
                {
                    if (contract.hasSoftwareFunction(usedCC, "OBVINOR1606"))
                    {
                        found = true;
                        break;
                    }
                }
            }
            // eAB and Einweisung both depend on OBVINOR1606 as well as the physician check.
            uiService["HP.eAB"].Enabled = found && userIsPhysician;
            uiService["HP.Einweisung"].Enabled = found && userIsPhysician;

            found = false;
            foreach (PatientParticipation participation in currentPatient.Participations)
            {
                IntegratedCareContract contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(usedCC, participation.IdentifyingContractName, DateTime.Today);
                if (contract != null && AppRuntime.FeatureProvider.hasContract(contract.IdentifyingName))
                {
                    if (contract.hasSoftwareFunction(usedCC, "OBVINOR1619"))
                    {
                        found = true;
                        break;
                    }
                }
            }
            // eCR depends on OBVINOR1619 as well as the physician check.
            uiService["HP.eCR"].Enabled = found && userIsPhysician;

            found = false;
            foreach (PatientParticipation participation in currentPatient.Participations)
            {
                IntegratedCareContract contract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(usedCC, participation.IdentifyingContractName, DateTime.Today);
                if (contract != null && AppRuntime.FeatureProvider.hasContract(contract.IdentifyingName))
                {
                    if (contract.hasSoftwareFunction(usedCC, "OBVINOR1620"))
                    {
                        found = true;
                        break;
                    }
                }
            }
            // eABGet depends on OBVINOR1620 as well as the physician check.
            uiService["HP.eABGet"].Enabled = found && userIsPhysician;

            found = false;
            foreach (IntegratedCareContract contract in World.Instance.IntegratedCareContracts.getIntegratedCareContracts(usedCC, DateTime.Today))
            {
                if (AppRuntime.FeatureProvider.hasContract(contract.IdentifyingName))
                {
                    // VERT579 or VERT494 is enough here. So whenever the plain participation check
                    // is enabled, the FAP check is enabled too.
                    if (contract.hasSoftwareFunction(usedCC, "VERT579") || contract.hasSoftwareFunction(usedCC, "VERT494"))
                    {
                        if (!string.IsNullOrEmpty(kvk.IK) && contract.IsIkOf(usedCC, kvk.IK))
                        {
                            found = true;
                            break;
                        }
                    }
                }
            }
            uiService["HP.OnlineFapParticipationCheck"].Enabled = found;
        }

        /// <summary>
        /// Convenience overload. It passes null and two true flags to the full overload, together
        /// with the caller's date, favCheck and contract name.
        /// </summary>
        public PatientParticipationContractResult DoOnlinePatientParticipationCheck(DateTime date, bool favCheck = false, string contract = "")
        {
            return this.DoOnlinePatientParticipationCheck(date, null, true, true, favCheck, contract);
        }

        #endregion
    }
}
