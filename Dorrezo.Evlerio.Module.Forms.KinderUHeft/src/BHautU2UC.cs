using Dorrezo.Evlerio.Beo.MutterKindPaket;
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// Summary description for BHautU2UC.
    /// </summary>
    public partial class BHautU2UC : Mutterpass.UI.ErrorProviderControl
    {
        #region Constructor und Dispose

        /// <summary>
        /// Public constructor
        /// </summary>
        public BHautU2UC()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        #endregion

    }
}
