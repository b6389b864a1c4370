namespace Dorrezo.Evlerio.Dal.Common
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using Dorrezo.Evlerio.Dal.Common;
    using Dorrezo.Common.Data;
    using System.Data.Common;

    /// <summary>
    /// Diese Klasse kapselt die Methoden für den Zugriff auf die Datenbank. Alle im DORREZO.Evlerio verwendeten Datenzugings-
    /// Methoden (Stored Procedures) können innerhalb dieser Klasse ausgeführt werden.
    /// </summary>
    public class DatabaseAccess : IDisposable
    {
        protected DbContext dbContext;

        public DatabaseAccess(DbContext dbContext)
        {
            if (dbContext == null)
            {
                throw new ArgumentNullException("dbContext");
            }

            this.dbContext = dbContext;
        }

        /// <summary>
        /// Führt eine gespeicherte Prozedur zur Datenbank aus
        /// </summary>
        /// <param name="storedProcedure">StoredProcedur</param>
        /// <returns>Rückgabewert der Prozedur</returns>
        protected Object ExecuteStoredProcedure(StoredProcedure storedProcedure)
        {
            // Runs a single procedure without a transaction and returns its only result.
            return this.ExecuteStoredProcedures(new StoredProcedure[] { storedProcedure }, false)[0];
        }

        /// <summary>
        /// Führt n gespeicherte Prozedurdefinitionen transaktionsgebunden aus.
        /// Wirft der Aufruf eine Exception werden alle Änderungen verworfen.
        /// </summary>
        /// <param name="storedProcedures">Aufzurufende Stored-Procedures mit ihren Parametern</param>
        /// <param name="transactional">gibt an, ob der Aufruf transaktionsgebunden ist oder nicht</param>
        /// <returns>Rückgabewerte der einzelnen Stored-Procedures</returns>
        protected Object[] ExecuteStoredProcedures(StoredProcedure[] storedProcedures, Boolean transactional)
        {
            if (transactional)
            {
                // Requires the context to hold a transaction; it is committed or rolled back below.
                dbContext.CheckRequiredTransaction();
            }

            Object[] result;
            try
            {
                result = ExecuteStoredProcedures(storedProcedures);

                if (transactional)
                {
                    dbContext.Commit();
                }
            }
            catch (Exception ex)
            {
                if (transactional)
                {
                    dbContext.Rollback();
                }

                Trace.TraceWarning(ex.Message);
                // Rethrowing with "throw ex" resets the stack trace to this method.
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Führt einen Stored-Procedur transaktionsunabhängig aus.
        /// </summary>
        /// <param name="storedProcedures">Stored-Procedure</param>
        /// <returns>Ergebnis der Stored-Procedure</returns>
        protected Object[] ExecuteStoredProcedures(StoredProcedure[] storedProcedures)
        {
            // Results keep the order of the input procedures, one entry each, null for NonQuery.
            ArrayList result = new ArrayList(storedProcedures.Length);

            foreach (StoredProcedure procedure in storedProcedures)
            {
                result.Add(
                 this.ExecuteStoredProcedure(
                     procedure.ProcedureName,
                     procedure.ExecutionType,
                     procedure.SqlParameters));
            }

            return (Object[])result.ToArray(typeof(Object));
        }

        /// <summary>
        /// Führt eine Stoed-Procedur mit den angeforderten Parametern aus.
        /// </summary>
        /// <param name="procedureName">Name der Stored Procedure</param>
        /// <param name="executionType">Ausführungsart</param>
        /// <param name="parameterCollection">Parameter-Liste für die Stored Procedure.</param>
        /// <returns>Rückgabewert der Stored Procedure</returns>
        protected Object ExecuteStoredProcedure(String procedureName, StoredProcedureExecutionType executionType,
          params SqlParameter[] parameterCollection)
        {
            Object retVal = null;

            using (DBCommandWrapper command = dbContext.GetStoredProcCommandWrapper(procedureName))
            {
                foreach (SqlParameter para in parameterCollection)
                {
                    // Each SqlParameter is copied field by field into the context's command, so
                    // the SqlParameter objects are never attached to it and stay reusable.
                    command.AddParameter(para.ParameterName, para.DbType,
                      para.Size, para.Direction, para.IsNullable, para.Precision,
                      para.Scale, para.SourceColumn, para.SourceVersion, para.Value);
                }

                switch (executionType)
                {
                    case StoredProcedureExecutionType.DataSet:
                        retVal = dbContext.ExecuteDataSet(command);
                        break;
                    case StoredProcedureExecutionType.NonQuery:
                        dbContext.ExecuteNonQuery(command);
                        retVal = null;
                        break;
                    case StoredProcedureExecutionType.Scalar:
                        retVal = dbContext.ExecuteScalar(command);
                        break;
                    case StoredProcedureExecutionType.IDataReader:
                        // The returned reader is left open and owned by the caller, who must
                        // dispose it.
                        retVal = dbContext.ExecuteReader(command);
                        break;
                    default:
                        throw new NotImplementedException(executionType.ToString());
                }
                /* out-Parameter mit ermitteln */
                foreach (SqlParameter para in parameterCollection)
                {
                    if ((para.Direction == ParameterDirection.InputOutput) || (para.Direction == ParameterDirection.Output))
                    {
                        para.Value = command.GetParameterValue(para.ParameterName);
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Konvertiert den ParameterDirection in der MS-SQL kodiert ist
        /// in das von ADO.NET speicherbare Format
        /// </summary>
        /// <param name="parameterDirection">Parameterdirection in MS-SQL Format</param>
        /// <returns>ADO-Parameterdirection in Data.ParameterDirection</returns>
        protected ParameterDirection ConvertMSSqlParameterDirection(String parameterDirection)
        {
            // Matching is case-insensitive; anything but IN, OUT or INOUT throws, and a null input
            // throws NullReferenceException.
            switch (parameterDirection.ToUpper())
            {
                case "IN":
                    return ParameterDirection.Input;
                case "OUT":
                    return ParameterDirection.Output;
                case "INOUT":
                    return ParameterDirection.InputOutput;
                default:
                    throw new ArgumentOutOfRangeException(String.Format(
                      SR.FormularDatabaseAccess_ConvertMSSQLParamNotPossible,
                      parameterDirection, typeof(ParameterDirection).ToString()));
            }
        }

        /// <summary>
        /// Führt ein SQL-Statement auf der Datenbank aus
        /// </summary>
        /// <param name="statement">SQL-Statement das ausgeführt werden soll</param>
        /// <returns>Result of Sql Statement</returns>
        protected internal T ExecuteSqlStatement<T>(String statement)
        {
            Type t = typeof(T);
            if (statement == null)
            {
                throw new ArgumentNullException("statement");
            }

            // DataSet results are fetched as a data set, every other T as a scalar; NonQuery is
            // never actually used.
            StoredProcedureExecutionType StoredProcedureExecutionType = StoredProcedureExecutionType.NonQuery;
            if (t == typeof(DataSet))
            {
                StoredProcedureExecutionType = StoredProcedureExecutionType.DataSet;
            }
            else
            {
                StoredProcedureExecutionType = StoredProcedureExecutionType.Scalar;
            }
            SqlParameter sqlParameter = new SqlParameter("@statement", statement);
            StoredProcedure storedProcedure = new StoredProcedure("sp_executesql", sqlParameter, StoredProcedureExecutionType);

            Object executeStoredProcedure = this.ExecuteStoredProcedure(storedProcedure);
            // Null or DBNull maps to default(T), e.g. 0 for int or null for string.
            if (executeStoredProcedure == null || executeStoredProcedure == DBNull.Value)
            {
                return default(T);
            }
            else if (executeStoredProcedure is T)
            {
                return (T)executeStoredProcedure;
            }
            else
            {
                // Values of another type are still cast directly and throw InvalidCastException;
                // no conversion such as Int32 to Int64 happens.
                return (T)executeStoredProcedure;
            }
        }

        /// <summary>
        /// Prüft ob eine Datenbank existiert (Sinnvoll vor dem Anlegen einer Datenbank)
        /// </summary>
        /// <param name="dbName">Datenbankname</param>
        /// <returns>true wenn die Datenbank exisitiert, sonst false</returns>
        protected Boolean CheckDatabaseExists(String dbName)
        {
            if (dbName == null)
            {
                throw new ArgumentNullException("dbName");
            }
            // An empty name is rejected; whitespace-only names are not.
            if (String.Empty.Equals(dbName))
            {
                throw new ArgumentOutOfRangeException("dbName");
            }

            SqlParameter parameterDbName = new SqlParameter("dbName", dbName);
            StoredProcedure storedProcedure = new StoredProcedure(
              "COMM_CheckDatabaseExists", parameterDbName, StoredProcedureExecutionType.Scalar);

            Object retVal = this.ExecuteStoredProcedure(storedProcedure);
            // Any non-Boolean result, including null, counts as not existing.
            if (retVal is Boolean)
            {
                return (Boolean)retVal;
            }
            else
            {
                return false;
            }
        }

        #region "IDisposable-Implementierung"
        /// <summary>
        /// Nothing is released; the DbContext is owned by the caller.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion

        #region "Support Classes - Stored procedure"

        /// <summary>
        /// Kapselt eine Stored-Procedure.
        /// </summary>
        public class StoredProcedure
        {
            private String _ProcedureName;
            private SqlParameter[] _SqlParameters;
            private StoredProcedureExecutionType _ExecutionType;

            /// <summary>
            /// Name der Stored-Procedure auf der Datenbank
            /// </summary>
            public String ProcedureName
            {
                get { return _ProcedureName; }
            }

            /// <summary>
            /// Ausführungsart der Stored-Procedure
            /// </summary>
            public StoredProcedureExecutionType ExecutionType
            {
                get { return _ExecutionType; }
            }

            /// <summary>
            /// Parameter die der Stored-Procedure übergeben werden sollen
            /// </summary>
            public SqlParameter[] SqlParameters
            {
                get { return _SqlParameters; }
            }

            /// <summary>
            /// Erstellt eine neue Instanz dieser Klasse
            /// </summary>
            /// <param name="procedureName">Name der Stored-Procedure auf der Datenbank</param>
            /// <param name="sqlParameters">SqlParameter</param>
            /// <param name="executionType">Ausführungsart der Stored-Procedure</param>
            public StoredProcedure(String procedureName, SqlParameter[] sqlParameters, StoredProcedureExecutionType executionType)
            {
                _ExecutionType = executionType;
                _ProcedureName = procedureName;
                // The array is kept by reference, so output values written into its parameters are
                // visible to whoever built it.
                _SqlParameters = sqlParameters;
            }

            /// <summary>
            /// Erstellt eine neue Instanz dieser Klasse
            /// </summary>
            /// <param name="procedureName">Name der Stored-Procedure auf der Datenbank</param>
            /// <param name="sqlParameter">SqlParameter</param>
            /// <param name="executionType">Ausführungsart der Stored-Procedure</param>
            public StoredProcedure(String procedureName, SqlParameter sqlParameter, StoredProcedureExecutionType executionType)
              : this(procedureName, new SqlParameter[] { sqlParameter }, executionType)
            {
            }

            /// <summary>
            /// Erstellt eine neue Instanz dieser Klasse
            /// </summary>
            /// <param name="procedureName">Name der Stored-Procedure auf der Datenbank</param>
            /// <param name="executionType">Ausführungsart der Stored-Procedure</param>
            public StoredProcedure(String procedureName, StoredProcedureExecutionType executionType)
              : this(procedureName, new SqlParameter[0], executionType)
            {
            }
        }

        /// <summary>
        /// Ausführungsart einer Stored-Procedure
        /// </summary>
        public enum StoredProcedureExecutionType
        {
            DataSet,
            Scalar,
            NonQuery,
            IDataReader,
        }

        #endregion
    }
}
