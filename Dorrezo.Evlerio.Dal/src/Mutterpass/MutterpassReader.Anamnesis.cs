/*
 * Copies the anamnesis parts of a maternity record from an XML document into a MutterpassDocument:
 * general risk findings, social anamnesis, counselling, and previous pregnancies with their
 * children. Each reader fills one part of the document (AnamneseAllgemeinInstance,
 * AnamneseSozialInstance, AnamneseBeratungInstance or VorausgegangeneSchwangerschaftList) by
 * calling locator helpers from the partial class with pairs of a code and a code-system OID, at
 * section, organizer and observation level. The newer readers query the XmlDocument by these
 * codes. The two OldVersion readers also read child elements of a given XmlNode by element name
 * through GetBool, GetElement and GetDateTime. Any field a reader does not assign keeps its
 * previous value on the document.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

using Dorrezo.Evlerio.Dal.MutterKindPaket;
using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Beo;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
	public partial class MutterpassReader
	{
		/// <summary>
		/// Every general risk item is read from section RSKFND and organizer ANRCAT, with one
		/// observation code per item (RCN-AR-00001 and up) in code system
		/// 2.16.840.1.113883.3.37.1.9.11.36.1. Items that also carry free text are read twice: once
		/// as a boolean and once as a detail string. Both reads use the same observation code, so
		/// when an item's code changes, both lines must change together.
		/// </summary>
		private void ReadDataForAnamnese(MutterpassDocument pMutterpass, XmlDocument pCDA)
		{
			// Anamnese allgemein
            pMutterpass.AnamneseAllgemeinInstance.AnamneseFamiliaereBelastung = GetSec1Org1ObsBoolValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT",                 "2.16.840.1.113883.3.37.1.9.13.1.1", "RCN-AR-00001", "2.16.840.1.113883.3.37.1.9.11.36.1", pCDA);
            // Uses the same RCN-AR-00001 observation as the boolean above. The extra "text"
            // argument tells GetSec1Org1ObsDetStrgValue which detail of that observation to return
            // as the string.
            pMutterpass.AnamneseAllgemeinInstance.AnamneseAndereFamiliaereBelastung  = GetSec1Org1ObsDetStrgValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT",                 "2.16.840.1.113883.3.37.1.9.13.1.1", "RCN-AR-00001", "2.16.840.1.113883.3.37.1.9.11.36.1", "text", pCDA);
            // Earlier own illnesses follow the same pattern: a flag plus its free-text kind, both
            // read from observation RCN-AR-00002.
            pMutterpass.AnamneseAllgemeinInstance.AnamneseFruehereEigeneErkrankung    = GetSec1Org1ObsBoolValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT",                 "2.16.840.1.113883.3.37.1.9.13.1.1", "RCN-AR-00002", "2.16.840.1.113883.3.37.1.9.11.36.1", pCDA);
            pMutterpass.AnamneseAllgemeinInstance.AnamneseFruehereEigeneErkrankungArt = GetSec1Org1ObsDetStrgValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT",                 "2.16.840.1.113883.3.37.1.9.13.1.1", "RCN-AR-00002", "2.16.840.1.113883.3.37.1.9.11.36.1", "text", pCDA);

            // These items are plain flags with no text companion. Only the observation code
            // differs from line to line.
            pMutterpass.AnamneseAllgemeinInstance.AnamneseBlutungThromboseNeigung     = GetSec1Org1ObsBoolValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT",                 "2.16.840.1.113883.3.37.1.9.13.1.1", "RCN-AR-00003", "2.16.840.1.113883.3.37.1.9.11.36.1", pCDA);
            pMutterpass.AnamneseAllgemeinInstance.AnamneseAllergien                   = GetSec1Org1ObsBoolValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT",                 "2.16.840.1.113883.3.37.1.9.13.1.1", "RCN-AR-00004", "2.16.840.1.113883.3.37.1.9.11.36.1", pCDA);
            pMutterpass.AnamneseAllgemeinInstance.AnamneseAllergienArt                = GetSec1Org1ObsDetStrgValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT",                 "2.16.840.1.113883.3.37.1.9.13.1.1", "RCN-AR-00004", "2.16.840.1.113883.3.37.1.9.11.36.1", "text", pCDA);
            pMutterpass.AnamneseAllgemeinInstance.AnamneseFruehereBluttransfusion     = GetSec1Org1ObsBoolValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT",                 "2.16.840.1.113883.3.37.1.9.13.1.1", "RCN-AR-00005", "2.16.840.1.113883.3.37.1.9.11.36.1", pCDA);
            pMutterpass.AnamneseAllgemeinInstance.AnamneseBesonderePsychischeBelastung= GetSec1Org1ObsBoolValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT",                 "2.16.840.1.113883.3.37.1.9.13.1.1", "RCN-AR-00006", "2.16.840.1.113883.3.37.1.9.11.36.1", pCDA);
            pMutterpass.AnamneseAllgemeinInstance.AnamneseBesondereSozialeBelastung   = GetSec1Org1ObsBoolValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT",                 "2.16.840.1.113883.3.37.1.9.13.1.1", "RCN-AR-00007", "2.16.840.1.113883.3.37.1.9.11.36.1", pCDA);

            // From here the observation codes run on from RCN-AR-00008 through RCN-AR-00012. They
            // then jump to RCN-AR-00015, because the two age flags below are not read from RCN-AR
            // codes.
            pMutterpass.AnamneseAllgemeinInstance.AnamneseRhesusInkompatibilitaet     = GetSec1Org1ObsBoolValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT",                 "2.16.840.1.113883.3.37.1.9.13.1.1", "RCN-AR-00008", "2.16.840.1.113883.3.37.1.9.11.36.1", pCDA);
            pMutterpass.AnamneseAllgemeinInstance.AnamneseDiabetesMellitus             = GetSec1Org1ObsBoolValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT",                 "2.16.840.1.113883.3.37.1.9.13.1.1", "RCN-AR-00009", "2.16.840.1.113883.3.37.1.9.11.36.1", pCDA);
            pMutterpass.AnamneseAllgemeinInstance.AnamneseAdipositas                   = GetSec1Org1ObsBoolValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT",                 "2.16.840.1.113883.3.37.1.9.13.1.1", "RCN-AR-00010", "2.16.840.1.113883.3.37.1.9.11.36.1", pCDA);
            pMutterpass.AnamneseAllgemeinInstance.AnamneseKleinwuchs                   = GetSec1Org1ObsBoolValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT",                 "2.16.840.1.113883.3.37.1.9.13.1.1", "RCN-AR-00011", "2.16.840.1.113883.3.37.1.9.11.36.1", pCDA);
            pMutterpass.AnamneseAllgemeinInstance.AnamneseSkelettanomalie              = GetSec1Org1ObsBoolValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT",                 "2.16.840.1.113883.3.37.1.9.13.1.1", "RCN-AR-00012", "2.16.840.1.113883.3.37.1.9.11.36.1", pCDA);
            // Both age flags come from the single PREAGE observation. It is read as a code value
            // and then judged by IsYoungerThan18 and IsOlderThan35, so these two lines must keep
            // identical locator arguments.
            pMutterpass.AnamneseAllgemeinInstance.AnamneseSchwangerUnter18Jahre        = IsYoungerThan18(GetSec1Org1ObsCodeValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT", "2.16.840.1.113883.3.37.1.9.13.1.1", "PREAGE", "2.16.840.1.113883.3.37.1.9.11.36.1", pCDA));
            pMutterpass.AnamneseAllgemeinInstance.AnamneseSchwangerUeber35Jahre        = IsOlderThan35(GetSec1Org1ObsCodeValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT", "2.16.840.1.113883.3.37.1.9.13.1.1", "PREAGE", "2.16.840.1.113883.3.37.1.9.11.36.1", pCDA));
            // Back to plain RCN-AR flags, continuing at RCN-AR-00015 and RCN-AR-00016.
            pMutterpass.AnamneseAllgemeinInstance.AnamneseVielgebaehrend               = GetSec1Org1ObsBoolValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT",                 "2.16.840.1.113883.3.37.1.9.13.1.1", "RCN-AR-00015", "2.16.840.1.113883.3.37.1.9.11.36.1", pCDA);
            pMutterpass.AnamneseAllgemeinInstance.AnamneseSterilitaetsbehandlung       = GetSec1Org1ObsBoolValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT",                 "2.16.840.1.113883.3.37.1.9.13.1.1", "RCN-AR-00016", "2.16.840.1.113883.3.37.1.9.11.36.1", pCDA);

            // Previous-birth history flags, RCN-AR-00017 through RCN-AR-00020, all without text.
            pMutterpass.AnamneseAllgemeinInstance.AnamneseFruehgeburt                  = GetSec1Org1ObsBoolValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT",                 "2.16.840.1.113883.3.37.1.9.13.1.1", "RCN-AR-00017", "2.16.840.1.113883.3.37.1.9.11.36.1", pCDA);
            pMutterpass.AnamneseAllgemeinInstance.AnamneseMangelgeburt                 = GetSec1Org1ObsBoolValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT",                 "2.16.840.1.113883.3.37.1.9.13.1.1", "RCN-AR-00018", "2.16.840.1.113883.3.37.1.9.11.36.1", pCDA);
            pMutterpass.AnamneseAllgemeinInstance.AnamneseZustandUeber2AbortenAbbrueche = GetSec1Org1ObsBoolValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT",                 "2.16.840.1.113883.3.37.1.9.13.1.1", "RCN-AR-00019", "2.16.840.1.113883.3.37.1.9.11.36.1", pCDA);
            pMutterpass.AnamneseAllgemeinInstance.AnamneseTotesGeschaedigtesKind       = GetSec1Org1ObsBoolValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT",                 "2.16.840.1.113883.3.37.1.9.13.1.1", "RCN-AR-00020", "2.16.840.1.113883.3.37.1.9.11.36.1", pCDA);

            // Delivery and post-partum complications each pair a flag with a free-text detail read
            // from the same observation code: RCN-AR-00021 and RCN-AR-00022 respectively.
            pMutterpass.AnamneseAllgemeinInstance.AnamneseKomplikationEntbindung       = GetSec1Org1ObsBoolValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT",                 "2.16.840.1.113883.3.37.1.9.13.1.1", "RCN-AR-00021", "2.16.840.1.113883.3.37.1.9.11.36.1", pCDA);
            pMutterpass.AnamneseAllgemeinInstance.AnamneseKomplikationEntbindungText   = GetSec1Org1ObsDetStrgValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT",                 "2.16.840.1.113883.3.37.1.9.13.1.1", "RCN-AR-00021", "2.16.840.1.113883.3.37.1.9.11.36.1", "text", pCDA);
            pMutterpass.AnamneseAllgemeinInstance.AnamneseKomplikationenPostPartum     = GetSec1Org1ObsBoolValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT",                 "2.16.840.1.113883.3.37.1.9.13.1.1", "RCN-AR-00022", "2.16.840.1.113883.3.37.1.9.11.36.1", pCDA);
            pMutterpass.AnamneseAllgemeinInstance.AnamneseKomplikationenPostPartumText = GetSec1Org1ObsDetStrgValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT",                 "2.16.840.1.113883.3.37.1.9.13.1.1", "RCN-AR-00022", "2.16.840.1.113883.3.37.1.9.11.36.1", "text", pCDA);
            // Caesarean and uterine-surgery status. Only the uterine-surgery item (RCN-AR-00024)
            // has a text companion.
            pMutterpass.AnamneseAllgemeinInstance.AnamneseZustandNachSectio            = GetSec1Org1ObsBoolValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT",                 "2.16.840.1.113883.3.37.1.9.13.1.1", "RCN-AR-00023", "2.16.840.1.113883.3.37.1.9.11.36.1", pCDA);
            pMutterpass.AnamneseAllgemeinInstance.AnamneseZustandNachUterusoperation   = GetSec1Org1ObsBoolValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT",                 "2.16.840.1.113883.3.37.1.9.13.1.1", "RCN-AR-00024", "2.16.840.1.113883.3.37.1.9.11.36.1", pCDA);
            pMutterpass.AnamneseAllgemeinInstance.AnamneseZustandNachUterusoperationText= GetSec1Org1ObsDetStrgValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT",                 "2.16.840.1.113883.3.37.1.9.13.1.1", "RCN-AR-00024", "2.16.840.1.113883.3.37.1.9.11.36.1", "text", pCDA);

            // Other particularities (RCN-AR-00026) again pair a flag with a free-text kind.
            pMutterpass.AnamneseAllgemeinInstance.AnamneseRascheSchwangerschaftsfolge  = GetSec1Org1ObsBoolValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT",                 "2.16.840.1.113883.3.37.1.9.13.1.1", "RCN-AR-00025", "2.16.840.1.113883.3.37.1.9.11.36.1", pCDA);
            pMutterpass.AnamneseAllgemeinInstance.AnamneseAndereBesonderheiten         = GetSec1Org1ObsBoolValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT",                 "2.16.840.1.113883.3.37.1.9.13.1.1", "RCN-AR-00026", "2.16.840.1.113883.3.37.1.9.11.36.1", pCDA);
            pMutterpass.AnamneseAllgemeinInstance.AnamneseAndereBesonderheitenArt      = GetSec1Org1ObsDetStrgValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT",                 "2.16.840.1.113883.3.37.1.9.13.1.1", "RCN-AR-00026", "2.16.840.1.113883.3.37.1.9.11.36.1", "text", pCDA);

            // The overall risk flag is read under observation RSKAYN in a different code system
            // (2.16.840.1.113883.3.37.1.9.11.9.1) than the RCN-AR items. This line cannot be
            // copied from the lines above without changing that OID.
            pMutterpass.AnamneseAllgemeinInstance.AnamneseSchwangerschaftsrisikoInsgesamt     = GetSec1Org1ObsBoolValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "ANRCAT",                 "2.16.840.1.113883.3.37.1.9.13.1.1", "RSKAYN", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            // The remark is first looked up under observation SPCTXT in section RSKFND. Only when
            // that lookup yields null is the CONSUL observation tried next. That second lookup
            // passes the section OID 2.16.840.1.113883.3.37.1.9.10.3.1 as its observation
            // code-system argument.
            XmlNode markednode = LocateValue(LocateSec1Obs("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "SPCTXT", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA));
            if (markednode == null)
                markednode = LocateValue(LocateSec1Obs("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "CONSUL", "2.16.840.1.113883.3.37.1.9.10.3.1", pCDA)); // Vormerkung in Beratung, altes CDA
            // When neither lookup finds a node, BesonderheitenABKommentar is not assigned at all,
            // so any earlier value on the document stays in place.
            if (markednode != null)
                pMutterpass.BesonderheitenABKommentar = markednode.InnerText;
		}

        /// <summary>
        /// Older social-anamnesis format: values are read from the direct children of pRootNode by
        /// element name. When pRootNode is null the method returns without touching
        /// AnamneseSozialInstance. Unlike ReadDataForSocialAnamnesis, it never sets the IUD text or
        /// the hormonal and copper coil flags.
        /// </summary>
        private void ReadDataForSocialAnamnesisOldVersion(MutterpassDocument pMutterpass, XmlNode pRootNode)
        {
            if (pRootNode != null)
            {
                XmlNodeList sozialanamneseNodes = pRootNode.ChildNodes;
                pMutterpass.AnamneseSozialInstance.SozialanamneseRauchen = GetBool("Sozialanamneserauchen", sozialanamneseNodes);

                // GetElement returns an object, which is cast to string here. A non-string value
                // would throw InvalidCastException at this cast.
                string rauchenMenge = (string)GetElement("SozialanamneseRauchenMenge", sozialanamneseNodes);
                if (!string.IsNullOrEmpty(rauchenMenge))
                {
                    // Only the exact text ">10" is rewritten, to "10+", so stored labels match
                    // those of the newer reader. Any other text, as well as null or empty, is
                    // stored unchanged.
                    if (">10".Equals(rauchenMenge))
                        rauchenMenge = "10+";
                }
                pMutterpass.AnamneseSozialInstance.SozialanamneseRauchenMenge = rauchenMenge;

                pMutterpass.AnamneseSozialInstance.SozialanamneseAlkohol = GetBool("SozialanamneseAlkohol", sozialanamneseNodes);
                pMutterpass.AnamneseSozialInstance.SozialanamneseSonstigeDrogen = GetBool("SozialanamneseSonstigeDrogen", sozialanamneseNodes);
                pMutterpass.AnamneseSozialInstance.SozialanamneseSonstigeDrogenText = (string)GetElement("SozialanamneseSonstigeDrogenText", sozialanamneseNodes);
                pMutterpass.AnamneseSozialInstance.SozialanamneseKontrazeption = GetBool("SozialanamneseKontrazeption", sozialanamneseNodes);
                pMutterpass.AnamneseSozialInstance.SozialanamneseKontrazeptionPilleDauer = GetBool("SozialanamneseKontrazeptionPilleDauer", sozialanamneseNodes);
                // The last pill intake and the IUD end date (below) are both parsed by GetDateTime
                // with false as the third argument.
                pMutterpass.AnamneseSozialInstance.SozialanamneseKontrazeptionLetzteEinnahme = GetDateTime("SozialanamneseKontrazeptionLetzteEinnahme", sozialanamneseNodes, false);
                pMutterpass.AnamneseSozialInstance.SozialanamneseIntrauterinPessar = GetBool("SozialanamneseIntrauterinPessarIud", sozialanamneseNodes);
                pMutterpass.AnamneseSozialInstance.SozialanamneseIntrauterinPessarBis = GetDateTime("SozialanamneseIntrauterinPessarBis", sozialanamneseNodes, false);
            }
        }

        /// <summary>
        /// Smoking, alcohol and other drugs are detected by presence alone:
        /// FindSec1Org1ObsValueCode searches section RSKSOA for a DX observation, in code system
        /// 2.16.840.1.113883.5.4, whose value code equals the first argument. A non-null node sets
        /// the flag to true.
        /// </summary>
        private void ReadDataForSocialAnamnesis(MutterpassDocument pMutterpass, XmlDocument pCDA)
        {
            XmlNode node = FindSec1Org1ObsValueCode("F17.1", "RSKSOA", "2.16.840.1.113883.3.37.1.9.10.3.1", "DX", "2.16.840.1.113883.5.4", pCDA);
            pMutterpass.AnamneseSozialInstance.SozialanamneseRauchen = node != null;

            // Starting from String.Empty means a non-smoker gets an empty amount rather than null.
            // The amount is also empty when CIGCON is missing.
            string strMenge = String.Empty;
            if (node != null)
            {
                // die genaue Anzahl der gerauchten Zigaretten holen
                strMenge = GetSec1ObsStrgValue("RSKSOA", "2.16.840.1.113883.3.37.1.9.10.3.1", "CIGCON", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA); // Anzahl
                if (!string.IsNullOrEmpty(strMenge))
                {
                    // ">10" maps to "10+", the same label the old-format reader produces.
                    if (">10".Equals(strMenge))
                        strMenge = "10+";
                    else
                    {
                        // Numeric counts are mapped to range labels: "9" becomes "1-9", "10"
                        // becomes "10+", "20" becomes "20+" and "40" becomes "40+". Any other
                        // value falls through unchanged, so "5" is stored as "5".
                        switch (strMenge)
                        {
                            case "9":
                                strMenge = "1-9";
                                break;
                            case "10":
                                strMenge = "10+";
                                break;
                            case "20":
                                strMenge = "20+";
                                break;
                            case "40":
                                strMenge = "40+";
                                break;
                        }
                    }
                }
            }
            pMutterpass.AnamneseSozialInstance.SozialanamneseRauchenMenge = strMenge;

            // Alcohol is only a flag: no text or amount is read for F10.1.
            pMutterpass.AnamneseSozialInstance.SozialanamneseAlkohol = FindSec1Org1ObsValueCode("F10.1", "RSKSOA", "2.16.840.1.113883.3.37.1.9.10.3.1", "DX", "2.16.840.1.113883.5.4", pCDA) != null;
            node = FindSec1Org1ObsValueCode("F19.1", "RSKSOA", "2.16.840.1.113883.3.37.1.9.10.3.1", "DX", "2.16.840.1.113883.5.4", pCDA);
            pMutterpass.AnamneseSozialInstance.SozialanamneseSonstigeDrogen = (node != null);
            // The drug text comes from the "text" child of the matched observation node. If that
            // child is missing, the text becomes an empty string. If no F19.1 node exists,
            // SozialanamneseSonstigeDrogenText is not assigned and keeps its earlier value.
            if (node != null)
            {
                XmlNode nodeValue = node["text"];
                pMutterpass.AnamneseSozialInstance.SozialanamneseSonstigeDrogenText = nodeValue != null ? nodeValue.InnerText : String.Empty;
            }
            // Kontrazeption
            pMutterpass.AnamneseSozialInstance.SozialanamneseKontrazeption = GetSec1ObsBoolValue("RSKSOA", "2.16.840.1.113883.3.37.1.9.10.3.1", "FRCNTR", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
            // Pill duration is a flag under CNTRPI. The last intake date below is read as a string
            // from INTPI and converted by CDAReaderHelper.ToDateTime.
            pMutterpass.AnamneseSozialInstance.SozialanamneseKontrazeptionPilleDauer = GetSec1ObsBoolValue("RSKSOA", "2.16.840.1.113883.3.37.1.9.10.3.1", "CNTRPI", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
            pMutterpass.AnamneseSozialInstance.SozialanamneseKontrazeptionLetzteEinnahme = CDAReaderHelper.ToDateTime(GetSec1ObsStrgValue("RSKSOA", "2.16.840.1.113883.3.37.1.9.10.3.1", "INTPI", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA));
            // The IUD is detected by an INTRPS observation inside the RSKSOA section. It is
            // located directly with LocateEntryObservationWithinSection rather than through a Sec1
            // helper, because the node itself is needed for its time range.
            node = LocateEntryObservationWithinSection("INTRPS", "2.16.840.1.113883.3.37.1.9.11.9.1", LocateSection("RSKSOA", "2.16.840.1.113883.3.37.1.9.10.3.1", pCDA));
            pMutterpass.AnamneseSozialInstance.SozialanamneseIntrauterinPessar = (node != null);
            if (node != null)
            {
                // The "until" date is taken from the "high" bound via GetTimeOfEncounter on the
                // IUD node. Without an INTRPS node, SozialanamneseIntrauterinPessarBis is not
                // assigned.
                pMutterpass.AnamneseSozialInstance.SozialanamneseIntrauterinPessarBis = CDAReaderHelper.ToDateTime(GetTimeOfEncounter("high", node));
            }
            // The IUD text is read from the REMARK observation whether or not an INTRPS node was
            // found. It uses GetSec1ObsStringValue, a different helper from the
            // GetSec1ObsStrgValue used above.
            pMutterpass.AnamneseSozialInstance.SozialanamneseIntrauterinPessarText = GetSec1ObsStringValue("RSKSOA", "2.16.840.1.113883.3.37.1.9.10.3.1", "REMARK", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);

            // Hormonspirale
            pMutterpass.AnamneseSozialInstance.SozialanamneseHormonspirale = GetSec1ObsBoolValue("RSKSOA", "2.16.840.1.113883.3.37.1.9.10.3.1", "HOCOIL", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
            // Kupferspirale
            pMutterpass.AnamneseSozialInstance.SozialanamneseKupferspirale = GetSec1ObsBoolValue("RSKSOA", "2.16.840.1.113883.3.37.1.9.10.3.1", "COCOIL", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
        }

		/// <summary>
		/// All counselling flags come from section CONSUL, one observation code each, in code
		/// system 2.16.840.1.113883.3.37.1.9.11.9.1. Both the last cancer screening date and its
		/// result come from observation CANFND: the date through the detail-date helper, and the
		/// result as a code translated by CodeTranslator.TranslateCancerClasses.
		/// </summary>
		private void ReadDataForBeratung(MutterpassDocument pMutterpass, XmlDocument pCDA)
		{
            pMutterpass.AnamneseBeratungInstance.BeratungErnaehrungsberatung = GetSec1ObsBoolValue("CONSUL", "2.16.840.1.113883.3.37.1.9.10.3.1", "CONFOD", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
            pMutterpass.AnamneseBeratungInstance.BeratungTaetikeitBerufSportReisen = GetSec1ObsBoolValue("CONSUL", "2.16.840.1.113883.3.37.1.9.10.3.1", "CONJOB", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
            pMutterpass.AnamneseBeratungInstance.BeratungRisikoberatung = GetSec1ObsBoolValue("CONSUL", "2.16.840.1.113883.3.37.1.9.10.3.1", "CONRSK", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
            pMutterpass.AnamneseBeratungInstance.BeratungGeburtsvorbereitungGymnastik = GetSec1ObsBoolValue("CONSUL", "2.16.840.1.113883.3.37.1.9.10.3.1", "PRPGYM", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
            pMutterpass.AnamneseBeratungInstance.BeratungKrebsfrueherkennungsuntersuchung = GetSec1ObsBoolValue("CONSUL", "2.16.840.1.113883.3.37.1.9.10.3.1", "ELYCAN", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
            pMutterpass.AnamneseBeratungInstance.BeratungLetzteKrebsfrueherkennung = CDAReaderHelper.ToDateTime(GetSec1ObsDetDateValue("CONSUL", "2.16.840.1.113883.3.37.1.9.10.3.1", "CANFND", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA));
            pMutterpass.AnamneseBeratungInstance.BeratungResultatLetzteKrebsfrueherkennung = CodeTranslator.TranslateCancerClasses(GetSec1ObsCodeValue("CONSUL", "2.16.840.1.113883.3.37.1.9.10.3.1", "CANFND", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA));
            pMutterpass.AnamneseBeratungInstance.BeratungAufklaerungGrenzenUltraschall = GetSec1ObsBoolValue("CONSUL", "2.16.840.1.113883.3.37.1.9.10.3.1", "RSKUS", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
            // Only this reader sets the HIV counselling flag. ReadDataForBeratungOldVersion leaves
            // it unassigned.
            pMutterpass.AnamneseBeratungInstance.BeratungHivTest = GetSec1ObsBoolValue("CONSUL", "2.16.840.1.113883.3.37.1.9.10.3.1", "CONHIV", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
		}

        /// <summary>
        /// The first seven reads match ReadDataForBeratung and come from pCDA. Only the
        /// ultrasound-limits flag comes from the old child element under pRootNode. If pRootNode is
        /// null, that flag stays unassigned, and the HIV flag is never read here.
        /// </summary>
        private void ReadDataForBeratungOldVersion(MutterpassDocument pMutterpass, XmlNode pRootNode, XmlDocument pCDA)
		{
            pMutterpass.AnamneseBeratungInstance.BeratungErnaehrungsberatung = GetSec1ObsBoolValue("CONSUL", "2.16.840.1.113883.3.37.1.9.10.3.1", "CONFOD", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
            pMutterpass.AnamneseBeratungInstance.BeratungTaetikeitBerufSportReisen = GetSec1ObsBoolValue("CONSUL", "2.16.840.1.113883.3.37.1.9.10.3.1", "CONJOB", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
            pMutterpass.AnamneseBeratungInstance.BeratungRisikoberatung = GetSec1ObsBoolValue("CONSUL", "2.16.840.1.113883.3.37.1.9.10.3.1", "CONRSK", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
            pMutterpass.AnamneseBeratungInstance.BeratungGeburtsvorbereitungGymnastik = GetSec1ObsBoolValue("CONSUL", "2.16.840.1.113883.3.37.1.9.10.3.1", "PRPGYM", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
            pMutterpass.AnamneseBeratungInstance.BeratungKrebsfrueherkennungsuntersuchung = GetSec1ObsBoolValue("CONSUL", "2.16.840.1.113883.3.37.1.9.10.3.1", "ELYCAN", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
            pMutterpass.AnamneseBeratungInstance.BeratungLetzteKrebsfrueherkennung = CDAReaderHelper.ToDateTime(GetSec1ObsDetDateValue("CONSUL", "2.16.840.1.113883.3.37.1.9.10.3.1", "CANFND", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA));
            pMutterpass.AnamneseBeratungInstance.BeratungResultatLetzteKrebsfrueherkennung = CodeTranslator.TranslateCancerClasses(GetSec1ObsCodeValue("CONSUL", "2.16.840.1.113883.3.37.1.9.10.3.1", "CANFND", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA));
            if (pRootNode != null)
            {
                XmlNodeList beratungNodeListe = pRootNode.ChildNodes;
                pMutterpass.AnamneseBeratungInstance.BeratungAufklaerungGrenzenUltraschall = GetBool("BeratungAufklaerungGrenzenUltraschall", beratungNodeListe);
            }
		}

        /// <summary>
        /// Returns every FORPRO organizer in section FORPRG, one per previous pregnancy. The result
        /// is a non-generic ArrayList, so the caller's foreach casts each element to XmlNode, and a
        /// non-XmlNode element would throw InvalidCastException.
        /// </summary>
        private ArrayList GetVorausgegangeneSchwangerschaftList(XmlDocument pCDA)
		{
			return GetAllOrganizersFromSection("FORPRG",
				                               "2.16.840.1.113883.3.37.1.9.10.3.1", 
				                               "FORPRO",
                                               "2.16.840.1.113883.3.37.1.9.13.1.1", 
                                               pCDA);
		}

		/// <summary>
		/// Builds one VorausgegangeneSchwangerschaft per FORPRO organizer and appends it to the
		/// document's existing list without clearing it, so a second call adds duplicate entries.
		/// Children come from nested FORCHD organizers.
		/// </summary>
		private void ReadDataForVorausgegangeneSchwangerschaften(MutterpassDocument pMutterpass, XmlDocument pCDA)
		{
			List<VorausgegangeneSchwangerschaft> schanamneseinstanzList = pMutterpass.VorausgegangeneSchwangerschaftList;

			VorausgegangeneSchwangerschaft vorausgegangeneSchwangerschaft;
			VorausgegangeneSchwangerschaftKind vorausgegangeneSchwangerschaftKind;
			XmlNode swVerlaufsDetailNode;

			foreach (XmlNode swNode in GetVorausgegangeneSchwangerschaftList(pCDA))
			{
				vorausgegangeneSchwangerschaft = new VorausgegangeneSchwangerschaft();

				swVerlaufsDetailNode = LocateCompOrganizer("FORPRO",
															"2.16.840.1.113883.3.37.1.9.13.1.1",
															swNode);

                // The duration is read as an integer from PRGDUR.
                // SetVorausgegangeneSwDauerFromCdaValue then converts that raw value into the
                // pregnancy's own duration representation.
                vorausgegangeneSchwangerschaft.SetVorausgegangeneSwDauerFromCdaValue(GetSec1Org1ObsIntValue(swNode, "PRGDUR", "2.16.840.1.113883.3.37.1.9.11.9.1"));
				// The pregnancy course is read as a string from BTHFLW within the same organizer.
				vorausgegangeneSchwangerschaft.VorausgegangeneSwSchwangerschaftsverlauf = GetSec1Org1ObsStrgValue(swNode, "BTHFLW", "2.16.840.1.113883.3.37.1.9.11.9.1");

				// Each FORCHD organizer nested in the pregnancy organizer becomes one
				// VorausgegangeneSchwangerschaftKind. A pregnancy with twins therefore yields two
				// children.
				foreach (XmlNode childOrganizerNode in GetAllOrganizersWithinOrganizer("FORCHD", "2.16.840.1.113883.3.37.1.9.13.1.1", swNode))
				{
					vorausgegangeneSchwangerschaftKind = new VorausgegangeneSchwangerschaftKind();

					// Weight is read from observation 3137-7 in code system 2.16.840.1.113883.6.1.
					// Gender and birth year come from the "child" subject, and gender and outcome
					// are passed through CodeTranslator before being stored.
					vorausgegangeneSchwangerschaftKind.Gewicht = GetVorausgegangeneSchwangerschaftKindGewicht(LocateObservation("3137-7", "2.16.840.1.113883.6.1", childOrganizerNode));
					vorausgegangeneSchwangerschaftKind.Geschlecht = CodeTranslator.TranslateGender(GetVorausgegangeneSchwangerschaftKindGeschlecht(LocateSubject("child", childOrganizerNode)));
					vorausgegangeneSchwangerschaftKind.Anmerkungen = GetVorausgegangeneSchwangerschaftKindAnmerkung(LocateObservation("COMPLI", "2.16.840.1.113883.3.37.1.9.11.9.1", childOrganizerNode));
					vorausgegangeneSchwangerschaftKind.Ausgang = CodeTranslator.TranslatePresentation(GetVorausgegangeneSchwangerschaftKindAusgang(LocateObservation("GVDOUT", "2.16.840.1.113883.3.37.1.9.11.9.1", childOrganizerNode)));
					// The birth year is set on the pregnancy, not on the child, and is overwritten
					// on every pass. With two children, the second child's year is kept. With no
					// FORCHD organizers, VorausgegangeneSwJahr is never assigned.
					vorausgegangeneSchwangerschaft.VorausgegangeneSwJahr = GetVorausgegangeneSchwangerschaftKindGeburtsjahr(LocateSubject("child", childOrganizerNode));
					vorausgegangeneSchwangerschaft.VorausgegangeneSchwangerschaftKindList.Add(vorausgegangeneSchwangerschaftKind);
				}
				// The pregnancy is added even when it has no children, so its child list may be
				// empty.
				schanamneseinstanzList.Add(vorausgegangeneSchwangerschaft);
			}
		}
	}
}
