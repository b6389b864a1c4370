/*
 * A search window that, once loaded, adds one child search window, LeistungSearchChildWindow,
 * under the key "catalogbasedsearch" with the caption "Katalogsuche".
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Dorrezo.Evlerio.Module.HausarztPlus.LeistungSearch
{
    [ToolboxItem(false)]
    public partial class LeistungSearchWindow : Win.SearchWindow
    {
        public LeistungSearchWindow()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            AddSearchChildWindow("catalogbasedsearch", "Katalogsuche", typeof(LeistungSearchChildWindow));
        }
    }
}
