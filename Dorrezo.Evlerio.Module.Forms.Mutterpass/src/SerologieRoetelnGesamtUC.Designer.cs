namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    partial class SerologieRoetelnGesamtUC
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpRoeteln;

        private SerologieRoetelnRowUC serologieRoetelnRowUC1;
        private SerologieRoetelnHeadUC serologieRoetelnHeadUC1;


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
            this.grpRoeteln = new System.Windows.Forms.GroupBox();
            this.serologieRoetelnRowUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.SerologieRoetelnRowUC();
            this.serologieRoetelnHeadUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.SerologieRoetelnHeadUC();
            this.SerologieRoetelnTableControlUC = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.TableControlUC();
            this.grpRoeteln.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpRoeteln
            // 
            this.grpRoeteln.Controls.Add(this.serologieRoetelnRowUC1);
            this.grpRoeteln.Controls.Add(this.serologieRoetelnHeadUC1);
            this.grpRoeteln.Controls.Add(this.SerologieRoetelnTableControlUC);
            this.grpRoeteln.Location = new System.Drawing.Point(0, 0);
            this.grpRoeteln.Name = "grpRoeteln";
            this.grpRoeteln.Size = new System.Drawing.Size(755, 413);
            this.grpRoeteln.TabIndex = 0;
            this.grpRoeteln.TabStop = false;
            this.grpRoeteln.Text = "Röteln-HAH-Test";
            // 
            // serologieRoetelnRowUC1
            // 
            this.serologieRoetelnRowUC1.BackColor = System.Drawing.Color.Transparent;
            this.serologieRoetelnRowUC1.CurrentViewState = Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.TableRowUC.ViewState.SummaryView;
            this.serologieRoetelnRowUC1.Data = null;
            this.serologieRoetelnRowUC1.Location = new System.Drawing.Point(0, 40);
            this.serologieRoetelnRowUC1.Name = "serologieRoetelnRowUC1";
            this.serologieRoetelnRowUC1.Size = new System.Drawing.Size(733, 367);
            this.serologieRoetelnRowUC1.TabIndex = 2;
            this.serologieRoetelnRowUC1.Visible = false;
            // 
            // serologieRoetelnHeadUC1
            // 
            this.serologieRoetelnHeadUC1.BackColor = System.Drawing.Color.Transparent;
            this.serologieRoetelnHeadUC1.Location = new System.Drawing.Point(0, 21);
            this.serologieRoetelnHeadUC1.Name = "serologieRoetelnHeadUC1";
            this.serologieRoetelnHeadUC1.Size = new System.Drawing.Size(729, 20);
            this.serologieRoetelnHeadUC1.TabIndex = 3;
            this.serologieRoetelnHeadUC1.Visible = false;
            // 
            // SerologieRoetelnTableControlUC
            // 
            this.SerologieRoetelnTableControlUC.BackColor = System.Drawing.Color.Transparent;
            this.SerologieRoetelnTableControlUC.Data = null;
            this.SerologieRoetelnTableControlUC.HeaderControl = null;
            this.SerologieRoetelnTableControlUC.Location = new System.Drawing.Point(0, 20);
            this.SerologieRoetelnTableControlUC.Margin = new System.Windows.Forms.Padding(0);
            this.SerologieRoetelnTableControlUC.Name = "SerologieRoetelnTableControlUC";
            this.SerologieRoetelnTableControlUC.RowControl = null;
            this.SerologieRoetelnTableControlUC.Size = new System.Drawing.Size(755, 416);
            this.SerologieRoetelnTableControlUC.TabIndex = 0;
            this.SerologieRoetelnTableControlUC.ToggleDetail = false;
            // 
            // SerologieRoetelnGesamtUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.grpRoeteln);
            this.Name = "SerologieRoetelnGesamtUC";
            this.Size = new System.Drawing.Size(755, 418);
            this.grpRoeteln.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        public TableControlUC SerologieRoetelnTableControlUC;
    }
}
