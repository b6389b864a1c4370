using System.Collections.Generic;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Dialogs;
using Dorrezo.Evlerio.Client.DocumentView;
using SOLVORO.Evlerio.Module.MediaImport;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Client
{
    /// <summary>
    /// 098's options dialog creates a page when its node is first chosen; 089's import-device page
    /// binds its profile grid while it initialises and then names and hides the grid's columns; a page's
    /// Load handler reads what its initialisation set (099's eArztbrief page: its service); a page
    /// ends above the dialog's OK/Abbrechen row (099's GDT page fills its page with its form list).
    /// </summary>
    public class OptionsDialogTests
    {
        [Fact]
        public void APageChosenInTheOpenDialogKeepsTheColumnHeadersItsGridWasGiven()
        {
            List<OptionPageInfo> pages = new List<OptionPageInfo>
            {
                new OptionPageInfo("Allgemein", "Erste", typeof(OptionPage)),
                new OptionPageInfo("Geräte", "Importgeräte", typeof(ImportDeviceOptionPage)),
            };
            using (ApplicationOptionsDialog dialog = new ApplicationOptionsDialog(null, pages))
            {
                dialog.Show();
                Application.DoEvents();

                dialog.ShowOptionPage("Geräte", "Importgeräte");
                Application.DoEvents();

                DataGridView grid = (DataGridView)dialog.Controls.Find("profileView", true)[0];
                Assert.True(grid.Visible);
                Assert.Equal(new[] { "Gerätename", "Kürzel" }, new[] { grid.Columns[0].HeaderText, grid.Columns[1].HeaderText });
                Assert.False(grid.Columns[2].Visible);
            }
        }

        [Fact]
        public void APageEndsAboveTheDialogsButtonRow()
        {
            List<OptionPageInfo> pages = new List<OptionPageInfo> { new OptionPageInfo("Allgemein", "Erste", typeof(OptionPage)) };
            using (ApplicationOptionsDialog dialog = new ApplicationOptionsDialog(null, pages))
            {
                dialog.Show();
                Application.DoEvents();

                Control page = dialog.Controls.Find("OptionPage", true)[0];
                int pageBottom = dialog.PointToClient(page.PointToScreen(new System.Drawing.Point(0, page.Height))).Y;
                int buttonRowTop = dialog.PointToClient(dialog.OkBtn.Parent.PointToScreen(System.Drawing.Point.Empty)).Y;
                Assert.True(pageBottom <= buttonRowTop, pageBottom + " > " + buttonRowTop);
            }
        }

        private class OrderedPage : OptionPage
        {
            public static readonly List<string> Calls = new List<string>();
            public OrderedPage() { Load += delegate { Calls.Add("Load"); }; }
            protected override void InitializePage() { Calls.Add("InitializePage"); }
        }

        [Fact]
        public void APageChosenInTheOpenDialogIsInitialisedBeforeItLoads()
        {
            List<OptionPageInfo> pages = new List<OptionPageInfo>
            {
                new OptionPageInfo("Allgemein", "Erste", typeof(OptionPage)),
                new OptionPageInfo("Kommunikation", "eArztbrief", typeof(OrderedPage)),
            };
            using (ApplicationOptionsDialog dialog = new ApplicationOptionsDialog(null, pages))
            {
                dialog.Show();
                Application.DoEvents();

                dialog.ShowOptionPage("Kommunikation", "eArztbrief");
                Application.DoEvents();

                Assert.Equal(new[] { "InitializePage", "Load" }, OrderedPage.Calls);
            }
        }
    }
}
