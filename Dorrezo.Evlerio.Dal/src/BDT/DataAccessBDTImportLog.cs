/*
 * Reads and writes entries of an import log through stored procedures on a shared DbContext. Each
 * public method gets a command wrapper for one procedure, adds named parameters, executes it and
 * disposes the command afterwards. Reads turn each result row into a BDTImportLogEntry through one
 * shared mapping method, which also builds a display string from the patient name and birth date
 * columns. Saving chooses between insert and update by the entry's LogID, and the shared parameter
 * builder adds the ID and done flag only for updates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Dorrezo.Common.Data;
using Dorrezo.Evlerio.Beo.BDT;
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Dal.BDT
{
   /// <summary>
   /// Implementierungsklasse des Protokoll-Datenzugriff für XHA-Importe
   /// </summary>
   public class DataAccessBDTImportLog
   {

      /// <summary>
      /// Stored procedure names; each call of a public method runs exactly one of them.
      /// </summary>
      private const string InsertLogEntry = "XDT_InsertImportLog";
      private const string UpdateLogEntry = "XDT_UpdateImportLog";
      private const string UpdateLogEntryStatus = "XDT_UpdateImportLogDoneStatus";
      private const string GetFullImportLog = "XDT_GetImportLogs";
      private const string GetSingleLogEntry = "XDT_GetImportLogByID";
      private const string DeleteLogEntry = "XDT_DeleteSingleImportLog";

      /// <summary>
      /// Context supplied by the caller and used by every method; this class neither creates nor
      /// disposes it.
      /// </summary>
      DbContext _Context;

      public DataAccessBDTImportLog(DbContext context)
      {
         _Context = context;
      }


      /// <summary>
      /// Holt das Protokoll der Abrechungsdatenträgerimporte
      /// </summary>
      /// <param name="ShowOnlyOpenLogEntries">bool[true] holt nur die noch nicht erledigten Protokollierungen ab</param>
      /// <returns>List(ImportLogEntry)</returns>
      public List<BDTImportLogEntry> GetImportLog(bool ShowOnlyOpenLogEntries)
      {
         List<BDTImportLogEntry> MyEntries = new List<BDTImportLogEntry>();
         using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(GetFullImportLog))
         {
            // The flag is passed on to the procedure, and with true only rows not yet marked done
            // are requested; this method applies no filtering of its own.
            command.AddInParameter("FetchOnlyOpenRows", DbType.Boolean, ShowOnlyOpenLogEntries);
            try
            {
               using (IDataReader reader = _Context.ExecuteReader(command))
               {
                  DataReaderHelper readerHelper = new DataReaderHelper(reader);
                  while (reader.Read())
                  {
                     // The helper wraps the same reader, so each mapping call reads the row the
                     // reader is currently positioned on.
                     BDTImportLogEntry logEntry = GetLogEntryFromDataReader(readerHelper);
                     MyEntries.Add(logEntry);
                  }
               }
            }
            catch (Exception E)
            {
               // Writes the message to the trace listeners and rethrows with a bare throw, which
               // keeps the original stack trace, so the caller gets the exception rather than a
               // partial or empty list.
               System.Diagnostics.Trace.WriteLine("Fehlerin Dal.BDT.DataAccessBDTImportLog => GetImportLog: " + E.Message);
               throw;
            }
            finally
            {
            }
         }

         return MyEntries;
      }


      /// <summary>
      /// Speichert einen neuen Eintrag in das Import-Protokoll
      /// </summary>
      /// <param name="entryToSave">BDTImportLogEntry</param>
      public void SaveLogEntry(BDTImportLogEntry entryToSave)
      {
         DBCommandWrapper wrapper;
         // A positive LogID means the entry already exists and is updated, while zero or a
         // negative value inserts a new row. For example, LogID 42 runs the update procedure and
         // LogID 0 runs the insert procedure.
         if (entryToSave.LogID > 0)
         {
            wrapper = _Context.GetStoredProcCommandWrapper(UpdateLogEntry);
         }
         else
         {
            wrapper = _Context.GetStoredProcCommandWrapper(InsertLogEntry);
         }


         // The parameter builder repeats the LogID test above, so the insert call receives neither
         // ID nor done flag while the update call receives both.
         GetLogentryParams(entryToSave, wrapper);
         
         try
         {
            _Context.ExecuteNonQuery(wrapper);
         }
         finally
         {
            // Disposed explicitly here because the wrapper is assigned in a branch rather than
            // inside a using statement.
            wrapper.Dispose();
         }
      }


      /// <summary>
      /// Bearbeiten eines Protokoll-Eintrages (Erledigt herausnehmen)
      /// </summary>
      /// <param name="LogId">long</param>
      /// <param name="Status">bool</param>
      public void UpdateLogEntryState(long LogId, bool Status)
      {
         using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(UpdateLogEntryStatus))
         {
            // Only the ID and the done flag are sent, unlike SaveLogEntry, which also sends
            // message, category, source, quarter and source ID.
            cmd.AddInParameter("ID", DbType.Int64, LogId);
            cmd.AddInParameter("Erledigt", DbType.Boolean, Status);
            try
            {
               _Context.ExecuteNonQuery(cmd);
            }
            finally
            {
            }
         }
      }


      /// <summary>
      /// Löschen eines Eintrages
      /// </summary>
      /// <param name="LogId">long</param>
      public void DeleteSingleLogEntry(long LogId)
      {
         using (DBCommandWrapper cmd = _Context.GetStoredProcCommandWrapper(DeleteLogEntry))
         {
            cmd.AddInParameter("ID", DbType.Int64, LogId);
            try
            {
               // Exceptions from the call propagate unchanged to the caller.
               int i = _Context.ExecuteNonQuery(cmd);
            }
            finally
            {
            }
         }
      }


      /// <summary>
      /// Holt einen einzelnen Eintrag aus der Tabelle
      /// </summary>
      /// <param name="LogId">long</param>
      /// <returns>BDTImportLogEntry</returns>
      public BDTImportLogEntry GetLogEntryById(long LogId)
      {
         BDTImportLogEntry foundLogEntry = null;
         using (DBCommandWrapper command = _Context.GetStoredProcCommandWrapper(GetSingleLogEntry))
         {
            command.AddInParameter("ID", DbType.Int64, LogId);
            try
            {
               using (IDataReader reader = _Context.ExecuteReader(command))
               {
                  DataReaderHelper readerHelper = new DataReaderHelper(reader);
                  // The break means only the first row is mapped. If the procedure returns no row,
                  // the method returns null, so callers must check for null.
                  while (reader.Read())
                  {
                     foundLogEntry = GetLogEntryFromDataReader(readerHelper);
                     break;
                  }
               }
            }
            catch { throw; }
         }
         return foundLogEntry;
      }




      /// <summary>
      /// Setzt die Daten-Parameter für den Log-Aufruf
      /// </summary>
      /// <param name="logEntry">BDTImportLogEntry</param>
      /// <param name="wrapper">DBCommandWrapper</param>
      private void GetLogentryParams(BDTImportLogEntry logEntry, DBCommandWrapper wrapper)
      {
         // ID and done flag are added only for existing entries, keeping the parameter list of the
         // insert call shorter than that of the update call.
         if (logEntry.LogID > 0)
         {
            wrapper.AddInParameter("ID", DbType.Int64, logEntry.LogID);
            wrapper.AddInParameter("Erledigt", DbType.Boolean, logEntry.Erledigt);
         }
         wrapper.AddInParameter("FehlerMessage", DbType.String, logEntry.FehlerMessage);
         wrapper.AddInParameter("FehlerKategorie", DbType.Int32, logEntry.Kategorie);
         wrapper.AddInParameter("FehlerQuelle", DbType.Int32, logEntry.Quelle);
         wrapper.AddInParameter("Quartal", DbType.Int32, logEntry.Quartal);
         wrapper.AddInParameter("QuellID", DbType.Int64, logEntry.P4MQuellID);
      }

      /// <summary>
      /// Erstellt aus einer Datenzeile ein Log-Objekt
      /// </summary>
      /// <param name="readerHelper">DataReaderHelper</param>
      /// <returns>ImportLogEntry</returns>
      private BDTImportLogEntry GetLogEntryFromDataReader(DataReaderHelper readerHelper)
      {
         BDTImportLogEntry logEntry = new BDTImportLogEntry();
         logEntry.LogID = readerHelper.GetInt64("ID", 0);
         logEntry.P4MQuellID = readerHelper.GetInt64("QuellID", 0);
         // Enum.Parse on a numeric string accepts any integer, including values with no named
         // member, so an unknown code yields an undefined enum value instead of an exception.
         logEntry.Quelle = (ImportFehlerQuelle)Enum.Parse(typeof(ImportFehlerQuelle), readerHelper.GetInt32("FehlerQuelle", 0).ToString());
         logEntry.Kategorie = (ImportFehlerKategorie)Enum.Parse(typeof(ImportFehlerKategorie), readerHelper.GetInt32("FehlerKategorie", 0).ToString());
         logEntry.FehlerMessage = readerHelper.GetString("FehlerMessage", String.Empty);
         // The second argument serves as the fallback for this read; here it is today's quarter,
         // converted with Quarter.ToInt32.
         logEntry.Quartal = readerHelper.GetInt32("Quartal", Quarter.ToInt32(new Quarter(DateTime.Today)));
         logEntry.Erledigt = readerHelper.GetBoolean("Erledigt", false);

         StringBuilder strBld = new StringBuilder();
         try
         {
            // Builds the display text as first name, a space, last name, then a comma, an asterisk
            // and the birth date. Each part is skipped when empty, so a row with only a last name
            // gives just that name.
            string fName = readerHelper.GetStringSafe("Name", 0);
            string vName = readerHelper.GetStringSafe("FirstName", 0);
            string birthDate = readerHelper.GetStringSafe("BirthDate", 0);
            string patID = readerHelper.GetInt64("PatientNumber", 0).ToString();
            if (!String.IsNullOrEmpty(vName)) { strBld.Append(vName); strBld.Append(" "); }
            if (!String.IsNullOrEmpty(fName)) { strBld.Append(fName); }
            if (!String.IsNullOrEmpty(birthDate))
            {
               DateTime tmpDate;
               // The birth date must be eight digits in day, month, year order. For example,
               // "05031980" parses to 5 March 1980 and is appended as ", *" followed by the short
               // date format of the current culture. Any other layout is silently left out.
               if (DateTime.TryParseExact(birthDate, "ddMMyyyy", System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out tmpDate))
               {
                  strBld.Append(", *");
                  strBld.Append(tmpDate.ToShortDateString());
               }
            }
         }
         finally
         {
            // Assigned in finally, so whatever parts were appended before a failure are stored on
            // the entry; the failure itself still propagates to the caller.
            logEntry.PatientString = strBld.ToString();
         }
         return logEntry;
      }
    }
}
