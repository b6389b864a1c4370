/*
 * Sorts field names by the integer that Conversions.FieldIdAsInteger derives from each, returning
 * the sign of their difference.
 */
using System.Collections;

namespace Bellanix.URRMap
{
    internal class FormIdComparer : IComparer
    {
        public FormIdComparer()
        { }

        int IComparer.Compare(object x, object y)
        {
            string idX = (string)x;
            string idY = (string)y;
            return Bellanix.Lib.Conversions.FieldIdAsInteger(idX) - Bellanix.Lib.Conversions.FieldIdAsInteger(idY);
        }
    }
}
