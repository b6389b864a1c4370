/*
 * Carries one stored procedure input parameter: its name, DbType, value and a row version number.
 * All of these can be changed after construction. DataAccess reads only the name, type and value
 * when it builds a command.
 */
using System.Data;


namespace Dorrezo.Evlerio.Dal.PatientManagement.Library
{
    public class EvlerioDBParameter
    {
        #region Ctor
        /// <summary>
        /// The only constructor that sets RowVersion.
        /// </summary>
        public EvlerioDBParameter(string parameterName, DbType dbType, object value, int rowVersion)
        {
            _ParameterName = parameterName;
            _DbType = dbType;
            _Value = value;
            _RowVersion = rowVersion;
        }

        /// <summary>
        /// RowVersion keeps its default of 0.
        /// </summary>
        public EvlerioDBParameter(string parameterName, DbType dbType, object value)
        {
            _ParameterName = parameterName;
            _DbType = dbType;
            _Value = value;
        }
        #endregion

        #region Public Properties
        private string _ParameterName;

        public string ParameterName
        {
            get { return _ParameterName; }
            set { _ParameterName = value; }
        }
        private DbType _DbType;

        public System.Data.DbType DbType
        {
            get { return _DbType; }
            set { _DbType = value; }
        }
        private object _Value = null;

        public object Value
        {
            get { return _Value; }
            set { _Value = value; }
        }
        private int _RowVersion = 0;

        public int RowVersion
        {
            get { return _RowVersion; }
            set { _RowVersion = value; }
        }
        #endregion        
    }
}
