/*
 * A control designer with automatic resize handles that turns off resizing for components whose
 * AutoSize property is true.
 */
using System;
using System.Windows.Forms.Design;
using System.ComponentModel;

namespace Dorrezo.FormDesigner.FormElements
{
    public sealed class TransparentControlDesigner : ControlDesigner
    {
        public TransparentControlDesigner()
        {
            AutoResizeHandles = true;
        }

        public override SelectionRules SelectionRules
        {
            get
            {
                SelectionRules rules = base.SelectionRules;
                Object component = this.Component;
                PropertyDescriptor autoSizeProperty = TypeDescriptor.GetProperties(component)["AutoSize"];

                if (autoSizeProperty != null && ((bool)autoSizeProperty.GetValue(component)))
                {
                    // Clears every sizing flag but keeps the remaining flags, such as Moveable, so
                    // an auto-sized control can still be moved but not resized by hand.
                    rules &= (~SelectionRules.AllSizeable);
                }
                return rules;
            }
        }
    }
}
