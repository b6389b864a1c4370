using SOLVORO.Evlerio.Services.Communication.Contract;

using Dorrezo.Evlerio.Beo.PatientManagement;
using Dorrezo.Evlerio.Services.Legacy.Patient.Contract;
using Dorrezo.Evlerio.Services.Medication.TakingPlan.Contract;
using Dorrezo.Evlerio.Services.Legacy.Contract;


using Dorrezo.Fxr;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Core;

namespace Dorrezo.Evlerio.Module.Patient.PatientManagement.Library
{
	/// <summary>
	/// Holds shared string keys for list views and search context menu entries. Changing a value
	/// breaks any code or stored setting that matches on the old text.
	/// </summary>
	public class PMLibrary
	{
		#region Constructors
		public PMLibrary()
		{

		}
		#endregion
		#region Constants
		#region listView
		/// <summary>
		/// The view identifiers are wrapped in '#' on both sides; keep that form when adding new
		/// ones so they follow the same pattern.
		/// </summary>
		public const string SearchViewIdentifier = "#SEARCHVIEW#";
		public const string WaitingRoomViewIdentifier = "#WAITINGROOMVIEW#";
		public const string HpPatientSearchViewIdentifier = "#HPPATIENTSEARCHVIEW#";
		public const string DoctorListViewIdentifier =      "#DOCTORLISTVIEW#";
		public const string AddressListViewIdentifier =     "#ADDRESSLISTVIEW#";


		#endregion

		#endregion

		#region Search Contstants

		/// <summary>
		/// This value ends with an underscore and acts as a prefix for waiting room entries, unlike
		/// the full names that follow it.
		/// </summary>
		public const string SearchContextMenuWRAddOn = "search_in_wr_";		//technical name of the context menu
		/// <summary>
		/// The common menu names all start with "search_in_"; each value has to stay distinct from
		/// the others.
		/// </summary>
		public const string SearchContextMenuCommonPatient = "search_in_patient_lists";
		public const string SearchContextMenuCommonPatientInactive = "search_in_patient_inactive_lists";
		public const string SearchContextMenuCommonDoctor	 = "search_in_doctor_lists";
		public const string SearchContextMenuCommonEmployer = "search_in_employer_lists";
		public const string SearchContextMenuCommonWRAll = "search_in_all_wr";
		public const string SearchContextMenuCommonIVAll = "search_in_all_iv";
		public const string SearchContextMenuCommonDmpAll = "search_in_all_dmp";
		/// <summary>
		/// Technical name of the diagnosis context menu item
		/// </summary>
		public const string SearchContextMenuCommonDiagnosis = "search_in_diagnosis";

		/// <summary>
		/// Technical name of the formular context menu item
		/// </summary>
		public const string SearchContextMenuCommonFormular = "search_in_formulars";

		#endregion

		/// <summary>
		/// Define a delegate to report when a new PatientDocument has been signed in the Patient Document history
		/// </summary>
		public delegate void PatientDocumentChangedDelegate();


	}

}
