using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    /// <summary>
    /// User-control for the form "Vorsorge für die werdende Mutter - Mutterpass"
    /// used for the "serologie" segment and "Roeteln" segment 
    /// </summary>
    public partial class SerologieRoetelnHeadUC : TableHeaderUC
    {
        /// <summary>
        /// The table control receives this header only as a Type, so the designer instance in
        /// SerologieRoetelnGesamtUC is never shown.
        /// </summary>
        public SerologieRoetelnHeadUC()
        {
            InitializeComponent();
        }
    }
}
