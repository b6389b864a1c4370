using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Common.DataContainer;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.Leistungsvergabe.Keytabs;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Module.Leistungsvergabe.Model;
using Dorrezo.Evlerio.Module.Leistungsvergabe.View.Dialogs;
using Dorrezo.Evlerio.Tests.Modules;
using Dorrezo.Evlerio.Tests.ServiceHost;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Client
{
    /// <summary>
    /// 020's rule-check dialog: a finding of an unsaved service gets a choice whether it is saved anyway
    /// (RuleCheckManager saves the service only then, and then asks for its Zusatzangaben).
    /// </summary>
    public class RuleCheckErrorDialogTests : IClassFixture<HostFixture>, IDisposable
    {
        private readonly PropertyFileSnapshot _Properties = new PropertyFileSnapshot();

        public RuleCheckErrorDialogTests(HostFixture host)
        {
            LoginTests.ConnectClientToHost(host);
        }

        private class Finding : IRuleCheckErrorMessage
        {
            public RuleChecks ViolatedRule { get { return default(RuleChecks); } }
            public string ErrorMessage { get { return "Zur Leistung 03230 fehlt die Zusatzangabe 5006 (Um-Uhrzeit)."; } }
            public ErrorSeverity Severity { get { return ErrorSeverity.Error; } }
            public long LeistungId { get { return 0; } }
            public string FK5001 { get { return "03230"; } }
            public DateTime Date { get { return DateTime.Today; } }
        }

        [Fact]
        public void AFindingsChoiceShowsItsTextAndTheUserCanChooseToSaveAnyway()
        {
            RuleCheckResultsImpl results = new RuleCheckResultsImpl();
            results.AddRuleCheckErrorMessage(new Finding());
            object shown = null;
            bool editing = false;
            using (RuleCheckErrorDialog dialog = new RuleCheckErrorDialog())
            {
                dialog.Shown += delegate
                {
                    DataGridView grid = (DataGridView)dialog.Controls.Find("dgvErrors", true)[0];
                    DataGridViewCell choice = grid.Rows[0].Cells[3];
                    shown = choice.FormattedValue;
                    grid.CurrentCell = choice;
                    editing = grid.BeginEdit(false);
                    if (editing)
                    {
                        ((ComboBox)grid.EditingControl).SelectedIndex = 1;
                        grid.NotifyCurrentCellDirty(true);
                        grid.EndEdit();
                    }
                    dialog.DialogResult = DialogResult.OK;
                };
                dialog.ShowDialog(null, results, new List<long>());
            }

            Assert.Equal("Nicht erfassen", shown);
            Assert.True(editing);
            Assert.True(results.RuleCheckResults[0].SaveAnyway);
        }

        /// <summary>
        /// The Zusatzangaben dialog the rule check leads to saves a service given twice without
        /// implant register Melde-IDs (their count is checked against the quantity only when some are given).
        /// </summary>
        [Fact]
        public void TheZusatzangabenOfAServiceGivenTwiceWithoutMeldeIdsAreSaved()
        {
            // The dialog runs in the started client, as in the program (no patient open yet); the
            // start's own closer would close it too, so this test's closer takes over.
            Timer started = ScheinEntryTests.Start(new List<string>());
            started.Stop();
            List<string> messages = new List<string>();
            DialogResult result;
            try
            {
                LeistungContext context = new LeistungContext(null, DateTime.Today, GebuehrenOrdnung.EBM);
                Leistung service = new Leistung { FK5001 = "03230", FK4121 = GebuehrenOrdnung.EBM, Date = DateTime.Today, Quantity = 2 };
                Dictionary<string, ICatalogGnrInfo> infos = new Dictionary<string, ICatalogGnrInfo>
                {
                    { "03230", new CatalogGnrInfo(context, new Dorrezo.Evlerio.Beo.Leistungsvergabe.Ebm.Gebuehrennummer { Gebuehrenziffer = "03230" }) }
                };
                using (ZusatzangabenDialog dialog = new ZusatzangabenDialog())
                using (Timer saver = new Timer { Interval = 200 })
                using (Timer closer = new Timer { Interval = 500 })
                {
                    // Save is clicked; a message it raises is noted and closed, then the dialog if it stays open.
                    saver.Tick += delegate
                    {
                        saver.Stop();
                        ((Button)dialog.AcceptButton).PerformClick();
                    };
                    closer.Tick += delegate
                    {
                        foreach (Form open in Application.OpenForms)
                        {
                            if (open != dialog && open.Modal)
                            {
                                messages.Add(open.Text);
                                open.Close();
                                return;
                            }
                        }
                        if (dialog.DialogResult == DialogResult.None)
                        {
                            dialog.DialogResult = DialogResult.Cancel;
                        }
                    };
                    dialog.Shown += delegate
                    {
                        saver.Start();
                        closer.Start();
                    };
                    result = dialog.ShowDialog(null, new ZusatzInfo(new List<Leistung> { service }, infos), context, new List<Leistung>());
                }
            }
            finally
            {
                AppRuntime.Shutdown();
                started.Dispose();
            }

            Assert.Empty(messages);
            Assert.Equal(DialogResult.OK, result);
        }

        public void Dispose()
        {
            _Properties.Dispose();
        }
    }
}
