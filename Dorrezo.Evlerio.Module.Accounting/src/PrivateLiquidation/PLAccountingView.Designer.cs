using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Security;


using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Win.Print;
using Dorrezo.Evlerio.Module.Patient;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.HausarztPlus;
using Infragistics.Win.UltraWinGrid;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Client;
namespace Dorrezo.Evlerio.Module.Accounting.PrivateLiquidation
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class PLAccountingView : PLAccountingSubView
    {
        #region members
        private PLAccountingControl _PLAccountingControl;
        private CostCenterBase _CostCenter;
        private StartAccountingProcess _StartAccountingProcessMethod;
        #endregion

        #region properties

        public static string DefaultSubViewKey
        {
            get { return "PrivateLiquidationAccountingView"; }
        }

        public static string DefaultSubViewCaption
        {
            get { return SR.PrivateLiquidation; }
        }

        [
        System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
        internal StartAccountingProcess StartAccountingProcessMethod
        {
            get { return _StartAccountingProcessMethod; }
            set { _StartAccountingProcessMethod = value; }
        }

        #endregion

        public PLAccountingView(CostCenterBase selectedCostCenter)
        { 
            _CostCenter = selectedCostCenter;
            InitializeComponent();
            _PLAccountingControl = new PLAccountingControl();
            _PLAccountingControl.StartAccountingProcessMethod = StartAccountingProcess;
            _PLAccountingControl.Location = new System.Drawing.Point(0, 0);

            //pass the costcenter
            _PLAccountingControl.Init(_CostCenter);
            Controls.Clear();
            Controls.Add(_PLAccountingControl);

            //register for change costcenter event
            var umService = ServiceManager.GetService<IUserManagementService>();
            umService.CostCenterSelectionChanged += UmService_CostCenterSelectionChanged;
        }

        // If the user selects another costcenter, receive this event and pass
        // the new costcenter on to the document.
        private void UmService_CostCenterSelectionChanged(object sender, EventArgs e)
        {
            ((PrivateLiquidationDocument)Document).ChangeCostcenter(UmService.GetSelectedCostCenter());
        }

        public void ChangeCostcenter(CostCenterBase newCostcenter)
        {
            _CostCenter = newCostcenter;
            _PLAccountingControl.Init(_CostCenter);
        }

        protected override void OnShowUI(EventArgs e)
        {
            //Make command "close" executable.
            var cmdCancel =
                UiService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", CloseDocument);
            cmdCancel.Enabled = true;
            _PLAccountingControl.SetAccountingStartButtonAsAcceptButton(true);
            base.OnShowUI(e);
        }

        protected override void OnHideUI(EventArgs e)
        {
            _PLAccountingControl.SetAccountingStartButtonAsAcceptButton(false);
            base.OnHideUI(e);
        }

        private void CloseDocument(object sender, CommandEventArgs e)
        {
            Document.ChildWindow.Close();
        }

        internal void StartAccountingProcess(AccountingDataCacheRequest adcr)
        {
            var selectedCostCenter = UmService.GetSelectedCostCenter();
            if (selectedCostCenter == null)
            {
                MessageDialog.ShowError("Mandant fehlt");
                return;
            }

            var _HausarztPlusService = ServiceManager.GetService<IHausarztPlusService>();
            if (_HausarztPlusService == null) return;
            adcr.CostCenterId = selectedCostCenter.ID;

            try
            {
                var _data = _HausarztPlusService.ProcessPrivatAccount(adcr, this);
                var _errorLog =
                    (PLErrorLogView) Document.GetSubViewByKey(PLErrorLogView.DefaultSubViewKey);
                if (_errorLog != null)
                {
                    _errorLog.CareProviderID = adcr.CareProviderId ?? -1;
                    _errorLog.Response = _data;


                    if(_data.hasErrors)
                        Document.ChildWindow.ActivateSubView(_errorLog.Key);
                }

                var _shipping =
                    (PLShippingView) Document.GetSubViewByKey(PLShippingView.DefaultSubViewKey);
                if (_shipping != null)
                {
                    _shipping.CareProviderID = adcr.CareProviderId ?? -1;
                    _shipping.Response = _data;
                    if (_data.hasAccountableLeistungen == false)
                    {
                        MessageDialog.Show(this, "Für die angegebenen Kriterien konnten keine abrechenbaren Leistungen gefunden werden!");
                    }
                    else if (_data.hasErrors == false)
                    {
                        Document.ChildWindow.ActivateSubView(_shipping.Key);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
