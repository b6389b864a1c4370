namespace Dorrezo.Evlerio.Dal.Allergy
{
	/// <summary>
	/// Definition of database constants, used when accessing the database
	/// </summary>
	internal sealed class AllergyDataConstants
	{
		/// <summary>
		/// Definition of the stored procedures
		/// </summary>
		internal const string GetAllergyById = "Alg_GetAllergyById";
		/// <summary>
		/// Every allergy procedure shares the Alg_ prefix; a rename in the database has to be
		/// mirrored here.
		/// </summary>
		internal const string InsertAllergy = "Alg_InsertAllergy";
		internal const string UpdateAllergy = "Alg_UpdateAllergy";
		internal const string DeleteAllergy = "Alg_DeleteAllergy";

		/// <summary>
		/// Definition of the database parameter
		/// </summary>
		internal const string AllergyId = "AllergyId";
		/// <summary>
		/// Parameter names carry no '@' prefix here; they must match the Alg_ procedure signatures
		/// exactly.
		/// </summary>
		internal const string Date = "Date";
		internal const string Code = "Code";
		internal const string Name = "Name";
		internal const string Description = "Description";
		internal const string PatientId = "PatientId";
		internal const string CostCenterId = "CostCenterId";
		internal const string CareProviderId = "CareProviderId";

		/// <summary> 
		/// Avoid instantiation of this class.
		/// </summary>
		private AllergyDataConstants()
		{
		}
	}
}
