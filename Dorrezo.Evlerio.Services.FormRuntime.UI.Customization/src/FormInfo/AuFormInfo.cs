/*
 * Wraps a client form and answers two questions about it: whether a value may be applied and
 * whether the form is read-only. Both checks first throw ObjectDisposedException when the wrapped
 * form is disposed. Only Diagnosis values are judged; every other type gets false.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Common;
using Dorrezo.Fxr.Common.Extensions;
using Dorrezo.Fxr.Elements;
using Dorrezo.Fxr.Foundation;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.FormInfo
{
    public class AuFormInfo : Contract.FormInfo
    {
        private readonly IClientForm _Form;

        public AuFormInfo(IClientForm form) : base(form)
        {
            Guard.ArgumentNotNull(form, "form");
            _Form = form;
        }

        /// <summary>
        /// True when any diagnosis selector has no selection, or when the value is Diagnosis.Empty
        /// and the form has at least one selector; with no selectors the result is false.
        /// </summary>
        protected override bool OnCanApplyValue<T>(T value)
        {
            ThrowOnFormAlreadyDisposed();
            var result = false;
            if (typeof(T).Equals(typeof(Diagnosis)))
            {
                var diag = value as Diagnosis;
                foreach (var selector in GetDiagnosesSelectors())
                {
                    if (selector.SelectedDiagnosis == null || Diagnosis.Empty.Equals(diag))
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        private DiagnosesSelector[] GetDiagnosesSelectors()
        {
            IList<DiagnosesSelector> selectors = new List<DiagnosesSelector>();
            // FindAll already filters by type, so the inner is check only guards the cast.
            foreach (Component c in _Form.FindAll(x => x is DiagnosesSelector))
            {
                if (c is DiagnosesSelector)
                {
                    selectors.Add(c as DiagnosesSelector);
                }
            }
            return selectors.ToArray();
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
