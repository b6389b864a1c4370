/*
 * Wraps a client form built for Muster01Rev3 and adds a way to disable all of its view elements.
 * The read-only check throws ObjectDisposedException once the form is disposed.
 */
using System;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Common;
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.FormInfo
{
    public class OBVINORFormInfo : Dorrezo.Evlerio.Services.FormRuntime.UI.Contract.FormInfo
    {
        private readonly IClientForm _Form;

        public OBVINORFormInfo(IClientForm form) : base(form)
        {
            Guard.ArgumentNotNull(form, "form");
            _Form = form;
        }

        /// <summary>
        /// Does nothing until the form has a loaded model; unlike the read-only check, it does not
        /// test for disposal.
        /// </summary>
        public void DisableAllViewElements()
        {
            if (_Form != null)
            {
                if (_Form.HasLoadedModel)
                {
                    _Form.DisableAllViewElements();
                }
            }
        }

        protected override bool OnIsReadOnly()
        {
            ThrowOnFormAlreadyDisposed();
            return _Form.IsReadOnly;
        }

        private void ThrowOnFormAlreadyDisposed()
        {
            if (_Form.IsDisposed)
            {
                throw new ObjectDisposedException(SR.Exception_FormAlreadyDisposed);
            }
        }
    }
}
