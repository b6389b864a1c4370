using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Common.Util;
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Fxr.WinForms
{
    /// <summary>
    /// Represents a Link form element visual component.
    /// </summary>
    [ToolboxItem(false)]
    public class Link : LinkLabel, IWidget
    {
        #region Public Methods

        #region Implementation of IWidget

        /// <summary>
        /// Gets the control that is the associated with this widget.
        /// </summary>
        public Control WidgetInstance
        {
            get { return this; }
        }

        /// <summary>
        /// Initializes a widget for a given model element.
        /// </summary>
        /// <param name="notificationProvider">Provider of visual notifications.</param>
        /// <param name="modelElement">Model element.</param>
        public void Initialize(INotificationProvider notificationProvider, Dorrezo.Fxr.Foundation.Component modelElement)
        {
            // Update local variables.
            _Model = Shared.TryDownCast<Elements.Link>(modelElement);
            _NotificationProvider = notificationProvider;

            // Initialize the tooltip.
            _ToolTip.AutoPopDelay = Shared.TooltipAutoPopDelay;
            _ToolTip.ShowAlways = true;

            // Common (base) initialization.
            Shared.Initialize(this, _Model);

            // Bind Label.
            Shared.AddBinding(this, "Text", _Model, "Text");

            // Initialize specific properties.
            ForeColor = _Model.ForeColor;

            // Runs after the Text binding is added, so the link area and enabled state apply to
            // the text the model set.
            FillLink();
            TabStop = _Model.EnabledLink;

        }

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            // The model is told first, and only then is the link shown as visited.
            _Model.OnLinkClicked();
            LinkVisited = true;

        }

        private void FillLink()
        {
            Tooltip = _Model.Tooltip;
            Visible = _Model.Visible;
            Text = _Model.Text;
            ActiveLinkColor = _Model.ActiveLinkColor;
            BorderStyle = _Model.BorderStyle;
            DisabledLinkColor = _Model.DisabledLinkColor;
            LinkColor = _Model.LinkColor;
            Image = _Model.Image;
            ImageAlign = _Model.ImageAlign;
            // The model layout is turned into text and parsed by name, so every member name it can
            // hold must exist in ImageLayout or the parse throws.
            BackgroundImageLayout = (System.Windows.Forms.ImageLayout)System.Enum.Parse(typeof(System.Windows.Forms.ImageLayout), _Model.BackgroundImageLayout.ToString());
            BackgroundImage = _Model.BackgroundImage;
            VisitedLinkColor = _Model.VisitedLinkColor;
            LinkBehavior = _Model.LinkBehavior;
            LinkArea = _Model.LinkArea;
            LinkVisited = _Model.Visited;
            TextAlign = _Model.TextAlign;

            // Only the first link area follows the model's EnabledLink; an empty Links collection
            // is skipped.
            if (Links.Count > 0)
            {
                Links[0].Enabled = _Model.EnabledLink;
            }
        }

        /// <summary>
        /// Forces child controls to release any resources they may currently
        /// hold while the form is still active.
        /// Ie: This is the last call that will ever be made while this
        /// Widget is in scope.
        /// </summary>
        public void ReleaseResources()
        {
            Shared.ReleaseResouces(this);
            _Model = null;
            _NotificationProvider = null;
        }

        /// <summary>
        /// Forces widget to write any pending in progress changes that it still holds.
        /// This is generally only relevant for controls that do not support change notification
        /// AND which only write to their respectiev visual elements on WidgetInstance Leave.
        /// </summary>
        public void ForceWriteOfPendingChanges()
        {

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
        /// <summary>
        /// Specifies whether the widget should be validated on
        /// focus lost notification.
        /// This is generally ignored unless explicitely checked.
        /// </summary>
        public bool ValidateOnLeave
        {
            get { return _Model.IsNotNull() && _Model.ValidateOnLeave; }
        }

        /// <summary>
        /// Forces the widget to compile it's notifications once.
        /// </summary>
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
        #endregion

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _ToolTip?.Dispose();
            // The tooltip is disposed after the base call and the field is set to null, so Tooltip
            // cannot be used once disposed; ForceShowTooltip checks for null.
            _ToolTip = null;

        }

        #endregion

        #region Private Fields

        private Elements.Link _Model;
        private INotificationProvider _NotificationProvider;
        private ToolTip _ToolTip = new ToolTip();

        #endregion
    }
}
