/*
 * Fills a table control with a document's first-trimester serology list, passing it the header and
 * row control types taken from hidden designer instances before InitView(doc) runs.
 */
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class SerologieTripleGesamtUC : UserControl
    {
        #region //Konstruktoren
        /// <summary>
        /// Leaves the table's Data, HeaderControl and RowControl null, as the designer sets them.
        /// </summary>
        public SerologieTripleGesamtUC()
        {
            InitializeComponent();
        }

        public SerologieTripleGesamtUC(MutterpassDocument doc)
        {
            InitializeComponent();
            SerologieTripleTableControlUC.Data = doc.SerologieErsttrimesterList;
            SerologieTripleTableControlUC.HeaderControl = serologieTripleHeadUC1.GetType();
            SerologieTripleTableControlUC.RowControl = serologieTripleRowUC1.GetType();
            SerologieTripleTableControlUC.InitView(doc);
        }
        #endregion

    }
}
