using System;
using System.Data;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// One named parameter of a patient or contact search: the key the search procedure takes, its database type and its value (null leaves it unset).
    /// </summary>
    [Serializable]
    public class SearchParameter
    {
        public SearchParameter()
        {
        }

        public SearchParameter(string key, DbType dbType, object value)
        {
            Key = key;
            DbType = dbType;
            Value = value;
        }

        public string Key { get; set; }

        public DbType DbType { get; set; }

        public object Value { get; set; }
    }
}
