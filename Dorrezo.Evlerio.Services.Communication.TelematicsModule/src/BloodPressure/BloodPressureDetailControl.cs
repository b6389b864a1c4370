namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.BloodPressure
{
    using Gui;
    using Dorrezo.Evlerio.Gui;
    using Dorrezo.Evlerio.Gui.WinForms;

    /// <summary>
    /// Control with the detail information for a blood pressure item.
    /// </summary>
    internal partial class BloodPressureDetailControl : DetailControl
    {
        /// <summary>
        /// The text box containing the date/time where the blood pressure was measured.
        /// </summary>
        public ITextBoxElement MeasureTime
        {
            get;
            set;
        }

        /// <summary>
        /// The text box containing the systolic blood pressure value.
        /// </summary>
        public ITextBoxElement Systolic
        {
            get;
            set;
        }

        /// <summary>
        /// The text box containing the diastolic blood pressure value.
        /// </summary>
        public ITextBoxElement Diastolic
        {
            get;
            set;
        }

        /// <summary>
        /// The text box containing the pulse value.
        /// </summary>
        public ITextBoxElement Pulse
        {
            get;
            set;
        }

        /// <summary>
        /// The text box containing the blood pressure comment.
        /// </summary>
        public IViewElement Note
        {
            get;
            set;
        }

        /// <summary>
        /// The picture of the source.
        /// </summary>
        public IPictureElement SourceImage
        {
            get;
            set;
        }

        /// <summary>
        /// The name of the contact who performed the blood pressure measurement.
        /// </summary>
        public IViewElement MeasuredBy
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BloodPressureDetailControl"/> class.
        /// </summary>
        public BloodPressureDetailControl()
        {
            // The adapters wrap the designer fields, so InitializeComponent must run first or they
            // would wrap null controls.
            InitializeComponent();

            MeasureTime = new TextBoxAdapter(_MeasureTime);
            Systolic = new TextBoxAdapter(_Systolic);
            Diastolic = new TextBoxAdapter(_Diastolic);
            Pulse = new TextBoxAdapter(_Pulse);
            Note = new GenericAdapter<System.Windows.Forms.TextBox>(_Note);
            SourceImage = new PictureAdapter(_SourceImage);
            MeasuredBy = new GenericAdapter<System.Windows.Forms.TextBox>(_MeasuredBy);
        }
        
        /// <summary>
        /// Sets the data source for this detail control.
        /// </summary>
        /// <param name="row">The row containing the data for this detail control</param>
        public override void SetDataSource(System.Data.DataRowView row)
        {
            // The date column is already formatted as "dd.MM.yyyy HH:mm" by the plugin, so
            // ToString only passes that text through.
            MeasureTime.Text = row[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureDate].ToString();
            // The raw columns hold the bare number, so the detail panel shows no " (+)" flag even
            // when the grid cell does.
            Systolic.Text = row[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureSystRaw] as string;
            Diastolic.Text = row[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.BloodPressureDiastRaw] as string;
            // "as string" yields null for a DBNull or non-string cell, which leaves the text box
            // empty instead of throwing.
            Pulse.Text = row[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.Pulse] as string;
            Note.Text = Utils.GetMultilineText(row[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.Notes]);
            // The Source cell holds the icon object built by the plugin; a null or non-image value
            // clears the picture.
            SourceImage.Image = row[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.Source] as System.Drawing.Image;
            SourceImage.ToolTip = Utils.WhoCreatedThisEntry(row[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.Source]);
            MeasuredBy.Text = row[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.MeasuredBy] as string;
        }

        /// <summary>
        /// Clears the data source.
        /// </summary>
        public override void EmptyDetail()
        {
            // Every element set in SetDataSource is reset here; a new field added there must also
            // be cleared here or stale data stays visible.
            MeasureTime.Text = null;
            Systolic.Text = null;
            Diastolic.Text = null;
            Pulse.Text = null;
            Note.Text = null;
            SourceImage.Image = null;
            SourceImage.ToolTip = null;
            MeasuredBy.Text = null;
        }
    }
}
