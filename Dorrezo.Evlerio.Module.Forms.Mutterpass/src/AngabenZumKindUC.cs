/*
 * Lists the child entries of one previous pregnancy as stacked rows, one AngabenZumKindElementUC
 * per child object. InitializeAngabenZumKind stores the parent pregnancy and builds the rows, and
 * the plus button adds one more child object and row. Both paths go through createAngabenZumKind,
 * which places each row with CreateControl at the shared _Y offset.
 */
using System;
using System.ComponentModel;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using System.Windows.Forms;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public class AngabenZumKindUC : System.Windows.Forms.UserControl
    {
        #region wird bei Initialisierung geholt - 
        private Beo.MutterKindPaket.VorausgegangeneSchwangerschaft _VorausgegangeneSchw;
        #endregion

        #region lokale Variablen
        /// <summary>
        /// Top of the next row in pixels. Each added row moves it down by 40, so rows land at 27,
        /// 67, 107 and so on. It is never reset, so later calls keep stacking below the rows
        /// already placed.
        /// </summary>
        private int _Y = 27;
        #endregion
        
        #region Windows-Formularmaterial-Designer generierter Code 

        //Die Designerunterstützung erfordert diesen Aufruf.
        public AngabenZumKindUC():base()
        { 

            InitializeComponent();

        }

        /// <summary>
        /// Needs _VorausgegangeneSchw set first, since every branch reads its child list. With
        /// pIsNew a fresh child is created, shown and appended to the list. Without it, an empty
        /// list still gets one new child so a row is always shown, and otherwise each existing
        /// child gets a row in list order.
        /// </summary>
        internal void createAngabenZumKind(bool pIsNew)
        {
            // Layout stays suspended while rows are added, is resumed once at the end, and is
            // followed by a repaint.
            this.SuspendLayout();

            foreach (Control c in this.Controls)
            {
                if (c is AngabenZumKindUC)
                {
                    this.Controls.Remove(c);
                }
            }

            int x = 0;

            //neues ZugehörigesKindBO wird erstellt... - wird beim Neuerstellen aufgerufen
            if(pIsNew)
            {
                VorausgegangeneSchwangerschaftKind b = new VorausgegangeneSchwangerschaftKind(_VorausgegangeneSchw);
                CreateControl(b, x);
                _VorausgegangeneSchw.VorausgegangeneSchwangerschaftKindList.Add(b);
                _Y += 40;
            }
            //wird beim erstmaligen Anzeigen verwendet ... es ist immer ein Satz anzuzeigen!
            else if(_VorausgegangeneSchw.VorausgegangeneSchwangerschaftKindList.Count == 0)
            {
                VorausgegangeneSchwangerschaftKind b = new VorausgegangeneSchwangerschaftKind(_VorausgegangeneSchw);
                CreateControl(b, x);
                _VorausgegangeneSchw.VorausgegangeneSchwangerschaftKindList.Add(b);
                _Y += 40;
            }
            //vorhandene ZugehörigesKindBOs werden angezeigt
            else
                {
                foreach (Beo.MutterKindPaket.VorausgegangeneSchwangerschaftKind zugehoerigesKindBO in _VorausgegangeneSchw.VorausgegangeneSchwangerschaftKindList)
                {
                CreateControl(zugehoerigesKindBO, x);
                _Y += 40;
                }
            }
            this.ResumeLayout();
            base.Refresh();
        }

        /// <summary>
        /// Adds the row to this control at pX and the current _Y. BringToFront draws it in front of
        /// the docked panel that fills the control.
        /// </summary>
        private void CreateControl(VorausgegangeneSchwangerschaftKind pVSAngabenZumKind, int pX)
        {
            AngabenZumKindElementUC c = new AngabenZumKindElementUC(pVSAngabenZumKind, _VorausgegangeneSchw);
            this.Controls.Add(c);
            c.Location = new System.Drawing.Point(pX, _Y);
            c.BringToFront();
        }

        /// <summary>
        /// Must run before the plus button is used, because the click path reads the pregnancy
        /// stored here.
        /// </summary>
        internal void InitializeAngabenZumKind(VorausgegangeneSchwangerschaft pVorausgegangeneSchwBO)
        {
            
            _VorausgegangeneSchw = pVorausgegangeneSchwBO;
            createAngabenZumKind(false);
        }
        
        private void _btZusaetzlicheKindsAngaben_Click(object sender, EventArgs e)
        {
            createAngabenZumKind(true);
        }
        
        //UserControl überschreibt den Löschvorgang zum Bereinigen der Komponentenliste.
        
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        //Erforderlich für den Windows-Formularmaterial-Designer
        private System.ComponentModel.IContainer components;
        //HINWEIS: Folgende Prozedur ist für den Windows-Formularmaterial-Designer erforderlich
        //Kann mit dem Windows-Formularmaterial-Designer modifiziert werden.  
        //Nicht mit dem Code-Editor modifizieren. 
	private System.Windows.Forms.Button _btZusaetzlicheKindsAngaben;
        private System.Windows.Forms.Label _ulVorausgegangeneSwAnmerkungenKomplikationen;
        private System.Windows.Forms.Label _ulVorausgegangeneSwKindgeschlecht;
        private System.Windows.Forms.Label _ulVorausgegangeneSwKindsgewicht;
        private System.Windows.Forms.Label _ulVorausgegangeneSwAusgangDerSchwangerschaft;
	private Panel _pnAngabenZumKind;

        private void InitializeComponent()
        {
            this._btZusaetzlicheKindsAngaben = new System.Windows.Forms.Button();
            this._ulVorausgegangeneSwAnmerkungenKomplikationen = new System.Windows.Forms.Label();
            this._ulVorausgegangeneSwKindgeschlecht = new System.Windows.Forms.Label();
            this._ulVorausgegangeneSwKindsgewicht = new System.Windows.Forms.Label();
            this._ulVorausgegangeneSwAusgangDerSchwangerschaft = new System.Windows.Forms.Label();
            this._pnAngabenZumKind = new System.Windows.Forms.Panel();
            this._pnAngabenZumKind.SuspendLayout();
            this.SuspendLayout();
            // 
            // _btZusaetzlicheKindsAngaben
            // 
            this._btZusaetzlicheKindsAngaben.Location = new System.Drawing.Point(696, 39);
            this._btZusaetzlicheKindsAngaben.Name = "_btZusaetzlicheKindsAngaben";
            this._btZusaetzlicheKindsAngaben.Size = new System.Drawing.Size(20, 20);
            this._btZusaetzlicheKindsAngaben.TabIndex = 1;
            this._btZusaetzlicheKindsAngaben.Text = "+";
            this._btZusaetzlicheKindsAngaben.UseVisualStyleBackColor = true;
            this._btZusaetzlicheKindsAngaben.Click += new System.EventHandler(this._btZusaetzlicheKindsAngaben_Click);
            // 
            // _ulVorausgegangeneSwAnmerkungenKomplikationen
            // 
            this._ulVorausgegangeneSwAnmerkungenKomplikationen.AutoSize = true;
            this._ulVorausgegangeneSwAnmerkungenKomplikationen.Location = new System.Drawing.Point(309, 11);
            this._ulVorausgegangeneSwAnmerkungenKomplikationen.Name = "_ulVorausgegangeneSwAnmerkungenKomplikationen";
            this._ulVorausgegangeneSwAnmerkungenKomplikationen.Size = new System.Drawing.Size(124, 13);
            this._ulVorausgegangeneSwAnmerkungenKomplikationen.TabIndex = 25;
            this._ulVorausgegangeneSwAnmerkungenKomplikationen.Text = "Anmerkungen / Komplik.";
            // 
            // _ulVorausgegangeneSwKindgeschlecht
            // 
            this._ulVorausgegangeneSwKindgeschlecht.AutoSize = true;
            this._ulVorausgegangeneSwKindgeschlecht.Location = new System.Drawing.Point(159, 11);
            this._ulVorausgegangeneSwKindgeschlecht.Name = "_ulVorausgegangeneSwKindgeschlecht";
            this._ulVorausgegangeneSwKindgeschlecht.Size = new System.Drawing.Size(61, 13);
            this._ulVorausgegangeneSwKindgeschlecht.TabIndex = 23;
            this._ulVorausgegangeneSwKindgeschlecht.Text = "Geschlecht";
            // 
            // _ulVorausgegangeneSwKindsgewicht
            // 
            this._ulVorausgegangeneSwKindsgewicht.AutoSize = true;
            this._ulVorausgegangeneSwKindsgewicht.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulVorausgegangeneSwKindsgewicht.Location = new System.Drawing.Point(222, 11);
            this._ulVorausgegangeneSwKindsgewicht.Name = "_ulVorausgegangeneSwKindsgewicht";
            this._ulVorausgegangeneSwKindsgewicht.Size = new System.Drawing.Size(85, 13);
            this._ulVorausgegangeneSwKindsgewicht.TabIndex = 24;
            this._ulVorausgegangeneSwKindsgewicht.Text = "Kindsgewicht (g)";
            // 
            // _ulVorausgegangeneSwAusgangDerSchwangerschaft
            // 
            this._ulVorausgegangeneSwAusgangDerSchwangerschaft.AutoSize = true;
            this._ulVorausgegangeneSwAusgangDerSchwangerschaft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulVorausgegangeneSwAusgangDerSchwangerschaft.Location = new System.Drawing.Point(4, 11);
            this._ulVorausgegangeneSwAusgangDerSchwangerschaft.Name = "_ulVorausgegangeneSwAusgangDerSchwangerschaft";
            this._ulVorausgegangeneSwAusgangDerSchwangerschaft.Size = new System.Drawing.Size(100, 13);
            this._ulVorausgegangeneSwAusgangDerSchwangerschaft.TabIndex = 26;
            this._ulVorausgegangeneSwAusgangDerSchwangerschaft.Text = "Ausgang der Schw.";
            // 
            // _pnAngabenZumKind
            // 
            this._pnAngabenZumKind.AutoScroll = true;
            this._pnAngabenZumKind.Controls.Add(this._btZusaetzlicheKindsAngaben);
            this._pnAngabenZumKind.Controls.Add(this._ulVorausgegangeneSwAusgangDerSchwangerschaft);
            this._pnAngabenZumKind.Controls.Add(this._ulVorausgegangeneSwAnmerkungenKomplikationen);
            this._pnAngabenZumKind.Controls.Add(this._ulVorausgegangeneSwKindgeschlecht);
            this._pnAngabenZumKind.Controls.Add(this._ulVorausgegangeneSwKindsgewicht);
            this._pnAngabenZumKind.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnAngabenZumKind.Location = new System.Drawing.Point(0, 0);
            this._pnAngabenZumKind.Name = "_pnAngabenZumKind";
            this._pnAngabenZumKind.Size = new System.Drawing.Size(718, 78);
            this._pnAngabenZumKind.TabIndex = 28;
            // 
            // AngabenZumKindUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._pnAngabenZumKind);
            this.Name = "AngabenZumKindUC";
            this.Size = new System.Drawing.Size(718, 78);
            this._pnAngabenZumKind.ResumeLayout(false);
            this._pnAngabenZumKind.PerformLayout();
            this.ResumeLayout(false);
        }   
        #endregion
    }
}
