/*
 * Holds one typed state value for a form element and sends every change through SetStateInternal.
 * That method clears notifications, mirrors the value into the data share context and stores it.
 * Unless the element is initializing or suspended, it then runs the StateChanged and
 * StatePropertyChanged plugin points, raises StateChanged when not intercepted, and raises the
 * State property change. SuspendNotifications and ResumeNotifications bracket bulk updates such as
 * OnReadState, and resuming re-raises the State and Enabled changes. OnEndInit records the state
 * that OnRestoreInitialState later reapplies.
 */
using System;
using System.Globalization;

using Dorrezo.Common;
using Dorrezo.Common.Validation;

using Dorrezo.Fxr.Extensibility;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Interception;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Common.Validation;

namespace Dorrezo.Fxr.Elements
{
	public abstract class StatefulFormElement<TState> : FormElement, ISupportSuspension
	{
		private const string		_StatePropertyName	= "State";
		private bool				_IsSuspended;
		private TState				_State;
		private TState				_InitialState;	

		protected StatefulFormElement(string id)
			: base(id)
		{
			// Registered by name here; OnStateChangedInternal and Dispose look them up again with
			// the same enum-derived strings.
			AddPluginPoint(new PluginPoint(FormElementPluginPoints.StateChanged.ToString()));
			AddPluginPoint(new PluginPoint(FormElementPluginPoints.StatePropertyChanged.ToString()));
			AddInterceptorPoint(new InterceptorPoint(FormElementInterceptorPoints.StateNotification.ToString()));
		}

		/// <summary>The state as text (empty without a state).</summary>
		protected override string StateText => State != null ? State.ToString() : string.Empty;

		/// <summary>
		/// Gets or sets the state.
		/// </summary>
		/// <value>The state.</value>
		public TState State
		{
			get { return _State; }
			set
			{
				SetStateInternal(value);
			}
		}

		/// <summary>
		/// Gets the state property name.
		/// </summary>
		/// <value>The name of the state property.</value>
		protected string StatePropertyName
		{
			get { return _StatePropertyName; }
		}

		/// <summary>
		/// Suspends the notifications.
		/// </summary>
		public void SuspendNotifications()
		{
			_IsSuspended = true;
			OnNotificationsSuspended();
		}

		/// <summary>
		/// Resumes the notifications.
		/// </summary>
		public void ResumeNotifications()
		{
			// The flag is cleared first because the OnPropertyChanged override drops every change
			// while suspended; the finally runs OnNotificationsResumed even if a handler throws.
			_IsSuspended = false;
			try
			{
				OnPropertyChanged(StatePropertyName);
				OnPropertyChanged(EnabledPropertyName);
			}
			finally
			{
				OnNotificationsResumed();
			}
		}

		public bool IsSuspended
		{
			get { return _IsSuspended; }
		}

		public override NotificationCollection Validate(ValidationContext context)
		{
			NotificationCollection notifications = new NotificationCollection();			

			if (HasVerifier)
			{
				// Only notifications marked as errors are recorded on the element; warnings are
				// merely returned. Without a verifier, an empty collection is returned.
				notifications = ((IFDValidator<IFDValidatorTarget>)Verifier).Validate(CreateValidatorTarget(), context);

				foreach (var notification in notifications)
                {
                    if (notification.IsError)
					    AddError(notification);
				}
			}

			return notifications;
		}

        public void ExecuteWithoutChangeNotifications(Action<FormElement> action)
        {
            try
            {
                // Resuming in finally means the State and Enabled changes are raised once
                // afterwards, even when the action throws.
                SuspendNotifications();
                action(this);
            }
            finally
            {
                ResumeNotifications();
            }
        }

		protected override void OnRestoreInitialState()
		{
			this.State = _InitialState;
		}

		protected void SetStateInternal(TState state)
		{
			var oldState = _State;
			// A null or default old state always counts as a change: for int, 0 to 0 still runs
			// the full path, while 5 to 5 does nothing.
			var changed = (oldState == null) || oldState.Equals(default(TState)) || !oldState.Equals(state);

			if (changed)
			{
				// The data share context is written before _State is assigned, so handlers read
				// the new value from State and get both values in the args.
				ClearAllNotifications();
				WriteStateToGlobalContext(state);
				_State = state;
				// While initializing or suspended, the value is still stored and shared, but no
				// plugin, event or property change runs.
				bool shouldNotify = IsStateNotificationEnabled();
				if (shouldNotify)
				{
					try
					{
						OnStateChangedInternal(new ValueUpdateArgs<TState>(this, oldState, _State));
					}
					finally
					{
						// In finally so that the property change is still raised when a plugin
						// point or StateChanged handler throws.
						OnPropertyChanged(StatePropertyName);
					}
				}
			}
		}

		internal event EventHandler<ValueUpdateArgs<TState>> StateChanged;

		#region IDisposable

		protected override void Dispose(bool disposing)
		{
			try
			{
				FindPluginPoint(FormElementPluginPoints.StateChanged.ToString()).Dispose();
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		#endregion

		protected override void OnPropertyChanged(string propertyName)
		{
            // This also silences subclass property changes, which is why ResumeNotifications and
            // OnNotificationsResumed raise them afterwards.
            if (IsStateNotificationEnabled())
                base.OnPropertyChanged(propertyName);
		}

		protected virtual void OnStateChangedInternal(ValueUpdateArgs<TState> stateChangedArgs)
		{
			FindPluginPoint(FormElementPluginPoints.StateChanged.ToString()).Execute(stateChangedArgs);
			FindPluginPoint(FormElementPluginPoints.StatePropertyChanged.ToString()).Execute(stateChangedArgs);

			// Plugin points always run; only the StateChanged event is skipped when the
			// StateNotification interceptor point is intercepted.
			if (!IsStateNotificationIntercepted())
			{
				if (StateChanged != null)
					StateChanged(this, stateChangedArgs);
			}
		}

		protected virtual void OnNotificationsResumed() {}

		protected virtual void OnNotificationsSuspended() {}

		protected virtual void WriteStateToGlobalContext(TState state)
		{
			// A null state is shared as an empty string.
			if (CanWriteStateToDataShareContext)
				DataShareContext.SetData(Id, state != null ? state.ToString() : string.Empty);
		}

		private void WriteInitialState(TState state)
		{
			this._InitialState = state;
		}

		/// <summary>
		/// Reference types must be instances of TState, so null throws. Value types must match
		/// TState exactly; for example, a long passed where TState is int throws.
		/// </summary>
		protected virtual void ThrowExceptionOnValueNotSupported<T>(T value)
		{
			Type valueType = typeof(T);
			if (valueType.IsClass)
			{
				if (!(value is TState))
				{
					throw new NotSupportedException(
						string.Format(CultureInfo.InvariantCulture,
						SR.ValueToApplyNotSupported,
						GetType().Name,
						valueType.FullName));
				}
			}
			else
			{
				if (!valueType.Equals(typeof(TState)))
				{
					throw new NotSupportedException(
						string.Format(CultureInfo.InvariantCulture,
						SR.ValueToApplyNotSupported,
						GetType().Name,
						valueType.FullName));
				}
			}
		}

		protected override void OnEndInit()
		{
			// Captures the value present when initialization ends as the baseline for
			// OnRestoreInitialState.
			WriteStateToGlobalContext(this._State);
			WriteInitialState(this.State);
		}

		protected virtual string GetStateAsString()
		{
			return this.State.IsNotNull() ? this.State.ToString() : string.Empty;
		}

		private bool IsStateNotificationEnabled()
		{
			return !IsInitializing && !_IsSuspended;
		}

		private bool IsStateNotificationIntercepted()
		{
			return IsIntercepted(FormElementInterceptorPoints.StateNotification.ToString());
		}

		private IFDValidatorTarget CreateValidatorTarget()
		{
			IFDValidatorTarget target = null;			

			// Without an Id no target is built, and null is passed to the verifier.
			if (!string.IsNullOrEmpty(Id))
			{
				target = new ValidatorTarget(Id);
                ((IFDValidatorGenericTarget<string>)target).Alias = Verifier.IsNotNull() ? Verifier.Alias : string.Empty;
				((IFDValidatorGenericTarget<string>)target).Value = GetStateAsString();
				// Hidden or disabled elements are marked suspended for the validator.
				target.IsSuspended = !Visible || !Enabled;
			}

			return target;
		}

		protected override void OnReadState(DataContext ctx)
		{
            FormElementInfo info = ctx.GetInfo(this.Id);

		    if (info.IsNotNull())
            {
                // Suspension keeps the State, Enabled and Visible assignments from notifying one
                // by one; resuming then raises the State and Enabled changes once.
                SuspendNotifications();
                ClearAllNotifications();
                State = info.Value.ConvertTo<TState>();
                Enabled = info.Enabled;
                Visible = info.Visible;
                AddErrors(info.Notifications);
                ResumeNotifications();
            }
		}

		protected override void OnWriteState(DataContext ctx)
		{
		    // Snapshots value, binding key, flags and errors under this element's Id, the same key
		    // that OnReadState looks up.
		    var info = new FormElementInfo();
			info.Id = this.Id;
			info.Type = GetType();
			info.Value = State;
			info.BindingKey = BindingKey;
			info.Enabled = Enabled;
			info.Visible = Visible;
			this.Errors.ForEach(info.Notifications.AddError);
			ctx.SetInfo(this.Id, info);
		}

		protected override void OnClearState()
        {
            // Goes through SetStateInternal, so clearing notifies like any other change unless
            // notifications are suspended.
            this.State = default(TState);
		}

		protected virtual bool ShouldWriteState()
		{
			return Visible;
		}
	}
}
