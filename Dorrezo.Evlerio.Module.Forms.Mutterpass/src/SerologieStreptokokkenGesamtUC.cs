/*
 * Shows the document's SerologieStreptokokkenList in a TableControlUC inside a group box. The
 * document constructor gives the table that list, then the types (not the instances) of a header
 * and a row control, and only then calls InitView with the document. The header and row instances
 * sit hidden in the group box and are used here only for their types.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Module.Forms.Mutterpass.UI;


namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    /// <summary>
    /// Summary description for SerologieStreptokokkenGesamtUC.
    /// </summary>
    public class SerologieStreptokokkenGesamtUC : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Leaves the table's Data, HeaderControl and RowControl null, as InitializeComponent sets
        /// them.
        /// </summary>
        public SerologieStreptokokkenGesamtUC()
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            InitializeComponent();
        }

        public SerologieStreptokokkenGesamtUC(MutterpassDocument doc)
        {
            //
            // Required for Windows.Forms Class Composition Designer support
            //
            InitializeComponent();

            // Data, HeaderControl and RowControl are all assigned before InitView runs; GetType
            // passes the class of each hidden designer instance, not the instance itself.
            SerologieStreptokokkenTableControlUC.Data = doc.SerologieStreptokokkenList;
            SerologieStreptokokkenTableControlUC.HeaderControl =
                serologieStreptokokkenHeadUC1.GetType();
            SerologieStreptokokkenTableControlUC.RowControl =
                serologieStreptokokkenRowUC1.GetType();

            SerologieStreptokokkenTableControlUC.InitView(doc);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // This class's InitializeComponent never assigns components, so it stays null
                // unless set elsewhere, which this check allows for.
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpStreptokokken = new System.Windows.Forms.GroupBox();
            this.serologieStreptokokkenHeadUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.SerologieStreptokokkenHeadUC();
            this.serologieStreptokokkenRowUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.SerologieStreptokokkenRowUC();
            this.SerologieStreptokokkenTableControlUC = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.TableControlUC();
            this.grpStreptokokken.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpStreptokokken
            // 
            this.grpStreptokokken.Controls.Add(this.serologieStreptokokkenHeadUC1);
            this.grpStreptokokken.Controls.Add(this.serologieStreptokokkenRowUC1);
            this.grpStreptokokken.Controls.Add(this.SerologieStreptokokkenTableControlUC);
            this.grpStreptokokken.Location = new System.Drawing.Point(0, 0);
            this.grpStreptokokken.Name = "grpStreptokokken";
            this.grpStreptokokken.Size = new System.Drawing.Size(755, 267);
            this.grpStreptokokken.TabIndex = 0;
            this.grpStreptokokken.TabStop = false;
            this.grpStreptokokken.Text = "Streptokokken";
            // 
            // serologieStreptokokkenHeadUC1
            // 
            this.serologieStreptokokkenHeadUC1.BackColor = System.Drawing.Color.Transparent;
            this.serologieStreptokokkenHeadUC1.Location = new System.Drawing.Point(0, 19);
            this.serologieStreptokokkenHeadUC1.Name = "serologieStreptokokkenHeadUC1";
            this.serologieStreptokokkenHeadUC1.Size = new System.Drawing.Size(725, 20);
            this.serologieStreptokokkenHeadUC1.TabIndex = 3;
            this.serologieStreptokokkenHeadUC1.Visible = false;
            // 
            // serologieStreptokokkenRowUC1
            // 
            this.serologieStreptokokkenRowUC1.BackColor = System.Drawing.Color.Transparent;
            this.serologieStreptokokkenRowUC1.CurrentViewState = Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.TableRowUC.ViewState.SummaryView;
            this.serologieStreptokokkenRowUC1.Data = null;
            this.serologieStreptokokkenRowUC1.Location = new System.Drawing.Point(0, 39);
            this.serologieStreptokokkenRowUC1.Name = "serologieStreptokokkenRowUC1";
            this.serologieStreptokokkenRowUC1.Size = new System.Drawing.Size(725, 222);
            this.serologieStreptokokkenRowUC1.TabIndex = 2;
            this.serologieStreptokokkenRowUC1.Visible = false;
            // 
            // SerologieStreptokokkenTableControlUC
            // 
            this.SerologieStreptokokkenTableControlUC.BackColor = System.Drawing.Color.Transparent;
            this.SerologieStreptokokkenTableControlUC.Data = null;
            this.SerologieStreptokokkenTableControlUC.HeaderControl = null;
            this.SerologieStreptokokkenTableControlUC.Location = new System.Drawing.Point(0, 16);
            this.SerologieStreptokokkenTableControlUC.Margin = new System.Windows.Forms.Padding(0);
            this.SerologieStreptokokkenTableControlUC.Name = "SerologieStreptokokkenTableControlUC";
            this.SerologieStreptokokkenTableControlUC.RowControl = null;
            this.SerologieStreptokokkenTableControlUC.Size = new System.Drawing.Size(754, 297);
            this.SerologieStreptokokkenTableControlUC.TabIndex = 0;
            this.SerologieStreptokokkenTableControlUC.ToggleDetail = false;
            // 
            // SerologieStreptokokkenGesamtUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.grpStreptokokken);
            this.Name = "SerologieStreptokokkenGesamtUC";
            this.Size = new System.Drawing.Size(755, 285);
            this.grpStreptokokken.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox grpStreptokokken;
        /// <summary>
        /// Public, so code outside this control can reach the table directly.
        /// </summary>
        public TableControlUC SerologieStreptokokkenTableControlUC;
        private SerologieStreptokokkenHeadUC serologieStreptokokkenHeadUC1;
        private SerologieStreptokokkenRowUC serologieStreptokokkenRowUC1;

    }
}
