/*
 * Holds one Enterprise Library Database and one shared connection, both created once in the static
 * constructor from the database instance named by the "databaseInstance" app setting, and runs
 * stored procedures through them into DataSets. The two CallProcedure overloads differ in where
 * the command comes from: one builds it from a procedure name and EvlerioDBParameter values, the
 * other runs a command already prepared in a DBCommandWrapper. Both hold _SyncRoot for the whole
 * call, roll back a supplied transaction on any failure, wrap that failure in PMBaseException and
 * close the connection in finally.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Configuration;

using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Dorrezo.Evlerio.Dal.PatientManagement.Library;
using Dorrezo.Evlerio.Dal.PatientManagement.Exceptions;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Common.Data;

namespace Dorrezo.Evlerio.Dal.PatientManagement
{
    public static class DataAccess
    {
        #region Ctor
        /// <summary>
        /// Runs once, before the first use of any member. If it throws, the runtime reports a
        /// TypeInitializationException wrapping the PMBaseException on this access and on every
        /// later access to the class.
        /// </summary>
        static DataAccess()
        {
            try
            {
                _Db = DatabaseFactory.CreateDatabase(ConfigurationManager.AppSettings["databaseInstance"]);
                _Connection = _Db.CreateConnection();
                _IsInitialized = true;
            }
            catch (Exception ex)
            {
                throw new PMBaseException(SR.DataAccessInitializationException, ex);
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Becomes true only after both the database and the connection were created.
        /// </summary>
        public static bool IsInitialized
        {
            get { return _IsInitialized; }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Each parameter is added as an input parameter using only its name, DbType and value.
        /// With a transaction, the work is committed here before the DataSet is returned. On
        /// failure the transaction is rolled back, also when Commit itself throws. The command is
        /// disposed in finally whether execution succeeded or not.
        /// </summary>
        private static DataSet CallProcedure(string procNm, DbTransaction transaction, params EvlerioDBParameter[] inputParameters)
        {
            DbCommand dbCommand = null;
            lock (_SyncRoot)
            try
            {
                // The shared connection is opened on each call and closed in finally, so calls
                // on different threads are serialized on a lock.
                if (_Connection.State != System.Data.ConnectionState.Open) _Connection.Open();
                dbCommand = _Db.GetStoredProcCommand(procNm);
                for (int i = 0; i < inputParameters.Length; i++)
                {
                    EvlerioDBParameter parameter = inputParameters[i];
                    _Db.AddInParameter(dbCommand, parameter.ParameterName, parameter.DbType, parameter.Value);
                }

                if (transaction != null)
                {
                    DataSet dataSet = _Db.ExecuteDataSet(dbCommand, transaction);
                    transaction.Commit();
                    return dataSet;
                }
                else
                {
                    return _Db.ExecuteDataSet(dbCommand);
                }

            }
            catch (Exception ex)
            {
                if (transaction != null) transaction.Rollback();
                throw new PMBaseException(SR.PMBaseException, ex);
            }
            finally
            {
                if (_Connection.State != System.Data.ConnectionState.Closed) _Connection.Close();
                if (dbCommand != null) dbCommand.Dispose();
            }
        }

        /// <summary>
        /// Unlike the other overload, this commits only when autocompleteTransaction is true and
        /// otherwise leaves the commit to the caller, yet it still rolls back on any failure. The
        /// wrapper and its command are not disposed here; the caller owns them.
        /// </summary>
        private static DataSet CallProcedure(DbTransaction transaction, DBCommandWrapper wrapper, bool autocompleteTransaction)
        {
            lock (_SyncRoot)
            try
            {
                if (_Connection.State != System.Data.ConnectionState.Open) _Connection.Open();
                if (transaction != null)
                {
                    DataSet dataSet = _Db.ExecuteDataSet(wrapper.Command, transaction);
                    if (autocompleteTransaction) transaction.Commit();
                    return dataSet;
                }
                else
                {
                    return _Db.ExecuteDataSet(wrapper.Command);
                }
            }
            catch (Exception ex)
            {
                if (transaction != null) transaction.Rollback();
                throw new PMBaseException(SR.PMBaseException, ex);
            }
            finally
            {
                if (_Connection.State != System.Data.ConnectionState.Closed) _Connection.Close();
            }
        }
        #endregion

        #region Private Members
        /// <summary>
        /// Set once by the static constructor; both overloads build and run commands through it.
        /// </summary>
        private static Database _Db;
        /// <summary>
        /// The single connection shared by every call, which is why both overloads lock before
        /// touching it.
        /// </summary>
        private static IDbConnection _Connection;
        private static bool _IsInitialized;
        /// <summary>
        /// Lock object taken by both CallProcedure overloads for the whole call, since they share
        /// _Connection.
        /// </summary>
        private static readonly object _SyncRoot = new object();
        #endregion
    }
}
