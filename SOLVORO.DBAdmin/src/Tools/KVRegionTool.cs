/*
 * For each numeric code in a comma-separated list, runs one SQL batch through
 * DBManagementTools.ExecSQLfromString that adds a placeholder C_EBM_STAMMDATEI row for that code.
 * The row is added only when C_UKV2OKV is empty or lists the code as OKV, and no row with that
 * GeltungsbereichCode exists yet.
 */
using System;
using System.Text;
using Dorrezo.Evlerio.Client;
namespace SOLVORO.DBAdmin.Tools
{
    class KVRegionTool
    {
        internal static void InsertKVRegionsIfNotAlreadyInDB(String AdditionalKVRegions)
        {
            //Gliedern der KV-Regionen
            String[] split = AdditionalKVRegions.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (split != null && split.Length > 0)
            {
                foreach (var item in split)
                {
                    Int32 result = 0;
                    // Items that are not whole numbers are skipped silently; TryParse accepts
                    // surrounding spaces and a sign, so " +17" passes.
                    Boolean tmp = Int32.TryParse(item, out result);
                    if (tmp)
                    {
                        // Spaces and a leading plus are removed, so " +17" is written as 17; a
                        // minus sign is kept.
                        String code = item.Trim().TrimStart('+');
                        //Anlegen der KV-Regionen
                        System.Text.StringBuilder sBuilder = new System.Text.StringBuilder("use evlerio\r\n");

                        // E.g. code 17 is inserted when C_UKV2OKV is empty or has OKV=17, and no
                        // row with GeltungsbereichCode '17' exists.
                        sBuilder.Append("IF (");    // beim ersten Anlegen alle Regionen anlegen, ansonsten nur die, die in der DB noch nicht da sind
                        sBuilder.Append("NOT EXISTS(SELECT NULL FROM [C_UKV2OKV]) OR");
                        sBuilder.Append(String.Format(" EXISTS(SELECT NULL FROM [C_UKV2OKV] WHERE OKV={0}))", code));

                        sBuilder.Append(String.Format(" AND NOT EXISTS(SELECT NULL FROM [C_EBM_STAMMDATEI] WHERE [GeltungsbereichCode]='{0}')", code));
                        sBuilder.AppendLine();
                        sBuilder.AppendLine("BEGIN");
                        sBuilder.Append("INSERT INTO C_EBM_STAMMDATEI([DokumentID],[Versionsnummer],[GueltigkeitszeitraumAnfang],[GueltigkeitszeitraumEnde],[Erstellungsdatum],[GeltungsbereichCode]) ");
                        sBuilder.Append(String.Format("VALUES('Dummy - bitte entfernen nach erfolgreichem Update',1,'1990-01-01 00:00:00','1990-01-02 00:00:00','1990-01-02 00:00:00','{0}')", code));
                        sBuilder.AppendLine();
                        sBuilder.Append("END");
                        
                        // The batch already starts with the USE line, so no prefix is added; a
                        // failure is only logged and the next code is still processed.
                        DBManagementTools.ExecSQLfromString(sBuilder.ToString());
                    }
                }
            }

        }
    }
}
