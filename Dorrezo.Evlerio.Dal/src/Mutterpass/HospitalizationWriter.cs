/*
 * Turns the inpatient stays of a MutterpassDocument into one CDA section and appends that section
 * to the document body. InsertSectionHospitalization is the only entry point. It creates the
 * section, has InsertLevel1CDAForHospitalization write a readable table into the section's text
 * element, and then adds one encounter per stay, built by CreateLevel2CDAForHospitalization. Every
 * XML node is created from the passed pCDA document, so the nodes can be attached to its body.
 * Empty dates and missing authors are replaced with nullFlavor markers or a minimal author node,
 * so each encounter still has its time interval and performer.
 */
#region Usings
using System;
using System.Xml;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;
#endregion

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    /// <summary>
    /// This class creates the XML document to be persisted in the medical record. It creates the Hospitalized
    /// subtree of the document.
    /// </summary>
    internal static class HospitalizationWriter
    {
        #region Methods
        #region WriteMethods

        /// <summary>
        /// Create the entry point for the Hospitalization - Data
        /// </summary>
        /// <param name="pMutterpass">MutterpassDocument</param>
        /// <param name="pBody">pBody</param>
        /// <param name="pCDA">pCDA</param>
        internal static void InsertSectionHospitalization(MutterpassDocument pMutterpass, XmlElement pBody, XmlDocument pCDA)
        {
            // With an empty stay list no section is created and pBody is left untouched, so the
            // document then has no hospitalization section at all.
            if (pMutterpass.StationaereBehandlungList.Count > 0)
            {
                // The level 1 writer below reads this element's "section" child and that child's
                // "text" child, so CreateSection must return an element with that nesting.
                XmlElement lHospitalization = CDAWriterHelper.CreateSection("HSPLZN",
                    "2.16.840.1.113883.3.37.1.9.10.3.1", "DocumentSection", "Stationaere Behandlung",
                    "Stationaere Behandlung waehrend der SS", pCDA);
                // The narrative table and the coded encounters come from the same list, and they
                // keep the same order: one table row and one encounter per stay, in list order.
                InsertLevel1CDAForHospitalization(pMutterpass, lHospitalization, pCDA);
            
                //Level 2 Data
                foreach (StationaereBehandlung lCurrentHospitalization in pMutterpass.StationaereBehandlungList)
                {
                    CDAWriterHelper.AddNodeToSection(CreateLevel2CDAForHospitalization(lCurrentHospitalization,
                                                                                       pCDA), lHospitalization);
                }

                // The section is attached only after the table and all encounters are in it, so
                // the body never holds a half-built section.
                pBody.AppendChild(lHospitalization);
            }
             
        }

        /// <summary>
        /// Create the Level 1 data
        /// </summary>
        /// <param name="pMutterpass">MutterpassDocument</param>
        /// <param name="pSection">pSection</param>
        /// <param name="pCDA">pCDA</param>
        private static void InsertLevel1CDAForHospitalization(MutterpassDocument pMutterpass, XmlElement pSection, XmlDocument pCDA)
        {
            // The XmlElement indexer returns null when no child has that name, so the AppendChild
            // on lText at the end would throw if the section did not have this shape.
            XmlElement lText = pSection["section"]["text"];
            XmlElement lTable = CDAWriterHelper.CreateTableNode(pCDA);
            XmlElement lTableBody = CDAWriterHelper.CreateTableBody(pCDA);
            // The first row is the header row, and its four headers match the four cells added to
            // each data row below.
            XmlElement lTableRow = CDAWriterHelper.CreateTableRow(pCDA);

            if (pMutterpass.StationaereBehandlungList.Count > 0)
            {
                lTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("Aufenthaltsdauer", pCDA));
                lTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("Klinik", pCDA));
                lTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("Enlassungsdiagnose (ICD10)", pCDA));
                lTableRow.AppendChild(CDAWriterHelper.CreateTableHeader("Therapie (ops2006)", pCDA));
            }

            lTableBody.AppendChild(lTableRow);

            foreach (StationaereBehandlung lData in pMutterpass.StationaereBehandlungList)
            {
                lTableRow = CDAWriterHelper.CreateTableRow(pCDA);

                // The first cell shows the period as "admission - discharge", each short date in
                // the current culture. When the admission date is null, the cell reads "unbekannt
                // - " followed by the discharge date.
                String auxString;
                auxString = (lData.StationaereBehandlungenDatumAufnahme != null)? 
                    lData.StationaereBehandlungenDatumAufnahme.Value.ToShortDateString() : "unbekannt";
                auxString += " - ";
                auxString += (lData.StationaereBehandlungenDatumEntlassung != null)? 
                    lData.StationaereBehandlungenDatumEntlassung.Value.ToShortDateString() : "unbekannt";

                lTableRow.AppendChild(CDAWriterHelper.CreateTableCell(
                                          auxString, pCDA));
                lTableRow.AppendChild(CDAWriterHelper.CreateTableCell(
                                          lData.StationaereBehandlungenKlinik, pCDA));
                // In the table, free-text diagnosis wins over the coded diagnosis text. The level
                // 2 encounter does the reverse and prefers the ICD10-coded form when it is
                // present.
                if (!String.IsNullOrEmpty(lData.StationaereBehandlungenDiagnoseFreitext))
                {
                    lTableRow.AppendChild(CDAWriterHelper.CreateTableCell(
                                              lData.StationaereBehandlungenDiagnoseFreitext, pCDA));
                }
                else
                {
                    lTableRow.AppendChild(CDAWriterHelper.CreateTableCell(
                                              lData.StationaereBehandlungenDiagnose, pCDA));
                }
                // Only the coded therapy text is shown. StationaereBehandlungenTherapieFreitext
                // appears only in the level 2 encounter.
                lTableRow.AppendChild(CDAWriterHelper.CreateTableCell(
                                          lData.StationaereBehandlungenTherapie, pCDA));

                lTableBody.AppendChild(lTableRow);
            }


            // The table reaches the section text only after every row is in its body.
            lTable.AppendChild(lTableBody);
            lText.AppendChild(lTable);
        }

        /// <summary>
        /// Create the Level 2 data
        /// </summary>
        /// <param name="pStationareBehandlung">StationareBehandlung</param>
        /// <param name="pCDA">pCDA</param>
        private static XmlElement CreateLevel2CDAForHospitalization(StationaereBehandlung pStationareBehandlung,
                                                                    XmlDocument pCDA)
        {
            // Each stay becomes one encounter. The effective time, the performer, the author, the
            // discharge diagnosis and the therapy are attached to it in that order through
            // AddNodeToEncounter.
            XmlElement lEncounter = CDAWriterHelper.CreateEncounter("IMP", "2.16.840.1.113883.5.4",
                                                                    "ActEncounterCode", "stationaere Behandlung", pCDA);
            // The stay is written as an IVL_TS interval. Its low bound is the admission date and
            // its high bound is the discharge date.
            XmlElement lEffectiveTime = pCDA.CreateElement("effectiveTime");
            XmlAttribute lType = pCDA.CreateAttribute("type");
            lType.Value = "IVL_TS";
            lEffectiveTime.Attributes.Append(lType);
            XmlElement lLow = pCDA.CreateElement("low");
            XmlElement lHigh = pCDA.CreateElement("high");
            // A missing date still gets its bound element, flagged nullFlavor="NI". For example, a
            // known admission with no discharge yields a low element with value="…" and a high
            // element with nullFlavor="NI".
            if (pStationareBehandlung.StationaereBehandlungenDatumAufnahme != null)
            {
                XmlAttribute lLowValue = pCDA.CreateAttribute("value");
                lLowValue.Value = CDAWriterHelper.ToDateString(pStationareBehandlung.StationaereBehandlungenDatumAufnahme);
                lLow.Attributes.Append(lLowValue);
            }
            else
            {
                XmlAttribute lLowNull = pCDA.CreateAttribute("nullFlavor");
                lLowNull.Value = "NI";
                lLow.Attributes.Append(lLowNull);
            }
            if (pStationareBehandlung.StationaereBehandlungenDatumEntlassung != null)
            {
                XmlAttribute lHighValue = pCDA.CreateAttribute("value");
                lHighValue.Value = CDAWriterHelper.ToDateString(pStationareBehandlung.StationaereBehandlungenDatumEntlassung);
                lHigh.Attributes.Append(lHighValue);
            }
            else
            {
                XmlAttribute lHighNull = pCDA.CreateAttribute("nullFlavor");
                lHighNull.Value = "NI";
                lHigh.Attributes.Append(lHighNull);
            }
            lEffectiveTime.AppendChild(lLow);
            lEffectiveTime.AppendChild(lHigh);
            CDAWriterHelper.AddNodeToEncounter(lEffectiveTime, lEncounter);

            // The performer names the clinic only as the organization's name text. The assigned
            // entity's id is written with nullFlavor="UNK" because no identifier for the clinic is
            // kept.
            XmlElement lPerformer = pCDA.CreateElement("performer");
            XmlAttribute lTypeCode = pCDA.CreateAttribute("typeCode");
            lTypeCode.Value = "PRF";
            lPerformer.Attributes.Append(lTypeCode);

            XmlElement lAssignedEntity = pCDA.CreateElement("assignedEntity");
            XmlElement lId = pCDA.CreateElement("id");
            XmlAttribute lUNK = pCDA.CreateAttribute("nullFlavor");
            lUNK.Value = "UNK";
            lId.Attributes.Append(lUNK);
            lAssignedEntity.AppendChild(lId);

            XmlElement lRepresantedOrganization = pCDA.CreateElement("representedOrganization");
            XmlElement lName = pCDA.CreateElement("name");
            XmlText lOrgName = pCDA.CreateTextNode(pStationareBehandlung.StationaereBehandlungenKlinik);
            lName.AppendChild(lOrgName);
            // lRepresantedOrganization is still empty at this point, so PrependChild places the
            // name as its first child, the same as AppendChild would.
            lRepresantedOrganization.PrependChild(lName);
            lAssignedEntity.AppendChild(lRepresantedOrganization);
            lPerformer.AppendChild(lAssignedEntity);

            CDAWriterHelper.AddNodeToEncounter(lPerformer, lEncounter);

            // The author node is built from the stay's author and organization fields together
            // with its Date. A null return means CreateAuthorNode produced no author from these
            // values.
            XmlElement lAuthor = CDAWriterHelper.CreateAuthorNode(pStationareBehandlung.AuthorID_Root,
                                                                  pStationareBehandlung.AuthorID_Ext,
                                                                  pStationareBehandlung.AuthorTitle,
                                                                  pStationareBehandlung.AuthorFirstName,
                                                                  pStationareBehandlung.AuthorLastName,
                                                                  pStationareBehandlung.AuthorPhone,
                                                                  pStationareBehandlung.OrgID_Root,
                                                                  pStationareBehandlung.OrgID_Ext,
                                                                  pStationareBehandlung.OrgName,
                                                                  pStationareBehandlung.OrgAddress,
                                                                  pStationareBehandlung.AuthorPostalCode,
                                                                  pStationareBehandlung.OrgCity,
                                                                  pStationareBehandlung.OrgPhone,
                                                                  pStationareBehandlung.Date,
                                                                  pCDA);
            // When there is no full author, a minimal author holding only the time and an empty id
            // is added. This happens only if the stay has a Date; otherwise the encounter gets no
            // author element.
            if (lAuthor != null)
            {
                CDAWriterHelper.AddNodeToEncounter(lAuthor, lEncounter);
            }
            else
            {
                if (pStationareBehandlung.Date != null)
                {
                    CDAWriterHelper.AddNodeToEncounter(
                        CreateDummyAuthorNode(pStationareBehandlung.Date, pCDA), lEncounter);
                }
            }

            // The coded discharge diagnosis needs both the diagnosis text and the ICD10 code to be
            // non-null. If either is missing, the free-text branch is tried instead, and with no
            // free text either, no diagnosis observation is written.
            if (pStationareBehandlung.StationaereBehandlungenDiagnose != null &&
                pStationareBehandlung.StationaereBehandlungenICD10 != null)
            {
                XmlElement lDiagnose = CDAWriterHelper.CreateCDObservation("DISDX",
                                                                           "2.16.840.1.113883.3.7.1.50",
                                                                           "ActCode",
                                                                           "Entlassdiagnose",
                                                                           "1.2.276.0.76.5.311",
                                                                           "ICD10",
                                                                           "entryRelationship", pCDA);
                // The ICD-10 code is upper-cased before insertion. Without an ICD10 code the
                // free-text branch below is used instead.
                CDAWriterHelper.InsertCDValue(pStationareBehandlung.StationaereBehandlungenICD10.ToUpper(), lDiagnose);
                CDAWriterHelper.AddNodeToEncounter(lDiagnose, lEncounter);
            }
            else if (pStationareBehandlung.StationaereBehandlungenDiagnoseFreitext != null)
            {
                XmlElement lDiagnoseFreitext = CDAWriterHelper.CreateCDObservation("DISDX",
                                                                                   "2.16.840.1.113883.3.7.1.50",
                                                                                   "ActCode",
                                                                                   "Entlassdiagnose",
                                                                                   string.Empty,
                                                                                   string.Empty,
                                                                                   "entryRelationship", pCDA);
                // The free-text diagnosis has no code. It gets a nullFlavor from InsertNullFlavor,
                // and its text goes into originalText under the observation's value element.
                CDAWriterHelper.InsertNullFlavor(lDiagnoseFreitext, pCDA);
                // This expects the entry element to hold an "observation" child, which in turn
                // holds a "value" child. Otherwise the indexer returns null and AppendChild
                // throws.
                XmlElement lObservation = lDiagnoseFreitext["observation"];
                XmlElement lValue = lObservation["value"];
                XmlElement lOriginalTextNode = pCDA.CreateElement("originalText");
                XmlText lOriginalText = pCDA.CreateTextNode(pStationareBehandlung.StationaereBehandlungenDiagnoseFreitext);
                lOriginalTextNode.AppendChild(lOriginalText);
                lValue.AppendChild(lOriginalTextNode);
                CDAWriterHelper.AddNodeToEncounter(lDiagnoseFreitext, lEncounter);
            }

            // A non-null therapy text selects a coded procedure, with code taken from
            // StationaereBehandlungenOPS2006 and codeSystemName "ops2006". Only when it is null is
            // the free-text therapy written as a string observation.
            if (pStationareBehandlung.StationaereBehandlungenTherapie != null)
            {
                XmlElement lRelation = CDAWriterHelper.CreateEntryRelation(pCDA);
                XmlElement lProcedure = pCDA.CreateElement("procedure");
                XmlAttribute lClassCode = pCDA.CreateAttribute("classCode");
                XmlAttribute lMoodCode = pCDA.CreateAttribute("moodCode");
                lClassCode.Value = "PROC";
                lMoodCode.Value = "EVN";
                lProcedure.Attributes.Append(lClassCode);
                lProcedure.Attributes.Append(lMoodCode);

                XmlElement lCodeValue = pCDA.CreateElement("code");
                XmlAttribute lCode = pCDA.CreateAttribute("code");
                XmlAttribute lCodeSystem = pCDA.CreateAttribute("codeSystem");
                XmlAttribute lCodeSystemName = pCDA.CreateAttribute("codeSystemName");
                XmlAttribute lDisplayName = pCDA.CreateAttribute("displayName");
                lCode.Value = pStationareBehandlung.StationaereBehandlungenOPS2006;
                lCodeSystem.Value = "1.2.276.0.76.5.310";
                lCodeSystemName.Value = "ops2006";
                lDisplayName.Value = pStationareBehandlung.StationaereBehandlungenTherapie;
                lCodeValue.Attributes.Append(lCode);
                lCodeValue.Attributes.Append(lCodeSystem);
                lCodeValue.Attributes.Append(lCodeSystemName);
                // An empty therapy text leaves the displayName attribute off, so the code element
                // carries only code, codeSystem and codeSystemName.
                if (!string.IsNullOrEmpty(pStationareBehandlung.StationaereBehandlungenTherapie))
                {
                    lCodeValue.Attributes.Append(lDisplayName);        
                }
                
                lProcedure.AppendChild(lCodeValue);
                lRelation.AppendChild(lProcedure);
                CDAWriterHelper.AddNodeToEncounter(lRelation, lEncounter);
            }
            else if (pStationareBehandlung.StationaereBehandlungenTherapieFreitext != null)
            {
                // The free-text therapy is wrapped as a "component" string observation, whereas
                // the diagnosis entries use "entryRelationship".
                XmlElement lThearapyComment = CDAWriterHelper.CreateSTObservation("OTHOPS",
                                                                                  "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                                  "ObservationCodeMP",
                                                                                  "Sonstiges/Therapie/Maßnahmen",
                                                                                  pStationareBehandlung.
                                                                                      StationaereBehandlungenTherapieFreitext,
                                                                                  "component", pCDA);
                CDAWriterHelper.AddNodeToEncounter(lThearapyComment, lEncounter);
            }
            return lEncounter;
        }

        /// <summary>
        /// Builds the minimal author used when CreateAuthorNode returns null. It holds a time and
        /// an assignedAuthor with an id built from two empty strings. A null pDate is replaced with
        /// today's date, so the time value is never empty.
        /// </summary>
        private static XmlElement CreateDummyAuthorNode(DateTime? pDate, XmlDocument pCDA)
        {
            XmlElement lRetVal = pCDA.CreateElement("author");
            XmlElement lTime = pCDA.CreateElement("time");
            XmlAttribute lTimeValue = pCDA.CreateAttribute("value");
                    if (pDate != null)
                    {
                        lTimeValue.Value = CDAWriterHelper.ToDateString(pDate);
                    }
                    else
                    {
                        lTimeValue.Value = CDAWriterHelper.ToDateString((DateTime?)DateTime.Today);
                    }
                    lTime.Attributes.Append(lTimeValue);
                    lRetVal.AppendChild(lTime);

                    XmlElement lAssignedAuthor = pCDA.CreateElement("assignedAuthor");
                    lAssignedAuthor.AppendChild(CDAWriterHelper.CreateIdNode(string.Empty, string.Empty, pCDA));

                    lRetVal.AppendChild(lAssignedAuthor);
                    return lRetVal;
        }
        #endregion
    }
    #endregion
}
