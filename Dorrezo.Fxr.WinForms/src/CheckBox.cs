namespace Dorrezo.Fxr.WinForms
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using Dorrezo.Common;
    using Dorrezo.Common.Validation;
    using Dorrezo.Fxr.Common.Extensions;
    using Dorrezo.Fxr.Foundation;
    using Dorrezo.Fxr.Elements;

    /// <summary>The check box control is an implementation of <see cref="IWidget">IWidget</see> and
    /// <see cref="CheckBox">CheckBox</see>.</summary>
    [ToolboxItem(false)]
    public class CheckBox : System.Windows.Forms.CheckBox, IWidget
    {
        /// <summary>Backing field for indication of notification status.</summary>
        private bool _HasNotifications;

        /// <summary>This is the model object that represents this widget.</summary>
        private Dorrezo.Fxr.Elements.CheckBox _Model;

        /// <summary>Takes care of and determines how notifications are handled for the widget.</summary>
        private INotificationProvider _NotificationProvider;

        /// <summary>Gets the widget instance.</summary>
        /// <value>Returns this instance as a <see cref="System.Windows.Forms.Control">System.Windows.Forms.Control</see> object.
        /// </value>
        public System.Windows.Forms.Control WidgetInstance
        {
            get { return this; }
        }

        /// <summary>Initializes this control based on the passed in model object parameter.</summary>
        /// <param name="notificationProvider">The notification handler for this widget.</param>
        /// <param name="modelElement">The model element.</param>
        public void Initialize(INotificationProvider notificationProvider, Dorrezo.Fxr.Foundation.Component modelElement)
        {
            // The rest of this method dereferences _Model, so the element passed in must be a
            // check box model.
            _Model = Shared.TryDownCast<Dorrezo.Fxr.Elements.CheckBox>(modelElement);
            _NotificationProvider = notificationProvider;
            // ShowAlways lets the tooltip appear even when the owning form is not the active
            // window.
            _ToolTip.AutoPopDelay = Shared.TooltipAutoPopDelay;
            _ToolTip.ShowAlways = true;
            // The matching unsubscribe is in ReleaseResources; until it runs, the model holds a
            // reference to this control and keeps pushing changes into it.
            _Model.PropertyChanged += OnModelPropertyChanged;
            Shared.Initialize(this, _Model);

            // Bindings //////
            Shared.AddBindingChangingOnPropertyChanged(this, "Checked", _Model, "State");
            // Each value the binding writes goes through the HasNotifications setter, which
            // refreshes the notification display.
            Shared.AddBinding(this, "HasNotifications", _Model, "HasNotifications");
            Text = _Model.Text;
            Tooltip = _Model.Tooltip;
            UseCompatibleTextRendering = true;

            // Other properties //////
            ForeColor = _Model.ForeColor;
        }

        /// <summary>Releases any unmanaged resources this widget is using.</summary>
        public void ReleaseResources()
        {
            Shared.ReleaseResouces(this);
            // ReleaseResources can run before Initialize or a second time, because _Model is set
            // to null below.
            if (_Model != null)
            {
                _Model.PropertyChanged -= OnModelPropertyChanged;
            }

            _Model = null;
            _NotificationProvider = null;
        }

        /// <summary>Forces a write of pending changes by the view control into the model element.</summary>
        /// <remarks>When bindings are not available on component elements across platforms, it will be necessary to have a
        /// way to force a write of any pending changes in the view controls to that in the model element. The way we do that
        /// in .NET is to introduce this method that can then be called by any interested party to force a write.</remarks>
        public void ForceWriteOfPendingChanges()
        {
            // The model is written only when it differs from the view, so a call with nothing
            // pending leaves the model unchanged.
            _Model.ExecuteWithoutChangeNotifications(
                delegate
                {
                    if (_Model.Checked != Checked)
                    {
                        _Model.Checked = Checked;
                    }
                });
        }

        /// <summary>Gets a value indicating whether validation should be performed each time the widget leaves focus.</summary>
        /// <value>Returns a Boolean where true indicates that validation should be performed each time the widget leaves
        /// focus.</value>
        public bool ValidateOnLeave
        {
            // Returns false instead of throwing once ReleaseResources has cleared the model.
            get { return _Model.IsNotNull() && _Model.ValidateOnLeave; }
        }

        /// <summary>Validates the widget.</summary>
        public void Validate()
        {
            if (ValidateOnLeave)
            {
                // The widget is flagged only when the validation result holds errors; warnings
                // alone leave HasNotifications false.
                HasNotifications = _Model.Validate(new ValidationContext()).ContainsErrors;
            }
        }

        /// <summary>Forces the display of the tooltip for a specified number of milliseconds.</summary>
        /// <param name="Duration">The number of milliseconds to display the tooltip for.</param>
        public void ForceShowTooltip(int Duration)
        {
            // Dispose sets _ToolTip to null, so a late call after disposal does nothing.
            if (_ToolTip != null)
            {
                // An empty tooltip is never shown, so no blank balloon appears.
                if (string.IsNullOrEmpty(Tooltip) == false)
                {
                    _ToolTip.Show(Tooltip, this, Duration);
                }
            }
        }

        #region SDK methods overridden

        /// <summary>Gets and sets a value indicating whether the control and all its child controls are displayed.</summary>
        /// <value>Returns a Boolean indicating whether the widget is displayed or hidden.</value>
        public new bool Visible
        {
            get
            {
                return base.Visible;
            }

            set
            {
                base.Visible = value;
                if (value == true)
                {
                    // Brings a widget that becomes visible above overlapping siblings, so it is
                    // not hidden under them.
                    BringToFront();
                }
            }
        }

        /// <summary>Raises the Dispose event, releases the unmanaged resources used by the Component, providing an opportunity
        /// to actually release the managed resources.</summary>
        /// <param name="disposing">Indicates whether we are in a disposing state or not.</param>
        protected override void Dispose(bool disposing)
        {
            // Note: We will call the protected method in the base class and then
            // release the tool tip object...
            base.Dispose(disposing);
            _ToolTip?.Dispose();
            _ToolTip = null;
        }

        /// <summary>Raises the Leave event, which validates the data - if validation is on.</summary>
        /// <param name="e"><see cref="EventArgs">EventArgs</see> that contains data related to this event.</param>
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            Validate();
        }

        /// <summary>Raises the Click event.</summary>
        /// <param name="e">An <see cref="EventArgs">EventArgs</see> object that contains data related to this event.</param>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Repaints after a mouse click so the drawn check mark matches the new state.
            this.Invalidate();
        }

        /// <summary>Raises the KeyPress event.</summary>
        /// <param name="e">A KeyPressEventArgs object that contains data related to this event.</param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // The Return key and the Spacebar toggle the check box,
            // so update the check as if it were clicked.
            if (e.KeyChar == '\r' || e.KeyChar == ' ')
            {
                // Toggle on the key press - Note: Needed as key events occur prior to the check box getting updated.
                if (!this.AutoCheck || e.KeyChar == ' ')
                {
                    this.Checked = !this.Checked;
                }

                // Called directly so the model is updated at once; the write inside is guarded by
                // a difference check, so a second call for the same change writes nothing.
                OnCheckStateChanged(e);
                this.Invalidate();
                this.Refresh();
                // Raises Click for the keyboard toggle, so Click handlers and the repaint in
                // OnClick run just as for a mouse click.
                this.InvokeOnClick(this, e);
            }
        }

        /// <summary>Gets and sets the text to display for the tooltip.</summary>
        /// <value>Returns a string containing the text used to create the tooltip to display on the widget.</value>
        public new string Tooltip
        {
            get
            {
                // The ToolTip returns an empty string when no text is set for this control.
                return _ToolTip.GetToolTip(this);
            }

            set
            {
                // This ToolTip instance is private to the control and holds only this control's
                // entry, so RemoveAll clears just the old text.
                _ToolTip.RemoveAll();
                _ToolTip.SetToolTip(this, value);
            }
        }

        /// <summary>Gets and sets a value indicating whether the check box is enabled or disabled.</summary>
        /// <value>Returns a Boolean where true indicates the check box is enabled and can accept user input.</value>
        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }

            set
            {
                base.Enabled = value;
                if (value == false)
                {
                    base.AutoCheck = true;
                }
            }
        }

        /// <summary>Handles updates to the model element.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">Provides data for the event.</param>
        private void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
            case "Visible":
                this.Visible = _Model.Visible;
                break;
            case "Tooltip":
                this.Tooltip = _Model.Tooltip;
                break;
            case "Enabled":
                // The setter is called only when the values really differ.
                if (this.ModelAndViewEnabledDiffer())
                {
                    this.Enabled = _Model.Enabled;
                }

                break;
            case "State":
                // Setting Checked leads to OnCheckStateChanged, which finds model and view equal
                // and so does not write the value back.
                Checked = _Model.Checked;
                break;
            default:
                break;
            }
        }

        /// <summary>Raises the OnCheckStateChanged event.</summary>
        /// <param name="e">An <see cref="EventArgs">EventArgs</see> that contains the event data.</param>
        protected override void OnCheckStateChanged(EventArgs e)
        {
            // Without this check a change pushed from the model would be written straight back
            // into it.
            if (this.ModelAndViewStateDiffer())
            {
                // Set the state regardless of indeterminate properties.
                _Model.Checked = Checked;
            }

            // The tooltip is read again after each state change, since the model may change its
            // text with the state.
            if (_Model != null)
            {
                Tooltip = _Model.Tooltip;
            }

            this.Invalidate();
            this.Refresh();
        }

        /// <summary>Determines whether the view and the model state differ.</summary>
        /// <returns>Returns true if the Model and the View differ in terms of state.</returns>
        private bool ModelAndViewStateDiffer()
        {
            // With no model attached this is false, so state changes before Initialize or after
            // ReleaseResources never touch a model.
            return _Model != null && _Model.Checked != Checked;
        }
        /// <summary>This is exposed should the user wish to override notifications display methods.</summary>
        /// <value>Returns true if the widget has notification information, false otherwise.</value>
        public bool HasNotifications
        {
            get
            {
                return _HasNotifications;
            }

            set
            {
                _HasNotifications = value;
                // The display is refreshed on every set, even when the value does not change.
                Shared.UpdateNotifications(_NotificationProvider, this, _Model);
            }
        }

        /// <summary>Determines whether the view and the model 'Enabled' property differ.</summary>
        /// <returns>Returns true if the Model and the View differ in terms of their 'Enabled' Property.</returns>
        private bool ModelAndViewEnabledDiffer()
        {
            // Reads _Model without a null check, so it may only be called while a model is
            // attached.
            return Enabled != _Model.Enabled;
        }
        #endregion

        /// <summary>A control that can provide tooltips for a component object.</summary>
        /// <remarks>As a control is mouse-aware, many controls provide tool tips that are displayed when the mouse hovers over
        /// the widget. In cases such as this, creating manageable tool tips can prove difficult. The tool tip in this file
        /// serves to ease the difficulty of this and help you manage the task of tool tips easier.</remarks>
        private System.Windows.Forms.ToolTip _ToolTip = new System.Windows.Forms.ToolTip();
    }
}
