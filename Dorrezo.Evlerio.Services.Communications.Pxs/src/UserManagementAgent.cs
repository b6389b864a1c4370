using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.Communications.Pxs
{
	/// <summary>
	/// Agent for retrieving user information from the user management service
	/// </summary>
	public sealed class UserManagementAgent
	{
		private readonly IUserManagementService _UserManagementService;

		/// <summary>
		/// Create a new instance of UserManagementAgent class
		/// </summary>
		/// <param name="userManagementService">User management service</param>
		/// <exception cref="System.ArgumentNullException">Raised when any argument is null</exception>
		public UserManagementAgent(IUserManagementService userManagementService)
		{
			Guard.ArgumentNotNull(userManagementService, "userManagementService");
			_UserManagementService = userManagementService;
		}

		/// <summary>
		/// Retrieves currently logged user ID using DORREZO Core API
		/// </summary>
		/// <returns>ID of the current user, or 0</returns>
		public long GetCurrentUserID()
		{
			// Returns 0 when there is no world instance or no logged-in user; callers must treat 0
			// as no user.
			return ((World.Instance != null) && (World.Instance.CurrentUser != null)) ? World.Instance.CurrentUser.ID : 0;
		}

		/// <summary>
		/// Retrieves the ID of current care provider using DORREZO Client API
		/// </summary>
		/// <returns>ID of the selected care provider, or 0</returns>
		public long GetSelectedCareProviderID()
		{
			// 0 means no care provider is selected.
			return ((_UserManagementService.SelectedCareProvider != null) ? _UserManagementService.SelectedCareProvider.ID : 0);
		}

		/// <summary>
		/// Retrieves the ID of current cost center using DORREZO Client API
		/// </summary>
		/// <returns>ID of the selected cost center, or 0</returns>
		public long GetSelectedCostCenterID()
		{
			CostCenterBase costCenter = _UserManagementService.GetSelectedCostCenter();
			// 0 means no cost center is selected.
			return ((costCenter != null) ? costCenter.ID : 0);
		}
	}
}
