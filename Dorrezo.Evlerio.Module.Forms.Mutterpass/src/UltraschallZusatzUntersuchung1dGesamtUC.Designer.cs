namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public class UltraschallZusatzUntersuchung1dGesamtUC : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox _gbUltraschall1d;
        private UltraschallZusatzUntersuchung1dRowUC ultraschallZusatzUntersuchung1dRowUC1;
        private UltraschallZusatzUntersuchung1dHeadUC ultraschallZusatzUntersuchung1dHeadUC1;

        public TableControlUC UltraschallZusatzuntersuchung1dTableControlUC;

        public UltraschallZusatzUntersuchung1dGesamtUC()
        {
            this.InitializeComponent();
        }
        public UltraschallZusatzUntersuchung1dGesamtUC(Dorrezo.Evlerio.Beo.MutterKindPaket.MutterpassDocument doc)
        {
            this.InitializeComponent();
            UltraschallZusatzuntersuchung1dTableControlUC.Data = doc.Ultraschall_1D_List;
            UltraschallZusatzuntersuchung1dTableControlUC.HeaderControl = this.ultraschallZusatzUntersuchung1dHeadUC1.GetType();
			UltraschallZusatzuntersuchung1dTableControlUC.RowControl = this.ultraschallZusatzUntersuchung1dRowUC1.GetType();
			UltraschallZusatzuntersuchung1dTableControlUC.InitView(doc);
        }
        
        




        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this._gbUltraschall1d = new System.Windows.Forms.GroupBox();
            this.ultraschallZusatzUntersuchung1dRowUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.UltraschallZusatzUntersuchung1dRowUC();
            this.ultraschallZusatzUntersuchung1dHeadUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.UltraschallZusatzUntersuchung1dHeadUC();
            this.UltraschallZusatzuntersuchung1dTableControlUC = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.TableControlUC();
            this._gbUltraschall1d.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gbUltraschall1d
            // 
            this._gbUltraschall1d.Controls.Add(this.ultraschallZusatzUntersuchung1dRowUC1);
            this._gbUltraschall1d.Controls.Add(this.ultraschallZusatzUntersuchung1dHeadUC1);
            this._gbUltraschall1d.Controls.Add(this.UltraschallZusatzuntersuchung1dTableControlUC);
            this._gbUltraschall1d.Location = new System.Drawing.Point(0, 3);
            this._gbUltraschall1d.Name = "_gbUltraschall1d";
            this._gbUltraschall1d.Size = new System.Drawing.Size(755, 532);
            this._gbUltraschall1d.TabIndex = 0;
            this._gbUltraschall1d.TabStop = false;
            this._gbUltraschall1d.Text = "Dopplersonographische Untersuchungen nach Anlage 1d";
            // 
            // ultraschallZusatzUntersuchung1dRowUC1
            // 
            this.ultraschallZusatzUntersuchung1dRowUC1.BackColor = System.Drawing.Color.Transparent;
            this.ultraschallZusatzUntersuchung1dRowUC1.CurrentViewState = Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.TableRowUC.ViewState.SummaryView;
            this.ultraschallZusatzUntersuchung1dRowUC1.Data = null;
            this.ultraschallZusatzUntersuchung1dRowUC1.Location = new System.Drawing.Point(0, 40);
            this.ultraschallZusatzUntersuchung1dRowUC1.Name = "ultraschallZusatzUntersuchung1dRowUC1";
            this.ultraschallZusatzUntersuchung1dRowUC1.Size = new System.Drawing.Size(730, 480);
            this.ultraschallZusatzUntersuchung1dRowUC1.TabIndex = 2;
            this.ultraschallZusatzUntersuchung1dRowUC1.Visible = false;
            // 
            // ultraschallZusatzUntersuchung1dHeadUC1
            //
            this.ultraschallZusatzUntersuchung1dHeadUC1.BackColor = System.Drawing.Color.Transparent;
            this.ultraschallZusatzUntersuchung1dHeadUC1.Location = new System.Drawing.Point(0, 21);
            this.ultraschallZusatzUntersuchung1dHeadUC1.Name = "ultraschallZusatzUntersuchung1dHeadUC1";
            this.ultraschallZusatzUntersuchung1dHeadUC1.Size = new System.Drawing.Size(730, 20);
            this.ultraschallZusatzUntersuchung1dHeadUC1.TabIndex = 3;
            this.ultraschallZusatzUntersuchung1dHeadUC1.Visible = false;
            // 
            // UltraschallZusatzuntersuchung1dTableControlUC
            // 
            this.UltraschallZusatzuntersuchung1dTableControlUC.BackColor = System.Drawing.Color.Transparent;
            this.UltraschallZusatzuntersuchung1dTableControlUC.Data = null;
            this.UltraschallZusatzuntersuchung1dTableControlUC.HeaderControl = null;
            this.UltraschallZusatzuntersuchung1dTableControlUC.Location = new System.Drawing.Point(0, 16);
            this.UltraschallZusatzuntersuchung1dTableControlUC.Margin = new System.Windows.Forms.Padding(0);
            this.UltraschallZusatzuntersuchung1dTableControlUC.Name = "UltraschallZusatzuntersuchung1dTableControlUC";
            this.UltraschallZusatzuntersuchung1dTableControlUC.RowControl = null;
            this.UltraschallZusatzuntersuchung1dTableControlUC.Size = new System.Drawing.Size(755, 513);
            this.UltraschallZusatzuntersuchung1dTableControlUC.TabIndex = 0;
            this.UltraschallZusatzuntersuchung1dTableControlUC.ToggleDetail = false;
            //
            // UltraschallZusatzUntersuchung1dGesamtUC
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._gbUltraschall1d);
            this.Name = "UltraschallZusatzUntersuchung1dGesamtUC";
            this.Size = new System.Drawing.Size(755, 535);
            this._gbUltraschall1d.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
