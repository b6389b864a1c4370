/*
 * Read-only detail panel for one temperature entry. SetDataSource copies the values of one grid
 * row into text boxes and a source pictogram, and EmptyDetail clears them. The panel reaches its
 * controls only through the adapter properties that the constructor sets up.
 */
using System.Data;
using System.Windows.Forms;

using Dorrezo.Evlerio.Gui;
using Dorrezo.Evlerio.Gui.WinForms;

namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.Temperature
{
	/// <summary>
	/// Shows the details of the selected temperature of the patient.
	/// </summary>
	internal class TemperatureDetailControl : DetailControl
	{
		/// <summary>
		/// Initializes a new instance of <see cref="TemperatureDetailControl"/>.
		/// </summary>
		public TemperatureDetailControl() : base()
		{
			// This must run first, because the adapters below wrap the controls it creates, and
			// those fields are null until it has run.
			InitializeComponent();

			// Measure time and temperature use the text box adapter, while note and measured-by
			// use the plain generic adapter and are exposed only as IViewElement.
			MeasureTime = new Gui.TextBoxAdapter(_MeasureTime);
			Temperature = new Gui.TextBoxAdapter(_Temperature);
			Note = new GenericAdapter<TextBox>(_Note);
			SourceImage = new Gui.PictureAdapter(_SourceImage);
			MeasuredBy = new GenericAdapter<TextBox>(_MeasuredBy);
		}

		/// <summary>
		/// Gets or sets an view element containing the measure time.
		/// </summary>
		public Gui.ITextBoxElement MeasureTime { get; set;  }

		/// <summary>
		/// Gets or sets an view element containing the temperature.
		/// </summary>
		public Gui.ITextBoxElement Temperature { get; set; }

		/// <summary>
		/// Gets or sets an view element containing the entry note.
		/// </summary>
		public IViewElement Note { get; set; }

		/// <summary>
		/// Gets or sets a picture element for the source image.
		/// </summary>
		public Gui.IPictureElement SourceImage { get; set; }

		/// <summary>
		/// Gets or sets an view element containing the contact information of the ones that measured.
		/// </summary>
		public IViewElement MeasuredBy { get; set; }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// The null check skips disposal when no component container was ever created.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// This runs whether or not disposing is set, so the base control can always release
			// its own resources and child controls.
			base.Dispose(disposing);
		}

		/// <inheritdoc/>
		public override void SetDataSource(DataRowView row)
		{
			// ToString turns a DBNull cell into an empty string, while the "as" casts below turn a
			// non-matching value into null instead.
			MeasureTime.Text = row[SR.MeasureTime].ToString();
			Temperature.Text = row[SR.Temperature] as string;
			Note.Text = Utils.GetMultilineText(row[SR.Notes]);
			// The pictogram and its tooltip both come from the same Source cell; a cell that holds
			// no Image leaves the picture empty.
			SourceImage.Image = row[SR.Source] as System.Drawing.Image;
			SourceImage.ToolTip = Utils.WhoCreatedThisEntry(row[SR.Source]);
			MeasuredBy.Text = row[SR.MeasuredBy] as string;
		}
		
		/// <inheritdoc/>
		public override void EmptyDetail()
		{
			// Every field and the tooltip are reset, so nothing from the previously selected row
			// stays visible.
			MeasureTime.Text = null;
			Temperature.Text = null;
			Note.Text = null;
			SourceImage.Image = null;
			SourceImage.ToolTip = null;
			MeasuredBy.Text = null;
		}

		// ReSharper disable RedundantNameQualifier
		/// <summary>
		/// Initializes the UI elements of the detail control.
		/// </summary>
		private void InitializeComponent()
		{
			this._MeasureTime = new System.Windows.Forms.TextBox();
			this._LabelMeasureTime = new System.Windows.Forms.Label();
			this._SourceImage = new Pictogram();
			this._Temperature = new System.Windows.Forms.TextBox();
			this._Note = new System.Windows.Forms.TextBox();
			this._NoteLabel = new System.Windows.Forms.Label();
			this._SourceLabel = new System.Windows.Forms.Label();
			this._MeasuredBy = new System.Windows.Forms.TextBox();
			this._LabelTemperature = new System.Windows.Forms.Label();
			this.label1 = new Label();
			((System.ComponentModel.ISupportInitialize)(this._SourceImage)).BeginInit();
			this.SuspendLayout();
			// 
			// _MeasureTime
			// 
			this._MeasureTime.Location = new System.Drawing.Point(96, 2);
			this._MeasureTime.Name = "_MeasureTime";
			this._MeasureTime.ReadOnly = true;
			this._MeasureTime.Size = new System.Drawing.Size(136, 20);
			this._MeasureTime.TabIndex = 66;
			// 
			// _LabelMeasureTime
			// 
			this._LabelMeasureTime.AutoSize = true;
			this._LabelMeasureTime.Location = new System.Drawing.Point(5, 4);
			this._LabelMeasureTime.Name = "_LabelMeasureTime";
			this._LabelMeasureTime.Size = new System.Drawing.Size(78, 13);
			this._LabelMeasureTime.TabIndex = 65;
			this._LabelMeasureTime.Text = "Messzeitpunkt:";
			// 
			// _SourceImage
			// 
			this._SourceImage.Location = new System.Drawing.Point(11, 196);
			this._SourceImage.Name = "_SourceImage";
			this._SourceImage.Size = new System.Drawing.Size(16, 22);
			this._SourceImage.TabIndex = 73;
			this._SourceImage.TabStop = false;
			this._SourceImage.ToolTip = "";
			// 
			// _Temperature
			// 
			this._Temperature.Location = new System.Drawing.Point(96, 27);
			this._Temperature.Name = "_Temperature";
			this._Temperature.ReadOnly = true;
			this._Temperature.Size = new System.Drawing.Size(136, 20);
			this._Temperature.TabIndex = 68;
			// 
			// _Note
			// 
			this._Note.Location = new System.Drawing.Point(96, 53);
			this._Note.Multiline = true;
			this._Note.Name = "_Note";
			this._Note.ReadOnly = true;
			this._Note.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this._Note.Size = new System.Drawing.Size(205, 118);
			this._Note.TabIndex = 70;
			// 
			// _NoteLabel
			// 
			this._NoteLabel.AutoSize = true;
			this._NoteLabel.Location = new System.Drawing.Point(5, 56);
			this._NoteLabel.Name = "_NoteLabel";
			this._NoteLabel.Size = new System.Drawing.Size(76, 13);
			this._NoteLabel.TabIndex = 69;
			this._NoteLabel.Text = "Anmerkungen:";
			// 
			// _SourceLabel
			// 
			this._SourceLabel.AutoSize = true;
			this._SourceLabel.Location = new System.Drawing.Point(5, 177);
			this._SourceLabel.Name = "_SourceLabel";
			this._SourceLabel.Size = new System.Drawing.Size(81, 13);
			this._SourceLabel.TabIndex = 71;
			this._SourceLabel.Text = "Gemessen von:";
			// 
			// _MeasuredBy
			// 
			this._MeasuredBy.Location = new System.Drawing.Point(96, 177);
			this._MeasuredBy.Multiline = true;
			this._MeasuredBy.Name = "_MeasuredBy";
			this._MeasuredBy.ReadOnly = true;
			this._MeasuredBy.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this._MeasuredBy.Size = new System.Drawing.Size(205, 105);
			this._MeasuredBy.TabIndex = 72;
			// 
			// _LabelTemperature
			// 
			this._LabelTemperature.AutoSize = true;
			this._LabelTemperature.Location = new System.Drawing.Point(5, 31);
			this._LabelTemperature.Name = "_LabelTemperature";
			this._LabelTemperature.Size = new System.Drawing.Size(64, 13);
			this._LabelTemperature.TabIndex = 67;
			this._LabelTemperature.Text = "Temperatur:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(235, 31);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(18, 13);
			this.label1.TabIndex = 74;
			this.label1.Text = "°C";
			// 
			// TemperatureDetailControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label1);
			this.Controls.Add(this._MeasureTime);
			this.Controls.Add(this._LabelMeasureTime);
			this.Controls.Add(this._SourceImage);
			this.Controls.Add(this._Temperature);
			this.Controls.Add(this._Note);
			this.Controls.Add(this._NoteLabel);
			this.Controls.Add(this._SourceLabel);
			this.Controls.Add(this._MeasuredBy);
			this.Controls.Add(this._LabelTemperature);
			this.Name = "TemperatureDetailControl";
			this.Size = new System.Drawing.Size(313, 291);
			((System.ComponentModel.ISupportInitialize)(this._SourceImage)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.ComponentModel.IContainer components;
		private TextBox _MeasureTime;
		private Label _LabelMeasureTime;
		private Pictogram _SourceImage;
		private TextBox _Temperature;
		private TextBox _Note;
		private Label _NoteLabel;
		private Label _SourceLabel;
		private TextBox _MeasuredBy;
		private Label _LabelTemperature;
		/// <summary>
		/// This label shows the "°C" unit next to the temperature box.
		/// </summary>
		private Label label1;

		// ReSharper restore RedundantNameQualifier
	}
}
