using System.Windows.Forms;
using System.Text;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations.GuiValidation
{

    /// <summary>
    /// Holds a message together with the control that caused it and the index of the tab page
    /// holding it.
    /// </summary>
    public class DmpErrorInfo
    {
        /// <summary>
        /// Das Steuerelement bei dem der Fehler auftritt.
        /// </summary>
        private Control _ErrorControl;

        /// <summary>
        /// Reihenfolge des Steuerelementes bei dem der Fehler auftritt.
        /// </summary>
        private int? _ErrorControlTabIndex;

        /// <summary>
        /// Inhalt der Fehlermeldung.
        /// </summary>
        private string _ErrorMessage;

        /// <summary>
        /// Gibt die übergebene Fehlermeldung gefolgt von dem Namen der Registerkarte aus,
        /// in welcher das Steuerelement platziert ist.
        /// </summary>
        /// <param name="mainTabControl"></param>
        /// <returns></returns>
        public string GetErrorInfoDetails(TabControl mainTabControl)
        {
            var sb = new StringBuilder(this._ErrorMessage);
            if (this._ErrorControlTabIndex.HasValue)
            {
                // The index is used directly on TabPages, so it must lie inside the tab range of
                // the passed-in control, or the indexer throws.
                TabPage tp = mainTabControl.TabPages[this._ErrorControlTabIndex.Value];
                if (tp != null)
                {
                    // Example: "Nicht gesetzt [Registerkarte: Befunde]". Without a tab index, the
                    // plain message is returned.
                    sb.Append(" [Registerkarte: " + tp.Text + "]");
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Gibt das Steuerelement bei dem der Fehler auftritt zurück.
        /// </summary>
        public Control ErrorControl
        {
            get
            {
                return this._ErrorControl;
            }
            set
            {
                this._ErrorControl = value;
            }
        }

        /// <summary>
        /// Gibt die Reihenfolge des Steuerelementes bei dem der Fehler auftritt zurück.
        /// </summary>
        public int? ErrorControlTabIndex
        {
            get
            {
                return this._ErrorControlTabIndex;
            }
            set
            {
                this._ErrorControlTabIndex = value;
            }
        }

        /// <summary>
        /// Gibt die Fehlermeldung zurück.
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return this._ErrorMessage;
            }
            set
            {
                this._ErrorMessage = value;
            }
        }
    }
}
