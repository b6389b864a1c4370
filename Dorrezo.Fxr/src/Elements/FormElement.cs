using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Dorrezo.Common;
using Dorrezo.Common.Validation;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Foundation.DataShare;
using Dorrezo.Fxr.Interception;
using Component = Dorrezo.Fxr.Foundation.Component;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// The base of every element on a part of a form: layout (screen and print), colours, font, the
    /// enabled/visible flags, the binding key, the verifier with the element's notifications, and
    /// the reading and writing of its state to a data context. Layout properties may only be set
    /// between BeginInit and EndInit, but for the screen and print place and size, which the
    /// medication selectors' manager shares out among its selectors when printing.
    /// </summary>
    public abstract class FormElement : Component, IBindable, IValidateable, IPrintable, ISupportInitialize, INotifyPropertyChanged
    {
        private const string _EnabledPropertyName = "Enabled";
        private const string _VisiblePropertyName = "Visible";
        private const string _TooltipPropertyName = "Tooltip";
        private const string _NotificationsPropertyName = "Notifications";

        private bool _IsInitializing;
        private Size _Size;
        private Point _Location;
        private Color _BackColor = Color.White;
        private Color _ForeColor = Color.Black;
        private int _TabIndex;
        private string _BindingKey = string.Empty;
        private Font _Font;
        private bool _CustomizedPrinting;
        private Point _PrintLocation;
        private Point _PrintLocationBFB;
        private Size _PrintSize = new Size(1, 1);
        private Size _PrintSizeBFB = new Size(1, 1);
        private bool _Enabled = true;
        private bool _Visible = true;
        private string _Tooltip = string.Empty;
        private bool _PrintIt = true;
        private bool _ValidateOnLeave;
        private IFDVerifier _Verifier;
        private NotificationCollection _Notifications = new NotificationCollection();

        protected FormElement(string id)
            : base(id)
        {
        }

        /// <summary>
        /// Raised when a property that a view shows has changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #region Layout

        /// <summary>The element's name in its form: its id.</summary>
        public string Name => Id;

        /// <summary>The element's value as text: a stateful element's state, empty for any other.</summary>
        public string Text => StateText;

        /// <summary>The state as text; see <see cref="Text"/>.</summary>
        protected virtual string StateText => string.Empty;

        public Size Size
        {
            get { return _Size; }
            set { _Size = value; }
        }

        public Point Location
        {
            get { return _Location; }
            set { _Location = value; }
        }

        public Color BackColor
        {
            get { return _BackColor; }
            set { ThrowExeptionOnInvalidPropertyModification(); _BackColor = value; }
        }

        public Color ForeColor
        {
            get { return _ForeColor; }
            set { ThrowExeptionOnInvalidPropertyModification(); _ForeColor = value; }
        }

        public int TabIndex
        {
            get { return _TabIndex; }
            set { ThrowExeptionOnInvalidPropertyModification(); _TabIndex = value; }
        }

        public Font Font
        {
            get { return _Font; }
            set { ThrowExeptionOnInvalidPropertyModification(); _Font = value; }
        }

        public bool CustomizedPrinting
        {
            get { return _CustomizedPrinting; }
            set { ThrowExeptionOnInvalidPropertyModification(); _CustomizedPrinting = value; }
        }

        public Point PrintLocation
        {
            get { return _PrintLocation; }
            set { _PrintLocation = value; }
        }

        public Point PrintLocationBFB
        {
            get { return _PrintLocationBFB; }
            set { ThrowExeptionOnInvalidPropertyModification(); _PrintLocationBFB = value; }
        }

        public Size PrintSize
        {
            get { return _PrintSize; }
            set { _PrintSize = value; }
        }

        public Size PrintSizeBFB
        {
            get { return _PrintSizeBFB; }
            set { ThrowExeptionOnInvalidPropertyModification(); _PrintSizeBFB = value; }
        }

        public bool ValidateOnLeave
        {
            get { return _ValidateOnLeave; }
            set { ThrowExeptionOnInvalidPropertyModification(); _ValidateOnLeave = value; }
        }

        #endregion

        #region Runtime state

        public bool Enabled
        {
            get { return _Enabled; }
            set
            {
                if (_Enabled != value)
                {
                    _Enabled = value;
                    OnPropertyChanged(EnabledPropertyName);
                }
            }
        }

        public bool Visible
        {
            get { return _Visible; }
            set
            {
                if (_Visible != value)
                {
                    _Visible = value;
                    OnPropertyChanged(_VisiblePropertyName);
                }
            }
        }

        public string Tooltip
        {
            get { return _Tooltip; }
            set
            {
                if (!string.Equals(_Tooltip, value, StringComparison.Ordinal))
                {
                    _Tooltip = value;
                    OnPropertyChanged(_TooltipPropertyName);
                }
            }
        }

        public bool PrintIt
        {
            get { return _PrintIt; }
            set { _PrintIt = value; }
        }

        /// <summary>
        /// Gets the document the element belongs to; set once the document is built.
        /// </summary>
        public Document Document { get; internal set; }

        /// <summary>
        /// Gets or sets the data share context the element's state is written to.
        /// </summary>
        public DataShareContext DataShareContext { get; set; }

        protected bool CanWriteStateToDataShareContext => DataShareContext != null;

        protected string EnabledPropertyName => _EnabledPropertyName;

        public bool IsInitializing => _IsInitializing;

        #endregion

        #region ISupportInitialize

        public virtual void BeginInit()
        {
            _IsInitializing = true;
        }

        public virtual void EndInit()
        {
            _IsInitializing = false;
            OnEndInit();
        }

        protected virtual void OnEndInit()
        {
        }

        protected void ThrowExeptionOnInvalidPropertyModification()
        {
            if (!_IsInitializing)
                throw new InvalidOperationException(SR.InvalidPropertyModification);
        }

        #endregion

        #region IBindable

        public virtual string BindingKey
        {
            get { return _BindingKey; }
            internal set { _BindingKey = value; }
        }

        public bool HasBinding => !string.IsNullOrEmpty(BindingKey);

        public virtual void Apply<T>(T value)
        {
            // do nothing
        }

        #endregion

        #region IValidateable

        public bool HasVerifier => _Verifier != null;

        public IFDVerifier Verifier
        {
            get { return _Verifier; }
            internal set { _Verifier = value; }
        }

        public virtual bool CanApplyVerifier(IFDVerifier verifier)
        {
            Guard.ArgumentNotNull(verifier, nameof(verifier));
            // A verifier names the element it checks by its id.
            return string.Equals(verifier.Id, Id, StringComparison.Ordinal);
        }

        public virtual void ApplyVerifier(IFDVerifier verifier)
        {
            Guard.ArgumentNotNull(verifier, nameof(verifier));
            if (CanApplyVerifier(verifier))
                _Verifier = verifier;
        }

        public void ReleaseVerifier()
        {
            _Verifier = null;
        }

        public void ActivateVerifier()
        {
            if (HasVerifier)
                _Verifier.Activate();
        }

        public void DeactivateVerifier()
        {
            if (HasVerifier)
                _Verifier.Deactivate();
        }

        public virtual NotificationCollection Validate(ValidationContext context)
        {
            return new NotificationCollection();
        }

        #endregion

        #region Notifications

        public bool HasNotifications => _Notifications.ContainsNotifications;

        public IList<Notification> Errors => _Notifications.Errors;

        public IList<Notification> Warnings => _Notifications.Warnings;

        public IList<Notification> Informations => _Notifications.Informations;

        public void AddError(Notification notification)
        {
            _Notifications.AddError(notification);
            OnPropertyChanged(_NotificationsPropertyName);
        }

        public void AddWarning(Notification notification)
        {
            _Notifications.AddWarning(notification);
            OnPropertyChanged(_NotificationsPropertyName);
        }

        public void AddInformation(Notification notification)
        {
            _Notifications.AddInformation(notification);
            OnPropertyChanged(_NotificationsPropertyName);
        }

        public void AddErrors(IEnumerable<Notification> notifications)
        {
            if (notifications == null)
                return;
            foreach (var notification in notifications)
                _Notifications.AddError(notification);
            OnPropertyChanged(_NotificationsPropertyName);
        }

        public void ClearAllNotifications()
        {
            if (_Notifications.ContainsNotifications)
            {
                _Notifications = new NotificationCollection();
                OnPropertyChanged(_NotificationsPropertyName);
            }
        }

        #endregion

        #region State

        public void ReadState(DataContext ctx)
        {
            Guard.ArgumentNotNull(ctx, nameof(ctx));
            OnReadState(ctx);
        }

        public void WriteState(DataContext ctx)
        {
            Guard.ArgumentNotNull(ctx, nameof(ctx));
            OnWriteState(ctx);
        }

        public void ClearState()
        {
            OnClearState();
        }

        public void RestoreInitialState()
        {
            OnRestoreInitialState();
        }

        protected virtual void OnReadState(DataContext ctx)
        {
        }

        protected virtual void OnWriteState(DataContext ctx)
        {
        }

        protected virtual void OnClearState()
        {
        }

        protected virtual void OnRestoreInitialState()
        {
        }

        #endregion

        #region IPrintable

        public void Print(Graphics gfx, PrintSettings settings)
        {
            Guard.ArgumentNotNull(gfx, nameof(gfx));
            Guard.ArgumentNotNull(settings, nameof(settings));

            Scale = settings.Scale;
            OnPrinting(gfx, PrintingHelper.DetermineTargetRectangle(this, settings));
        }

        /// <summary>
        /// Gets the scale of the print in progress (printer units per 96-DPI unit); line widths
        /// drawn in OnPrinting are multiplied by it.
        /// </summary>
        protected float Scale { get; private set; } = 1;

        protected virtual void OnPrinting(Graphics gfx, RectangleF targetRectangle)
        {
        }

        #endregion

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
