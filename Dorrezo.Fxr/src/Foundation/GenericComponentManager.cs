using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using Dorrezo.Common;
using Dorrezo.Common.Validation;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Extensibility;
using Dorrezo.Fxr.Interception;

namespace Dorrezo.Fxr.Foundation
{
    /// <summary>
    /// Utility class for managing collections of form elements .
    /// </summary>
    /// <typeparam name="T">any type extending Component</typeparam>
    public class GenericComponentManager<T> : IComponentManager, IEnumerable, IBindable, IInterceptable, IValidateable, IPrintable, IEnumerable<T> where T : Component
    {
        /// <summary>
        /// Constructs an instance.
        /// </summary>
        public GenericComponentManager()
        {
            // The read-only view wraps this same list, so Components always shows the current
            // registrations and never a snapshot.
            _ManagedComponents = new List<T>();
            _ProtectedManagedComponents = new ReadOnlyCollection<T>(_ManagedComponents);
        }

        /// <summary>
        /// Registers a component with this manager. If the component type is not supported, nothing is done.
        /// </summary>
        /// <param name="component">the component to register</param>
        public void RegisterMember(Component component)
        {
            Guard.ArgumentNotNull(component, nameof(component));

            // Components of other types are skipped silently, so one manager can be offered every
            // component of a form.
            if (component is T target)
            {
                // Registering twice is a no-op and raises ComponentRegistered only once per
                // component.
                if (!_ManagedComponents.Contains(target))
                {
                    _ManagedComponents.Add(target);
                    OnComponentRegistered(target);
                }
            }
        }

        /// <summary>
        /// Unregisters a component with this manager. If the component type is not supported, nothing is done.
        /// </summary>
        /// <param name="component">the component to unregister</param>
        public void UnregisterMember(Component component)
        {
            Guard.ArgumentNotNull(component, nameof(component));

            if (component is T target)
            {
                // Unregistering a component that is not managed raises no event.
                if (_ManagedComponents.Contains(target))
                {
                    _ManagedComponents.Remove(target);
                    OnComponentUnregistered(target);
                }
            }
        }

        /// <summary>
        /// Gets the type of the component that is managed by this manager.
        /// </summary>
        public Type TypeOfManagedComponent => typeof(T);

        /// <summary>
        /// Determines if a component is supported by the manager.
        /// </summary>
        /// <param name="component">the component to check</param>
        /// <returns><c>true</c> if the component type is supported; otherwise <c>false</c></returns>
        public bool SupportsComponent(Component component)
        {
            Guard.ArgumentNotNull(component, nameof(component));

            return (component as T != null);
        }

        /// <summary>
        /// Unregisters all members.
        /// </summary>
        public void UnregisterAllMembers()
        {
            // Copied first because UnregisterMember removes from the list; looping over the live
            // list would throw on the change.
            var members = new T[AmountOfManagedComponents];
            _ManagedComponents.CopyTo(members);

            foreach (var member in members)
                UnregisterMember(member);
        }

        /// <summary>
        /// Reads field state from a data context.
        /// </summary>
        /// <param name="dataContext">the data context to read field state from</param>
        public void ReadState(DataContext dataContext)
        {
            Guard.ArgumentNotNull(dataContext, nameof(dataContext));

            OnReadState(dataContext);
        }

        /// <summary>
        /// Writes field state to a data context.
        /// </summary>
        /// <param name="dataContext">the data context to write field state to</param>
        public void WriteState(DataContext dataContext)
        {
            Guard.ArgumentNotNull(dataContext, nameof(dataContext));

            OnWriteState(dataContext);
        }

        /// <summary>
        /// Gets or sets the data share context for the manager.
        /// </summary>
        public Foundation.DataShare.DataShareContext DataShareContext
        {
            get { return _DataShareContext; }
            set { _DataShareContext = value; }
        }

        /// <summary>
        /// Notification of end of member initialization.
        /// </summary>
        /// <remarks>Override <c>EndInit</c> to add extra initialization operations when all members have been registered.</remarks>
        public virtual void EndInit()
        {
            // do nothing
        }

        /// <summary>
        /// Indicates whether or not a verifier has been applied.
        /// </summary>
        public bool HasVerifier => ObjectExtensions.IsNotNull(_Verifier);

        /// <summary>
        /// Gets the current verifier that has been applied.
        /// </summary>
        public IFDVerifier Verifier
        {
            get => _Verifier;
            internal set
            {
                _Verifier = value;
                // Only members that are FormElement get the verifier; other component types keep
                // their own.
                Components.ForEach(x =>
                {
                    if (x is FormElement)
                        (x as FormElement).Verifier = value;
                });
            }
        }

        /// <summary>
        /// Determines if the manager can handle a verifier.
        /// </summary>
        /// <param name="verifier">the verifier</param>
        /// <returns><c>true</c> if the manager can handle the value; otherwise <c>false</c></returns>
        public virtual bool CanApplyVerifier(IFDVerifier verifier)
        {
            // By default no verifier can be applied; subclasses opt in by overriding this together
            // with ApplyVerifier.
            return false;
        }

        /// <summary>
        /// Applies a verifier.
        /// </summary>
        /// <param name="verifier">the verifier</param>
        /// <remarks>This method is only called if the verifier can be applied first; <see cref="CanApplyVerifier"/>.</remarks>
        public virtual void ApplyVerifier(IFDVerifier verifier)
        {
            // do nothing
        }

        /// <summary>
        /// Releases the current verifier.
        /// </summary>
        public void ReleaseVerifier()
        {
            // Only the manager's reference is cleared; members that got this verifier through the
            // Verifier setter keep it.
            _Verifier = null;
        }

        /// <summary>
        /// Activates an applied verifier. Note that un-applied verifiers cannot be activated.
        /// </summary>
        public void ActivateVerifier()
        {
            // Throws NullReferenceException when no verifier is applied; check HasVerifier first.
            _Verifier.Activate();
        }

        /// <summary>
        /// Deactivates an applied verifier. Note that un-applied verifiers cannot be deactivated.
        /// </summary>
        public void DeactivateVerifier()
        {
            // Throws NullReferenceException when no verifier is applied; check HasVerifier first.
            _Verifier.Deactivate();
        }

        /// <summary>
        /// Validates the manager.
        /// </summary>
        /// <param name="context">the validation context</param>
        /// <returns>an instance of <c>T:NotificationCollection</c></returns>
        /// <remarks>Due to flexibility in the value types that can be assigned via verifiers,
        /// information about the validated property or field is not stored.</remarks>
        public virtual NotificationCollection Validate(ValidationContext context)
        {
            // do nothing
            return new NotificationCollection();
        }

        /// <summary>
        /// Gets whether validation should be performed.
        /// </summary>
        protected bool ShouldValidate => HasVerifier && Verifier.IsActivated;

        /// <summary>
        /// Returns an enumerator that iterates through the collection of registered members.
        /// </summary>
        /// <returns>An <c>IEnumerator</c> that can be used to iterate through the collection.</returns>
        public IEnumerator<T> GetEnumerator()
        {
            // Enumerates the live list, so registering or unregistering during a foreach throws.
            return _ManagedComponents.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Gets the binding key that was previously applied.
        /// </summary>
        public string BindingKey
        {
            get { return _BindingKey; }
            internal set { _BindingKey = value; }
        }

        /// <summary>
        /// Gets a value derived from the binding key that was previously applied.
        /// </summary>
        public bool HasBinding => !string.IsNullOrEmpty(_BindingKey);

        /// <summary>
        /// Applies a value to the manager.
        /// </summary>
        public virtual void Apply<TValue>(TValue value)
        {
            // do nothing
        }

        /// <summary>
        /// Prints all print-enabled child members.
        /// </summary>
        /// <param name="gfx">the graphics context to draw to</param>
        /// <param name="settings">the print settings</param>
        public void Print(Graphics gfx, PrintSettings settings)
        {
            Guard.ArgumentNotNull(gfx, nameof(gfx));
            Guard.ArgumentNotNull(settings, nameof(settings));

            OnPrinting(gfx, settings);
        }

        /// <summary>
        /// Gets the identifier for this member.
        /// </summary>
        /// <remarks>The identifier is the simple name of the type of the manager.</remarks>
        public string Id => GetType().Name;

        /// <summary>
        /// Gets a value that represents the identity of the component. This value is suitable for dictionary keys.
        /// </summary>
        public object IdentifyingValue => Id;

        /// <summary>
        /// Queries whether a point has an interceptor and if it is applicable.
        /// </summary>
        /// <param name="identifier">the interceptor point identifier</param>
        /// <returns><c>true</c> if the interceptor is found and indicates that it is applicable; otherwise <c>false</c></returns>
        public bool IsIntercepted(string identifier)
        {
            // An unknown identifier resolves to a NulloInterceptorPoint, and the result then
            // depends on what that point reports.
            return FindInterceptorPoint(identifier).IsInterceptorActive;
        }

        /// <summary>
        /// Adds an interceptor for a point.
        /// </summary>
        /// <param name="identifier">the interceptor point identifier</param>
        /// <param name="interceptor">the interceptor</param>
        /// <remarks>If the point cannot be resolved by the <paramref name="identifier"/>, the call is a no-op.</remarks>
        public void AddInterceptor(string identifier, IInterceptor interceptor)
        {
            Guard.ArgumentNotNullOrEmptyString(identifier, nameof(identifier));
            Guard.ArgumentNotNull(interceptor, nameof(interceptor));

            // An unknown identifier gets a new NulloInterceptorPoint, so the interceptor is
            // dropped without an error.
            FindInterceptorPoint(identifier).Interceptor = interceptor;
        }

        /// <summary>
        /// Adds an interceptor point to this field component.
        /// </summary>
        /// <param name="point">the interceptor point</param>
        protected void AddInterceptorPoint(IInterceptorPoint point)
        {
            _InterceptorPoints.Add(point);
        }

        /// <summary>
        /// Finds an interceptor point based on an identifier.
        /// </summary>
        /// <param name="identifier">the identifier to use to locate the interceptor point</param>
        /// <returns>The located interceptor point; otherwise if no interceptor point was found, an instance of <c>T:NulloInterceptorPoint</c>.</returns>
        protected IInterceptorPoint FindInterceptorPoint(string identifier)
        {
            // A new NulloInterceptorPoint is built on every miss; settings on it are not kept.
            return _InterceptorPoints.Find(x => x.IsIdentifiedBy(identifier)) ?? new NulloInterceptorPoint();
        }

        /// <summary>
        /// Gets the amount of components managed by this manager.
        /// </summary>
        public int AmountOfManagedComponents => _ManagedComponents.Count;

        /// <summary>
        /// Determines whether this manager manages a component.
        /// </summary>
        /// <param name="component">the component to check for</param>
        /// <returns><c>true</c> if the component is managed by this manager; otherwise <c>false</c></returns>
        public bool ManagesComponent(T component)
        {
            Guard.ArgumentNotNull(component, nameof(component));

            return _ManagedComponents.Contains(component);
        }

        /// <summary>
        /// Event to signal the registration of a component with this manager.
        /// </summary>
        public event EventHandler<ComponentEventArgs> ComponentRegistered;

        /// <summary>
        /// Event to signal the unregistration of a component with this manager.
        /// </summary>
        public event EventHandler<ComponentEventArgs> ComponentUnregistered;

        /// <summary>
        /// Notification of component registration.
        /// </summary>
        /// <param name="component">the component that was registered</param>
        protected virtual void OnComponentRegistered(T component)
        {
            // Raised after the component is already in the list, so handlers can see it in
            // Components.
            ComponentRegistered?.Invoke(this, new ComponentEventArgs(component, ComponentAction.Registered));
        }

        /// <summary>
        /// Notification of component unregistration.
        /// </summary>
        /// <param name="component">the component that was unregistered</param>
        protected virtual void OnComponentUnregistered(T component)
        {
            // Raised after removal, so handlers no longer see the component in Components.
            ComponentUnregistered?.Invoke(this, new ComponentEventArgs(component, ComponentAction.Unregistered));
        }

        /// <summary>
        /// Notification for handling print operations.
        /// </summary>
        /// <param name="gfx">the graphics context to draw to</param>
        /// <param name="settings">the print settings</param>
        protected virtual void OnPrinting(Graphics gfx, PrintSettings settings)
        {
            // do nothing
        }

        /// <summary>
        /// Notification of read state.
        /// </summary>
        /// <param name="dataCtx">the data context</param>
        protected virtual void OnReadState(DataContext dataCtx)
        {
            // do nothing
        }

        /// <summary>
        /// Notification of write state.
        /// </summary>
        /// <param name="dataCtx">the data context</param>
        protected virtual void OnWriteState(DataContext dataCtx)
        {
            // do nothing
        }

        /// <summary>
        /// Gets the collection of components that this manager manages. The collection is read-only and 
        /// <para>any modifications should only be done via the <c>RegisterMember</c> and <c>Unregister</c> methods.</para>
        /// </summary>
        protected ReadOnlyCollection<T> Components => _ProtectedManagedComponents;

        /// <summary>
        /// Determines whether a data context is writeable.
        /// </summary>
        protected bool CanWriteStateToDataShareContext
        {
            // Only checks that a context is assigned; it does not look at the context itself.
            get { return _DataShareContext != null; }
        }

        private readonly List<T> _ManagedComponents;
        private readonly ReadOnlyCollection<T> _ProtectedManagedComponents;
        private string _BindingKey;
        private DataShare.DataShareContext _DataShareContext;
        private IFDVerifier _Verifier;
        private readonly List<IInterceptorPoint> _InterceptorPoints = new List<IInterceptorPoint>();
    }
}
