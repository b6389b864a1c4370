/*
 * Holds one import task read from a data source row: its file, table, task type and order, plus
 * the row itself.
 */
using Infragistics.Win.UltraWinDataSource;

namespace SOLVORO.DBAdmin.Tools
{
    class DataImporterSingleTask
    {
        public string Datei;
        public string Tabelle;
        public TaskType Type;
        public int Order;
        public UltraDataRow row;

        public DataImporterSingleTask(UltraDataRow row)
        {
            Type = (TaskType)System.Enum.Parse(typeof(TaskType), row["Type"].ToString());
            Datei = (string)row["Datei"];
            // The Order cell must hold a boxed short; unboxing any other type throws.
            Order = (short)row["Order"];
            Tabelle = (string)row["Tabelle"];
            this.row = row;
        }
    }
}
