/*
 * Shows the hit count of the latest order search and hosts a paging control whose rows-per-page
 * value is stored per user in the property service. MoreInitialization takes the
 * LabJournalDocument, builds the paging control, then fills the counter, subscribes to events and
 * sets up paging, in that order. When the document reports a finished search, the label and the
 * paging totals are rebuilt from the document's OrderList. Paging changes are passed on to the
 * document, and a changed rows-per-page value is written back to the user's properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Lab
{
    [ToolboxItem(false)]
    public partial class OrderSearchCounterUC : BaseLabControl
    {
        #region Members

        private LabJournalDocument _Document;
        private LabHelper _Helper = LabHelper.GetInstance();
        /// <summary>
        /// Created in code rather than by the designer, and docked into _pnlPaging.
        /// </summary>
        private PagingControl _PagingUC;
        /// <summary>
        /// Rows per page as last loaded from or saved to the user's properties; incoming paging
        /// arguments are compared with it to decide whether to save.
        /// </summary>
        private int _PagingMaxRowCount;
        #endregion Members

        #region Properties

        #endregion Properties

        #region Constructor

        public OrderSearchCounterUC()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Methods

        internal override void MoreInitialization()
        {
            base.MoreInitialization();

            // _Document and _PagingUC must both exist before the three calls below, which read the
            // order list and attach handlers to both objects.
            _Document = this.Document as LabJournalDocument;
            _PagingUC = new Dorrezo.Evlerio.Win.PagingControl();
            this._pnlPaging.Controls.Add(_PagingUC);
            _PagingUC.Dock = DockStyle.Fill;
            SetResultCounter();
            RegisterEvents();
            InitPaging();
        }

        #region Register Events
        internal override void RegisterEvents()
        {
            _Document.OrderSearchCompleted += new EventHandler(onOrderSearchCompleted);
            // Page moves and rows-per-page changes both go to the same handler, so they take one
            // path.
            _PagingUC.PagingChanged += new EventHandler<Dorrezo.Evlerio.Win.PagingChangedEventArgs>(OnPagingChanged);
            _PagingUC.RowCountPerPageChanged += new EventHandler<Dorrezo.Evlerio.Win.PagingChangedEventArgs>(OnPagingChanged);
        }

        internal override void DeRegisterEvents()
        {
            _Document.OrderSearchCompleted -= new EventHandler(onOrderSearchCompleted);
            _PagingUC.PagingChanged -= new EventHandler<Dorrezo.Evlerio.Win.PagingChangedEventArgs>(OnPagingChanged);
            _PagingUC.RowCountPerPageChanged -= new EventHandler<Dorrezo.Evlerio.Win.PagingChangedEventArgs>(OnPagingChanged);
        }
        #endregion Register Events

        public void EnableDisableControls() { }

        private void InitPaging()
        {
            LoadPagingMaxRowCount();
            // Rows per page is set before the total, so the control starts from the stored page
            // size; a missing or empty OrderList gives a total of 0.
            _PagingUC.RowCountPerPage = _PagingMaxRowCount;


            if (_Document.OrderList == null || _Document.OrderList.Count == 0)
                _PagingUC.TotalRowCount = 0;
            else
                _PagingUC.TotalRowCount = _Document.OrderList.Count;
        }

        private void SetResultCounter()
        {
            _ulResultCounter.Text = string.Format(SR.OrderSearchCounterText, _Document.OrderList.Count);
            // Red marks a search with no hits, black any other count.
            _ulResultCounter.Appearance.ForeColor = _Document.OrderList.Count == 0 ? Color.Red : Color.Black;
        }

        private void LoadPagingMaxRowCount()
        {
            // Reads the current user's container for the lab order control settings;
            // PagingRowCount falls back to 10 when it has no value.
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID,
                UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(@"/Lab/LabOrderControl/")), false);

            if (pc == null)
                throw new ArgumentNullException("pc");
            
            _PagingMaxRowCount = pc.GetInt32(UncPathHelper.ExtractKey("PagingRowCount"), 10);
        }

        private void SavePagingMaxRowCount()
        {
            IPropertyContainer pc = AppRuntime.PropertyService.GetPropertyContainer(World.Instance.CurrentUser.ID,
                UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath(@"/Lab/LabOrderControl/")), false);

            if (pc == null)
                throw new ArgumentNullException("pc");
            
            // Writes under the same container path that LoadPagingMaxRowCount reads and saves it
            // at once.
            pc.SetInt32("PagingRowCount", _PagingMaxRowCount);
            AppRuntime.PropertyService.SaveProperties(pc);
        }
        #endregion Methods

        #region Event Handlers

        /// <summary>
        /// Holt die aktuellen Einstellungen in den Setting
        /// und startet die Suche neu
        /// </summary>
        protected void OnPagingChanged(object sender, Dorrezo.Evlerio.Win.PagingChangedEventArgs pArgs)
        {
            // The document is told first; the setting is saved only when rows per page differs, so
            // a plain page move stores nothing.
            _Document.OnPagingChanged(this, pArgs);
            
            //speichern der neuen Einstellungen
            if (_PagingMaxRowCount != pArgs.RowCountPerPage)
            {
                _PagingMaxRowCount = pArgs.RowCountPerPage;
                SavePagingMaxRowCount();
            }
        }
        #region Document Events

        /// <summary>
        /// Zeigt wieviele Treffer gefunden wurden
        /// </summary>
        private void onOrderSearchCompleted(object sender, EventArgs pArgs)
        {
            // A new search can change the count, so both the label and the paging totals are
            // rebuilt.
            SetResultCounter();
            InitPaging();
        }
        #endregion Document Events

        #endregion Event Handlers

        #region Filter-Event-Router
        #endregion Filter-Event-Router
    }
}
