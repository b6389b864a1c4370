/*
 * Exposes the checked and unchecked check box images as static properties that return IR's image
 * on every get.
 */
using System.Drawing;

using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Win
{
    public static class CheckBoxImage
    {
        public static Image CheckBox_Unchecked
        {
            get
            {
                return IR.CheckBox_Unchecked;
            }
        }

        public static Image CheckBox_Checked
        {
            get
            {
                return IR.CheckBox_Checked;
            }
        }
    }
}
