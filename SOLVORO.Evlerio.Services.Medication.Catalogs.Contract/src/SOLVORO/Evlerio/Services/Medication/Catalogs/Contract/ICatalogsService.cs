using System.Collections.Generic;
using SOLVORO.Evlerio.Services.Medication.Catalogs.Contract.Classes;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Contract
{
	/// <summary>
	/// The medication catalogue service: data source versions, search options, package, ATC and
	/// substitution searches, documents, AMTS checks and the VOS online updates. The back end
	/// implements it (CatalogsService); the client reaches it through CatalogsServiceProxy.
	/// </summary>
	public interface ICatalogsService : System.IDisposable
	{
		string GetGALRAVIOVersion();

		DataSourceInformation GetGALRAVIOMetaData();

		string GetMMIAMTSVersion();

		bool CheckMMIAMTSAvailability();

		DataSourceInformation GetMMIAMTSMetaData();

		AMTSResult GetMMIAMTSData(Dorrezo.Evlerio.Beo.PatientManagement.Patient Patient, List<PackageData> Packages);

		SearchOptions GetOptions(long userID);

		void SaveOptions(SearchOptions options, long userID);

		AtcDataResult GetDrugClassification(AtcDataRequest request);

		AtcDataResult GetDrugClassificationFromName(string name);

		PackageDataResult GetPackageDataFromRequest(PackageDataRequest r);

		SubstitutionResult[] GetSubstitutionDataFromRequest(SubstitutionRequest r);

		SubstitutionResult[] GetAlternativeDataFromRequest(SubstitutionRequest r);

		ARVDocumentResult GetARVDocument(ARVDocument d, string BSNR);

		DocumentResult GetDocument(string documentId, string pcn, string documentTypeCode);

		DocumentResult GetTherapyHintDocument(string fileName);

		DocumentResult GetAMRDocument(AMRMessage amrMsg);

		byte[] GetBHRHBrief(string documentUUId, BriefType typeOfBrief);

		byte[] GetBMPBinary(string XmlCarrierBlock);

		List<IWWIndication> GetIWWIndicationTree(string bsnr, string atc, int? indicationID, int? moleculeID);

		VOSOnlineUpdate[] GetAllVOSOnlineupdates();

		VOSOnlineUpdate[] GetUninstalledVOSOnlineupdates();

		VOSOnlineUpdate GetVOSOnlineupdateByID(long VOSOnlineUpdateID);

		long SaveVOSOnlineupdate(VOSOnlineUpdate onlineUpdateToSave);

		void DeleteAllVOSOnlineupdates();

		void DeleteOnlineupdate(long VOSOnlineUpdateID);

		void DeleteAllButMostRecentOnlineupdates();

		bool UpdateVOSDatabase(VOSOnlineUpdate updateToUse);
	}
}
