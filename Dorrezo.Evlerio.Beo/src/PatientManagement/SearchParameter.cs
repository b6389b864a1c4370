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
            Type = dbType;
            Value = value;
        }

        public string Key { get; set; }

        public DbType Type { get; set; }

        public object Value { get; set; }
    }
}
