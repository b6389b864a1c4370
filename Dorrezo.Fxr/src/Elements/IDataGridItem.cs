/*
 * One grid row as a list of string values, filled from plain text or XML text.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dorrezo.Fxr.Elements
{
    public interface IDataGridItem
    {
        IList<string> ItemValues { get; set; }

        void CreateFromString(string values);

        void CreateFromXmlString(string values);
    }
}
