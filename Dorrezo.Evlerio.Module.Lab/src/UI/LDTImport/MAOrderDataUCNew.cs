using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Dorrezo.Common.Util;
using Dorrezo.Common;
using Dorrezo.Evlerio.Client;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Dorrezo.Evlerio.Client.Tools;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Lab.UI.LDTImport.GridDisplayObjects;

namespace Dorrezo.Evlerio.Module.Lab.UI.LDTImport
{
    /// <summary>
    /// Summe der Klasse:
    /// 
	/// Controls für Auftragsdaten zur Suche auf manuelle Zuordnung von Befunden. In einem ersten Schritt wird ein Patient zur Suche nach 
    /// Aufträgen ausgewählt. 
    /// 
    /// Es werden zunächst keine Auftragsdaten, da evtl. sehr viele. Nach Auswahl des Patienten können in einem zweiten Schritt Aufträge gesucht 
    /// werden.  
    /// </summary>
    /// 
    [ToolboxItem(false)]
    public partial class MAOrderDataUCNew : BaseLabControl
    {
        #region member Fields

        /// <summary>
        /// Mediator für die Auftragssuche
        /// </summary>
        private IntermediateDoc _Mediator;

        /// <summary>
        /// Zu zuordnender Befund
        /// </summary>
        private DOFinding _DispFinding;

        /// <summary>
        /// Trennzeichen für die Suche
        /// </summary>
        private const string SEPARATOR = ",";

        /// <summary>
        /// Auftrag
        /// </summary>
        private Order _Order;

        /// <summary>
        /// Helper
        /// </summary>
        private LabHelper _Helper = LabHelper.GetInstance();
        #endregion member Fields

        #region public properties

        /// <summary>
        /// Liefert den ausgewählten Auftrag
        /// </summary>/// 
        internal Order Order
        {
            get { return _Order; }
            set { _Order = value; }
        }
        #endregion public members

        public MAOrderDataUCNew()
        {
            InitializeComponent();

            _pbPerformSearch.Image = SR.Suchen_16;
            _pbClearSearch.Image = SR.Abbrechen2_16;
        }


        #region methods

        /// <summary>
        /// Hier wird die Suche nach Aufträgen gestartet und danach werden die Events des Mediators registriert.
        /// </summary>
        /// <param name="pMediator">Der Mediator</param>
        /// <param name="pFinding">Der zu zuordnene Befund</param>
        /// 
        internal void MoreInitialization(IntermediateDoc pMediator, DOFinding pFinding)
        {
            _Mediator = pMediator;

            // The mediator is stored before this check, so a null finding still leaves _Mediator
            // set.
            if (pFinding == null)
                throw new ArgumentNullException("DisplayFinding");

            _DispFinding = pFinding;

            // SearchOrders and the direct call to OnOrderSearchCompleted come before
            // RegisterEvents, so the first result is shown exactly once and not a second time
            // through the mediator event.
            SearchOrders();
            OnOrderSearchCompleted(this, EventArgs.Empty);
            // Registiere Events nach der ersten Suche damit diese nicht nochmals aufgerufen wird.
             RegisterEvents();
        }


        /// <summary>
        /// Registriert die Eventhandler, die den Umgang mit und die Auswertung der Suche steuern
        /// </summary>
        /// 
        internal override void RegisterEvents()
        {
            _Mediator.OrderSearchCompleted += new EventHandler(OnOrderSearchCompleted);
            _Mediator.PatientSearchCompleted += new EventHandler(OnPatientSearchCompleted);
        }


        internal override void DeRegisterEvents()
        {
            // Removing a new delegate works because delegates compare equal by target and method.
            _Mediator.OrderSearchCompleted -= new EventHandler(OnOrderSearchCompleted);
            _Mediator.PatientSearchCompleted -= new EventHandler(OnPatientSearchCompleted);
        }
        #endregion methods

        /// <summary>
        /// This is called from the parent form's flow and currently does nothing.
        /// </summary>
        internal void EnableDisableControls()
        {
        }


        /// <summary>
        /// Füllt die ListView mit dem Ergebnis der Suche
        /// </summary>
        /// 
        private void FillListView()
        {
            _lvSearchResults.BeginUpdate();
            _lvSearchResults.Items.Clear();

            foreach (Order current in _Mediator.OrderSearchResult)
            {
                ListViewItem loLstItem = new ListViewItem();
                loLstItem.Text = _Helper.GetFindingTypeDisplayValue(current);

                // Aufgrund der Änderungswünsche CR5.6.3.5 nach der ersten Runde der Konsolidierung.
                SetItemProperties(loLstItem, current);

                _lvSearchResults.Items.Add(loLstItem);
            }

            _lvSearchResults.Sorting = SortOrder.Descending;
            // Index 3 is the order date column. Item text is column 0, and SetItemProperties adds
            // the sub-items for columns 1 to 5 in that order.
            _lvSearchResults.SortColumns(3, 3);
            _lvSearchResults.EndUpdate();

            // After sorting, the first row is selected and its order becomes the current Order, so
            // an order is preselected without a click.
            if (_lvSearchResults.Items.Count != 0)
            {
                _lvSearchResults.Items[0].Selected = true;
                // Tag holds the Order; SetItemProperties sets it on every item.
                _Order = (Order)_lvSearchResults.Items[0].Tag;
                _lvSearchResults.Activation = ItemActivation.OneClick;
            }
        }


        /// <summary>
        /// Füllt die ListView mit dem Ergebnis der Suche
        /// </summary>
        private void FillPatientListView(DataRowCollection pSearchResults)
        {
            _lvPatientSearchResults.BeginUpdate();
            _lvPatientSearchResults.Items.Clear();

            foreach (DataRow patient in pSearchResults)
            {
                // These eight entries line up with the eight patient columns. Slots 4 to 7 start
                // as null and are filled below.
                string[] subItems =
                 {
                    patient["PatientNumber"].ToString(),
                    patient["Name"].ToString(),
                    patient["FirstName"].ToString(),
                    patient["BirthDate"] != DBNull.Value
                        ? ConvertUtil.FormatDateWithDots(patient["BirthDate"].ToString())
                        : string.Empty,
                    null,
                    null,
                    null,
                    null
                 };

                //Strasse und Hausnummer:
                string loHausNummer = patient["Hausnummer"].ToString();
                // The space is only added when a house number exists, e.g. "Hauptstr" and "12"
                // give "Hauptstr 12", and "Hauptstr" with none stays "Hauptstr".
                subItems[4] = patient["Street"].ToString() + (!string.IsNullOrEmpty(loHausNummer) ? " " + loHausNummer : string.Empty);

                subItems[5] = patient["ZipCode"].ToString();
                subItems[6] = patient["City"].ToString();
                subItems[7] = patient["TelephonePrivate"].ToString();

                ListViewItem item = new ListViewItem(subItems);
                item.Tag = patient;

                // Versuchen, die Hintergrundfarbe zu setzen
                try
                {
                    int liColor = 0;

                    // A non-numeric or zero Color value leaves the row in its default colors.
                    int.TryParse(patient["Color"].ToString(), out liColor);

                    if (liColor != 0)
                    {
                        // The direct int cast can throw for a value that parsed as text but is not
                        // stored as int. The catch below keeps the row, which is still added, only
                        // uncolored.
                        Color color = Color.FromArgb((int)patient["Color"]);
                        item.BackColor = color;

                        // Each sub-item is colored as well as the item, so the color fills the
                        // whole row.
                        foreach (ListViewItem.ListViewSubItem subItem in item.SubItems)
                            subItem.BackColor = color;
                    }
                }
                catch (Exception)
                { }
                _lvPatientSearchResults.Items.Add(item);
            }

            SetColumnWidthOfListView();
            // Rows are sorted by column 1 (name) and then column 2 (first name).
            _lvPatientSearchResults.SortColumns(1, 2, true);
            _lvPatientSearchResults.EndUpdate();

            _lvPatientSearchResults.Refresh();
            if (_lvPatientSearchResults.Items.Count != 0)
            {
                _lvPatientSearchResults.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Setzt die Breite der Spalten gleich im Listview
        /// </summary>
        private void SetColumnWidthOfListView()
        {
            foreach (System.Windows.Forms.ColumnHeader item in _lvPatientSearchResults.Columns)
            {
                // Every column gets the same share of the list width, using integer division. For
                // example, a width of 773 across 8 columns gives 96 each; the designer widths are
                // replaced.
                item.Width = _lvPatientSearchResults.Width / _lvPatientSearchResults.Columns.Count;
            }
        }


        /// <summary>
        /// Aufstellung der Datenfelder für die Tooltipps
        /// </summary>
        /// <param name="pOrderItem">Ein ListView Item</param>
        /// <param name="pOrder">Der zugehörige Auftrag</param>
        /// 
        private void SetItemProperties(ListViewItem pOrderItem, Order pOrder)
        {
            // The sub-items must be added in the column order of _lvSearchResults: Anf.-ID, Labor,
            // Auftragsdatum, Mandant, Abrechnungstyp. For an order with a referral, the Anf.-ID
            // column shows "Überweisung" instead of the ident.
            pOrderItem.SubItems.Add(pOrder.HasUeberweisung ? "Überweisung" : pOrder.AnforderungsIdent);
            pOrderItem.SubItems.Add(pOrder.Lab.ShortKey);
            pOrderItem.SubItems.Add(pOrder.OrderDate.ToString("dd.MM.yyyy"));
            CostCenter loCostCenter = CostCenter.FindByID(pOrder.CostCenterID);
            // An unknown cost center ID leaves the Mandant cell empty rather than failing.
            pOrderItem.SubItems.Add(loCostCenter != null ? loCostCenter.Name : string.Empty);

            pOrderItem.SubItems.Add(pOrder.AbrechnungsTyp);

            StringBuilder loText = new StringBuilder();
            loText.AppendLine(string.Format("Auftragsdatum: {0}, {1}, {2}",
                pOrder.OrderDate.ToString("dd.MM.yyyy"),
                pOrder.HasUeberweisung ? "Überweisung" : "Anforderungs-Ident: " + pOrder.AnforderungsIdent,
                pOrder.AbrechnungsTyp));            

            loText.AppendLine("Befund(e): " + _Helper.GetFindingTypeDisplayValue(pOrder, true));

            pOrderItem.ToolTipText = loText.ToString();
            pOrderItem.Tag = pOrder;
        }

        /// <summary>
        /// Führt die Massnahmen aus, die bei jedem Suchergebnis für die GUI nachher notwendig sind
        /// </summary>
        /// 
        private void AfterSearchCompleted()
        {
            Cursor.Current = Cursors.Default;
            ResumeLayout();
        }

       /// <summary>
        /// Startet die Suche nach möglichen Aufträgen des ausgewählten Patienten.
        /// </summary>
        private void SearchOrders()
        {
            OrderSearchCriteria aSearchCriteria = new OrderSearchCriteria();

             Control aParent = this.Parent;
            // The control must sit somewhere below a FrmManualAssignment, because this loop has no
            // other exit; the patient number for the order search is read from that form.
            while (!(aParent is FrmManualAssignment))
            {
                aParent = aParent.Parent;
            }
            FrmManualAssignment aMaForm = aParent as FrmManualAssignment;

            aSearchCriteria.PatientNumber = aMaForm.PatientNumber;
            // A patient number of zero or less starts no order search, so the order list keeps
            // whatever it showed before.
            if (aSearchCriteria.PatientNumber > 0)
            {
                // A finding without a cost center searches with cost center 0.
                aSearchCriteria.CostCenterID = this._DispFinding.Finding.CostCenterID ?? 0;
                aSearchCriteria.LabID = _DispFinding.Finding.Laboratory.LabID;


                // Suchzeitraum eingeschränkt, da bei ggf. mehr als 15000 Aufträgen Client&Server abschmieren
                aSearchCriteria.PeriodBegin = DateTime.Today.AddMonths(-3);
                aSearchCriteria.PeriodEnd = DateTime.Today;

                // This builds a comma-separated list of finding type matches: lab, radiology and
                // pathology, in that order. For a pathology finding, biology and microbiology are
                // appended, giving five entries instead of three.
                StringBuilder loBuffer = new StringBuilder();
                loBuffer.Append(Finding.GetFindingTypeMatch(FindingType.LaborFindings));
                loBuffer.Append(SEPARATOR);
                loBuffer.Append(Finding.GetFindingTypeMatch(FindingType.Roentgen));
                loBuffer.Append(SEPARATOR);
                loBuffer.Append(Finding.GetFindingTypeMatch(FindingType.Pathologie));
                if (_DispFinding.FindingType == FindingType.Pathologie)
                {
                    // nur bei Pathologie-Befunden ist die Suche bei (Mikro-)Biologie erlaubt, siehe Änderungswünsche CR5.6.3.5
                    loBuffer.Append(SEPARATOR);
                    loBuffer.Append(Finding.GetFindingTypeMatch(FindingType.Biologie));
                    loBuffer.Append(SEPARATOR);
                    loBuffer.Append(Finding.GetFindingTypeMatch(FindingType.Mikrobiologie));

                    aSearchCriteria.PeriodBegin = DateTime.Today.AddYears(-1);
                }
                aSearchCriteria.FindingTypes = loBuffer.ToString();
                // WithoutFindings is always set, whichever finding types are searched.
                aSearchCriteria.WithoutFindings = true;

                  _Mediator.PerformOrderSearch(aSearchCriteria, true);
            }
        }


        #region evenhandlers

        /// <summary>
        /// Wenn es Suchergebnisse gibt, fülle die ListView
        /// </summary>
        /// <param name="pSender">Sender</param>
        /// <param name="pArgs">keine</param>
        /// 
        private void OnOrderSearchCompleted(object sender, EventArgs pArgs)
		{

            List<Order> loOrdersFound = _Mediator.OrderSearchResult;

            if (loOrdersFound == null)
            {
                throw new ApplicationException(SR.ErrorOccuredInSearch);
            }

            if (loOrdersFound.Count > 0)
            {
                SuspendLayout();

                FillListView();
                
                ResumeLayout();
            }
            else
            {
                _lvSearchResults.Items.Clear();
                _Order = null;
            }

            FrmManualAssignment frmManualAssignment2;
            Control aParent2 = this.Parent;
            while (!(aParent2 is FrmManualAssignment))
            {
                aParent2 = aParent2.Parent;
            }
            frmManualAssignment2 = aParent2 as FrmManualAssignment;
            if (frmManualAssignment2 != null)
            {
                frmManualAssignment2.EnableDisableControls();
            }
        }


        /// <summary>
        /// Wählt das im Listview aktuell ausgewählte Order-Object
        /// </summary>
        /// <param name="pSender">Sender</param>
        /// <param name="pArgs">keine</param>
        /// 
        private void _lvSearchResults_Click(object sender, EventArgs e)
        {
            // This reads the first selected item, so it relies on a row being selected when the
            // click arrives.
            _Order = (Order)_lvSearchResults.SelectedItems[0].Tag;
            // Status propagieren
            FrmManualAssignment frm;
            Control lcObject = this.Parent;
            while (!(lcObject is FrmManualAssignment))
            {
                lcObject = lcObject.Parent;
            }
            frm = lcObject as FrmManualAssignment;
            if ((frm != null))
            {
                frm.EnableDisableControls();
            }
        }

        /// <summary>
        /// Toolttip für Hovereffecte über den Listenzeilen
        /// </summary>
        /// <param name="pSender">Sender</param>
        /// <param name="pArgs">keine</param>
        /// 
        private void _lvSearchResults_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            // One ToolTip serves the whole list; its text is replaced with the hovered row's text.
            _toolTip.SetToolTip(_lvSearchResults, e.Item.ToolTipText);
        }

        /// <summary>
        /// Starten der Suche
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _pbPerformSearch_Click(object sender, EventArgs e)
        {
            try
            {
                using (new CursorControl())
                {
                    // Passing this as the sender lets OnPatientSearchCompleted tell this search
                    // apart from searches started elsewhere.
                    _Mediator.PerformPatientSearch(_tbPatientSearchParam.Text, this);
                }
            }
            catch (Exception ex)
            {
                // Results of an earlier search are cleared before rethrowing, so no stale patients
                // stay listed after a failed search.
                _lvPatientSearchResults.Items.Clear();

                throw new ApplicationException(string.Format(SR.PatientSearchExceptionMsg, this._tbPatientSearchParam.Text), ex);
            }
        }

        /// <summary>
        /// Löschen der Suche
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _pbClearSearch_Click(object sender, EventArgs e)
        {
            _tbPatientSearchParam.Text = string.Empty;
            this._lvPatientSearchResults.Items.Clear();
        }

        /// <summary>
        /// Die Auswahl des Patienten wird dem Hauptdialog mitgeteilt.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btnSelectPatient_Click(object sender, EventArgs e)
        {
            if (_lvPatientSearchResults.Items.Count > 0 && _lvPatientSearchResults.SelectedItems.Count > 0)
            {
                FrmManualAssignment frmManualAssignement;
                Control aParent2 = this.Parent;
                while (!(aParent2 is FrmManualAssignment))
                {
                    aParent2 = aParent2.Parent;
                }
                frmManualAssignement = aParent2 as FrmManualAssignment;

                DataRow item = _lvPatientSearchResults.SelectedItems[0].Tag as DataRow;
                if (item != null)
                {
                    // Both casts need PatientId and PatientNumber to be stored as long; the form
                    // must hold the number before SearchOrders reads it back.
                    frmManualAssignement.PatientId = (long)item["PatientId"];
                    frmManualAssignement.PatientNumber = (long)item["PatientNumber"];

                    SearchOrders();
                }
            }
            else
            {
                MessageDialog.ShowInformation(SR.OrderAssignment_SearchForPatient);
            }
        }


        private void _tbPatientSearchParam_KeyDown(object sender, KeyEventArgs e)
        {
           // Only a plain Enter starts the search; Enter with Ctrl, Alt or Shift is ignored.
           if (!e.Control && !e.Alt && !e.Shift && e.KeyCode == Keys.Return)
           {
              // Ebenfalls auf OK (Transfer) reagieren  
              _pbPerformSearch_Click(null, null);
           }
        }

        /// <summary>
        /// Die Auswertung des Suchergebnisses
        /// </summary>
        /// <param name="pSender">Sender</param>
        /// <param name="pArgs">keine</param>
        /// 
        private void OnPatientSearchCompleted(object pSender, EventArgs pArgs)
        {

            //Bei der manuellen Zuordnung, die aus den Modulen kommt sollen keine Mitteilungen erscheinen!
            if (pSender != this)
            {
                // Results for searches started by other senders are ignored, so no messages appear
                // here for them.
                return;
            }

            DataSet loSearchResult = _Mediator.PatientSearchResult;
            if (loSearchResult == null || loSearchResult.Tables[0] == null)
            {
                throw new ApplicationException(SR.ErrorOccuredInSearch);
            }
            DataTable loResult = loSearchResult.Tables[0];
            if (loResult.Rows.Count == 0)
            {
                // The message is shown, yet the list is still refilled, which leaves it empty.
                MessageDialog.Show(this, SR.MsgNoSearchResultFound);
            }
            FillPatientListView(loResult.Rows);
        }
        #endregion evenhandlers
    }
}
