using Dorrezo.Evlerio.Beo.Common;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Module.ScheinManagement
{
    /// <summary>
    /// Editor of an IGeL Schein (individual health services, paid by the patient): the card data,
    /// quarter and defer check box of the general editor.
    /// </summary>
    [ToolboxItem(false)]
    public class IGeLScheinEditControl : ScheinEditControl
    {
        public override string ScheinName
        {
            get { return Dorrezo.Evlerio.Beo.ScheinManagement.ScheinType.IGel.GetDisplayText(); }
        }
    }
}
