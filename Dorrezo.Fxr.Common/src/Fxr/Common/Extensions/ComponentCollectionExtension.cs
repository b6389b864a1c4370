using System.Collections.Generic;
using System.ComponentModel;
using Dorrezo.Common;
using Dorrezo.Fxr.Common.Util;

namespace Dorrezo.Fxr.Common.Extensions
{
    public static class ComponentCollectionExtension
    {
        #region Static members

        /// <summary>
        /// One shared lock serialises every filter call across all threads and collections.
        /// </summary>
        private static readonly object _Lock = new object();

        #endregion

        #region Methods

        /// <summary>
        /// Copy all child objects from the ComponentCollection without the excluded objects.
        /// </summary>
        /// <param name="collection">this pointer</param>
        /// <param name="filters">filters selecting the objects to exclude.</param>
        /// <returns>Filtered Componentcollection</returns>
        public static ComponentCollection Filter(this ComponentCollection collection, params IComponentFilter[] filters)
        {
            Guard.ArgumentNotNull(collection, "collection");

            List<IComponent> components = new List<IComponent>();
            // A component is excluded if the filter collection reports it as filtered.
            ComponentFilterCollection filterCollection = new ComponentFilterCollection(filters);

            foreach (IComponent component in collection)
            {
                if (!IsFiltered(filterCollection, component))
                    components.Add(component);
            }

            // Returns a new collection; the source collection is left untouched.
            return new ComponentCollection(components.ToArray());
        }

        /// <summary>
        /// Copy all child object from the ComponentCollection with the same type.
        /// </summary>
        /// <typeparam name="T">Type of the ComponentMember</typeparam>
        /// <param name="collection">this pointer</param>
        /// <returns>Excluded ComponentCollection</returns>
        public static ComponentCollection Exclude<T>(this ComponentCollection collection) where T : IComponent
        {
            Guard.ArgumentNotNull(collection, "collection");

            List<IComponent> components = new List<IComponent>();
            ComponentFilter<T> filter = new ComponentFilter<T>();

            foreach (IComponent component in collection)
            {
                // Keeps the components that the type filter does not match.
                if (!IsFiltered(filter, component))
                    components.Add(component);
            }

            collection = new ComponentCollection(components.ToArray());

            return collection;
        }

        /// <summary>
        /// Copy all child object from the ComponentCollection with the same type.
        /// </summary>
        /// <typeparam name="T">Type of the ComponentMember</typeparam>
        /// <param name="collection">this pointer</param>
        /// <returns>Excluded ComponentCollection</returns>
        public static ComponentCollection Exclude<T>(this ComponentCollection collection, IComponent component) where T : IComponent
        {
            Guard.ArgumentNotNull(collection, "collection");
            Guard.ArgumentNotNull(component, "component");

            List<IComponent> components = new List<IComponent>();
            // This filter is also given the one component passed in.
            ComponentFilter<T> filter = new ComponentFilter<T>(component);

            foreach (IComponent iterateComponent in collection)
            {
                if (!IsFiltered(filter, iterateComponent))
                    components.Add(iterateComponent);
            }

            collection = new ComponentCollection(components.ToArray());

            return collection;
        }

        /// <summary>
        /// Copy all given child object from the ComponentCollection.
        /// </summary>
        /// <typeparam name="T">Type of the ComponentMember to include</typeparam>
        /// <param name="collection">this pointer</param>
        /// <returns>An ComponentCollection</returns>
        public static ComponentCollection<T> Include<T>(this ComponentCollection collection) where T : IComponent
        {
            Guard.ArgumentNotNull(collection, "collection");

            List<T> components = new List<T>();
            ComponentFilter<T> filter = new ComponentFilter<T>();

            foreach (IComponent iterateComponent in collection)
            {
                // Keeps only the components that match; the cast throws InvalidCastException if
                // the filter passes a component not of type T.
                if (IsFiltered(filter, iterateComponent))
                    components.Add(iterateComponent.DownCast<T>());
            }

            return new ComponentCollection<T>(components.ToArray());
        }

        public static TCollection Cast<TCollection, TComponent>(this ComponentCollection<TComponent> collection)
             where TCollection : ComponentCollection<TComponent>, new()
             where TComponent : IComponent
        {
            Guard.ArgumentNotNull(collection, "collection");

            // TCollection needs a parameterless constructor; items are added in source order.
            TCollection resultCollection = new TCollection();

            foreach (var component in collection)
            {
                resultCollection.Add(component);
            }

            return resultCollection;
        }

        private static bool IsFiltered(IComponentFilter filter, IComponent instance)
        {
            lock (_Lock)
            {
                return filter.IsFiltered(instance);
            }
        }
        #endregion
    }
}
