/*
 * Base user control holding an error provider attached to itself, inherited by derived controls
 * such as EpikriseWochenbettUC.
 */
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public partial class ErrorProviderControl : UserControl
    {
        /// <summary>
        /// Parameterloser Ctor der ErrorProviderControl.
        /// </summary>
        public ErrorProviderControl()
            : base()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the provider.
            _errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
        }
    }
}
