using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public class SerologieHivGesamtUC : System.Windows.Forms.UserControl
    {
        #region Private Members
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox _gbHIV;

        private SerologieHivRowUC serologieHivRowUC1;
        private SerologieHivHeadUC serologieHivHeadUC1; 
        #endregion

        /// <summary>
        /// Tabelle der SerologieHiv eines Schwangeren
        /// </summary>
        public TableControlUC SerologieHivTableControlUC;

        public SerologieHivGesamtUC()
        {
            InitializeComponent();
        }

        public SerologieHivGesamtUC(MutterpassDocument doc)
        {
            InitializeComponent();

            SerologieHivTableControlUC.Data = doc.SerologieHivList;
            SerologieHivTableControlUC.HeaderControl = serologieHivHeadUC1.GetType();
            SerologieHivTableControlUC.RowControl = serologieHivRowUC1.GetType();
            SerologieHivTableControlUC.InitView(doc);
        }
        

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._gbHIV = new System.Windows.Forms.GroupBox();
            this.serologieHivRowUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.SerologieHivRowUC();
            this.serologieHivHeadUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.SerologieHivHeadUC();
            this.SerologieHivTableControlUC = new TableControlUC();
            this._gbHIV.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gbHIV
            // 
            this._gbHIV.Controls.Add(this.serologieHivRowUC1);
            this._gbHIV.Controls.Add(this.serologieHivHeadUC1);
            this._gbHIV.Controls.Add(this.SerologieHivTableControlUC);
            this._gbHIV.Location = new System.Drawing.Point(0, 0);
            this._gbHIV.Name = "_gbHIV";
            this._gbHIV.Size = new System.Drawing.Size(755, 427);
            this._gbHIV.TabIndex = 0;
            this._gbHIV.TabStop = false;
            this._gbHIV.Text = "HIV-Test";
            // 
            // serologieHivRowUC1
            // 
            this.serologieHivRowUC1.BackColor = System.Drawing.Color.Transparent;
            this.serologieHivRowUC1.CurrentViewState = Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.TableRowUC.ViewState.SummaryView;
            this.serologieHivRowUC1.Data = null;
            this.serologieHivRowUC1.Location = new System.Drawing.Point(0, 44);
            this.serologieHivRowUC1.Name = "serologieHivRowUC1";
            this.serologieHivRowUC1.Size = new System.Drawing.Size(729, 377);
            this.serologieHivRowUC1.TabIndex = 2;
            this.serologieHivRowUC1.Visible = false;
            // 
            // serologieHivHeadUC1
            // 
            this.serologieHivHeadUC1.BackColor = System.Drawing.Color.Transparent;
            this.serologieHivHeadUC1.Location = new System.Drawing.Point(0, 25);
            this.serologieHivHeadUC1.Name = "serologieHivHeadUC1";
            this.serologieHivHeadUC1.Size = new System.Drawing.Size(723, 20);
            this.serologieHivHeadUC1.TabIndex = 3;
            this.serologieHivHeadUC1.Visible = false;
            // 
            // SerologieHivTableControlUC
            // 
            this.SerologieHivTableControlUC.BackColor = System.Drawing.Color.Transparent;
            this.SerologieHivTableControlUC.Data = null;
            this.SerologieHivTableControlUC.HeaderControl = null;
            this.SerologieHivTableControlUC.Location = new System.Drawing.Point(0, 16);
            this.SerologieHivTableControlUC.Margin = new System.Windows.Forms.Padding(0);
            this.SerologieHivTableControlUC.Name = "SerologieHivTableControlUC";
            this.SerologieHivTableControlUC.RowControl = null;
            this.SerologieHivTableControlUC.Size = new System.Drawing.Size(755, 405);
            this.SerologieHivTableControlUC.TabIndex = 0;
            this.SerologieHivTableControlUC.ToggleDetail = false;
            // 
            // SerologieHivGesamtUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._gbHIV);
            this.Name = "SerologieHivGesamtUC";
            this.Size = new System.Drawing.Size(755, 427);
            this._gbHIV.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        
        #endregion
    }
}
