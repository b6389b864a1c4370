using Dorrezo.Evlerio.Security;
using System.Windows.Forms;
using Dorrezo.Evlerio.Module.Forms.KinderUHeft.Blankos;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class AErfragteBefundeU9UC : ErrorProviderControl
    {
        /// <summary>
        /// Checklist of parent-reported findings; boxes bind through the designer's binding source.
        /// </summary>
        public AErfragteBefundeU9UC()
        {
            InitializeComponent();
        }
    }
}
