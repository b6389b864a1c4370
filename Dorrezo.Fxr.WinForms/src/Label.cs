/*
 * Shows a model element's display text as a label widget with a tool tip, with no validation and
 * no changes to write back. Initialize casts the model element, subscribes to its property
 * changes, binds Text and HasNotifications, and copies text, tool tip, visibility and colour.
 * After that, State, Visible and Tooltip changes on the model are pushed to the control.
 * ReleaseResources unsubscribes and drops the model and provider references.
 */
namespace Dorrezo.Fxr.WinForms
{
    using System.Windows.Forms;
    using Dorrezo.Fxr.Common.Extensions;
    using Infragistics.Win.Misc;
    using System.ComponentModel;

    [ToolboxItem(false)]
    public class Label : UltraLabel, IWidget
    {
        public Label()
        {
            // With mnemonics off, an ampersand in the model text shows as written instead of
            // marking an access key.
            UseMnemonic = false;
        }

        private Elements.Label _Model;

        private INotificationProvider _NotificationProvider;
        private bool _HasNotifications;

        private ToolTip _ToolTip = new ToolTip();

        #region IWidget Implementation
        public Control WidgetInstance
        {
            get { return this; }
        }

        public void Initialize(INotificationProvider notificationProvider, Dorrezo.Fxr.Foundation.Component modelElement)
        {
            _Model = Shared.TryDownCast<Elements.Label>(modelElement);

            _NotificationProvider = notificationProvider;
            _Model.PropertyChanged += OnModelPropertyChanged;

            _ToolTip.AutoPopDelay = Shared.TooltipAutoPopDelay;
            // ShowAlways lets the tip appear even when the owning form is not active.
            _ToolTip.ShowAlways = true;

            Shared.Initialize(this, _Model);
            // Text is bound to DisplayText, and the State handler below also sets it from DisplayText.
            Shared.AddBinding(this, "Text", _Model, "DisplayText");
            Shared.AddBinding(this, "HasNotifications", _Model, "HasNotifications");

            Text = _Model.DisplayText;
            Tooltip = _Model.Tooltip;
            Visible = _Model.Visible;
            ForeColor = _Model.ForeColor;

            // TabStop false keeps keyboard focus from landing on the label.
            TabStop = false;
        }

        public void ReleaseResources()
        {
            Shared.ReleaseResouces(this);

            // The unsubscribe is skipped when no model is set, such as before Initialize.
            if (_Model != null)
                _Model.PropertyChanged -= OnModelPropertyChanged;
            _Model = null;
            _NotificationProvider = null;
        }

        /// <summary>
        /// Text only flows from the model to the label, so there is nothing to write back.
        /// </summary>
        public void ForceWriteOfPendingChanges()
        {
            
        }

        public bool ValidateOnLeave
        {
            get { return _Model.IsNotNull() && _Model.ValidateOnLeave; }
        }

        public void Validate()
        {
            
        }

        public void ForceShowTooltip(int Duration)
        {
            // Duration is passed to ToolTip.Show in milliseconds; nothing is shown without tip
            // text.
            if (_ToolTip != null && !string.IsNullOrEmpty(Tooltip))
            {
                _ToolTip.Show(Tooltip, this, Duration);
            }
        }

        public bool Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;
                if(value)
                {
                    this.BringToFront();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (_ToolTip != null)
                _ToolTip.Dispose();
            _ToolTip = null; // to prevent double dispose
        }

        public string Tooltip
        {
            get { return _ToolTip.GetToolTip(this); }
            set
            {
                // RemoveAll clears every tip on this ToolTip component before the new text is set;
                // the component serves only this control.
                _ToolTip.RemoveAll();
                _ToolTip.SetToolTip(this, value);
            }
        }

        public bool HasNotifications
        {
            get { return _HasNotifications; }
            set
            {
                _HasNotifications = value;
                Shared.UpdateNotifications(_NotificationProvider, this, _Model);
            }
        }
        #endregion

        private void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "State")
            {
                Text = _Model.DisplayText;
            }
            else if (e.PropertyName == "Visible")
            {
                // The flag is copied from the model.
                Visible = _Model.Visible;
            }
            else if (e.PropertyName == "Tooltip")
            {
                Tooltip = _Model.Tooltip;
            }
        }
    }
}
