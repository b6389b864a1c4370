/*
 * Marks validation errors by turning the label registered for each element red, and gathers the
 * messages into one summary text. Each element and its label must be registered with AddElement
 * before SetError is used for it. ClearErrors puts back every label's original color and drops the
 * gathered messages, and GetError builds the summary from them.
 */
using System.Collections.Generic;
using System.Drawing;
using Dorrezo.Evlerio.Client;
using Dorrezo.Common;
using SR = Dorrezo.Evlerio.Client.SR;

namespace Dorrezo.Evlerio.Gui.WinForms
{
    public class LabeledInfoProvider : ILabeledInfoProvider
    {
        private readonly Dictionary<IViewElement, IViewElement> _ElementLabelAssignments = new Dictionary<IViewElement, IViewElement>();
        private readonly Dictionary<IViewElement, Color> _InitLabelsForeColors = new Dictionary<IViewElement, Color>();

        private readonly Dictionary<IViewElement, string> _ElementErrors = new Dictionary<IViewElement, string>();

        #region ILabeledInfoProvider Members

        public void AddElement(IViewElement element, IViewElement label)
        {
            Guard.ArgumentNotNull(element, "element");
            Guard.ArgumentNotNull(label, "label");

            // Dictionary.Add throws ArgumentException when the same element is registered twice or
            // one label serves two elements.
            _ElementLabelAssignments.Add(element, label);
            _InitLabelsForeColors.Add(label, label.ForeColor);
        }

        public void ClearErrors()
        {
            foreach (IViewElement element in _ElementLabelAssignments.Values)
            {
                // Puts back the color recorded at registration, so color changes made to a label
                // after AddElement are undone.
                element.ForeColor = _InitLabelsForeColors[element];
            }

            _ElementErrors.Clear();
        }

        public void SetError(IViewElement element, string errorMessage)
        {
            // An unregistered element throws KeyNotFoundException, and a second error for the same
            // element before ClearErrors throws ArgumentException.
            _ElementLabelAssignments[element].ForeColor = Color.Red;
            _ElementErrors.Add(element, errorMessage);
        }

        public string GetError()
        {
            string retError = "";

            if (_ElementErrors.Values.Count > 0)
            {
                // E.g. with errors "A" and "B" the result is the SR.MandatoryFieldsError text, a
                // blank line, then "- A" and "- B" on lines of their own; with no errors the
                // result is empty.
                retError = SR.MandatoryFieldsError + "\n";

                foreach (string error in _ElementErrors.Values)
                {
                    retError = retError + "\n- " + error;
                }
            }

            return retError;
        }

        #endregion
    }
}
