using System.Windows;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    partial class SerologieVarizellazosterGesamtUC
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
            this.grpVarizellazoster = new System.Windows.Forms.GroupBox();
            this.SerologieVarizellazosterRowUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.SerologieVarizellazosterRowUC();
            this.serologieVarizellazosterHeadUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.SerologieVarizellazosterHeadUC();
            this.SerologieVarizellaZosterTableControlUC = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.TableControlUC();
            this.grpVarizellazoster.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpVarizellazoster
            // 
            this.grpVarizellazoster.Controls.Add(this.SerologieVarizellazosterRowUC1);
            this.grpVarizellazoster.Controls.Add(this.serologieVarizellazosterHeadUC1);
            this.grpVarizellazoster.Controls.Add(this.SerologieVarizellaZosterTableControlUC);
            this.grpVarizellazoster.Location = new System.Drawing.Point(0, 0);
            this.grpVarizellazoster.Name = "grpVarizellazoster";
            this.grpVarizellazoster.Size = new System.Drawing.Size(755, 399);
            this.grpVarizellazoster.TabIndex = 0;
            this.grpVarizellazoster.TabStop = false;
            this.grpVarizellazoster.Text = "Varizella-Zoster-Virus";
            // 
            // SerologieVarizellazosterRowUC1
            // 
            this.SerologieVarizellazosterRowUC1.BackColor = System.Drawing.Color.Transparent;
            this.SerologieVarizellazosterRowUC1.CurrentViewState = Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.TableRowUC.ViewState.SummaryView;
            this.SerologieVarizellazosterRowUC1.Data = null;
            this.SerologieVarizellazosterRowUC1.Location = new System.Drawing.Point(0, 45);
            this.SerologieVarizellazosterRowUC1.Name = "SerologieVarizellazosterRowUC1";
            this.SerologieVarizellazosterRowUC1.Size = new System.Drawing.Size(730, 346);
            this.SerologieVarizellazosterRowUC1.TabIndex = 2;
            this.SerologieVarizellazosterRowUC1.Visible = false;
            // 
            // serologieVarizellazosterHeadUC1
            // 
            this.serologieVarizellazosterHeadUC1.BackColor = System.Drawing.Color.Transparent;
            this.serologieVarizellazosterHeadUC1.Location = new System.Drawing.Point(0, 26);
            this.serologieVarizellazosterHeadUC1.Name = "serologieVarizellazosterHeadUC1";
            this.serologieVarizellazosterHeadUC1.Size = new System.Drawing.Size(730, 22);
            this.serologieVarizellazosterHeadUC1.TabIndex = 3;
            this.serologieVarizellazosterHeadUC1.Visible = false;
            // 
            // SerologieVarizellaZosterTableControlUC
            // 
            this.SerologieVarizellaZosterTableControlUC.BackColor = System.Drawing.Color.Transparent;
            this.SerologieVarizellaZosterTableControlUC.Data = null;
            this.SerologieVarizellaZosterTableControlUC.HeaderControl = null;
            this.SerologieVarizellaZosterTableControlUC.Location = new System.Drawing.Point(0, 16);
            this.SerologieVarizellaZosterTableControlUC.Margin = new System.Windows.Forms.Padding(0);
            this.SerologieVarizellaZosterTableControlUC.Name = "SerologieVarizellaZosterTableControlUC";
            this.SerologieVarizellaZosterTableControlUC.RowControl = null;
            this.SerologieVarizellaZosterTableControlUC.Size = new System.Drawing.Size(757, 385);
            this.SerologieVarizellaZosterTableControlUC.TabIndex = 0;
            this.SerologieVarizellaZosterTableControlUC.ToggleDetail = false;
            // 
            // SerologieVarizellazosterGesamtUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.grpVarizellazoster);
            this.Name = "SerologieVarizellazosterGesamtUC";
            this.Size = new System.Drawing.Size(755, 401);
            this.grpVarizellazoster.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpVarizellazoster;
        private SerologieVarizellazosterRowUC SerologieVarizellazosterRowUC1;
        private SerologieVarizellazosterHeadUC serologieVarizellazosterHeadUC1;
        public TableControlUC SerologieVarizellaZosterTableControlUC;

    }
}
