/*
 * Copies coded observations from a CDA XmlDocument into a MutterpassDocument, along two paths.
 * ReadDataForBesonderheiten uses GetBesUntersuchungsList to collect observation nodes whose code
 * and codeSystem match. It then fills one Besonderheiten object per node using GetObsCodeValue,
 * GetObsDetDateValue, GetObsTxtValue and the author helper. ReadDataForTermin and
 * ReadDataForTerminOldVersion fill the document's TerminbestimmungInstance by walking section,
 * organizer, optional nested organizer and observation, each step picked by a code and codeSystem
 * pair. The old-version reader takes several fields from named child elements of a given root node
 * instead. The small per-node readers here catch every exception and return null or a partial
 * result, so one missing element leaves only its own field empty.
 */
using System;
using System.Collections;
using System.Xml;
using Dorrezo.Evlerio.Beo;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    public partial class MutterpassReader
    {
        #region "Read besonderheiten data from CDA"
        /// <summary>
        /// Appends one Besonderheiten per matching observation to the document's existing list and
        /// does not clear it first, so calling it twice on the same document adds every entry
        /// again. Every field of an entry comes from the observation node itself or from its author
        /// child. The search always uses the observation code pair given here, while the section it
        /// searches is fixed inside GetBesUntersuchungsList.
        /// </summary>
        private void ReadDataForBesonderheiten(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
           // all itmes in the list have same section code
            foreach (XmlNode node in GetBesUntersuchungsList("SPPNDI",
                                                                            "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                            pCDA))
            {
                // A new object is built for each node, so entries never share state, and a node
                // whose values are all missing still adds an entry with null fields.
                Besonderheiten besonderheiten = new Besonderheiten();
                // The raw code attribute of the observation's value element is passed through the
                // translator. When the value element or its code attribute is missing,
                // GetObsCodeValue yields null, and that null is what the translator receives.
                besonderheiten.BesonderheitenErgebnis =
                    CodeTranslator.TranslateSpecialDiagnosis(GetObsCodeValue(node));
                // The date string comes from the observation's effectiveTime element and is
                // converted by the helper. A missing element reaches the helper as null.
                besonderheiten.Date = CDAReaderHelper.ToDateTime(GetObsDetDateValue(node));
                // Takes the full inner text of the observation's text element, or null when there
                // is none.
                besonderheiten.BesonderheitenErgebnisKommentar = GetObsTxtValue(node);                  
                // The XmlNode indexer returns the first child element named author, or null when
                // the observation has none. That null is then handed to each author lookup below.
                XmlElement author = node["author"];
	            		// Each author and organisation field is looked up by its own key from the
	            		// same author element. Adding a field means adding one more call with its
	            		// key.
	            		besonderheiten.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue( "author id root", author );
			            besonderheiten.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue( "author id ext", author );
			            besonderheiten.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue( "author title", author );
			            besonderheiten.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue( "author first name", author );
			            besonderheiten.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue( "author last name", author );
			            besonderheiten.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue( "author address", author );
			            besonderheiten.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue( "author postal code", author );
			            besonderheiten.AuthorCity = CDAReaderHelper.GetAuthorNodeValue( "author city", author );
			            besonderheiten.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue( "author phone", author );
			            besonderheiten.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue( "org id root", author );
			            besonderheiten.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue( "org id ext", author );
			            besonderheiten.OrgName = CDAReaderHelper.GetAuthorNodeValue( "org name", author );
			            besonderheiten.OrgAddress = CDAReaderHelper.GetAuthorNodeValue( "org address", author );
			            besonderheiten.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue( "org postal code", author );
			            besonderheiten.OrgCity = CDAReaderHelper.GetAuthorNodeValue( "org city", author );
			            besonderheiten.OrgPhone = CDAReaderHelper.GetAuthorNodeValue( "org phone", author );
	                // The entry is added only after every field is set. An exception thrown by the
	                // translator or the helpers is not caught here, and it would stop the loop
	                // with the earlier entries already in the list.
	                pMutterpass.BesonderheitenList.Add(besonderheiten);
            }
            // Sorting runs once, after all entries are in, so the final order comes from the
            // comparison defined for Besonderheiten and not from the order of the observations in
            // the CDA.
            pMutterpass.BesonderheitenList.Sort();
        }

        /// <summary>
        /// Gets a list of all observation nodes from the besonderheiten / Sonstige Untersuchungen section.
        /// Those observations have a specific code (inside the code node) and the observation directly 
        /// contain the value node.
        /// </summary>
        private ArrayList GetBesUntersuchungsList(string pObservationCode, string pObservationCodeSystem, XmlDocument pCDA)
        {
            // The list is created before the try block, so both the normal return and the catch
            // return hand back the same collection, which holds every node added so far.
            ArrayList list = new ArrayList();
            // Any exception during the walk, such as a missing section, ends the search. The
            // caller then gets only the observations
            // gathered up to that point, which may be none.
            try
            {
                // The section code pair is fixed here and does not depend on the parameters. Only
                // the observation code filter changes between callers.
                XmlNode sectionNode = LocateSection("SPCPGV",
                                                        "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                        pCDA);

                // iterate through the observations
                foreach (XmlNode entryNode in sectionNode.ChildNodes)
                {
                    // XmlNode.Name is the qualified name, so this exact comparison matches only
                    // unprefixed entry elements. An element written with a namespace prefix is
                    // skipped.
                    if (entryNode.Name.Equals("entry"))
                    {
                        //get all observations
                        foreach (XmlNode node in entryNode.ChildNodes)
                        {
                            // Only observations that are direct children of an entry are examined.
                            // Observations nested deeper, for example inside an organizer, are not
                            // found by this walk.
                            if (node.Name.Equals("observation"))
                            {
                                // iterate the observation node
                                // add the observation node to the list if the code node is found
                                foreach (XmlNode obsNode in node.ChildNodes)
                                {
                                    // Both the code and the codeSystem attributes must match. A
                                    // code element lacking either attribute is skipped.
                                    if (obsNode.Name.Equals("code") && HasCode(obsNode, pObservationCode, pObservationCodeSystem))
                                    {
                                            // The observation node is added once for each of its
                                            // code children that match. An observation with two
                                            // matching code elements therefore appears twice, and
                                            // its caller would build two entries from it.
                                            list.Add(node);
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch
            {
                // The partial list is returned rather than null. Callers can therefore iterate the
                // result without a null check, even when the section is absent.
                return list;
            }
           
            return list;
        }

        /// <summary>
        /// searches the specific node for the code of its value cildnode.
        /// </summary>
        private string GetObsCodeValue(XmlNode observationNode)
        {
            // Every failure in the lookup, whether a missing value element or a missing code
            // attribute, ends in the same catch.
            try
            {
                // The value child holds the coded result. The code attribute is read from it, not
                // from the observation's own code element.
                XmlNode valueNode = LocateValue(observationNode);                
                return valueNode
                        .Attributes["code"].Value;
            }
            catch 
            {
                // Null here means no code was found. The caller cannot tell whether the value
                // element or the attribute was the part that was missing.
                return null;
            }
        }

        /// <summary>
        /// gets the details date of the specific observation
        /// </summary>
        private string GetObsDetDateValue(XmlNode observationNode)
        {
            // Any failure while locating effectiveTime or reading its value gives null instead of
            // an exception.
            try
            {
                // The observation's effectiveTime element is looked up by name, and GetValue then
                // reads the date string from it.
                XmlNode effDateTimeNode =
                    LocateNodeByName("effectiveTime", observationNode);
                return GetValue(effDateTimeNode);
            }
            catch
            {
                // A null here becomes the input for the date conversion in the caller.
                return null;
            }
        }

        /// <summary>
        /// gets the text of the specific observation
        /// </summary>
        private string GetObsTxtValue(XmlNode observationNode)
        {
            // Any failure while locating the text element gives null instead of an exception.
            try
            {
                XmlNode txtNode = LocateNodeByName("text", observationNode);
                // InnerText joins the text of every descendant node. Markup nested inside the text
                // element is therefore flattened into one string.
                return txtNode.InnerText;
            }
            catch
            {
                // A missing text element gives null rather than an empty string.
                return null;
            }
        }

        /// <summary>
        /// gets the numeric detail value of an entry relationship of the organizer
        /// </summary>
        private double? GetSec1ObsEntryDetValue(XmlNode pOrganiserNode,
                                    string pEntryRelationCode,
                                    string pEntryRelationCodeSystem,
                                    string pDetailContextCode,
                                    string pDetailContent)
        {
            // Every failure on the way, whether an absent entry relationship, an absent detail
            // node or text that does not parse, returns null, so callers see a missing value
            // rather than an error.
            try
            {
                // The entry relationship is chosen inside the given organizer by its code pair.
                // All the detail lookups below search only beneath that relationship node.
                XmlNode entryRelationNode = LocateEntryRelation(pEntryRelationCode,
                                                                    pEntryRelationCodeSystem,
                                                                    pOrganiserNode);
                // The context code decides how the detail is read. TITER goes through the titer
                // reader, and the value and immuyn cases both read the value of the child element
                // named by pDetailContent.
                switch(pDetailContextCode)
                {
                    case "TITER":
                        // Parsing with a fixed culture makes the decimal separator independent of
                        // the machine's locale, so text such as 1.5 always parses to the same
                        // number.
                        return Double.Parse(GetTiterValue(pDetailContent, entryRelationNode), 
                                                                    CDAConstants.FIXED_CULTURE);
                    // For this case pDetailContent names the element to find, and its value is
                    // parsed as a number.
                    case "value":
                        return Double.Parse(GetValue(LocateNodeByName(pDetailContent, 
                                                        entryRelationNode)), CDAConstants.FIXED_CULTURE);
                    // This case is read exactly like the value case: the element named by
                    // pDetailContent is found and its value is parsed as a number.
                    case "immuyn":
                        return Double.Parse(GetValue(LocateNodeByName(pDetailContent, 
                                                        entryRelationNode)), CDAConstants.FIXED_CULTURE);
                    default:
                        // An unknown context code returns null without looking at any node.
                        return null;
                }
                           
            }
            catch
            {
                // A parse failure, such as non-numeric text, also ends here as null.
                return null;
            }
        }

        #endregion


        #region "Read termin data from CDA"
        /// <summary>
        /// Fills the date-determination data from the organizer with code APTINF in the section
        /// with code BTHAPT. Each value is located by its observation code pair, and the two cycle
        /// values come from a nested organizer with code CYCLE. Most fields are set without any
        /// check, so a lookup that finds nothing can overwrite an earlier value with its empty
        /// result. The comment and embryo-transfer text are set only when their value node exists.
        /// </summary>
        private void ReadDataForTermin(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            // A short local name for the document's date-determination object. Several later lines
            // use the full property path on the document instead.
            Terminbestimmung terminData = pMutterpass.TerminbestimmungInstance;
            // TerminbestimmungCycleLength
            terminData.TerminZyklusDauer = (Int16?) GetSec1Org1Org2ObsRealValue("BTHAPT", 
                                                                        "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                        "APTINF",
                                                                        "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                        "CYCLE", 
                                                                        "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                        "CYCALT", 
                                                                        "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                        pCDA);
            // TerminbestimmungBleedingLength
            terminData.TerminZyklusBlutung = (Int16?) GetSec1Org1Org2ObsRealValue("BTHAPT", 
                                                                        "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                        "APTINF",
                                                                        "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                        "CYCLE", 
                                                                        "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                        "PERIOD", 
                                                                        "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                        pCDA);
            // TerminbestimmungLastPeriod
            terminData.TerminLetztePeriode = CDAReaderHelper.ToDateTime( 
                                                GetSec1Org1ObsStrgValue("BTHAPT", 
                                                                        "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                        "APTINF",
                                                                        "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                        "LSTPER", 
                                                                        "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                        pCDA));
            // TerminbestimmungConception
            terminData.TerminKonzeptionstermin = CDAReaderHelper.ToDateTime( 
                                                GetSec1Org1ObsStrgValue("BTHAPT", 
                                                                        "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                        "APTINF",
                                                                        "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                        "CONCAP", 
                                                                        "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                        pCDA));
            //TerminbestimmungMeasuredOn
            terminData.TerminFestgestelltAm = CDAReaderHelper.ToDateTime( 
                                                GetSec1Org1ObsStrgValue("BTHAPT", 
                                                                        "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                        "APTINF",
                                                                        "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                        "PRGPFD", 
                                                                        "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                        pCDA));
            // The numeric observation PRPFDD is handed to the object's own setter, which decides
            // how it affects the determined date. It runs after TerminFestgestelltAm has been
            // assigned from PRGPFD.
            pMutterpass.TerminbestimmungInstance.SetTerminFestgestelltFromCdaValue( 
                                                GetSec1Org1ObsRealValue("BTHAPT", 
                                                                        "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                        "APTINF",
                                                                        "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                        "PRPFDD", 
                                                                        "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                        pCDA));
            
            //TerminbestimmungCalculatedDelivery
            terminData.TerminBerechneterEntbindungstermin = CDAReaderHelper.ToDateTime( 
                                                GetSec1Org1ObsStrgValue("BTHAPT", 
                                                                        "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                        "APTINF",
                                                                        "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                        "CLCBTH", 
                                                                        "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                        pCDA));

            //TerminbestimmungCalculatedDeliveryCorrected
            terminData.TerminEntbindungsterminKorrigiert = CDAReaderHelper.ToDateTime( 
                                                GetSec1Org1ObsStrgValue("BTHAPT", 
                                                                        "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                        "APTINF",
                                                                        "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                        "CLBTHC", 
                                                                        "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                        pCDA));

            //TerminbestimmungMeasurementDate
            pMutterpass.TerminbestimmungInstance.Date = CDAReaderHelper.ToDateTime( 
                                                GetSec1Org1DetStrgValue("BTHAPT", 
                                                                        "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                        "APTINF",
                                                                        "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                        "effectiveTime", 
                                                                        "effectiveTime",
                                                                        pCDA));

            //PregnancyBeginEnd
            XmlNode PregnancyObservationList = LocateSec1Org1Obs( "BTHAPT",
                                                                        "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                        "APTINF",
                                                                        "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                        "MTNPTC", 
                                                                        "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                        pCDA);

            // Both protection-period bounds come from one observation, MTNPTC: the low value gives
            // the begin date and the high value gives the end date.
            pMutterpass.TerminbestimmungInstance.TerminBeginMutterschutz = 
                                                        CDAReaderHelper.ToDateTime(GetTimeOfEncounter("low", 
                                                                                              PregnancyObservationList ));
            // The end date reads the high bound from the same observation node that was used for
            // the begin date.
            pMutterpass.TerminbestimmungInstance.TerminEndeMutterschutz =
                                                        CDAReaderHelper.ToDateTime( GetTimeOfEncounter("high",
                                                                                               PregnancyObservationList ));
            //TerminbestimmungComment
            XmlNode annotationObsNode = LocateValue(LocateSec1Org1Obs(
                                                       "BTHAPT",
                                                       "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                       "APTINF",
                                                       "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                       "ANNOTA", 
                                                       "2.16.840.1.113883.3.37.1.9.11.9.1", 
                                                       pCDA));            
            // The check keeps any comment already set when no annotation value node is found. The
            // comment is the value element's full inner text.
            if (annotationObsNode != null)
                pMutterpass.TerminbestimmungInstance.TerminKommentar = annotationObsNode.InnerText;

           //TerminbestimmungEmbryoTransfer
               XmlNode embryoObsNode = LocateValue(LocateSec1Org1Obs( 
                                                        "BTHAPT", 
                                                        "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                        "APTINF",
                                                        "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                        "EMBTRA", 
                                                        "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                        pCDA));              
            // The embryo-transfer text is assigned only when the value node exists, and it is its
            // full inner text.
            if (embryoObsNode != null)
                pMutterpass.TerminbestimmungInstance.TerminEmbryonentransfer = embryoObsNode.InnerText;
       
            // read author data from the organizer of the section
		            XmlNode sectionNode = LocateSection("BTHAPT",
												            "2.16.840.1.113883.3.37.1.9.10.3.1",
												            pCDA);
		            // Author data is read only when both the section and its APTINF organizer are
		            // found. Otherwise every author and organisation field keeps its earlier
		            // value.
		            if( sectionNode != null )
		            {
			            // The author comes from the organizer as a whole, not from any single
			            // observation, so one author applies to all the date-determination values.
			            XmlNode organiserNode = LocateOrganizer("APTINF", 
							            "2.16.840.1.113883.3.37.1.9.13.1.1", 
							            sectionNode);
			            // When the organizer is missing, the whole author block is skipped rather
			            // than filled with empty values.
			            if(organiserNode != null)
			            {
							            // This is the first author child of the organizer, or null
							            // when it has none. The helper calls below all receive
							            // that same element.
							            XmlElement author = organiserNode["author"];
							            pMutterpass.TerminbestimmungInstance.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue( "author id root", author );
							            pMutterpass.TerminbestimmungInstance.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue( "author id ext", author );
							            pMutterpass.TerminbestimmungInstance.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue( "author title", author );
							            pMutterpass.TerminbestimmungInstance.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue( "author first name", author );
							            pMutterpass.TerminbestimmungInstance.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue( "author last name", author );
							            pMutterpass.TerminbestimmungInstance.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue( "author address", author );
							            pMutterpass.TerminbestimmungInstance.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue( "author postal code", author );
							            pMutterpass.TerminbestimmungInstance.AuthorCity = CDAReaderHelper.GetAuthorNodeValue( "author city", author );
							            pMutterpass.TerminbestimmungInstance.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue( "author phone", author );
							            pMutterpass.TerminbestimmungInstance.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue( "org id root", author );
							            pMutterpass.TerminbestimmungInstance.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue( "org id ext", author );
							            pMutterpass.TerminbestimmungInstance.OrgName = CDAReaderHelper.GetAuthorNodeValue( "org name", author );
							            pMutterpass.TerminbestimmungInstance.OrgAddress = CDAReaderHelper.GetAuthorNodeValue( "org address", author );
							            pMutterpass.TerminbestimmungInstance.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue( "org postal code", author );
							            pMutterpass.TerminbestimmungInstance.OrgCity = CDAReaderHelper.GetAuthorNodeValue( "org city", author );
							            pMutterpass.TerminbestimmungInstance.OrgPhone = CDAReaderHelper.GetAuthorNodeValue( "org phone", author );
			            }
		            }
        }
                
        /// <summary>
        /// Reads the same date-determination values for the older CDA layout. The cycle and date
        /// values and the PRPFDD setter come through the same section and organizer paths as in
        /// ReadDataForTermin, while the annotation is looked up directly in the section without the
        /// organizer. The protection-period dates, the embryo transfer, three author name fields
        /// and the measurement date are then read by element name from the children of pRootNode.
        /// Organisation and author address fields are never set by this method.
        /// </summary>
        private void ReadDataForTerminOldVersion(MutterpassDocument pMutterpass, XmlNode pRootNode, XmlDocument pCDA)
        {
            // A short local name for the document's date-determination object. Some later lines
            // use the full property path on the document instead.
            Terminbestimmung terminData = pMutterpass.TerminbestimmungInstance;
          
            // TerminbestimmungCycleLength
            terminData.TerminZyklusDauer = (Int16?) GetSec1Org1Org2ObsRealValue("BTHAPT", 
                                                                        "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                        "APTINF",
                                                                        "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                        "CYCLE", 
                                                                        "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                        "CYCALT", 
                                                                        "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                        pCDA);
            // TerminbestimmungBleedingLength
            terminData.TerminZyklusBlutung = (Int16?) GetSec1Org1Org2ObsRealValue("BTHAPT", 
                                                                        "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                        "APTINF",
                                                                        "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                        "CYCLE", 
                                                                        "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                        "PERIOD", 
                                                                        "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                        pCDA);
            // TerminbestimmungLastPeriod
            terminData.TerminLetztePeriode = CDAReaderHelper.ToDateTime( 
                                                GetSec1Org1ObsStrgValue("BTHAPT", 
                                                                        "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                        "APTINF",
                                                                        "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                        "LSTPER", 
                                                                        "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                        pCDA));
            // TerminbestimmungConception
            terminData.TerminKonzeptionstermin = CDAReaderHelper.ToDateTime( 
                                                GetSec1Org1ObsStrgValue("BTHAPT", 
                                                                        "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                        "APTINF",
                                                                        "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                        "CONCAP", 
                                                                        "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                        pCDA));
            //TerminbestimmungMeasuredOn
            terminData.TerminFestgestelltAm = CDAReaderHelper.ToDateTime( 
                                                GetSec1Org1ObsStrgValue("BTHAPT", 
                                                                        "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                        "APTINF",
                                                                        "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                        "PRGPFD", 
                                                                        "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                        pCDA));
            // The numeric observation PRPFDD is passed to the object's setter, after
            // TerminFestgestelltAm has been assigned.
            pMutterpass.TerminbestimmungInstance.SetTerminFestgestelltFromCdaValue( 
                                                GetSec1Org1ObsRealValue("BTHAPT", 
                                                                        "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                        "APTINF",
                                                                        "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                        "PRPFDD", 
                                                                        "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                        pCDA));
            
            //TerminbestimmungCalculatedDelivery
            terminData.TerminBerechneterEntbindungstermin = CDAReaderHelper.ToDateTime( 
                                                GetSec1Org1ObsStrgValue("BTHAPT", 
                                                                        "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                        "APTINF",
                                                                        "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                        "CLCBTH", 
                                                                        "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                        pCDA));

            //TerminbestimmungCalculatedDeliveryCorrected
            terminData.TerminEntbindungsterminKorrigiert = CDAReaderHelper.ToDateTime( 
                                                GetSec1Org1ObsStrgValue("BTHAPT", 
                                                                        "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                        "APTINF",
                                                                        "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                        "CLBTHC", 
                                                                        "2.16.840.1.113883.3.37.1.9.11.9.1",
                                                                        pCDA));

            //TerminbestimmungMeasurementDate
            pMutterpass.TerminbestimmungInstance.Date = CDAReaderHelper.ToDateTime( 
                                                GetSec1Org1DetStrgValue("BTHAPT", 
                                                                        "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                                        "APTINF",
                                                                        "2.16.840.1.113883.3.37.1.9.13.1.1",
                                                                        "effectiveTime", 
                                                                        "effectiveTime",
                                                                        pCDA));

            //TerminbestimmungComment
            XmlNode annotationObsNode = LocateValue(LocateSec1Obs(
                                                       "BTHAPT",
                                                       "2.16.840.1.113883.3.37.1.9.10.3.1",
                                                       "ANNOTA", 
                                                       "2.16.840.1.113883.3.37.1.9.11.9.1", 
                                                       pCDA));            
            // The check keeps any existing comment when no annotation value node is found in the
            // section.
            if (annotationObsNode != null)
            {
                pMutterpass.TerminbestimmungInstance.TerminKommentar = annotationObsNode.InnerText;
            }
   
            // read the remaining values from the old cda version
            if (pRootNode != null)
            {
                // Only the direct children of the root node are searched by name. Elements nested
                // further down are not seen by GetElement or GetDateTime.
                XmlNodeList cdaNodes = pRootNode.ChildNodes;

                // In this layout the protection-period dates come from named elements, not from a
                // low and high time range.
                pMutterpass.TerminbestimmungInstance.TerminBeginMutterschutz = GetDateTime(
                    "TerminBeginMutterschutz", cdaNodes);
                pMutterpass.TerminbestimmungInstance.TerminEndeMutterschutz = GetDateTime(
                    "TerminEndeMutterschutz", cdaNodes);

                // The cast turns the element result into a string. A null result stays null after
                // the cast.
                pMutterpass.TerminbestimmungInstance.TerminEmbryonentransfer = (string)GetElement(
                    "TerminEmbryonentransfer", cdaNodes);

                // Only the title, first name and last name of the author are filled from this
                // layout. The identifiers, address and phone fields keep whatever they held
                // before.
                pMutterpass.TerminbestimmungInstance.AuthorTitle = (string)GetElement("TerminArztTitel", cdaNodes);
                pMutterpass.TerminbestimmungInstance.AuthorFirstName = (string)GetElement("TerminArztVorname", cdaNodes);
                pMutterpass.TerminbestimmungInstance.AuthorLastName = (string)GetElement("TerminArzt", cdaNodes);
                // This assignment replaces the Date set earlier from effectiveTime whenever a root
                // node is supplied, so the named element takes precedence over the CDA value.
                pMutterpass.TerminbestimmungInstance.Date =
                    GetDateTime("TerminDatum", cdaNodes, false);                
            }
        }
        #endregion
    }
}
