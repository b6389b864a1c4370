using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Win.Tools.MandatoryFieldExtender;

namespace Dorrezo.Evlerio.Module.UserManagement.Controls
{
    /// <summary>
    /// Edits the private-accounting bank account of a cost centre: owner, bank, IBAN, BIC and a
    /// description. Save creates the account on the cost centre or updates the one it has.
    /// </summary>
    [ToolboxItem(false)]
    public class BankAccountControl : UserControl
    {
        private readonly TextBox _tbOwner = new TextBox();
        private readonly TextBox _tbBankName = new TextBox();
        private readonly TextBox _tbIban = new TextBox();
        private readonly TextBox _tbBic = new TextBox();
        private readonly TextBox _tbDescription = new TextBox();
        private MandatoryFieldExtender _MandatoryFieldExtender;
        private BankAccount _Account;
        private bool _Loading;

        public BankAccountControl()
        {
            TableLayoutPanel layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            AddRow(layout, "Kontoinhaber", _tbOwner);
            AddRow(layout, "Bank", _tbBankName);
            AddRow(layout, "IBAN", _tbIban);
            AddRow(layout, "BIC", _tbBic);
            AddRow(layout, "Beschreibung", _tbDescription);
            Controls.Add(layout);
        }

        internal event EventHandler HasChanged;

        public CostCenter OwnCostCenter { get; set; }
        public CostCenterData OwnCostCenterData { get; set; }
        public CareProvider OwnCareProvider { get; set; }
        public CareProviderData OwnCareProviderData { get; set; }

        private void AddRow(TableLayoutPanel layout, string caption, TextBox box)
        {
            box.Dock = DockStyle.Fill;
            box.TextChanged += (s, e) => { if (!_Loading) HasChanged?.Invoke(this, EventArgs.Empty); };
            layout.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(box);
        }

        /// <summary>Shows the private bank account of the cost centre (none for a new one, id -1).</summary>
        internal void InitializeBankAccountControl(MandatoryFieldExtender mandatoryFieldExtender, CostCenter costCenter, long costCenterID)
        {
            _MandatoryFieldExtender = mandatoryFieldExtender;
            OwnCostCenter = costCenter;
            _Account = costCenter != null && costCenterID >= 0 ? costCenter.GetBankAccount(AccountingMode.Privat) : null;
            BankAccountData data = _Account != null ? _Account.Data : BankAccountData.Default;
            _Loading = true;
            try
            {
                _tbOwner.Text = data.AccountOwner;
                _tbBankName.Text = data.BankName;
                _tbIban.Text = data.IBAN;
                _tbBic.Text = data.BIC;
                _tbDescription.Text = data.Description;
            }
            finally
            {
                _Loading = false;
            }
        }

        /// <summary>Owner and IBAN are mandatory when set so.</summary>
        internal void SetMandatoryFields(bool mandatory)
        {
            if (_MandatoryFieldExtender == null)
                return;
            _MandatoryFieldExtender.SetIsMandatoryField(_tbOwner, mandatory);
            _MandatoryFieldExtender.SetIsMandatoryField(_tbIban, mandatory);
        }

        /// <summary>
        /// Writes the account to OwnCostCenter. Nothing entered is no account and no error; false
        /// when there is no cost centre to save to.
        /// </summary>
        internal bool Save()
        {
            if (OwnCostCenter == null)
                return false;
            bool empty = _tbOwner.Text.Trim().Length == 0 && _tbIban.Text.Trim().Length == 0 && _tbBankName.Text.Trim().Length == 0;
            if (_Account == null && empty)
                return true;
            BankAccountData data = _Account != null ? _Account.Data : BankAccountData.Default;
            data.OwnerPartyID = OwnCostCenter.ID;
            data.AccountingMode = AccountingMode.Privat;
            data.AccountOwner = _tbOwner.Text.Trim();
            data.BankName = _tbBankName.Text.Trim();
            data.IBAN = _tbIban.Text.Replace(" ", string.Empty).ToUpperInvariant();
            data.BIC = _tbBic.Text.Trim().ToUpperInvariant();
            data.Description = _tbDescription.Text.Trim();
            if (_Account == null)
            {
                OwnCostCenter.CreateBankAccount(data);
                _Account = OwnCostCenter.GetBankAccount(AccountingMode.Privat);
            }
            else
            {
                OwnCostCenter.UpdateBankAccount(data);
            }
            return true;
        }
    }
}
