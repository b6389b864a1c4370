/*
 * Edits the first ultrasound screening of a MutterpassDocument: the designer binds every field to
 * the document's UltraschallS1Instance through _bsUltraschallScreening1, and the handlers here
 * show, hide or enable fields as checkboxes change. Only the document constructor points the
 * binding sources at real data and wires the status sub-control; the handlers that cast DataSource
 * to UltraschallScreening1 depend on that. The two chart buttons read the stored document, build
 * normal-curve images and open them in a non-modal NormkurvenForm.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Dorrezo.Evlerio.Beo.MutterKindPaket;

using Dorrezo.Evlerio.Client.UI;

#endregion

namespace Dorrezo.Evlerio.Module.Forms.Mutterpass.UI
{
    /// <summary>
    /// Benutzerkontrolle "Ultraschall Screening 1".
    /// </summary>
    public partial class UltraschallScreening1UC : ErrorProviderControl
    {
        #region Membervariablen

        /// <summary>
        /// Set only by the document constructor; both chart buttons read it and report an error
        /// while it is null.
        /// </summary>
        private MutterpassDocument _Doc = null;

        #endregion

        #region Constructors

        /// <summary>
        /// Standardkonstruktor.
        /// </summary>
        public UltraschallScreening1UC()
        {
            InitializeComponent();

            this.untersuchungsstatusUC1._btgbUntersuchungsstatusStandardwerte.Click += new System.EventHandler(_btgbUntersuchungsstatusStandardwerte_Click);

            // With the parameterless constructor, DataSource still holds the designer's type, so
            // the cast inside yields null and the findings text box starts hidden.
            SetAuffaelligkeitenVisible();
        }

        /// <summary>
        /// Überladener Konstruktor.
        /// </summary>
        public UltraschallScreening1UC(MutterpassDocument doc)
        {
            InitializeComponent();

            // The binding source must hold the document's screening instance before
            // SetAuffaelligkeitenVisible runs, because that method reads the screening instance
            // from DataSource.
            _bsUltraschallScreening1.DataSource = doc.UltraschallS1Instance;

            // The error provider reads its errors from the same binding source the fields use.
            _errorProvider.DataSource = _bsUltraschallScreening1;

            this._bsMutterpass.DataSource = doc;

            this._Doc = doc;

            SetAuffaelligkeitenVisible();

            this.untersuchungsstatusUC1._btgbUntersuchungsstatusStandardwerte.Click += new System.EventHandler(_btgbUntersuchungsstatusStandardwerte_Click);

            // Databinding
            this.untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlMit.DataBindings.Add("Checked", doc.UltraschallS1Instance, "UltraschallS1BOUntersuchungsstatusMit");
            this.untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlOhne.DataBindings.Add("Checked", doc.UltraschallS1Instance, "UltraschallS1BOUntersuchungsstatusOhne");
            this.untersuchungsstatusUC1._rbUntersuchungsstatusAuswahlOffen.DataBindings.Add("Checked", doc.UltraschallS1Instance, "UltraschallS1BOUntersuchungsstatusOffen");

            // Checking the signature box here fires its designer-wired CheckedChanged handler,
            // which already shows and fills the author fields; SetSignatureVisible then covers the
            // case where the box stays unchecked and no event fires.
            this.SetSignature(doc);
            this.SetSignatureVisible();

            // Keeps the examination date from being set later than today.
            this._dtpScreening1Datum.MaxDate = DateTime.Today;
            UserControlUtil.RenewMaxDateOnEnter(this._dtpScreening1Datum);

            // CheckedChanged fires only on a change, so the multiples-dependent fields must be set
            // once from the loaded value.
            this.EnableDisableFields(this._chScreening1Mehrlinge.Checked);
        }
        #endregion

        #region Funktions- und Ereignisbehandlungsroutinen

        /// <summary>
        /// The author's title, first name, last name and their label are shown exactly when the
        /// signature box is checked.
        /// </summary>
        private void SetSignatureVisible()
        {
            if (this._chScreening1UnterschriftDesArztes.Checked)
            {
                this._tbScreening1Arzt.Visible = true;
                this._tbScreening1ArztTitel.Visible = true;
                this._tbScreening1ArztVorname.Visible = true;
                this._ulScreening1Arzt.Visible = true;
            }
            else
            {
                this._tbScreening1Arzt.Visible = false;
                this._tbScreening1ArztTitel.Visible = false;
                this._tbScreening1ArztVorname.Visible = false;
                this._ulScreening1Arzt.Visible = false;
            }
        }

        /// <summary>
        /// Only ever checks the box, when a non-empty last name is stored; a null or empty name
        /// leaves it as it is.
        /// </summary>
        private void SetSignature(MutterpassDocument data)
        {
            if (data != null
                && data.UltraschallS1Instance != null
                && data.UltraschallS1Instance.AuthorLastName != null
                && !String.Empty.Equals(data.UltraschallS1Instance.AuthorLastName))
            {
                this._chScreening1UnterschriftDesArztes.Checked = true;
            }
        }

        /// <summary>
        /// Unchecking the box does not clear stored author data; it only hides the fields.
        /// </summary>
        private void FillSignature()
        {
            if (this._chScreening1UnterschriftDesArztes.Checked)
            {
                ((UltraschallScreening1)this._bsUltraschallScreening1.DataSource).FillSignature();
            }
        }


        /// <summary>
        /// The findings text box is shown only when the bound value is non-null and the checkbox is
        /// checked, so an unset value keeps it hidden.
        /// </summary>
        private void SetAuffaelligkeitenVisible()
        {
            UltraschallScreening1 screening = _bsUltraschallScreening1.DataSource as UltraschallScreening1;
            if (screening != null
                && screening.Screening1Auffaelligkeiten.HasValue
                && this._chScreening1Auffaelligkeiten.Checked)
            {
                this._tbScreening1Auffaelligkeiten.Visible = true;
            }
            else
            {
                this._tbScreening1Auffaelligkeiten.Visible = false;
            }
        }

        /// <summary>
        /// Only the second and third child rows and the monochorial box follow the multiples flag;
        /// the first row stays enabled, and disabling keeps any values already entered.
        /// </summary>
        private void EnableDisableFields(bool hasMehrlinge)
        {
            this._tbScreening1Bpd2.Enabled = hasMehrlinge;
            this._tbScreening1Bpd3.Enabled = hasMehrlinge;

            this._tbScreening1Fs2.Enabled = hasMehrlinge;
            this._tbScreening1Fs3.Enabled = hasMehrlinge;

            this._tbScreening1Ssl2.Enabled = hasMehrlinge;
            this._tbScreening1Ssl3.Enabled = hasMehrlinge;

            this._cbMonochorial.Enabled = hasMehrlinge;
        }


        private void _btgbUntersuchungsstatusStandardwerte_Click(object sender, EventArgs e)
        {
            ((UltraschallScreening1)this._bsUltraschallScreening1.DataSource).SetUltraschallS1BODefaults();
        }

        /// <summary>
        /// Any exception, including the one thrown for a missing document, ends up in an error
        /// dialog rather than leaving the handler.
        /// </summary>
        private void _btNormkurvenSSL_Click(object sender, EventArgs e)
        {
            NormkurvenUtility _Norm = new NormkurvenUtility();

            try
            {
                if (this._Doc != null)
                {
                    _Norm.MessWerte = _Norm.GetNormkurvenValuesSSL(this._Doc);

                    // The out-of-range warning is shown, but the chart is still built and
                    // displayed.
                    if (_Norm.ValueOutOfRange)
                    {
                        MessageBox.Show(this.ParentForm, SR.ChartMessage_Range_S1, SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    NormkurvenForm _f = new NormkurvenForm();
                    _f.Size = new Size(485, 520);
                    _f.Text = "Normkurve für den fetalen Wachstumsverlauf";
                    _Norm.ImageHeight = 500;
                    _Norm.ImageSize = 480;
                    _f._pBNormkurve.Image = _Norm.CreateChart("FetalerWachstumsverlaufSSL");
                    _f.Show(this.ParentForm);
                }
                else
                {
                    throw new ArgumentNullException("Mutterpass");
                }
            }
            catch (Exception _e)
            {
                Dorrezo.Evlerio.Client.UI.MessageDialog.ShowError(this, _e.Message);
            }
        }

        /// <summary>
        /// Builds one combined chart: ATD values first, BPD values appended to the same list, and
        /// SSL values kept separately in SslMessWerte.
        /// </summary>
        private void _btNormkurven_Click(object sender, EventArgs e)
        {
            NormkurvenUtility _Norm = new NormkurvenUtility();

            try
            {
                if (this._Doc != null)
                {
                    _Norm.MessWerte = _Norm.GetNormkurvenValuesATD(this._Doc);
                    _Norm.MessWerte.AddRange(_Norm.GetNormkurvenValuesBPDinklVertOffset(this._Doc, "FetalerWachstumsverlaufALL"));

                    _Norm.SslMessWerte = _Norm.GetNormkurvenValuesSSL(this._Doc);

                    if (_Norm.ValueOutOfRange)
                    {
                        MessageBox.Show(this.ParentForm, SR.ChartMessage_Range_S1, SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    NormkurvenForm _f = new NormkurvenForm();
                    _f.Size = new Size(541, 730);
                    _f.Text = "Normkurven für den fetalen Wachstumsverlauf";
                    // Unlike the SSL chart, ImageSize is not set here, so NormkurvenUtility keeps
                    // whatever value it already holds.
                    _Norm.ImageHeight = 700;
                    _f._pBNormkurve.Image = _Norm.CreateChart("FetalerWachstumsverlaufALL");
                    _f.Show(this.ParentForm);
                }
                else
                {
                    throw new ArgumentNullException("Mutterpass");
                }
            }
            catch (Exception _e)
            {
                Dorrezo.Evlerio.Client.UI.MessageDialog.ShowError(this, _e.Message);
            }
        }

        private void _chScreening1Auffaelligkeiten_CheckedChanged(object sender, EventArgs e)
        {
            SetAuffaelligkeitenVisible();
        }

        /// <summary>
        /// Also runs during construction when SetSignature checks the box, so an open examination
        /// status is replaced by the defaults before the author fields are filled.
        /// </summary>
        private void _chUnterschriftDesArztes_CheckedChanged(object sender, EventArgs e)
        {
            if (((UltraschallScreening1)this._bsUltraschallScreening1.DataSource).UltraschallS1BOUntersuchungsstatusOffen)
            {
                ((UltraschallScreening1)this._bsUltraschallScreening1.DataSource).SetUltraschallS1BODefaults();
            }

            SetSignatureVisible();
            FillSignature();
        }

        /// <summary>
        /// Only the button that became checked writes the flag; clicking mm fires this handler with
        /// cm unchecked, which writes nothing, and then _rbMm_CheckedChanged sets Screening1InCm to
        /// false.
        /// </summary>
        private void _rbCm_CheckedChanged(object sender, EventArgs e)
        {
            if (this._rbCm.Checked)
            {
                ((UltraschallScreening1)this._bsUltraschallScreening1.DataSource).Screening1InCm = true;
            }
        }

        private void _rbMm_CheckedChanged(object sender, EventArgs e)
        {
            if (this._rbMm.Checked)
            {
                ((UltraschallScreening1)this._bsUltraschallScreening1.DataSource).Screening1InCm = false;
            }
        }

        /// <summary>
        /// Re-applies the enabled state each time the multiples box is toggled.
        /// </summary>
        private void _chScreening1Mehrlinge_CheckedChanged(object sender, EventArgs e)
        {
            EnableDisableFields(this._chScreening1Mehrlinge.Checked);
        }

        #endregion
    }
}
