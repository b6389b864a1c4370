// Stand-in for Infragistics.Win.UltraWinDataSource (UltraDataSource): an in-memory hierarchical
// data source. A band has columns and child bands; a row holds one value per column of its band
// and, for each child band, its own collection of child rows. Only the members the parts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinDataSource
{
    public class UltraDataSource : Component, IListSource, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        public UltraDataSource()
        {
            Band = new UltraDataBand("Band 0", null);
            Rows = new UltraDataRowsCollection(Band, null);
        }

        public UltraDataSource(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        /// <summary>The root band.</summary>
        public UltraDataBand Band { get; }

        /// <summary>The rows of the root band.</summary>
        public UltraDataRowsCollection Rows { get; }

        /// <summary>Whether a bound control lets the user add rows (rows added from code are not affected).</summary>
        public bool AllowAdd { get; set; } = true;

        /// <summary>Whether a bound control lets the user delete rows.</summary>
        public bool AllowDelete { get; set; } = true;

        bool IListSource.ContainsListCollection => true;

        /// <summary>
        /// For binding: the rows of the root band as a table named by the band key, one column a
        /// band column (a control binds it with the band key as data member).
        /// </summary>
        IList IListSource.GetList()
        {
            var data = new System.Data.DataSet();
            var table = data.Tables.Add(Band.Key);
            foreach (UltraDataColumn column in Band.Columns) table.Columns.Add(column.Key, column.DataType ?? typeof(object));
            foreach (UltraDataRow row in Rows)
            {
                var values = new object[Band.Columns.Count];
                for (int i = 0; i < values.Length; i++) values[i] = row[i] ?? DBNull.Value;
                table.Rows.Add(values);
            }
            return ((IListSource)data).GetList();
        }
    }

    public class UltraDataBand
    {
        internal UltraDataBand(string key, UltraDataBand parentBand)
        {
            Key = key;
            ParentBand = parentBand;
            Columns = new UltraDataColumnsCollection();
            ChildBands = new UltraDataBandsCollection(this);
        }

        public string Key { get; set; }
        public UltraDataBand ParentBand { get; }
        public UltraDataColumnsCollection Columns { get; }
        public UltraDataBandsCollection ChildBands { get; }
    }

    public class UltraDataColumn
    {
        public UltraDataColumn(string key)
        {
            Key = key;
            DataType = typeof(string);
        }

        public string Key { get; set; }
        public Type DataType { get; set; }
        public object DefaultValue { get; set; }
        /// <summary>Whether the column takes an empty value.</summary>
        public Infragistics.Win.DefaultableBoolean AllowDBNull { get; set; }
    }

    public class UltraDataColumnsCollection : IEnumerable<UltraDataColumn>
    {
        private readonly List<UltraDataColumn> _columns = new List<UltraDataColumn>();

        public int Count => _columns.Count;
        public UltraDataColumn this[int index] => _columns[index];
        public UltraDataColumn this[string key] => _columns[IndexOf(key)];

        public UltraDataColumn Add(string key) => Add(key, typeof(string));

        public UltraDataColumn Add(string key, Type dataType)
        {
            var column = new UltraDataColumn(key) { DataType = dataType };
            _columns.Add(column);
            return column;
        }

        public void AddRange(object[] columns)
        {
            foreach (UltraDataColumn column in columns) _columns.Add(column);
        }

        public bool Exists(string key) => _columns.Exists(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));

        public int IndexOf(string key)
        {
            int index = _columns.FindIndex(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));
            if (index < 0) throw new ArgumentException("Key not found: " + key, nameof(key));
            return index;
        }

        public IEnumerator<UltraDataColumn> GetEnumerator() => _columns.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class UltraDataBandsCollection : IEnumerable<UltraDataBand>
    {
        private readonly UltraDataBand _owner;
        private readonly List<UltraDataBand> _bands = new List<UltraDataBand>();

        internal UltraDataBandsCollection(UltraDataBand owner) { _owner = owner; }

        public int Count => _bands.Count;
        public UltraDataBand this[int index] => _bands[index];
        public UltraDataBand this[string key] => _bands.Find(b => string.Equals(b.Key, key, StringComparison.OrdinalIgnoreCase));

        public UltraDataBand Add(string key)
        {
            var band = new UltraDataBand(key, _owner);
            _bands.Add(band);
            return band;
        }

        public IEnumerator<UltraDataBand> GetEnumerator() => _bands.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class UltraDataRow
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<UltraDataBand, UltraDataRowsCollection> _childRows = new Dictionary<UltraDataBand, UltraDataRowsCollection>();
        private readonly UltraDataRowsCollection _owner;

        internal UltraDataRow(UltraDataRowsCollection owner, UltraDataRow parentRow)
        {
            _owner = owner;
            ParentRow = parentRow;
        }

        public UltraDataBand Band => _owner.Band;
        public UltraDataRow ParentRow { get; }
        public int Index => _owner.IndexOf(this);
        public object Tag { get; set; }

        /// <summary>A value not set yet is the column's default, else DBNull.</summary>
        public object this[string columnKey]
        {
            get
            {
                object value;
                if (_values.TryGetValue(columnKey, out value)) return value;
                return Band.Columns[columnKey].DefaultValue ?? DBNull.Value;
            }
            set
            {
                Band.Columns.IndexOf(columnKey);
                _values[columnKey] = value;
            }
        }

        public void SetCellValue(string columnKey, object value) { this[columnKey] = value; }

        public object this[int columnIndex]
        {
            get { return this[Band.Columns[columnIndex].Key]; }
            set { this[Band.Columns[columnIndex].Key] = value; }
        }

        public UltraDataRowsCollection GetChildRows(UltraDataBand childBand)
        {
            UltraDataRowsCollection rows;
            if (!_childRows.TryGetValue(childBand, out rows))
            {
                if (childBand.ParentBand != Band) throw new ArgumentException("Not a child band of this row's band.", nameof(childBand));
                rows = new UltraDataRowsCollection(childBand, this);
                _childRows[childBand] = rows;
            }
            return rows;
        }

        public UltraDataRowsCollection GetChildRows(string childBandKey) => GetChildRows(Band.ChildBands[childBandKey]);
    }

    public class UltraDataRowsCollection : IEnumerable<UltraDataRow>
    {
        private readonly List<UltraDataRow> _rows = new List<UltraDataRow>();
        private readonly UltraDataRow _parentRow;

        internal UltraDataRowsCollection(UltraDataBand band, UltraDataRow parentRow)
        {
            Band = band;
            _parentRow = parentRow;
        }

        public UltraDataBand Band { get; }
        public int Count => _rows.Count;
        public UltraDataRow this[int index] => _rows[index];

        public UltraDataRow Add()
        {
            var row = new UltraDataRow(this, _parentRow);
            _rows.Add(row);
            return row;
        }

        /// <summary>Adds a row with the values in the order of the band's columns.</summary>
        public UltraDataRow Add(object[] cellValues)
        {
            var row = Add();
            for (int i = 0; i < cellValues.Length; i++) row[i] = cellValues[i];
            return row;
        }

        public void Clear() => _rows.Clear();
        public void Remove(UltraDataRow row) => _rows.Remove(row);
        public int IndexOf(UltraDataRow row) => _rows.IndexOf(row);

        public IEnumerator<UltraDataRow> GetEnumerator() => _rows.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
