using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Common;


namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    partial class GravidogrammGesamtUC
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
            this.grpGravidogramm = new System.Windows.Forms.GroupBox();
            this.gravidogrammRowUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.GravidogrammRowUC();
            this.gravidogrammKOPFDATENUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.GravidogrammKopfdatenUC();
            this.gravidogrammHeadUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.GravidogrammHeadUC();
            this.GravidogrammTableControlUC = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.TableControlUC();
            this.grpGravidogramm.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpGravidogramm
            // 
            this.grpGravidogramm.Controls.Add(this.gravidogrammRowUC1);
            this.grpGravidogramm.Controls.Add(this.gravidogrammKOPFDATENUC1);
            this.grpGravidogramm.Controls.Add(this.gravidogrammHeadUC1);
            this.grpGravidogramm.Controls.Add(this.GravidogrammTableControlUC);
            this.grpGravidogramm.Location = new System.Drawing.Point(0, 3);
            this.grpGravidogramm.Name = "grpGravidogramm";
            this.grpGravidogramm.Size = new System.Drawing.Size(755, 1034);
            this.grpGravidogramm.TabIndex = 0;
            this.grpGravidogramm.TabStop = false;
            this.grpGravidogramm.Text = "Gravidogramm";
            // 
            // gravidogrammRowUC1
            // 
            this.gravidogrammRowUC1.BackColor = System.Drawing.Color.Transparent;
            this.gravidogrammRowUC1.CurrentViewState = Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.TableRowUC.ViewState.SummaryView;
            this.gravidogrammRowUC1.Data = null;
            this.gravidogrammRowUC1.Location = new System.Drawing.Point(0, 108);
            this.gravidogrammRowUC1.Name = "gravidogrammRowUC1";
            this.gravidogrammRowUC1.Size = new System.Drawing.Size(753, 920);
            this.gravidogrammRowUC1.TabIndex = 4;
            this.gravidogrammRowUC1.Visible = false;
            // 
            // gravidogrammKOPFDATENUC1
            // 
            this.gravidogrammKOPFDATENUC1.Location = new System.Drawing.Point(1, 17);
            this.gravidogrammKOPFDATENUC1.Name = "gravidogrammKOPFDATENUC1";
            this.gravidogrammKOPFDATENUC1.Size = new System.Drawing.Size(753, 60);
            this.gravidogrammKOPFDATENUC1.TabIndex = 3;
            // 
            // gravidogrammHeadUC1
            // 
            this.gravidogrammHeadUC1.BackColor = System.Drawing.Color.Transparent;
            this.gravidogrammHeadUC1.Location = new System.Drawing.Point(1, 89);
            this.gravidogrammHeadUC1.Name = "gravidogrammHeadUC1";
            this.gravidogrammHeadUC1.Size = new System.Drawing.Size(751, 20);
            this.gravidogrammHeadUC1.TabIndex = 5;
            this.gravidogrammHeadUC1.Visible = false;
            // 
            // GravidogrammTableControlUC
            // 
            this.GravidogrammTableControlUC.BackColor = System.Drawing.Color.Transparent;
            this.GravidogrammTableControlUC.Data = null;
            this.GravidogrammTableControlUC.HeaderControl = null;
            this.GravidogrammTableControlUC.Location = new System.Drawing.Point(0, 80);
            this.GravidogrammTableControlUC.Margin = new System.Windows.Forms.Padding(0);
            this.GravidogrammTableControlUC.Name = "GravidogrammTableControlUC";
            this.GravidogrammTableControlUC.RowControl = null;
            this.GravidogrammTableControlUC.Size = new System.Drawing.Size(753, 950);
            this.GravidogrammTableControlUC.TabIndex = 0;
            this.GravidogrammTableControlUC.ToggleDetail = false;
            // 
            // GravidogrammGesamtUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.grpGravidogramm);
            this.Name = "GravidogrammGesamtUC";
            this.Size = new System.Drawing.Size(755, 1044);
            this.grpGravidogramm.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpGravidogramm;
        private GravidogrammRowUC gravidogrammRowUC1;
        private GravidogrammKopfdatenUC gravidogrammKOPFDATENUC1;
        private GravidogrammHeadUC gravidogrammHeadUC1;
        public TableControlUC GravidogrammTableControlUC;

    }
}
