using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP;
using System;

namespace Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract
{
	/// <summary>
	/// Provides access to the Taking Plan.
	/// </summary>
	public interface ITakingPlanService
	{
		/// <summary>
		/// Replaces the saving part of the PatientRecordEntryHandler, where a
		/// TakingPlan is put into the database as XML format. Data variable takes
		/// the XML (TakingPlan saved in the standard .NET XML format, which you
		/// then put in the database.
		/// Returns: The ID (BPTakingPlanID) of the new record.
		/// </summary>
		/// <param name="plan"></param>
		/// <returns></returns>
		long SavePatientRecordEntry(Plan plan);

		/// <summary>
		/// Replaces the saving part of the PatientRecordEntryHandler, where a
		/// BMPlan is put into the database as XML format. Data variable takes
		/// the XML (TakingPlan saved in the standard .NET XML format, which you
		/// then put in the database.
		/// Returns: The ID (BPTakingPlanID) of the new record.
		/// </summary>
		/// <param name="plan"></param>
		/// <returns></returns>
		long SavePatientRecordEntryForBMP(Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract.BMP.BMPlan plan, long PatientID, long CareProviderId, long CostCenterBaseId);

		/// <summary>
		/// Gets the options of the Taking Plan for a specific user.
		/// </summary>
		/// <remarks>
		/// <para>
		/// Description:
		/// This procedure returns the user specific options used by the Taking Plan. The
		/// options determines the interface of the Taking Plan, how it behaves and its
		/// content.
		/// </para>
		/// </remarks>
		/// <param name="userID">
		/// The ID of the medication card user.
		/// </param>
		/// <returns>
		/// The user specific options used by the Taking Plan.
		/// </returns>
		TakingPlanOptions GetOptions(long userID);

		/// <summary>
		/// Saves the options of the Taking Plan for a specific user.
		/// </summary>
		/// <remarks>
		/// <para>
		/// Description:
		/// This procedure replaces the current user specific options with the new one.
		/// </para>
		/// </remarks>
		/// <param name="options">
		/// The new options.
		/// ClientVersion - Not used
		/// ContinousMedication - Continous usage of medication added directly from Astra, have a container for continous valid medication
		/// EmergencySchema4Weeks - If set emergency schema track 4 weeks (AstraApp setting)
		/// FullDosage - Full dosage with morning,lunch, dinner and night (CPS environment setting) else only morning and evening dosage
		/// HideVariables - Don't show the variable calendars (CPS environment setting)
		/// MedicationRateScale - Scale for the MedicationRate (0,1 or 2 decimals)
		/// MedicationTotalRateScale - Scale for the MedicationTotalRate
		/// NumberSeparator - Number format of total sum (CPS environment setting) (1:".", 2:"," and 3 "&lt;space&gt;")
		/// PrintForViewEdit - Print the plan from the mdoule Show/Edit (not used anymore since we get paramters in the header)
		/// RateTimeEmergency - Compute rates on time else compute Rate differnt base on emergency and continous
		/// ReCalc - Recalculate total plan
		/// Remark - Add remarks with print
		/// ShowEmptyLines - Compress, left out lines with no dosage
		/// ShowDailyAveragedBalance - Provides the possibility to toggle the appearance of
		/// an average daily balance.
		/// </param>
		void SaveOptions(
			TakingPlanOptions options,
			long userID);

		/// <summary>
		/// Get the Taking Plan.
		/// </summary>
		/// <remarks>
		/// <para>
		/// Description:
		/// This procedure returns a taking plan in the object form, based on the
		/// unique taking plans id.
		/// </para>
		/// </remarks>
		/// <param name="planID">
		/// The unique taking plan id.
		/// </param>
		/// <returns>
		/// The taking plan in object form.
		/// </returns>
		Plan LoadTakingPlan(long planID);

		/// <summary>
		/// Save the Taking Plan.
		/// </summary>
		/// <remarks>
		/// <para>
		/// Description:
		/// This procedure saves a taking plan.
		/// </para>
		/// </remarks>
		/// <param name="plan">
		/// The taking plan in form of an object.
		/// </param>
		/// <param name="userID">
		/// The user ID.
		/// </param>
		/// <returns>
		/// Returns the ID of the saved plan if saved correctly
		/// </returns>
		long SaveTakingPlan(
			Plan plan,
			long userID);

		/// <summary>
		/// Delete a taking plan.
		/// </summary>
		/// <param name="request">
		/// Object containing values necessary to delete a taking plan
		/// </param>
		/// <returns>
		/// Response object
		/// </returns>
		DeleteTakingPlanResponse DeleteTakingPlan(
			DeleteTakingPlanRequest request);

		/// <summary>
		/// Saves a marcumar plan
		/// </summary>
		/// <param name="plan">
		/// A container with the marcumar plan XML dump
		/// </param>
		MarcumarPlanContainer SaveMarcumarPlan(
			MarcumarPlanContainer plan);

		/// <summary>
		/// Delete a Marcumar Taking Plan
		/// </summary>
		/// <param name="patientId">
		/// Patient's Id 
		/// </param>
		/// <param name="id">
		/// Marcumar taling plan's Id
		/// </param>
		void DeleteMarcumarPlan(
			Int64 patientId,
			Int64 id);

		/// <summary>
		/// Load a Marcumar Taking Plan
		/// </summary>
		/// <param name="r">
		/// The request
		/// </param>
		/// <returns>
		/// A container with the marcumar plan XML dump
		/// </returns>
		MarcumarPlanContainer LoadMarcumarPlan(
			MarcumarPlanRequest r);

		/// <summary>
		/// Create BMP as a PDF document.
		/// </summary>
		/// <remarks>
		/// <para>
		/// Description:
		/// This procedure create bmp as a PDF byte stream.
		/// </para>
		/// </remarks>
		/// <param name="plan">
		/// The TakingPlan in form of an object.
		/// </param>
		/// <returns>
		/// The PDF byte stream.
		/// </returns>
		byte[] CreateBMPOld(
			Plan plan);


		/// <summary>
		/// Create BMP as a PDF document.
		/// </summary>
		/// <remarks>
		/// <para>
		/// Description:
		/// This procedure create bmp as a PDF byte stream.
		/// </para>
		/// </remarks>
		/// <param name="plan">
		/// The BMPlan in form of an object.
		/// </param>
		/// <returns>
		/// The PDF byte stream.
		/// </returns>
		byte[] CreateBMP(BMP.BMPlan plan);
		#region Get TakingPlanXML
		/// <summary>
		/// Retrieve the Last insert ID from MEP based on Patient Id
		/// </summary>
		/// <param name="PatientID"></param>
		/// <returns></returns>
		long GetMostRecentMEPForPatient(long PatientID);

		/// <summary>
		/// Retrieve the Last insert ID from BMP based on Patient Id
		/// </summary>
		/// <param name="PatientID"></param>
		/// <returns></returns>
		long GetMostRecentBMPIdByPatient(long PatientID);

		/// <summary>
		/// Retrieve the CarrierXML of a BMP based on its Id
		/// </summary>
		/// <param name="BMPID"></param>
		/// <returns></returns>
		string GetBMPCarrierById(long BMPID);

		/// <summary>
		/// Get The full BMP
		/// </summary>
		/// <param name="BMPId"></param>
		/// <returns></returns>
		BMP.BMPlan GetFullBMPByID(long BMPId);
		#endregion

		/// <summary>
		/// Save a new Document
		/// </summary>
		long SaveBMP(
			long BMPID,
			long PatientID,
			DateTime LastTimeStamp,
			string BmpFullCarrierXml,
			long CareProviderId,
			long CostCenterBaseId,
			bool deleted,
			DateTime? wasPrinted);


		/// <summary>
		/// Delete BMP
		/// </summary>
		void DeleteBMP(
			long BMPID,
			bool logicallyOnly);

		/// <summary>
		/// Retrieve CarrierXML based on MEP Id
		/// </summary>
		/// <param name="MEPId"></param>
		/// <returns></returns>
		string GetXMLCarrierFromMEP(
			long MEPId);
	}
}
