using System;
using System.Collections.Generic;

namespace Dorrezo.FormDesigner.FormElements
{
    /// <summary>
    /// Interface for providing instances of IFormElement classes
    /// </summary>
    public interface IFormElementProvider : IDisposableEnumerable<KeyValuePair<Type, Type>>
    {
        /// <summary>
        /// Creates an instance of the requested type
        /// </summary>
        /// <typeparam name="TFormElement">IFormElement</typeparam>
        /// <returns>An instance of TFormElement</returns>
        TFormElement CreateInstance<TFormElement>() where TFormElement : IFormElement;

        /// <summary>
        /// Gets the class name for the interface (returning a Type object).
        /// </summary>
        /// <param name="t">IFormElement type object</param>
        /// <returns>The class name - eg. Dorrezo.FormDesigner.FormElements.TransparentTextbox</returns>
        Type this[Type t] { get; }

        /// <summary>
        /// Looks up a class by its interface name without the namespace.
        /// </summary>
        Type this[string unqualifiedTypeName] { get; }

        /// <summary>
        /// Gets the interface for the supplied class type.
        /// </summary>
        /// <param name="obj">Class type</param>
        /// <returns>The interface name - eg. Dorrezo.FormDesigner.FormElements.ITransparentTexbox</returns>
        Type ReverseLookup(object obj);

        /// <summary>
        /// Maps an unqualified class name back to its interface.
        /// </summary>
        Type ReverseLookup(string unqualifiedTypeName);
    }
}
