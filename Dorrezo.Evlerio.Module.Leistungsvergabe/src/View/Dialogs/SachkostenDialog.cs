using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.UI;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs
{
    using SR = Dorrezo.Evlerio.Module.Leistungsvergabe.SR;

    /// <summary>
    /// Entry of one material cost (FK 5011 name, FK 5012 cost in cent); for an ASV service the
    /// manufacturer, article number and invoice number (FK 5074-5076) as well.
    /// </summary>
    public partial class SachkostenDialog : DialogBase
    {
        private readonly bool _IsAsvAngabe;

        public SachkostenDialog()
            : this(true)
        {
        }

        /// <param name="isAsvAngabe">true where the service has no ASV number: then only name and
        /// cost are asked for.</param>
        public SachkostenDialog(bool isAsvAngabe)
            : this(isAsvAngabe, false)
        {
        }

        /// <param name="isAsvAngabe">true where the service has no ASV number.</param>
        /// <param name="before2020">true for a Schein before 1/2020, whose invoice number is not
        /// asked for.</param>
        public SachkostenDialog(bool isAsvAngabe, bool before2020)
        {
            _IsAsvAngabe = isAsvAngabe;
            InitializeComponent();

            bool details = !isAsvAngabe;
            _LabelHersteller.Visible = _TextHersteller.Visible = details;
            _LabelArtikel.Visible = _TextArtikel.Visible = details;
            _LabelRechnung.Visible = _TextRechnung.Visible = details && !before2020;
        }

        public string Bezeichner { get { return _TextBezeichner.Text.Trim(); } }

        public string Kosten { get { return _TextKosten.Text.Trim(); } }

        public string HerstellerName { get { return _TextHersteller.Text.Trim(); } }

        public string ArtikelNummer { get { return _TextArtikel.Text.Trim(); } }

        public string RechnungsNummer { get { return _TextRechnung.Text.Trim(); } }

        /// <summary>Shows the dialog with an existing entry to change.</summary>
        public DialogResult ShowDialog(string bezeichner, string kosten)
        {
            return ShowDialog(bezeichner, kosten, string.Empty, string.Empty, string.Empty);
        }

        /// <summary>Shows the dialog with an existing entry (and its ASV details) to change.</summary>
        public DialogResult ShowDialog(string bezeichner, string kosten, string herstellerName, string artikelNummer, string rechnungsNummer)
        {
            _TextBezeichner.Text = bezeichner;
            _TextKosten.Text = kosten;
            _TextHersteller.Text = herstellerName;
            _TextArtikel.Text = artikelNummer;
            _TextRechnung.Text = rechnungsNummer;
            return ShowDialog();
        }

        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            string error = Validate(Bezeichner, Kosten, _IsAsvAngabe, HerstellerName, ArtikelNummer);
            if (error != null)
            {
                MessageDialog.ShowError(this, error);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The message for the first invalid input, or null: a name is required, the cost is a
        /// whole positive number of cents; an ASV entry needs manufacturer and article number.
        /// </summary>
        internal static string Validate(string bezeichner, string kosten, bool isAsvAngabe, string herstellerName, string artikelNummer)
        {
            if (string.IsNullOrEmpty(bezeichner))
            {
                return SR.SachkostenDialogWrongBezeichnung;
            }
            if (string.IsNullOrEmpty(kosten))
            {
                return SR.SachkostenDialogWrongKosten;
            }
            long cent;
            if (!long.TryParse(kosten, NumberStyles.None, CultureInfo.InvariantCulture, out cent))
            {
                return SR.SachkostenDialogKostenNotNumeric;
            }
            if (!isAsvAngabe)
            {
                if (string.IsNullOrEmpty(herstellerName))
                {
                    return SR.SachkostenDialogHerstellernameEmpty;
                }
                if (string.IsNullOrEmpty(artikelNummer))
                {
                    return SR.SachkostenDialogArtikelnummerEmpty;
                }
            }
            return null;
        }
    }
}
