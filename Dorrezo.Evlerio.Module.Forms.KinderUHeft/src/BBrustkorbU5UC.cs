/*
 * Chest-examination control with no logic beyond building its bound checkboxes in
 * InitializeComponent.
 */
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// Untersuchung Brustkorb
    /// </summary>
    public partial class BBrustkorbU5UC : Mutterpass.UI.ErrorProviderControl
    {
        /// <summary>
        /// C'tor
        /// </summary>
        public BBrustkorbU5UC()
        {
            this.InitializeComponent();
        }

    }
}
