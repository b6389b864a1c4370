using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SOLVORO.DBAdmin.Tools;

namespace SOLVORO.DBAdmin.Controls
{
    /// <summary>
    /// System settings view (password protected): the system properties (party 0) under a chosen
    /// COMM_Property path, listed and changed one by one.
    /// </summary>
    public class ctlSysSettings : UserControl
    {
        private readonly TextBox tbPath = new TextBox();
        private readonly Button btnLoad = new Button();
        private readonly DataGridView dgProperties = new DataGridView();
        private readonly Button btnSave = new Button();
        private readonly Label lblStatus = new Label();

        public ctlSysSettings()
        {
            var top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            tbPath.Text = "/System/Settings/";
            tbPath.Width = 300;
            btnLoad.Text = "Laden";
            btnLoad.Click += (s, e) => LoadProperties();
            top.Controls.AddRange(new Control[] { new Label { Text = "Pfad:", AutoSize = true }, tbPath, btnLoad });
            dgProperties.Dock = DockStyle.Fill;
            dgProperties.AllowUserToAddRows = true;
            btnSave.Text = "Speichern";
            btnSave.Dock = DockStyle.Bottom;
            btnSave.Click += (s, e) => SaveProperties();
            lblStatus.Dock = DockStyle.Bottom;
            Controls.Add(dgProperties);
            Controls.Add(lblStatus);
            Controls.Add(btnSave);
            Controls.Add(top);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadProperties();
        }

        private void LoadProperties()
        {
            var table = new DataTable();
            table.Columns.Add("PropertyName", typeof(string));
            table.Columns.Add("PropertyValue", typeof(string));
            try
            {
                using (SqlConnection connection = new DBUtils().GetConnection())
                using (var command = new SqlCommand("SELECT PropertyName, PropertyValue FROM COMM_Property WHERE PartyID = 0 AND PropertyPath = @path ORDER BY PropertyName", connection))
                {
                    command.Parameters.AddWithValue("@path", tbPath.Text);
                    connection.Open();
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                            table.Rows.Add(reader.GetValue(0).ToString(), reader.IsDBNull(1) ? "" : reader.GetValue(1).ToString());
                    }
                }
                lblStatus.Text = table.Rows.Count + " Einstellung(en)";
            }
            catch (Exception ex)
            {
                lblStatus.Text = "Verbindung zur Datenbank kann nicht hergestellt werden: " + ex.Message;
            }
            table.AcceptChanges();
            dgProperties.DataSource = table;
        }

        private void SaveProperties()
        {
            var table = dgProperties.DataSource as DataTable;
            if (table == null)
                return;
            int saved = 0, failed = 0;
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified)
                    continue;
                string name = row["PropertyName"] as string;
                if (string.IsNullOrEmpty(name))
                    continue;
                if (DBManagementTools.SetSysProperty(tbPath.Text, name, row["PropertyValue"] as string ?? ""))
                    saved++;
                else
                    failed++;
            }
            table.AcceptChanges();
            lblStatus.Text = saved + " gespeichert" + (failed > 0 ? ", " + failed + " nicht gespeichert" : "");
        }
    }
}
