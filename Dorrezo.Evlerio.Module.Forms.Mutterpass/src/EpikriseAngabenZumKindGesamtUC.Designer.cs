using System.ComponentModel;
using System.Drawing;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public class EpikriseAngabenZumKindGesamtUC : UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private System.Windows.Forms.GroupBox _gbAngabenZumKind;
        private EpikriseAngabenZumKindRowUC epikriseAngabenZumKindRowUC1;
        private EpikriseAngabenZumKindHeadUC epikriseAngabenZumKindHeadUC1;
        public TableControlUC EpikriseAngabenZumKindTableControlUC;
       
        public EpikriseAngabenZumKindGesamtUC()
        {
            InitializeComponent();
        }

        public EpikriseAngabenZumKindGesamtUC(MutterpassDocument doc)
        {
            InitializeComponent();

            //Bind dataList to the View
            EpikriseAngabenZumKindTableControlUC.Data = doc.EpikriseAngabenZumKindList;
            EpikriseAngabenZumKindTableControlUC.HeaderControl = epikriseAngabenZumKindHeadUC1.GetType();
            EpikriseAngabenZumKindTableControlUC.RowControl = epikriseAngabenZumKindRowUC1.GetType();
            EpikriseAngabenZumKindTableControlUC.InitView(doc);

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
            this._gbAngabenZumKind = new System.Windows.Forms.GroupBox();
            this.epikriseAngabenZumKindRowUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.EpikriseAngabenZumKindRowUC();
            this.epikriseAngabenZumKindHeadUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.EpikriseAngabenZumKindHeadUC();
            this.EpikriseAngabenZumKindTableControlUC = new TableControlUC();
            this._gbAngabenZumKind.SuspendLayout();
            this.SuspendLayout();

            //
            // _gbAngabenZumKind
            //
            this._gbAngabenZumKind.BackColor = System.Drawing.Color.Transparent;
            this._gbAngabenZumKind.Controls.Add(this.epikriseAngabenZumKindRowUC1);
            this._gbAngabenZumKind.Controls.Add(this.epikriseAngabenZumKindHeadUC1);
            this._gbAngabenZumKind.Controls.Add(this.EpikriseAngabenZumKindTableControlUC);
            this._gbAngabenZumKind.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gbAngabenZumKind.Location = new System.Drawing.Point(0, 0);
            this._gbAngabenZumKind.Name = "_gbAngabenZumKind";
            this._gbAngabenZumKind.Size = new System.Drawing.Size(755, 351);
            this._gbAngabenZumKind.TabIndex = 0;
            this._gbAngabenZumKind.TabStop = false;
            this._gbAngabenZumKind.Text = "Angaben zum Kind";
            // 
            // epikriseAngabenZumKindRowUC1
            // 
            this.epikriseAngabenZumKindRowUC1.BackColor = System.Drawing.Color.Transparent;
            this.epikriseAngabenZumKindRowUC1.CurrentViewState = Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.TableRowUC.ViewState.SummaryView;
            this.epikriseAngabenZumKindRowUC1.Data = ((object)(null));
            this.epikriseAngabenZumKindRowUC1.Location = new System.Drawing.Point(0, 28);
            this.epikriseAngabenZumKindRowUC1.Name = "epikriseAngabenZumKindRowUC1";
            this.epikriseAngabenZumKindRowUC1.Size = new System.Drawing.Size(750, 272);
            this.epikriseAngabenZumKindRowUC1.TabIndex = 0;
            this.epikriseAngabenZumKindRowUC1.Visible = false;
            // 
            // epikriseAngabenZumKindHeadUC1
            // 
            this.epikriseAngabenZumKindHeadUC1.BackColor = System.Drawing.Color.Transparent;
            this.epikriseAngabenZumKindHeadUC1.Location = new System.Drawing.Point(0, 10);
            this.epikriseAngabenZumKindHeadUC1.Name = "epikriseAngabenZumKindHeadUC1";
            this.epikriseAngabenZumKindHeadUC1.Size = new System.Drawing.Size(720, 20);
            this.epikriseAngabenZumKindHeadUC1.TabIndex = 5;
            this.epikriseAngabenZumKindHeadUC1.Visible = false;
            // 
            // EpikriseAngabenZumKindTableControlUC
            // 
            this.EpikriseAngabenZumKindTableControlUC.BackColor = System.Drawing.Color.Transparent;
            this.EpikriseAngabenZumKindTableControlUC.Data = null;
            this.EpikriseAngabenZumKindTableControlUC.HeaderControl = null;
            this.EpikriseAngabenZumKindTableControlUC.Location = new System.Drawing.Point(2, 22);
            this.EpikriseAngabenZumKindTableControlUC.Margin = new System.Windows.Forms.Padding(0);
            this.EpikriseAngabenZumKindTableControlUC.Name = "EpikriseAngabenZumKindTableControlUC";
            this.EpikriseAngabenZumKindTableControlUC.RowControl = null;
            this.EpikriseAngabenZumKindTableControlUC.Size = new System.Drawing.Size(750, 333);
            this.EpikriseAngabenZumKindTableControlUC.TabIndex = 3;
            this.EpikriseAngabenZumKindTableControlUC.ToggleDetail = false;
            // 
            // EpikriseAngabenZumKindGesamtUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._gbAngabenZumKind);
            this.Name = "EpikriseAngabenZumKindGesamtUC";
            this.Size = new System.Drawing.Size(755, 351);
            this._gbAngabenZumKind.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
