using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Fxr.Common.Util;

namespace Dorrezo.Fxr.Common.Extensions
{
    /// <summary>
    /// Provide extensions to control.
    /// </summary>
    public static class ControlExtensions
    {
        /// <summary>
        /// Switches the current focus to the control before given the control, if the passed control is the first it takes the last control.
        /// </summary>
        /// <param name="control"></param>
        public static void SelectPreviousControl(this Control control)
        {
            // Throws NullReferenceException when the control has no parent.
            Control.ControlCollection controls = control.Parent.Controls;

            List<Control> sortedControls = ConvertToList(controls);
            // Sibling order follows ControlTabIndexComparer, not the order in the collection.
            sortedControls.Sort(new ControlTabIndexComparer());

            // Select index minus one to find the previous/last index
            int currentIndex = sortedControls.IndexOf(control);
            // Wraps around: the first control selects the last one.
            Control controlToSelect = currentIndex > 0 ? sortedControls[currentIndex - 1] : sortedControls[sortedControls.Count - 1];

            // Only set focus if the control really exists
            if (controlToSelect.IsNotNull())
                controlToSelect.Focus();
        }

        /// <summary>
        /// Switches the current focus to the control the follows the given, if the given control is the last it takes the first control.
        /// </summary>
        /// <param name="control"></param>
        public static void SelectNextControl(this Control control)
        {
            Control.ControlCollection controls = control.Parent.Controls;

            List<Control> sortedControls = ConvertToList(controls);
            sortedControls.Sort(new ControlTabIndexComparer());

            // Select current index plus one to find the next index
            int currentIndex = sortedControls.IndexOf(control);
            // Wraps around: the last control selects the first one.
            Control controlToSelect = currentIndex < sortedControls.Count - 1 ? sortedControls[currentIndex + 1] : sortedControls[0];

            // Only set focus if the control really exists
            if (controlToSelect.IsNotNull())
                controlToSelect.Focus();
        }

        /// <summary>
        /// Will invoke the delegate on the instance or only raise it if <see cref="ISynchronizeInvoke.InvokeRequired"/> is false.
        /// this way an application can runs also on different thread.
        /// </summary>
        /// <param name="target">The instance on which to raise the delegate.</param>
        /// <param name="methodToInvoke">The delegate.</param>
        public static void InvokeIfRequired(this Control target, Delegate methodToInvoke)
        {
            // Calls from a non-UI thread are marshalled synchronously through Invoke; otherwise
            // the delegate runs directly on the calling thread.
            if (target.InvokeRequired)
            {
                target.Invoke(methodToInvoke);
            }
            else
            {
                // The delegate must take no parameters, or DynamicInvoke throws.
                methodToInvoke.DynamicInvoke(Array.Empty<object>());
            }
        }

        private static List<Control> ConvertToList(Control.ControlCollection controls)
        {
            var sortedControls = new List<Control>();

            foreach (Control control in controls)
            {
                sortedControls.Add(control);
            }

            return sortedControls;
        }
    }
}
