/*
 * Turns examination data into CDA XML nodes and attaches them to a section, organizer or
 * structured body that the caller supplies. Every element is created on the passed XmlDocument
 * through CDAWriterHelper. Most methods follow one pattern: create an organizer for the finding
 * group, add a boolean or coded observation for each argument that is not null, then attach the
 * organizer to pSection even if nothing was added. A null argument leaves its observation out,
 * while for string-coded findings an empty string writes a null-flavored observation instead of a
 * value. Some methods wrap as "entry" and use AddNodeToSection, others wrap as "component" and use
 * AddNodeToOrganizer, so callers must pass the matching kind of parent.
 */
using System;
using System.Linq;
using System.Xml;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Kinderuntersuchungsheft
{
    internal static class CommonWriter
    {
        #region Diagnose

        /// <summary>
        /// Writes one ICD-10 diagnosis as a coded observation entry. A null or empty pDiagnose
        /// still produces the entry, but with a null flavor instead of a code. A non-empty code
        /// goes through InsertCDQualifiedValue, which also marks it as confirmed (G) or suspected
        /// (V) depending on pGesichert. The entry is attached to pSection in both cases.
        /// </summary>
        internal static void InsertDiagnose(string pDiagnose, bool pGesichert, XmlElement pSection, XmlDocument pCDA)
        {
            // The observation code is taken from the system named ActCode, and the value is bound
            // to the system named ICD10; the display name is left empty.
            XmlElement diagInput = CDAWriterHelper.CreateCDObservation("DISDX", "2.16.840.1.113883.5.4", "ActCode", string.Empty, "1.2.276.0.76.5.311", "ICD10", "entry", pCDA);
            // string.Empty.Equals treats only the exact empty string as missing, so a
            // whitespace-only string such as " " is written as a code.
            if(pDiagnose == null || string.Empty.Equals(pDiagnose))
            {
                CDAWriterHelper.InsertNullFlavor(diagInput, pCDA);
            }
            else
            {
                // pDiagnose is non-empty here, so the early null return in InsertCDQualifiedValue
                // is not taken.
                InsertCDQualifiedValue(pDiagnose, pGesichert, diagInput, pCDA);
            }
            CDAWriterHelper.AddNodeToSection(diagInput, pSection);
        }

        /// <summary>
        /// Writes the overall-impression flag as a boolean observation entry directly into the
        /// section, without an organizer. pValue is not nullable, so the entry is written on every
        /// call, false included.
        /// </summary>
        internal static void InsertGesamtEindruck(bool pValue, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement sktEntry = CDAWriterHelper.CreateBLObservation("CHINPG", "2.16.840.1.113883.3.37.1.9.11.6", "DORREZO-GEN-OBSERVATION-CHILDEXAM-ADDITIONALS", "Gesammteindruck: Kind altersgemaess entwickelt", pValue, "entry", pCDA);            
            CDAWriterHelper.AddNodeToSection(sktEntry, pSection);
        }       

        /// <summary>
        /// Writes the overall impression first, then the four confirmed diagnoses in slot order,
        /// then the four suspected ones. Slots that are null or empty are skipped rather than
        /// written with a null flavor, so this overload never reaches the null-flavor branch of the
        /// single-diagnosis method. Example: confirmed slot 1 "A", suspected slot 1 "B", all others
        /// null, gives three entries: the impression, "A" qualified G, then "B" qualified V.
        /// </summary>
        internal static void InsertDiagnose(bool pGesamteindruck, 
            string pGesicherteDiagnose1, 
            string pGesicherteDiagnose2, 
            string pGesicherteDiagnose3, 
            string pGesicherteDiagnose4, 
            string pVerdachtsDiagnose1, 
            string pVerdachtsDiagnose2, 
            string pVerdachtsDiagnose3, 
            string pVerdachtsDiagnose4, 
            XmlElement pSection, 
            XmlDocument pCDA)
        {
            // The impression entry is written before any diagnosis, whether or not any diagnosis
            // slot is filled.
            InsertGesamtEindruck(pGesamteindruck, pSection, pCDA);
            if(pGesicherteDiagnose1 != null && !string.Empty.Equals(pGesicherteDiagnose1))
            {
                InsertDiagnose(pGesicherteDiagnose1, true, pSection, pCDA);
            }
            if(pGesicherteDiagnose2 != null && !string.Empty.Equals(pGesicherteDiagnose2))
            {
                InsertDiagnose(pGesicherteDiagnose2, true, pSection, pCDA);
            }
            if(pGesicherteDiagnose3 != null && !string.Empty.Equals(pGesicherteDiagnose3))
            {
                InsertDiagnose(pGesicherteDiagnose3, true, pSection, pCDA);
            }
            if(pGesicherteDiagnose4 != null && !string.Empty.Equals(pGesicherteDiagnose4))
            {
                InsertDiagnose(pGesicherteDiagnose4, true, pSection, pCDA);
            }
            // From here on pGesichert is false, so these entries carry the qualifier V.
            if(pVerdachtsDiagnose1 != null && !string.Empty.Equals(pVerdachtsDiagnose1))
            {
                InsertDiagnose(pVerdachtsDiagnose1, false, pSection, pCDA);
            }
            if(pVerdachtsDiagnose2 != null && !string.Empty.Equals(pVerdachtsDiagnose2))
            {
                InsertDiagnose(pVerdachtsDiagnose2, false, pSection, pCDA);
            }
            if(pVerdachtsDiagnose3 != null && !string.Empty.Equals(pVerdachtsDiagnose3))
            {
                InsertDiagnose(pVerdachtsDiagnose3, false, pSection, pCDA);
            }
            if(pVerdachtsDiagnose4 != null && !string.Empty.Equals(pVerdachtsDiagnose4))
            {
                InsertDiagnose(pVerdachtsDiagnose4, false, pSection, pCDA);
            }
        }

        #endregion

        #region Körpermasse

        /// <summary>
        /// Writes up to three measurement entries, each only when its value is present, in the
        /// fixed order weight, length, head circumference. A call with all three null writes
        /// nothing. The short head circumference converts implicitly to the double parameter of
        /// InsertKopfUmfang.
        /// </summary>
        internal static void InsertKoerperMasse(double? pKoerpergewicht, short? pKoerperlaenge, short? pKopfumfang, XmlElement pSection, XmlDocument pCDA)
        {
            if(pKoerpergewicht.HasValue)
            {
                InsertKoerperGewicht(pKoerpergewicht.Value, pSection, pCDA);
            }
            if(pKoerperlaenge.HasValue)
            {
                InsertKoeperlaenge(pKoerperlaenge.Value, pSection, pCDA);
            }
            if(pKopfumfang.HasValue)
            {
                InsertKopfUmfang(pKopfumfang.Value, pSection, pCDA);
            }
        }

        /// <summary>
        /// Writes body length as a LOINC physical-quantity observation in cm. A null pSize is not
        /// skipped: an empty string is passed as the value and the entry is still attached.
        /// InsertKoerperMasse differs here, because it filters nulls before calling.
        /// </summary>
        internal static void InsertKoeperlaenge(short? pSize, XmlElement pSection, XmlDocument pCDA)
        {
            // The number is formatted with CDAConstants.FIXED_CULTURE instead of the current
            // thread culture; a length of 52 becomes "52".
            XmlElement groessenentry = CDAWriterHelper.CreatePQObservation("3141-9", "2.16.840.1.113883.6.1", "LOINC", "Koerperlaenge", "cm", pSize.HasValue ? pSize.Value.ToString(CDAConstants.FIXED_CULTURE) : string.Empty, "entry", pCDA);
            CDAWriterHelper.AddNodeToSection(groessenentry, pSection);
        }

        /// <summary>
        /// Writes body weight with the fixed unit g, so the value must already be in grams; 3450 is
        /// written as "3450" with unit g. A fractional part is kept and formatted with
        /// FIXED_CULTURE. A null weight gives an empty value, as in InsertKoeperlaenge.
        /// </summary>
        internal static void InsertKoerperGewicht(double? pWeight, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement weightEntry = CDAWriterHelper.CreatePQObservation("3137-7", "2.16.840.1.113883.6.1", "LOINC", "Koerpergewicht", "g", pWeight.HasValue ? pWeight.Value.ToString(CDAConstants.FIXED_CULTURE) : string.Empty, "entry", pCDA);
            CDAWriterHelper.AddNodeToSection(weightEntry, pSection);
        }

        /// <summary>
        /// Head circumference uses a project code system rather than LOINC, with unit cm. Nulls are
        /// handled the same way as in the other two measurement writers.
        /// </summary>
        internal static void InsertKopfUmfang(double? pSize, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement kopfumfangentry = CDAWriterHelper.CreatePQObservation("CHHDAR", "2.16.840.1.113883.3.37.1.9.11.8", "DORREZO-GEN-OBSERVATION-NEONATAL-ASSESSMENT", "Kopfumfang", "cm", pSize.HasValue ? pSize.Value.ToString(CDAConstants.FIXED_CULTURE) : string.Empty, "entry", pCDA);
            CDAWriterHelper.AddNodeToSection(kopfumfangentry, pSection);
        }

        #endregion

        #region Hautbefunde

        /// <summary>
        /// Shorter overload for the seven findings named here. It forwards to the full overload
        /// with null for the other eight, so those observations are left out of the skin organizer.
        /// </summary>
        internal static void InsertHautBefunde(bool? pAuffaelligeBlaesse, bool? pCyanose, bool? pPigmentanomalie, bool? pOedem, bool? pHaematom, bool? pErnsteVerletzungsfolgen, bool? pChronischeHautveraenderungen, XmlElement pSection, XmlDocument pCDA)
        {
            InsertHautBefunde(pAuffaelligeBlaesse, pCyanose, pPigmentanomalie, pOedem, null, pHaematom, pErnsteVerletzungsfolgen, null, pChronischeHautveraenderungen, null, null, null, null, null, null, pSection, pCDA);
        }

        /// <summary>
        /// Builds a skin organizer and adds one boolean observation per non-null argument. False is
        /// still written; only null leaves a finding out. The organizer is wrapped as "entry" and
        /// attached to pSection even when every argument is null. Observations follow the order of
        /// the if blocks, not of the parameters: pIkterus is written right after
        /// pVerlaengerterIkterus and before pHaemangiom.
        /// </summary>
        internal static void InsertHautBefunde(
            bool? pAuffaelligeBlaesse, 
            bool? pCyanose, 
            bool? pPigmentanomalie, 
            bool? pOedem, 
            bool? pKephalHaematom, 
            bool? pHaematom, 
            bool? pErnsteVerletzungsfolgen, 
            bool? pHautveraenderungen, 
            bool? pChronischeHautveraenderungen, 
            bool? pVerlaengerterIkterus, 
            bool? pHaemangiom, 
            bool? pExsikkose, 
            bool? pFistelDermalsinus, 
            bool? pHautverletzung, 
            bool? pIkterus,
            XmlElement pSection, 
            XmlDocument pCDA)
        {
            // The organizer has to exist before the observations, because each one is added to it.
            // It is attached to the section only at the end, once it holds all of them.
            XmlElement findingOrganizer = CDAWriterHelper.CreateOrganizer("SKNFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Haut", "entry", pCDA);
            if(pAuffaelligeBlaesse != null)
            {
                XmlElement auffaelligeBlaesseObs = CDAWriterHelper.CreateBLObservation("PE.1.CNCPAL", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "aufaellige Blaesse", pAuffaelligeBlaesse, "component", pCDA);
                CDAWriterHelper.AddNodeToOrganizer(auffaelligeBlaesseObs, findingOrganizer);
            }
            if(pCyanose != null)
            {
                XmlElement cyanoseObs = CDAWriterHelper.CreateBLObservation("PE.1.CYANOS", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Cyanose", pCyanose, "component", pCDA);
                CDAWriterHelper.AddNodeToOrganizer(cyanoseObs, findingOrganizer);
            } 
            if(pPigmentanomalie != null)
            {
                XmlElement pigmentanomalieObs = CDAWriterHelper.CreateBLObservation("PE.1.PIGMAN", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Pigmentanomalie", pPigmentanomalie, "component", pCDA);
                CDAWriterHelper.AddNodeToOrganizer(pigmentanomalieObs, findingOrganizer);
            }
            if(pOedem != null)
            {
                XmlElement oedemObs = CDAWriterHelper.CreateBLObservation("PE.1.EDEMA", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Oedem", pOedem, "component", pCDA);
                CDAWriterHelper.AddNodeToOrganizer(oedemObs, findingOrganizer);
            }
            if(pKephalHaematom != null)
            {
                XmlElement kephalHaematomObs = CDAWriterHelper.CreateBLObservation("PE.1.HDHAEM", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Kephalhaematom", pKephalHaematom, "component", pCDA);
                CDAWriterHelper.AddNodeToOrganizer(kephalHaematomObs, findingOrganizer);
            }
            if(pHaematom != null)
            {
                XmlElement haematomObs = CDAWriterHelper.CreateBLObservation("PE.1.HAEMTM", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Haematom", pHaematom, "component", pCDA);
                CDAWriterHelper.AddNodeToOrganizer(haematomObs, findingOrganizer);
            } 
            if(pErnsteVerletzungsfolgen != null)
            {
                XmlElement verletzungsfolgeObs = CDAWriterHelper.CreateBLObservation("PE.1.SVIJCS", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "ernste Verletzungsfolge", pErnsteVerletzungsfolgen, "component", pCDA);
                CDAWriterHelper.AddNodeToOrganizer(verletzungsfolgeObs, findingOrganizer);
            }
            if(pHautveraenderungen != null)
            {
                XmlElement entzuendlicheHautveraenderungObs = CDAWriterHelper.CreateBLObservation("PE.1.NFLSKN", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "entzuendliche Hautveraenderung", pHautveraenderungen, "component", pCDA);
                CDAWriterHelper.AddNodeToOrganizer(entzuendlicheHautveraenderungObs, findingOrganizer);
            }
            if(pChronischeHautveraenderungen != null)
            {
                XmlElement chronischeHautveraenderungObs = CDAWriterHelper.CreateBLObservation("PE.1.FLSKNC", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "chronisch entzuendliche Hautveraenderung", pChronischeHautveraenderungen, "component", pCDA);
                CDAWriterHelper.AddNodeToOrganizer(chronischeHautveraenderungObs, findingOrganizer);
            }
            if(pVerlaengerterIkterus != null)
            {
                XmlElement verlaengerterIkterusObs = CDAWriterHelper.CreateBLObservation("PE.1.BSTICT", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "verstaerkter oder verlaengerter Ikterus", pVerlaengerterIkterus, "component", pCDA);
                CDAWriterHelper.AddNodeToOrganizer(verlaengerterIkterusObs, findingOrganizer);
            }
            if(pIkterus != null)
            {
                XmlElement ikterusObs = CDAWriterHelper.CreateBLObservation("PE.1.ICTERS", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Ikterus", pIkterus, "component", pCDA);
                CDAWriterHelper.AddNodeToOrganizer(ikterusObs, findingOrganizer);
            }
            if(pHaemangiom != null)
            {
                XmlElement haemangiomObs = CDAWriterHelper.CreateBLObservation("PE.1.HAEMAN", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Haemangiom", pHaemangiom, "component", pCDA);
                CDAWriterHelper.AddNodeToOrganizer(haemangiomObs, findingOrganizer);
            }
            if(pExsikkose != null)
            {
                XmlElement exsikkoseObs = CDAWriterHelper.CreateBLObservation("PE.1.DEHYDR", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Exsikkose", pExsikkose, "component", pCDA);
                CDAWriterHelper.AddNodeToOrganizer(exsikkoseObs, findingOrganizer);
            }
            if(pFistelDermalsinus != null)
            {
                XmlElement dermalsinusObs = CDAWriterHelper.CreateBLObservation("PE.1.FISTUL", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Fisteln (Dermalsinus)", pFistelDermalsinus, "component", pCDA);
                CDAWriterHelper.AddNodeToOrganizer(dermalsinusObs, findingOrganizer);
            } 
            if(pHautverletzung != null)
            {
                XmlElement hautverletzungObs = CDAWriterHelper.CreateBLObservation("PE.1.SKNINJ", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Hautverletzung", pHautverletzung, "component", pCDA);
                CDAWriterHelper.AddNodeToOrganizer(hautverletzungObs, findingOrganizer);
            }

            // This line sits outside every if, so an organizer without components is still
            // attached.
            CDAWriterHelper.AddNodeToSection(findingOrganizer, pSection);
        }

        #endregion

        #region Lungenbefunde

        /// <summary>
        /// Two-finding form for callers without breathing-rate and exertion data. Those two are
        /// passed as null and left out.
        /// </summary>
        internal static void InsertLungenBefunde(bool? pPathAuskultationsbefund, bool? pDyspnoezeichen, XmlElement pSection, XmlDocument pCDA)
        {
            InsertLungenBefunde(pPathAuskultationsbefund, pDyspnoezeichen, null, null, pSection, pCDA);
        }

        /// <summary>
        /// Builds a lung organizer wrapped as "component". Unlike the skin writer, it attaches the
        /// organizer with AddNodeToOrganizer, so pSection is passed here in the place of an
        /// organizer. Each non-null flag adds a boolean observation in parameter order, and the
        /// organizer is attached even if all four flags are null.
        /// </summary>
        internal static void InsertLungenBefunde(bool? pPathAuskultationsbefund, bool? pDyspnoezeichen, bool? pAtemfrequenzstoerung, bool? pDyspnoeBelastung, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement findingOrganizer = CDAWriterHelper.CreateOrganizer("LNGFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Lunge", "component", pCDA);
            if(pPathAuskultationsbefund != null)
            {
                XmlElement pathauskultationObs = CDAWriterHelper.CreateBLObservation("PE.2.2.PATHNS", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "path. Auskultationsbefund", pPathAuskultationsbefund, "component", pCDA);
                CDAWriterHelper.AddNodeToOrganizer(pathauskultationObs, findingOrganizer);
            }
            if(pDyspnoezeichen != null)
            {
                XmlElement dyspnoezeichenObs = CDAWriterHelper.CreateBLObservation("PE.2.2.DYSPSN", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Dyspnoezeichen", pDyspnoezeichen, "component", pCDA);
                CDAWriterHelper.AddNodeToOrganizer(dyspnoezeichenObs, findingOrganizer);
            }
            if(pAtemfrequenzstoerung != null)
            {
                XmlElement atemfrequenzStoerungObs = CDAWriterHelper.CreateBLObservation("PE.2.2.BRTRTD", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Atemfrequenzstoerung", pAtemfrequenzstoerung, "component", pCDA);
                CDAWriterHelper.AddNodeToOrganizer(atemfrequenzStoerungObs, findingOrganizer);
            }
            if(pDyspnoeBelastung != null)
            {
                XmlElement dyspnoezeichenBelastungObs = CDAWriterHelper.CreateBLObservation("PE.2.2.DYPSST", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Dyspnoezeichen bei Belastung", pDyspnoeBelastung, "component", pCDA);
                CDAWriterHelper.AddNodeToOrganizer(dyspnoezeichenBelastungObs, findingOrganizer);
            }
            CDAWriterHelper.AddNodeToOrganizer(findingOrganizer, pSection);
        }      

        #endregion

        #region Harnbefunde

        /// <summary>
        /// Urine finding: an "entry" organizer attached with AddNodeToSection that holds at most
        /// one observation. A null argument still yields an empty organizer rather than no node.
        /// </summary>
        internal static void InsertHarnBefunde(bool? pAufaelligerHarnbefund, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement findingOrganizer = CDAWriterHelper.CreateOrganizer("CNPURI", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Harn", "entry", pCDA);
            if(pAufaelligerHarnbefund != null)
            {
                XmlElement auffaelligerHarnbefundObs = CDAWriterHelper.CreateBLObservation("PE.5.CNPURI", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "auffaelliger Harnbefund", pAufaelligerHarnbefund, "component", pCDA);
                CDAWriterHelper.AddNodeToOrganizer(auffaelligerHarnbefundObs, findingOrganizer);
            }
            CDAWriterHelper.AddNodeToSection(findingOrganizer, pSection);
        }

        #endregion

        #region Nasenbefunde

        /// <summary>
        /// Nose finding: the same one-observation shape as the urine writer, but wrapped as
        /// "component" and attached with AddNodeToOrganizer, so pSection stands in for an organizer
        /// here.
        /// </summary>
        internal static void InsertNasenBefunde(bool? pBehinderteNasenatmung, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement findingOrganizer = CDAWriterHelper.CreateOrganizer("NOSFND", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Nase", "component", pCDA);
            if(pBehinderteNasenatmung != null)
            {
                XmlElement behinderteNasenatmungObs = CDAWriterHelper.CreateBLObservation("PE.7.3.HNOBRT", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "behinderte Nasenatmung", pBehinderteNasenatmung, "component", pCDA);
                CDAWriterHelper.AddNodeToOrganizer(behinderteNasenatmungObs, findingOrganizer);
            }
            CDAWriterHelper.AddNodeToOrganizer(findingOrganizer, pSection);
        }     

        #endregion

        #region Koerperangaben

        /// <summary>
        /// Weight-only form. Disproportion, facial expression and height are passed as null and
        /// left out.
        /// </summary>
        internal static void InsertKoerperangabenBefunde(string pKoerperGewicht, XmlElement pSection, XmlDocument pCDA)
        {
            InsertKoerperangabenBefunde(pKoerperGewicht, null, null, null, pSection, pCDA);
        }

        /// <summary>
        /// Body-data organizer with two coded findings and two boolean findings. For the strings,
        /// null leaves the observation out, an empty string writes it with a null flavor, and any
        /// other string becomes the code in the given value code system. The organizer is wrapped
        /// as "entry" and attached to pSection on every call.
        /// </summary>
        internal static void InsertKoerperangabenBefunde(string pKoerperGewicht, bool? pDisproportion, bool? pAuffaellGesichtsausdruck, string pKoerpergroesse, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement findingOrganizer = CDAWriterHelper.CreateOrganizer("BDYDIM", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Koerperangaben", "entry", pCDA);
            if(pKoerperGewicht != null)
            {
                XmlElement patWeightObs = CDAWriterHelper.CreateCDObservation("PE.9.PATWGT", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Pathologisches Koerpergewicht", "2.16.840.1.113883.3.37.1.9.11.4.1", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS-BODYWEIGHT-CLASS", "component", pCDA);
                // Inside the outer null check, only the empty-string half of this test can be
                // true, so an empty string is what produces the null flavor.
                if(pKoerperGewicht == null || string.Empty.Equals(pKoerperGewicht))
                {
                    CDAWriterHelper.InsertNullFlavor(patWeightObs, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertCDValue(pKoerperGewicht, patWeightObs);
                }

                CDAWriterHelper.AddNodeToOrganizer(patWeightObs, findingOrganizer);
            }         
            if(pDisproportion != null)
            {
                XmlElement disproportionObs = CDAWriterHelper.CreateBLObservation("PE.9.DISPRP", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Disproportion", pDisproportion, "component", pCDA);
                CDAWriterHelper.AddNodeToOrganizer(disproportionObs, findingOrganizer);
            }
            if(pAuffaellGesichtsausdruck != null)
            {
                XmlElement auffaelligerGesichtAusdruckObs = CDAWriterHelper.CreateBLObservation("PE.9.CSPMIN", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "auffaelliger Gesichtsausdruck", pAuffaellGesichtsausdruck, "component", pCDA);
                CDAWriterHelper.AddNodeToOrganizer(auffaelligerGesichtAusdruckObs, findingOrganizer);
            }
            // Height follows the same string rules as weight but uses its own body-height value
            // code system.
            if(pKoerpergroesse != null)
            {
                XmlElement patHeightObs = CDAWriterHelper.CreateCDObservation("PE.9.PATHGT", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Pathologische Koerpergroesse", "2.16.840.1.113883.3.37.1.9.11.4.2", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS-BODYHEIGHT-CLASS", "component", pCDA);
                if(pKoerpergroesse == null || string.Empty.Equals(pKoerpergroesse))
                {
                    CDAWriterHelper.InsertNullFlavor(patHeightObs, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertCDValue(pKoerpergroesse, patHeightObs);
                }

                CDAWriterHelper.AddNodeToOrganizer(patHeightObs, findingOrganizer);
            }
            CDAWriterHelper.AddNodeToSection(findingOrganizer, pSection);
        }

        #endregion

        #region Schaedelbefunde

        /// <summary>
        /// Skull organizer with one coded size finding and two flags. It is wrapped as "component"
        /// and attached with AddNodeToOrganizer, like the lung writer, and is attached even when
        /// all three arguments are null.
        /// </summary>
        internal static void InsertSchaedelBefunde(string pSchaedelGroesse, bool? pAuffaelligeKopfform, bool? pFontanelle, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement skullOrganizer = CDAWriterHelper.CreateOrganizer("CRANIU", "2.16.840.1.113883.3.37.1.9.11.13.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Schaedel", "component", pCDA);
            if(pSchaedelGroesse != null)
            {
                // The value code system name passed here is empty, unlike for the body-data
                // observations. Null leaves the finding out, and an empty string writes a null
                // flavor.
                XmlElement skullSizeObs = CDAWriterHelper.CreateCDObservation("CRANSZ", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Schaedelgroesse, qualitativ", "2.16.840.1.113883.3.37.1.9.11.13.1", string.Empty, "component", pCDA);
                if(pSchaedelGroesse == null || string.Empty.Equals(pSchaedelGroesse))
                {
                    CDAWriterHelper.InsertNullFlavor(skullSizeObs, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertCDValue(pSchaedelGroesse, skullSizeObs);
                }

                CDAWriterHelper.AddNodeToOrganizer(skullSizeObs, skullOrganizer);
            }
            if(pAuffaelligeKopfform != null)
            {
                XmlElement auffaelligeKopfformObs = CDAWriterHelper.CreateBLObservation("PE.6.1.CNCHDF", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "auffaellige Kopfform", pAuffaelligeKopfform, "component", pCDA);
                CDAWriterHelper.AddNodeToOrganizer(auffaelligeKopfformObs, skullOrganizer);
            }
            if(pFontanelle != null)
            {
                XmlElement fontanelleObs = CDAWriterHelper.CreateBLObservation("PE.6.1.FONTCLS", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Fontanelle geschlossen oder vorgewoelbt", pFontanelle, "component", pCDA);
                CDAWriterHelper.AddNodeToOrganizer(fontanelleObs, skullOrganizer);
            }
            CDAWriterHelper.AddNodeToOrganizer(skullOrganizer, pSection);
        }

        #endregion

        #region Impfungsangaben

        /// <summary>
        /// Writes immunisation data straight into the section without an organizer. Each of the two
        /// boolean entries is written only when its flag is not null, followed by an encounter
        /// coded AMB for the next appointment. Order in the calls is education, immunisation
        /// status, then appointment.
        /// </summary>
        internal static void InsertImpfungsAngaben(bool? pAufklaerungUeberImpfungenErfolgt, bool? pImpfungenErfolgt, DateTime pNaechsterImpftermin, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement educationImmunisationObs;
            if(pAufklaerungUeberImpfungenErfolgt != null)
            {
                educationImmunisationObs = CDAWriterHelper.CreateBLObservation("EDUIMM", "2.16.840.1.113883.3.37.1.9.11.6", "DORREZO-GEN-OBSERVATION-CHILDEXAM-ADDITIONALS", "Aufklaerung ueber Impfungen erfolgt", pAufklaerungUeberImpfungenErfolgt, "entry", pCDA);
                CDAWriterHelper.AddNodeToSection(educationImmunisationObs, pSection);
            }
            XmlElement immunisationObs;
            if(pImpfungenErfolgt != null)
            {               
                immunisationObs = CDAWriterHelper.CreateBLObservation("IMMAGE", "2.16.840.1.113883.3.37.1.9.11.6", string.Empty, "Impfungen altersentsprechend erfolgt", pImpfungenErfolgt, "entry", pCDA);
                CDAWriterHelper.AddNodeToSection(immunisationObs, pSection);
            }
            // default(DateTime) equals DateTime.MinValue, so a caller that never set the date
            // skips the appointment encounter. Any other date is formatted with ToDateString.
            var datimin = DateTime.MinValue;
            if(!datimin.Equals(pNaechsterImpftermin))
            {
                // The encounter is attached as a sibling of the two immunisation entries, not
                // nested inside either of them.
                XmlElement immunisationDateApIntent = CDAWriterHelper.CreateEncounter("AMB", "2.16.840.1.113883.5.4", string.Empty, "Impftermin vereinbart", CDAWriterHelper.ToDateString(pNaechsterImpftermin), pCDA);
                CDAWriterHelper.AddNodeToSection(immunisationDateApIntent, pSection);
            }
        }

        #endregion

        #region Bemerkungen

        /// <summary>
        /// Creates a new remarks section and appends it to pStructuredBody on every call, rather
        /// than writing into an existing section. A null remark leaves the section empty. An empty
        /// string is still written as a text observation, because only null is checked.
        /// </summary>
        internal static void InsertBemerkung(string pBemerkung, XmlElement pStructuredBody, XmlDocument pCDA)
        {
            XmlElement sectionRemarks = CDAWriterHelper.CreateSection("OTHREM", "2.16.840.1.113883.3.37.1.9.10.3.1", "DORREZO-GEN-DOCUMENT-SECTION-CODE-DE", "Sonstige Bemerkungen", "Sonstige Bemerkungen", pCDA);
            
            if(pBemerkung != null)
            {
                XmlElement remark = CDAWriterHelper.CreateSTObservation("REMARK", "2.16.840.1.113883.3.37.1.9.11.9.1", "DORREZO-GEN-OBSERVATION-CODE-DE", string.Empty, pBemerkung, "entry", pCDA);
                CDAWriterHelper.AddNodeToSection(remark, sectionRemarks);
            }
            // The section is appended after the remark is already inside it. Calling this twice
            // adds a second remarks section.
            pStructuredBody.AppendChild(sectionRemarks);
        }

        #endregion

        #region Motoriks

        /// <summary>
        /// Writes motor and circulation findings directly as components of pSection through
        /// AddNodeToOrganizer, with no organizer of their own, so the caller passes an organizer as
        /// pSection. String findings follow the same rule as elsewhere: null leaves them out, empty
        /// writes a null flavor, and any other string becomes the value code. Apathy and
        /// restlessness are both written under code PE.8.PMTRSP with the same display name, so only
        /// their value codes tell them apart, and both can appear in one call.
        /// </summary>
        internal static void InsertMotorikBefunde(
            string pBlutdruck,
            string pBlutdruckZeichen,
            string pVerhaltenApathie,
            bool? pKonstAsymmetrie,
            string pVerhaltenUnruhe,            
            XmlElement pSection,
            XmlDocument pCDA)
        {
            if(pBlutdruck != null)
            {
                // The blood pressure and blood-pressure sign observations share one value code
                // system and differ only in their observation code.
                XmlElement bloodPressure = CDAWriterHelper.CreateCDObservation("PE.8.BPQUAL", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Blutdruck, qualitativ", "2.16.840.1.113883.3.37.1.9.11.4.3", string.Empty, "component", pCDA);
                if(pBlutdruck == null || string.Empty.Equals(pBlutdruck))
                {
                    CDAWriterHelper.InsertNullFlavor(bloodPressure, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertCDValue(pBlutdruck, bloodPressure);
                }
                CDAWriterHelper.AddNodeToOrganizer(bloodPressure, pSection);
            }
            if(pBlutdruckZeichen != null)
            {
                XmlElement bpSignQual = CDAWriterHelper.CreateCDObservation("PE.8.BPSGQL", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Blutdruck-Zeichen, qualitativ", "2.16.840.1.113883.3.37.1.9.11.4.3", string.Empty, "component", pCDA);
                if(pBlutdruckZeichen == null || string.Empty.Equals(pBlutdruckZeichen))
                {
                    CDAWriterHelper.InsertNullFlavor(bpSignQual, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertCDValue(pBlutdruckZeichen, bpSignQual);
                }
                CDAWriterHelper.AddNodeToOrganizer(bpSignQual, pSection);
            }
            if(pVerhaltenApathie != null)
            {
                XmlElement conductApathetic = CDAWriterHelper.CreateCDObservation("PE.8.PMTRSP", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Pathologisches motorisches Reaktionsmuster", "2.16.840.1.113883.3.37.1.9.11.4.3", string.Empty, "component", pCDA);
                if(pVerhaltenApathie == null || string.Empty.Equals(pVerhaltenApathie))
                {
                    CDAWriterHelper.InsertNullFlavor(conductApathetic, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertCDValue(pVerhaltenApathie, conductApathetic);
                }
                CDAWriterHelper.AddNodeToOrganizer(conductApathetic, pSection);
            }
            if(pKonstAsymmetrie != null)
            {
                XmlElement konstanteAsymmetrieObs = CDAWriterHelper.CreateBLObservation("PE.8.ASTNRF", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "konstante Asymmetrie von Tonus, Bewegungen, Reflexen", pKonstAsymmetrie, "component", pCDA);
                CDAWriterHelper.AddNodeToOrganizer(konstanteAsymmetrieObs, pSection);
            }
            if(pVerhaltenUnruhe != null)
            {
                XmlElement conductRestless = CDAWriterHelper.CreateCDObservation("PE.8.PMTRSP", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "Pathologisches motorisches Reaktionsmuster", "2.16.840.1.113883.3.37.1.9.11.4.3", string.Empty, "component", pCDA);
                if(pVerhaltenUnruhe == null || string.Empty.Equals(pVerhaltenUnruhe))
                {
                    CDAWriterHelper.InsertNullFlavor(conductRestless, pCDA);
                }
                else
                {
                    CDAWriterHelper.InsertCDValue(pVerhaltenUnruhe, conductRestless);
                }
                CDAWriterHelper.AddNodeToOrganizer(conductRestless, pSection);
            }
        }

        #endregion

        #region Gliedmassenbefunde

        /// <summary>
        /// Limb organizer with one boolean finding, wrapped as "component" and attached through
        /// AddNodeToOrganizer. A null flag still attaches the empty organizer.
        /// </summary>
        internal static void InsertGliedmassenXBeineBefunde(bool? pXBeineOderOBeine, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement extremityOrganizer = CDAWriterHelper.CreateOrganizer("EXTREM", "2.16.840.1.113883.3.37.1.9.13.1.1", "DORREZO-GEN-ORGANIZER-CODE-DE", "Extremitaeten", "component", pCDA);
            if(pXBeineOderOBeine != null)
            {
                XmlElement extremityLegsObs = CDAWriterHelper.CreateBLObservation("PE.6.4.RGHTSH", "2.16.840.1.113883.3.37.1.9.11.4", "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS", "unphysiologische X-Beine oder O-Beine", pXBeineOderOBeine, "component", pCDA);
                CDAWriterHelper.AddNodeToOrganizer(extremityLegsObs, extremityOrganizer);
            }            
            CDAWriterHelper.AddNodeToOrganizer(extremityOrganizer, pSection);
        }

        #endregion

        #region Untersuchungen

        /// <summary>
        /// Writes an encounter for a screening examination that refers to a separate document. The
        /// encounter takes pScreeningName as its display and pScreeningDateTime as given, without
        /// ToDateString. A reference node built from pScreeningDoc and pKinderUHeftId is appended
        /// to its inner encounter element, and the wrapper is then attached to pSection.
        /// </summary>
        internal static void InsertUntersuchungen(string pScreeningDoc, string pScreeningName, string pKinderUHeftId, string pScreeningDateTime, XmlElement pSection, XmlDocument pCDA)
        {
            XmlElement screeningEncouncer = CDAWriterHelper.CreateCONDEncounter("AAA-FIXXME", "AAA-FIXXME", string.Empty, pScreeningName, pScreeningDateTime, pCDA);
            // The indexer returns the first child element named encounter, or null.
            // CreateCONDEncounter must therefore produce that child, or the AppendChild below
            // throws NullReferenceException.
            XmlElement encounterOrd = screeningEncouncer["encounter"];
            //reference einhängen
            encounterOrd.AppendChild(CDAWriterHelper.CreateReferenceNode(pScreeningDoc, pKinderUHeftId, pCDA));
            // encounterOrd is already a child of the wrapper. AppendChild on an existing child
            // removes it and re-adds it as the last child, so this moves it behind any siblings
            // rather than duplicating it.
            screeningEncouncer.AppendChild(encounterOrd);           
            CDAWriterHelper.AddNodeToSection(screeningEncouncer, pSection);
        }

        #endregion

        /// <summary>
        /// Turns a coded-value observation into a qualified diagnosis code. It writes pValue into
        /// the code attribute of the observation's value element, then appends a qualifier whose
        /// value code is G when pGesichert is true and V otherwise. Example: "J20.9" with
        /// pGesichert false yields a value with code "J20.9" that holds a qualifier whose value has
        /// code "V". pNode must contain an observation child whose value child already has a code
        /// attribute; if any of these is missing, a NullReferenceException is thrown.
        /// </summary>
        private static void InsertCDQualifiedValue(
            string pValue,
            bool pGesichert,
            XmlElement pNode,
            XmlDocument pCDA)
        {
            // A null value leaves the node untouched, so no qualifier is added.
            if(pValue == null) return;
            XmlElement observation = pNode["observation"];
            XmlElement value = observation["value"];
            value.Attributes["code"].Value = pValue;
            // The qualifier is built from a name element and a value element, each with a code and
            // a codeSystem attribute. It is nested inside the value element rather than placed
            // beside it.
            XmlElement qualifier = pCDA.CreateElement("qualifier");
            XmlElement name = pCDA.CreateElement("name");
            XmlAttribute code = pCDA.CreateAttribute("code");
            code.Value = "8";
            name.Attributes.Append(code);
            XmlAttribute codeSystem = pCDA.CreateAttribute("codeSystem");
            codeSystem.Value = "2.16.840.1.113883.3.7.1";
            name.Attributes.Append(codeSystem);
            qualifier.AppendChild(name);
            XmlElement qualifierValue = pCDA.CreateElement("value");
            XmlAttribute qFierValueCode = pCDA.CreateAttribute("code");
            qFierValueCode.Value = pGesichert ? "G" : "V";
            qualifierValue.Attributes.Append(qFierValueCode);
            XmlAttribute qualiferValueCodeSystem = pCDA.CreateAttribute("codeSystem");
            qualiferValueCodeSystem.Value = "2.16.840.1.113883.3.7.1.8";
            qualifierValue.Attributes.Append(qualiferValueCodeSystem);
            qualifier.AppendChild(qualifierValue);
            value.AppendChild(qualifier);
        }

    }
}
