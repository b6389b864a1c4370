using System.Threading;
using System.Windows.Forms;
using Dorrezo.Evlerio.Client.DocumentView;
using Dorrezo.Evlerio.Win;
using Xunit;

namespace Dorrezo.Evlerio.Tests.Client
{
    /// <summary>
    /// 030's search windows (the medication, diagnosis and insurer searches) fly out of the view
    /// they are added to, docked in the view's flyout area (098's flyout manager on the dock stand-in).
    /// </summary>
    public class SearchFlyoutTests
    {
        [Fact]
        public void ASearchWindowFliesOutOfTheViewItIsAddedTo()
        {
            using (Form window = new Form())
            {
                SubView view = new SubView { Dock = DockStyle.Fill };
                window.Controls.Add(view);
                window.Show();
                SearchWindow search = new SearchWindow();

                SearchWindow.AddNewSearchWindowToSubView(search, view, "search", "Suche", "Suche", "Suche", "Suche", true);
                Application.DoEvents();

                Assert.Same(search, view.FlyoutControlFromKey("search"));
                Assert.True(search.Visible);
                // Flown out again, it stays the one window of its key.
                view.ActivateFlyoutWindow("search");
                Assert.Same(search, SearchWindow.GetSearchWindowByKey("search", view));
            }
        }

        [Fact]
        public void ASearchControlStartsItsInitializationOnceLoaded()
        {
            // As 039's search inputs fill their package sizes and search areas in InitializeAsync.
            using (Form window = new Form())
            using (Initializing control = new Initializing())
            {
                window.Controls.Add(control);
                window.Show();
                Assert.True(control.Started.WaitOne(10000));
            }
        }

        private class Initializing : SearchCustomControl
        {
            public readonly ManualResetEvent Started = new ManualResetEvent(false);

            protected override void InitializeAsync(object state)
            {
                Started.Set();
            }
        }
    }
}
