using System;
using System.Collections.Generic;
using System.Xml;
using Dorrezo.Evlerio.Beo.Leistungsvergabe;
using Dorrezo.Evlerio.Beo.HausarztPlus;

namespace Dorrezo.Evlerio.Dal.HausarztPlus
{
    public class HausarztPlusDataConverter
    {
        /// <summary>
        /// Converts LeistungIds to an xml string
        /// <example>
        /// <LeistungIds>
        ///     <Id>1</Id>
        ///     <Id>2</Id>
        /// </LeistungIds>
        /// </example>
        /// </summary>
        /// <param name="leistungen"></param>
        /// <returns></returns>
        public static String GetLeistungIdsAsXML(List<Leistung> leistungen)
        {
            // Null or empty input yields null rather than an empty root element, so callers must
            // handle a null parameter.
            if (leistungen != null && leistungen.Count > 0)
            {
                String LeistungIdsXml = String.Empty;

                foreach (Leistung leistung in leistungen)
                {
                    // Values are inserted without XML escaping; this relies on the ids being
                    // numeric, so two leistungen with ids 1 and 2 give "<Id>1</Id><Id>2</Id>".
                    LeistungIdsXml += String.Format(@"<Id>{0}</Id>", leistung.LeistungId.ToString());
                }

                // Duplicate ids are kept, one Id element per list entry in list order.
                return String.Format(@"<LeistungIds>{0}</LeistungIds>", LeistungIdsXml);
            }
            else
                return null;
        }

        /// <summary>
        /// Converts ScheinIds to an xml string
        /// <example>
        /// <Schein>
        ///     <ScheinId>1</ScheinId>
        ///     <ScheinId>2</ScheinId>
        /// </Schein>
        /// </example>
        /// </summary>
        /// <param name="scheinIds"></param>
        /// <returns></returns>
        public static String GetScheinIdsAsXML(List<Int64> scheinIds)
        {
            // Null or empty list returns null, never "<Schein></Schein>".
            if (scheinIds != null && scheinIds.Count > 0)
            {
                String ScheinIdsXml = String.Empty;

                foreach (Int64 scheinId in scheinIds)
                {
                    // Each Int64 becomes one ScheinId element in list order, duplicates included.
                    ScheinIdsXml += String.Format(@"<ScheinId>{0}</ScheinId>", scheinId.ToString());
                }
                return String.Format(@"<Schein>{0}</Schein>", ScheinIdsXml);
            }
            else
                return null;
        }

        /// <summary>
        /// Set Ids of Q4 zifferns for praxis quartals nummer check SP cat. Q4 to xml
        /// <example>
        /// <ExcludedLeistungen>
        ///     <Ziffer>100000</Ziffer>
        ///     <Ziffer>200000</Ziffer>
        /// </ExcludedLeistungen>
        /// </example>
        /// </summary>
        /// <returns></returns>
        public static String GetPracticeFeeZiffernForQ4AsXml()
        {
            String exludedZifferns = String.Empty;
            // Unlike the other builders this never returns null; an empty constant list still
            // yields "<ExcludedLeistungen></ExcludedLeistungen>".
            foreach (String injuryZiffer in HausarztPlusConstants.PracticeFeeZiffernForQ4)
            {
                // Ziffer strings are written unescaped, so they must not contain XML markup
                // characters.
                exludedZifferns += String.Format(@"<Ziffer>{0}</Ziffer>", injuryZiffer);
            }
            return String.Format(@"<ExcludedLeistungen>{0}</ExcludedLeistungen>", exludedZifferns);
        }

        /// <summary>
        /// Auditlist by scheinId to xml doc for caching results
        /// '<Scheine>
        ///     <ScheinId ScheinId="4" LeistungId="4" ErrorType="2" Type="1" ErrorText="4298790214802458079520845725">
        ///     <ScheinId ScheinId="5" LeistungId="5" ErrorType="2" Type="1" ErrorText="4298790214802458079520845725">
        /// </Scheine>
        /// </summary>
        /// <returns></returns>
        public static XmlDocument CreateCachingXmlParameterFromAuditResults(Dictionary<long, List<AuditResult>> resultsByScheinId)
        {
            // Attribute values set through the DOM are escaped on output, so error texts may hold
            // any characters.
            XmlDocument xmlData = new XmlDocument();

            //Set screinIds element
            XmlElement scheinIdsElement = xmlData.CreateElement("", "Scheine", "");

            // A null dictionary or a null result list throws here; the caller must pass both
            // non-null.
            foreach (KeyValuePair<long, List<AuditResult>> auditListElement in resultsByScheinId)
            {
                //Check for empty yet
                if (auditListElement.Value.Count == 0)
                {
                    //Create scheinId element
                    XmlElement scheinIdElement = xmlData.CreateElement("", "ScheinId", "");

                    // A schein with no results still gets an element carrying only ScheinId, so it
                    // is cached as audited without errors.
                    XmlAttribute scheinIdAttribute = xmlData.CreateAttribute("", "ScheinId", "");
                    scheinIdAttribute.Value = auditListElement.Key.ToString();
                    scheinIdElement.Attributes.Append(scheinIdAttribute);

                    //Append this element
                    scheinIdsElement.AppendChild(scheinIdElement);
                }
                else
                {
                    //Cache each result element
                    foreach (AuditResult auditResult in auditListElement.Value)
                    {
                        //Create scheinId element
                        XmlElement scheinIdElement = xmlData.CreateElement("", "ScheinId", "");

                        // Every result repeats the ScheinId attribute, giving one flat element per
                        // result; three results for schein 4 produce three ScheinId elements with
                        // ScheinId="4".
                        XmlAttribute scheinIdAttribute = xmlData.CreateAttribute("", "ScheinId", "");
                        scheinIdAttribute.Value = auditListElement.Key.ToString();
                        scheinIdElement.Attributes.Append(scheinIdAttribute);

                        //Create xml attributes
                        XmlAttribute leistungIdAttribute = xmlData.CreateAttribute("", "LeistungId", "");
                        XmlAttribute errorTextAttribute = xmlData.CreateAttribute("", "ErrorText", "");
                        XmlAttribute errorTypeAttribute = xmlData.CreateAttribute("", "ErrorType", "");
                        XmlAttribute errorLevelAttribute = xmlData.CreateAttribute("", "Type", "");
                        XmlAttribute fieldNameAttribute = xmlData.CreateAttribute("", "FieldName", "");

                        //Set xml attributes
                        leistungIdAttribute.Value = auditResult.LeistungID.ToString();
                        errorTextAttribute.Value = auditResult.ErrorText;
                        // Enums are stored as their integer values, so reordering the enum members
                        // changes what cached rows mean.
                        errorTypeAttribute.Value = ((int)auditResult.ErrorType).ToString();
                        errorLevelAttribute.Value = ((int)auditResult.Type).ToString();
                        fieldNameAttribute.Value = auditResult.FieldName;

                        //Append attributes to element
                        scheinIdElement.Attributes.Append(leistungIdAttribute);
                        // Attribute order differs from creation order: ErrorType is appended
                        // before ErrorText.
                        scheinIdElement.Attributes.Append(errorTypeAttribute);
                        scheinIdElement.Attributes.Append(errorTextAttribute);
                        scheinIdElement.Attributes.Append(errorLevelAttribute);
                        scheinIdElement.Attributes.Append(fieldNameAttribute);

                        //Append this element
                        scheinIdsElement.AppendChild(scheinIdElement);
                    }
                }
            }

            //Append screinIds element to xml
            xmlData.AppendChild(scheinIdsElement);

            // The document has no XML declaration; Scheine is its only node.
            return xmlData;
        }
    }
}
