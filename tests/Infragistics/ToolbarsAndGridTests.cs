using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Dorrezo.NetAdvantage.Resources;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Infragistics
{
    public class ToolbarsAndGridTests
    {
        public class Entry
        {
            public string Name { get; set; }
            public int Count { get; set; }
        }

        private static IEnumerable<Control> All(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (Control d in All(c)) yield return d;
            }
        }

        [Fact]
        public void CustomizedToolbarShowsGermanText_RibbonClickReachesHandler_GridShowsRows()
        {
            CultureInfo previous = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
            try { Strings.Customize(); }
            finally { Thread.CurrentThread.CurrentUICulture = previous; }

            using (Form form = new Form())
            using (UltraToolbarsManager manager = new UltraToolbarsManager())
            {
                string clicked = null;
                manager.ToolClick += (s, e) => clicked = e.Tool.Key;
                manager.DockWithinContainer = form;
                manager.Tools.Add(new ButtonTool("Print") { SharedProps = { Caption = "Drucken" } });
                manager.Toolbars.AddToolbar("Main").Tools.AddTool("Print");
                manager.Ribbon.Visible = true;
                manager.Ribbon.Tabs.Add("Start").Groups.Add("Files").Tools.AddTool("Print");

                UltraGrid grid = new UltraGrid();
                form.Controls.Add(grid);
                grid.DataSource = new List<Entry> { new Entry { Name = "a", Count = 1 }, new Entry { Name = "b", Count = 2 } };
                form.Show();

                All(form).OfType<Button>().Single(b => b.Text == "Drucken").PerformClick();
                Assert.Equal("Print", clicked);
                Assert.Equal("Symbolleiste", All(form).OfType<ToolStrip>().Single().AccessibleName);

                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("b", grid.Rows[1].Cells["Name"].Value);
                grid.Rows[1].Activate();
                Assert.Equal(2, ((Entry)grid.ActiveRow.ListObject).Count);
            }
        }
    }
}
