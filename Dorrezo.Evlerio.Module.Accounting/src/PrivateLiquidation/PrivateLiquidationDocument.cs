/*
 * Provides a private-liquidation child-window document bound to one cost center. InitSubViews
 * creates four sub views (pre-accounting, accounting, error log and shipping), each given the
 * current cost center. ChangeCostcenter later pushes a new cost center to all four and raises a
 * title change. Title and the two caption helpers pick their wording from the accounting modes
 * configured on the cost center. While the document is active, the ribbon cancel command is bound
 * to closing its window.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.Accounting.PrivateLiquidation
{
    class PrivateLiquidationDocument : Document
    {
        #region constructor
        /// <summary>
        /// Title and both caption helpers dereference the cost center, so a null value fails there
        /// rather than here.
        /// </summary>
        public PrivateLiquidationDocument(CostCenterBase selectedCostCenter)
        {
            _CostCenter = selectedCostCenter;
        }
        #endregion constructor

        #region Fields
        private PLPreAccountingView _PreAccountingView;
        private PLAccountingView _AccountingView;
        private PLErrorLogView _ErrorView;
        private PLShippingView _ShippingView;

        private string _SubViewTitle;
        private IUIService _UIService;
        private CostCenterBase _CostCenter;
        #endregion fields
                
        #region Properties

        /// <summary>
        /// Gets the CostcenterContext of 'this'-instance.
        /// </summary>
        public CostCenterBase CostCenterContext
        {
            get
            {
                return _CostCenter;
            }
        }

        /// <summary>
        /// The static key and the instance DocumentId return the same string, so the two match.
        /// </summary>
        public static string DocumentKey
        {
            get { return "PrivateLiquidationDocument"; }
        }

        public override string DocumentId
        {
            get { return "PrivateLiquidationDocument"; }
        }

        #endregion Properties

        #region Public Methods

        /// <summary>
        /// The sub view fields are set only in InitSubViews, so calling this earlier throws a
        /// NullReferenceException. Passing "" clears the sub view title, which makes LongTitle fall
        /// back to Title with the new cost center name.
        /// </summary>
        public void ChangeCostcenter(CostCenterBase newCostcenter)
        {
            _CostCenter = newCostcenter;
            ForceUpdateTitle("");
            _AccountingView.ChangeCostcenter(newCostcenter);
            _ErrorView.ChangeCostcenter(newCostcenter);
            _ShippingView.ChangeCostcenter(newCostcenter);
            _PreAccountingView.ChangeCostcenter(newCostcenter);
        }

        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        /// The order of the AddSubView calls sets the order of the sub views. The pre-accounting
        /// and accounting captions are computed once here from the cost center at that moment.
        /// </summary>
        protected override void InitSubViews(IChildWindow childWindow)
        {
            base.InitSubViews(childWindow);
            
            // add the sub views
            _PreAccountingView = new PLPreAccountingView(_CostCenter);
            
            childWindow.AddSubView(
              PLPreAccountingView.DefaultSubViewKey, _PreAccountingView, GetCaptionBasedOnPreAccountingInfo());

            
            _AccountingView = new PLAccountingView(_CostCenter);
            childWindow.AddSubView(
              PLAccountingView.DefaultSubViewKey, _AccountingView, GetCaptionBasedOnAccountingInfo());

            _ErrorView = new PLErrorLogView(_CostCenter);
            childWindow.AddSubView(
              PLErrorLogView.DefaultSubViewKey, _ErrorView, SR.PrivateLiquidationErrors);

            _ShippingView = new PLShippingView(_CostCenter);
            childWindow.AddSubView(
              PLShippingView.DefaultSubViewKey, _ShippingView, SR.PrivateLiquidationAccountings);
        }

        public override string Title
        {
            get
            {
                return String.Format("{0} {1}", GetCaptionBasedOnAccountingInfo(), _CostCenter.Name);
            }
        }

        public override string LongTitle
        {
            get
            {
                // The sub view title is appended only when it is non-empty and differs from Title.
                // For example, Title "X Y" with sub view title "Errors" gives "X Y (Errors)".
                if (!String.IsNullOrEmpty(_SubViewTitle) && !_SubViewTitle.Equals(this.Title))
                {
                    return String.Format("{0} ({1})", this.Title, _SubViewTitle);
                }
                else
                {
                    return this.Title;
                }
            }
        }
        
        protected override void OnClosed(FormClosedEventArgs e)
        {
            base.OnClosed(e);
        }

        #endregion Protected Methods

        #region Internal Methods

        internal void ForceUpdateTitle(string subViewTitle)
        {
            _SubViewTitle = subViewTitle;

            // update captions
            OnTitleChanged(EventArgs.Empty);
        }

        #endregion Internal Methods

        #region Internal Functions

        /// <summary>
        /// Switches the child window to the error log sub view by its key, so it depends on
        /// InitSubViews having registered that view.
        /// </summary>
        internal void ShowErrors()
        {
            base.ChildWindow.ActivateSubView(PLErrorLogView.DefaultSubViewKey);
        }

        /// <summary>
        /// If the cost center has both a PrivateBG or IGEL entry and a Privat entry, the PrivateBG
        /// caption is used. If it has Privat but neither PrivateBG nor IGEL, the BG caption is
        /// used. Any other mix, such as no Privat entry at all, keeps the default private caption.
        /// </summary>
        internal String GetCaptionBasedOnPreAccountingInfo()
        {
            String caption = SR.PLPreAccountingView_Caption_Private;

            List<AbrechnungsInfo> accountingInfoList = new List<AbrechnungsInfo>(_CostCenter.AbrechnungsInfos);
            if (accountingInfoList != null && (accountingInfoList.Exists(p => p.AbrechnungsArt == AccountingMode.PrivateBG || p.AbrechnungsArt == AccountingMode.IGEL)) && (accountingInfoList.Exists(p => p.AbrechnungsArt == AccountingMode.Privat)))
            {
                caption = SR.PLPreAccountingView_Caption_PrivateBG;
            }
            else if (accountingInfoList != null && !(accountingInfoList.Exists(p => p.AbrechnungsArt == AccountingMode.PrivateBG || p.AbrechnungsArt == AccountingMode.IGEL)) && (accountingInfoList.Exists(p => p.AbrechnungsArt == AccountingMode.Privat)))
            {
                caption = SR.PLPreAccountingView_Caption_BG;
            } 

            return caption;        
        }

        /// <summary>
        /// Applies the same mode rule as GetCaptionBasedOnPreAccountingInfo with different resource
        /// texts. Title is built from this result.
        /// </summary>
        internal String GetCaptionBasedOnAccountingInfo()
        {
            String caption = SR.PrivateLiquidation;

            List<AbrechnungsInfo> accountingInfoList = new List<AbrechnungsInfo>(_CostCenter.AbrechnungsInfos);
            if (accountingInfoList != null && (accountingInfoList.Exists(p => p.AbrechnungsArt == AccountingMode.PrivateBG || p.AbrechnungsArt == AccountingMode.IGEL)) && (accountingInfoList.Exists(p => p.AbrechnungsArt == AccountingMode.Privat)))
            {
                caption = SR.PrivateBGLiquidation;
            }
            else if (accountingInfoList != null && !(accountingInfoList.Exists(p => p.AbrechnungsArt == AccountingMode.PrivateBG || p.AbrechnungsArt == AccountingMode.IGEL)) && (accountingInfoList.Exists(p => p.AbrechnungsArt == AccountingMode.Privat)))
            {
                caption = SR.BGLiquidation;
            }

            return caption;
        }
       
    #endregion Internal Functions

            #region Command Events

        public override void OnActivated(ChildWindowNotifyEventArgs e)
        {
            // Activation is reported for every document, so calls meant for other documents are
            // ignored here.
            if (e.Document != this)
                return;
           
                base.OnActivated(e);
            // A binding failure, including a missing UI service, is only traced. Activation then
            // finishes without the cancel command bound.
            try
            {
                ApplicationCommand cmdCancel = this.UiService.BindCommand("ribbon.cancel", "Patient.RootData.Cancel", new CommandEventHandler(this.OnCommandClose));
                cmdCancel.Enabled = true;
            }
            catch(Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        public override void OnDeactivated(ChildWindowNotifyEventArgs e)
        {
            // As with activation, deactivation of other documents is ignored, and only this
            // document's own call is passed to the base.
            if (e.Document != this)
                return;

            base.OnDeactivated(e);            
        }

        private void OnCommandClose(object sender, CommandEventArgs e)
        {
            this.ChildWindow.Close();
        }

        /// <summary>
        /// Gets an instance of the UiService
        /// Created in the attempt to colapse mutltiple calls to ServiceManager.GetService into a single file reference.
        /// (We will not be able to call ServiceManager.GetService outside the context of a Presenter eventually)
        /// This might not be needed anymore since it doesnt't seem as though every call occurs when the services change.
        /// </summary>
        /// <value>The ui service.</value>
        private IUIService UiService
        {
            // The service is looked up on first use and cached in _UIService. If the lookup
            // returns null, an exception is thrown, which OnActivated catches and traces.
            get
            {
                if (null == _UIService)
                {
                    _UIService = ServiceManager.GetService<IUIService>();
                    if (null == _UIService)
                    {
                        throw new Exception("ui service not found.");
                    }
                }
                return _UIService;
            }
        }

        #endregion Command Events
    }
}
