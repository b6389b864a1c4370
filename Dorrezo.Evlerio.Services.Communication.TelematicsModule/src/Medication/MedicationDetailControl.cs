/*
 * Shows one medication entry read-only, beside the medication grid. The constructor first lets
 * InitializeComponent create the child controls, and only then wraps them in adapters, because the
 * fields are null until that call. Callers work only through the adapter properties. SetDataSource
 * copies the columns of one DataRowView into those adapters, and EmptyDetail puts every adapter
 * back to blank, so the pane can follow the grid's selection or show nothing. Labels get their
 * localized captions at run time, which replaces the German text set in the designer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dorrezo.Evlerio.Gui; 
using Dorrezo.Evlerio.Gui.WinForms;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Services.Communication.TelematicsModule.Gui;
using Dorrezo.Evlerio.Beo; 

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.Medication
{
    internal class MedicationDetailControl : DetailControl
    {
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and the matching
        /// branch in Dispose is skipped.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Pictogram _SourceImage;
        private System.Windows.Forms.Label _TextLabel;
        private TextBox _Note;
        private System.Windows.Forms.Label _MedicationsLabel;
        private System.Windows.Forms.TextBox _PrescribedBy;
        private System.Windows.Forms.Label _SourceLabel;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor _MedicationDate;
        private System.Windows.Forms.Label _MedicationDirectionsLabel;
        private System.Windows.Forms.TextBox _MedicationDirections;
        private System.Windows.Forms.Label _MedicationManufacturerLabel;
        private System.Windows.Forms.TextBox _MedicationManufacturer;
        private System.Windows.Forms.TextBox _PZNCode;

        private System.Windows.Forms.Label _PZNCodeLabel;
        private System.Windows.Forms.TextBox _MedicationsTextBox;
        private System.Windows.Forms.TextBox _InTakeBeginTextBox;
        private System.Windows.Forms.Label _InTakeBeginLabel;
        private System.Windows.Forms.TextBox _InTakeEndTextBox;
        private System.Windows.Forms.Label _InTakeEndLabel;
        /// <summary>
        /// Disabled in the designer, so the user cannot toggle it; its state comes only from
        /// MedicationLongTerm.
        /// </summary>
        private System.Windows.Forms.CheckBox _LongTermCheckBox;
        /// <summary>
        /// A static caption placed beside the check box, with no adapter, so no data ever changes
        /// it.
        /// </summary>
        private System.Windows.Forms.Label _DMLabel;

        public MedicationDetailControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // These captions are built from SR resources plus a colon and overwrite the designer
            // texts.
            _SourceLabel.Text = SR.MedicationPrescribedBy + ":";
            _TextLabel.Text = SR.Notes + ":";
            _MedicationsLabel.Text = SR.MedicationName + ":";
            // MedicationName and MedicationsTextBox wrap the same text box; SetDataSource and
            // EmptyDetail write only through MedicationName.
            MedicationName = new GenericAdapter<TextBox>(_MedicationsTextBox);
            MedicationsTextBox = new GenericAdapter<TextBox>(_MedicationsTextBox);
            Note = new GenericAdapter<TextBox>(_Note);
            SourceImage = new PictureAdapter(_SourceImage);
            PrescribedBy = new GenericAdapter<TextBox>(_PrescribedBy);
            MedicationManufacturer = new GenericAdapter<TextBox>(_MedicationManufacturer);
            MedicationDirections = new GenericAdapter<TextBox>(_MedicationDirections);
            PZNCode = new GenericAdapter<TextBox>(_PZNCode);
            MedicationIntakeDate = new GenericAdapter<TextBox>(_InTakeBeginTextBox);
            MedicationInTakeEnd = new GenericAdapter<TextBox>(_InTakeEndTextBox);
            MedicationLongTerm = new CheckBoxAdapter(_LongTermCheckBox);
        }
        /// <summary>
        /// The adapter properties are settable, so replacing one changes which element
        /// SetDataSource and EmptyDetail write to.
        /// </summary>
        public IViewElement MedicationName { get; set; }
        public IViewElement Note { get; set; }
        public IPictureElement SourceImage { get; set; }
        public IViewElement PrescribedBy { get; set; }
        public IViewElement MedicationManufacturer { get; set; }
        public IViewElement MedicationDirections { get; set; }
        public IViewElement PZNCode { get; set; }
        public IViewElement MedicationsTextBox { get; set; }
        public IViewElement MedicationIntakeDate { get; set; }
        public IViewElement MedicationInTakeEnd { get; set; }
        public ICheckBoxElement MedicationLongTerm { get; set; }

        /// <summary>
        /// Called when the base dataview row changes
        /// </summary>
        /// <param name="row">the row to fill from</param>
        public override void SetDataSource(DataRowView row)
        {
            // The `as` cast yields null when the cell holds no Image, such as DBNull, so the
            // picture is cleared instead of an exception being thrown.
            SourceImage.Image = row[SR.Source] as Image;
            // The tooltip is derived from the same Source cell as the image.
            SourceImage.ToolTip = Utils.WhoCreatedThisEntry(row[SR.Source]);
            // With `as string`, a DBNull cell becomes null and shows an empty box; the PZN code
            // and prescriber lines below behave the same way.
            MedicationName.Text = row[SR.MedicationName] as string;
            MedicationManufacturer.Text = row[SR.MedicationManufacturer] as string;
            // Dates are not cast directly but go through Utils.GetLifeSensorDateAsString, which
            // turns the cell into display text.
            MedicationIntakeDate.Text = Utils.GetLifeSensorDateAsString(row[SR.MedicationIntakeBeginDate]);
            MedicationInTakeEnd.Text = Utils.GetLifeSensorDateAsString(row[SR.MedicationIntakeEndDate]);
            // Unlike the text columns, this cell must hold a value, because Convert.ToBoolean
            // throws InvalidCastException on DBNull.
            MedicationLongTerm.Value = Convert.ToBoolean(row[SR.MedicationLongTerm]);
            // Directions and notes are passed through Utils.GetMultilineText before display,
            // unlike the single-value text fields.
            MedicationDirections.Text = Utils.GetMultilineText(row[SR.MedicationDirections]);
            Note.Text = Utils.GetMultilineText(row[SR.Notes]);
            PZNCode.Text = row[SR.MedicationPZNCode] as string;
            PrescribedBy.Text = row[SR.MedicationPrescribedBy] as string;
        }

        /// <summary>
        /// Called when the base dataview row changes to no longer have a value
        /// </summary>
        public override void EmptyDetail()
        {
            // Resets the same adapters that SetDataSource fills, one for one, so the two methods
            // must be changed together.
            SourceImage.Image = null;
            SourceImage.ToolTip = null;
            MedicationName.Text = null;
            MedicationManufacturer.Text = null;
            MedicationIntakeDate.Text = null;
            MedicationInTakeEnd.Text = null;
            // The check box takes a bool, so it is reset to false rather than null.
            MedicationLongTerm.Value = false;
            MedicationDirections.Text = null;
            Note.Text = null;
            PZNCode.Text = null;
            PrescribedBy.Text = null;
        }

        /// <summary>
        /// Clean up any resources being used. Do not call this, its called by the framewok !!!
        /// </summary>
        /// <param name="disposing"> if true, will dispose all managed and unmanaged resources </param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container and the date editor, which is not in Controls, are disposed
            // here; the other child controls are disposed by the base class through Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (_MedicationDate != null))
            {
                _MedicationDate.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506",
            Justification = "The line count over 200 is allowed here since auto generated code from the MSDesigner " +
                            "is using more than 200 code lines.")]
        private void InitializeComponent()
        {
            this._SourceLabel = new System.Windows.Forms.Label();
            this._PrescribedBy = new System.Windows.Forms.TextBox();
            this._SourceImage = new Pictogram();
            this._TextLabel = new System.Windows.Forms.Label();
            this._Note = new System.Windows.Forms.TextBox();
            this._MedicationsLabel = new System.Windows.Forms.Label();
            this._MedicationDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this._MedicationDirectionsLabel = new System.Windows.Forms.Label();
            this._MedicationDirections = new System.Windows.Forms.TextBox();
            this._MedicationManufacturerLabel = new System.Windows.Forms.Label();
            this._MedicationManufacturer = new System.Windows.Forms.TextBox();
            this._PZNCode = new System.Windows.Forms.TextBox();
            this._PZNCodeLabel = new System.Windows.Forms.Label();
            this._MedicationsTextBox = new System.Windows.Forms.TextBox();
            this._InTakeBeginTextBox = new System.Windows.Forms.TextBox();
            this._InTakeBeginLabel = new System.Windows.Forms.Label();
            this._InTakeEndTextBox = new System.Windows.Forms.TextBox();
            this._InTakeEndLabel = new System.Windows.Forms.Label();
            this._LongTermCheckBox = new System.Windows.Forms.CheckBox();
            this._DMLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this._SourceImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._MedicationDate)).BeginInit();
            this.SuspendLayout();
            // 
            // _SourceLabel
            // 
            this._SourceLabel.AutoSize = true;
            this._SourceLabel.Location = new System.Drawing.Point(318, 126);
            this._SourceLabel.Name = "_SourceLabel";
            this._SourceLabel.Size = new System.Drawing.Size(93, 13);
            this._SourceLabel.TabIndex = 12;
            this._SourceLabel.Text = "Verschrieben von:";
            // 
            // _PrescribedBy
            // 
            this._PrescribedBy.Location = new System.Drawing.Point(413, 123);
            this._PrescribedBy.Multiline = true;
            this._PrescribedBy.Name = "_PrescribedBy";
            this._PrescribedBy.ReadOnly = true;
            this._PrescribedBy.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._PrescribedBy.Size = new System.Drawing.Size(177, 89);
            this._PrescribedBy.TabIndex = 7;
            // 
            // _SourceImage
            // 
            this._SourceImage.Location = new System.Drawing.Point(321, 142);
            this._SourceImage.Name = "_SourceImage";
            this._SourceImage.Size = new System.Drawing.Size(16, 22);
            this._SourceImage.TabIndex = 6;
            this._SourceImage.TabStop = false;
            this._SourceImage.ToolTip = "";
            // 
            // _TextLabel
            // 
            this._TextLabel.AutoSize = true;
            this._TextLabel.Location = new System.Drawing.Point(318, 4);
            this._TextLabel.Name = "_TextLabel";
            this._TextLabel.Size = new System.Drawing.Size(76, 13);
            this._TextLabel.TabIndex = 10;
            this._TextLabel.Text = "Anmerkungen:";
            // 
            // _Note
            // 
            this._Note.Location = new System.Drawing.Point(413, 1);
            this._Note.Multiline = true;
            this._Note.Name = "_Note";
            this._Note.ReadOnly = true;
            this._Note.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._Note.Size = new System.Drawing.Size(177, 116);
            this._Note.TabIndex = 6;
            // 
            // _MedicationsLabel
            // 
            this._MedicationsLabel.AutoSize = true;
            this._MedicationsLabel.Location = new System.Drawing.Point(4, 4);
            this._MedicationsLabel.Name = "_MedicationsLabel";
            this._MedicationsLabel.Size = new System.Drawing.Size(72, 13);
            this._MedicationsLabel.TabIndex = 2;
            this._MedicationsLabel.Text = "Bezeichnung:";
            // 
            // _MedicationDate
            // 
            this._MedicationDate.DateTime = new System.DateTime(0);
            this._MedicationDate.FormatProvider = new System.Globalization.CultureInfo("de-DE");
            this._MedicationDate.Location = new System.Drawing.Point(112, 0);
            this._MedicationDate.MaskInput = "";
            this._MedicationDate.Name = "_MedicationDate";
            this._MedicationDate.Size = new System.Drawing.Size(264, 21);
            this._MedicationDate.TabIndex = 1;
            this._MedicationDate.Value = new System.DateTime(0);
            // 
            // _MedicationDirectionsLabel
            // 
            this._MedicationDirectionsLabel.AutoSize = true;
            this._MedicationDirectionsLabel.Location = new System.Drawing.Point(4, 180);
            this._MedicationDirectionsLabel.Name = "_MedicationDirectionsLabel";
            this._MedicationDirectionsLabel.Size = new System.Drawing.Size(92, 13);
            this._MedicationDirectionsLabel.TabIndex = 4;
            this._MedicationDirectionsLabel.Text = "Einnahmehinweis:";
            // 
            // _MedicationDirections
            // 
            this._MedicationDirections.Location = new System.Drawing.Point(106, 177);
            this._MedicationDirections.Multiline = true;
            this._MedicationDirections.Name = "_MedicationDirections";
            this._MedicationDirections.ReadOnly = true;
            this._MedicationDirections.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._MedicationDirections.Size = new System.Drawing.Size(205, 35);
            this._MedicationDirections.TabIndex = 5;
            // 
            // _MedicationManufacturerLabel
            // 
            this._MedicationManufacturerLabel.AutoSize = true;
            this._MedicationManufacturerLabel.Location = new System.Drawing.Point(4, 79);
            this._MedicationManufacturerLabel.Name = "_MedicationManufacturerLabel";
            this._MedicationManufacturerLabel.Size = new System.Drawing.Size(54, 13);
            this._MedicationManufacturerLabel.TabIndex = 6;
            this._MedicationManufacturerLabel.Text = "Hersteller:";
            // 
            // _MedicationManufacturer
            // 
            this._MedicationManufacturer.Location = new System.Drawing.Point(106, 76);
            this._MedicationManufacturer.Multiline = true;
            this._MedicationManufacturer.Name = "_MedicationManufacturer";
            this._MedicationManufacturer.ReadOnly = true;
            this._MedicationManufacturer.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._MedicationManufacturer.Size = new System.Drawing.Size(205, 43);
            this._MedicationManufacturer.TabIndex = 2;
            // 
            // _PZNCode
            // 
            this._PZNCode.Location = new System.Drawing.Point(106, 50);
            this._PZNCode.Name = "_PZNCode";
            this._PZNCode.ReadOnly = true;
            this._PZNCode.Size = new System.Drawing.Size(205, 20);
            this._PZNCode.TabIndex = 1;
            // 
            // _PZNCodeLabel
            // 
            this._PZNCodeLabel.AutoSize = true;
            this._PZNCodeLabel.Location = new System.Drawing.Point(4, 53);
            this._PZNCodeLabel.Name = "_PZNCodeLabel";
            this._PZNCodeLabel.Size = new System.Drawing.Size(60, 13);
            this._PZNCodeLabel.TabIndex = 8;
            this._PZNCodeLabel.Text = "PZN Code:";
            // 
            // _MedicationsTextBox
            // 
            this._MedicationsTextBox.Location = new System.Drawing.Point(106, 1);
            this._MedicationsTextBox.Multiline = true;
            this._MedicationsTextBox.Name = "_MedicationsTextBox";
            this._MedicationsTextBox.ReadOnly = true;
            this._MedicationsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this._MedicationsTextBox.Size = new System.Drawing.Size(205, 43);
            this._MedicationsTextBox.TabIndex = 0;
            // 
            // _InTakeBeginTextBox
            // 
            this._InTakeBeginTextBox.Location = new System.Drawing.Point(106, 125);
            this._InTakeBeginTextBox.Name = "_InTakeBeginTextBox";
            this._InTakeBeginTextBox.ReadOnly = true;
            this._InTakeBeginTextBox.Size = new System.Drawing.Size(96, 20);
            this._InTakeBeginTextBox.TabIndex = 3;
            // 
            // _InTakeBeginLabel
            // 
            this._InTakeBeginLabel.AutoSize = true;
            this._InTakeBeginLabel.Location = new System.Drawing.Point(4, 128);
            this._InTakeBeginLabel.Name = "_InTakeBeginLabel";
            this._InTakeBeginLabel.Size = new System.Drawing.Size(89, 13);
            this._InTakeBeginLabel.TabIndex = 16;
            this._InTakeBeginLabel.Text = "Einnahmebeginn:";
            // 
            // _InTakeEndTextBox
            // 
            this._InTakeEndTextBox.Location = new System.Drawing.Point(106, 151);
            this._InTakeEndTextBox.Name = "_InTakeEndTextBox";
            this._InTakeEndTextBox.ReadOnly = true;
            this._InTakeEndTextBox.Size = new System.Drawing.Size(96, 20);
            this._InTakeEndTextBox.TabIndex = 4;
            // 
            // _InTakeEndLabel
            // 
            this._InTakeEndLabel.AutoSize = true;
            this._InTakeEndLabel.Location = new System.Drawing.Point(4, 154);
            this._InTakeEndLabel.Name = "_InTakeEndLabel";
            this._InTakeEndLabel.Size = new System.Drawing.Size(81, 13);
            this._InTakeEndLabel.TabIndex = 18;
            this._InTakeEndLabel.Text = "Einnahmeende:";
            // 
            // _LongTermCheckBox
            // 
            this._LongTermCheckBox.AutoSize = true;
            this._LongTermCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._LongTermCheckBox.Enabled = false;
            this._LongTermCheckBox.Location = new System.Drawing.Point(296, 128);
            this._LongTermCheckBox.Name = "_LongTermCheckBox";
            this._LongTermCheckBox.Size = new System.Drawing.Size(15, 14);
            this._LongTermCheckBox.TabIndex = 20;
            this._LongTermCheckBox.UseVisualStyleBackColor = true;
            // 
            // _DMLabel
            // 
            this._DMLabel.AutoSize = true;
            this._DMLabel.Location = new System.Drawing.Point(208, 128);
            this._DMLabel.Name = "_DMLabel";
            this._DMLabel.Size = new System.Drawing.Size(87, 13);
            this._DMLabel.TabIndex = 21;
            this._DMLabel.Text = "Dauermedikation";
            // 
            // MedicationDetailControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._DMLabel);
            this.Controls.Add(this._LongTermCheckBox);
            this.Controls.Add(this._InTakeEndTextBox);
            this.Controls.Add(this._InTakeEndLabel);
            this.Controls.Add(this._InTakeBeginTextBox);
            this.Controls.Add(this._InTakeBeginLabel);
            this.Controls.Add(this._MedicationsTextBox);
            this.Controls.Add(this._PZNCodeLabel);
            this.Controls.Add(this._PZNCode);
            this.Controls.Add(this._MedicationManufacturerLabel);
            this.Controls.Add(this._MedicationManufacturer);
            this.Controls.Add(this._MedicationDirectionsLabel);
            this.Controls.Add(this._MedicationDirections);
            this.Controls.Add(this._SourceLabel);
            this.Controls.Add(this._PrescribedBy);
            this.Controls.Add(this._MedicationsLabel);
            this.Controls.Add(this._Note);
            this.Controls.Add(this._TextLabel);
            this.Controls.Add(this._SourceImage);
            this.Name = "MedicationDetailControl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(590, 212);
            ((System.ComponentModel.ISupportInitialize)(this._SourceImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._MedicationDate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
