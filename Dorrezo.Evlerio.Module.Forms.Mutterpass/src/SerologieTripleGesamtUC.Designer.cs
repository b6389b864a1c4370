namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    partial class SerologieTripleGesamtUC
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.grpTripleDiagnostik = new System.Windows.Forms.GroupBox();
            this.serologieTripleRowUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.SerologieTripleRowUC();
            this.serologieTripleHeadUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.SerologieTripleHeadUC();
            this.SerologieTripleTableControlUC = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.TableControlUC();
            this.grpTripleDiagnostik.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpTripleDiagnostik
            // 
            this.grpTripleDiagnostik.Controls.Add(this.serologieTripleRowUC1);
            this.grpTripleDiagnostik.Controls.Add(this.serologieTripleHeadUC1);
            this.grpTripleDiagnostik.Controls.Add(this.SerologieTripleTableControlUC);
            this.grpTripleDiagnostik.Location = new System.Drawing.Point(0, 0);
            this.grpTripleDiagnostik.Name = "grpTripleDiagnostik";
            this.grpTripleDiagnostik.Size = new System.Drawing.Size(755, 348);
            this.grpTripleDiagnostik.TabIndex = 0;
            this.grpTripleDiagnostik.TabStop = false;
            this.grpTripleDiagnostik.Text = "Erst-Trimester-Screening";
            // 
            // serologieTripleRowUC1
            // 
            this.serologieTripleRowUC1.BackColor = System.Drawing.Color.Transparent;
            this.serologieTripleRowUC1.CurrentViewState = Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.TableRowUC.ViewState.SummaryView;
            this.serologieTripleRowUC1.Data = null;
            this.serologieTripleRowUC1.Location = new System.Drawing.Point(0, 45);
            this.serologieTripleRowUC1.Name = "serologieTripleRowUC1";
            this.serologieTripleRowUC1.Size = new System.Drawing.Size(722, 244);
            this.serologieTripleRowUC1.TabIndex = 2;
            this.serologieTripleRowUC1.Visible = false;
            // 
            // serologieTripleHeadUC1
            // 
            this.serologieTripleHeadUC1.BackColor = System.Drawing.Color.Transparent;
            this.serologieTripleHeadUC1.Location = new System.Drawing.Point(0, 26);
            this.serologieTripleHeadUC1.Name = "serologieTripleHeadUC1";
            this.serologieTripleHeadUC1.Size = new System.Drawing.Size(722, 20);
            this.serologieTripleHeadUC1.TabIndex = 3;
            this.serologieTripleHeadUC1.Visible = false;
            // 
            // SerologieTripleTableControlUC
            // 
            this.SerologieTripleTableControlUC.BackColor = System.Drawing.Color.Transparent;
            this.SerologieTripleTableControlUC.Data = null;
            this.SerologieTripleTableControlUC.HeaderControl = null;
            this.SerologieTripleTableControlUC.Location = new System.Drawing.Point(0, 16);
            this.SerologieTripleTableControlUC.Margin = new System.Windows.Forms.Padding(0);
            this.SerologieTripleTableControlUC.Name = "SerologieTripleTableControlUC";
            this.SerologieTripleTableControlUC.RowControl = null;
            this.SerologieTripleTableControlUC.Size = new System.Drawing.Size(756, 344);
            this.SerologieTripleTableControlUC.TabIndex = 0;
            this.SerologieTripleTableControlUC.ToggleDetail = false;
            // 
            // SerologieTripleGesamtUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.grpTripleDiagnostik);
            this.Name = "SerologieTripleGesamtUC";
            this.Size = new System.Drawing.Size(755, 351);
            this.grpTripleDiagnostik.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.GroupBox grpTripleDiagnostik;
        private SerologieTripleRowUC serologieTripleRowUC1;
        private SerologieTripleHeadUC serologieTripleHeadUC1;
        public TableControlUC SerologieTripleTableControlUC;

    }
}
