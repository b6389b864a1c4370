namespace Dorrezo.Evlerio.Module.HausarztPlus.Accounting
{
    using System;
    using System.Collections;
    using System.Diagnostics;
    using System.Reflection;
    using System.Windows.Forms;

    using Infragistics.Win.Printing;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolbars;

    #region DateStringComparer (Hilfmittel für den UltraGrid)

    /// <summary>
    /// Ein Vergleicher für Datumswerte, die als String auf dem UltraGrid ausgegeben werden.
    /// </summary>
    internal class DateStringComparer : IComparer
    {
        #region Ctor

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="DateStringComparer"/>-Klasse.
        /// </summary>
        public DateStringComparer()
        { }
        #endregion

        #region Methods

        /// <summary>
        /// Führt einen Größenvergleich der angegeben Zellwerte aus.
        /// </summary>
        /// <param name="x">Wert 1.</param>
        /// <param name="y">Wert 2.</param>
        /// <returns>-1, 0 oder 1 als größer, kleiner oder gleich.</returns>
        public int Compare(object x, object y)
        {
            // Works only on UltraGrid cells; any other object makes the cast throw.
            UltraGridCell tempX = (UltraGridCell)x;
            UltraGridCell tempY = (UltraGridCell)y;

            // Empty values sort after non-empty ones. Two empty values are equal.
            if (string.IsNullOrEmpty(tempX.Value.ToString()))
            {
                return string.IsNullOrEmpty(tempY.Value.ToString()) ? 0 : 1;
            }
            else if (string.IsNullOrEmpty(tempY.Value.ToString()))
            {
                return -1;
            }
            else
            {
                DateTime tempXDate;
                DateTime tempYDate;

                // Both values must parse as dates under the current culture. If either fails, the
                // pair is compared as text.
                if (DateTime.TryParse(tempX.Value.ToString(), out tempXDate) &&
                    DateTime.TryParse(tempY.Value.ToString(), out tempYDate))
                {
                    return (tempXDate.CompareTo(tempYDate));
                }
                else
                {
                    return string.Compare(tempX.Value.ToString(), tempY.Value.ToString());
                } 
            }
        }
        #endregion
    }
    #endregion

    #region PrinterAccess (Hilfmittel für die Drucksteuerung)
    /// <summary>
    /// Klasse für den Zugriff auf die Druckfunktionen im Abrechnungsverlauf.
    /// </summary>
    internal class ShippingHistoryPrinterAccess
    {
        #region Print preview dialog

        /// <summary>
        /// Die PreviewDialog-Klasse für das ShippingProtocolPrintDocument.
        /// </summary>
        private class ShippingHistoryPreviewDialog : UltraPrintPreviewDialog
        {
            /// <summary>
            /// Initialisiert eine neue Instanz der <see cref="ShippingHistoryPreviewDialog"/>-Klasse.
            /// </summary>
            internal ShippingHistoryPreviewDialog()
            { }

            /// <summary>
            /// Deaktiviert die Seiteneinrichtung im Dialog.
            /// </summary>
            /// <param name="e">Event-Parameter.</param>
            protected override void OnLoad(EventArgs e)
            {
                base.OnLoad(e);

                try
                {
                    // disable Page Setup
                    FieldInfo fInfo = this.GetType().BaseType.GetField("ultraToolbarsManager1", BindingFlags.Instance | BindingFlags.NonPublic);

                    UltraToolbarsManager ultraToolbarsManager = fInfo == null
                        ? null
                        : fInfo.GetValue(this) as UltraToolbarsManager;

                    if (ultraToolbarsManager != null
                        && ultraToolbarsManager.Tools.Exists("Page Setup"))
                    {
                        ultraToolbarsManager.Tools["Page Setup"].SharedProps.Enabled = false;
                    }
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.Message);
                }
            }
        }
        #endregion

        /// <summary>
        /// Aktiviert die PreviewDialog-Instanz und zeigt die Voransicht des Dokuments an.
        /// </summary>
        /// <param name="doc">Das auszugebene Druckdokument.</param>
        internal static void PreviewPrintDocument(ShippingProtocolPrintDocument doc)
        {
            // The dialog takes the main window's size, is centered on its parent and is shown
            // modally. The call returns only after it closes.
            Form printDialog = new ShippingHistoryPreviewDialog();

            printDialog.Size = Dorrezo.Evlerio.Client.AppRuntime.MainWindow.Size;
            printDialog.StartPosition = FormStartPosition.CenterParent;
            ((UltraPrintPreviewDialog)printDialog).Document = doc;

            // show modal and validate   
            printDialog.ShowDialog();
            printDialog.Dispose();
        }
    }
    #endregion

    #region ShippingHistoryView

    /// <summary>
    /// The accounting document's shipping history: the shipping history control as a sub view,
    /// given the accounts of the last shipping run and preselected by its first account.
    /// </summary>
    public class ShippingHistoryView : AccountingSubView
    {
        private readonly ShippingHistoryControl _ShippingHistoryControl;

        public static string DefaultSubViewKey => "HausarztPlus.Accounting.ShippingHistoryView";

        public static string DefaultSubViewCaption => SR.ShippingHistoryView_Caption;

        public ShippingHistoryView()
        {
            _ShippingHistoryControl = new ShippingHistoryControl { Dock = DockStyle.Fill };
            Controls.Add(_ShippingHistoryControl);
        }

        public System.Collections.Generic.List<Dorrezo.Evlerio.Beo.HausarztPlus.Account> Accounts
        {
            set { _ShippingHistoryControl.Accounts = value; }
        }

        public void CleanSearchCriterias()
        {
            _ShippingHistoryControl.CleanSearchCriterias();
        }

        public void PreSelectSearchCriteria(long careProviderID, string identifyingContractName, Dorrezo.Evlerio.Beo.HausarztPlus.Account account, bool refreshSearchSelectCriterias, bool processSearch)
        {
            _ShippingHistoryControl.PreSelectSearchCriteria(careProviderID, identifyingContractName, account, refreshSearchSelectCriterias, processSearch);
        }
    }
    #endregion
}
