using System;
using System.Security.Permissions;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using System.Collections.Generic;
using System.Diagnostics;
using Dorrezo.Evlerio.Security;
using Infragistics.Win.UltraWinGrid;
using System.ComponentModel;
using System.Drawing;
using Dorrezo.Evlerio.Services.Printing.UI.Contract;
using Dorrezo.Evlerio.Client;

namespace Dorrezo.Evlerio.Module.Accounting.PrivateLiquidation
{
    [ToolboxItem(false)]
    public class PLAccountingSubView : SubView
    {
        #region Services
        private IPrivateLiquidationService _PlService;
        private IUIService _UiService;
        private IUserManagementService _UmService;
        private IScheinManagementService _SmService;
        private IPatientRecordService _PhrService;

        private IPrintService _PrintService;

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        protected IPrivateLiquidationService PlService
        {
            get
            {
                if (_PlService == null)
                {
                    _PlService = ServiceManager.GetService<IPrivateLiquidationService>();
                    if (_PlService == null)
                        throw new Exception("PL service not found");
                }
                return _PlService;
            }
        }


        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        protected IUIService UiService
        {
            get
            {
                if (_UiService == null)
                {
                    _UiService = ServiceManager.GetService<IUIService>();
                    if (_UiService == null)
                        throw new Exception("ui service not found.");
                }
                return _UiService;
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        protected IScheinManagementService SmService
        {
            get
            {
                if (_SmService == null)
                {
                    _SmService = ServiceManager.GetService<IScheinManagementService>();
                    if (_SmService == null)
                        throw new Exception("scheinmanagement service not found.");
                }
                return _SmService;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        protected IPatientRecordService PhrService
        {
            get
            {
                if (_PhrService == null)
                {
                    _PhrService = ServiceManager.GetService<IPatientRecordService>();
                    if (_PhrService == null)
                        throw new Exception("patientrecord service not found.");
                }
                return _PhrService;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        protected IUserManagementService UmService
        {
            get
            {
                if (_UmService == null)
                {
                    _UmService = ServiceManager.GetService<IUserManagementService>();
                    if (_UmService == null)
                        throw new Exception("um service not found.");
                }
                return _UmService;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        protected IPrintService PrintService
        {
            get
            {
                if (_PrintService == null)
                {
                    _PrintService = ServiceManager.GetService<Dorrezo.Evlerio.Services.Printing.UI.Contract.IPrintService>();
                    if (_PrintService == null)
                        throw new Exception("print service not found.");
                }
                return _PrintService;
            }
        }

        #endregion

        #region IDisposable Members
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    _PlService = null;
                    _UiService = null;
                    _UmService = null;
                    _PrintService = null;
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// checks whether the ultra grid has a vertical scrollbar
        /// </summary>
        /// <param name="ultraGridLayout">the <code>UltraGridLayout</code> layout object of the ultra grid. will be used to access the <code>UIElement</code></param>
        /// <returns><code>true</code> iff the ultra grid has a vertical scrollbar</returns>
        private static bool CheckUltraGridHasVScrollBar(UltraGridLayout ultraGridLayout)
        {
            if (ultraGridLayout == null) throw new ArgumentNullException("ultraGridLayout");
            RowScrollbarUIElement scrollbar = ultraGridLayout.UIElement.GetDescendant(typeof(RowScrollbarUIElement)) as RowScrollbarUIElement;
            return scrollbar != null;
        }
        #region Component Designer generated code
        System.ComponentModel.IContainer components = null;

        public PLAccountingSubView()
        {
            InitializeComponent();
        }

        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);
 
            string title = ((PrivateLiquidationDocument)Document).GetCaptionBasedOnAccountingInfo();

            CostCenterBase selectedCc = UmService.GetSelectedCostCenter();
            List<AbrechnungsInfo> abrInfos = ((selectedCc != null) && (selectedCc.AbrechnungsInfos != null)) ? new List<AbrechnungsInfo>((selectedCc.AbrechnungsInfos )) : null;
            bool bgKvOderPrivatBG = ((abrInfos != null) && (abrInfos.Exists(p => p.AbrechnungsArt == AccountingMode.Privat || p.AbrechnungsArt == AccountingMode.PrivatBG)) && (abrInfos.Exists(p => p.AbrechnungsArt == AccountingMode.BG)));

            if (bgKvOderPrivatBG == true)
            {
                title = SR.PrivateBGLiquidation;
            }
            else
            {
                bool bgKvOderPrivat = ((abrInfos != null) && (!abrInfos.Exists(p => p.AbrechnungsArt == AccountingMode.Privat || p.AbrechnungsArt == AccountingMode.PrivatBG)) && (abrInfos.Exists(p => p.AbrechnungsArt == AccountingMode.BG)));

                if (bgKvOderPrivat == true)
                {
                    title = SR.BGLiquidation;
                }
            }

            ((PrivateLiquidationDocument)Document).ForceUpdateTitle(title);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PLAccountingSubView));
            this.SuspendLayout();
            // 
            // PLAccountingSubView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "PLAccountingSubView";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
