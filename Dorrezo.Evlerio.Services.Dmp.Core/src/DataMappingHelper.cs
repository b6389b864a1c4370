/*
 * Copies values from one database record, either a DataRow or a DataReaderHelper, into the
 * writable properties of a container object by matching property names to column names through
 * reflection. The constructor chosen decides the source. Fill walks every writable public
 * property, while the SetProperty overloads fill one property, optionally from a differently named
 * column. Every value passes through SetPropertyValue, which skips nulls and converts by the
 * property's type. Dispose drops both source references, after which SetProperty does nothing and
 * Fill throws.
 */
using System;
using System.Reflection;
using System.Data;
using System.Globalization;
using System.Linq.Expressions;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.ServiceHostCore.ErrorHandling;
using Dorrezo.Common.Diagnostics;

namespace Dorrezo.Evlerio.Services.Dmp.Core
{
    public class DataMappingHelper<T> : IDisposable
    {
        /// <summary>
        /// Exactly one of _Row and _Reader is non-null while the helper is usable. The pair of null
        /// checks in Fill and SetProperty decides the source from that state.
        /// </summary>
        private DataRow _Row;
        private T _Container;
        private DataReaderHelper _Reader;
        private bool _Disposed;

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
        /// Each writable property is looked up in a column of the same name. An exception from any
        /// property is rethrown, so properties after it stay unset.
        /// </summary>
        public void Fill()
        {
            PropertyInfo[] properties = typeof(T).GetProperties();

            bool isRowSet = _Reader != null && _Row == null;
            bool isDataSet = _Row != null && _Reader == null;

            // Reached when both sources are null, as after Dispose or when a constructor was given
            // null.
            if (!isRowSet && !isDataSet)
            {
                throw new InvalidOperationException("There are no properties to retrieve.");
            }

            // SetProperty itself picks the source per column. Read-only properties are skipped.
            foreach (PropertyInfo pInfo in properties)
            {
                if (pInfo.CanWrite)
                {
                    SetProperty(pInfo.Name);
                }
            }
        }

        /// <summary>Fills the property the expression names (d => d.Name) from the column of that name.</summary>
        public void SetProperty<TProperty>(Expression<Func<T, TProperty>> property)
        {
            SetProperty(GetPropertyName(property));
        }

        /// <summary>Fills the property the expression names (d => d.Name) from the given column.</summary>
        public void SetProperty<TProperty>(Expression<Func<T, TProperty>> property, string columnName)
        {
            SetProperty(GetPropertyName(property), columnName);
        }

        /// <summary>
        /// The expression must be a member access, or the cast throws InvalidCastException. For a
        /// nested access only the last member counts: d =&gt; d.Name.Length yields "Length".
        /// </summary>
        private static string GetPropertyName<TProperty>(Expression<Func<T, TProperty>> property)
        {
            Expression body = property.Body;
            // A value-type member used as object is wrapped in a Convert node, so it is unwrapped
            // to reach the member access.
            if (body is UnaryExpression)
            {
                body = ((UnaryExpression)body).Operand;
            }
            return ((MemberExpression)body).Member.Name;
        }

        public void SetProperty(string propertyName)
        {
            SetProperty(propertyName, propertyName);
        }

        /// <summary>
        /// An unknown propertyName leaves propertyInfo null. Any non-null value then fails in
        /// SetPropertyValue, and that exception is logged and rethrown here.
        /// </summary>
        public void SetProperty(string propertyName, string columnName)
        {
            try
            {
                // After Dispose the call returns without touching the container.
                if (_Disposed)
                {
                    return;
                }

                PropertyInfo propertyInfo = typeof(T).GetProperty(propertyName);

                bool isRowSet = _Reader != null && _Row == null;
                bool isDataSet = _Row != null && _Reader == null;

                object value = null;

                if (isRowSet)
                {
                    // A missing reader column is skipped silently. The DataRow path has no such
                    // check, and its indexer throws for an unknown column.
                    if (!_Reader.ColumnExists(columnName))
                    {
                        return;
                    }

                    value = _Reader.GetValue(columnName);
                }
                else if (isDataSet)
                {
                    value = _Row[columnName];
                }

                SetPropertyValue(propertyInfo, value);
            }
            catch (Exception ex)
            {
                Log.Error("Unable to set property.", ex);
                throw;
            }
        }

        /// <summary>
        /// Conversion is picked by type name. Types outside the switch, such as Double or
        /// Nullable&lt;Guid&gt;, are left unassigned without error.
        /// </summary>
        private void SetPropertyValue(PropertyInfo propertyInfo, object value)
        {
            // If there is no value from the database, don't assign anything
            if (value == DBNull.Value || value == null)
            {
                return;
            }

            // If property is an enum, set it accordingly and exit the routine 
            // because we don't want to fall into the set field value code
            if (propertyInfo.PropertyType.IsEnum)
            {
                // Parsing is case-insensitive and accepts names or numbers: "active", "Active" or
                // 2 all work for an enum with such a member.
                propertyInfo.SetValue(_Container, Enum.Parse(propertyInfo.PropertyType, value.ToString(), true), null);
                return;
            }

            string propertyType = "";

            // Get the type for the database value
            if (propertyInfo.PropertyType.Name.StartsWith("Nullable"))
            {
                Type underlyingType = Nullable.GetUnderlyingType(propertyInfo.PropertyType);

                // If the underlying type is an enum, set the value to the enum and all drop out
                // of the function because we need to exit it.
                if (underlyingType.BaseType.Name == "Enum")
                {
                    propertyInfo.SetValue(_Container, Enum.Parse(underlyingType, value.ToString(), true), null);
                    return;
                }

                // The checks run in order and a later match overwrites an earlier one.
                // Nullable<Int64> matches only the "Int64" check, because its FullName does not
                // contain "Int32".
                if (propertyInfo.PropertyType.FullName.Contains("Decimal"))
                {
                    propertyType = "Decimal";
                }

                if (propertyInfo.PropertyType.FullName.Contains("Boolean"))
                {
                    propertyType = "Boolean";
                }

                if (propertyInfo.PropertyType.FullName.Contains("Int32"))
                {
                    propertyType = "Int32";
                }

                if (propertyInfo.PropertyType.FullName.Contains("Int64"))
                {
                    propertyType = "Int64";
                }

                if (propertyInfo.PropertyType.FullName.Contains("DateTime"))
                {
                    propertyType = "DateTime";
                }
            }
            else
            {
                // Non-nullable properties use the bare type name, e.g. "Int32" or "String", which
                // matches the switch labels.
                propertyType = propertyInfo.PropertyType.Name;
            }

            // Convert with InvariantCulture means a string "1.5" becomes 1.5m whatever the thread
            // culture. For Boolean, a number 0 gives false and any other number gives true.
            switch (propertyType)
            {
                case "Decimal":
                    propertyInfo.SetValue(_Container, Convert.ToDecimal(value, CultureInfo.InvariantCulture), null);
                    return;

                case "Boolean":
                    propertyInfo.SetValue(_Container, Convert.ToBoolean(value, CultureInfo.InvariantCulture), null);
                    return;

                case "String":
                    propertyInfo.SetValue(_Container, Convert.ToString(value, CultureInfo.InvariantCulture), null);
                    return;

                case "Int32":
                    propertyInfo.SetValue(_Container, Convert.ToInt32(value, CultureInfo.InvariantCulture), null);
                    return;

                case "Int64":
                    propertyInfo.SetValue(_Container, Convert.ToInt64(value, CultureInfo.InvariantCulture), null);
                    return;

                case "DateTime":
                    propertyInfo.SetValue(_Container, Convert.ToDateTime(value, CultureInfo.InvariantCulture), null);
                    return;

                // Providers may return a uniqueidentifier as a Guid or as text, so both forms are
                // accepted. Text that is not in a valid Guid format throws FormatException.
                case "Guid":
                    if (value is Guid) // Then it is an actual GUID type
                    {
                        propertyInfo.SetValue(_Container, (Guid)value, null);
                    }
                    else // It is a string
                    {
                        propertyInfo.SetValue(_Container, new Guid(value.ToString()), null);
                    }
                    return;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Only the references are cleared. The reader itself is not closed here.
        /// </summary>
        private void Dispose(Boolean disposing)
        {
            if (!_Disposed && disposing)
            {
                _Row = null;
                _Reader = null;
                _Disposed = true;
            }
        }
    }
}
