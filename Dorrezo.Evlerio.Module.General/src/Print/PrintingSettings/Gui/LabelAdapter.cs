/*
 * Wraps a WinForms Label in the generic adapter base and adds no members.
 */
namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui
{
    public class LabelAdapter : Dorrezo.Evlerio.Gui.WinForms.GenericAdapter<System.Windows.Forms.Label>
    {
        public LabelAdapter(System.Windows.Forms.Label label) : base(label)
        {
        }
    }
}
