using System;
using System.Collections.Generic;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Client.UI;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik;
using SOLVORO.Evlerio.Services.Communication.Contract.Telematik.KonnektorWebServices.Event;
using TIConnectorClientService = Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Helpers.TIConnectorClientService;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Dialogs
{
    /// <summary>
    /// Configures the comfort signature of a doctor's card (HBA) at the connector: shows its status
    /// and switches it on, protected by a signature password (kept as its SHA-512 hash, which the
    /// signing later asks for), or off. Closes with OK once a status was changed.
    /// </summary>
    public class ComfortSignatureDialog : Form
    {
        private readonly ComboBox _CbCards = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly Label _LblStatus = new Label { AutoSize = false };
        private readonly TextBox _TbPassword = new TextBox { UseSystemPasswordChar = true };
        private readonly TextBox _TbRepeat = new TextBox { UseSystemPasswordChar = true };
        private readonly Button _BtnOn = new Button { Text = "Einschalten" };
        private readonly Button _BtnOff = new Button { Text = "Ausschalten" };
        private readonly List<CardInfoType> _Cards = new List<CardInfoType>();
        private TIConnectorClientService _Client;

        public ComfortSignatureDialog()
        {
            Text = "Komfortsignatur";
            ClientSize = new Size(480, 250);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            AddRow("Heilberufsausweis:", _CbCards, 12);
            _LblStatus.SetBounds(12, 44, 456, 60);
            AddRow("Signatur-Passwort:", _TbPassword, 112);
            AddRow("Wiederholung:", _TbRepeat, 142);
            _BtnOn.SetBounds(160, 176, 100, 26);
            _BtnOff.SetBounds(266, 176, 100, 26);
            Button close = new Button { Text = "Schließen", DialogResult = DialogResult.Cancel };
            close.SetBounds(380, 214, 88, 26);
            CancelButton = close;
            Controls.AddRange(new Control[] { _LblStatus, _BtnOn, _BtnOff, close });

            _CbCards.SelectedIndexChanged += (s, e) => ShowStatus();
            _BtnOn.Click += (s, e) => SetStatus(true);
            _BtnOff.Click += (s, e) => SetStatus(false);
        }

        private void AddRow(string caption, Control editor, int top)
        {
            Label label = new Label { Text = caption, AutoSize = true };
            label.Location = new Point(12, top + 3);
            editor.SetBounds(160, top, 308, 22);
            Controls.Add(label);
            Controls.Add(editor);
        }

        /// <summary>The doctor's cards reachable at the connector of this workstation's TI assignment.</summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            IUserManagementService users = ServiceManager.GetService<IUserManagementService>();
            _Client = new TIConnectorClientService();
            if (!_Client.TryToInitializeConfigAndContext(null, users.SelectedCareProvider == null ? (long?)null : users.SelectedCareProvider.ID))
            {
                MessageDialog.ShowError(this, "Der Konnektordienst konnte nicht initialisiert werden. Bitte legen Sie zuerst eine TI-Zuordnung an.");
                return;
            }
            foreach (CardInfoType card in _Client.GetAllReachableLECardInfos(false) ?? new List<CardInfoType>())
            {
                if (card.CardType == CardTypeType.HBA || card.CardType == CardTypeType.HBAx)
                {
                    _Cards.Add(card);
                    _CbCards.Items.Add(string.Format("{0} ({1})", card.CardHolderName, card.Iccsn));
                }
            }
            if (_CbCards.Items.Count > 0)
                _CbCards.SelectedIndex = 0;
            else
                _LblStatus.Text = "Es ist kein Heilberufsausweis erreichbar.";
        }

        private CardInfoType SelectedCard
        {
            get { return _CbCards.SelectedIndex < 0 ? null : _Cards[_CbCards.SelectedIndex]; }
        }

        private void ShowStatus()
        {
            CardInfoType card = SelectedCard;
            if (card == null)
                return;
            ComfortSignatureStatus status = _Client.GetComfortSignatureStatus(card);
            bool enabled = status != null && status.IsComfortSignatureEnabled;
            _LblStatus.Text = status == null ? "Der Status ist nicht ermittelbar."
                : enabled ? string.Format("Eingeschaltet: noch {0} von {1} Signaturen, noch {2} gültig.",
                    status.RemainingCount, status.MaxSignatureCount, status.RemainingValidity)
                : "Ausgeschaltet.";
            _BtnOn.Enabled = !enabled;
            _BtnOff.Enabled = enabled;
        }

        private void SetStatus(bool enable)
        {
            CardInfoType card = SelectedCard;
            if (card == null)
                return;
            string hash = null;
            if (enable)
            {
                if (string.IsNullOrEmpty(_TbPassword.Text) || _TbPassword.Text != _TbRepeat.Text)
                {
                    MessageDialog.ShowError(this, "Bitte geben Sie das Signatur-Passwort zweimal gleich ein.");
                    return;
                }
                using (SHA512Managed sha = new SHA512Managed())
                {
                    hash = BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(_TbPassword.Text))).Replace("-", string.Empty);
                }
            }

            try
            {
                // The client wrapper leaves the status alone; the connector service switches it.
                ITIConnectorService connector = Dorrezo.Common.Services.ServiceManager.GetService<ITIConnectorService>();
                bool? done = connector.SetKomfortSignaturStatus(card, enable, hash);
                if (done == true)
                    _Changed = true;
                else
                    MessageDialog.ShowError(this, "Der Konnektor hat die Komfortsignatur nicht umgeschaltet.");
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(this, ex.Message);
            }
            _TbPassword.Clear();
            _TbRepeat.Clear();
            ShowStatus();
        }

        private bool _Changed;

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // A changed status closes with OK, so the card page shows it again.
            if (_Changed)
                DialogResult = DialogResult.OK;
            base.OnFormClosing(e);
        }
    }
}
