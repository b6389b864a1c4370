/*
 * Hosts the table of previous pregnancies inside one group box. The document constructor hands the
 * pregnancy list to TableControlUC and names the header and row control types by taking GetType of
 * the two hidden designer instances. Only then does it call InitView with the document, so the
 * table has its data and control types before it builds its view. The parameterless constructor
 * only builds the designer layout and leaves the table without data.
 */
using System.ComponentModel;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public class VorausgegangeneSchwangerschaftGesamtUC : System.Windows.Forms.UserControl
    {
        //UserControl überschreibt den Löschvorgang zum Bereinigen der Komponentenliste.
        #region Windows Form-Designer generierter Code	
        public VorausgegangeneSchwangerschaftGesamtUC():base()
        {
            InitializeComponent();
        }

        public VorausgegangeneSchwangerschaftGesamtUC(MutterpassDocument doc) : base()
        {
            InitializeComponent();

            this.VorausgegangeneSchwangerschaftenTableControlUC.Data = doc.VorausgegangeneSchwangerschaftList;
            // The two designer instances stay hidden; only their runtime types are passed on,
            // because HeaderControl and RowControl take Type values.
            this.VorausgegangeneSchwangerschaftenTableControlUC.HeaderControl = this.vorausgegangeneSchwangerschaftHeadUC1.GetType();
            this.VorausgegangeneSchwangerschaftenTableControlUC.RowControl = this.vorausgegangeneSchwangerschaftRowUC1.GetType();
            this.VorausgegangeneSchwangerschaftenTableControlUC.InitView(doc);
        }
        
        protected override void Dispose( bool disposing )
        {
            if( disposing )
                if(components != null)
                    components.Dispose();
            base.Dispose( disposing );
        }
        //Erforderlich für den Windows Form-Designer
        private System.ComponentModel.IContainer components;
        
        //HINWEIS: Folgende Prozedur ist für den Windows Form-Designer erforderlich
        //Kann mit dem Windows Form-Designer modifiziert werden.  
        //Nicht mit dem Code-Editor modifizieren.
        private System.Windows.Forms.GroupBox _gbVorausgegangeneSchwangerschaften;
        private VorausgegangeneSchwangerschaftHeadUC vorausgegangeneSchwangerschaftHeadUC1;
        private VorausgegangeneSchwangerschaftRowUC vorausgegangeneSchwangerschaftRowUC1;
        public TableControlUC VorausgegangeneSchwangerschaftenTableControlUC;
        private void InitializeComponent()
        {
            this._gbVorausgegangeneSchwangerschaften = new System.Windows.Forms.GroupBox();
            this.vorausgegangeneSchwangerschaftHeadUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.VorausgegangeneSchwangerschaftHeadUC();
            this.vorausgegangeneSchwangerschaftRowUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.VorausgegangeneSchwangerschaftRowUC();
            this.VorausgegangeneSchwangerschaftenTableControlUC = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.TableControlUC();
            this._gbVorausgegangeneSchwangerschaften.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gbVorausgegangeneSchwangerschaften
            // 
            this._gbVorausgegangeneSchwangerschaften.Controls.Add(this.vorausgegangeneSchwangerschaftHeadUC1);
            this._gbVorausgegangeneSchwangerschaften.Controls.Add(this.vorausgegangeneSchwangerschaftRowUC1);
            this._gbVorausgegangeneSchwangerschaften.Controls.Add(this.VorausgegangeneSchwangerschaftenTableControlUC);
            this._gbVorausgegangeneSchwangerschaften.Location = new System.Drawing.Point(0, 3);
            this._gbVorausgegangeneSchwangerschaften.Name = "_gbVorausgegangeneSchwangerschaften";
            this._gbVorausgegangeneSchwangerschaften.Size = new System.Drawing.Size(755, 315);
            this._gbVorausgegangeneSchwangerschaften.TabIndex = 0;
            this._gbVorausgegangeneSchwangerschaften.TabStop = false;
            this._gbVorausgegangeneSchwangerschaften.Text = "Angaben zu vorangegangenen Schwangerschaften";
            // 
            // vorausgegangeneSchwangerschaftHeadUC1
            // 
            this.vorausgegangeneSchwangerschaftHeadUC1.BackColor = System.Drawing.Color.Transparent;
            this.vorausgegangeneSchwangerschaftHeadUC1.Location = new System.Drawing.Point(0, 24);
            this.vorausgegangeneSchwangerschaftHeadUC1.Name = "vorausgegangeneSchwangerschaftHeadUC1";
            this.vorausgegangeneSchwangerschaftHeadUC1.Size = new System.Drawing.Size(753, 20);
            this.vorausgegangeneSchwangerschaftHeadUC1.TabIndex = 3;
            this.vorausgegangeneSchwangerschaftHeadUC1.Visible = false;
            // 
            // vorausgegangeneSchwangerschaftRowUC1
            // 
            this.vorausgegangeneSchwangerschaftRowUC1.BackColor = System.Drawing.Color.Transparent;
            this.vorausgegangeneSchwangerschaftRowUC1.CurrentViewState = Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.TableRowUC.ViewState.SummaryView;
            this.vorausgegangeneSchwangerschaftRowUC1.Data = null;
            this.vorausgegangeneSchwangerschaftRowUC1.Location = new System.Drawing.Point(0, 42);
            this.vorausgegangeneSchwangerschaftRowUC1.Name = "vorausgegangeneSchwangerschaftRowUC1";
            this.vorausgegangeneSchwangerschaftRowUC1.Size = new System.Drawing.Size(753, 267);
            this.vorausgegangeneSchwangerschaftRowUC1.TabIndex = 2;
            this.vorausgegangeneSchwangerschaftRowUC1.Visible = false;
            // 
            // VorausgegangeneSchwangerschaftenTableControlUC
            // 
            this.VorausgegangeneSchwangerschaftenTableControlUC.BackColor = System.Drawing.Color.Transparent;
            this.VorausgegangeneSchwangerschaftenTableControlUC.Data = null;
            this.VorausgegangeneSchwangerschaftenTableControlUC.HeaderControl = null;
            this.VorausgegangeneSchwangerschaftenTableControlUC.Location = new System.Drawing.Point(0, 20);
            this.VorausgegangeneSchwangerschaftenTableControlUC.Margin = new System.Windows.Forms.Padding(0);
            this.VorausgegangeneSchwangerschaftenTableControlUC.Name = "VorausgegangeneSchwangerschaftenTableControlUC";
            this.VorausgegangeneSchwangerschaftenTableControlUC.RowControl = null;
            this.VorausgegangeneSchwangerschaftenTableControlUC.Size = new System.Drawing.Size(755, 251);
            this.VorausgegangeneSchwangerschaftenTableControlUC.TabIndex = 0;
            this.VorausgegangeneSchwangerschaftenTableControlUC.ToggleDetail = false;
            // 
            // VorausgegangeneSchwangerschaftGesamtUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._gbVorausgegangeneSchwangerschaften);
            this.Name = "VorausgegangeneSchwangerschaftGesamtUC";
            this.Size = new System.Drawing.Size(757, 321);
            this._gbVorausgegangeneSchwangerschaften.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
