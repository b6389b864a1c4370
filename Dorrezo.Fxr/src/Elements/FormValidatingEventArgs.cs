/*
 * Gives form validation handlers the form's context plus a set of notification methods. Every add,
 * clear and query method passes straight through to one NotificationFacade that is built over this
 * args object when it is constructed. Errors, warnings and information added during validation
 * therefore pile up in that facade for as long as the args live. Code in the same assembly reads
 * the result through the internal Notifications property.
 */
namespace Dorrezo.Fxr.Elements
{
	/// <summary>
	/// Provides data for the Processing event in the form's lifecycle.
	/// </summary>
	public class FormValidatingEventArgs : FormEventArgs, INotificationFacade
	{
		/// <summary>
		/// Created once per args instance in the constructor and never replaced, so every overload
		/// below writes to and reads from the same collection.
		/// </summary>
		private readonly NotificationFacade _NotificationFacade;

		/// <summary>
		/// Initializes a new instance of the <see cref="FormValidatingEventArgs"/> class.
		/// </summary>
		public FormValidatingEventArgs(IForm form, object identity)
			: base(form, identity)
		{
			// The facade is handed this args object, which is also an IComponentQueryable over the
			// wrapped form.
			_NotificationFacade = new NotificationFacade(this);
		}

		public void AddError(string componentId, string message)
		{
			this._NotificationFacade.AddError(componentId, message);
		}

		public void AddError(string componentId, string alias, string message)
		{
			this._NotificationFacade.AddError(componentId, alias, message);
		}

		public void AddError(FormElement relatedElement, string message)
		{
			this._NotificationFacade.AddError(relatedElement, message);
		}

		public void AddError(FormElement relatedElement, string alias, string message)
		{
			this._NotificationFacade.AddError(relatedElement, alias, message);
		}

		public void AddWarning(string componentId, string message)
		{
			this._NotificationFacade.AddWarning(componentId, message);
		}

		public void AddWarning(string componentId, string alias, string message)
		{
			this._NotificationFacade.AddWarning(componentId, alias, message);
		}

		public void AddInformation(string componentId, string alias, string message)
		{
			this._NotificationFacade.AddInformation(componentId, alias, message);
		}

		public void AddWarning(FormElement relatedElement, string message)
		{
			this._NotificationFacade.AddWarning(relatedElement, message);
		}

		public void AddWarning(FormElement relatedElement, string alias, string message)
		{
			this._NotificationFacade.AddWarning(relatedElement, alias, message);
		}

		public void ClearErrors()
		{
			this._NotificationFacade.ClearErrors();
		}

		public void ClearWarnings()
		{
			// Maps to ClearWarningsOnly, so errors added earlier stay in place; ClearErrors is the
			// separate call for those.
			this._NotificationFacade.ClearWarningsOnly();
		}

		public void ClearErrors(string componentId)
		{
			this._NotificationFacade.ClearErrors(componentId);
		}

		public bool HasErrors()
		{
			return this._NotificationFacade.HasErrors();
		}
		
		public bool HasErrors(string componentId)
		{
			return this._NotificationFacade.HasErrors(componentId);
		}

		public Dorrezo.Fxr.Elements.DisplayNotificationsArt DisplayNotificationsAs
		{
			get
			{
				return this._NotificationFacade.DisplayNotificationsAs;
			}
			set
			{
				this._NotificationFacade.DisplayNotificationsAs = value;
			}
		}

		/// <summary>
		/// Internal so that code in this assembly can read what handlers collected, while handlers
		/// themselves only see the add, clear and HasErrors methods.
		/// </summary>
		internal Dorrezo.Common.Validation.NotificationCollection Notifications
		{
			get
			{
				return this._NotificationFacade.Notifications;
			}
		}
	}
}
