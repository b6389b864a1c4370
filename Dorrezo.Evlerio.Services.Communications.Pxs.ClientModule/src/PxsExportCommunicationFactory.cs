/*
 * Builds the PXS export communications for the patient record entries selected in the client.
 * CreateCommunications runs a fixed chain of steps: usable server info, a non-empty selection, a
 * type check of every selected entry through CheckSelectedPhrEntries and CheckEntry, and the
 * format questions in AskForExport. Any failed step shows a message and returns an empty
 * collection, so nothing is exported. Only after every step passes are the entries deselected and
 * one communication per entry created and marked as export in progress.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.Communications.Pxs.ClientModule;
using Dorrezo.Evlerio.Services.Prg.Common;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.Communications.Pxs.ClientModule
{
    public class PxsExportCommunicationFactory : PxsCommunicationFactory
    {
        /// <summary>
        /// Server-side agent used to load the selected entries, count their files and set their
        /// export status.
        /// </summary>
        private readonly IPhrServerAgent _PhrServerAgent;
        public PxsExportCommunicationFactory(string communicatorName, string operationName, PhrClientAgent phrClientAgent, UserManagementAgent userManagementAgent, IPhrServerAgent phrServerAgent) :
            base(communicatorName, operationName, phrClientAgent, userManagementAgent)
        {
            Guard.ArgumentNotNull(phrServerAgent, "phrServerAgent");
            _PhrServerAgent = phrServerAgent;
        }
        public override ReadOnlyCollection<ICommunication> CreateCommunications()
        {
            List<ICommunication> communications = new List<ICommunication>();

            PxsServerInfo pxsServerInfo = this.GetPxsServerInfo();
            if (pxsServerInfo == null)
            {
                MessageDialog.ShowError(AppRuntime.MainWindow, SR.ApplicationExceptionServerInfoUnavailable);
                return CreateEmptyCollection();
            }

            ReadOnlyCollection<long> selectedIDs = this.PhrClientAgent.GetSelectedEntryIDs();
            if (selectedIDs.Count == 0)
            {
                MessageDialog.Show(AppRuntime.MainWindow, SR.Prg_Msg_NothingSelected);
                return CreateEmptyCollection();
            }

            // A null report, which CheckSelectedPhrEntries returns when the server finds no
            // entries, is shown as a start error.
            SelectionCheckReport checkResult = this.CheckSelectedPhrEntries(selectedIDs);
            if (checkResult == null)
            {
                MessageDialog.ShowError(AppRuntime.MainWindow, SR.UserMessageErrorStartingCommunication);
                return CreateEmptyCollection();
            }

            // A single excluded entry blocks the whole export; the user only sees the message that
            // lists the excluded types.
            if (!string.IsNullOrEmpty(checkResult.ExcludedEntriesMessage))
            {
                MessageDialog.Show(AppRuntime.MainWindow, checkResult.ExcludedEntriesMessage);
                return CreateEmptyCollection();
            }

            PdfExportInfo pdfExportInfo = new PdfExportInfo();
            if (!AskForExport(pdfExportInfo, checkResult))
                return CreateEmptyCollection();

            // Deselection happens only after the user has confirmed, so a cancelled export keeps
            // the selection.
            this.PhrClientAgent.DeselectEntries();

            // All communications of one export share this correlation id; for example, three
            // selected entries give three communications with the same id.
            Guid correlationId = Guid.NewGuid();
            foreach (long selectedID in selectedIDs)
            {
                Communication communication = base.CreateInitializedCommunication(correlationId);
                // Each export context carries the same PDF choices, and only PhrEntryId differs
                // between them.
                DtoExportContext exportContext = new DtoExportContext(this.CreateContext(communication, pxsServerInfo));
                exportContext.AppTitle = AppRuntime.ContentManager.ApplicationTitle;
                exportContext.PhrEntryId = selectedID;
                exportContext.ExportDiagnosisWithAttachmentsAsPdf = pdfExportInfo.ExportDiagnosisWithAttachmentsAsPdf;
                exportContext.ExportOnlyAsPdf = pdfExportInfo.ExportOnlyAsPdf;

                communications.Add(communication);
                _PhrServerAgent.SetEntryExportStatus(selectedID, PrgExportStatus.ExportInProgress);
            }

            return new ReadOnlyCollection<ICommunication>(communications);
        }

        /// <summary>
        /// The first dialog maps No to ExportOnlyAsPdf = true and Yes to false; only after Yes can
        /// the attachment question follow. Cancel returns false, which aborts the export in
        /// CreateCommunications.
        /// </summary>
        private bool AskForExport(PdfExportInfo pdfExportInfo, SelectionCheckReport checkResult)
        {
            var result = MessageDialog.YesNoCancel(AppRuntime.MainWindow, SR.Prg_MsgYesNo_PDForCDA, MessageBoxDefaultButton.Button3);

            if (result != DialogResult.Cancel)
            {
                pdfExportInfo.ExportOnlyAsPdf = result == DialogResult.No;

                return AskForExportDiagnosisWithAttachmentAsPdf(pdfExportInfo, checkResult);
            }
            return false;
        }

        private static bool AskForExportDiagnosisWithAttachmentAsPdf(PdfExportInfo pdfExportInfo, SelectionCheckReport checkResult)
        {
            // The attachment question is asked only when the selection holds a diagnosis protocol
            // with files and the user did not choose PDF only; in every other case the flag is set
            // to false. Example: Yes on the first dialog plus a diagnosis with two files shows the
            // dialog, and its PDF button sets ExportDiagnosisWithAttachmentsAsPdf to true.
            if (checkResult.SelectionContainsDiagnosisWithAttachment && pdfExportInfo.ExportOnlyAsPdf == false)
            {
                ExportDiagnosesWithAttachment lannetor = new ExportDiagnosesWithAttachment();
                lannetor.ShowDialog(AppRuntime.MainWindow);
                // Closing the attachment dialog without a format choice cancels the whole export.
                if (!lannetor.ExportAsPDF.HasValue)
                    return false;
                pdfExportInfo.ExportDiagnosisWithAttachmentsAsPdf = lannetor.ExportAsPDF.Value;
            }
            else
            {
                pdfExportInfo.ExportDiagnosisWithAttachmentsAsPdf = false;
            }
            return true;
        }

        /// <summary>
        /// Classifies one entry. Entries that came from PRG or were already exported are excluded,
        /// and so are entry types not in the allowed list. A diagnosis protocol with at least one
        /// file sets SelectionContainsDiagnosisWithAttachment.
        /// </summary>
        private void CheckEntry(SelectionCheckReport result, List<long> excludedIDs, List<String> excludedTypes, PatientRecordEntry entry)
        {
            // Synchronized entries are excluded under one shared description,
            // SR.WithPxsSynchronizedEntry, whatever their type, and they skip the type check.
            if (entry.IsImportedFromPrg || entry.ExportStatusToPrg == PrgExportStatus.Exported)
            {
                Exclude(excludedIDs, excludedTypes, entry.IdEntry, SR.WithPxsSynchronizedEntry);
                return;
            }
            switch (entry.EntryType.SystemEntryType)
            {
                case SystemEntryType.ProtocollDiagnose:
                    // One file-count query goes to the server for each diagnosis protocol entry.
                    if (this._PhrServerAgent.GetFilesCount(entry.IdEntry) > 0)
                        result.SelectionContainsDiagnosisWithAttachment = true;
                    break;
                case SystemEntryType.ProtocollProcedural:
                case SystemEntryType.ProtocollVaccine:
                case SystemEntryType.Procedural:
                case SystemEntryType.Laboratory:
                case SystemEntryType.LaboratorySample:
                case SystemEntryType.Vaccine:
                case SystemEntryType.Variable:
                case SystemEntryType.Therapy:
                case SystemEntryType.Synopsis:
                case SystemEntryType.Document:
                case SystemEntryType.MediAnalytica:
                case SystemEntryType.MediAnalyticaProtocol:
                case SystemEntryType.ProtocollDocument:
                case SystemEntryType.ProtocollPrescription:
                case SystemEntryType.Prescription:
                case SystemEntryType.EMN:
                case SystemEntryType.QuestionnaireProtocol:
                case SystemEntryType.QuestionnaireAnswer:
                case SystemEntryType.EmnOncology:
                case SystemEntryType.NursePlanOncology:
                case SystemEntryType.GeriatricFormAnswer:
                case SystemEntryType.GeriatricFormProtocol:
                case SystemEntryType.CCityProtocol:
                case SystemEntryType.CCityEntry:
                case SystemEntryType.ProtocolDocumenManagement:
                case SystemEntryType.AnamnesisAnswer:
                case SystemEntryType.AnamnesisProtocol:
                case SystemEntryType.Envelope:
                case SystemEntryType.KIMMessage:
                case SystemEntryType.ProtocolCarePlan:
                case SystemEntryType.ProtocolDischargeLetterFollowUp:
                case SystemEntryType.CarePlan:
                case SystemEntryType.DischargeLetterFollowUp:
                    break;
                // Any SystemEntryType value not named in this switch is excluded and listed by its
                // TypeLong description.
                default:
                    Exclude(excludedIDs, excludedTypes, entry.IdEntry, entry.EntryType.TypeLong);
                    break;
            }
        }

        private SelectionCheckReport CheckSelectedPhrEntries(IEnumerable<long> selectedIDs)
        {
            // Returns null for a null id list or when no entries are found, and
            // CreateCommunications treats both cases as an error.
            if (selectedIDs == null)
                return null;

            var entries = _PhrServerAgent.GetEntries(selectedIDs);
            if (entries.Count == 0)
                return null;

            SelectionCheckReport result = new SelectionCheckReport();

            List<long> excludedIDs = new List<long>();
            List<string> excludedTypes = new List<string>();

            foreach (PatientRecordEntry entry in entries)
            {
                CheckEntry(result, excludedIDs, excludedTypes, entry);
            }

            ComposeMessageIfExcluded(result, excludedIDs, excludedTypes);

            return result;
        }

        /// <summary>
        /// Builds one " - type" line per distinct excluded type and formats the list into the
        /// SR.Msg_ExcludedEntries template. With no excluded types the message stays unset, which
        /// lets CreateCommunications continue. Example: two entries of one unlisted type plus one
        /// already exported entry give two lines.
        /// </summary>
        private static void ComposeMessageIfExcluded(SelectionCheckReport result, List<long> excludedIDs, List<string> excludedTypes)
        {
            if (excludedTypes != null && excludedTypes.Count > 0)
            {
                StringBuilder typeDescriptionBuilder = new StringBuilder();
                foreach (string excludedType in excludedTypes)
                {
                    typeDescriptionBuilder.Append(" - ");
                    typeDescriptionBuilder.Append(excludedType);
                    typeDescriptionBuilder.Append(Environment.NewLine);
                }

                result.ExcludedEntriesMessage = string.Format(SR.Msg_ExcludedEntries, typeDescriptionBuilder.ToString());
            }
        }

        private static ReadOnlyCollection<ICommunication> CreateEmptyCollection()
        {
            return new ReadOnlyCollection<ICommunication>(new Communication[] { });
        }

        /// <summary>
        /// excludedTypes keeps first-seen order without duplicates, while excludedIDs receives
        /// every excluded id.
        /// </summary>
        private static void Exclude(List<long> excludedIDs, List<string> excludedTypes, long entryId, string typeDescription)
        {
            excludedIDs.Add(entryId);
            if (!excludedTypes.Contains(typeDescription))
                excludedTypes.Add(typeDescription);
        }
    }
}
