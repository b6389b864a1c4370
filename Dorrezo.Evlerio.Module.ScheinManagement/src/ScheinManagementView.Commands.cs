#region Using Directives

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

using Generic = System.Collections.Generic;

using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Beo.PatientManagement;

#endregion

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;
    #region ScheinManagementView Class

    [ToolboxItem(false)]
    public partial class ScheinManagementView : SubView
    {
        #region Private Fields

        private ScheinManagementControl _ScheinControl;

        #endregion

        #region Public Properties

        private IUIService _UiService;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        protected IUIService UiService
        {
            get
            {
                // Resolved on first use and then kept for later calls. A missing service throws
                // instead of returning null.
                if (_UiService == null)
                {
                    _UiService = ServiceManager.GetService<IUIService>();
                    if (_UiService == null)
                    {
                        throw new Exception("ui service not found.");
                    }
                }
                return _UiService;
            }
        }

        #endregion

        #region Life Cycle

        /// <summary>
        /// Required for the designer
        /// </summary>
        private ScheinManagementView()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // create tabs and select the active one
            InitializeControl();
        }

        public ScheinManagementView(Patient patient)
            : this()
        {
            // The private constructor has already created _ScheinControl, so it is never null
            // here.
            _ScheinControl.Patient = patient;
        }

        /// <summary>
        /// Initializes the service workspace control.
        /// </summary>
        private void InitializeControl()
        {
            _ScheinControl = new ScheinManagementControl();
            _ScheinControl.Dock = DockStyle.Fill;

            Controls.Add(_ScheinControl);
        }

        #endregion

        /// <summary>
        /// Called when [show UI].
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);

            // This is outside the try. A failure inside the try is only traced, and every later
            // step in the try is skipped.
            UiService.ShowTab("ribbon.patient");

            try
            {
                //the following is the cancel - button functionality implementation


                UIButton cancelButton = UiService.GetButton("ribbon.cancel");
                if (cancelButton != null)
                {
                    // The cancel button is rebound to the close command, which closes this sub
                    // view.
                    cancelButton.LinkedCommand = UiService["scheinmanagement.close"];
                    cancelButton.LinkedCommand.CommandHandler = OnCommandClose;
                    cancelButton.LinkedCommand.Enabled = true;
                }

                //we do not want to save here, if only stuff is opened within the scheinmanagement...
                UIButton saveButton = UiService.GetButton("ribbon.save");
                ApplicationCommand saveCommand = saveButton != null ? saveButton.LinkedCommand : null;
                if (saveCommand != null)
                {
                    saveCommand.Enabled = false;
                }


                //Not necessarily a workaround, but enable a new schein creation...
                ApplicationCommand newScheinButton = UiService.BindCommand("ribbon.edit.new",
                                                                  "CPV.Edit.New",
                                                                  OnCommandNew);
                newScheinButton.Enabled = true;

                //notify the ScheinControl that the cost center selection might change (it will determine by itself)
                _ScheinControl.RegisterCostCenterChangedEvent();
                _ScheinControl.SetDefaultButton(true);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Called when [hide UI].
        /// </summary>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected override void OnHideUI(EventArgs e)
        {
            base.OnHideUI(e);

            // These lookups are outside the try, so a missing UI service throws out of OnHideUI.
            UiService["scheinmanagement.close"].Enabled = false;
            //we cannot just use the UIManager.GetButton.LinkedCommand, since of the changes to the cancel button we need to always search for the correct one ;(
            UiService["CPV.Edit.New"].Enabled = false;

            try
            {
                AppRuntime.GetApplicationCommand("scheinmanagement.close").Visible = true;

                //remove the listener - we need to register when the service is opened and unregister 
                //when the view content is being closed! 
                _ScheinControl.RemoveCostCenterChangedEvent();
                _ScheinControl.SetDefaultButton(false);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
        }


        [ExecuteHandler("scheinmanagement.close")]
        private void OnCommandClose(object sender, CommandEventArgs e)
        {
            // Removes this sub view by its Key from the active child window.
            AppRuntime.LayoutManager.ActiveChildWindow.RemoveSubView(Key);
        }


        private void OnCommandNew(object sender, CommandEventArgs e)
        {
            if (_ScheinControl != null)
            {
                _ScheinControl.CreateNewSchein();
            }
        }

        /// <summary>
        /// called by the ScheinManagementService determines whether it has been loaded a 
        /// schein with the given id. If so, it will be opened in the ScheinControl.
        /// </summary>
        /// <param name="scheinId">the schein to select</param>
        /// <returns>true, if the schein could be opened in the workspace</returns>
        public bool SetSelectedSchein(long scheinId)
        {
            return _ScheinControl.SetSelectedSchein(scheinId);
        }

        /// <summary>
        /// called by the ScheinManagementService, is the schein to be opened in the schein management workspace. 
        /// in fact this branch could be merged into the method above, but is left here for easier access/overview for the interface.
        /// </summary>
        /// <param name="schein">the schein to select</param>
        public void SetSelectedSchein(Schein schein)
        {
            _ScheinControl.SetSelectedSchein(schein);
        }

        #region View Content Initialisation

        /// <summary>
        /// Called when [register handlers].
        /// </summary>
        /// <returns></returns>
        protected sealed override Generic.IDictionary<string, CommandEventHandler> OnRegisterHandlers()
        {
            // The returned dictionary stays empty. The close handler is instead attached directly
            // to the application command.
            var registerList = new Generic.Dictionary<string, CommandEventHandler>(1);

            AppRuntime.GetApplicationCommand("scheinmanagement.close").CommandHandler = OnCommandClose;

            return registerList;
        }

        #endregion
    }

    #endregion
}
