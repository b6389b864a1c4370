/*
 * Builds growth-chart windows for a child's examination booklet. Each of five buttons collects
 * measurements from the stored U examination records and turns each one into an (age, value) pair.
 * The list of pairs goes to a NormkurvenUtility, and the image returned by its CreateChart is
 * shown in a new NormkurvenForm owned by the parent form. Every handler computes ages from the
 * patient's birth date in yyyyMMdd form and skips examinations whose Date is null. The ValuePairs
 * methods share the _error field: an out-of-range input stores a message there and returns a
 * zeroed pair, which is still added to the list, and the handler shows that message once before
 * drawing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Client.UI;
using System.Collections;
using Dorrezo.Evlerio.Module.Forms.Mutterpass;
using Dorrezo.Evlerio.Module.Forms.Mutterpass.UI;

namespace Dorrezo.Evlerio.Module.Forms.KinderUHeft.UI
{
    /// <summary>
    /// Summary description for GrafikenUC.
    /// </summary>
    public class GrafikenUC : UserControl
    {
        /// <summary>
        /// a reference to the actual Kinderuntersuchungsheft
        /// </summary>
        KinderuntersuchungsheftBO _kinderuntersuchungsheft;

        /// <summary>
        /// this property contains the instanz of a NormkurvenForm
        /// </summary>
        NormkurvenForm _DisplayForm;

        /// <summary>
        /// contains error messages for chartform
        /// </summary>
        string _error;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// These five chart buttons are created in InitializeComponent, which applies their
        /// resource layout and wires each Click event to its handler below.
        /// </summary>
        private System.Windows.Forms.Button _btBMI;
        private System.Windows.Forms.Button _btPerzentilGroesse;
        private System.Windows.Forms.Button _btPerzentilGewicht;
        /// <summary>
        /// Plots head size from examinations U2 to U6.
        /// </summary>
        private System.Windows.Forms.Button _btFrontoKopfumfang0Bis12;
        /// <summary>
        /// Plots head size from examinations U7 and U8.
        /// </summary>
        private System.Windows.Forms.Button _btFrontoKopfumfang12Bis48;

        #region Constructor/Dispose

        /// <summary>
        /// constructor
        /// </summary>
        public GrafikenUC()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // This constructor leaves the booklet reference unset. Every click handler
            // dereferences that reference, so the buttons only work on a control built with the
            // constructor that takes the booklet.
            _error = null;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pKinderuntersuchungsheft">The Uhefteinträge for the actual depiction</param>
        public GrafikenUC(KinderuntersuchungsheftBO pKinderuntersuchungsheft)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            //Cache the bo
            _kinderuntersuchungsheft = pKinderuntersuchungsheft;
        }

        #endregion Constructor/Dispose

        #region PercentilChartValuepairs

        /// <summary>
        /// depiction of the chartvalue pair for the age and bodyheight
        /// </summary>
        /// <param name="pAge">the age in years</param>
        /// <param name="pBodyHeight">the body height</param>
        /// <returns>a valuepair for the age and the bodyheight</returns>
        private float[] ValuePairsPerzentilkurvenKoerpergroesse(float pAge, float pBodyHeight)
        {
            // A height of 0 counts as not measured. The fixed pair (0, -40) is returned without
            // touching _error, so a missing value raises no warning.
            if (0 == pBodyHeight)
                return new float[2] { 0, -40 };
            // Only an upper age bound in years is checked, so a negative age passes. For example,
            // 2600 days / 365 = 7.12 years, which fails.
            if (7 < pAge)
            {
                this._error = SR.ChartError_Age3;
                // A fresh float[2] holds (0, 0). The caller still adds it to the list, and _error
                // keeps only the most recent failure.
                return new float[2];
            }
            // Heights from 15 to 140 inclusive pass. A value of 14.9 or 140.5 stores the height
            // message and returns (0, 0).
            if (15 > pBodyHeight || 140 < pBodyHeight)
            {
                this._error = SR.ChartError_Height;
                return new float[2];
            }
            // The age stays as passed, and the height is plotted without scaling.
            return new float[2] { pAge, pBodyHeight };
        }

        /// <summary>
        /// depiction of the chart vaule pair for the age and bodyweight
        /// </summary>
        /// <param name="pAge">the age in years</param>
        /// <param name="pBodyWeight">the body weight in grams</param>
        /// <returns>a valuepair for the age and the bodyweight</returns>
        private float[] ValuePairsPerzentilkurvenKoerpergewicht(float pAge, float pBodyWeight)
        {
            // A weight of 0 is handled like a missing height: the fixed pair (0, -40) is returned
            // and no error is set.
            if (0 == pBodyWeight)
                return new float[2] { 0, -40 };
            if (7 < pAge)
            {
                this._error = SR.ChartError_Age3;
                return new float[2];
            }
            // Weight is range-checked in grams, from 100 to 40000 inclusive, before it is scaled.
            if (100 > pBodyWeight || 40000 < pBodyWeight)
            {
                this._error = SR.ChartError_Height;
                return new float[2];
            }
            // Grams are scaled by 0.001 for the chart, so 3500 g becomes 3.5.
            return new float[2] { pAge, (pBodyWeight * 0.001f) };
        }

        /// <summary>
        /// depiction of the chart value pairs for the fronto occipital headsize up to the 12th month
        /// </summary>
        /// <param name="pAge">the age in months</param>
        /// <param name="pHeadSize">the headsize in cm</param>
        /// <returns>a valuepair for the age in months and the headsize in cm</returns>
        private float[] ValuePairsFrontoKU0Bis12(float pAge, float pHeadSize)
        {
            // A head size of 0 counts as not measured and yields (0, 0) with no error. That is the
            // same pair a failed check returns, so the two cases look identical in the list.
            if (0 == pHeadSize)
                return new float[2] { 0, 0 };
            // Age here is in months and must be greater than 0 and at most 12, so exactly 0 months
            // fails. For example, 365 days / 30 = 12.17 months, which sets the error.
            if (0 >= pAge || 12 < pAge)
            {
                this._error = SR.ChartError_Age1;
                return new float[2];
            }
            // Head size must lie between 32 and 55 inclusive. The 12-to-48-month method uses the
            // same limits.
            if (32 > pHeadSize || 55 < pHeadSize)
            {
                this._error = SR.ChartError_HeadSize;
                return new float[2];
            }
            return new float[2] { pAge, pHeadSize };
        }

        /// <summary>
        /// depiction of the chart value pairs for the fronto occipital headsize up to the 12 - 48th month
        /// </summary>
        /// <param name="pAge">the age in months</param>
        /// <param name="pHeadSize">the headsize in cm</param>
        /// <returns>a valuepair for the age in months and the headsize in cm</returns>
        private float[] ValuePairsFrontoKU12Bis48(float pAge, float pHeadSize)
        {
            if (0 == pHeadSize)
                return new float[2] { 0, 0 };
            // Accepted ages are 12 to 48 months inclusive, so an age of exactly 12 also passes the
            // 0-to-12 method. For example, 360 days / 30 = 12.0 passes both checks.
            if (12 > pAge || 48 < pAge)
            {
                this._error = SR.ChartError_Age2;
                return new float[2];
            }
            if (32 > pHeadSize || 55 < pHeadSize)
            {
                this._error = SR.ChartError_HeadSize;
                return new float[2];
            }
            return new float[2] { pAge, pHeadSize };
        }

        /// <summary>
        /// depiction of chart value pairs for the BMI-chart
        /// </summary>
        /// <param name="pAge">the age in years</param>
        /// <param name="pBodyWeight">the body weight in grams</param>
        /// <param name="pBodyHeight">the body height in cm</param>
        /// <returns>a valuepair for the age in years and the BMI value</returns>
        private float[] ValuePairsBMI(float pAge, float pBodyWeight, float pBodyHeight)
        {
            // If either weight or height is 0, the BMI is not computed, which also avoids dividing
            // by a zero height. The pair (0, 0) is returned with no error.
            if (0 == pBodyWeight || 0 == pBodyHeight)
                return new float[2] { 0, 0 };
            // Only ages above 7 years are refused; there is no lower bound.
            if (7 < pAge)
            {
                this._error = SR.ChartError_Age3;
                return new float[2];
            }
            //Body Mass Index for kids: weight in kg/(height in meter*height in meter)
            float tDValue = (pBodyWeight / 1000.0f) / ((pBodyHeight / 100.0f) * (pBodyHeight / 100.0f));
            // Grams and centimetres are converted to kg and m before the division. For example,
            // 12000 g and 90 cm give 12 / (0.9 * 0.9) = 14.81, inside the accepted range of 10 to
            // 22 inclusive.
            if (10 > tDValue || 22 < tDValue)
            {
                this._error = SR.ChartError_BMI;
                return new float[2];
            }
            // Returns the age in years together with the unrounded BMI value.
            return new float[2] { pAge, tDValue };
        }

        /// <summary>
        /// parses the patient's date of birth; shows an error dialog if it cannot be read
        /// </summary>
        /// <param name="pDateOfBirth">the parsed date of birth</param>
        /// <returns>true if the date of birth could be parsed</returns>
        private bool TryParseDateOfBirth(out DateTime pDateOfBirth)
        {
            // Four of the five handlers call this method. The BMI handler parses the same string
            // itself, inside its own try block.
            try
            {
                // The string must match yyyyMMdd exactly under a German culture, so 20200315 gives
                // 15 March 2020. Any other form throws and is caught below.
                pDateOfBirth = System.DateTime.ParseExact(_kinderuntersuchungsheft.PatientBirthTime, "yyyyMMdd", new System.Globalization.CultureInfo("DE-de"));
                return true;
            }
            catch (Exception ex)
            {
                // The out parameter must be assigned on every path, so it gets DateTime.MinValue.
                // Callers return on false and never use this value.
                pDateOfBirth = DateTime.MinValue;
                // The user sees the parse exception's message, and the calling handler draws no
                // chart.
                MessageDialog.ShowError(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// The event in case the BMI Graphics has been pressed
        /// </summary>
        /// <param name="sender">The sender of the event. Part of the C# API</param> 
        /// <param name="e">The parameters of the event. Part of the C# API</param>
        private void _btBMI_Click(object sender, System.EventArgs e)
        {
            // Everything runs inside this try, including the birth-date parse. Any exception
            // becomes an error dialog before the chart window is shown.
            try
            {
                // Clears any message left by a previous click before the pairs are collected.
                _error = null;
                NormkurvenUtility normkurvenUtility = new NormkurvenUtility();
                #region check for gender
                // Charts are drawn per sex, so NonspecificSex and Undefined end the handler with a
                // warning before any date parsing.
                if (_kinderuntersuchungsheft.PatientGender == Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.NonspecificSex ||
                    _kinderuntersuchungsheft.PatientGender == Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Undefined)
                {
                    MessageBox.Show(SR.ChartError_GenderMissing, SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                #endregion
                //Chart Date of birth: we use this as U1
                DateTime tDateOfBirth = System.DateTime.ParseExact(_kinderuntersuchungsheft.PatientBirthTime, "yyyyMMdd", new System.Globalization.CultureInfo("DE-de"));
                TimeSpan tSpan;
                // Receives one float[2] per examination that has a date, in order U2 to U9. Failed
                // pairs stay in the list as (0, 0).
                ArrayList _Age_LengthPairs = new ArrayList();

                // Date is nullable, and an examination without a date contributes no pair even if
                // measurements were entered.
                if (null != _kinderuntersuchungsheft.U2BOInstanz.Date)
                {
                    // TimeSpan.Days counts whole days, so a visit 400 days and 20 hours after
                    // birth counts as 400 days, giving 400 / 365 = 1.10 years.
                    tSpan = _kinderuntersuchungsheft.U2BOInstanz.Date.Value.Subtract(tDateOfBirth);
                    // Each U record supplies its own weight in grams and length, converted to
                    // float for ValuePairsBMI.
                    _Age_LengthPairs.Add(ValuePairsBMI(tSpan.Days / 365.0f, Convert.ToSingle(this._kinderuntersuchungsheft.U2BOInstanz.U2BodyKoerpergewichtG), Convert.ToSingle(this._kinderuntersuchungsheft.U2BOInstanz.U2BodyKoerperlaengeCm)));
                }
                if (null != _kinderuntersuchungsheft.U3BOInstanz.Date)
                {
                    tSpan = _kinderuntersuchungsheft.U3BOInstanz.Date.Value.Subtract(tDateOfBirth);
                    _Age_LengthPairs.Add(ValuePairsBMI(tSpan.Days / 365.0f, Convert.ToSingle(this._kinderuntersuchungsheft.U3BOInstanz.U3BodyKoerpergewichtG), Convert.ToSingle(this._kinderuntersuchungsheft.U3BOInstanz.U3BodyKoerperlaengeCm)));
                }
                if (null != _kinderuntersuchungsheft.U4BOInstanz.Date)
                {
                    tSpan = _kinderuntersuchungsheft.U4BOInstanz.Date.Value.Subtract(tDateOfBirth);
                    _Age_LengthPairs.Add(ValuePairsBMI(tSpan.Days / 365.0f, Convert.ToSingle(this._kinderuntersuchungsheft.U4BOInstanz.U4BodyKoerpergewichtG), Convert.ToSingle(this._kinderuntersuchungsheft.U4BOInstanz.U4BodyKoerperlaengeCm)));
                }
                if (null != _kinderuntersuchungsheft.U5BOInstanz.Date)
                {
                    tSpan = _kinderuntersuchungsheft.U5BOInstanz.Date.Value.Subtract(tDateOfBirth);
                    _Age_LengthPairs.Add(ValuePairsBMI(tSpan.Days / 365.0f, Convert.ToSingle(this._kinderuntersuchungsheft.U5BOInstanz.U5BodyKoerpergewichtG), Convert.ToSingle(this._kinderuntersuchungsheft.U5BOInstanz.U5BodyKoerperlaengeCm)));
                }
                if (null != _kinderuntersuchungsheft.U6BOInstanz.Date)
                {
                    tSpan = _kinderuntersuchungsheft.U6BOInstanz.Date.Value.Subtract(tDateOfBirth);
                    _Age_LengthPairs.Add(ValuePairsBMI(tSpan.Days / 365.0f, Convert.ToSingle(this._kinderuntersuchungsheft.U6BOInstanz.U6BodyKoerpergewichtG), Convert.ToSingle(this._kinderuntersuchungsheft.U6BOInstanz.U6BodyKoerperlaengeCm)));
                }
                if (null != _kinderuntersuchungsheft.U7BOInstanz.Date)
                {
                    tSpan = _kinderuntersuchungsheft.U7BOInstanz.Date.Value.Subtract(tDateOfBirth);
                    _Age_LengthPairs.Add(ValuePairsBMI(tSpan.Days / 365.0f, Convert.ToSingle(this._kinderuntersuchungsheft.U7BOInstanz.U7BodyKoerpergewichtG), Convert.ToSingle(this._kinderuntersuchungsheft.U7BOInstanz.U7BodyKoerperlaengeCm)));
                }
                if (null != _kinderuntersuchungsheft.U8BOInstanz.Date)
                {
                    tSpan = _kinderuntersuchungsheft.U8BOInstanz.Date.Value.Subtract(tDateOfBirth);
                    _Age_LengthPairs.Add(ValuePairsBMI(tSpan.Days / 365.0f, Convert.ToSingle(this._kinderuntersuchungsheft.U8BOInstanz.U8BodyKoerpergewichtG), Convert.ToSingle(this._kinderuntersuchungsheft.U8BOInstanz.U8BodyKoerperlaengeCm)));
                }
                // U9 is the last record read. Records are reached through fixed properties, so
                // plotting another examination means adding a block like these to each handler
                // that should show it.
                if (null != _kinderuntersuchungsheft.U9BOInstanz.Date)
                {
                    tSpan = _kinderuntersuchungsheft.U9BOInstanz.Date.Value.Subtract(tDateOfBirth);
                    _Age_LengthPairs.Add(ValuePairsBMI(tSpan.Days / 365.0f, Convert.ToSingle(this._kinderuntersuchungsheft.U9BOInstanz.U9BodyKoerpergewichtG), Convert.ToSingle(this._kinderuntersuchungsheft.U9BOInstanz.U9BodyKoerperlaengeCm)));
                }
                // Only the last failure message is shown, and only once, even if several
                // examinations were out of range. The chart is still drawn afterwards with their
                // zeroed pairs.
                if (_error != null)
                {
                    MessageBox.Show(_error, SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    _error = null;
                }
                // The whole list, zero pairs included, is handed to the utility as its measured
                // values.
                normkurvenUtility.MessWerte = _Age_LengthPairs;
                // Each click creates a new form and overwrites the reference held in _DisplayForm.
                this._DisplayForm = new NormkurvenForm();
                this._DisplayForm.Size = new System.Drawing.Size(541, 465);
                // This generic title remains only if the sex is neither Male nor Female, in which
                // case no image is assigned either.
                this._DisplayForm.Text = "Perzentilkurven für den Body Mass Index";
                // Only ImageHeight is set for the BMI chart, and ImageSize keeps whatever value a
                // new utility starts with.
                normkurvenUtility.ImageHeight = 450.0f;

                // The name passed to CreateChart selects the boys' or the girls' curve set, and
                // its result becomes the picture box image.
                if (_kinderuntersuchungsheft.PatientGender == Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Male)
                {
                    this._DisplayForm._pBNormkurve.Image = normkurvenUtility.CreateChart("NormkurvePerzentilKurvenJungen");
                    this._DisplayForm.Text = "Perzentilkurven für den Body Mass Index Jungen (0-7 Jahre)";
                }
                if (_kinderuntersuchungsheft.PatientGender == Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Female)
                {
                    this._DisplayForm._pBNormkurve.Image = normkurvenUtility.CreateChart("NormkurvePerzentilKurvenMaedchen");
                    this._DisplayForm.Text = "Perzentilkurven für den Body Mass Index Mädchen (0-7 Jahre)";
                }
                // The form is shown non-modally with the parent form as owner, so the parent stays
                // usable while the chart is open.
                this._DisplayForm.Show(this.ParentForm);
            }
            catch (Exception ex)
            {
                // Reports any failure from date parsing, pair building or chart creation.
                MessageDialog.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// The event in case the weight percentile button has been pressed
        /// </summary>
        /// <param name="sender">The sender of the event. Part of the C# API</param> 
        /// <param name="e">The parameters of the event. Part of the C# API</param>
        private void _btPerzentilGewicht_Click(object sender, System.EventArgs e)
        {
            #region check for gender
            // Clears the shared message first. Unlike the BMI handler, this method has no try
            // block of its own, and only the birth-date parse is guarded, through
            // TryParseDateOfBirth.
            _error = null;
            NormkurvenUtility normkurvenUtility = new NormkurvenUtility();
            // Applies the same sex check as the BMI chart, before the birth date is read.
            if (_kinderuntersuchungsheft.PatientGender == Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.NonspecificSex ||
                _kinderuntersuchungsheft.PatientGender == Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Undefined)
            {
                MessageBox.Show(SR.ChartError_GenderMissing, SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            #endregion

            //Chart Date of birth: we use this as U1
            DateTime tDateOfBirth;
            // A false result means an error dialog was already shown, so the handler simply
            // returns.
            if (!TryParseDateOfBirth(out tDateOfBirth))
                return;
            TimeSpan tSpan;
            // Collects pairs of age in years and weight in kg for examinations U2 to U9.
            ArrayList _Age_WeightPairs = new ArrayList();

            //all the other weight values
            if (null != _kinderuntersuchungsheft.U2BOInstanz.Date)
            {
                tSpan = _kinderuntersuchungsheft.U2BOInstanz.Date.Value.Subtract(tDateOfBirth);
                // The age is whole days divided by 365, so 1096 days gives 3.0 years.
                _Age_WeightPairs.Add(ValuePairsPerzentilkurvenKoerpergewicht(tSpan.Days / 365.0f, Convert.ToSingle(this._kinderuntersuchungsheft.U2BOInstanz.U2BodyKoerpergewichtG)));
            }
            if (null != _kinderuntersuchungsheft.U3BOInstanz.Date)
            {
                tSpan = _kinderuntersuchungsheft.U3BOInstanz.Date.Value.Subtract(tDateOfBirth);
                _Age_WeightPairs.Add(ValuePairsPerzentilkurvenKoerpergewicht(tSpan.Days / 365.0f, Convert.ToSingle(this._kinderuntersuchungsheft.U3BOInstanz.U3BodyKoerpergewichtG)));
            }
            if (null != _kinderuntersuchungsheft.U4BOInstanz.Date)
            {
                tSpan = _kinderuntersuchungsheft.U4BOInstanz.Date.Value.Subtract(tDateOfBirth);
                _Age_WeightPairs.Add(ValuePairsPerzentilkurvenKoerpergewicht(tSpan.Days / 365.0f, Convert.ToSingle(this._kinderuntersuchungsheft.U4BOInstanz.U4BodyKoerpergewichtG)));
            }
            if (null != _kinderuntersuchungsheft.U5BOInstanz.Date)
            {
                tSpan = _kinderuntersuchungsheft.U5BOInstanz.Date.Value.Subtract(tDateOfBirth);
                _Age_WeightPairs.Add(ValuePairsPerzentilkurvenKoerpergewicht(tSpan.Days / 365.0f, Convert.ToSingle(this._kinderuntersuchungsheft.U5BOInstanz.U5BodyKoerpergewichtG)));
            }
            if (null != _kinderuntersuchungsheft.U6BOInstanz.Date)
            {
                tSpan = _kinderuntersuchungsheft.U6BOInstanz.Date.Value.Subtract(tDateOfBirth);
                _Age_WeightPairs.Add(ValuePairsPerzentilkurvenKoerpergewicht(tSpan.Days / 365.0f, Convert.ToSingle(this._kinderuntersuchungsheft.U6BOInstanz.U6BodyKoerpergewichtG)));
            }
            if (null != _kinderuntersuchungsheft.U7BOInstanz.Date)
            {
                tSpan = _kinderuntersuchungsheft.U7BOInstanz.Date.Value.Subtract(tDateOfBirth);
                _Age_WeightPairs.Add(ValuePairsPerzentilkurvenKoerpergewicht(tSpan.Days / 365.0f, Convert.ToSingle(this._kinderuntersuchungsheft.U7BOInstanz.U7BodyKoerpergewichtG)));
            }
            if (null != _kinderuntersuchungsheft.U8BOInstanz.Date)
            {
                tSpan = _kinderuntersuchungsheft.U8BOInstanz.Date.Value.Subtract(tDateOfBirth);
                _Age_WeightPairs.Add(ValuePairsPerzentilkurvenKoerpergewicht(tSpan.Days / 365.0f, Convert.ToSingle(this._kinderuntersuchungsheft.U8BOInstanz.U8BodyKoerpergewichtG)));
            }
            if (null != _kinderuntersuchungsheft.U9BOInstanz.Date)
            {
                tSpan = _kinderuntersuchungsheft.U9BOInstanz.Date.Value.Subtract(tDateOfBirth);
                _Age_WeightPairs.Add(ValuePairsPerzentilkurvenKoerpergewicht(tSpan.Days / 365.0f, Convert.ToSingle(this._kinderuntersuchungsheft.U9BOInstanz.U9BodyKoerpergewichtG)));
            }
            // As in the BMI handler, only the most recent range message is shown, and drawing
            // continues.
            if (_error != null)
            {
                MessageBox.Show(_error, SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _error = null;
            }
            normkurvenUtility.MessWerte = _Age_WeightPairs;
            this._DisplayForm = new NormkurvenForm();
            // The weight and height windows share this 531 by 715 size, while their image
            // dimensions differ slightly.
            this._DisplayForm.Size = new System.Drawing.Size(531, 715);
            normkurvenUtility.ImageHeight = 700.0f;
            normkurvenUtility.ImageSize = 505.0f;

            // This title is a fallback in case the sex matches neither branch below.
            this._DisplayForm.Text = "Perzentilkurven für Gewicht";

            if (_kinderuntersuchungsheft.PatientGender == Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Male)
            {
                // The chart name selects the boys' weight curves, and the returned image fills the
                // form's picture box.
                this._DisplayForm._pBNormkurve.Image = normkurvenUtility.CreateChart("PerzentilkurvenGewichtJungen");
                this._DisplayForm.Text = "Perzentilkurven Körpergewicht (Jungen 0-7 Jahre)";
            }
            if (_kinderuntersuchungsheft.PatientGender == Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Female)
            {
                this._DisplayForm._pBNormkurve.Image = normkurvenUtility.CreateChart("PerzentilkurvenGewichtMaedchen");
                this._DisplayForm.Text = "Perzentilkurven Körpergewicht (Mädchen 0-7 Jahre)";
            }

            this._DisplayForm.Show(this.ParentForm);
        }

        /// <summary>
        /// The event in case the height percentile button has been pressed
        /// </summary>
        /// <param name="sender">The sender of the event. Part of the C# API</param> 
        /// <param name="e">The parameters of the event. Part of the C# API</param>
        private void _btPerzentilGroesse_Click(object sender, System.EventArgs e)
        {
            #region check for gender
            // Follows the same flow as the weight handler, using length values and the height pair
            // method.
            _error = null;
            NormkurvenUtility normkurvenUtility = new NormkurvenUtility();
            if (_kinderuntersuchungsheft.PatientGender == Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.NonspecificSex ||
                _kinderuntersuchungsheft.PatientGender == Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Undefined)
            {
                MessageBox.Show(SR.ChartError_GenderMissing, SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            #endregion

            //Chart Date of birth: we use this as U1
            DateTime tDateOfBirth;
            if (!TryParseDateOfBirth(out tDateOfBirth))
                return;
            TimeSpan tSpan;
            // Holds pairs of age in years and unscaled length.
            ArrayList _Age_LengthPairs = new ArrayList();

            //all the other height values
            if (null != _kinderuntersuchungsheft.U2BOInstanz.Date)
            {
                tSpan = _kinderuntersuchungsheft.U2BOInstanz.Date.Value.Subtract(tDateOfBirth);
                // A length of 0 yields (0, -40) without a warning, while an out-of-range length
                // yields (0, 0) with one.
                _Age_LengthPairs.Add(ValuePairsPerzentilkurvenKoerpergroesse(tSpan.Days / 365.0f, Convert.ToSingle(this._kinderuntersuchungsheft.U2BOInstanz.U2BodyKoerperlaengeCm)));
            }
            if (null != _kinderuntersuchungsheft.U3BOInstanz.Date)
            {
                tSpan = _kinderuntersuchungsheft.U3BOInstanz.Date.Value.Subtract(tDateOfBirth);
                _Age_LengthPairs.Add(ValuePairsPerzentilkurvenKoerpergroesse(tSpan.Days / 365.0f, Convert.ToSingle(this._kinderuntersuchungsheft.U3BOInstanz.U3BodyKoerperlaengeCm)));
            }
            if (null != _kinderuntersuchungsheft.U4BOInstanz.Date)
            {
                tSpan = _kinderuntersuchungsheft.U4BOInstanz.Date.Value.Subtract(tDateOfBirth);
                _Age_LengthPairs.Add(ValuePairsPerzentilkurvenKoerpergroesse(tSpan.Days / 365.0f, Convert.ToSingle(this._kinderuntersuchungsheft.U4BOInstanz.U4BodyKoerperlaengeCm)));
            }
            if (null != _kinderuntersuchungsheft.U5BOInstanz.Date)
            {
                tSpan = _kinderuntersuchungsheft.U5BOInstanz.Date.Value.Subtract(tDateOfBirth);
                _Age_LengthPairs.Add(ValuePairsPerzentilkurvenKoerpergroesse(tSpan.Days / 365.0f, Convert.ToSingle(this._kinderuntersuchungsheft.U5BOInstanz.U5BodyKoerperlaengeCm)));
            }
            if (null != _kinderuntersuchungsheft.U6BOInstanz.Date)
            {
                tSpan = _kinderuntersuchungsheft.U6BOInstanz.Date.Value.Subtract(tDateOfBirth);
                _Age_LengthPairs.Add(ValuePairsPerzentilkurvenKoerpergroesse(tSpan.Days / 365.0f, Convert.ToSingle(this._kinderuntersuchungsheft.U6BOInstanz.U6BodyKoerperlaengeCm)));
            }
            if (null != _kinderuntersuchungsheft.U7BOInstanz.Date)
            {
                tSpan = _kinderuntersuchungsheft.U7BOInstanz.Date.Value.Subtract(tDateOfBirth);
                _Age_LengthPairs.Add(ValuePairsPerzentilkurvenKoerpergroesse(tSpan.Days / 365.0f, Convert.ToSingle(this._kinderuntersuchungsheft.U7BOInstanz.U7BodyKoerperlaengeCm)));
            }
            if (null != _kinderuntersuchungsheft.U8BOInstanz.Date)
            {
                tSpan = _kinderuntersuchungsheft.U8BOInstanz.Date.Value.Subtract(tDateOfBirth);
                _Age_LengthPairs.Add(ValuePairsPerzentilkurvenKoerpergroesse(tSpan.Days / 365.0f, Convert.ToSingle(this._kinderuntersuchungsheft.U8BOInstanz.U8BodyKoerperlaengeCm)));
            }
            if (null != _kinderuntersuchungsheft.U9BOInstanz.Date)
            {
                tSpan = _kinderuntersuchungsheft.U9BOInstanz.Date.Value.Subtract(tDateOfBirth);
                _Age_LengthPairs.Add(ValuePairsPerzentilkurvenKoerpergroesse(tSpan.Days / 365.0f, Convert.ToSingle(this._kinderuntersuchungsheft.U9BOInstanz.U9BodyKoerperlaengeCm)));
            }
            // The message is cleared after display, so the next click starts clean even though
            // each handler also clears it at entry.
            if (_error != null)
            {
                MessageBox.Show(_error, SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _error = null;
            }
            normkurvenUtility.MessWerte = _Age_LengthPairs;
            this._DisplayForm = new NormkurvenForm();
            this._DisplayForm.Size = new System.Drawing.Size(531, 715);
            this._DisplayForm.Text = "Perzentilkurven für Körpergrösse";
            // Image height 690 and size 510 are used here, compared with 700 and 505 for the
            // weight chart.
            normkurvenUtility.ImageHeight = 690.0f;
            normkurvenUtility.ImageSize = 510.0f;

            if (_kinderuntersuchungsheft.PatientGender == Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Male)
            {
                this._DisplayForm._pBNormkurve.Image = normkurvenUtility.CreateChart("PerzentilkurvenKoerpergroesseJungen");
                this._DisplayForm.Text = "Perzentilkurven Körpergrösse (Jungen 0-7 Jahre)";
            }
            if (_kinderuntersuchungsheft.PatientGender == Dorrezo.Evlerio.Beo.PatientManagement.GenderDef.Female)
            {
                this._DisplayForm._pBNormkurve.Image = normkurvenUtility.CreateChart("PerzentilkurvenKoerpergroesseMaedchen");
                this._DisplayForm.Text = "Perzentilkurven Körpergrösse (Mädchen 0-7 Jahre)";
            }

            this._DisplayForm.Show(this.ParentForm);
        }

        /// <summary>
        /// The event in case the Fronto Occipital Kopfumfang Monat 0 to 12 button has been pressed
        /// </summary>
        /// <param name="sender">The sender of the event. Part of the C# API</param> 
        /// <param name="e">The parameters of the event. Part of the C# API</param>
        private void _btFrontoKopfumfang0Bis12_Click(object sender, System.EventArgs e)
        {

            // There is no sex check here, because the head size charts use a single chart name for
            // all patients.
            _error = null;
            NormkurvenUtility normkurvenUtility = new NormkurvenUtility();

            //Chart Date of birth: we use this as U1
            DateTime tDateOfBirth;
            // On a bad birth date the dialog has already appeared and nothing is drawn.
            if (!TryParseDateOfBirth(out tDateOfBirth))
                return;
            TimeSpan tSpan;
            // Only examinations U2 to U6 are plotted on the 0-to-12-month chart.
            ArrayList _FrontoKUGrowthPairs = new ArrayList();

            //all the head size values
            if (null != _kinderuntersuchungsheft.U2BOInstanz.Date)
            {
                tSpan = _kinderuntersuchungsheft.U2BOInstanz.Date.Value.Subtract(tDateOfBirth);
                // Age in months is whole days divided by 30, so 180 days gives 6.0 months, while a
                // visit at 365 days gives 12.17 and fails the range check.
                _FrontoKUGrowthPairs.Add(ValuePairsFrontoKU0Bis12(tSpan.Days / 30.0f, Convert.ToSingle(this._kinderuntersuchungsheft.U2BOInstanz.U2BodyKopfumfangCm)));
            }
            if (null != _kinderuntersuchungsheft.U3BOInstanz.Date)
            {
                tSpan = _kinderuntersuchungsheft.U3BOInstanz.Date.Value.Subtract(tDateOfBirth);
                _FrontoKUGrowthPairs.Add(ValuePairsFrontoKU0Bis12(tSpan.Days / 30.0f, Convert.ToSingle(this._kinderuntersuchungsheft.U3BOInstanz.U3BodyKopfumfangCm)));
            }
            if (null != _kinderuntersuchungsheft.U4BOInstanz.Date)
            {
                tSpan = _kinderuntersuchungsheft.U4BOInstanz.Date.Value.Subtract(tDateOfBirth);
                _FrontoKUGrowthPairs.Add(ValuePairsFrontoKU0Bis12(tSpan.Days / 30.0f, Convert.ToSingle(this._kinderuntersuchungsheft.U4BOInstanz.U4BodyKopfumfangCm)));
            }
            if (null != _kinderuntersuchungsheft.U5BOInstanz.Date)
            {
                tSpan = _kinderuntersuchungsheft.U5BOInstanz.Date.Value.Subtract(tDateOfBirth);
                _FrontoKUGrowthPairs.Add(ValuePairsFrontoKU0Bis12(tSpan.Days / 30.0f, Convert.ToSingle(this._kinderuntersuchungsheft.U5BOInstanz.U5BodyKopfumfangCm)));
            }
            if (null != _kinderuntersuchungsheft.U6BOInstanz.Date)
            {
                tSpan = _kinderuntersuchungsheft.U6BOInstanz.Date.Value.Subtract(tDateOfBirth);
                _FrontoKUGrowthPairs.Add(ValuePairsFrontoKU0Bis12(tSpan.Days / 30.0f, Convert.ToSingle(this._kinderuntersuchungsheft.U6BOInstanz.U6BodyKopfumfangCm)));
            }

            // Any range failure among U2 to U6 is reported once, and the chart is still drawn.
            if (_error != null)
            {
                MessageBox.Show(_error, SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _error = null;
            }
            normkurvenUtility.MessWerte = _FrontoKUGrowthPairs;
            this._DisplayForm = new NormkurvenForm();
            // The window is 545 by 415, sized around an image height of 380 and size of 530.
            this._DisplayForm.Size = new System.Drawing.Size(545, 415);
            this._DisplayForm.Text = "Frontooccipitaler Kopfumfang (Monate 0 bis 12)";

            normkurvenUtility.ImageHeight = 380.0f;
            normkurvenUtility.ImageSize = 530.0f;
            // CreateChart is called after ImageHeight and ImageSize are set, so the chart is built
            // with those values.
            this._DisplayForm._pBNormkurve.Image = normkurvenUtility.CreateChart("FrontooccipitalerKopfumfangMonate0Bis12");

            this._DisplayForm.Show(this.ParentForm);
        }

        /// <summary>
        /// The event in case the Fronto Occipital Kopfumfang Monat 12 to 48 button has been pressed
        /// </summary>
        /// <param name="sender">The sender of the event. Part of the C# API</param> 
        /// <param name="e">The parameters of the event. Part of the C# API</param>
        private void _btFrontoKopfumfang12Bis48_Click(object sender, System.EventArgs e)
        {
            // Mirrors the 0-to-12 handler for the later age range, again without a sex check.
            _error = null;
            NormkurvenUtility normkurvenUtility = new NormkurvenUtility();


            //Chart Date of birth: we use this as U1
            DateTime tDateOfBirth;
            if (!TryParseDateOfBirth(out tDateOfBirth))
                return;
            TimeSpan tSpan;
            // Only examinations U7 and U8 are plotted on this chart.
            ArrayList _FrontoKUGrowthPairs = new ArrayList();

            //all the head size values
            if (null != _kinderuntersuchungsheft.U7BOInstanz.Date)
            {
                tSpan = _kinderuntersuchungsheft.U7BOInstanz.Date.Value.Subtract(tDateOfBirth);
                // For example, 730 days / 30 = 24.33 months, which lies inside 12 to 48.
                _FrontoKUGrowthPairs.Add(ValuePairsFrontoKU12Bis48(tSpan.Days / 30.0f, Convert.ToSingle(this._kinderuntersuchungsheft.U7BOInstanz.U7BodyKopfumfangCm)));
            }
            if (null != _kinderuntersuchungsheft.U8BOInstanz.Date)
            {
                tSpan = _kinderuntersuchungsheft.U8BOInstanz.Date.Value.Subtract(tDateOfBirth);
                _FrontoKUGrowthPairs.Add(ValuePairsFrontoKU12Bis48(tSpan.Days / 30.0f, Convert.ToSingle(this._kinderuntersuchungsheft.U8BOInstanz.U8BodyKopfumfangCm)));
            }
            if (_error != null)
            {
                MessageBox.Show(_error, SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _error = null;
            }
            normkurvenUtility.MessWerte = _FrontoKUGrowthPairs;
            this._DisplayForm = new NormkurvenForm();
            // This window is narrower than the others, matching the ImageSize of 316 set below.
            this._DisplayForm.Size = new System.Drawing.Size(365, 405);
            this._DisplayForm.Text = "Frontooccipitaler Kopfumfang (Monate 12 bis 48)";

            normkurvenUtility.ImageHeight = 380.0f;
            normkurvenUtility.ImageSize = 316.0f;

            // The image is assigned before Show, so the form opens with the chart already in
            // place.
            this._DisplayForm._pBNormkurve.Image = normkurvenUtility.CreateChart("FrontooccipitalerKopfumfangMonate12Bis48");
            this._DisplayForm.Show(this.ParentForm);
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true, meaning an explicit
            // Dispose call rather than finalization.
            if (disposing)
            {
                // InitializeComponent does not assign components, so this null check keeps Dispose
                // from throwing.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base call runs in both cases so the UserControl releases its own resources.
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GrafikenUC));
            this._btBMI = new System.Windows.Forms.Button();
            this._btPerzentilGroesse = new System.Windows.Forms.Button();
            this._btPerzentilGewicht = new System.Windows.Forms.Button();
            this._btFrontoKopfumfang0Bis12 = new System.Windows.Forms.Button();
            this._btFrontoKopfumfang12Bis48 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _btBMI
            // 
            resources.ApplyResources(this._btBMI, "_btBMI");
            this._btBMI.Name = "_btBMI";
            this._btBMI.UseVisualStyleBackColor = true;
            this._btBMI.Click += new System.EventHandler(this._btBMI_Click);
            // 
            // _btPerzentilGroesse
            // 
            resources.ApplyResources(this._btPerzentilGroesse, "_btPerzentilGroesse");
            this._btPerzentilGroesse.Name = "_btPerzentilGroesse";
            this._btPerzentilGroesse.UseVisualStyleBackColor = true;
            this._btPerzentilGroesse.Click += new System.EventHandler(this._btPerzentilGroesse_Click);
            // 
            // _btPerzentilGewicht
            // 
            resources.ApplyResources(this._btPerzentilGewicht, "_btPerzentilGewicht");
            this._btPerzentilGewicht.Name = "_btPerzentilGewicht";
            this._btPerzentilGewicht.UseVisualStyleBackColor = true;
            this._btPerzentilGewicht.Click += new System.EventHandler(this._btPerzentilGewicht_Click);
            // 
            // _btFrontoKopfumfang0Bis12
            // 
            resources.ApplyResources(this._btFrontoKopfumfang0Bis12, "_btFrontoKopfumfang0Bis12");
            this._btFrontoKopfumfang0Bis12.Name = "_btFrontoKopfumfang0Bis12";
            this._btFrontoKopfumfang0Bis12.UseVisualStyleBackColor = true;
            this._btFrontoKopfumfang0Bis12.Click += new System.EventHandler(this._btFrontoKopfumfang0Bis12_Click);
            // 
            // _btFrontoKopfumfang12Bis48
            // 
            resources.ApplyResources(this._btFrontoKopfumfang12Bis48, "_btFrontoKopfumfang12Bis48");
            this._btFrontoKopfumfang12Bis48.Name = "_btFrontoKopfumfang12Bis48";
            this._btFrontoKopfumfang12Bis48.UseVisualStyleBackColor = true;
            this._btFrontoKopfumfang12Bis48.Click += new System.EventHandler(this._btFrontoKopfumfang12Bis48_Click);
            // 
            // GrafikenUC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._btFrontoKopfumfang12Bis48);
            this.Controls.Add(this._btFrontoKopfumfang0Bis12);
            this.Controls.Add(this._btPerzentilGewicht);
            this.Controls.Add(this._btPerzentilGroesse);
            this.Controls.Add(this._btBMI);
            this.Name = "GrafikenUC";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
