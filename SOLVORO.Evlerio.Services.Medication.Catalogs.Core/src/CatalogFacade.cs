/*
 * Maps catalog response objects from several sources onto one shared PackageData, with a static
 * SetData overload per source type. Most fields are copied only when the source marks them as
 * present (a Specified flag, a non-null reference or a non-empty string), so calls made one after
 * another add to the same PackageData and keep earlier values wherever the source has nothing.
 * Several list fields are merged with duplicate checks on a code, type or text. Call order
 * matters: the THINPRODUCT overload finds its product through pd.ProductId and its package through
 * pd.PCN, and both are filled by the PACKAGE overload. The PACKAGE, COMPANY, document, AMR and
 * THINPRODUCT overloads catch every exception, so a failure leaves pd partly filled.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.PPS;
using Dorrezo.Evlerio.Security.S3C;
using Dorrezo.Common;
using Dorrezo.Common.Util;
using SubstanceType = Dorrezo.Evlerio.Security.Wrapper.SubstanceType;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Core
{
    /// <summary>
    /// Holds no state. Every member is static and writes only into the PackageData passed to it, so
    /// one instance can be filled by several calls in a row.
    /// </summary>
    public class CatalogFacade
    {
        #region SetMethods

        /// <summary>
        /// Does nothing unless both pd and value are non-null. The four dictionaries are lookup
        /// tables keyed by catalog code. A null dictionary, or a code missing from it, skips only
        /// the matching part and leaves that part of pd unchanged. Any exception stops the rest of
        /// the mapping, keeps the assignments already made and writes only the message to Debug
        /// output.
        /// </summary>
        public static void SetData(PackageData pd, PACKAGE value, Dictionary<string, CatalogEntry> properties, Dictionary<string, CatalogEntry> normSize,
              Dictionary<string, CatalogEntry> discountAgreements, Dictionary<string, CatalogEntry> salesStatus)
        {
            if (pd != null && value != null)
            {
                try
                {
                    // Amounts and prices are kept as whole hundredths. Rounding first matters
                    // because a cast alone truncates: 0.29 * 100 is 28.999999999999996 as a
                    // double, which a cast turns into 28, while Math.Round gives 29. SIZE_AMOUNT
                    // 2.5 gives AmountNumeric 250. A zero or negative amount leaves AmountNumeric
                    // as it was.
                    if (value.SIZE_AMOUNT > 0)
                        pd.AmountNumeric = (int)Math.Round((value.SIZE_AMOUNT * 100));

                    // Amount keeps the unscaled text form (2.5 stays "2.5" under an invariant-like
                    // culture), unlike AmountNumeric, and it is set even when the amount is zero.
                    pd.Amount = value.SIZE_AMOUNT.ToString();
                    pd.BaseUnitCode = value.SIZE_UNITCODE;

                    // Copying the arrays into lists lets the later steps use Count, Exists and
                    // Find without separate null checks. A null or empty array gives an empty
                    // list.
                    List<SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.PPS.PRICE> pricesList = new List<SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.PPS.PRICE>();
                    List<SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.PPS.PRICEHISTORY> priceHistoryList = new List<SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.PPS.PRICEHISTORY>();

                    if (value.PRICE_LIST != null && value.PRICE_LIST.Length > 0)
                        pricesList.AddRange(value.PRICE_LIST);

                    if (value.PRICEHISTORY_LIST != null && value.PRICEHISTORY_LIST.Length > 0)
                        priceHistoryList.AddRange(value.PRICEHISTORY_LIST);

                    if (value.PRICE_COMPARISONGROUP2Specified)
                        pd.PriceComparisonGroup = value.PRICE_COMPARISONGROUP2;

                    if (!String.IsNullOrEmpty(value.COMPANYNAME))
                        pd.CompanyName = value.COMPANYNAME;

                    pd.DaFo = value.PHARMFORMCODE_IFA;

                    // A discount agreement counts only when its type code is a key of the
                    // discountAgreements table. Discount gets the code parsed as an integer ("3"
                    // gives 3). A code that is not an integer leaves Discount at 0, while
                    // DiscountAgreementCode still gets the raw code.
                    if (discountAgreements != null && value.DISAGR_TYPECODE != null && discountAgreements.ContainsKey(value.DISAGR_TYPECODE))
                    {
                        int discount = 0;
                        int.TryParse(value.DISAGR_TYPECODE, out discount);
                        pd.Discount = discount;
                        pd.DiscountAgreementCode = value.DISAGR_TYPECODE;
                    }
                    else if (value.DISAGR_ALTERNATIVEEXIST_FLAGSpecified && value.DISAGR_ALTERNATIVEEXIST_FLAG > 0)
                        pd.Discount = -1;

                    pd.Name = value.NAME;
                    pd.NameForRecipe = value.NAME_RECIPE;

                    // Stored as text: day and month with two digits each, then the four-digit
                    // year, separated by dots, for example 05.03 followed by the year.
                    if (value.ONMARKETDATESpecified)
                        pd.OnMarketDate = value.ONMARKETDATE.ToString("dd.MM.yyyy");

                    // OldPrice is the next-to-last history entry in the order it was delivered.
                    // With three entries it reads index 1, and with 12.49 there it stores 1249.
                    // With fewer than two entries OldPrice is not touched.
                    if (priceHistoryList.Count > 1)
                        pd.OldPrice = (int)Math.Round(priceHistoryList[priceHistoryList.Count - 2].VALUE * 100);

                    // Prices is replaced, not appended to, and only when there is history. Each
                    // history entry adds one Price, even if neither its date nor its value is
                    // specified, in which case that Price keeps its defaults.
                    if (priceHistoryList != null && priceHistoryList.Count > 0)
                    {
                        pd.Prices = new List<Price>();

                        foreach (SOLVORO.Evlerio.Services.Medication.Catalogs.Core.GALRAVIO.PPS.PRICEHISTORY ph in priceHistoryList)
                        {
                            Price price = new Price();

                            if (ph.VALIDDATESpecified) price.PriceDate = ph.VALIDDATE;
                            if (ph.VALUESpecified) price.PriceInCent = (int)Math.Round(ph.VALUE * 100);

                            pd.Prices.Add(price);
                        }
                    }

                    // Uses the first price whose type is DISCOUNT130B. Its VALUE is stored as
                    // delivered, without the factor of 100 used for the other prices.
                    if (pricesList.Exists(p => p.PRICETYPE.Equals("DISCOUNT130B")))
                        pd.Discount130B = pricesList.Find(p => p.PRICETYPE.Equals("DISCOUNT130B")).VALUE;

                    if (value.PRICE_FIXEDSpecified)
                        pd.FixedPrice = (int)Math.Round(value.PRICE_FIXED * 100);

                    if (value.PRICE_PHARMACYSALESpecified)
                        pd.Price = (int)Math.Round(value.PRICE_PHARMACYSALE * 100);

                    if (value.PRICE_PATIENTPAYMENTSpecified)
                        pd.PatientPayment = (int)Math.Round(value.PRICE_PATIENTPAYMENT * 100);

                    pd.PatientPaymentHint = value.PATIENTPAYMENTHINT;

                    // The extra payment is derived only when no earlier call has set it and both
                    // prices are known. Price 2500 and FixedPrice 2000 give 500. When Price is at
                    // or below FixedPrice it stays 0. Price and FixedPrice may still hold values
                    // from earlier calls when the current package does not specify them.
                    if (pd.AdditionalPayment == 0 && pd.Price > 0 && pd.FixedPrice > 0)
                    {
                        if (pd.Price > pd.FixedPrice)
                            pd.AdditionalPayment = (pd.Price - pd.FixedPrice);
                    }

                    if (!String.IsNullOrEmpty(value.NAME_IFA))
                        pd.ProductName = value.NAME_IFA;

                    if (value.IDSpecified)
                        pd.PackageId = value.ID;

                    // PCN is overwritten from PZN on every call, even with null. The Weldelor and
                    // S3C overloads below also overwrite it, so the last call decides.
                    pd.PCN = value.PZN;

                    // Size and NormSize are set only for codes found in normSize. Size takes the
                    // table's display name, and NormSize comes from the switch below. A code in
                    // the table but outside the switch, such as "B", gives
                    // PackageNormsize.Unknown.
                    if (value.SIZE_NORMSIZECODE != null && normSize != null && normSize.ContainsKey(value.SIZE_NORMSIZECODE))
                    {
                        pd.Size = normSize[value.SIZE_NORMSIZECODE].Name;
                        switch (value.SIZE_NORMSIZECODE)
                        {
                            case "0":
                                pd.NormSize = PackageNormsize.N0;
                                break;
                            case "1":
                                pd.NormSize = PackageNormsize.N1;
                                break;
                            case "2":
                                pd.NormSize = PackageNormsize.N2;
                                break;
                            case "3":
                                pd.NormSize = PackageNormsize.N3;
                                break;
                            case "A":
                                pd.NormSize = PackageNormsize.NA;
                                break;
                            case "K":
                                pd.NormSize = PackageNormsize.NK;
                                break;
                            case "N":
                                pd.NormSize = PackageNormsize.NN;
                                break;
                            default:
                                pd.NormSize = PackageNormsize.Unknown;
                                break;
                        }
                    }

                    // The code and its display name are set together, and only when the table
                    // knows the code, so SaleStatusCode never holds a code without a name from
                    // this call.
                    if (!String.IsNullOrEmpty(value.SALESSTATUSCODE) && salesStatus != null && salesStatus.ContainsKey(value.SALESSTATUSCODE))
                    {
                        CatalogEntry salesstate = salesStatus[value.SALESSTATUSCODE];
                        pd.SaleStatusCode = value.SALESSTATUSCODE;
                        pd.SaleStatus = salesstate.Name;
                    }

                    if (value.SAMPLEPACKAGE_FLAGSpecified)
                    {
                        // Only the value 1 counts as a sample package. Any other specified value
                        // sets false.
                        pd.IsAerzteMuster = value.SAMPLEPACKAGE_FLAG == 1;
                    }

                    if (!String.IsNullOrEmpty(value.SIZE_UNITCODE))
                        pd.Unit = value.SIZE_UNITCODE;

                    // Only the first item of the first container is read. Other containers and
                    // items do not contribute advice, ATC codes, composition or divisibility.
                    if (value.CONTAINER_LIST != null && value.CONTAINER_LIST.Length > 0)
                    {
                        if (value.CONTAINER_LIST[0].ITEM_LIST != null && value.CONTAINER_LIST[0].ITEM_LIST.Length > 0)
                        {
                            ITEM item = value.CONTAINER_LIST[0].ITEM_LIST[0];
                            pd.Advice = item.TAKINGHINT;
                            // A fixed string is set whenever such an item exists, regardless of
                            // the item's content.
                            pd.AdverseReaction = "NNNNNNNN";

                            // ATC codes are merged before composition entries.
                            // CompositionEntriesAdd also derives AgentAmount from the whole
                            // composition list after adding.
                            AtcCodesAdd(pd, item.ATCCODE_LIST);
                            CompositionEntriesAdd(pd, item.COMPOSITIONELEMENTS_LIST);

                            // Each divisibility flag is true for any positive value and is set
                            // only when that flag is specified, so unspecified ones keep earlier
                            // values.
                            if (item.DIVISIBLE_FLAGSpecified)
                                pd.Divisible = (item.DIVISIBLE_FLAG > 0);

                            if (item.DIVISIBLE2_FLAGSpecified)
                                pd.DivisibleTwice = (item.DIVISIBLE2_FLAG > 0);

                            if (item.DIVISIBLE3_FLAGSpecified)
                                pd.DivisibleTrice = (item.DIVISIBLE3_FLAG > 0);

                            if (item.DIVISIBLE4_FLAGSpecified)
                                pd.DivisibleFourth = (item.DIVISIBLE4_FLAG > 0);

                        }
                    }

                    // ProductId is the key the THINPRODUCT overload uses to find its product, so
                    // this call has to run before that one.
                    if (value.PRODUCTIDSpecified)
                        pd.ProductId = value.PRODUCTID;

                    if (value.PRODUCT != null)
                    {
                        if (value.PRODUCT.AMRMESSAGES_COUNTSpecified)
                            pd.HasAMRMessages = (value.PRODUCT.AMRMESSAGES_COUNT > 0);

                        // Icon codes are turned into properties through the properties table.
                        // Unknown codes are skipped. A code whose property Code is already in
                        // pd.Properties, from this loop or an earlier call, is not added again.
                        if (value.PRODUCT.ICONCODE_LIST != null && properties != null)
                        {
                            foreach (string iconcode in value.PRODUCT.ICONCODE_LIST)
                            {
                                CatalogEntry prop = null;
                                if (properties.ContainsKey(iconcode))
                                {
                                    prop = properties[iconcode];
                                }

                                if (prop != null)
                                {
                                    if (!pd.Properties.Exists(p => p.Code.Equals(prop.Code)))
                                    {
                                        pd.Properties.Add(new PackageProperty(prop.Code, prop.Name));
                                    }
                                }
                            }

                        }

                        if (!String.IsNullOrEmpty(value.PRODUCT.NAME))
                            pd.DrugName = value.PRODUCT.NAME;

                        // DietProduct needs the exact value 1, while the other product flags below
                        // count any positive value as true.
                        if (value.PRODUCT.DIETETICS_FLAGSpecified)
                            pd.DietProduct = (value.PRODUCT.DIETETICS_FLAG == 1);

                        if (value.PRODUCT.MEDICINEPRODUCTEXCEPTION_FLAGSpecified)
                            pd.IsPrescriptionAllowedMedicineProduct = (value.PRODUCT.MEDICINEPRODUCTEXCEPTION_FLAG > 0);

                        if (value.PRODUCT.ADJUVANT_FLAGSpecified)
                            pd.MedicalAccessory = (value.PRODUCT.ADJUVANT_FLAG > 0);

                        if (value.PRODUCT.OTC_FLAGSpecified)
                            pd.IsOTCProduct = (value.PRODUCT.OTC_FLAG > 0);

                        if (value.PRODUCT.OTX_FLAGSpecified)
                            pd.IsOTXProduct = (value.PRODUCT.OTX_FLAG > 0);

                        if (value.PRODUCT.EXCEPTIONLIST_FLAGSpecified)
                            pd.IsOnExceptionList = (value.PRODUCT.EXCEPTIONLIST_FLAG > 0);
                    }

                    // BenefitAssessments is replaced only when the source list has entries. A null
                    // or empty list leaves any earlier assessments in place.
                    if (!value.BENIFIT_ASSESSMENT_LIST.IsNullOrEmpty())
                    {
                        List<BenefitAssessmentInfo> benefiteAssessments = new List<BenefitAssessmentInfo>();
                        foreach (BENIFITASSESSMENT benefiteAssessment in value.BENIFIT_ASSESSMENT_LIST)
                        {
                            BenefitAssessmentInfo info = new BenefitAssessmentInfo();
                            info.Anwendungsgebiet = benefiteAssessment.AWG;
                            info.ArtDerNutzenbewertung = benefiteAssessment.REG_NB;
                            // Numeric IDs and QS_ATMP are stored as their string form. The
                            // SOND_ZUL_* flags below are true only for the value 1.
                            info.Identifikationsnummer_Beschluss = benefiteAssessment.ID.ToString();
                            info.Identifikationsziffer_Beschluss = benefiteAssessment.ID_BE_AKZ;
                            // Always gets a list, empty when the source has no patient groups.
                            info.Patientengruppen = ExtractPatientGroupsFromBFAGroupList(benefiteAssessment.BENIFIT_ASSESSMENT_PATIENT_GROUP_LIST);
                            info.Richtlinie_QS_ATMP = benefiteAssessment.QS_ATMP.ToString();
                            info.UeberschriftBeschluss = benefiteAssessment.UES_BE;
                            info.UrlFrueheNutzenbewertung = benefiteAssessment.URL;
                            info.UrlFrueheNutzenbewertung_Text = benefiteAssessment.URL_TEXT;
                            info.UrlQS_ATMP_Text = benefiteAssessment.URL_QS_ATMP_TEXT;
                            info.UrlRichtlinieQS_ATMP = benefiteAssessment.URL_QS_ATMP;
                            info.ZulassungATMP = benefiteAssessment.SOND_ZUL_ATMP == 1;
                            info.ZulassungInAusnahmefaellen = benefiteAssessment.SOND_ZUL_AUSN == 1;
                            info.ZulassungOrphan_Drug = benefiteAssessment.SOND_ZUL_ORPHAN == 1;
                            info.ZulassungVorbehaltlichBesondererBedingungen = benefiteAssessment.SOND_ZUL_BESOND == 1;
                            benefiteAssessments.Add(info);
                        }
                        pd.BenefitAssessments = benefiteAssessments;
                    }

                    // Each enum field is checked with Enum.IsDefined before the cast, so only a
                    // defined member is stored. Values with no matching member
                    // fall back to that enum's None-like default instead of being cast blindly. A
                    // field whose Specified flag is false stays at the default of
                    // PackageDataAdditionalInformation.
                    if (value.PACKAGE_EXTENDED != null)
                    {
                        PackageDataAdditionalInformation info = new PackageDataAdditionalInformation();

                        if (value.PACKAGE_EXTENDED.A02ATMPSpecified)
                        {
                            if (Enum.IsDefined(typeof(ATMPKennzeichen), (ATMPKennzeichen)value.PACKAGE_EXTENDED.A02ATMP))
                            {
                                info.ATMPMarker = (ATMPKennzeichen)value.PACKAGE_EXTENDED.A02ATMP;
                            }
                            else
                            {
                                info.ATMPMarker = ATMPKennzeichen.None;
                            }
                        }

                        // Plain flags like this one are compared with 1 directly, without a
                        // Specified check, so an unset field reads as false.
                        info.AusnahmeregelungReise = value.PACKAGE_EXTENDED.A02AUSNREI == 1;
                        info.BesondersZerbrechlich = value.PACKAGE_EXTENDED.A05ZERBR == 1;

                        if (value.PACKAGE_EXTENDED.A02BIOTECHSpecified)
                        {
                            if (Enum.IsDefined(typeof(BiotechAM), (BiotechAM)value.PACKAGE_EXTENDED.A02BIOTECH))
                            {
                                info.BiotechnologischesArzneimittel = (BiotechAM)value.PACKAGE_EXTENDED.A02BIOTECH;
                            }
                            else
                            {
                                info.BiotechnologischesArzneimittel = BiotechAM.None;
                            }
                        }

                        // Shelf-life and temperature numbers are copied as delivered, with no
                        // scaling and no range check.
                        if (value.PACKAGE_EXTENDED.A05LZEICHSpecified)
                        {
                            info.EichgueltigkeitInMonaten = value.PACKAGE_EXTENDED.A05LZEICH;
                        }

                        info.Eichpflicht = value.PACKAGE_EXTENDED.A05EICH == 1;

                        if (value.PACKAGE_EXTENDED.A02EUNOVELSpecified)
                        {
                            if (Enum.IsDefined(typeof(EUNovelFoodVO), (EUNovelFoodVO)value.PACKAGE_EXTENDED.A02EUNOVEL))
                            {
                                info.EU_NovelFoodVerordnung = (EUNovelFoodVO)value.PACKAGE_EXTENDED.A02EUNOVEL;
                            }
                            else
                            {
                                info.EU_NovelFoodVerordnung = EUNovelFoodVO.None;
                            }
                        }

                        if (value.PACKAGE_EXTENDED.A05LZEITSpecified)
                        {
                            info.HaltbarkeitInMonaten = value.PACKAGE_EXTENDED.A05LZEIT;
                        }

                        if (value.PACKAGE_EXTENDED.A02AUSIMPFSpecified)
                        {
                            if (Enum.IsDefined(typeof(Impfstoffabschlag), (Impfstoffabschlag)value.PACKAGE_EXTENDED.A02AUSIMPF))
                            {
                                info.ImpfstoffabschlagAusnahme = (Impfstoffabschlag)value.PACKAGE_EXTENDED.A02AUSIMPF;
                            }
                            else
                            {
                                info.ImpfstoffabschlagAusnahme = Impfstoffabschlag.Ohne_Merkmal;
                            }
                        }

                        if (value.PACKAGE_EXTENDED.A02INVITROSpecified)
                        {
                            if (Enum.IsDefined(typeof(InVitroDiagnostikaKlasse), (InVitroDiagnostikaKlasse)value.PACKAGE_EXTENDED.A02INVITRO))
                            {
                                info.InVitroDiagKlasse = (InVitroDiagnostikaKlasse)value.PACKAGE_EXTENDED.A02INVITRO;
                            }
                            else
                            {
                                info.InVitroDiagKlasse = InVitroDiagnostikaKlasse.NoClass;
                            }
                        }

                        info.IsEUBio = value.PACKAGE_EXTENDED.A02BIOSIEG == 1;

                        if (value.PACKAGE_EXTENDED.A02LEBENSMSpecified)
                        {
                            if (Enum.IsDefined(typeof(LebensmittelNEM), (LebensmittelNEM)value.PACKAGE_EXTENDED.A02LEBENSM))
                            {
                                info.IsNEMOderDiaetetikum = (LebensmittelNEM)value.PACKAGE_EXTENDED.A02LEBENSM;
                            }
                            else
                            {
                                info.IsNEMOderDiaetetikum = LebensmittelNEM.None;
                            }
                        }

                        info.KeineAbgabeAnGrosshaendler = value.PACKAGE_EXTENDED.A0252B == 1;

                        if (value.PACKAGE_EXTENDED.A05TMAXSpecified)
                        {
                            info.LagertemperaturMax = value.PACKAGE_EXTENDED.A05TMAX;
                        }

                        if (value.PACKAGE_EXTENDED.A05TMINSpecified)
                        {
                            info.LagertemperaturMin = value.PACKAGE_EXTENDED.A05TMIN;
                        }

                        info.LagerungFeuchtigkeitsschutz = value.PACKAGE_EXTENDED.A05FEUCHT == 1;
                        info.LagerungLageBeachten = value.PACKAGE_EXTENDED.A05LAGE == 1;

                        if (value.PACKAGE_EXTENDED.A05LICHTSpecified)
                        {
                            if (Enum.IsDefined(typeof(Lichtempfindlichkeit), (Lichtempfindlichkeit)value.PACKAGE_EXTENDED.A05LICHT))
                            {
                                info.LagerungLichtschutz = (Lichtempfindlichkeit)value.PACKAGE_EXTENDED.A05LICHT;
                            }
                            else
                            {
                                info.LagerungLichtschutz = Lichtempfindlichkeit.NotLightProtective;
                            }
                        }

                        if (value.PACKAGE_EXTENDED.A02MPKLASSSpecified)
                        {
                            if (Enum.IsDefined(typeof(MedizinprodukteKlasse), (MedizinprodukteKlasse)value.PACKAGE_EXTENDED.A02MPKLASS))
                            {
                                info.MedicalProductClass = (MedizinprodukteKlasse)value.PACKAGE_EXTENDED.A02MPKLASS;
                            }
                            else
                            {
                                info.MedicalProductClass = MedizinprodukteKlasse.NoClass;
                            }
                        }

                        info.MedizinProdukt_S31_1_2_SGB_V = value.PACKAGE_EXTENDED.A02MP31 == 1;

                        if (value.PACKAGE_EXTENDED.A02BOPSTSpecified)
                        {
                            // NummerBundesOpiumStelle stays unset unless specified. UNNr below is
                            // converted to a string on every call.
                            info.NummerBundesOpiumStelle = value.PACKAGE_EXTENDED.A02BOPST.ToString();
                        }

                        info.PharmacyProductNumber = value.PACKAGE_EXTENDED.A00PPN;
                        info.Produktbezeichnung = value.PACKAGE_EXTENDED.A00PBEZ;
                        info.Produktname = value.PACKAGE_EXTENDED.A00PNAM;
                        info.SicherheitsdatenblattGefahrstoffe = value.PACKAGE_EXTENDED.A02SDB == 1;
                        info.SonstigesProduktWundbehandlung = value.PACKAGE_EXTENDED.A02SWUNDB == 1;
                        info.SterilerArtikel = value.PACKAGE_EXTENDED.A02STERIL == 1;
                        info.TemperaturEmpfindlich = value.PACKAGE_EXTENDED.A05KKETTE == 1;
                        info.Tierarzneimittel = value.PACKAGE_EXTENDED.A02TIERAM == 1;
                        info.UNNr = value.PACKAGE_EXTENDED.A02UNNR.ToString();
                        info.VetriebswegAMG = value.PACKAGE_EXTENDED.A0247AMG == 1;
                        info.ZulassungsOderRegistrierungsnummer = value.PACKAGE_EXTENDED.A02ZULREG;

                        // AdditionalRawData is replaced as a whole, so values from an earlier call
                        // do not survive once PACKAGE_EXTENDED is present.
                        pd.AdditionalRawData = info;
                    }

                }
                catch (Exception ex)
                {
                    // Only the message is written to Debug output, which is compiled away in
                    // builds without the DEBUG symbol. The caller receives no sign of the failure.
                    Debug.Write(ex.Message);
                }
            }
        }

        /// <summary>
        /// Converts the patient groups of one benefit assessment. Returns a new list, which is
        /// empty for a null or empty array and never null.
        /// </summary>
        private static List<BenefitAssessmentPatientGroup> ExtractPatientGroupsFromBFAGroupList(BENIFITASSESSMENTPATIENTGROUP[] bENIFIT_ASSESSMENT_PATIENT_GROUP_LIST)
        {
            List<BenefitAssessmentPatientGroup> result = new List<BenefitAssessmentPatientGroup>();

            if (!bENIFIT_ASSESSMENT_PATIENT_GROUP_LIST.IsNullOrEmpty())
            {
                foreach (BENIFITASSESSMENTPATIENTGROUP bfa in bENIFIT_ASSESSMENT_PATIENT_GROUP_LIST)
                {
                    BenefitAssessmentPatientGroup group = new BenefitAssessmentPatientGroup();
                    group.BegleitendeDatenerhebung = bfa.BEGL_DAT_ERH;

                    // Decision start and end dates are set only when specified. Otherwise the
                    // group's defaults stay.
                    if (bfa.DATUM_BE_VOMSpecified)
                    {
                        group.BeschlussDatum = bfa.DATUM_BE_VOM;
                    }

                    if (bfa.DATUM_BE_BISSpecified)
                    {
                        group.BeschlussGeltungsende = bfa.DATUM_BE_BIS;
                    }

                    group.DocumentID = bfa.DOCUMENT_ID.ToString();

                    // ICDCodes is created only when there are ICD entries. For a group without
                    // them it keeps whatever the BenefitAssessmentPatientGroup constructor gives
                    // it.
                    if (!bfa.BENIFIT_ASSESSMENT_PATIENT_GROUP_ICDS_LIST.IsNullOrEmpty())
                    {
                        group.ICDCodes = new List<string>();

                        foreach (BENIFITASSESSMENTPATIENTGROUPICD icd in bfa.BENIFIT_ASSESSMENT_PATIENT_GROUP_ICDS_LIST)
                        {
                            group.ICDCodes.Add(icd.ICD10CODE);
                        }
                    }

                    // Numeric IDs are stored as strings: ID 42 becomes "42".
                    group.ID = bfa.ID.ToString();
                    group.Name = bfa.NAME_PAT_GR;
                    result.Add(group);
                }
            }

            return result;
        }

        /// <summary>
        /// Replaces pd.Producer with a producer built from the company. Does nothing for a null
        /// value. Address, contact and sort-name data are filled only when the company has an
        /// address, so without one SortName also stays empty.
        /// </summary>
        public static void SetData(PackageData pd, COMPANY value)
        {
            if (value != null)
            {
                try
                {
                    // The five empty strings fill the constructor's remaining text fields, which
                    // the address block below may overwrite.
                    Producer p = new Producer(value.ID, value.NAME, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty);

                    if (value.ADDRESS != null)
                    {
                        p.City = value.ADDRESS.CITY;
                        p.CountryCode = value.ADDRESS.COUNTRYCODE;
                        p.SortName = value.NAME_SORT;
                        // The house number is appended after a space only when present. Street
                        // "Main" with number "5" gives "Main 5", and without a number the street
                        // stays as delivered.
                        p.Street = value.ADDRESS.STREET + (!String.IsNullOrEmpty(value.ADDRESS.STREETNUMBER) ? " " + value.ADDRESS.STREETNUMBER : String.Empty).Trim();
                        p.ZIP = value.ADDRESS.ZIP;

                        if (value.ADDRESS.CONTACT_LIST != null)
                        {
                            // Each contact becomes one communication entry, keeping its entry text
                            // and type code. Duplicates are not filtered.
                            foreach (CONTACT contact in value.ADDRESS.CONTACT_LIST)
                                p.CommunicationEntries.Add(new CommunicationEntry(contact.CONTACTENTRY, contact.CONTACTTYPECODE, String.Empty));
                        }
                    }

                    pd.Producer = p;
                }
                catch (Exception ex)
                {
                    Debug.Write(ex.Message);
                }
            }
        }

        public static void SetData(PackageData pd, getDocumentsResponse value)
        {
            if (value != null)
            {
                try
                {
                    foreach (DOCUMENT doc in value.@return.DOCUMENT)
                    {
                        foreach (DOCUMENTCATEGORY category in doc.CATEGORY_LIST)
                        {
                            DocumentInfo d = new DocumentInfo();
                            d.Description = category.CONTENT;
                            d.Name = category.NAME;
                            // None marks a category to drop. Only category "1" outside BI
                            // documents keeps it, because every other code is mapped by the
                            // switch, at least to Other.
                            d.Type = DocumentInfoType.None;

                            switch (category.DOCUMENTCATEGORYCODE)
                            {
                                case "1": // Beipackzettel (BPZ)
                                    if (doc.DOCUMENTTYPECODE == "BI") // hat man an SOLVORO-Informationen erst bei BI-Dokumenten (=BPZ)
                                        d.Type = DocumentInfoType.PublicInformation;
                                    break;
                                case "2":     // "Abgabebeschränkungen"
                                case "2005":  // "Einschränkende Bestimmungen für die Verordnung"
                                    d.Type = DocumentInfoType.Sales;
                                    break;
                                case "3":     // "Dosierung"
                                case "2007":  // "Dosierung, Art und Dauer der Anwendung"
                                    d.Type = DocumentInfoType.Dose;
                                    break;
                                case "5":     // "Haltbarkeit - Lagerung - Besondere Vorsichtsmassnahmen"
                                case "2010":  // "Haltbarkeit/Lagerung/Vorsichtsmaßnahme"
                                    d.Type = DocumentInfoType.Keeping;
                                    break;
                                case "6":     // "Hinweise"
                                    d.Type = DocumentInfoType.Notices;
                                    break;
                                case "7":     // "Kontraindikation"
                                case "2012":  // "Gegenanzeigen"
                                    d.Type = DocumentInfoType.Contraindication;
                                    break;
                                case "8":     // "Nebenwirkung"
                                case "2009":  // "Nebenwirkungen"
                                    d.Type = DocumentInfoType.Sideeffect;
                                    break;
                                case "10":    // "Kategorie"
                                case "11":    // "Pharmakologie"
                                case "2008":  // "Pharmakologie, Wirkmechanismus und klinische Wirksamkeit"
                                    d.Type = DocumentInfoType.Category;
                                    break;
                                case "12":    // "Anwendungsgebiete und Wirkungsmechanismus"
                                case "2006":  // "Anwendungsgebiete und Wirkungsmechanismus"
                                    d.Type = DocumentInfoType.IndicationMechanism;
                                    break;
                                default:
                                    d.Type = DocumentInfoType.Other;
                                    break;
                            }
                            // The first category of a type is added with its name. Later ones of
                            // the same type, in this call or an earlier one, only append their
                            // content on a new line. Two Dose categories "A" and "B" end as one
                            // entry with "A", a line break and "B", keeping the first name.
                            if (d.Type != DocumentInfoType.None)
                            {
                                if (!pd.DocumentInfo.Exists(p => p.Type.Equals(d.Type)))
                                {
                                    pd.DocumentInfo.Add(d);
                                }
                                else
                                {
                                    DocumentInfo info = pd.DocumentInfo.Find(p => p.Type.Equals(d.Type));
                                    info.Description = info.Description + System.Environment.NewLine + d.Description;
                                }  
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Debug.Write(ex.Message);
                }
            }
        }

        /// <summary>
        /// Adds AMR messages to pd.AMRMessages, skipping any whose text equals the text of a
        /// message already there. Does nothing when the response, its return or its AMR array is
        /// null.
        /// </summary>
        public static void SetData(PackageData pd, getAMRResponse value)
        {
            if (value != null && value.@return != null && value.@return.AMR != null)
            {
                try
                {
                    foreach (AMR a in value.@return.AMR)
                    {
                        // The duplicate test is true only for non-empty text. An AMR with null or
                        // empty TEXT is therefore never treated as a duplicate and is added on
                        // every call.
                        if (!pd.AMRMessages.Exists(p => !String.IsNullOrEmpty(a.TEXT) && p.Text.CompareTo(a.TEXT) == 0))
                        {
                            AMRMessage am = new AMRMessage();
                            if (a.AGEFROMSpecified) am.AgeFrom = a.AGEFROM;
                            if (a.AGETOSpecified) am.AgeTo = a.AGETO;
                            if (a.LIMITATIONSpecified) am.Limitation = a.LIMITATION;
                            am.Name = a.FILENAME;
                            am.Filename = a.FILENAME;

                            // A NAME_SORT that is not an integer, or is null, gives SortOrder 0,
                            // so such messages sort together.
                            int tmp = 0;
                            int.TryParse(a.NAME_SORT, out tmp);
                            am.SortOrder = tmp;

                            am.RegulationTypeCode = a.REGULATIONTYPECODE;
                            am.Text = a.TEXT;
                            // Null text or title is stored as an empty string, so the message's
                            // Text and Title are never null.
                            if (String.IsNullOrEmpty(am.Text))
                                am.Text = String.Empty;
                            am.Title = a.TITLE;
                            if (String.IsNullOrEmpty(am.Title))
                                am.Title = String.Empty;

                            pd.AMRMessages.Add(am);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Debug.Write(ex.Message);
                }
            }
        }

        /// <summary>
        /// Sets flag bits on pd from the thin product whose id equals pd.ProductId, which the
        /// PACKAGE overload must already have set. Does nothing for a null or empty list or when no
        /// product matches.
        /// </summary>
        public static void SetData(PackageData pd, List<THINPRODUCT> gtpr)
        {
            if (gtpr != null && gtpr.Count > 0)
            {
                try
                {
                    THINPRODUCT product = gtpr.Find(tp => tp.id == pd.ProductId);

                    if (product != null)
                    {
                        // Each flag is set only for the value 1 and only when specified. Bits are
                        // combined with OR and never cleared, so repeated calls only add flags.
                        if (product.hasAmr1FlagSpecified && product.hasAmr1Flag == 1)
                        {
                            pd.FlagHints |= PackageDataFlagHints.FlagHint3;
                        }

                        if (product.hasAmr3ConstraintFlagSpecified && product.hasAmr3ConstraintFlag == 1)
                        {
                            pd.FlagHints |= PackageDataFlagHints.WiderInClinch;
                        }

                        if (product.hasAmr3ExclusionFlagSpecified && product.hasAmr3ExclusionFlag == 1)
                        {
                            pd.FlagHints |= PackageDataFlagHints.WiderInstructorChoice;
                        }

                        if (product.sampleProductFlagSpecified && product.sampleProductFlag == 1)
                        {
                            pd.FlagHints |= PackageDataFlagHints.SampleProduct;
                        }

                        if (product.lifeStyleFlagSpecified && product.lifeStyleFlag == 1)
                        {
                            pd.FlagHints |= PackageDataFlagHints.DrugCategory;
                        }

                        if (product.medicineProductExceptionFlagSpecified && product.medicineProductExceptionFlag == 1)
                        {
                            pd.FlagHints |= PackageDataFlagHints.PrescriptableMedicalProduct;
                        }

                        if (!product.packages.IsNullOrEmpty())
                        {
                            foreach (THINPACKAGE tPack in product.packages)
                            {
                                // The package is matched by PZN against pd.PCN, ignoring case.
                                // Only the first match is read, and its ARV flag can add one more
                                // bit.
                                if (String.Compare(tPack.pzn, pd.PCN, true) == 0)
                                {
                                    if (tPack.hasArvFlagSpecified && tPack.hasArvFlag)
                                    {
                                        pd.FlagHints |= PackageDataFlagHints.ArvPackage;
                                    }
                                    break; // mehr wird aus thin-Package nicht benötigt, also keine weitere Suche mehr
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Trace.Write, unlike the Debug.Write used elsewhere here, also writes in
                    // builds without the DEBUG symbol.
                    Trace.Write("Error on adding thinProduct-Data to PackageData: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Fills the Weldelor fields from an HPM package and marks pd as having Weldelor data. Does
        /// nothing for null, and it has no try/catch, so exceptions reach the caller.
        /// </summary>
        public static void SetData(PackageData pd, Dorrezo.Evlerio.Services.Legacy.Contract.HPM.Packung value)
        {
            if (value != null)
            {
                pd.HasWeldelorData = true;
                // Overwrites PCN even when another overload has already set it.
                pd.PCN = value.PZN;

                // Text fields are copied only when non-empty, so earlier values stay. The OTC flag
                // and sort order are always overwritten.
                if (!String.IsNullOrEmpty(value.ArzneimittelKategorie))
                    pd.DrugCategory = value.ArzneimittelKategorie;

                if (!String.IsNullOrEmpty(value.Festbetrag))
                    pd.WeldelorFixedPrice = value.Festbetrag;

                pd.WeldelorOTC = value.IstOTC;

                if (!String.IsNullOrEmpty(value.Preis))
                    pd.WeldelorPrice = value.Preis;

                pd.WeldelorSortOrder = value.Sortierung;

                if (!String.IsNullOrEmpty(value.Zuzahlung))
                    pd.WeldelorCoPaymentText = value.Zuzahlung;

                // Report texts are appended without duplicate checks, so calling this twice with
                // the same package doubles them.
                if (value.Meldungen != null && value.Meldungen.Length > 0)
                {
                    foreach (Dorrezo.Evlerio.Services.Legacy.Contract.HPM.MeldungsText mt in value.Meldungen)
                        pd.TextReport.Add(new ReportText(mt.Logik, mt.Typ, mt.Inhalt));
                }
            }
        }

        /// <summary>
        /// Same mapping as the HPM overload for the REST package type. The message kind and
        /// category enums are cast to int so they fit ReportText's constructor.
        /// </summary>
        public static void SetData(PackageData pd, Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.Packung value)
        {
            if (value != null)
            {
                pd.HasWeldelorData = true;
                pd.PCN = value.pzn;

                if (!String.IsNullOrEmpty(value.arzneimittelKategorie))
                    pd.DrugCategory = value.arzneimittelKategorie;

                if (!String.IsNullOrEmpty(value.festbetrag))
                    pd.WeldelorFixedPrice = value.festbetrag;

                pd.WeldelorOTC = value.istOTC;

                if (!String.IsNullOrEmpty(value.preis))
                    pd.WeldelorPrice = value.preis;

                pd.WeldelorSortOrder = value.sortierung;

                if (!String.IsNullOrEmpty(value.zuzahlung))
                    pd.WeldelorCoPaymentText = value.zuzahlung;

                if (value.meldungen != null && value.meldungen.Length > 0)
                {
                    foreach (Dorrezo.Evlerio.Beo.HausarztPlus.Classes.Rest.Meldung mt in value.meldungen)
                        pd.TextReport.Add(new ReportText((int)mt.meldungsart, (int)mt.meldungskategorie, mt.nachricht));
                }
            }
        }

        /// <summary>
        /// Fills the S3C fields of pd and marks it as having S3C data. Does nothing for null, and
        /// exceptions reach the caller.
        /// </summary>
        public static void SetData(PackageData pd, S3CPCN value)
        {
            if (value != null)
            {
                pd.HasS3CData = true;
                pd.PCN = value.PCN;

                if (!String.IsNullOrEmpty(value.RebatesCategory))
                    pd.DrugCategory = value.RebatesCategory;

                pd.S3CAutIdem = value.AutIdem;
                pd.S3CAutIdemSpecified = value.AutIdem;

                if (!String.IsNullOrEmpty(value.Price))
                {
                    // One leading "#" is removed before storing: "#12,34" becomes "12,34". This
                    // also changes value.Price on the passed object. ConvertedPrice is stored only
                    // when a price text exists.
                    if (value.Price.StartsWith("#"))
                        value.Price = value.Price.Substring(1);

                    pd.S3CPrice = value.Price;
                    pd.S3CConvertedPrice = value.ConvertedPrice;
                }

                // A rebated package sets DiscountAgreementCode to the fixed code "R", replacing
                // any code from the PACKAGE overload. A non-rebated one leaves the code as it was.
                if (value.Rebated)
                    pd.DiscountAgreementCode = "R";

                pd.S3CSortOrder = value.Priority;
                pd.S3CMeToo = value.MeToo;
                pd.S3CRebated = value.Rebated;
            }
        }

        /// <summary>
        /// The two copy flags select which group of fields CopyTo transfers. This overload and
        /// SetDataFromWELDELOR pass opposite settings, so swapping the arguments would copy the other
        /// source's fields.
        /// </summary>
        public static void SetDataFromGALRAVIO(PackageData pd, PackageData value)
        {
            if (pd != null && value != null)
            {
                value.CopyTo(pd, true, false);
            }
        }

        /// <summary>
        /// Does nothing if either argument is null. The copy direction is from value into pd.
        /// </summary>
        public static void SetDataFromWELDELOR(PackageData pd, PackageData value)
        {
            if (pd != null && value != null)
            {
                value.CopyTo(pd, false, true);
            }
        }

        /// <summary>
        /// Builds a temporary ATCCode so both inputs go through the same duplicate check.
        /// </summary>
        private static void AtcCodeAdd(PackageData pd, string code, string name)
        {
            AtcCodeAdd(pd, new ATCCode() { Code = code, Name = name });
        }

        /// <summary>
        /// Adds the code only if pd.ATCs has no entry with the same Code. The list gets a new
        /// ATCCode built from code and name, not the passed instance. A null atc is ignored.
        /// </summary>
        private static void AtcCodeAdd(PackageData pd, ATCCode atc)
        {
            if (atc != null)
                if (!pd.ATCs.Exists(p => p.Code.Equals(atc.Code)))
                    pd.ATCs.Add(new ATCCode(atc.Code, atc.Name));
        }

        /// <summary>
        /// A null array is ignored. Codes repeated in the array or already in pd are added once.
        /// </summary>
        private static void AtcCodesAdd(PackageData pd, CATALOGENTRY[] atcs)
        {
            if (atcs != null)
            {
                foreach (CATALOGENTRY atc in atcs)
                    AtcCodeAdd(pd, atc.CODE, atc.NAME);
            }
        }

        /// <summary>
        /// Adds composition entries, skipping those that match an existing entry in amount,
        /// molecule and type, and then sets AgentAmount from the resulting list.
        /// </summary>
        private static void CompositionEntriesAdd(PackageData pd, COMPOSITIONELEMENT[] compositionEntries)
        {
            if (compositionEntries != null)
            {
                foreach (COMPOSITIONELEMENT ce in compositionEntries)
                {
                    // Amounts are stored as a string of hundredths: MASSFROM 2.5 gives "250". The
                    // duplicate test compares the existing Amount with the same rounded number,
                    // using 0 when MASSFROM is not positive.
                    if (!pd.CompositionEntries.Exists(p => p.Amount.Equals((ce.MASSFROM > 0) ? (int)Math.Round(ce.MASSFROM * 100) : 0) && p.Molecule.Equals(ce.MOLECULENAME) && p.Type.Equals(ce.MOLECULETYPECODE)))
                        pd.CompositionEntries.Add(new CompositionEntry(((int)Math.Round(ce.MASSFROM * 100)).ToString(), "100", String.Empty, ce.MOLECULENAME, ce.MOLECULETYPECODE, ce.MOLECULEUNITCODE));
                }
            }

            // This step runs even when compositionEntries is null, so AgentAmount is recomputed
            // from whatever pd already contains.
            if (pd.AllActiveIngredients.Count > 0)
            {
                // The first active ingredient of substance type Agent is preferred. Without one,
                // the first composition entry is used.
                CompositionEntry ce = pd.AllActiveIngredients.Find(p => p.SubstanceType.Equals(SubstanceType.Agent));

                if (ce == null)
                    ce = pd.CompositionEntries[0];

                if (ce != null)
                {
                    // The entry keeps hundredths of the unit, AgentAmount thousandths (AgentAmountString).
                    pd.AgentAmount = ce.Amount * 10;
                    pd.AgentAmountUnit = ce.Unit;
                }
            }
        }

        #endregion SetMethods
    }
}
