using Dorrezo.Evlerio.Beo.MutterKindPaket;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// Summary description for BLaborU2UC.
    /// </summary>
    public partial class BLaborU2UC : Mutterpass.UI.ErrorProviderControl
    {
        #region Constructor und Dispose

        /// <summary>
        /// Public constructor
        /// </summary>
        public BLaborU2UC()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        #endregion

    }
}
