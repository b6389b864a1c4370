namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes
{
    /// <summary>
    /// Extra catalogue details for a package: legal flags, storage, shelf life, approval numbers
    /// and product classes.
    /// </summary>
    public class PackageDataAdditionalInformation
    {
        /// <summary>
        /// Gets or sets the MedizinProdukt_S31_1_2_SGB_V
        /// </summary>
        public bool MedizinProdukt_S31_1_2_SGB_V { get; set; }

        /// <summary>
        /// Gets or sets the NummerBundesOpiumStelle
        /// </summary>
        public string NummerBundesOpiumStelle { get; set; }

        /// <summary>
        /// Gets or sets the Tierarzneimittel
        /// </summary>
        public bool Tierarzneimittel { get; set; }

        /// <summary>
        /// Gets or sets the AusnahmeregelungReise
        /// </summary>
        public bool AusnahmeregelungReise { get; set; }

        /// <summary>
        /// Gets or sets the SicherheitsdatenblattGefahrstoffe
        /// </summary>
        public bool SicherheitsdatenblattGefahrstoffe { get; set; }

        /// <summary>
        /// Gets or sets the UNNr
        /// </summary>
        public string UNNr { get; set; }

        /// <summary>
        /// Gets or sets the ZulassungsOderRegistrierungsnummer
        /// </summary>
        public string ZulassungsOderRegistrierungsnummer { get; set; }

        /// <summary>
        /// Gets or sets the IsNEMOderDiaetetikum
        /// </summary>
        public LebensmittelNEM IsNEMOderDiaetetikum { get; set; }

        /// <summary>
        /// Gets or sets the VetriebswegAMG
        /// </summary>
        public bool VetriebswegAMG { get; set; }

        /// <summary>
        /// Gets or sets the KeineAbgabeAnGrosshaendler
        /// </summary>
        public bool KeineAbgabeAnGrosshaendler { get; set; }

        /// <summary>
        /// Gets or sets the IsEUBio
        /// </summary>
        public bool IsEUBio { get; set; }

        /// <summary>
        /// Gets or sets the SterilerArtikel
        /// </summary>
        public bool SterilerArtikel { get; set; }

        /// <summary>
        /// Gets or sets the BiotechnologischesArzneimittel
        /// </summary>
        public BiotechAM BiotechnologischesArzneimittel { get; set; }

        /// <summary>
        /// Gets or sets the PharmacyProductNumber
        /// </summary>
        public string PharmacyProductNumber { get; set; }

        /// <summary>
        /// Gets or sets the HaltbarkeitInMonaten
        /// </summary>
        public int HaltbarkeitInMonaten { get; set; }

        /// <summary>
        /// Gets or sets the TemperaturEmpfindlich
        /// </summary>
        public bool TemperaturEmpfindlich { get; set; }

        /// <summary>
        /// Gets or sets the LagertemperaturMax
        /// </summary>
        public int LagertemperaturMax { get; set; }

        /// <summary>
        /// Gets or sets the LagertemperaturMin
        /// </summary>
        public int LagertemperaturMin { get; set; }

        /// <summary>
        /// Gets or sets the LagerungLichtschutz
        /// </summary>
        public Lichtempfindlichkeit LagerungLichtschutz { get; set; }

        /// <summary>
        /// Gets or sets the LagerungFeuchtigkeitsschutz
        /// </summary>
        public bool LagerungFeuchtigkeitsschutz { get; set; }

        /// <summary>
        /// Gets or sets the LagerungLageBeachten
        /// </summary>
        public bool LagerungLageBeachten { get; set; }

        /// <summary>
        /// Gets or sets the BesondersZerbrechlich
        /// </summary>
        public bool BesondersZerbrechlich { get; set; }

        /// <summary>
        /// Gets or sets the Eichpflicht
        /// </summary>
        public bool Eichpflicht { get; set; }

        /// <summary>
        /// Gets or sets the EichgueltigkeitInMonaten
        /// </summary>
        public int EichgueltigkeitInMonaten { get; set; }

        /// <summary>
        /// Gets or sets the MedicalProductClass
        /// </summary>
        public MedizinprodukteKlasse MedicalProductClass { get; set; }

        /// <summary>
        /// Gets or sets the Produktbezeichnung
        /// </summary>
        public string Produktbezeichnung { get; set; }

        /// <summary>
        /// Gets or sets the Produktname
        /// </summary>
        public string Produktname { get; set; }

        /// <summary>
        /// Gets or sets the InVitroDiagKlasse
        /// </summary>
        public InVitroDiagnostikaKlasse InVitroDiagKlasse { get; set; }

        /// <summary>
        /// Gets or sets the ATMPMarker
        /// </summary>
        public ATMPKennzeichen ATMPMarker { get; set; }

        /// <summary>
        /// Gets or sets the SonstigesProduktWundbehandlung
        /// </summary>
        public bool SonstigesProduktWundbehandlung { get; set; }

        /// <summary>
        /// Gets or sets the ImpfstoffabschlagAusnahme
        /// </summary>
        public Impfstoffabschlag ImpfstoffabschlagAusnahme { get; set; }

        /// <summary>
        /// Gets or sets the EU_NovelFoodVerordnung
        /// </summary>
        public EUNovelFoodVO EU_NovelFoodVerordnung { get; set; }
    }
}
