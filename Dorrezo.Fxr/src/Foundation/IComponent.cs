using Dorrezo.Fxr.Foundation;
using Dorrezo.Fxr.Interception;


namespace Dorrezo.Fxr.Foundation
{
    /// <summary>
    /// A component that has a parent
    /// </summary>
    /// <typeparam name="TType">Must be a class</typeparam>
    public interface IComponent<TType> : IInterceptable where TType : class
    {
        /// <summary>
        /// Parent of this component.
        /// </summary>
        IComponent<TType> Parent { get; }
    }
}
