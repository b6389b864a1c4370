/*
 * Lays out and fills the printed patient header block that sits on top of patient specific forms.
 * It holds fourteen child controls: thirteen ContentPanel text fields and one CurrentDateTime date
 * control. RelocateControls recomputes every child's location and size from the current size of
 * BorderSetterControl, using a 30 column grid across and millimetre rows over a 47 mm height. It
 * runs whenever the hiding Size, Height or Width setters, the deviation properties or the border
 * control's size change. The Initiate overloads resolve the insurance card and schein, fill and
 * truncate the labels, and store the patient. InitUserData, which does nothing until a patient is
 * stored, fills the physician numbers. Value changes of the date control are forwarded as
 * CreationDateChanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Beo.ScheinManagement;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.Forms.UI
{
    using Patient = Dorrezo.Evlerio.Beo.PatientManagement.Patient;

    /// <summary>
    /// PatientHeader is the "banner" panel to show to the user on top of patient specific 
    /// forms such as Verordnungen, Eintragungen into Elektronische Patientenakte, Verweisungen, etc
    /// </summary>
    [ToolboxItem(false)]
    public class PatientHeader : Panel, IContextSensitiveControl
    {
        /// <summary>
        /// Physical extents of the header in millimetres; the mm-based CalculateLocation maps them
        /// onto the pixel size of BorderSetterControl, and the row height 47 is also used by the
        /// position-based overload.
        /// </summary>
        private const int _HEADER_WIDTH = 80;//From Arztpraxen to Ausstellungsdatum :  80mm wide
        private const int _HEADER_HEIGTH = 47;//From "Kasse" to "Ausstellungsdatum": 47mm high

        /// <summary>
        /// Added to every horizontal millimetre value in the int based CalculateLocation before
        /// scaling; the position-based overload does not apply it.
        /// </summary>
        private const int _OFFSET_LEFT = 2;//mm

        /// <summary>
        /// Carries the date control's nullable value to CreationDateChanged subscribers; it is
        /// read-only after construction.
        /// </summary>
        public class CreationDateChangedEventArgs: System.EventArgs{
            private DateTime? _CreationDate;
            public CreationDateChangedEventArgs (DateTime? creationDate) {
                this._CreationDate = creationDate;
            }

            public DateTime? CreationDate {
                get { return _CreationDate; }
            }
        }

        /// <summary>
        /// Raised from LabelAusstellungsDatum_ValueChanged with the date control's current Value,
        /// so subscribers see every change the CurrentDateTime control reports.
        /// </summary>
        public event EventHandler<CreationDateChangedEventArgs> CreationDateChanged;

        /// <summary>
        /// Created in InitializeComponents and used only to attach the "Ausstellungsdatum" hint to
        /// the date control.
        /// </summary>
        private ToolTip _ToolTip;

        #region own Label class, that we need to use because some printers have minimum height limitation for text, we use a panel for no minimum height text
        /// <summary>
        /// Text field drawn by hand instead of with a Label: OnPaint writes Text with the panel's
        /// own Font and ForeColor, so the control's height can be set below a Label's text height.
        /// </summary>
        private class ContentPanel : Panel
        {
            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                using (SolidBrush brush = new SolidBrush(this.ForeColor))
                {
                    // Text is drawn 3 px above the panel's top edge, so the glyphs sit higher than
                    // the panel origin, and the brush is disposed after each paint.
                    e.Graphics.DrawString(this.Text, this.Font, brush, 0, -3);
                }
            }
        }
        #endregion

        #region control sizing

        /// <summary>
        /// When null, BorderSetterControl falls back to the header itself, so all scaling is then
        /// relative to the panel's own size.
        /// </summary>
        Control _BorderSetterControl;

        //Logic on the resizing of controls that may not have been initiated, that is Size Height or Width may have not
        //been called, but are layout control is resized, then resizing to the parent material margins must be done
        //Height/Width/Size was born
        public new Size Size
        {
            get
            {
                return base.Size;
            }
            set
            {
                // These members hide the base ones with new, so the relayout only runs when they
                // are set through a PatientHeader-typed reference; resizes made through a Control
                // reference, docking or anchoring do not pass through here.
                base.Size = value;
                this.RelocateControls();
            }
        }

        public new int Height
        {
            get
            {
                return base.Height;
            }
            set
            {
                // Same rule as Size: the base height is set first so RelocateControls scales the
                // rows from the new height.
                base.Height = value;
                this.RelocateControls();
            }
        }

        public new int Width
        {
            get
            {
               return base.Width;
            }
            set
            {
                // The base width must be updated before relayout because RelocateControls also
                // stretches the date field to this Width.
                base.Width = value;
                this.RelocateControls();
            }
        }

        /// <summary>
        /// Control whose pixel size is treated as the 80 x 47 mm header area; the getter returns
        /// the header itself while nothing is assigned.
        /// </summary>
        public Control BorderSetterControl
        {
            get
            {
                return _BorderSetterControl == null ? this : _BorderSetterControl;
            }
            set
            {
                _BorderSetterControl = value;
                // Relayout runs right away against the new control, and also when null is
                // assigned, which makes the scaling fall back to the panel itself.
                this.RelocateControls();
                if (_BorderSetterControl != null)
                {
                    // Each non-null assignment adds a SizeChanged subscription, so later resizes
                    // of that control relayout the header through
                    // _BorderSetterControl_SizeChanged.
                    _BorderSetterControl.SizeChanged += new EventHandler(_BorderSetterControl_SizeChanged);
                }
            }
        }

        /// <summary>
        /// Pixel shift to the right added by the position-based CalculateLocation to every label;
        /// as a byte it ranges from 0 to 255.
        /// </summary>
        byte _DeviationRightPx;
        public byte DeviationRightPx
        { 
            get
            {
                return _DeviationRightPx;
            }
            set
            {
                // Because CalculateSize goes through the same CalculateLocation, this offset also
                // widens every label by the same number of pixels.
                _DeviationRightPx = value;
                this.RelocateControls();
            }
        }

        /// <summary>
        /// Pixel shift downward applied like DeviationRightPx, to each label's location and,
        /// through CalculateSize, to each label's height.
        /// </summary>
        byte _DeviationDownPx;
        public byte DeviationDownPx
        {
            get
            {
                return _DeviationDownPx;
            }
            set
            {
                _DeviationDownPx = value;
                this.RelocateControls();
            }
        }

        /// <summary>
        /// Read only when an Initiate overload runs, so changing it leaves the current label text
        /// unchanged until Initiate is called again.
        /// </summary>
        bool _UseAlternativePatientData;

        public bool UseAlternativePatientData
        {
            get { return _UseAlternativePatientData; }
            set { _UseAlternativePatientData = value; }
        }
        #endregion

        #region Logic

        /// <summary>
        /// Translates a position in millimeters, measured from the top left corner of the form,
        /// into pixel coordinates relative to the size of the border setter control.
        /// </summary>
        /// <param name="widhtInMm"></param>
        /// <param name="heightInMm"></param>
        /// <returns></returns>
        private Point CalculateLocation(int widhtInMm,int heightInMm)
        {
            //We use _OFFSET_LEFT on the left side of the form.

            widhtInMm = widhtInMm + _OFFSET_LEFT;

            // Integer scaling of millimetres to pixels; for example 10 mm becomes 12 mm after the
            // offset, and with a 320 px wide border control x = 320 * 12 / 80 = 48.
            int x = 
                widhtInMm == 0 ? 0 : (this.BorderSetterControl.Size.Width * widhtInMm) / _HEADER_WIDTH;
            int y =
                heightInMm == 0 ? 0 : (this.BorderSetterControl.Size.Height * heightInMm) / _HEADER_HEIGTH;            

            return new Point(x, y);
        }

        private Point CalculateLocation(double position, double lineMm,int deviationDownPx,int deviationRightPx)
        {
            // The border control's width is split into 30 equal position columns and position 1 is
            // the left edge; at 300 px width, position 1 gives x = 0 and position 26 gives x = 10
            // * 25 = 250.
            int x =
                (int)((this.BorderSetterControl.Width / 30.0) * (position - 1.0));

            // Rows are given in millimetres of the 47 mm height; at 470 px height, lineMm 4 gives
            // y = 470 * 4 / 47 = 40, and the result is truncated to int.
            int y =
                lineMm == 0 ? 0 : (int)((this.BorderSetterControl.Size.Height * lineMm) / _HEADER_HEIGTH);

            // Both the per-call deviations and the DeviationRightPx/DeviationDownPx fields are
            // added to the scaled point.
            return new Point(x + _DeviationRightPx + deviationRightPx, y + _DeviationDownPx + deviationDownPx);
        }

        private Size CalculateSize(double positions,int lineMm)
        {
            // Size is measured as a point from the origin: positions + 1.5 turns a field of n
            // characters into n + 0.5 columns. For example 24 columns at 300 px width gives 10 *
            // 24.5 = 245 px, and 5 mm at 470 px height gives 50 px, plus the deviation fields.
            Point p = this.CalculateLocation(positions + 1.5,lineMm,0,0);
            return new Size(p.X, p.Y);
        }

        /// <summary>
        /// Places each label on the grid (start column, row in mm) and sizes it in columns and mm.
        /// The column counts match the maximum text lengths that Initiate later enforces with
        /// ValidateLabelTextLength.
        /// </summary>
        private void RelocateControls()
        {
            #region Kassenname

            // Column 1 on the 4 mm row and 24 columns wide, the same limit ValidateLabelTextLength
            // applies to this label's text.
            this._LabelKasseName.Location = this.CalculateLocation(1, 4, 0, 0);
            this._LabelKasseName.Size = this.CalculateSize(24, 5);
            // Placeholder texts are only set in design mode so the designer shows the layout
            // filled; at runtime the text comes from Initiate and InitUserData.
            if (this.DesignMode)
            {
                this._LabelKasseName.Text = "Testort-gggggggggggg";
            }

            #endregion

            #region VKNR

            _LabelVKNR.Location = this.CalculateLocation(26, 4, 0, 0);
            this._LabelVKNR.Size = this.CalculateSize(5, 5);
            if (this.DesignMode)
            {
                this._LabelVKNR.Text = "00001";
            }

            #endregion

            #region Patientenename

            this._LabelPatientName.Location = this.CalculateLocation(
                1,
                12, 0, 0);
            this._LabelPatientName.Size = this.CalculateSize(30, 5);
            if (this.DesignMode)
            {
                this._LabelPatientName.Text = "Mustermann-Müller";
            }

            #endregion

            #region Patientenvorname

            this._LabelPatientFirstName.Location = this.CalculateLocation(
                1,
                16, 0, 0);
            this._LabelPatientFirstName.Size = this.CalculateSize(19, 5);
            if (this.DesignMode)
            {
                this._LabelPatientFirstName.Text = "Prof. Michael-Martin";
            }

            #endregion

            #region Geburtsdatum

            this._LabelPatientBirthday.Location = this.CalculateLocation(
                23,
                16, 0, 0);
            this._LabelPatientBirthday.Size = this.CalculateSize(8, 5);
            if (this.DesignMode)
            {
                this._LabelPatientBirthday.Text = "20.10.25";
            }

            #endregion

            #region Strasse

            this._LabelPatientStreet.Location = this.CalculateLocation(
                 1,
                 20,
                 0, 0);
            this._LabelPatientStreet.Size = this.CalculateSize(30, 5);
            if (this.DesignMode)
            {
                this._LabelPatientStreet.Text = "Musterweg 6";
            }

            #endregion

            #region Location

            this._LabelPatientLocation.Location = CalculateLocation(1, 24, 0, 0);
            this._LabelPatientLocation.Size = this.CalculateSize(30, 5);
            if (this.DesignMode)
            {
                this._LabelPatientLocation.Text = "99999 Musterörtchen";
            }

            #endregion

            #region Kasse Nummer

            this._LabelKasseNummer.Location = CalculateLocation(1, 31.5, 0, 0);
            this._LabelKasseNummer.Size = this.CalculateSize(7, 5);
            if (this.DesignMode)
            {
                this._LabelKasseNummer.Text = "1234567"; 
            }

            #endregion

            #region Patienten Versicherungsnummer

            this._LabelPatientVersNr.Location = CalculateLocation(
                9,
                31.5, 0, 0);
            this._LabelPatientVersNr.Size = this.CalculateSize(12,5);
            if (this.DesignMode)
            {
                this._LabelPatientVersNr.Text = "123456789012";
            }

            #endregion

            #region Versicherungsstatus

            this._LabelVersStatusKVK.Location = CalculateLocation(22, 31.5, 0, 0);
            _LabelVersStatusKVK.Size = this.CalculateSize(6, 5);
            if (this.DesignMode)
            {
                this._LabelVersStatusKVK.Text = "1234 9";
            }

            #endregion           

            #region Arztnummer

            this._LabelArztNr.Location =
                this.CalculateLocation(
                    1,
                    40, 0, 0);
            this._LabelArztNr.Size =
                this.CalculateSize(9,5);
            if (this.DesignMode)
            {
                this._LabelArztNr.Text = "123456789";
            }

            #endregion

            #region Datum Krankenkassenkarte

            // The card date moves to column 25.75 on the 24 mm row when FulfillsVaendg is set, and
            // otherwise sits at column 13 on the 40 mm row. FulfillsVaendg is an auto property, so
            // changing it takes effect only at the next relayout.
            this._LabelKvkDatum.Location = this.FulfillsVaendg ? this.CalculateLocation(25.75, 24, 0, 0) : this.CalculateLocation(13,40,0,0);
            this._LabelKvkDatum.Size = this.CalculateSize(5,5);
            if (this.DesignMode)
            {
                this._LabelKvkDatum.Text = "12/93";
            }

            #endregion

            #region Lanr

            this._LabelLANR.Location = this.CalculateLocation(11.25, 40, 0, 0);
            this._LabelLANR.Size = this.CalculateSize(9, 5);
            if (DesignMode)
            {
                this._LabelLANR.Text = "1234567890";
            }
            else
            {
                // Visibility follows FulfillsVaendg only when not in design mode and only when
                // RelocateControls runs, not when the flag itself is set.
                this._LabelLANR.Visible = this.FulfillsVaendg;
            }
            #endregion

            #region Datum
            this._LabelAusstellungsDatum.Location = this.CalculateLocation(22,40,0,0);
            // The date control is lifted 3 px above its grid row after the position is calculated,
            // so it matches the 3 px upward text drawing of the ContentPanel fields.
            this._LabelAusstellungsDatum.Location = new Point(_LabelAusstellungsDatum.Location.X, _LabelAusstellungsDatum.Location.Y - 3);
            this._LabelAusstellungsDatum.Size = this.CalculateSize(9, 6);
            // The width is then stretched to the header's right edge, replacing the calculated
            // width; this depends on base.Width already being updated by the hiding setters.
            this._LabelAusstellungsDatum.Width = Width - _LabelAusstellungsDatum.Location.X;
            #endregion
        }  
        #endregion

        #region Constructor
        /// <summary>
        /// Creates and adds the child controls only; positions stay unset until the first resize or
        /// border or deviation assignment calls RelocateControls.
        /// </summary>
        public PatientHeader()
        {
            InitializeComponents();            
        }

        private void LabelAusstellungsDatum_ValueChanged (object sender, EventArgs e) {
            // Returns when no handler is attached, so a date change is simply not reported.
            if (CreationDateChanged == null) return;
            CreationDateChanged(this ,new CreationDateChangedEventArgs(_LabelAusstellungsDatum.Value));
        }

        /// <summary>
        /// Field initializers create all child controls before the constructor body runs, so
        /// InitializeComponents and RelocateControls can use them without null checks.
        /// </summary>
        private ContentPanel _LabelKasseName  = new ContentPanel();        
        private ContentPanel _LabelVKNR = new ContentPanel();
        private ContentPanel _LabelPatientName = new ContentPanel();
        private ContentPanel _LabelPatientFirstName = new ContentPanel();
        private ContentPanel _LabelPatientStreet = new ContentPanel();
        private ContentPanel _LabelPatientLocation = new ContentPanel();
        private ContentPanel _LabelPatientBirthday = new ContentPanel();            
        private ContentPanel _LabelKasseNummer = new ContentPanel();
        private ContentPanel _LabelPatientVersNr = new ContentPanel();
        private ContentPanel _LabelVersStatusKVK = new ContentPanel();
        private ContentPanel _LabelArztNr = new ContentPanel();
        private ContentPanel _LabelKvkDatum = new ContentPanel();
        /// <summary>
        /// The only child that is not a ContentPanel; its ValueChanged is the source of
        /// CreationDateChanged and its Value is set through SetCreationDate.
        /// </summary>
        private CurrentDateTime _LabelAusstellungsDatum = new CurrentDateTime();
        private ContentPanel _LabelLANR = new ContentPanel();
        private void InitializeComponents()
        {
            // AutoSize is switched off for every field so RelocateControls alone decides the
            // sizes.
            this._ToolTip = new ToolTip();
            this._LabelKasseName.AutoSize = false;
            this._LabelKasseName.Name = "labelKasseName";
            this._LabelVKNR.AutoSize = false;
            this._LabelVKNR.Name = "labelVKNR";
            this._LabelPatientName.AutoSize = false;
            this._LabelPatientName.Name = "labelPatientName";
            this._LabelPatientFirstName.AutoSize = false;
            this._LabelPatientFirstName.Name = "labelPatientFirstName";
            this._LabelPatientBirthday.AutoSize = false;
            this._LabelPatientBirthday.Name = "labelPatientBirthday";
            this._LabelPatientStreet.AutoSize = false;
            this._LabelPatientStreet.Name = "labelPatientStreet";
            this._LabelPatientLocation.AutoSize = false;
            this._LabelPatientLocation.Name = "labelPatientLocation";
            this._LabelKasseNummer.AutoSize = false;
            this._LabelKasseNummer.Name = "labelKasseNummer";
            this._LabelPatientVersNr.AutoSize = false;
            this._LabelPatientVersNr.Name = "labelPatientVersNr";
            this._LabelVersStatusKVK.AutoSize = false;
            this._LabelVersStatusKVK.Name = "labelVersStatusKVK";
            this._LabelArztNr.AutoSize = false;
            this._LabelArztNr.Name = "labelArztNr";
            this._LabelKvkDatum.AutoSize = false;
            this._LabelKvkDatum.Name = "labelKvkDatum";
            this._LabelAusstellungsDatum.AutoSize = false;
            this._LabelAusstellungsDatum.Name = "labelAusstellungsDatum";
            this._ToolTip.SetToolTip(this._LabelAusstellungsDatum, "Ausstellungsdatum");
            this._LabelLANR.AutoSize = false;
            this._LabelLANR.Name = "labelLANR";


            // Controls are added in this fixed order, which sets the z-order if fields overlap
            // after scaling.
            this.Controls.Add(_LabelArztNr);
            this.Controls.Add(_LabelKvkDatum);
            this.Controls.Add(_LabelKasseNummer);            
            this.Controls.Add(_LabelPatientVersNr);
            this.Controls.Add(_LabelVersStatusKVK);
            this.Controls.Add(_LabelPatientLocation);
            this.Controls.Add(_LabelPatientStreet);
            this.Controls.Add(_LabelPatientBirthday);
            this.Controls.Add(_LabelPatientFirstName);
            this.Controls.Add(_LabelPatientName);
            this.Controls.Add(_LabelKasseName);
            this.Controls.Add(_LabelVKNR);
            this.Controls.Add(_LabelAusstellungsDatum);
            this.Controls.Add(_LabelLANR);
            // Subscribed last, after all controls exist, so a ValueChanged during setup cannot
            // reach a half-built header.
            this._LabelAusstellungsDatum.ValueChanged += new EventHandler(LabelAusstellungsDatum_ValueChanged);
        }
        #endregion

        /// <summary>
        /// Fills the physician number fields from the user management service. It does nothing
        /// until Initiate has stored a patient or when the service is missing, and any exception is
        /// written as a trace warning and swallowed, keeping whatever labels were set before it.
        /// </summary>
        internal void InitUserData()
        {
            try
            {
                IUserManagementService svc = ServiceManager.GetService<IUserManagementService>();
                // The early return leaves both fields untouched, so the order must be Initiate
                // first, then InitUserData.
                if (_Patient == null || svc == null)
                {
                    return;
                }
                CostCenterBase costCenter = svc.GetSelectedCostCenter();
                if (costCenter != null)
                {                   
                    // Non-insured patients get an empty number; otherwise the cost center's BSNR
                    // is shown as is when empty or null, or cut to its first 9 characters, so a 12
                    // character value prints only its first 9.
                    if (_Patient.GetInsurantType() == Dorrezo.Evlerio.Beo.PatientManagement.InsurantTypes.NONINSURED)
                        _LabelArztNr.Text = string.Empty;
                    else
                        _LabelArztNr.Text = string.IsNullOrEmpty(costCenter.BSNR) ? costCenter.BSNR : costCenter.BSNR.Length > 9 ? costCenter.BSNR.Substring(0, 9) : costCenter.BSNR;
                }
                else
                {
                    _LabelArztNr.Text = string.Empty;
                }
                  // The LANR is taken from the first entry of the selected care provider number,
                  // only when FulfillsVaendg is set, IsPrivateHeader is not set, a care provider
                  // is selected and its ID equals the number's key; otherwise the field is
                  // emptied.
                  this._LabelLANR.Text =
                    this.FulfillsVaendg &&  !this.IsPrivateHeader && svc.SelectedCareProvider != null &&  svc.SelectedCareProviderNumber.Key ==
                        svc.SelectedCareProvider.ID
                        ? svc.SelectedCareProviderNumber.Value[0]
                        : string.Empty;
            }
            catch (Exception ex)
            {
                // Only the message is traced; the stack is dropped and the caller is not informed.
                Trace.TraceWarning(ex.Message);
                //ignore fails
            }
        }
        /// <summary>
        /// Stored by either Initiate overload and read by InitUserData as its readiness check.
        /// </summary>
        Patient _Patient;
        /// <summary>
        /// Initiate all static (patient specific) data on the panel. This method
        /// must be called before printing any patient specific form, such as 
        /// a Verordnung or Eintragung in Elektronische Patientenakte!
        /// </summary>
        /// <param name="patient"></param>
        public void Initiate(Patient patient)
        {
            // The patient is dereferenced below without a null check, so this overload requires a
            // non-null patient, and the schein management service must also be available because
            // it is used before any null test.
            _Patient = patient;

            IKTService iktSvc = ServiceManager.GetService<IKTService>();

            IScheinManagementService scheinManagementSVC = ServiceManager.GetService<IScheinManagementService>();

            IPatientManagementService patientSvc = ServiceManager.GetService<IPatientManagementService>();

            Schein currentSchein = scheinManagementSVC.CurrentScheinByPatientID[patient.PatientID];

            KVK kvk = null;
            // Card source: without a current schein, the card for the quarter containing
            // DateTime.Now; with one, the card linked to that schein's KvkId.
            if (currentSchein == null)
            {
                kvk = patientSvc.GetKvkForQuarter(patient.PatientID, DateTime.Now, false, this);
            }
            else
            {
                kvk = patientSvc.GetKvkByKvkID(currentSchein.KvkId);
            }

            _LabelKasseNummer.Text = kvk == null ? string.Empty : kvk.IK;
            // Private cards blank all insurance fields, including the IK just written, and print
            // the fixed name "Privat".
            if (kvk != null && kvk.InsuranceType == InsuranceTypes.PRIVATE)
            {
                _LabelKvkDatum.Text = string.Empty;
                _LabelPatientVersNr.Text = string.Empty;
                _LabelVersStatusKVK.Text = string.Empty;
                _LabelVKNR.Text = string.Empty;
                _LabelKasseNummer.Text = string.Empty;
                _LabelKasseName.Text = "Privat";
            }
            else
            {
                if (kvk != null && kvk.ValidUntil != null)
                {
                    // Prints the card's validity as month and two-digit year with a literal slash,
                    // for example 12/93.
                    _LabelKvkDatum.Text = kvk.ValidUntil.Value.ToString("MM'/'yy");
                }
                else
                {
                    _LabelKvkDatum.Text = string.Empty;
                }

                _LabelPatientVersNr.Text = kvk == null ? string.Empty : kvk.MembershipID;

                if (kvk == null)
                {
                    _LabelVersStatusKVK.Text = string.Empty;
                }
                else if (kvk.LastRead != null)
                {
                    // Cards that have a LastRead value print the status and its supplement
                    // unchanged; the other branch rounds the status.
                    _LabelVersStatusKVK.Text = kvk == null ? string.Empty : string.Format("{0} {1}", kvk.Versichertenstatus, kvk.Statusergaenzung);
                }
                else
                {
                    int vstatus = 0;

                    // Integer division rounds the status down to whole thousands, for example 3456
                    // becomes "3000" followed by the supplement; a non-numeric status leaves the
                    // field empty.
                    if (int.TryParse(kvk.Versichertenstatus, out vstatus))
                    {
                        _LabelVersStatusKVK.Text = string.Format("{0} {1}", ((vstatus / 1000) * 1000).ToString(), kvk.Statusergaenzung);
                    }
                    else
                    {
                        _LabelVersStatusKVK.Text = string.Empty;
                    }
                }

                if (kvk == null)
                {
                    _LabelVKNR.Text = string.Empty;
                }
                else
                    if (string.IsNullOrEmpty(kvk.WOP))
                    {
                        _LabelVKNR.Text = kvk.VKNR;
                    }
                    else
                    {
                        // WOP takes precedence over VKNR when present and is left-padded with
                        // zeros to five characters, for example "38" becomes "00038"; longer
                        // values are kept and cut later by ValidateLabelTextLength.
                        _LabelVKNR.Text = kvk.WOP.Length < 5 ? kvk.WOP.PadLeft(5, '0') : kvk.WOP;
                    }

                if (kvk == null)
                {
                    _LabelKasseName.Text = string.Empty;
                }
                else
                    if (string.IsNullOrEmpty(kvk.VKNR) || iktSvc == null || scheinManagementSVC == null ||
                        scheinManagementSVC.CurrentScheinByPatientID[patient.PatientID] == null)
                    {
                        // The card's own KVName is used when there is no VKNR, no IKT service or
                        // no current schein for the patient.
                        _LabelKasseName.Text = kvk.KVName;
                    }
                    else
                    {
                        // The printed name comes from the IKT service for this VKNR, using the
                        // current schein's FK4106 and CreationDate, and falls back to KVName when
                        // the service returns null or empty.
                        string ktBedruckung =
                            iktSvc.GetKassennameBedruckung(kvk.VKNR, scheinManagementSVC.CurrentScheinByPatientID[patient.PatientID].FK4106,
                                                           scheinManagementSVC.CurrentScheinByPatientID[patient.PatientID].CreationDate);

                        if (string.IsNullOrEmpty(ktBedruckung))
                        {
                            _LabelKasseName.Text = kvk.KVName;
                        }
                        else
                        {
                            _LabelKasseName.Text = ktBedruckung;
                        }
                    }
            }
            // Runs after the card block, so with PrintSkt set, FK4124 replaces the membership
            // number, even after the private branch emptied it.
            if (scheinManagementSVC != null && currentSchein != null && currentSchein.PrintSkt)
            {
                _LabelPatientVersNr.Text = currentSchein.FK4124 ?? string.Empty;
            }

            //AV04.13

            String birthDateString = string.Empty;
            // The birth date is normalised to exactly 8 characters: empty becomes "00000000",
            // shorter values are right-padded with zeros and longer values are cut to 8.
            if (string.IsNullOrEmpty(patient.BirthDate))
            {
                birthDateString = "00000000";
            }
            else if (patient.BirthDate.Length == 8)
            {
                birthDateString = patient.BirthDate;
            }
            else if (patient.BirthDate.Length < 8)
            {
                birthDateString = patient.BirthDate.PadRight(8, '0');
            }
            else
            {
                birthDateString = patient.BirthDate.Substring(0, 8);
            }
            // Dots go in at index 4 first and then at index 2, so inserting the first dot does not
            // shift the second one's position; "20101985" becomes "20.10.1985".
            birthDateString = birthDateString.Insert(4, ".");
            birthDateString = birthDateString.Insert(2, ".");

            // Keeps only the last two of the four year digits, so "20.10.1985" prints as
            // "20.10.85" and an empty date prints as "00.00.00".
            string tmpString = birthDateString.Substring(6);
            birthDateString = birthDateString.Substring(0, 6) + tmpString.Substring(2);


            _LabelPatientBirthday.Text = birthDateString;

            

            string firstName = null;
            string name = null;
            string street = null;
            string addressCode = null;
            string zipCode = null;
            string city = null;

            // The alternative address is used only when the flag is set and at least one
            // alternative field is filled; then all six alternative fields are taken together,
            // even the empty ones, without mixing in primary values.
            if (_UseAlternativePatientData)
            {
            if (!string.IsNullOrEmpty(patient.AltFirstName) || !string.IsNullOrEmpty(patient.AltName) || !string.IsNullOrEmpty(patient.AltStreet) ||
                !string.IsNullOrEmpty(patient.AltAddressCode) || !string.IsNullOrEmpty(patient.AltZipCode) || !string.IsNullOrEmpty(patient.AltCity))
            {
                firstName = patient.AltFirstName;
                name = patient.AltName;
                street = patient.AltStreet;
                addressCode = patient.AltAddressCode;
                zipCode = patient.AltZipCode;
                city = patient.AltCity;
            }
            else
            {
            firstName = patient.FirstName;
            name = patient.Name;
            street = patient.Street;
            addressCode = patient.AddressCode;
            zipCode = patient.ZipCode;
            city = patient.City;
           }
            }
            else
            {
            firstName = patient.FirstName;
            name = patient.Name;
            street = patient.Street;
            addressCode = patient.AddressCode;
            zipCode = patient.ZipCode;
            city = patient.City;
            }

            // Title, first name and name affix are joined with trailing spaces, for example "Prof.
            // Michael-Martin"; when the affix is missing the text keeps a trailing space.
            this._LabelPatientFirstName.Text =
                string.IsNullOrEmpty(patient.Title) ? string.Empty : string.Format("{0} ", patient.Title);

            this._LabelPatientFirstName.Text += string.IsNullOrEmpty(firstName) ? string.Empty : string.Format("{0} ", firstName);

            this._LabelPatientFirstName.Text += string.IsNullOrEmpty(patient.NameAffix) ? string.Empty : patient.NameAffix;

            this._LabelPatientName.Text = name;
            

            // The location line is rebuilt from scratch as address code, zip code and city, each
            // part skipped when empty, so "99999" plus "Musterörtchen" gives "99999
            // Musterörtchen".
            this._LabelPatientLocation.Text = string.Empty;

            if (!string.IsNullOrEmpty(addressCode))
            {
                this._LabelPatientLocation.Text += string.Format("{0} ", addressCode);
            }

            if (!string.IsNullOrEmpty(zipCode))
            {
                this._LabelPatientLocation.Text += string.Format("{0} ", zipCode);
            }

            if (!string.IsNullOrEmpty(city))
            {
                this._LabelPatientLocation.Text += string.Format("{0}", city);
            }

            this._LabelPatientStreet.Text = street;


            // Each limit equals the column width given to that label in RelocateControls, so
            // truncation keeps the text inside its printed field.
            ValidateLabelTextLength(_LabelKasseName, 24);
            ValidateLabelTextLength(_LabelVKNR, 5);
            ValidateLabelTextLength(_LabelPatientName, 30);
            ValidateLabelTextLength(_LabelPatientFirstName, 19);
            ValidateLabelTextLength(_LabelPatientBirthday, 8);
            ValidateLabelTextLength(_LabelPatientStreet, 30);
            // The location line is limited to 26 characters when FulfillsVaendg is set, because
            // the card date then shares the 24 mm row.
            ValidateLabelTextLength(_LabelPatientLocation, this.FulfillsVaendg ? 26 : 30);
            ValidateLabelTextLength(_LabelKasseNummer, 7);
            ValidateLabelTextLength(_LabelPatientVersNr, 12);
            ValidateLabelTextLength(_LabelVersStatusKVK, 6);
            // This trims the LANR text left by an earlier InitUserData call; a call made after
            // Initiate is not trimmed here.
            ValidateLabelTextLength(_LabelLANR, 9);

            // Physician numbers of length 7 or 9 pass unchanged; longer ones are cut to 9, and
            // lengths of 8 are cut to 7. For example 12 characters become 9, 8 become 7, and 5
            // stay 5.
            if (!string.IsNullOrEmpty(_LabelArztNr.Text) && _LabelArztNr.Text.Length != 7 && _LabelArztNr.Text.Length != 9)
            {
                if (_LabelArztNr.Text.Length > 9)
                    _LabelArztNr.Text = _LabelArztNr.Text.Substring(0, 9);

                if (!(_LabelArztNr.Text.Length == 9) && _LabelArztNr.Text.Length > 7)
                    _LabelArztNr.Text = _LabelArztNr.Text.Substring(0,7);
            }

            // The card date is cut to 5 characters, the length of the MM/yy form.
            ValidateLabelTextLength(_LabelKvkDatum, 5);
        }

        /// <summary>
        /// Cuts text to maxTextLength characters and leaves null controls, empty text and text
        /// within the limit as they are.
        /// </summary>
        private void ValidateLabelTextLength(ContentPanel labelToCheck, int maxTextLength)
        {
            if(labelToCheck == null || string.IsNullOrEmpty(labelToCheck.Text) || labelToCheck.Text.Length <= maxTextLength)
            {return;}

            labelToCheck.Text = labelToCheck.Text.Substring(0, maxTextLength);
        }

        /// <summary>
        /// Only assigns the date control's Value; whether CreationDateChanged follows depends on
        /// that control raising ValueChanged.
        /// </summary>
        internal void SetCreationDate(DateTime dateTime)
        {
            this._LabelAusstellungsDatum.Value = dateTime;
        }
        /// <summary>
        /// Initiate all static (patient specific) data on the panel. This method
        /// must be called before printing any patient specific form, such as 
        /// a Verordnung or Eintragung in Elektronische Patientenakte!
        /// 
        /// This implementation uses the given patient, kvk, and schein instead of the hardcoded
        /// objects that are retrieved from the patient service and the schein management service
        /// in the default implementation.  This is currently used to build the correct datasets 
        /// for the various forms.
        /// </summary>
        /// <param name="patient"></param>
        public void Initiate(Patient patient, KVK kvk, Schein schein, bool isNewFormular)
        {
            // For forms that are not new, the method returns before anything is read or written,
            // so labels and the stored patient keep their previous values.
            if (!isNewFormular)
            {
                return;
            }
            
            // A null patient is stored as is, which makes a later InitUserData return without
            // changes.
            this._Patient = patient;

            // Set before the card is resolved. When no card is passed, the card data block below
            // refreshes this field from the fallback card.
            _LabelKasseNummer.Text = kvk == null ? string.Empty : kvk.IK;

            // All card handling is skipped for a null patient, which leaves the IK written above
            // and earlier text in the other insurance labels.
            if (patient != null)
            {
                if (kvk == null)
                {
                    IUserManagementService ums = ServiceManager.GetService<IUserManagementService>();

                    // The card fallback runs only when a cost center is selected: first the
                    // patient's own card, then, if a schein is given, the card for the quarter
                    // containing the schein's ValidFrom.
                    if (ums != null && ums.GetSelectedCostCenter() != null)
                    {

                        kvk = patient.GetKvk();

                        if (kvk == null && schein != null)
                        {
                            IPatientManagementService svc = ServiceManager.GetService<IPatientManagementService>();

                            if (svc != null)
                            {
                                kvk = svc.GetKvkForQuarter(patient.PatientID, schein.ValidFrom, false, this);
                            }
                        }
                    }
                }


                if (kvk != null)
                {
                    // A private card or a private header blanks every insurance field including
                    // LANR and the insurance name, with no "Privat" text.
                    if (kvk.InsuranceType == InsuranceTypes.PRIVATE || this.IsPrivateHeader)
                    {
                        _LabelKvkDatum.Text = string.Empty;
                        _LabelPatientVersNr.Text = string.Empty;
                        _LabelVersStatusKVK.Text = string.Empty;
                        _LabelVKNR.Text = string.Empty;
                        _LabelKasseNummer.Text = string.Empty;
                        _LabelKasseName.Text = string.Empty;
                        _LabelLANR.Text = string.Empty;
                    }
                }

                // This is the exact complement of the private case: it runs for a missing card or
                // a non-private card on a non-private header.
                if (kvk == null || ((kvk != null && kvk.InsuranceType != InsuranceTypes.PRIVATE) && !this.IsPrivateHeader))
                {
                    _LabelKasseNummer.Text = kvk == null ? string.Empty : kvk.IK;

                    if(kvk != null && kvk.ValidUntil != null)
                    {
                        _LabelKvkDatum.Text = kvk.ValidUntil.Value.ToString("MM'/'yy");
                    }
                    else
                    {
                        _LabelKvkDatum.Text = string.Empty;
                    }
                        
                    _LabelPatientVersNr.Text = kvk == null ? string.Empty : kvk.MembershipID;

                    if (kvk == null)
                    {
                        _LabelVersStatusKVK.Text = string.Empty;
                    }
                        else if (kvk.LastRead != null)
                    {
                        _LabelVersStatusKVK.Text = kvk == null ? string.Empty : string.Format("{0} {1}", kvk.Versichertenstatus, kvk.Statusergaenzung);
                    }
                    else
                    {
                        int vstatus = 0;
                        if (int.TryParse(kvk.Versichertenstatus, out vstatus))
                        {
                            _LabelVersStatusKVK.Text = string.Format("{0} {1}", ((vstatus / 1000) * 1000).ToString(), kvk.Statusergaenzung);
                        }
                        else
                        {
                            _LabelVersStatusKVK.Text = string.Empty;
                        }
                    }

                    if (kvk == null)
                    {
                        _LabelVKNR.Text = string.Empty;
                    }
                    else
                        if (string.IsNullOrEmpty(kvk.WOP))
                        {
                            _LabelVKNR.Text = kvk.VKNR;
                        }
                        else
                        {
                            _LabelVKNR.Text = kvk.WOP.Length < 5 ? kvk.WOP.PadLeft(5, '0') : kvk.WOP;
                        }

                    if (kvk == null)
                    {
                        _LabelKasseName.Text = string.Empty;
                    }
                    else
                    {
                        IKTService iktSvc = ServiceManager.GetService<IKTService>();

                        // Without a VKNR, an IKT service or a schein the card's KVName is printed;
                        // otherwise the printed name is looked up from the given schein's FK4106
                        // and CreationDate.
                        if (string.IsNullOrEmpty(kvk.VKNR) || iktSvc == null || schein == null)
                        {
                            _LabelKasseName.Text = kvk.KVName;
                        }
                        else
                        {
                            string ktBedruckung = iktSvc.GetKassennameBedruckung(kvk.VKNR, schein.FK4106, schein.CreationDate);

                            if (string.IsNullOrEmpty(ktBedruckung))
                            {
                                _LabelKasseName.Text = kvk.KVName;
                            }
                            else
                            {
                                _LabelKasseName.Text = ktBedruckung;
                            }
                        }
                    }
                }
            }
            
            // Runs after the card block, so PrintSkt on the given schein replaces the membership
            // number with FK4124 even on private or header-blanked output.
            if (schein != null && schein.PrintSkt)
            {
                _LabelPatientVersNr.Text = schein.FK4124 ?? string.Empty;
            }

            //AV04.13

            String birthDateString = string.Empty;
            // A null patient gets the "00000000" date, which prints as "00.00.00".
            if (patient == null || string.IsNullOrEmpty(patient.BirthDate))
            {
                birthDateString = "00000000";
            }
            else if (patient.BirthDate.Length == 8)
            {
                birthDateString = patient.BirthDate;
            }
            else if (patient.BirthDate.Length < 8)
            {
                birthDateString = patient.BirthDate.PadRight(8, '0');
            }
            else
            {
                birthDateString = patient.BirthDate.Substring(0, 8);
            }
            birthDateString = birthDateString.Insert(4, ".");
            birthDateString = birthDateString.Insert(2, ".");

            string tmpString = birthDateString.Substring(6);
            birthDateString = birthDateString.Substring(0, 6) + tmpString.Substring(2);


            _LabelPatientBirthday.Text = birthDateString;


            string firstName = null;
            string name = null;
            string street = null;
            string addressCode = null;
            string zipCode = null;
            string city = null;
            
            // A null patient produces empty name and address fields instead of a dereference.
            if (patient == null)
            {
                firstName = string.Empty;
                name = string.Empty;
                street = string.Empty;
                addressCode = string.Empty;
                zipCode = string.Empty;
                city = string.Empty;
            }
            else
            {
              // Same selection rule as in the other overload: either all six alternative fields or
              // all six primary ones.
              if (_UseAlternativePatientData)
            {
                if (!string.IsNullOrEmpty(patient.AltFirstName) || !string.IsNullOrEmpty(patient.AltName) || !string.IsNullOrEmpty(patient.AltStreet) ||
                    !string.IsNullOrEmpty(patient.AltAddressCode) || !string.IsNullOrEmpty(patient.AltZipCode) || !string.IsNullOrEmpty(patient.AltCity))
                {

                    firstName = patient.AltFirstName;
                    name = patient.AltName;
                    street = patient.AltStreet;
                    addressCode = patient.AltAddressCode;
                    zipCode = patient.AltZipCode;
                    city = patient.AltCity;
                }
                else
                {
               firstName = patient.FirstName;
               name = patient.Name;
               street = patient.Street;
               addressCode = patient.AddressCode;
               zipCode = patient.ZipCode;
               city = patient.City;
              }
            }
            else
            {
                firstName = patient.FirstName;
               name = patient.Name;
               street = patient.Street;
               addressCode = patient.AddressCode;
               zipCode = patient.ZipCode;
               city = patient.City;
            }
          }

            this._LabelPatientFirstName.Text =
                patient == null || string.IsNullOrEmpty(patient.Title) ? string.Empty : string.Format("{0} ", patient.Title);

            this._LabelPatientFirstName.Text += string.IsNullOrEmpty(firstName) ? string.Empty : string.Format("{0} ", firstName);

            this._LabelPatientFirstName.Text += patient == null || string.IsNullOrEmpty(patient.NameAffix) ? string.Empty : patient.NameAffix;   

            this._LabelPatientName.Text = name;

            this._LabelPatientLocation.Text = string.Empty;

            if (!string.IsNullOrEmpty(addressCode))
            {
                this._LabelPatientLocation.Text += string.Format("{0} ", addressCode);
            }

            if (!string.IsNullOrEmpty(zipCode))
            {
                this._LabelPatientLocation.Text += string.Format("{0} ", zipCode);
            }

            if (!string.IsNullOrEmpty(city))
            {
                this._LabelPatientLocation.Text += string.Format("{0}", city);
            }

            this._LabelPatientStreet.Text = street;



            // Same limits as the other overload, without the LANR limit, so a LANR from
            // InitUserData keeps its full length here.
            ValidateLabelTextLength(_LabelKasseName, 24);
            ValidateLabelTextLength(_LabelVKNR, 5);
            ValidateLabelTextLength(_LabelPatientName, 30);
            ValidateLabelTextLength(_LabelPatientFirstName, 19);
            ValidateLabelTextLength(_LabelPatientBirthday, 8);
            ValidateLabelTextLength(_LabelPatientStreet, 30);
            // Here the location line is limited to 24 characters when FulfillsVaendg is set.
            ValidateLabelTextLength(_LabelPatientLocation, this.FulfillsVaendg ? 24 : 30);
            ValidateLabelTextLength(_LabelKasseNummer, 7);
            ValidateLabelTextLength(_LabelPatientVersNr, 12);
            ValidateLabelTextLength(_LabelVersStatusKVK, 6);

            // Same 7/9 length rule for the physician number, applied to the text from the last
            // InitUserData call.
            if (!string.IsNullOrEmpty(_LabelArztNr.Text) && _LabelArztNr.Text.Length != 7 && _LabelArztNr.Text.Length != 9)
            {
                if (_LabelArztNr.Text.Length > 9)
                    _LabelArztNr.Text = _LabelArztNr.Text.Substring(0, 9);

                if (!(_LabelArztNr.Text.Length == 9) && _LabelArztNr.Text.Length > 7)
                    _LabelArztNr.Text = _LabelArztNr.Text.Substring(0, 7);

            }

            ValidateLabelTextLength(_LabelKvkDatum, 5);
        }     

        /// <summary>
        /// Keeps the labels scaled to the border control whenever it is resized independently of
        /// the header.
        /// </summary>
        private void _BorderSetterControl_SizeChanged(object sender, EventArgs e)
        {
            this.RelocateControls();
        }

        /// <summary>
        /// This property controls the declaration in the designer only
        /// </summary>
        [
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public bool FulfillsVaendg { get; set; }

        /// <summary>
        /// This property controls the declaration in the designer only
        /// </summary>
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsPrivateHeader { get; set; }     
    }
}
