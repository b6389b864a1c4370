/*
 * A button that mirrors a model's text, image, style, colors and tooltip, and follows the model's
 * later changes through OnModelPropertyChanged. A click calls the model's OnClick, refreshes the
 * tooltip from the model, and opens a popup form showing the model's InfoText. The popup opens
 * only when that text is non-empty. Its position is the button's screen origin plus the model's
 * PopUpOffset, and its size is PopUpSize.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Fxr.Common.Extensions;

namespace Dorrezo.Fxr.WinForms
{
    [ToolboxItem(false)]
    internal class InfoProvider : System.Windows.Forms.Button, IWidget
    {
        private Elements.InfoProvider _Model;
        private ToolTip _ToolTip = new ToolTip();

        public Control WidgetInstance => this;

        public void Initialize(INotificationProvider notificationProvider,
            Foundation.Component modelElement)
        {
            _Model = Shared.TryDownCast<Elements.InfoProvider>(modelElement);
            _ToolTip.AutoPopDelay = Shared.TooltipAutoPopDelay;
            _ToolTip.ShowAlways = true;
            _Model.PropertyChanged += OnModelPropertyChanged;
            Shared.Initialize(this, _Model);
            Tooltip = _Model.Tooltip;
            Style = _Model.Style;
            Image = _Model.Image;
            Text = _Model.Text;
            BackColor = _Model.BackColor;
            ForeColor = _Model.ForeColor;
        }

        public void ReleaseResources()
        {
            Shared.ReleaseResouces(this);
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
            // The null check covers calls made after Dispose has released the tooltip.
            if (_ToolTip != null && !string.IsNullOrEmpty(Tooltip))
            {
                _ToolTip.Show(Tooltip, this, Duration);
            }
        }

        public new bool Visible
        {
            get => base.Visible;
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

        protected override void OnClick(EventArgs e)
        {
            _Model.OnClick();
            // The tooltip is re-read because the model's OnClick may change it.
            Tooltip = _Model.Tooltip;
            ShowPopUp();
        }
        
        public System.Drawing.Image Image
        {
            get => _Model.Image;
            set
            {
                // The image is stored on the model and shown centered as the button's background
                // image.
                _Model.Image = value;
                base.BackgroundImage = value;
                BackgroundImageLayout = ImageLayout.Center;
            }
        }

        public Elements.InfoProviderStyle Style
        {
            get => _Model.Style;
            set
            {
                _Model.Style = value;
                // Flat style sets the pressed and hover colors to the model's BackColor, so the
                // button looks the same when pointed at or pressed. Button style changes only
                // FlatStyle.
                switch (value)
                {
                    case Elements.InfoProviderStyle.Button:
                        FlatStyle = FlatStyle.Standard;
                        break;
                    case Elements.InfoProviderStyle.Flat:
                        FlatStyle = FlatStyle.Flat;
                        FlatAppearance.BorderSize = 0;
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
                // Tooltips for all controls on this ToolTip are removed before the new text is
                // set.
                _ToolTip.RemoveAll();
                _ToolTip.SetToolTip(this, value);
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
                if (!Visible)
                {
                    _ToolTip.Hide(this);
                }
            }
            else if (e.PropertyName == "Text")
            {
                Text = _Model.Text;
            }
            else if (e.PropertyName == "Tooltip")
            {
                Tooltip = _Model.Tooltip;
                // A model tooltip change is also shown at once, for 6000 ms.
                ForceShowTooltip(6000);
            }
            else if (e.PropertyName == "Enabled")
            {
                // Enabled is written only when the view and the model disagree.
                if (ModelAndViewEnableDiffer())
                    Enabled = _Model.Enabled;
            }
        }

        private bool ModelAndViewEnableDiffer()
        {
            return Enabled != _Model.Enabled;
        }

        private void ShowPopUp()
        {
            // ShouldShowPopUp returns true for empty InfoText, so the popup opens only when there
            // is text to show. For example, a button at screen (100,200) with offset (10,-5)
            // places the popup at (110,195).
            if (!ShouldShowPopUp())
            {
                using (var popUp = new InfoProviderPopUp())
                {
                    Point controlPosition = PointToScreen(Point.Empty);
                    popUp.Size = _Model.PopUpSize;
                    popUp.Location = new Point(controlPosition.X + _Model.PopUpOffset.X, controlPosition.Y + _Model.PopUpOffset.Y);
                    popUp.StartPosition = FormStartPosition.Manual;
                    popUp.Show(this, _Model.InfoText);
                }
            }
        }

        private bool ShouldShowPopUp()
        {
            return string.IsNullOrEmpty(_Model.InfoText);
        }
    }
}
