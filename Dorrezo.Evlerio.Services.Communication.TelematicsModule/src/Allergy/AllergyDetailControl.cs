namespace Dorrezo.Evlerio.Services.Communication.TelematicsModule.Allergy
{
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    using Dorrezo.Evlerio.Services.Communication.Telematics;
    using Dorrezo.Evlerio.Services.Communication.TelematicsModule.Gui;
    using Dorrezo.Evlerio.Gui;
    using Dorrezo.Evlerio.Gui.WinForms;

    /// <summary>
    /// Control with the detail information for an Allergy.
    /// </summary>
    internal partial class AllergyDetailControl : DetailControl
    {
        /// <summary>
        /// Initializes a new instance of the AllergyDetailControl.
        /// The public constructor.
        /// </summary>
        public AllergyDetailControl()
        {
            InitializeComponent();

            // The designer leaves placeholder texts; captions come from resources here, each with
            // a trailing colon.
            _SourceLabel.Text = Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.DiagnosedBy + ":";
            _FirstObservedDateLabel.Text = Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.FirstObserved + ":";
            _TextLabel.Text = Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.Notes + ":";
            _AllergiesLabel.Text = Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.AllergicTo + ":";

            // The adapters wrap the designer fields, so they must be created after
            // InitializeComponent.
            FirstObservedDate = new TextBoxAdapter(_FirstObservedDate);
            Allergies = new TextBoxAdapter(_Allergies);
            Note = new GenericAdapter<System.Windows.Forms.TextBox>(_Note);
            SourceImage = new PictureAdapter(_SourceImage);
            DiagnosedBy = new GenericAdapter<System.Windows.Forms.TextBox>(_DiagnosedBy);
        }

        /// <summary>
        /// Gets or sets the date this allergy was observed.
        /// </summary>
        public IViewElement FirstObservedDate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Allergy type/name.
        /// </summary>
        public IViewElement Allergies
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Allergy comment.
        /// </summary>
        public IViewElement Note
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the source picture.
        /// </summary>
        public IPictureElement SourceImage
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the diagnosing doctor's name.
        /// </summary>
        public IViewElement DiagnosedBy
        {
            get;
            set;
        }

        /// <summary>
        /// Sets the data source for this detail control.
        /// </summary>
        /// <param name="row">The row containing the data for this detail control.</param>
        public override void SetDataSource(DataRowView row)
        {
            // FirstObserved holds a raw value, not text, and is turned into a string by the
            // utility.
            FirstObservedDate.Text = Utils.GetLifeSensorDateAsString(row[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.FirstObserved]);
            // AllergicTo holds an AllergyDescription object rather than text; only its Name is
            // shown.
            Allergies.Text = GetAllergyName(row[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.AllergicTo]);
            Note.Text = Utils.GetMultilineText(row[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.Notes]);
            SourceImage.Image = row[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.Source] as Image;
            SourceImage.ToolTip = Utils.WhoCreatedThisEntry(
                row[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.Source]);
            // "as string" yields null for a DBNull or non-string cell, leaving the box empty.
            DiagnosedBy.Text = row[Dorrezo.Evlerio.Services.Communication.TelematicsModule.SR.DiagnosedBy] as string;
        }

        /// <summary>
        /// Clears the data source.
        /// </summary>
        public override void EmptyDetail()
        {
            // Every element set in SetDataSource is reset here; keep the two lists in step.
            FirstObservedDate.Text = null;
            Allergies.Text = null;
            Note.Text = null;
            SourceImage.Image = null;
            SourceImage.ToolTip = null;
            DiagnosedBy.Text = null;
        }

        private static string GetAllergyName(object containsAllergyDescription)
        {
            AllergyDescription description = containsAllergyDescription as AllergyDescription;
            // DBNull or any other non-AllergyDescription value gives an empty name instead of
            // throwing.
            if (description == null)
            {
                return string.Empty;
            }
            return description.Name;
        }
    }
}
