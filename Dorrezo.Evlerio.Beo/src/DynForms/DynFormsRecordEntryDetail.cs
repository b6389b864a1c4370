/*
 * A read-only patient record entry detail for dynamic forms that carries the form id, a display
 * text, a printed flag and the form's data table. The table is excluded from XML serialization and
 * is carried instead as the DataTableBinary bytes, produced with BinaryFormatter on read and
 * parsed on write. Parsing goes through a nested binder that accepts only the form data table
 * type, a few listed framework types, and primitive or string values and arrays of them.
 */
using System;
using Dorrezo.Evlerio.Beo.Phr;
using System.Xml.Serialization;
using Dorrezo.FormDesigner.FormElements;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection;
using System.IO;



namespace Dorrezo.Evlerio.Beo.DynForms
{
    [Serializable]
    public sealed class DynFormsRecordEntryDetail : AbstractPatientRecordEntryDetail
    {
        public sealed override long IdDetail
        {
            get { return m_IdDetail; }
            set { m_IdDetail = value; }
        }

        /// <summary>
        /// Always reports DynForm; the setter discards any value, so a serializer or caller that
        /// assigns this property changes nothing.
        /// </summary>
        [XmlIgnore()]
        public sealed override SystemEntryType SystemEntryType
        {
            get
            {
                return SystemEntryType.DynForm;
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Both the full and the short record string are the display text, so either may be null
        /// when no text was set.
        /// </summary>
        public sealed override string ToPatientRecordString()
        {
            return m_DisplayText;
        }

        public sealed override string ToPatientRecordStringShort()
        {
            return this.ToPatientRecordString();
        }

        public sealed override void ShowAndEdit()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public sealed override AbstractPatientRecordEntryDetail ParseText(string text)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Always false, so callers treat this detail as unchanged and not editable whatever its
        /// fields hold.
        /// </summary>
        [XmlIgnore()]
        public sealed override bool IsModified
        {
            get { return false; }
        }

        [XmlIgnore()]
        public sealed override bool Editable
        {
            get { return false; }
        }

        /// <summary>
        /// Gets or sets the form data based on FormSet.FormData
        /// </summary>
        [XmlIgnore()]
        public FormSet.FormDataDataTable DataTable
        {
            get { return m_DataTable; }
            set { m_DataTable = value; }
        }

        /// <summary>
        /// Gets or sets the form data based on FormSet.FormData with binary serialization
        /// </summary>
        public byte[] DataTableBinary
        {
            // A null table yields null instead of an empty array; otherwise the whole table is
            // serialized into a fresh stream and returned as bytes.
            get
            {
                if (m_DataTable != null)
                {
                    using (MemoryStream stream = new MemoryStream())
                    {
                        BinaryFormatter formatter = new BinaryFormatter();
                        formatter.Serialize(stream, m_DataTable);
                        return stream.ToArray();
                    }
                }
                else
                    return null;
            }
            // A null value leaves the current table in place rather than clearing it.
            set
            {
                if (value != null)
                {
                    using (MemoryStream stream = new MemoryStream(value))
                    {
                        BinaryFormatter formatter = new BinaryFormatter();
                        // Without this binder any type named in the stream could be created; with
                        // it, unlisted types make Deserialize throw a SerializationException.
                        formatter.Binder = new FormDataTableBinder();
                        object deserialized = formatter.Deserialize(stream);
                        // If the stream's root object is not a form data table, the `as` cast
                        // stores null.
                        m_DataTable = deserialized as FormSet.FormDataDataTable;
                    }
                }
            }
        }

        public Int32 FormId
        {
            get { return m_FormId; }
            set { m_FormId = value; }
        }

        public string DisplayText
        {
            get { return m_DisplayText; }
            set { m_DisplayText = value; }
        }

        public bool Printed
        {
            get { return m_Printed; }
            set { m_Printed = value; }
        }

        /// <summary>
        /// Restricts deserialization of the form data to the form data table and simple value types
        /// </summary>
        private sealed class FormDataTableBinder : SerializationBinder
        {
            /// <summary>
            /// Matches first on the full type name alone, ignoring the assembly, against three
            /// listed types; otherwise it resolves the name with its assembly and admits it only if
            /// it, or its array element type, is primitive or string. For example System.Int32[]
            /// resolves, its element Int32 is primitive, so it is returned; System.Decimal resolves
            /// but is not primitive, so it throws; a name that cannot be resolved also throws.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type[] allowedTypes = new Type[] { typeof(FormSet.FormDataDataTable), typeof(System.Data.SerializationFormat), typeof(Version) };
                foreach (Type allowed in allowedTypes)
                {
                    if (allowed.FullName == typeName)
                        return allowed;
                }

                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type != null)
                {
                    Type elementType = type.IsArray ? type.GetElementType() : type;
                    if (elementType.IsPrimitive || elementType == typeof(string))
                        return type;
                }

                throw new SerializationException(String.Format("The type {0} is not allowed in form data.", typeName));
            }
        }

        #region Private--------------------------------------------------
        private string m_DisplayText;
        private FormSet.FormDataDataTable m_DataTable;
        private int m_FormId;
        private long m_IdDetail;
        private bool m_Printed;
        #endregion-------------------------------------------------------
    }
}
