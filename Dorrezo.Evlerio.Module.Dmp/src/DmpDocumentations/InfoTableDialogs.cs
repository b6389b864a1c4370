using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Dmp.DmpDocumentations
{
    /// <summary>
    /// A reference table the documentation's info buttons show: a title and rows of two columns,
    /// closed with OK.
    /// </summary>
    public class DmpInfoTableDialog : Form
    {
        protected DmpInfoTableDialog(string title, string firstHeader, string secondHeader, string[,] rows)
        {
            Text = title;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(640, 300);

            ListView table = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, GridLines = true };
            table.Columns.Add(firstHeader, 160);
            table.Columns.Add(secondHeader, 460);
            for (int i = 0; i < rows.GetLength(0); i++)
            {
                table.Items.Add(new ListViewItem(new[] { rows[i, 0], rows[i, 1] }));
            }

            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(table);
            Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = ok;
        }
    }

    /// <summary>The CCS classification of angina pectoris (KHK anamnesis).</summary>
    public class FrmCCS : DmpInfoTableDialog
    {
        public FrmCCS()
            : base("CCS-Klassifikation der Angina pectoris", "Stadium", "Beschreibung", new[,]
            {
                { "CCS I", "Keine Angina bei normaler körperlicher Belastung, Angina bei schwerer körperlicher Anstrengung" },
                { "CCS II", "Geringe Beeinträchtigung der normalen körperlichen Aktivität durch Angina pectoris" },
                { "CCS III", "Erhebliche Beeinträchtigung der normalen körperlichen Aktivität durch Angina pectoris" },
                { "CCS IV", "Angina pectoris bei geringster körperlicher Belastung oder Ruheschmerzen" },
            })
        {
        }
    }

    /// <summary>The Wagner grades and Armstrong stages of a diabetic foot lesion (diabetes anamnesis).</summary>
    public class FrmArmstrongWagnerTable : DmpInfoTableDialog
    {
        public FrmArmstrongWagnerTable()
            : base("Wagner-Armstrong-Klassifikation", "Grad / Stadium", "Beschreibung", new[,]
            {
                { "Wagner 0", "Prä- oder postulzerative Läsion" },
                { "Wagner 1", "Oberflächliche Wunde" },
                { "Wagner 2", "Wunde bis zur Ebene von Sehne oder Kapsel" },
                { "Wagner 3", "Wunde bis zur Ebene von Knochen oder Gelenk" },
                { "Wagner 4", "Nekrose von Fußteilen" },
                { "Wagner 5", "Nekrose des gesamten Fußes" },
                { "Armstrong A", "Ohne Infektion, ohne Ischämie" },
                { "Armstrong B", "Mit Infektion" },
                { "Armstrong C", "Mit Ischämie" },
                { "Armstrong D", "Mit Infektion und Ischämie" },
            })
        {
        }
    }

    /// <summary>How often the feet are inspected, by risk (diabetes anamnesis).</summary>
    public class FrmFootInspectionInterval : DmpInfoTableDialog
    {
        public FrmFootInspectionInterval()
            : base("Intervall der Fußinspektion", "Intervall", "Befund", new[,]
            {
                { "Jährlich", "Keine sensible Neuropathie" },
                { "Alle sechs Monate", "Sensible Neuropathie" },
                { "Alle drei Monate oder häufiger", "Sensible Neuropathie mit Zeichen einer pAVK und/oder Risiken (Fußdeformität, Hyperkeratose mit Einblutung, Zustand nach Ulkus oder Amputation)" },
            })
        {
        }
    }

    /// <summary>The statin doses by intensity (KHK medication).</summary>
    public class FrmStatin : DmpInfoTableDialog
    {
        public FrmStatin()
            : base("Statin-Dosierung", "Intensität", "Tagesdosis", new[,]
            {
                { "Hoch", "Atorvastatin 40-80 mg, Rosuvastatin 20-40 mg" },
                { "Moderat", "Atorvastatin 10-20 mg, Rosuvastatin 5-10 mg, Simvastatin 20-40 mg, Pravastatin 40-80 mg, Lovastatin 40 mg, Fluvastatin 80 mg" },
                { "Niedrig", "Simvastatin 10 mg, Pravastatin 10-20 mg, Lovastatin 20 mg, Fluvastatin 20-40 mg" },
            })
        {
        }
    }
}
