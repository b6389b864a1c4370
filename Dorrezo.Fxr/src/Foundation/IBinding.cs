using System;

namespace Dorrezo.Fxr.Foundation
{
    public interface IBinding : IDisposable
    {
        /// <summary>
        /// A one-time binding applies its value once instead of tracking later changes.
        /// </summary>
        bool IsOneTimeBinding { get; }

        /// <summary>
        /// Unique bindingkey that should correlate with a value.
        /// </summary>
        string Key { get; }

        bool IsDisposed { get; }
        /// <summary>
        /// Release undoes this for one bindable; IsDisposed reports whether the binding may still
        /// be used.
        /// </summary>
        void Bind(IBindable instance, BindingContext context);
        void Release(IBindable bindable);
    }
}
