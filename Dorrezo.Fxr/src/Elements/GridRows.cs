using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Dorrezo.Fxr.Elements
{
    /// <summary>
    /// A row of a grid combo box: one value a column, in column order. As text the values are
    /// joined by tabs; as XML they are the Value children of an Item element, as in the template.
    /// </summary>
    [Serializable]
    public class GridComboBoxItem : IGridComboBoxItem
    {
        private IList<string> _ItemValues = new List<string>();

        public IList<string> ItemValues
        {
            get { return _ItemValues; }
            set { _ItemValues = value ?? new List<string>(); }
        }

        public string GetDisplayValue(int columnIndex)
        {
            return columnIndex >= 0 && columnIndex < _ItemValues.Count ? _ItemValues[columnIndex] : string.Empty;
        }

        public void CreateFromString(string values)
        {
            _ItemValues = GridRowText.Split(values);
        }

        public void CreateFromXmlString(string values)
        {
            _ItemValues = GridRowText.ParseXml(values);
        }

        public bool Equals(IGridComboBoxItem other)
        {
            return other != null && _ItemValues.SequenceEqual(other.ItemValues);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as IGridComboBoxItem);
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        public override string ToString()
        {
            return GridRowText.Join(_ItemValues);
        }
    }

    /// <summary>
    /// A column of a grid combo box.
    /// </summary>
    [Serializable]
    public class GridComboBoxColumn : IGridComboBoxColumn
    {
        public string Name { get; set; } = string.Empty;

        public int Width { get; set; } = 100;

        public bool SelectedColumn { get; set; }

        public int BindingIndex { get; set; } = -1;
    }

    /// <summary>
    /// A row of a data grid, with the same text and XML forms as a grid combo box row.
    /// </summary>
    [Serializable]
    public class DataGridItem : IDataGridItem
    {
        private IList<string> _ItemValues = new List<string>();

        public IList<string> ItemValues
        {
            get { return _ItemValues; }
            set { _ItemValues = value ?? new List<string>(); }
        }

        public void CreateFromString(string values)
        {
            _ItemValues = GridRowText.Split(values);
        }

        public void CreateFromXmlString(string values)
        {
            _ItemValues = GridRowText.ParseXml(values);
        }

        public override bool Equals(object obj)
        {
            var other = obj as IDataGridItem;
            return other != null && _ItemValues.SequenceEqual(other.ItemValues);
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        public override string ToString()
        {
            return GridRowText.Join(_ItemValues);
        }
    }

    /// <summary>
    /// A column of a data grid; columns order by SortOrder.
    /// </summary>
    [Serializable]
    public class DataGridColumn : IDataGridColumn
    {
        public string Name { get; set; } = string.Empty;

        public int Width { get; set; } = 100;

        public bool SelectedColumn { get; set; }

        public int BindingIndex { get; set; } = -1;

        public ContentAlignment ContentAlignment { get; set; } = ContentAlignment.MiddleLeft;

        public int SortOrder { get; set; } = -1;

        public SortOrder SortDirection { get; set; } = System.Windows.Forms.SortOrder.None;

        public int CompareTo(IDataGridColumn other)
        {
            return other == null ? 1 : SortOrder.CompareTo(other.SortOrder);
        }
    }

    internal static class GridRowText
    {
        private const char _Separator = '\t';

        public static IList<string> Split(string values)
        {
            return string.IsNullOrEmpty(values) ? new List<string>() : values.Split(_Separator).ToList();
        }

        public static string Join(IEnumerable<string> values)
        {
            return string.Join(_Separator.ToString(), values);
        }

        public static IList<string> ParseXml(string values)
        {
            if (string.IsNullOrEmpty(values))
                return new List<string>();
            return XElement.Parse(values).Elements().Select(e => e.Value).ToList();
        }
    }
}
