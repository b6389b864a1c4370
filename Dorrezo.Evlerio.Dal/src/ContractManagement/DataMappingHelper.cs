/*
 * Copies values from either a DataRow or a DataReaderHelper into the properties of a container of
 * type T, matching each property to a column by name. Fill walks the public properties of T and
 * calls SetProperty, which picks the source and reads the column. SetPropertyValue then converts
 * the value by the property's type. Dispose drops both source references, after which SetProperty
 * does nothing and Fill throws. A failure on one property is printed and skipped, so a partly
 * filled container is possible.
 */
namespace Dorrezo.Evlerio.Dal.ContractManagement
{
    using System;
    using System.Data;
    using System.Reflection;

    /// <summary>
    /// Helper object to map row,reader etc. to a custom container object
    /// </summary>
    /// <typeparam name="T">The type of the custom container object</typeparam>
    public class DataMappingHelper<T> : IDisposable
    {
        private DataRow _Row;
        private T _Container;
        private DataReaderHelper _Reader;
        private Boolean _Disposed;

        public DataMappingHelper(T container, DataRow row)
        {
            _Row = row;
            _Container = container;
            _Reader = null;
            _Disposed = false;
        }

        public DataMappingHelper(T container, DataReaderHelper reader)
        {
            _Container = container;
            _Reader = reader;
            _Row = null;
            _Disposed = false;
        }

        /// <summary>
        /// Maps the Property name to same colum name from the row or data reader
        /// </summary>
        public void Fill()
        {
            PropertyInfo[] propertyInfoCol = typeof(T).GetProperties();
            // The two flags are true only when exactly one source is set, so a null passed to a
            // constructor leaves both false.
            var readerNotNull = _Reader != null && _Row == null;
            var rowNotNull = _Row != null && _Reader == null;

            if (!readerNotNull && !rowNotNull)
            {
                throw new NullReferenceException();
            }

            foreach (System.Reflection.PropertyInfo propInfo in propertyInfoCol)
            {
                if (readerNotNull)
                {
                    // Both branches make the same call because SetProperty picks the source
                    // itself, and the property name doubles as the column name.
                    SetProperty(propInfo.Name);
                }
                else if (rowNotNull)
                {
                    SetProperty(propInfo.Name);
                }
            }
        }

        /// <summary>
        /// Maps the propertyName to the same column name
        /// </summary>
        /// <param name="propertyName">Name of the property to he mapped</param>
        public void SetProperty(String propertyName
                                )
        {
            SetProperty(propertyName, propertyName);
        }

        /// <summary>
        /// Maps the propertyName to the specified columnName
        /// </summary>
        /// <param name="propertyName">Name of the property to he mapped</param>
        /// <param name="columnName">Name of the column</param>
        public void SetProperty(String propertyName
            , String columnName
                                )
        {
            try
            {
                // After Dispose this returns silently, without touching the container.
                if (_Disposed) return;

                System.Reflection.PropertyInfo propInfo = typeof(T).GetProperty(propertyName);
                var readerNotNull = _Reader != null && _Row == null;
                var rowNotNull = _Row != null && _Reader == null;

                object sourceValue = null;

                if (readerNotNull)
                {
                    // Column not exist cause the error: Property "CostCenter" not exists on DataReaderHelper.
                    // That is the error message you see in output window. It's only a message, but better performance 
                    // doing this.
                    if (!_Reader.ColumnExists(columnName)) return;

                    sourceValue = _Reader.GetValue(columnName, 0);
                }
                else if (rowNotNull)
                {
                    // A column missing from the row throws here and ends in the catch below,
                    // unlike the reader branch, which returns early.
                    sourceValue = _Row[columnName];
                }

                // If propertyName matches no property of T, propInfo is null and SetPropertyValue
                // fails inside, also ending in the catch. The exception is a database null, which
                // returns before propInfo is used.
                SetPropertyValue(propInfo, sourceValue);
            }
            catch (Exception ex)
            {
                // Every exception is only printed, so a conversion or lookup failure leaves that
                // property at its current value and mapping continues with the next property.
                Console.WriteLine("********************************  " + ex.Message);
            }
        }

        private void SetPropertyValue(PropertyInfo propertyInfo, object value)
        {
            // A database null leaves the property untouched, so it keeps whatever value the
            // container already held.
            if (value == DBNull.Value) return;

            if (propertyInfo.PropertyType.BaseType.Name == "Enum")
            {
                // Enum values are parsed from their string form ignoring case, so both "active"
                // and "Active" map to a member named Active. A numeric value such as 2 is also
                // accepted through its string form.
                propertyInfo.SetValue(_Container, Enum.Parse(propertyInfo.PropertyType, value.ToString(), true), null);
            }
            else
            {
                string compareType = "";
                // For Nullable<X> the short type name is "Nullable`1", so the inner type is found
                // by searching the full name. For Nullable<Int32> the full name contains "Int32",
                // so compareType becomes "Int32".
                if(propertyInfo.PropertyType.Name.StartsWith("Nullable"))
                {
                  if (propertyInfo.PropertyType.FullName.Contains("Decimal")) compareType = "Decimal";
                  if (propertyInfo.PropertyType.FullName.Contains("Boolean")) compareType = "Boolean";
                  if (propertyInfo.PropertyType.FullName.Contains("Int32")) compareType = "Int32";
                  if (propertyInfo.PropertyType.FullName.Contains("Int64")) compareType = "Int64";
                  if (propertyInfo.PropertyType.FullName.Contains("DateTime")) compareType = "DateTime";
                }
                else
                {
                    compareType = propertyInfo.PropertyType.Name;
                }

                // Types outside these six, such as Double or Guid, match no case and are left
                // unset without an error.
                switch (compareType)
                {
                    case "Decimal":
                        propertyInfo.SetValue(_Container, Convert.ToDecimal(value), null);
                        break;
                    case "Boolean":
                        propertyInfo.SetValue(_Container, Convert.ToBoolean(value), null);
                        break;
                    case "String":
                        propertyInfo.SetValue(_Container, Convert.ToString(value), null);
                        break;
                    case "Int32":
                        propertyInfo.SetValue(_Container, Convert.ToInt32(value), null);
                        break;
                    case "Int64":
                        propertyInfo.SetValue(_Container, Convert.ToInt64(value), null);
                        break;
                    case "DateTime":
                        propertyInfo.SetValue(_Container, Convert.ToDateTime(value), null);
                        break;
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            // Only the references are dropped: the reader and row are not closed or disposed here,
            // so their owner stays responsible for them.
            if (!_Disposed & disposing)
            {
                _Row = null;
                _Reader = null;
                _Disposed = true;
            }
        }
    }
}
