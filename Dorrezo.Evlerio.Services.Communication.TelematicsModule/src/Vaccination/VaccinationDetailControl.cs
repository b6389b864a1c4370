/*
 * Shows one vaccination record as a read-only panel. The constructor builds the designer layout,
 * replaces some placeholder label texts with SR resource strings, and wraps each inner control in
 * a TextBoxAdapter or PictureAdapter exposed through interface properties. SetDataSource copies
 * the columns of one DataRowView into those adapters and EmptyDetail clears them. Both work only
 * through the properties, so the constructor must create the adapters before either method is
 * called.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using Dorrezo.Evlerio.Services.Communication.TelematicsModule.Gui;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.Vaccination
{
	internal class VaccinationDetailControl : DetailControl
	{
		#region Private Components
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Pictogram _SourceImage;
		private System.Windows.Forms.Label _VactionationDateLabel;
		private System.Windows.Forms.Label _TextLabel;
		private System.Windows.Forms.TextBox _Note;
		private System.Windows.Forms.Label _VaccinationsLabel;
		private System.Windows.Forms.TextBox _PerformedBy;
		private System.Windows.Forms.Label _SourceLabel;
		private System.Windows.Forms.Label ImpfReaktionLabel;
		private System.Windows.Forms.TextBox _VaccinationReaction;
		private System.Windows.Forms.Label ImpfStoffLabel;
		private System.Windows.Forms.TextBox _VaccinationProduct;
		private System.Windows.Forms.TextBox _ChargeNumber;
		private System.Windows.Forms.Label _ChargeNumberLabel;
		private System.Windows.Forms.TextBox _VaccinationsTextBox;
		private System.Windows.Forms.TextBox _VaccinationDateTextBox;
		#endregion

		public VaccinationDetailControl()
		{
			// Must run first: the label, textbox and pictogram fields stay null until this call
			// creates them, and every line below dereferences them.
			InitializeComponent();

			// Replaces the designer placeholders with resource text plus a colon;
			// ImpfReaktionLabel, ImpfStoffLabel and _ChargeNumberLabel are not touched here and
			// keep their designer text.
			_SourceLabel.Text = SR.PerformedBy + ":";
			_VactionationDateLabel.Text = SR.VaccinationDate + ":";
			_TextLabel.Text = SR.Notes + ":";
			_VaccinationsLabel.Text = SR.VaccinationTo + ":";
			// The properties have public setters, so a caller can swap an adapter; SetDataSource
			// and EmptyDetail write to whatever adapter is set at the time.
			VaccinationDate = new TextBoxAdapter(_VaccinationDateTextBox);
			VaccinationsTextBox = new TextBoxAdapter(_VaccinationsTextBox);
			Note = new TextBoxAdapter( _Note );
			SourceImage = new PictureAdapter( _SourceImage );
			PerformedBy = new TextBoxAdapter( _PerformedBy );
			VaccinationReaction = new TextBoxAdapter(_VaccinationReaction);
            VaccinationProduct = new TextBoxAdapter(_VaccinationProduct);
		    ChargeNumber = new TextBoxAdapter(_ChargeNumber);
		}

        #region ITelematicsDetailElement

        public ITextBoxElement VaccinationDate { get; set; }

        public ITextBoxElement Note { get; set; }

        public IPictureElement SourceImage { get; set; }

        public ITextBoxElement PerformedBy { get; set; }

        public ITextBoxElement VaccinationReaction { get; set; }

        public ITextBoxElement VaccinationProduct { get; set; }

        public ITextBoxElement ChargeNumber { get; set; }

        public ITextBoxElement VaccinationsTextBox { get; set; }
		#endregion

        #region TelematicsDetailControl Member

        public override void SetDataSource(DataRowView row)
        {
            // Columns are looked up by the SR keys that VaccinationPlugin uses to build the table,
            // so renaming a key on one side breaks the lookup. The as-casts below yield null for
            // DBNull or a value of another type, which leaves the box empty instead of throwing.
            VaccinationDate.Text = Utils.GetLifeSensorDateAsString(row[SR.VaccinationDate]);
            VaccinationsTextBox.Text = row[SR.VaccinationTo] as String;
            // The Source cell holds the value produced by Utils.GetSourceIconWithTooltip; both the
            // image and its tooltip are derived from that one cell.
            SourceImage.Image = row[SR.Source] as Image;
            SourceImage.ToolTip = Utils.WhoCreatedThisEntry(row[SR.Source]);
		    VaccinationProduct.Text = Utils.GetMultilineText(row[SR.VaccinationProduct]);
		    VaccinationReaction.Text = Utils.GetMultilineText(row[SR.VaccinationReaction]);
            ChargeNumber.Text = row[SR.ChargeNumber] as String;
            Note.Text = Utils.GetMultilineText(row[SR.Notes]);
            PerformedBy.Text = row[SR.PerformedBy] as String;
        }

        /// <summary>
        /// Clears every element that SetDataSource fills, including the image tooltip, so that no
        /// value from a previous row is left showing.
        /// </summary>
        public override void EmptyDetail()
        {
            VaccinationDate.Text = null;
            VaccinationsTextBox.Text = null;
            SourceImage.Image = null;
            SourceImage.ToolTip = null;
            VaccinationProduct.Text = null;
            VaccinationReaction.Text = null;
            ChargeNumber.Text = null;
            Note.Text = null;
            PerformedBy.Text = null;
        }

        #endregion

		#region Misc overrides

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is released only on an explicit Dispose, not from the
			// finalizer path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Generated layout: positions, sizes and tab order are fixed here, and edits made in the
		/// designer regenerate this method.
		/// </summary>
		private void InitializeComponent()
		{
			this._SourceLabel = new System.Windows.Forms.Label();
			this._PerformedBy = new System.Windows.Forms.TextBox();
			this._SourceImage = new Dorrezo.Evlerio.Services.Communication.TelematicsModule.Pictogram();
			this._VactionationDateLabel = new System.Windows.Forms.Label();
			this._TextLabel = new System.Windows.Forms.Label();
			this._Note = new System.Windows.Forms.TextBox();
			this._VaccinationsLabel = new System.Windows.Forms.Label();
			this.ImpfReaktionLabel = new System.Windows.Forms.Label();
			this._VaccinationReaction = new System.Windows.Forms.TextBox();
			this.ImpfStoffLabel = new System.Windows.Forms.Label();
			this._VaccinationProduct = new System.Windows.Forms.TextBox();
			this._ChargeNumber = new System.Windows.Forms.TextBox();
			this._ChargeNumberLabel = new System.Windows.Forms.Label();
			this._VaccinationsTextBox = new System.Windows.Forms.TextBox();
			this._VaccinationDateTextBox = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this._SourceImage)).BeginInit();
			this.SuspendLayout();
			// 
			// _SourceLabel
			// 
			this._SourceLabel.AutoSize = true;
			this._SourceLabel.Location = new System.Drawing.Point(318, 156);
			this._SourceLabel.Name = "_SourceLabel";
			this._SourceLabel.Size = new System.Drawing.Size(67, 13);
			this._SourceLabel.TabIndex = 12;
			this._SourceLabel.Text = "SourceLabel";
			// 
			// _PerformedBy
			// 
			this._PerformedBy.Location = new System.Drawing.Point(413, 153);
			this._PerformedBy.Multiline = true;
			this._PerformedBy.Name = "_PerformedBy";
			this._PerformedBy.ReadOnly = true;
			this._PerformedBy.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this._PerformedBy.Size = new System.Drawing.Size(177, 85);
			this._PerformedBy.TabIndex = 6;
			// 
			// _SourceImage
			// 
			this._SourceImage.Location = new System.Drawing.Point(321, 172);
			this._SourceImage.Name = "_SourceImage";
			this._SourceImage.Size = new System.Drawing.Size(16, 22);
			this._SourceImage.TabIndex = 6;
			this._SourceImage.TabStop = false;
			this._SourceImage.ToolTip = "";
			// 
			// _VactionationDateLabel
			// 
			this._VactionationDateLabel.AutoSize = true;
			this._VactionationDateLabel.Location = new System.Drawing.Point(4, 4);
			this._VactionationDateLabel.Name = "_VactionationDateLabel";
			this._VactionationDateLabel.Size = new System.Drawing.Size(59, 13);
			this._VactionationDateLabel.TabIndex = 0;
			this._VactionationDateLabel.Text = "Impfdatum:";
			// 
			// _TextLabel
			// 
			this._TextLabel.AutoSize = true;
			this._TextLabel.Location = new System.Drawing.Point(318, 4);
			this._TextLabel.Name = "_TextLabel";
			this._TextLabel.Size = new System.Drawing.Size(54, 13);
			this._TextLabel.TabIndex = 10;
			this._TextLabel.Text = "TextLabel";
			// 
			// _Note
			// 
			this._Note.Location = new System.Drawing.Point(413, 1);
			this._Note.Multiline = true;
			this._Note.Name = "_Note";
			this._Note.ReadOnly = true;
			this._Note.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this._Note.Size = new System.Drawing.Size(177, 146);
			this._Note.TabIndex = 5;
			// 
			// _VaccinationsLabel
			// 
			this._VaccinationsLabel.AutoSize = true;
			this._VaccinationsLabel.Location = new System.Drawing.Point(4, 30);
			this._VaccinationsLabel.Name = "_VaccinationsLabel";
			this._VaccinationsLabel.Size = new System.Drawing.Size(94, 13);
			this._VaccinationsLabel.TabIndex = 2;
			this._VaccinationsLabel.Text = "VaccinationsLabel";
			// 
			// ImpfReaktionLabel
			// 
			this.ImpfReaktionLabel.AutoSize = true;
			this.ImpfReaktionLabel.Location = new System.Drawing.Point(4, 75);
			this.ImpfReaktionLabel.Name = "ImpfReaktionLabel";
			this.ImpfReaktionLabel.Size = new System.Drawing.Size(80, 13);
			this.ImpfReaktionLabel.TabIndex = 4;
			this.ImpfReaktionLabel.Text = "Impfreaktionen:";
			// 
			// _VaccinationReaction
			// 
			this._VaccinationReaction.Location = new System.Drawing.Point(106, 72);
			this._VaccinationReaction.Multiline = true;
			this._VaccinationReaction.Name = "_VaccinationReaction";
			this._VaccinationReaction.ReadOnly = true;
			this._VaccinationReaction.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this._VaccinationReaction.Size = new System.Drawing.Size(205, 76);
			this._VaccinationReaction.TabIndex = 2;
			// 
			// ImpfStoffLabel
			// 
			this.ImpfStoffLabel.AutoSize = true;
			this.ImpfStoffLabel.Location = new System.Drawing.Point(4, 157);
			this.ImpfStoffLabel.Name = "ImpfStoffLabel";
			this.ImpfStoffLabel.Size = new System.Drawing.Size(50, 13);
			this.ImpfStoffLabel.TabIndex = 6;
			this.ImpfStoffLabel.Text = "Impfstoff:";
			// 
			// _VaccinationProduct
			// 
			this._VaccinationProduct.Location = new System.Drawing.Point(106, 154);
			this._VaccinationProduct.Multiline = true;
			this._VaccinationProduct.Name = "_VaccinationProduct";
			this._VaccinationProduct.ReadOnly = true;
			this._VaccinationProduct.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this._VaccinationProduct.Size = new System.Drawing.Size(205, 58);
			this._VaccinationProduct.TabIndex = 3;
			// 
			// _ChargeNumber
			// 
			this._ChargeNumber.Location = new System.Drawing.Point(106, 218);
			this._ChargeNumber.Multiline = true;
			this._ChargeNumber.Name = "_ChargeNumber";
			this._ChargeNumber.ReadOnly = true;
			this._ChargeNumber.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this._ChargeNumber.Size = new System.Drawing.Size(205, 20);
			this._ChargeNumber.TabIndex = 4;
			// 
			// _ChargeNumberLabel
			// 
			this._ChargeNumberLabel.AutoSize = true;
			this._ChargeNumberLabel.Location = new System.Drawing.Point(4, 221);
			this._ChargeNumberLabel.Name = "_ChargeNumberLabel";
			this._ChargeNumberLabel.Size = new System.Drawing.Size(87, 13);
			this._ChargeNumberLabel.TabIndex = 8;
			this._ChargeNumberLabel.Text = "Chargennummer:";
			// 
			// _VaccinationsTextBox
			// 
			this._VaccinationsTextBox.Location = new System.Drawing.Point(106, 27);
			this._VaccinationsTextBox.Multiline = true;
			this._VaccinationsTextBox.Name = "_VaccinationsTextBox";
			this._VaccinationsTextBox.ReadOnly = true;
			this._VaccinationsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this._VaccinationsTextBox.Size = new System.Drawing.Size(205, 39);
			this._VaccinationsTextBox.TabIndex = 1;
			// 
			// _VaccinationDateTextBox
			// 
			this._VaccinationDateTextBox.Location = new System.Drawing.Point(106, 1);
			this._VaccinationDateTextBox.Name = "_VaccinationDateTextBox";
			this._VaccinationDateTextBox.ReadOnly = true;
			this._VaccinationDateTextBox.Size = new System.Drawing.Size(205, 20);
			this._VaccinationDateTextBox.TabIndex = 0;
			// 
			// VaccinationDetailControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._VaccinationDateTextBox);
			this.Controls.Add(this._VaccinationsTextBox);
			this.Controls.Add(this._ChargeNumberLabel);
			this.Controls.Add(this._ChargeNumber);
			this.Controls.Add(this.ImpfStoffLabel);
			this.Controls.Add(this._VaccinationProduct);
			this.Controls.Add(this.ImpfReaktionLabel);
			this.Controls.Add(this._VaccinationReaction);
			this.Controls.Add(this._SourceLabel);
			this.Controls.Add(this._PerformedBy);
			this.Controls.Add(this._VaccinationsLabel);
			this.Controls.Add(this._Note);
			this.Controls.Add(this._TextLabel);
			this.Controls.Add(this._VactionationDateLabel);
			this.Controls.Add(this._SourceImage);
			this.Name = "VaccinationDetailControl";
			this.Padding = new System.Windows.Forms.Padding(3);
			this.Size = new System.Drawing.Size(591, 238);
			((System.ComponentModel.ISupportInitialize)(this._SourceImage)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
