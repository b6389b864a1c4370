using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Services.Printing.Common.CentralPrint;

namespace Dorrezo.Evlerio.Module.General.Print.CentralPrint
{
    /// <summary>
    /// The sub view of the print queue ("Druckauftragsverwaltung"): it shows the
    /// <see cref="CentralPrintControl"/> and joins the CPV.* ribbon commands, and the control's own
    /// events, to the <see cref="CentralPrintService"/>.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class CentralPrintView : SubView
    {
        private readonly CentralPrintDocument _Document;
        private CentralPrintService _CentralPrintService;
        private readonly CentralPrintControl _Control;

        public CentralPrintView(CentralPrintDocument document, CentralPrintService centralPrintService)
        {
            _Document = document;
            _CentralPrintService = centralPrintService;

            _Control = new CentralPrintControl(centralPrintService);
            _Control.Dock = DockStyle.Fill;
            _Control.RefreshRate = CentralPrintService.CentralPrintViewConstants.RefreshRate;
            _Control.RefreshEnable = CentralPrintService.CentralPrintViewConstants.RefreshEnable;
            _Control.CentralPrint_Print += (s, e) => OnPrint(s, null);
            _Control.CentralPrint_Print_Settings += (s, e) => OnPrintSettings(s, null);
            _Control.CentralPrint_PrintPreview += (s, e) => OnPrintPreview(s, null);
            _Control.CentralPrint_ShowDocument += (s, e) => OnShowDocument(s, null);
            _Control.CentralPrint_ViewPatient += (s, e) => OnShowPatient(s, null);
            _Control.CentralPrint_RemoveDocument += (s, e) => OnDelete(s, null);
            _Control.CentralPrint_ListView_SelectItem += (s, e) => EnableSelectionCommands();
            Controls.Add(_Control);
        }

        private static IUIService UI
        {
            get { return ServiceManager.GetService<IUIService>(); }
        }

        /// <summary>
        /// Binds the queue's commands to this view; called after the view was added to its child
        /// window.
        /// </summary>
        internal void InitCommands()
        {
            IUIService ui = UI;
            if (ui == null)
                return;

            ui.BindCommand("CPV.Print", OnPrint).Enabled = true;
            ui.BindCommand("CPV.Preview", OnPrintPreview);
            ui.BindCommand("CPV.Settings", OnPrintSettings);
            ui.BindCommand("CPV.Edit.ShowDocument", OnShowDocument);
            ui.BindCommand("CPV.Edit.ShowPatient", OnShowPatient);
            ui.BindCommand("CPV.Edit.Delete", OnDelete);
            ui.BindCommand("CPV.Refresh.Refresh", OnRefresh).Enabled = true;
            EnableSelectionCommands();
        }

        protected override IDictionary<string, CommandEventHandler> OnRegisterHandlers()
        {
            Dictionary<string, CommandEventHandler> handlers = new Dictionary<string, CommandEventHandler>();
            handlers["CPV.Print"] = OnPrint;
            handlers["CPV.Preview"] = OnPrintPreview;
            handlers["CPV.Settings"] = OnPrintSettings;
            handlers["CPV.Edit.ShowDocument"] = OnShowDocument;
            handlers["CPV.Edit.ShowPatient"] = OnShowPatient;
            handlers["CPV.Edit.Delete"] = OnDelete;
            handlers["CPV.Refresh.Refresh"] = OnRefresh;
            return handlers;
        }

        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);
            _CentralPrintService.CurrentWindow = this;
            InitCommands();
            _Control.OnRefreshPrintJobs(this, EventArgs.Empty);
        }

        /// <summary>The commands that act on chosen jobs are enabled while a job is chosen.</summary>
        private void EnableSelectionCommands()
        {
            IUIService ui = UI;
            if (ui == null)
                return;

            bool selected = _Control.GetSelectedItemsCount() > 0;
            ui["CPV.Preview"].Enabled = selected;
            ui["CPV.Settings"].Enabled = selected;
            ui["CPV.Edit.ShowDocument"].Enabled = selected;
            ui["CPV.Edit.ShowPatient"].Enabled = selected;
            ui["CPV.Edit.Delete"].Enabled = selected;
        }

        private void OnPrint(object sender, CommandEventArgs e)
        {
            CentralPrintItem[] items = _Control.GetSelectedItems();
            if (items == null || items.Length == 0)
                return;
            _CentralPrintService.PrintDocument(items, false);
            _Control.OnRefreshPrintJobs(this, EventArgs.Empty);
        }

        private void OnPrintSettings(object sender, CommandEventArgs e)
        {
            CentralPrintItem[] items = _Control.GetSelectedItems();
            if (items == null || items.Length == 0)
                return;
            _CentralPrintService.PrintDocument(items, true);
            _Control.OnRefreshPrintJobs(this, EventArgs.Empty);
        }

        private void OnPrintPreview(object sender, CommandEventArgs e)
        {
            CentralPrintItem[] items = _Control.GetSelectedItems();
            if (items == null || items.Length == 0)
                return;
            _CentralPrintService.PrintDocument(items[0], true, false);
        }

        private void OnShowDocument(object sender, CommandEventArgs e)
        {
            CentralPrintItem[] items = _Control.GetSelectedItems();
            if (items == null || items.Length == 0)
                return;
            _CentralPrintService.ShowDocument(items[0]);
        }

        private void OnShowPatient(object sender, CommandEventArgs e)
        {
            CentralPrintItem[] items = _Control.GetSelectedItems();
            if (items == null || items.Length == 0)
                return;
            _CentralPrintService.ViewPatient(items[0]);
        }

        private void OnDelete(object sender, CommandEventArgs e)
        {
            CentralPrintItem[] items = _Control.GetSelectedItems();
            if (items == null || items.Length == 0)
                return;
            _CentralPrintService.RemoveCentralPrintObject(items);
            _Control.OnRefreshPrintJobs(this, EventArgs.Empty);
            EnableSelectionCommands();
        }

        private void OnRefresh(object sender, CommandEventArgs e)
        {
            _Control.OnRefreshPrintJobs(this, EventArgs.Empty);
            EnableSelectionCommands();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _CentralPrintService = null;
            base.Dispose(disposing);
        }
    }
}
