using System;
using System.Data.SqlTypes;
using System.Data;
using System.Xml;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Dal.MutterKindPaket;
using Dorrezo.Evlerio.Beo.MutterKindPaket;

namespace Dorrezo.Evlerio.Dal.Mutterpass
{
	public partial class MutterpassReader
	{
		private string _mupRevision;

		private const string MP_DOCUMENT_ROOT = "Mutterpass";

		public const string OLD_MUTTERPASS = "CODE_MUTTERPASS";
		public const string MUTTERPASS_Q4_2008 = "MP01";
		public const string MUTTERPASS_Q1_2009 = "MP02";
		

		#region Interface Functions

		public MutterpassDocument CreateMutterpass(XmlDocument pCDA, XmlDocument pLocalData)
		{
			XmlNode rootNode = null;

			MutterpassDocument mutterpass = new MutterpassDocument();

			// Checks stay off while the fields are filled. Each Create method turns them on only
			// as its last step, after all reading has finished.
			mutterpass.IsCheckActive = false;

			// This must run before the switch, because GetMutterpassRevision only returns what
			// this call stored in the field. The same reader instance therefore keeps the last
			// revision read.
			ReadMutterpassRevision(pCDA);

			if (pLocalData != null)
			{
				// Local data is optional. Without it rootNode stays null and every step that takes
				// it must cope with null. If local data is given but has no Mutterpass element,
				// GetRootNode throws before any reading starts.
				rootNode = GetRootNode(pLocalData);
			}

			// The revision comes from the code attribute of ClinicalDocument/code read just above.
			// A null, unknown or "CODE_MUTTERPASS" value all take the default branch and are read
			// with the old-version steps.
			switch (GetMutterpassRevision())
			{
				case MUTTERPASS_Q1_2009:
					return CreateMutterpass_Q1_2009(mutterpass, pCDA, rootNode);
				case MUTTERPASS_Q4_2008:
					return CreateMutterpassQ4_2008(mutterpass, pCDA, rootNode);
				default:
					return CreateMutterpassOldVersion(mutterpass, pCDA, rootNode);
			}
		}

		/// <summary>
		/// loads the local data of the document "Mutterpass" and returns the documentation date
		/// which is the the date of the last saving
		/// </summary>
		/// <param name="pLocalDoc">the local data document of the "Mutterpass" saved in the PVP</param>
		/// <returns>the documentation date of the "Mutterpass"</returns>
		public DateTime ReadDocumentationsDate(XmlDocument pLocalDoc)
		{
			// The document element (the Mutterpass root that LocalWriter writes) is taken as the
			// local root.
			XmlNodeList localNodes = pLocalDoc.DocumentElement.ChildNodes;

			// A missing DocumentationDate is treated as a load failure. The method never returns a
			// default date.
			if (this.GetDateTime("DocumentationDate", localNodes).HasValue)
			{
				return this.GetDateTime("DocumentationDate", localNodes).Value;
			}
			throw new MutterpassLoadException(SR.InternalException);
		}

		/// <summary>
		/// reads version number and date information of the cda document
		/// </summary>
		/// <param name="pMutterpass"></param>
		/// <param name="pCDA"></param>
		public void ReadDocumentVersion(MutterpassDocument pMutterpass, XmlDocument pCDA)
		{
			// Only the first ClinicalDocument element is used. If there is none, the method leaves
			// the document unchanged.
			XmlNode rootNode = pCDA.GetElementsByTagName("ClinicalDocument")[0];

			if (rootNode != null)
			{
				XmlNode idNode = rootNode["id"];
				if (idNode != null)
				{
					XmlAttribute versionAttribute = idNode.Attributes["extension"];
					if (versionAttribute != null)
					{
						// CDA version number 2009
						pMutterpass.CDAVersion = versionAttribute.Value;
						// ParentDocument is cleared only when an id extension is present.
						// Otherwise it keeps its previous value.
						pMutterpass.ParentDocument = string.Empty;
					}
				}
				XmlNode dateNode = rootNode["effectiveTime"];
				if (dateNode != null)
				{
					XmlAttribute versionAttribute = dateNode.Attributes["value"];
					if (versionAttribute != null)
					{
						// CDA documentation date 2009
						// <effectiveTime value="20230720101544" />
						DateTime? nullableOutput = CDAReaderHelper.ToDateTime(versionAttribute.Value);
						// If the timestamp cannot be converted, the current time is used, so
						// DocumentationDate is always set whenever the attribute exists. For
						// example, "20230720101544" stands for 2023-07-20 10:15:44.
						pMutterpass.DocumentationDate = (nullableOutput != null) ? (DateTime)nullableOutput : DateTime.Now;
					}
				}
				XmlNode versionNode = rootNode["versionNumber"];
				if (versionNode != null)
				{
					XmlAttribute versionAttribute = versionNode.Attributes["value"];
					if (versionAttribute != null)
					{
						// A value that is not numeric, or that falls outside the Int64 range,
						// makes Convert.ToInt64 throw. An empty value does the same.
						long version = Convert.ToInt64(versionAttribute.Value);
						pMutterpass.DocumentVersion = version;
					}
				}
			}
		}

		/// <summary>
		/// read document version
		/// </summary>
		/// <param name="pMutterpass"></param>
		/// <param name="pCDA"></param>
		public void ReadVersionNumber(MutterpassDocument pMutterpass, XmlDocument pCDA)
		{
			// This repeats the versionNumber part of ReadDocumentVersion without touching
			// CDAVersion or the date.
			XmlNode rootNode = pCDA.GetElementsByTagName("ClinicalDocument")[0];

			if (rootNode != null)
			{
				XmlNode versionNode = rootNode["versionNumber"];
				if (versionNode != null)
				{
					XmlAttribute versionAttribute = versionNode.Attributes["value"];
					if (versionAttribute != null)
					{
						long version = Convert.ToInt64(versionAttribute.Value);
						pMutterpass.DocumentVersion = version;
					}
				}
			}
		}

		public void ReadMutterpassRevision(XmlDocument pCDA)
		{
			_mupRevision = null;
			XmlNode rootNode = pCDA.GetElementsByTagName("ClinicalDocument")[0];

			if (rootNode != null)
			{
				XmlNode codeNode = rootNode["code"];
				if (codeNode != null)
				{
					XmlAttribute codeAttribute = codeNode.Attributes["code"];
					if (codeAttribute != null)
					{
						// If the document has no code attribute, the field stays null, so the
						// default revision is used.
						_mupRevision = codeAttribute.Value;
					}
				}
			}
		}
		public string GetMutterpassRevision()
		{
			return _mupRevision;
		}
		#endregion
		/// <summary>
		/// Create an old version (Q4_2007) Mutterpass from a local date file (optional) and a CDA document
		/// </summary>
		/// <param name="pMutterpass"></param>
		/// <param name="pCDA"></param>
		/// <param name="pRootNode"></param>
		/// <returns></returns>
		private MutterpassDocument CreateMutterpassOldVersion(MutterpassDocument pMutterpass, XmlDocument pCDA, XmlNode pRootNode)
		{
			//header
			ReadDataForHeaderAndUebersicht(pMutterpass, pCDA, pRootNode);

			//Termin
			ReadDataForTerminOldVersion(pMutterpass, pRootNode, pCDA);

			//Anamnese
			ReadDataForAnamnese(pMutterpass, pCDA);

			//SocialAnamnesis
			ReadDataForSocialAnamnesisOldVersion(pMutterpass, pRootNode);

			//Beratung
			ReadDataForBeratungOldVersion(pMutterpass, pRootNode, pCDA);

			//Vorausgegangene Schwangerschaften
			ReadDataForVorausgegangeneSchwangerschaftenOldVersion(pMutterpass, pCDA);

			//Stationäre Behandlungen
			ReadDataForStationaereBehandlungen(pMutterpass, pCDA);

			//Blutuntersuchung
			ReadDataForBloodTest(pMutterpass, pCDA);

			//LSR
			ReadDataForLSR(pMutterpass, pCDA);

			//HIV
			ReadDataForHIV(pMutterpass, pRootNode, pCDA);

			//AK_Suchtest
			ReadDataForAKSuchtest(pMutterpass, pCDA);

			//Röteln
			ReadDataForRoeteln(pMutterpass, pCDA);

			//Chlamidya
			ReadDataForClamydiaTrachomatis(pMutterpass, pCDA);

			//HBs
			ReadDataForHbs(pMutterpass, pCDA);

			//Streptokokken
			ReadDataForStreptokokken(pMutterpass, pCDA);

			//Toxoplasmose
			ReadDataForToxoplasmoseOldVersion(pMutterpass, pCDA);

			//Zytomegalie
			ReadDataForCytomegalie(pMutterpass, pCDA);

			//Varizellazoster 
			ReadDataForVarizellazoster(pMutterpass, pCDA);

			//OGTT
			ReadDataForOGTTOldVersion(pMutterpass, pRootNode, pCDA);

			//Parvovirus 
			ReadDataForParvovirus(pMutterpass, pCDA);

			//Triple
			ReadDataForTripleDiagnostikOldVersion(pMutterpass, pRootNode, pCDA);

			//Gravidogramm Header
			ReadDataForGravidogrammHeader(pMutterpass, pCDA);

			//Gravidogramm
			ReadDataForGravidogramm(pMutterpass, pCDA);

			//CTG
			ReadDataForCTGOldVersion(pMutterpass, pRootNode, pCDA);

			//Zusatztests
			ReadDataForBesonderheitenOldVersion(pMutterpass, pCDA);

			// The measurement values are set before the ultrasound screening steps that follow, so
			// those steps run on top of them.
			SetSonographyMeasurementValues(pMutterpass);

			//Ultraschall
			ReadDataForScreening1OldVersion(pMutterpass, pRootNode, pCDA);

			ReadDataForScreening2OldVersion(pMutterpass, pRootNode, pCDA);

			ReadDataForScreening3OldVersion(pMutterpass, pRootNode, pCDA);

			ReadDataForUltraschallZwischenuntersuchungOldVersion(pMutterpass, pRootNode, pCDA);

			ReadDataForUltraschall1B(pMutterpass, pCDA);

			ReadDataForUltraschall1C(pMutterpass, pCDA);

			ReadDataForUltraschall1DOldVersion(pMutterpass, pRootNode, pCDA);

			//Schwangerschaft
			ReadDataForPregnancy(pMutterpass, pRootNode, pCDA);

			ReadDataForChildbirth_Mother(pMutterpass, pCDA);

			ReadDataForchildbirth_Children(pMutterpass, pCDA);

			//Kindbett 
			//Mutter
			ReadDataForChildbed_Mother(pMutterpass, pRootNode, pCDA);
			//Kind
			ReadDataForChildbed_Children(pMutterpass, pCDA);

			//Untersuchung 2. Woche
			//Mutter
			ReadDataForSecondExamination_Mother_OldVersion(pMutterpass, pRootNode, pCDA);
			//Kind
			ReadDataForSecondExamination_Children(pMutterpass, pCDA);

			ReadDataForAngabenZumKindOldVersion(pMutterpass, pRootNode);
			//(Besonderheiten Neugeborenen-Screening siehe Kind Untersuchung 2.Woche)

			pMutterpass.IsCheckActive = true;

			return pMutterpass;
		}

		/// <summary>
		/// Create an Q4_2008 Mutterpass from a local date file (optional) and a CDA document
		/// </summary>
		/// <param name="pMutterpass"></param>
		/// <param name="pCDA"></param>
		/// <param name="pRootNode"></param>
		/// <returns></returns>
		private MutterpassDocument CreateMutterpassQ4_2008(MutterpassDocument pMutterpass, XmlDocument pCDA, XmlNode pRootNode)
		{
			//header
			ReadDataForHeaderAndUebersicht(pMutterpass, pCDA, pRootNode);

			//Termin
			ReadDataForTermin(pMutterpass, pCDA);

			//Anamnese
			ReadDataForAnamnese(pMutterpass, pCDA);

			//Beratung
			ReadDataForBeratung(pMutterpass, pCDA);

			//SocialAnamnesis
			ReadDataForSocialAnamnesis(pMutterpass, pCDA);

			//Vorausgegangene Schwangerschaften
			ReadDataForVorausgegangeneSchwangerschaften(pMutterpass, pCDA);

			//Stationäre Behandlungen
			ReadDataForStationaereBehandlungen(pMutterpass, pCDA);

			//Blutuntersuchung
			ReadDataForBloodTest(pMutterpass, pCDA);

			//AK_Suchtest
			ReadDataForAKSuchtest(pMutterpass, pCDA);

			//Röteln
			ReadDataForRoeteln(pMutterpass, pCDA);

			//Chlamidya
			ReadDataForClamydiaTrachomatis(pMutterpass, pCDA);

			//HBs
			ReadDataForHbs(pMutterpass, pCDA);

			//Streptokokken
			ReadDataForStreptokokken(pMutterpass, pCDA);

			//Toxoplasmose
			ReadDataForToxoplasmoseOldVersion(pMutterpass, pCDA);

			//Zytomegalie
			ReadDataForCytomegalie(pMutterpass, pCDA);

			//Varizellazoster 
			ReadDataForVarizellazoster(pMutterpass, pCDA);

			//OGTT
			ReadDataForOGTT(pMutterpass, pCDA);

			//Parvovirus 
			ReadDataForParvovirus(pMutterpass, pCDA);

			//Triple
			ReadDataForTripleDiagnostik(pMutterpass, pCDA);

			//LSR
			ReadDataForLSR(pMutterpass, pCDA);

			//HIV
			ReadLocalDataForHIV(pMutterpass, pRootNode);

			//Gravidogramm Header
			ReadDataForGravidogrammHeader(pMutterpass, pCDA);

			//Gravidogramm
			ReadDataForGravidogramm(pMutterpass, pCDA);

			//CTG
			ReadDataForCTG(pMutterpass, pCDA);

			//Zusatztests
			ReadDataForBesonderheiten(pMutterpass, pCDA);

			SetSonographyMeasurementValues(pMutterpass);

			//Ultraschall
			ReadDataForScreening1(pMutterpass, pRootNode, pCDA);

			ReadDataForScreening2(pMutterpass, pRootNode, pCDA);

			ReadDataForScreening3(pMutterpass, pRootNode, pCDA);

			ReadDataForUltraschallZwischenuntersuchung(pMutterpass, pRootNode, pCDA);

			ReadDataForUltraschall1B(pMutterpass, pCDA);

			ReadDataForUltraschall1C(pMutterpass, pCDA);

			ReadDataForUltraschall1D(pMutterpass, pCDA);

			//Schwangerschaft
			ReadDataForPregnancy(pMutterpass, pRootNode, pCDA);

			ReadDataForChildbirth_Mother(pMutterpass, pCDA);

			ReadDataForchildbirth_Children(pMutterpass, pCDA);

			//Kindbett 
			//Mutter
			ReadDataForChildbed_Mother(pMutterpass, pRootNode, pCDA);
			//Kind
			ReadDataForChildbed_Children(pMutterpass, pCDA);

			//Untersuchung 2. Woche
			//Mutter
			ReadDataForSecondExamination_Mother_OldVersion(pMutterpass, pRootNode, pCDA);
			//Kind
			ReadDataForSecondExamination_Children(pMutterpass, pCDA);

			ReadDataForAngabenZumKindOldVersion(pMutterpass, pRootNode);

			//(Besonderheiten Neugeborenen-Screening siehe Kind Untersuchung 2.Woche)
			pMutterpass.IsCheckActive = true;

			return pMutterpass;
		}

		/// <summary>
		/// Create an Q1_2009 Mutterpass from a local date file (optional) and a CDA document
		/// </summary>
		/// <param name="pMutterpass"></param>
		/// <param name="pCDA"></param>
		/// <param name="pRootNode"></param>
		/// <returns></returns>
		private MutterpassDocument CreateMutterpass_Q1_2009(MutterpassDocument pMutterpass, XmlDocument pCDA, XmlNode pRootNode)
		{
			//header
			ReadDataForHeaderAndUebersicht(pMutterpass, pCDA, pRootNode);

			//Termin
			ReadDataForTermin(pMutterpass, pCDA);

			//Anamnese
			ReadDataForAnamnese(pMutterpass, pCDA);

			//SocialAnamnesis
			ReadDataForSocialAnamnesis(pMutterpass, pCDA);

			//Beratung
			ReadDataForBeratung(pMutterpass, pCDA);

			//Vorausgegangene Schwangerschaften
			ReadDataForVorausgegangeneSchwangerschaften(pMutterpass, pCDA);

			//Stationäre Behandlungen
			ReadDataForStationaereBehandlungen(pMutterpass, pCDA);

			//Blutuntersuchung
			ReadDataForBloodTest(pMutterpass, pCDA);

			//AK_Suchtest
			ReadDataForAKSuchtest(pMutterpass, pCDA);

			//Röteln
			ReadDataForRoeteln(pMutterpass, pCDA);

			//Chlamidya
			ReadDataForClamydiaTrachomatis(pMutterpass, pCDA);

			//HBs
			ReadDataForHbs(pMutterpass, pCDA);

			//Streptokokken
			ReadDataForStreptokokken(pMutterpass, pCDA);

			//Toxoplasmose
			ReadDataForToxoplasmose(pMutterpass, pCDA);

			//Zytomegalie
			ReadDataForCytomegalie(pMutterpass, pCDA);

			//Varizellazoster 
			ReadDataForVarizellazoster(pMutterpass, pCDA);

			//OGTT
			ReadDataForOGTT(pMutterpass, pCDA);

			//Triple
			ReadDataForTripleDiagnostik(pMutterpass, pCDA);

			//Parvovirus 
			ReadDataForParvovirus(pMutterpass, pCDA);

			//LSR
			ReadDataForLSR(pMutterpass, pCDA);

			//HIV
			ReadLocalDataForHIV(pMutterpass, pRootNode);

			// The Q1_2009 form sets the sonography values and reads the ultrasound steps before
			// the Gravidogramm, CTG and Besonderheiten steps. The older forms read those three
			// first.
			SetSonographyMeasurementValues(pMutterpass);

			//Ultraschall
			ReadDataForScreening1(pMutterpass, pRootNode, pCDA);

			ReadDataForScreening2(pMutterpass, pRootNode, pCDA);

			ReadDataForScreening3(pMutterpass, pRootNode, pCDA);

			ReadDataForUltraschallZwischenuntersuchung(pMutterpass, pRootNode, pCDA);

			ReadDataForUltraschall1B(pMutterpass, pCDA);

			ReadDataForUltraschall1C(pMutterpass, pCDA);

			ReadDataForUltraschall1D(pMutterpass, pCDA);

			//Gravidogramm Header
			ReadDataForGravidogrammHeader(pMutterpass, pCDA);

			//Gravidogramm
			ReadDataForGravidogramm(pMutterpass, pCDA);

			//CTG
			ReadDataForCTG(pMutterpass, pCDA);

			//Zusatztests
			ReadDataForBesonderheiten(pMutterpass, pCDA);

			//Schwangerschaft
			ReadDataForPregnancy(pMutterpass, pRootNode, pCDA);

			ReadDataForChildbirth_Mother(pMutterpass, pCDA);

			ReadDataForchildbirth_Children(pMutterpass, pCDA);

			// In this revision the child details are read from the CDA and come before the
			// Kindbett steps. The older forms read them from local data after the second
			// examination.
			ReadDataForAngabenZumKind(pMutterpass, pCDA);
			//(Besonderheiten Neugeborenen-Screening siehe Kind Untersuchung 2.Woche)

			//Kindbett 
			//Mutter
			ReadDataForChildbed_Mother(pMutterpass, pRootNode, pCDA);
			//Kind
			ReadDataForChildbed_Children(pMutterpass, pCDA);

			//Untersuchung 2. Woche
			//Mutter
			ReadDataForSecondExamination_Mother(pMutterpass, pCDA);
			//Kind
			ReadDataForSecondExamination_Children(pMutterpass, pCDA);

			pMutterpass.IsCheckActive = true;

			return pMutterpass;
		}

		/// <summary>
		/// returns the root node of the local file data
		/// </summary>
		/// <param name="pLocalData">local file data</param>
		/// <returns></returns>
		private XmlNode GetRootNode(XmlDocument pLocalData)
		{
			XmlNodeList root = pLocalData.GetElementsByTagName(MP_DOCUMENT_ROOT);
			// Duplicate Mutterpass elements are ignored and only the first one in document order
			// is used.
			if (0 < root.Count)
			{
				return root[0];
			}
			else
			{					
				// A local file without a Mutterpass element is rejected rather than read as empty.
				throw new MutterpassLoadException(string.Format(SR.NoRootNode,MP_DOCUMENT_ROOT));
			}
		}

		/// <summary>
		/// read and set local author andorganisation  attributes
		/// </summary>
		/// <param name="beo">the beo of the concerning object</param>
		/// <param name="localNode">the local node</param>
		private void ReadLocalAuthorOrgAttributes(ExaminationBO beo, XmlNode localNode)
		{
			// Every field is overwritten, so a value that is missing in the local node replaces
			// anything set earlier.
			beo.Date = GetDateTime("Date", localNode);
			beo.AuthorID_Root = (string)GetElementValue("AuthorID_Root", localNode);
			beo.AuthorID_Ext = (string)GetElementValue("AuthorID_Ext", localNode);
			beo.AuthorTitle = (string)GetElementValue("AuthorTitle", localNode);
			beo.AuthorFirstName = (string)GetElementValue("AuthorFirstName", localNode);
			beo.AuthorLastName = (string)GetElementValue("AuthorLastName", localNode);
			beo.AuthorPhone = (string)GetElementValue("AuthorPhone", localNode);
			beo.OrgID_Root = (string)GetElementValue("OrgID_Root", localNode);
			beo.OrgID_Ext = (string)GetElementValue("OrgID_Ext", localNode);
			beo.OrgName = (string)GetElementValue("OrgName", localNode);
			beo.OrgAddress = (string)GetElementValue("OrgAddress", localNode);
			beo.OrgPostalCode = (string)GetElementValue("OrgPostalCode", localNode);
			beo.OrgCity = (string)GetElementValue("OrgCity", localNode);
			beo.OrgPhone = (string)GetElementValue("OrgPhone", localNode);
		}

		/// <summary>
		/// reads the local data of header and "Übersicht"
		/// </summary>
		/// <param name="pMutterpass">the "Mutterpass" to be filled</param>
		/// <param name="pRootNode">the document root node</param>
		private void ReadLocalData(MutterpassDocument pMutterpass, XmlNode pRootNode)
		{
			XmlNodeList childnodes = pRootNode.ChildNodes;

			// Only the overview text is taken from local data here.
			pMutterpass.UebersichtWichtigeDatenAusGraviditaeten = (string)GetElement("UebersichtWichtigeDatenAusGraviditaeten", childnodes);
		}

		private void ReadDataForHeaderAndUebersicht(MutterpassDocument pMutterpass, XmlDocument pCDA, XmlNode pRootNode)
		{
			//header
			if (GetSec1ObsIntValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "GRVCNT",
								   "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA).HasValue)
			{
				pMutterpass.HeaderGravida = (short?)GetSec1ObsIntValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1",
																	   "GRVCNT",
																	   "2.16.840.1.113883.3.37.1.9.11.9.1", pCDA);
			}
			// The Para count works the same way as Gravida but uses the BTHCNT code with its own
			// template id.
			if (GetSec1ObsIntValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1", "BTHCNT",
								   "2.16.840.1.113883.3.37.1.9.11.5", pCDA).HasValue)
			{
				// The cast to short would overflow silently on counts above 32767.
				pMutterpass.HeaderPara = (short?)GetSec1ObsIntValue("RSKFND", "2.16.840.1.113883.3.37.1.9.10.3.1",
																	"BTHCNT",
																	"2.16.840.1.113883.3.37.1.9.11.5", pCDA);
			}

			//Übersicht
			pMutterpass.UebersichtNaechsterTermin = GetSec1DetNextAppointmentDate("EXMAPT", "2.16.840.1.113883.3.37.1.9.10.3.1", pCDA);
			// The date and the time of the next appointment are read by separate lookups on the
			// same EXMAPT entry.
			pMutterpass.UebersichtNaechsterTerminUhrzeit = GetSec1DetNextAppointmentTime("EXMAPT", "2.16.840.1.113883.3.37.1.9.10.3.1", pCDA);
			pMutterpass.UebersichtWichtigeDatenAusGraviditaeten = GetRemark("REMARK", "2.16.840.1.113883.3.37.1.9.10.3.1", pCDA);

			//if pMutterpass.UebersichtWichtigeDatenAusGraviditaeten is not set set it with local data
			if (string.IsNullOrEmpty(pMutterpass.UebersichtWichtigeDatenAusGraviditaeten) && pRootNode != null)
			{
				ReadLocalData(pMutterpass, pRootNode);
			}
		}
	}
}
