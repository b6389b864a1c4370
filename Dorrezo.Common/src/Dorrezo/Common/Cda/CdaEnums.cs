namespace Dorrezo.Common.Cda
{
    /// <summary>
    /// Use of a CDA address (the "use" attribute).
    /// </summary>
    public enum CdaAddressType
    {
        HomePrimary,
        HomeVacation,
        WorkPlace,
        Temporary,
        Business,
        Primary,
        office,
        Arbeitsplatzadresse,
        @private
    }

    /// <summary>
    /// The sections of the CDA documents built here.
    /// </summary>
    public enum ComponentType
    {
        Accident,
        Diagnosis,
        Insurance,
        TemporaryDisablement,
        Treatment,
        eABAnamnese,
        eABAnrede,
        eABBefunde,
        eABBeilagenAnhang,
        eABBekannteAllergien,
        eABBemerkungen,
        eABDiagnosen,
        eABEpikrise,
        eABErkrankungen,
        eABFamilienAnamnese,
        eABGesundheitsprobleme,
        eABGrund,
        eABHeilHilfsMittel,
        eABImpfungen,
        eABLaborwerte,
        eABMassnahmen,
        eABMedikation,
        eABTherapie,
        // The sections of the eArztbrief under the names the document builder uses.
        Anrede = eABAnrede,
        GrundUeberweisung = eABGrund,
        Anamnese = eABAnamnese,
        Diagnosen = eABDiagnosen,
        Medikation = eABMedikation,
        Allergien = eABBekannteAllergien,
        Erkrankungen = eABErkrankungen,
        Familienanamnese = eABFamilienAnamnese,
        Befunde = eABBefunde,
        Laborwerte = eABLaborwerte,
        Therapie = eABTherapie,
        HeilHilfsmittel = eABHeilHilfsMittel,
        Impfungen = eABImpfungen,
        Gesundheitsprobleme = eABGesundheitsprobleme,
        Epikrise = eABEpikrise,
        Maßnahmen = eABMassnahmen,
        Bemerkung = eABBemerkungen,
        BeilagenAnhang = eABBeilagenAnhang,
        // The sections of the eAU document, numbered after the last eArztbrief section.
        entry = eABTherapie + 1,
        problem,
        setting,
        physicalActivity,
        isIncapable
    }

    /// <summary>
    /// HL7 null flavors.
    /// </summary>
    public enum NullFlavorType
    {
        NA,
        NAV,
        UNK,
        OTH,
        NASK,
        ASKU
    }

    /// <summary>
    /// Qualifier of a person's title (the "qualifier" attribute of prefix).
    /// </summary>
    public enum TitleQualifier
    {
        Academic,
        Nobility
    }

    /// <summary>
    /// HL7 administrative gender.
    /// </summary>
    public enum administrativeGenderCode
    {
        NotSet,
        Male,
        Female,
        Undifferentiated,
        M,
        F,
        UN
    }

    /// <summary>
    /// Kind of a document author: a person (Author) or the producing software (Software). The
    /// other names stand for one of the two, as the author writer knows only these.
    /// </summary>
    public enum AuthorType
    {
        Author,
        Software,
        Human = Author,
        Machine = Software,
        OutCaregiverNotCoveredByVspt = Author
    }
}
