// Stand-in for Enterprise Library Data's Sql namespace: the SQL Server database here is the same
// MySqlConnector-backed Database.
namespace Microsoft.Practices.EnterpriseLibrary.Data.Sql
{
    public class SqlDatabase : Database
    {
        public SqlDatabase(string connectionString) : base(connectionString)
        {
        }
    }
}
