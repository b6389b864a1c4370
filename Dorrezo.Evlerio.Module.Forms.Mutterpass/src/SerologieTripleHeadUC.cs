/*
 * Table header that shows a fixed row of column labels with tooltips.
 */
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class SerologieTripleHeadUC : TableHeaderUC
    {
        #region //Konstruktoren
        public SerologieTripleHeadUC()
        {
            InitializeComponent();
        }
        #endregion
    }
}
