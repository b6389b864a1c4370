/*
 * Runs a web service method asynchronously and delivers its outcome to one event handler as a
 * TEventArgs. CallTaskAsync starts the call using the name of the given delegate's method.
 * EndTaskCallback receives the completion state, builds the arguments through CreateArgs and
 * raises the handler, switching to the GUI control's thread when that control requires it. With
 * NoCallbackIfCanceled set, a canceled call raises nothing.
 */
using System;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using System.Reflection;
using System.Globalization;

namespace Dorrezo.Evlerio.Client.ServiceTasks
{
    public class WebServiceTask<TWebService, TEventArgs> 
        where TWebService : WebServiceAccessBase
        where TEventArgs : EventArgs
    {
        #region Ctor
        public WebServiceTask(Control ctrl, EventHandler<TEventArgs> handler)
        {
            _GuiControl = ctrl;
            // A null handler is rejected, while a null control is allowed and only means the
            // handler runs on the callback's own thread.
            if (handler == null)
            {
                throw new ArgumentNullException();
            }
            _Handler = handler;
        }
        #endregion

        #region Properties
        protected Control GuiControl
        {
            get { return _GuiControl; }
            set { _GuiControl = value; }
        }
        protected EventHandler<TEventArgs> Handler
        {
            get { return _Handler; }
            set { _Handler = value; }
        }
        #endregion
        
        #region Callback
        /// <summary>
        /// Create the event arguments used in <see cref="EndTaskCallback"/>.
        /// </summary>
        protected virtual TEventArgs CreateArgs(object[] results, Exception ex,
            bool canceled, object state)
        {
            // The binding flags list only NonPublic, so TEventArgs needs a non-public instance
            // constructor that takes results, exception, canceled flag and state in that order;
            // otherwise CreateInstance throws.
            return (TEventArgs)Activator.CreateInstance(
                typeof(TEventArgs), 
                BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.CreateInstance,
                null,
                new object[] { results, ex, canceled, state },
                CultureInfo.InvariantCulture
                );
        }
        protected virtual void EndTaskCallback(object state)
        {
            // The state handed back by InvokeAsync is read as InvokeCompletedEventArgs to get the
            // results, error and cancel flag.
            var e = (InvokeCompletedEventArgs)state;

            if (e.Cancelled && _NoCallbackIfCanceled) return;
            
            var args = CreateArgs(e.Results, e.Error, e.Cancelled, state);
            if (GuiControl != null && GuiControl.InvokeRequired)
            {
                GuiControl.Invoke(Handler,this, args);
            }
            else
            {
                Handler(this, args);
            }
        }
        public virtual void CallTaskAsync(TWebService service, Delegate del, object[] param)
        {
            // Only the method name of del is used and its target is ignored; param must match that
            // web method's parameters.
            service.InvokeAsync(del.Method.Name, param, EndTaskCallback, null);
        }
        #endregion

        #region Methods
        protected virtual void CancelTask(TWebService service)
        {
            service.CancelAsync(null);
        }
        #endregion

        #region Flags
        protected bool NoCallbackIfCanceled
        {
            get { return _NoCallbackIfCanceled; }
            set { _NoCallbackIfCanceled = value; }
        }
        #endregion

        #region Members
        private Control _GuiControl;
        private EventHandler<TEventArgs> _Handler;

        private bool _NoCallbackIfCanceled = false;
        #endregion
    }
}
