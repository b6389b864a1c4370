/*
 * Lets the user pick KV districts that the EBM master table does not yet cover and passes the
 * picked codes on when the form closes. The caller calls SetConnAndInit first, which reads the
 * distinct district codes from C_EBM_STAMMDATEI and removes every list entry whose leading number
 * is already present. Closing the form, whether by the Weiter button or otherwise, collects the
 * checked entries into a comma-separated code list and hands it to KVRegionTool.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Infragistics.Win.UltraWinDataSource;

namespace SOLVORO.DBAdmin
{
    public partial class frmKVSelector : Form
    {
        /// <summary>
        /// Held only for SetConnAndInit; it must already be open, since ExecuteReader is called on
        /// it directly.
        /// </summary>
        private System.Data.SqlClient.SqlConnection _Connection;

        public frmKVSelector()
            : base()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmKVSelector_FormClosing(object sender, FormClosingEventArgs e)
        {
            System.Text.StringBuilder sb = new StringBuilder();
            foreach (object o in this.lbKVBezirke.CheckedItems)
            {
                string s = (string)o;
                // The first two characters are the district number, so "01 KV Schleswig Holstein"
                // gives "01", which parses to 1.
                s = s.Substring(0, 2);
                int kv = 0;
                if (int.TryParse(s, out kv))
                {
                    // The number is appended without its leading zero and with a trailing comma,
                    // so checking 01 and 71 yields "1,71,".
                    sb.Append(kv);
                    sb.Append(",");
                }
            }

            // With nothing checked the tool is not called at all.
            if (sb.Length > 0)
            {
                SOLVORO.DBAdmin.Tools.KVRegionTool.InsertKVRegionsIfNotAlreadyInDB(sb.ToString());
            }
        }

        public void SetConnAndInit(System.Data.SqlClient.SqlConnection Connection)
        {
            _Connection = Connection;

            string sqlstring = @"SELECT distinct GeltungsbereichCode as KV FROM [dbo].[C_EBM_STAMMDATEI]";

            System.Data.SqlClient.SqlCommand cmd = _Connection.CreateCommand();
            cmd.CommandText = sqlstring;

            System.Data.SqlClient.SqlDataReader dr = cmd.ExecuteReader();
            try
            {
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    int kv = 0;

                    // A code that does not parse leaves kv at 0 and is skipped by the check below.
                    int.TryParse((string)dr.GetValue(0), out kv);

                    if (kv > 0)
                    {
                        foreach (object o in this.lbKVBezirke.Items)
                        {
                            int id = 0;
                            // The text before the first space is the number, e.g. "17 KV
                            // Niedersachsen" gives 17, compared with the code read from the table.
                            int.TryParse(((string)o).Split(new char[] { ' ' })[0], out id);
                            if (kv == id)
                            {
                                this.lbKVBezirke.Items.Remove(o);
                                // Leaves the loop right after Remove so the changed Items
                                // collection is not enumerated further.
                                break;
                            }
                        }
                    }
                }
            }

            }
            finally
            {
            dr.Close();
            dr.Dispose();
            dr = null;

            cmd.Dispose();
            cmd = null;
            }
        }
    }
}
