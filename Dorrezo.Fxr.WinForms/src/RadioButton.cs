namespace Dorrezo.Fxr.WinForms
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using Dorrezo.Common.Validation;
    using Dorrezo.Fxr.Common.Extensions;

    /// <summary>The radio button widget. Its model's group (not the parent control) decides which
    /// buttons exclude each other, so a click only checks the model and the binding shows the
    /// states the group sets.</summary>
    [ToolboxItem(false)]
    public class RadioButton : System.Windows.Forms.RadioButton, IWidget
    {
        private Dorrezo.Fxr.Elements.RadioButton _Model;
        private INotificationProvider _NotificationProvider;
        private bool _HasNotifications;
        private ToolTip _ToolTip = new ToolTip();

        public RadioButton()
        {
            AutoCheck = false;
        }

        public Control WidgetInstance => this;

        public void Initialize(INotificationProvider notificationProvider, Dorrezo.Fxr.Foundation.Component modelElement)
        {
            _Model = Shared.TryDownCast<Dorrezo.Fxr.Elements.RadioButton>(modelElement);
            _NotificationProvider = notificationProvider;
            _ToolTip.AutoPopDelay = Shared.TooltipAutoPopDelay;
            _ToolTip.ShowAlways = true;
            _Model.PropertyChanged += OnModelPropertyChanged;
            Shared.Initialize(this, _Model);

            Shared.AddBindingChangingOnPropertyChanged(this, "Checked", _Model, "State");
            Shared.AddBinding(this, "HasNotifications", _Model, "HasNotifications");
            Text = _Model.Text;
            Tooltip = _Model.Tooltip;
            UseCompatibleTextRendering = true;
        }

        public void ReleaseResources()
        {
            Shared.ReleaseResouces(this);
            if (_Model != null)
                _Model.PropertyChanged -= OnModelPropertyChanged;
            _Model = null;
            _NotificationProvider = null;
        }

        public void ForceWriteOfPendingChanges()
        {
            // A click is written at once; nothing is pending.
        }

        public bool ValidateOnLeave => _Model.IsNotNull() && _Model.ValidateOnLeave;

        public void Validate()
        {
            if (ValidateOnLeave)
                HasNotifications = _Model.Validate(new ValidationContext()).ContainsErrors;
        }

        public void ForceShowTooltip(int duration)
        {
            if (_ToolTip != null && !string.IsNullOrEmpty(Tooltip))
                _ToolTip.Show(Tooltip, this, duration);
        }

        public string Tooltip
        {
            get { return _ToolTip.GetToolTip(this); }
            set { _ToolTip.RemoveAll(); _ToolTip.SetToolTip(this, value); }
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

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (_Model != null && _Model.Enabled && !_Model.Checked)
                _Model.Checked = true;
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            Validate();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing && _ToolTip != null)
            {
                _ToolTip.Dispose();
                _ToolTip = null;
            }
        }

        private void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Visible":
                    Visible = _Model.Visible;
                    break;
                case "Tooltip":
                    Tooltip = _Model.Tooltip;
                    break;
            }
        }
    }
}
