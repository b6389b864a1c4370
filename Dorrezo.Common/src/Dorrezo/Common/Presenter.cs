using System;

namespace Dorrezo.Common
{
    /// <summary>
    /// Presentermode-Definition for obtaining a Passiv-MVP-Variant that guarantees uniqueness
    /// between Presentation and View if such an issue has been ordered in source code.
    /// 
    /// The mode was selected in a way that Presenter is instantiating Views whose instances
    /// are provided and controlled by Presenter-instance.
    /// The mode is useful for working in parent/child-situation, where one child view embedded
    /// inside a parent always is being driven by its logically united presenter.
    /// 
    /// Hint: Currently the Passiv-MVP-approach is useful but restricted in some situations
    /// where an one-to-one-linking in opposite to 1-n or n-m-variants is planned.
    /// (until now)
    /// 
    /// For further information see the description inside above mentioned DORREZO Common Assembly.
    /// </summary>
    /// <typeparam name="TView"></typeparam>
    public abstract class Presenter<TView> : IDisposable
    {
        private TView _View;

        /// <summary>
        /// Instance of a View whose class inherits Dorrezo.Presenter. The instance will be provided by
        /// outside service provider or other entities.
        /// </summary>
        public TView View
        {
            get
            {
                return _View;
            }

            // OnViewSet runs after the field is stored, so overrides see the new view. It also
            // runs for null and for the same view set again.
            set
            {
                _View = value;
                OnViewSet();
            }
        }

        /// <summary>
        /// Set the Presenter active. In opposite inactive Presenters don't react on external Event-calls.
        /// </summary>
        public void Activate()
        {
            OnActivate();
        }

        /// <summary>
        /// Set the Presenter inactive. In opposite active Presenters react on external Event-calls.
        /// </summary>
        public void Deactivate()
        {
            OnDeactivate();
        }

        /// <summary>
        /// Implementation of behaviour of Presenter wether the Presenter is selected to react on external Event-calls.
        /// </summary>
        protected virtual void OnActivate()
        { }

        /// <summary>
        /// Implementation of behaviour of Presenter wether the Presenter is selected not to react on external Event-calls.
        /// </summary>
        protected virtual void OnDeactivate()
        { }

        /// <summary>
        /// Will be called if the view is ready to be used.
        /// </summary>
        public virtual void OnViewReady()
        {
        }

        /// <summary>
        /// Called in place of setter of View. Can be overloaded to place implementation.
        /// </summary>
        protected virtual void OnViewSet()
        { }

        /// <summary>
        /// Implements IDispose generically.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose Pattern method to support Multi-Level-Disposure. To be overridden in deeper levels of inherited classes.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            //Not unmanaged stuff here
        }
    }
}
