using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation
{
    /// <summary>
    /// Hidden from the designer toolbox. It carries the faulty control and its tab index so a click
    /// can jump there.
    /// </summary>
    [ToolboxItem(false)]
    public class DmpControlTargetLinkLabel : LinkLabel
    {
        /// <summary>
        /// Das Steuerelement bei dem der Fehler auftritt.
        /// </summary>
        private Control _Target;

        /// <summary>
        /// Steuerelement bei dem der Fehler auftritt.
        /// </summary>
        public Control Target
        {
            // Null means the link has no target control.
            get
            {
                return this._Target;
            }
            set
            {
                this._Target = value;
            }
        }

        /// <summary>
        /// Die Reihenfolge des Steuerelementes bei dem der Fehler auftritt, sofern es
        /// in einem Tab-Control enthalten ist.
        /// </summary>
        private int? _TargetTabIndex;

        /// <summary>
        /// Die Reihenfolge des Steuerelementes bei dem der Fehler auftritt, sofern es
        /// in einem Tab-Control enthalten ist.
        /// </summary>
        public int? TargetTabIndex
        {
            // Null when the control is not on a tab page.
            get
            {
                return this._TargetTabIndex;
            }
            set
            {
                this._TargetTabIndex = value;
            }
        }
    }
}
