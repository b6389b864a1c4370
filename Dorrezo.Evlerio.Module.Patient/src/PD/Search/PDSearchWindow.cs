using System;
using System.ComponentModel;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Win;

namespace Dorrezo.Evlerio.Module.Patient.PD.Search
{
    /// <summary>
    /// The search window of the patient-based documentation (PD) texts: one catalog search tab.
    /// Date is the date a found text is entered under.
    /// </summary>
    [ToolboxItem(false)]
    public class PDSearchWindow : SearchWindow
    {
        private DateTime? _Date;

        /// <summary>The user the found texts are entered for (the record view sets the current user).</summary>
        public long UserId { get; set; }

        /// <summary>
        /// A set date, else the selected date of the active patient record view, else now.
        /// </summary>
        public DateTime Date
        {
            get
            {
                if (_Date != null)
                    return _Date.Value;
                if (AppRuntime.LayoutManager.ActiveChildWindow != null
                    && AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView is PhrView)
                {
                    return ((PhrView)AppRuntime.LayoutManager.ActiveChildWindow.ActiveSubView).SelectedDate;
                }
                return DateTime.Now;
            }
            set { _Date = value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.AddSearchChildWindow("catalogBasedSearch", SR.PDSearchWindow_PDSearch, typeof(PDSearchChildWindowCatalog));
            this.DefaultChildWindow = "catalogBasedSearch";
        }
    }
}
