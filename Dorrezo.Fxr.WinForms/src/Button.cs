/*
 * Shows a WinForms button bound to an Elements.Button model. Initialize casts the model,
 * subscribes to its PropertyChanged and copies the model's tooltip, style, image, text, alignment
 * and colors onto the control. After that, model changes to Visible, Text, Tooltip and Enabled are
 * mirrored by OnModelPropertyChanged, and clicks are forwarded to the model. ReleaseResources
 * detaches from the model, while Dispose frees the tooltip.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Fxr.Common.Extensions;

namespace Dorrezo.Fxr.WinForms
{
    [ToolboxItem(false)]
    internal class Button : System.Windows.Forms.Button, IWidget
    {
        private Elements.Button _Model;
        private ToolTip _ToolTip = new ToolTip();

        public Control WidgetInstance => this;

        public void Initialize(INotificationProvider notificationProvider,
            Foundation.Component modelElement)
        {
            // The delay and ShowAlways are set on the tooltip before the Tooltip property assigns
            // any text to it.
            _Model = Shared.TryDownCast<Elements.Button>(modelElement);
            _ToolTip.AutoPopDelay = Shared.TooltipAutoPopDelay;
            _ToolTip.ShowAlways = true;
            _Model.PropertyChanged += OnModelPropertyChanged;
            Shared.Initialize(this, _Model);
            Tooltip = _Model.Tooltip;
            Style = _Model.Style;
            Image = _Model.Image;
            ImageAlign = _Model.ImageAlign;
            Text = _Model.Text;
            TextAlign = _Model.TextAlign;
            BackColor = _Model.BackColor;
            ForeColor = _Model.ForeColor;
            BringToFront();
        }

        public void ReleaseResources()
        {
            Shared.ReleaseResouces(this);
            // Unsubscribing and nulling the model makes later clicks skip the model and makes
            // ValidateOnLeave return false.
            _Model.PropertyChanged -= OnModelPropertyChanged;
            _Model = null;
        }

        public void ForceWriteOfPendingChanges()
        {
        }

        public bool ValidateOnLeave => _Model.IsNotNull() && _Model.ValidateOnLeave;

        public void Validate()
        {
        }

        public void ForceShowTooltip(int Duration)
        {
            if (_ToolTip != null && !string.IsNullOrEmpty(Tooltip))
            {
                _ToolTip.Show(Tooltip, this, Duration);
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _ToolTip?.Dispose();
            _ToolTip = null;
        }

        protected override void OnClick(EventArgs e)
        {
            if (_Model != null)
            {
                _Model.OnClick();
                // The tooltip is read again because the model's click handling may change it; the
                // null check covers the model being released during that call.
                Tooltip = _Model != null ? _Model.Tooltip : string.Empty;
            }
            base.OnClick(e);
        }
        
        public System.Windows.Forms.FlatStyle Style
        {
            get => _Model.Style;
            set
            {
                // Only Standard and Flat are handled; any other value leaves FlatStyle unchanged.
                switch (value)
                {
                    case System.Windows.Forms.FlatStyle.Standard:
                        FlatStyle = FlatStyle.Standard;
                        break;
                    case System.Windows.Forms.FlatStyle.Flat:
                        FlatStyle = FlatStyle.Flat;
                        // Using the back color for both states keeps a flat button's background
                        // the same when it is hovered or pressed.
                        FlatAppearance.MouseDownBackColor = _Model.BackColor;
                        FlatAppearance.MouseOverBackColor = _Model.BackColor;
                        break;
                }
            }
        }

        public string Tooltip
        {
            get => _ToolTip.GetToolTip(this);
            set
            {
                if (_ToolTip != null)
                {
                    // RemoveAll clears every control's text on this ToolTip, so it holds at most
                    // this button's text.
                    _ToolTip.RemoveAll();
                    _ToolTip.SetToolTip(this, value);
                }
            }
        }

        public new bool Visible
        {
            get => base.Visible;
            set
            {
                base.Visible = value;
                // Making the button visible also raises it above its siblings in z-order.
                if (value)
                {
                    BringToFront();
                }
            }
        }

        public new bool Enabled
        {
            get => base.Enabled;
            set => base.Enabled = value;
        }

        private void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Visible")
            {
                Visible = _Model.Visible;
            }
            else if (e.PropertyName == "Text")
            {
                Text = _Model.Text;
            }
            else if (e.PropertyName == "Tooltip")
            {
                Tooltip = _Model.Tooltip;
            }
            else if (e.PropertyName == "Enabled")
            {
                // Enabled is assigned only when the model's value differs from the control's
                // current value.
                if (ModelAndViewEnableDiffer())
                    Enabled = _Model.Enabled;
            }
        }

        private bool ModelAndViewEnableDiffer()
        {
            return Enabled != _Model.Enabled;
        }
    }
}
