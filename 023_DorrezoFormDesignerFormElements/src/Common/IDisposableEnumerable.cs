using System;
using System.Collections.Generic;

namespace Dorrezo.FormDesigner.Common
{
    /// <summary>
    /// An enumerable that holds resources until it is disposed.
    /// </summary>
    public interface IDisposableEnumerable<T> : IEnumerable<T>, IDisposable
    {
    }
}
