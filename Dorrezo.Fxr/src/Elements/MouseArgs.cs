#region Using Directives

using System;
using Dorrezo.Common;
using Dorrezo.Common.Validation;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Extensibility;
using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Interaction;

#endregion Using Directives

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// Represents the <see cref="PluginArgs"/> that are passed to the virtual
    /// mouse click methods.
    /// </summary>
    public class MouseArgs : PluginArgs, IComponentQueryable, INotificationFacade
    {
        #region Instance Methods

        private Interaction<Component> _Interaction;
        private readonly FormElement _Source;
        private readonly NotificationFacade _NotificationFacade;

        /// <summary>
        /// Initializes a new instance of the <see cref="MouseArgs"/> class.
        /// </summary>
        /// <param name="source">
        /// The source.
        /// </param>
        public MouseArgs(FormElement source)
        {
            // The source is required because every query and every single-argument error is tied
            // to it.
            Guard.ArgumentNotNull(source, "source");

            _Source = source;
            // The facade gets this instance as its query interface, so id lookups in the facade
            // search from the root found by walking up from the source.
            _NotificationFacade = new NotificationFacade(this);
        }

        /// <summary>
        /// Gets a reference to the source of the mouse click event.
        /// </summary>
        /// <value>
        /// The source element.
        /// </value>
        public FormElement Source
        {
            get { return _Source; }
        }

        #endregion Instance Methods

        #region Implementation INotificationBehavior

        /// <summary>
        /// Inserts a error notification.
        /// </summary>
        /// <param name="message">The message.</param>
        public void AddError(string message)
        {
            // Errors without an id are recorded against the element that received the click.
            _NotificationFacade.AddError(_Source, message);
        }

        /// <summary>
        /// Inserts a new notification.
        /// </summary>
        /// <param name="componentId">The unique identifier of the message's related component.</param>
        /// <param name="message">The message.</param>
        /// <remarks>
        /// <para>The <paramref name="componentId"/> references the unique <see cref="FormElement.Id"/> that is contains within a <see cref="FormManager"/>.</para>
        /// <para>This instance searches for the faulty component within its parent <see cref="FormManager"/>. If no component is found, a <see cref="ElementNotFoundException"/> is thrown.</para>
        /// </remarks>
        public void AddError(string componentId, string message)
        {
            // Throws ElementNotFoundException when no element with this id exists below the root.
            _NotificationFacade.AddError(componentId, message);
        }

        /// <summary>
        /// Inserts a error notification.
        /// </summary>
        /// <param name="componentId">The component id.</param>
        /// <param name="message">The message.</param>
        public void AddError(string componentId, string alias, string message)
        {
            _NotificationFacade.AddError(componentId, alias, message);
        }

        /// <summary>
        /// Inserts a error notification.
        /// </summary>
        /// <param name="relatedElement">The related element.</param>
        /// <param name="message">The message.</param>
        public void AddError(FormElement relatedElement, string message)
        {
            _NotificationFacade.AddError(relatedElement, message);
        }

        /// <summary>
        /// Inserts an error notification.
        /// </summary>
        /// <param name="relatedElement">The related element.</param>
        /// <param name="message">The message.</param>
        public void AddError(FormElement relatedElement, string alias, string message)
        {
            _NotificationFacade.AddError(relatedElement, alias, message);
        }

        /// <summary>
        /// Removes all notifications from this instance.
        /// </summary>
        public void ClearErrors()
        {
            _NotificationFacade.ClearErrors();
        }

        /// <summary>
        /// Removes all notifications from this instance by <paramref name="componentId"/>.
        /// </summary>
        /// <param name="componentId">The identifier of the component which errors are to be removed.</param>
        public void ClearErrors(string componentId)
        {
            _NotificationFacade.ClearErrors(componentId);
        }

        /// <summary>
        /// Determines whether the <paramref name="componentId"/> contains errors.
        /// </summary>
        /// <param name="componentId">The identifier of the component.</param>
        /// <returns>
        /// <c>true</c> if the component contains any errors, otherwise <c>false</c>.
        /// </returns>
        public bool HasErrors(string componentId)
        {
            return _NotificationFacade.HasErrors(componentId);
        }

        /// <summary>
        /// Determines if this instance contains errors.
        /// </summary>
        /// <returns>
        /// <c>true</c> if this instance contains errors, otherwise <c>false</c>.
        /// </returns>
        public bool HasErrors()
        {
            return _NotificationFacade.HasErrors();
        }

        /// <summary>
        /// Gets or sets the display art of notification messages.
        /// </summary>
        /// <value>
        /// The notification display kind.
        /// </value>
        public DisplayNotificationsArt DisplayNotificationsAs
        {
            get { return _NotificationFacade.DisplayNotificationsAs; }
            set { _NotificationFacade.DisplayNotificationsAs = value; }
        }

        #endregion

        #region Implementation of IComponentQueryable

        /// <summary>
        /// Looks for and performs an action on components within the document that match specific criteria.
        /// </summary>
        /// <param name="predicate">Criteria for finding the matching components.</param>
        /// <param name="action">The action to perform on the match.</param>
        public void ForEachMatch(Predicate<Foundation.Component> predicate, Action<Foundation.Component> action)
        {
            // Every query searches downward from the root, not from the source, so the whole
            // document is covered.
            GetInteraction().ForEachMatch(DirectionKind.Down, predicate, action);
        }

        /// <summary>
        /// Iterates through every component currently documented.
        /// </summary>
        /// <param name="action">The action to take on components within the collection.</param>
        public void ForEach(Action<Foundation.Component> action)
        {
            GetInteraction().ForEach(DirectionKind.Down, action);
        }

        /// <summary>
        /// Finds a single match to the predicate.
        /// </summary>
        /// <param name="predicate">The criteria in which to find a matching component.</param>
        /// <returns>
        /// The <see cref="Component"/> that matches and hence satisifies
        /// <paramref name="predicate"/>; otherwise, <c>null</c>.
        /// </returns>
        public Foundation.Component Find(Predicate<Foundation.Component> predicate)
        {
            return GetInteraction().Find(DirectionKind.Down, predicate);
        }

        /// <summary>
        /// Finds and casts a match to the predicate.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This implementation searches for the <see cref="Component"/> and if found
        /// attempts to cast it as implied by the implemented <b>generic</b> type.
        /// </para>
        /// </remarks>
        /// <typeparam name="T">
        /// The type to which to cast the found component.
        /// </typeparam>
        /// <param name="predicate">The criteria in which to find a matching component.</param>
        /// <returns>
        /// The found component or <b>null</b> if no component exists or cannot
        /// be cast as the specified type.
        /// </returns>
        public T FindAndCast<T>(Predicate<Foundation.Component> predicate) where T : Foundation.Component
        {
            // A found component of another type comes back as null, the same result as no match.
            return Find(predicate) as T;
        }

        /// <summary>
        /// Finds a single component within the document that has
        /// the same identifier as <paramref name="id"/>.
        /// </summary>
        /// <param name="id">The unique (case sensitive) id to search for.</param>
        /// <returns>
        /// The found <see cref="Component"/> with the specified <paramref name="id"/>
        /// or <b>null</b> if not found.
        /// </returns>
        public Foundation.Component FindById(string id)
        {
            // A null or empty id throws instead of matching nothing.
            Guard.ArgumentNotNullOrEmptyString(id, "id");

            // Ids are compared exactly, case included; culture-invariant comparison still differs
            // from a pure ordinal check for some characters.
            return GetInteraction().Find(DirectionKind.Down,
            component => 
                // The id is captured by the closure of the predicate.
                String.Compare(component.Id, id, StringComparison.InvariantCulture) == 0);
        }

        /// <summary>
        /// Finds a single component within the document that has
        /// the same identifier as <paramref name="id"/>.
        /// </summary>
        /// <remarks>
        /// <para>The found object is cast to object of T, if the result is <b>null</b> then the component was not found or was not cast-able.</para>
        /// </remarks>
        /// <param name="id">The unique (case sensitive) id to search for.</param>
        /// <returns>
        /// The found <see cref="Component"/> with the specified <paramref name="id"/>
        /// or <b>null</b> if not found.
        /// </returns>
        public T FindByIdAndCast<T>(string id) where T : Foundation.Component
        {
            return FindById(id) as T;
        }

        /// <summary>
        /// Returns all match from the predicate.
        /// </summary>
        /// <param name="predicate">The criteria in which to find matching components.</param>
        /// <returns>
        /// Zero or more matches found from the <paramref name="predicate"/>.
        /// </returns>
        public Foundation.Component[] FindAll(Predicate<Foundation.Component> predicate)
        {
            return GetInteraction().FindAll(DirectionKind.Down, predicate);
        }

        /// <summary>
        /// The root is looked up once and cached; if the tree is rebuilt later, this instance keeps
        /// using the old root.
        /// </summary>
        private Interaction<Foundation.Component> GetInteraction()
        {
            // Since we are itself a mid-tier in the hierarchy, we must now
            // identify and go to the ROOT node so that the Interaction objet
            // can interact with the root and it's enumeration. Once we
            // identify this, we can be sure that all the hierarchical
            // elements have been initialized properly and can respond
            // to requests.

            if (_Interaction == null)
            {
                // Deferred until the first query so that parents are already linked when the walk
                // up happens.
                Foundation.Component root = IdentifiyRootComponent();
                _Interaction = new Interaction<Foundation.Component>(root);
            }

            return _Interaction;
        }

        private Foundation.Component IdentifiyRootComponent()
        {
            // Let the generic interface reference do most of the dirty
            // work for us. We need only operate on a single component
            // interface and walk up the tree.

            IComponent<Foundation.Component> iter = _Source;

            // Stops at the first ancestor with no parent; the source itself is the root when it
            // has none.
            while (iter.Parent != null)
            {
                iter = iter.Parent;
            }

            // Returns null if the topmost node is not a Component, and any query after that fails.
            return iter as Foundation.Component;
        }
        #endregion Implementation
    }
}
