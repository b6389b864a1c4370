using System;
using System.ComponentModel;
using System.Globalization;

namespace Dorrezo.Evlerio.Module.GDT
{
    /// <summary>
    /// Zeigt ein <see cref="GDTVerfahren"/> im Property-Grid aufklappbar mit seiner Bezeichnung
    /// und dem Zeilentyp, in den es zurückgeschrieben wird.
    /// </summary>
    public class GDTVerfahrenConverter : ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            GDTVerfahren verf = value as GDTVerfahren;
            if (destinationType == typeof(string) && verf != null)
            {
                return verf.Name + " (" + verf.SetTo + ")";
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
