using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.TelematikInfrastruktur
{
    [Serializable]
    public enum DocumentToBeSignedDokumentenart
    {
        Bescheinigung,
        eArztbrief,
        MedicationRequest,
        Praxiseigene_eAU_Formular_Vorlage,
        SignierterPD,
        StreambarerPDF,
    }
}
