using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.UI;
using SOLVORO.Evlerio.Services.Communication.Contract;

namespace Dorrezo.Evlerio.Module.Patient.MedicalMessaging
{
    /// <summary>
    /// Finds the receivers of a KIM message in the directory service (LDAP) of the sender's
    /// account: every word of the search text must match; the checked entries are the receivers.
    /// </summary>
    public class LDAPSearchDialog : Form
    {
        private readonly KIMAccountInfo _Account;
        private readonly long _CostCenterId;
        private readonly TextBox _TbSearch = new TextBox();
        private readonly Button _BtnSearch = new Button();
        private readonly ListView _Results = new ListView();
        private readonly Button _BtnOk = new Button();
        private readonly Button _BtnCancel = new Button();

        public LDAPSearchDialog(KIMAccountInfo account, long costCenterId, string filterText)
        {
            _Account = account;
            _CostCenterId = costCenterId;

            Text = "Verzeichnisdienst durchsuchen";
            Size = new Size(820, 520);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            Panel top = new Panel { Dock = DockStyle.Top, Height = 32 };
            _TbSearch.SetBounds(8, 6, 600, 22);
            _TbSearch.Text = filterText ?? string.Empty;
            _BtnSearch.SetBounds(616, 4, 100, 24);
            _BtnSearch.Text = "Suchen";
            _BtnSearch.Click += (s, e) => Search();
            top.Controls.Add(_TbSearch);
            top.Controls.Add(_BtnSearch);

            _Results.View = View.Details;
            _Results.CheckBoxes = true;
            _Results.FullRowSelect = true;
            _Results.Dock = DockStyle.Fill;
            _Results.Columns.Add("Name", 200);
            _Results.Columns.Add("Organisation", 180);
            _Results.Columns.Add("Fachgruppe", 120);
            _Results.Columns.Add("Anschrift", 180);
            _Results.Columns.Add("Adresse", 200);

            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            _BtnOk.SetBounds(600, 6, 100, 24);
            _BtnOk.Text = "OK";
            _BtnOk.DialogResult = DialogResult.OK;
            _BtnCancel.SetBounds(706, 6, 100, 24);
            _BtnCancel.Text = "Abbrechen";
            _BtnCancel.DialogResult = DialogResult.Cancel;
            bottom.Controls.Add(_BtnOk);
            bottom.Controls.Add(_BtnCancel);
            AcceptButton = _BtnSearch;
            CancelButton = _BtnCancel;

            Controls.Add(_Results);
            Controls.Add(top);
            Controls.Add(bottom);
        }

        /// <summary>The checked directory entries.</summary>
        public List<LDAPSSearchResult> SelectedReceivers
        {
            get { return _Results.CheckedItems.Cast<ListViewItem>().Select(item => (LDAPSSearchResult)item.Tag).ToList(); }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (!string.IsNullOrWhiteSpace(_TbSearch.Text))
                Search();
        }

        private void Search()
        {
            List<string> words = _TbSearch.Text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            if (words.Count == 0)
                return;

            LDAPSearchRequest request = new LDAPSearchRequest
            {
                SearchItems = words,
                UseOR = false,
                FieldsFilter = LDAPSearchFields.All,
                CostCenterId = _CostCenterId,
            };

            List<LDAPSSearchResult> found;
            Cursor = Cursors.WaitCursor;
            try
            {
                IMedicalMessageService service = Dorrezo.Common.Services.ServiceManager.GetService<IMedicalMessageService>();
                found = service.SearchLDAP(request, _Account, false);
            }
            catch (Exception ex)
            {
                MessageDialog.ShowError(this, ex.Message);
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            _Results.BeginUpdate();
            _Results.Items.Clear();
            foreach (LDAPSSearchResult entry in found ?? new List<LDAPSSearchResult>())
            {
                if (entry.IsResultEmpty)
                    continue;
                _Results.Items.Add(new ListViewItem(new[]
                {
                    string.Format("{0}, {1}", entry.Nachname, entry.Vorname).Trim(',', ' '),
                    entry.Organisation,
                    entry.Fachgruppe,
                    string.Format("{0} {1} {2}", entry.Streetaddress, entry.Zipcode, entry.Location).Trim(),
                    entry.Mailaddresses == null ? string.Empty : string.Join("; ", entry.Mailaddresses),
                }) { Tag = entry });
            }
            _Results.EndUpdate();
        }
    }
}
