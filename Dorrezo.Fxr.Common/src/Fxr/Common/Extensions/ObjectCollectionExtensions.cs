/*
 * Copies the items of a ComboBox item collection into a new string array of the same length.
 */
using System.Windows.Forms;

namespace Dorrezo.Fxr.Common.Extensions
{
    public static class ObjectCollectionExtensions
    {
        public static string[] ToStringArray(this ComboBox.ObjectCollection collection)
        {
            string[] arr = new string[collection.Count];
            collection.CopyTo(arr, 0);
            return arr;
        }
    }
}
