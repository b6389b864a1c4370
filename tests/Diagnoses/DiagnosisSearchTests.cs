using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dorrezo.Evlerio.Beo.Diagnoses;
using Dorrezo.Evlerio.Beo.Ops;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Module.Patient.Diagnoses.Dialogs;
using Dorrezo.Evlerio.Module.Patient.Diagnoses.Search;
using Dorrezo.Evlerio.Tests.Client;
using Dorrezo.Evlerio.Tests.Modules;
using Dorrezo.Evlerio.Tests.ServiceHost;
using Dorrezo.Evlerio.Win;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Diagnoses
{
    /// <summary>
    /// Behind the login, 049's diagnosis search as the search box's "Diagnosekatalog" opens it:
    /// a term of its catalogue search (as "Suche starten" or Return raise it) lists the codes found.
    /// </summary>
    public class DiagnosisSearchTests : IClassFixture<HostFixture>, System.IDisposable
    {
        private readonly PropertyFileSnapshot _Properties = new PropertyFileSnapshot();

        public DiagnosisSearchTests(HostFixture host)
        {
            LoginTests.ConnectClientToHost(host);
        }

        [Fact]
        public void ATermOfTheCatalogueSearchListsTheCodesFoundByTextAndByCode()
        {
            List<string> errors = new List<string>();
            Timer closer = ScheinEntryTests.Start(errors);
            long sectionId = 0;
            try
            {
                sectionId = DiagnosesServiceTests.SaveTestSection();
                using (Form window = new Form())
                {
                    SubView view = new SubView { Dock = DockStyle.Fill };
                    window.Controls.Add(view);
                    window.Show();
                    DiagnosesSearchWindow search = new DiagnosesSearchWindow { IsDiagnosis = true };
                    SearchWindow.AddNewSearchWindowToSubView(search, view, "DiaSearch", "Diagnosesuche", "Diagnosesuche", "Diagnosesuche", "Diagnosesuche", true);
                    Application.DoEvents();

                    Assert.Equal(new[] { "X90.0" }, Found(search, "akute testbronch"));
                    Assert.Equal(new[] { "X90", "X90.0", "X90.1" }, Found(search, "X90"));
                }
            }
            finally
            {
                if (sectionId > 0)
                    DiagnosesServiceTests.DeleteTestSection(sectionId);
                AppRuntime.Shutdown();
                closer.Dispose();
            }
        }

        /// <summary>
        /// The Katalog tab's tree as the user walks it: choosing a group lists its codes, choosing its
        /// three-character code lists the billable codes under it (049's DiagnosisService).
        /// </summary>
        [Fact]
        public void AChoiceInTheCatalogueTreeListsTheGroupsCodesAndTheBillableOnes()
        {
            List<string> errors = new List<string>();
            Timer closer = ScheinEntryTests.Start(errors);
            long sectionId = 0;
            try
            {
                sectionId = DiagnosesServiceTests.SaveTestSection();
                using (Form window = new Form())
                {
                    SubView view = new SubView { Dock = DockStyle.Fill };
                    window.Controls.Add(view);
                    window.Show();
                    DiagnosesSearchWindow search = new DiagnosesSearchWindow { IsDiagnosis = true };
                    SearchWindow.AddNewSearchWindowToSubView(search, view, "DiaSearch", "Diagnosesuche", "Diagnosesuche", "Diagnosesuche", "Diagnosesuche", true);
                    search.ProcessSearch("catalogBasedSearch", "catalogSearchCatalog", "1");
                    Application.DoEvents();
                    UltraTree tree = Controls(Controls(search).OfType<DiagnosesSearchCatalogInputControlCatalog>().Single()).OfType<UltraTree>().Single();
                    UltraTreeNode section = tree.Nodes.Cast<UltraTreeNode>().Single(n => ((IcdSection)n.Tag).SectionId == sectionId);
                    section.Expanded = true;
                    UltraTreeNode group = section.Nodes[0];
                    group.Expanded = true;

                    group.Selected = true;
                    Assert.Equal(new[] { "X90", "X90.0", "X90.1" }, Listed(search));
                    group.Nodes[0].Selected = true;
                    Assert.Equal(new[] { "X90.0", "X90.1" }, Listed(search));
                }
            }
            finally
            {
                if (sectionId > 0)
                    DiagnosesServiceTests.DeleteTestSection(sectionId);
                AppRuntime.Shutdown();
                closer.Dispose();
            }
        }

        /// <summary>
        /// 020's Zusatzangaben "OPS suchen" opens 049's OpsSearchDialog, whose search has no search
        /// window around it: a term lists the OPS codes found by text and by code, not diagnoses.
        /// </summary>
        [Fact]
        public void TheOpsSearchDialogListsTheOpsFoundByTextAndByCode()
        {
            List<string> errors = new List<string>();
            Timer closer = ScheinEntryTests.Start(errors);
            long chapterId = 0;
            try
            {
                chapterId = OpsServiceTests.SaveTestChapter();
                using (OpsSearchDialog dialog = new OpsSearchDialog())
                {
                    dialog.Show();
                    Application.DoEvents();
                    SearchChildWindow search = Controls(dialog).OfType<OpsSearchChildWindowCatalog>().Single();

                    Assert.Equal(new[] { "9-990.1" }, FoundOps(search, "Knie: rechts"));
                    Assert.Equal(new[] { "9-990", "9-990.0", "9-990.1" }, FoundOps(search, "9-990"));
                }
            }
            finally
            {
                if (chapterId > 0)
                    OpsServiceTests.DeleteTestChapter(chapterId);
                AppRuntime.Shutdown();
                closer.Dispose();
            }
        }

        private static string[] FoundOps(SearchChildWindow search, string term)
        {
            search.ProcessSearch("simpleSearchCatalog", term);
            Application.DoEvents();
            return Controls(search.SearchResultsControl).OfType<UltraTree>().Single().Nodes.Select(n => ((Ops)n.Tag).Key).ToArray();
        }

        /// <summary>The codes the catalogue search's results list after the term is searched.</summary>
        private static string[] Found(DiagnosesSearchWindow search, string term)
        {
            search.ProcessSearch("catalogBasedSearch", "simpleSearchCatalog", term);
            return Listed(search);
        }

        /// <summary>The codes the catalogue search's results list.</summary>
        private static string[] Listed(DiagnosesSearchWindow search)
        {
            Application.DoEvents();
            Control results = Controls(search).OfType<DiagnosesSearchResultsControlCatalog>().Single();
            return Controls(results).OfType<UltraTree>().Single().Nodes.Select(n => ((Diagnosis)n.Tag).FK6001).ToArray();
        }

        private static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control below in Controls(child))
                    yield return below;
            }
        }

        public void Dispose()
        {
            _Properties.Dispose();
        }
    }
}
