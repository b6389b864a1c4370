using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Client.Services;

namespace Dorrezo.Evlerio.Module.Leistungsvergabe.View.CatalogueManagement
{
    /// <summary>
    /// The coding rules (Kodierregelwerk) in force on the chosen date, one line a rule: its id,
    /// category and description. The rules come from the diagnosis service when the view is shown
    /// and whenever the date changes.
    /// </summary>
    internal class KRWView : SubView
    {
        private readonly DateTimePicker _DatePicker;
        private readonly ListView _RuleList;

        public KRWView()
        {
            _DatePicker = new DateTimePicker { Dock = DockStyle.Top, Format = DateTimePickerFormat.Short, Value = DateTime.Today };
            _RuleList = new ListView { Dock = DockStyle.Fill, View = System.Windows.Forms.View.Details, FullRowSelect = true };
            _RuleList.Columns.Add("Id", 100);
            _RuleList.Columns.Add("Kategorie", 160);
            _RuleList.Columns.Add("Beschreibung", 600);
            _DatePicker.ValueChanged += (s, e) => LoadRules();
            Controls.Add(_RuleList);
            Controls.Add(_DatePicker);
        }

        protected override void OnShowUI(EventArgs e)
        {
            base.OnShowUI(e);
            LoadRules();
        }

        private void LoadRules()
        {
            _RuleList.Items.Clear();
            IDiagnosisService service = Dorrezo.Common.Services.ServiceManager.GetService<IDiagnosisService>();
            kodierregel_liste_typ rules = service != null ? service.GetKRW(_DatePicker.Value.Date) : null;
            if (rules == null || rules.kodierregel == null)
                return;
            foreach (kodierregel rule in rules.kodierregel)
            {
                _RuleList.Items.Add(new ListViewItem(new string[]
                {
                    rule.id != null ? rule.id.V : string.Empty,
                    rule.regelkategorie != null ? rule.regelkategorie.DN : string.Empty,
                    rule.beschreibung != null ? rule.beschreibung.V : string.Empty
                }));
            }
        }
    }
}
