/*
 * Shows a document's cardiotokography list in a designer-built table control, which receives the
 * list plus the header and row control types taken from the hidden template controls.
 */
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client;
using System.Reflection;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class CTGGesamtUC : UserControl
    {
        public CTGGesamtUC() : base()
        {
            InitializeComponent();
        }

        public CTGGesamtUC(Dorrezo.Evlerio.Beo.MutterKindPaket.MutterpassDocument doc)
            : this()
        {
            
            this.CTGTableControlUC.Data = doc.CardiotokographieList;
            this.CTGTableControlUC.HeaderControl = ctgHeadUC1.GetType();
            this.CTGTableControlUC.RowControl = ctgRowUC1.GetType();
            // Called after Data, HeaderControl and RowControl are assigned.
            this.CTGTableControlUC.InitView(doc);
        }
       
    }
}
