using System.Collections.Generic;

namespace Dorrezo.Fxr.Foundation
{
    /// <summary>
    /// A component with children, which the interaction walks when it moves down the tree.
    /// </summary>
    public interface IComposite<TType> : IComponent<TType>, IEnumerable<TType> where TType : class
    {
    }
}
