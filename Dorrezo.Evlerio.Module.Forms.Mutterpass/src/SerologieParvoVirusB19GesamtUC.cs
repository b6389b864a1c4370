/*
 * Shows the Parvovirus B19 serology entries of a document in a table control inside a group box.
 * The designer also places a header control and a row control in the group box, and both stay
 * hidden. The document constructor gives the table control three things: the document's list and
 * the runtime types of those two hidden controls. Only after that does it call InitView with the
 * document.
 */
namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Serologie Parvovirus B19 Control
    /// </summary>
    public class SerologieParvoVirusB19GesamtUC : UserControl
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SerologieParvoVirusB19GesamtUC" /> class.
        /// </summary>
        public SerologieParvoVirusB19GesamtUC()
        {
            // Builds only the designer layout, so the table keeps the null Data, HeaderControl and
            // RowControl that InitializeComponent assigns.
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SerologieParvoVirusB19GesamtUC" /> class.
        /// </summary>
        /// <param name="doc"><see cref="Beo.MutterKindPaket.MutterpassDocument" /></param>
        public SerologieParvoVirusB19GesamtUC(Beo.MutterKindPaket.MutterpassDocument doc)
        {
            this.InitializeComponent();

            // A null doc throws a NullReferenceException here, before the table receives anything.
            this.SerologiePervoVirusTableControlUC.Data = doc.SerologieParvovirusList;
            // Only the Type of the hidden header and row instances is handed over, not the
            // instances themselves.
            this.SerologiePervoVirusTableControlUC.HeaderControl = this.serologieParvoVirusB19HeadUC1.GetType();
            this.SerologiePervoVirusTableControlUC.RowControl = this.serologieParvoVirusB19RowUC1.GetType();
            this.SerologiePervoVirusTableControlUC.InitView(doc);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Plain group box that frames all three child controls at the control's full 755 by 358
        /// size.
        /// </summary>
        private GroupBox grpParvoviru;
        /// <summary>
        /// Exists so its type can be passed as RowControl; the instance itself is added hidden.
        /// </summary>
        private SerologieParvoVirusB19RowUC serologieParvoVirusB19RowUC1;
        private SerologieParvoVirusB19HeadUC serologieParvoVirusB19HeadUC1;

        /// <summary>
        /// Table control holding the Parvovirus B19 entries.
        /// </summary>
        public TableControlUC SerologiePervoVirusTableControlUC;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent in this class never assigns components, so this check is what
            // keeps Dispose from dereferencing null.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            // The base call still disposes the child controls, including the group box and the
            // table.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpParvoviru = new System.Windows.Forms.GroupBox();
            this.serologieParvoVirusB19RowUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.SerologieParvoVirusB19RowUC();
            this.serologieParvoVirusB19HeadUC1 = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.SerologieParvoVirusB19HeadUC();
            this.SerologiePervoVirusTableControlUC = new Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.TableControlUC();
            this.grpParvoviru.SuspendLayout();
            this.SuspendLayout();

            // GroupBox Parvoviru
            this.grpParvoviru.Controls.Add(this.serologieParvoVirusB19RowUC1);
            this.grpParvoviru.Controls.Add(this.serologieParvoVirusB19HeadUC1);
            this.grpParvoviru.Controls.Add(this.SerologiePervoVirusTableControlUC);
            this.grpParvoviru.Location = new System.Drawing.Point(0, 0);
            this.grpParvoviru.Name = "grpParvoviru";
            this.grpParvoviru.Size = new System.Drawing.Size(755, 358);
            this.grpParvoviru.TabIndex = 0;
            this.grpParvoviru.TabStop = false;
            this.grpParvoviru.Text = "Parvovirus B19";

            // SerologieParvoVirusB19RowUC1
            this.serologieParvoVirusB19RowUC1.BackColor = System.Drawing.Color.Transparent;
            this.serologieParvoVirusB19RowUC1.CurrentViewState = Dorrezo.Evlerio.Module.Forms.Mutterpass.UI.TableRowUC.ViewState.SummaryView;
            this.serologieParvoVirusB19RowUC1.Data = null;
            this.serologieParvoVirusB19RowUC1.Location = new System.Drawing.Point(0, 45);
            this.serologieParvoVirusB19RowUC1.Name = "serologieParvoVirusB19RowUC1";
            this.serologieParvoVirusB19RowUC1.Size = new System.Drawing.Size(723, 307);
            this.serologieParvoVirusB19RowUC1.TabIndex = 2;
            this.serologieParvoVirusB19RowUC1.Visible = false;

            // SerologieParvoVirusB19HeadUC1
            this.serologieParvoVirusB19HeadUC1.BackColor = System.Drawing.Color.Transparent;
            this.serologieParvoVirusB19HeadUC1.Location = new System.Drawing.Point(0, 26);
            this.serologieParvoVirusB19HeadUC1.Name = "serologieParvoVirusB19HeadUC1";
            this.serologieParvoVirusB19HeadUC1.Size = new System.Drawing.Size(723, 20);
            this.serologieParvoVirusB19HeadUC1.TabIndex = 3;
            this.serologieParvoVirusB19HeadUC1.Visible = false;

            // SerologiePervoVirusTableControlUC
            this.SerologiePervoVirusTableControlUC.BackColor = System.Drawing.Color.Transparent;
            this.SerologiePervoVirusTableControlUC.Data = null;
            this.SerologiePervoVirusTableControlUC.HeaderControl = null;
            this.SerologiePervoVirusTableControlUC.Location = new System.Drawing.Point(0, 16);
            this.SerologiePervoVirusTableControlUC.Margin = new System.Windows.Forms.Padding(0);
            this.SerologiePervoVirusTableControlUC.Name = "SerologiePervoVirusTableControlUC";
            this.SerologiePervoVirusTableControlUC.RowControl = null;
            this.SerologiePervoVirusTableControlUC.Size = new System.Drawing.Size(757, 342);
            this.SerologiePervoVirusTableControlUC.TabIndex = 0;
            this.SerologiePervoVirusTableControlUC.ToggleDetail = false;

            // SerologieParvoVirusB19GesamtUC
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;

            // Userform SerologieParvoVirusB19GesamtUC
            this.Controls.Add(this.grpParvoviru);
            this.Name = "SerologieParvoVirusB19GesamtUC";
            this.Size = new System.Drawing.Size(755, 358);
            this.grpParvoviru.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
