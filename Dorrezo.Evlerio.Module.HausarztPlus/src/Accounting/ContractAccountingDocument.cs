/*
 * Sets up the HausarztPlus contract accounting document window with a fixed document key, a title
 * that can be replaced at run time, and six sub views added to the child window. When the sub
 * views are created, the shipping-protocol print command in the shared UI service is enabled and
 * shown. On close it is disabled and hidden again, so the command is available only while this
 * document is open. Failures to reach that command are written to the trace and do not stop
 * opening or closing.
 */
using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Module.HausarztPlus.Accounting
{
    public class ContractAccountingDocument : Document
    {
        private string _LongTitle = SR.ContractAccountingDocument_Caption;

        public static string DefaultDocumentKey
        {
            get { return "HausarztPlus.Accounting"; }
        }

        public override string DocumentId
        {
            get { return DefaultDocumentKey; }
        }

        public override string LongTitle
        {
            get { return _LongTitle; }
        }

        public override string Title
        {
            get { return LongTitle; }
        }

        /// <summary>
        /// Replaces the caption returned by both LongTitle and Title, then raises the title-changed
        /// notification so hosts can show the new text.
        /// </summary>
        public void SetLongTitle(string longTitle)
        {
            _LongTitle = longTitle;
            OnTitleChanged(EventArgs.Empty);
        }

        protected override void InitSubViews(IChildWindow childWindow)
        {
            // Any failure here is only traced, so the sub views below are still added.
            try
            {
                SetCommandButtonsVisibility(true);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

            var accView = new ContractAccountingView();
            childWindow.AddSubView(ContractAccountingView.DefaultSubViewKey, accView, ContractAccountingView.DefaultSubViewCaption);
        
            var errorView = new ErrorLogView();
            // The error log view gets a delegate to the accounting view's start method so
            // accounting can be restarted from the error log; this is why accView must be created
            // first.
            errorView.StartAccountingProcessMethod = accView.StartAccountingProcess;
            childWindow.AddSubView(ErrorLogView.DefaultSubViewKey, errorView, ErrorLogView.DefaultSubViewCaption);
            
            var adviceView = new AdviceLogView();
            childWindow.AddSubView(AdviceLogView.DefaultSubViewKey, adviceView, AdviceLogView.DefaultSubViewCaption);

            var morbiView = new MultiMorbiLogView();
            childWindow.AddSubView(MultiMorbiLogView.DefaultSubViewKey, morbiView, MultiMorbiLogView.DefaultSubViewCaption);
             
            var shippingProtocolView = new ShippingView();
            childWindow.AddSubView(ShippingView.DefaultSubViewKey, shippingProtocolView, ShippingView.DefaultSubViewCaption);

            var shippingHistoryView = new ShippingHistoryView();
            childWindow.AddSubView(ShippingHistoryView.DefaultSubViewKey, shippingHistoryView, ShippingHistoryView.DefaultSubViewCaption);
             
        }

        protected override void OnClosed(FormClosedEventArgs e)
        {
            try
            {
                SetCommandButtonsVisibility(false);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }

            base.OnClosed(e);
        }

        /// <summary>
        /// Throws when no IUIService is registered; both callers catch the exception and write it
        /// to the trace.
        /// </summary>
        private void SetCommandButtonsVisibility(bool visible)
        {
            var iUiService = ServiceManager.GetService<IUIService>();
            if (iUiService == null)
            {
                throw new Exception("ui service not found.");
            }

            iUiService["HausartztPlus.Accounting.PrintShippingProtocol"].Enabled = visible;
            iUiService["HausartztPlus.Accounting.PrintShippingProtocol"].Visible = visible;
           
        }
    }
}
