using System;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    /// <summary>
    /// Breast cancer documentation: Which breast is affected.
    /// </summary>
    public class DmpBK_Ana_BetroffeneBrust
    {
        public bool? Rechts { get; set; }

        public bool? Links { get; set; }

        public bool? Beidseits { get; set; }

        /// <summary>
        /// At least one answer checked; the mandatory-field checks read it.
        /// </summary>
        public bool IsSet
        {
            get { return Rechts == true || Links == true || Beidseits == true; }
        }
    }

    /// <summary>
    /// Breast cancer documentation: Kind of the surgical therapy (or none, or planned).
    /// </summary>
    public class DmpBK_Ana_ArtOperativeTherapie
    {
        public bool? BET { get; set; }

        public bool? Mastektomie { get; set; }

        public bool? SentinelLymphknotenBiopsie { get; set; }

        public bool? AxillaereLymphonodektomie { get; set; }

        public bool? AnderesVorgehen { get; set; }

        public bool? KeineOP { get; set; }

        public bool? OPGeplant { get; set; }

        /// <summary>
        /// At least one answer checked; the mandatory-field checks read it.
        /// </summary>
        public bool IsSet
        {
            get { return BET == true || Mastektomie == true || SentinelLymphknotenBiopsie == true || AxillaereLymphonodektomie == true || AnderesVorgehen == true || KeineOP == true || OPGeplant == true; }
        }
    }

    /// <summary>
    /// Breast cancer documentation: Pathological tumour stage pT.
    /// </summary>
    public class DmpBK_BSP_pT
    {
        public bool? x { get; set; }

        public bool? Tis { get; set; }

        public bool? Null { get; set; }

        public bool? Eins { get; set; }

        public bool? Zwei { get; set; }

        public bool? Drei { get; set; }

        public bool? Vier { get; set; }

        public bool? KeineOP { get; set; }

        /// <summary>
        /// At least one answer checked; the mandatory-field checks read it.
        /// </summary>
        public bool IsSet
        {
            get { return x == true || Tis == true || Null == true || Eins == true || Zwei == true || Drei == true || Vier == true || KeineOP == true; }
        }
    }

    /// <summary>
    /// Breast cancer documentation: Pathological node stage pN.
    /// </summary>
    public class DmpBK_BSP_pN
    {
        public bool? X { get; set; }

        public bool? Null { get; set; }

        public bool? Eins { get; set; }

        public bool? Zwei { get; set; }

        public bool? Drei { get; set; }

        public bool? KeineOP { get; set; }

        /// <summary>
        /// At least one answer checked; the mandatory-field checks read it.
        /// </summary>
        public bool IsSet
        {
            get { return X == true || Null == true || Eins == true || Zwei == true || Drei == true || KeineOP == true; }
        }
    }

    /// <summary>
    /// Breast cancer documentation: Resection status.
    /// </summary>
    public class DmpBK_BSP_Resektionsstatus
    {
        public bool? R0 { get; set; }

        public bool? R1 { get; set; }

        public bool? R2 { get; set; }

        public bool? Unbekannt { get; set; }

        public bool? KeineOP { get; set; }

        /// <summary>
        /// At least one answer checked; the mandatory-field checks read it.
        /// </summary>
        public bool IsSet
        {
            get { return R0 == true || R1 == true || R2 == true || Unbekannt == true || KeineOP == true; }
        }
    }

    /// <summary>
    /// Breast cancer documentation: Therapies of a locoregional recurrence, ongoing or finished.
    /// </summary>
    public class DmpBK_BTR_AndAbgTherapie
    {
        public bool? Praeoperativ { get; set; }

        public bool? Exzision { get; set; }

        public bool? Mastektomie { get; set; }

        public bool? Strahlentherapie { get; set; }

        public bool? Chemotherapie { get; set; }

        public bool? EndokrineTherapie { get; set; }

        public bool? Andere { get; set; }

        public bool? Keine { get; set; }

        /// <summary>
        /// At least one answer checked; the mandatory-field checks read it.
        /// </summary>
        public bool IsSet
        {
            get { return Praeoperativ == true || Exzision == true || Mastektomie == true || Strahlentherapie == true || Chemotherapie == true || EndokrineTherapie == true || Andere == true || Keine == true; }
        }
    }

    /// <summary>
    /// Breast cancer documentation: Where the distant metastases are.
    /// </summary>
    public class DmpBK_BTF_Lokalisation
    {
        public bool? Leber { get; set; }

        public bool? Lunge { get; set; }

        public bool? Knochen { get; set; }

        public bool? ZNS { get; set; }

        public bool? Andere { get; set; }

        /// <summary>
        /// At least one answer checked; the mandatory-field checks read it.
        /// </summary>
        public bool IsSet
        {
            get { return Leber == true || Lunge == true || Knochen == true || ZNS == true || Andere == true; }
        }
    }

    /// <summary>
    /// Breast cancer documentation: Therapies of distant metastases, ongoing or finished.
    /// </summary>
    public class DmpBK_BTF_AndAbgTherapie
    {
        public bool? Operativ { get; set; }

        public bool? Strahlentherapie { get; set; }

        public bool? Chemotherapie { get; set; }

        public bool? EndokrineTherapie { get; set; }

        public bool? Andere { get; set; }

        public bool? Keine { get; set; }

        /// <summary>
        /// At least one answer checked; the mandatory-field checks read it.
        /// </summary>
        public bool IsSet
        {
            get { return Operativ == true || Strahlentherapie == true || Chemotherapie == true || EndokrineTherapie == true || Andere == true || Keine == true; }
        }
    }

    /// <summary>
    /// Breast cancer documentation: Bisphosphonate therapy of bone metastases: given, or contraindicated.
    /// </summary>
    public class DmpBK_BTF_BisphoTheraKnochMet
    {
        public bool? JaNein { get; set; }

        public bool? Kontraindikation { get; set; }

        /// <summary>
        /// At least one answer checked; the mandatory-field checks read it.
        /// </summary>
        public bool IsSet
        {
            get { return JaNein == true || Kontraindikation == true; }
        }
    }

    /// <summary>
    /// Breast cancer documentation: Denosumab therapy of bone metastases: given, or contraindicated.
    /// </summary>
    public class DmpBK_BTF_DenosumabTheraKnochMet
    {
        public bool? JaNein { get; set; }

        public bool? Kontraindikation { get; set; }

        /// <summary>
        /// At least one answer checked; the mandatory-field checks read it.
        /// </summary>
        public bool IsSet
        {
            get { return JaNein == true || Kontraindikation == true; }
        }
    }

    /// <summary>
    /// Breast cancer documentation: Current state of the treatment of the advanced disease.
    /// </summary>
    public class DmpBK_BFE_AktBehandStatus
    {
        public bool? Vollremission { get; set; }

        public bool? Teilremission { get; set; }

        public bool? NoChange { get; set; }

        public bool? Progress { get; set; }

        /// <summary>
        /// At least one answer checked; the mandatory-field checks read it.
        /// </summary>
        public bool IsSet
        {
            get { return Vollremission == true || Teilremission == true || NoChange == true || Progress == true; }
        }
    }

    /// <summary>
    /// Breast cancer documentation: Therapies of a locoregional recurrence since the last documentation.
    /// </summary>
    public class DmpBK_BFE_LetzteDokuAbgTherLR
    {
        public bool? Keine { get; set; }

        public bool? Praeoperativ { get; set; }

        public bool? Exzision { get; set; }

        public bool? Mastektomie { get; set; }

        public bool? Strahlentherapie { get; set; }

        public bool? Chemotherapie { get; set; }

        public bool? EndokrineTherapie { get; set; }

        public bool? Andere { get; set; }

        /// <summary>
        /// At least one answer checked; the mandatory-field checks read it.
        /// </summary>
        public bool IsSet
        {
            get { return Keine == true || Praeoperativ == true || Exzision == true || Mastektomie == true || Strahlentherapie == true || Chemotherapie == true || EndokrineTherapie == true || Andere == true; }
        }
    }

    /// <summary>
    /// Breast cancer documentation: Therapies of distant metastases since the last documentation.
    /// </summary>
    public class DmpBK_BFE_LetzteDokuAbgTherFern
    {
        public bool? Operativ { get; set; }

        public bool? Strahlentherapie { get; set; }

        public bool? Chemotherapie { get; set; }

        public bool? EndokrineTherapie { get; set; }

        public bool? Andere { get; set; }

        public bool? Keine { get; set; }

        /// <summary>
        /// At least one answer checked; the mandatory-field checks read it.
        /// </summary>
        public bool IsSet
        {
            get { return Operativ == true || Strahlentherapie == true || Chemotherapie == true || EndokrineTherapie == true || Andere == true || Keine == true; }
        }
    }

    /// <summary>
    /// Breast cancer documentation: Bisphosphonate therapy of bone metastases: given, or contraindicated.
    /// </summary>
    public class DmpBK_BFE_BisphoTheraKnochMet
    {
        public bool? JaNein { get; set; }

        public bool? Kontraindikation { get; set; }

        /// <summary>
        /// At least one answer checked; the mandatory-field checks read it.
        /// </summary>
        public bool IsSet
        {
            get { return JaNein == true || Kontraindikation == true; }
        }
    }

    /// <summary>
    /// Breast cancer documentation: Denosumab therapy of bone metastases: given, or contraindicated.
    /// </summary>
    public class DmpBK_BFE_DenosumabTheraKnochMet
    {
        public bool? JaNein { get; set; }

        public bool? Kontraindikation { get; set; }

        /// <summary>
        /// At least one answer checked; the mandatory-field checks read it.
        /// </summary>
        public bool IsSet
        {
            get { return JaNein == true || Kontraindikation == true; }
        }
    }

    /// <summary>
    /// Breast cancer documentation: Locoregional recurrence since the last documentation: its date, or no.
    /// </summary>
    public class DmpBK_LDE_ManiLokoRez
    {
        public DateTime? Datum { get; set; }

        public bool? Nein { get; set; }

        /// <summary>
        /// A date or at least one checked answer; the mandatory-field checks read it.
        /// </summary>
        public bool IsSet
        {
            get { return Datum.HasValue || Nein == true; }
        }
    }

    /// <summary>
    /// Breast cancer documentation: Contralateral breast cancer since the last documentation: its date, or no.
    /// </summary>
    public class DmpBK_LDE_ManiKontraBrk
    {
        public DateTime? Datum { get; set; }

        public bool? Nein { get; set; }

        /// <summary>
        /// A date or at least one checked answer; the mandatory-field checks read it.
        /// </summary>
        public bool IsSet
        {
            get { return Datum.HasValue || Nein == true; }
        }
    }

    /// <summary>
    /// Breast cancer documentation: Distant metastases since the last documentation: date and location, or no.
    /// </summary>
    public class DmpBK_LDE_ManiFernMeta
    {
        public DateTime? Datum { get; set; }

        public bool? Leber { get; set; }

        public bool? Lunge { get; set; }

        public bool? Knochen { get; set; }

        public bool? ZNS { get; set; }

        public bool? Andere { get; set; }

        public bool? Nein { get; set; }

        /// <summary>
        /// A date or at least one checked answer; the mandatory-field checks read it.
        /// </summary>
        public bool IsSet
        {
            get { return Datum.HasValue || Leber == true || Lunge == true || Knochen == true || ZNS == true || Andere == true || Nein == true; }
        }
    }
}
