/*
 * Builds the patient-record texts for the AU forms when one is printed, saved or updated. Each
 * text starts with "[AU]", adds a detail part made from the form's "bis" date and its visible
 * diagnoses, then the action phrase, and ends with a state suffix. That suffix comes from an
 * OBVINOR document if CheckForOBVINORDocument found exactly one; otherwise it comes from the first
 * signed document the patient management service returns. The three public text methods share the
 * static OBVINOR field, so each one must call CheckForOBVINORDocument before reading it.
 */
namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    using IPatientManagementService = Dorrezo.Evlerio.Services.Legacy.Contract.Patients.IPatientManagementService;
    using Dorrezo.Evlerio.Beo.Analyses;
    using Dorrezo.Evlerio.Beo.HausarztPlus;
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Evlerio.Beo.TelematikInfrastruktur;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
    using Dorrezo.Evlerio.Services.Legacy.Contract.Patients;
    using Dorrezo.Common;
    using Dorrezo.Common.Services;
    using Dorrezo.Common.Util;
    using Dorrezo.Fxr;
    using Dorrezo.Fxr.Elements;
    using Dorrezo.Fxr.Presentation;
    using System;
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// Information provider for patient record texts of arbeitsunfaehigkeit
    /// bescheinigung (au) forms.
    /// </summary>
    public class AuPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        /// <summary>
        /// These keys are registered in the constructor, and the base class IsFormSupported matches
        /// incoming forms against this list.
        /// </summary>
        private static readonly FormResolutionKey[] _FormKeys =
        {
            FormularDefinitions.Muster01,
            FormularDefinitions.Muster01Rev1,
            FormularDefinitions.Muster01Rev2,
            FormularDefinitions.Muster01Rev3
        };

        /// <summary>
        /// Prefix of every record text built here; it is also passed to the base constructor, which
        /// rejects a null or empty name.
        /// </summary>
        private const string _DisplayName = "[AU]";

        /// <summary>
        /// Id of the date picker that holds the end of incapacity; if no element with this id is
        /// found, the " bis" part is left out.
        /// </summary>
        private const string _ArbeitsunfaehigBisDateTimePickerIdentifier = "ArbeitsunfaehigBis";

        /// <summary>
        /// Static and reset on each CheckForOBVINORDocument call, so it is shared by all instances and
        /// only valid right after that call.
        /// </summary>
        private static OBVINORDocument _OBVINORDocument = null;

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="AuPhrRecordInfoProvider"/> class.
        /// </summary>
        public AuPhrRecordInfoProvider()
            : base(_DisplayName)
        {
            // AddSupportedForm skips keys already in the list, so a repeated key here adds
            // nothing.
            foreach (FormResolutionKey key in _FormKeys)
            {
                AddSupportedForm(key);
            }
        }

        /// <summary>
        /// Gets the form printed record text.
        /// </summary>
        /// <param name="form">The form.</param>
        /// <returns>Record text.</returns>
        public override string GetFormPrintedRecordText(IForm form)
        {
            // Example without a date picker value: a single diagnosis X gives "[AU] wegen X wurde
            // gedruckt am " followed by today's date and any state suffix.
            var text = new StringBuilder(_DisplayName);
            text.Append(GetDetailText(form));
            text.Append(" wurde gedruckt am ");
            text.Append(DateTime.Now.ToString("dd.MM.yyyy"));
            // Must run before the field is read below, because the static field would otherwise
            // still hold the result for an earlier form.
            CheckForOBVINORDocument(form);
            // The OBVINOR document, when found, takes precedence; the signed-document lookup runs
            // only without one.
            if (_OBVINORDocument != null)
            {
                // An OBVINOR document in any state other than Sent or Signed adds no suffix, and
                // the signed-document lookup is not tried either.
                if (_OBVINORDocument.State == OBVINORDocumentState.Sent)
                {
                    text.Append(", via OBVINOR gesendet am ");
                    text.Append(_OBVINORDocument.SendDate.Value.ToString("dd.MM.yyyy"));
                }
                else if (_OBVINORDocument.State == OBVINORDocumentState.Signed)
                {
                    text.Append(", signiert am ");
                    text.Append(_OBVINORDocument.SignatureDate.Value.ToString("dd.MM.yyyy"));
                }
            }
            else //check TI document
            {
                // FindSignedDocs returns null when the service, the client form or its identity is
                // missing; IsNullOrEmpty covers that case as well as an empty list.
                var signedDocuments = FindSignedDocs(form);
                if (!signedDocuments.IsNullOrEmpty())
                {
                    // Only the first returned document is used, and its own method supplies the
                    // wording of the suffix.
                    text.Append(signedDocuments[0].DocumentStateForPatientRecordEntry());
                }
            }

            return text.ToString();
        }

        /// <summary>
        /// Gets the form saved record text.
        /// </summary>
        /// <param name="form">The form.</param>
        /// <returns>Record text.</returns>
        public override string GetFormSavedRecordText(IForm form)
        {
            // Same steps as the printed text, but no date is added for the save itself.
            var text = new StringBuilder(_DisplayName);
            text.Append(GetDetailText(form));
            text.Append(" wurde gespeichert");
            CheckForOBVINORDocument(form);
            if (_OBVINORDocument != null)
            {
                if (_OBVINORDocument.State == OBVINORDocumentState.Sent)
                {
                    text.Append(", via OBVINOR gesendet am ");
                    text.Append(_OBVINORDocument.SendDate.Value.ToString("dd.MM.yyyy"));
                }
                else if (_OBVINORDocument.State == OBVINORDocumentState.Signed)
                {
                    text.Append(", signiert am ");
                    text.Append(_OBVINORDocument.SignatureDate.Value.ToString("dd.MM.yyyy"));
                }
            }
            else //check TI document
            {
                var signedDocuments = FindSignedDocs(form);
                if (!signedDocuments.IsNullOrEmpty())
                {
                    text.Append(signedDocuments[0].DocumentStateForPatientRecordEntry());
                }
            }

            return text.ToString();
        }

        /// <summary>
        /// Gets the form updated record text.
        /// </summary>
        /// <param name="form">The form.</param>
        /// <returns>Record text.</returns>
        public override string GetFormUpdatedRecordText(IForm form)
        {
            // Same steps as the printed text, with "aktualisiert" and today's date.
            var text = new StringBuilder(_DisplayName);
            text.Append(GetDetailText(form));
            text.Append(" wurde aktualisiert am ");
            text.Append(DateTime.Now.ToString("dd.MM.yyyy"));
            CheckForOBVINORDocument(form);
            if (_OBVINORDocument != null)
            {
                if (_OBVINORDocument.State == OBVINORDocumentState.Sent)
                {
                    text.Append(", via OBVINOR gesendet am ");
                    text.Append(_OBVINORDocument.SendDate.Value.ToString("dd.MM.yyyy"));
                }
                else if (_OBVINORDocument.State == OBVINORDocumentState.Signed)
                {
                    text.Append(", signiert am ");
                    text.Append(_OBVINORDocument.SignatureDate.Value.ToString("dd.MM.yyyy"));
                }
            }
            else //check TI document
            {
                var signedDocuments = FindSignedDocs(form);
                if (!signedDocuments.IsNullOrEmpty())
                {
                    text.Append(signedDocuments[0].DocumentStateForPatientRecordEntry());
                }
            }

            return text.ToString();
        }

        /// <summary>
        /// Looks up the signed documents for the form's detail id through the patient management
        /// service. It returns null rather than an empty list whenever the service, the client form
        /// or its identity is unavailable.
        /// </summary>
        private List<SignedDocumentDTO> FindSignedDocs(IForm form)
        {
            List<SignedDocumentDTO> signedDocuments = null;
            var patientService = Dorrezo.Common.Services.ServiceManager.GetService<IPatientManagementService>();
            if (patientService != null)
            {
                // Only a ClientForm with exactly these type arguments carries the Identity used
                // here; any other IForm leaves the result null.
                var clientForm = form as Dorrezo.Fxr.Presentation.ClientForm<System.Windows.Forms.Control, Evlerio.Services.FormRuntime.UI.Contract.ReferenceRecord>;
                if (clientForm != null)
                {
                    if (clientForm.Identity != null)
                    {
                        signedDocuments = patientService.GetSignedDocuments(-1, (long?)clientForm.Identity.DetailId);
                    }
                }
            }
            return signedDocuments;
        }

        /// <summary> Gets the entry type of the patient record for this provider.</summary>
        public override SystemEntryType GetRecordEntryType()
        {
            return SystemEntryType.Au;
        }

        /// <summary>
        /// Clears the shared field first so a form without an OBVINOR document never inherits one from
        /// a prior call.
        /// </summary>
        private static void CheckForOBVINORDocument(IForm form)
        {
            _OBVINORDocument = null;
            // This service comes from the client ServiceManager, not from the one FindSignedDocs
            // uses. Without it, the field stays null and callers fall back to the signed-document
            // lookup.
            var hausarztPlusService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IHausarztPlusService>();
            if (hausarztPlusService != null)
            {
                var clientForm = form as Dorrezo.Fxr.Presentation.ClientForm<System.Windows.Forms.Control, Evlerio.Services.FormRuntime.UI.Contract.ReferenceRecord>;
                if (clientForm != null)
                {
                    if (clientForm.Identity != null)
                    {
                        // OBVINOR documents are only looked up for patients with OBVINORParticipation
                        // set.
                        var patient = clientForm.BindingContext.Get<Dorrezo.Evlerio.Beo.PatientManagement.Patient>();
                        // The patient is read from the form's binding context; a missing patient
                        // or one without participation leaves the field null.
                        if (patient != null && patient.OBVINORParticipation)
                        {
                            var dailyListRequest = new DailyListRequest();
                            // The request is filtered by the form's detail id, the same id
                            // FindSignedDocs uses.
                            dailyListRequest.FilterId = clientForm.Identity.DetailId;
                            var obvinorDocuments = hausarztPlusService.DocumentFromDB(dailyListRequest);
                            // Exactly one match is required: zero results or several leave the
                            // field null, and the callers then use the signed-document branch.
                            if (obvinorDocuments != null && obvinorDocuments.Count == 1)
                            {
                                _OBVINORDocument = obvinorDocuments[0];
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each part starts with a space so the result can follow "[AU]" directly. With a date and
        /// diagnoses "A; B" it gives " bis &lt;date&gt; wegen A; B"; with neither it gives an empty
        /// string.
        /// </summary>
        private static string GetDetailText(IForm form)
        {
            var text = new StringBuilder();
            var arbeitsunfaehigBisText = GetArbeitsunfaehigBis(form);
            var diagnosisText = GetDiagnosesText(form);

            if (!string.IsNullOrEmpty(arbeitsunfaehigBisText))
            {
                text.Append(" bis ").Append(arbeitsunfaehigBisText);
            }

            if (!string.IsNullOrEmpty(diagnosisText))
            {
                text.Append(" wegen ").Append(diagnosisText);
            }

            return text.ToString();
        }

        /// <summary>
        /// Returns an empty string when the picker is missing or has no selected date; otherwise it
        /// returns the date as day.month.year.
        /// </summary>
        private static string GetArbeitsunfaehigBis(IForm form)
        {
            string arbeitsunfaehigBisText = string.Empty;
            var arbeitsunfaehigBisTicket =
                form.FindByIdAndCast<DateTimePicker>(_ArbeitsunfaehigBisDateTimePickerIdentifier);
            if (arbeitsunfaehigBisTicket != null)
            {
                if (arbeitsunfaehigBisTicket.SelectedDate != null)
                {
                    arbeitsunfaehigBisText = arbeitsunfaehigBisTicket.SelectedDate.Value.ToString("dd.MM.yyyy");
                }
            }

            return arbeitsunfaehigBisText;
        }

        /// <summary>
        /// Collects the selected diagnosis of each DiagnosesSelector on the form. Selectors without
        /// a selection are skipped.
        /// </summary>
        private static IList<Diagnosis> GetDiagnoses(IForm form)
        {
            IList<Diagnosis> diagnoses = new List<Diagnosis>();
            foreach (var diagnosesControl in FindComponents<DiagnosesSelector>(form))
            {
                bool add = true;
                // A selector is dropped only when its parent is a Part whose parent is an
                // invisible Page. A selector placed anywhere else is kept, whatever the page's
                // visibility.
                if (diagnosesControl.Parent != null
                    && diagnosesControl.Parent is Part
                    && diagnosesControl.Parent.Parent != null
                    && diagnosesControl.Parent.Parent is Page
                    && !(diagnosesControl.Parent.Parent as Page).Visible)
                {
                    add = false;
                }

                if (add)
                {
                    if (diagnosesControl.SelectedDiagnosis != null)
                    {
                        diagnoses.Add(diagnosesControl.SelectedDiagnosis);
                    }
                }
            }

            return diagnoses;
        }

        /// <summary>
        /// Gets the diagnoses text that contains the ICDs and the diagnoses texts.
        /// </summary>
        /// <param name="form">The form.</param>
        /// <returns>Diagnoses text.</returns>
        protected static string GetDiagnosesText(IForm form)
        {
            var diagnoses = new StringBuilder();
            var listOfDiagnoses = GetDiagnoses(form);
            int localCount = 0;
            // Duplicates are detected by the diagnosis string. The first occurrence wins and keeps
            // its position.
            var addedDiagnoses = new HashSet<string>();
            foreach (Diagnosis diagnos in listOfDiagnoses)
            {
                //sometimes the dorrezo control gives back the same icd and diagnoses text twice - we do not want this
                //e.g. 'P612: FrühgeborenesP612: Frühgeboren' instead of 'P612: Frühgeboren'
                if (addedDiagnoses.Add(diagnos.ToString()))
                {
                    // localCount counts only the entries actually appended, so "; " falls between
                    // entries and never comes first. Example: A, A, B gives "A; B".
                    if (localCount > 0)
                    {
                        diagnoses.Append("; ");
                    }  
                    diagnoses.Append(diagnos.ToString());
                    localCount++;
                }
            }

            // An empty result makes GetDetailText leave out the " wegen " part entirely.
            return diagnoses.ToString();
        }
    }
}
