namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    partial class EpikriseWochenbettKindGesamtUC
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
            this._gbEpikriseWochenbett = new System.Windows.Forms.GroupBox();
            this.epikriseWochenbettKindRowUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.EpikriseWochenbettKindRowUC();
            this.epikriseWochenbettKindHeadUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.EpikriseWochenbettKindHeadUC();
            this.EpikriseWochenbettKindTableControlUC = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.TableControlUC();
            this.epikriseWochenbettUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.EpikriseWochenbettUC();
            this._gbEpikriseWochenbett.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gbEpikriseWochenbett
            // 
            this._gbEpikriseWochenbett.BackColor = System.Drawing.Color.Transparent;
            this._gbEpikriseWochenbett.Controls.Add(this.epikriseWochenbettKindRowUC1);
            this._gbEpikriseWochenbett.Controls.Add(this.epikriseWochenbettKindHeadUC1);
            this._gbEpikriseWochenbett.Controls.Add(this.EpikriseWochenbettKindTableControlUC);
            this._gbEpikriseWochenbett.Controls.Add(this.epikriseWochenbettUC1);
            this._gbEpikriseWochenbett.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gbEpikriseWochenbett.Location = new System.Drawing.Point(0, 0);
            this._gbEpikriseWochenbett.Name = "_gbEpikriseWochenbett";
            this._gbEpikriseWochenbett.Size = new System.Drawing.Size(755, 705);
            this._gbEpikriseWochenbett.TabIndex = 0;
            this._gbEpikriseWochenbett.TabStop = false;
            this._gbEpikriseWochenbett.Text = "Wochenbett";
            // 
            // epikriseWochenbettKindRowUC1
            // 
            this.epikriseWochenbettKindRowUC1.BackColor = System.Drawing.Color.Transparent;
            this.epikriseWochenbettKindRowUC1.CurrentViewState = Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.TableRowUC.ViewState.SummaryView;
            this.epikriseWochenbettKindRowUC1.Data = null;
            this.epikriseWochenbettKindRowUC1.Location = new System.Drawing.Point(2, 333);
            this.epikriseWochenbettKindRowUC1.Name = "epikriseWochenbettKindRowUC1";
            this.epikriseWochenbettKindRowUC1.Size = new System.Drawing.Size(762, 385);
            this.epikriseWochenbettKindRowUC1.TabIndex = 4;
            this.epikriseWochenbettKindRowUC1.Visible = false;
            // 
            // epikriseWochenbettKindHeadUC1
            // 
            this.epikriseWochenbettKindHeadUC1.BackColor = System.Drawing.Color.Transparent;
            this.epikriseWochenbettKindHeadUC1.Location = new System.Drawing.Point(2, 305);
            this.epikriseWochenbettKindHeadUC1.Name = "epikriseWochenbettKindHeadUC1";
            this.epikriseWochenbettKindHeadUC1.Size = new System.Drawing.Size(753, 20);
            this.epikriseWochenbettKindHeadUC1.TabIndex = 5;
            this.epikriseWochenbettKindHeadUC1.Visible = false;
            // 
            // EpikriseWochenbettKindTableControlUC
            // 
            this.EpikriseWochenbettKindTableControlUC.BackColor = System.Drawing.Color.Transparent;
            this.EpikriseWochenbettKindTableControlUC.Data = null;
            this.EpikriseWochenbettKindTableControlUC.HeaderControl = null;
            this.EpikriseWochenbettKindTableControlUC.Location = new System.Drawing.Point(1, 298);
            this.EpikriseWochenbettKindTableControlUC.Margin = new System.Windows.Forms.Padding(0);
            this.EpikriseWochenbettKindTableControlUC.Name = "EpikriseWochenbettKindTableControlUC";
            this.EpikriseWochenbettKindTableControlUC.RowControl = null;
            this.EpikriseWochenbettKindTableControlUC.Size = new System.Drawing.Size(753, 404);
            this.EpikriseWochenbettKindTableControlUC.TabIndex = 3;
            this.EpikriseWochenbettKindTableControlUC.ToggleDetail = false;
            // 
            // epikriseWochenbettUC1
            // 
            this.epikriseWochenbettUC1.Location = new System.Drawing.Point(1, 7);
            this.epikriseWochenbettUC1.Name = "epikriseWochenbettUC1";
            this.epikriseWochenbettUC1.Size = new System.Drawing.Size(753, 299);
            this.epikriseWochenbettUC1.TabIndex = 0;
            // 
            // EpikriseWochenbettKindGesamtUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._gbEpikriseWochenbett);
            this.Name = "EpikriseWochenbettKindGesamtUC";
            this.Size = new System.Drawing.Size(755, 705);
            this._gbEpikriseWochenbett.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox _gbEpikriseWochenbett;
        private EpikriseWochenbettUC epikriseWochenbettUC1;
        private Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.TableControlUC EpikriseWochenbettKindTableControlUC;
        private EpikriseWochenbettKindRowUC epikriseWochenbettKindRowUC1;
        private EpikriseWochenbettKindHeadUC epikriseWochenbettKindHeadUC1;
    }
}
