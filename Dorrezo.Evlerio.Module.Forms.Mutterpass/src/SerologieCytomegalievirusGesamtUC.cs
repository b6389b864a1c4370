/*
 * Shows the cytomegalovirus serology table of a MutterpassDocument inside a captioned group box.
 * The designer puts a row control, a header control and a TableControlUC in the box. The row and
 * header instances stay hidden and are used only to supply their runtime types. The document
 * constructor gives the table the document's SerologieCytomegalieList and those two types, then
 * calls InitView.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Module.Forms.Mutterpass;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    /// <summary>
    /// Summary description for SerologieCytomegalievirusGesamtUC.
    /// </summary>
    public class SerologieCytomegalievirusGesamtUC : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpCytomegal;
        private SerologieCytomegalievirusRowUC serologieCytomegalievirusRowUC1;
        private SerologieCytomegalievirusHeadUC serologieCytomegalievirusHeadUC1;
        /// <summary>
        /// Public so the hosting form can reach the table. The designer leaves Data, HeaderControl
        /// and RowControl null until the document constructor sets them.
        /// </summary>
        public TableControlUC SerologieCytomegalieVirusTableControlUC;

        public SerologieCytomegalievirusGesamtUC()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        public SerologieCytomegalievirusGesamtUC(MutterpassDocument doc)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            SerologieCytomegalieVirusTableControlUC.Data = doc.SerologieCytomegalieList;
            // GetType on the hidden designer instances gives the header and row types the table
            // receives.
            SerologieCytomegalieVirusTableControlUC.HeaderControl = serologieCytomegalievirusHeadUC1.GetType();
            SerologieCytomegalieVirusTableControlUC.RowControl = serologieCytomegalievirusRowUC1.GetType();
            SerologieCytomegalieVirusTableControlUC.InitView(doc);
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpCytomegal = new System.Windows.Forms.GroupBox();
            this.serologieCytomegalievirusRowUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.SerologieCytomegalievirusRowUC();
            this.serologieCytomegalievirusHeadUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.SerologieCytomegalievirusHeadUC();
            this.SerologieCytomegalieVirusTableControlUC = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.TableControlUC();
            this.grpCytomegal.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpCytomegal
            // 
            this.grpCytomegal.Controls.Add(this.serologieCytomegalievirusRowUC1);
            this.grpCytomegal.Controls.Add(this.serologieCytomegalievirusHeadUC1);
            this.grpCytomegal.Controls.Add(this.SerologieCytomegalieVirusTableControlUC);
            this.grpCytomegal.Location = new System.Drawing.Point(0, 0);
            this.grpCytomegal.Name = "grpCytomegal";
            this.grpCytomegal.Size = new System.Drawing.Size(755, 364);
            this.grpCytomegal.TabIndex = 0;
            this.grpCytomegal.TabStop = false;
            this.grpCytomegal.Text = "Cytomegalie-Virus";
            // 
            // serologieCytomegalievirusRowUC1
            // 
            this.serologieCytomegalievirusRowUC1.BackColor = System.Drawing.Color.Transparent;
            this.serologieCytomegalievirusRowUC1.CurrentViewState = Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.TableRowUC.ViewState.SummaryView;
            this.serologieCytomegalievirusRowUC1.Data = null;
            this.serologieCytomegalievirusRowUC1.Location = new System.Drawing.Point(0, 44);
            this.serologieCytomegalievirusRowUC1.Name = "serologieCytomegalievirusRowUC1";
            this.serologieCytomegalievirusRowUC1.Size = new System.Drawing.Size(753, 314);
            this.serologieCytomegalievirusRowUC1.TabIndex = 3;
            this.serologieCytomegalievirusRowUC1.Visible = false;
            // 
            // serologieCytomegalievirusHeadUC1
            // 
            this.serologieCytomegalievirusHeadUC1.BackColor = System.Drawing.Color.Transparent;
            this.serologieCytomegalievirusHeadUC1.Location = new System.Drawing.Point(0, 26);
            this.serologieCytomegalievirusHeadUC1.Name = "serologieCytomegalievirusHeadUC1";
            this.serologieCytomegalievirusHeadUC1.Size = new System.Drawing.Size(723, 20);
            this.serologieCytomegalievirusHeadUC1.TabIndex = 4;
            this.serologieCytomegalievirusHeadUC1.Visible = false;
            // 
            // SerologieCytomegalieVirusTableControlUC
            // 
            this.SerologieCytomegalieVirusTableControlUC.BackColor = System.Drawing.Color.Transparent;
            this.SerologieCytomegalieVirusTableControlUC.Data = null;
            this.SerologieCytomegalieVirusTableControlUC.HeaderControl = null;
            this.SerologieCytomegalieVirusTableControlUC.Location = new System.Drawing.Point(0, 16);
            this.SerologieCytomegalieVirusTableControlUC.Margin = new System.Windows.Forms.Padding(0);
            this.SerologieCytomegalieVirusTableControlUC.Name = "SerologieCytomegalieVirusTableControlUC";
            this.SerologieCytomegalieVirusTableControlUC.RowControl = null;
            this.SerologieCytomegalieVirusTableControlUC.Size = new System.Drawing.Size(755, 336);
            this.SerologieCytomegalieVirusTableControlUC.TabIndex = 2;
            this.SerologieCytomegalieVirusTableControlUC.ToggleDetail = false;
            // 
            // SerologieCytomegalievirusGesamtUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.grpCytomegal);
            this.Name = "SerologieCytomegalievirusGesamtUC";
            this.Size = new System.Drawing.Size(755, 367);
            this.grpCytomegal.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
