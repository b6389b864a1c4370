/*
 * Gives data-access subclasses one session, taken in the constructor and passed to Guard before it
 * is stored. Each protected helper forwards unchanged to that session. CreateCommandWrapper builds
 * a command, and ExecuteNonQuery, ExecuteReader or ExecuteScalar runs it, so every command a
 * subclass makes and runs goes through the same session and whatever transaction it holds.
 */
using System.Data;

namespace Dorrezo.Common.Data {
    public abstract class DataAccessBase {

        private ISession _RunningSession;

        protected DataAccessBase(ISession runningSession) {
            Guard.ArgumentNotNull(runningSession, "runningSession");

            _RunningSession = runningSession;
        }

        protected void RequireRunningTransaction() {
            _RunningSession.RequireRunningTransaction();
        }

        protected int ExecuteNonQuery(IDBCommandWrapper procedureCmd) {
            return _RunningSession.ExecuteNonQuery(procedureCmd);
        }

        protected IDataReader ExecuteReader(IDBCommandWrapper procedureCommand) {
            return _RunningSession.ExecuteReader(procedureCommand);
        }

        protected object ExecuteScalar(IDBCommandWrapper procedureCommand) {
            return _RunningSession.ExecuteScalar(procedureCommand);
        }

        protected IDBCommandWrapper CreateCommandWrapper(string storedProcedureName) {
            return _RunningSession.CreateCommandWrapper(storedProcedureName);
        }
    }
}
