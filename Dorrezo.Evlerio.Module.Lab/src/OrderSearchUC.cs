/*
 * Lists one page of the document's OrderList in a sortable list view and keeps the document's
 * current order in step with the selection. The page bounds are zero-based indexes held in
 * _PageStartIndex and _PageEndIndex; they start at 0 and 9 and are replaced from the arguments of
 * the document's OrderPagingChanged event. fillListView rebuilds the rows for those bounds when a
 * search completes or the page changes, storing each Order in its item's Tag. Selection,
 * double-click and the overview request read those tags back and hand the orders to the document
 * through SetOrder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.Lab
{
    [ToolboxItem(false)]
    public partial class OrderSearchUC : BaseLabControl
    {
        #region Members

        private LabJournalDocument _Document;
        private LabHelper _Helper = LabHelper.GetInstance();
        /// <summary>
        /// Inclusive indexes into _Document.OrderList; the defaults cover the first ten orders.
        /// </summary>
        private int _PageStartIndex = 0;
        private int _PageEndIndex = 9;
        #endregion Members

        #region Properties

        #endregion Properties

        #region Constructor

        public OrderSearchUC()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Methods

        internal override void MoreInitialization()
        {
            base.MoreInitialization();

            // _Document must be assigned before RegisterEvents and fillListView, which both use
            // it.
            _Document = this.Document as LabJournalDocument;
            RegisterEvents();
            fillListView();
        }

        public void EnableDisableControls() { }
        #region Register Events
        internal override void RegisterEvents()
        {
            _Document.OrderSearchCompleted += new EventHandler(OnOrderSearchCompleted);
            _Document.OrderPagingChanged += new EventHandler<Dorrezo.Evlerio.Win.PagingChangedEventArgs>(OnOrderPagingChanged);
            _Document.OnShowOrderOverview += new EventHandler(OnShowOverview);
        }

        internal override void DeRegisterEvents()
        {
            _Document.OrderSearchCompleted -= new EventHandler(OnOrderSearchCompleted);
            _Document.OrderPagingChanged -= new EventHandler<Dorrezo.Evlerio.Win.PagingChangedEventArgs>(OnOrderPagingChanged);
            _Document.OnShowOrderOverview -= new EventHandler(OnShowOverview);
        }
        #endregion Register Events

        private void fillListView()
        {
            _lvSearchResults.Items.Clear();
            _lvSearchResults.BeginUpdate();
            List<Order> pagedList = new List<Order>();
            // Clamps the end index to the last order: with 7 orders and an end of 9 the end
            // becomes 6 and indexes 0 to 6 are listed; with no orders it becomes -1 and the loop
            // adds nothing.
            if (_Document.OrderList.Count <= _PageEndIndex)
                _PageEndIndex = _Document.OrderList.Count - 1;

            for (int i= _PageStartIndex; i <= _PageEndIndex; i++)
                pagedList.Add(_Document.OrderList[i]);

  
            foreach (Order o in pagedList)
            {
                ListViewItem item = new ListViewItem();
                setItemProperties(item, o);
                _lvSearchResults.Items.Add(item);
            }

            _lvSearchResults.EndUpdate();
            // Sorting runs after the page is built, so it orders only the rows of this page, by
            // column 1, the order date column.
            this._lvSearchResults.SortColumn(1, false, false, false);
            // Selecting the first row raises ItemSelectionChanged, which passes that order to the
            // document.
            if (_lvSearchResults.Items.Count > 0)
                _lvSearchResults.Items[0].Selected = true;
        }

        /// <param name="pOrderItem"></param>
        /// <param name="pOrder"></param>
        private void setItemProperties(ListViewItem pOrderItem, Order pOrder)
        {
            string findingTypes = _Helper.GetFindingTypeDisplayValue(pOrder);
            pOrderItem.Text = findingTypes;
            pOrderItem.SubItems.Add(pOrder.OrderDate.ToString("dd.MM.yyyy"));
            // Orders with a referral show the fixed text in place of the request ident, here and
            // in the tooltip.
            pOrderItem.SubItems.Add(pOrder.HasUeberweisung ? "Überweisung" : pOrder.AnforderungsIdent);
            pOrderItem.SubItems.Add(pOrder.Lab.ShortKey);
            pOrderItem.SubItems.Add(pOrder.Patient.Name);
            pOrderItem.SubItems.Add(pOrder.Patient.FirstName);
            pOrderItem.SubItems.Add(pOrder.Patient.FormattedBirthDate);
            // An unknown care provider ID leaves the last column empty.
            CareProvider careProvider = CareProvider.FindByID(pOrder.CareProviderID);
            string careProviderName = careProvider != null ? careProvider.Name : string.Empty;
            pOrderItem.SubItems.Add(careProviderName);

            StringBuilder sb = new StringBuilder();
            sb.AppendLine(string.Format("{0}, {1} *{2}", pOrder.Patient.Name, pOrder.Patient.FirstName, pOrder.Patient.FormattedBirthDate));
            sb.AppendLine(string.Format("Auftragsdatum: {0}, {1}",
                pOrder.OrderDate.ToString("dd.MM.yyyy"),
                pOrder.HasUeberweisung ? "Überweisung" : "Anforderungs-Ident: " + pOrder.AnforderungsIdent));
            sb.AppendLine("Befund(e): " + _Helper.GetFindingTypeDisplayValue(pOrder, true));
            pOrderItem.ToolTipText = sb.ToString();
            // The Tag is how the selection, double-click and overview handlers get back to the
            // Order.
            pOrderItem.Tag = pOrder;
        }
        #region GUI-Events


        /// <param name="sender">der sender</param>
        /// <param name="e">die EventArgs</param>
        private void _lvSearchResults_LeftDoubleClick(object sender, EventArgs e)
        {
            if (_lvSearchResults.Items.Count > 0 && _lvSearchResults.SelectedItems.Count > 0)
            {
                // The order is made current first and then the document's Order is shown, so
                // ShowOrder gets whatever SetOrder left there.
                _Document.SetOrder((Order)_lvSearchResults.SelectedItems[0].Tag, false);
                _Document.ShowOrder(_Document.Order);
            }
        }

        #endregion

        #region Document Events
        private void OnOrderSearchCompleted(object sender, EventArgs pArgs)
        {
            this.SuspendLayout();

            fillListView();

            this.ResumeLayout();
        }
        private void OnShowOverview(object sender, EventArgs e)
        {
            // Only brings the document's order in line with the selected row; nothing is opened.
            if (_lvSearchResults.Items.Count > 0 && _lvSearchResults.SelectedItems.Count > 0)
            {
                _Document.SetOrder((Order)_lvSearchResults.SelectedItems[0].Tag, false);
            }
        }

        private void OnOrderPagingChanged(object sender, Dorrezo.Evlerio.Win.PagingChangedEventArgs pArgs)
        {
            this.SuspendLayout();
            // The arguments are one-based: a start of 11 and an end of 20 become indexes 10 to 19.
            _PageStartIndex = pArgs.PageStartIndex - 1;
            _PageEndIndex = pArgs.PageEndIndex - 1;

            fillListView();
            this.ResumeLayout();
        }

        #endregion Document Events

        #region Control Events

        private void _lvSearchResults_ItemMouseHover(object sender, ListViewItemMouseHoverEventArgs e)
        {
            // Shows the prepared tooltip text of the hovered row on the list view.
            _toolTip.SetToolTip(_lvSearchResults, e.Item.ToolTipText);
        }

        private void _lvSearchResults_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.IsSelected)
            {
                // With several rows selected the whole selection goes to the list overload; a
                // single row uses the single-order overload.
                if (_lvSearchResults.SelectedItems.Count > 1)
                {
                    List<Order> orderList = new List<Order>();
                    foreach (ListViewItem item in _lvSearchResults.SelectedItems)
                        orderList.Add((Order)item.Tag);
                    _Document.SetOrder(orderList);
                }
                else
                    _Document.SetOrder((Order)_lvSearchResults.SelectedItems[0].Tag, false);
            }
            else
            {
                // On deselection the remaining selection, which may be empty, is passed as a list.
                List<Order> orderList = new List<Order>();
                foreach (ListViewItem item in _lvSearchResults.SelectedItems)
                    orderList.Add((Order)item.Tag);
                _Document.SetOrder(orderList);
            }
        }

        private void _lvSearchResults_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // Keeps every column at least 20 pixels wide; setting 20 raises the event again, but
            // the check then fails and it stops.
            if (_lvSearchResults.Columns[e.ColumnIndex].Width < 20)
                _lvSearchResults.Columns[e.ColumnIndex].Width = 20;
        }
        #endregion Control Events
        #endregion Methods
    }
}
