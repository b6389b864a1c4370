using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    partial class CTGGesamtUC
    {
        private IContainer components = null;
        private GroupBox _grpCTG;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this._grpCTG = new System.Windows.Forms.GroupBox();
            this.ctgRowUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.CTGRowUC();
            this.ctgHeadUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.CTGHeadUC();
            this.CTGTableControlUC = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.TableControlUC();
            this._grpCTG.SuspendLayout();
            this.SuspendLayout();
            // 
            // _grpCTG
            // 
            this._grpCTG.Controls.Add(this.ctgRowUC1);
            this._grpCTG.Controls.Add(this.ctgHeadUC1);
            this._grpCTG.Controls.Add(this.CTGTableControlUC);
            this._grpCTG.Location = new System.Drawing.Point(0, 0);
            this._grpCTG.Name = "_grpCTG";
            this._grpCTG.Size = new System.Drawing.Size(755, 408);
            this._grpCTG.TabIndex = 0;
            this._grpCTG.TabStop = false;
            this._grpCTG.Text = "Cardiotokographische Befunde";
            // 
            // ctgRowUC1
            // 
            this.ctgRowUC1.BackColor = System.Drawing.Color.Transparent;
            this.ctgRowUC1.CurrentViewState = Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.TableRowUC.ViewState.SummaryView;
            this.ctgRowUC1.Data = null;
            this.ctgRowUC1.Location = new System.Drawing.Point(0, 39);
            this.ctgRowUC1.Name = "ctgRowUC1";
            this.ctgRowUC1.Size = new System.Drawing.Size(731, 363);
            this.ctgRowUC1.TabIndex = 2;
            this.ctgRowUC1.Visible = false;
            // 
            // ctgHeadUC1
            // 
            this.ctgHeadUC1.BackColor = System.Drawing.Color.Transparent;
            this.ctgHeadUC1.Location = new System.Drawing.Point(0, 22);
            this.ctgHeadUC1.Name = "ctgHeadUC1";
            this.ctgHeadUC1.Size = new System.Drawing.Size(721, 20);
            this.ctgHeadUC1.TabIndex = 3;
            this.ctgHeadUC1.Visible = false;
            // 
            // CTGTableControlUC
            // 
            this.CTGTableControlUC.BackColor = System.Drawing.Color.Transparent;
            this.CTGTableControlUC.Data = null;
            this.CTGTableControlUC.HeaderControl = null;
            this.CTGTableControlUC.Location = new System.Drawing.Point(0, 16);
            this.CTGTableControlUC.Margin = new System.Windows.Forms.Padding(0);
            this.CTGTableControlUC.Name = "CTGTableControlUC";
            this.CTGTableControlUC.RowControl = null;
            this.CTGTableControlUC.Size = new System.Drawing.Size(753, 395);
            this.CTGTableControlUC.TabIndex = 0;
            this.CTGTableControlUC.ToggleDetail = false;
            // 
            // CTGGesamtUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._grpCTG);
            this.Name = "CTGGesamtUC";
            this.Size = new System.Drawing.Size(755, 411);
            this._grpCTG.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CTGRowUC ctgRowUC1;
        private CTGHeadUC ctgHeadUC1;
        public TableControlUC CTGTableControlUC;
    }
}
