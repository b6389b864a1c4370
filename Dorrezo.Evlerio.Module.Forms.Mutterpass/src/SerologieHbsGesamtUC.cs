/*
 * Shows a document's serology hepatitis list as a table inside a group box.
 */
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
	public partial class SerologieHbsGesamtUC : UserControl
	{
		public SerologieHbsGesamtUC()
		{
			InitializeComponent();
		}
		public SerologieHbsGesamtUC(MutterpassDocument doc)
		{
			InitializeComponent();
			SerologieHbsTableControlUC.Data = doc.SerologieHepatitisList;
			// Only the types of the hidden designer header and row controls are passed on.
			SerologieHbsTableControlUC.HeaderControl = serologieHbsHeadUC1.GetType();
			SerologieHbsTableControlUC.RowControl = serologieHbsRowUC1.GetType();
			SerologieHbsTableControlUC.InitView(doc);
		}
	}
}
