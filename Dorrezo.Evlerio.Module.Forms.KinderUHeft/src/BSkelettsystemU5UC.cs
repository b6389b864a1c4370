/*
 * Skeletal-system control that only runs InitializeComponent to build its one bound checkbox.
 */
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// Untersuchung Skelettsystem
    /// </summary>
    public partial class BSkelettsystemU5UC : Mutterpass.UI.ErrorProviderControl
    {
        /// <summary>
        /// C'tor
        /// </summary>
        public BSkelettsystemU5UC()
        {
            this.InitializeComponent();
        }

    }
}
