namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    partial class SerologieOgttGesamtUC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.grpLaborMuri = new System.Windows.Forms.GroupBox();
            this.serologieOgttRowUC = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.SerologieOgttRowUC();
            this.ogttHeadUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.SerologieOgttHeadUC();
            this.SerologieLaborMuRitableControlUC = new TableControlUC();
            this.grpLaborMuri.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpLaborMuri
            // 
            this.grpLaborMuri.Controls.Add(this.serologieOgttRowUC);
            this.grpLaborMuri.Controls.Add(this.ogttHeadUC1);
            this.grpLaborMuri.Controls.Add(this.SerologieLaborMuRitableControlUC);
            this.grpLaborMuri.Location = new System.Drawing.Point(0, 0);
            this.grpLaborMuri.Name = "grpLaborMuri";
            this.grpLaborMuri.Size = new System.Drawing.Size(755, 501);
            this.grpLaborMuri.TabIndex = 0;
            this.grpLaborMuri.TabStop = false;
            this.grpLaborMuri.Text = "OGTT";
            // 
            // serologieOgttRowUC
            // 
            this.serologieOgttRowUC.BackColor = System.Drawing.Color.Transparent;
            this.serologieOgttRowUC.CurrentViewState = TableRowUC.ViewState.SummaryView;
            this.serologieOgttRowUC.Data = null;
            this.serologieOgttRowUC.Location = new System.Drawing.Point(0, 45);
            this.serologieOgttRowUC.Name = "serologieOgttRowUC";
            this.serologieOgttRowUC.Size = new System.Drawing.Size(732, 456);
            this.serologieOgttRowUC.TabIndex = 2;
            this.serologieOgttRowUC.Visible = false;
            // 
            // ogttHeadUC1
            // 
            this.ogttHeadUC1.BackColor = System.Drawing.Color.Transparent;
            this.ogttHeadUC1.Location = new System.Drawing.Point(0, 26);
            this.ogttHeadUC1.Name = "ogttHeadUC1";
            this.ogttHeadUC1.Size = new System.Drawing.Size(722, 20);
            this.ogttHeadUC1.TabIndex = 3;
            this.ogttHeadUC1.Visible = false;
            // 
            // SerologieLaborMuRitableControlUC
            // 
            this.SerologieLaborMuRitableControlUC.BackColor = System.Drawing.Color.Transparent;
            this.SerologieLaborMuRitableControlUC.Data = null;
            this.SerologieLaborMuRitableControlUC.HeaderControl = null;
            this.SerologieLaborMuRitableControlUC.Location = new System.Drawing.Point(0, 16);
            this.SerologieLaborMuRitableControlUC.Margin = new System.Windows.Forms.Padding(0);
            this.SerologieLaborMuRitableControlUC.Name = "SerologieLaborMuRitableControlUC";
            this.SerologieLaborMuRitableControlUC.RowControl = null;
            this.SerologieLaborMuRitableControlUC.Size = new System.Drawing.Size(754, 485);
            this.SerologieLaborMuRitableControlUC.TabIndex = 0;
            this.SerologieLaborMuRitableControlUC.ToggleDetail = false;
            // 
            // SerologieOgttGesamtUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.grpLaborMuri);
            this.Name = "SerologieOgttGesamtUC";
            this.Size = new System.Drawing.Size(755, 501);
            this.grpLaborMuri.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        
        private System.Windows.Forms.GroupBox grpLaborMuri;
        public TableControlUC SerologieLaborMuRitableControlUC;
        private SerologieOgttRowUC serologieOgttRowUC;
        private SerologieOgttHeadUC ogttHeadUC1;
    }
}
