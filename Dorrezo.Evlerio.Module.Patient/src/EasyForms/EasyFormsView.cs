/*
 * Hosts one easy form inside a document sub view and wires it to ribbon commands and to an
 * EasyFormsController that saves, closes and prints. The controller's view type selects the hosted
 * control in ShowDynamicForm. That method has to run before OnShowUI so the control's events get
 * subscribed there. Change events from the control set the Changed flag and enable Save. OnShowUI
 * and OnHideUI bind and release command handlers and event subscriptions as the sub view is shown
 * or hidden. Before cluster detection or the target-value notice, the user is offered a chance to
 * save unsaved edits.
 */
using System;
using System.Windows.Forms;

using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.FormDesigner.FormElements;
using System.ComponentModel;
using System.Drawing;


namespace Dorrezo.Evlerio.Module.Patient.EasyForms
{
    public class EasyFormsView : SubView
    {
        #region Fields

        private EasyFormsController _Controller = null;
        private string _SubViewKey = null;
        private IUIService _UIService = ServiceManager.GetService<IUIService>();

        /// <summary>
        /// Null until ShowDynamicForm runs, and it stays null for view types other than GBA and
        /// PatientCluster. OnShowUI and OnHideUI test it for null before use.
        /// </summary>
        private UserControl _Control = null;//Verschiedene EasyForm Varianten

        private ApplicationCommand _CmdCancel = null;
        private ApplicationCommand _CmdSave = null;

        /// <summary>
        /// Unsaved-edit flag. The hosted control's Changed event sets it, and it is checked before
        /// cluster detection and before the target notice.
        /// </summary>
        private bool _Changed = false;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// The controller must be non-null and subViewKey may be null. The save and cancel commands
        /// are created here, so _CmdSave already exists when the Changed setter touches it.
        /// </summary>
        internal EasyFormsView(EasyFormsController controller, string subViewKey)
        {
            InitializeComponent();

            #region Check Arguments

            if (controller == null)
            {
                throw new ArgumentNullException("controller");
            }
            #endregion Check Arguments

            _Controller = controller;
            _SubViewKey = subViewKey;

            InitUICommands();
        }

        #endregion Constructors

        #region Properties

        public bool Changed
        {
            get { return _Changed; }
            // Clearing the flag also disables Save, while setting it leaves Save as it is;
            // Control_Changed enables the command itself.
            set
            {
                if (!value)
                    _CmdSave.Enabled = false;

                _Changed = value;
            }
        }

        public string SubViewKey
        {
            get
            {
                return _SubViewKey;
            }
        }

        public static string DefaultSubViewKey
        {
            get
            {
                return SR.EasyFormsView_DefaultSubViewKey;
            }
        }

        public Control Control
        {
            get
            {
                return _Control;
            }
        }

        /// <summary>
        /// Reads the score from the hosted GBA control, so ShowDynamicForm must already have
        /// created it. Returns 0 for other view types or when there is no controller.
        /// </summary>
        public int Sum
        {
            get
            {
                int result = 0;

                if (_Controller != null)
                {
                    switch (_Controller.ViewType)
                    {
                        case PatientEasyFormType.GBA:
                            result = ((GeriBasisAssess)_Control).Sum;
                            break;
                        default:
                            break;
                    }
                }

                return result;
            }
        }
        #endregion Properties
 
        #region Methods

        /// <summary>
        /// Creates the control for the controller's view type and docks it to fill the view. Other
        /// types leave _Control as it was. The wait cursor is shown while the control is built.
        /// </summary>
        public void ShowDynamicForm()
        {
            SetWaitCursor(true);

            if (_Controller != null)
            {
                switch (_Controller.ViewType)
                {
                    case PatientEasyFormType.GBA:
                        _Control = new GeriBasisAssess();
                        base.Controls.Add(_Control);
                        _Control.Dock = DockStyle.Fill;
                        break;
                    case PatientEasyFormType.PatientCluster:
                        // The cluster control receives the controller's PatientCluster data when
                        // it is constructed.
                        _Control = new PatientCluster(_Controller.PatientCluster);
                        base.Controls.Add(_Control);
                        _Control.Dock = DockStyle.Fill;
                        break;
                    default:
                        break;
                }
            }

            SetWaitCursor(false);
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.Closing"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.FormClosingEventArgs"/> that contains the event data.</param>
        protected override void OnClosing(FormClosingEventArgs e)
        {
            base.OnClosing(e);
        }
        #endregion Methods

        #region SubView

        /// <summary>
        /// Raises the <see cref="E:Dorrezo.Evlerio.Client.DocumentView.SubView.ShowUI"/> event.
        /// </summary>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);

            // Handlers are reattached on every show because OnHideUI sets them to null.
            _CmdCancel.CommandHandler = _Controller.CloseView;
            _UIService.BindCommand("ribbon.cancel", _CmdCancel.Name);

            _CmdSave.CommandHandler = _Controller.Save;
            _UIService.BindCommand("ribbon.save", _CmdSave.Name);

            // Preview and settings are made visible here and hidden again in OnHideUI. The
            // bindings below route print, preview, settings and central print to the controller's
            // dynamic-form methods.
            _UIService["CPV.Preview"].Visible = true;
            _UIService["CPV.Settings"].Visible = true;

            _UIService.BindCommand("ribbon.print", "CPV.Print", _Controller.PrintDynamicForm).Enabled = true;
            _UIService.BindCommand("ribbon.cpv.printpreview", "CPV.Preview", _Controller.PrintPreviewDynamicForm).Enabled = true;
            _UIService.BindCommand("ribbon.cpv.printsettings", "CPV.Settings", _Controller.PrintSettingsDynamicForm).Enabled = true;
            _UIService.BindCommand("ribbon.print.centralprint", "ribbon.print.centralprint", _Controller.PrintDynamicForm2CentralPrint).Enabled = true;
            
            _CmdCancel.Enabled = true;
            // Save starts enabled only if edits are still pending from an earlier showing.
            _CmdSave.Enabled = Changed;

            // Subscriptions made here are matched by removals in OnHideUI, so show and hide should
            // come in pairs.
            if (_Control != null)
            {
                if (_Control is GeriBasisAssess)
                    ((GeriBasisAssess) _Control).Changed += new EventHandler<EventArgs>(Control_Changed);
                else if (_Control is PatientCluster)
                {
                    ((PatientCluster)_Control).Changed += new EventHandler<EventArgs>(Control_Changed);
                    ((PatientCluster)_Control).DetectPatientClusterEvent += new EventHandler<EventArgs>(DetectPatientCluster_Clicked);
                    ((PatientCluster)_Control).TargetValuesReachedEvent += new EventHandler<EventArgs>(TargetValuesReached_Clicked);
                }
            }
        }
        /// <summary>
        /// Raises the <see cref="E:Dorrezo.Evlerio.Client.DocumentView.SubView.HideUI"/> event.
        /// </summary>
        /// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
        protected override void OnHideUI(EventArgs e)
        {
            _UIService["CPV.Print"].Enabled = false;
            _UIService["CPV.Preview"].Enabled = false;
            _UIService["CPV.Settings"].Enabled = false;

            _UIService["CPV.Preview"].Visible = false;
            _UIService["CPV.Settings"].Visible = false;

            if (_Control != null)
            {
                // Removing with new delegate instances works because delegates compare equal by
                // target and method.
                if (_Control is GeriBasisAssess)
                    ((GeriBasisAssess)_Control).Changed -= new EventHandler<EventArgs>(Control_Changed);
                else if (_Control is PatientCluster)
                {
                    ((PatientCluster)_Control).Changed -= new EventHandler<EventArgs>(Control_Changed);
                    ((PatientCluster)_Control).DetectPatientClusterEvent -= new EventHandler<EventArgs>(DetectPatientCluster_Clicked);
                    ((PatientCluster)_Control).TargetValuesReachedEvent -= new EventHandler<EventArgs>(TargetValuesReached_Clicked);
                }
            }

            _UIService["ribbon.print.centralprint"].Enabled = false;
            // With the handlers cleared, the shared save and cancel commands no longer reach this
            // controller while the view is hidden.
            _CmdCancel.CommandHandler = null;
            _CmdSave.CommandHandler = null;

            base.OnHideUI(e);
        }
        #endregion SubView

        #region Private methods

        /// <summary>
        /// Binds the command names to controller handlers once, at construction; OnShowUI later
        /// reassigns the same handlers.
        /// </summary>
        private void InitUICommands()
        {
            _CmdCancel = _UIService.BindCommand("Patient.RootData.Cancel", _Controller.CloseView);
            _CmdSave = _UIService.BindCommand("Patient.RootData.Save", _Controller.Save);
        }

        internal void SetWaitCursor(bool set)
        {
            if (set)
            {
                this.Cursor = Cursors.WaitCursor;
                base.UseWaitCursor = true;
            }
            else
            {
                this.Cursor = Cursors.Default;
                base.UseWaitCursor = false;
            }
        }

        /// <summary>
        /// Save is enabled directly here because the Changed setter acts only when the flag is
        /// cleared.
        /// </summary>
        private void Control_Changed(object sender, EventArgs e)
        {
            Changed = true;

            _CmdSave.Enabled = true;
        }

        /// <summary>
        /// With unsaved edits, the user is first asked whether to save. Detection runs only if
        /// Changed is false afterwards, so answering No, or a save that leaves the flag set, skips
        /// it. Save is called with a null sender and null event arguments.
        /// </summary>
        private void DetectPatientCluster_Clicked(object sender, EventArgs e)
        {
            if (Changed)
            {
                if (MessageDialog.YesNo((Control)this, SR.EasyFormsView_QuestionSave) == DialogResult.Yes)
                    _Controller.Save(null, null);
            }

            if (!Changed)
            {
                _Controller.DetectPatientCluster();
            }
        }

        /// <summary>
        /// Uses the same save-first check as cluster detection; the notice appears only when no
        /// unsaved edits remain.
        /// </summary>
        private void TargetValuesReached_Clicked(object sender, EventArgs e)
        {
            if (Changed)
            {
                if (MessageDialog.YesNo((Control)this, SR.EasyFormsView_QuestionSave) == DialogResult.Yes)
                    _Controller.Save(null, null);
            }

            if (!Changed)
            {           
                MessageDialog.ShowInformation(SR.EasyFormsView_TargetValuesReached);
            }
        }

        #endregion Private methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
       protected override void Dispose(bool disposing)
        {
            // When disposing managed resources, the components container is disposed before the
            // base class runs.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private System.ComponentModel.IContainer components = null;   
        /// <summary>
        /// Sets font-based autoscaling, turns scrolling off and gives the view a default size of
        /// 745 by 465.
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // EasyFormsView
            // 
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.Name = "EasyFormsView";
            this.Size = new System.Drawing.Size(745, 465);
            this.ResumeLayout(false);
        }   


    }
}
