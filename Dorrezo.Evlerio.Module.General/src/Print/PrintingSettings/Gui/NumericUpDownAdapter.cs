/*
 * Exposes a NumericUpDown as a nullable decimal, with empty text meaning no value.
 */
namespace Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui
{
    public class NumericUpDownAdapter : Dorrezo.Evlerio.Gui.WinForms.GenericAdapter<System.Windows.Forms.NumericUpDown>, Dorrezo.Evlerio.Module.General.Print.PrintingSettings.Gui.INumericElement, Dorrezo.Evlerio.Gui.IViewElement
    {
        public NumericUpDownAdapter(System.Windows.Forms.NumericUpDown control) : base(control)
        {
        }
        
        public System.Nullable<decimal> Value
        {
            get
            {
                // necessary to be able to identify empty values for IDS-190168
                if (string.IsNullOrEmpty(Control.Text)) return null;
                return new System.Nullable<decimal>(Control.Value);
            }
            set
            {
                // Setting null stores 0 and empties the text, so the getter then returns null
                // rather than 0. Setting 5 gives Value 5, Text "5" and a getter result of 5. The
                // control throws ArgumentOutOfRangeException for values outside its Minimum and
                // Maximum.
                if (value != null)
                {
                    Control.Value = value.Value;
                    Control.Text = Control.Value.ToString();
                }
                else
                {
                    Control.Value = 0;
                    Control.Text = string.Empty;
                }
            }
        }
    }
}
