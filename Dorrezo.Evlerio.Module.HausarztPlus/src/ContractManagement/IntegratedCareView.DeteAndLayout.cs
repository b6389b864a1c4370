/*
 * Handles the button, checkbox, spin and combo events of the integrated-care view and sets up the
 * layouts of its grids and multi-select combos. The button handlers call the service held in
 * _HpService. One shows the care provider's contract participations, or the error messages, in an
 * information dialog. The other opens a link that the service returns. DETE settings go straight
 * to the property service, either to the shared All container or to a per-contract container keyed
 * by the contract's IdentifyingName, and each change is saved at once. Every settings handler does
 * nothing while _Initializing is true, so code can fill or reset controls without their change
 * events writing properties back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Security.Wrapper;
using Dorrezo.Evlerio.Services.PropertyService.Common;

using Dorrezo.Common;
using PropertyServiceUncPathHelper = Dorrezo.Evlerio.Services.PropertyService.Common.UncPathHelper;


namespace Dorrezo.Evlerio.Module.HausarztPlus.ContractManagement
{
    public partial class IntegratedCareView : SubView
    {
        #region Event Handler

        /// <summary>
        /// shows a message containing the participation periods 
        /// to the several contracts between the current selected contract provider 
        /// and the current costcenter 
        /// retrieved by the Vertragsteilnahmeschnittstelle
        /// 
        /// current workflow-step = tsk_530
        /// </summary>
        private void btCareProviderContractParticipations_Click(object sender, EventArgs e)
        {
                
            // The participation query runs synchronously on the UI thread, so the wait cursor is
            // shown for its duration and reset straight after the call returns.
            Cursor.Current = Cursors.WaitCursor;
            
            // The query is keyed by the current care provider's VPID and the current cost center's
            // BSNR; the result is read either as OK with SortedContracts or as Error with
            // meldungen.
            ContractParticipationResult result = _HpService.GetCareProviderContractParticipations(_CurrentCareProvider.VPID, _CurrentCostCenter.BSNR);
            Cursor.Current = Cursors.Default;

            string showMessage = String.Empty;
            // All output is collected in one builder; whichever branch runs, an empty builder at
            // the end means the fixed notice is shown instead.
            StringBuilder strBuilder = new StringBuilder();
            

            if (result != null && result.OK)
            {

                // One line per participation, in the order SortedContracts yields its values. For
                // example, identifiers A and B give "A - B: <from> - <until>", while A and A give
                // "A: <from> - <until>".
                foreach (ContractParticipation currentContract in result.SortedContracts.Values)
                {
                    
                    strBuilder.Append(currentContract.vertragsidentifikator);
                    // The fee annex identifier is appended only when it differs from the contract
                    // identifier, so contracts without a separate fee annex show a single
                    // identifier.
                    if (!currentContract.vertragsidentifikator.Equals(currentContract.honoraranlageidentifikator))
                    {
                        strBuilder.Append(" - ");
                        strBuilder.Append(currentContract.honoraranlageidentifikator);
                    }
                    strBuilder.Append(": ");
                    // Dates are written as day.month.year, the same format the date columns of the
                    // grids in this file use.
                    strBuilder.Append(currentContract.gueltigVon.ToString("dd.MM.yyyy"));
                    strBuilder.Append(" - ");
                    // An end date whose year is 9999 is not printed, so such a line ends with the
                    // dash after the start date.
                    if (currentContract.gueltigBis.Year < 9999)
                    {
                        strBuilder.Append(currentContract.gueltigBis.ToString("dd.MM.yyyy"));
                    }
                    strBuilder.AppendLine();
                }
                
            }
            else if (result != null && result.Error && result.meldungen != null && result.meldungen.Length!=0 )
            {
    
                // Reached only when the result reports Error and carries at least one message;
                // each message becomes one line with its code and text.
                foreach (Meldung currentMeldung in result.meldungen)
                {
                    strBuilder.Append("Fehlernummer: ");
                    strBuilder.Append(currentMeldung.code);
                    strBuilder.Append(", Fehler: ");
                    strBuilder.AppendLine(currentMeldung.nachricht);

                }
            }

             showMessage = strBuilder.ToString();
            // An empty text covers a null result, an OK result without contracts, a result that is
            // neither OK nor Error, and an error without messages; all of them get the same
            // notice.
            if (string.IsNullOrEmpty(showMessage))
            {
                showMessage = "Es sind keine Vertragsteilnahmen bei der HÄVG registriert";
            }

            if (!string.IsNullOrEmpty(showMessage))
            {
                MessageDialog.ShowInformation(showMessage);
            }

        }

        private void btVHOK_Click(object sender, EventArgs e)
        {
            // The selected combo value is stored as the current care provider first, so other
            // handlers see this selection even when the link check below does nothing.
            _CurrentCareProvider = (CareProvider)_cbCareProvider.SelectedValue;

            // The hint is shown on every click, before the provider is checked for null.
            MessageDialog.ShowInformation(this, SR.ALLG1947_Hint);

            if (_CurrentCareProvider != null)
            {
                // The link is fetched from the service on each click and is not kept here.
                string link = _HpService.CheckALLG1947(); // link ergibt sich aus einem WebService

                // Only an answer containing "http" is treated as a link; an empty or null answer
                // does nothing at all.
                if (!string.IsNullOrEmpty(link) && link.IndexOf("http") >= 0)
                {
                    string vpid_h = _CurrentCareProvider.VPID_H;
                    string vpid_f = _CurrentCareProvider.VPID_F;
                    bool consultant = false;
                    if (_ugContracts.ActiveRow != null)
                    {
                        IntegratedCareContract contract = (IntegratedCareContract)_ugContracts.ActiveRow.Cells["container"].Value;
                        if (contract != null)
                        {
                            consultant = contract.Consultant;
                        }
                    }

                    string context = string.Empty;

                    if (consultant && !string.IsNullOrEmpty(vpid_f))
                    {
                        context = "vertragskontext=fav";
                    }
                    else if (!string.IsNullOrEmpty(vpid_h))
                    {
                        context = "vertragskontext=hzv";
                    }

                    if (!string.IsNullOrEmpty(vpid_h))
                    {
                        context += "&arztid=" + vpid_h;
                    }
                    else if (!string.IsNullOrEmpty(vpid_f))
                    {
                        context += "&arztid=" + vpid_f;
                    }

                    // Opens the returned link through the ILinksService resolved from the
                    // ServiceManager; new Uri throws if the text is not a valid absolute URI.
                    ServiceManager.GetService<ILinksService>().NavigateTo(new Uri(link));
                }
                else if (!string.IsNullOrEmpty(link))
                {
                    // A non-empty answer without "http" is the service's error text for the user.
                    MessageDialog.ShowError(link);
                }
            }
        }

        /// <summary>
        /// 
        /// saves if DETE is activatated for all contracts
        /// 
        /// </summary>
        private void cbDETEAll_CheckedChanged(object sender, EventArgs e)
        {

            // _Initializing is true while the view fills its controls or reverts this box, so
            // those programmatic changes are not saved.
            if (!_Initializing)
            {

                // The settings shared by all contracts live in the All container; when it comes
                // back null, nothing is asked or saved.
                IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(0, PropertyServiceUncPathHelper.BuildDbsUncPath(@"/HÄVG/Contracts/All/"), false);

                if (pc != null)
                {


                    // show a dialog, is there deRi60 in use, only when deRi60 is not already activated
                    if (!pc.GetBoolean("DETEApp", false))
                    {
                        // The question is asked only when the box is being checked and DETEApp is
                        // not yet set; unchecking, or checking once DETEApp is true, saves
                        // DETEActivated directly.
                        if (cbDETEAll.Checked)
                        {
                            DialogResult result = MessageDialog.YesNo(this, "Ist eine DETE-Software im Einsatz?", MessageBoxDefaultButton.Button2);
                            if (result == DialogResult.No)
                            {
                                // Setting _Initializing around the revert makes the nested
                                // CheckedChanged call return at once, so a rejected check leaves
                                // both properties untouched.
                                _Initializing = true;
                                cbDETEAll.Checked = false;
                                _Initializing = false;
                                return;
                            }
                            else
                            {
                               // if true, global deRi60 aka DETEApp will be set
                                pc.SetBoolean("DETEApp", true);
                                // DETEApp is saved before DETEActivated, so a later check in
                                // either this box or the per-contract box skips the question.
                                AppRuntime.PropertyService.SaveProperties(pc);
                                
                            }
                        }
                    }

                    // Reached on uncheck, on a confirmed check and when DETEApp was already set;
                    // after a confirmed check the container is saved a second time for this value.
                    pc.SetBoolean("DETEActivated", cbDETEAll.Checked);
                    AppRuntime.PropertyService.SaveProperties(pc);
                }

            }
        }


        /// <summary>
        /// 
        /// saves if DETE is activatated for this contract
        /// 
        /// </summary>
        private void cbDETEContract_CheckedChanged(object sender, EventArgs e)
        {

            if (!_Initializing)
            {

                // Without a current contract there is no per-contract container to write, so
                // nothing happens, not even the question.
                IntegratedCareContract cc = CurrentContract;
                if (cc != null)
                {
                    // DETEApp is always read from the shared All container, so a confirmation here
                    // also counts for the all-contracts checkbox.
                    IPropertyContainer allPC = AppRuntime.PropertyService.GetPropertyContainer(0, PropertyServiceUncPathHelper.BuildDbsUncPath(@"/HÄVG/Contracts/All/"), false);

                    // show a dialog, is there deRi60 in use, only when deRi60 is not already activated
                    if (allPC != null && !allPC.GetBoolean("DETEApp", false))
                    {
                        // Same flow as the all-contracts box: answering No reverts this box under
                        // _Initializing and returns before anything is saved.
                        if (cbDETEContract.Checked)
                        {
                            DialogResult result = MessageDialog.YesNo(this, "Ist eine DETE-Software im Einsatz?", MessageBoxDefaultButton.Button2);
                            if (result == DialogResult.No)
                            {
                                _Initializing = true;
                                cbDETEContract.Checked = false;
                                _Initializing = false;
                                return;
                            }
                            else
                            {
                                // if true, global deRi60 aka DETEApp will be set
                                allPC.SetBoolean("DETEApp", true);
                                AppRuntime.PropertyService.SaveProperties(allPC);

                            }
                        }

                    }

                    // The contract's own container is addressed by its IdentifyingName;
                    // DETEActivated here is kept apart from the value of the same name in the All
                    // container.
                    IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(0, PropertyServiceUncPathHelper.BuildDbsUncPath(@"/HÄVG/Contracts/" + cc.IdentifyingName + "/"), false);
                    if (pc != null)
                    {
                        pc.SetBoolean("DETEActivated", cbDETEContract.Checked);
                        AppRuntime.PropertyService.SaveProperties(pc);
                    }
                }
            }
        }


        /// <summary>
        /// Savees the interval to resend failed deRi60 references in given hours
        /// </summary>
        private void nudDETEInterval_ValueChanged(object sender, EventArgs e)
        {
            // Guarded so that setting the spin value during initialization does not write it back.
            if (!_Initializing)
            {
                IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(0, PropertyServiceUncPathHelper.BuildDbsUncPath(@"/HÄVG/Contracts/All/"), false);

                if (pc != null)
                {
                    // The decimal spin value is cast to int before it is saved as DETEInterval in
                    // the All container, so any fractional part is truncated.
                    pc.SetInt32("DETEInterval", (int)nudDETEInterval.Value);
                    AppRuntime.PropertyService.SaveProperties(pc);
                }
            }
        }

        /// <summary>
        /// Saves with a serialized list of given values the mapping to this contract
        /// </summary>
        /// <param name="cmb">the combobox to get the values from</param>
        /// <param name="propName">mapping propertyname: DETEAutomaticSend or DETEAutomaticBeleg</param>
        private void SavePropertiesFromCombo(UltraCombo cmb, String propName)
        {
            // Writes to the current contract's own container; without a current contract nothing
            // is saved.
            IntegratedCareContract cc = CurrentContract;
            if (cc != null)
            {
                IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(0, PropertyServiceUncPathHelper.BuildDbsUncPath(@"/HÄVG/Contracts/" + cc.IdentifyingName + "/"), false);
                if (pc != null)
                {

                    // The value is a pipe-delimited list that starts and ends with a pipe. For
                    // example, rows A (checked), B (unchecked) and C (checked) give "|A|C|"; with
                    // no checked rows the value is "|".
                    string propValue = "|";

                    foreach (UltraGridRow row in cmb.Rows)
                    {

                        // Rows whose Checked cell is null are skipped, the same as unchecked rows.
                        if (row.Cells["Checked"].Value != null)
                        {
                            String ihdID = row.Cells["ID"].Value as String;

                            if ((Boolean)row.Cells["Checked"].Value)
                            {
                                //element is checked
                                propValue += ihdID + "|";
                            }
                        }

                    }

                    // The whole list replaces the previous value under propName, so unchecked
                    // entries drop out of the stored setting.
                    pc.SetProperty(propName, propValue);
                    AppRuntime.PropertyService.SaveProperties(pc);
                }
            }
        }

        #endregion


        #region GUI


        /// <summary>
        /// Lets user select one or more contracts for sending new references automatically to the Fachdienst
        /// </summary>
        private void cmbDETEContractSend_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

            // The drop-down shows entries by Name only; ID stays in the data so
            // SavePropertiesFromCombo can read it.
            e.Layout.Bands[0].Columns["ID"].Hidden = true;
            e.Layout.Bands[0].Columns["Name"].MinWidth = 100;
            e.Layout.Bands[0].Columns["Name"].MaxWidth = 800;

            // Each column is sized to the contents of the visible rows and its cells are disabled,
            // so entries cannot be edited in the drop-down itself.
            foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
            {
                column.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                column.CellActivation = Activation.Disabled;
            }

            // AutoFitStyle.None keeps the resized widths instead of stretching the columns to the
            // drop-down width.
            e.Layout.AutoFitStyle = AutoFitStyle.None;
        }

        /// <summary>
        /// Saves the product settings based on the contract activation 
        /// </summary>
        private void cbContractSendTE_ValueChanged(object sender, EventArgs e)
        {
            if (!_Initializing)
            {
                // The checked contracts are stored as DETEAutomaticSend in the current contract's
                // container.
                SavePropertiesFromCombo(cmbDETEContractSend, "DETEAutomaticSend");
            }
        }


        /// <summary>
        /// Lets user select one or more contracts for sending generating automatically a Beleg
        /// </summary>
        private void cmbContractBelegTE_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Same layout as the send combo: ID hidden and Name bounded between 100 and 800
            // pixels.
            e.Layout.Bands[0].Columns["ID"].Hidden = true;
            e.Layout.Bands[0].Columns["Name"].MinWidth = 100;
            e.Layout.Bands[0].Columns["Name"].MaxWidth = 800;

            foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
            {
                column.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                column.CellActivation = Activation.Disabled;
            }

            e.Layout.AutoFitStyle = AutoFitStyle.None;
        }

        /// <summary>
        /// Saves the product settings based on the contract activation
        /// </summary>
        private void cmbContractBelegTE_ValueChanged(object sender, EventArgs e)
        {
            if (!_Initializing)
            {
                // DETEAutomaticBeleg is saved first; after that, the document-type combo is
                // refreshed for the contract in the active grid row.
                SavePropertiesFromCombo(cmbDETEContractBeleg, "DETEAutomaticBeleg");

                // Softwarefunktion je nach Auswahl laden fuer den Kostentraeger                
                IntegratedCareContract cc = (IntegratedCareContract)_ugContracts.ActiveRow.Cells["container"].Value;
                // Only a contract with the software function DETE1912 for the current cost center
                // gets a refreshed document-type list and a new DETEVersandArt value.
                if (cc != null && cc.hasSoftwareFunction(_CurrentCostCenter, "DETE1912"))
                {
                    // notwendig den Eventhandler abzuklemmen!!!
                    _Initializing = true;
                    // _Initializing was set just above, so filling the combo does not run
                    // cmbDETEBelegType_ValueChanged into a save; the save is done once,
                    // explicitly, after the fill.
                    FillComboBoxWithBelegTypes(cmbDETEBelegType, cc);
                    SavePropertiesFromCombo(cmbDETEBelegType, "DETEVersandArt");
                    // Must be reset after the fill, or every later settings change in the view
                    // would be ignored.
                    _Initializing = false;
                }
            }
        }


        /// <summary>
        /// Lets user select one or more contracts for sending generating automatically a Beleg
        /// </summary>
        private void cmbDETEBelegType_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // IDEvent and ID are hidden; SavePropertiesFromCombo stores the ID of each checked row
            // as DETEVersandArt.
            e.Layout.Bands[0].Columns["IDEvent"].Hidden = true;
            e.Layout.Bands[0].Columns["ID"].Hidden = true;
            e.Layout.Bands[0].Columns["Name"].MinWidth = 100;
            e.Layout.Bands[0].Columns["Name"].MaxWidth = 800;
            // Type gets a narrower upper bound than Name, 400 pixels instead of 800.
            e.Layout.Bands[0].Columns["Type"].MinWidth = 100;
            e.Layout.Bands[0].Columns["Type"].MaxWidth = 400;

            foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
            {
                column.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                column.CellActivation = Activation.Disabled;
            }

            e.Layout.AutoFitStyle = AutoFitStyle.None;
        }

        /// <summary>
        /// Saves the Beleg Typ for the producd based on the contract activation
        /// </summary>
        private void cmbDETEBelegType_ValueChanged(object sender, EventArgs e)
        {
            if (!_Initializing)
            {
                // Stores the checked document types as DETEVersandArt in the current contract's
                // container.
                SavePropertiesFromCombo(cmbDETEBelegType, "DETEVersandArt");
            }
        }

        /// <summary>
        /// the layout of the contracts grid
        /// </summary>
        private void _ugContracts_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Columns cannot be reordered and can be resized only from their headers, and clicking
            // a cell selects its whole row.
            e.Layout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            e.Layout.Override.ColumnSizingArea = Infragistics.Win.UltraWinGrid.ColumnSizingArea.HeadersOnly;
            e.Layout.Override.AllowRowSummaries = AllowRowSummaries.False;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            e.Layout.Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.CheckOnExpand;
            // Header clicks can sort by several columns; the initial sort is set at the end of
            // this method.
            e.Layout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            // Equal values in adjacent rows are merged into one cell, with the merged content
            // drawn inside the visible part.
            e.Layout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
            e.Layout.Override.MergedCellContentArea = Infragistics.Win.UltraWinGrid.MergedCellContentArea.VisibleRect;
            // Rows grow automatically to fit their text, up to three lines.
            e.Layout.Override.RowSizingAutoMaxLines = 3;
            e.Layout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            // Alternate rows get a light blue background.
            e.Layout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(222, 231, 245);
            e.Layout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.AutoFitStyle = AutoFitStyle.None;

            // container holds the IntegratedCareContract object that the handlers read from the
            // active row, and SortOrder only drives the sort; both stay hidden.
            e.Layout.Bands[0].Columns["container"].Hidden = true;
            e.Layout.Bands[0].Columns["SortOrder"].Hidden = true;
            e.Layout.Bands[0].Columns["Name"].Header.Caption = "Name";
            e.Layout.Bands[0].Columns["IdentifyingName"].Header.Caption = "Kürzel";
            e.Layout.Bands[0].Columns["FeeAnnexIdentifyingName"].Header.Caption = "Honoraranlage";
            // The participation column has no caption and shows its value as a centered image.
            e.Layout.Bands[0].Columns["IsParticipating"].Header.Caption = "";

            e.Layout.Bands[0].Columns["Name"].MinWidth = 100;
            e.Layout.Bands[0].Columns["Name"].MaxWidth = 800;
            e.Layout.Bands[0].Columns["IdentifyingName"].MaxWidth = 200;
            // IdentifyingName and FeeAnnexIdentifyingName both have equal minimum and maximum
            // widths, which fixes them at 200 pixels.
            e.Layout.Bands[0].Columns["IdentifyingName"].MinWidth = 200;
            e.Layout.Bands[0].Columns["FeeAnnexIdentifyingName"].MaxWidth = 200;
            e.Layout.Bands[0].Columns["FeeAnnexIdentifyingName"].MinWidth = 200;
            e.Layout.Bands[0].Columns["IsParticipating"].CellAppearance.ImageHAlign = HAlign.Center;
            e.Layout.Bands[0].Columns["IsParticipating"].CellAppearance.ImageVAlign = VAlign.Middle;

            // All cells are disabled, so the grid is read-only and serves only for row selection.
            foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
            {
                column.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                column.CellActivation = Activation.Disabled;
            }

            // Any earlier sort is cleared and rows are sorted ascending by the hidden SortOrder
            // column; false means not descending.
            e.Layout.Bands[0].SortedColumns.Clear();
            e.Layout.Bands[0].SortedColumns.Add("SortOrder", false);
        }
        /// <summary>
        /// the layout of the grid for care provider participation history
        /// </summary>
        private void _ugCareProviderParticipationHistory_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Same base settings as the contracts grid: fixed column order, header-only sizing,
            // row selection and merged cells.
            e.Layout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            e.Layout.Override.ColumnSizingArea = Infragistics.Win.UltraWinGrid.ColumnSizingArea.HeadersOnly;
            e.Layout.Override.AllowRowSummaries = AllowRowSummaries.False;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            e.Layout.Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.CheckOnExpand;
            e.Layout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            e.Layout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
            e.Layout.Override.MergedCellContentArea = Infragistics.Win.UltraWinGrid.MergedCellContentArea.VisibleRect;
            e.Layout.Override.RowSizingAutoMaxLines = 3;
            e.Layout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            e.Layout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(222, 231, 245);
            e.Layout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.AutoFitStyle = AutoFitStyle.None;

            e.Layout.Bands[0].Columns["container"].Hidden = true;
            e.Layout.Bands[0].Columns["SortOrder"].Hidden = true;
            // The status column shows a bitmap and has no caption.
            e.Layout.Bands[0].Columns["ParticipationStatusBitmap"].Header.Caption = "";
            e.Layout.Bands[0].Columns["RequestDate"].Header.Caption = "Beantragt";
            e.Layout.Bands[0].Columns["ParticipationFrom"].Header.Caption = "von";
            e.Layout.Bands[0].Columns["ParticipationUntil"].Header.Caption = "bis";
            e.Layout.Bands[0].Columns["CareProviderParticipationId"].Header.Caption = "";

            // The three dates use day.month.year, and each date column is fixed at 100 pixels by
            // its equal limits.
            e.Layout.Bands[0].Columns["RequestDate"].Format = "dd.MM.yyyy";
            e.Layout.Bands[0].Columns["ParticipationFrom"].Format = "dd.MM.yyyy";
            e.Layout.Bands[0].Columns["ParticipationUntil"].Format = "dd.MM.yyyy";

            e.Layout.Bands[0].Columns["RequestDate"].MinWidth = 100;
            e.Layout.Bands[0].Columns["RequestDate"].MaxWidth = 100;
            e.Layout.Bands[0].Columns["ParticipationFrom"].MaxWidth = 100;
            e.Layout.Bands[0].Columns["ParticipationFrom"].MinWidth = 100;
            e.Layout.Bands[0].Columns["ParticipationUntil"].MaxWidth = 100;
            e.Layout.Bands[0].Columns["ParticipationUntil"].MinWidth = 100;

            // CareProviderParticipationId is shown as a caption-less button on every row, not only
            // on the active one, with its content centered.
            e.Layout.Bands[0].Columns["CareProviderParticipationId"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            e.Layout.Bands[0].Columns["CareProviderParticipationId"].ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.Always;
            e.Layout.Bands[0].Columns["CareProviderParticipationId"].CellAppearance.ImageHAlign = HAlign.Center;
            e.Layout.Bands[0].Columns["CareProviderParticipationId"].CellAppearance.ImageVAlign = VAlign.Middle;

            foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
            {
                column.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                column.CellActivation = Activation.Disabled;
            }

            // Sorted ascending by the hidden SortOrder column, replacing any earlier sort.
            e.Layout.Bands[0].SortedColumns.Clear();
            e.Layout.Bands[0].SortedColumns.Add("SortOrder", false);
        }

        
        /// <summary>
        /// the layout of the grid for care provider documents
        /// </summary>
        private void _ugCareProviderDocument_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Same base settings as the other two grids in this file.
            e.Layout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            e.Layout.Override.ColumnSizingArea = Infragistics.Win.UltraWinGrid.ColumnSizingArea.HeadersOnly;
            e.Layout.Override.AllowRowSummaries = AllowRowSummaries.False;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            e.Layout.Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.CheckOnExpand;
            e.Layout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            e.Layout.Override.MergedCellStyle = Infragistics.Win.UltraWinGrid.MergedCellStyle.Always;
            e.Layout.Override.MergedCellContentArea = Infragistics.Win.UltraWinGrid.MergedCellContentArea.VisibleRect;
            e.Layout.Override.RowSizingAutoMaxLines = 3;
            e.Layout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            e.Layout.Override.RowAlternateAppearance.BackColor = Color.FromArgb(222, 231, 245);
            e.Layout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.AutoFitStyle = AutoFitStyle.None;

            e.Layout.Bands[0].Columns["container"].Hidden = true;
            e.Layout.Bands[0].Columns["ContractDocumentName"].Header.Caption = "Name";
            e.Layout.Bands[0].Columns["CreationDate"].Header.Caption = "erstellt";
            
            // Creation dates use day.month.year; the date column is fixed at 100 pixels by its
            // equal limits.
            e.Layout.Bands[0].Columns["CreationDate"].Format = "dd.MM.yyyy";

            e.Layout.Bands[0].Columns["ContractDocumentName"].MinWidth = 100;
            e.Layout.Bands[0].Columns["ContractDocumentName"].MinWidth = 600;

            e.Layout.Bands[0].Columns["CreationDate"].MaxWidth = 100;
            e.Layout.Bands[0].Columns["CreationDate"].MinWidth = 100;

            foreach (UltraGridColumn column in e.Layout.Bands[0].Columns)
            {
                column.PerformAutoResize(PerformAutoSizeType.VisibleRows);
                column.CellActivation = Activation.Disabled;
            }

            // Sorted ascending by document name, and by creation date among rows with equal names.
            e.Layout.Bands[0].SortedColumns.Clear();
            e.Layout.Bands[0].SortedColumns.Add("ContractDocumentName", false);
            e.Layout.Bands[0].SortedColumns.Add("CreationDate", false);
        }
        #endregion
    }
}
