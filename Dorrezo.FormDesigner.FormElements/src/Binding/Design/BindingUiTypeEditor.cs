/*
 * Lets the property grid edit a binding key through a modal dialog instead of painting a preview.
 * EditValue only acts on string properties of form elements. It opens the binding editor dialog
 * for the element and returns the key chosen when the user confirms with OK; otherwise it hands
 * back the unchanged value, so cancelling leaves the property as it was.
 */
using System;
using System.Windows.Forms;
using Dorrezo.FormDesigner.Common;
using System.Diagnostics.CodeAnalysis;

namespace Dorrezo.FormDesigner.FormElements.Binding.Design
{
    sealed class BindingUiTypeEditor : System.Drawing.Design.UITypeEditor
    {
        #region UiTypeEditor Overloads

        public override bool GetPaintValueSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return false;
        }

        public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            return System.Drawing.Design.UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            Guard.ArgumentNotNull(context, "context");

            // A property of any type other than string passes through untouched.
            if (context.PropertyDescriptor.PropertyType != typeof(string))
                return value;

            IFormElement instance = context.Instance as IFormElement;

            if (instance != null)
            {
                // Create the new view dialog
                using(BindingEditorDialog dialog = new BindingEditorDialog(instance))
                {
                    // The using block disposes the dialog whether or not OK was pressed.
                    DialogResult result = dialog.ShowDialog();
                    if(result == DialogResult.OK)
                        return dialog.SelectedKey;
                }    
            }

            return value;
        }
        #endregion
    }
}
