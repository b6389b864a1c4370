using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using Dorrezo.Common.FHIRSerializable;
using Dorrezo.Common.Util;
using Dorrezo.Evlerio.Security.Wrapper;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes;
using Dorrezo.Common.FHIRSerializable.DiGa;
using System.Diagnostics;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
    /// <summary>
    /// Serialized under the short root name "PD" with short element names "P1" to "P112". Changing
    /// any XmlElement name breaks the exchange with XML already written in the old form.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "PD")]
    [DebuggerDisplay("PackageData -> PCN: {PCN}, Name: {Name}, DrugName: {DrugName}, ATCCode: {FirstAtcCode}, RecipeReq: {RecipeRequired}, PharmacyReq: {PharmacyRequired}, DrugCategory: {DrugCategory}")]
    public class PackageData
    {
        #region Properties

        /// <summary>
        /// Marked NonSerialized and exposed only through the XmlIgnore property Tag, so the
        /// attached object never travels with the serialized data.
        /// </summary>
        [NonSerialized]
        private Object _Tag;
        /// <summary>
        /// Gibt die Einheit als ENUMERATOR zurück
        /// </summary>
        [XmlIgnore]
        public AmountUnit AmountUnit
        {
            // Matches Unit against the display text of every AmountUnit value, ignoring case. If
            // several match, the last one in enum order wins. When nothing matches, the result is
            // PC.
            get
            {
                AmountUnit _au = AmountUnit.PC;
                foreach (Object o in Enum.GetValues(typeof(AmountUnit)))
                {
                    string sDisplay = Dorrezo.Evlerio.Beo.Common.ContainerTools.GetDisplayText(o);
                    if (this.Unit != null && sDisplay.ToUpper().Equals(this.Unit.ToUpper()))
                        _au = (AmountUnit)o;
                }
                return _au;
            }
        }

        [XmlIgnore]
        public List<CompositionEntry> AllActiveIngredients
        {
            get
            {
                // Active ingredients are agents plus equivalences. Additives are excluded.
                return CompositionEntries.FindAll(p => p.SubstanceType.Equals(SubstanceType.Agent) || p.SubstanceType.Equals(SubstanceType.Equivalence));
            }
        }

        [XmlIgnore]
        public List<CompositionEntry> Additives
        {
            get
            {
                List<CompositionEntry> _lRval = null;
                _lRval = CompositionEntries.FindAll(p => p.SubstanceType.Equals(SubstanceType.Additive));
                if (_lRval == null)
                    _lRval = new List<CompositionEntry>();
                return _lRval;
            }
        }

        [XmlIgnore]
        public List<CompositionEntry> Agents
        {
            get
            {
                List<CompositionEntry> _lRval = null;
                _lRval = CompositionEntries.FindAll(p => p.SubstanceType.Equals(SubstanceType.Agent));
                if (_lRval == null)
                    _lRval = new List<CompositionEntry>();
                return _lRval;
            }
        }

        [XmlIgnore]
        public List<CompositionEntry> Equivalences
        {
            get
            {
                List<CompositionEntry> _lRval = null;
                _lRval = CompositionEntries.FindAll(p => p.SubstanceType.Equals(SubstanceType.Equivalence));
                if (_lRval == null)
                    _lRval = new List<CompositionEntry>();
                return _lRval;
            }
        }

        /// <summary>
        /// Wirkstärkemenge des Packmittels (1. im XML-Schema)
        /// </summary>
        [XmlElement("P1")]
        public int AgentAmount { get; set; }

        /// <summary>
        /// Gibt die Einheit des Wirkstoffes des Packmittels zurück (3. im XML-Schema)
        /// </summary>
        [XmlElement("P3")]
        public string AgentAmountUnit { get; set; }

        /// <summary>
        /// Gibt als String den Stoffgehalt des Packmittels aus (z.B. "1,2 mg")
        /// </summary>
        [XmlIgnore]
        public string AgentAmountString
        {
            // AgentAmount holds thousandths of the unit. For example, 1200 with "mg" gives "1.2
            // mg", and 1234 is rounded to "1.23". The decimal separator follows the current
            // culture.
            get
            {
                double _dGehalt = (AgentAmount / 1000.0);
                return string.Format("{0} {1}", string.Format("{0:0.##}", _dGehalt), AgentAmountUnit);
            }
        }

        /// <summary>
        /// Gibt den ersten ATC-Code des Packmittels zurück
        /// </summary>
        [XmlIgnore]
        public string FirstATCCode
        {
            get
            {
                string sRval = string.Empty;

                // Returns empty when there are no ATCs. Otherwise the code of the first entry in
                // list order.
                if (ATCs != null && ATCs.Count > 0)
                    sRval = ATCs[0].Code;
                return sRval;

            }
        }

        /// <summary>
        /// Gibt den Namen des ersten ATC-Codes des Packmittels zurück
        /// </summary>
        [XmlIgnore]
        public string FirstATCName
        {
            get
            {
                string sRval = string.Empty;

                if (ATCs != null && ATCs.Count > 0)
                    sRval = ATCs[0].Name;
                return sRval;

            }
        }

        /// <summary>
        /// Gibt alle ATC-Namen mit einem Komma getrennt zurück
        /// </summary>
        [XmlIgnore]
        public string AllATCNames
        {
            get
            {
                string sRval = string.Empty;

                if (ATCs != null)
                {
                    // Joins the names in list order, separated by ", ".
                    foreach (ATCCode code in ATCs)
                    {
                        if (sRval.Length > 0)
                            sRval += ", " + code.Name;
                        else
                            sRval = code.Name;
                    }
                }

                return sRval;
            }
        }

        /// <summary>
        /// Gibt alle ATC-Codes mit einem Komma getrennt zurück
        /// </summary>
        [XmlIgnore]
        public string AllATCCodes
        {
            get
            {
                string sRval = string.Empty;

                if (ATCs != null)
                {
                    foreach (ATCCode code in ATCs)
                    {
                        if (sRval.Length > 0)
                            sRval += ", " + code.Code;
                        else
                            sRval = code.Code;
                    }
                }

                return sRval;
            }
        }

        /// <summary>
        /// Combines ATC-Codes and Names into one string
        /// </summary>
        [XmlIgnore]
        public string AllATCCodesAndNames
        {
            get
            {
                string sRval = string.Empty;

                if (ATCs != null)
                {
                    // Each entry is written as "code name", and entries are separated by "; ".
                    foreach (ATCCode code in ATCs)
                    {
                        if (sRval.Length > 0)
                            sRval += "; " + code.Code + " " + code.Name;
                        else
                            sRval = code.Code + " " + code.Name;
                    }
                }

                return sRval;
            }
        }

        /// <summary>
        /// Gibt true zurück, wenn ATCs besetzt sind - andernfalls false
        /// </summary>
        [XmlIgnore]
        public bool HasATCs
        {
            get
            {
                return ATCs != null && ATCs.Count > 0;
            }
        }

        /// <summary>
        /// True wenn AMR-Nachrichten am Packmittel vorhanden sind
        /// </summary>
        public bool HasAMRMessages { get; set; }

        /// <summary>
        /// Walks AMRMessages directly and depends on the list never being null, as the constructor
        /// sets it up. Stops at the first message that matches the age.
        /// </summary>
        public bool HasAMRMessageForAge(int age)
        {
            bool rval = false;
            foreach (var msg in AMRMessages)
            {
                if (msg.IsMessageForAge(age))
                {
                    rval = true;
                    break;
                }
            }
            return rval;
        }

        /// <summary>
        /// Supported both the use of the <see cref="PackageDataFlagHints.AMR3Exclusion"/> flag and checks for texts containing "Verordnungsausschluss(se)"
        /// </summary>
        [XmlIgnore]
        public bool HasAMRVerordnungsausschluss
        {
            // Looks for the exclusion wording only in regulation type "3" messages. The
            // AMR3Exclusion flag on its own is enough, even when no such text exists.
            get
            {
                var rVal = false;

                if (AMRMessages != null)
                {
                    var messages = AMRException;
                    if (messages != null)
                        foreach (AMRMessage message in messages)
                        {
                            if (message.Text.Contains("Verordnungsausschluss") || message.Text.Contains("Verordnungsausschlüsse"))
                            {
                                rVal = true;
                                break;
                            }
                        }
                }

                return this.FlagHints.HasFlag(PackageDataFlagHints.AMR3Exclusion) || rVal;
            }
        }

        /// <summary>
        /// gibt true zurück, wenn alle Packungsdaten geladen wurden - sonst false
        /// </summary>
        [XmlElement("P82")]
        public bool HasCompleteData { get; set; }

        /// <summary>
        /// Gibt true zurück, wenn es sich um ein Betäubungsmittel handelt - andernfalls false
        /// </summary>
        [XmlIgnore]
        public bool IsBTM
        {
            get
            {
                // Unlike the other property checks, this one does not test Properties for null.
                return this.Properties.Exists(p => p.Code.Equals("BTM"));
            }
        }

        /// <summary>
        /// Hot if either the product received a salestatus indicating the need for a product recall
        /// </summary>
        [XmlIgnore]
        public bool IsHitByProductRecall
        {
            get
            {
                // Only the exact upper-case sale status codes "R" and "Z" count as a recall. The
                // comparison is case-sensitive.
                return !string.IsNullOrEmpty(SaleStatusCode) && (SaleStatusCode.Equals("R") || SaleStatusCode.Equals("Z"));
            }
        }

        /// <summary>
        /// gibt true zurück, wenn das Produkt auf der Ausnahmeliste steht - sonst false
        /// </summary>
        [XmlElement("P89")]
        public bool IsOnExceptionList { get; set; }

        /// <summary>
        /// gibt true zurück, wenn das Produkt als OTC angeboten würde
        /// </summary>
        [XmlElement("P88")]
        public bool IsOTCProduct { get; set; }

        /// <summary>
        /// gibt true zurück, wenn es sich um ein Arzneimittel im Sinne der Ausnahmeregelung nach §73 AMG handelt
        /// </summary>
        [XmlElement("P94")]
        public bool IsOTXProduct { get; set; }

        /// <summary>
        /// gibt true zurück, wenn der Vertriebsstatus des Produktes f steht - andernfalls false
        /// </summary>
        [XmlIgnore]
        public bool IsOutOfSale
        {
            get
            {
                // Only the exact code "F" counts as out of sale. The check reads SaleStatusCode,
                // not the descriptive SaleStatus text.
                return !string.IsNullOrEmpty(SaleStatusCode) && SaleStatusCode.Equals("F");
            }
        }

        /// <summary>
        /// gibt true zurück, wenn das Produkt nicht OTC ist - aber auf der Freistellungsliste zu finden ist sonst false
        /// </summary>
        [XmlElement("P91")]
        public bool IsPrescriptionAllowedMedicineProduct { get; set; }

        /// <summary>
        /// Gibt die Rabattvertragsposition zurück
        /// </summary>
        [XmlElement("P92")]
        public string DiscountAgreementCode { get; set; }

        /// <summary>
        /// Gibt true zurück, wenn die Packung Rabattiert ist - andernfalls false
        /// </summary>
        [XmlIgnore]
        public bool IsRebated
        {
            get
            {
                // Any non-empty discount agreement position counts as rebated, whatever its
                // content.
                return !string.IsNullOrEmpty(DiscountAgreementCode);
            }
        }

        /// <summary>
        /// gibt true zurück, wenn das Produkt wegen einer Rabattersetzung auf dem Markt ist
        /// </summary>
        [XmlIgnore]
        public bool RebatedAlternativesExisting
        {
            // A Discount of exactly -1 is the marker for "on the market because of a rebate
            // replacement". Any other value, including other negative numbers, gives false.
            get
            {
                return this.Discount == -1;
            }
        }

        /// <summary>
        /// gibt true zurück, wenn das Produkt ein Reimport ist - sonst false
        /// </summary>
        [XmlIgnore]
        public bool IsReImport
        {
            get
            {
                return this.Properties != null && this.Properties.Exists(p => p.Code.Equals("IMP"));
            }
        }

        /// <summary>
        /// gibt die 130B Vergleichsgruppe zurück
        /// </summary>
        [XmlElement("P93")]
        public int PriceComparisonGroup { get; set; }

        /// <summary>
        /// Wirkstoffe des Packmittels (5. im XML-Schema)
        /// </summary>
        [XmlElement("P5")]
        public string ActiveIngredients { get; set; }

        /// <summary>
        /// Gibt an, ob das Arzneimittel und ein zusätzlicher Heilmitteltarif abgebildet sind
        /// </summary>
        [XmlElement("P6")]
        public int AdditionalPayment { get; set; }

        /// <summary>
        /// Gibt den Namen des Herstellers zurück (7. im XML-Schema)
        /// </summary>
        [XmlElement("P7")]
        public string CompanyName { get; set; }

        /// <summary>
        /// Gibt den Namen der darreichungsform zurück (8. im XML-Schema)
        /// </summary>
        [XmlElement("P8")]
        public string DaFoName { get; set; }

        /// <summary>
        /// Gibt an, auf welche Weise das Päckchen abgegeben wird:
        /// 0 : Alle gefragten Pillen
        /// 1 : Kleinstmöglichkeite Verpackungseifnhiet
        /// 2 : In ungeöffneter Herstellerverpackung
        /// liefert "0" als Default zurück (9. im XML-Schema)
        /// </summary>
        [XmlIgnore]
        [Obsolete]
        public int DispensingType { get; set; }

        /// <summary>
        /// gibt den Krankenkassen Rabatt Faktor zurück (9. im XML-Schema)
        /// </summary>
        [XmlElement("P9")]
        public string Factor { get; set; }

        /// <summary>
        /// Gibt zurück, ob die Packung im Negativ Label aufgedruckt werden muss - (9. im XML-Schema)
        /// </summary>
        [XmlIgnore]
        [Obsolete]
        public string NegativeLabel { get; set; }

        /// <summary>
        /// Gibt an, ob das Produkt von Zuzahlung befreit ist - als Bitfeld codiert - liefert "0" als Default zurück. (9. im XML-Schema)
        /// </summary>
        [XmlIgnore]
        [Obsolete]
        public int PaymentFreed { get; set; }

        /// <summary>
        /// Gibt die Darreichungsmenge des Packmittels zurück (10. im XML-Schema)
        /// </summary>
        [XmlElement("P10")]
        public string Amount { get; set; }

        /// <summary>
        /// Gibt die numerische Darreichungsmenge des Packmittels zurück - Bruchteile werden gerundet (11. im XML-Schema)
        /// </summary>
        [XmlElement("P11")]
        public int AmountNumeric { get; set; }

        /// <summary>
        /// Gibt den Basiseinheitenkatalogschlüssel des Packmittels zurück - vergleiche GALRAVIO-Datenkatalog Nr 120 C.03 (12. im XML-Schema)
        /// </summary>
        [XmlElement("P12")]
        public string BaseUnitCode { get; set; }

        /// <summary>
        /// Gibt an, wie in der Beschriftung der Inhalt eines Fertiggemischs zu deklarieren ist:
        /// 0 : Wirkstoff ohne Wirkstoffminneung
        /// 1 : Additiv
        /// 2 : enthält Wirkstoff plus Zwischentext (hinter dem Wirkstoff deklarieren) ohne Wirkstoffminneung
        /// 3 : hier gibt es Text ist anzuwenden
        /// 4 : Zwischentext (für die gesamte Beschriftung immer nur einmal deklarieren - Interaktion kann vorliegen)
        /// </summary>
        [XmlElement("P13")]
        [Obsolete]
        public string Content { get; set; }

        /// <summary>
        /// Gibt die Darreichungsformkennzeichen zurück (14. im XML-Schema)
        /// </summary>
        [XmlElement("P14")]
        public string DaFo { get; set; }

        /// <summary>
        /// Gibt den Rabatt-Wert wieder (15. im XML-Schema)
        /// </summary>
        [XmlElement("P15")]
        public int Discount { get; set; }

        /// <summary>
        /// gibt den Preis abzüglich des 130B Rabattes zurück
        /// </summary>
        [XmlElement("P16")]
        public double Discount130B { get; set; }

        /// <summary>
        /// Gibt das Festbetragssache Kennzeichen zurück (18. im XML-Schema)
        /// Kann offene Festbetragsgruppe (0) oder geschlossene Festbetragsgruppe bedeuten. Ergibt eigentlich an und für sich auch nur sinn, wenn FixedPrice > 0 ist
        /// </summary>
        [XmlElement("P18")]
        public int Factor1 { get; set; }

        /// <summary>
        /// Gibt die Produktinformationen zurück (19. im XML-Schema)
        /// </summary>
        [XmlElement("P19")]
        public int Factor2 { get; set; }

        /// <summary>
        /// Gibt den Festbetrag zurück - Wenn keiner besteht , wird auch -1 zurückgegeben (20. im XML-Schema)
        /// </summary>
        [XmlElement("P20")]
        public int FixedPrice { get; set; }

        /// <summary>
        /// Gibt true zurück, wenn die Packung der LifeStyle Regelung unterliegt - false sonst
        /// </summary>
        [XmlIgnore]
        public bool IsLifeStyle
        {
            get
            {
                // Any one of the three lifestyle properties (APL, RPL, RPLA) is enough.
                return IsPharmacyLifeStyle || IsRecipeRequiredLifeStyle || IsRecipeRequiredLifeStyleWithExceptions;
            }
        }

        /// <summary>
        /// Erkennt, ob die pharmakologisch regulierte Lifestyleregelung auf die Packung zutrifft
        /// </summary>
        [XmlIgnore]
        public bool IsPharmacyLifeStyle
        {
            get
            {
                return Properties != null && Properties.Exists(p => p.Code.Equals("APL"));
            }
        }

        /// <summary>
        /// Erkennt, ob die rezeptpflichtige Lifestyleregelung auf die Packung zutrifft
        /// </summary>
        [XmlIgnore]
        public bool IsRecipeRequiredLifeStyle
        {
            get
            {
                return Properties != null && Properties.Exists(p => p.Code.Equals("RPL"));
            }
        }

        /// <summary>
        /// Erkennt, ob die lifestyleregelung mit ausnahmen auf die Packung zutrifft
        /// </summary>
        [XmlIgnore]
        public bool IsRecipeRequiredLifeStyleWithExceptions
        {
            get
            {
                return Properties != null && Properties.Exists(p => p.Code.Equals("RPLA"));
            }
        }

        /// <summary>
        /// Gibt den langen Namen des Packmittels zurück (24. im XML-Schema)
        /// </summary>
        [XmlElement("P24")]
        public string Name { get; set; }

        /// <summary>
        /// Gibt den Namen so zurück wie er auf dem Rezept aufgedruckt wird
        /// enthält den Namen in Abhängigkeit des Nichtzuzahlungsflags '-'
        ///                                die PCN in Abhängigkeit von Zuzahlung und nachgelesener PCN '('-')' resp
        ///                                das Kennzeichen 'Re-Import' in Abhängigkeit des Flags im GALRAVIO '(Re-Import)' resp
        /// </summary>
        [XmlElement("P90")]
        public string RecipeName
        {
            // DiGa packages print the bare Name. Otherwise the PCN is appended in parentheses only
            // when it parses as a positive long, and then as the original string with any leading
            // zeros. For example, Name "X" with PCN "01234567" gives "X (01234567)". A PCN of "0"
            // or a non-numeric one is left out. " (Reimport)" is added last whenever the IMP
            // property is present.
            get
            {
                if (this.AdditionalDiGaData != null)
                    return this.Name;
                if (!string.IsNullOrEmpty(PCN))
                {
                    long z = 0;
                    // TryParse leaves z at 0 on failure, so an unparseable PCN takes the same path
                    // as a missing one.
                    long.TryParse(PCN, out z);
                    if (z > 0)
                        return Name + (!string.IsNullOrEmpty(PCN) ? " (" + PCN + ")" : string.Empty) + (IsReImport ? " (Reimport)" : string.Empty);
                    else
                        return Name + (IsReImport ? " (Reimport)" : string.Empty);
                }
                else
                {
                    return Name + (IsReImport ? " (Reimport)" : string.Empty);
                }
            }
        }

        /// <summary>
        /// Gibt den alten Preis des Packmittels zurück - oder 0 (gilt in der gleichen Menge) (25. im XML-Schema)
        /// </summary>
        [XmlElement("P25")]
        public int OldPrice { get; set; }

        /// <summary>
        /// Gibt das Inverkehrbringungsdatum des Packmittels zurück (26. im XML-Schema)
        /// </summary>
        [XmlElement("P26")]
        public string OnMarketDate { get; set; }

        /// <summary>
        /// Eigenanteil des Patienten in Cent
        /// </summary>
        [XmlElement("P27")]
        public int PatientPayment { get; set; }

        /// <summary>
        /// Kundenabhaengige Zuzahlungsmitteilung
        /// </summary>
        [XmlElement("P100")]
        public string PatientPaymentHint { get; set; }

        [XmlElement("P101")]
        public PackageDataFlagHints FlagHints { get; set; }

        /// <summary>
        /// Der Preis, Preis pro Einheit, Artikelpreis
        /// </summary>
        [XmlElement("P28")]
        public int Price { get; set; }

        /// <summary>
        /// Longname
        /// </summary>
        [XmlElement("P29")]
        public string ProductName { get; set; }

        /// <summary>
        /// Nachgelesene PZN
        /// </summary>
        [XmlElement("P30")]
        public string PCN { get; set; }

        /// <summary>
        /// Vertriebsstatus
        /// </summary>
        [XmlElement("P31")]
        public string SaleStatus { get; set; }

        //Bessere Strings da anhand des Vertriebsstatus sonst leer zurückgegeben wird
        /// <summary>
        /// Vertriebsstatus Code
        /// </summary>
        [XmlElement("P97")]
        public string SaleStatusCode { get; set; }

        /// <summary>
        /// Aerztemuster bei NRF
        /// </summary>
        [XmlElement("P98")]
        public bool IsAerzteMuster { get; set; }

        /// <summary>
        /// Rohdaten vom GALRAVIO
        /// </summary>
        [XmlElement("P99")]
        public PackageDataAdditionalInformation AdditionalRawData { get; set; }

        /// <summary>
        /// Additional data provided by the contract provider if the PD is a DiGa
        /// </summary>
        [XmlElement("P102")]
        public PackageDataDiGaData AdditionalDiGaData { get; set; }

        /// <summary>
        /// Das Packungsgrößenkennzeichen
        /// </summary>
        [XmlElement("P32")]
        public string Size { get; set; }

        /// <summary>
        /// Normgrößenkennzeichen
        /// </summary>
        [XmlElement("P95")]
        public PackageNormsize NormSize { get; set; }


        /// <summary>
        /// Die Packungseinheit
        /// </summary>
        [XmlElement("P33")]
        public string Unit { get; set; }

        /// <summary>
        /// Rezeptname
        /// </summary>
        [XmlElement("P85")]
        public string NameForRecipe { get; set; }

        /// <summary>
        /// Die Packungsmenge- wird durch die Packungseinheit abgebildet
        /// </summary>
        [XmlElement("P112")]
        public int PackageItemCount { get; set; }

        /// <summary>
        /// Der Arzneimittelname
        /// </summary>
        [XmlElement("P34")]
        public string DrugName { get; set; }

        /// <summary>
        /// Gibt die Zuzahlung zurück, wenn ein Festbetrag vorhanden ist und höher als der Preis liegt (35. im XML-Schema)
        /// </summary>
        [XmlElement("P35")]
        public int AdditionPatientPayment
        {
            // FixedPrice is -1 when no fixed price exists, which gives 0. Example: Price 1500 and
            // FixedPrice 1200 give 300. A price below the fixed price also gives 0, never a
            // negative value.
            get
            {
                return FixedPrice >= 0 && Price >= FixedPrice ? Price - FixedPrice : 0;
            }
        }

        /// <summary>
        /// Gibt die Nebenwirkungen des Packmittels zurück(36. im XML-Schema)
        /// </summary>
        [XmlElement("P36")]
        public string AdverseReaction { get; set; }

        /// <summary>
        /// Gibt den Hinweis zurück (37. im XML-Schema)
        /// </summary>
        [XmlElement("P37")]
        public string Advice { get; set; }

        /// <summary>
        /// Die ATC Codes des Packmittels (38. im XML-Schema)
        /// </summary>
        [XmlElement("P38")]
        public List<ATCCode> ATCs { get; set; }

        /// <summary>
        /// Gibt die Zusammensetzungseinträge zurück (39. im XML-Schema)
        /// </summary>
        [XmlElement("P39")]
        public List<CompositionEntry> CompositionEntries { get; set; }

        /// <summary>
        /// Gibt die Gegenweisungen zurück (40. im XML-Schema)
        /// </summary>
        [XmlElement("P40")]
        public string ContraIndication { get; set; }

        /// <summary>
        /// Gibt true zurück wenn das Packmittel brechbar ist - andernfalls false
        /// </summary>
        [XmlIgnore]
        public bool Crackable
        {
            get
            {
                return this.Properties != null && this.Properties.Exists(p => p.Code.Equals("MOE"));
            }
        }

        /// <summary>
        /// Gibt true zurück wenn das Pacmittel ein Diätprodukt ist - andernfalls false (42. im XML-Schema)
        /// </summary>
        [XmlElement("P42")]
        public bool DietProduct { get; set; }

        /// <summary>
        /// Gibt true zurück wenn das Packmittel teilbar ist - andernfalls false (43. im XML-Schema)
        /// </summary>
        [XmlElement("P43")]
        public bool Divisible { get; set; }

        /// <summary>
        /// Gibt true zurück, wenn das Packmittel viertelbar ist - andernfalls false (44. im XML-Schema)
        /// </summary>
        [XmlElement("P44")]
        public bool DivisibleFourth { get; set; }

        /// <summary>
        /// Gibt true zurück wenn das Packmittel dritteln ist - andernfalls false (45. im XML-Schema)
        /// </summary>
        [XmlElement("P45")]
        public bool DivisibleTrice { get; set; }

        /// <summary>
        /// Gibt true zurück wenn das Packmittel Zweiteln ist - andernfalls false (46. im XML-Schema)
        /// </summary>
        [XmlElement("P46")]
        public bool DivisibleTwice { get; set; }

        /// <summary>
        /// Gibt die Dosierung zurück (47. im XML-Schema)
        /// </summary>
        [XmlElement("P47")]
        public string Dosage { get; set; }

        /// <summary>
        /// Die Pharmazeutische Identnunmer des Packmittels (86. im XML-Schema)
        /// </summary>
        [XmlElement("P86")]
        public int PackageId { get; set; }

        /// <summary>
        /// Die Pharmazeutische Identifikationsnummer aus dem GALRAVIO (49. im XML-Schema)
        /// </summary>
        [XmlElement("P49")]
        public int ProductId { get; set; }

        /// <summary>
        /// Gibt die Indikationen des Packmittels zurück (50. im XML-Schema)
        /// </summary>
        [XmlElement("P50")]
        public string Indication { get; set; }

        /// <summary>
        /// Gibt die Interaktionen des Packmittels zurück (51. im XML-Schema)
        /// </summary>
        [XmlElement("P51")]
        public string Interaction { get; set; }

        /// <summary>
        /// Gibt die Stillhinweise des Packmittels zurück (52. im XML-Schema)
        /// </summary>
        [XmlElement("P52")]
        public string Lactation { get; set; }

        /// <summary>
        /// Gibt true zurück, wenn das Packmittel als medizinisches Hilfsmittel gilt - andernfalls false(53. im XML-Schema)
        /// </summary>
        [XmlElement("P53")]
        public bool MedicalAccessory { get; set; }

        /// <summary>
        /// Gibt true zurück, wenn die Packung eine Positivliste enthält - andernfalls false
        /// </summary>
        [XmlIgnore]
        public bool MedicineProduct
        {
            get
            {
                return Properties != null && Properties.Exists(p => p.Code.Equals("MP"));
            }
        }

        /// <summary>
        /// Gibt true zurück, wenn das Packmittel Verzögerungsfrei ist - andernfalls false
        /// </summary>
        [XmlIgnore]
        public bool Mull
        {
            get
            {
                return this.Properties != null && this.Properties.Exists(p => p.Code.Equals("VM"));
            }
        }

        /// <summary>
        /// Gibt true zurück wenn es die Negativliste enthält - andernfalls false
        /// </summary>
        [XmlIgnore]
        public bool Negative
        {
            get
            {
                return Properties != null && Properties.Exists(p => p.Code.Equals("NL"));
            }
        }

        /// <summary>
        /// gibt true zurück, wenn es sich nicht um ein Arzneimittel handelt - andernfalls false
        /// </summary>
        [XmlIgnore]
        public bool NonDrug
        {
            get
            {
                return this.Properties != null && this.Properties.Exists(p => p.Code.Equals("NAM"));
            }
        }

        /// <summary>
        /// gibt true zurück, wenn die Packung nicht teilbar ist - andernfalls false
        /// </summary>
        [XmlIgnore]
        public bool NotDivisable
        {
            get
            {
                return this.Properties != null && this.Properties.Exists(p => p.Code.Equals("NTL"));
            }
        }

        /// <summary>
        /// Gibt true zurück, wenn für die Abgabe des Packmittels ein Pharmazeuten notwendig ist - False on err
        /// </summary>
        [XmlIgnore]
        public bool PharmacyRequired
        {
            get
            {
                // A BTM property also makes pharmacy dispensing required, even without an "AP"
                // property.
                return this.Properties != null && this.Properties.Exists(p => p.Code.Equals("AP") || p.Code.Equals("BTM"));
            }
        }

        [XmlIgnore]
        public string Pregnancy
        {
            get
            {
                // Uses the Description of the first SCHW property. Returns empty when there is
                // none.
                if (this.Properties == null || !this.Properties.Exists(p => p.Code.Equals("SCHW")))
                    return string.Empty;
                else
                    return this.Properties.Find(p => p.Code.Equals("SCHW")).Description;
            }
        }

        /// <summary>
        /// Gibt alle Properties an die das Packmittel hat (87. im XML-Schema)
        /// </summary>
        [XmlElement("P87")]
        public List<PackageProperty> Properties { get; set; }

        /// <summary>
        /// Gibt true zurück, wenn das Packmittel Rezeptpflichtig ist - andernfalls false
        /// </summary>
        [XmlIgnore]
        public bool RecipeRequired
        {
            get
            {
                // A BTM property implies prescription-only, even without an "RP" property.
                return Properties != null && Properties.Exists(p => p.Code.Equals("RP") || p.Code.Equals("BTM"));
            }
        }

        /// <summary>
        /// indicates if the product is not explicit prohibited but still not prescribable
        /// </summary>
        [XmlIgnore]
        public bool IsPrescriptionRestricted
        {
            // Restricted rather than prohibited. Regulation types "3" and "1" are only examined
            // when HasAMRMessages is set. That flag is stored separately and is not derived from
            // the list.
            get
            {
                return IsOTXProduct || this.FlagHints.HasFlag(PackageDataFlagHints.AMR3Constraint)
                                    || (HasAMRMessages && AMRMessages.Exists(p => p.RegulationTypeCode == "3" || p.RegulationTypeCode == "1"))
                                    || IsRecipeRequiredLifeStyleWithExceptions;
            }
        }

        /// <summary>
        /// indicates if the product is prohibited for a prescription
        /// </summary>
        [XmlIgnore]
        public bool IsPrescriptionProhibited
        {
            // Prohibited when any one of these holds: the norm size is
            // KeineTherapiegerechtePackungsgroesse, the package is on the negative list, a
            // pharmacy or prescription lifestyle rule applies, it is an OTC product, or the
            // AMR3Exclusion flag is set. It is also prohibited when HasAMRMessages is true and
            // some message of any regulation type mentions a Verordnungsausschluss. RPLA only
            // counts toward IsPrescriptionRestricted, not here.
            get
            {
                //Can be generated from the infos we have
                return !(NormSize != PackageNormsize.KeineTherapiegerechtePackungsgroesse
                    && Negative == false
                    && IsPharmacyLifeStyle == false && IsRecipeRequiredLifeStyle == false
                    && IsOTCProduct == false
                    && this.FlagHints.HasFlag(PackageDataFlagHints.AMR3Exclusion) == false)
                    || (HasAMRMessages && AMRMessages.Exists(p => p.Text.Contains("Verordnungsausschluss") || p.Text.Contains("Verordnungsausschlüsse")));
            }
        }

        /// <summary>
        /// Gibt true zurück wenn das Packmittel Serum ist - andernfalls false (60. im XML-Schema)
        /// </summary>
        [XmlElement("P60")]
        public bool Serum { get; set; }

        /// <summary>
        /// gibt true zurück wenn das Packmittel dem Transfusionsgesetz unterliegt - false sonst
        /// </summary>
        [XmlIgnore]
        public bool TransfusionLaw
        {
            get
            {
                return this.Properties != null && this.Properties.Exists(p => p.Code.Equals("TFG"));
            }
        }

        /// <summary>
        /// Gibt die Warnungen zurück (63. im XML-Scheam)
        /// </summary>
        [XmlElement("P63")]
        public string Warning { get; set; }

        /// <summary>
        /// Listet alle verfügbaren Preise für die angefragte PZN (83. im XML-Schema)
        /// </summary>
        [XmlElement("P83")]
        public List<Price> Prices { get; set; }

        /// <summary>
        /// Gibt den empfohlenen Verkaufspreis zurück (84. im XML-Schema)
        /// </summary>
        [XmlElement("P84")]
        public int RecommendedPrice { get; set; }

        /// <summary>
        /// gibt true zurück, wenn das Produkt auf der T-Rezept Liste steht - sonst false
        /// </summary>
        [XmlIgnore]
        public bool TRecipe
        {
            get
            {
                return this.Properties != null && this.Properties.Exists(p => p.Code.Equals("TREZ"));
            }
        }

        /// <summary>
        /// gibt true zurück, wenn das Produkt auf der Priscus Liste steht - sonst false
        /// </summary>
        [XmlIgnore]
        public bool PriscusList
        {
            get
            {
                return this.Properties != null && this.Properties.Exists(p => p.Code.Equals("PRISCUS"));
            }
        }

        /// <summary>
        /// Alle AMR Nachrichten zum Packmittel(64 im XML-Schema)
        /// </summary>
        [XmlElement("P64")]
        public List<AMRMessage> AMRMessages { get; set; }

        /// <summary>
        /// Blaue / Rote Hand Briefe zum Packmittel ?(65 im XML-Schema)
        /// </summary>
        [XmlElement("P65")]
        public List<BlaueRoteHandBrief> BlaueUndRoteHandBriefe { get; set; }

        /// <summary>
        /// Alle Nachrichten mit Gesetzlicher Begründung zum Packmittel (AMKBuluG fälschlicherweise für Ausnahmehinweise verwendet)
        /// </summary>
        [XmlIgnore]
        public List<AMRMessage> ExceptionsHints
        {
            get
            {
                // Returns null, not an empty list, when AMRMessages is null. The other message
                // filters below behave the same way.
                if (AMRMessages == null)
                    return null;
                // Regulation type "1" holds the statutory reason messages that serve as exception
                // hints.
                return AMRMessages.FindAll(p => p.RegulationTypeCode == "1");
            }
        }

        /// <summary>
        /// gibt true zurück, wenn AMKBuluG-Nachrichten für das Produkt ezistieren - andernfalls false
        /// </summary>
        [XmlIgnore]
        public bool HasExceptionsHints
        {
            get
            {
                if (AMRMessages == null)
                    return false;
                return (AMRMessages.Exists(p => p.RegulationTypeCode == "1"));
            }
        }

        /// <summary>
        /// Alle AMR Ausnahmenachrichten zum Packmittel
        /// </summary>
        [XmlIgnore]
        public List<AMRMessage> AMRException
        {
            get
            {
                if (AMRMessages == null)
                    return null;
                // Regulation type "3" holds the AMR exception messages.
                // HasAMRVerordnungsausschluss searches these.
                return AMRMessages.FindAll(p => p.RegulationTypeCode == "3");
            }
        }

        /// <summary>
        /// gibt true zurück wenn AMR Ausnahmemeldungen am Packmittel vorhanden sind - andernfalls false
        /// </summary>
        [XmlIgnore]
        public bool HasAMRException
        {
            // True on either AMR3 flag or on a catalogue message of type "3". Generated flags and
            // catalogue messages therefore count the same here.
            get
            {
                //Supports catalog based exception messages (which is pretty unusual) and generated ones
                return this.FlagHints.HasFlag(PackageDataFlagHints.AMR3Constraint) || this.FlagHints.HasFlag(PackageDataFlagHints.AMR3Exclusion) || (AMRMessages != null && AMRMessages.Exists(p => p.RegulationTypeCode == "3"));
            }
        }

        /// <summary>
        /// Alle Heiltexte zum Packmittel
        /// </summary>
        [XmlIgnore]
        public List<AMRMessage> TherapyHints
        {
            get
            {
                if (AMRMessages == null)
                    return null;
                // Regulation type "4" holds the therapy hints.
                return AMRMessages.FindAll(p => p.RegulationTypeCode == "4");
            }
        }

        /// <summary>
        /// gibt true zurück, wenn das Packmittel Heitexte hat - andernfalls false 
        /// </summary>
        [XmlIgnore]
        public bool HasTherapyHints
        {
            get
            {
                if (AMRMessages == null)
                    return false;
                return (AMRMessages.Exists(p => p.RegulationTypeCode == "4"));
            }
        }

        /// <summary>
        /// Gibt true zurück wenn Nutzenbewertungen existieren - andernfalls false
        /// </summary>
        [XmlIgnore]
        public bool HasNutzenbewertungen
        {
            get
            {
                if (AMRMessages == null)
                    return false;
                var rval = AMRMessages.Exists(p => p.RegulationTypeCode == "12");
                // Counts benefit assessments from both sources: type "12" AMR messages and the
                // BenefitAssessments list. This is only reached when AMRMessages is not null.
                var nutzenbewertungen = !((IEnumerable<BenefitAssessmentInfo>)BenefitAssessments).IsNullOrEmpty();
                return nutzenbewertungen || rval;
            }
        }

        /// <summary>
        /// Gibt alle Nutzenbewertungen zurück
        /// </summary>
        [XmlIgnore]
        public List<AMRMessage> Nutzenbewertungen
        {
            get
            {
                if (AMRMessages == null)
                    return null;
                return AMRMessages.FindAll(p => p.RegulationTypeCode == "12");
            }
        }

        /// <summary>
        /// Gibt true zurück wenn Praxisbesonderheiten existieren - andernfalls false
        /// </summary>
        [XmlIgnore]
        public bool HasPraxisbesonderheiten
        {
            get
            {
                if (AMRMessages == null)
                    return false;
                // Regulation type "101" holds the practice specifics.
                return (AMRMessages.Exists(p => p.RegulationTypeCode == "101"));
            }
        }

        /// <summary>
        /// Gibt alle Praxisbesonderheiten zurück
        /// </summary>
        [XmlIgnore]
        public List<AMRMessage> Praxisbesonderheiten
        {
            get
            {
                if (AMRMessages == null)
                    return null;
                return AMRMessages.FindAll(p => p.RegulationTypeCode == "101");
            }
        }

        /// <summary>
        /// true wenn es Autidem Hinweise zum Packmittel gibt - false sonst
        /// </summary>
        [XmlIgnore]
        public bool HasAutIdemHints
        {
            get
            {
                if (AMRMessages == null)
                    return false;
                // Regulation type "7" holds the aut-idem hints.
                return AMRMessages.Exists(p => p.RegulationTypeCode == "7");
            }
        }

        /// <summary>
        /// Gibt alle Autidem Hinweise zum Packmittel zurück
        /// </summary>
        [XmlIgnore]
        public List<AMRMessage> AutIdemHints
        {
            get
            {
                if (AMRMessages == null)
                    return null;
                return AMRMessages.FindAll(p => p.RegulationTypeCode == "7");
            }
        }

        /// <summary>
        /// Liste mit AMR Hinweisen zum Positiv/Negativliste an diesem Packmittel
        /// </summary>
        [XmlIgnore]
        public List<AMRMessage> MedicineProductException
        {
            get
            {
                if (AMRMessages == null)
                    return null;
                // Regulation type "5" holds the positive/negative list hints.
                return AMRMessages.FindAll(p => p.RegulationTypeCode == "5");
            }
        }

        /// <summary>
        /// gibt true zurück, wenn ein Positiv/Negativliststatus ergänzt werden muss - andernfalls false
        /// </summary>
        [XmlIgnore]
        public bool HasMedicineProductException
        {
            get
            {
                // Reads MedicineProductException only when IsPrescriptionAllowedMedicineProduct is
                // true. The short-circuit order decides whether that list is touched at all.
                return this.IsPrescriptionAllowedMedicineProduct && (this.MedicineProductException.Count > 0);
            }
        }

        /// <summary>
        /// Gibt an ob der Produzenteninfosatz besetzt ist - andernfalls false
        /// </summary>
        [XmlIgnore]
        public bool HasProducer
        {
            get
            {
                // Only checks that a producer record exists, not whether it is filled.
                return this.Producer != null;
            }
        }

        /// <summary>
        /// Gibt die Daten des Produzenten zurück
        /// </summary>
        [XmlElement("P69")]
        public Producer Producer { get; set; }

        /// <summary>
        /// Gibt eine Liste von Dokumenten zurück, die auch über die Arzneimittelinformationsfunktion im GALRAVIO abgefragt werden kann. Enthälte PIC, POM sowie Aufbrauchbar
        /// </summary>
        public List<DocumentInfo> DocumentInfo { get; set; }

        /// <summary>
        /// Entry store where we get our ARV information for a given PCN (if it is an ARV drug)
        /// </summary>
        public ARVEntries ARVEntries { get; set; }

        [XmlElement("P70")]
        public bool HasWeldelorData { get; set; }
        [XmlElement("P71")]
        public string DrugCategory { get; set; }
        [XmlIgnore]
        public Color DrugCategoryForeColor
        {
            get
            {
                // The five known categories use the same colour for foreground and background.
                // Category names are compared case-sensitively. Any other value, including empty,
                // gives black text.
                switch (DrugCategory)
                {
                    case "GruenBerechnet":
                    case "Blau":
                    case "Gruen":
                    case "Orange":
                    case "Rot":
                        return GetDrugColor();
                    default:
                        return Color.Black;
                }
            }
        }
        [XmlIgnore]
        public Color DrugCategoryBackColor
        {
            get
            {
                // Unknown or empty categories get a white background. Together with the black
                // foreground this leaves them uncoloured.
                switch (DrugCategory)
                {
                    case "GruenBerechnet":
                    case "Blau":
                    case "Gruen":
                    case "Orange":
                    case "Rot":
                        return GetDrugColor();
                    default:
                        return Color.White;
                }
            }
        }

        /// <summary>
        /// Maps each rebate category to its fixed RGB colour. The default branch is not reached
        /// through the two colour properties, because they filter the categories first.
        /// </summary>
        private Color GetDrugColor()
        {
            switch (DrugCategory)
            {
                case "GruenBerechnet":
                    return Color.FromArgb(181, 239, 138);
                case "Blau":
                    return Color.FromArgb(125, 189, 255);
                case "Gruen":
                    return Color.FromArgb(144, 238, 144);
                case "Orange":
                    return Color.FromArgb(255, 215, 53);
                case "Rot":
                    return Color.FromArgb(255, 182, 193);
                default:
                    return Color.Black;
            }
        }

        [XmlElement("P72")]
        public string WeldelorFixedPrice { get; set; }
        [XmlElement("P73")]
        public string WeldelorPrice { get; set; }
        [XmlElement("P74")]
        public string WeldelorCoPaymentText { get; set; }
        [XmlElement("P75")]
        public bool WeldelorOTC { get; set; }
        [XmlElement("P76")]
        public int WeldelorSortOrder { get; set; }
        [XmlElement("P77")]
        public string IdentifyingName { get; set; }
        [XmlElement("P79")]
        public List<ReportText> TextReport { get; set; }
        [XmlElement("P80")]
        public List<DescriptionText> TextDescription { get; set; }

        [XmlElement("P103")]
        public bool HasS3CData { get; set; }
        [XmlElement("P104")]
        public string S3CPrice { get; set; }
        [XmlElement("P105")]
        public double S3CConvertedPrice { get; set; }
        [XmlElement("P106")]
        public bool S3CShowRebated { get; set; }
        [XmlElement("P107")]
        public int S3CSortOrder { get; set; }
        [XmlElement("P108")]
        public bool S3CAutIdemSpecified { get; set; }
        [XmlElement("P109")]
        public bool S3CAutIdem { get; set; }
        [XmlElement("P110")]
        public bool S3CMeToo { get; set; }
        [XmlElement("P111")]
        public bool S3CRebated { get; set; }

        /// <summary>
        /// Object Placeholder.
        /// </summary>
        [XmlIgnore]
        public object Tag
        {
            get { return this._Tag; }
            set { this._Tag = value; }
        }
        [XmlElement("P81")]
        public long MedicamentID { get; set; }
        /// <summary>
        /// Gibt die medizischen Nutzenbewertungen zum Packmittel zurück
        /// </summary>
        [XmlElement("P96")]
        public List<BenefitAssessmentInfo> BenefitAssessments { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public PackageData()
        {
            // The lists must be created before ClearAdditionalContractData runs, because that
            // method calls Clear on TextReport and TextDescription. The other members also rely on
            // AMRMessages, ATCs, CompositionEntries and Properties being non-null lists from the
            // start.
            this.AMRMessages = new List<AMRMessage>();
            this.ATCs = new List<ATCCode>();
            this.CompositionEntries = new List<CompositionEntry>();
            this.TextReport = new List<ReportText>();
            this.TextDescription = new List<DescriptionText>();
            this.DocumentInfo = new List<DocumentInfo>();
            this.Properties = new List<PackageProperty>();

            this.ARVEntries = new ARVEntries();

            // Puts the contract provider fields into their empty state. S3CSortOrder starts at 999
            // rather than 0.
            ClearAdditionalContractData();
        }

        /// <summary>
        /// Runs the default constructor first, so all lists exist and the contract fields are reset
        /// before any FHIR content is looked at.
        /// </summary>
        public PackageData(FHIRResourceContent fhirRawObject) : this()
        {
            if (fhirRawObject is DeviceDefinition dd)
            {

            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Konvertiert das PackageData-Object in ein Beo-PharmaceuticalOccurence
        /// </summary>
        public Dorrezo.Evlerio.Beo.Medication.PharmaceuticalOccurence ConvertTo()
        {
            // Builds a new PharmaceuticalOccurence from the prescription, pharmacy, sale and
            // rebate values derived above.
            Dorrezo.Evlerio.Beo.Medication.PharmaceuticalOccurence _rval = new Dorrezo.Evlerio.Beo.Medication.PharmaceuticalOccurence();
            _rval.Amount = this.AmountNumeric;
            _rval.Discount130B = this.Discount130B;
            _rval.IsAnesthetic = this.IsBTM;
            _rval.IsInPriscusList = this.PriscusList;
            _rval.IsNegative = this.Negative;
            _rval.LongName = this.ProductName;

            _rval.NeedsPharmacy = this.PharmacyRequired;
            _rval.NeedsPrescription = this.RecipeRequired;
            _rval.OutOfSale = this.IsOutOfSale;
            // Amount and PackageAmount both take the numeric pack amount.
            _rval.PackageAmount = this.AmountNumeric;
            _rval.PackingSize = this.Size;
            _rval.PatientPayment = this.PatientPayment;
            _rval.PharmaceuticalCentralNumber = this.PCN;
            _rval.PharmaceuticalFormName = this.DaFoName;
            _rval.RebatesCategory = this.DrugCategory;
            _rval.RebatesContractIdentifier = this.IdentifyingName;
            _rval.SalesPrice = Price;
            _rval.ShortName = this.Name;

            // Keeps a reference back to this package, not a copy. Later changes here are visible
            // through the occurrence's Tag.
            _rval.Tag = this;

            return _rval;
        }

        /// <summary>
        /// Creates a two deep clone of this package data object
        /// </summary>
        public PackageData Clone()
        {
            // A fresh instance has empty lists, so CopyTo fills them without duplicates. List
            // entries are cloned one level deep. Tag, AdditionalRawData and the BenefitAssessments
            // items stay shared.
            PackageData rval = new PackageData();
            this.CopyTo(rval);
            rval.SaleStatusCode = this.SaleStatusCode;
            rval.FlagHints = this.FlagHints;
            rval.NormSize = this.NormSize;
            rval.IsOTCProduct = this.IsOTCProduct;
            rval.IdentifyingName = this.IdentifyingName;
            rval.DiscountAgreementCode = this.DiscountAgreementCode;
            rval.HasAMRMessages = this.HasAMRMessages;
            return rval;
        }

        /// <summary>
        /// Copy the contents to a given package data object
        /// </summary>
        /// <param name="pd">The packagedata to copy to</param>
        /// <param name="galravioData">Copy native GALRAVIO data</param>
        /// <param name="hvgData">Copy Contract Provider data</param>
        public void CopyTo(PackageData pd, bool galravioData = true, bool hvgData = true)
        {
            // CopyTo appends to the target's lists instead of replacing them. Copying into a
            // populated target adds a second set of AMR messages, composition entries, documents,
            // properties and texts. Only ATCs are deduplicated by code. Members not assigned here,
            // such as SaleStatusCode, FlagHints, IdentifyingName and S3CConvertedPrice, keep the
            // target's values.
            if (galravioData)
            {
                pd.ActiveIngredients = this.ActiveIngredients;
                pd.AdditionalPayment = this.AdditionalPayment;
                pd.AdverseReaction = this.AdverseReaction;
                pd.Advice = this.Advice;
                pd.AgentAmount = this.AgentAmount;
                pd.AgentAmountUnit = this.AgentAmountUnit;
                pd.Amount = this.Amount;
                pd.AmountNumeric = this.AmountNumeric;
                if (!this.AMRMessages.IsNullOrEmpty())
                    foreach (AMRMessage msg in this.AMRMessages)
                        pd.AMRMessages.Add(msg.Clone());

                // The ARV entries are only replaced when the source has entries. Otherwise the
                // target keeps its own.
                if (this.ARVEntries != null && this.ARVEntries.HasEntries)
                    pd.ARVEntries = this.ARVEntries.Clone();

                // Skips ATC codes the target already has, so repeated copies never duplicate ATCs.
                if (!this.ATCs.IsNullOrEmpty())
                    foreach (var atc in ATCs)
                        if (!pd.ATCs.Exists(p => p.Code.Equals(atc.Code)))
                            pd.ATCs.Add(atc.Clone());

                pd.BaseUnitCode = this.BaseUnitCode;
                pd.CompanyName = this.CompanyName;

                if (!this.CompositionEntries.IsNullOrEmpty())
                    foreach (CompositionEntry ce in this.CompositionEntries)
                        pd.CompositionEntries.Add(ce.Clone());

                pd.ContraIndication = this.ContraIndication;
                pd.DaFo = this.DaFo;
                pd.DaFoName = this.DaFoName;
                pd.DietProduct = this.DietProduct;
                pd.Discount = this.Discount;
                pd.Discount130B = this.Discount130B;
                pd.Divisible = this.Divisible;
                pd.DivisibleFourth = this.DivisibleFourth;
                pd.DivisibleTrice = this.DivisibleTrice;
                pd.DivisibleTwice = this.DivisibleTwice;

                if (!this.DocumentInfo.IsNullOrEmpty())
                    foreach (var di in this.DocumentInfo)
                        pd.DocumentInfo.Add(di.Clone());

                pd.Dosage = this.Dosage;
                pd.PackageId = this.PackageId;
                pd.ProductId = this.ProductId;
                pd.DrugName = this.DrugName;
                pd.NameForRecipe = this.NameForRecipe;
                pd.Factor = this.Factor;
                pd.Factor1 = this.Factor1;
                pd.Factor2 = this.Factor2;
                pd.FixedPrice = this.FixedPrice;
                pd.Indication = this.Indication;
                pd.Interaction = this.Interaction;
                pd.Lactation = this.Lactation;
                pd.MedicalAccessory = this.MedicalAccessory;
                pd.MedicamentID = this.MedicamentID;
                pd.Name = this.Name;
                pd.OldPrice = this.OldPrice;
                pd.OnMarketDate = this.OnMarketDate;
                pd.PatientPayment = this.PatientPayment;
                pd.PCN = this.PCN;

                if (!this.Properties.IsNullOrEmpty())
                    foreach (var pp in this.Properties)
                        pd.Properties.Add(pp.Clone());

                pd.Price = this.Price;

                if (this.Producer != null)
                    pd.Producer = this.Producer.Clone();

                pd.ProductName = this.ProductName;
                pd.SaleStatus = this.SaleStatus;
                pd.Serum = this.Serum;
                pd.Size = this.Size;
                // Tag is assigned by reference and is shared between source and target.
                pd.Tag = this.Tag;
                pd.Unit = this.Unit;
                pd.Warning = this.Warning;
                
                // A new list is built, but the BenefitAssessmentInfo items themselves are shared,
                // not cloned.
                if (!this.BenefitAssessments.IsNullOrEmpty())
                {
                    pd.BenefitAssessments = new List<BenefitAssessmentInfo>();
                    pd.BenefitAssessments.AddRange(this.BenefitAssessments);
                }
                pd.IsAerzteMuster = this.IsAerzteMuster;
                // Raw catalogue data is shared by reference.
                pd.AdditionalRawData = this.AdditionalRawData;
            }

            // Contract provider data can be copied independently of catalogue data, for example to
            // move only HÄVG and S3C values onto another package.
            if (hvgData)
            {
                pd.DrugCategory = this.DrugCategory;
                pd.HasWeldelorData = this.HasWeldelorData;
                pd.WeldelorCoPaymentText = this.WeldelorCoPaymentText;
                pd.WeldelorFixedPrice = this.WeldelorFixedPrice;
                pd.WeldelorOTC = this.WeldelorOTC;
                pd.WeldelorPrice = this.WeldelorPrice;
                pd.WeldelorSortOrder = this.WeldelorSortOrder;

                if (!this.TextDescription.IsNullOrEmpty())
                    foreach (DescriptionText dt in this.TextDescription)
                        pd.TextDescription.Add(dt.Clone());

                // Only a null check is made here, so an empty list simply copies nothing.
                if (this.TextReport != null)
                    foreach (ReportText rt in this.TextReport)
                        pd.TextReport.Add(rt.Clone());

                pd.HasS3CData = this.HasS3CData;
                pd.S3CAutIdem = this.S3CAutIdem;
                pd.S3CAutIdemSpecified = this.S3CAutIdemSpecified;
                pd.S3CMeToo = this.S3CMeToo;
                pd.S3CPrice = this.S3CPrice;
                pd.S3CRebated = this.S3CRebated;
                pd.S3CShowRebated = this.S3CShowRebated;
                pd.S3CSortOrder = this.S3CSortOrder;
            }
        }

        /// <summary>
        /// Resets only the contract provider (HÄVG and S3C) block, including IdentifyingName.
        /// Catalogue data, prices and AMR messages stay as they are.
        /// </summary>
        public void ClearAdditionalContractData()
        {
            HasWeldelorData = false;
            DrugCategory = string.Empty;
            WeldelorFixedPrice = string.Empty;
            WeldelorPrice = string.Empty;
            WeldelorCoPaymentText = string.Empty;
            WeldelorOTC = false;
            WeldelorSortOrder = 0;
            IdentifyingName = string.Empty;
            TextReport.Clear();
            TextDescription.Clear();
            HasS3CData = false;
            S3CAutIdem = false;
            S3CAutIdemSpecified = false;
            S3CMeToo = false;
            S3CPrice = string.Empty;
            S3CRebated = false;
            S3CShowRebated = false;
            // 999 is the "no contract sort order" value. Packages without S3C data therefore get
            // this value instead of 0.
            S3CSortOrder = 999;
        }

        /// <summary>
        /// Gibt einen Dokumenten-Link zurück
        /// </summary>
        /// <param name="dit">Der Link-Typ</param>
        public string getDocumentInfo(DocumentInfoType dit)
        {
            // Returns the Description of the first document of the requested type. Returns empty
            // when there is none.
            var rval = this.DocumentInfo.Find(p => p.Type.Equals(dit));
            if (rval == null)
                return string.Empty;
            else
                return rval.Description;
        }
        #endregion
    }
}
