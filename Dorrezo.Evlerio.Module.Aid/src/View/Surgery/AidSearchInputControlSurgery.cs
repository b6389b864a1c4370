/*
 * After base loading, registers a single search input keyed "surgery" that shows the surgery
 * catalog tree.
 */
using System;
using System.ComponentModel;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Aid.View.Surgery
{
    [ToolboxItem(false)]
    internal partial class AidSearchInputControlSurgery : Win.SearchInputControl
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            AddSearchInput("surgery", SR.SearchTitleSurgery, new AidSearchCatalogInputControlSurgery());
        }
    }
}
