namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.Diagnosis
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;

    using Dorrezo.Evlerio.Gui;
    using Dorrezo.Evlerio.Services.Communication.TelematicsModule.Gui;
    using Dorrezo.Evlerio.Gui.WinForms;

    /// <summary>
    /// The special detailcontrol for Diagnosis.
    /// </summary>
    internal class DiagnosisDetailControl : DetailControl
    {
        #region Instance Fields

        /// <summary>
        /// The <see cref="IContainer"/> instance. Used in dispose.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// The SourceImage picture object.
        /// </summary>
        private Pictogram _SourceImage;

        /// <summary>
        /// The label for the FirstDiagnoseDate.
        /// </summary>
        private Label _FirstDiagnoseDateLabel;

        /// <summary>
        /// The label for the Text
        /// </summary>
        private Label _TextLabel;

        /// <summary>
        /// The TextBox for the Text.
        /// </summary>
        private TextBox _Note;

        /// <summary>
        /// The label for the DiagnosNameLabel.
        /// </summary>
        private Label _DiagnoseNameLabel;

        /// <summary>
        /// The TextBox for the DiagnosedBy.
        /// </summary>
        private TextBox _DiagnosedBy;

        /// <summary>
        /// The label for the SourceLabel.
        /// </summary>
        private Label _SourceLabel;

        /// <summary>
        /// The TextBox for the DiagnoseName.
        /// </summary>
        private TextBox _DiagnoseName;

        /// <summary>
        /// The label for the EndDate
        /// </summary>
        private Label _EndDateLabel;

        /// <summary>
        /// Label Sicherheit.
        /// </summary>
        private Label _LabelSicherheit;

        /// <summary>
        /// Label Typ.
        /// </summary>
        private Label _LabelTyp;

        /// <summary>
        /// Label Localization.
        /// </summary>
        private Label _LabelBetroffeneKoerperseite;

        /// <summary>
        /// The Label for the longterm.
        /// </summary>
        private Label _LabelLongterm;

        /// <summary>
        /// The CheckBox for the longterm.
        /// </summary>
        private CheckBox _LongTerm;

        /// <summary>
        /// The TextBox for the CodeName
        /// </summary>
        private TextBox _CodeName;

        /// <summary>
        /// The label for the CodeName
        /// </summary>
        private Label _CodeLabel;

        /// <summary>
        /// The TextBox for the Addendum
        /// </summary>
        private TextBox _Addendum;

        /// <summary>
        /// The TextBox for the Type
        /// </summary>
        private TextBox _Type;

        /// <summary>
        /// The TextBox for the Localization
        /// </summary>
        private TextBox _Localization;

        /// <summary>
        /// The TextBox for the FirstDiagnoseDate
        /// </summary>
        private TextBox _FirstDiagnoseDate;

        /// <summary>
        /// The TextBox for the EndDate
        /// </summary>
        private TextBox _EndDate;

        #endregion Instance Fields

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DiagnosisDetailControl"/> class.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public DiagnosisDetailControl()
        {
            // InitializeComponent has to run first: it creates every control that the label texts
            // and adapters below use.
            InitializeComponent();
            _SourceLabel.Text = SR.DiagnosedBy + ":";
            _FirstDiagnoseDateLabel.Text = SR.FirstDiagnoseDay + ":";
            _TextLabel.Text = SR.Notes + ":";
            _DiagnoseNameLabel.Text = SR.DiagnoseName + ":";
            _CodeLabel.Text = SR.DiagnoseCode + ":";
            _LabelLongterm.Text = SR.Longterm + ":";
            _EndDateLabel.Text = SR.DiagnoseEndDate + ":";
            _LabelBetroffeneKoerperseite.Text = SR.Localization + ":";
            _LabelTyp.Text = SR.Type + ":";
            _LabelSicherheit.Text = SR.Addendum + ":";

            // Callers reach the controls only through these adapters, which wrap the control
            // instances created above. A control replaced after this point would no longer be
            // reached through its adapter.
            FirstDiagnoseDate = new TextBoxAdapter(_FirstDiagnoseDate);
            CodeName = new TextBoxAdapter(_CodeName);
            DiagnoseName = new TextBoxAdapter(_DiagnoseName);
            Note = new GenericAdapter<TextBox>(_Note);
            SourceImage = new PictureAdapter(_SourceImage);
            DiagnosedBy = new GenericAdapter<TextBox>(_DiagnosedBy);
            EndDate = new TextBoxAdapter(_EndDate);
            LongTerm = new CheckBoxAdapter(_LongTerm);
            Addendum = new TextBoxAdapter(_Addendum);
            Type = new TextBoxAdapter(_Type);
            Localization = new TextBoxAdapter(_Localization);

            // MaxLength limits only typed input. Text assigned from code, as in SetDataSource, is
            // not shortened.
            _Addendum.MaxLength = 128;
            _Type.MaxLength = 128;
            _Localization.MaxLength = 128;
        }

        #endregion Constructors and Destructors

        #region Public Properties

        /// <summary>
        /// Gets or sets the FirstDiagnose Date.
        /// </summary>
        public ITextBoxElement FirstDiagnoseDate { get; set; }
        
        /// <summary>
        /// Gets or sets the element holding the CodeName for this. 
        /// </summary>
        public ITextBoxElement CodeName { get; set; }

        /// <summary>
        /// Gets or sets the name element for this Diagnosis
        /// </summary>
        public ITextBoxElement DiagnoseName { get; set; }

        /// <summary>
        /// Gets or sets the Note element.
        /// </summary>
        public IViewElement Note { get; set; }

        /// <summary>
        /// Gets or sets the SourceImage element.
        /// </summary>
        public IPictureElement SourceImage { get; set; }
        
        /// <summary>
        /// Gets or sets the DiagnosedBy element.
        /// </summary>
        public IViewElement DiagnosedBy { get; set; }

        /// <summary>
        /// Gets or sets the EndDate.
        /// </summary>
        public ITextBoxElement EndDate { get; set; }

        /// <summary>
        /// Gets or sets the longtermdiagnosis
        /// </summary>
        public ICheckBoxElement LongTerm { get; set; }

        /// <summary>
        /// Gets or sets the Addendum.
        /// </summary>
        public ITextBoxElement Addendum { get; set; }

        /// <summary>
        /// Gets or sets the Type.
        /// </summary>
        public ITextBoxElement Type { get; set; }

        /// <summary>
        /// Gets or sets the Localization
        /// </summary>
        public ITextBoxElement Localization { get; set; }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Sets the <paramref name="row"/>.
        /// </summary>
        /// <param name="row">
        /// The contents to put in this.
        /// </param>
        public override void SetDataSource(DataRowView row)
        {
            // Each key must match a column built in DiagnosisPlugin.CreateDataSetFromDiagnosises.
            // Reading a column the row's table lacks throws.
            FirstDiagnoseDate.Text = Utils.GetLifeSensorDateAsString(row[SR.FirstDiagnoseDay]);
            // The "as string" cast yields null for DBNull or any non-string value, so a missing
            // value shows as an empty box.
            DiagnoseName.Text = row[SR.DiagnoseName] as string;
            CodeName.Text = row[SR.DiagnoseCode] as string;
            Note.Text = Utils.GetMultilineText(row[SR.Notes]);
            SourceImage.Image = row[SR.Source] as System.Drawing.Image;
            SourceImage.ToolTip = Utils.WhoCreatedThisEntry(row[SR.Source]);
            DiagnosedBy.Text = row[SR.DiagnosedBy] as string;
            // The Longterm cell must hold a bool or a convertible value. DBNull cannot be
            // converted to a bool.
            LongTerm.Value = Convert.ToBoolean(row[SR.Longterm]);
            EndDate.Text = Utils.GetLifeSensorDateAsString(row[SR.DiagnoseEndDate]);
            // These cells hold CodeNamePair objects, and only their Name is shown. A missing value
            // gives an empty string rather than null.
            Addendum.Text = GetNameFromCodeNamePair(row[SR.Addendum]);
            Type.Text = GetNameFromCodeNamePair(row[SR.Type]);
            Localization.Text = GetNameFromCodeNamePair(row[SR.Localization]);
        }

        /// <summary>
        /// Empties the detail.
        /// </summary>
        public override void EmptyDetail()
        {
            // This method mirrors SetDataSource, so a field added there must also be cleared here.
            // LongTerm is set to false because a check box has no empty state.
            FirstDiagnoseDate.Text = null;
            DiagnoseName.Text = null;
            CodeName.Text = null;
            Note.Text = null;
            SourceImage.Image = null;
            SourceImage.ToolTip = null;
            DiagnosedBy.Text = null;
            LongTerm.Value = false;
            EndDate.Text = null;
            Addendum.Text = null;
            Type.Text = null;
            Localization.Text = null;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Gets the object name from the cod name pair.
        /// </summary>
        /// <param name="containsName">
        /// The contains name.
        /// </param>
        /// <returns>
        /// The object name from the cod name pair.
        /// </returns>
        private string GetNameFromCodeNamePair(object containsName)
        {
            // Any value that is not a CodeNamePair, including null and DBNull, gives an empty
            // string.
            CodeNamePair name = containsName as CodeNamePair;

            if (null == name)
            {
                return string.Empty;
            }

            return name.Name;
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it is not null. The designer code shown never
            // creates it.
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
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private void InitializeComponent()
        {
            _SourceLabel = new Label();
            _DiagnosedBy = new TextBox();
            _SourceImage = new Pictogram();
            _FirstDiagnoseDateLabel = new Label();
            _TextLabel = new Label();
            _Note = new TextBox();
            _DiagnoseNameLabel = new Label();
            _DiagnoseName = new TextBox();
            _EndDateLabel = new Label();
            _LabelSicherheit = new Label();
            _LabelTyp = new Label();
            _LabelBetroffeneKoerperseite = new Label();
            _LabelLongterm = new Label();
            _LongTerm = new CheckBox();
            _CodeName = new TextBox();
            _CodeLabel = new Label();
            _Addendum = new TextBox();
            _Type = new TextBox();
            _Localization = new TextBox();
            _FirstDiagnoseDate = new TextBox();
            _EndDate = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(_SourceImage)).BeginInit();
            SuspendLayout();
            //
            // SourceLabel
            //
            _SourceLabel.AutoSize = true;
            _SourceLabel.Location = new System.Drawing.Point(318, 135);
            _SourceLabel.Name = "_SourceLabel";
            _SourceLabel.Size = new System.Drawing.Size(67, 13);
            _SourceLabel.TabIndex = 53;
            _SourceLabel.Text = "SourceLabel";
            //
            // DiagnosedBy
            //
            _DiagnosedBy.Location = new System.Drawing.Point(413, 132);
            _DiagnosedBy.Multiline = true;
            _DiagnosedBy.Name = "_DiagnosedBy";
            _DiagnosedBy.ReadOnly = true;
            _DiagnosedBy.ScrollBars = ScrollBars.Vertical;
            _DiagnosedBy.Size = new System.Drawing.Size(177, 97);
            _DiagnosedBy.TabIndex = 9;
            //
            // SourceImage
            //
            _SourceImage.Location = new System.Drawing.Point(321, 151);
            _SourceImage.Name = "_SourceImage";
            _SourceImage.Size = new System.Drawing.Size(16, 22);
            _SourceImage.TabIndex = 6;
            _SourceImage.TabStop = false;
            _SourceImage.ToolTip = "";
            //
            // FirstDiagnoseDateLabel
            //
            _FirstDiagnoseDateLabel.AutoSize = true;
            _FirstDiagnoseDateLabel.Location = new System.Drawing.Point(4, 3);
            _FirstDiagnoseDateLabel.Name = "_FirstDiagnoseDateLabel";
            _FirstDiagnoseDateLabel.Size = new System.Drawing.Size(77, 13);
            _FirstDiagnoseDateLabel.TabIndex = 17;
            _FirstDiagnoseDateLabel.Text = @"Festgestellt am";
            //
            // TextLabel
            //
            _TextLabel.AutoSize = true;
            _TextLabel.Location = new System.Drawing.Point(318, 4);
            _TextLabel.Name = "_TextLabel";
            _TextLabel.Size = new System.Drawing.Size(54, 13);
            _TextLabel.TabIndex = 11;
            _TextLabel.Text = "TextLabel";
            //
            // Note
            //
            _Note.Location = new System.Drawing.Point(413, 1);
            _Note.Multiline = true;
            _Note.Name = "_Note";
            _Note.ReadOnly = true;
            _Note.ScrollBars = ScrollBars.Vertical;
            _Note.Size = new System.Drawing.Size(177, 125);
            _Note.TabIndex = 8;
            //
            // DiagnoseNameLabel
            //
            _DiagnoseNameLabel.AutoSize = true;
            _DiagnoseNameLabel.Location = new System.Drawing.Point(4, 56);
            _DiagnoseNameLabel.Name = "_DiagnoseNameLabel";
            _DiagnoseNameLabel.Size = new System.Drawing.Size(80, 13);
            _DiagnoseNameLabel.TabIndex = 19;
            _DiagnoseNameLabel.Text = "DiagnoseName";
            //
            // DiagnoseName
            //
            _DiagnoseName.Location = new System.Drawing.Point(106, 53);
            _DiagnoseName.Multiline = true;
            _DiagnoseName.Name = "_DiagnoseName";
            _DiagnoseName.ReadOnly = true;
            _DiagnoseName.ScrollBars = ScrollBars.Vertical;
            _DiagnoseName.Size = new System.Drawing.Size(205, 72);
            _DiagnoseName.TabIndex = 2;
            //
            // EndDateLabel
            //
            _EndDateLabel.AutoSize = true;
            _EndDateLabel.Location = new System.Drawing.Point(4, 134);
            _EndDateLabel.Name = "_EndDateLabel";
            _EndDateLabel.Size = new System.Drawing.Size(78, 13);
            _EndDateLabel.TabIndex = 12;
            _EndDateLabel.Text = "Aufgetreten bis";
            //
            // LabelSicherheit
            //
            _LabelSicherheit.AutoSize = true;
            _LabelSicherheit.Location = new System.Drawing.Point(4, 160);
            _LabelSicherheit.Name = "_LabelSicherheit";
            _LabelSicherheit.Size = new System.Drawing.Size(54, 13);
            _LabelSicherheit.TabIndex = 56;
            _LabelSicherheit.Text = @"Sicherheit";
            //
            // LabelTyp
            //
            _LabelTyp.AutoSize = true;
            _LabelTyp.Location = new System.Drawing.Point(4, 186);
            _LabelTyp.Name = "_LabelTyp";
            _LabelTyp.Size = new System.Drawing.Size(25, 13);
            _LabelTyp.TabIndex = 57;
            _LabelTyp.Text = "Typ";
            //
            // LabelBetroffeneKoerperseite
            //
            _LabelBetroffeneKoerperseite.Location = new System.Drawing.Point(4, 204);
            _LabelBetroffeneKoerperseite.Name = "_LabelBetroffeneKoerperseite";
            _LabelBetroffeneKoerperseite.Size = new System.Drawing.Size(75, 29);
            _LabelBetroffeneKoerperseite.TabIndex = 58;
            _LabelBetroffeneKoerperseite.Text = @"Betroffene Körperseite";
            _LabelBetroffeneKoerperseite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // LabelLongterm
            //
            _LabelLongterm.AutoSize = true;
            _LabelLongterm.Location = new System.Drawing.Point(200, 138);
            _LabelLongterm.Name = "_LabelLongterm";
            _LabelLongterm.Size = new System.Drawing.Size(90, 13);
            _LabelLongterm.TabIndex = 63;
            _LabelLongterm.Text = @"Langzeitdiagnose";
            //
            // LongTerm
            //
            _LongTerm.Enabled = false;
            _LongTerm.Location = new System.Drawing.Point(296, 137);
            _LongTerm.Name = "_LongTerm";
            _LongTerm.Size = new System.Drawing.Size(15, 14);
            _LongTerm.TabIndex = 4;
            _LongTerm.UseVisualStyleBackColor = true;
            //
            // CodeName
            //
            _CodeName.Location = new System.Drawing.Point(106, 27);
            _CodeName.Name = "_CodeName";
            _CodeName.ReadOnly = true;
            _CodeName.Size = new System.Drawing.Size(205, 20);
            _CodeName.TabIndex = 1;
            //
            // CodeLabel
            //
            _CodeLabel.AutoSize = true;
            _CodeLabel.Location = new System.Drawing.Point(4, 30);
            _CodeLabel.Name = "_CodeLabel";
            _CodeLabel.Size = new System.Drawing.Size(58, 13);
            _CodeLabel.TabIndex = 18;
            _CodeLabel.Text = "CodeLabel";
            //
            // Addendum
            //
            _Addendum.Location = new System.Drawing.Point(106, 157);
            _Addendum.Name = "_Addendum";
            _Addendum.ReadOnly = true;
            _Addendum.Size = new System.Drawing.Size(205, 20);
            _Addendum.TabIndex = 5;
            //
            // Type
            //
            _Type.Location = new System.Drawing.Point(106, 183);
            _Type.Name = "_Type";
            _Type.ReadOnly = true;
            _Type.Size = new System.Drawing.Size(205, 20);
            _Type.TabIndex = 6;
            //
            // Localization
            //
            _Localization.Location = new System.Drawing.Point(106, 209);
            _Localization.Name = "_Localization";
            _Localization.ReadOnly = true;
            _Localization.Size = new System.Drawing.Size(205, 20);
            _Localization.TabIndex = 7;
            //
            // FirstDiagnoseDate
            //
            _FirstDiagnoseDate.Location = new System.Drawing.Point(106, 1);
            _FirstDiagnoseDate.Name = "_FirstDiagnoseDate";
            _FirstDiagnoseDate.ReadOnly = true;
            _FirstDiagnoseDate.Size = new System.Drawing.Size(205, 20);
            _FirstDiagnoseDate.TabIndex = 0;
            //
            // EndDate
            //
            _EndDate.Location = new System.Drawing.Point(106, 131);
            _EndDate.Name = "_EndDate";
            _EndDate.ReadOnly = true;
            _EndDate.Size = new System.Drawing.Size(64, 20);
            _EndDate.TabIndex = 3;
            //
            // DiagnosisDetailControl
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(this._EndDate);
            Controls.Add(this._FirstDiagnoseDate);
            Controls.Add(this._Localization);
            Controls.Add(this._Type);
            Controls.Add(this._Addendum);
            Controls.Add(this._CodeName);
            Controls.Add(this._CodeLabel);
            Controls.Add(this._LongTerm);
            Controls.Add(this._LabelLongterm);
            Controls.Add(this._LabelBetroffeneKoerperseite);
            Controls.Add(this._LabelTyp);
            Controls.Add(this._LabelSicherheit);
            Controls.Add(this._EndDateLabel);
            Controls.Add(this._DiagnoseName);
            Controls.Add(this._SourceLabel);
            Controls.Add(this._DiagnosedBy);
            Controls.Add(this._DiagnoseNameLabel);
            Controls.Add(this._Note);
            Controls.Add(this._TextLabel);
            Controls.Add(this._FirstDiagnoseDateLabel);
            Controls.Add(this._SourceImage);
            Name = "DiagnosisDetailControl";
            Padding = new Padding(3);
            Size = new System.Drawing.Size(592, 231);
            ((System.ComponentModel.ISupportInitialize)(_SourceImage)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion Private Methods
    }
}
