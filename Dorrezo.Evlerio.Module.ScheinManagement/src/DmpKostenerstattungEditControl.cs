using Dorrezo.Evlerio.Beo.Common;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    /// <summary>
    /// Editor of a DMP cost-refund Schein: the card data, quarter and defer check box of the
    /// general editor.
    /// </summary>
    [ToolboxItem(false)]
    public class DmpKostenerstattungEditControl : ScheinEditControl
    {
        public override string ScheinName
        {
            get { return Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType.DmpKostenerstattung.GetDisplayText(); }
        }
    }
}
