/*
 * A multi-line variant of WinFormsTextbox that only switches Multiline on and re-implements the
 * IFormElement tab index.
 */
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.FormDesigner.FormElements.Serializer;
using Dorrezo.FormDesigner.FormElements.Localization;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using Dorrezo.FormDesigner.FormElements.Printing;

namespace Dorrezo.FormDesigner.FormElements
{
    [ToolboxBitmap(typeof(TextBox))]
    public sealed class WinFormsMultilineTextbox : WinFormsTextbox, IMultiLineTextbox
    {
        #region Constructors

        public WinFormsMultilineTextbox()
        {
            Multiline = true;
        }


        #endregion

        #region IFormElement Members

        int IFormElement.TabIndex
        {
            get
            {
                // Casting to TextBox makes the member lookup start at the framework TextBox,
                // bypassing any TabIndex declared on WinFormsTextbox; the setter's base access
                // starts at WinFormsTextbox instead.
                return ((TextBox)this).TabIndex;
            }
            set
            {
                base.TabIndex = value;
            }
        }

        #endregion
    }
}
