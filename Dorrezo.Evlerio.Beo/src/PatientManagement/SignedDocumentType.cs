using System;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// Kind of a signed (TI) document, stored as its number. Entries written before the column
    /// existed read as eAB (0), eRP (3) or Unknown (99) from their record entry type. The other
    /// names the forms use stand for the same values.
    /// </summary>
    [Serializable]
    public enum SignedDocumentType
    {
        eAB = 0,
        eAU = 1,
        eAUStorno = 2,
        eRP = 3,
        Unknown = 99,

        notset = Unknown,
        EREZEPT = eRP,
        eAUDiDMMT_Dokument = eAU,
        SignedPRE = eAUStorno
    }
}
