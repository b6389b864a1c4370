/*
 * Shows and edits one patient's emergency record in a user control with five Cave rows, three
 * grids for DOP, medication and AU items, and fields for attending physician, contact to notify,
 * acceptance, signature and comments. OnLoad fetches the current patient and a merged record from
 * the emergency service, reports unknown merged items in a flyout and then assigns Record, whose
 * setter builds an EmergencyRecordManager and fills every control. Each grid is bound to a
 * DataTable that merges the manager's items by id and keeps each item object in hidden column "t";
 * the UpdateDataSource methods turn the rows back into serialized entries of
 * Manager.LatestVersion. AcceptChanges copies every field into the record and writes the generated
 * dataset through the communication service; only on success does it store a historical copy.
 * Checkbox states live in the static EmergencyDataGridItem registries, so they survive the grid
 * rebuilds triggered by buttons and service events.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Dorrezo.Evlerio.Client.DocumentView;
using static Dorrezo.Evlerio.Client.AppRuntime;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Beo.EmergencyManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.PatientManagement.Contacts;
using Dorrezo.Evlerio.Beo.Medication;
using Infragistics.Win.UltraWinGrid;
using System.Collections.ObjectModel;
using Infragistics.Win;
using System.Diagnostics;
using Dorrezo.Evlerio.Beo.Common;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Services.Medication;
using System.Text.RegularExpressions;
using System.Reflection;
using Dorrezo.Evlerio.Security;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Dorrezo.Evlerio.Module.EmergencyManagement.Dialogs;
using System.Data;

namespace Dorrezo.Evlerio.Module.EmergencyManagement
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
	/// <summary>
	/// 
	/// </summary>
	[ToolboxItem(false)]
	internal partial class EmergencyDataControl : UserControl
	{
        /// <summary>
        /// Holds the Value for <see cref="Manager"/>.
        /// </summary>
        private EmergencyRecordManager _Manager;
        /// <summary>
        /// 
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal EmergencyRecordManager Manager
        {
            // Stays null until Record is first assigned, and most methods below read Manager
            // without a null check, so they may only run after OnLoad or an explicit Record
            // assignment.
            get { return _Manager; }
        }

        /// <summary>
        /// Holds the Value for <see cref="Record"/>.
        /// </summary>
        private EmergencyRecord _Record;
        /// <summary>
        /// 
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal EmergencyRecord Record
        {
            get { return _Record; }
            set
            {
                // A null record is rejected before any field changes, so Manager, originalRecord
                // and the controls keep the previous record.
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                _Record = value;
                // Each assignment replaces the manager, so everything later read through Manager
                // (cave, item lists, LatestVersion, services) belongs to the newly assigned
                // record.
                _Manager = new EmergencyRecordManager(value, this);
                // A copy of the record is taken before the controls are filled, so later edits in
                // the UI do not reach originalRecord.
                originalRecord = ContainerTools.CloneObjectBin<EmergencyRecord>(value);
                // InitializeContent needs patient, which only OnLoad sets; assigning Record before
                // OnLoad has run throws InvalidOperationException after Manager and originalRecord
                // were already replaced.
                InitializeContent();
            }
        }
        /// <summary>
        /// 
        /// </summary>
        private EmergencyRecord originalRecord;
        /// <summary>
        /// 
        /// </summary>
        private Patient patient = null;
        /// <summary>
        /// 
        /// </summary>
        private bool ehcAvailable = false;
        /// <summary>
        /// Wird gesetzt, wenn in der Methode buttonDeleteEmergencyDiagnosisOps_Click die einzelnen Ziele aus der DB gelöscht werden.
        /// Grund: Einzelne Ziele dürfen von EmService_EmergencyDiagnosisOpsDeleted nicht aus dem EmDataControl gelöscht werden.
        /// </summary>
        private bool deleteFromEmDataControl = false;


        /// <summary>
        /// Holds the Value for <see cref="HasChanged"/>.
        /// </summary>
        private bool _HasChanged;
        /// <summary>
        /// 
        /// </summary>
        public bool HasChanged
        {
            // Set only in OnLoad from the merge call; it stays false when the service leaves the
            // flag null or when Record was assigned before the control loaded.
            get { return _HasChanged; }
        }

		/// <summary>
		/// 
		/// </summary>
		internal EmergencyDataControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}


        /// <summary>
        /// 
        /// </summary>
        private void InitializeContentCave()
        {
            // Labels and text boxes are paired by list position: cave entry i goes into
            // textboxes[i] and its date into labels[i].
            List<Label> labels = new System.Collections.Generic.List<Label>() 
            { 
                labelCave1, 
                labelCave2, 
                labelCave3, 
                labelCave4, 
                labelCave5 
            };
            List<TextBox> textboxes = new System.Collections.Generic.List<TextBox>() 
            { 
                textBoxCave1, 
                textBoxCave2, 
                textBoxCave3, 
                textBoxCave4, 
                textBoxCave5 
            };
            EmergencyCave cave = this.Manager.GetCave();

            // All five pairs are blanked first so slots beyond the entry count show nothing; for
            // example, three entries leave slots four and five empty.
            foreach (Label label in labels)
            {
                label.Text = string.Empty;
            }
            foreach (TextBox textbox in textboxes)
            {
                textbox.Text = string.Empty;
            }

            // The loop stops at the smallest of the entry count and the two list sizes, so entries
            // beyond the fifth are not displayed.
            for (int i = 0; i < cave.Entries.Count && i < labels.Count && i < textboxes.Count; i++)
            {
                // Setting Text raises textBoxCave_TextChanged, which may write the label using a
                // Tag from an earlier fill; the next two lines set the matching Tag and overwrite
                // that label with this entry's own date.
                textboxes[i].Text = cave.Entries[i].Content;
                // The Tag links the box to its cave entry; textBoxCave_TextChanged compares the
                // typed text against this entry's Content.
                textboxes[i].Tag = cave.Entries[i];
                labels[i].Text = string.Format("{0}: {1}", SR.Cave_Status, cave.Entries[i].Date.ToShortDateString());
            }
        }
        /// <summary>
        /// 
        /// </summary>
        private void InitializeContentDOP()
        {
            // für das Grid:
            DataTable table = new DataTable();
            // The column keys are shared with the layout, row, size and validation handlers and
            // with UpdateDataSourceDOPs: i holds the id, c the checkbox, s the sort number, g the
            // group, n the name, f the external finding and d the date text.
            table.Columns.Add("i", typeof(Int64));
            table.Columns.Add("c", typeof(bool));
            table.Columns.Add("s", typeof(Int32));
            table.Columns.Add("g", typeof(EmergencyDiagnosisOpsGroups));
            table.Columns.Add("n", typeof(string));
            // Assigning a name longer than 100 characters to a row makes the DataTable throw an
            // ArgumentException.
            table.Columns["n"].MaxLength = 100;
            table.Columns.Add("f", typeof(bool));
            table.Columns.Add("d", typeof(string));

            // für die interne Verwaltung:
            table.Columns.Add("t", typeof(EmergencyDiagnosisOps));

            // Stored items are entered first and the GetDOPs items second, so for an id present in
            // both the GetDOPs object wins, and items sharing one id end up as a single row.
            Dictionary<long, EmergencyDiagnosisOps> hash = new Dictionary<long, EmergencyDiagnosisOps>();
            foreach (EmergencyDiagnosisOps item in Manager.EmergencyDiagnosesOps)
            {
                hash[item.EmergencyDiagnosisOpsId] = item;
            }
            foreach (EmergencyDiagnosisOps item in Manager.GetDOPs())
            {
                hash[item.EmergencyDiagnosisOpsId] = item;
            }

            foreach (EmergencyDiagnosisOps item in hash.Values)
            {
                // Finds or registers the tracking item for this id, so the checkbox shows the
                // state UpdateDataSourceDOPs wrote back before the rebuild; a newly registered
                // item starts unselected.
                EmergencyDataGridItem<EmergencyDiagnosisOps> selectStatus = EmergencyDataGridItem<EmergencyDiagnosisOps>.AddContentAsItem(item);

                DataRow row = table.NewRow();
                row["i"] = item.EmergencyDiagnosisOpsId;
                row["c"] = selectStatus != null && selectStatus.IsSelected;

                // A missing sort number is stored as DBNull, which UpdateDataSourceDOPs turns back
                // into a null Sorting.
                if (item.Sorting.HasValue)
                {
                    row["s"] = item.Sorting.Value;
                }
                else
                {
                    row["s"] = DBNull.Value;
                }

                row["g"] = item.EmergencyDiagnosisOpsGroup;
                row["n"] = item.EmergencyDiagnosisOpsName == null ? string.Empty : item.EmergencyDiagnosisOpsName;
                // A null external finding is shown as false, so saving the row later stores false
                // instead of null.
                row["f"] = item.ExternalFinding.HasValue ? item.ExternalFinding.Value : false;
                row["d"] = item.EmergencyDiagnosisOpsDate == null ? string.Empty : item.EmergencyDiagnosisOpsDate;
                // The item object travels in hidden column t so UpdateDataSourceDOPs can update
                // that same instance instead of building a new one.
                row["t"] = item;

                table.Rows.Add(row);
            }

            // Binding a new table makes the grid raise InitializeLayout and InitializeRow again,
            // which apply captions, styles, value lists and widths.
            this.ultraGridDOP.DataSource = table;
        }
        /// <summary>
        /// 
        /// </summary>
        private void InitializeContentMed()
        {
            // für das Grid:
            DataTable table = new DataTable();
            table.Columns.Add("i", typeof(Int64));
            table.Columns.Add("c", typeof(bool));
            table.Columns.Add("s", typeof(Int32));
            table.Columns.Add("m", typeof(string));
            // This 50-character limit also drives the name shortening further down.
            table.Columns["m"].MaxLength = 50;
            table.Columns.Add("g", typeof(EmergencyMedicationGroup));
            table.Columns.Add("d", typeof(string));

            // für die interne Verwaltung:
            table.Columns.Add("t", typeof(EmergencyMedication));


            // Same merge rule as for DOP: stored medications first, GetMeds second, one row per id
            // with the later object winning.
            Dictionary<long, EmergencyMedication> hash = new Dictionary<long, EmergencyMedication>();
            foreach (EmergencyMedication item in Manager.EmergencyMedications)
            {
                hash[item.EmergencyMedicationID] = item;
            }
            foreach (EmergencyMedication item in Manager.GetMeds())
            {
                hash[item.EmergencyMedicationID] = item;
            }

            foreach (EmergencyMedication item in hash.Values)
            {
                EmergencyDataGridItem<EmergencyMedication> selectStatus = EmergencyDataGridItem<EmergencyMedication>.AddContentAsItem(item);

                DataRow row = table.NewRow();
                row["i"] = item.EmergencyMedicationID;
                row["c"] = selectStatus != null && selectStatus.IsSelected;

                if (!item.Sorting.HasValue)
                {
                    row["s"] = DBNull.Value;
                }
                else
                {
                    row["s"] = item.Sorting.Value;
                }


                //Die Anzeige auf der Übergabemaske soll NIVAC-konform sein:
                //Name des Medikaments mit Zentralnummer, gekürzt auf die Spaltenlänge.
                string shortName = (item.PharmaceuticalOccurence == null ? null : item.PharmaceuticalOccurence.ShortName) ?? string.Empty;
                // A short name that already ends in seven digits in parentheses is kept as it is
                // and only cut to the column's MaxLength of 50.
                if (Regex.IsMatch(shortName, "\\( *\\d{7} *\\)$"))
                {
                    row["m"] = shortName.Length > table.Columns["m"].MaxLength ? shortName.Substring(0, table.Columns["m"].MaxLength) : shortName;
                }
                else
                {
                    // Otherwise the central number is appended as "name (number)", and the pattern
                    // removes an empty " ()" left by a missing number, so "Tablet 10" with no
                    // number stays "Tablet 10".
                    string centralNumber = item.PharmaceuticalCentralNumber ?? string.Empty;
                    string format = "{0} ({1})";
                    string pattern = " *\\( *\\)";
                    string formattedWithoutPattern = Regex.Replace(string.Format(format, shortName, centralNumber), pattern, string.Empty);
                    // When the result is too long, only the short name is cut by the overflow: a
                    // 48-character name plus " (1234567)" gives 58 characters, diff 8, so the name
                    // is cut to 40 and the result is exactly 50.
                    if (formattedWithoutPattern.Length > table.Columns["m"].MaxLength)
                    {
                        int diff = formattedWithoutPattern.Length - table.Columns["m"].MaxLength;
                        formattedWithoutPattern = Regex.Replace(string.Format(format, shortName.Substring(0, shortName.Length - diff), centralNumber), pattern, string.Empty);
                    }
                    row["m"] = formattedWithoutPattern;
                }

                row["g"] = item.Group;
                row["d"] = item.Date == null ? string.Empty : item.Date;
                row["t"] = item;

                table.Rows.Add(row);
            }

            ultraGridMed.DataSource = table;
        }
        /// <summary>
        /// 
        /// </summary>
        private void InitializeContentAU()
        {
            // für das Grid:
            DataTable table = new DataTable();
            table.Columns.Add("i", typeof(Int64));
            table.Columns.Add("c", typeof(bool));
            table.Columns.Add("s", typeof(Int32));
            table.Columns.Add("n", typeof(string));
            // The limits are 50 for name and medication and 70 for reaction; a longer value makes
            // the DataTable throw when the row is filled.
            table.Columns["n"].MaxLength = 50;
            table.Columns.Add("m", typeof(string));
            table.Columns["m"].MaxLength = 50;
            table.Columns.Add("r", typeof(string));
            table.Columns["r"].MaxLength = 70;
            table.Columns.Add("f", typeof(bool));

            // für die interne Verwaltung:
            table.Columns.Add("t", typeof(Incompatibility));


            // Same merge rule as the other grids: stored incompatibilities first, GetAUs second,
            // one row per id with the later object winning.
            Dictionary<long, Incompatibility> hash = new Dictionary<long, Incompatibility>();
            foreach (Incompatibility item in Manager.Incompatibilities)
            {
                hash[item.IncompatibilityId] = item;
            }
            foreach (Incompatibility item in Manager.GetAUs())
            {
                hash[item.IncompatibilityId] = item;
            }

            foreach (Incompatibility item in hash.Values)
            {
                EmergencyDataGridItem<Incompatibility> selectStatus = EmergencyDataGridItem<Incompatibility>.AddContentAsItem(item);
                DataRow row = table.NewRow();
                row["i"] = item.IncompatibilityId;
                row["c"] = selectStatus != null && selectStatus.IsSelected;

                if (!item.Sorting.HasValue)
                {
                    row["s"] = DBNull.Value;
                }
                else
                {
                    row["s"] = item.Sorting.Value;
                }

                row["n"] = item.IncompatibilityName == null ? string.Empty : item.IncompatibilityName;
                if (string.IsNullOrEmpty((string)row["n"]))
                {
                    row["n"] = item.IncompatibilityName == null ? string.Empty : item.IncompatibilityName;
                }
                row["m"] = item.MedicationName == null ? string.Empty : item.MedicationName;
                row["r"] = item.Reaction == null ? string.Empty : item.Reaction;
                // A null external finding is shown as false, so a later save stores false for it.
                row["f"] = item.ExternalFinding.HasValue ? item.ExternalFinding.Value : false;
                row["t"] = item;

                table.Rows.Add(row);
            }

            this.ultraGridAU.DataSource = table;
        }
        /// <summary>
        /// 
        /// </summary>
        private void InitializeContent()
        {
            // These checks make OnLoad the required first step: patient is assigned only there,
            // and the Record setter calls this method immediately.
            if (this.patient == null)
            {
                throw new InvalidOperationException("no patient available");
            }
            else if (this.Record == null)
            {
                throw new InvalidOperationException("no record available");
            }

            // Runs before any Text is assigned, so every nested control bound to an
            // EmergencyRecord is unbound before the values below are written.
            RemoveDataBindings(this);

            // Cave entries come first, then the three grids; each section reads only from Manager
            // and writes only its own controls.
            InitializeContentCave();
            InitializeContentDOP();
            InitializeContentMed();
            InitializeContentAU();

            this.textBoxAttPhysName.Text = this.Record.AttendingPhysican.Name;
            this.textBoxAttPhysTel.Text = this.Record.AttendingPhysican.Telephone;
            this.textBoxAttPhysAddTel.Text = this.Record.AttendingPhysican.Telephone2;

            // The stored contact is used when any of its three fields has text; only when all
            // three are empty is the patient's emergency contact fetched from the patient
            // management service.
            if (string.IsNullOrEmpty(this.Record.ContactToNotify.Name)
                && string.IsNullOrEmpty(this.Record.ContactToNotify.Telephone)
                && string.IsNullOrEmpty(this.Record.ContactToNotify.Telephone2))
            {
                Contact emergencyContact = this.Manager.PmService.GetEmergencyContactByPatientID((long)this.Manager.PatientID, this);

                // With no contact all three boxes are cleared; otherwise the name is shown as
                // "Name, FirstName, (Title)" with an empty ", ()" removed, so "A, B, ()" becomes
                // "A, B"; AcceptChanges later stores whatever these boxes show.
                if (emergencyContact == null)
                {
                    this.textBoxConToNotifyName.Text = this.textBoxConToNotifyTel.Text = this.textBoxConToNotifyAddTel.Text = string.Empty;
                }
                else
                {
                    // Es wird auf der Übergabemaske direkt angezeigt
                    this.textBoxConToNotifyName.Text = Regex.Replace(string.Format("{0}, {1}, ({2})", emergencyContact.Name, emergencyContact.FirstName, emergencyContact.Title), ", \\(\\)", string.Empty);

                    this.textBoxConToNotifyTel.Text = emergencyContact.Telephone;
                    this.textBoxConToNotifyAddTel.Text = emergencyContact.Telephone2;
                }
            }
            else
            {
                this.textBoxConToNotifyName.Text = this.Record.ContactToNotify.Name;
                this.textBoxConToNotifyTel.Text = this.Record.ContactToNotify.Telephone;
                this.textBoxConToNotifyAddTel.Text = this.Record.ContactToNotify.Telephone2;
            }

            this.textBoxAccPhysican.Text = this.Record.EgkAdmissionPhysican;
            // Without a stored admission date the picker shows the current time, and AcceptChanges
            // writes the picker value back, so a save always stores a date.
            this.dateTimePickerAccDate.Value = this.Record.EgkAdmissionDate.HasValue ? this.Record.EgkAdmissionDate.Value : DateTime.Now;

            // The signature labels show Manager.LatestVersion; the date is shown as dd.MM.yyyy and
            // the time as HH:mm, and both are empty when no signature time exists.
            this.labelSignaturePhysican.Text = this.Manager.LatestVersion.SignaturePhysican;
            this.labelSignatureDate.Text = this.Manager.LatestVersion.SignatureDateTime.HasValue ? this.Manager.LatestVersion.SignatureDateTime.Value.ToString("dd.MM.yyyy") : string.Empty;
            this.labelSignatureTime.Text = this.Manager.LatestVersion.SignatureDateTime.HasValue ? this.Manager.LatestVersion.SignatureDateTime.Value.ToString("HH:mm") : string.Empty;
            
            this.textBoxComments.Text = this.Record.Comments;
        }

        /// <summary>
        /// Recursive method to remove all bindings from all controls 
        /// if the <see cref="BindingsCollection.DataSource"/> is the current 
        /// <see cref="EmergencyRecord"/>.
        /// </summary>
        /// <param name="control">the control to check</param>
        /// <remarks>this is needed because the control can get its own bindings and thus
        /// overwriting this.Record with null.</remarks>
        private static void RemoveDataBindings(Control control)
        {
            // Depth-first: every nested child is handled before the control itself, so all levels
            // are reached.
            foreach (Control child in control.Controls)
            {
                RemoveDataBindings(child);
            }

            // Counting down keeps the indexes of bindings not yet checked valid while RemoveAt
            // shifts the later ones.
            for (int index = control.DataBindings.Count - 1; index >= 0; index--)
            {
                if(control.DataBindings[index].DataSource is EmergencyRecord)
                {
                    control.DataBindings.RemoveAt(index);
                }
            }
        }



        /// <summary>
        /// 
        /// </summary>
        /// <param name="refreshControl"></param>
        /// <returns></returns>
        internal bool AcceptChanges(bool refreshControl)
        {
            // Writes the whole UI state into Manager and the record and sends it to the card
            // through SaveDataToEhc; it returns whether that write succeeded and only then stores
            // a historical copy.
            List<TextBox> textboxes = new System.Collections.Generic.List<TextBox>() 
            { 
                textBoxCave1, 
                textBoxCave2, 
                textBoxCave3, 
                textBoxCave4, 
                textBoxCave5 
            };
            EmergencyCave cave = this.Manager.GetCave();

            // Only boxes with a matching cave entry are compared, and only changed entries are
            // passed to SetAt; a box with no entry behind it is ignored.
            for (int i = 0; i < textboxes.Count && i < cave.Entries.Count; i++)
            {
                if (string.Compare(cave.Entries[i].Content, textboxes[i].Text) != 0)
                {
                    cave.SetAt(i, textboxes[i].Text);
                }
            }
            Manager.SetCave(cave);

            // Each call drops its category's entries from LatestVersion and rebuilds them from the
            // grid rows, so the entries match the grids before the dataset is created.
            this.UpdateDataSourceDOPs();
            this.UpdateDataSourceMeds();
            this.UpdateDataSourceAUs();

            Manager.Record.AttendingPhysican.Name = textBoxAttPhysName.Text;
            Manager.Record.AttendingPhysican.Telephone = textBoxAttPhysTel.Text;
            Manager.Record.AttendingPhysican.Telephone2 = textBoxAttPhysAddTel.Text;
            Manager.Record.ContactToNotify.Name = textBoxConToNotifyName.Text;
            Manager.Record.ContactToNotify.Telephone = textBoxConToNotifyTel.Text;
            Manager.Record.ContactToNotify.Telephone2 = textBoxConToNotifyAddTel.Text;

            Manager.Record.EgkAdmissionPhysican = textBoxAccPhysican.Text;
            Manager.Record.EgkAdmissionDate = dateTimePickerAccDate.Value;
            Manager.Record.Comments = textBoxComments.Text;

            //Wenn am Arbeitsplatz ein Arzt angemeldet ist, soll dessen Name gespeichert werden.
            this.Manager.LatestVersion.SignatureDateTime = DateTime.Now;
            // The signature time was just set to now regardless of the write outcome; the name
            // comes from the selected care provider, otherwise from the logged-in user, otherwise
            // it stays empty.
            if (Manager.UmService.SelectedCareProvider == null)
            {
                if (World.Instance.CurrentUser == null)
                {
                    Manager.LatestVersion.SignaturePhysican = string.Empty;
                }
                else
                {
                    Manager.LatestVersion.SignaturePhysican = World.Instance.CurrentUser.Name;
                }
            }
            else
            {
                Manager.LatestVersion.SignaturePhysican = Manager.UmService.SelectedCareProvider.Name;
            }

            bool result = false;

            try
            {
                // The dataset is created only after every field above has been copied into Manager
                // and the record.
                string gematicEmergencyRecordData = Manager.CreateGematicEmergencyRecord();
                result = SaveDataToEhc(gematicEmergencyRecordData);
            }
            catch (Exception)
            {
                // Any exception from creating or writing the dataset, including the null and empty
                // checks in SaveDataToEhc, ends here with an error dialog and result false, so no
                // historical copy is saved.
                MessageDialog.ShowError(this, SR.ErrorWritingEmergencyData);
            }

            if (result)
            {
                // Reached only when the write succeeded, so the result passed here is always true.
                Manager.EmService.SaveEmergencyRecordHistorical(Manager.Record, result, this);

                if (refreshControl)
                {
                    // Assigning Record rebuilds Manager and refills all controls from the latest
                    // stored record.
                    Record = Manager.EmService.GetLatestEmergencyRecord(Manager.PatientID, this);
                }
            }

            return result;
        }

        /// <summary>
        /// Speichert die Eintragungen auf die EHC
        /// </summary>
        /// <returns>Erfolg oder Mißerfolg des Schreibens auf die EHC</returns>
        private bool SaveDataToEhc(string emergencyRecordData)
        {
            // null gives ArgumentNullException and an empty string ArgumentOutOfRangeException;
            // AcceptChanges catches both.
            if (emergencyRecordData == null)
            {
                throw new ArgumentNullException("emergencyRecordData");
            }
            if (string.IsNullOrEmpty(emergencyRecordData))
            {
                throw new ArgumentOutOfRangeException("emergencyRecordData");
            }

            bool result = Manager.CommService.WriteEmergencyDataset(Manager.Kvk, emergencyRecordData, this, false);

            if (result)
            {
                // The written data is stored in LatestVersion only on success, before
                // AcceptChanges saves the historical copy.
                Manager.LatestVersion.EgkXmlFile = emergencyRecordData;
            }
            return result;
        }

        /// <summary>
        /// 
        /// </summary>
        internal void DiscardChanges()
        {
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // A Record assigned earlier skips everything below, including the card check and the
            // service event subscriptions.
            if (this.Record != null)
            {
                return;
            }


            // Missing services or a missing current patient throw, so the control cannot load
            // without an open patient.
            IPatientRecordService phrService = ServiceManager.GetService<IPatientRecordService>();
            if (phrService == null)
            {
                throw new Exception("phr service not found.");
            }

            this.patient = phrService.CurrentPatient;
            if (this.patient == null)
            {
                throw new InvalidOperationException("no current patient.");
            }

            IEmergencyManagementService emService = ServiceManager.GetService<IEmergencyManagementService>();
            if (emService == null)
            {
                throw new Exception("em service not found.");
            }


            List<EmergencyDiagnosisOps> unknownDOP = null;
            List<EmergencyMedication> unknownMed = null;
            List<Incompatibility> unknownAU = null;
            bool? hasChanged = null;
            // The three unknown lists are filled by the service through out parameters, and
            // hasChanged through a ref parameter. hasChanged may stay null, and the flag then keeps its default false.
            EmergencyRecord record = emService.GetActualizedMergedEmergencyRecord(this.patient.PatientID, out unknownDOP, out unknownMed, out unknownAU, this, ref hasChanged);
            if (hasChanged != null)
            {
                _HasChanged = (bool)hasChanged;
            }
            // Unknown merged items are reported before the record is bound; the flyout appears
            // only when at least one list has entries.
            AddMergeConflictsFlyoutWindow(unknownDOP, unknownMed, unknownAU);

            // With no stored record a new empty one for this patient is used, so Record is never
            // null after loading.
            if (record == null)
            {
                record = new EmergencyRecord();
                record.PatientID = (long)this.patient.PatientID;
            }

            // patient is already set at this point, which InitializeContent requires.
            this.Record = record;
            
            // Without a Kvk no card check is made and the control is treated as having no card.
            if (this.Manager.Kvk != null)
            {
                this.ehcAvailable = this.Manager.CommService.IsCardPresent(this.Manager.Kvk, this);
            }
            else
            {
                this.ehcAvailable = false;
            }

            EmergencyRecordVersion version = this.Manager.LatestVersion;
            
            // Without a card every top-level control is disabled, so the data stays visible but
            // cannot be edited or saved.
            if (!this.ehcAvailable)
            {
                foreach (Control control in this.Controls)
                {
                    control.Enabled = false;
                }
                // nur falls die Karte besteht:
                this.groupBoxComments.Enabled = false;
            }

            // Subscriptions come after Record exists because the handlers read Manager; Dispose
            // removes them again.
            this.Manager.EmService.EmergencyMedicationAdded += new EventHandler<EmergencyMedicationCangedEventArgs>(EmService_EmergencyMedicationAdded);
            this.Manager.EmService.EmergencyDiagnosisOpsDeleted += new EventHandler<EmergencyDiagnosisOpsChangedEventArgs>(EmService_EmergencyDiagnosisOpsDeleted);
            this.Manager.EmService.EmergencyDiagnosisOpsInserted += new EventHandler<EmergencyDiagnosisOpsChangedEventArgs>(EmService_EmergencyDiagnosisOpsInserted);
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="unknownDOP"></param>
        /// <param name="unknownMed"></param>
        /// <param name="unknownAU"></param>
        private void AddMergeConflictsFlyoutWindow(List<EmergencyDiagnosisOps> unknownDOP, List<EmergencyMedication> unknownMed, List<Incompatibility> unknownAU)
        {
            // Nothing is shown when all three lists are null or empty, or when no active child
            // window or sub view can host a flyout.
            if ((unknownDOP == null || unknownDOP.Count < 1)
                && (unknownMed == null || unknownMed.Count < 1)
                && (unknownAU == null || unknownAU.Count < 1))
            {
                return;
            }
            if (LayoutManager.ActiveChildWindow == null || LayoutManager.ActiveChildWindow.ActiveSubView == null)
            {
                return;
            }

            // The fixed key lets a later call find and reuse the same flyout instead of adding
            // another.
            const string key = "mergeStatusEmergencyData";
            StringBuilder builder = new StringBuilder(SR.Merge_UnknownContentFound);

            builder.AppendLine();
            const string ident = "   ";
            // Section headings are indented by three spaces and item lines by six, each item line
            // being "- name".
            string identSub = string.Format("{0}{0}", ident);

            if (unknownDOP != null && unknownDOP.Count > 0)
            {
                builder.AppendFormat("{0}{1}{2}", ident, SR.Merge_UnknownDOP, Environment.NewLine);
                foreach(EmergencyDiagnosisOps entry in unknownDOP)
                {
                    builder.AppendFormat("{0}- {1}{2}", identSub, entry.EmergencyDiagnosisOpsName, Environment.NewLine);
                }
            }
            if (unknownMed != null && unknownMed.Count > 0)
            {
                builder.AppendFormat("{0}{1}{2}", ident, SR.Merge_UnknownMed, Environment.NewLine);
                foreach (EmergencyMedication entry in unknownMed)
                {
                    builder.AppendFormat("{0}- {1}{2}", identSub, entry.PharmaceuticalOccurence==null ? string.Empty : entry.PharmaceuticalOccurence.ShortName, Environment.NewLine);
                }
            }
            if (unknownAU != null && unknownAU.Count > 0)
            {
                builder.AppendFormat("{0}{1}{2}", ident, SR.Merge_UnknownAU, Environment.NewLine);
                foreach (Incompatibility entry in unknownAU)
                {
                    builder.AppendFormat("{0}- {1}{2}", identSub, entry.IncompatibilityName, Environment.NewLine);
                }
            }

            // content erstellen
            RichTextBox content = new RichTextBox();
            content.Dock = DockStyle.Fill;
            content.ReadOnly = true;
            content.Text = builder.ToString();
            content.BorderStyle = BorderStyle.None;
            // The first occurrence of the bold text, if present, is set bold and underlined, then
            // the selection is moved back to the start.
            int selectStart = content.Text.IndexOf(SR.Merge_UnknownContentFound_BoldText, 0);
            if (selectStart > -1)
            {
                content.Select(selectStart, SR.Merge_UnknownContentFound_BoldText.Length);
                content.SelectionFont = new Font(content.Font, FontStyle.Bold | FontStyle.Underline);
                content.Select(0, 0);
            }

            SubView subView = LayoutManager.ActiveChildWindow.ActiveSubView;
            Control panel = null;
            try
            {
                // A failing lookup is only traced and treated like a missing flyout.
                panel = subView.FlyoutControlFromKey(key);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
            // A new 400-pixel panel is docked on the right of the sub view and registered under
            // the key.
            if (panel == null)
            {
                subView.FlyoutLocation = DockLocation.Right;
                panel = new Panel();
                panel.Width = 400;
                panel.Dock = DockStyle.Fill;
              
                subView.AddFlyoutWindow(key, panel, SR.Merge_Flyout_TabText, SR.Merge_Flyout_ToolTip,
                SR.Merge_Flyout_TabText, SR.Merge_Flyout_ToolTip, 400, true);
            }
            else
            {
                // For an existing flyout the old content is disposed; disposing a child removes it
                // from panel.Controls, so the loop ends once the panel is empty.
                while (panel.Controls.Count > 0)
                {
                    panel.Controls[0].Dispose();
                }
            }
            panel.Controls.Add(content);

            subView.ActivateFlyoutWindow(key);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EmService_EmergencyMedicationAdded(object sender, EmergencyMedicationCangedEventArgs e)
        {
            // Pending edits and checkbox states are written back first, so the rebuild keeps them
            // and also shows the added medication.
            UpdateDataSourceMeds();
            this.InitializeContentMed();
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EmService_EmergencyDiagnosisOpsDeleted(object sender, EmergencyDiagnosisOpsChangedEventArgs e)
        {
            // Skipped while buttonDeleteEmergencyDiagnosisOps_Click deletes rows, because a
            // rebuild would replace the grid rows that its loop is still indexing.
            if (!this.deleteFromEmDataControl)
            {
                UpdateDataSourceDOPs();
                this.InitializeContentDOP();
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EmService_EmergencyDiagnosisOpsInserted(object sender, EmergencyDiagnosisOpsChangedEventArgs e)
        {
            // Same order as for medications: write back first, then rebuild, so edits and
            // checkboxes survive.
            UpdateDataSourceDOPs();
            this.InitializeContentDOP();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The registries are static and shared by every instance of this control, so
                // disposing one instance clears the checkbox states for all of them.
                EmergencyDataGridItem<EmergencyDiagnosisOps>.Clear();
                EmergencyDataGridItem<EmergencyMedication>.Clear();
                EmergencyDataGridItem<Incompatibility>.Clear();

                // If Record was never set, Manager is null and the exception is caught and traced
                // here, after the registries have already been cleared.
                this.Manager.EmService.EmergencyDiagnosisOpsDeleted -= new EventHandler<EmergencyDiagnosisOpsChangedEventArgs>(EmService_EmergencyDiagnosisOpsDeleted);
                this.Manager.EmService.EmergencyDiagnosisOpsInserted -= new EventHandler<EmergencyDiagnosisOpsChangedEventArgs>(EmService_EmergencyDiagnosisOpsInserted);
                this.Manager.EmService.EmergencyMedicationAdded -= new EventHandler<EmergencyMedicationCangedEventArgs>(EmService_EmergencyMedicationAdded);
                this.Manager.EmService.EmergencyMedicationAdded -= new EventHandler<EmergencyMedicationCangedEventArgs>(EmService_EmergencyMedicationAdded);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Do the general initialization stuff for the 'Diagnosen und Operationen' grid after initializeLayout event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraGridDOP_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.Override.TipStyleHeader = Infragistics.Win.UltraWinGrid.TipStyle.Show;

            Dictionary<string, string> captions = new Dictionary<string, string>(5);
            captions["s"] = SR.Grid_DOP_Sort_Caption;
            captions["g"] = SR.Grid_DOP_Group_Caption;
            captions["n"] = SR.Grid_DOP_Name_Caption;
            captions["f"] = SR.Grid_DOP_ExtFinding_Caption;
            captions["d"] = SR.Grid_DOP_Date_Caption;

            Dictionary<string, string> toolTipTexts = new Dictionary<string, string>(captions.Count);
            toolTipTexts["s"] = SR.Grid_DOP_Sort_ToolTip;
            toolTipTexts["g"] = SR.Grid_DOP_Group_ToolTip;
            toolTipTexts["n"] = SR.Grid_DOP_Name_ToolTip;
            toolTipTexts["f"] = SR.Grid_DOP_ExtFinding_ToolTip;
            toolTipTexts["d"] = SR.Grid_DOP_Date_ToolTip;

            // Every caption key must be a column of the table from InitializeContentDOP, and
            // toolTipTexts must hold the same keys, or the lookup throws.
            foreach (KeyValuePair<string, string> entry in captions)
            {
                e.Layout.Bands[0].Columns[entry.Key].Header.Caption = entry.Value;
                e.Layout.Bands[0].Columns[entry.Key].Header.ToolTipText = toolTipTexts[entry.Key];
            }

            // The group column is a hidden drop-down fed by the value list from
            // ultraGridDOP_InitializeRow; f also uses a drop-down, and d gets a date style over
            // its string column.
            e.Layout.Bands[0].Columns["g"].Style = ColumnStyle.DropDownList;
            e.Layout.Bands[0].Columns["g"].Hidden = true;
            e.Layout.Bands[0].Columns["f"].Style = ColumnStyle.DropDownList;
            e.Layout.Bands[0].Columns["d"].Style = ColumnStyle.Date;
            
            // Shared settings are applied after the column styles, and the width split is applied
            // once here as well, since SizeChanged only fires when the grid is resized.
            InitializeLayoutShared(e.Layout);

            // triggert "resizing"
            ultraGridDOP_SizeChanged(this, EventArgs.Empty);
        }
        /// <summary>
        /// Do the general initialization stuff for the 'Medikationen' grid after initializeLayout event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraGridMed_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Unlike the DOP grid, the medication and AU grids let the grid resize all columns to
            // fit its width.
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            e.Layout.Override.TipStyleHeader = Infragistics.Win.UltraWinGrid.TipStyle.Show;

            Dictionary<string, string> captions = new Dictionary<string, string>(5);
            captions["s"] = SR.Grid_Medication_Sort_Caption;
            captions["m"] = SR.Grid_Medication_Name_Caption;
            captions["g"] = SR.Grid_Medication_Group_Caption;
            captions["d"] = SR.Grid_Medication_Date_Caption;

            Dictionary<string, string> toolTipTexts = new Dictionary<string, string>(captions.Count);
            toolTipTexts["s"] = SR.Grid_Medication_Sort_ToolTip;
            toolTipTexts["m"] = SR.Grid_Medication_Name_ToolTip;
            toolTipTexts["g"] = SR.Grid_Medication_Group_ToolTip;
            toolTipTexts["d"] = SR.Grid_Medication_Date_ToolTip;

            foreach (KeyValuePair<string, string> entry in captions)
            {
                e.Layout.Bands[0].Columns[entry.Key].Header.Caption = entry.Value;
                e.Layout.Bands[0].Columns[entry.Key].Header.ToolTipText = toolTipTexts[entry.Key];
            }

            // The group column gets its drop-down from ultraGridMed_InitializeRow and stays
            // hidden; d gets the date style.
            e.Layout.Bands[0].Columns["g"].Style = ColumnStyle.DropDownList;
            e.Layout.Bands[0].Columns["g"].Hidden = true;
            e.Layout.Bands[0].Columns["d"].Style = ColumnStyle.Date;
            
            InitializeLayoutShared(e.Layout);

            // triggert "resizing"
            ultraGridMed_SizeChanged(this, EventArgs.Empty);
        }
        /// <summary>
        /// Do the general initialization stuff for the 'Unvertraeglichkeiten' grid after initializeLayout event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraGridAU_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            e.Layout.Override.TipStyleHeader = Infragistics.Win.UltraWinGrid.TipStyle.Show;

            Dictionary<string, string> captions = new Dictionary<string, string>(5);
            captions["s"] = SR.Grid_AU_Sort_Caption;
            captions["n"] = SR.Grid_AU_Name_Caption;
            captions["m"] = SR.Grid_AU_Medicament_Caption;
            captions["r"] = SR.Grid_AU_Reaction_Caption;
            captions["f"] = SR.Grid_AU_ExtFinding_Caption;

            Dictionary<string, string> toolTipTexts = new Dictionary<string, string>(captions.Count);
            toolTipTexts["s"] = SR.Grid_AU_Sort_ToolTip;
            toolTipTexts["n"] = SR.Grid_AU_Name_ToolTip;
            toolTipTexts["m"] = SR.Grid_AU_Medicament_ToolTip;
            toolTipTexts["r"] = SR.Grid_AU_Reaction_ToolTip;
            toolTipTexts["f"] = SR.Grid_AU_ExtFinding_ToolTip;

            foreach (KeyValuePair<string, string> entry in captions)
            {
                e.Layout.Bands[0].Columns[entry.Key].Header.Caption = entry.Value;
                e.Layout.Bands[0].Columns[entry.Key].Header.ToolTipText = toolTipTexts[entry.Key];
            }

            // Only f needs a drop-down here; its Yes/No list is assigned in
            // ultraGridAU_InitializeRow.
            e.Layout.Bands[0].Columns["f"].Style = ColumnStyle.DropDownList;

            InitializeLayoutShared(e.Layout);

            // triggert "resizing"
            ultraGridAU_SizeChanged(this, EventArgs.Empty);
        }
        /// <summary>
        /// DO the general initialization stuff for all three grids after initializeLayout event
        /// </summary>
        /// <param name="layout"></param>
        private void InitializeLayoutShared(UltraGridLayout layout)
        {
            // Each of the three grid InitializeLayout handlers calls this method after setting its
            // own captions and styles.
            if (layout == null)
            {
                throw new ArgumentNullException("layout");
            }

            layout.Bands[0].Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            // Id and item object stay hidden, and c becomes an unlabeled checkbox column.
            layout.Bands[0].Columns["i"].Hidden = true;
            layout.Bands[0].Columns["c"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            layout.Bands[0].Columns["c"].Header.Caption = string.Empty;
            layout.Bands[0].Columns["t"].Hidden = true;
            layout.Override.CellAppearance.TextTrimming = Infragistics.Win.TextTrimming.EllipsisWord;
            layout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            
            // Rows are sorted ascending by sort number (false means not descending); a header
            // click sorts by that single column instead.
            layout.Bands[0].SortedColumns.Add("s", false);
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraGridDOP_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Achtung, dieser Event kommt für jede Zeile

            if (e.Row.Cells["g"].ValueList != null)
            {
                // InitializeRow fires for every row and again when a row is refreshed; a cell that
                // already has a value list keeps it.
                return;
            }

            #region page "Diagnosen und Operationen"

            // The list holds every group enum value with its display text from
            // ContainerTools.GetDisplayText, sorted ascending.
            ValueList groups = new ValueList();
            foreach(EmergencyDiagnosisOpsGroups group in Enum.GetValues(typeof(EmergencyDiagnosisOpsGroups)))
            {
                groups.ValueListItems.Add(group, ContainerTools.GetDisplayText(group, null, null));
            }
            groups.SortStyle = ValueListSortStyle.Ascending;
            e.Row.Cells["g"].ValueList = groups;


            ValueList extFinding = new ValueList();
            // Maps true and false to the SR.Yes and SR.No texts for the external-finding column.
            extFinding.ValueListItems.Add(true, SR.Yes);
            extFinding.ValueListItems.Add(false, SR.No);
            extFinding.SortStyle = ValueListSortStyle.Ascending;
            e.Row.Cells["f"].ValueList = extFinding;

            #endregion
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraGridMed_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Achtung, dieser Event kommt für jede Zeile

            if (e.Row.Cells["g"].ValueList != null)
            {
                return;
            }

            #region page "Medikationen"

            // Same scheme as for DOP: every medication group value with its display text, sorted
            // ascending.
            ValueList groups = new ValueList();
            foreach (EmergencyMedicationGroup group in Enum.GetValues(typeof(EmergencyMedicationGroup)))
            {
                groups.ValueListItems.Add(group, ContainerTools.GetDisplayText(group, null, null));
            }
            groups.SortStyle = ValueListSortStyle.Ascending;
            e.Row.Cells["g"].ValueList = groups;

            #endregion
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraGridAU_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Achtung, dieser Event kommt für jede Zeile

            #region page "bekannte Unvertraeglichkeiten"

            ValueList extFinding = new ValueList();
            // Without the guard used in the other two grids, a new Yes/No list is built each time
            // a row is initialized.
            extFinding.ValueListItems.Add(true, SR.Yes);
            extFinding.ValueListItems.Add(false, SR.No);
            extFinding.SortStyle = ValueListSortStyle.Ascending;
            e.Row.Cells["f"].ValueList = extFinding;

            #endregion
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraGridDOP_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Suspending layout and updates avoids redrawing per column; the finally block
                // resumes both even if a width assignment fails.
                this.ultraGridDOP.SuspendLayout();
                this.ultraGridDOP.BeginUpdate();

                UltraGridBand band = this.ultraGridDOP.DisplayLayout.Bands[0];

                Dictionary<string, int> columnWidthPercentageHash = new Dictionary<string, int>(band.Columns.Count);
                // The shares add up to 100 percent: 3 + 5 + 27 + 47 + 6 + 12.
                columnWidthPercentageHash["c"] = 3;
                columnWidthPercentageHash["s"] = 5;
                columnWidthPercentageHash["g"] = 27;
                columnWidthPercentageHash["n"] = 47;
                columnWidthPercentageHash["f"] = 6;
                columnWidthPercentageHash["d"] = 12;

                foreach (KeyValuePair<string, int> entry in columnWidthPercentageHash)
                {
                    // Integer arithmetic floors the width: an 813-pixel grid gives 813 × 47 =
                    // 38211, minus the remainder 11 is 38200, divided by 100 is 382 pixels for
                    // column n.
                    int relWidth = this.ultraGridDOP.Width * entry.Value;
                    band.Columns[entry.Key].Width = (relWidth - (relWidth % 100)) / 100;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
            finally
            {
                this.ultraGridDOP.EndUpdate();
                this.ultraGridDOP.ResumeLayout();
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraGridMed_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                this.ultraGridMed.SuspendLayout();
                this.ultraGridMed.BeginUpdate();

                UltraGridBand band = this.ultraGridMed.DisplayLayout.Bands[0];

                Dictionary<string, int> columnWidthPercentageHash = new Dictionary<string, int>(band.Columns.Count);
                // Shares 3 + 5 + 49 + 31 + 12 add up to 100 percent; the hidden group column also
                // receives its share.
                columnWidthPercentageHash["c"] = 3;
                columnWidthPercentageHash["s"] = 5;
                columnWidthPercentageHash["m"] = 49;
                columnWidthPercentageHash["g"] = 31;
                columnWidthPercentageHash["d"] = 12;

                foreach (KeyValuePair<string, int> entry in columnWidthPercentageHash)
                {
                    // For a 600-pixel grid the group column gets 600 × 31 = 18600, floored to 186
                    // pixels.
                    int relWidth = this.ultraGridMed.Width * entry.Value;
                    band.Columns[entry.Key].Width = (relWidth - (relWidth % 100)) / 100;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
            finally
            {
                this.ultraGridMed.EndUpdate();
                this.ultraGridMed.ResumeLayout();
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ultraGridAU_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                this.ultraGridAU.SuspendLayout();
                this.ultraGridAU.BeginUpdate();

                UltraGridBand band = this.ultraGridAU.DisplayLayout.Bands[0];

                Dictionary<string, int> columnWidthPercentageHash = new Dictionary<string, int>(band.Columns.Count);
                // Shares 3 + 5 + 26 + 26 + 34 + 6 add up to 100 percent.
                columnWidthPercentageHash["c"] = 3;
                columnWidthPercentageHash["s"] = 5;
                columnWidthPercentageHash["n"] = 26;
                columnWidthPercentageHash["m"] = 26;
                columnWidthPercentageHash["r"] = 34;
                columnWidthPercentageHash["f"] = 6;

                foreach (KeyValuePair<string, int> entry in columnWidthPercentageHash)
                {
                    // For a 500-pixel grid the reaction column gets 500 × 34 = 17000, which is 170
                    // pixels.
                    int relWidth = this.ultraGridAU.Width * entry.Value;
                    band.Columns[entry.Key].Width = (relWidth - (relWidth % 100)) / 100;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
            finally
            {
                this.ultraGridAU.EndUpdate();
                this.ultraGridAU.ResumeLayout();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonAddIncompatibility_Click(object sender, EventArgs e)
        {
            // The dialog is disposed after use; on OK the grid state is written back before the
            // rebuild, so unsaved edits and checkboxes survive it.
            using (IncompatibilityDialog dialog = new IncompatibilityDialog())
            {
                dialog.Patient = this.patient;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    UpdateDataSourceAUs();
                    this.InitializeContentAU();
                }
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioButtonAccDisclaim_CheckedChanged(object sender, EventArgs e)
        {
            // Reacts only when the disclaim option becomes checked; unchecking it, including
            // through the reset to radioButtonAcc below, returns here.
            if (!this.radioButtonAccDisclaim.Checked)
            {
                return;
            }

            // Declining switches back to radioButtonAcc and leaves all data unchanged.
            if (MessageDialog.YesNo(this, SR.DisclaimEmergencyDataPatientAcceptance) != DialogResult.Yes)
            {
                this.radioButtonAcc.Checked = true;
                return;
            }

            // The stored record is deleted first; the card dataset is deleted only when a card was
            // found at load, and failures there are only traced.
            this.Manager.EmService.DeleteEmergencyRecordByPatientID(this.Manager.PatientID, this);
            if (this.ehcAvailable)
            {
                try
                {
                    this.Manager.CommService.DeleteEmergencyDataset(this.Manager.Kvk, this);
                }
                catch(Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }
            }

            // A new record carrying only the patient id and the revocation time is saved as a
            // historical entry with false as the write result, then the view is removed from the
            // active window.
            EmergencyRecord record = new EmergencyRecord();
            record.PatientID = this.Manager.PatientID;
            record.EgkRevocationDate = DateTime.Now;
            this.Manager.EmService.SaveEmergencyRecordHistorical(record, false, this);
            
            LayoutManager.ActiveChildWindow.RemoveSubView(EmergencyDataView.DefaultKey);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonAddEmergencyDiagnosis_Click(object sender, EventArgs e)
        {
            // Each add button needs an active sub view to host the search window and does nothing
            // without one.
            SubView subView = LayoutManager.ActiveChildWindow.ActiveSubView;
            if (subView == null) { return; }
            this.Manager.DiaService.OpenDiagnosisSearchWindow(subView);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonAddEmergencyOperations_Click(object sender, EventArgs e)
        {
            SubView subView = LayoutManager.ActiveChildWindow.ActiveSubView;
            if (subView == null) { return; }
            this.Manager.DiaService.OpenOpsSearchWindow(subView, true);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonAddEmergencyProcedures_Click(object sender, EventArgs e)
        {
            SubView subView = LayoutManager.ActiveChildWindow.ActiveSubView;
            if (subView == null) { return; }
            this.Manager.DiaService.OpenOpsSearchWindow(subView, false);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDeleteEmergencyDiagnosisOps_Click(object sender, EventArgs e)
        {
            if (MessageDialog.YesNo(this, SR.SureToDeleteEntriesYesNo) != DialogResult.Yes)
            {
                return;
            }

            try
            {
                // The flag stops EmService_EmergencyDiagnosisOpsDeleted from rebuilding the grid
                // during the loop; the finally block resets it even when a deletion throws.
                this.deleteFromEmDataControl = true;

                //Die rows-Collection muss von hinten entfernt werden, da Anpassungen an der Collection the for-each broken.
                for (int index = this.ultraGridDOP.Rows.Count - 1; index >= 0; index--)
                {
                    UltraGridRow row = this.ultraGridDOP.Rows[index];
                    // Only checked rows are deleted; rows with an id of zero or less are removed
                    // from the grid only, without a service call.
                    if ((bool)row.Cells["c"].Value)
                    {
                        long id = (long)row.Cells["i"].Value;
                        if (id > 0) { this.Manager.EmService.DeleteEmergencyDiagnosisOps(id, this); }
                        // Delete(false) removes the row without the grid's confirmation prompt,
                        // which was already replaced by the Yes/No dialog above.
                        row.Delete(false);

                        //Aus den Einträgen der Version muss auch was entfernt werden
                        for (int deleteIncompatibilities = this.Manager.LatestVersion.Entries.Count - 1; deleteIncompatibilities >= 0; deleteIncompatibilities--)
                        {
                            // LatestVersion entries of type Diagnosis with the same id are removed
                            // too; counting down keeps RemoveAt from skipping any.
                            if (this.Manager.LatestVersion.Entries[deleteIncompatibilities].ContentType == EmergencyRecordEntryType.Diagnosis
                                && this.Manager.LatestVersion.Entries[deleteIncompatibilities].ContentID == id)
                            {
                                this.Manager.LatestVersion.Entries.RemoveAt(deleteIncompatibilities);
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                // An exception stops the loop, so rows not yet reached stay in the grid.
                Trace.WriteLine(ex.Message);
            }
            finally
            {
                this.deleteFromEmDataControl = false;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDeleteIncompatibilities_Click(object sender, EventArgs e)
        {
            if (MessageDialog.YesNo(this, SR.SureToDeleteEntriesYesNo) != DialogResult.Yes)
            {
                return;
            }

            //Die rows-Collection muss von hinten entfernt werden, da Anpassungen an der Collection the for-each broken.
            for (int index = this.ultraGridAU.Rows.Count - 1; index >= 0; index--)
            {
                UltraGridRow row = this.ultraGridAU.Rows[index];
                // Same scheme as for DOP without a guard flag or try block: checked rows are
                // deleted through the service when their id is positive, then removed from the
                // grid and from the Incompatibility entries.
                if ((bool)row.Cells["c"].Value)
                {
                    long id = (long)row.Cells["i"].Value;
                    if (id > 0) { this.Manager.EmService.DeleteIncompatibility(id, this); }
                    row.Delete(false);

                    //Aus den incompatibilities muss auch was entfernt werden
                    for (int deleteIncompatibilities = this.Manager.LatestVersion.Entries.Count - 1; deleteIncompatibilities >= 0; deleteIncompatibilities--)
                    {
                        if (this.Manager.LatestVersion.Entries[deleteIncompatibilities].ContentType == EmergencyRecordEntryType.Incompatibility
                            && this.Manager.LatestVersion.Entries[deleteIncompatibilities].ContentID == id)
                        {
                            this.Manager.LatestVersion.Entries.RemoveAt(deleteIncompatibilities);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonAddMed_Click(object sender, EventArgs e)
        {
            SubView subView = LayoutManager.ActiveChildWindow.ActiveSubView;
            if (subView == null) { return; }

            // The search flyout is added under the key "search"; a failure while adding is only
            // traced, and the flyout with that key is activated either way.
            string key = "search";
            try
            {
                this.Manager.MedService.AddNewSearchWindowToSubView(subView, key, false);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

            subView.ActivateFlyoutWindow(key);
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonDeleteMed_Click(object sender, EventArgs e)
        {
            if (MessageDialog.YesNo(this, SR.SureToDeleteEntriesYesNo) != DialogResult.Yes)
            {
                return;
            }

            for (int index = this.ultraGridMed.Rows.Count - 1; index >= 0; index--)
            {
                // Checked rows are deleted through the service when their id is positive, then
                // removed from the grid and from the Medication entries of LatestVersion.
                if ((bool)this.ultraGridMed.Rows[index].Cells["c"].Value)
                {
                    long emergencyMedicationId = (long)this.ultraGridMed.Rows[index].Cells["i"].Value;
                    if (emergencyMedicationId > 0) 
                    { 
                        this.Manager.EmService.DeleteEmergencyMedicationByID(emergencyMedicationId, this); 
                    }
                    this.ultraGridMed.Rows[index].Delete(false);

                    for (int entryIdx = this.Manager.LatestVersion.Entries.Count - 1; entryIdx >= 0; entryIdx--)
                    {
                        if (this.Manager.LatestVersion.Entries[entryIdx].ContentType == EmergencyRecordEntryType.Medication
                            && this.Manager.LatestVersion.Entries[entryIdx].ContentID == emergencyMedicationId)
                        {
                            this.Manager.LatestVersion.Entries.RemoveAt(entryIdx);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// BeforeExitEditMode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BeforeExitEditModeShared(object sender, BeforeExitEditModeEventArgs e)
        {
            // (!) Achtung: der Event geschied für jede Spalte jeder Gridinstanz

            UltraGrid grid = sender as UltraGrid;
            // Shared by all three grids; it needs an active cell and a DataTable source, which the
            // InitializeContent methods provide.
            if (grid == null || grid.ActiveCell == null)
            {
                return;
            }

            DataTable dataSource = grid.DataSource as DataTable;
            if (dataSource == null)
            {
                return;
            }

            try
            {
                // Only the s and d columns are validated; every other column returns here.
                switch (grid.ActiveCell.Column.Key)
                {
                    case "s":
                    case "d":
                        break;
                    default:
                        // breaken, da es für den key in der switch-Anweisung nichts zu überprüfen gibt
                        return;
                }

                //datatype ermitteln
                bool isValid = false;
                try
                {
                    // Conversion uses the column's DataType: Int32 for s, so empty or non-numeric
                    // text throws into the catch; string for d, which never fails and leaves the
                    // date check to TryParse.
                    object resultNum = Convert.ChangeType(grid.ActiveCell.Text, dataSource.Columns[grid.ActiveCell.Column.Key].DataType);

                    switch (grid.ActiveCell.Column.Key)
                    {
                        #region numeric columns

                        case "s":
                            // Sort numbers outside 0 to 99 are rejected: "42" passes, while "120"
                            // and "-1" end in the catch.
                            if ((int)resultNum < 0 || (int)resultNum > 99)
                            {
                                throw new Exception();
                            }
                            break;

                        #endregion

                        case "d":
                            //Do not parse with formats TryParseExact(..) because the full date will be  there, once being selected.
                            DateTime result;
                            // Any text DateTime.TryParse accepts under the current culture is
                            // valid; a null text is treated as empty and fails.
                            if (!DateTime.TryParse(grid.ActiveCell.Text == null ? string.Empty : grid.ActiveCell.Text, out result))
                            {
                                throw new Exception();
                            }

                            break;
                    }
                    isValid = true;
                }
                catch
                {
                    switch (grid.ActiveCell.Column.Key)
                    {
                        case "s":
                            // An empty sort cell is allowed and is later saved as no sort number;
                            // any other failure in s or d is invalid.
                            if (string.IsNullOrEmpty(grid.ActiveCell.Text))
                            {
                                isValid = true;
                            }
                            else
                            {
                                isValid = false;
                            }
                            break;
                        case "d":
                            isValid = false;
                            break;
                        default:
                            isValid = false;
                            break;
                    }
                }

                if (isValid)
                {
                    return;
                }

                string errorMsg = null;
                // The message names the column through SR.DataErrorColumn filled with the sort or
                // date column text.
                switch (grid.ActiveCell.Column.Key)
                {
                    case "s": errorMsg = string.Format(SR.DataErrorColumn, SR.DataErrorColumnSort);
                        break;
                    case "d":
                        errorMsg = string.Format(SR.DataErrorColumn, SR.DataErrorColumnDate);
                        break;
                }
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    MessageDialog.ShowError(this, errorMsg);
                }

                grid.ActiveCell.Value = grid.ActiveCell.Value;
            }
            catch(Exception ex)
            {
                // Unexpected exceptions are traced and then thrown again to the grid.
                Trace.WriteLine(ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        private void UpdateDataSourceDOPs()
        {
            #region clear

            // All Diagnosis entries are removed first and rebuilt from the rows, so each remaining
            // row yields one entry and deleted rows leave none.
            for (int entryIdx = this.Manager.LatestVersion.Entries.Count - 1; entryIdx >= 0; entryIdx--)
            {
                if (this.Manager.LatestVersion.Entries[entryIdx].ContentType == EmergencyRecordEntryType.Diagnosis)
                {
                    this.Manager.LatestVersion.Entries.RemoveAt(entryIdx);
                }
            }

            #endregion

            // UpdateData commits a cell still in edit mode to the DataTable before the cells are
            // read.
            ultraGridDOP.UpdateData();
            foreach (UltraGridRow row in ultraGridDOP.Rows)
            {
                try
                {
                    // The item from hidden column t is updated in place; a row without one gets a
                    // new EmergencyDiagnosisOps.
                    EmergencyDiagnosisOps result = row.Cells["t"].Value as EmergencyDiagnosisOps ?? new EmergencyDiagnosisOps();

                    EmergencyDataGridItem<EmergencyDiagnosisOps> entry = EmergencyDataGridItem<EmergencyDiagnosisOps>.GetItemFromContent(result);
                    if (entry != null)
                    {
                        // The checkbox state is kept in the registry, which InitializeContentDOP
                        // reads back on the next rebuild.
                        entry.IsSelected = (bool)row.Cells["c"].Value;
                    }

                    // The casts rely on the column types from InitializeContentDOP; a failing cast
                    // skips this row's entry through the catch, but fields set before it stay
                    // changed.
                    result.EmergencyDiagnosisOpsGroup = (EmergencyDiagnosisOpsGroups)row.Cells["g"].Value;
                    result.EmergencyDiagnosisOpsId = (long)row.Cells["i"].Value;
                    result.EmergencyDiagnosisOpsName = (string)row.Cells["n"].Value;
                    if (row.Cells["f"].Value == DBNull.Value)
                    {
                        result.ExternalFinding = default(bool?);
                    }
                    else
                    {
                        result.ExternalFinding = (bool)row.Cells["f"].Value;
                    }
                    result.PatientId = this.Manager.PatientID;
                    if (row.Cells["s"].Value == DBNull.Value)
                    {
                        result.Sorting = default(int?);
                    }
                    else
                    {
                        result.Sorting = (int)row.Cells["s"].Value;
                    }
                    if (row.Cells["d"].Value == DBNull.Value)
                    {
                        // An empty date cell is stored as an empty string, matching how
                        // InitializeContentDOP shows a null date.
                        result.EmergencyDiagnosisOpsDate = string.Empty;
                    }
                    else
                    {
                        result.EmergencyDiagnosisOpsDate = (string)row.Cells["d"].Value;
                    }

                    //---

                    EmergencyRecordEntry entry1 = new EmergencyRecordEntry();
                    entry1.ContentID = result.EmergencyDiagnosisOpsId;
                    entry1.ContentType = EmergencyRecordEntryType.Diagnosis;
                    // The entry carries the id, the Diagnosis type and the item serialized to XML
                    // by ContainerTools.SerializeObjectToXml.
                    entry1.RawContent = ContainerTools.SerializeObjectToXml(result);

                    Manager.LatestVersion.Entries.Add(entry1);
                }
                catch (Exception ex)
                {
                    // A failing row is traced and left out of LatestVersion.Entries; the other
                    // rows continue.
                    Trace.WriteLine(ex.Message);
                }
            }
        }
        /// <summary>
        /// 
        /// </summary>
        private void UpdateDataSourceMeds()
        {
            #region clear

            for (int entryIdx = this.Manager.LatestVersion.Entries.Count - 1; entryIdx >= 0; entryIdx--)
            {
                if (this.Manager.LatestVersion.Entries[entryIdx].ContentType == EmergencyRecordEntryType.Medication)
                {
                    this.Manager.LatestVersion.Entries.RemoveAt(entryIdx);
                }
            }

            #endregion

            // Same rebuild as for DOP: Medication entries were removed above, pending edits are
            // committed, then each row yields one entry.
            ultraGridMed.UpdateData();
            foreach (UltraGridRow row in ultraGridMed.Rows)
            {
                try
                {
                    EmergencyMedication result = row.Cells["t"].Value as EmergencyMedication ?? new EmergencyMedication();

                    EmergencyDataGridItem<EmergencyMedication> entry = EmergencyDataGridItem<EmergencyMedication>.GetItemFromContent(result);
                    if (entry != null)
                    {
                        entry.IsSelected = (bool)row.Cells["c"].Value;
                    }

                    result.Group = (EmergencyMedicationGroup)row.Cells["g"].Value;
                    result.PatientID = this.Manager.PatientID;
                    // Only the short name is written back, creating a PharmaceuticalOccurence when
                    // the item has none; it may be the shortened text with the central number
                    // built in InitializeContentMed.
                    if (result.PharmaceuticalOccurence == null)
                    {
                        result.PharmaceuticalOccurence = new PharmaceuticalOccurence();
                    }
                    result.PharmaceuticalOccurence.ShortName = (string)row.Cells["m"].Value;

                    if (row.Cells["s"].Value == DBNull.Value)
                    {
                        result.Sorting = default(int?);
                    }
                    else
                    {
                        result.Sorting = (int)row.Cells["s"].Value;
                    }
                    if (row.Cells["d"].Value == DBNull.Value)
                    {
                        result.Date = string.Empty;
                    }
                    else
                    {
                        result.Date = (string)row.Cells["d"].Value;
                    }

                    //---

                    EmergencyRecordEntry entry1 = new EmergencyRecordEntry();
                    entry1.ContentType = EmergencyRecordEntryType.Medication;
                    // The entry uses the medication's id, so buttonDeleteMed_Click can find and
                    // remove it by that id.
                    entry1.ContentID = result.EmergencyMedicationID;
                    entry1.RawContent = ContainerTools.SerializeObjectToXml(result);

                    Manager.LatestVersion.Entries.Add(entry1);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }
            }
        }
        /// <summary>
        /// 
        /// </summary>
        private void UpdateDataSourceAUs()
        {
            #region clear

            for (int entryIdx = this.Manager.LatestVersion.Entries.Count - 1; entryIdx >= 0; entryIdx--)
            {
                if (this.Manager.LatestVersion.Entries[entryIdx].ContentType == EmergencyRecordEntryType.Incompatibility)
                {
                    this.Manager.LatestVersion.Entries.RemoveAt(entryIdx);
                }
            }

            #endregion

            // Same rebuild for incompatibilities: Incompatibility entries were removed above,
            // pending edits are committed, then each row yields one entry.
            ultraGridAU.UpdateData();
            foreach (UltraGridRow row in ultraGridAU.Rows)
            {
                try
                {
                    Incompatibility result = row.Cells["t"].Value as Incompatibility ?? new Incompatibility();

                    EmergencyDataGridItem<Incompatibility> entry = EmergencyDataGridItem<Incompatibility>.GetItemFromContent(result);
                    if (entry != null)
                    {
                        entry.IsSelected = (bool)row.Cells["c"].Value;
                    }

                    // A DBNull external finding becomes null, otherwise the checked value is
                    // stored.
                    if (row.Cells["f"].Value == DBNull.Value)
                    {
                        result.ExternalFinding = default(bool?);
                    }
                    else
                    {
                        result.ExternalFinding = (bool)row.Cells["f"].Value;
                    }
                    result.IncompatibilityName = (string)row.Cells["n"].Value;
                    result.MedicationName = (string)row.Cells["m"].Value;
                    result.PatientId = this.Manager.PatientID;
                    result.Reaction = (string)row.Cells["r"].Value;
                    if (row.Cells["s"].Value == DBNull.Value)
                    {
                        result.Sorting = default(int?);
                    }
                    else
                    {
                        result.Sorting = (int)row.Cells["s"].Value;
                    }

                    //---

                    EmergencyRecordEntry entry1 = new EmergencyRecordEntry();
                    entry1.ContentID = result.IncompatibilityId;
                    entry1.ContentType = EmergencyRecordEntryType.Incompatibility;
                    entry1.RawContent = ContainerTools.SerializeObjectToXml(result);

                    Manager.LatestVersion.Entries.Add(entry1);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxCave_TextChanged(object sender, EventArgs e)
        {
            if (sender == null) { return; }
            TextBox textBox = sender as TextBox;
            if (textBox == null) { return; }
            // Boxes whose Tag holds no cave entry are ignored, so they never change a label.
            if (!(textBox.Tag is EmergencyCave.EmergencyCaveEntry)) { return; }
            
            EmergencyCave.EmergencyCaveEntry caveEntry = textBox.Tag as EmergencyCave.EmergencyCaveEntry;

            // Maps each box to the label of the same row in the Cave section.
            Dictionary<TextBox, Label> hash = new Dictionary<TextBox, Label>(5);
            hash[textBoxCave1] = labelCave1;
            hash[textBoxCave2] = labelCave2;
            hash[textBoxCave3] = labelCave3;
            hash[textBoxCave4] = labelCave4;
            hash[textBoxCave5] = labelCave5;

            //If there is a change, the current date will appear on the label, otherwise remains the date from db
            if (!hash.ContainsKey(textBox)) { return; }
            // The label shows the stored date while the text equals the stored content and today's
            // date once it differs, so typing the original text back restores the stored date.
            hash[textBox].Text = string.Format("{0}: {1}", SR.Cave_Status,string.Compare(textBox.Text, caveEntry.Content) == 0 ? caveEntry.Date.ToShortDateString() : DateTime.Now.ToShortDateString());
        }
	}
}
