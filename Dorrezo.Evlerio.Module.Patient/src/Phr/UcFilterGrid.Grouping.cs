/*
 * Applies grouping and sort settings to the patient-record grid and keeps its rows in step with
 * entries that are saved or deleted. GroupBy and OrderBy add sort columns to the "Table" band.
 * SetGroupHeaders then rewrites each top-level group row's caption into a label plus the number of
 * its unfiltered rows. UpdateGrid moves the call onto the grid's thread, and UpdateGridCore loads
 * one entry into the _Data DataSet as a "Table" row, "Table1" file rows and "Table2" diagnosis
 * rows, then refreshes selection, styling and the Schein-related PHR view. The
 * UpdateGridAfterDelete overloads remove a single "Table" row and reset the selection count.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Dorrezo.Evlerio.Beo.Phr;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.Legacy.Contract.Phr;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Dorrezo.Evlerio.Module.Patient.Phr
{
    public partial class UcFilterGrid : UserControl
    {
        #region ÖFFENTLICHE METHODEN

        /// <summary>
        /// Each case adds to SortedColumns without clearing the columns already there. In Add(key,
        /// descending, groupBy), a third argument of true turns the column into a group-by column.
        /// FilterGroupBy.None and ReferenceScheinDate add no sort columns and only set whether
        /// TimeInserted is hidden while grouped.
        /// </summary>
        public void GroupBy(FilterGroupBy groupBy)
        {
            switch (groupBy)
            {
                case FilterGroupBy.None:
                    ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["TimeInserted"].HiddenWhenGroupBy = DefaultableBoolean.True;
                    break;

                case FilterGroupBy.Date:
                    // Groups TimeInserted in descending order, and GroupByMode.Date makes each
                    // group one calendar day.
                    ultraGridPatientRecord.DisplayLayout.Bands["Table"].SortedColumns.Add("TimeInserted", true, true);
                    ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["TimeInserted"].GroupByMode = GroupByMode.Date;
                    ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["TimeInserted"].HiddenWhenGroupBy = DefaultableBoolean.True;

                    break;

                case FilterGroupBy.Week:
                    // Groups on the precomputed "week" text column. CalcWeekOfYear fills it with a
                    // two-digit week, a slash and a year, so the Text mode groups rows that share
                    // that exact string.
                    ultraGridPatientRecord.DisplayLayout.Bands["Table"].SortedColumns.Add("week", true, true);
                    ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["week"].GroupByMode = GroupByMode.Text;
                    ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["TimeInserted"].HiddenWhenGroupBy = DefaultableBoolean.True;
                    // SortNumber is added as a plain ascending sort with no grouping, so it orders
                    // the rows inside each week group.
                    ultraGridPatientRecord.DisplayLayout.Bands["Table"].SortedColumns.Add("SortNumber", false, false);
                    break;

                case FilterGroupBy.Month:
                    ultraGridPatientRecord.DisplayLayout.Bands["Table"].SortedColumns.Add("TimeInserted", true, true);
                    ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["TimeInserted"].GroupByMode = GroupByMode.Month;
                    // Month and Quarter leave TimeInserted visible in grouped rows. The other date
                    // modes hide it.
                    ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["TimeInserted"].HiddenWhenGroupBy = DefaultableBoolean.False;
                    break;

                case FilterGroupBy.Quarter:
                    ultraGridPatientRecord.DisplayLayout.Bands["Table"].SortedColumns.Add("TimeInserted", true, true);
                    ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["TimeInserted"].GroupByMode = GroupByMode.Quarter;
                    ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["TimeInserted"].HiddenWhenGroupBy = DefaultableBoolean.False;
                    break;

                case FilterGroupBy.CareProvider:
                    ultraGridPatientRecord.DisplayLayout.Bands["Table"].SortedColumns.Add("TimeInserted", true, true);
                    ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["TimeInserted"].HiddenWhenGroupBy = DefaultableBoolean.True;
                    break;

                case FilterGroupBy.CareProviderDate:
                    ultraGridPatientRecord.DisplayLayout.Bands["Table"].SortedColumns.Add("TimeInserted", true, true);
                    // UserUpdated is a descending sort without grouping, so it orders rows inside
                    // the TimeInserted groups.
                    ultraGridPatientRecord.DisplayLayout.Bands["Table"].SortedColumns.Add("UserUpdated", true, false);
                    ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["TimeInserted"].HiddenWhenGroupBy = DefaultableBoolean.True;
                    break;

                case FilterGroupBy.ReferenceScheinDate:
                    ultraGridPatientRecord.DisplayLayout.Bands["Table"].Columns["TimeInserted"].HiddenWhenGroupBy = DefaultableBoolean.True;
                    break;
            }

            // Captions are rebuilt after every grouping change, because SetGroupHeader parses the
            // descriptions the grid has just assigned.
            SetGroupHeaders();
        }

        private void SetGroupHeaders()
        {
            // Only the top-level rows of DisplayLayout.Rows are visited. A group row nested inside
            // another group row keeps its own description.
            foreach (var row in ultraGridPatientRecord.DisplayLayout.Rows)
            {
                SetGroupHeader(row);
            }
        }

        private void SetGroupHeader(UltraGridRow row)
        {
            // Ordinary data rows pass through unchanged. Only group-by rows get a rewritten
            // caption.
            if (row is UltraGridGroupByRow)
            {
                var newDescription = row.Description;

                // A caption containing ": " and "item" (in any case) is parsed with one of the
                // regexes, chosen by _Filter.GroupBy. Any other caption is cut at its first '(',
                // which assumes such captions contain a '('. If a regex does not match, its "date"
                // group is empty, so the label becomes empty.
                if (row.Description.Contains(": ") && row.Description.ToLowerInvariant().Contains("item"))
                {
                    if (row.Description.Contains("week") && _Filter.GroupBy == FilterGroupBy.Week)
                    {
                        var match = _WeekRegex.Match(newDescription);
                        // Week captions are used only when the description contains "week" and the
                        // filter groups by week. A Week filter whose caption lacks "week" falls
                        // through to the final branch.
                        newDescription = string.Format("{0}{1} ", SR.PhrGroupByDescriptionWeek, match.Groups["date"]);
                    }
                    else if (_Filter.GroupBy == FilterGroupBy.Month)
                    {
                        var match = _MonthRegex.Match(newDescription);
                        // GetMonthYearFromString turns a parseable captured date into the month
                        // name and four-digit year of the current culture. Otherwise it keeps the
                        // captured text.
                        newDescription = string.Format("{0} ", GetMonthYearFromString(match.Groups["date"].Value));
                    }
                    else if (_Filter.GroupBy == FilterGroupBy.Quarter)
                    {
                        var match = _QuarterRegex.Match(newDescription);
                        newDescription = string.Format("{0} {1} ", SR.PhrGroupByDescriptionQuarter, GetQuarterYearFromString(match.Groups["date"].Value));
                    }
                    else
                    {
                        var match = _NoGroupByRegex.Match(newDescription);
                        // Date grouping, and any other mode with an "item" caption, reduces the
                        // caption to the captured date text. The trailing space separates it from
                        // the count appended below.
                        newDescription = match.Groups["date"] + " ";
                    }
                }
                else
                {
                    // Careprovider und Referenzschein (hau-9385)
                    newDescription = newDescription.Remove(newDescription.IndexOf('('));
                }

                // Counts only the rows of the first child band that the active filter has not
                // hidden. For example, a group of three rows with one filtered out is labelled
                // with 2.
                var count = 0;
                foreach (var rowChild in row.ChildBands[0].Rows)
                {
                    if (rowChild.IsFilteredOut == false)
                    {
                        count++;
                    }
                }

                // The singular text is used only for exactly one row. A count of zero uses the
                // plural text.
                if (count == 1)
                {
                    newDescription += "(" + count + " " + SR.PhrGroupSingleEntry + ")";
                }
                else
                {
                    newDescription += "(" + count + " " + SR.PhrGroupMultipleEntries + ")";
                }

                row.Description = newDescription;
            }
        }

        private string GetQuarterYearFromString(string dateString)
        {
            DateTime target;
            if (DateTime.TryParse(dateString, out target))
            {
                // The quarter is found by integer division: month 8 gives (8 - 1) / 3 = 2, plus 1
                // = 3, so the result is "3/" followed by the year. TryParse uses the current
                // culture, and text it cannot parse is returned unchanged.
                return ((target.Month - 1) / 3) + 1 + "/" + target.ToString("yyyy", CultureInfo.CurrentCulture);
            }

            return dateString;
        }

        private string GetMonthYearFromString(string dateString)
        {
            DateTime target;
            if (DateTime.TryParse(dateString, out target))
            {
                // Text that cannot be parsed is returned as it came, so the caption still shows
                // the captured text.
                return target.ToString("MMMM yyyy", CultureInfo.CurrentCulture);
            }

            return dateString;
        }

        /// <summary>
        /// Adds sort columns without grouping and without removing earlier sort columns. _IsSorting
        /// is true only while the columns are being added. LastModifiedDate and InsertedDate leave
        /// the grid unchanged.
        /// </summary>
        public void OrderBy(FilterOrderBy orderBy)
        {
            switch (orderBy)
            {
                case FilterOrderBy.Chronological:
                    _IsSorting = true;
                    // Sorts TimeInserted in ascending order, because the second argument
                    // (descending) is false.
                    ultraGridPatientRecord.DisplayLayout.Bands["Table"].SortedColumns.Add("TimeInserted", true, false);
                    _IsSorting = false;
                    break;

                case FilterOrderBy.NonChronological:
                    _IsSorting = true;

                    // Three ascending keys, applied in order: SortNumber, then IdEntryType, then
                    // Schein.
                    ultraGridPatientRecord.DisplayLayout.Bands["Table"].SortedColumns.Add("SortNumber", false, false);
                    ultraGridPatientRecord.DisplayLayout.Bands["Table"].SortedColumns.Add("IdEntryType", false, false);
                    ultraGridPatientRecord.DisplayLayout.Bands["Table"].SortedColumns.Add("Schein", false, false);
                    _IsSorting = false;
                    break;

                case FilterOrderBy.LastModifiedDate:
                    break;

                case FilterOrderBy.InsertedDate:
                    break;
            }
        }

        /// <summary>
        /// UpdateGridCore reads the patient and the selected time range from this record when it
        /// first loads _Data.
        /// </summary>
        public UcPatientRecord PatientRecord
        {
            get { return _PatientRecord; }
        }

        #endregion

        private void UltraGridPatientRecord_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // Double-click opens the editor only for a left click and only on main-band rows; on a
            // file row it opens the file in its program.
            if (_IsLeftMouseButtonClicked && e.Cell.Band == ultraGridPatientRecord.DisplayLayout.Bands["Table"])
            {
                EditEntry(e.Cell.Row);
            }
            else if (_IsLeftMouseButtonClicked && e.Cell.Band == ultraGridPatientRecord.DisplayLayout.Bands["Relation1"])
            {
                // The row's IdEntryFile value is converted to a long with the invariant culture.
                // The matching file is loaded through PhrService and passed to OpenEntryFile.
                OpenEntryFile(PhrService.GetEntryFileById(Convert.ToInt64(e.Cell.Row.Cells["IdEntryFile"].Value, CultureInfo.InvariantCulture)));
            }
        }

        /// <summary>
        /// The first element returned by SaveEntry becomes the entry's new IdEntry. The entry's
        /// files are then reloaded under that id, so the in-memory entry matches what was stored.
        /// Afterwards _PatientVisitChanged is raised with a null sender and the entry's
        /// TimeInserted.
        /// </summary>
        private void SaveEntry(PatientRecordEntry entry)
        {
            long newIdEntry = 0;

            // save entry to database
            using (var service = Dorrezo.Common.Services.ServiceManager.GetService<IPhrService>())
            {
                newIdEntry = service.SaveEntry(entry)[0];
                entry.IdEntry = newIdEntry;
                entry.EntryFiles = service.GetEntryFilesByEntry(entry.IdEntry).Dictionary;
            }

            if (_PatientVisitChanged != null)
            {
                _PatientVisitChanged(null, new PatientVisitSavedEventArgs(entry.TimeInserted));
            }
        }

        internal void InsertNewEntry(PatientRecordEntry entry)
        {
            // save entry to database
            using (var service = Dorrezo.Common.Services.ServiceManager.GetService<IPhrService>())
            {
                // The entry is replaced with the object returned by SaveSimpleTextEntryDetail, so
                // the grid shows the saved version with its stored ids.
                entry = service.SaveSimpleTextEntryDetail(entry);
            }

            UpdateGrid(entry);
        }

        internal void UpdateGrid(PatientRecordEntry entry)
        {
            // Passes no audit logs, so PhrChanged later receives null.
            UpdateGrid(entry, null);
        }

        internal void UpdateGrid(PatientRecordEntry entry, IList<AuditResultLog> auditResultLogs)
        {
            // Control.Invoke runs UpdateGridCore on the thread that owns the grid and blocks the
            // caller until it has finished.
            if (ultraGridPatientRecord.InvokeRequired)
            {
                ultraGridPatientRecord.Invoke(new UpdateGridDelegate(UpdateGridCore), new object[] { entry, auditResultLogs });
            }
            else
            {
                UpdateGridCore(entry, auditResultLogs);
            }
        }

        /// <summary>
        /// Loads the entry into _Data, replacing any row with the same key and its child rows. It
        /// then refreshes the grid, reselects the entry and notifies listeners. A null entry only
        /// ensures _Data is loaded and raises the selection-count event.
        /// </summary>
        private void UpdateGridCore(PatientRecordEntry entry, IList<AuditResultLog> auditResultLogs)
        {
            // The whole dataset is loaded lazily on the first call. The request is scoped to the
            // selected cost center, the patient, the current user and the record's selected time
            // range.
            if (_Data == null)
            {
                PatientRecordEntryRequest request = new PatientRecordEntryRequest();
                request.ClientType = FeatureProvider.ClientType;
                request.CostCenterId = UmService.GetSelectedCostCenter().ID;
                request.PatientId = PatientRecord.Patient.PatientID;
                request.UserId = World.Instance.CurrentUser.ID;
                request.LastXMonth = PatientRecord.SelectedPhrTimeRange;
                _Data = PhrService.FilterAllEntries(request);
            }

            // _IsInit stays true while rows are loaded and the grid is refreshed, and is cleared
            // before the change events are raised.
            _IsInit = true;

            if (entry != null)
            {
                // The attachment flag becomes 1 if at least one file is not deleted, and 0 if
                // there are no files or all are deleted.
                bool attachedFile = false;
                foreach (EntryFile file in entry.EntryFiles.Values)
                {
                    if (!file.IsDeleted) attachedFile = true;
                }

                // The values must follow the column order of "Table"; index 34 is left null and
                // filled below with the Schein label.
                object[] items = new object[]
				{
					DBNull.Value,
					string.Empty,
					attachedFile ? 1 : 0,
					entry.TimeInserted,
					CalcWeekOfYear(entry.TimeInserted),
					entry.IdEntry,
					entry.PatientId,
					entry.EntryType.IdEntryType,
					entry.EntryType.IdEntryType,
					entry.EntryDetail.IdDetail,
					(entry.EntryDetail.ToPatientRecordString() ?? entry.DetailText).Split(new[] { Environment.NewLine }, StringSplitOptions.None)[0],
					(entry.EntryDetail.ToPatientRecordString() ?? entry.DetailText).Split(new[] { Environment.NewLine }, StringSplitOptions.None)[0],
					entry.EntryDetail.ToPatientRecordString() ?? entry.DetailText,
					entry.EntryDetail.ToPatientRecordString() ?? entry.DetailText,
					entry.User != null ? entry.User.Name : string.Empty,
					entry.EntryType.EntryColor.ToArgb(),
					entry.ColorMarker.ToArgb(),
					0,
					entry.CareProviderId < 0 ? string.Empty : CareProvider.FindByID(entry.CareProviderId).Token,
					string.Empty,
					string.Empty,
					entry.AccountingMode,
					entry.TimeInserted,
					0,
					0,
					entry.ExportStatusToPrg,
                    string.Empty,
			        entry.IsImportedFromPrg || entry.EntryType.IsPrgImport ? true : false,
                    0,
                    entry.EntryType.SortNumber,
                    0,
                    0,
                    entry.ColorMarker.ToArgb(),
                    null,
                    null
				};

                //add schein visit name
                Dorrezo.Evlerio.Beo.ScheinManagement.Schein currSchein = null;
                // Only ScheinVisit, LeistungVergabe and ScheinDiagnosis entries look up a Schein.
                // Every other entry gets the NoSchein label in the Schein column.
                var systemEntryType = entry.EntryDetail.SystemEntryType;
                if (systemEntryType == SystemEntryType.ScheinVisit ||
                    systemEntryType == SystemEntryType.LeistungVergabe ||
                    systemEntryType == SystemEntryType.ScheinDiagnosis)
                {
                    var scheinService = Dorrezo.Evlerio.Client.Services.ServiceManager.GetService<IScheinManagementService>();

                    if (systemEntryType == SystemEntryType.ScheinVisit || systemEntryType == SystemEntryType.ScheinDiagnosis)
                    {
                        // ScheinVisit and ScheinDiagnosis details are both cast to
                        // ScheinDiagnosis, and their Schein is found through the patient visit id.
                        currSchein = scheinService.GetScheinByIdPatientVisit(
                            ((Dorrezo.Evlerio.Beo.Diagnoses.ScheinDiagnosis)entry.EntryDetail).PatientVisitId,
                            this);
                    }
                    else if (systemEntryType == SystemEntryType.LeistungVergabe)
                    {
                        currSchein =
                            scheinService.GetScheinByIdPatientVisit(
                                ((Dorrezo.Evlerio.Beo.Leistungsvergabe.LeistungRecordEntryDetail) entry.EntryDetail)
                                    .AssignedLeistung.PatientVisitId,
                                this);
                    }
                    else
                    {
                        currSchein =
                            scheinService.GetScheinByID(((Dorrezo.Evlerio.Beo.Diagnoses.PermanentScheinDiagnosis) entry.EntryDetail).ScheinId);
                    }
                    if (currSchein != null)
                    {
                        string scheinType = null;
                        // Maps the Schein type to its short label. A type not listed leaves the
                        // label null, so the column then shows only " (id)".
                        switch (currSchein.ScheinType)
                        {
                            case Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType.Ambulant:
                                scheinType = SR.UcFilterGrid_AmbulanteBehandlungShort;
                                break;
                            case Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType.Ueberweisung:
                                scheinType = SR.UcFilterGrid_UeberweisungShort;
                                break;
                            case Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType.Belegaerztlich:
                                scheinType = SR.UcFilterGrid_BelegaerztlicheBehandlungShort;
                                break;
                            case Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType.Notfall:
                                scheinType = SR.UcFilterGrid_NotfallShort;
                                break;
                            case Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType.Privat:
                                scheinType = SR.UcFilterGrid_PrivatScheinShort;
                                break;
                            case Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType.IGel:
                                scheinType = SR.UcFilterGrid_IGelScheinShort;
                                break;
                            case Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType.Kostenerstattung:
                                scheinType = SR.UcFilterGrid_KostenerstattungShort;
                                break;
                            case Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType.Kommunikation:
                                scheinType = SR.UcFilterGrid_CommunicationScheinShort;
                                break;
                            case Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType.Unfall:
                                scheinType = SR.UcFilterGrid_BGShort;
                                break;
                            case Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType.Iv:
                                scheinType = SR.UcFilterGrid_IvScheinShort;
                                break;
                            case Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType.Dmp:
                                scheinType = SR.UcFilterGrid_KostenerstattungShort;
                                break;
                        }

                        // Gives the format "<short label> (<ScheinId>)", for example "<label>
                        // (42)". UpdateGridAfterDelete reads the number between the parentheses
                        // back out, so both places must keep this format.
                        scheinType = scheinType + " (" + currSchein.ScheinId + ")";
                        items[34] = scheinType;
                    }
                    else
                    {
                        items[34] = SR.UcFilterGrid_NoSchein;
                    }
                }
                else
                {
                    items[34] = SR.UcFilterGrid_NoSchein;
                }

                // BeginLoadData suspends notifications and constraint checks during the load. With
                // OverwriteChanges, LoadDataRow updates the row that matches the primary key or
                // adds a new one.
                _Data.Tables["Table"].BeginLoadData();
                var newRow = _Data.Tables["Table"].LoadDataRow(items, LoadOption.OverwriteChanges);
                _Data.Tables["Table"].EndLoadData();
                
                // Remove duplicated rows
                foreach (var diagnosesRow in newRow.GetChildRows("Relation1"))
                {
                    // Delete followed by AcceptChanges removes each old child row outright, so the
                    // child rows rebuilt below from the entry are not added twice.
                    diagnosesRow.Delete();
                    diagnosesRow.AcceptChanges();
                }

                foreach (var filesRow in newRow.GetChildRows("Relation2"))
                {
                    filesRow.Delete();
                    filesRow.AcceptChanges();
                }


                // Commits the loaded row so it counts as unchanged in the DataSet.
                _Data.Tables["Table"].AcceptChanges();
                _Data.AcceptChanges();

                // EntryFiles
                foreach (EntryFile file in entry.EntryFiles.Values)
                {
                    if (!file.IsDeleted)
                    {
                        object[] itemsFiles = new object[] { 
															file.IdEntryFile, 
															entry.IdEntry, 
															file.FileUrl, 
                                                            file.FileDescription};

                        // Each file that is not deleted becomes a "Table1" row linked through
                        // entry.IdEntry. Deleted files get no row.
                        DataRow newRowFile = _Data.Tables["Table1"].LoadDataRow(itemsFiles, LoadOption.OverwriteChanges);
                    }
                }

                // refresh attached diagnoses
                foreach (var diagnoses in entry.AttachedDiagnoses.Values)
                {
                    // The 22 values must follow the column order of "Table2".
                    object[] items2 = new object[22];

                    // The parent entry is found through the detail id of the diagnosis. When there
                    // is not exactly one match, this diagnosis is skipped and the remaining
                    // attached diagnoses are still refreshed.
                    DataRow[] drows = _Data.Tables["Table"].Select("IdEntryDetail = " + diagnoses.IdDetail.ToString());

                    if (drows.GetLength(0) == 1)
                        items2[0] = drows[0]["IdEntry"];
                    else
                        continue;

                    // The -1 and 0 values are fixed fillers. Both time columns get the client's
                    // current local time at the moment of the refresh.
                    items2[1] = -1;
                    items2[2] = diagnoses.IdDetail;
                    items2[3] = 0;
                    items2[4] = null;
                    items2[5] = DateTime.Now;
                    items2[6] = DateTime.Now;
                    items2[7] = 0;
                    items2[8] = diagnoses.ToPatientRecordStringShort();
                    items2[9] = diagnoses.ToPatientRecordString();
                    items2[10] = -1;
                    items2[11] = string.Empty;
                    items2[12] = entry.PatientId;
                    items2[13] = 0;
                    items2[14] = entry.CareProviderId;
                    items2[15] = entry.AccountingMode;
                    items2[16] = entry.CostCenterId;
                    items2[17] = 0;
                    items2[18] = 0;
                    items2[19] = entry.ThirdPartyIdPxs;
                    items2[20] = entry.IdEntry;
                    items2[21] = diagnoses.ScheinDiagnosisId;

                    // LoadDataRow replaces the row with the same key if there is one.
                    // AcceptChanges then marks it unchanged.
                    DataRow newRow2 = _Data.Tables["Table2"].LoadDataRow(items2, LoadOption.OverwriteChanges);
                    newRow2.AcceptChanges();
                }

                // if entry is phrone-entry, it must be updated in all phrone-visits with this phrone id
                if (entry.EntryType.SystemEntryType == SystemEntryType.ScheinVisit)
                {
                    // For a ScheinVisit entry, each "Table2" row whose IDScheinDiagnosis equals
                    // this entry's detail id gets the new short and long texts. The entry that
                    // references it then has its display recomputed.
                    var allPhroneEntryScheineDiagnoses = _Data.Tables["Table2"].Select("IDScheinDiagnosis = " +
                                                                                       entry.EntryDetail.IdDetail);

                    if (allPhroneEntryScheineDiagnoses.GetLength(0) > 0)
                    {
                        foreach (var scheinDiagnoses in allPhroneEntryScheineDiagnoses)
                        {
                            scheinDiagnoses["DetailTextShort"] = entry.EntryDetail.ToPatientRecordStringShort();
                            scheinDiagnoses["DetailTextLong"] = entry.EntryDetail.ToPatientRecordString();
                            scheinDiagnoses.AcceptChanges();
                            _Data.AcceptChanges();

                            // Update phrList
                            UpdateDisplayOfReferencedEntries((long)scheinDiagnoses["IdPatientRecordEntry"]);
                        }
                    }
                }

                // UpdateData commits pending grid edits to the data source before the saved entry
                // is reselected by its IdEntry.
                ultraGridPatientRecord.UpdateData();
                SelectCurrentRow(ultraGridPatientRecord.Rows, entry.IdEntry);
                CheckSelection();

                // update phr
                if (currSchein != null &&
                    (systemEntryType == SystemEntryType.ScheinVisit ||
                     systemEntryType == SystemEntryType.LeistungVergabe ||
                     systemEntryType == SystemEntryType.ScheinDiagnosis))
                {
                        // Runs only when a Schein was found for one of the three Schein-related
                        // entry types, and passes along any audit logs.
                        _PatientRecord.PhrChanged(currSchein.ScheinId, auditResultLogs);
                }

                StyleRowAccordingToAbrechnungsrelevanz(entry);
            }

            _IsInit = false;

            // Raised for every non-null entry after _IsInit has been cleared, so handlers see the
            // grid outside its loading state.
            if (_PatientVisitChanged != null && entry != null)
            {
                _PatientVisitChanged(null, new PatientVisitSavedEventArgs(entry.TimeInserted));
            }

            bool dummy;
            // HasSelectedEntries returns the selection count and an out flag, and both are passed
            // on unchanged in the event.
            int selectCount = HasSelectedEntries(out dummy);
            OnSelectionCountChanged(new SelectionCountChangedEventArgs(selectCount, dummy));
        }

        private string CalcWeekOfYear(DateTime date)
        {
            // Uses the current culture's calendar, week rule and first day of the week, so the
            // number depends on the user's locale.
            var week = CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(date, CultureInfo.CurrentCulture.DateTimeFormat.CalendarWeekRule, CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek);

            // Hinweis: Woche 52/53 im Januar dem Vorjahr zuordnen (hau-13885)
            var year = (week >= 52 && date.Month == 1) ? date.Year - 1 : date.Year;

            // The week is padded to two digits: week 3 gives "03/" plus the year. An early-January
            // day in week 53 gives "53/" with the previous year. A late-December day in week 1
            // keeps its own year.
            return week.ToString(CultureInfo.CurrentCulture).PadLeft(2, '0') + "/" + year.ToString(CultureInfo.CurrentCulture);
        }

        private void UpdateDisplayOfReferencedEntries(long entryId)
        {
            // Walks the top-level rows and one level of group-by rows, and calls CheckEntryLength
            // for each row whose IdEntry matches.
            foreach (UltraGridRow gridRow in ultraGridPatientRecord.Rows)
            {
                if (gridRow is UltraGridGroupByRow)
                {
                    foreach (UltraGridRow row in ((UltraGridGroupByRow)gridRow).Rows)
                    {
                        if (gridRow.Band == ultraGridPatientRecord.DisplayLayout.Bands["Table"] && (long)row.Cells["IdEntry"].Value == entryId)
                        {
                            CheckEntryLength(row);
                        }
                    }
                }
                else if (gridRow.Band == ultraGridPatientRecord.DisplayLayout.Bands["Table"] && (long)gridRow.Cells["IdEntry"].Value == entryId)
                {
                    CheckEntryLength(gridRow);
                }
            }
        }

        /// <summary>
        /// Removes the grid row only when exactly one "Table" row has this IdEntry. The selection
        /// count is reset and, for Schein-related entries, PhrChanged is raised with the Schein id.
        /// </summary>
        internal void UpdateGridAfterDelete(PatientRecordEntry entry)
        {
            long idSchein = 0;
            // entry is deleted -> remove from grid
            var drows = _Data.Tables["Table"].Select("IdEntry = " + entry.IdEntry);
            if (drows.GetLength(0) == 1)
            {
                if (entry.EntryDetail != null)
                {
                    var systemEntryType = entry.EntryDetail.SystemEntryType;
                    if (systemEntryType == SystemEntryType.ScheinVisit ||
                        systemEntryType == SystemEntryType.LeistungVergabe ||
                        systemEntryType == SystemEntryType.ScheinDiagnosis)
                    {
                        // save reference to schein for phr update
                        string refSchein = drows[0]["Schein"].ToString();
                        // Reads the id between the first '(' and ')' of the Schein label, which
                        // UpdateGridCore builds. For example, "<label> (42)" gives 42.
                        idSchein = Convert.ToInt32(refSchein.Substring(refSchein.IndexOf('(') + 1, refSchein.IndexOf(')') - refSchein.IndexOf('(') - 1));
                    }
                }

                drows[0].Delete();
                _Data.AcceptChanges();
                ultraGridPatientRecord.UpdateData();
            }
            // Always resets the selection count to zero, whether or not a row was removed.
            OnSelectionCountChanged(new SelectionCountChangedEventArgs(0, false));

            // update phr
            if (entry.EntryDetail != null)
            {
                // The Schein id found here replaces the one parsed from the row. If the visit
                // lookup returns null, the parsed value is kept, or 0 when no row was found.
                var systemEntryType = entry.EntryDetail.SystemEntryType;
                if (systemEntryType == SystemEntryType.ScheinVisit ||
                    systemEntryType == SystemEntryType.LeistungVergabe ||
                    systemEntryType == SystemEntryType.ScheinDiagnosis)
                {
                    var service = Dorrezo.Evlerio.Client.Services.ServiceManager
                        .GetService<IScheinManagementService>();

                    if (systemEntryType == SystemEntryType.ScheinVisit || systemEntryType == SystemEntryType.ScheinDiagnosis)
                    {
                        var schein = service.GetScheinByIdPatientVisit(
                            ((Dorrezo.Evlerio.Beo.Diagnoses.ScheinDiagnosis)entry.EntryDetail).PatientVisitId
                            , this);

                        if (schein != null)
                        {
                            idSchein = schein.ScheinId;
                        }
                    }
                    else if (systemEntryType == SystemEntryType.LeistungVergabe)
                    {
                        idSchein = ((Dorrezo.Evlerio.Beo.Leistungsvergabe.LeistungRecordEntryDetail)entry.EntryDetail)
                            .AssignedLeistung.ScheinId;
                    }
                    else
                    {
                        idSchein = ((Dorrezo.Evlerio.Beo.Diagnoses.PermanentScheinDiagnosis)entry.EntryDetail).ScheinId;
                    }

                    // Called without audit logs, and with 0 when no Schein id could be found.
                    _PatientRecord.PhrChanged(idSchein);
                }
            }
        }

        /// <summary>
        /// Deletes the row identified by a detail id together with the entry type that belongs to
        /// the given system type. It returns early when that type cannot be resolved or no data has
        /// been loaded yet.
        /// </summary>
        internal void UpdateGridAfterDelete(long entryDetailID, SystemEntryType systemEntryType)
        {
            var entryType = PhrService.GetEntryTypeBySystemEntryType(systemEntryType, this);

            // No rows yet while the Karteikarte has not been shown (UpdateGridCore loads them then).
            if (entryType == null || _Data == null)
            {
                return;
            }

            // Both the detail id and the entry type must match. Zero or several matches leave the
            // grid and the selection count unchanged.
            var drows = _Data.Tables["Table"].Select(string.Format("IdEntryDetail = {0} and IdEntryType = {1}", entryDetailID, entryType.IdEntryType));

            if (drows.GetLength(0) == 1)
            {
                drows[0].Delete();
                _Data.AcceptChanges();
                ultraGridPatientRecord.UpdateData();
                OnSelectionCountChanged(new SelectionCountChangedEventArgs(0, false));
            }
        }
        #region Nested type: UpdateGridDelegate

        /// <summary>
        /// Has the same signature as UpdateGridCore, so UpdateGrid can hand the call to
        /// Control.Invoke.
        /// </summary>
        private delegate void UpdateGridDelegate(PatientRecordEntry entry, IList<AuditResultLog> auditResultLogs);

        #endregion


    }
}
