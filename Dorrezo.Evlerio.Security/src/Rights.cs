using System;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Security
{
    /// <summary>
    /// The constants can be used as attribute arguments such as DorrezoPermissionAttribute.Right;
    /// their values are compiled into the callers.
    /// </summary>
    [Serializable]
    public class Rights
    {
        /// <summary>
        /// Localized text loaded from SR at type initialization.
        /// </summary>
        public static readonly string UserManagementAdministrationDescription = SR.Rights_UserManagement_Administration;
        /// <remarks>A special rights for user that may add other user.</remarks>
        public const string UserManagementAdministration = "UserManagement";

        public static readonly string Praxis4MoreAdministrationDescription = SR.Rights_Praxis4More_Administration;
        /// <remarks>Permit a user to make a PraxisMore export/import.</remarks>
        public const string Praxis4MoreAdministration = "Praxis4More";

		public static readonly string AccountingKvdtAdministrationDescription = SR.Rights_AccountingKvdt_Administration;

		/// <summary>
		/// Berechtigung, um ein abgerechnetes Quartal zu löschen.
		/// </summary>
		public const string AccountingKvdtAdministration = "Accounting.Kvdt.Admin";

    }
}
