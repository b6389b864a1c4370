/*
 * Fills the Röteln table control from a document: the table receives the document's Röteln list
 * and the header and row control types, then InitView builds the view.
 */
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class SerologieRoetelnGesamtUC : System.Windows.Forms.UserControl
    {
        public SerologieRoetelnGesamtUC()
        {
            InitializeComponent();
        }
        public SerologieRoetelnGesamtUC(MutterpassDocument doc)
        {
            InitializeComponent();
            SerologieRoetelnTableControlUC.Data = doc.SerologieRoetelnList;
            // Only the types are passed; the designer-created header and row instances stay
            // hidden.
            SerologieRoetelnTableControlUC.HeaderControl = serologieRoetelnHeadUC1.GetType();
            SerologieRoetelnTableControlUC.RowControl = serologieRoetelnRowUC1.GetType();
            SerologieRoetelnTableControlUC.InitView(doc);
        }
    }
}
