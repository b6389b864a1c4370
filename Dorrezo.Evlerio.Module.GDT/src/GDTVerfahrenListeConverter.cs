using System;
using System.ComponentModel;
using System.Globalization;

namespace Dorrezo.Evlerio.Module.GDT
{
    /// <summary>
    /// Zeigt die <see cref="GDTVerfahrenListe"/> im Property-Grid aufklappbar; zugeklappt steht
    /// die Anzahl der konfigurierten Verfahren.
    /// </summary>
    public class GDTVerfahrenListeConverter : ExpandableObjectConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            GDTVerfahrenListe liste = value as GDTVerfahrenListe;
            if (destinationType == typeof(string) && liste != null)
            {
                return liste.Count + " Verfahren";
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
