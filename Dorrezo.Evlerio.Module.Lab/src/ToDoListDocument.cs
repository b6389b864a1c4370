using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Layouts;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Beo.Lab;
using Dorrezo.Evlerio.Client.Services.LeistungService;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.Lab{

    public class ToDoListDocument : Document
    {
        #region|1. Declarations|

        /// <summary>
        /// Read once in the constructor. Title uses it, and GetFindings4ToDo needs it to be
        /// non-null.
        /// </summary>
        private CostCenterBase _CostCenterContext = null;
        private LabHelper.DisplayMode _CurrentDisplayMode;
        private List<Finding> _ToDoFindingList;
        /// <summary>
        /// Findings are moved here from _ToDoFindingList and are deleted in the service only when
        /// DeleteFindings runs.
        /// </summary>
        private List<Finding> _FindingsToDelete = new List<Finding>();
        private bool _HasOpenChangesInToDo = false;
        //services
        private LabHelper _LabHelper = LabHelper.GetInstance();
        private LabService _LabService = new LabService();
        private ILeistungsvergabeService _LeistungsService = ServiceManager.GetService<ILeistungsvergabeService>();
        private IUserManagementService _UserService = ServiceManager.GetService<IUserManagementService>();
        public event EventHandler AfterFindingIsMapped;
        #endregion

        #region|2. Constructor|
        
        internal ToDoListDocument(){
            _CostCenterContext = _UserService.GetSelectedCostCenter();    
        }

        #endregion

        #region|3. Properties|

        internal LabHelper.DisplayMode CurrentDisplayMode{
            get { return _CurrentDisplayMode; }
        }

        public CostCenterBase CostCenterContext{
            get { return _CostCenterContext; }
        }

        public bool HasOpenChangesInToDo
        {
            get { return _HasOpenChangesInToDo; }
            set { _HasOpenChangesInToDo = value; }
        }

        public bool HasFindingsFlaggedForDeletion
        {
            get { return (_FindingsToDelete != null && _FindingsToDelete.Count > 0); }
        }

        public List<Finding> ToDoFindingList
        {
            get { return _ToDoFindingList; }
        }

        public override string Title{
            get{
                string label = SR.ToDoListTitle;
                if( _CostCenterContext != null){
                    label = label + " " + _CostCenterContext.Name;
                }
                return label;
            }
        }
        
        public override string LongTitle{
            get{
                return Title;
            }
        }

        public override string DocumentId{
            get{
                return Title;
            }
    }

        #endregion

        #region|4. Methods|
        
        #region |4.1 Overrides|

        protected override void InitSubViews(IChildWindow childWindow)
        {
            base.InitSubViews(childWindow);
           _CurrentDisplayMode = LabHelper.DisplayMode.New;
            ToDoListView ToDoListView = new ToDoListView(this);
            GetFindings4ToDo();
            ToDoListView.SuspendLayout();
            childWindow.AddSubView(_LabHelper.CreateUniqueViewKey(LabHelper.ViewKind.ToDoListView), ToDoListView, SR.ToDoListTitle);
            childWindow.ActivateSubView(ToDoListView.Key);
            ToDoListView.InitializeControls();
            ToDoListView.ResumeLayout();
        }
        
        protected override void OnClosing(FormClosingEventArgs e)
        {
            // HasUnsavedData may show a save prompt; only a Cancel answer keeps the window open.
            if (HasUnsavedData()){
                e.Cancel = true;
            }
            base.OnClosing(e);
        }

        #endregion

        public void AddFindingToDeletionList(Finding pFinding){
            _FindingsToDelete.Add(pFinding);
            _ToDoFindingList.Remove(pFinding);
            // Refreshes without reloading only when the first finding is marked, so the view's
            // commands switch on; later marks just move the finding.
            if (_FindingsToDelete.Count == 1){
                TriggerRefreshToDoList(false);
            }
        }

        public void RemoveFindingFromDeletionList(Finding pFinding){
            // A finding that is not marked is ignored, and a returned finding goes to the end of
            // the to-do list. When the deletion list ends up empty, the refresh switches the
            // commands off again.
            if (_FindingsToDelete.Contains(pFinding)){
                _FindingsToDelete.Remove(pFinding);
                _ToDoFindingList.Add(pFinding);
            }
            if (_FindingsToDelete.Count == 0){
                TriggerRefreshToDoList(false);
            }
        }

        #region|GUI Commands|

        internal void DeleteFindings(object sender, CommandEventArgs e)
        {
            DialogResult result = MessageDialog.YesNo(AppRuntime.LayoutManager.MainWindow, SR.ToDoListMsgDeleteFindings);
            if(result == DialogResult.Yes){
                // On Yes, all marked findings are deleted in the service and the list is reloaded.
                // On No, nothing is deleted and the command is marked handled.
                DeleteFindings();
                TriggerRefreshToDoList(true);  
            }else{              
                e.Handled = true;
            }   
        }
                
        internal void CloseToDoList(object sender, CommandEventArgs e)
        {
                ChildWindow.Close();
        }
        #endregion       

        #region|Helpers|
        
        internal bool HasUnsavedData(){
            // Returns true only when there are open changes and the user answers Cancel. Yes saves
            // everything, and No drops the changes by reloading the findings from the service.
            if (_HasOpenChangesInToDo){
                DialogResult result = MessageDialog.YesNoCancel(AppRuntime.LayoutManager.MainWindow, SR.ToDoListMsgSaveChanges);
                switch(result){
                    case System.Windows.Forms.DialogResult.Yes:
                        ApplyChangesFromToDo();
                        return false;
                    case System.Windows.Forms.DialogResult.No:
                        _HasOpenChangesInToDo = false;
                        TriggerRefreshToDoList(true);
                        return false;
                    case System.Windows.Forms.DialogResult.Cancel:
                        return true;
                }
            }
            return false;
        }
        
        internal void GetFindings4ToDo()
        {
            _ToDoFindingList = _LabService.LoadUnmappedFindingList(_CostCenterContext.ID);

            // Iterates over a copy because removing from the list being enumerated would throw;
            // null entries stay in the list.
            foreach (Finding item in new List<Finding>(_ToDoFindingList))
            {
                if (item != null)
                    if (item.CurrentMappingState == MappingState.AutomaticallyMapped || item.CurrentMappingState == MappingState.ManuallyMapped)
                        _ToDoFindingList.Remove(item);
            }
        }    
           
        internal void ApplyChangesFromToDo(){
            // Deletions go first, so the following calls work only on the findings still in the
            // to-do list.
            DeleteFindings();     
            _LabService.CreateLeistungenAndPhr(_ToDoFindingList);
            _LabService.SaveFindingList(_ToDoFindingList);
            _HasOpenChangesInToDo = false;
            TriggerRefreshToDoList(true);
        }
        
        private void TriggerRefreshToDoList(bool pReloadData){
            // Looks only at the active subview of the active child window. If another view is
            // active, nothing is refreshed, including the command state.
            SubView subView = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;
            if (subView != null && subView is ToDoListView){
                // The list is reloaded only on request while the to-do view is active; otherwise it
                // keeps its old content.
                if (pReloadData){
                    GetFindings4ToDo();
                }
                (subView as ToDoListView).Refresh(pReloadData);
            }
    }
    
        
        internal void OnFindingIsMapped(){
            // Changes count as open only while the to-do view is active; AfterFindingIsMapped is
            // raised in either case.
            SubView subView = AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView;
            if (subView != null && subView is ToDoListView){
                _HasOpenChangesInToDo = true;
            }
            if (AfterFindingIsMapped != null)
                AfterFindingIsMapped(this, EventArgs.Empty);
        }

        private void DeleteFindings()
        {
            // Each finding leaves the list before its service call, so if DeleteFinding throws,
            // the findings not yet reached stay marked.
            foreach (Finding item in new List<Finding>(_FindingsToDelete))
            {
                _FindingsToDelete.Remove(item);
                _LabService.DeleteFinding(null, item, false);
            }
        }
        
        #endregion
        #endregion
            
    }
}
