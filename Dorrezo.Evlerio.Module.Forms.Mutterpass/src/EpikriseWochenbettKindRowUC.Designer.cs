 namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    partial class EpikriseWochenbettKindRowUC
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button _btSpeichern;
        private Infragistics.Win.Misc.UltraLabel _tbWochenbettKinderDatumOut;
        private Infragistics.Win.Misc.UltraLabel _tbWochenbettKinderVerlegtAmOut;
        private Infragistics.Win.Misc.UltraLabel _tbWochenbettKinderUnauffaelligEntlassenOut;
        private Infragistics.Win.Misc.UltraLabel _tbWochenbettKinderDirekterCoombstestOut;
        private Infragistics.Win.Misc.UltraLabel _tbWochenbettKinderRhesusFaktorOut;
        private Infragistics.Win.Misc.UltraLabel _tbWochenbettKinderVerstorbenAmOut;
        internal System.Windows.Forms.BindingSource _bsWochenbettKind;
        private System.Windows.Forms.BindingSource _bsSchwangerschaft;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpWochenbettKindDate;
        private System.Windows.Forms.TextBox _tbWochenbettKinderArzt;
        private Infragistics.Win.Misc.UltraLabel _ulDatum;
        private System.Windows.Forms.Label _ulArzt;
        private Infragistics.Win.Misc.UltraLabel _tbWochenbettKinderArztOut;
        private Infragistics.Win.Misc.UltraLabel _tbWochenbettKinderBlutgruppeOut;
        private System.Windows.Forms.Button _btCancel;
        private System.Windows.Forms.TextBox _tbWochenbettKinderArztTitel;
        private System.Windows.Forms.TextBox _tbWochenbettKinderArztVorname;
        private System.Windows.Forms.GroupBox _gbEpikriseWochenbettKind;
        private System.Windows.Forms.TextBox _tbWochenbettKindName;
        private System.Windows.Forms.Label _ulGeburtKinderName;
        private System.Windows.Forms.TextBox _tbWochenbettKindVorname;
        private System.Windows.Forms.Label _ulGeburtKinderVorname;
        private Infragistics.Win.Misc.UltraLabel _tbWochenbettKinderNameOut;
        private Infragistics.Win.Misc.  UltraLabel _tbWochenbettKinderVornameOut;
        private System.Windows.Forms.CheckBox _cbUnterschriftDesArztes;
        private System.Windows.Forms.Label _ulDirekterCoombstest;
        private System.Windows.Forms.ComboBox _cbWochenbettKinderRhesusFaktor;
        private System.Windows.Forms.Label _ulKindVerstorbenAm;
        private System.Windows.Forms.ComboBox _cbWochenbettKinderBlutgruppe;
        private System.Windows.Forms.Label _ulWochenbettKinderBlutgruppe;
        private System.Windows.Forms.Label _ulWochenbettKinderRhesusFaktor;
        private System.Windows.Forms.Label _ulKindVerlegtAm;
        private System.Windows.Forms.Label _ulKindUnauffaelligEntlassen;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpWochenbettKindVerstorbenAm;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpWochenbettKindVerlegtAm;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _dtpWochenbettKindUnauffaelligEntlassen;
        private System.Windows.Forms.ComboBox _cbCoombstest;

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance("Link", 1728532);
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance("DefaultText", 1555797);
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance("Link", 1728532);
            this._bsWochenbettKind = new System.Windows.Forms.BindingSource(this.components);
            this._btSpeichern = new System.Windows.Forms.Button();
            this._tbWochenbettKinderDatumOut = new Infragistics.Win.Misc.UltraLabel();
            this._bsSchwangerschaft = new System.Windows.Forms.BindingSource(this.components);
            this._tbWochenbettKinderRhesusFaktorOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbWochenbettKinderDirekterCoombstestOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbWochenbettKinderUnauffaelligEntlassenOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbWochenbettKinderVerlegtAmOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbWochenbettKinderVerstorbenAmOut = new Infragistics.Win.Misc.UltraLabel();
            this._dtpWochenbettKindDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._tbWochenbettKinderArzt = new System.Windows.Forms.TextBox();
            this._ulDatum = new Infragistics.Win.Misc.UltraLabel();
            this._ulArzt = new System.Windows.Forms.Label();
            this._tbWochenbettKinderArztOut = new Infragistics.Win.  Misc.UltraLabel();
            this._tbWochenbettKinderBlutgruppeOut = new Infragistics.Win.Misc.UltraLabel();
            this._btCancel = new System.Windows.Forms.Button();
            this._tbWochenbettKinderArztVorname = new System.Windows.Forms.TextBox();
            this._tbWochenbettKinderArztTitel = new System.Windows.Forms.TextBox();
            this._gbEpikriseWochenbettKind = new System.Windows.Forms.GroupBox();
            this._cbCoombstest = new System.Windows.Forms.ComboBox();
            this._cbUnterschriftDesArztes = new System.Windows.Forms.CheckBox();
            this._tbWochenbettKindName = new System.Windows.Forms.TextBox();
            this._ulGeburtKinderName = new System.Windows.Forms.Label();
            this._tbWochenbettKindVorname = new System.Windows.Forms.TextBox();
            this._ulGeburtKinderVorname = new System.Windows.Forms.Label();
            this._ulDirekterCoombstest = new System.Windows.Forms.Label();
            this._cbWochenbettKinderRhesusFaktor = new System.Windows.Forms.ComboBox();
            this._ulKindVerstorbenAm = new System.Windows.Forms.Label();
            this._cbWochenbettKinderBlutgruppe = new System.Windows.Forms.ComboBox();
            this._ulWochenbettKinderBlutgruppe = new System.Windows.Forms.Label();
            this._ulWochenbettKinderRhesusFaktor = new System.Windows.Forms.Label();
            this._ulKindVerlegtAm = new System.Windows.Forms.Label();
            this._ulKindUnauffaelligEntlassen = new System.Windows.Forms.Label();
            this._dtpWochenbettKindVerstorbenAm = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._dtpWochenbettKindVerlegtAm = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._dtpWochenbettKindUnauffaelligEntlassen = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._tbWochenbettKinderNameOut = new Infragistics.Win.Misc.UltraLabel();
            this._tbWochenbettKinderVornameOut = new Infragistics.Win.Misc.UltraLabel();
            this._pnSummary.SuspendLayout();
            this._pnDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._bsWochenbettKind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsSchwangerschaft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpWochenbettKindDate)).BeginInit();
            this._gbEpikriseWochenbettKind.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpWochenbettKindVerstorbenAm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpWochenbettKindVerlegtAm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpWochenbettKindUnauffaelligEntlassen)).BeginInit();
            this.SuspendLayout();
            // 
            // _pnSummary
            // 
            this._pnSummary.Controls.Add(this._tbWochenbettKinderDatumOut);
            this._pnSummary.Controls.Add(this._tbWochenbettKinderNameOut);
            this._pnSummary.Controls.Add(this._tbWochenbettKinderVornameOut);
            this._pnSummary.Controls.Add(this._tbWochenbettKinderBlutgruppeOut);
            this._pnSummary.Controls.Add(this._tbWochenbettKinderArztOut);
            this._pnSummary.Controls.Add(this._tbWochenbettKinderVerstorbenAmOut);
            this._pnSummary.Controls.Add(this._tbWochenbettKinderVerlegtAmOut);
            this._pnSummary.Controls.Add(this._tbWochenbettKinderUnauffaelligEntlassenOut);
            this._pnSummary.Controls.Add(this._tbWochenbettKinderDirekterCoombstestOut);
            this._pnSummary.Controls.Add(this._tbWochenbettKinderRhesusFaktorOut);
            this._pnSummary.Size = new System.Drawing.Size(761, 24);
            // 
            // _pnDetail
            // 
            this._pnDetail.Controls.Add(this._gbEpikriseWochenbettKind);
            this._pnDetail.Size = new System.Drawing.Size(761, 289);
            // 
            // _bsWochenbettKind
            // 
            this._bsWochenbettKind.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.EpikriseWochenbettKind);
            // 
            // _btSpeichern
            // 
            this._btSpeichern.Location = new System.Drawing.Point(642, 243);
            this._btSpeichern.Name = "_btSpeichern";
            this._btSpeichern.Size = new System.Drawing.Size(85, 23);
            this._btSpeichern.TabIndex = 13;
            this._btSpeichern.Text = "Speichern";
            this._btSpeichern.UseVisualStyleBackColor = true;
            this._btSpeichern.Click += new System.EventHandler(this._btSpeichern_Click);
            // 
            // _tbWochenbettKinderDatumOut
            // 
            appearance1.TextHAlignAsString = "Left";
            appearance1.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance1.TextVAlignAsString = "Middle";
            appearance2.FontData.Underline = Infragistics.Win.DefaultableBoolean.True;
            appearance2.ForeColor = System.Drawing.Color.Blue;
            appearance2.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance2.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance2.TextVAlignAsString = "Middle";
            this._tbWochenbettKinderDatumOut.Appearances.Add(appearance1);
            this._tbWochenbettKinderDatumOut.Appearances.Add(appearance2);
            this._tbWochenbettKinderDatumOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._tbWochenbettKinderDatumOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._tbWochenbettKinderDatumOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsWochenbettKind, "Date", true));
            this._tbWochenbettKinderDatumOut.Location = new System.Drawing.Point(7, 2);
            this._tbWochenbettKinderDatumOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbWochenbettKinderDatumOut.Name = "_tbWochenbettKinderDatumOut";
            this._tbWochenbettKinderDatumOut.Size = new System.Drawing.Size(75, 22);
            this._tbWochenbettKinderDatumOut.TabIndex = 0;
            this._tbWochenbettKinderDatumOut.Text = "Neu";
            this._tbWochenbettKinderDatumOut.WrapText = false;
            this._tbWochenbettKinderDatumOut.Click += new System.EventHandler(this._tbWochenbettKinderDatumOut_Click);
            // 
            // _bsSchwangerschaft
            // 
            this._bsSchwangerschaft.DataSource = typeof(Dorrezo.Evlerio.Beo.MutterKindPaket.EpikriseSchwangerschaft);
            // 
            // _tbWochenbettKinderRhesusFaktorOut
            // 
            appearance3.TextHAlignAsString = "Left";
            appearance3.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance3.TextVAlignAsString = "Middle";
            appearance4.ForeColor = System.Drawing.Color.Blue;
            appearance4.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance4.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance4.TextVAlignAsString = "Middle";
            this._tbWochenbettKinderRhesusFaktorOut.Appearances.Add(appearance3);
            this._tbWochenbettKinderRhesusFaktorOut.Appearances.Add(appearance4);
            this._tbWochenbettKinderRhesusFaktorOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._tbWochenbettKinderRhesusFaktorOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._tbWochenbettKinderRhesusFaktorOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsWochenbettKind, "WochenbettKinderRhesusFaktor", true));
            this._tbWochenbettKinderRhesusFaktorOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbWochenbettKinderRhesusFaktorOut.Location = new System.Drawing.Point(479, 2);
            this._tbWochenbettKinderRhesusFaktorOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbWochenbettKinderRhesusFaktorOut.Name = "_tbWochenbettKinderRhesusFaktorOut";
            this._tbWochenbettKinderRhesusFaktorOut.Size = new System.Drawing.Size(58, 22);
            this._tbWochenbettKinderRhesusFaktorOut.TabIndex = 7;
            this._tbWochenbettKinderRhesusFaktorOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbWochenbettKinderRhesusFaktorOut.WrapText = false;
            // 
            // _tbWochenbettKinderDirekterCoombstestOut
            // 
            appearance5.TextHAlignAsString = "Left";
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance5.TextVAlignAsString = "Middle";
            appearance6.ForeColor = System.Drawing.Color.Blue;
            appearance6.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance6.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance6.TextVAlignAsString = "Middle";
            this._tbWochenbettKinderDirekterCoombstestOut.Appearances.Add(appearance5);
            this._tbWochenbettKinderDirekterCoombstestOut.Appearances.Add(appearance6);
            this._tbWochenbettKinderDirekterCoombstestOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._tbWochenbettKinderDirekterCoombstestOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._tbWochenbettKinderDirekterCoombstestOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsWochenbettKind, "WochenbettKinderDirekterCoombstest", true));
            this._tbWochenbettKinderDirekterCoombstestOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbWochenbettKinderDirekterCoombstestOut.Location = new System.Drawing.Point(595, 2);
            this._tbWochenbettKinderDirekterCoombstestOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbWochenbettKinderDirekterCoombstestOut.Name = "_tbWochenbettKinderDirekterCoombstestOut";
            this._tbWochenbettKinderDirekterCoombstestOut.Size = new System.Drawing.Size(63, 22);
            this._tbWochenbettKinderDirekterCoombstestOut.TabIndex = 8;
            this._tbWochenbettKinderDirekterCoombstestOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbWochenbettKinderDirekterCoombstestOut.WrapText = false;
            // 
            // _tbWochenbettKinderUnauffaelligEntlassenOut
            // 
            appearance7.TextHAlignAsString = "Left";
            appearance7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance7.TextVAlignAsString = "Middle";
            appearance8.ForeColor = System.Drawing.Color.Blue;
            appearance8.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance8.TextVAlignAsString = "Middle";
            this._tbWochenbettKinderUnauffaelligEntlassenOut.Appearances.Add(appearance7);
            this._tbWochenbettKinderUnauffaelligEntlassenOut.Appearances.Add(appearance8);
            this._tbWochenbettKinderUnauffaelligEntlassenOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._tbWochenbettKinderUnauffaelligEntlassenOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._tbWochenbettKinderUnauffaelligEntlassenOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsWochenbettKind, "WochenbettKinderUnauffaelligEntlassen", true));
            this._tbWochenbettKinderUnauffaelligEntlassenOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbWochenbettKinderUnauffaelligEntlassenOut.Location = new System.Drawing.Point(253, 2);
            this._tbWochenbettKinderUnauffaelligEntlassenOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbWochenbettKinderUnauffaelligEntlassenOut.Name = "_tbWochenbettKinderUnauffaelligEntlassenOut";
            this._tbWochenbettKinderUnauffaelligEntlassenOut.Size = new System.Drawing.Size(75, 22);
            this._tbWochenbettKinderUnauffaelligEntlassenOut.TabIndex = 3;
            this._tbWochenbettKinderUnauffaelligEntlassenOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbWochenbettKinderUnauffaelligEntlassenOut.WrapText = false;
            // 
            // _tbWochenbettKinderVerlegtAmOut
            // 
            appearance9.TextHAlignAsString = "Left";
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance9.TextVAlignAsString = "Middle";
            appearance10.ForeColor = System.Drawing.Color.Blue;
            appearance10.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance10.TextVAlignAsString = "Middle";
            this._tbWochenbettKinderVerlegtAmOut.Appearances.Add(appearance9);
            this._tbWochenbettKinderVerlegtAmOut.Appearances.Add(appearance10);
            this._tbWochenbettKinderVerlegtAmOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._tbWochenbettKinderVerlegtAmOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._tbWochenbettKinderVerlegtAmOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsWochenbettKind, "WochenbettKinderVerlegtAm", true));
            this._tbWochenbettKinderVerlegtAmOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbWochenbettKinderVerlegtAmOut.Location = new System.Drawing.Point(328, 2);
            this._tbWochenbettKinderVerlegtAmOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbWochenbettKinderVerlegtAmOut.Name = "_tbWochenbettKinderVerlegtAmOut";
            this._tbWochenbettKinderVerlegtAmOut.Size = new System.Drawing.Size(75, 22);
            this._tbWochenbettKinderVerlegtAmOut.TabIndex = 4;
            this._tbWochenbettKinderVerlegtAmOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbWochenbettKinderVerlegtAmOut.WrapText = false;
            // 
            // _tbWochenbettKinderVerstorbenAmOut
            // 
            appearance11.TextHAlignAsString = "Left";
            appearance11.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance11.TextVAlignAsString = "Middle";
            appearance12.ForeColor = System.Drawing.Color.Blue;
            appearance12.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance12.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance12.TextVAlignAsString = "Middle";
            this._tbWochenbettKinderVerstorbenAmOut.Appearances.Add(appearance11);
            this._tbWochenbettKinderVerstorbenAmOut.Appearances.Add(appearance12);
            this._tbWochenbettKinderVerstorbenAmOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._tbWochenbettKinderVerstorbenAmOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._tbWochenbettKinderVerstorbenAmOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsWochenbettKind, "WochenbettKinderVerstorbenAm", true));
            this._tbWochenbettKinderVerstorbenAmOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbWochenbettKinderVerstorbenAmOut.Location = new System.Drawing.Point(403, 2);
            this._tbWochenbettKinderVerstorbenAmOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbWochenbettKinderVerstorbenAmOut.Name = "_tbWochenbettKinderVerstorbenAmOut";
            this._tbWochenbettKinderVerstorbenAmOut.Size = new System.Drawing.Size(75, 22);
            this._tbWochenbettKinderVerstorbenAmOut.TabIndex = 5;
            this._tbWochenbettKinderVerstorbenAmOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbWochenbettKinderVerstorbenAmOut.WrapText = false;
            // 
            // _dtpWochenbettKindDate
            // 
            this._dtpWochenbettKindDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsWochenbettKind, "Date", true));
            this._dtpWochenbettKindDate.Location = new System.Drawing.Point(149, 18);
            this._dtpWochenbettKindDate.Name = "_dtpWochenbettKindDate";
            this._dtpWochenbettKindDate.Size = new System.Drawing.Size(86, 21);
            this._dtpWochenbettKindDate.TabIndex = 0;
            this._dtpWochenbettKindDate.Value = null;
            // 
            // _tbWochenbettKinderArzt
            // 
            this._tbWochenbettKinderArzt.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbWochenbettKinderArzt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsWochenbettKind, "AuthorLastName", true));
            this._tbWochenbettKinderArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbWochenbettKinderArzt.Location = new System.Drawing.Point(505, 207);
            this._tbWochenbettKinderArzt.MaxLength = 35;
            this._tbWochenbettKinderArzt.Name = "_tbWochenbettKinderArzt";
            this._tbWochenbettKinderArzt.ReadOnly = true;
            this._tbWochenbettKinderArzt.Size = new System.Drawing.Size(222, 20);
            this._tbWochenbettKinderArzt.TabIndex = 12;
            this._tbWochenbettKinderArzt.Tag = "Integer";
            // 
            // _ulDatum
            // 
            this._ulDatum.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._ulDatum.Location = new System.Drawing.Point(6, 23);
            this._ulDatum.Name = "_ulDatum";
            this._ulDatum.Size = new System.Drawing.Size(137, 13);
            this._ulDatum.TabIndex = 28;
            this._ulDatum.Text = "Datum der Untersuchung";
            // 
            // _ulArzt
            // 
            this._ulArzt.AutoSize = true;
            this._ulArzt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulArzt.Location = new System.Drawing.Point(6, 210);
            this._ulArzt.Name = "_ulArzt";
            this._ulArzt.Size = new System.Drawing.Size(136, 13);
            this._ulArzt.TabIndex = 37;
            this._ulArzt.Text = "Arzt (Titel, Vorname, Name)";
            // 
            // _tbWochenbettKinderArztOut
            // 
            appearance13.TextHAlignAsString = "Left";
            appearance13.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance13.TextVAlignAsString = "Middle";
            appearance14.ForeColor = System.Drawing.Color.Blue;
            appearance14.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance14.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance14.TextVAlignAsString = "Middle";
            this._tbWochenbettKinderArztOut.Appearances.Add(appearance13);
            this._tbWochenbettKinderArztOut.Appearances.Add(appearance14);
            this._tbWochenbettKinderArztOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._tbWochenbettKinderArztOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._tbWochenbettKinderArztOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsWochenbettKind, "AuthorLastName", true));
            this._tbWochenbettKinderArztOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbWochenbettKinderArztOut.Location = new System.Drawing.Point(658, 2);
            this._tbWochenbettKinderArztOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbWochenbettKinderArztOut.Name = "_tbWochenbettKinderArztOut";
            this._tbWochenbettKinderArztOut.Size = new System.Drawing.Size(85, 22);
            this._tbWochenbettKinderArztOut.TabIndex = 9;
            this._tbWochenbettKinderArztOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbWochenbettKinderArztOut.WrapText = false;
            // 
            // _tbWochenbettKinderBlutgruppeOut
            // 
            appearance15.TextHAlignAsString = "Left";
            appearance15.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance15.TextVAlignAsString = "Middle";
            appearance16.ForeColor = System.Drawing.Color.Blue;
            appearance16.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance16.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance16.TextVAlignAsString = "Middle";
            this._tbWochenbettKinderBlutgruppeOut.Appearances.Add(appearance15);
            this._tbWochenbettKinderBlutgruppeOut.Appearances.Add(appearance16);
            this._tbWochenbettKinderBlutgruppeOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._tbWochenbettKinderBlutgruppeOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._tbWochenbettKinderBlutgruppeOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsWochenbettKind, "WochenbettKinderBlutgruppe", true));
            this._tbWochenbettKinderBlutgruppeOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbWochenbettKinderBlutgruppeOut.Location = new System.Drawing.Point(537, 2);
            this._tbWochenbettKinderBlutgruppeOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbWochenbettKinderBlutgruppeOut.Name = "_tbWochenbettKinderBlutgruppeOut";
            this._tbWochenbettKinderBlutgruppeOut.Size = new System.Drawing.Size(57, 22);
            this._tbWochenbettKinderBlutgruppeOut.TabIndex = 6;
            this._tbWochenbettKinderBlutgruppeOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbWochenbettKinderBlutgruppeOut.WrapText = false;
            // 
            // _btCancel
            // 
            this._btCancel.Location = new System.Drawing.Point(505, 243);
            this._btCancel.Name = "_btCancel";
            this._btCancel.Size = new System.Drawing.Size(85, 23);
            this._btCancel.TabIndex = 14;
            this._btCancel.Text = "Abbruch";
            this._btCancel.UseVisualStyleBackColor = true;
            this._btCancel.Click += new System.EventHandler(this._btCancel_Click);
            // 
            // _tbWochenbettKinderArztVorname
            // 
            this._tbWochenbettKinderArztVorname.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbWochenbettKinderArztVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsWochenbettKind, "AuthorFirstName", true));
            this._tbWochenbettKinderArztVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbWochenbettKinderArztVorname.Location = new System.Drawing.Point(259, 207);
            this._tbWochenbettKinderArztVorname.MaxLength = 35;
            this._tbWochenbettKinderArztVorname.Name = "_tbWochenbettKinderArztVorname";
            this._tbWochenbettKinderArztVorname.ReadOnly = true;
            this._tbWochenbettKinderArztVorname.Size = new System.Drawing.Size(222, 20);
            this._tbWochenbettKinderArztVorname.TabIndex = 11;
            this._tbWochenbettKinderArztVorname.Tag = "Integer";
            // 
            // _tbWochenbettKinderArztTitel
            // 
            this._tbWochenbettKinderArztTitel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._tbWochenbettKinderArztTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsWochenbettKind, "AuthorTitle", true));
            this._tbWochenbettKinderArztTitel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this._tbWochenbettKinderArztTitel.Location = new System.Drawing.Point(150, 207);
            this._tbWochenbettKinderArztTitel.MaxLength = 15;
            this._tbWochenbettKinderArztTitel.Name = "_tbWochenbettKinderArztTitel";
            this._tbWochenbettKinderArztTitel.ReadOnly = true;
            this._tbWochenbettKinderArztTitel.Size = new System.Drawing.Size(86, 20);
            this._tbWochenbettKinderArztTitel.TabIndex = 10;
            this._tbWochenbettKinderArztTitel.Tag = "Integer";
            // 
            // _gbEpikriseWochenbettKind
            // 
            this._gbEpikriseWochenbettKind.Controls.Add(this._cbCoombstest);
            this._gbEpikriseWochenbettKind.Controls.Add(this._cbUnterschriftDesArztes);
            this._gbEpikriseWochenbettKind.Controls.Add(this._tbWochenbettKindName);
            this._gbEpikriseWochenbettKind.Controls.Add(this._ulGeburtKinderName);
            this._gbEpikriseWochenbettKind.Controls.Add(this._tbWochenbettKindVorname);
            this._gbEpikriseWochenbettKind.Controls.Add(this._ulGeburtKinderVorname);
            this._gbEpikriseWochenbettKind.Controls.Add(this._ulDatum);
            this._gbEpikriseWochenbettKind.Controls.Add(this._ulArzt);
            this._gbEpikriseWochenbettKind.Controls.Add(this._ulDirekterCoombstest);
            this._gbEpikriseWochenbettKind.Controls.Add(this._dtpWochenbettKindDate);
            this._gbEpikriseWochenbettKind.Controls.Add(this._btCancel);
            this._gbEpikriseWochenbettKind.Controls.Add(this._cbWochenbettKinderRhesusFaktor);
            this._gbEpikriseWochenbettKind.Controls.Add(this._tbWochenbettKinderArztTitel);
            this._gbEpikriseWochenbettKind.Controls.Add(this._ulKindVerstorbenAm);
            this._gbEpikriseWochenbettKind.Controls.Add(this._cbWochenbettKinderBlutgruppe);
            this._gbEpikriseWochenbettKind.Controls.Add(this._ulWochenbettKinderBlutgruppe);
            this._gbEpikriseWochenbettKind.Controls.Add(this._tbWochenbettKinderArztVorname);
            this._gbEpikriseWochenbettKind.Controls.Add(this._ulWochenbettKinderRhesusFaktor);
            this._gbEpikriseWochenbettKind.Controls.Add(this._ulKindVerlegtAm);
            this._gbEpikriseWochenbettKind.Controls.Add(this._tbWochenbettKinderArzt);
            this._gbEpikriseWochenbettKind.Controls.Add(this._ulKindUnauffaelligEntlassen);
            this._gbEpikriseWochenbettKind.Controls.Add(this._dtpWochenbettKindVerstorbenAm);
            this._gbEpikriseWochenbettKind.Controls.Add(this._dtpWochenbettKindVerlegtAm);
            this._gbEpikriseWochenbettKind.Controls.Add(this._dtpWochenbettKindUnauffaelligEntlassen);
            this._gbEpikriseWochenbettKind.Controls.Add(this._btSpeichern);
            this._gbEpikriseWochenbettKind.Location = new System.Drawing.Point(3, 0);
            this._gbEpikriseWochenbettKind.Name = "_gbEpikriseWochenbettKind";
            this._gbEpikriseWochenbettKind.Size = new System.Drawing.Size(740, 277);
            this._gbEpikriseWochenbettKind.TabIndex = 61;
            this._gbEpikriseWochenbettKind.TabStop = false;
            // 
            // _cbCoombstest
            // 
            this._cbCoombstest.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsWochenbettKind, "WochenbettKinderDirekterCoombstest", true));
            this._cbCoombstest.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbCoombstest.FormattingEnabled = true;
            this._cbCoombstest.Items.AddRange(new object[] {
            "",
            "positiv",
            "negativ"});
            this._cbCoombstest.Location = new System.Drawing.Point(379, 72);
            this._cbCoombstest.Name = "_cbCoombstest";
            this._cbCoombstest.Size = new System.Drawing.Size(101, 21);
            this._cbCoombstest.TabIndex = 38;
            // 
            // _cbUnterschriftDesArztes
            // 
            this._cbUnterschriftDesArztes.AutoSize = true;
            this._cbUnterschriftDesArztes.Location = new System.Drawing.Point(9, 181);
            this._cbUnterschriftDesArztes.Name = "_cbUnterschriftDesArztes";
            this._cbUnterschriftDesArztes.Size = new System.Drawing.Size(132, 17);
            this._cbUnterschriftDesArztes.TabIndex = 9;
            this._cbUnterschriftDesArztes.Text = "Unterschrift des Arztes";
            this._cbUnterschriftDesArztes.UseVisualStyleBackColor = true;
            this._cbUnterschriftDesArztes.CheckedChanged += new System.EventHandler(this._chUnterschriftDesArztes_CheckedChanged);
            // 
            // _tbWochenbettKindName
            // 
            this._tbWochenbettKindName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsWochenbettKind, "WochenbettKinderName", true));
            this._tbWochenbettKindName.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbWochenbettKindName.Location = new System.Drawing.Point(149, 43);
            this._tbWochenbettKindName.Name = "_tbWochenbettKindName";
            this._tbWochenbettKindName.Size = new System.Drawing.Size(86, 24);
            this._tbWochenbettKindName.TabIndex = 1;
            this._tbWochenbettKindName.Tag = "Integer";
            // 
            // _ulGeburtKinderName
            // 
            this._ulGeburtKinderName.AutoSize = true;
            this._ulGeburtKinderName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulGeburtKinderName.Location = new System.Drawing.Point(6, 50);
            this._ulGeburtKinderName.Name = "_ulGeburtKinderName";
            this._ulGeburtKinderName.Size = new System.Drawing.Size(35, 13);
            this._ulGeburtKinderName.TabIndex = 29;
            this._ulGeburtKinderName.Text = "Name";
            // 
            // _tbWochenbettKindVorname
            // 
            this._tbWochenbettKindVorname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsWochenbettKind, "WochenbettKinderVorname", true));
            this._tbWochenbettKindVorname.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._tbWochenbettKindVorname.Location = new System.Drawing.Point(149, 70);
            this._tbWochenbettKindVorname.Name = "_tbWochenbettKindVorname";
            this._tbWochenbettKindVorname.Size = new System.Drawing.Size(86, 24);
            this._tbWochenbettKindVorname.TabIndex = 2;
            this._tbWochenbettKindVorname.Tag = "Integer";
            // 
            // _ulGeburtKinderVorname
            // 
            this._ulGeburtKinderVorname.AutoSize = true;
            this._ulGeburtKinderVorname.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulGeburtKinderVorname.Location = new System.Drawing.Point(6, 76);
            this._ulGeburtKinderVorname.Name = "_ulGeburtKinderVorname";
            this._ulGeburtKinderVorname.Size = new System.Drawing.Size(49, 13);
            this._ulGeburtKinderVorname.TabIndex = 30;
            this._ulGeburtKinderVorname.Text = "Vorname";
            // 
            // _ulDirekterCoombstest
            // 
            this._ulDirekterCoombstest.AutoSize = true;
            this._ulDirekterCoombstest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulDirekterCoombstest.Location = new System.Drawing.Point(258, 76);
            this._ulDirekterCoombstest.Name = "_ulDirekterCoombstest";
            this._ulDirekterCoombstest.Size = new System.Drawing.Size(102, 13);
            this._ulDirekterCoombstest.TabIndex = 36;
            this._ulDirekterCoombstest.Text = "Direkter Coombstest";
            // 
            // _cbWochenbettKinderRhesusFaktor
            // 
            this._cbWochenbettKinderRhesusFaktor.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this._bsWochenbettKind, "WochenbettKinderRhesusFaktor", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._cbWochenbettKinderRhesusFaktor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbWochenbettKinderRhesusFaktor.FormattingEnabled = true;
            this._cbWochenbettKinderRhesusFaktor.Items.AddRange(new object[] {
            "",
            "Rhesus positiv",
            "Rhesus negativ"});
            this._cbWochenbettKinderRhesusFaktor.Location = new System.Drawing.Point(379, 18);
            this._cbWochenbettKinderRhesusFaktor.Name = "_cbWochenbettKinderRhesusFaktor";
            this._cbWochenbettKinderRhesusFaktor.Size = new System.Drawing.Size(101, 21);
            this._cbWochenbettKinderRhesusFaktor.TabIndex = 6;
            // 
            // _ulKindVerstorbenAm
            // 
            this._ulKindVerstorbenAm.AutoSize = true;
            this._ulKindVerstorbenAm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulKindVerstorbenAm.Location = new System.Drawing.Point(6, 156);
            this._ulKindVerstorbenAm.Name = "_ulKindVerstorbenAm";
            this._ulKindVerstorbenAm.Size = new System.Drawing.Size(98, 13);
            this._ulKindVerstorbenAm.TabIndex = 33;
            this._ulKindVerstorbenAm.Text = "Kind verstorben am";
            // 
            // _cbWochenbettKinderBlutgruppe
            // 
            this._cbWochenbettKinderBlutgruppe.DataBindings.Add(new System.Windows.Forms.Binding("SelectedItem", this._bsWochenbettKind, "WochenbettKinderBlutgruppe", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._cbWochenbettKinderBlutgruppe.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbWochenbettKinderBlutgruppe.FormattingEnabled = true;
            this._cbWochenbettKinderBlutgruppe.Items.AddRange(new object[] {
            "",
            "A",
            "B",
            "0",
            "AB"});
            this._cbWochenbettKinderBlutgruppe.Location = new System.Drawing.Point(379, 45);
            this._cbWochenbettKinderBlutgruppe.Name = "_cbWochenbettKinderBlutgruppe";
            this._cbWochenbettKinderBlutgruppe.Size = new System.Drawing.Size(101, 21);
            this._cbWochenbettKinderBlutgruppe.TabIndex = 7;
            // 
            // _ulWochenbettKinderBlutgruppe
            // 
            this._ulWochenbettKinderBlutgruppe.AutoSize = true;
            this._ulWochenbettKinderBlutgruppe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulWochenbettKinderBlutgruppe.Location = new System.Drawing.Point(258, 50);
            this._ulWochenbettKinderBlutgruppe.Name = "_ulWochenbettKinderBlutgruppe";
            this._ulWochenbettKinderBlutgruppe.Size = new System.Drawing.Size(58, 13);
            this._ulWochenbettKinderBlutgruppe.TabIndex = 35;
            this._ulWochenbettKinderBlutgruppe.Text = "Blutgruppe";
            // 
            // _ulWochenbettKinderRhesusFaktor
            // 
            this._ulWochenbettKinderRhesusFaktor.AutoSize = true;
            this._ulWochenbettKinderRhesusFaktor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulWochenbettKinderRhesusFaktor.Location = new System.Drawing.Point(258, 23);
            this._ulWochenbettKinderRhesusFaktor.Name = "_ulWochenbettKinderRhesusFaktor";
            this._ulWochenbettKinderRhesusFaktor.Size = new System.Drawing.Size(76, 13);
            this._ulWochenbettKinderRhesusFaktor.TabIndex = 34;
            this._ulWochenbettKinderRhesusFaktor.Text = "Rhesus-Faktor";
            // 
            // _ulKindVerlegtAm
            // 
            this._ulKindVerlegtAm.AutoSize = true;
            this._ulKindVerlegtAm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulKindVerlegtAm.Location = new System.Drawing.Point(6, 129);
            this._ulKindVerlegtAm.Name = "_ulKindVerlegtAm";
            this._ulKindVerlegtAm.Size = new System.Drawing.Size(80, 13);
            this._ulKindVerlegtAm.TabIndex = 32;
            this._ulKindVerlegtAm.Text = "Kind verlegt am";
            // 
            // _ulKindUnauffaelligEntlassen
            // 
            this._ulKindUnauffaelligEntlassen.AutoSize = true;
            this._ulKindUnauffaelligEntlassen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ulKindUnauffaelligEntlassen.Location = new System.Drawing.Point(6, 102);
            this._ulKindUnauffaelligEntlassen.Name = "_ulKindUnauffaelligEntlassen";
            this._ulKindUnauffaelligEntlassen.Size = new System.Drawing.Size(119, 13);
            this._ulKindUnauffaelligEntlassen.TabIndex = 31;
            this._ulKindUnauffaelligEntlassen.Text = "Kind unauffällig entl. am";
            // 
            // _dtpWochenbettKindVerstorbenAm
            // 
            this._dtpWochenbettKindVerstorbenAm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsWochenbettKind, "WochenbettKinderVerstorbenAm", true));
            this._dtpWochenbettKindVerstorbenAm.Location = new System.Drawing.Point(149, 151);
            this._dtpWochenbettKindVerstorbenAm.Name = "_dtpWochenbettKindVerstorbenAm";
            this._dtpWochenbettKindVerstorbenAm.Size = new System.Drawing.Size(86, 21);
            this._dtpWochenbettKindVerstorbenAm.TabIndex = 5;
            this._dtpWochenbettKindVerstorbenAm.Value = null;
            // 
            // _dtpWochenbettKindVerlegtAm
            // 
            this._dtpWochenbettKindVerlegtAm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsWochenbettKind, "WochenbettKinderVerlegtAm", true));
            this._dtpWochenbettKindVerlegtAm.Location = new System.Drawing.Point(149, 125);
            this._dtpWochenbettKindVerlegtAm.Name = "_dtpWochenbettKindVerlegtAm";
            this._dtpWochenbettKindVerlegtAm.Size = new System.Drawing.Size(86, 21);
            this._dtpWochenbettKindVerlegtAm.TabIndex = 4;
            this._dtpWochenbettKindVerlegtAm.Value = null;
            // 
            // _dtpWochenbettKindUnauffaelligEntlassen
            // 
            this._dtpWochenbettKindUnauffaelligEntlassen.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsWochenbettKind, "WochenbettKinderUnauffaelligEntlassen", true));
            this._dtpWochenbettKindUnauffaelligEntlassen.Location = new System.Drawing.Point(149, 98);
            this._dtpWochenbettKindUnauffaelligEntlassen.Name = "_dtpWochenbettKindUnauffaelligEntlassen";
            this._dtpWochenbettKindUnauffaelligEntlassen.Size = new System.Drawing.Size(86, 21);
            this._dtpWochenbettKindUnauffaelligEntlassen.TabIndex = 3;
            this._dtpWochenbettKindUnauffaelligEntlassen.Value = null;
            // 
            // _tbWochenbettKinderNameOut
            // 
            appearance17.TextHAlignAsString = "Left";
            appearance17.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance17.TextVAlignAsString = "Middle";
            appearance18.ForeColor = System.Drawing.Color.Blue;
            appearance18.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance18.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance18.TextVAlignAsString = "Middle";
            this._tbWochenbettKinderNameOut.Appearances.Add(appearance17);
            this._tbWochenbettKinderNameOut.Appearances.Add(appearance18);
            this._tbWochenbettKinderNameOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._tbWochenbettKinderNameOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._tbWochenbettKinderNameOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsWochenbettKind, "WochenbettKinderName", true));
            this._tbWochenbettKinderNameOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbWochenbettKinderNameOut.Location = new System.Drawing.Point(82, 2);
            this._tbWochenbettKinderNameOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbWochenbettKinderNameOut.Name = "_tbWochenbettKinderNameOut";
            this._tbWochenbettKinderNameOut.Size = new System.Drawing.Size(86, 22);
            this._tbWochenbettKinderNameOut.TabIndex = 2;
            this._tbWochenbettKinderNameOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbWochenbettKinderNameOut.WrapText = false;
            // 
            // _tbWochenbettKinderVornameOut
            // 
            appearance19.TextHAlignAsString = "Left";
            appearance19.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance19.TextVAlignAsString = "Middle";
            appearance20.ForeColor = System.Drawing.Color.Blue;
            appearance20.ForeColorDisabled = System.Drawing.SystemColors.GrayText;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            appearance20.TextVAlignAsString = "Middle";
            this._tbWochenbettKinderVornameOut.Appearances.Add(appearance19);
            this._tbWochenbettKinderVornameOut.Appearances.Add(appearance20);
            this._tbWochenbettKinderVornameOut.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
            this._tbWochenbettKinderVornameOut.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this._tbWochenbettKinderVornameOut.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bsWochenbettKind, "WochenbettKinderVorname", true));
            this._tbWochenbettKinderVornameOut.HotTrackAppearance = new Infragistics.Win.LinkedAppearance(1728532);
            this._tbWochenbettKinderVornameOut.Location = new System.Drawing.Point(168, 2);
            this._tbWochenbettKinderVornameOut.Margin = new System.Windows.Forms.Padding(0);
            this._tbWochenbettKinderVornameOut.Name = "_tbWochenbettKinderVornameOut";
            this._tbWochenbettKinderVornameOut.Size = new System.Drawing.Size(85, 22);
            this._tbWochenbettKinderVornameOut.TabIndex = 1;
            this._tbWochenbettKinderVornameOut.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._tbWochenbettKinderVornameOut.WrapText = false;
            // 
            // EpikriseWochenbettKindRowUC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "EpikriseWochenbettKindRowUC";
            this.Size = new System.Drawing.Size(761, 384);
            this._pnSummary.ResumeLayout(false);
            this._pnDetail.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._bsWochenbettKind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bsSchwangerschaft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpWochenbettKindDate)).EndInit();
            this._gbEpikriseWochenbettKind.ResumeLayout(false);
            this._gbEpikriseWochenbettKind.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dtpWochenbettKindVerstorbenAm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpWochenbettKindVerlegtAm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dtpWochenbettKindUnauffaelligEntlassen)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
