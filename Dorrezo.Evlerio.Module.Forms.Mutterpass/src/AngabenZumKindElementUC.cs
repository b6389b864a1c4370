/*
 * Shows one child entry of a previous pregnancy as a single row of four editors: outcome and sex
 * drop-down lists, a weight box and a remarks box. All four bind through one BindingSource.
 * InitializeComponent first types it to the child class, and the constructor then points it at the
 * given child object, so edits write straight into that object.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    public class AngabenZumKindElementUC : System.Windows.Forms.UserControl
    {
        #region Wird bei Initialisierung geholt
        private VorausgegangeneSchwangerschaft _VorausgegangeneSchw;
        private VorausgegangeneSchwangerschaftKind _VSAngabenZumKindBO;
        #endregion

        #region Vom Windows Form-Designer generierter Code
        //Die Designerunterstützung erfordert diesen Aufruf.
        public AngabenZumKindElementUC(Beo.MutterKindPaket.VorausgegangeneSchwangerschaftKind pVSAngabenZumKind
            , Dorrezo.Evlerio.Beo.MutterKindPaket.VorausgegangeneSchwangerschaft pVorausgegangeneSchw)
            : base()
        {

            InitializeComponent();
            _VSAngabenZumKindBO = pVSAngabenZumKind;
            _VorausgegangeneSchw = pVorausgegangeneSchw;
            // Replacing the design-time type with this instance makes the four bindings show and
            // edit this child's values; before this line the controls are bound to the type only.
            _bSVorausgegangeneSchwangerschaftKind.DataSource = _VSAngabenZumKindBO;

        }

        //UserControl überschreibt den Löschvorgang zum Bereinigen der Komponentenliste.
        protected override void Dispose(bool disposing)
        {
            // The BindingSource was created inside components, so disposing components also
            // releases it.
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components;
        private TextBox _tbAnmerkungen;
        private TextBox _tbGewicht;
        private ComboBox _cbGeschlecht;
        private ComboBox _cAusgangDerSchwangerschaft;

        //Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich
        //Sie kann mit dem Windows Form-Designer modifiziert werden.
        //Verwenden Sie nicht den Code-Editor zur Bearbeitung.
        internal BindingSource _bSVorausgegangeneSchwangerschaftKind;
        private Panel _pnAngabenZumKind;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._pnAngabenZumKind = new System.Windows.Forms.Panel();
            this._tbAnmerkungen = new System.Windows.Forms.TextBox();
            this._bSVorausgegangeneSchwangerschaftKind = new System.Windows.Forms.BindingSource(this.components);
            this._tbGewicht = new System.Windows.Forms.TextBox();
            this._cbGeschlecht = new System.Windows.Forms.ComboBox();
            this._cAusgangDerSchwangerschaft = new System.Windows.Forms.ComboBox();
            this._pnAngabenZumKind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bSVorausgegangeneSchwangerschaftKind)).BeginInit();
            this.SuspendLayout();
            // 
            // _pnAngabenZumKind
            // 
            this._pnAngabenZumKind.Controls.Add(this._tbAnmerkungen);
            this._pnAngabenZumKind.Controls.Add(this._tbGewicht);
            this._pnAngabenZumKind.Controls.Add(this._cbGeschlecht);
            this._pnAngabenZumKind.Controls.Add(this._cAusgangDerSchwangerschaft);
            this._pnAngabenZumKind.Location = new System.Drawing.Point(3, 4);
            this._pnAngabenZumKind.Name = "_pnAngabenZumKind";
            this._pnAngabenZumKind.Size = new System.Drawing.Size(694, 39);
            this._pnAngabenZumKind.TabIndex = 29;
            // 
            // _tbAnmerkungen
            // 
            this._tbAnmerkungen.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSVorausgegangeneSchwangerschaftKind, "Anmerkungen", true));
            this._tbAnmerkungen.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbAnmerkungen.Location = new System.Drawing.Point(311, 8);
            this._tbAnmerkungen.MaxLength = 50;
            this._tbAnmerkungen.Name = "_tbAnmerkungen";
            this._tbAnmerkungen.Size = new System.Drawing.Size(381, 24);
            this._tbAnmerkungen.TabIndex = 3;
            // 
            // _bSVorausgegangeneSchwangerschaftKind
            // 
            this._bSVorausgegangeneSchwangerschaftKind.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.VorausgegangeneSchwangerschaftKind);
            // 
            // _tbGewicht
            // 
            this._tbGewicht.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bSVorausgegangeneSchwangerschaftKind, "Gewicht", true));
            this._tbGewicht.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbGewicht.Location = new System.Drawing.Point(225, 8);
            this._tbGewicht.MaxLength = 4;
            this._tbGewicht.Name = "_tbGewicht";
            this._tbGewicht.Size = new System.Drawing.Size(80, 24);
            this._tbGewicht.TabIndex = 2;
            this._tbGewicht.Tag = "Integer";
            // 
            // _cbGeschlecht
            // 
            this._cbGeschlecht.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this._bSVorausgegangeneSchwangerschaftKind, "Geschlecht", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._cbGeschlecht.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbGeschlecht.FormattingEnabled = true;
            this._cbGeschlecht.Items.AddRange(new object[] {
            "",
            "m",
            "w",
            "u"});
            this._cbGeschlecht.Location = new System.Drawing.Point(162, 8);
            this._cbGeschlecht.Name = "_cbGeschlecht";
            this._cbGeschlecht.Size = new System.Drawing.Size(57, 21);
            this._cbGeschlecht.TabIndex = 1;
            // 
            // _cAusgangDerSchwangerschaft
            // 
            this._cAusgangDerSchwangerschaft.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this._bSVorausgegangeneSchwangerschaftKind, "Ausgang", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._cAusgangDerSchwangerschaft.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cAusgangDerSchwangerschaft.FormattingEnabled = true;
            this._cAusgangDerSchwangerschaft.Items.AddRange(new object[] {
            "",
            "spontan",
            "Kaiserschnitt",
            "vaginale OP"});
            this._cAusgangDerSchwangerschaft.Location = new System.Drawing.Point(7, 8);
            this._cAusgangDerSchwangerschaft.MaxDropDownItems = 11;
            this._cAusgangDerSchwangerschaft.Name = "_cAusgangDerSchwangerschaft";
            this._cAusgangDerSchwangerschaft.Size = new System.Drawing.Size(147, 21);
            this._cAusgangDerSchwangerschaft.TabIndex = 0;
            // 
            // AngabenZumKindElementUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this._pnAngabenZumKind);
            this.Name = "AngabenZumKindElementUC";
            this.Size = new System.Drawing.Size(697, 48);
            this._pnAngabenZumKind.ResumeLayout(false);
            this._pnAngabenZumKind.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bSVorausgegangeneSchwangerschaftKind)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
