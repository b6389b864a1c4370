using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Module.Lab.UI.LDTImport;

namespace Dorrezo.Evlerio.Module.Lab
{
    /// <summary>
    /// Summary description for ToDoListView.
    /// </summary>
    [ToolboxItem(false)]
    public class ToDoListView : SubView{
        private ToDoListDocument _Document;
        private ToDoListControl _ToDoListControl;
        
        //Commands
        private ApplicationCommand _CancelToDoListCommand = null;
        private ApplicationCommand _RefreshToDoListCommand = null;
        private ApplicationCommand _DeleteToDoListCommand = null;
        //Services
        private IUIService _UIService = ServiceManager.GetService<IUIService>();
        private IContainer components;

        #region |1. Constructor and Dispose|

        internal ToDoListView(ToDoListDocument pDoc){
            InitializeComponent();
            // The document must be stored before InitUICommands, because the command handlers are
            // bound to its methods.
            _Document = pDoc;
            InitUICommands();
        }

        #endregion


        #region |2. Properties|

        public ToDoListControl ToDoListControl
        {
            get { return _ToDoListControl; }
            set { _ToDoListControl = value; }
        }

        #endregion

        #region |3. Methods|

        public void InitializeControls(){
            SuspendLayout();
            _ToDoListControl = new ToDoListControl();
            // The control is parented to this view and initialized with the view's Document before
            // it is docked and brought in front of the other children.
            _ToDoListControl.BaseInit4UC(this, Document);
            _ToDoListControl.MoreInitialization();
            AutoScroll = true;
            _ToDoListControl.Dock = DockStyle.Fill;
            Controls.Add(_ToDoListControl);
            _ToDoListControl.BringToFront();
            ResumeLayout();
        }
        
        public void Close(){
            // Removes this subview from its document's child window by its key.
            Document.ChildWindow.RemoveSubView(Key);
        }

        public override void Refresh()
        {
            base.Refresh();
            // Must not run before InitializeControls has created _ToDoListControl.
            _ToDoListControl.Refresh();
            EnableDisableCommands();
        }

        public void Refresh(bool pReloadData)
        {
            // Reloads the control's data first, so the redraw and the command state below use the
            // new data.
            if (pReloadData){
                _ToDoListControl.ReloadData();
            }
            Refresh();
        }
    
        #region |GUI Commands|
        
        /// <summary>
        /// Initialises the UI commands.
        /// </summary>
        private void InitUICommands()
        {
            // Access the commands by their name.
            _DeleteToDoListCommand = _UIService["ribbon.ToDoList.remove"];
            // Set the handler for the command.
            _DeleteToDoListCommand.CommandHandler = new CommandEventHandler(_Document.DeleteFindings);
            
            _RefreshToDoListCommand = _UIService["Patient.Search.Refresh"];
            // Set the handler for the command.
            _RefreshToDoListCommand.CommandHandler = new CommandEventHandler(_Document.DeleteFindings);
            
            // Commands are looked up by name in the UI service; OnShowUI binds the same objects to
            // ribbon buttons.
            _CancelToDoListCommand = _UIService["Patient.RootData.Cancel"];
            _CancelToDoListCommand.CommandHandler = new CommandEventHandler(_Document.CloseToDoList);

        }

        #endregion
        
        protected override void OnShowUI(EventArgs e=null){
            base.OnShowUI(e);
            // Handlers are set again on every show, and the ribbon buttons are bound to these
            // commands' names, so the shared buttons act on this view's document while it is
            // shown.
            _DeleteToDoListCommand.CommandHandler = new CommandEventHandler(_Document.DeleteFindings);
            _UIService.BindCommand("ribbon.centralprint.removedocument", _DeleteToDoListCommand.Name);
            _CancelToDoListCommand.CommandHandler = new CommandEventHandler(_Document.CloseToDoList);
            _UIService.BindCommand("ribbon.cancel", _CancelToDoListCommand.Name);
            _RefreshToDoListCommand.CommandHandler = new CommandEventHandler(_Document.DeleteFindings);
            _UIService.BindCommand("ribbon.print.refresh", _RefreshToDoListCommand.Name);
            EnableDisableCommands();
        }
        
        protected override void OnHideUI(EventArgs e = null){
            base.OnHideUI(e);
        }

        protected override void OnDeactivateView(CancelEventArgs e)
        {
            // A true result means the user cancelled the save prompt, so the view stays active and
            // the base handler is skipped.
            if (_Document.HasUnsavedData()){
                e.Cancel = true;
                return;
            }
            base.OnDeactivateView(e);
        }

        protected override void OnClosing(FormClosingEventArgs e)
        {
            // Closes the hosted control before the base closing logic runs.
            _ToDoListControl.Close();
            base.OnClosing(e);
        }

        #region|Helpers|
      
        private void EnableDisableCommands()
        {
            // Cancel is always available; delete and refresh follow whether any finding is marked
            // for deletion.
            _CancelToDoListCommand.Enabled = true;
            _RefreshToDoListCommand.Enabled = _Document.HasFindingsFlaggedForDeletion;
            _DeleteToDoListCommand.Enabled = _Document.HasFindingsFlaggedForDeletion;
            
        }
        #endregion

        #endregion

        #region |5. Dispose and InitializeComponent |

        // Dispose( Boolean ) 
        // This method overrides Dispose( Boolean ) in Control base class. 
        // Releases resources used by this object. 
        protected override void Dispose( bool disposing )
        {
            // components is disposed only on an explicit Dispose call.
            if ( disposing && components != null ) 
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary> 
        /// Required method for Designer support 
        /// </summary> 
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion
    }
}
