/*
 * Shows the birth section as a group box with a mother-level birth form above a table of per-child
 * rows. The constructor that takes a document binds the form to the document's mother birth record
 * and fills the table from its child list. The hidden header and row instances serve only to
 * supply their types to the table.
 */
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public class EpikriseGeburtKindGesamtUC : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox _gbGeburt;
        private EpikriseGeburtUC epikriseGeburtUC1;
        private TableControlUC EpikriseGeburtKindTableControlUC;
        private EpikriseGeburtKindRowUC epikriseGeburtKindRowUC1;
        private EpikriseGeburtKindHeadUC epikriseGeburtKindHeadUC1;

        public EpikriseGeburtKindGesamtUC()
        {
            // Binds no data, so the table keeps the null Data, HeaderControl and RowControl that
            // InitializeComponent assigns.
            InitializeComponent();
        }

        public EpikriseGeburtKindGesamtUC(MutterpassDocument doc)
        {
            InitializeComponent();

            epikriseGeburtUC1._bSGeburtMutterBO.DataSource = doc.EpikriseGeburtMutterInstance;
            // The error provider takes the binding source rather than the record, so it reports on
            // whatever item that source currently holds.
            epikriseGeburtUC1._errorProvider.DataSource = epikriseGeburtUC1._bSGeburtMutterBO;

            EpikriseGeburtKindTableControlUC.Data = doc.EpikriseGeburtKindList;
            // The header and row are passed as types, read from the invisible designer instances.
            // InitView is called last, after Data and both types are set.
            EpikriseGeburtKindTableControlUC.HeaderControl = epikriseGeburtKindHeadUC1.GetType();
            EpikriseGeburtKindTableControlUC.RowControl = epikriseGeburtKindRowUC1.GetType();
            EpikriseGeburtKindTableControlUC.InitView(doc);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            _gbGeburt = new System.Windows.Forms.GroupBox();
            epikriseGeburtUC1 = new EpikriseGeburtUC();
            epikriseGeburtKindRowUC1 = new EpikriseGeburtKindRowUC();
            epikriseGeburtKindHeadUC1 = new EpikriseGeburtKindHeadUC();
            EpikriseGeburtKindTableControlUC = new TableControlUC();
            _gbGeburt.SuspendLayout();
            SuspendLayout();
            // 
            // _gbGeburt
            // 
            _gbGeburt.BackColor = System.Drawing.Color.Transparent;
            _gbGeburt.Controls.Add(epikriseGeburtUC1);
            _gbGeburt.Controls.Add(epikriseGeburtKindRowUC1);
            _gbGeburt.Controls.Add(epikriseGeburtKindHeadUC1);
            _gbGeburt.Controls.Add(EpikriseGeburtKindTableControlUC);
            _gbGeburt.Dock = DockStyle.Fill;
            _gbGeburt.Location = new System.Drawing.Point(0, 0);
            _gbGeburt.Name = "_gbGeburt";
            _gbGeburt.Size = new System.Drawing.Size(755, 688);
            _gbGeburt.TabIndex = 0;
            _gbGeburt.TabStop = false;
            _gbGeburt.Text = "Geburt";
            // 
            // epikriseGeburtUC1
            // 
            epikriseGeburtUC1.BackColor = System.Drawing.Color.Transparent;
            epikriseGeburtUC1.Location = new System.Drawing.Point(1, 7);
            epikriseGeburtUC1.Name = "epikriseGeburtUC1";
            epikriseGeburtUC1.Size = new System.Drawing.Size(753, 52);
            epikriseGeburtUC1.TabIndex = 0;
            // 
            // epikriseGeburtKindRowUC1
            // 
            epikriseGeburtKindRowUC1.BackColor = System.Drawing.Color.Transparent;
            epikriseGeburtKindRowUC1.CurrentViewState = TableRowUC.ViewState.SummaryView;
            epikriseGeburtKindRowUC1.Data = null;
            epikriseGeburtKindRowUC1.Location = new System.Drawing.Point(0, 84);
            epikriseGeburtKindRowUC1.Name = "epikriseGeburtKindRowUC1";
            epikriseGeburtKindRowUC1.Size = new System.Drawing.Size(753, 529);
            epikriseGeburtKindRowUC1.TabIndex = 4;
            epikriseGeburtKindRowUC1.Visible = false;
            // 
            // epikriseGeburtKindHeadUC1
            // 
            epikriseGeburtKindHeadUC1.BackColor = System.Drawing.Color.Transparent;
            epikriseGeburtKindHeadUC1.Location = new System.Drawing.Point(0, 63);
            epikriseGeburtKindHeadUC1.Name = "epikriseGeburtKindHeadUC1";
            epikriseGeburtKindHeadUC1.Size = new System.Drawing.Size(748, 20);
            epikriseGeburtKindHeadUC1.TabIndex = 5;
            epikriseGeburtKindHeadUC1.Visible = false;
            // 
            // EpikriseGeburtKindTableControlUC
            // 
            EpikriseGeburtKindTableControlUC.BackColor = System.Drawing.Color.Transparent;
            EpikriseGeburtKindTableControlUC.Data = null;
            EpikriseGeburtKindTableControlUC.HeaderControl = null;
            EpikriseGeburtKindTableControlUC.Location = new System.Drawing.Point(1, 62);
            EpikriseGeburtKindTableControlUC.Margin = new System.Windows.Forms.Padding(0);
            EpikriseGeburtKindTableControlUC.Name = "EpikriseGeburtKindTableControlUC";
            EpikriseGeburtKindTableControlUC.RowControl = null;
            EpikriseGeburtKindTableControlUC.Size = new System.Drawing.Size(754, 519);
            EpikriseGeburtKindTableControlUC.TabIndex = 3;
            EpikriseGeburtKindTableControlUC.ToggleDetail = false;
            // 
            // EpikriseGeburtKindGesamtUC
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(_gbGeburt);
            Name = "EpikriseGeburtKindGesamtUC";
            Size = new System.Drawing.Size(755, 688);
            _gbGeburt.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
