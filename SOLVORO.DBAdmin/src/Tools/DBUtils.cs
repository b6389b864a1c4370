/*
 * Builds SQL Server connections for the admin tool. GetConnection starts from a local fallback,
 * replaces it with the connection string named in the mapped config file when one is found, and
 * forces the catalog. It then lets VerifyConnection probe the server with TestConnection and, if
 * the named instance cannot be reached, try two other instance names on the same server. The
 * connection is returned unopened; callers open and close it themselves.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Configuration;

namespace SOLVORO.DBAdmin.Tools
{
    public class DBUtils
    {
        /// <summary>
        /// Local server, instance P4M, Windows authentication; used when the config names no usable
        /// connection string.
        /// </summary>
        private const string fallBackConString = @"Data Source=(local)\P4M;Initial Catalog=Evlerio;Integrated Security=True;";

        /// <summary>
        /// Connects to the application catalog rather than master.
        /// </summary>
        public SqlConnection GetConnection()
        {
            return GetConnection(false);
        }

        /// <summary>
        /// Reads the connection string named by appSettings "databaseInstance" from the mapped
        /// config. Otherwise it uses the fallback. The catalog is always overwritten with master or
        /// Evlerio.
        /// </summary>
        public SqlConnection GetConnection(Boolean connectToMasterdatabase)
        {
            String configFileName = PathUtil.GetConfigFileLocation();

            System.Configuration.ExeConfigurationFileMap configFileMap = new System.Configuration.ExeConfigurationFileMap();
            configFileMap.ExeConfigFilename = configFileName;
            string conStr = fallBackConString;
            
            // Reading the config file is outside the try below, so an error here throws out of
            // GetConnection.
            System.Configuration.Configuration config = ConfigurationManager.OpenMappedExeConfiguration(configFileMap, ConfigurationUserLevel.None);
            System.Configuration.AppSettingsSection appSection = config.GetSection("appSettings") as System.Configuration.AppSettingsSection;


            if (appSection != null && appSection.Settings["databaseInstance"] != null)
            {
                string databaseInstance = appSection.Settings["databaseInstance"].Value;
                
                try
                {
                    System.Configuration.ConnectionStringsSection connectionStringSection = config.GetSection("connectionStrings") as System.Configuration.ConnectionStringsSection;
                    // A name that is not in the connectionStrings section keeps the fallback.
                    if (connectionStringSection != null && connectionStringSection.ConnectionStrings[databaseInstance] != null)
                    {
                        conStr = connectionStringSection.ConnectionStrings[databaseInstance].ConnectionString;
                    }
                }
                catch(Exception ex)
                {
                    LoggingTool.LogError(String.Format("Fehler beim Ermitteln des ConnectionStrings: {0}. Fallback wird verwendet.", ex.Message));
                    conStr = fallBackConString;
                }
            }

            // The catalog in the configured string is replaced either way, so only server and
            // login settings come from the config.
            SqlConnectionStringBuilder conStringBuilder = new SqlConnectionStringBuilder(conStr);

            if (connectToMasterdatabase)
            {
                conStringBuilder.InitialCatalog = "master";
            }
            else
            {
                conStringBuilder.InitialCatalog = "Evlerio";
            }

            try
            {
                // Probe failures are only logged; a connection is still built from whatever data
                // source the builder holds.
                VerifyConnection(ref conStringBuilder);
            }
            catch (Exception ex)
            { 
                LoggingTool.LogError(String.Format("Fehler beim Überprüfen der Verbindung: {0}.", ex.Message));
            }

            // Not opened here; each caller opens and closes it.
            return new SqlConnection(conStringBuilder.ToString());
        }

        /// <summary>
        /// Skips probing when the data source already contains P4M. Otherwise, e.g. "SRV\OTHER"
        /// that cannot be opened is retried as "SRV\P4M", then "SRV\SQLEXPRESS", and restored to
        /// "SRV\OTHER" if neither opens. A data source without a backslash is tested but never
        /// changed.
        /// </summary>
        private void VerifyConnection(ref SqlConnectionStringBuilder conStringBuilder)
        {
            if (!conStringBuilder.DataSource.Contains("P4M"))
            {
                bool connected = TestConnection(conStringBuilder);
                if (!connected && conStringBuilder.DataSource.Contains(@"\"))
                {
                    string instanceName;

                    // The last segment after a backslash is taken as the instance; serverPart
                    // keeps the trailing backslash, e.g. "SRV\" from "SRV\OTHER".
                    string[] split = conStringBuilder.DataSource.Split('\\');
                    if (split.Length > 0)
                    {
                        instanceName = split[split.Length - 1];
                        string serverPart = conStringBuilder.DataSource.Substring(0, conStringBuilder.DataSource.Length - instanceName.Length);

                        // check P4M (common instance name)
                        conStringBuilder.DataSource = serverPart + "P4M";
                        connected = TestConnection(conStringBuilder);

                        if (!connected)
                        {
                            // check SQLEXPRESS (express edition)
                            conStringBuilder.DataSource = serverPart + "SQLEXPRESS";
                            connected = TestConnection(conStringBuilder);
                            if (!connected)
                            {
                                // restore original
                                conStringBuilder.DataSource = serverPart + instanceName;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens and closes a throwaway connection; any exception counts as unreachable, and an
        /// unreachable server can take up to the connection timeout to fail.
        /// </summary>
        private Boolean TestConnection(SqlConnectionStringBuilder conStringBuilder)
        {
            using (SqlConnection connection = new SqlConnection(conStringBuilder.ToString()))
            {
                try
                {
                    connection.Open();
                    connection.Close();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
    }
}
