namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public class SerologieToxoplasmoseGesamtUC: System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpToxoplasmose;
        private SerologieToxoplasmoseRowUC serologieToxoplasmoseRowUC1;
        private SerologieToxoplasmoseHeadUC serologieToxoplasmoseHeadUC1;
        public TableControlUC SerologieToxoplasmoseTableControlUC;

        public SerologieToxoplasmoseGesamtUC()
        {
            InitializeComponent();
        }

        public SerologieToxoplasmoseGesamtUC(Beo.MutterKindPaket.MutterpassDocument doc)
        {
            InitializeComponent();

            SerologieToxoplasmoseTableControlUC.Data = doc.SerologieToxoplasmoseList;
            SerologieToxoplasmoseTableControlUC.HeaderControl = serologieToxoplasmoseHeadUC1.GetType();
            SerologieToxoplasmoseTableControlUC.RowControl = serologieToxoplasmoseRowUC1.GetType();

            SerologieToxoplasmoseTableControlUC.InitView(doc);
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
            grpToxoplasmose = new System.Windows.Forms.GroupBox();
            serologieToxoplasmoseRowUC1 = new SerologieToxoplasmoseRowUC();
            serologieToxoplasmoseHeadUC1 = new SerologieToxoplasmoseHeadUC();
            SerologieToxoplasmoseTableControlUC = new TableControlUC();
            grpToxoplasmose.SuspendLayout();
            SuspendLayout();
            // 
            // grpToxoplasmose
            // 
            grpToxoplasmose.Controls.Add(serologieToxoplasmoseRowUC1);
            grpToxoplasmose.Controls.Add(serologieToxoplasmoseHeadUC1);
            grpToxoplasmose.Controls.Add(SerologieToxoplasmoseTableControlUC);
            grpToxoplasmose.Location = new System.Drawing.Point(0, 0);
            grpToxoplasmose.Name = "grpToxoplasmose";
            grpToxoplasmose.Size = new System.Drawing.Size(755, 347);
            grpToxoplasmose.TabIndex = 0;
            grpToxoplasmose.TabStop = false;
            grpToxoplasmose.Text = "Toxoplasmose";
            // 
            // serologieToxoplasmoseRowUC1
            // 
            serologieToxoplasmoseRowUC1.BackColor = System.Drawing.Color.Transparent;
            serologieToxoplasmoseRowUC1.CurrentViewState = TableRowUC.ViewState.SummaryView;
            serologieToxoplasmoseRowUC1.Data = null;
            serologieToxoplasmoseRowUC1.Location = new System.Drawing.Point(0, 45);
            serologieToxoplasmoseRowUC1.Name = "serologieToxoplasmoseRowUC1";
            serologieToxoplasmoseRowUC1.Size = new System.Drawing.Size(722, 296);
            serologieToxoplasmoseRowUC1.TabIndex = 2;
            serologieToxoplasmoseRowUC1.Visible = false;
            // 
            // serologieToxoplasmoseHeadUC1
            // 
            serologieToxoplasmoseHeadUC1.BackColor = System.Drawing.Color.Transparent;
            serologieToxoplasmoseHeadUC1.Location = new System.Drawing.Point(0, 26);
            serologieToxoplasmoseHeadUC1.Name = "serologieToxoplasmoseHeadUC1";
            serologieToxoplasmoseHeadUC1.Size = new System.Drawing.Size(722, 20);
            serologieToxoplasmoseHeadUC1.TabIndex = 3;
            serologieToxoplasmoseHeadUC1.Visible = false;
            // 
            // SerologieToxoplasmoseTableControlUC
            // 
            SerologieToxoplasmoseTableControlUC.BackColor = System.Drawing.Color.Transparent;
            SerologieToxoplasmoseTableControlUC.Data = null;
            SerologieToxoplasmoseTableControlUC.HeaderControl = null;
            SerologieToxoplasmoseTableControlUC.Location = new System.Drawing.Point(0, 16);
            SerologieToxoplasmoseTableControlUC.Margin = new System.Windows.Forms.Padding(0);
            SerologieToxoplasmoseTableControlUC.Name = "SerologieToxoplasmoseTableControlUC";
            SerologieToxoplasmoseTableControlUC.RowControl = null;
            SerologieToxoplasmoseTableControlUC.Size = new System.Drawing.Size(754, 382);
            SerologieToxoplasmoseTableControlUC.TabIndex = 0;
            SerologieToxoplasmoseTableControlUC.ToggleDetail = false;
            // 
            // SerologieToxoplasmoseGesamtUC
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(grpToxoplasmose);
            Name = "SerologieToxoplasmoseGesamtUC";
            Size = new System.Drawing.Size(755, 360);
            grpToxoplasmose.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
