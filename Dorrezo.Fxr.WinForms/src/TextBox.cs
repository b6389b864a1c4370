namespace Dorrezo.Fxr.WinForms
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using Dorrezo.Common.Validation;
    using Dorrezo.Fxr.Common.Extensions;

    /// <summary>The text box control is an implementation of <see cref="IWidget">IWidget</see> for the
    /// <see cref="Dorrezo.Fxr.Elements.TextBox">TextBox</see> element.</summary>
    [ToolboxItem(false)]
    public class TextBox : System.Windows.Forms.TextBox, IWidget
    {
        private Dorrezo.Fxr.Elements.TextBox _Model;

        private INotificationProvider _NotificationProvider;
        private bool _HasNotifications;

        private ToolTip _ToolTip = new ToolTip();

        public Control WidgetInstance
        {
            get { return this; }
        }

        public void Initialize(INotificationProvider notificationProvider, Dorrezo.Fxr.Foundation.Component modelElement)
        {
            _Model = Shared.TryDownCast<Dorrezo.Fxr.Elements.TextBox>(modelElement);
            _NotificationProvider = notificationProvider;
            _ToolTip.AutoPopDelay = Shared.TooltipAutoPopDelay;
            _ToolTip.ShowAlways = true;
            _Model.PropertyChanged += OnModelPropertyChanged;

            // Multiline is set before the size, so a single-line box keeps the part's height.
            Multiline = _Model.IsMultiline;
            Shared.Initialize(this, _Model);

            // Bindings //////
            Shared.AddBindingChangingOnPropertyChanged(this, "Text", _Model, "State");
            Shared.AddBinding(this, "HasNotifications", _Model, "HasNotifications");
            Text = _Model.Text;
            Tooltip = _Model.Tooltip;

            // Other properties //////
            BorderStyle = _Model.HasBorder ? BorderStyle.Fixed3D : BorderStyle.None;
            MaxLength = _Model.MaxChars > 0 ? _Model.MaxChars : MaxLength;
            ScrollBars = _Model.ScrollBar ? ScrollBars.Vertical : ScrollBars.None;
            ReadOnly = !_Model.Editable;
        }

        public void ReleaseResources()
        {
            Shared.ReleaseResouces(this);
            if (_Model != null)
            {
                _Model.PropertyChanged -= OnModelPropertyChanged;
            }

            _Model = null;
            _NotificationProvider = null;
        }

        public void ForceWriteOfPendingChanges()
        {
            _Model.ExecuteWithoutChangeNotifications(
                delegate
                {
                    if (_Model.Text != Text)
                    {
                        _Model.Text = Text;
                    }
                });
        }

        public bool ValidateOnLeave
        {
            get { return _Model.IsNotNull() && _Model.ValidateOnLeave; }
        }

        public void Validate()
        {
            if (ValidateOnLeave)
            {
                HasNotifications = _Model.Validate(new ValidationContext()).ContainsErrors;
            }
        }

        public void ForceShowTooltip(int Duration)
        {
            if (_ToolTip != null && !string.IsNullOrEmpty(Tooltip))
            {
                _ToolTip.Show(Tooltip, this, Duration);
            }
        }

        public new bool Visible
        {
            get { return base.Visible; }
            set
            {
                base.Visible = value;
                if (value)
                {
                    BringToFront();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _ToolTip?.Dispose();
            _ToolTip = null;
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            Validate();
        }

        public string Tooltip
        {
            get { return _ToolTip.GetToolTip(this); }
            set
            {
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
            case "Editable":
                ReadOnly = !_Model.Editable;
                break;
            case "State":
                // Text is written only when it differs, so the binding does not write it back.
                if (Text != (_Model.Text ?? string.Empty))
                {
                    Text = _Model.Text;
                }

                break;
            }
        }
    }
}
