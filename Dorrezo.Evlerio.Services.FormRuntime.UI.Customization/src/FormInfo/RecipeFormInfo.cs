/*
 * Wraps a prescription form and works with its medication selectors, counting only those that are
 * currently visible. The medication type comes from the first visible selector, and a Medication
 * value counts as applicable when any visible selector accepts it. OnCanApplyValue and
 * OnIsReadOnly throw ObjectDisposedException on a disposed form; Type and GetMedicationSelectors
 * do not check.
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
    public class RecipeFormInfo : Contract.FormInfo
    {
        private readonly IClientForm _Form;

        public RecipeFormInfo(IClientForm form) : base(form)
        {
            Guard.ArgumentNotNull(form, "form");
            _Form = form;
        }

        /// <summary>
        /// Undefined when no selector is visible; otherwise the type of the first visible selector
        /// in FindAll's order, so a form with selectors of different types reports only the first.
        /// </summary>
        public MedicationType Type
        {
            get
            {
                MedicationType result = MedicationType.Undefined;
                MedicationSelector[] selectors = GetMedicationSelectors();
                if (selectors != null && selectors.Count() > 0)
                {
                    result = selectors[0].SelectorType;
                }
                return result;
            }
        }

        protected override bool OnCanApplyValue<T>(T value)
        {
            ThrowOnFormAlreadyDisposed();
            bool result = false;
            // Any type other than Medication returns false; a null Medication still reaches each
            // selector's CanApplyMedication.
            if (typeof(T).Equals(typeof(Dorrezo.Fxr.Elements.Medication)))
            {
                var med = value as Dorrezo.Fxr.Elements.Medication;
                foreach (MedicationSelector selector in GetMedicationSelectors())
                {
                    if (selector.CanApplyMedication(med))
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        public MedicationSelector[] GetMedicationSelectors()
        {
            IList<MedicationSelector> selectors = new List<MedicationSelector>();
            foreach (Component c in _Form.FindAll(x => x is MedicationSelector))
            {
                if (c is MedicationSelector)
                {
                    // Hidden selectors are left out, so they neither set Type nor accept
                    // medication.
                    if (((FormElement)c).Visible)
                    {
                        selectors.Add(c as MedicationSelector);
                    }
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
