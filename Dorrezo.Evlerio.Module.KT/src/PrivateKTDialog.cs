using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.KT;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.UI;
using ServiceManager = Dorrezo.Evlerio.Client.Services.ServiceManager;

namespace Dorrezo.Evlerio.Module.KT
{
    /// <summary>
    /// Edits a private insurer record: a new record (empty StammsatzId) is inserted on OK, an
    /// existing one updated. The search name is a must field.
    /// </summary>
    public class PrivateKTDialog : DialogBase
    {
        private readonly KTStammsatzPrivat _Stammsatz;
        private Label _lblKassensuchname;
        private TextBox _tbKassensuchname;
        private TextBox _tbKurzbezeichnung;
        private TextBox _tbKatasterNr;
        private TextBox _tbRegulierungsNr;
        private TextBox _tbUnternehmensNr;

        public PrivateKTDialog(KTStammsatzPrivat stammsatz)
        {
            if (stammsatz == null)
                throw new ArgumentNullException("stammsatz");
            _Stammsatz = stammsatz;
            InitializeComponent();
            _tbKassensuchname.Text = stammsatz.Kassensuchname;
            _tbKurzbezeichnung.Text = stammsatz.Kurzbezeichnung;
            _tbKatasterNr.Text = stammsatz.KatasterNr;
            _tbRegulierungsNr.Text = stammsatz.RegulierungsNr;
            _tbUnternehmensNr.Text = stammsatz.UnternehmensNr;
        }

        protected override void OnOkButtonClick(CancelEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(_tbKassensuchname.Text))
            {
                _lblKassensuchname.ForeColor = Color.Red;
                MessageDialog.ShowError(this, SR.TempKTDialog_MustFieldFollowingMustFieldsMustBeFilled + "\n\n*\t" + SR.TempKTDialog_MustFieldKassennameMustBeFilled);
                _tbKassensuchname.Focus();
                e.Cancel = true;
                return;
            }

            _Stammsatz.Kassensuchname = _tbKassensuchname.Text.Trim();
            _Stammsatz.Kurzbezeichnung = _tbKurzbezeichnung.Text.Trim();
            _Stammsatz.KatasterNr = _tbKatasterNr.Text.Trim();
            _Stammsatz.RegulierungsNr = _tbRegulierungsNr.Text.Trim();
            _Stammsatz.UnternehmensNr = _tbUnternehmensNr.Text.Trim();

            IInternalKTService ktService = ServiceManager.GetService<IInternalKTService>();
            if (_Stammsatz.StammsatzId == Guid.Empty)
                _Stammsatz.StammsatzId = ktService.KTInsertPrivatStammsatz(_Stammsatz);
            else
                ktService.KTUpdatePrivatStammsatz(_Stammsatz);
        }

        private TextBox AddField(string caption, int row, out Label label)
        {
            label = new Label { Text = caption, AutoSize = true, Location = new Point(12, 15 + row * 28) };
            TextBox textBox = new TextBox { Location = new Point(150, 12 + row * 28), Width = 250 };
            ContentPanel.Controls.Add(label);
            ContentPanel.Controls.Add(textBox);
            return textBox;
        }

        private void InitializeComponent()
        {
            Label label;
            this.SuspendLayout();
            _tbKassensuchname = AddField(SR.KTSearchInsuranceSearchName, 0, out _lblKassensuchname);
            _tbKurzbezeichnung = AddField(SR.PrivateKTDialog_Kurzbezeichnung, 1, out label);
            _tbKatasterNr = AddField(SR.KTSearchInsuranceKatasterNr, 2, out label);
            _tbRegulierungsNr = AddField(SR.KTSearchInsuranceRegulierungsNr, 3, out label);
            _tbUnternehmensNr = AddField(SR.KTSearchInsuranceUnternehmensNr, 4, out label);
            this.ClientSize = new Size(420, 210);
            this.Text = SR.PrivateKTDialog_Title;
            this.Name = "PrivateKTDialog";
            this.ResumeLayout(false);
        }
    }
}
