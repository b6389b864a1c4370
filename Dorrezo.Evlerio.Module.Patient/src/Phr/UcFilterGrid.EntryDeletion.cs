/*
 * Deletes the patient record entries the user has checked in the grid, and also answers selection
 * queries, toggles row expansion and highlights text in one entry. DeleteSelectedEntries takes the
 * selection from GetSelectedEntries and asks for confirmation through
 * CheckLsEntriesAndShowDeleteQuestion. It then sorts each entry by its system entry type: the
 * entry is either deleted through DeleteEntry or collected into a list of kept items. After the
 * loop it closes windows, raises form-deleted events, reports every kept group in its own error
 * dialog and refreshes medication views and group headers. HasSelectedEntries and
 * GetFirstSelectedRow read the IsSelected cell of plain rows and of rows inside group-by rows. The
 * header of the click column stores the current expand direction in its Tag, which the mouse
 * handler uses to drive ExpandEntries.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Accounting.PracticeFeeManagement;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Keytabs = Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Beo.MD;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Services.PropertyService;
using Infragistics.Win.UltraWinGrid;
using Dorrezo.Evlerio.Beo.ContractManagement;
using ColumnHeader = Infragistics.Win.UltraWinGrid.ColumnHeader;
using Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation;
using Dorrezo.Evlerio.Beo.WoundDocumentation;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract;

#endregion

namespace Dorrezo.Evlerio.Module.Patient.Phr
{
    public partial class UcFilterGrid : UserControl
    {
        /// <summary>
        /// Runs the whole delete flow for the checked entries. Nothing is deleted until the user
        /// answers Yes. Each entry is handled once in selection order, and all result dialogs are
        /// shown only after the loop, so one dialog lists every entry of a kind.
        /// </summary>
        internal void DeleteSelectedEntries()
        {
            bool isEditable;
            // isEditable comes back together with the entry collection. It is only used for the
            // early exit and the error message below.
            ICollection<PatientRecordEntry> entries = GetSelectedEntries(out isEditable);
            if (entries.Count == 0 && !isEditable)
                return;

            // The confirmation is asked once for the whole selection, not once per entry.
            if (!CheckLsEntriesAndShowDeleteQuestion(entries, this))
                return;

            // The editable flag only triggers this message; processing of the collected entries
            // still continues.
            if (isEditable)
                MessageDialog.ShowError(this, SR.UcFilterGrid_FormNotExistsForDelete);

            // Each list below gathers entries or details of one kind that were kept or deleted.
            // They are reported or acted on after the loop.
            bool updateMedication = false;
            List<long> deletedForms = new List<long>();
            List<FormularContainer> formsToClose = new List<FormularContainer>();
            List<PatientRecordEntry> deletableForms = new List<PatientRecordEntry>();
            List<Leistung> accountedIvLeistungen = new List<Leistung>();
            List<SimpleMDTextEntryDetail> notDeletableDocs = new List<SimpleMDTextEntryDetail>();
            List<WoundDoc> deletedWoundDoc = new List<WoundDoc>();

            List<Invoice> dontDeleteInvoices = new List<Invoice>();
            List<Invoice> dontDeleteInvoiceDunnings = new List<Invoice>();

            bool haveIvWarning = false;

            // hasSingleEntry is passed to some DeleteEntry calls and also decides between a full
            // record reload and a selection reset at the end.
            bool hasSingleEntry = entries.Count == 1;

            foreach (PatientRecordEntry entry in entries)
            {
                // Entries waiting for export are kept in deletableForms. Both delete branches
                // below skip any entry whose IdEntry is already in that list, so these entries are
                // never passed to DeleteEntry.
                if (entry.ExportStatusToPrg == PrgExportStatus.WaitingForExport)
                {
                    deletableForms.Add(entry);        // entry cannot be deleted
                }

                // Form ids are collected for form entries not held back for export; an id whose
                // deletion fails is removed again below.
                if (entry.EntryType.SystemEntryType == SystemEntryType.Formular && entry.ExportStatusToPrg != PrgExportStatus.WaitingForExport)
                {
                    deletedForms.Add(entry.EntryDetail.IdDetail);
                    if (entry.EntryDetail is FormularContainer)
                        formsToClose.Add((FormularContainer)entry.EntryDetail);
                }

                // Entries with a detail are dispatched by type here. Entries without a detail fall
                // to the simpler branch further down.
                if (entry.EntryDetail != null && !deletableForms.Exists(p => p.IdEntry.Equals(entry.IdEntry)))
                {
                    if (
                        entry.EntryDetail.SystemEntryType == SystemEntryType.WoundDocumentation &&
                        entry.EntryDetail is WoundDoc)
                        deletedWoundDoc.Add((WoundDoc)entry.EntryDetail);

                    // For service entries of this kind, the accounting state decides whether
                    // deletion may go on, and a deletion code looked up for the patient's contract
                    // is checked as well.
                    if (entry.EntryType.SystemEntryType == SystemEntryType.LsoLeistung && ((LeistungRecordEntryDetail)entry.EntryDetail).AssignedLeistung.IsWeldelor)
                    {
                        bool delete = true;

                        Leistung leistung = ((LeistungRecordEntryDetail)entry.EntryDetail).AssignedLeistung;
                        // The state is read per service. A selection of several services therefore
                        // causes one lookup for each of them.
                        AccountingState state = HaService.GetAccountingStateForLeistung(leistung.LeistungId, this);

                        if (state == AccountingState.Accounted)
                        {
                            // An accounted service is checked a second time. Accounted blocks the
                            // entry and lists it, AccountedCanDelete lets it through, and
                            // AccountedCanDeleteShowInfo lets it through but shows the information
                            // once per call through haveIvWarning. Any other value also leaves
                            // delete true.
                            var accountingState = HaService.CanFavLeistungDeleteWithInfo(leistung.ScheinId, leistung.Date, state);
                            switch (accountingState)
                            {
                                case AccountingState.Accounted:
                                    accountedIvLeistungen.Add(leistung);
                                    delete = false;
                                    break;
                                case AccountingState.AccountedCanDelete:
                                    break;
                                case AccountingState.AccountedCanDeleteShowInfo:
                                    if (!haveIvWarning)
                                        MessageDialog.ShowInformation(SR.FaV_ABRD1008);
                                    haveIvWarning = true;
                                    break;
                            }
                        }
                        else
                        {
                            // For services that are not accounted, this information message can
                            // appear once for each affected entry, because no flag limits it.
                            if (HaService.IsMessageNeeded(leistung.ScheinId, leistung.Date, "ABRD1008"))
                            {
                                MessageDialog.ShowInformation(this, SR.FaV_ABRD1008);
                            }
                        }

                        if (delete)
                        {
                            Leistungsziffer loeschziffer = null;
                            var kvk = _PatientRecord.Patient.GetKvk();
                            // loeschziffer stays null unless the patient has an active
                            // participation for the selected cost center and its first
                            // participation names a known contract. In that case the entry is
                            // neither deleted nor listed as accounted.
                            var participations = _PatientRecord.Patient.GetActiveParticipations(UmService.GetSelectedCostCenter().ID);
                            if (participations != null && participations.Count > 0)
                            {
                                var integratedCarecontract = World.Instance.IntegratedCareContracts.getIntegratedCareContract(participations[0].IdentifyingContractName);
                                if (integratedCarecontract != null)
                                {
                                    CypherRequest cypherRequest = new CypherRequest
                                    {
                                        CareProviderId = leistung.CareProviderId,
                                        CostCenterId = UmService.GetSelectedCostCenter().ID,
                                        Date = leistung.Date,
                                        ExactSearch = true,
                                        FeeAnnexIdentifyingName = string.Empty,
                                        IdentifyingName = integratedCarecontract.IdentifyingName,
                                        Ik = kvk != null ? kvk.IK : string.Empty,
                                        SearchFor = leistung.FK5001,
                                        CypherType = CypherType.BillabilityBMP,
                                        WithModulContracts = true
                                    };

                                    // The cypher search is exact and looks for the service's own
                                    // code. The first hit is used; with no hit, a new
                                    // Leistungsziffer carrying only that code takes its place.
                                    var ziffernList = HaService.GetCyphers(cypherRequest);

                                    if (ziffernList != null && ziffernList.Count > 0)
                                        loeschziffer = ziffernList[0];
                                    else
                                    {
                                        loeschziffer = new Leistungsziffer();
                                        loeschziffer.Ziffer = leistung.FK5001;
                                    }
                                }
                            }

                            // The entry is deleted only when the code is billed neither
                            // automatically with a new contract nor continuously. Otherwise it
                            // joins the accounted list that is reported after the loop.
                            if (loeschziffer != null)
                            {
                                if (!loeschziffer.AccountedAutomaticallyWithNewContract && !loeschziffer.AccountedContinuously)
                                {
                                    DeleteEntry(entry, hasSingleEntry);
                                }
                                else
                                {
                                    accountedIvLeistungen.Add(leistung);
                                }
                            }
                        }
                    }
                    else if (entry.EntryType.SystemEntryType == SystemEntryType.LsoLeistung && ((LeistungRecordEntryDetail)entry.EntryDetail).AssignedLeistung.FK4121 == Keytabs.GebuehrenOrdnung.GOAE)
                    {
                        IPrivateLiquidationService liquidationService = ServiceManager.GetService<IPrivateLiquidationService>();

                        Leistung leistung = ((LeistungRecordEntryDetail)entry.EntryDetail).AssignedLeistung;
                        // Private fee services are deleted only when the liquidation service does
                        // not report them as accounted. The recommendation variant below follows
                        // the same rule.
                        if (liquidationService.GoaeGetAccountingStateForLeistung(leistung.LeistungId, this) == AccountingState.Accounted)
                        {
                            accountedIvLeistungen.Add(leistung);
                        }
                        else
                        {
                            DeleteEntry(entry, hasSingleEntry);
                        }
                    }
                    else if (entry.EntryType.SystemEntryType == SystemEntryType.LsoLeistung && ((LeistungRecordEntryDetail)entry.EntryDetail).AssignedLeistung.FK4121 == Keytabs.GebuehrenOrdnung.GOAE_RECOMENDATION)
                    {
                        IPrivateLiquidationService liquidationService = ServiceManager.GetService<IPrivateLiquidationService>();

                        Leistung leistung = ((LeistungRecordEntryDetail)entry.EntryDetail).AssignedLeistung;
                        if (liquidationService.GoaeGetAccountingStateForLeistung(leistung.LeistungId, this) == AccountingState.Accounted)
                        {
                            accountedIvLeistungen.Add(leistung);
                        }
                        else
                        {
                            DeleteEntry(entry, hasSingleEntry);
                        }
                    }
                    else if (entry.EntryType.SystemEntryType == SystemEntryType.SimpleMDTextEntry)
                    {
                        SimpleMDTextEntryDetail md = (SimpleMDTextEntryDetail)entry.EntryDetail;
                        bool deleted = false;

                        IDmpClientService dmpClientService = ServiceManager.GetService<IDmpClientService>();
                        // Exported DMP documentation is never deleted. For documentation that is
                        // not exported, the result of DeleteDocumentation decides, and a false
                        // result also lands in notDeletableDocs.
                        if (!dmpClientService.IsDmpDocumentationExported(md.IdDetail))
                        {
                            // if the DMP-Documentation is not exported the documentation should be deleted
                            // otherwise the documentation should not be deleted
                            deleted = dmpClientService.DeleteDocumentation(md.IdDetail);
                        }

                        if (!deleted)
                        {
                            notDeletableDocs.Add(md);
                        }
                        else
                        {
                            // update the grid
                            UpdateGridAfterDelete(entry);
                            // close the window                            
                            string windowKey = string.Format("DMP.Documentation.{0}", md.IdDetail);
                            // Every child window holding a view under this key loses that view, so
                            // no open window keeps showing the removed documentation.
                            foreach (IChildWindow foundwindow in AppRuntime.LayoutManager.ChildWindows)
                            {
                                if (foundwindow.Views.Keys.Contains(windowKey))
                                {
                                    foundwindow.RemoveSubView(windowKey);
                                }
                            }
                        }
                    }
                    else if (entry.EntryType.SystemEntryType == SystemEntryType.Invoice)
                    {
                        Invoice invoice = (Invoice)entry.EntryDetail;
                        // Locked or sent invoices are kept and listed by number. Any other state
                        // is deleted.
                        if (invoice.State.Equals(InvoiceState.Locked) || invoice.State.Equals(InvoiceState.Sended))
                            dontDeleteInvoices.Add(invoice);
                        else
                            DeleteEntry(entry, true);
                    }
                    else if (entry.EntryType.SystemEntryType == SystemEntryType.InvoiceDunning)
                    {
                        Invoice invoice = (Invoice)entry.EntryDetail;
                        // A dunning is deleted only when the entry's original short text still
                        // contains the invoice's current dunning state description; otherwise it
                        // is kept.
                        if (!entry.OrgDetailTextShort.Contains(invoice.DunningStateDescription))
                            dontDeleteInvoiceDunnings.Add(invoice);
                        else
                            DeleteEntry(entry, true);
                    }
                       
                    else if (entry.EntryType.SystemEntryType == SystemEntryType.ApptProtocol)
                    {
                        DeleteEntry(entry, true);
                    }
                    else if (entry.EntryType.SystemEntryType == SystemEntryType.AptProtocolXml)
                    {
                        // XML appointment protocols are never deleted here. Each one only shows an
                        // information message.
                        MessageDialog.ShowInformation(SR.UcFilterGrid_DeleteApptProtocol);
                    }
                    else
                    {
                        // DeleteEntry's result decides the follow-up. Success on a service may
                        // reset the practice fee, and failure on a form withdraws its id from
                        // deletedForms.
                        if (DeleteEntry(entry, true))
                        {
                            if (entry.EntryDetail.SystemEntryType == SystemEntryType.LsoLeistung)
                            {
                                Leistung leistung = ((LeistungRecordEntryDetail)entry.EntryDetail).AssignedLeistung;
                                // FK5001 is compared to "800" as a string, so the order follows
                                // characters rather than numeric value. For example, "801" passes
                                // and "800" does not.
                                if (String.Compare(leistung.FK5001, "800") > 0)
                                {
                                    IPracticeFeeService pfService = ServiceManager.GetService<IPracticeFeeService>();
                                    if (pfService != null)
                                    {
                                        PracticeFee pf = pfService.GetPracticeFeeForSchein(leistung.ScheinId, AppRuntime.MainWindow);
                                        // Only a fee that carries a pseudo code is reset: it is
                                        // marked unpaid with an empty code and a zero paid sum,
                                        // then saved.
                                        if (pf != null && !String.IsNullOrEmpty(pf.Pseudoziffer))
                                        {
                                            pf.IsPaid = false;
                                            pf.Pseudoziffer = String.Empty;
                                            pf.PaidSum = decimal.Zero;
                                            pfService.UpdatePracticeFee(pf, AppRuntime.MainWindow);
                                        }
                                    }
                                }
                            }
                        }
                        else if (entry.EntryType.SystemEntryType == SystemEntryType.Formular)
                        {
                            // This keeps the form-deleted event from being raised for a form that
                            // is still present.
                            deletedForms.Remove(entry.EntryDetail.IdDetail);
                        }
                    }
                }
                else if (!deletableForms.Exists(p => p.IdEntry.Equals(entry.IdEntry)))
                {
                    if (entry.EntryType.SystemEntryType == SystemEntryType.AptProtocolXml)
                    {
                        MessageDialog.ShowInformation(SR.UcFilterGrid_DeleteApptProtocol);
                    }
                    else
                    {
                        DeleteEntry(entry, true);
                    }
                }

                // Any CareManagement entry in the selection requests a medication view refresh,
                // whether or not its deletion worked.
                if (!updateMedication)
                {
                    if (entry.EntryType.SystemEntryType == SystemEntryType.CareManagement)
                        updateMedication = true;
                }
            }

            // With several entries the whole record is reloaded once here. A single entry relies
            // on the grid updates made during deletion.
            if (!hasSingleEntry)
            {
                PhrService.ReloadElectronicHealthRecord(_PatientRecord.Patient);
            }

            if (deletedWoundDoc.Count > 0)
            {
                foreach (WoundDoc d in deletedWoundDoc)
                {
                    // Wound documentation windows are keyed by documentation date, formatted with
                    // the current culture by string.Format.
                    string windowKey1 = string.Format("KeyWoundDoc_{0}", d.DocumentationDate);
                    foreach (IChildWindow foundwindow in AppRuntime.LayoutManager.ChildWindows)
                    {
                        if (foundwindow.Views.Keys.Contains(windowKey1))
                        {
                            foundwindow.RemoveSubView(windowKey1);
                        }
                    }
                }
            }


            if (deletedForms.Count > 0)
            {
                foreach (long id in deletedForms)
                {
                    // Ids are formatted with the invariant culture, so listeners receive the same
                    // text on every machine locale.
                    _FormularService.ThrowFormularDeletedEvent(id.ToString(CultureInfo.InvariantCulture));
                }
            }

			//Show warning for accounted IV leistungen
            if (accountedIvLeistungen.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                // The error dialog shows a heading line and a blank line, followed by one service
                // text per line.
                sb.AppendLine(SR.MessageDeleteAccountedIvLeistungen);
                sb.AppendLine();
                foreach (Leistung leistung in accountedIvLeistungen)
                {
                    sb.AppendLine(leistung.Leistungstext);
                }
                MessageDialog.ShowError(this, sb.ToString());
            }

            if (notDeletableDocs.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(SR.Message_EntriesNotDeleted);
                for (int i = 0; i < notDeletableDocs.Count; i++)
                {
                    SimpleMDTextEntryDetail entryDetail = notDeletableDocs[i];
                    // Each line is prefixed with a dash and the DMP label. Every line except the
                    // last ends with a comma, so two documents a and b give "-label a," and
                    // "-label b".
                    string message = string.Format("-{0} {1}", SR.Message_DMP, entryDetail.Text);
                    if (i < notDeletableDocs.Count - 1)
                    {
                        message = string.Format("{0},", message);
                    }

                    sb.AppendLine(message);
                }
                MessageDialog.ShowError(this, sb.ToString());
            }

            // get the warning message for not deleted invoices and/or dunnings
            if (dontDeleteInvoices.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(SR.Message_Delete_Invoices);
                sb.AppendLine();
                foreach (Invoice invoice in dontDeleteInvoices)
                {
                    sb.AppendLine(invoice.InvoiceNr);
                }
                MessageDialog.ShowError(this, sb.ToString());
            }
            if (dontDeleteInvoiceDunnings.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(SR.Message_Delete_Dunnings);
                sb.AppendLine();
                HashSet<string> listedInvoiceNrs = new HashSet<string>();
                foreach (Invoice invoice in dontDeleteInvoiceDunnings)
                {
                    // Several dunnings of one invoice produce its number once. The check compares
                    // whole invoice numbers already listed.
                    if (listedInvoiceNrs.Add(invoice.InvoiceNr))
                        sb.AppendLine(invoice.InvoiceNr);
                }
                MessageDialog.ShowError(this, sb.ToString());
            }

            // The medication service may be absent, in which case no refresh happens.
            if (updateMedication)
            {
                IMedicationService medicationService = ServiceManager.GetService<IMedicationService>();
                if (medicationService != null)
                {
                    medicationService.UpdateContinuousMedicationListViews();
                }
            }

            // Entries held back for export are reported last, one short text per line.
            if (deletableForms.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("Die folgenden Einträge wurden in die ePA exportiert und können deswegen nicht gelöscht werden:");
                sb.AppendLine();
                foreach (PatientRecordEntry entry in deletableForms)
                {
                    sb.AppendLine(entry.DetailTextShort);
                }
                MessageDialog.ShowError(this, sb.ToString());
            }

            // Group headers are rebuilt after every run. With a single entry, the header checkbox
            // is also cleared and the selection is evaluated again.
            SetGroupHeaders();
            if (hasSingleEntry)
            {
                UncheckHeaderSelection();
                CheckSelection();
            }
        }

        /// <summary>
        /// Shows a yes/no warning with No as the default button and returns true only for Yes. The
        /// passed entries are not inspected.
        /// </summary>
        internal bool CheckLsEntriesAndShowDeleteQuestion(ICollection<PatientRecordEntry> entries, Control control)
        {

            DialogResult result = MessageDialog.YesNo(control, SR.UcFilterGrid_DeleteWarning, MessageBoxDefaultButton.Button2);
            return (result == DialogResult.Yes);
        }

        /// <summary>
        /// A left double click sets _IsLeftMouseButtonClicked and any other press clears it. A
        /// press on the click column header toggles expansion of all entries.
        /// </summary>
        private void UltraGridPatientRecord_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && e.Clicks == 2)
                _IsLeftMouseButtonClicked = true;
            else
                _IsLeftMouseButtonClicked = false;

            // The header is found from the last UI element the mouse entered, not from the event
            // coordinates. The column key is compared without regard to case.
            var element = ultraGridPatientRecord.DisplayLayout.UIElement.LastElementEntered;
            if (element != null)
            {
                ColumnHeader hdr = element.GetContext(typeof(ColumnHeader)) as ColumnHeader;
                if (hdr != null && hdr.Column != null && hdr.Column.Key.Equals("click", StringComparison.InvariantCultureIgnoreCase))
                {
                    UltraGridBand band1 = ultraGridPatientRecord.DisplayLayout.Bands["Table"];

                    // The header Tag holds the current direction. A null or "navigate_close" tag
                    // expands and switches to "ArrowClosed"; "ArrowClosed" collapses and switches
                    // back. Any other tag leaves everything unchanged.
                    if (band1.Columns["Click"].Header.Tag == null || band1.Columns["Click"].Header.Tag.ToString().Equals("navigate_close"))
                    {
                        ExpandEntries(true);
                        band1.Columns["Click"].Header.Tag = "ArrowClosed";
                        band1.Columns["Click"].Header.Appearance.Image = imageList1.Images["ArrowClosed"];
                    }
                    else if (band1.Columns["Click"].Header.Tag.ToString().Equals("ArrowClosed"))
                    {
                        ExpandEntries(false);
                        band1.Columns["Click"].Header.Tag = "navigate_close";
                        band1.Columns["Click"].Header.Appearance.Image = imageList1.Images["navigate_close"];
                    }
                }
            }
        }

        /// <summary>
        /// Starts the recursive search at the grid's top-level rows.
        /// </summary>
        internal void SelectEntryText(long entryId, List<string> list)
        {
            SelectEntryText(ultraGridPatientRecord.Rows, entryId, list);
        }

        /// <summary>
        /// Walks the rows depth-first, searching child bands before the row itself, and prepares
        /// the first matching entry row in each collection. Any exception is swallowed, so a
        /// failure leaves the grid partly updated without notice.
        /// </summary>
        private void SelectEntryText(RowsCollection rows, long entryId, List<string> list)
        {
            try
            {
                foreach (UltraGridRow row in rows)
                {
                    // Only the first child band is searched, so entries in grouped or nested rows
                    // can also be found.
                    if (row.HasChild(false))
                        SelectEntryText(row.ChildBands[0].Rows, entryId, list);

                    // Only data rows of the Table band whose IdEntry equals entryId match, and the
                    // loop stops at the first match.
                    if (row.IsDataRow && row.Band == ultraGridPatientRecord.DisplayLayout.Bands["Table"] && Convert.ToInt64(row.Cells["IdEntry"].Value, CultureInfo.InvariantCulture) == entryId)
                    {
                        // The expand button is shown when the short text differs from the display
                        // text, when Relation1 has rows, or when Relation2 has rows.
                        if (!(row.Cells["ShortText"].Value.ToString().Trim().Equals(row.Cells["Display"].Value.ToString().Trim()) && row.ChildBands["Relation1"].Rows.Count <= 0) || row.ChildBands["Relation2"].Rows.Count > 0)
                        {
                            // The icon is scaled by zoom percent with integer math: at zoom 125
                            // the size is 16 * 125 / 100 = 20 pixels.
                            if ((int)row.Cells["IsExpanded"].Value == 0)
                                row.Cells["click"].ButtonAppearance.Image = PhrHelper.ResizeBitmap((Bitmap)imageList1.Images["navigate_close"], 16 * _ZoomFactor / 100, 16 * _ZoomFactor / 100);
                            else
                                row.Cells["click"].ButtonAppearance.Image = PhrHelper.ResizeBitmap((Bitmap)imageList1.Images["ArrowClosed"], 16 * _ZoomFactor / 100, 16 * _ZoomFactor / 100);
                        }
                        else
                            row.Cells["click"].ButtonAppearance.Image = null;

                        row.Cells["click"].ButtonAppearance.BorderAlpha = Infragistics.Win.Alpha.Transparent;
                        row.RefreshSortPosition();
                        if (row.ParentRow != null)
                            SetGroupHeader(row.ParentRow);
                        row.ExpandAncestors();
                        row.Expanded = false;
                        CheckEntryLength(row);

                        // The found row becomes the only selected row and is scrolled into view
                        // before any text is highlighted.
                        ultraGridPatientRecord.Selected.Rows.Clear();
                        ultraGridPatientRecord.ActiveRow = null;
                        row.Selected = true;
                        ultraGridPatientRecord.ActiveRowScrollRegion.ScrollRowIntoView(row);

                        // Each search string is tried in turn. The loop stops after the first
                        // attempt that completes, and a string whose attempt throws is skipped for
                        // the next one.
                        foreach (string v in list)
                        {
                            try
                            {
                                row.Cells["DetailTextLong"].Activate();
                                ultraGridPatientRecord.PerformAction(UltraGridAction.EnterEditMode);
                                // Only the first occurrence of the string in the long detail text
                                // is selected.
                                row.Cells["DetailTextLong"].EditorResolved.SelectionStart = row.Cells["DetailTextLong"].Text.IndexOf(v);
                                row.Cells["DetailTextLong"].EditorResolved.SelectionLength = v.Length;
                                break;
                            }
                            catch { }
                        }
                        ultraGridPatientRecord.Refresh();

                        break;
                    }
                }
                // The sort is refreshed after each collection is walked, including each recursive
                // level.
                ultraGridPatientRecord.DisplayLayout.Bands["Table"].SortedColumns.RefreshSort(false);
            }
            catch { }
        }

        /// <summary>
        /// Did the user select one or more entries
        /// </summary>
        /// <param name="isEditable">true if exactly one entry is selected and its detail is editable</param>
        /// <returns>count of selected entries</returns>
        internal int HasSelectedEntries(out bool isEditable)
        {
            // Selection is read from the IsSelected cell of Table band rows. For a group-by row,
            // the rows of its first child band are read instead, so one grouping level is covered.
            int selectedRows = 0;
            isEditable = false;
            long entryTypeId = 0;

            foreach (UltraGridRow parentRow in ultraGridPatientRecord.Rows)
            {
                if (parentRow.Band == ultraGridPatientRecord.DisplayLayout.Bands["Table"])
                {
                    // An exact type check separates plain rows from group-by rows; rows of any
                    // other type are not counted.
                    if (parentRow.GetType() == typeof(UltraGridRow))
                    {
                        if (Convert.ToBoolean(parentRow.Cells["IsSelected"].Value))
                        {
                            selectedRows++;
                            if (selectedRows == 1)
                            {
                                entryTypeId = Convert.ToInt64(parentRow.Cells["IdEntryType"].Value);
                            }
                        }
                    }
                    else if (parentRow.GetType() == typeof(UltraGridGroupByRow))
                    {
                        foreach (UltraGridRow childRow in parentRow.ChildBands[0].Rows)
                        {
                            if (Convert.ToBoolean(childRow.Cells["IsSelected"].Value))
                            {
                                selectedRows++;
                                if (selectedRows == 1)
                                {
                                    entryTypeId = Convert.ToInt64(childRow.Cells["IdEntryType"].Value);
                                }
                            }
                        }
                    }
                }
            }

            // isEditable can only be true when exactly one row is selected and its entry type is
            // known in _EntryTypes. With two selected rows it stays false.
            if (selectedRows == 1 && _EntryTypes.ContainsKey(entryTypeId))
            {
                isEditable = _EntryTypes[entryTypeId].IsDetailEditable;
            }
            return selectedRows;
        }

        /// <summary>
        /// Uses the same walk as HasSelectedEntries and returns the first selected row it meets, or
        /// null when none is selected.
        /// </summary>
        internal UltraGridRow GetFirstSelectedRow()
        {
            foreach (UltraGridRow parentRow in ultraGridPatientRecord.Rows)
            {
                if (parentRow.Band == ultraGridPatientRecord.DisplayLayout.Bands["Table"])
                {
                    if (parentRow.GetType() == typeof(UltraGridRow))
                    {
                        if (Convert.ToBoolean(parentRow.Cells["IsSelected"].Value))
                        {
                            return parentRow;
                        }
                    }
                    else if (parentRow.GetType() == typeof(UltraGridGroupByRow))
                    {
                        foreach (UltraGridRow childRow in parentRow.ChildBands[0].Rows)
                        {
                            if (Convert.ToBoolean(childRow.Cells["IsSelected"].Value))
                            {
                                return childRow;
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Layout is suspended while every row, including the rows under group-by rows, gets its
        /// new state and ExpandEntry is applied to it.
        /// </summary>
        private void ExpandEntries(bool expand)
        {
            ultraGridPatientRecord.SuspendLayout();

            foreach (UltraGridRow row in ultraGridPatientRecord.Rows)
            {
                if (row is UltraGridGroupByRow)
                {
                    // Gruppenzeilen
                    foreach (UltraGridRow childGridRow in row.ChildBands[0].Rows)
                    {
                        // The state is only changed for rows that show an expand button and are
                        // not in the Expanded95 or ExpandedAll state. ExpandEntry still runs for
                        // every row.
                        if (childGridRow.Cells["click"].ButtonAppearance.Image != null
                            && (int)childGridRow.Cells["IsExpanded"].Value != (int)EntryExpandState.Expanded95 &&
                            (int)childGridRow.Cells["IsExpanded"].Value != (int)EntryExpandState.ExpandedAll)
                            if (expand)
                                childGridRow.Cells["IsExpanded"].Value = (int)EntryExpandState.Expanded;
                            else
                                childGridRow.Cells["IsExpanded"].Value = (int)EntryExpandState.Collapsed;

                        // Eintraege in den Gruppenzeilen
                        ExpandEntry(childGridRow);
                    }
                }
                else
                {
                    if (row.Cells["click"].ButtonAppearance.Image != null
                        && (int)row.Cells["IsExpanded"].Value != (int)EntryExpandState.Expanded95 &&
                        (int)row.Cells["IsExpanded"].Value != (int)EntryExpandState.ExpandedAll)
                        if (expand)
                            row.Cells["IsExpanded"].Value = (int)EntryExpandState.Expanded;
                        else
                            row.Cells["IsExpanded"].Value = (int)EntryExpandState.Collapsed;

                    // Eintraege
                    ExpandEntry(row);
                }
            }

            // The column is auto-sized over all rows and then given back its previous width, so
            // the resize does not change how wide the column is.
            int width = ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["DetailTextLong"].Width;
            ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["DetailTextLong"].PerformAutoResize(PerformAutoSizeType.AllRowsInBand);
            ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["DetailTextLong"].Width = width;

            ultraGridPatientRecord.ResumeLayout();
        }
    }
}
