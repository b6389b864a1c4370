namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    partial class StatBehandlungGesamtUC
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpStationaereBehandlungen = new System.Windows.Forms.GroupBox();
            this.statBehandlungRowUC1 = new StatBehandlungRowUC();
            this.statBehandlungHeadUC1 = new StatBehandlungHeadUC();
            this.StatBehandlungTableControlUC = new TableControlUC();
            this.grpStationaereBehandlungen.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpStationaereBehandlungen
            // 
            this.grpStationaereBehandlungen.Controls.Add(this.statBehandlungRowUC1);
            this.grpStationaereBehandlungen.Controls.Add(this.statBehandlungHeadUC1);
            this.grpStationaereBehandlungen.Controls.Add(this.StatBehandlungTableControlUC);
            this.grpStationaereBehandlungen.Location = new System.Drawing.Point(0, 3);
            this.grpStationaereBehandlungen.Name = "grpStationaereBehandlungen";
            this.grpStationaereBehandlungen.Size = new System.Drawing.Size(755, 392);
            this.grpStationaereBehandlungen.TabIndex = 0;
            this.grpStationaereBehandlungen.TabStop = false;
            this.grpStationaereBehandlungen.Text = "Stationäre Behandlung während der Schwangerschaft";
            // 
            // statBehandlungRowUC1
            // 
            this.statBehandlungRowUC1.BackColor = System.Drawing.Color.Transparent;
            this.statBehandlungRowUC1.CurrentViewState = TableRowUC.ViewState.SummaryView;
            this.statBehandlungRowUC1.Data = null;
            this.statBehandlungRowUC1.Location = new System.Drawing.Point(0, 42);
            this.statBehandlungRowUC1.Name = "statBehandlungRowUC1";
            this.statBehandlungRowUC1.Size = new System.Drawing.Size(739, 348);
            this.statBehandlungRowUC1.TabIndex = 2;
            this.statBehandlungRowUC1.Visible = false;
            // 
            // statBehandlungHeadUC1
            // 
            this.statBehandlungHeadUC1.BackColor = System.Drawing.Color.Transparent;
            this.statBehandlungHeadUC1.Location = new System.Drawing.Point(0, 16);
            this.statBehandlungHeadUC1.Name = "statBehandlungHeadUC1";
            this.statBehandlungHeadUC1.Size = new System.Drawing.Size(725, 20);
            this.statBehandlungHeadUC1.TabIndex = 3;
            this.statBehandlungHeadUC1.Visible = false;
            // 
            // StatBehandlungTableControlUC
            // 
            this.StatBehandlungTableControlUC.BackColor = System.Drawing.Color.Transparent;
            this.StatBehandlungTableControlUC.Data = null;
            this.StatBehandlungTableControlUC.HeaderControl = null;
            this.StatBehandlungTableControlUC.Location = new System.Drawing.Point(0, 16);
            this.StatBehandlungTableControlUC.Margin = new System.Windows.Forms.Padding(0);
            this.StatBehandlungTableControlUC.Name = "StatBehandlungTableControlUC";
            this.StatBehandlungTableControlUC.RowControl = null;
            this.StatBehandlungTableControlUC.Size = new System.Drawing.Size(755, 387);
            this.StatBehandlungTableControlUC.TabIndex = 0;
            this.StatBehandlungTableControlUC.ToggleDetail = false;
            // 
            // StatBehandlungGesamtUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.grpStationaereBehandlungen);
            this.Name = "StatBehandlungGesamtUC";
            this.Size = new System.Drawing.Size(757, 396);
            this.grpStationaereBehandlungen.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpStationaereBehandlungen;
        private StatBehandlungRowUC statBehandlungRowUC1;
        private StatBehandlungHeadUC statBehandlungHeadUC1;
        public TableControlUC StatBehandlungTableControlUC;
    }
}
