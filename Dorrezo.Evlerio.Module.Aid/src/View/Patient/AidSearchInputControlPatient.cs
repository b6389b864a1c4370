/*
 * Registers the patient catalog control as the search input with the key "patient" and the
 * SearchTitlePatient title, after the base load has run.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dorrezo.Evlerio.Win;
using Dorrezo.Evlerio.Module.Aid.View.Patient;
using SR = Dorrezo.Evlerio.Module.Aid.View.Patient.SR;

namespace Dorrezo.Evlerio.Module.Aid.View.Patient
{
    [ToolboxItem(false)]
    internal class AidSearchInputControlPatient : SearchInputControl
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);           
            AddSearchInput("patient", SR.SearchTitlePatient, new AidSearchCatalogInputControlPatient());
        }
    }

}
