using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;


using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Win.Print;
using Dorrezo.Evlerio.Beo.Accounting.PrivateLiquidation;
using Dorrezo.Evlerio.Security;
using System.Data;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Beo.HausarztPlus;

namespace Dorrezo.Evlerio.Module.Accounting.PrivateLiquidation
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class PLErrorLogView : PLAccountingSubView
    {
        private PLErrorLogControl _ErrorLogControl;
        private StartAccountingProcess _StartAccountingProcessMethod;
        public static string DefaultSubViewKey { get { return "PLErrorLogView"; } }
        public static string DefaultSubViewCaption { get { return SR.PrivateLiquidationErrors; } }
        private long _CareProviderID;
        private IPdfHandlingService _PdfService = ServiceManager.GetService<IPdfHandlingService>();
        private bool _Simulate;
        private CostCenterBase _CostCenter;
        private readonly PrintHelper _PrintHelper = new PrintHelper();
	 
        public AccountingDataCacheResponse Response
        {
            get { return _ErrorLogControl == null ? null : _ErrorLogControl.Response; }
            set 
            {
                if (_ErrorLogControl == null)
                    return;
                _ErrorLogControl.Response = value;
            }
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

        internal long CareProviderID
        {
            get { return _CareProviderID; }
            set 
            { 
                _CareProviderID = value;
                _ErrorLogControl.CareProviderID = _CareProviderID;
            }
        }

        internal bool Simulate
        {
            get { return _Simulate; }
            set { _Simulate = value; }
        }

        public PLErrorLogView(CostCenterBase selectedCostCenter)
        {
             _CostCenter = selectedCostCenter;

            InitializeComponent();

            _ErrorLogControl = new PLErrorLogControl();
            _ErrorLogControl.Dock = System.Windows.Forms.DockStyle.Fill;

            Controls.Clear();
            Controls.Add(_ErrorLogControl);
        }

        public void ChangeCostcenter(CostCenterBase newCostcenter)
        {
            _CostCenter = newCostcenter;
            Response = null;
        }

        protected override void OnShowUI(EventArgs e)
        {
            try
            {
                //Make command "close" executable.
                ApplicationCommand cmdCancel = UiService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", CloseDocument);
                cmdCancel.Enabled = true;

                ApplicationCommand refresh = UiService["HausarztPlus.Accounting.ErrorLogRefresh"];
                if (refresh != null)
                {
                    UIBase menu = (UIBase)UiService.GetMenu("ribbon.print.refresh", "ribbon.centralprint.edit");
                    menu.LinkedCommand = refresh;
                    refresh.CommandHandler = OnRefreshErrorLog;
                    refresh.Enabled = true;
                }
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc.Message);
            }
            base.OnShowUI(e);
            ((PrivateLiquidationDocument)Document).ForceUpdateTitle(string.Format("{0} ({1})", SR.ContractAccountingDocument_Caption, SR.ErrorLogView_Caption));

            //setup print commands
            _PrintHelper.RegisterPrintEventHandler(OnPrint, false, true);
            _PrintHelper.RegisterPrintPreviewEventHandler(OnPrintPreview, false, true);
            _PrintHelper.RegisterCentralPrintEventHandler(OnCentralPrint, false, true);
            _PrintHelper.RegisterPrintSettingsEventHandler(OnPrintSettings, false, true);
            SynchronizePrintButtons();
        }

        private void SynchronizePrintButtons()
        {
            if (_ErrorLogControl != null && _ErrorLogControl.Response != null && _ErrorLogControl.Response.hasData)
                _PrintHelper.EnablePrintButtons();
            else
                _PrintHelper.DisablePrintButtons();
        }

        #region Print

        private void OnPrint(object sender, CommandEventArgs e)
        {
            PrintErrorList(PrintType.Print);
        }

        private void OnPrintPreview(object sender, CommandEventArgs e)
        {
            PrintErrorList(PrintType.Preview);
        }

        private void OnPrintSettings(object sender, CommandEventArgs e)
        {
            PrintErrorList(PrintType.Settings);
        }

        private void PrintErrorList(PrintType printType)
        {
        }

        private void OnCentralPrint(object sender, CommandEventArgs e)
        {
        }

        private DataTable FetchPrintData()
        {
            if (_ErrorLogControl.DataSource == null)
                return null;
            DataTable result = new DataTable();

            DataColumn colPatient = new DataColumn("patient");
            colPatient.Caption = SR.ShippingView_HeaderPatient_Caption;
            result.Columns.Add(colPatient);
            
            DataColumn colPatientBirthDate = new DataColumn("birthdate");
            colPatientBirthDate.Caption = SR.ShippingView_HeaderBirthday_Caption;
            result.Columns.Add(colPatientBirthDate);
            
            DataColumn colPatientIkenumber = new DataColumn("contract");
            colPatientIkenumber.Caption = SR.ShippingView_HeaderContract_Caption;
            result.Columns.Add(colPatientIkenumber);
            
            DataColumn colSchein = new DataColumn("scheinquarter");
            colSchein.Caption = SR.ShippingView_HeaderSchein_Caption;
            result.Columns.Add(colSchein);
            
            DataColumn colLeistungDate = new DataColumn("leistungdate");
            colLeistungDate.Caption = SR.ShippingView_HeaderLeistungDate_Caption;
            result.Columns.Add(colLeistungDate);
            
            DataColumn colLeistung = new DataColumn("leistung");
            colLeistung.Caption = SR.ShippingView_HeaderLeistung_Caption;
            result.Columns.Add(colLeistung);
            
            DataColumn colCareProvider = new DataColumn("careprovider");
            colCareProvider.Caption = SR.PrintColumnHeader_CareProvider; 
            result.Columns.Add(colCareProvider);

            DataColumn colErrorText = new DataColumn("errortext");
            colErrorText.Caption = SR.ErrorLogView_HeaderError_Caption;
            result.Columns.Add(colErrorText);

            foreach (DataRow dataRow in _ErrorLogControl.DataSource.Rows)
            {
                DataRow addRow = result.NewRow();

                addRow["patient"] = dataRow["patient"];
                addRow["birthdate"] = dataRow["birthdate"];
                addRow["contract"] = dataRow["contract"];
                addRow["scheinquarter"] = dataRow["scheinquarter"];
                addRow["leistungdate"] = ((DateTime)dataRow["leistungdate"]).ToString("dd.MM.yyyy");
                addRow["leistung"] = dataRow["leistung"];
                addRow["careprovider"] = dataRow["careprovider"];
                addRow["errortext"] = dataRow["errormessage"];
                result.Rows.Add(addRow);

            }

            SortData[] col = this._ErrorLogControl.GetSortedColumnNames();
            if (col.Length > 0)
            {
                result = SortData.SortDataTable(result, col);
            }

            return result;
        }
        #endregion

        private void CloseDocument(object sender, CommandEventArgs e)
        {
            Document.ChildWindow.Close();
        }

        protected override void OnHideUI(EventArgs e)
        {
            try
            {
                ApplicationCommand refresh = UiService["HausarztPlus.Accounting.ErrorLogRefresh"];
                if (refresh != null)
                    refresh.Enabled = false;
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc.Message);
            }
            base.OnHideUI(e);
        }

        protected override IDictionary<string, CommandEventHandler> OnRegisterHandlers()
        {
            Dictionary<string, CommandEventHandler> dictionary = new Dictionary<string, CommandEventHandler>(1);
            dictionary["HausarztPlus.Accounting.Shipping"] = OnRefreshErrorLog;
            return dictionary;
        }

        private void OnRefreshErrorLog(object sender, CommandEventArgs e)
        {
            if (Response != null && Response.hasAccountableLeistungen && StartAccountingProcessMethod != null)
            {

            }
        }
    }
}
