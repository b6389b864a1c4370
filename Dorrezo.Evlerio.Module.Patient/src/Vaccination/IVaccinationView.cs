using System;
using System.Collections.Generic;
using System.Drawing;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Module.Patient.Vaccination
{
    /// <summary>
    /// The vaccination dialog as VaccinationPresenter drives it.
    /// </summary>
    public interface IVaccinationView
    {
        DateTime? Date { get; set; }

        string VaccinationName { get; set; }

        string Number { get; set; }

        string Reaction { get; set; }

        string Description { get; set; }

        List<ComboBoxItem> Vaccinations { set; }

        Color DateColor { set; }

        Color ReasonColor { set; }

        Color NameColor { set; }

        PatientRecordEntry CreatedVaccination { get; set; }

        List<KeyValuePair<string, string>> SelectedReasons { get; set; }

        void SetInitialFocus();
    }
}
