using System;
using Dorrezo.Common;

namespace Dorrezo.Fxr.Foundation
{
    /// <summary>
    /// An abstract base class meant to facilitate the process of binding a context to an indirect instance.
    /// </summary>
    /// <remarks>Implementers are expected to dispose of obtained resources on release.</remarks>
    public abstract class BindingBase : IBinding, IDisposable
    {
        /// <summary>
        /// Set by Bind and cleared by Release; stays null until the first Bind.
        /// </summary>
        private BindingContext _Context;
        private readonly string _Key;
        private bool _IsDisposed;
        /// <summary>
        /// True until a subclass sets it, so bindings count as one-time unless they say otherwise.
        /// </summary>
        private bool _IsOneTimeBinding = true;

        /// <summary>
        /// Constructs an instance.
        /// </summary>
        /// <param name="key">an identifying key assigned to this instance</param>
        protected BindingBase(string key)
        {
            // The key cannot be changed later, so an empty key is rejected here.
            Guard.ArgumentNotNullOrEmptyString(key, nameof(key));

            _Key = key;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is assigned only once as apposed to time-series.
        /// </summary>
        public bool IsOneTimeBinding
        {
            get { return _IsOneTimeBinding; }
            protected set { _IsOneTimeBinding = value; }
        }

        /// <summary>
        /// Gets the key assigned to this instance.
        /// </summary>
        public string Key => _Key;

        /// <summary>
        /// Gets a value indicating whether this instance has been disposed of.
        /// </summary>
        public bool IsDisposed => _IsDisposed;

        /// <summary>
        /// Binds an instance to a context.
        /// </summary>
        /// <param name="instance">the instance to bind</param>
        /// <param name="context">the context against which the instance is bound</param>
        /// <remarks>Inheriting classes should override <c>OnBind</c> for custom binding behavior.</remarks>
        public virtual void Bind(IBindable instance, BindingContext context)
        {
            Guard.ArgumentNotNull(instance, nameof(instance));
            Guard.ArgumentNotNull(context, nameof(context));

            // Stored before OnBind so overrides can already read Context.
            _Context = context;
            OnBind(instance, context);
        }

        /// <summary>
        /// Releases an instance.
        /// </summary>
        /// <param name="bindable">the instance to release</param>
        public void Release(IBindable bindable)
        {
            Guard.ArgumentNotNull(bindable, nameof(bindable));

            // Cleared before OnRelease runs, so overrides see a null Context.
            _Context = null;
            OnRelease(bindable);
        }

        /// <summary>
        /// Disposes of the binding, freeing any resources used by this instance.
        /// </summary>
        public void Dispose()
        {
            // Repeat calls do nothing; the flag is set only after Dispose(true) returns, so if it
            // throws a later call tries again.
            if (!IsDisposed)
            {
                Dispose(true);
                GC.SuppressFinalize(this);
                _IsDisposed = true;
            }
        }

        /// <summary>
        /// Inheriting classes should override this method to provide custom dispose functionality.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing) { }

        /// <summary>
        /// Notification for handling the task of binding an instance that implements <c>T:IBindable</c>.
        /// </summary>
        protected abstract void OnBind(IBindable instance, BindingContext context);

        /// <summary>
        /// Notification for the releasing of an instance that implements <c>T:IBindable</c>.
        /// </summary>
        /// <param name="bindable">the instance to release</param>
        protected virtual void OnRelease(IBindable bindable)
        {
            // do nothing
        }

        /// <summary>
        /// Gets the current context, may be <c>null</c> if <c>Bind</c> has not yet been called.
        /// </summary>
        protected BindingContext Context => _Context;
    }
}
