/*
 * Hosts a table control inside a group box and, when built from a document, feeds the document's
 * 1c ultrasound list into it. The designer also places one header control and one row control,
 * both hidden; the document constructor passes only their types to the table. The table's data and
 * control types are assigned before InitView(doc) is called.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    /// <summary>
    /// ContainerUC für das TableControlUC der Ultraschall Zusatzuntersuchung 1C.
    /// </summary>
    public class UltraschallZusatzUntersuchung1cGesamtUC : UserControl
    {
        private IContainer components;
        private GroupBox _gbUltraschall1c;
        private UltraschallZusatzUntersuchung1cRowUC ultraschallZusatzUntersuchung1cRowUC1;
        private UltraschallZusatzUntersuchung1cHeadUC ultraschallZusatzUntersuchung1cHeadUC1;
        /// <summary>
        /// Public so surrounding code can reach the table; after the parameterless constructor its
        /// Data, HeaderControl and RowControl stay null, as the designer sets them.
        /// </summary>
        public TableControlUC UltraschallZusatzuntersuchung1cTableControlUC;

        public UltraschallZusatzUntersuchung1cGesamtUC()
        {
            InitializeComponent();
        }

        public UltraschallZusatzUntersuchung1cGesamtUC(MutterpassDocument doc)
        {
            InitializeComponent();

            // A null doc throws here, before InitView runs.
            UltraschallZusatzuntersuchung1cTableControlUC.Data = doc.Ultraschall_1C_List;

            // Only the types of the hidden designer instances are handed over, not the instances
            // themselves.
            UltraschallZusatzuntersuchung1cTableControlUC.HeaderControl = ultraschallZusatzUntersuchung1cHeadUC1.GetType();
            UltraschallZusatzuntersuchung1cTableControlUC.RowControl = ultraschallZusatzUntersuchung1cRowUC1.GetType();

            UltraschallZusatzuntersuchung1cTableControlUC.InitView(doc);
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
            _gbUltraschall1c = new System.Windows.Forms.GroupBox();
            ultraschallZusatzUntersuchung1cRowUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.UltraschallZusatzUntersuchung1cRowUC();
            ultraschallZusatzUntersuchung1cHeadUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.UltraschallZusatzUntersuchung1cHeadUC();
            UltraschallZusatzuntersuchung1cTableControlUC = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.TableControlUC();
            _gbUltraschall1c.SuspendLayout();
            SuspendLayout();
            // 
            // _gbUltraschall1c
            // 
            _gbUltraschall1c.Controls.Add(ultraschallZusatzUntersuchung1cRowUC1);
            _gbUltraschall1c.Controls.Add(ultraschallZusatzUntersuchung1cHeadUC1);
            _gbUltraschall1c.Controls.Add(UltraschallZusatzuntersuchung1cTableControlUC);
            _gbUltraschall1c.Location = new System.Drawing.Point(0, 3);
            _gbUltraschall1c.Name = "_gbUltraschall1c";
            _gbUltraschall1c.Size = new System.Drawing.Size(755, 403);
            _gbUltraschall1c.TabIndex = 0;
            _gbUltraschall1c.TabStop = false;
            _gbUltraschall1c.Text = "Weiterführende Ultraschall-Untersuchungen nach Analge 1c";
            // 
            // ultraschallZusatzUntersuchung1cRowUC1
            // 
            ultraschallZusatzUntersuchung1cRowUC1.BackColor = System.Drawing.Color.Transparent;
            ultraschallZusatzUntersuchung1cRowUC1.CurrentViewState = TableRowUC.ViewState.SummaryView;
            ultraschallZusatzUntersuchung1cRowUC1.Data = null;
            ultraschallZusatzUntersuchung1cRowUC1.Location = new System.Drawing.Point(0, 46);
            ultraschallZusatzUntersuchung1cRowUC1.Name = "ultraschallZusatzUntersuchung1cRowUC1";
            ultraschallZusatzUntersuchung1cRowUC1.Size = new System.Drawing.Size(730, 351);
            ultraschallZusatzUntersuchung1cRowUC1.TabIndex = 2;
            ultraschallZusatzUntersuchung1cRowUC1.Visible = false;
            // 
            // ultraschallZusatzUntersuchung1cHeadUC1
            // 
            ultraschallZusatzUntersuchung1cHeadUC1.BackColor = System.Drawing.Color.Transparent;
            ultraschallZusatzUntersuchung1cHeadUC1.Location = new System.Drawing.Point(0, 27);
            ultraschallZusatzUntersuchung1cHeadUC1.Name = "ultraschallZusatzUntersuchung1cHeadUC1";
            ultraschallZusatzUntersuchung1cHeadUC1.Size = new System.Drawing.Size(730, 20);
            ultraschallZusatzUntersuchung1cHeadUC1.TabIndex = 3;
            ultraschallZusatzUntersuchung1cHeadUC1.Visible = false;
            // 
            // UltraschallZusatzuntersuchung1cTableControlUC
            // 
            UltraschallZusatzuntersuchung1cTableControlUC.BackColor = System.Drawing.Color.Transparent;
            UltraschallZusatzuntersuchung1cTableControlUC.Data = null;
            UltraschallZusatzuntersuchung1cTableControlUC.HeaderControl = null;
            UltraschallZusatzuntersuchung1cTableControlUC.Location = new System.Drawing.Point(0, 16);
            UltraschallZusatzuntersuchung1cTableControlUC.Margin = new Padding(0);
            UltraschallZusatzuntersuchung1cTableControlUC.Name = "UltraschallZusatzuntersuchung1cTableControlUC";
            UltraschallZusatzuntersuchung1cTableControlUC.RowControl = null;
            UltraschallZusatzuntersuchung1cTableControlUC.Size = new System.Drawing.Size(755, 381);
            UltraschallZusatzuntersuchung1cTableControlUC.TabIndex = 0;
            UltraschallZusatzuntersuchung1cTableControlUC.ToggleDetail = false;
            // 
            // UltraschallZusatzUntersuchung1cGesamtUC
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            Controls.Add(_gbUltraschall1c);
            Name = "UltraschallZusatzUntersuchung1cGesamtUC";
            Size = new System.Drawing.Size(755, 409);
            _gbUltraschall1c.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
