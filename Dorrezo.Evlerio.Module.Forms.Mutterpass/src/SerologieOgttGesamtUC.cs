/*
 * Shows a document's glucose tolerance entries in a table inside a group box titled OGTT; the
 * table is only filled when the control is built from a document.
 */
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class SerologieOgttGesamtUC : System.Windows.Forms.UserControl
    {
        public SerologieOgttGesamtUC()
        {
            InitializeComponent();
        }

        public SerologieOgttGesamtUC(MutterpassDocument doc)
        {
            InitializeComponent();

            SerologieLaborMuRitableControlUC.Data = doc.SerologieGlukosetoleranzList;
            // Only the types of the hidden designer header and row controls are passed on, not the
            // instances themselves.
            SerologieLaborMuRitableControlUC.HeaderControl = ogttHeadUC1.GetType();
            SerologieLaborMuRitableControlUC.RowControl = serologieOgttRowUC.GetType();
            SerologieLaborMuRitableControlUC.InitView(doc);
        }

    }
}
