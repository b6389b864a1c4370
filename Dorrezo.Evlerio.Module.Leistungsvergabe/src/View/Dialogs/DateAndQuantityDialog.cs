using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Text;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    using Dorrezo.Evlerio.Beo.Common;
    using Dorrezo.Evlerio.Beo.Leistungsvergabe;
    using Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm;
    using Dorrezo.Evlerio.Beo.Leistungsvergabe.Goae;
    using Dorrezo.Evlerio.Beo.Leistungsvergabe.Weldelor;
    using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
    using Dorrezo.Evlerio.Beo.ScheinManagement;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Client.Dialogs;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;
    using Dorrezo.Evlerio.Win.Tools;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Dorrezo.Common.Util;
    using SR = Dorrezo.Evlerio.Module.Leistungsvergabe.SR;

    /// <summary>
    /// Represents the date and quantity dialog class
    /// </summary>
    public class DateAndQuantityDialog : DialogBase
    {
        #region Fields

        /// <summary>
        /// Stores the prior cell value
        /// </summary>
        private object _PriorCellValue;

        /// <summary>
        /// Stores whether a cell was reset
        /// </summary>
        private bool _IsCellReset;

        /// <summary>
        /// Stores the context
        /// </summary>
        private LeistungContext _Context;

        /// <summary>
        /// Value of the current patients birthday
        /// </summary>
        private DateTime? _PatientBirthday = null;

        /// <summary>
        /// Value of the current patients kvk valid until date
        /// if the kvk is read in the current session.
        /// </summary>
        private DateTime? _KvkValidUntil = null;

        #endregion

        #region CTor

        /// <summary>
        /// Initializes a new instance of the <see cref="DateAndQuantityDialog" /> class.
        /// </summary>
        public DateAndQuantityDialog()
        {
            this.InitializeComponent();
            ((Button)this.AcceptButton).Text = SR.ButtonSave;
            // The birthday and card dates are read once, when the dialog is created. A patient
            // change afterwards is not reflected in the checks.
            this.InitializeComparisonDates();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shows the dialog to enter values for the catalog numbers
        /// </summary>
        /// <param name="owner">The owner of this dialog</param>
        /// <param name="gnrList">A list of catalog numbers to be assigned</param>
        /// <param name="givenDate">The date that should be used</param>        
        /// <param name="assignmentSuccessful">True if the assignment was successful, otherwise false</param>
        /// <returns>Returns a System.Windows.Forms.DialogResult</returns>
        internal DialogResult ShowDialog(IWin32Window owner, List<Gebuehrennummer> gnrList, DateTime givenDate, out bool assignmentSuccessful)
        {
            // _factor Column is not visible with arzt catalogs
            this.dgvDateQuantity.Columns["ColFactor"].Visible = false;
            this.dgvDateQuantity.Columns["ColReason"].Visible = false;

            assignmentSuccessful = false;

            DateTime localDate = givenDate;
            // check Schein from service
            Schein localSchein = ServiceManager.GetService<IScheinManagementService>().CurrentSchein;

            // set date primarily if Schein is available and the ValidFrom is not in the actual quarter
            if (localSchein != null)
            {
                // If the current Schein's quarter differs from the given date's quarter, the
                // proposed date becomes the last day of the Schein's quarter. Example: a Schein
                // from 10.02. with a given date of 05.05. gives 31.03.
                Quarter scheinQuarter = new Quarter(localSchein.ValidFrom);
                Quarter actualQuarter = new Quarter(localDate);

                if (scheinQuarter.CompareTo(actualQuarter) != 0)
                {
                    // quarter is not the actual quarter: take last day of the Schein-quarter as date
                    localDate = scheinQuarter.GetEndDate();
                }
            }

            foreach (Gebuehrennummer catalogGnr in gnrList)
            {
                this.dgvDateQuantity.Rows[this.dgvDateQuantity.Rows.Add(localDate, 1, catalogGnr.Gebuehrenziffer, catalogGnr.Kurztext)].Tag = catalogGnr;
            }

            DialogResult result = DialogResult.None;
            using (var flyoutWindow = new PinFlyoutWindow())
            {
                result = this.ShowDialog(owner);
                if (result == DialogResult.OK)
                {
                    // The fee schedule comes from the current Schein. Without a Schein this
                    // overload uses None, the Goae overload uses GOAE and the Weldelor overload uses
                    // WELDELOR.
                    LeistungContext context = new LeistungContext(this, DateTime.Now, localSchein != null ? localSchein.FK4121 : GebuehrenOrdnung.NONE);
                    // create new manager class
                    LeistungsvergabeManager manager = new LeistungsvergabeManager(context);
                    // Create list of GnrAssignemntInfos
                    List<ICatalogGnrInfo> assignmentGnrInfos = new List<ICatalogGnrInfo>();
                    for (int i = 0; i < this.dgvDateQuantity.Rows.Count; i++)
                    {
                        // Each row carries its catalog number in Tag, so sorting the grid by
                        // date keeps numbers, dates and quantities together.
                        GnrAssignmentInfo info = new GnrAssignmentInfo(context, (Gebuehrennummer)this.dgvDateQuantity.Rows[i].Tag, Convert.ToDateTime(this.dgvDateQuantity["ColDate", i].Value), Convert.ToInt32(this.dgvDateQuantity["ColQuantity", i].Value));
                        assignmentGnrInfos.Add(info);
                    }

                    try
                    {
                        List<Leistung> addedLeistungs = manager.CreateNewLeistungFromCatalog(assignmentGnrInfos);
                        // The assignment counts as successful only if at least one Leistung was
                        // created. After an exception the error is shown and the out value stays
                        // false, while the dialog result is still returned.
                        if (addedLeistungs.Count > 0)
                        {
                            assignmentSuccessful = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        LeistungsvergabeManager.ShowLeistungsexception(this, ex);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Shows the dialog to enter values for the catalog numbers
        /// </summary>
        /// <param name="owner">The owner of this dialog</param>
        /// <param name="gnrList">A list of catalog numbers to be assigned</param>
        /// <param name="givenDate">The date that should be used</param>
        /// <param name="assignmentSuccessful">True if the assignment was successful, otherwise false</param>
        /// <returns>Returns a System.Windows.Forms.DialogResult</returns>
        internal DialogResult ShowDialog(IWin32Window owner, List<GoaeCypher> gnrList, DateTime givenDate, out bool assignmentSuccessful)
        {
            // _factor Column is visible with arzt catalogs
            this.dgvDateQuantity.Columns["ColFactor"].Visible = true;
            this.dgvDateQuantity.Columns["ColReason"].Visible = true;

            assignmentSuccessful = false;

            DateTime localDate = givenDate;
            // check Schein from service
            Schein localSchein = ServiceManager.GetService<IScheinManagementService>().CurrentSchein;

            // set date primarily if Schein is available and the ValidFrom is not in the actual quarter
            if (localSchein != null)
            {
                Quarter scheinQuarter = new Quarter(localSchein.ValidFrom);

                Quarter actualQuarter = new Quarter(localDate);

                if (scheinQuarter.CompareTo(actualQuarter) != 0)
                {
                    // quartal is not the same: take last day des Scheinquartals
                    localDate = scheinQuarter.GetEndDate();
                }
            }

            foreach (GoaeCypher catalogGnr in gnrList)
            {
                double localFactor = 1.0;

                // load default factor
                GebuehrenOrdnung type = catalogGnr.Type;
                // A factor other than 1.0 is preset only for GOAE or BUB numbers on a private
                // Schein, read by the contract type. All other rows start at 1.0.
                if (type == GebuehrenOrdnung.GOAE || type == GebuehrenOrdnung.GoaeDkgnt)
                {
                    if (localSchein is PrivatSchein)
                    {
                        localFactor = catalogGnr.GetFactor((localSchein as PrivatSchein).Vertragsart);
                    }
                }

                // the default factor is set in a different column
                this.dgvDateQuantity.Rows[this.dgvDateQuantity.Rows.Add(localDate, 1, localFactor, string.Empty, catalogGnr.Cypher, catalogGnr.ShortText, catalogGnr.Type)].Tag = catalogGnr;
            }

            DialogResult result = DialogResult.None;
            using (var flyoutWindow = new PinFlyoutWindow())
            {
                result = this.ShowDialog(owner);
                if (result == DialogResult.OK)
                {
                    LeistungContext context = new LeistungContext(this, DateTime.Now, localSchein != null ? localSchein.FK4121 : GebuehrenOrdnung.GOAE);
                    // create new manager class
                    LeistungsvergabeManager manager = new LeistungsvergabeManager(context);
                    // Create list of GnrAssignemntInfos
                    List<ICatalogGnrInfo> assignmentGnrInfos = new List<ICatalogGnrInfo>();
                    for (int i = 0; i < this.dgvDateQuantity.Rows.Count; i++)
                    {
                        GoaeCypher cypher = (GoaeCypher)this.dgvDateQuantity.Rows[i].Tag;
                        double factor = 1d;
                        // ADT rows always get factor 1, whatever the factor column holds.
                        if (cypher.Type != GebuehrenOrdnung.UvGoae)
                        {
                            factor = Convert.ToDouble(this.dgvDateQuantity["ColFactor", i].Value);
                        }

                        GnrAssignmentInfo info = new GnrAssignmentInfo(context, cypher, Convert.ToDateTime(this.dgvDateQuantity["ColDate", i].Value), Convert.ToInt32(this.dgvDateQuantity["ColQuantity", i].Value), factor, Convert.ToString(this.dgvDateQuantity["ColReason", i].Value));
                        assignmentGnrInfos.Add(info);
                    }
                    try
                    {
                        List<Leistung> addedLeistungs = manager.CreateNewLeistungFromCatalog(assignmentGnrInfos);
                        if (addedLeistungs.Count > 0)
                        {
                            assignmentSuccessful = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        LeistungsvergabeManager.ShowLeistungsexception(this, ex);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Shows the dialog to enter values for the catalog numbers
        /// </summary>
        /// <param name="owner">The owner of this dialog</param>
        /// <param name="gnrList">A list of catalog numbers to be assigned</param>
        /// <param name="givenDate">The date that should be used</param>        
        /// <param name="assignmentSuccessful">True if the assignment was successful, otherwise false</param>
        /// <returns>Returns a System.Windows.Forms.DialogResult</returns>
        internal DialogResult ShowDialog(IWin32Window owner, List<WeldelorCypher> gnrList, DateTime givenDate, out bool assignmentSuccessful)
        {
            // _factor Column is not visible with arzt catalogs
            this.dgvDateQuantity.Columns["ColFactor"].Visible = false;
            this.dgvDateQuantity.Columns["ColReason"].Visible = false;

            assignmentSuccessful = false;

            DateTime localDate = givenDate;
            // check Schein from service
            Schein localSchein = ServiceManager.GetService<IScheinManagementService>().CurrentSchein;

            // set date primarily if Schein is available and the ValidFrom is not in the actual quarter
            if (localSchein != null)
            {
                Quarter scheinQuarter = new Quarter(localSchein.ValidFrom);
                Quarter actualQuarter = new Quarter(localDate);

                if (scheinQuarter.CompareTo(actualQuarter) != 0)
                {
                    localDate = scheinQuarter.GetEndDate();
                }
            }

            foreach (WeldelorCypher catalogGnr in gnrList)
            {
                double localFactor = 1.0;//Default value
                            
                // The factor is added only to fill its column. The assignment below never reads
                // it, and only the reason is passed on.
                this.dgvDateQuantity.Rows[this.dgvDateQuantity.Rows.Add(localDate, 1, localFactor, string.Empty, catalogGnr.Cypher, catalogGnr.ShortText, catalogGnr.Type)].Tag = catalogGnr;
            }

            DialogResult result = DialogResult.None;
            using (var flyoutWindow = new PinFlyoutWindow())
            {
                result = this.ShowDialog(owner);
                if (result == DialogResult.OK)
                {
                    LeistungContext context = new LeistungContext(this, DateTime.Now, localSchein != null ? localSchein.FK4121 : GebuehrenOrdnung.WELDELOR);
                    // create new manager class
                    LeistungsvergabeManager manager = new LeistungsvergabeManager(context);
                    // Create list of GnrAssignemntInfos
                    List<ICatalogGnrInfo> assignmentGnrInfos = new List<ICatalogGnrInfo>();
                    for (int i = 0; i < this.dgvDateQuantity.Rows.Count; i++)
                    {
                        GnrAssignmentInfo info = new GnrAssignmentInfo(context, (WeldelorCypher)this.dgvDateQuantity.Rows[i].Tag, Convert.ToDateTime(this.dgvDateQuantity["ColDate", i].Value), Convert.ToInt32(this.dgvDateQuantity["ColQuantity", i].Value), Convert.ToString(this.dgvDateQuantity["ColReason", i].Value));
                        assignmentGnrInfos.Add(info);
                    }

                    try
                    {
                        List<Leistung> addedLeistungs = manager.CreateNewLeistungFromCatalog(assignmentGnrInfos);
                        if (addedLeistungs.Count > 0)
                        {
                            assignmentSuccessful = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        LeistungsvergabeManager.ShowLeistungsexception(this, ex);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Shows the dialog to enter date,quantity, factor values of the catalog numbers
        /// </summary>
        /// <param name="owner">The owner of this dialog</param>
        /// <param name="leistungList">The List of Leistung objects to be edited</param>
        /// <param name="context">The der bearbeitende Kontext</param>
        /// <param name="tagtrennungsLeistungen">Liste mit Leistungen, die durch eine Tagtrennung entstanden sind und nicht bearbeitet werden dürfen</param>
        /// <returns>Returns a System.Windows.Forms.DialogResult</returns>
        internal DialogResult ShowDialog(IWin32Window owner, List<Leistung> leistungList, LeistungContext context, List<Leistung> tagtrennungsLeistungen)
        {
            _Context = context;

            DialogResult result = DialogResult.None;
            // A deep copy is made before editing, because the grid writes straight into the
            // Leistung objects. The copy is the only record of the original date, quantity, factor
            // and reason used when restoring values below.
            var leistungClone = SerializationUtil.Clone(leistungList);
            var tagTrennungFound = false;
            var includesGoaeLeistung = false;

            foreach (var currentLeistung in leistungList)
            {
                var rowIndex = this.dgvDateQuantity.Rows.Add(currentLeistung.Date, currentLeistung.Quantity, currentLeistung.Steigerungsfaktor.HasValue ? currentLeistung.Steigerungsfaktor.Value : 1, currentLeistung.Begruendung, currentLeistung.FK5001, currentLeistung.Leistungstext, string.Empty);
                // The row keeps a reference to its Leistung. After the sort below, row i no longer
                // matches leistungList[i], so values are written back through this Tag and never
                // by list index.
                this.dgvDateQuantity.Rows[rowIndex].Tag = currentLeistung;

                if (LeistungHelper.ContainsLeistungId(tagtrennungsLeistungen, currentLeistung.LeistungId))
                {
                    // Rows created by a day split keep their date locked. Cells[0] is the date
                    // column, and quantity and factor stay editable.
                    this.dgvDateQuantity.Rows[rowIndex].Cells[0].ReadOnly = true;
                    this.dgvDateQuantity.Rows[rowIndex].Cells[0].Style.BackColor = System.Drawing.Color.LightGray;
                    this.dgvDateQuantity.Rows[rowIndex].Cells[0].Style.ForeColor = System.Drawing.Color.Gray;
                    tagTrennungFound = true;
                }

                if (!includesGoaeLeistung)
                {
    	            if (currentLeistung.FK4121.Equals(GebuehrenOrdnung.GOAE) 
                        || currentLeistung.FK4121.Equals(GebuehrenOrdnung.GoaeDkgnt)
                        || currentLeistung.FK4121.Equals(GebuehrenOrdnung.UvGoae))
                    {
                            includesGoaeLeistung = true;
                    }
                }
            }

            // The factor and reason columns are shown if at least one row belongs to GOAE, BUB or
            // ADT. One such row makes them visible for every row.
            this.dgvDateQuantity.Columns["ColFactor"].Visible = includesGoaeLeistung;
            this.dgvDateQuantity.Columns["ColReason"].Visible = includesGoaeLeistung;

            if (tagTrennungFound)
            {
                MessageDialog.Show(this, SR.DateAndQuantityContainsTTLeistung);
            }

            // The rows are sorted by date only after they are filled and marked. Row indexes from
            // Rows.Add are valid only before this sort.
            this.dgvDateQuantity.Sort(this.dgvDateQuantity.Columns["ColDate"], ListSortDirection.Ascending);

            using (var flyoutWindow = new PinFlyoutWindow())
            {
                result = this.ShowDialog(owner);
                if (result == DialogResult.OK)
                {
                    //Updating list
                    for (int i = 0; i < leistungList.Count; i++)
                    {
                        Leistung rowLeistung = (Leistung)this.dgvDateQuantity.Rows[i].Tag;
                        rowLeistung.Date = Convert.ToDateTime(this.dgvDateQuantity.Rows[i].Cells["ColDate"].Value);
                        rowLeistung.Quantity = Convert.ToInt32(this.dgvDateQuantity.Rows[i].Cells["ColQuantity"].Value);
                        // throws exception if value is empty
                        if (Convert.ToString(this.dgvDateQuantity.Rows[i].Cells["ColFactor"].Value).Length > 0)
                        {
                            rowLeistung.Steigerungsfaktor = Convert.ToDouble(this.dgvDateQuantity.Rows[i].Cells["ColFactor"].Value);
                        }
                        rowLeistung.Begruendung = Convert.ToString(this.dgvDateQuantity.Rows[i].Cells["ColReason"].Value);
                    }

                    LeistungsvergabeManager manager = new LeistungsvergabeManager(context);
                    List<Leistung> updatedLeistungen = null;
                    bool done = false;
                    try
                    {
                        manager.UpdateLeistungen(leistungList, out updatedLeistungen);
                        // done is true only when the update returned changed entries, or when an
                        // exception occurred. In all other cases the finally block leaves the
                        // edited objects as they are.
                        done = updatedLeistungen.Count > 0;
                    }
                    catch (Exception ex)
                    {
                        done = true;
                        LeistungsvergabeManager.ShowLeistungsexception(this, ex);
                        // After a failed update the dialog still reports OK, once the error has
                        // been shown.
                        result = DialogResult.OK;
                    }
                    finally
                    {
                        if (done)
                        {
                            // On an exception updatedLeistungen may still be null. In that case,
                            // or with an empty result, every entry in leistungList gets its
                            // original values back by index. This relies on the clone keeping the
                            // list order.
                            if (updatedLeistungen == null || updatedLeistungen.Count == 0)
                            {
                                for (int i = 0; i < leistungList.Count; i++)
                                {
                                    leistungList[i].Date = leistungClone[i].Date;
                                    leistungList[i].Quantity = leistungClone[i].Quantity;
                                    leistungList[i].Steigerungsfaktor = leistungClone[i].Steigerungsfaktor;
                                    leistungList[i].Begruendung = leistungClone[i].Begruendung;
                                }
                            }
                            else
                            {
                                foreach (Leistung lei in updatedLeistungen)
                                {
                                    // Returned entries are matched to the clone by LeistungId, not
                                    // by position. This works because the returned list can differ
                                    // in order and length from the input.
                                    Leistung oldlei = LeistungHelper.GetLeistungById(leistungClone, lei.LeistungId);
                                    lei.Date = oldlei.Date;
                                    lei.Quantity = oldlei.Quantity;
                                    lei.Steigerungsfaktor = oldlei.Steigerungsfaktor;
                                    lei.Begruendung = oldlei.Begruendung;
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Handles CellValueChanged action of the connection checkbox DataGridView
        /// </summary>
        /// <param name="sender">Represents the base class for DataGridView</param>
        /// <param name="e">Holds the DataGridViewCellEventArgs</param>
        private void DateQuantityDataGridViewCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // test if the actual cell should be resetted
            if (this._IsCellReset)
            {
                // This change was caused by SetPriorCellValue restoring the old value. Clearing
                // the flag here means only that one programmatic change is skipped, and the user's
                // next edit is checked normally.
                this._IsCellReset = false;
                return;
            }

            // A row index of -1 belongs to the header row, which has no cell to check.
            if (e.RowIndex >= 0)
            {
                switch (e.ColumnIndex)
                {
                    // The column indexes follow the order in InitializeComponent: 0 is the date, 1
                    // the quantity and 2 the factor. Reordering the columns there also changes
                    // which check runs for which column.
                    case 0:
                        // date
                        this.CheckDate(this.dgvDateQuantity[e.ColumnIndex, e.RowIndex]);
                        break;
                    case 1:
                        // quantity
                        this.CheckQuantity(this.dgvDateQuantity[e.ColumnIndex, e.RowIndex], e.RowIndex);
                        break;
                    case 2:
                        // Factor
                        this.CheckFactor(this.dgvDateQuantity[e.ColumnIndex, e.RowIndex], e.RowIndex);
                        break;
                }
            }
        }

        /// <summary>
        /// Handles DataError action of the connection checkbox DataGridView
        /// </summary>
        /// <param name="sender">Represents the base class for DataGridView</param>
        /// <param name="e">Holds the DataGridViewCellEventArgs</param>
        private void DateQuantityDataGridViewDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (e.Exception is FormatException)
            {
                MessageDialog.ShowError(this, SR.FieldRequiresNumber);
                // The cell value is written back onto itself after the message. That assignment
                // also raises CellValueChanged, so the matching Check method runs on the value
                // that is still stored in the cell.
                this.dgvDateQuantity[e.ColumnIndex, e.RowIndex].Value = this.dgvDateQuantity[e.ColumnIndex, e.RowIndex].Value;
            }
        }

        /// <summary>
        /// Handles BeginEdit action of the connection checkbox DataGridView
        /// </summary>
        /// <param name="sender">Represents the base class for DataGridView</param>
        /// <param name="e">Holds the DataGridViewCancelEventArgs</param>
        private void DateQuantityDataGridfViewCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The value as it was before editing is kept so the Check methods can restore it when
            // the new input is rejected. CheckDate also uses it to find the quarter the date must
            // stay in.
            _PriorCellValue = this.dgvDateQuantity[e.ColumnIndex, e.RowIndex].Value;
        }

        /// <summary>
        /// Initialize the comparison dates
        /// </summary>
        private void InitializeComparisonDates()
        {
            var patientRecordService = Dorrezo.Common.Services.ServiceManager.GetService<IPatientRecordService>();

            if (patientRecordService != null)
            {
                if (patientRecordService.CurrentPatient != null)
                {
                    this._PatientBirthday = patientRecordService.CurrentPatient.BirthDayAsDateTime;
                    if (patientRecordService.CurrentPatient.KVK != null)
                    {
                        if (patientRecordService.CurrentPatient.KVK.LastRead != null)
                        {
                            // The validity date is taken only when the card has a LastRead value,
                            // so the card check in CheckDate runs only for cards that have been
                            // read.
                            this._KvkValidUntil = patientRecordService.CurrentPatient.KVK.ValidUntil;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks if a date isn't empty, is in the actual quarter but not in the future and is later then the birthday.
        /// </summary>
        /// <param name="cell"> Current cell. </param>
        private void CheckDate(DataGridViewCell cell)
        {
            // The allowed quarter comes from the date before the edit, not from the billing
            // quarter. Example: if the prior value is 15.02., a new date of 02.04. falls in
            // another quarter and is rejected, and the message names 01.01. to 31.03. If the prior
            // value is null, Convert.ToDateTime gives DateTime.MinValue, and the quarter is
            // computed from that.
            Quarter priorQuarter = new Quarter(Convert.ToDateTime(this._PriorCellValue));
            if (cell.Value == null ||
                string.IsNullOrEmpty(cell.Value.ToString()))
            {
                MessageDialog.ShowError(this, SR.DateTimeDialogDateRequired);
                this.SetPriorCellValue(cell);
            }
            else if (priorQuarter.CompareTo(new Quarter(Convert.ToDateTime(cell.Value))) != 0)
            {
                StringBuilder stringBuilder = new StringBuilder();
                MessageDialog.ShowError(this, stringBuilder.AppendFormat(SR.DateOfPlacingNotInQuarter, priorQuarter.GetStartDate().ToShortDateString(), priorQuarter.GetEndDate().ToShortDateString()).ToString());
                this.SetPriorCellValue(cell);
            }
            else if (Convert.ToDateTime(cell.Value) > DateTime.Now)
            {
                MessageDialog.ShowError(this, SR.DateOfPlacingInFuture);
                this.SetPriorCellValue(cell);
            }
            else if (this._PatientBirthday.HasValue && this._PatientBirthday.Value.Date > Convert.ToDateTime(cell.Value))
            {
                MessageDialog.ShowError(this, SR.ErrorBirthDateGreaterAssignmentDate);
                this.SetPriorCellValue(cell);
            }
            else
            {
                // Check if kvk is existent..
                if (this._KvkValidUntil.HasValue)
                {
                    // The KVK is existant, so check whether the date is after the kvk valid until date.

                    // The day after kvk valid until is the kvk time limit.
                    // = the day, where the insurance loss of validity started.
                    if (this._KvkValidUntil.Value.Date < Convert.ToDateTime(cell.Value))
                    {
                        // This is a warning, not a hard rule. Answering Yes keeps the date after
                        // the card's end, and only No restores the prior value.
                        if (MessageDialog.YesNo(this, string.Format(SR.QuestionAssignmentDateGreaterKvkDate, this._KvkValidUntil.Value.AddDays(1).ToShortDateString())) == DialogResult.No)
                        {
                            this.SetPriorCellValue(cell);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks whether the quantity is a valid number between 1 and n.
        /// </summary>
        /// <param name="currentCell"> The current cell. </param>
        private void CheckQuantity(DataGridViewCell currentCell, int rowIndex)
        {
            Leistung leistung = dgvDateQuantity.Rows[rowIndex].Tag as Leistung;
            // The limit depends on the stored date of the edited Leistung, not on the date in the
            // grid. Rows without a Leistung tag, as in the catalog assignment overloads, always
            // use the lower limit of 99.
            bool isNewDate = (leistung != null) && (leistung.Date >= new DateTime(2016, 7, 1));
            int maxValue = isNewDate ? 999 : 99;

            string input = currentCell.Value == null ? null : currentCell.Value.ToString();
            // All(char.IsDigit) runs before int.Parse, so signs, spaces and decimals are rejected
            // before parsing. Because of the short-circuit, int.Parse only ever sees digit-only
            // text, and the column's three-character input limit keeps that text small.
            if (string.IsNullOrEmpty(input) ||
                !input.All(char.IsDigit) ||
                int.Parse(input) < 1 ||
                int.Parse(input) > maxValue)
            {
                MessageDialog.ShowError(this, isNewDate ? SR.QuantityFieldRequiresNumberNew : SR.FieldRequiresNumber);
                this.SetPriorCellValue(currentCell);
            }
            else if (leistung != null)
            {
                LeistungsZusatzManager zm = new LeistungsZusatzManager(leistung);
                // Quantities above 1 are refused while the Leistung has an Aftergeburtsstunde
                // entry. The message shows the factor column's value for that row.
                if ((Convert.ToInt32(input) > 1) && (zm.FindFirstItem(GnrZusatzangabe.MengeangabeKmAm) != null))
                {
                    // Only allow single quantity if corresponding field is selected
                    MessageDialog.ShowError(this, string.Format(SR.DateAndQuantityFk5042, this.dgvDateQuantity[2, rowIndex].Value));
                    this.SetPriorCellValue(currentCell);
                }
            }
        }

        /// <summary>
        /// Checks whether the factor is a valid number.
        /// </summary>
        /// <param name="currentCell"> The current cell. </param>
        private void CheckFactor(DataGridViewCell currentCell, int rowIndex)
        {
            bool DialogCancel = false;

            // A null factor is an error. An empty string is not: TryParse is then skipped, result
            // stays 1, and the value passes without a message.
            if (currentCell.Value == null)
            {
                MessageDialog.ShowError(this, SR.Goae_SteigerungssatzrequiresNumber);
                this.SetPriorCellValue(currentCell);
            }
            else if (dgvDateQuantity.Rows[rowIndex].Tag is Leistung)
            {
                // result starts at 1 so that an empty text passes the range checks below.
                double result = 1;
                string SRString = string.Empty;

                // double.TryParse uses the current culture, so the decimal separator accepted here
                // depends on the Windows regional settings.
                if (!string.IsNullOrEmpty(currentCell.Value.ToString()) && !double.TryParse(currentCell.Value.ToString(), out result))
                {
                    SRString = SR.Goae_SteigerungssatzrequiresNumber;
                }
                else if (result < 1)
                {
                    SRString = SR.Goae_SteigerungssatzrequiresNumber;
                }
                else if (result > 3.5)
                {
                    SRString = String.Format(SR.Goae_SteigerungssatzGreaterLimit, "3.5");
                    DialogCancel = true;
                }
                else if (result > 10)
                {
                    SRString = SR.Goae_SteigerungssatzrequiresNumber;
                }

                if (SRString.Length > 0)
                {
                    MessageDialog.ShowError(this, SRString);
                    if (!DialogCancel)
                    {
                        this.SetPriorCellValue(currentCell);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the prior cell value.
        /// </summary>
        /// <param name="cell"> The current cell. </param>
        private void SetPriorCellValue(DataGridViewCell cell)
        {
            // The flag must be set before the value is written back, because that write raises
            // CellValueChanged again; the handler sees the flag, clears it and returns, so the
            // restored value is not validated a second time and no second error dialog appears.
            this._IsCellReset = true;
            cell.Value = this._PriorCellValue;
        }

        #endregion

        #region Private Member

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">if true, managed resources should be disposed; otherwise, unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DateAndQuantityDialog));
            this.lbDescription = new System.Windows.Forms.Label();
            this.dgvDateQuantity = new System.Windows.Forms.DataGridView();
            this.ColDate = new Infragistics.Win.UltraDataGridView.UltraDateTimeEditorColumn(this.components);
            this.ColQuantity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColFactor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColReason = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColZiffer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColLeistungstext = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColGOTyp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ContentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDateQuantity)).BeginInit();
            this.SuspendLayout();
            // 
            // ContentPanel
            // 
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            this.ContentPanel.Controls.Add(this.dgvDateQuantity);
            this.ContentPanel.Controls.Add(this.lbDescription);
            // 
            // BtnPanel
            // 
            resources.ApplyResources(this.BtnPanel, "BtnPanel");
            // 
            // lbDescription
            // 
            resources.ApplyResources(this.lbDescription, "lbDescription");
            this.lbDescription.Name = "lbDescription";
            // 
            // dgvDateQuantity
            // 
            this.dgvDateQuantity.AllowUserToAddRows = false;
            this.dgvDateQuantity.AllowUserToDeleteRows = false;
            this.dgvDateQuantity.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDateQuantity.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDateQuantity.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColDate,
            this.ColQuantity,
            this.ColFactor,
            this.ColReason,
            this.ColZiffer,
            this.ColLeistungstext,
            this.ColGOTyp});
            resources.ApplyResources(this.dgvDateQuantity, "dgvDateQuantity");
            this.dgvDateQuantity.MultiSelect = false;
            this.dgvDateQuantity.Name = "dgvDateQuantity";
            this.dgvDateQuantity.RowHeadersVisible = false;
            this.dgvDateQuantity.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DateQuantityDataGridfViewCellBeginEdit);
            this.dgvDateQuantity.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DateQuantityDataGridViewCellValueChanged);
            this.dgvDateQuantity.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DateQuantityDataGridViewDataError);
            // 
            // ColDate
            // 
            this.ColDate.DefaultNewRowValue = resources.GetObject("ColDate.DefaultNewRowValue");
            this.ColDate.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Default;
            this.ColDate.DropDownCalendarAlignment = Infragistics.Win.DropDownListAlignment.Right;
            this.ColDate.FillWeight = 43.89173F;
            resources.ApplyResources(this.ColDate, "ColDate");
            this.ColDate.MaskInput = null;
            this.ColDate.Name = "ColDate";
            this.ColDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColDate.SpinButtonAlignment = Infragistics.Win.SpinButtonDisplayStyle.None;
            // 
            // ColQuantity
            // 
            this.ColQuantity.FillWeight = 21.94586F;
            resources.ApplyResources(this.ColQuantity, "ColQuantity");
            this.ColQuantity.MaxInputLength = 3;
            this.ColQuantity.Name = "ColQuantity";
            // 
            // ColFactor
            // 
            this.ColFactor.FillWeight = 29.34844F;
            resources.ApplyResources(this.ColFactor, "ColFactor");
            this.ColFactor.MaxInputLength = 4;
            this.ColFactor.Name = "ColFactor";
            // 
            // ColReason
            // 
            this.ColReason.FillWeight = 62.43655F;
            resources.ApplyResources(this.ColReason, "ColReason");
            this.ColReason.Name = "ColReason";
            // 
            // ColZiffer
            // 
            this.ColZiffer.FillWeight = 32.9188F;
            resources.ApplyResources(this.ColZiffer, "ColZiffer");
            this.ColZiffer.Name = "ColZiffer";
            this.ColZiffer.ReadOnly = true;
            // 
            // ColLeistungstext
            // 
            this.ColLeistungstext.FillWeight = 219.4586F;
            resources.ApplyResources(this.ColLeistungstext, "ColLeistungstext");
            this.ColLeistungstext.Name = "ColLeistungstext";
            this.ColLeistungstext.ReadOnly = true;
            // 
            // ColGOTyp
            // 
            resources.ApplyResources(this.ColGOTyp, "ColGOTyp");
            this.ColGOTyp.Name = "ColGOTyp";
            this.ColGOTyp.ReadOnly = true;
            // 
            // DateAndQuantityDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DateAndQuantityDialog";
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDateQuantity)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion // Dispose

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lbDescription;
        private System.Windows.Forms.DataGridView dgvDateQuantity;
        private Infragistics.Win.UltraDataGridView.UltraDateTimeEditorColumn ColDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColQuantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFactor;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColReason;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColZiffer;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColLeistungstext;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColGOTyp;

        #endregion
    }
}
