using System;
using System.Collections.Generic;
using System.Drawing;
using Dorrezo.Evlerio.Beo.Forms;
using Dorrezo.Evlerio.Beo.Phr;

namespace Dorrezo.Evlerio.Module.Patient.Allergy
{
    /// <summary>
    /// The allergy dialog as AllergyPresenter drives it.
    /// </summary>
    public interface IAllergyView
    {
        DateTime? Date { get; set; }

        ComboBoxItem SelectedAllergy { get; set; }

        string Description { get; set; }

        List<ComboBoxItem> Allergies { get; set; }

        Color DateColor { set; }

        Color AllergyColor { set; }

        PatientRecordEntry CreatedEntry { get; set; }

        string AllergyName { set; }

        void SetInitialFocus();
    }
}
