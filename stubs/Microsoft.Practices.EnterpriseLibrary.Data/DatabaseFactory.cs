// Stand-in for Enterprise Library Data's DatabaseFactory: creates a Database from the
// connectionStrings entry of the application's configuration with the given name.
using System.Configuration;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public static class DatabaseFactory
    {
        /// <summary>
        /// Name of the database used when none is given (the connection string "databaseInstance").
        /// </summary>
        public const string DefaultDatabaseName = "databaseInstance";

        public static Database CreateDatabase()
        {
            return CreateDatabase(DefaultDatabaseName);
        }

        public static Database CreateDatabase(string name)
        {
            if (string.IsNullOrEmpty(name)) name = DefaultDatabaseName;
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[name];
            if (settings == null)
                throw new ConfigurationErrorsException("No connection string named '" + name + "' in the configuration.");
            return new Database(settings.ConnectionString);
        }
    }
}
