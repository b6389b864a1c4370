/*
 * Builds a group box that shows the Anlage 1b ultrasound list of a MutterpassDocument through a
 * TableControlUC. The document constructor gives the table the list, then the header and row
 * control types, and only then calls InitView, so the table is fully set up before its view is
 * built. The sample header and row controls are created hidden inside the group box, and this
 * class uses nothing from them but their types.
 */
#region Namespaces

using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

#endregion Namespaces

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public class UltraschallZusatzUntersuchung1bGesamtUC : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox _gbUltraschall1b;
        /// <summary>
        /// This control stays hidden (Visible = false), and the table gets its runtime type, not
        /// the instance, as RowControl.
        /// </summary>
        private Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.UltraschallZusatzUntersuchung1bRowUC
            ultraschallZusatzUntersuchung1bRowUC1;
        private Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.UltraschallZusatzUntersuchung1bHeadUC
            ultraschallZusatzUntersuchung1bHeadUC1;
        public TableControlUC UltraschallZusatzuntersuchungabTableControlUC;

        /// <summary>
        /// This constructor leaves the table's Data, HeaderControl and RowControl null, as set in
        /// InitializeComponent, and never calls InitView.
        /// </summary>
        public UltraschallZusatzUntersuchung1bGesamtUC()
        {
            InitializeComponent();
        }

        public UltraschallZusatzUntersuchung1bGesamtUC(MutterpassDocument doc)
        {
            InitializeComponent();
            UltraschallZusatzuntersuchungabTableControlUC.Data = doc.Ultraschall_1B_List;
            UltraschallZusatzuntersuchungabTableControlUC.HeaderControl =
                ultraschallZusatzUntersuchung1bHeadUC1.GetType();
            UltraschallZusatzuntersuchungabTableControlUC.RowControl = ultraschallZusatzUntersuchung1bRowUC1.GetType();
            UltraschallZusatzuntersuchungabTableControlUC.InitView(doc);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._gbUltraschall1b = new System.Windows.Forms.GroupBox();
            this.ultraschallZusatzUntersuchung1bRowUC1 =
                new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.UltraschallZusatzUntersuchung1bRowUC();
            this.ultraschallZusatzUntersuchung1bHeadUC1 =
                new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.UltraschallZusatzUntersuchung1bHeadUC();
            this.UltraschallZusatzuntersuchungabTableControlUC = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.TableControlUC();
            this._gbUltraschall1b.SuspendLayout();
            this.SuspendLayout();
            // _gbUltraschall1b
            this._gbUltraschall1b.Controls.Add(this.ultraschallZusatzUntersuchung1bRowUC1);
            this._gbUltraschall1b.Controls.Add(this.ultraschallZusatzUntersuchung1bHeadUC1);
            this._gbUltraschall1b.Controls.Add(this.UltraschallZusatzuntersuchungabTableControlUC);
            this._gbUltraschall1b.Location = new System.Drawing.Point(3, 0);
            this._gbUltraschall1b.Name = "_gbUltraschall1b";
            this._gbUltraschall1b.Size = new System.Drawing.Size(752, 405);
            this._gbUltraschall1b.TabIndex = 0;
            this._gbUltraschall1b.TabStop = false;
            this._gbUltraschall1b.Text = "Ultraschall-Kontrolluntersuchungen nach Anlage 1b";
            // ultraschallZusatzUntersuchung1bRowUC1
            this.ultraschallZusatzUntersuchung1bRowUC1.BackColor = System.Drawing.Color.Transparent;
            this.ultraschallZusatzUntersuchung1bRowUC1.CurrentViewState = Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.TableRowUC.ViewState.SummaryView;
            this.ultraschallZusatzUntersuchung1bRowUC1.Data = null;
            this.ultraschallZusatzUntersuchung1bRowUC1.Location = new System.Drawing.Point(0, 38);
            this.ultraschallZusatzUntersuchung1bRowUC1.Name = "ultraschallZusatzUntersuchung1bRowUC1";
            this.ultraschallZusatzUntersuchung1bRowUC1.Size = new System.Drawing.Size(730, 361);
            this.ultraschallZusatzUntersuchung1bRowUC1.TabIndex = 2;
            this.ultraschallZusatzUntersuchung1bRowUC1.Visible = false;
            // ultraschallZusatzUntersuchung1bHeadUC1
            this.ultraschallZusatzUntersuchung1bHeadUC1.BackColor = System.Drawing.Color.Transparent;
            this.ultraschallZusatzUntersuchung1bHeadUC1.Location = new System.Drawing.Point(0, 19);
            this.ultraschallZusatzUntersuchung1bHeadUC1.Name = "ultraschallZusatzUntersuchung1bHeadUC1";
            this.ultraschallZusatzUntersuchung1bHeadUC1.Size = new System.Drawing.Size(730, 20);
            this.ultraschallZusatzUntersuchung1bHeadUC1.TabIndex = 3;
            this.ultraschallZusatzUntersuchung1bHeadUC1.Visible = false;
            // UltraschallZusatzuntersuchungabTableControlUC
            this.UltraschallZusatzuntersuchungabTableControlUC.BackColor = System.Drawing.Color.Transparent;
            this.UltraschallZusatzuntersuchungabTableControlUC.Data = null;
            this.UltraschallZusatzuntersuchungabTableControlUC.HeaderControl = null;
            this.UltraschallZusatzuntersuchungabTableControlUC.Location = new System.Drawing.Point(0, 16);
            this.UltraschallZusatzuntersuchungabTableControlUC.Margin = new System.Windows.Forms.Padding(0);
            this.UltraschallZusatzuntersuchungabTableControlUC.Name = "UltraschallZusatzuntersuchungabTableControlUC";
            this.UltraschallZusatzuntersuchungabTableControlUC.RowControl = null;
            this.UltraschallZusatzuntersuchungabTableControlUC.Size = new System.Drawing.Size(752, 390);
            this.UltraschallZusatzuntersuchungabTableControlUC.TabIndex = 0;
            this.UltraschallZusatzuntersuchungabTableControlUC.ToggleDetail = false;
            // UltraschallZusatzUntersuchung1bGesamtUC
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._gbUltraschall1b);
            this.Name = "UltraschallZusatzUntersuchung1bGesamtUC";
            this.Size = new System.Drawing.Size(755, 408);
            this._gbUltraschall1b.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
