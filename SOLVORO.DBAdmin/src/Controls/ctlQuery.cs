using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SOLVORO.DBAdmin.Tools;

namespace SOLVORO.DBAdmin.Controls
{
    /// <summary>
    /// Query view: runs the SQL typed in against the Evlerio database and shows the result set (or
    /// the number of rows changed, or the error).
    /// </summary>
    public class ctlQuery : UserControl
    {
        private readonly TextBox tbQuery = new TextBox();
        private readonly Button btnExecute = new Button();
        private readonly DataGridView dgResult = new DataGridView();
        private readonly Label lblStatus = new Label();

        public ctlQuery()
        {
            tbQuery.Multiline = true;
            tbQuery.ScrollBars = ScrollBars.Vertical;
            tbQuery.Dock = DockStyle.Top;
            tbQuery.Height = 120;
            btnExecute.Text = "Ausführen";
            btnExecute.Dock = DockStyle.Top;
            btnExecute.Click += (s, e) => Execute();
            dgResult.Dock = DockStyle.Fill;
            dgResult.ReadOnly = true;
            dgResult.AllowUserToAddRows = false;
            lblStatus.Dock = DockStyle.Bottom;
            Controls.Add(dgResult);
            Controls.Add(lblStatus);
            Controls.Add(btnExecute);
            Controls.Add(tbQuery);
        }

        private void Execute()
        {
            string error;
            DataTable result = RunQuery(tbQuery.Text, out error);
            dgResult.DataSource = result;
            lblStatus.Text = error ?? (result.Columns.Count > 0 ? result.Rows.Count + " Zeile(n)" : "Ausgeführt.");
        }

        /// <summary>Runs the query; error is null on success.</summary>
        internal static DataTable RunQuery(string sql, out string error)
        {
            error = null;
            var table = new DataTable();
            try
            {
                using (SqlConnection connection = new DBUtils().GetConnection())
                using (var adapter = new SqlDataAdapter(sql, connection))
                {
                    adapter.SelectCommand.CommandTimeout = 0;
                    adapter.Fill(table);
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
                LoggingTool.LogError("Abfrage fehlgeschlagen: " + ex.Message);
            }
            return table;
        }
    }
}
