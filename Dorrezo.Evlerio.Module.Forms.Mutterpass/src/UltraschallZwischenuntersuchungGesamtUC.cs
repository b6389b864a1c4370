/*
 * Shows a document's interim ultrasound list in a table control inside a group box, giving the
 * table the list plus the head and row control types to build from.
 */
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class UltraschallZwischenuntersuchungGesamtUC : UserControl
    {
        public UltraschallZwischenuntersuchungGesamtUC()
        {
            InitializeComponent();
        }

        public UltraschallZwischenuntersuchungGesamtUC(MutterpassDocument doc)
        {
            InitializeComponent();
            UltraschallZwischenuntersuchungTableControlUC.Data = doc.UltraschallZwischenuntersuchungList;
            // Only the types of the hidden designer head and row instances are passed, not the
            // instances themselves.
            UltraschallZwischenuntersuchungTableControlUC.HeaderControl = ultraschallZwischenuntersuchungHeadUC1.GetType();
            UltraschallZwischenuntersuchungTableControlUC.RowControl = ultraschallZwischenuntersuchungRowUC1.GetType();
            UltraschallZwischenuntersuchungTableControlUC.InitView(doc);
        }
    }
}
