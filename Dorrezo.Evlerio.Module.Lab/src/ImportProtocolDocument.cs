/*
 * Holds the state behind the import protocol window: the cost center the user had selected when
 * the document was built, the import dates loaded for that cost center, and the findings loaded
 * for one chosen date. The constructor reads the selected cost center and then loads the import
 * dates, and GetImportDates reads CostCenterContext.ID, so a cost center must be selected before
 * the document is created. InitSubViews builds one ImportProtocolView, adds it to the child window
 * and activates it, and only then initializes its controls. The view's refresh and cancel commands
 * call back into RefreshImportProtocol and CloseImportProtocol here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.Lab
{
    /// <summary>
    /// This class represents a document with a worklist
    /// </summary>
    public class ImportProtocolDocument : Document
    {   
        /// <summary>
        /// Set once in the constructor. It decides whose import dates and findings are loaded, and
        /// when it is not null its name is added to the title.
        /// </summary>
        private CostCenterBase _CostCenterContext;
        /// <summary>
        /// Holds its default value until InitSubViews sets it to New.
        /// </summary>
        private LabHelper.DisplayMode _CurrentDisplayMode;
        private LabHelper _LabHelper = LabHelper.GetInstance();
        private List<DateTime> _ImportDates;

        private ILeistungsvergabeService _LeistungsService = ServiceManager.GetService<ILeistungsvergabeService>();

        private IUserManagementService _UserService = ServiceManager.GetService<IUserManagementService>();
        /// <summary>
        /// Null until GetFindings runs. IntermediateDoc.DataSource returns this list for an import
        /// protocol document.
        /// </summary>
        private List<Finding> _FindingList;
        

                
        private LabService _LabService = new LabService();

        internal ImportProtocolDocument()
            : base()
        {
            _CostCenterContext = _UserService.GetSelectedCostCenter();
            GetImportDates();
        }

        internal LabHelper.DisplayMode CurrentDisplayMode
        {
            get { return _CurrentDisplayMode; }
        }                      

        public CostCenterBase CostCenterContext
        {
            get { return _CostCenterContext; }
        }
         
        public List<Finding> FindingList
        {
            get { return _FindingList; }
        }

        public List<DateTime> ImportDates
        {
            get { return _ImportDates; }
        }

        /// <summary>
        /// The title of the document.
        /// </summary>
        public override string Title
        {
            get
            {
                // For a cost center named "A", the title is SR.ImportProtocolTitle + " A". With no
                // cost center it is the bare resource text.
                string title = SR.ImportProtocolTitle;
                if (_CostCenterContext != null)
                {
                    title += " " + _CostCenterContext.Name;
                }
                return title;
            }
        }

        /// <summary>
        /// The long title of the document.
        /// </summary>
        public override string LongTitle
        {
            get { return this.Title; }
        }

        public override string DocumentId
        {
            // The id is the title, so two import protocol documents for the same cost center get
            // the same id.
            get { return this.Title; }
        }

        protected override void InitSubViews(IChildWindow childWindow)
        {
            base.InitSubViews(childWindow);
            // Set before the view is created, so the view and IntermediateDoc read New from the
            // start.
            _CurrentDisplayMode = LabHelper.DisplayMode.New;

            ImportProtocolView worklistView = new ImportProtocolView(this);
            // Layout stays suspended while the view is added and activated, and is resumed only
            // after InitializeControls has built and docked the inner control.
            worklistView.SuspendLayout();
            childWindow.AddSubView(_LabHelper.CreateUniqueViewKey(LabHelper.ViewKind.ImportProtocolView), worklistView, SR.ImportProtocolTitle);
            childWindow.ActivateSubView(worklistView.Key);

            worklistView.InitializeControls();
            worklistView.ResumeLayout();
        }

        
        protected override void OnClosing(FormClosingEventArgs e)
        {
            base.OnClosing(e);

        }

        internal void CloseImportProtocol(object sender, CommandEventArgs e)
        {
                // Closes the whole child window, not just the view.
                this.ChildWindow.Close();        
        }

        internal void RefreshImportProtocol(object sender, CommandEventArgs e)
        {
            // Passing true makes the view reload the control's data before redrawing it.
            TriggerRefreshToDoList(true);
        }

        private void TriggerRefreshToDoList(bool pReloadData)
        {
            // Uses the layout manager's active child window, not this document's own window. If
            // the active subview is not an ImportProtocolView, the refresh does nothing.
            SubView worklistView = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;
            
            if (worklistView != null && worklistView is ImportProtocolView)
            {
                (worklistView as ImportProtocolView).Refresh(pReloadData);
            }
        }

        internal void GetFindings(DateTime date)
        {
            // Replaces the current list with the findings for the given date and this document's
            // cost center.
            _FindingList = _LabService.LoadFindingList(this.CostCenterContext.ID, date);
        }

        internal void GetImportDates()
        {
            // Replaces the import date list. CostCenterContext must not be null here.
            _ImportDates = _LabService.GetImportDates(this.CostCenterContext.ID);
        }
    }
}
