/*
 * Holds the static lookup tables that this partial plugin set uses to resolve forms. They are
 * string keys built from form definition unique names, an array of every supported form resolution
 * key, a map from key to form field layout, and a map from key to the barcode field layouts of a
 * form. Most keys are a definition's UniqueName, and dated revisions append an eight-digit
 * day-month-year suffix, so one base name can carry several revisions. Both dictionaries use
 * ordinal string keys, so a lookup finds a layout only with the identical string, suffix included.
 * Static field initializers build everything once, in textual order, so each key field must be
 * declared above the collections that read it.
 */
using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Customization.Plugins
{
    public partial class BlankoFormularPluginSet : FormPluginSet
    {
        #region Unique Names
        /// <summary>
        /// Undated key for the first Muster01 layout: the bare UniqueName with nothing appended. It
        /// keys both maps: Muster01_FormFields in the field map, and a barcode list with two
        /// layouts, 1a and 1c. Static initializers run top to bottom, so this field already holds
        /// its string when the dictionaries further down add it. Declared below them, it would
        /// still be null at that point, Dictionary.Add would throw, and the type's initialization
        /// would fail.
        /// </summary>
        private static string _Arbeitsunfaehigkeit = FormularDefinitions.Muster01.UniqueName;
        /// <summary>
        /// Dated key made of Muster01Rev1.UniqueName followed by the eight characters "01102014".
        /// If that unique name were "X", the key would be "X01102014", and a lookup must rebuild
        /// exactly that string. Both maps register it, and its barcode entry again lists two
        /// layouts, 1a and 1c, like the undated form.
        /// </summary>
        private static string _Arbeitsunfaehigkeit20141001 = FormularDefinitions.Muster01Rev1.UniqueName + "01102014"; // 1. Oktober 2014
        /// <summary>
        /// Key for Muster01Rev2 with suffix "01012016". Unlike the two earlier Muster01 keys, its
        /// barcode entry lists a single layout, 1a only. Code reading that list must not expect a
        /// second barcode for this revision.
        /// </summary>
        private static string _Arbeitsunfaehigkeit20160101 = FormularDefinitions.Muster01Rev2.UniqueName + "01012016"; // 1. Januar 2016
        /// <summary>
        /// Key for Muster01Rev3 with suffix "01042017". It maps to Muster01Rev3_FormFields and to a
        /// one-element barcode list holding only the 1a layout, the same shape as the Rev2 entry
        /// above.
        /// </summary>
        private static string _Arbeitsunfaehigkeit20170401 = FormularDefinitions.Muster01Rev3.UniqueName + "01042017"; // 1. April 2017

        /// <summary>
        /// Undated Muster02 key, the bare UniqueName. It maps to Muster02_FormFields and to a
        /// barcode list with two layouts, 2a and 2b.
        /// </summary>
        private static string _VerordnungKrankenhausBehandlung = FormularDefinitions.Muster02.UniqueName;     // Revision   Gueltig ab
        /// <summary>
        /// Muster02Rev1 key with suffix "01102014", registered in both maps with
        /// Muster02Rev1_FormFields and the 2a and 2b barcode pair. The same suffix string recurs on
        /// many forms below. Those keys stay apart only because each starts from a different unique
        /// name, so two definitions sharing a unique name and a suffix would make the dictionary
        /// Add throw on the duplicate.
        /// </summary>
        private static string _VerordnungKrankenhausBehandlung20141001 = FormularDefinitions.Muster02Rev1.UniqueName + "01102014"; // 1. Oktober 2014

        /// <summary>
        /// A plain literal rather than a FormularDefinitions unique name. In this file it serves
        /// only as the barcode map key for Muster03_BarcodeFields, so a barcode lookup for that
        /// form must pass this exact string. The resolution array lists
        /// FormularDefinitions.Muster03 as a separate entry.
        /// </summary>
        private static string _Entbindung = "Entbindung";

        /// <summary>
        /// Built from the Rev1 definition with no suffix appended, whereas the later Muster04 keys
        /// each add an eight-digit suffix to their own Rev definition.
        /// </summary>
        private static string _Krankenbefoerderung = FormularDefinitions.Muster04Rev1.UniqueName;      // Revision   Gueltig ab
        /// <summary>
        /// Muster04Rev2 key with suffix "01102014". Only the field map registers it, with
        /// Muster04Rev2_FormFields. The barcode map has no entry for it, so a barcode lookup with
        /// this key finds nothing.
        /// </summary>
        private static string _Krankenbefoerderung20141001 = FormularDefinitions.Muster04Rev2.UniqueName + "01102014"; // 1. Oktober 2014
        /// <summary>
        /// Muster04Rev3 key with suffix "01042019", registered in both maps:
        /// Muster04Rev3_FormFields and a one-element barcode list.
        /// </summary>
        private static string _Krankenbefoerderung20190401 = FormularDefinitions.Muster04Rev3.UniqueName + "01042019"; // 1. April 2019
        /// <summary>
        /// Muster04Rev4 key with suffix "01072020", with the same shape as Rev3: one FormFields
        /// object and a barcode list of one layout.
        /// </summary>
        private static string _Krankenbefoerderung20200701 = FormularDefinitions.Muster04Rev4.UniqueName + "01072020"; // 1. Juli 2020
        
        // KBV Abrechnungsschein DMP
        private static String _Abrechnungsschein = FormularDefinitions.Muster0502.UniqueName;

        /// <summary>
        /// Undated Muster06 key. It appears only in the barcode map, paired with
        /// Muster06_BarcodeFields, since the field map has no Muster06 entry.
        /// </summary>
        private static string _Ueberweisungsschein = FormularDefinitions.Muster06.UniqueName;     // Revision   Gueltig ab
        /// <summary>
        /// Muster06Rev1 key with suffix "01102014". It is also used only by the barcode map, where
        /// it selects Muster06Rev1_BarcodeFields instead of the undated layout.
        /// </summary>
        private static string _Ueberweisungsschein20141001 = FormularDefinitions.Muster06Rev1.UniqueName + "01102014"; // 1. Oktober 2014

        // 09 Arztbrief
        private static string _Muster0920180701 = FormularDefinitions.Muster09Rev3.UniqueName + "01072018"; // 1. Juli 2018

        /// <summary>
        /// Undated Muster10 key, used only by the barcode map, which gives it the single layout
        /// Muster10_BarcodeFields.
        /// </summary>
        private static string _UeberweisungLabor = FormularDefinitions.Muster10.UniqueName;     // Revision   Gueltig ab
        /// <summary>
        /// Muster10Rev1 key with suffix "01102014", used only in the barcode map, where its list
        /// holds Muster10Rev1_BarcodeFields.
        /// </summary>
        private static string _UeberweisungLabor20141001 = FormularDefinitions.Muster10Rev1.UniqueName + "01102014"; // 1. Oktober 2014
        /// <summary>
        /// Muster10Rev2 key with suffix "01102020". Several Muster12 keys below end in the same
        /// eight characters, so only the base unique name keeps this key apart from theirs in any
        /// shared lookup.
        /// </summary>
        private static string _UeberweisungLabor20201001 = FormularDefinitions.Muster10Rev2.UniqueName + "01102020"; // 1. Oktober 2020
        /// <summary>
        /// Muster10Rev3 key with suffix "01042024". It is the fourth Muster10 key, and each of the
        /// four maps to a one-element barcode list with its own revision's layout.
        /// </summary>
        private static string _UeberweisungLabor20240401 = FormularDefinitions.Muster10Rev3.UniqueName + "01042024"; // 1. April 2024

        /// <summary>
        /// Undated Muster10a key, used only in the barcode map with Muster10a_BarcodeFields.
        /// </summary>
        private static string _AnforderungsscheinLabor = FormularDefinitions.Muster10a.UniqueName;    // Revision   Gueltig ab
        /// <summary>
        /// Built from the same Muster10a base as the undated key above, not from a Rev definition,
        /// so the suffix "01102020" alone tells the two apart. The barcode map pairs it with
        /// Muster10aRev1_BarcodeFields. Without the suffix the two keys would be equal, and the
        /// barcode map's Add would throw on the duplicate during type initialization.
        /// </summary>
        private static string _AnforderungsscheinLabor20201001 = FormularDefinitions.Muster10a.UniqueName + "01102020"; // 1. Oktober 2020

        /// <summary>
        /// Undated Muster12 key, mapped to Muster12_FormFields. All five general Muster12 keys
        /// share this one base and differ only in suffix, so the suffix selects the revision. For
        /// example, the base plus "01102017" yields Muster12Rev2_FormFields.
        /// </summary>
        private static string _VerordnungHaeuslicheKrankenpflege = FormularDefinitions.Muster12.UniqueName;     // Revision   Gueltig ab
        /// <summary>
        /// Its suffix is "01122014", so a lookup must append exactly those eight characters to the
        /// Muster12 base to reach Muster12Rev1_FormFields.
        /// </summary>
        private static string _VerordnungHaeuslicheKrankenpflege20141001 = FormularDefinitions.Muster12.UniqueName + "01122014"; // 1. Dezember 2014
        /// <summary>
        /// The Muster12 base plus "01102017", mapped to Muster12Rev2_FormFields. None of the
        /// Muster12 keys has a barcode entry.
        /// </summary>
        private static string _VerordnungHaeuslicheKrankenpflege20171001 = FormularDefinitions.Muster12.UniqueName + "01102017"; // 1. Oktober 2017
        /// <summary>
        /// The Muster12 base plus "01102020", mapped to Muster12Rev3_FormFields, the third dated
        /// revision on the shared base.
        /// </summary>
        private static string _VerordnungHaeuslicheKrankenpflege20201001 = FormularDefinitions.Muster12.UniqueName + "01102020"; // 1. Oktober 2020
        /// <summary>
        /// The Muster12 base plus "01072024", mapped to Muster12Rev4_FormFields. The resolution
        /// array also lists Muster12Rev4 among the supported keys.
        /// </summary>
        private static string _VerordnungHaeuslicheKrankenpflege20240701 = FormularDefinitions.Muster12.UniqueName + "01072024"; // 1. Juli 2024
        
        // Muster 12: Verordnung / Änderung häusliche Krankenpflege
        private static string _VerordnungHaeuslicheKrankenpflegeCALLEZO = FormularDefinitions.Muster12VALRODEX.UniqueName;     // Revision   Gueltig ab
        /// <summary>
        /// This key shares its base name with the undated Muster12VALRODEX key and differs only by the
        /// suffix "01102014", which means 1 October 2014.
        /// </summary>
        private static string _VerordnungHaeuslicheKrankenpflegeCALLEZO20141001 = FormularDefinitions.Muster12VALRODEX.UniqueName + "01102014"; // 1. Oktober 2014
        /// <summary>
        /// The Muster12VALRODEX base plus "01102017", mapped to Muster12VALRODEXRev2_FormFields.
        /// Together with the undated key and the "01102014" key, it forms three field-map entries
        /// on one base that only their suffixes separate.
        /// </summary>
        private static string _VerordnungHaeuslicheKrankenpflegeCALLEZO20171001 = FormularDefinitions.Muster12VALRODEX.UniqueName + "01102017"; // 1. Oktober 2017
        /// <summary>
        /// This key is built from Muster12Rev3_WELDELOR, not from Muster12VALRODEX. Because it has a
        /// different base, it cannot collide with the general Muster12 key for the same date even
        /// though both use the suffix "01102020".
        /// </summary>
        private static string _VerordnungHaeuslicheKrankenpflegeCALLEZO20201001 = FormularDefinitions.Muster12Rev3_WELDELOR.UniqueName + "01102020"; // 1. Oktober 2020


        /// <summary>
        /// Bare UniqueName of Muster13Neu with no suffix, mapped to Muster13Neu_FormFields. A
        /// lookup therefore uses the definition's name unchanged.
        /// </summary>
        private static string _HeilmittelMuster13Neu = FormularDefinitions.Muster13Neu.UniqueName;
        // Muster 13: Heilmittelverordnung
        private static string _HeilmittelPhys = FormularDefinitions.Muster13.UniqueName;
        /// <summary>
        /// Bare unique name of Muster13Phys, with no date suffix appended.
        /// </summary>
        private static string _HeilmittelPhysNew = FormularDefinitions.Muster13Phys.UniqueName;
        // Muster 13 (HV): Heilmittelverordnung
        private static string _HeilmittelPhysWELDELOR = FormularDefinitions.Muster13PhH.UniqueName;
        /// <summary>
        /// The suffix "01042013" means 1 April 2013. The WELDELOR Heilmittel keys follow the same
        /// three dates for Muster13 PhH, Muster13 PoH, Muster14 H and Muster18 H.
        /// </summary>
        private static string _HeilmittelPhysWELDELOR20130401 = FormularDefinitions.Muster13PhHRev1.UniqueName + "01042013"; // 1. April 2013
        /// <summary>
        /// The base is Muster13PhHRev2 and not the shared Muster13PhH, so this key differs from the
        /// Rev1 key in both its base and its suffix.
        /// </summary>
        private static string _HeilmittelPhysWELDELOR20141001 = FormularDefinitions.Muster13PhHRev2.UniqueName + "01102014"; // 1. Oktober 2014
        /// <summary>
        /// The base is Muster13PhHRev3 with suffix "01072016", so every dated PhH key starts from
        /// its own Rev definition.
        /// </summary>
        private static string _HeilmittelPhysWELDELOR20160701 = FormularDefinitions.Muster13PhHRev3.UniqueName + "01072016"; // 1. Juli 2016
        // Muster 13: Heilmittelverordnung
        private static string _HeilmittelPodoNew = FormularDefinitions.Muster13Podo.UniqueName;
        // Muster 13 (HV): Heilmittelverordnung
        private static string _HeilmittelPODOHAEVG = FormularDefinitions.Muster13PoH.UniqueName;
        /// <summary>
        /// As with the PhH keys, each dated PoH key starts from its own Rev definition, here
        /// Muster13PoHRev1 with suffix "01042013".
        /// </summary>
        private static string _HeilmittelPODOHAEVG20130401 = FormularDefinitions.Muster13PoHRev1.UniqueName + "01042013"; // 1. April 2013
        /// <summary>
        /// Muster13PoHRev2 with suffix "01102014". Both parts differ from the Rev1 key above.
        /// </summary>
        private static string _HeilmittelPODOHAEVG20141001 = FormularDefinitions.Muster13PoHRev2.UniqueName + "01102014"; // 1. Oktober 2014
        /// <summary>
        /// Muster13PoHRev3 with suffix "01072016", the last of the three dated PoH keys.
        /// </summary>
        private static string _HeilmittelPODOHAEVG20160701 = FormularDefinitions.Muster13PoHRev3.UniqueName + "01072016"; // 1. Juli 2016

        // Muster 14: Heilmittelverordnung
        private static string _HeilmittelLogo = FormularDefinitions.Muster14.UniqueName;
        // Muster 14 (HV): Heilmittelverordnung
        private static string _HeilmittelLogoWELDELOR = FormularDefinitions.Muster14H.UniqueName;
        /// <summary>
        /// Muster14HRev1 with suffix "01042013". It follows the same pattern as the PhH and PoH
        /// keys, one Rev definition per dated key.
        /// </summary>
        private static string _HeilmittelLogoWELDELOR20130401 = FormularDefinitions.Muster14HRev1.UniqueName + "01042013"; // 1. April 2013
        /// <summary>
        /// Muster14HRev2 with suffix "01102014".
        /// </summary>
        private static string _HeilmittelLogoWELDELOR20141001 = FormularDefinitions.Muster14HRev2.UniqueName + "01102014"; // 1. Oktober 2014
        /// <summary>
        /// Muster14HRev3 with suffix "01072016".
        /// </summary>
        private static string _HeilmittelLogoWELDELOR20160701 = FormularDefinitions.Muster14HRev3.UniqueName + "01072016"; // 1. Juli 2016

        // Muster 14: Heilmittelverordnung Logo
        private static string _HeilmittelLogoNew = FormularDefinitions.Muster14Logo.UniqueName;

        // Muster 18: Heilmittelverordnung
        private static string _HeilmittelErgo = FormularDefinitions.Muster18.UniqueName;
        // Muster 18 (HV): Heilmittelverordnung
        private static string _HeilmittelErgoWELDELOR = FormularDefinitions.Muster18H.UniqueName;
        /// <summary>
        /// Muster18HRev1 with suffix "01042013", the first of the dated Muster18 H keys, each built
        /// on its own Rev definition.
        /// </summary>
        private static string _HeilmittelErgoWELDELOR20130401 = FormularDefinitions.Muster18HRev1.UniqueName + "01042013"; // 1. April 2013
        /// <summary>
        /// Muster18HRev2 with suffix "01102014".
        /// </summary>
        private static string _HeilmittelErgoWELDELOR20141001 = FormularDefinitions.Muster18HRev2.UniqueName + "01102014"; // 1. Oktober 2014
        /// <summary>
        /// Muster18HRev3 with suffix "01072016".
        /// </summary>
        private static string _HeilmittelErgoWELDELOR20160701 = FormularDefinitions.Muster18HRev3.UniqueName + "01072016"; // 1. Juli 2016
        // Muster 18: Heilmittelverordnung
        private static string _HeilmittelErgoNew = FormularDefinitions.Muster18Ergo.UniqueName;

        /// <summary>
        /// Undated Muster19 key. It maps to Muster19_FormFields and to a barcode list of two
        /// layouts, numbered 1 and 2.
        /// </summary>
        private static string _NotfallVertretung = FormularDefinitions.Muster19.UniqueName;      // Revision   Gueltig ab
        /// <summary>
        /// Keeps the Muster19 base rather than a Rev definition and adds "01102014", so the suffix
        /// alone separates it from the undated key. It selects Muster19Rev1_FormFields and the Rev1
        /// barcode pair, again two layouts.
        /// </summary>
        private static string _NotfallVertretung20141001 = FormularDefinitions.Muster19.UniqueName + "01102014"; // 1. Oktober 2014

        /// <summary>
        /// A literal key used in two places. The resolution array wraps it in a new
        /// FormResolutionKey with its own DateTime, and the barcode map pairs it with
        /// Muster30_BarcodeFields. Both uses read this field, so changing the literal changes both
        /// together. Because it is declared before the array, the array's constructor call receives
        /// the string and not null.
        /// </summary>
        private static string _GesundheitsUntersuchung = "GesundheitsUntersuchung";

        /// <summary>
        /// Holds Muster36.UniqueName. The field map builds its Muster36 key directly from
        /// FormularDefinitions.Muster36.UniqueName instead of reading this field.
        /// </summary>
        private static string _Muster36 = FormularDefinitions.Muster36.UniqueName;

        /// <summary>
        /// A literal key that the resolution array wraps in a FormResolutionKey together with a
        /// fixed DateTime. Neither dictionary here registers it.
        /// </summary>
        private static string _PraxisGebuehr = "DORREZO_DE_Muster99";
        /// <summary>
        /// Companion literal to the key above, wrapped the same way in the resolution array. The
        /// two strings differ only in the trailing "A", which is enough to make them separate keys.
        /// </summary>
        private static string _PraxisGebuehrNotfall = "DORREZO_DE_Muster99A"; // Praxisgebuehr Notfaelle

        /// <summary>
        /// Undated Muster40 key, mapped to Muster40_FormFields. Muster40 has no barcode entry.
        /// </summary>
        private static string _KrebsFruehErkennungM = FormularDefinitions.Muster40.UniqueName;
        /// <summary>
        /// The Muster40 base plus "01102014", mapped to Muster40Rev1_FormFields. As with Muster19,
        /// the base stays the same and the suffix carries the revision.
        /// </summary>
        private static string _KrebsFruehErkennungM20141001 = FormularDefinitions.Muster40.UniqueName + "01102014"; // 1. Oktober 2014
        // Zervix- und Mammakarzinomvorsorge
        private static string _KrebsFruehErkennungF = FormularDefinitions.Muster39.UniqueName;
        /// <summary>
        /// Built from Muster39Rev2, not from the Muster39 base of the undated key, with suffix
        /// "01102014". It maps to Muster39Rev2_FormFields and to the b and d barcode layouts.
        /// </summary>
        private static string _KrebsFruehErkennungF20141001 = FormularDefinitions.Muster39Rev2.UniqueName + "01102014"; // 1. Oktober 2014
        /// <summary>
        /// Muster39Rev3 plus "01012015", with Muster39Rev3_FormFields and the Rev3 pair of b and d
        /// barcode layouts.
        /// </summary>
        private static string _KrebsFruehErkennungF20150101 = FormularDefinitions.Muster39Rev3.UniqueName + "01012015"; // 1. Januar 2015
        /// <summary>
        /// The Muster39Rev4 unique name with no suffix, unlike the dated Muster39 keys around it,
        /// so a lookup uses the bare name. It maps to Muster39Rev4_FormFields and to a single
        /// barcode layout, where the neighbouring revisions have two.
        /// </summary>
        private static string _KrebsFruehErkennungZervixKarzinom = FormularDefinitions.Muster39Rev4.UniqueName;       // Version ab 01.01.2016
        /// <summary>
        /// Muster39Rev5 plus "01012021". Its barcode list holds two layouts named 39a and 39b.
        /// Across the five Muster39 keys the barcode list lengths run two, two, two, one, two, so
        /// readers of these lists must not assume a fixed count.
        /// </summary>
        private static string _KrebsFruehErkennungZervixKarzinom20210101 = FormularDefinitions.Muster39Rev5.UniqueName + "01012021"; // 1. Januar 2021

        /// <summary>
        /// Undated Muster20 key, mapped to Muster20_FormFields. No Muster20 key appears in the
        /// barcode map.
        /// </summary>
        private static string _WiedereingliederungsPlan = FormularDefinitions.Muster20.UniqueName;      // Revision   Gueltig ab
        /// <summary>
        /// Muster20Rev1 plus "01102014", mapped to Muster20Rev1_FormFields.
        /// </summary>
        private static string _WiedereingliederungsPlan20141001 = FormularDefinitions.Muster20Rev1.UniqueName + "01102014"; // 1. Oktober 2014
        /// <summary>
        /// Muster20Rev2 plus "01012019", mapped to Muster20Rev2_FormFields, the third Muster20
        /// entry in the field map.
        /// </summary>
        private static string _WiedereingliederungsPlan20190101 = FormularDefinitions.Muster20Rev2.UniqueName + "01012019"; // 1. Januar 2019

        /// <summary>
        /// Muster21Rev3 plus "01072024", used as a key in both maps. Muster21Rev2 uses its bare
        /// UniqueName in both maps, so of the two Muster21 revisions only this one needs the suffix
        /// at lookup time.
        /// </summary>
        private static string _Muster21Rev3_20240701 = FormularDefinitions.Muster21Rev3.UniqueName + "01072024"; // 1. Juli 2024

        /// <summary>
        /// Muster56Rev1 plus "01012023", mapped to Muster56Rev1_FormFields. The undated Muster56
        /// entry in that map uses the definition's UniqueName directly.
        /// </summary>
        private static string _AntragKostenuebernahmeReha20230101 = FormularDefinitions.Muster56Rev1.UniqueName + "01012023"; // 1. Januar 2023
        /// <summary>
        /// Muster60 unique name without a suffix, mapped to Muster60_FormFields. The four dated
        /// Muster60 keys below each use their own Rev definition as base.
        /// </summary>
        private static string _AntragEinleitungReha = FormularDefinitions.Muster60.UniqueName; 
        /// <summary>
        /// Muster60Rev1 plus "01102014", mapped to Muster60Rev1_FormFields.
        /// </summary>
        private static string _AntragEinleitungReha20141001 = FormularDefinitions.Muster60Rev1.UniqueName + "01102014"; // 1. Oktober 2014
        /// <summary>
        /// Muster60Rev2 plus "01042016", mapped to Muster60Rev2_FormFields.
        /// </summary>
        private static string _AntragEinleitungReha20160401 = FormularDefinitions.Muster60Rev2.UniqueName + "01042016"; // 1. April 2016
        /// <summary>
        /// Muster60Rev3 plus "01042020", mapped to Muster60Rev3_FormFields.
        /// </summary>
        private static string _AntragEinleitungReha20200401 = FormularDefinitions.Muster60Rev3.UniqueName + "01042020"; // 1. April 2020
        /// <summary>
        /// Muster60Rev4 plus "01072022", mapped to Muster60Rev4_FormFields. The Muster61 keys below
        /// use the same four suffixes on their own Rev bases.
        /// </summary>
        private static string _AntragEinleitungReha20220701 = FormularDefinitions.Muster60Rev4.UniqueName + "01072022"; // 1. Juli 2022
        /// <summary>
        /// Muster61 unique name without a suffix, mapped to Muster61_FormFields. It mirrors the
        /// Muster60 layout, with one undated key followed by four dated ones.
        /// </summary>
        private static string _VerordnungMedReha = FormularDefinitions.Muster61.UniqueName; 
        /// <summary>
        /// Muster61Rev1 plus "01102014", mapped to Muster61Rev1_FormFields.
        /// </summary>
        private static string _VerordnungMedReha20141001 = FormularDefinitions.Muster61Rev1.UniqueName + "01102014"; // 1. Oktober 2014
        /// <summary>
        /// Muster61Rev2 plus "01042016", mapped to Muster61Rev2_FormFields.
        /// </summary>
        private static string _VerordnungMedReha20160401 = FormularDefinitions.Muster61Rev2.UniqueName + "01042016"; // 1. April 2016
        /// <summary>
        /// Muster61Rev3 plus "01042020", mapped to Muster61Rev3_FormFields.
        /// </summary>
        private static string _VerordnungMedReha20200401 = FormularDefinitions.Muster61Rev3.UniqueName + "01042020"; // 1. April 2020
        /// <summary>
        /// Muster61Rev4 plus "01072022", the last key field before the collections that read them.
        /// The dictionaries store each key string when the type initializes, so reassigning one of
        /// these non-readonly fields afterwards leaves the existing dictionary keys unchanged.
        /// </summary>
        private static string _VerordnungMedReha20220701 = FormularDefinitions.Muster61Rev4.UniqueName + "01072022"; // 1. Juli 2022
        #endregion // Unique Names
        
        /// <summary>
        /// A collections of form keys, the collection should contain ALL support versions of the form
        /// for example: Muster01, Muster01Rev1
        /// </summary>
        private static readonly FormResolutionKey[] _FormResolutionKeys = new FormResolutionKey[]
                                                                 {
                                                                     FormularDefinitions.Muster01,
                                                                     FormularDefinitions.Muster01Rev1,
                                                                     FormularDefinitions.Muster01Rev2,
                                                                     FormularDefinitions.Muster01Rev3,
                                                                     FormularDefinitions.Muster02,
                                                                     FormularDefinitions.Muster02Rev1,
                                                                     FormularDefinitions.Muster03,
                                                                     FormularDefinitions.Muster04Rev1,
                                                                     FormularDefinitions.Muster04Rev2,
                                                                     FormularDefinitions.Muster04Rev3,
                                                                     FormularDefinitions.Muster04Rev4,
                                                                     FormularDefinitions.Muster0502,
                                                                     FormularDefinitions.Muster0502Rev1,
                                                                     FormularDefinitions.Muster06,
                                                                     FormularDefinitions.Muster06Rev1,
                                                                     FormularDefinitions.Muster07,
                                                                     FormularDefinitions.Muster08,
                                                                     FormularDefinitions.Muster08A,
                                                                     FormularDefinitions.Muster09,
                                                                     FormularDefinitions.Muster09Rev3,
                                                                     FormularDefinitions.Muster10,
                                                                     FormularDefinitions.Muster10Rev1,
                                                                     FormularDefinitions.Muster10Rev2,
                                                                     FormularDefinitions.Muster10Rev3,
                                                                     FormularDefinitions.Muster10a,
                                                                     FormularDefinitions.Muster10aRev1,
                                                                     FormularDefinitions.Muster11,
                                                                     FormularDefinitions.Muster12,
                                                                     FormularDefinitions.Muster12Rev1,
                                                                     FormularDefinitions.Muster12Rev2,
                                                                     FormularDefinitions.Muster12Rev3,

                                                                     // VALRODEX Muster12
                                                                     FormularDefinitions.Muster12VALRODEX,
                                                                     FormularDefinitions.Muster12VALRODEXRev1,
                                                                     FormularDefinitions.Muster12VALRODEXRev2,
                                                                     FormularDefinitions.Muster12Rev3_WELDELOR,
                                                                     FormularDefinitions.Muster12Rev4,

                                                                     FormularDefinitions.Muster13Neu,

                                                                     FormularDefinitions.Muster13,
                                                                     FormularDefinitions.Muster13Rev1,
                                                                     FormularDefinitions.Muster13Rev2,
                                                                     FormularDefinitions.Muster13Rev3,
                                                                     FormularDefinitions.Muster13Rev4,

                                                                     FormularDefinitions.Muster13PhH,
                                                                     FormularDefinitions.Muster13PhHRev1,
                                                                     FormularDefinitions.Muster13PhHRev2,

                                                                     FormularDefinitions.Muster13PoH,
                                                                     FormularDefinitions.Muster13PoHRev1,
                                                                     FormularDefinitions.Muster13PoHRev2,

                                                                     FormularDefinitions.Muster13Phys,
                                                                     FormularDefinitions.Muster13Podo,

                                                                     FormularDefinitions.Muster14,
                                                                     FormularDefinitions.Muster14Rev1,
                                                                     FormularDefinitions.Muster14Rev2,
                                                                     FormularDefinitions.Muster14Rev3,
                                                                     FormularDefinitions.Muster14Rev4,

                                                                     FormularDefinitions.Muster14H,
                                                                     FormularDefinitions.Muster14HRev1,
                                                                     FormularDefinitions.Muster14HRev2,

                                                                     FormularDefinitions.Muster14Logo,

                                                                     FormularDefinitions.Muster15,

                                                                     FormularDefinitions.Muster18,
                                                                     FormularDefinitions.Muster18Rev1,
                                                                     FormularDefinitions.Muster18Rev2,
                                                                     FormularDefinitions.Muster18Rev3,
                                                                     FormularDefinitions.Muster18Rev4,

                                                                     FormularDefinitions.Muster18H,
                                                                     FormularDefinitions.Muster18HRev1,
                                                                     FormularDefinitions.Muster18HRev2,
                                                                     FormularDefinitions.Muster18Ergo,

                                                                     FormularDefinitions.Muster19,
                                                                     FormularDefinitions.Muster19Rev1,

                                                                     FormularDefinitions.Muster20,
                                                                     FormularDefinitions.Muster20Rev1,
                                                                     FormularDefinitions.Muster20Rev2,
                                                                     FormularDefinitions.Muster21Rev2,
                                                                     FormularDefinitions.Muster21Rev3,

                                                                     FormularDefinitions.Muster22,

                                                                     FormularDefinitions.Muster26,
                                                                     FormularDefinitions.Muster26Rev1,

                                                                     FormularDefinitions.Muster27,

                                                                     FormularDefinitions.Muster28,
                                                                     FormularDefinitions.Muster28Rev1,

                                                                     FormularDefinitions.Muster36,

                                                                     FormularDefinitions.Muster39,
                                                                     FormularDefinitions.Muster39Rev2,
                                                                     FormularDefinitions.Muster39Rev3,
                                                                     FormularDefinitions.Muster39Rev4,
                                                                     FormularDefinitions.Muster39Rev5,

                                                                     FormularDefinitions.Muster40,
                                                                     FormularDefinitions.Muster40Rev1,

                                                                     FormularDefinitions.Muster52,
                                                                     FormularDefinitions.Muster52Rev1,

                                                                     FormularDefinitions.Muster55Rev1,

                                                                     FormularDefinitions.Muster56,
                                                                     FormularDefinitions.Muster56Rev1,

                                                                     FormularDefinitions.Muster60,
                                                                     FormularDefinitions.Muster60Rev1,
                                                                     FormularDefinitions.Muster60Rev2,
                                                                     FormularDefinitions.Muster60Rev3,
                                                                     FormularDefinitions.Muster60Rev4,

                                                                     FormularDefinitions.Muster61,
                                                                     FormularDefinitions.Muster61Rev1,
                                                                     FormularDefinitions.Muster61Rev2,
                                                                     FormularDefinitions.Muster61Rev3,
                                                                     FormularDefinitions.Muster61Rev4,

                                                                     FormularDefinitions.Muster63,
                                                                     FormularDefinitions.Muster64,
                                                                     FormularDefinitions.Muster65,
                                                                     FormularDefinitions.Muster80,
                                                                     FormularDefinitions.Muster81,

                                                                     new FormResolutionKey(_GesundheitsUntersuchung, new DateTime(2009, 4, 1)),
                                                                     new FormResolutionKey(_PraxisGebuehr, new DateTime(2009, 1, 1)),
                                                                     new FormResolutionKey(_PraxisGebuehrNotfall, new DateTime(2009, 1, 1)),

                                                                     FormularDefinitions.DMP_TE_All,

                                                                     FormularDefinitions.MusterPTV1Rev3,
                                                                     FormularDefinitions.MusterPTV2Rev4,
                                                                     FormularDefinitions.MusterPTV2Rev5,
                                                                     FormularDefinitions.MusterPTV11Rev4,
                                                                     FormularDefinitions.MusterPTV12Rev3,
                                                                 };
        
        /// <summary>
        /// A map of "old" form keys to FormFields objects.
        /// </summary>
        static readonly Dictionary<string, FormFields> _FormFields = new Dictionary<string, FormFields>
                                                                 {
                                                                     {
                                                                         _Arbeitsunfaehigkeit,
                                                                         FormularDefinitions.Muster01_FormFields
                                                                         },
                                                                     {
                                                                         _Arbeitsunfaehigkeit20141001,
                                                                         FormularDefinitions.Muster01Rev1_FormFields
                                                                         },
                                                                     {
                                                                         _Arbeitsunfaehigkeit20160101,
                                                                         FormularDefinitions.Muster01Rev2_FormFields
                                                                         },
                                                                     {
                                                                         _Arbeitsunfaehigkeit20170401,
                                                                         FormularDefinitions.Muster01Rev3_FormFields
                                                                         },
                                                                     {
                                                                         _VerordnungKrankenhausBehandlung,
                                                                         FormularDefinitions.Muster02_FormFields
                                                                         },
                                                                     {
                                                                         _VerordnungKrankenhausBehandlung20141001,
                                                                         FormularDefinitions.Muster02Rev1_FormFields
                                                                         },
                                                                     {
                                                                         _Krankenbefoerderung20141001,
                                                                         FormularDefinitions.Muster04Rev2_FormFields
                                                                         },
                                                                     {
                                                                         _Krankenbefoerderung20190401,
                                                                         FormularDefinitions.Muster04Rev3_FormFields
                                                                         },
                                                                     {
                                                                         _Krankenbefoerderung20200701,
                                                                         FormularDefinitions.Muster04Rev4_FormFields
                                                                         },
                                                                     {
                                                                         FormularDefinitions.Muster07.UniqueName,
                                                                         FormularDefinitions.Muster07_FormFields
                                                                         },
                                                                     {
                                                                         FormularDefinitions.Muster08.UniqueName,
                                                                         FormularDefinitions.Muster08_FormFields
                                                                         },
                                                                     {
                                                                         FormularDefinitions.Muster08A.UniqueName,
                                                                         FormularDefinitions.Muster08A_FormFields
                                                                         },
                                                                     {
                                                                         FormularDefinitions.Muster09.UniqueName,
                                                                         FormularDefinitions.Muster09_FormFields
                                                                         },
                                                                     {
                                                                         _Muster0920180701,
                                                                         FormularDefinitions.Muster09Rev3_FormFields
                                                                         },
                                                                     {
                                                                         FormularDefinitions.Muster11.UniqueName,
                                                                         FormularDefinitions.Muster11_FormFields
                                                                         },
                                                                     {
                                                                         _VerordnungHaeuslicheKrankenpflege,
                                                                         FormularDefinitions.Muster12_FormFields
                                                                         },
                                                                     {
                                                                         _VerordnungHaeuslicheKrankenpflege20141001,
                                                                         FormularDefinitions.Muster12Rev1_FormFields
                                                                         },
                                                                     {
                                                                         _VerordnungHaeuslicheKrankenpflege20171001,
                                                                         FormularDefinitions.Muster12Rev2_FormFields
                                                                         },
                                                                     {
                                                                         _VerordnungHaeuslicheKrankenpflege20201001,
                                                                         FormularDefinitions.Muster12Rev3_FormFields
                                                                         },
                                                                     {
                                                                         _VerordnungHaeuslicheKrankenpflege20240701,
                                                                         FormularDefinitions.Muster12Rev4_FormFields
                                                                         },

                                                                     {
                                                                         _VerordnungHaeuslicheKrankenpflegeCALLEZO,
                                                                         FormularDefinitions.Muster12VALRODEX_FormFields
                                                                         },
                                                                     {
                                                                         _VerordnungHaeuslicheKrankenpflegeCALLEZO20141001,
                                                                         FormularDefinitions.Muster12VALRODEXRev1_FormFields
                                                                         },
                                                                     {
                                                                         _VerordnungHaeuslicheKrankenpflegeCALLEZO20171001,
                                                                         FormularDefinitions.Muster12VALRODEXRev2_FormFields
                                                                         },
                                                                     {
                                                                         _VerordnungHaeuslicheKrankenpflegeCALLEZO20201001,
                                                                         FormularDefinitions.Muster12Rev3_WELDELOR_FormFields
                                                                         },

                                                                     {
                                                                         _HeilmittelMuster13Neu,
                                                                         FormularDefinitions.Muster13Neu_FormFields
                                                                         },
                                                                     // Heilmittel NEU
                                                                     {
                                                                         _HeilmittelPodoNew,
                                                                         FormularDefinitions.Muster13Podo_FormFields
                                                                         },
                                                                     // Heilmittel LOGO NEU
                                                                     {
                                                                         _HeilmittelLogoNew,
                                                                         FormularDefinitions.Muster14Logo_FormFields
                                                                         },
                                                                     {
                                                                         FormularDefinitions.Muster15.UniqueName,
                                                                         FormularDefinitions.Muster15_FormFields
                                                                         },
                                                                     // Heilmittel Neu
                                                                     {
                                                                         _HeilmittelErgoNew,
                                                                         FormularDefinitions.Muster18Ergo_FormFields
                                                                         },
                                                                     {
                                                                         _NotfallVertretung,
                                                                         FormularDefinitions.Muster19_FormFields
                                                                         },
                                                                     {
                                                                         _NotfallVertretung20141001,
                                                                         FormularDefinitions.Muster19Rev1_FormFields
                                                                         },
                                                                     {
                                                                         _WiedereingliederungsPlan,
                                                                         FormularDefinitions.Muster20_FormFields
                                                                         },
                                                                     {
                                                                         _WiedereingliederungsPlan20141001,
                                                                         FormularDefinitions.Muster20Rev1_FormFields
                                                                         },
                                                                     {
                                                                         _WiedereingliederungsPlan20190101,
                                                                         FormularDefinitions.Muster20Rev2_FormFields
                                                                         },
                                                                     {
                                                                         FormularDefinitions.Muster21Rev2.UniqueName, FormularDefinitions.Muster21Rev2_FormFields
                                                                         },
                                                                     {
                                                                         _Muster21Rev3_20240701,
                                                                         FormularDefinitions.Muster21Rev3_FormFields
                                                                         },                                                               
                                                                     {
                                                                         FormularDefinitions.Muster22.UniqueName,
                                                                         FormularDefinitions.Muster22_FormFields
                                                                         },
                                                                     {
                                                                         FormularDefinitions.Muster26Rev1.UniqueName,
                                                                         FormularDefinitions.Muster26Rev1_FormFields
                                                                         },

                                                                     {
                                                                         FormularDefinitions.Muster27.UniqueName,
                                                                         FormularDefinitions.Muster27_FormFields
                                                                         },

                                                                     {
                                                                         FormularDefinitions.Muster28Rev1.UniqueName,
                                                                         FormularDefinitions.Muster28Rev1_FormFields
                                                                         },
                                                                     {
                                                                         FormularDefinitions.Muster36.UniqueName,
                                                                         FormularDefinitions.Muster36_FormFields
                                                                         },
                                                                     {
                                                                         _KrebsFruehErkennungF,
                                                                         FormularDefinitions.Muster39_FormFields
                                                                         },
                                                                     {
                                                                         _KrebsFruehErkennungF20141001,
                                                                         FormularDefinitions.Muster39Rev2_FormFields
                                                                         },
                                                                     {
                                                                         _KrebsFruehErkennungF20150101,
                                                                         FormularDefinitions.Muster39Rev3_FormFields
                                                                         },
                                                                     {
                                                                         _KrebsFruehErkennungZervixKarzinom,
                                                                         FormularDefinitions.Muster39Rev4_FormFields
                                                                         },
                                                                    {
                                                                         _KrebsFruehErkennungZervixKarzinom20210101,
                                                                         FormularDefinitions.Muster39Rev5_FormFields
                                                                         },

                                                                     {
                                                                         _KrebsFruehErkennungM,
                                                                         FormularDefinitions.Muster40_FormFields
                                                                         },
                                                                     {
                                                                         _KrebsFruehErkennungM20141001,
                                                                         FormularDefinitions.Muster40Rev1_FormFields
                                                                         },
                                                                     {
                                                                         FormularDefinitions.Muster52.UniqueName,
                                                                         FormularDefinitions.Muster52_FormFields
                                                                         },
                                                                     {
                                                                         FormularDefinitions.Muster55Rev1.UniqueName,
                                                                         FormularDefinitions.Muster55Rev1_FormFields
                                                                         },
                                                                     {
                                                                         FormularDefinitions.Muster56.UniqueName,
                                                                         FormularDefinitions.Muster56_FormFields
                                                                         },
                                                                     {
                                                                         _AntragKostenuebernahmeReha20230101,
                                                                         FormularDefinitions.Muster56Rev1_FormFields
                                                                         },
                                                                     {
                                                                         _AntragEinleitungReha,
                                                                         FormularDefinitions.Muster60_FormFields
                                                                         },
                                                                     {
                                                                         _AntragEinleitungReha20141001,
                                                                         FormularDefinitions.Muster60Rev1_FormFields
                                                                         },
                                                                     {
                                                                         _AntragEinleitungReha20160401,
                                                                         FormularDefinitions.Muster60Rev2_FormFields
                                                                         },
                                                                     {
                                                                         _AntragEinleitungReha20200401,
                                                                         FormularDefinitions.Muster60Rev3_FormFields
                                                                         },
                                                                     {
                                                                         _AntragEinleitungReha20220701,
                                                                         FormularDefinitions.Muster60Rev4_FormFields
                                                                         },
                                                                     {
                                                                         _VerordnungMedReha,
                                                                         FormularDefinitions.Muster61_FormFields
                                                                         },
                                                                     {
                                                                         _VerordnungMedReha20141001,
                                                                         FormularDefinitions.Muster61Rev1_FormFields
                                                                         },
                                                                     {
                                                                         _VerordnungMedReha20160401,
                                                                         FormularDefinitions.Muster61Rev2_FormFields
                                                                         },
                                                                     {
                                                                         _VerordnungMedReha20200401,
                                                                         FormularDefinitions.Muster61Rev3_FormFields
                                                                         },
                                                                     {
                                                                         _VerordnungMedReha20220701,
                                                                         FormularDefinitions.Muster61Rev4_FormFields
                                                                         },
                                                                     {
                                                                         FormularDefinitions.Muster63.UniqueName,
                                                                         FormularDefinitions.Muster63_FormFields
                                                                         },
                                                                     {
                                                                         FormularDefinitions.Muster64.UniqueName,
                                                                         FormularDefinitions.Muster64_FormFields
                                                                         },
                                                                     {
                                                                         FormularDefinitions.Muster65.UniqueName,
                                                                         FormularDefinitions.Muster65_FormFields
                                                                         },
                                                                     {
                                                                         FormularDefinitions.Muster80.UniqueName,
                                                                         FormularDefinitions.Muster80_FormFields
                                                                         },
                                                                     {
                                                                         FormularDefinitions.Muster81.UniqueName,
                                                                         FormularDefinitions.Muster81_FormFields
                                                                         },


                                                                     // Form Fields PTV
                                                                     {
                                                                         FormularDefinitions.MusterPTV1Rev3.UniqueName,
                                                                         FormularDefinitions.MusterPTV1Rev3_FormFields
                                                                         },
                                                                     {
                                                                         FormularDefinitions.MusterPTV2Rev5.UniqueName,
                                                                         FormularDefinitions.MusterPTV2Rev5_FormFields
                                                                         },
                                                                     {
                                                                         FormularDefinitions.MusterPTV11Rev4.UniqueName,
                                                                         FormularDefinitions.MusterPTV11Rev4_FormFields
                                                                         },
                                                                     {
                                                                         FormularDefinitions.MusterPTV12Rev3.UniqueName,
                                                                         FormularDefinitions.MusterPTV12Rev3_FormFields
                                                                         }
                                                                 };

        /// <summary>
        /// A map of UniqueForm names to barcode fields
        /// </summary>
        private static readonly Dictionary<string, List<BarcodeFields>> _BarcodeFields =
            new Dictionary<string, List<BarcodeFields>>
                {
                    {
                        _Arbeitsunfaehigkeit,
                        new List<BarcodeFields>
                           {
                               FormularDefinitions.Muster01_BarcodeFields1a,
                               FormularDefinitions.Muster01_BarcodeFields1c
                           }
                        },
                    {
                        _Arbeitsunfaehigkeit20141001,
                        new List<BarcodeFields>
                           {
                               FormularDefinitions.Muster01Rev1_BarcodeFields1a,
                               FormularDefinitions.Muster01Rev1_BarcodeFields1c
                           }
                        },
                    {
                        _Arbeitsunfaehigkeit20160101,
                        new List<BarcodeFields>
                           {
                               FormularDefinitions.Muster01Rev2_BarcodeFields1a
                           }
                        },
                    {
                        _Arbeitsunfaehigkeit20170401,
                        new List<BarcodeFields>
                           {
                               FormularDefinitions.Muster01Rev3_BarcodeFields1a
                           }
                        },
                    {
                        _VerordnungKrankenhausBehandlung,
                        new List<BarcodeFields>
                           {
                               FormularDefinitions.Muster02_BarcodeFields2a,
                               FormularDefinitions.Muster02_BarcodeFields2b
                           }
                        },
                    {
                        _VerordnungKrankenhausBehandlung20141001,
                        new List<BarcodeFields>
                           {
                               FormularDefinitions.Muster02Rev1_BarcodeFields2a,
                               FormularDefinitions.Muster02Rev1_BarcodeFields2b
                           }
                        },

                    {
                        _Entbindung, new List<BarcodeFields>
                                          {
                                              FormularDefinitions.Muster03_BarcodeFields
                                          }
                        },
                    {
                        _Krankenbefoerderung20190401,
                        new List<BarcodeFields>
                           {
                               FormularDefinitions.Muster04Rev3_BarcodeFields
                           }
                        },
                    {
                        _Krankenbefoerderung20200701,
                        new List<BarcodeFields>
                           {
                               FormularDefinitions.Muster04Rev4_BarcodeFields
                           }
                        },
                    {
                        _Ueberweisungsschein,
                        new List<BarcodeFields>
                           {
                               FormularDefinitions.Muster06_BarcodeFields
                           }
                        },
                    {
                        _Ueberweisungsschein20141001,
                        new List<BarcodeFields>
                           {
                               FormularDefinitions.Muster06Rev1_BarcodeFields // KBV-Version.
                           }
                        },
                    {
                        FormularDefinitions.Muster09.UniqueName,
                        new List<BarcodeFields>
                           {
                               FormularDefinitions.Muster09_BarcodeFields
                           }
                        },
                    {
                        _Muster0920180701,
                        new List<BarcodeFields>
                           {
                               FormularDefinitions.Muster09Rev3_BarcodeFields
                           }
                        },
                    {
                        _UeberweisungLabor,
                        new List<BarcodeFields>
                           {
                               FormularDefinitions.Muster10_BarcodeFields // eabA-Version.
                           }
                        },
                    {
                        _UeberweisungLabor20141001,
                        new List<BarcodeFields>
                           {
                               FormularDefinitions.Muster10Rev1_BarcodeFields // eabA-Version 2.
                           }
                        },
                    {
                        _UeberweisungLabor20201001,
                        new List<BarcodeFields>
                           {
                               FormularDefinitions.Muster10Rev2_BarcodeFields // eabA-Version 3.
                           }
                        },
                    {
                        _UeberweisungLabor20240401,
                        new List<BarcodeFields>
                           {
                               FormularDefinitions.Muster10Rev3_BarcodeFields // eabA-Version 4.
                           }
                        },
                    {
                        _AnforderungsscheinLabor,
                        new List<BarcodeFields>
                           {
                               FormularDefinitions.Muster10a_BarcodeFields // eabA-Version.
                           }
                        },
                    {
                        _AnforderungsscheinLabor20201001,
                        new List<BarcodeFields>
                           {
                               FormularDefinitions.Muster10aRev1_BarcodeFields // eabA-Version 2.
                           }
                        },
                    {
                        FormularDefinitions.Muster15.UniqueName,
                        new List<BarcodeFields>
                           {
                               FormularDefinitions.Muster15_BarcodeFields1a
                           }
                        },
                    {
                        _NotfallVertretung,
                        new List<BarcodeFields>
                           {
                               FormularDefinitions.Muster19_BarcodeFields1,
                               FormularDefinitions.Muster19_BarcodeFields2
                           }
                        },
                    {
                        _NotfallVertretung20141001,
                        new List<BarcodeFields>
                           {
                               FormularDefinitions.Muster19Rev1_BarcodeFields1,
                               FormularDefinitions.Muster19Rev1_BarcodeFields2
                           }
                        },
                    {
                        FormularDefinitions.Muster21Rev2.UniqueName,
                        new List<BarcodeFields>
                           {
                               FormularDefinitions.Muster21Rev2_BarcodeFields
                           }
                        },

                    {
                        _Muster21Rev3_20240701,
                        new List<BarcodeFields>
                           {
                               FormularDefinitions.Muster21Rev3_BarcodeFields
                           }
                        },

                    {
                        _GesundheitsUntersuchung,
                        new List<BarcodeFields>
                           {
                               FormularDefinitions.Muster30_BarcodeFields
                           }
                        },
                    {
                        _KrebsFruehErkennungF,
                        new List<BarcodeFields>
                           {
                               FormularDefinitions.Muster39_BarcodeFieldsb,
                               FormularDefinitions.Muster39_BarcodeFieldsd
                           }
                        },
                    {
                        _KrebsFruehErkennungF20141001,
                        new List<BarcodeFields>
                           {
                               FormularDefinitions.Muster39Rev2_BarcodeFieldsb,
                               FormularDefinitions.Muster39Rev2_BarcodeFieldsd
                           }
                        },
                    {
                        _KrebsFruehErkennungF20150101,
                        new List<BarcodeFields>
                           {
                               FormularDefinitions.Muster39Rev3_BarcodeFieldsb,
                               FormularDefinitions.Muster39Rev3_BarcodeFieldsd
                           }
                        },
                    {
                        _KrebsFruehErkennungZervixKarzinom,
                        new List<BarcodeFields>
                           {
                               FormularDefinitions.Muster39Rev4_BarcodeFields
                            }
                        },
                    {                        
                        _KrebsFruehErkennungZervixKarzinom20210101, 
                        new List<BarcodeFields>
                            {
                                FormularDefinitions.Muster39Rev5_BarcodeFields39a,
                                FormularDefinitions.Muster39Rev5_BarcodeFields39b
                            }
                    }
                };
    }
}
