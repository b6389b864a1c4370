/*
 * A combo row of string values, filled from text or XML, with a display value per column index.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Fxr.Elements
{
    public interface IGridComboBoxItem : IEquatable<IGridComboBoxItem>
    {
        IList<string> ItemValues { get; set; }
        string GetDisplayValue(int columnIndex);

        void CreateFromString(string values);
        void CreateFromXmlString(string values);
    }
}
