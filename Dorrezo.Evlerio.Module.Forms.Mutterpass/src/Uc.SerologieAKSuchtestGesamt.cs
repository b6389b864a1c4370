/*
 * Antibody-search-test panel that holds a table control inside a group box. The document
 * constructor gives the table the document's antibody list and the header and row control types,
 * then calls InitView last, once all three are set.
 */
using System.Windows.Forms;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class SerologieAKSuchtestGesamtUC : UserControl
    {
        public SerologieAKSuchtestGesamtUC()
        {
            InitializeComponent();
        }

        public SerologieAKSuchtestGesamtUC(MutterpassDocument doc)
        {
            InitializeComponent();
            SerologieAkSuchtestTableControlUC.Data = doc.SerologieAntikoerperList;
            // Only the types are handed over; the designer-placed header and row instances stay
            // hidden.
            SerologieAkSuchtestTableControlUC.HeaderControl = serologieAKSuchtestHeadUC1.GetType();
            SerologieAkSuchtestTableControlUC.RowControl = serologieAKSuchtestRowUC1.GetType();
            SerologieAkSuchtestTableControlUC.InitView(doc);
        }
    }
}
