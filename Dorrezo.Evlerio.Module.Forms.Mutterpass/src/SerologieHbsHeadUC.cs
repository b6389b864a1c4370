/*
 * Column header labels for date, result, protocol number and doctor.
 */
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
	public partial class SerologieHbsHeadUC : TableHeaderUC
	{
		public SerologieHbsHeadUC()
		{
			InitializeComponent();
		}
	}
}
