/*
 * Shows a document's varicella-zoster serology list in a table control; only the document
 * constructor binds data, while the parameterless one leaves the table unbound.
 */
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class SerologieVarizellazosterGesamtUC : UserControl
    {
        public SerologieVarizellazosterGesamtUC()
        {
            InitializeComponent();
        }
        public SerologieVarizellazosterGesamtUC(MutterpassDocument doc)
        {
            InitializeComponent();
            this.SerologieVarizellaZosterTableControlUC.Data = doc.SerologieVarizellaList;
            // Passes types, not instances; the designer-created head and row controls stay hidden
            // and are used here only to supply their types.
            this.SerologieVarizellaZosterTableControlUC.HeaderControl = this.serologieVarizellazosterHeadUC1.GetType();
            this.SerologieVarizellaZosterTableControlUC.RowControl = this.SerologieVarizellazosterRowUC1.GetType();
            this.SerologieVarizellaZosterTableControlUC.InitView(doc);
        }
    }
}
