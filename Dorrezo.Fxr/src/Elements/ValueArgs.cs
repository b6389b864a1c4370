using System;
using Dorrezo.Common;
using Dorrezo.Fxr.Extensibility;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Interaction;
using Dorrezo.Fxr.Common.Extensions;
using Component = Dorrezo.Fxr.Foundation.Component;

namespace Dorrezo.Fxr.Elements
{

    /// <summary>
    /// Contains data for the event "ValueChanged".
    /// </summary>
    public class ValueArgs<TValue> : PluginArgs, IComponentQueryable, INotificationFacade
    {
        #region Members

        /// <summary>
        /// Built on first use by GetInteraction and kept afterwards.
        /// </summary>
        private Interaction<Component> _Interaction;
        private readonly TValue _Value;
        private readonly FormElement _Source;
        private readonly NotificationFacade _NotificationFacade;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the ValueArgs class.
        /// </summary>
        /// <param name="source">The source element where the event was firstly triggert.
        /// Precondition: source != null.</param>
        /// <param name="value">The value.</param>
        public ValueArgs([NotNull("Precondition: source")] FormElement source, TValue value)
        {
            Guard.ArgumentNotNull(source, "source");

            _Source = source;
            _Value = value;
            _NotificationFacade = new NotificationFacade(this);
        }

        #endregion Construction

        #region Properties

        /// <summary>
        /// Gets the value.
        /// </summary>
        public TValue Value
        {
            get { return _Value; }
        }

        /// <summary>
        /// Gets the FormElement on which the event was triggered.
        /// </summary>
        public FormElement Source
        {
            get { return _Source; }
        }

        /// <summary>
        /// Returns an IForm instance if available, otherwise null.
        /// </summary>
        public IForm Form
        {
            get
            {
                // Null when the source has no document, the document has no parent, or the parent
                // is not an IForm.
                return _Source.Document.IsNotNull() && _Source.Document.Parent.IsNotNull()
                            ? _Source.Document.Parent as IForm : null;
            }
        }

        #endregion

        #region Methods

        #region INotificationFacade Members

        /// <summary>
        /// Adds the specific error to the Widget.
        /// </summary>
        /// <param name="message">The message.</param>
        public void AddError(string message)
        {
            _NotificationFacade.AddError(_Source, message);
        }

        /// <summary>
        /// Adds the specific error to the Widget.
        /// </summary>
        /// <param name="componentId">The component id.</param>
        /// <param name="message">The message.</param>
        public void AddError(string componentId, string message)
        {
            _NotificationFacade.AddError(componentId, message);
        }

        /// <summary>
        /// Adds the specific error to the Widget.
        /// </summary>
        /// <param name="componentId">The component id.</param>
        /// <param name="alias">The alias.</param>
        /// <param name="message">The message.</param>
        public void AddError(string componentId, string alias, string message)
        {
            _NotificationFacade.AddError(componentId, alias, message);
        }

        /// <summary>
        /// Adds the specific error to the Widget.
        /// </summary>
        /// <param name="relatedElement">The related element.</param>
        /// <param name="message">The message.</param>
        public void AddError(FormElement relatedElement, string message)
        {
            _NotificationFacade.AddError(relatedElement, message);
        }

        /// <summary>
        /// Adds the specific error to the Widget.
        /// </summary>
        /// <param name="relatedElement">The related element.</param>
        /// <param name="alias">The alias.</param>
        /// <param name="message">The message.</param>
        public void AddError(FormElement relatedElement, string alias, string message)
        {
            _NotificationFacade.AddError(relatedElement, alias, message);
        }

        /// <summary>
        /// Clears the errors.
        /// </summary>
        public void ClearErrors()
        {
            _NotificationFacade.ClearErrors();
        }

        /// <summary>
        /// Clears the errors.
        /// </summary>
        /// <param name="componentId">The component id.</param>
        public void ClearErrors(string componentId)
        {
            _NotificationFacade.ClearErrors(componentId);
        }

        /// <summary>
        /// Returns true, if the Widget has any error.
        /// </summary>
        public bool HasErrors()
        {
            return _NotificationFacade.HasErrors();
        }

        /// <summary>
        /// Returns true, if a specific component within the widget has any error.
        /// </summary>
        /// <param name="componentId">The component id.</param>
        public bool HasErrors(string componentId)
        {
            return _NotificationFacade.HasErrors(componentId);
        }

        /// <summary>
        /// Gets or sets the display notification as.
        /// </summary>
        /// <value>The display notifications as.</value>
        public DisplayNotificationsArt DisplayNotificationsAs
        {
            get { return _NotificationFacade.DisplayNotificationsAs; }
            set { _NotificationFacade.DisplayNotificationsAs = value; }
        }

        #endregion INotificationFacade Members

        /// <summary>
        /// Calls the action on each peer that matches the predicate
        /// </summary>
        public void ForEachMatch(Predicate<Component> predicate, Action<Component> action)
        {
            // All searches run downward from the topmost ancestor of the source, so they reach
            // every component in that tree, not only the source's children.
            GetInteraction().ForEachMatch(DirectionKind.Down, predicate, action);
        }

        /// <summary>
        /// Calls the action on each peer
        /// </summary>
        public void ForEach(Action<Component> action)
        {
            GetInteraction().ForEach(DirectionKind.Down, action);
        }

        /// <summary>
        /// Returns the first peer that matches the predicate, otherwise null
        /// </summary>
        public Component Find(Predicate<Component> predicate)
        {
            return GetInteraction().Find(DirectionKind.Down, predicate);
        }

        /// <summary>
        /// Searches and returns the first peer with matching type as well as the predicate.
        /// </summary>
        /// <typeparam name="T">The type that must be matched.</typeparam>
        /// <param name="predicate">The predicate.</param>
        /// <returns>Element of type T if exists, otherwise null.</returns>
        public T FindAndCast<T>(Predicate<Component> predicate) where T : Component
        {
            return Find(predicate) as T;
        }

        /// <summary>
        /// Returns the first peer with the specified id, or null wenn not found
        /// </summary>
        /// <param name="id">Precondition: id != null</param>
        public Component FindById([NotNullOrEmptyString("Precondition: id")] string id)
        {
            Guard.ArgumentNotNullOrEmptyString(id, "id");

            return GetInteraction().Find(DirectionKind.Down, delegate(Component component)
            {
                // The id comparison is case-sensitive.
                return String.Compare(component.Id, id, StringComparison.InvariantCulture) == 0;
            });
        }

        /// <summary>
        /// Returns the first peer with the specified id and matching the specified type, or null wenn not found
        /// </summary>
        /// <typeparam name="T">The type that must be matched.</typeparam>
        /// <param name="id">Precondition: id != null</param>
        /// <returns>Peer of type T, if found, otherwise null.</returns>
        public T FindByIdAndCast<T>([NotNullOrEmptyString("Precondition: id")] string id) where T : Component
        {
            return FindById(id) as T;
        }

        /// <summary>
        /// Returns all peers matching the predicate
        /// </summary>
        /// <param name="predicate">Precondition: predicate != null.</param>
        public Component[] FindAll([NotNull("Precondition: predicate")] Predicate<Component> predicate)
        {
            return GetInteraction().FindAll(DirectionKind.Down, predicate);
        }

        /// <summary>
        /// The root is found once; if the source is moved into another tree afterwards, searches
        /// still start from the first root.
        /// </summary>
        private Interaction<Component> GetInteraction()
        {
            if (_Interaction == null)
            {
                Component root = IdentifiyRootComponent();
                _Interaction = new Interaction<Component>(root);
            }
            return _Interaction;
        }

        /// <summary>
        /// Identifies the document, hence the document must be the first component in the composite hierarchie
        /// </summary>
        private Component IdentifiyRootComponent()
        {
            // Walks up the parents to the top component. If that component is not a Component, the
            // cast gives null.
            IComponent<Component> iterator = _Source;
            while (iterator.Parent != null)
            {
                iterator = iterator.Parent;
            }
            return iterator as Component;
        }
        #endregion
    }

    /// <summary>
    /// Contains data for the event "ValueChanged".
    /// </summary>
    public class ValueUpdateArgs<TValue> : ValueArgs<TValue>
    {
        #region Fields

        private readonly TValue _NewValue;

        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the ValueUpdateArgs class.
        /// </summary>
        /// <param name="element">The element. Precondition: element != null.</param>
        /// <param name="oldValue">The old value.</param>
        /// <param name="newValue">The new value.</param>
        public ValueUpdateArgs([NotNull("Precondition: element")] FormElement element, TValue oldValue, TValue newValue)
            : base(element, oldValue)
        {
            _NewValue = newValue;
        }

        #endregion Construction

        #region Properties

        /// <summary>
        /// Gets the new value.
        /// </summary>
        public TValue NewValue
        {
            get { return _NewValue; }
        }

        #endregion Properties

    }
}
