using System.Windows.Forms;

using Dorrezo.Evlerio.Module.Forms.KinderUHeft.Logic;
using Dorrezo.Evlerio.Module.Forms.KinderUHeft.Main;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Beo.ResultObjects.Common;
using Dorrezo.Evlerio.Beo.ResultObjects.Modules.Hospiz;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    public partial class BNaseU7UC : ErrorProviderControl
    {
        /// <summary>
        /// One checkbox bound to U7BodyBehinderteNasenatmung; nothing else depends on it.
        /// </summary>
        public BNaseU7UC()
        {
            InitializeComponent();
        }
    }
}
