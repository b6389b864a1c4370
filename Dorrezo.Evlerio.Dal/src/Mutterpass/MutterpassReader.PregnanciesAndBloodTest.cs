/*
 * Reads selected parts of a Mutterpass CDA XML document into the MutterpassDocument model:
 * previous pregnancies in the old layout, inpatient stays, blood group serology and rubella
 * serology. Each ReadDataFor method finds nodes by pairs of code and code system through the
 * class's Locate and GetSec helpers. It then builds model objects and either appends them to lists
 * owned by pMutterpass or fills its SerologieBlutgruppeInstance. The small Get helpers wrap single
 * attribute reads in try/catch and return null when a node or attribute is absent or unparsable.
 * Author and organization fields are copied from an author element through
 * CDAReaderHelper.GetAuthorNodeValue, keyed by label strings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

using Dorrezo.Evlerio.Beo.MutterKindPaket;
using Dorrezo.Evlerio.Dal.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
  public partial class MutterpassReader
  {
		#region Old Version Methods
		
		/// <summary>
		/// Old-layout reader that turns each encounter returned by
		/// GetVorausgegangeneSchwangerschaftList into one previous pregnancy holding exactly one
		/// child. Entries are appended to the document's existing list, which is not cleared, so a
		/// second call adds the same pregnancies again.
		/// </summary>
		private void ReadDataForVorausgegangeneSchwangerschaftenOldVersion(MutterpassDocument pMutterpass, XmlDocument pCDA)
		{
			// The list reference comes from the document itself, so every Add below writes
			// straight into the model.
			List<VorausgegangeneSchwangerschaft> aVorausgegangeneSchwangerschaftList = pMutterpass.VorausgegangeneSchwangerschaftList;
			
			foreach (XmlNode aEncauterNode in GetVorausgegangeneSchwangerschaftList(pCDA))
			{
				VorausgegangeneSchwangerschaft aVorausgegangeneSchwangerschaft = new VorausgegangeneSchwangerschaft();
				VorausgegangeneSchwangerschaftKind aSchwangerschaftKind = new VorausgegangeneSchwangerschaftKind();
				// The FORCHD component organizer holds the child's data: the year, gender and
				// weight are read from it. Duration, course, remarks and outcome are read from
				// observations directly under the encounter.
				XmlNode child = LocateCompOrganizer("FORCHD", "2.16.840.1.113883.3.37.1.9.13.1.1", aEncauterNode);

				// The integer read from the organizer is narrowed to short?; a null result stays
				// null.
				aVorausgegangeneSchwangerschaft.VorausgegangeneSwJahr = (short?)GetSec1Org1DetIntValue(child);
				// The duration goes through the model's SetVorausgegangeneSwDauerFromCdaValue
				// instead of direct assignment, so any conversion of the CDA value is left to the
				// model.
				aVorausgegangeneSchwangerschaft.SetVorausgegangeneSwDauerFromCdaValue((short?)GetSec1Org1ObsIntValue(aEncauterNode, "PRGDUR", "2.16.840.1.113883.3.37.1.9.11.9.1"));
				aVorausgegangeneSchwangerschaft.VorausgegangeneSwSchwangerschaftsverlauf = GetSec1Org1ObsStrgValue(aEncauterNode, "BTHFLW", "2.16.840.1.113883.3.37.1.9.11.9.1");
				
				aSchwangerschaftKind.Geschlecht = CodeTranslator.TranslateGender(GetSec1Org1DetCodeValue(child, "child", "administrativeGenderCode"));
				// The weight is read as a real number from the organizer observation coded 3137-7
				// and narrowed to short?, which drops the fraction: 3250.7 becomes 3250.
				aSchwangerschaftKind.Gewicht = (short?)GetObsRealValueFromOrganiser("3137-7", "2.16.840.1.113883.6.1", child);
				aSchwangerschaftKind.Anmerkungen = GetSec1Org1ObsStrgValue(aEncauterNode, "COMPLI", "2.16.840.1.113883.3.37.1.9.11.9.1");
				aSchwangerschaftKind.Ausgang = CodeTranslator.TranslatePresentation(GetSec1Org1ObsCodeValue(aEncauterNode, "GVDOUT", "2.16.840.1.113883.3.37.1.9.11.9.1"));
                // This layout always has a single child per pregnancy; the child is attached
                // before the pregnancy is added to the document list.
                aVorausgegangeneSchwangerschaft.VorausgegangeneSchwangerschaftKindList.Add(aSchwangerschaftKind);
				aVorausgegangeneSchwangerschaftList.Add(aVorausgegangeneSchwangerschaft);
			}	
		}
		
		#endregion
		
		#region Internal Methods
		
		/// <summary>
		/// Parses the value attribute of the observation's value node as a short using
		/// CDAConstants.FIXED_CULTURE. Any failure returns null: a missing node or attribute,
		/// non-integer text such as "3.2", or a number above 32767.
		/// </summary>
		private short? GetVorausgegangeneSchwangerschaftKindGewicht(XmlNode observation)
		{
			try
			{
				string sKg;					
				XmlNode kindGewichtKg = LocateValue(observation);
				sKg = kindGewichtKg.Attributes["value"].Value;
				return short.Parse(sKg, CDAConstants.FIXED_CULTURE);
			}
			catch
			{
				return null;
			}
		}
		
		/// <summary>
		/// Scans only the direct children of subject and returns the raw, untranslated code of the
		/// first administrativeGenderCode. It returns null if there is no such child or if that
		/// child lacks a code attribute.
		/// </summary>
		private string GetVorausgegangeneSchwangerschaftKindGeschlecht(XmlNode subject)
		{
			try
			{
				foreach (XmlNode aChildNode in subject.ChildNodes)
				{
					if (aChildNode.Name.Equals("administrativeGenderCode"))
					{
						return aChildNode.Attributes["code"].Value;
					}
				}
				
				return null;
			}
			catch
			{
				return null;
			}
		}
		
		/// <summary>
		/// Parses the value of the first direct birthTime child as a short in the current culture.
		/// A bare year such as "2005" succeeds, while a full timestamp such as "20050312" exceeds
		/// 32767, throws, and yields null.
		/// </summary>
		private short? GetVorausgegangeneSchwangerschaftKindGeburtsjahr(XmlNode subject)
		{
			try
			{
				foreach (XmlNode aChildNode in subject.ChildNodes)
				{
					if (aChildNode.Name.Equals("birthTime"))
					{
						return short.Parse(aChildNode.Attributes["value"].Value);
					}
				}
				
				return null;
			}
			catch
			{
				return null;
			}
		}
		
		/// <summary>
		/// Returns the InnerText of the observation's value node, which concatenates the text of
		/// any nested elements; it returns null if the node cannot be found.
		/// </summary>
		private string GetVorausgegangeneSchwangerschaftKindAnmerkung(XmlNode observation)
		{
			try
			{
				XmlNode kindAnmerkung = LocateValue(observation);
				return kindAnmerkung.InnerText;
			}
			catch
			{
				return null;
			}
		}
		
		/// <summary>
		/// Returns the raw code attribute of the observation's value node without translation, or
		/// null when the node or attribute is missing.
		/// </summary>
		private string GetVorausgegangeneSchwangerschaftKindAusgang(XmlNode observation)
		{
			try
			{
				XmlNode kindAusgang = LocateValue(observation);
				return kindAusgang.Attributes["code"].Value;
			}
			catch
			{
				return null;
			}
		}
		
		/// <summary>
		/// Collects the encounters of the section coded HSPLZN; each one becomes one inpatient stay
		/// in ReadDataForStationaereBehandlungen.
		/// </summary>
		private ArrayList GetStationaereBehandlungenList(XmlDocument pCDA)
		{
			return GetAllEncounterFromSection("HSPLZN", "2.16.840.1.113883.3.37.1.9.10.3.1", pCDA);
		}
		
		/// <summary>
		/// Builds one StationaereBehandlung per HSPLZN encounter. The admission date comes from the
		/// low bound of the encounter time and the discharge date from the high bound.
		/// </summary>
		private void ReadDataForStationaereBehandlungen(MutterpassDocument pMutterpass, XmlDocument pCDA)
		{
			System.Collections.Generic.List<StationaereBehandlung> aStationaereBehandlungList = pMutterpass.StationaereBehandlungList;
			
			foreach (XmlNode aEncauterNode in GetStationaereBehandlungenList(pCDA))
			{
				StationaereBehandlung aStationaereBehandlung = new StationaereBehandlung();
				
				aStationaereBehandlung.StationaereBehandlungenDatumAufnahme = CDAReaderHelper.ToDateTime(GetTimeOfEncounter("low", aEncauterNode));
				aStationaereBehandlung.StationaereBehandlungenDatumEntlassung = CDAReaderHelper.ToDateTime(GetTimeOfEncounter("high", aEncauterNode));
				
				// Reads the diagnosis code from the DISDX observation's value node. A missing node
				// or code attribute leaves the code null, which selects the free-text branch
				// below.
				try
				{
					XmlNode diaNode = LocateObservation2("DISDX", "2.16.840.1.113883.3.7.1.50", aEncauterNode);
					diaNode = LocateValue(diaNode);
					aStationaereBehandlung.StationaereBehandlungenICD10 = diaNode.Attributes["code"].Value; 
				}
				catch
				{
					aStationaereBehandlung.StationaereBehandlungenICD10 = null;
				}
				
				// With a code, the diagnosis text is looked up by FK6001 through DiagnosisData on
				// this._Context and flagged as coded. Without a code, the InnerText of the same
				// DISDX value node is kept as free text instead.
				if (!string.IsNullOrEmpty(aStationaereBehandlung.StationaereBehandlungenICD10))
				{
					aStationaereBehandlung.StationaereBehandlungenDiagnose = new Dorrezo.Evlerio.Dal.Diagnoses.DiagnosisData(this._Context).GetDiagnosisByFK6001(aStationaereBehandlung.StationaereBehandlungenICD10).FK6100;
					aStationaereBehandlung.StationaereBehandlungenDiagnoseByCode = true;
				}
				else
				{
					try
					{
						XmlNode diaNode = LocateObservation2("DISDX", "2.16.840.1.113883.3.7.1.50", aEncauterNode);
						diaNode = LocateValue(diaNode);
						aStationaereBehandlung.StationaereBehandlungenDiagnoseFreitext = diaNode.InnerText;
					}
					catch
					{
						aStationaereBehandlung.StationaereBehandlungenDiagnoseFreitext = null;
					}
				}
				
				// The OPS code comes from the code attribute of the encounter's procedure. When it
				// is present, the therapy name is looked up through OpsData and flagged as coded.
				// When it is absent, the free text is read from the OTHOPS observation; that
				// lookup uses LocateObservation, while the diagnosis uses LocateObservation2.
				aStationaereBehandlung.StationaereBehandlungenOPS2006 = GetCodeFromEncounter(aEncauterNode, "procedure", "code");
				
				if (!string.IsNullOrEmpty(aStationaereBehandlung.StationaereBehandlungenOPS2006))
				{
					aStationaereBehandlung.StationaereBehandlungenTherapie = new Dorrezo.Evlerio.Dal.Ops.OpsData(this._Context).GetOpsByKey(aStationaereBehandlung.StationaereBehandlungenOPS2006).Name;
					aStationaereBehandlung.StationaereBehandlungenTherapieByCode = true;
				}
				else
				{
					try
					{
						XmlNode ptrNode = LocateObservation("OTHOPS", "2.16.840.1.113883.3.37.1.9.11.9.1", aEncauterNode);
						ptrNode = LocateValue(ptrNode);
						aStationaereBehandlung.StationaereBehandlungenTherapieFreitext = ptrNode.InnerText;
					}
					catch
					{
						aStationaereBehandlung.StationaereBehandlungenTherapieFreitext = null;
					}
				}
				
				// The clinic is whatever GetPerformerOfEncounter derives from the encounter's
				// performer.
				aStationaereBehandlung.StationaereBehandlungenKlinik = GetPerformerOfEncounter(aEncauterNode);

				
				// The indexer returns the first direct child element named author, or null if
				// there is none; that value is passed unchanged to each GetAuthorNodeValue call.
				XmlElement aAuthorNode = aEncauterNode["author"];
				
				aStationaereBehandlung.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", aAuthorNode);
				aStationaereBehandlung.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", aAuthorNode);
				aStationaereBehandlung.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", aAuthorNode);
				aStationaereBehandlung.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", aAuthorNode);
				aStationaereBehandlung.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", aAuthorNode);
				aStationaereBehandlung.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", aAuthorNode);
				aStationaereBehandlung.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", aAuthorNode);
				aStationaereBehandlung.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", aAuthorNode);
				aStationaereBehandlung.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", aAuthorNode);
				aStationaereBehandlung.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", aAuthorNode);
				aStationaereBehandlung.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", aAuthorNode);
				aStationaereBehandlung.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", aAuthorNode);
				aStationaereBehandlung.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", aAuthorNode);
				aStationaereBehandlung.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", aAuthorNode);
				aStationaereBehandlung.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", aAuthorNode);
				aStationaereBehandlung.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", aAuthorNode);
				// For inpatient stays, the record date is taken from the author's date, not from
				// the encounter time.
				aStationaereBehandlung.Date = CDAReaderHelper.ToDateTime(CDAReaderHelper.GetAuthorNodeValue("date", aAuthorNode));
				
				aStationaereBehandlungList.Add(aStationaereBehandlung);
			}
		}
		
		/// <summary>
		/// Walks section SEREXM, then its entry children, then their observation children, and adds
		/// an observation when one of its code children matches both the code and the code system.
		/// An observation is added once for each matching code child. If any code child lacks a
		/// code or codeSystem attribute, the exception ends the walk and the list gathered so far
		/// is returned, so later entries are left out. If the section cannot be located, the result
		/// is an empty list.
		/// </summary>
		private ArrayList GetSerologieList(string pObservationCode, string pObservationCodeSystem, XmlDocument pCDA) 
		{
			ArrayList aResultList = new ArrayList();
			
			// get section serology 
			try
			{
				XmlNode aSectionNode = LocateSection("SEREXM", "2.16.840.1.113883.3.37.1.9.10.3.1", pCDA); 
			
				foreach (XmlNode aEntryNode in aSectionNode.ChildNodes)
				{
					if (aEntryNode.Name.Equals("entry"))
					{
						foreach (XmlNode aOrganizerNode in aEntryNode.ChildNodes)
						{
							if (aOrganizerNode.Name.Equals("observation"))
							{
								foreach (XmlNode aCodeNode in aOrganizerNode.ChildNodes)
								{
									if (aCodeNode.Name.Equals("code") && aCodeNode.Attributes["code"].Value.Equals(pObservationCode) && 
									    aCodeNode.Attributes["codeSystem"].Value.Equals(pObservationCodeSystem))
									    	aResultList.Add(aOrganizerNode);
								}
							}
						}
					}
				}
			}
			catch
			{
				return aResultList;
			}			
			
			return aResultList;
		}
		
		/// <summary>
		/// Every blood group field reads an observation under organizer BLTPRL in section SEREXM;
		/// the calls differ only in the observation code. Blood type and Rhesus factor go through
		/// CodeTranslator, while the Rhesus formula and the Kell system are kept as raw strings.
		/// </summary>
		private void ReadDataForBloodTest(MutterpassDocument pMutterpass, XmlDocument pCDA) 
		{
			// Blutgruppe
            pMutterpass.SerologieBlutgruppeInstance.BlutgruppeBlutgruppe = CodeTranslator.TranslateBloodType(GetSec1Org1ObsCodeValue("SEREXM", "2.16.840.1.113883.3.37.1.9.10.3.1",
			                                                                                                                 "BLTPRL", "2.16.840.1.113883.3.37.1.9.13.1.1",
			                                                                                                                 "BLDTYP", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA));
   			pMutterpass.SerologieBlutgruppeInstance.BlutgruppeRhesusFaktor = CodeTranslator.TranslateRhesusFactorBlood(GetSec1Org1ObsCodeValue("SEREXM", "2.16.840.1.113883.3.37.1.9.10.3.1",
			                                                                                                                         "BLTPRL", "2.16.840.1.113883.3.37.1.9.13.1.1",
			                                                                                                                         "BLDRHD", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA));
			pMutterpass.SerologieBlutgruppeInstance.BlutgruppeRhesusFormel = GetSec1Org1ObsStrgValue("SEREXM", "2.16.840.1.113883.3.37.1.9.10.3.1",
			                                                                                         "BLTPRL", "2.16.840.1.113883.3.37.1.9.13.1.1",
			                                                                                         "RHEFOR", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			pMutterpass.SerologieBlutgruppeInstance.BlutgruppeKellsystem = GetSec1Org1ObsStrgValue("SEREXM", "2.16.840.1.113883.3.37.1.9.10.3.1",
			                                                                                       "BLTPRL", "2.16.840.1.113883.3.37.1.9.13.1.1",
			                                                                                       "BLDKEL", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			// The protocol number is taken from the id element of the BLTPRL organizer rather than
			// from an observation.
			pMutterpass.SerologieBlutgruppeInstance.BlutgruppeProtokollNr = GetSec1Org1DetStrgValue("SEREXM", "2.16.840.1.113883.3.37.1.9.10.3.1",
			                                                                                         "BLTPRL", "2.16.840.1.113883.3.37.1.9.13.1.1",
			                                                                                         "id", "id", pCDA);
			// The author is searched by name within the organizer's author detail, and the result
			// is cast to XmlElement for GetAuthorNodeValue.
			XmlElement aAuthorNode = (XmlElement)LocateNodeByName("author", LocateSec1Org1Det("SEREXM", "2.16.840.1.113883.3.37.1.9.10.3.1",
			                                     													"BLTPRL", "2.16.840.1.113883.3.37.1.9.13.1.1",
			                                     													"author", pCDA));

			pMutterpass.SerologieBlutgruppeInstance.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", aAuthorNode);
			pMutterpass.SerologieBlutgruppeInstance.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", aAuthorNode);
			pMutterpass.SerologieBlutgruppeInstance.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", aAuthorNode);
			pMutterpass.SerologieBlutgruppeInstance.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", aAuthorNode);
			pMutterpass.SerologieBlutgruppeInstance.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", aAuthorNode);
			pMutterpass.SerologieBlutgruppeInstance.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", aAuthorNode);
			pMutterpass.SerologieBlutgruppeInstance.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", aAuthorNode);
			pMutterpass.SerologieBlutgruppeInstance.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", aAuthorNode);
			pMutterpass.SerologieBlutgruppeInstance.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", aAuthorNode);
			pMutterpass.SerologieBlutgruppeInstance.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", aAuthorNode);
			pMutterpass.SerologieBlutgruppeInstance.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", aAuthorNode);
			pMutterpass.SerologieBlutgruppeInstance.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", aAuthorNode);
			pMutterpass.SerologieBlutgruppeInstance.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", aAuthorNode);
			// Here the date is the organizer's effectiveTime, unlike inpatient stays, which use
			// the author's date.
			pMutterpass.SerologieBlutgruppeInstance.Date = CDAReaderHelper.ToDateTime(GetSec1Org1DetStrgValue("SEREXM", "2.16.840.1.113883.3.37.1.9.10.3.1",
			                                                                                        				 "BLTPRL", "2.16.840.1.113883.3.37.1.9.13.1.1",
			                                                                                         				 "effectiveTime", "effectiveTime", pCDA));
		}
		
		/// <summary>
		/// Creates one SerologieRoeteln for each RUBTST observation found by GetSerologieList and
		/// appends it to the document's list. The stored titer is the TITER denominator, so a ratio
		/// of 1:64 is stored as 64. If the IMMUYN value is read as a string, Convert.ToBoolean maps
		/// null to false, accepts only "true" or "false" in any letter case, and throws on any
		/// other text; no try block in this method catches that exception.
		/// </summary>
		private void ReadDataForRoeteln(MutterpassDocument pMutterpass, XmlDocument pCDA)
		{
			List<SerologieRoeteln> aSerologieRoetelnList = pMutterpass.SerologieRoetelnList;
			
			// An observation with two matching code children arrives twice here and produces two
			// rubella entries.
			foreach (XmlNode aObservationNode in GetSerologieList("RUBTST", "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA))
			{
				// Each field of the result is read from the current observation node only, so
				// entries never mix data from different observations.
				SerologieRoeteln aSerologieRoeteln = new SerologieRoeteln();
				
				// get result
				aSerologieRoeteln.RoetelnErgebnis = CodeTranslator.TranslateSerology(GetSec1ObsCodeValue(aObservationNode)); 
				
				//titer
				aSerologieRoeteln.RoetelnTiter =  (short?)GetSec1ObsEntryDetRealValue(aObservationNode, "TITER", "2.16.840.1.113883.3.37.1.9.11.9.1", 
				                                     "TITER", "denominator");
				
				// immunity
				aSerologieRoeteln.RoetelnImmunitaetAnzunehmen =  Convert.ToBoolean(GetSec1ObsEntryDetStrgValue(aObservationNode, "IMMUYN", "2.16.840.1.113883.3.37.1.9.11.9.1",
				                                     "immuyn", "value"));
				
				// komment to titer
				aSerologieRoeteln.RoetelnTiterKommentar =  GetSec1ObsEntryDetStrgValue(aObservationNode, "TITER", "2.16.840.1.113883.3.37.1.9.11.9.1", 
				                                     "text", "text");		
				
				// antibody Igg
				aSerologieRoeteln.RoetelnIggAntikoerper = CodeTranslator.TranslateSerology(GetSec1ObsEntryDetCodeValue(aObservationNode, "IGGABD", "2.16.840.1.113883.3.37.1.9.11.9.1",
				                                     "code", "value"));
                // komment to antibody Igg
				aSerologieRoeteln.RoetelnKommentarIgg =  GetSec1ObsEntryDetStrgValue(aObservationNode, "IGGABD", "2.16.840.1.113883.3.37.1.9.11.9.1", 
				                                     "text", "text");
				
				// antibody Igm
				aSerologieRoeteln.RoetelnIgmAntikoerper = CodeTranslator.TranslateSerology(GetSec1ObsEntryDetCodeValue(aObservationNode, "IGMABD", "2.16.840.1.113883.3.37.1.9.11.9.1",
				                                     "code", "value"));
                // komment to antibody Igm
				aSerologieRoeteln.RoetelnKommentarIgm =  GetSec1ObsEntryDetStrgValue(aObservationNode, "IGMABD", "2.16.840.1.113883.3.37.1.9.11.9.1", 
				                                     "text", "text");
				
				// protocol number
				aSerologieRoeteln.RoetelnProtokollNr = GetProtokollNummer(aObservationNode);
				
				// The author is searched by name inside this observation, so each rubella entry
				// carries its own author and organization.
				XmlElement aAuthorNode = (XmlElement)LocateNodeByName("author", aObservationNode);
				aSerologieRoeteln.AuthorID_Root = CDAReaderHelper.GetAuthorNodeValue("author id root", aAuthorNode);
				aSerologieRoeteln.AuthorID_Ext = CDAReaderHelper.GetAuthorNodeValue("author id ext", aAuthorNode);
				aSerologieRoeteln.AuthorTitle = CDAReaderHelper.GetAuthorNodeValue("author title", aAuthorNode);
				aSerologieRoeteln.AuthorFirstName = CDAReaderHelper.GetAuthorNodeValue("author first name", aAuthorNode);
				aSerologieRoeteln.AuthorLastName = CDAReaderHelper.GetAuthorNodeValue("author last name", aAuthorNode);
				aSerologieRoeteln.AuthorAddress = CDAReaderHelper.GetAuthorNodeValue("author address", aAuthorNode);
				aSerologieRoeteln.AuthorPostalCode = CDAReaderHelper.GetAuthorNodeValue("author postal code", aAuthorNode);
				aSerologieRoeteln.AuthorCity = CDAReaderHelper.GetAuthorNodeValue("author city", aAuthorNode);
				aSerologieRoeteln.AuthorPhone = CDAReaderHelper.GetAuthorNodeValue("author phone", aAuthorNode);
				aSerologieRoeteln.OrgID_Root = CDAReaderHelper.GetAuthorNodeValue("org id root", aAuthorNode);
				aSerologieRoeteln.OrgID_Ext = CDAReaderHelper.GetAuthorNodeValue("org id ext", aAuthorNode);
				aSerologieRoeteln.OrgName = CDAReaderHelper.GetAuthorNodeValue("org name", aAuthorNode);
				aSerologieRoeteln.OrgAddress = CDAReaderHelper.GetAuthorNodeValue("org address", aAuthorNode);
				aSerologieRoeteln.OrgPostalCode = CDAReaderHelper.GetAuthorNodeValue("org postal code", aAuthorNode);
				aSerologieRoeteln.OrgCity = CDAReaderHelper.GetAuthorNodeValue("org city", aAuthorNode);
				aSerologieRoeteln.OrgPhone = CDAReaderHelper.GetAuthorNodeValue("org phone", aAuthorNode);
				// The examination date comes from GetExaminationDate on the observation, not from
				// the author element.
				aSerologieRoeteln.Date = GetExaminationDate(aObservationNode);
				
               // The entry is appended directly to the list owned by pMutterpass.
               aSerologieRoetelnList.Add(aSerologieRoeteln);
			}
		}
		#endregion
	}
}
