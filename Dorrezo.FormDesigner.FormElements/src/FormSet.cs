using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Runtime.Serialization;

namespace Dorrezo.FormDesigner.FormElements
{
    /// <summary>
    /// Typed data set of a dynamic form: the form's definition, the values stored under each
    /// field name, and the binding values applied to the elements by their binding key.
    /// </summary>
    [Serializable]
    public class FormSet : DataSet
    {
        private FormDefinitionDataTable _FormDefinition;
        private FormDataDataTable _FormData;
        private FormBindingDataTable _FormBinding;

        public FormSet()
        {
            DataSetName = "FormSet";
            _FormDefinition = new FormDefinitionDataTable();
            _FormData = new FormDataDataTable();
            _FormBinding = new FormBindingDataTable();
            Tables.Add(_FormDefinition);
            Tables.Add(_FormData);
            Tables.Add(_FormBinding);
        }

        protected FormSet(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The base restores plain tables; their rows move into the typed ones.
            _FormDefinition = Typed(new FormDefinitionDataTable());
            _FormData = Typed(new FormDataDataTable());
            _FormBinding = Typed(new FormBindingDataTable());
        }

        private T Typed<T>(T typed) where T : DataTable
        {
            DataTable restored = Tables[typed.TableName];
            if (restored is T)
                return (T)restored;
            if (restored != null)
            {
                typed.Merge(restored, false, MissingSchemaAction.Ignore);
                Tables.Remove(restored);
            }
            Tables.Add(typed);
            return typed;
        }

        public FormDefinitionDataTable FormDefinition { get { return _FormDefinition; } }

        public FormDataDataTable FormData { get { return _FormData; } }

        public FormBindingDataTable FormBinding { get { return _FormBinding; } }

        /// <summary>The stored versions of a form: one row per name and valid-from date.</summary>
        [Serializable]
        public class FormDefinitionDataTable : DataTable, IEnumerable<FormDefinitionRow>
        {
            public FormDefinitionDataTable() : base()
            {
                TableName = "FormDefinition";
                Columns.Add("ID", typeof(int));
                Columns.Add("Name", typeof(string));
                Columns.Add("ValidFrom", typeof(DateTime));
                Columns.Add("DisplayName", typeof(string));
                Columns.Add("Description", typeof(string));
                Columns.Add("FormDef", typeof(string));
            }

            protected FormDefinitionDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }

            public DataColumn NameColumn { get { return Columns["Name"]; } }
            public DataColumn ValidFromColumn { get { return Columns["ValidFrom"]; } }
            public FormDefinitionRow this[int index] { get { return (FormDefinitionRow)Rows[index]; } }

            public IEnumerator<FormDefinitionRow> GetEnumerator() { foreach (FormDefinitionRow row in Rows) yield return row; }
            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

            protected override DataTable CreateInstance() { return new FormDefinitionDataTable(); }
            protected override Type GetRowType() { return typeof(FormDefinitionRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new FormDefinitionRow(builder); }
        }

        public class FormDefinitionRow : DataRow
        {
            internal FormDefinitionRow(DataRowBuilder builder) : base(builder) { }

            public int ID { get { return (int)this["ID"]; } set { this["ID"] = value; } }
            public string Name { get { return this["Name"] as string; } set { this["Name"] = value; } }
            public DateTime ValidFrom { get { return (DateTime)this["ValidFrom"]; } set { this["ValidFrom"] = value; } }
            public string DisplayName { get { return this["DisplayName"] as string; } set { this["DisplayName"] = value; } }
            public string Description { get { return this["Description"] as string; } set { this["Description"] = value; } }
            public string FormDef { get { return this["FormDef"] as string; } set { this["FormDef"] = value; } }
        }

        /// <summary>The values of a filled form, keyed by field name.</summary>
        [Serializable]
        public class FormDataDataTable : DataTable, IEnumerable<FormDataRow>
        {
            public FormDataDataTable() : base()
            {
                TableName = "FormData";
                DataColumn name = Columns.Add("Name", typeof(string));
                Columns.Add("TextValue", typeof(string));
                Columns.Add("BinaryValue", typeof(byte[]));
                PrimaryKey = new[] { name };
            }

            protected FormDataDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }

            public DataColumn NameColumn { get { return Columns["Name"]; } }
            public DataColumn TextValueColumn { get { return Columns["TextValue"]; } }
            public DataColumn BinaryValueColumn { get { return Columns["BinaryValue"]; } }
            public FormDataRow this[int index] { get { return (FormDataRow)Rows[index]; } }

            public FormDataRow FindByName(string name) { return (FormDataRow)Rows.Find(name); }
            public FormDataRow NewFormDataRow() { return (FormDataRow)NewRow(); }
            public void AddFormDataRow(FormDataRow row) { Rows.Add(row); }

            public FormDataRow AddFormDataRow(string name, string textValue, byte[] binaryValue)
            {
                FormDataRow row = NewFormDataRow();
                row.Name = name;
                row.TextValue = textValue;
                row.BinaryValue = binaryValue;
                Rows.Add(row);
                return row;
            }

            public IEnumerator<FormDataRow> GetEnumerator() { foreach (FormDataRow row in Rows) yield return row; }
            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

            protected override DataTable CreateInstance() { return new FormDataDataTable(); }
            protected override Type GetRowType() { return typeof(FormDataRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new FormDataRow(builder); }
        }

        public class FormDataRow : DataRow
        {
            internal FormDataRow(DataRowBuilder builder) : base(builder) { }

            public string Name { get { return this["Name"] as string; } set { this["Name"] = value; } }
            public string TextValue
            {
                get { return this["TextValue"] as string; }
                set { this["TextValue"] = (object)value ?? DBNull.Value; }
            }
            public byte[] BinaryValue
            {
                get { return this["BinaryValue"] as byte[]; }
                set { this["BinaryValue"] = (object)value ?? DBNull.Value; }
            }
            public bool IsTextValueNull() { return IsNull("TextValue"); }
            public bool IsBinaryValueNull() { return IsNull("BinaryValue"); }
        }

        /// <summary>Values handed to the form's elements, keyed by the elements' binding key.</summary>
        [Serializable]
        public class FormBindingDataTable : DataTable, IEnumerable<FormBindingRow>
        {
            public FormBindingDataTable() : base()
            {
                TableName = "FormBinding";
                DataColumn key = Columns.Add("Key", typeof(string));
                Columns.Add("Value", typeof(object));
                PrimaryKey = new[] { key };
            }

            protected FormBindingDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { }

            public FormBindingRow FindByKey(string key) { return (FormBindingRow)Rows.Find(key); }

            public FormBindingRow AddFormBindingRow(string key, object value)
            {
                FormBindingRow row = (FormBindingRow)NewRow();
                row.Key = key;
                row.Value = value;
                Rows.Add(row);
                return row;
            }

            public IEnumerator<FormBindingRow> GetEnumerator() { foreach (FormBindingRow row in Rows) yield return row; }
            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

            protected override DataTable CreateInstance() { return new FormBindingDataTable(); }
            protected override Type GetRowType() { return typeof(FormBindingRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new FormBindingRow(builder); }
        }

        public class FormBindingRow : DataRow
        {
            internal FormBindingRow(DataRowBuilder builder) : base(builder) { }

            public string Key { get { return this["Key"] as string; } set { this["Key"] = value; } }
            public object Value
            {
                get { return IsNull("Value") ? null : this["Value"]; }
                set { this["Value"] = value ?? DBNull.Value; }
            }
        }
    }
}
