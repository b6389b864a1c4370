namespace Dorrezo.Evlerio.Module.Medication.Facades
{
    using System;
    using Dorrezo.Common;

    /// <summary>
    /// Offers an convenient way to process an action asynchronously and / or wait for its completion.
    /// </summary>
    /// <typeparam name="T">The type of the parameter accepted by the method.</typeparam>
    internal class AsyncActionInvoker<T> : IDisposable
    {
        /// <summary>
        /// Synchronizes the completion handling.
        /// </summary>
        private readonly object _SyncRoot = new object();

        /// <summary>
        /// The async result a DisposeClose should be performed () on.
        /// </summary>
        private IAsyncResult _AsyncResult;

        /// <summary>
        /// Indicates if the async call has been successfully finished.
        /// </summary>
        private bool _Finished;

        /// <summary>
        /// Specifies the method to invoke asynchronously.
        /// </summary>
        private Action<T> _Method;

        /// <summary>
        /// Initializes a new instance of the <see cref="AsyncActionInvoker&lt;T&gt;" /> class.
        /// </summary>
        /// <param name="method">The method to invoke asynchronously.</param>
        internal AsyncActionInvoker(Action<T> method)
        {
            // The constructor refuses a null delegate, so BeginInvoke and EndInvoke can call it
            // without a check while the invoker is not disposed.
            Guard.ArgumentNotNull(method, "method");
            this._Method = method;
            this._Finished = false;
        }

        /// <summary>
        /// Invokes the method asynchronously.
        /// </summary>
        /// <param name="value">The parameter value to pass to the method.</param>
        internal void BeginInvoke(T value)
        {
            // No callback is given, so completion is only observed through EndInvoke. Calling this
            // twice overwrites the earlier result, which is then never ended.
            this._AsyncResult = this._Method.BeginInvoke(value, null, null);
        }

        /// <summary>
        /// Wait until the method has finished execution.
        /// </summary>
        internal void EndInvoke()
        {
            // The lock and the flag make repeated or concurrent EndInvoke calls end the call only
            // once; later callers return at once.
            lock (this._SyncRoot)
            {
                if (this._Finished)
                {
                    return;
                }

                try
                {
                    // This blocks until the method returns and rethrows any exception the method
                    // raised.
                    this._Method.EndInvoke(this._AsyncResult);
                }
                finally
                {
                    // The flag is set in finally, so a call that threw also counts as finished and
                    // its exception is only raised to the first caller.
                    this._Finished = true;
                }
            }
        }

        /// <summary>
        /// Provides a way to DisposeClose resources.
        /// </summary>
        /// <remarks>Not thread safe.</remarks>
        public void Dispose()
        {
            // The wait handle is closed only when a call was started; after Dispose, BeginInvoke
            // throws because the method is gone.
            if (this._AsyncResult != null && this._AsyncResult.AsyncWaitHandle != null)
            {
                this._AsyncResult.AsyncWaitHandle.Close();
            }

            this._AsyncResult = null;
            this._Method = null;
        }
    }
}
