namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// Norm size of a package (N1 to N3, clinic packages and the other codes the catalogues and the prescription forms use).
    /// </summary>
    public enum PackageNormsize
    {
        None,
        Unknown,
        N0,
        N1,
        N2,
        N3,
        NA,
        NK,
        NN,
        UN,
        KTP,
        NotAffected,
        KeineTherapiegerechtePackungsgroesse,
        KeineTherapiegereichtePackungsgroesse,
        OtherItem,
        Normgroesse1,
        Normgroesse2,
        Normgroesse3,
        Normgroesse4,
        Normgroesse6,
        BigHospitalPackage,
        Discounted,
        Plusgroesse,
        n1,
        n2,
        n3,
        n4,
        na,
        nb,
        ktp,
        nem,
        nne
    }
}
