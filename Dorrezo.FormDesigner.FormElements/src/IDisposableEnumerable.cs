using System;
using System.Collections.Generic;

namespace Dorrezo.FormDesigner.FormElements
{
    /// <summary>
    /// An enumerable that holds resources until it is disposed.
    /// </summary>
    public interface IDisposableEnumerable<T> : IEnumerable<T>, IDisposable
    {
    }
}
