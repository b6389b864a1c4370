using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// Erhobene Befunde im Beo u5
    /// </summary>
    public partial class BErhobeneBefundeU5UC : Mutterpass.UI.ErrorProviderControl
    {
        /// <summary>
        /// C'tor
        /// </summary>
        public BErhobeneBefundeU5UC()
        {
            // The two weight boxes have no rule linking them.
            this.InitializeComponent();
        }

    }
}
