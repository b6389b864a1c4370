using System;
using Dorrezo.Common.Validation;
using Dorrezo.Fxr.Foundation.DataShare;
using Dorrezo.Fxr.Interception;

namespace Dorrezo.Fxr.Foundation
{
    /// <summary>
    /// Defines the interface that a componentmanager must implement.
    /// </summary>
    public interface IComponentManager : System.Collections.IEnumerable, IBindable, IInterceptable, IValidateable
    {
        /// <summary>
        /// Registers the member with manager - if the manager is designed to support the component.
        /// </summary>
        /// <exception cref="ArgumentException">If the component was not supported by the manager</exception>
        /// <param name="component">The member.</param>
        void RegisterMember(Component component);

        /// <summary>
        /// Unregisters the member from manager - if the manager is designed to support the component.
        /// </summary>
        /// <param name="component">The member.</param>
        /// <exception cref="ArgumentException">If the component was not supported by the manager</exception>
        void UnregisterMember(Component component);

        /// <summary>
        /// Unregisters all members.
        /// </summary>
        void UnregisterAllMembers();

        /// <summary>
        /// Gets the type of component manager manages.
        /// </summary>
        /// <value>The type of the component.</value>
        System.Type TypeOfManagedComponent { get; }

        /// <summary>
        /// Default componentmanager supports all components by invoking <see cref="TypeOfManagedComponent"/> and comparing it with the types argument own type -or- supported interfaces.
        /// </summary>
        /// <param name="component">A component instance</param>
        /// <returns>True if manager supports component</returns>
        bool SupportsComponent(Dorrezo.Fxr.Foundation.Component component);

        /// <summary>
        /// Handles instructions on how read state from a component to its managed components.
        /// </summary>
        /// <param name="dataContext">context with information to apply</param>
        void ReadState(DataContext dataContext);

        /// <summary>
        /// Handles instructions on how to export its state to some component.
        /// </summary>
        /// <param name="dataContext">context with information to apply</param>
        void WriteState(DataContext dataContext);

        /// <summary>
        /// Context for sharing data with other forms. Settable, so it may be replaced after the
        /// manager is built. RegisterMember and UnregisterMember throw ArgumentException for
        /// unsupported components, so callers should check SupportsComponent first. ReadState and
        /// WriteState move state in opposite directions through the same DataContext. EndInit runs
        /// only once the component and all its managers have finished initializing.
        /// </summary>
        DataShareContext DataShareContext { get; set; }

        /// <summary>
        /// Called when a component has fully initialized itself and its managers.
        /// </summary>
        void EndInit();
    }
}
