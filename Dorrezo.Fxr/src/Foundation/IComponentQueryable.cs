namespace Dorrezo.Fxr.Foundation
{
    /// <summary>
    /// Exposes a container of <see cref="Dorrezo.Fxr.Foundation.Component"/>'s..
    /// </summary>
    public interface IComponentQueryable
    {
        /// <summary>
        /// Invokes an action for all elements that matches a specified predicate.
        /// </summary>
        /// <param name="predicate">The predicate.</param>
        /// <param name="action">The action.</param>
        void ForEachMatch(System.Predicate<Dorrezo.Fxr.Foundation.Component> predicate,
                          System.Action<Dorrezo.Fxr.Foundation.Component> action);

        /// <summary>
        /// Invokes an action for all elements.
        /// </summary>
        /// <param name="action">The action.</param>
        void ForEach(System.Action<Dorrezo.Fxr.Foundation.Component> action);

        /// <summary>
        /// Finds a <see cref="Dorrezo.Fxr.Foundation.Component"/> using a predicate.
        /// </summary>
        /// <param name="predicate">The predicate.</param>
        /// <returns></returns>
        Component Find(System.Predicate<Dorrezo.Fxr.Foundation.Component> predicate);

        /// <summary>
        /// Finds and casts a <see cref="Dorrezo.Fxr.Foundation.Component"/> using a predicate.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="predicate">The predicate.</param>
        /// <returns></returns>
        T FindAndCast<T>(System.Predicate<Component> predicate) where T : Component;

        /// <summary>
        /// Finds a <see cref="Dorrezo.Fxr.Foundation.Component"/> using a its ID.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        Component FindById(string id);

        /// <summary>
        /// Finds and casts a <see cref="Dorrezo.Fxr.Foundation.Component"/> using its ID.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        T FindByIdAndCast<T>(string id) where T : Component;

        /// <summary>
        /// Finds the <see cref="Dorrezo.Fxr.Foundation.Component">components</see> all matching predicate.
        /// </summary>
        /// <param name="predicate">The predicate.</param>
        /// <returns>All matching components</returns>
        Component[] FindAll(System.Predicate<Dorrezo.Fxr.Foundation.Component> predicate);
    }
}
