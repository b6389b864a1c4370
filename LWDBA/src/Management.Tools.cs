/*
 * Attaches, detaches and checks a SQL Server database by building each T-SQL batch as text and
 * running it over a Windows-authenticated connection to the master catalog. The attach, detach and
 * check methods first replace an empty server name or database name with the defaults (local)\P4M
 * and Evlerio. Each then gets an unopened connection from GetConnection, opens it, runs its batch
 * and closes it again. Names and paths are pasted into the batch text, so EscapeLiteral or
 * EscapeIdentifier wraps each inserted value, depending on whether it lands inside N'...' quotes
 * or [...] brackets. Attaching first calls SetSrvRoleSysadmin, which uses its own connection.
 * Outcomes are printed in colour to the console and returned as ErrorStates values cast to int.
 */
using System.IO;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using System;

using LWDBA;

namespace LWDBA
{
    /// <summary>
    /// Holds no fields; each call builds its own connection, so a fresh instance per use, as
    /// Program creates, is enough.
    /// </summary>
    public class ManagementTools
    {


        /// <summary>
        /// Attach Evlerio at DataSource (local)\P4M
        /// </summary>
        internal int AttachEvlerioDatabase(string DataSource, string databaseDir)
        {
            // Fixes the database name to Evlerio; an empty DataSource is still defaulted by the
            // three-argument overload.
            return AttachEvlerioDatabase(DataSource, "Evlerio", databaseDir);
        }

        /// <summary>
        /// Attach database dbName at DataSource (local)\P4M
        /// </summary>
        internal int AttachEvlerioDatabase(string DataSource, string dbName, string databaseDir)
        {

            // Null or empty DataSource and dbName fall back to the same defaults GetConnection
            // uses.
            if (string.IsNullOrEmpty(DataSource))
            {
                DataSource = @"(local)\P4M";
            }
            if (string.IsNullOrEmpty(dbName))
            {
                dbName = "Evlerio";
            }
            // The data directory has no default: without it there are no files to attach, so the
            // method returns ErrorOnAttaching before contacting the server.
            if (string.IsNullOrEmpty(databaseDir))
            {
                return (int)ErrorStates.ErrorOnAttaching;
            }


            string userDomainName = System.Environment.UserDomainName;
            string userName = System.Environment.UserName;

            // The file names are fixed whatever dbName is: for databaseDir C:\Data the batch
            // attaches C:\Data\AL_DB.mdf and C:\Data\AL_DB_log.ldf.
            string dataFile_primary = System.IO.Path.Combine(databaseDir, "AL_DB.mdf");
            string dataFile_log = System.IO.Path.Combine(databaseDir, "AL_DB_log.ldf");



            // The attach block is guarded by an existence check, so running attach for a name that
            // is already attached skips CREATE DATABASE and the owner change, passes the final
            // check and returns NoError.
            StringBuilder attachSqlStatement = new StringBuilder("if not exists (select name from master.sys.databases sd where name = N'");
            // EscapeLiteral doubles quotes because the name sits inside N'...'; a name O'Brien
            // becomes O''Brien.
            attachSqlStatement.Append(EscapeLiteral(dbName));
            attachSqlStatement.AppendLine("') ");
            attachSqlStatement.AppendLine("begin");
            attachSqlStatement.Append("CREATE DATABASE [");
            // Inside brackets only a closing bracket needs doubling, hence EscapeIdentifier here
            // rather than EscapeLiteral.
            attachSqlStatement.Append(EscapeIdentifier(dbName));
            attachSqlStatement.Append("] ON ");
            attachSqlStatement.Append("( FILENAME = N'");
            attachSqlStatement.Append(EscapeLiteral(dataFile_primary));
            attachSqlStatement.AppendLine("' ),");

            attachSqlStatement.Append("( FILENAME = N'");
            attachSqlStatement.Append(EscapeLiteral(dataFile_log));
            attachSqlStatement.AppendLine("' )");

            // FOR ATTACH registers the existing files instead of creating new ones.
            attachSqlStatement.AppendLine(" FOR ATTACH; ");

            // This check and its EXEC sit inside the begin block, so the owner is changed only
            // right after a fresh attach, and only when SUSER_SNAME of the owner differs from the
            // current login.
            attachSqlStatement.Append("if not exists (select name from master.sys.databases sd where name = N'");
            attachSqlStatement.Append(EscapeLiteral(dbName));
            attachSqlStatement.Append("' and ");
            attachSqlStatement.AppendLine("SUSER_SNAME(sd.owner_sid) = SUSER_SNAME() )");
            attachSqlStatement.Append(" EXEC [");
            attachSqlStatement.Append(EscapeIdentifier(dbName));
            attachSqlStatement.Append("].dbo.sp_changedbowner @loginame=N'");
            attachSqlStatement.Append(EscapeLiteral(userDomainName));
            attachSqlStatement.Append("\\");
            attachSqlStatement.Append(EscapeLiteral(userName));
            attachSqlStatement.AppendLine("', @map=false;");
            attachSqlStatement.AppendLine("end;");

            // If the database is still missing after the block, RAISERROR with severity 16 makes
            // ExecuteNonQuery throw, and the catch below maps that to ErrorOnAttaching.
            attachSqlStatement.Append("if not exists (select name from master.sys.databases sd where name = N'");
            attachSqlStatement.Append(EscapeLiteral(dbName));
            attachSqlStatement.AppendLine("') ");
            attachSqlStatement.AppendLine("begin ");
            attachSqlStatement.Append("RAISERROR('Database ");
            attachSqlStatement.Append(EscapeLiteral(dbName));
            attachSqlStatement.AppendLine(" is not available.', 16, 1);");
            attachSqlStatement.AppendLine("end;");
                       

            // Runs before the main connection is opened, on a connection of its own; its result is
            // not checked, so a failed role grant does not stop the attach.
            SetSrvRoleSysadmin(DataSource);

            // The batch runs in master because the target database may not exist yet.
            SqlConnection connection = GetConnection(DataSource, "master");

            // try to open the connection
            try
            {
                connection.Open();
            }
            catch
            {
                // A failed Open is reported only through the return code, with no console message.
                return (int)ErrorStates.ErrorOnConnecting;
            }

            try
            {

                SqlCommand dbCommand = new SqlCommand(attachSqlStatement.ToString(), connection);
                // 300 seconds replaces the 30-second SqlClient default, leaving time for attaching
                // large files.
                dbCommand.CommandTimeout = 300;
                dbCommand.ExecuteNonQuery();

                System.Console.ForegroundColor = ConsoleColor.Green;
                System.Console.WriteLine("Datenbank angehängt.");
                System.Console.ResetColor();
                // The finally block still runs after this return and closes the connection.
                return (int)ErrorStates.NoError;

            }
            catch (Exception ex)
            {
                System.Console.ForegroundColor = ConsoleColor.Red;
                System.Console.WriteLine("Fehler beim Anhängen der Datenbank (AttachEvlerioDatabase): {0}", ex.Message);
                System.Console.ResetColor();
                return (int)ErrorStates.ErrorOnAttaching;
            }
            finally
            {
                // Connection close
                if ((connection != null) && (connection.State == System.Data.ConnectionState.Open))
                {
                    connection.Close();
                }
            }

        }
        /// <summary>
        /// detach Evlerio database at (local)\P4M
        /// </summary>
        internal int DetachEvlerioDatabase(string DataSource)
        {
            return DetachEvlerioDatabase(DataSource, "Evlerio");
        }

        /// <summary>
        /// detach database dbName at (local)\P4M
        /// </summary>
        internal int DetachEvlerioDatabase(string DataSource, string dbName)
        {
            // Same defaults as attaching; no directory is needed because the server already knows
            // the files.
            if (string.IsNullOrEmpty(dbName))
            {
                dbName = "Evlerio";
            }
            if (string.IsNullOrEmpty(DataSource))
            {
                DataSource = @"(local)\P4M";
            }

            // The detach runs only if the name is listed, so detaching a database that is not
            // attached returns NoError.
            StringBuilder detachSqlStatement = new StringBuilder("if exists (select name from master.sys.databases sd where name = N'");
            detachSqlStatement.Append(EscapeLiteral(dbName));
            detachSqlStatement.AppendLine("') ");
            detachSqlStatement.AppendLine("begin");
            // sp_detach_db receives the name as a quoted string, so EscapeLiteral applies here,
            // not EscapeIdentifier.
            detachSqlStatement.Append("exec sp_detach_db '");
            detachSqlStatement.Append(EscapeLiteral(dbName));
            detachSqlStatement.AppendLine("'");
            detachSqlStatement.AppendLine("end;");


            SqlConnection connection = GetConnection(DataSource, "master");

            // try to open the connection
            try
            {
                connection.Open();
            }
            catch
            {
                return (int)ErrorStates.ErrorOnConnecting;
            }

            try
            {

                SqlCommand dbCommand = new SqlCommand(detachSqlStatement.ToString(), connection);                
                // No CommandTimeout is set, so the 30-second SqlClient default applies.
                dbCommand.ExecuteNonQuery();

                System.Console.ForegroundColor = ConsoleColor.Green;
                System.Console.WriteLine("Datenbank abgehängt.");
                System.Console.ResetColor();

            }
            catch (Exception ex)
            {
                System.Console.ForegroundColor = ConsoleColor.Red;
                System.Console.WriteLine("Fehler beim Abhängen der Datenbank (DetachEvlerioDatabase): " + ex.Message);
                System.Console.ResetColor();
                return (int)ErrorStates.ErrorOnDetaching;
            }
            finally
            {
                // Connection close
                if ((connection != null) && (connection.State == System.Data.ConnectionState.Open))
                {
                    connection.Close();
                }
            }

            return (int)ErrorStates.NoError;
        }

        /// <summary>
        /// Returns NoError only when the database is listed in master.sys.databases and contains a
        /// table named VersionOfDatabase; the two checks run as separate batches on one connection
        /// so that each failure gets its own code.
        /// </summary>
        internal int CheckForValidDatabase(string DataSource, string dbName)
        {
            if (string.IsNullOrEmpty(DataSource))
            {
                DataSource = @"(local)\P4M";
            }
            if (string.IsNullOrEmpty(dbName))
            {
                dbName = "Evlerio";
            }
            // check if Evlerio is attached
            StringBuilder dbExistsSql = new StringBuilder("if not exists (select name from master.sys.databases where name = N'");
            dbExistsSql.Append(EscapeLiteral(dbName));
            // Severity 11 is the lowest level at which SqlClient throws instead of passing the
            // message on as information, so a missing database lands in the catch below.
            dbExistsSql.Append("') RAISERROR('DB does not exist.', 11, 1)");
            StringBuilder dbVersionTableExistsSql = new StringBuilder("if not exists (select * from [");
            dbVersionTableExistsSql.Append(EscapeIdentifier(dbName));
            // The three-part name [db].sys.tables looks into the target database while connected
            // to master; it runs only after the existence check, so a missing database is reported
            // as ErrorDBNotAttached rather than failing here.
            dbVersionTableExistsSql.Append("].sys.tables where name = 'VersionOfDatabase') RAISERROR('No version table.', 11, 1)");

            SqlConnection connection = GetConnection(DataSource, "master");

            // try to open the connection
            try
            {
                connection.Open();
            }
            catch
            {
                return (int)ErrorStates.ErrorOnConnecting;
            }

            try
            {

                SqlCommand dbCommand = new SqlCommand(dbExistsSql.ToString(), connection);
                dbCommand.CommandTimeout = 300;
                dbCommand.ExecuteNonQuery();
                System.Console.ForegroundColor = ConsoleColor.Green;
                System.Console.WriteLine("Die Datenbank '{0}' ist angehängt.", dbName);
                System.Console.ResetColor();
            }
            catch (Exception ex)
            {
                System.Console.ForegroundColor = ConsoleColor.Red;
                System.Console.WriteLine("Fehler beim Ermitteln, ob die Datenbank angehängt ist: {0}", ex.Message);
                System.Console.ResetColor();
                // Connection close
                if ((connection != null) && (connection.State == System.Data.ConnectionState.Open))
                {
                    // This catch lies outside the finally below, so it closes the connection
                    // itself before returning.
                    connection.Close();
                }
                return (int)ErrorStates.ErrorDBNotAttached;
            }

            // check if DB is valid
            try
            {

                SqlCommand dbCommand = new SqlCommand(dbVersionTableExistsSql.ToString(), connection);
                dbCommand.CommandTimeout = 300;
                dbCommand.ExecuteNonQuery();
                System.Console.ForegroundColor = ConsoleColor.Green;
                System.Console.WriteLine("Die Datenbank '{0}' ist valide.", dbName);
                System.Console.ResetColor();
            }
            catch (Exception ex)
            {
                System.Console.ForegroundColor = ConsoleColor.Red;
                System.Console.WriteLine("Fehler beim Überprüfen, ob die Datenbank valide ist: {0}", ex.Message);
                System.Console.ResetColor();
                // Any error in this second batch, including a missing version table, yields
                // ErrorInvalidDB.
                return (int)ErrorStates.ErrorInvalidDB;
            }
            finally
            {
                // Connection close
                if ((connection != null) && (connection.State == System.Data.ConnectionState.Open))
                {
                    connection.Close();
                }
            }

            return (int)ErrorStates.NoError;
        }


        /// <summary>
        ///  Add Server Role(s) NT-AUTORITÄT\SYSTEM, NT AUTHORITY\SYSTEM with sysadmin
        /// </summary>
        private ErrorStates SetSrvRoleSysadmin(string DataSource)
        {
            // Two separate attempts grant the sysadmin server role, first to
            // 'NT-AUTORITÄT\SYSTEM', then to 'NT AUTHORITY\SYSTEM'; a name the server does not
            // know makes its call fail, and either failure is only logged.
            string setSrvRoleStatement = "exec sp_addsrvrolemember 'NT-AUTORITÄT\\SYSTEM', 'sysadmin'";

            // set srvRoleSysadmin SQL Command when executing the DB Update
            SqlConnection connection = GetConnection(DataSource, "master");

            // try to open the connection
            try
            {
                // Open sits inside the first try: if it fails, the second command runs on a closed
                // connection, throws, and is likewise only logged.
                connection.Open();
                SqlCommand addSysAdminCommand = new SqlCommand(setSrvRoleStatement, connection);
                addSysAdminCommand.ExecuteNonQuery();
                System.Console.ForegroundColor = ConsoleColor.Green;
                System.Console.WriteLine("Add Server Role mit 'NT-AUTORITÄT\\SYSTEM' erfolgreich.");
                System.Console.ResetColor();
            }
            catch (Exception ex)
            {
                System.Console.ForegroundColor = ConsoleColor.Red;
                System.Console.WriteLine("Fehler bei Add Server Role mit 'NT-AUTORITÄT\\SYSTEM': {0}", ex.Message);
                System.Console.ResetColor();
            }

            try
            {
                // Reuses the connection opened in the first try.
                setSrvRoleStatement = "exec sp_addsrvrolemember 'NT AUTHORITY\\SYSTEM', 'sysadmin'";
                SqlCommand addSysAdminCommand2 = new SqlCommand(setSrvRoleStatement, connection);
                addSysAdminCommand2.ExecuteNonQuery();
                System.Console.ForegroundColor = ConsoleColor.Green;
                System.Console.WriteLine("Add Server Role mit 'NT AUTHORITY\\SYSTEM' erfolgreich");
                System.Console.ResetColor();
            }
            catch (Exception ex)
            {
                System.Console.ForegroundColor = ConsoleColor.Red;
                System.Console.WriteLine("Fehler bei Add Server Role mit 'NT AUTHORITY\\SYSTEM': {0}", ex.Message);
                System.Console.ResetColor();
            }

            finally
            {
                // Connection close
                if ((connection != null) && (connection.State == System.Data.ConnectionState.Open))
                {
                    connection.Close();
                }

            }

            // Every path ends here, so the return value is NoError whatever the two grants did.
            return (ErrorStates.NoError);
        }



        
        /// <summary>
        /// Get SqlConnection for Database Evlerio at (local)\P4M
        /// </summary>
        /// <returns>SqlConnection</returns>
        private SqlConnection GetConnection()
        {
            // Parameterless form with the same defaults as the two-argument overload.
            string DataSource = @"(local)\P4M";
            string InitialCatalog = "Evlerio";

            return GetConnection(DataSource, InitialCatalog);
        }


        /// <summary>
        /// Get SqlConnection for database at DataSource
        /// </summary>
        /// <param name="DataSource">Name of Server</param>
        /// <returns>SqlConnection</returns>
        private SqlConnection GetConnection(string DataSource, string InitialCatalog)
        {
            // Null or empty values are replaced, so callers may pass either and still get a
            // complete connection string.
            if (string.IsNullOrEmpty(DataSource))
            {
                DataSource = @"(local)\P4M";
            }
            if (string.IsNullOrEmpty(InitialCatalog))
            {
                InitialCatalog = "Evlerio";
            }


            // neue Connection für den Datenadmin zusammen stellen
            SqlConnectionStringBuilder conStrBuilder = new SqlConnectionStringBuilder();
            conStrBuilder.DataSource = DataSource;
            conStrBuilder.InitialCatalog = InitialCatalog;
            // Integrated security logs in as the Windows account running the process, the same
            // account whose name the attach batch makes database owner.
            conStrBuilder.IntegratedSecurity = true;

            // The connection is returned unopened; the caller must open and close it.
            return new SqlConnection(conStrBuilder.ToString());
        }

        /// <summary>
        /// Returns true only if a connection built from the given settings can be opened; any
        /// exception counts as false, and using disposes the connection either way.
        /// </summary>
        private bool TestConnection(SqlConnectionStringBuilder conStringBuilder)
        {
            using (SqlConnection conn = new SqlConnection(conStringBuilder.ToString()))
            {
                try
                {
                    conn.Open();
                    conn.Close();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }

        }

        /// <summary>
        /// Doubles single quotes for text placed inside '...' or N'...'; null is passed through,
        /// and StringBuilder.Append(null) then adds nothing.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Doubles closing brackets for names placed inside [...], so a]b becomes a]]b and the
        /// bracket cannot end the identifier early.
        /// </summary>
        private static string EscapeIdentifier(string value)
        {
            return value == null ? value : value.Replace("]", "]]");
        }



    }
}
