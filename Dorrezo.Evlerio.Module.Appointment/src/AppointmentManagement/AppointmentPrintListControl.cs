/*
 * Edits the appointment print list settings: header, prelude and footer texts, a long or short
 * date format, and flags for calendar name, appointment type, only the start time, remark and
 * landscape layout. These are kept in a property container keyed by the selected cost center ID
 * and a workstation path under /UserManagement/AppointmentPrintList/. ShowControl loads them into
 * the controls, OnSave_Click validates and writes them back, and IsEdited compares the controls
 * with the stored values. Keystrokes and check changes raise ControlHasChanged, and a cost center
 * change reloads the values for the new cost center, replacing whatever was on screen.
 */
namespace Dorrezo.Evlerio.Module.Appointment.AppointmentManagement
{
    using System;
    using System.Windows.Forms;
    using Dorrezo.Evlerio.Client;
    using Dorrezo.Evlerio.Client.Services;
    using Dorrezo.Evlerio.Client.UI;
    using Dorrezo.Evlerio.Services.PropertyService.Common;
    using Dorrezo.Evlerio.Beo;
    using SR = Dorrezo.Evlerio.Module.Appointment.Library.SR;

    public partial class AppointmentPrintListControl : UserControl
    {
        #region Class Attributes

        /// <summary>
        /// The UserManagement Service.
        /// </summary>
        private IUserManagementService _UmService = ServiceManager.GetService<IUserManagementService>();

        /// <summary>
        /// Created in the constructor and not used by any of the methods shown here.
        /// </summary>
        private AppointmentService _AppService = null;
        private IUIService _UIService = null;

        #endregion

        #region Class Interfaces And Methods

        /// <summary>
        /// Constructor
        /// </summary>
        public AppointmentPrintListControl()
            : base()
        {
            this._AppService = new AppointmentService();

            this._UIService = ServiceManager.GetService<IUIService>();

            InitializeComponent();

            if (this._UmService != null)
            {
                // Removing the handler before adding it ensures that only one subscription to the
                // user management service exists.
                this._UmService.CostCenterSelectionChanged -= new EventHandler(this.UMServiceCostCenterSelectionChanged);
                this._UmService.CostCenterSelectionChanged += new EventHandler(this.UMServiceCostCenterSelectionChanged);
            }
        }

        #region Clean up any resources being used.

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The handler is removed whether or not disposing is true, so a disposed control stops
            // reacting to cost center changes.
            if (this._UmService != null)
            {
                this._UmService.CostCenterSelectionChanged -= new EventHandler(this.UMServiceCostCenterSelectionChanged);
            }

            base.Dispose(disposing);
        }
        #endregion

        #region IsEdited
        /// <summary>
        /// True only when the controls differ from the stored values; the store is read on each
        /// call.
        /// </summary>
        public bool IsEdited
        {
            get
            {
                // If all three texts are blank after trimming and every checkbox is clear, the
                // result is false without reading the store; rbDateLong is not part of this
                // pre-check.
                if (!String.IsNullOrEmpty(tbHeader.Text.Trim()) ||
                    !String.IsNullOrEmpty(tbPrelude.Text.Trim()) ||
                    !String.IsNullOrEmpty(tbFooter.Text.Trim()) ||
                    this.cbAppointmentType.Checked ||
                    this.cbOnlyStartTime.Checked ||
                    this.cbCalName.Checked ||
                    this.cbRemark.Checked ||
                    this.cbLandScape.Checked)
                {
                    IPropertyContainer iPC = Dorrezo.Evlerio.Client.AppRuntime.PropertyService.GetPropertyContainer(
                        this._UmService.GetSelectedCostCenter().ID,
                        UncPathHelper.BuildDbsWorkstationUncPath(@"/UserManagement/AppointmentPrintList/"),
                        false);

                    // Texts are compared after trimming on both sides: a header typed as "Title "
                    // against a stored "Title" counts as unchanged.
                    if (this.tbHeader.Text.Trim() != iPC.GetString("Header", String.Empty).Trim() ||
                        this.tbPrelude.Text.Trim() != iPC.GetString("Prelude", String.Empty).Trim() ||
                        this.tbFooter.Text.Trim() != iPC.GetString("Footer", String.Empty).Trim() ||
                        this.rbDateLong.Checked != iPC.GetBoolean("DateLong", false) ||
                        this.cbAppointmentType.Checked != iPC.GetBoolean("AppType", false) ||
                        this.cbOnlyStartTime.Checked != iPC.GetBoolean("OnlyStartTime", false) ||
                        this.cbCalName.Checked != iPC.GetBoolean("CalName", false) ||
                        this.cbRemark.Checked != iPC.GetBoolean("Remark", false) ||
                        this.cbLandScape.Checked != iPC.GetBoolean("LandScape", false))
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        #endregion

        #region OnCancel
        internal void OnCancel_Click()
        {
            this.ShowEditButtons(true);
        }
        #endregion

        #region OnSave
        /// <summary>
        /// Returns false, leaving the store untouched, when validation fails; otherwise saves all
        /// nine values and returns true.
        /// </summary>
        internal bool OnSave_Click()
        {
            if (this.ValidateFields() == false)
            {
                return false;
            }

            IPropertyContainer iPC = Dorrezo.Evlerio.Client.AppRuntime.PropertyService.GetPropertyContainer(
                this._UmService.GetSelectedCostCenter().ID,
                UncPathHelper.BuildDbsWorkstationUncPath(@"/UserManagement/AppointmentPrintList/"),
                false);

            // The texts are stored as typed, without trimming, while IsEdited compares trimmed
            // values.
            iPC.SetProperty("Header", this.tbHeader.Text);
            iPC.SetProperty("Prelude", this.tbPrelude.Text);
            iPC.SetProperty("Footer", this.tbFooter.Text);
            iPC.SetBoolean("DateLong", this.rbDateLong.Checked);
            iPC.SetBoolean("CalName", this.cbCalName.Checked);
            iPC.SetBoolean("AppType", this.cbAppointmentType.Checked);
            iPC.SetBoolean("OnlyStartTime", this.cbOnlyStartTime.Checked);
            iPC.SetBoolean("Remark", this.cbRemark.Checked);
            iPC.SetBoolean("LandScape", this.cbLandScape.Checked);
            // The container's values are sent to the property service only by this call; the Set
            // calls above only fill the container.
            Dorrezo.Evlerio.Client.AppRuntime.PropertyService.SaveProperties(iPC);

            this.ShowEditButtons(true);

            return true;
        }
        #endregion

        #region ShowControl
        /// <summary>
        /// Loads the stored settings for the currently selected cost center, with empty text and
        /// false as defaults for missing keys.
        /// </summary>
        internal void ShowControl()
        {
            IPropertyContainer iPC = Dorrezo.Evlerio.Client.AppRuntime.PropertyService.GetPropertyContainer(this._UmService.GetSelectedCostCenter().ID,
                                                                                                      UncPathHelper.BuildDbsWorkstationUncPath(@"/UserManagement/AppointmentPrintList/"),
                                                                                                      false);

            this.tbHeader.Text = iPC.GetString("Header", String.Empty);
            this.tbPrelude.Text = iPC.GetString("Prelude", String.Empty);
            this.tbFooter.Text = iPC.GetString("Footer", String.Empty);
            // Setting Checked here raises CheckedChanged for each value that changes, so loading
            // can raise ControlHasChanged; setting Text raises TextChanged and recolours the
            // labels, but not KeyPress.
            this.rbDateLong.Checked = iPC.GetBoolean("DateLong", false);
            // Clearing one radio button in code does not check its sibling, so the short option is
            // set explicitly to keep exactly one date format selected.
            this.rbDateShort.Checked = !this.rbDateLong.Checked;
            this.cbCalName.Checked = iPC.GetBoolean("CalName", false);
            this.cbAppointmentType.Checked = iPC.GetBoolean("AppType", false);
            this.cbOnlyStartTime.Checked = iPC.GetBoolean("OnlyStartTime", false);
            this.cbRemark.Checked = iPC.GetBoolean("Remark", false);
            this.cbLandScape.Checked = iPC.GetBoolean("LandScape", false);
        }
        #endregion

        #region ClearFields
        private void ClearFields()
        {
            this.tbHeader.Text = String.Empty;
            this.tbPrelude.Text = String.Empty;
            this.tbFooter.Text = String.Empty;
            this.rbDateShort.Checked = true;
            this.cbAppointmentType.Checked = false;
            this.cbOnlyStartTime.Checked = false;
            this.cbCalName.Checked = false;
            this.cbRemark.Checked = false;
            this.cbLandScape.Checked = false;
        }
        #endregion

        #region ShowEditButtons
        /// <summary>
        /// Disables the New and Delete commands of the appointment management UI through the UI
        /// service.
        /// </summary>
        private void ShowEditButtons(bool visible)
        {
            this._UIService["Appointment.Management.New"].Enabled = false;
            this._UIService["Appointment.Management.Delete"].Enabled = false;
        }
        #endregion

        #region ValidateFields
        /// <summary>
        /// Requires all three texts to be non-empty; a field holding only spaces passes, because no
        /// trimming is done here.
        /// </summary>
        private bool ValidateFields()
        {
            if (String.IsNullOrEmpty(this.tbHeader.Text) ||
                String.IsNullOrEmpty(this.tbPrelude.Text) ||
                String.IsNullOrEmpty(this.tbFooter.Text))
            {
                MessageDialog.ShowError(AppRuntime.MainWindow,
                                        SR.AppointmentPrintList_MandatoryFieldError);

                // Focus goes to the first empty field in the order header, prelude, footer; for
                // example, with only prelude and footer empty, the prelude box gets focus.
                if (String.IsNullOrEmpty(this.tbHeader.Text))
                {
                    this.tbHeader.Focus();
                }
                else
                {
                    if (String.IsNullOrEmpty(this.tbPrelude.Text))
                    {
                        this.tbPrelude.Focus();
                    }
                    else
                    {
                        this.tbFooter.Focus();
                    }
                }

                return false;
            }
            return true;
        }
        #endregion

        #region ControlHasChanged
        /// <summary>
        /// Raised on any keystroke in the three text boxes and on every checked-state change, so it
        /// signals possible edits, not confirmed differences.
        /// </summary>
        public event EventHandler ControlHasChanged;

        /// <summary>
        /// Raises the ControlHasChanged event.
        /// </summary>
        /// <param name="e">Event args</param>
        public void OnControlHasChanged(System.EventArgs e)
        {
            if (ControlHasChanged != null)
            {
                ControlHasChanged(this, e);
            }
        }
        #endregion

        #endregion

        #region Control Event Handlers

        #region tbHeader_TextChanged
        private void tbHeader_TextChanged(object sender, EventArgs e)
        {
            // The label turns red when the box is empty and black otherwise, matching the red
            // colour the labels start with; whitespace counts as text.
            if (this.tbHeader.Text == String.Empty)
            {
                lHeader.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                lHeader.ForeColor = System.Drawing.Color.Black;
            }
        }
        #endregion

        #region tbPrelude_TextChanged
        private void tbPrelude_TextChanged(object sender, EventArgs e)
        {
            if (this.tbPrelude.Text == String.Empty)
            {
                lPrelude.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                lPrelude.ForeColor = System.Drawing.Color.Black;
            }
        }
        #endregion

        #region tbFooter_TextChanged
        private void tbFooter_TextChanged(object sender, EventArgs e)
        {
            if (this.tbFooter.Text == String.Empty)
            {
                lFooter.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                lFooter.ForeColor = System.Drawing.Color.Black;
            }
        }
        #endregion

        #region _Controls_KeyPress
        private void _Controls_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Passes null as the event args, unlike Control_CheckedChanged, which forwards its own
            // args.
            OnControlHasChanged(null);
        }
        #endregion

        #region Control_CheckedChanged
        /// <summary>
        /// Switching between the two date radio buttons raises CheckedChanged on both, so the event
        /// is raised twice for one switch.
        /// </summary>
        private void Control_CheckedChanged(object sender, EventArgs e)
        {
            if (ControlHasChanged != null)
            {
                ControlHasChanged(this, e);
            }
        }
        #endregion

        #region UMServiceCostCenterSelectionChanged
        private void UMServiceCostCenterSelectionChanged(object sender, EventArgs e)
        {
            // Reloads from the newly selected cost center, replacing any unsaved edits in the
            // controls.
            this.ShowControl();
        }
        #endregion

        #endregion
    }
}
