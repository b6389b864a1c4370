using System;
using System.Windows.Forms;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.HausarztPlus.LeistungSearch
{
    /// <summary>
    /// The window the HausarztPlus service opens for the Leistung search: it holds a
    /// <see cref="LeistungSearchWindow"/> and hands on the results the user accepts there.
    /// </summary>
    public class LeistungSearchDialog : Form
    {
        private readonly LeistungSearchWindow _SearchWindow;

        public event EventHandler<SearchResultAcceptedEventArgs> SearchResultAccepted;

        public LeistungSearchDialog()
        {
            _SearchWindow = new LeistungSearchWindow { Dock = DockStyle.Fill };
            _SearchWindow.SearchResultAccepted += (sender, e) => SearchResultAccepted?.Invoke(this, e);
            Controls.Add(_SearchWindow);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(800, 600);
        }
    }
}
