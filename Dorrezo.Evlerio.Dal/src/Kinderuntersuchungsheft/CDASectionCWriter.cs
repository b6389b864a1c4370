/*
 * Turns checklist answers from a child's early-detection examination into observation entries
 * inside a section of a CDA XML document. Each Insert method builds one observation through
 * CDAWriterHelper.CreateBLObservation from a fixed code, an identifier, a classification name, a
 * display text and the answer value, then hands it to CDAWriterHelper.AddNodeToSection to attach
 * it under the given section element. Two of the items can also carry a free-text comment, which
 * is added to the observation before it is attached. InsertErgaenzendeAngaben collects the
 * supplementary answers, skips each one that is null, and creates the rest either through the
 * single-item methods or by building the observation inline. The class keeps no state of its own;
 * the caller supplies both the section element and the document that creates the new nodes.
 */
using System;
using System.Xml;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Kinderuntersuchungsheft
{
    /// <summary>
    /// Erstellt Abschnitt "Checkliste zur Früherkennungsuntersuchung" im CDA R2 XML-Dokument.
    /// </summary>
    internal static class CDASectionCWriter
    {
        #region internal functions Checkliste zur Früherkennungsuntersuchung

        /// <summary>
        /// Fügt Knoten vom Typ 'Ergebnisbeurteilung' für 'Hueftsonographie durchgefuehrt' als Kind-Element des übergebenen Abschnittsknotens
        /// des übergebenen CDA-Dokuments ein.
        /// </summary>
        /// <param name="pValue">Boolescher Wert.</param>
        /// <param name="pSection">Abschnittsknoten.</param>
        /// <param name="pCDA">CDA-Dokument.</param>
        internal static void InsertCHueftSonoDurchgefuehrt( bool pValue, XmlElement pSection, XmlDocument pCDA )
        {
            // The relationship type "entry" is passed to every observation this class builds; each
            // method declares the same literal locally instead of sharing one.
            string strEntryRelationshipTypeCode = "entry";

            // The hip ultrasound item is filed with the identifier ending in .11.4 and the
            // clinical-results classification, the same pair InsertCErweitertesScreening uses,
            // while all other items here use the .11.6 child-exam-additionals pair. pCDA is passed
            // so that the new element is created by the document that also owns pSection.
            XmlElement biologicalObservation = CDAWriterHelper.CreateBLObservation( "HPSOAC",
                                                                                    "2.16.840.1.113883.3.37.1.9.11.4",
                                                                                    "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS",
                                                                                    "Hueftsonographie durchgefuehrt",
                                                                                    pValue,
                                                                                    strEntryRelationshipTypeCode,
                                                                                    pCDA );

            // The observation is attached only after it is fully built. Nothing in this method
            // looks for an entry that is already present, so any handling of repeated calls rests
            // with AddNodeToSection.
            CDAWriterHelper.AddNodeToSection( biologicalObservation, pSection );
        }

        /// <summary>
        /// Fügt Knoten vom Typ 'Ergebnisbeurteilung' für 'keine Altersgemaesse Ernaehrung' als Kind-Element des übergebenen Abschnittsknotens
        /// des übergebenen CDA-Dokuments ein.
        /// </summary>
        /// <param name="pValue">Boolescher Wert.</param>
        /// <param name="pSection">Abschnittsknoten.</param>
        /// <param name="pCDA">CDA-Dokument.</param>
        internal static void InsertCAltersgemaesseErnaehrung( bool pValue, XmlElement pSection, XmlDocument pCDA )
        {
            // Same relationship type as every other item in this class.
            string strEntryRelationshipTypeCode = "entry";

            // The label is worded negatively ("keine ..."), and pValue is passed through
            // unchanged, so callers must supply the answer to that negated question and not its
            // inverse.
            XmlElement biologicalObservation = CDAWriterHelper.CreateBLObservation( "NAACDT",
                                                                                    "2.16.840.1.113883.3.37.1.9.11.6",
                                                                                    "DORREZO-GEN-OBSERVATION-CHILDEXAM-ADDITIONALS",
                                                                                    "keine Altersgemaesse Ernaehrung",
                                                                                    pValue,
                                                                                    strEntryRelationshipTypeCode,
                                                                                    pCDA );

            // Attaches the finished nutrition entry to the section.
            CDAWriterHelper.AddNodeToSection( biologicalObservation, pSection );
        }

        /// <summary>
        /// Fügt Knoten vom Typ 'Ergebnisbeurteilung' für 'Rachitis/Fluoridprophyl. nicht eingeleitet' als Kind-Element des übergebenen Abschnittsknotens
        /// des übergebenen CDA-Dokuments ein.
        /// </summary>
        /// <param name="pValue">Boolescher Wert.</param>
        /// <param name="pSection">Abschnittsknoten.</param>
        /// <param name="pCDA">CDA-Dokument.</param>
        internal static void InsertCRachitisProphylNichtEingeleitet( bool pValue, XmlElement pSection, XmlDocument pCDA )
        {
            // Same relationship type as every other item in this class.
            string strEntryRelationshipTypeCode = "entry";

            // This item uses code RACHNP with the text "nicht eingeleitet".
            // InsertErgaenzendeAngaben does not call this method; it builds its own rickets entry
            // with code RACHST and the text "nicht fortgefuehrt".
            XmlElement biologicalObservation = CDAWriterHelper.CreateBLObservation( "RACHNP",
                                                                                    "2.16.840.1.113883.3.37.1.9.11.6",
                                                                                    "DORREZO-GEN-OBSERVATION-CHILDEXAM-ADDITIONALS",
                                                                                    "Rachitis/Fluoridprophyl. nicht eingeleitet",
                                                                                    pValue,
                                                                                    strEntryRelationshipTypeCode,
                                                                                    pCDA );

            // Attaches the finished rickets entry to the section.
            CDAWriterHelper.AddNodeToSection( biologicalObservation, pSection );
        }

        /// <summary>
        /// Fügt Knoten vom Typ 'Ergebnisbeurteilung' für 'Eltern unzufrieden mit Entwicklung und Verhalten des Kindes' als Kind-Element des übergebenen Abschnittsknotens
        /// des übergebenen CDA-Dokuments ein.
        /// </summary>
        /// <param name="pValue">Boolescher Wert.</param>
        /// <param name="pKommentar">Kommentar.</param>
        /// <param name="pSection">Abschnittsknoten.</param>
        /// <param name="pCDA">CDA-Dokument.</param>
        internal static void InsertCElternUnzufrieden( bool pValue, string pKommentar, XmlElement pSection, XmlDocument pCDA )
        {
            // Same relationship type as every other item in this class.
            string strEntryRelationshipTypeCode = "entry";

            // The label ends in "weil:" because the optional reason from pKommentar is appended
            // below as the observation's text.
            XmlElement biologicalObservation = CDAWriterHelper.CreateBLObservation( "PARDPL",
                                                                                    "2.16.840.1.113883.3.37.1.9.11.6",
                                                                                    "DORREZO-GEN-OBSERVATION-CHILDEXAM-ADDITIONALS",
                                                                                    "Eltern unzufrieden mit Entwicklung und Verhalten des Kindes, weil:",
                                                                                    pValue,
                                                                                    strEntryRelationshipTypeCode,
                                                                                    pCDA );

            // The comment is written only when it is neither null nor empty. For example, null or
            // "" gives an observation with no text child, while a single space passes this check
            // and is written as is.
            if ( pKommentar != null && !string.Empty.Equals( pKommentar ) )
            {
                // InsertTextNode receives the element name "text" and the name "observation"
                // together with the observation element as target. This runs before the
                // observation is attached, so the section receives the complete entry.
                CDAWriterHelper.InsertTextNode( pKommentar, "text", "observation", biologicalObservation, pCDA );
            }

            // Attaches the entry, with or without its comment, to the section.
            CDAWriterHelper.AddNodeToSection( biologicalObservation, pSection );
        }

        /// <summary>
        /// Fügt Knoten vom Typ 'Ergebnisbeurteilung' für 'Erweitertes Neugeborenen-Screening durchgefuehrt' als Kind-Element des übergebenen Abschnittsknotens
        /// des übergebenen CDA-Dokuments ein.
        /// </summary>
        /// <param name="pValue">Boolescher Wert.</param>
        /// <param name="pSection">Abschnittsknoten.</param>
        /// <param name="pCDA">CDA-Dokument.</param>
        internal static void InsertCErweitertesScreening( bool pValue, XmlElement pSection, XmlDocument pCDA )
        {
            // Same relationship type as every other item in this class.
            string strEntryRelationshipTypeCode = "entry";

            // Like the hip ultrasound item, extended newborn screening uses the .11.4 identifier
            // and the clinical-results classification instead of the child-exam-additionals pair.
            XmlElement biologicalObservation = CDAWriterHelper.CreateBLObservation( "EHNNSA",
                                                                                    "2.16.840.1.113883.3.37.1.9.11.4",
                                                                                    "DORREZO-GEN-OBSERVATION-CLINICAL-RESULTS",
                                                                                    "Erweitertes Neugeborenen-Screening durchgefuehrt",
                                                                                    pValue,
                                                                                    strEntryRelationshipTypeCode,
                                                                                    pCDA );

            // Attaches the finished screening entry to the section.
            CDAWriterHelper.AddNodeToSection( biologicalObservation, pSection );
        }

        /// <summary>
        /// Fügt Knoten vom Typ 'Ergebnisbeurteilung' für 'Rachitis/Fluoridprophyl. besprochen' als Kind-Element des übergebenen Abschnittsknotens
        /// des übergebenen CDA-Dokuments ein.
        /// </summary>
        /// <param name="pValue">Boolescher Wert.</param>
        /// <param name="pSection">Abschnittsknoten.</param>
        /// <param name="pCDA">CDA-Dokument.</param>
        internal static void InsertCRachitisProphylBesprochen( bool pValue, XmlElement pSection, XmlDocument pCDA )
        {
            // Same relationship type as every other item in this class.
            string strEntryRelationshipTypeCode = "entry";

            // The code FLPRST is also passed by InsertErgaenzendeAngaben for the text
            // "Fluoridprophyl. nicht fortgefuehrt", so these two entries share a code and differ
            // only in their display text.
            XmlElement biologicalObservation = CDAWriterHelper.CreateBLObservation( "FLPRST",
                                                                                    "2.16.840.1.113883.3.37.1.9.11.6",
                                                                                    "DORREZO-GEN-OBSERVATION-CHILDEXAM-ADDITIONALS",
                                                                                    "Rachitis/Fluoridprophyl. besprochen",
                                                                                    pValue,
                                                                                    strEntryRelationshipTypeCode,
                                                                                    pCDA );

            // Attaches the finished entry to the section.
            CDAWriterHelper.AddNodeToSection( biologicalObservation, pSection );
        }

        /// <summary>
        /// Fügt 'Ergänzende Angaben' als Kind-Element des übergebenen Abschnittsknotens
        /// des übergebenen CDA-Dokuments ein.
        /// </summary>
        /// <param name="pSection">Abschnittsknoten.</param>
        /// <param name="pKeineAltersgemErnaehrung">Keine Altersgemäße Ernährung.</param>
        /// <param name="pRachitisFluoridprophylaxe">Rachitis/Fluoridprophylaxe nicht fortgeführt.</param>
        /// <param name="pElternUnzufrieden">Eltern unzufrieden mit Entwicklung und Verhalten des Kindes.</param>
        /// <param name="pKommentarZuElternUnzufrieden">Kommentar zu Eltern unzufrieden.</param>
        /// <param name="pFrueherkennungsuntersuchung">Seit letzter Früherkennungsuntersuchung entwicklungsgefährdende 
        /// Erkrankung oder Operation, welche?</param>
        /// <param name="pKommentarFrueherkennung">Kommentar zur Früherkennungsuntersuchung.</param>
        /// <param name="pFluoridprophylaxe">Fluoridprophylaxe nicht fortgeführt.</param>
        /// <param name="pCDA">CDA-Dokument.</param>
        internal static void InsertErgaenzendeAngaben( XmlElement pSection, bool? pKeineAltersgemErnaehrung, bool? pRachitisFluoridprophylaxe,
                                                       bool? pElternUnzufrieden, string pKommentarZuElternUnzufrieden,
                                                       bool? pFrueherkennungsuntersuchung, string pKommentarFrueherkennung,
                                                       bool? pFluoridprophylaxe, XmlDocument pCDA )
        {
            // Keine Altersgemäße Ernährung
            if ( pKeineAltersgemErnaehrung != null )
            {
                // A null answer counts as not given and produces no entry at all. A value is
                // routed through the single-item method, so the entry matches a direct call:
                // false, for example, still creates an entry carrying false.
                InsertCAltersgemaesseErnaehrung( pKeineAltersgemErnaehrung.Value, pSection, pCDA );
            }

            // Rachitis/Fluoridprophylaxe nicht fortgeführt
            if ( pRachitisFluoridprophylaxe != null )
            {
                // Same relationship type as every other item in this class.
                string strEntryRelationshipTypeCode = "entry";

                // The nullable is passed without .Value, so this call binds to a
                // CreateBLObservation overload that accepts bool?; the surrounding check
                // guarantees it holds a value here. The code RACHST differs from RACHNP in
                // InsertCRachitisProphylNichtEingeleitet.
                XmlElement biologicalObservation = CDAWriterHelper.CreateBLObservation( "RACHST",
                                                                                        "2.16.840.1.113883.3.37.1.9.11.6",
                                                                                        "DORREZO-GEN-OBSERVATION-CHILDEXAM-ADDITIONALS",
                                                                                        "Rachitis/Fluoridprophyl. nicht fortgefuehrt",
                                                                                        pRachitisFluoridprophylaxe,
                                                                                        strEntryRelationshipTypeCode,
                                                                                        pCDA );

                // Attaches the rickets entry to the section.
                CDAWriterHelper.AddNodeToSection( biologicalObservation, pSection );
            }

            // Eltern unzufrieden mit Entwicklung und Verhalten des Kindes
            if ( pElternUnzufrieden != null )
            {
                // The comment reaches the document only through this call. When pElternUnzufrieden
                // is null, pKommentarZuElternUnzufrieden is dropped even if it holds text.
                InsertCElternUnzufrieden( pElternUnzufrieden.Value, pKommentarZuElternUnzufrieden, pSection, pCDA );
            }

            // Seit letzter Früherkennungsuntersuchung entwicklungsgefährdende Erkrankung oder Operationen, welche?
            if ( pFrueherkennungsuntersuchung != null )
            {
                // Same relationship type as every other item in this class.
                string strEntryRelationshipTypeCode = "entry";

                // The label ends in "welche:" because the comment below names the illness or
                // operation. As with the rickets entry, the nullable is passed directly.
                XmlElement biologicalObservation = CDAWriterHelper.CreateBLObservation( "DVDSFD",
                                                                                        "2.16.840.1.113883.3.37.1.9.11.6",
                                                                                        "DORREZO-GEN-OBSERVATION-CHILDEXAM-ADDITIONALS",
                                                                                        "seit letzter Frueherkennungsuntersuchung entwicklingsgefaehrdende Erkrankung oder Operationen, welche:",
                                                                                        pFrueherkennungsuntersuchung,
                                                                                        strEntryRelationshipTypeCode,
                                                                                        pCDA );

                // Same rule as for the parents' comment: null or empty text is skipped, and the
                // comment is lost whenever pFrueherkennungsuntersuchung itself is null, because
                // this check sits inside that branch.
                if ( pKommentarFrueherkennung != null && !string.Empty.Equals( pKommentarFrueherkennung ) )
                {
                    // The text child is added before the observation is attached, so the section
                    // receives the complete entry.
                    CDAWriterHelper.InsertTextNode( pKommentarFrueherkennung, "text", "observation", biologicalObservation, pCDA );
                }
                // Attaches the illness or operation entry, with or without its comment.
                CDAWriterHelper.AddNodeToSection( biologicalObservation, pSection );
            }

            // Fluoridprophylaxe nicht fortgeführt
            if ( pFluoridprophylaxe != null )
            {
                // Same relationship type as every other item in this class.
                string strEntryRelationshipTypeCode = "entry";

                // This passes code FLPRST, the same code InsertCRachitisProphylBesprochen uses,
                // but with the text "Fluoridprophyl. nicht fortgefuehrt".
                XmlElement biologicalObservation = CDAWriterHelper.CreateBLObservation( "FLPRST",
                                                                                        "2.16.840.1.113883.3.37.1.9.11.6",
                                                                                        "DORREZO-GEN-OBSERVATION-CHILDEXAM-ADDITIONALS",
                                                                                        "Fluoridprophyl. nicht fortgefuehrt",
                                                                                        pFluoridprophylaxe,
                                                                                        strEntryRelationshipTypeCode,
                                                                                        pCDA );

                // The last supplementary entry. Entries go to AddNodeToSection in the order of
                // these checks: nutrition, rickets, parents, illness or operation, fluoride.
                CDAWriterHelper.AddNodeToSection( biologicalObservation, pSection );
            }
        }

        #endregion
    }
}
