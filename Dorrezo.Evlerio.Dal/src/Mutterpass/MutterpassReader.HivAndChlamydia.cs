/*
 * Reads several kinds of serology result out of a CDA XML document and appends them, one object
 * per result, to the matching lists on a MutterpassDocument. Each method follows the same path:
 * GetSerologieList selects the result nodes by a test code plus a shared code-system identifier,
 * and a new entity is built for each node. Each entity gets its protocol number, author and
 * organisation details from the node's author element, and the examination date. The HIV and older
 * triple-diagnostic readers also take a second XML tree, pRootNode, in which they find a matching
 * record by that protocol number to fill extra lab values. The protocol number must therefore be
 * read before that lookup.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
    public partial class MutterpassReader
	{
		#region Private methods

        /// <summary>
        /// fills HIV data from the XML file into the MutterpassDocument object
        /// </summary>
        /// <param name="pMutterpass">the MutterpassDocument to be filled</param>
        /// <param name="pCDA">the XML document to fill the MutterpassDocument from</param>
		private void ReadDataForHIV(MutterpassDocument pMutterpass, XmlNode pRootNode, XmlDocument pCDA)
		{
			// get core data
			List<SerologieHIV> serologieList = pMutterpass.SerologieHivList;
            // Declared once outside the loop, but a new instance is assigned on every pass, so
            // each list entry is its own object.
            SerologieHIV serologie;
			
            ArrayList nodes;
			XmlElement el;
			
            // Every reader in this partial class passes the same code-system identifier and
            // differs only in the test code, so adding a new test type mostly means a new code
            // here and a new target list.
            nodes = GetSerologieList("HIVACC", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			// parse results
			foreach(XmlNode node in nodes)
			{
				// A fresh object per node keeps values from one result from leaking into the next
				// when a later lookup is skipped.
				serologie = new SerologieHIV();
			
				// HIV results are stored as a boolean status, while the hepatitis and chlamydia
				// readers translate a coded value instead.
				serologie.HivStatus = GetSec1ObsBoolValue(node);
				// Set before the pRootNode lookup below, which matches records by this number.
				serologie.HivProtokollNr = GetProtokollNummer(node);
			
				// The cast throws InvalidCastException if the located node is not an element, and
				// a null result stays null and is passed to every author lookup that follows.
				el = (XmlElement)LocateNodeByName("author", node);
                // Each author and organisation field is fetched separately from the same element
                // by a key string, so a field missing in one result affects only that property.
                serologie.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", el);
                serologie.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", el);
				serologie.AuthorTitle =	CDAReaderHelper.GetAuthorNodeValue("author title", el);
				serologie.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", el);
				serologie.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", el);
				serologie.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", el);
				serologie.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", el);
				serologie.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", el);
				serologie.AuthorPhone =	CDAReaderHelper.GetAuthorNodeValue("author phone", el);
				serologie.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", el);
				serologie.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", el);
				serologie.OrgName =	CDAReaderHelper.GetAuthorNodeValue("org name", el);
				serologie.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", el);
				serologie.OrgPostalCode	= CDAReaderHelper.GetAuthorNodeValue("org postal code", el);
				serologie.OrgCity =	CDAReaderHelper.GetAuthorNodeValue("org city", el);
				serologie.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", el);

				// The date comes from the result node itself, not from the author element.
				serologie.Date = GetExaminationDate(node);

                // With no second tree, the screening and confirmation test values are left at
                // whatever the new object holds by default, and the entry is still added.
                if (pRootNode != null)
                {
                    // Matches the record under the "hivBeo" name whose test id equals the protocol
                    // number just read; if the numbers differ, testNode is null and the extra
                    // values are skipped.
                    XmlNode testNode = GetRecordByTestID("hivBeo", serologie.HivProtokollNr, pRootNode);

                    if (testNode != null)
                    {
                        // The cast to string throws if GetElementValue returns a non-string
                        // object, while a null result simply leaves the property null.
                        serologie.HivSuchtest = (string)GetElementValue("HivHiv2Eia", testNode);
                        serologie.HivBestimmungstest = (string)GetElementValue("HivHiv2Immunoblot", testNode);
                    }
                }

				// Entries are appended to the list the document already holds; nothing is cleared,
				// so calling a reader twice on the same document adds the results twice.
				serologieList.Add(serologie);
			}
		}

        /// <summary>
        /// fills HBs data from the XML file into the MutterpassDocument object
        /// </summary>
        /// <param name="pMutterpass">the MutterpassDocument to be filled</param>
        /// <param name="pCDA">the XML document to fill the MutterpassDocument from</param>
		private void ReadDataForHbs(MutterpassDocument pMutterpass, XmlDocument pCDA)
		{
			// get core data
			List<SerologieHepatitis> serologieList = pMutterpass.SerologieHepatitisList;
            SerologieHepatitis serologie;
			
            ArrayList nodes;
			XmlElement el;
			
            // Hepatitis results carry no second-tree lookup, so this method takes no root node.
            nodes = GetSerologieList("HPBTST", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			// parse results
			foreach(XmlNode node in nodes)
			{
				serologie = new SerologieHepatitis();
			
				// The raw observation code is passed through CodeTranslator before storing, unlike
				// the HIV status, which is read as a boolean.
				serologie.HepatitisAntigen = CodeTranslator.TranslateQuality(GetSec1ObsCodeValue(node));
				serologie.HepatitisProtokollNr = GetProtokollNummer(node);
			
				// Same author block as the HIV reader; a change to how author data is read has to
				// be repeated in each method of this file.
				el = (XmlElement)LocateNodeByName("author", node);
                serologie.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", el);
                serologie.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", el);
				serologie.AuthorTitle =	CDAReaderHelper.GetAuthorNodeValue("author title", el);
				serologie.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", el);
				serologie.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", el);
				serologie.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", el);
				serologie.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", el);
				serologie.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", el);
				serologie.AuthorPhone =	CDAReaderHelper.GetAuthorNodeValue("author phone", el);
				serologie.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", el);
				serologie.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", el);
				serologie.OrgName =	CDAReaderHelper.GetAuthorNodeValue("org name", el);
				serologie.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", el);
				serologie.OrgPostalCode	= CDAReaderHelper.GetAuthorNodeValue("org postal code", el);
				serologie.OrgCity =	CDAReaderHelper.GetAuthorNodeValue("org city", el);
				serologie.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", el);
				
                serologie.Date = GetExaminationDate(node);
				
				// Appended in the order GetSerologieList returned the nodes.
				serologieList.Add(serologie);
			}
		}

        /// <summary>
        /// fills LSR data from the XML file into the MutterpassDocument object
        /// </summary>
        /// <param name="pMutterpass">the MutterpassDocument to be filled</param>
        /// <param name="pCDA">the XML document to fill the MutterpassDocument from</param>
		private void ReadDataForLSR(MutterpassDocument pMutterpass, XmlDocument pCDA)
		{
			// get core data
			List<SerologieLues> serologieList = pMutterpass.SerologieLuesList;
            SerologieLues serologie;
			
            ArrayList nodes;
			XmlElement el;
			
            // Uses the same code system as the other readers and differs only in the test code.
            nodes = GetSerologieList("LSRTST", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			// parse results
			foreach(XmlNode node in nodes)
			{
				serologie = new SerologieLues();

				// Only the protocol number, author block and date are filled for these results; no
				// result value is read from the node.
				serologie.LuesProtokollNr = GetProtokollNummer(node);
			
				// A null author element is passed on to every field lookup below, the same as in
				// the other readers.
				el = (XmlElement)LocateNodeByName("author", node);
                serologie.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", el);
                serologie.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", el);
				serologie.AuthorTitle =	CDAReaderHelper.GetAuthorNodeValue("author title", el);
				serologie.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", el);
				serologie.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", el);
				serologie.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", el);
				serologie.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", el);
				serologie.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", el);
				serologie.AuthorPhone =	CDAReaderHelper.GetAuthorNodeValue("author phone", el);
				serologie.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", el);
				serologie.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", el);
				serologie.OrgName =	CDAReaderHelper.GetAuthorNodeValue("org name", el);
				serologie.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", el);
				serologie.OrgPostalCode	= CDAReaderHelper.GetAuthorNodeValue("org postal code", el);
				serologie.OrgCity =	CDAReaderHelper.GetAuthorNodeValue("org city", el);
				serologie.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", el);
				
                serologie.Date = GetExaminationDate(node);
				
				serologieList.Add(serologie);
			}
		}

        /// <summary>
        /// fills ChlamydiaTrachomatis data from the XML file into the MutterpassDocument object
        /// </summary>
        /// <param name="pMutterpass">the MutterpassDocument to be filled</param>
        /// <param name="pCDA">the XML document to fill the MutterpassDocument from</param>
		private void ReadDataForClamydiaTrachomatis(MutterpassDocument pMutterpass, XmlDocument pCDA)
		{
			// get core data
			List<SerologieChlamydia> serologieList = pMutterpass.SerologieChlamydiaList;
            SerologieChlamydia serologie;
			
            ArrayList nodes;
			XmlElement el;
			
            // The method name spells the organism differently from the entity and list names;
            // search for both spellings when tracing callers.
            nodes = GetSerologieList("CLATST", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			// parse results
			foreach(XmlNode node in nodes)
			{
				serologie = new SerologieChlamydia();

				// Translated in the same way as the hepatitis antigen, so both share one mapping
				// of observation codes.
				serologie.ChlamydiaErgebnis = CodeTranslator.TranslateQuality(GetSec1ObsCodeValue(node));
				// Reads the test method from a nested entry selected by its own code under the
				// same code-system identifier, using the "value" names given for the two last
				// arguments.
				serologie.ChlamydiaMethode = GetSec1ObsEntryDetStrgValue(node, "LABMTH", "2.16.840.1.113883.3.37.1.9.11.9.1", "value", "value");
				
                serologie.ChlamydiaProtokollNr = GetProtokollNummer(node);
			
				// From here on the node is handled exactly as in the other readers.
				el = (XmlElement)LocateNodeByName("author", node);
                serologie.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", el);
                serologie.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", el);
				serologie.AuthorTitle =	CDAReaderHelper.GetAuthorNodeValue("author title", el);
				serologie.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", el);
				serologie.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", el);
				serologie.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", el);
				serologie.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", el);
				serologie.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", el);
				serologie.AuthorPhone =	CDAReaderHelper.GetAuthorNodeValue("author phone", el);
				serologie.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", el);
				serologie.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", el);
				serologie.OrgName =	CDAReaderHelper.GetAuthorNodeValue("org name", el);
				serologie.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", el);
				serologie.OrgPostalCode	= CDAReaderHelper.GetAuthorNodeValue("org postal code", el);
				serologie.OrgCity =	CDAReaderHelper.GetAuthorNodeValue("org city", el);
				serologie.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", el);
				
                serologie.Date = GetExaminationDate(node);
				
				// Each node yields one entry, even when its result or method could not be read.
				serologieList.Add(serologie);
			}
		}

        /// <summary>
        /// fills data for ALT TriploeDiagnostik from the XML file into the MutterpassDocument object
        /// </summary>
        /// <param name="pMutterpass">the MutterpassDocument to be filled</param>
        /// <param name="pCDA">the XML document to fill the MutterpassDocument from</param>
		private void ReadDataForTripleDiagnostikOldVersion(MutterpassDocument pMutterpass, XmlNode pRootNode, XmlDocument pCDA)
		{
			// get core data
			List<SerologieErsttrimester> serologieList = pMutterpass.SerologieErsttrimesterList;
            SerologieErsttrimester serologie;
			ArrayList nodes;
			XmlElement el;
			
            // Matches "TRIDIA" results; the second-tree record below is looked up under a
            // different name, "TripleDiagnostik".
            nodes = GetSerologieList("TRIDIA", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

			// parse results
			foreach(XmlNode node in nodes)
			{
				serologie = new SerologieErsttrimester();
			
				// Must be set before the lookup below, which uses this number as the test id.
				serologie.ErsttrimesterProtokollNr = GetProtokollNummer(node);
			
				el = (XmlElement)LocateNodeByName("author", node);
                serologie.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", el);
                serologie.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", el);
				serologie.AuthorTitle =	CDAReaderHelper.GetAuthorNodeValue("author title", el);
				serologie.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", el);
				serologie.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", el);
				serologie.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", el);
				serologie.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", el);
				serologie.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", el);
				serologie.AuthorPhone =	CDAReaderHelper.GetAuthorNodeValue("author phone", el);
				serologie.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", el);
				serologie.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", el);
				serologie.OrgName =	CDAReaderHelper.GetAuthorNodeValue("org name", el);
				serologie.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", el);
				serologie.OrgPostalCode	= CDAReaderHelper.GetAuthorNodeValue("org postal code", el);
				serologie.OrgCity =	CDAReaderHelper.GetAuthorNodeValue("org city", el);
				serologie.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", el);				
                // Read for every node whether or not pRootNode is supplied.
                serologie.Date = GetExaminationDate(node);

                // As in the HIV reader, a missing second tree leaves the three lab values unset
                // but still adds the entry.
                if (pRootNode != null)
                {
                    // Finds the record whose test id equals this result's protocol number; results
                    // with no matching record keep default lab values.
                    XmlNode testNode = GetRecordByTestID("TripleDiagnostik", serologie.ErsttrimesterProtokollNr, pRootNode);

                    if (testNode != null)
                    {
                        // The three values are read by element name through GetDoubleValue and
                        // stored as they come, without further conversion here.
                        serologie.ErsttrimesterAfpMoM = GetDoubleValue("TripleDiagnostikAfpMedian", testNode);
                        serologie.ErsttrimesterBetaHcgAbs = GetDoubleValue("TripleDiagnostikSsHcg", testNode);
                        serologie.ErsttrimesterPappaAbs = GetDoubleValue("TripleDiagnostikPappAWert", testNode);
                    }
                }

              	// Added once per TRIDIA node, after the optional lookup, so the entry is complete
              	// when it reaches the list.
              	serologieList.Add(serologie);
			}
		}
		#endregion
	}
}
