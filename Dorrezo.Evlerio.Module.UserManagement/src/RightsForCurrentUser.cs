/*
 * Works out, once per process, what the logged-in user may do in user management and exposes the
 * result as static read-only flags. The static constructor calls SetUserType, which sorts the
 * current user into one of four roles. SetProperties then fills every flag from a fixed table for
 * that role. The flags keep their values until SetUserType is called again, for example after the
 * logged-in user changes.
 */
using System;
using Dorrezo.Evlerio.Security;

namespace Dorrezo.Evlerio.Module.UserManagement
{
    /// <summary>
    /// Summary description for RightsForCurrentUsers.
    /// </summary>
    public class RightsForCurrentUser
    {
         /// <summary>
         /// This nested enum hides the security namespace's UserTypes inside this class, so the
         /// platform enum has to be written with its full name.
         /// </summary>
         internal enum UserTypes
        {
            DORREZOAdmin = 0,
            Administrator=1,
            UserWithRights=2,
            UserWithOutRights=3,
        }
        /// <summary>
        /// Runs before the first access to any static member. World.Instance.CurrentUser must be
        /// set by then, since SetUserType dereferences it immediately.
        /// </summary>
        static RightsForCurrentUser()
        {
            SetUserType();
        }
        /// <summary>
        /// Checks in order of precedence and stops at the first match: the platform's DORREZOAdmin
        /// type, then the administrator check in UserManagementHelper, then the "UserManagement"
        /// right. An administrator who also holds the right is classed as Administrator.
        /// </summary>
        public static void SetUserType()
        {
            if ((World.Instance.CurrentUser.Type == Dorrezo.Evlerio.Security.UserTypes.DORREZOAdmin))
            {
                _UserType = UserTypes.DORREZOAdmin;
                SetProperties();
                return;
            }
            if (UserManagementHelper.IsCurrentUserAdministrator)
            {
                _UserType = UserTypes.Administrator;
                SetProperties();
                return;
            }

            if (World.Instance.HasRight(World.Instance.CurrentUser, null, "UserManagement"))
            {
                _UserType = UserTypes.UserWithRights;
            }
            else
            {
                _UserType = UserTypes.UserWithOutRights;
            }
            SetProperties();

        }

        /// <summary>
        /// Sets all eleven flags in every branch, so no value from a previous role survives a
        /// reclassification. DORREZOAdmin and Administrator get identical tables.
        /// </summary>
        private static void SetProperties()
        {
            switch (_UserType)
            {
            case UserTypes.DORREZOAdmin:
                _CanAddData = true;
                _CanChangeOtherLoginName = true;
                _CanChangeOtherPasswort = true;
                _CanChangeOtherRules = true;
                _CanChangeSelfLoginName = false;
                _CanChangeSelfPasswort = true;
                _CanChangeSelfRule = false;
                _CanDeleteOtherData = true;
                _CanDeleteOtherUser = true;
                _CanDeleteSelfLogin = false;
                _CanChangeData = true;
                break;
            case UserTypes.Administrator:
                _CanAddData = true;
                _CanChangeOtherLoginName = true;
                _CanChangeOtherPasswort = true;
                _CanChangeOtherRules = true;
                _CanChangeSelfLoginName = false;
                _CanChangeSelfPasswort = true;
                _CanChangeSelfRule = false;
                _CanDeleteOtherData = true;
                _CanDeleteOtherUser = true;
                _CanDeleteSelfLogin = false;
                _CanChangeData = true;
                break;
            // Users holding the right may add, change and delete other users and data and may
            // change their own password.
            case UserTypes.UserWithRights:
                // Unlike the two admin roles, this role keeps the flags for changing other users'
                // login names, passwords and rules false.
                _CanAddData = true;
                _CanChangeOtherLoginName = false;
                _CanChangeOtherPasswort = false;
                _CanChangeOtherRules = false;
                _CanChangeSelfLoginName = false;
                _CanChangeSelfPasswort = true;
                _CanChangeSelfRule = false;
                _CanDeleteOtherData = true;
                _CanDeleteOtherUser = true;
                _CanDeleteSelfLogin = false;
                _CanChangeData = true;
                break;
            case UserTypes.UserWithOutRights:
                // Of all flags, only changing one's own password stays true for this role. Every
                // role leaves the self login name, self rule and self delete flags false.
                _CanAddData = false;
                _CanChangeOtherLoginName = false;
                _CanChangeOtherPasswort = false;
                _CanChangeOtherRules = false;
                _CanChangeSelfLoginName = false;
                _CanChangeSelfPasswort = true;
                _CanChangeSelfRule = false;
                _CanDeleteOtherData = false;
                _CanDeleteOtherUser = false;
                _CanDeleteSelfLogin = false;
                _CanChangeData = false;
                break;
            }
        }

        /// <summary>
        /// Backing value for the role last computed by SetUserType; all flags below are derived
        /// from it.
        /// </summary>
        private static UserTypes _UserType;
        private static UserTypes UserType
        {
            get
            {
                return _UserType;
            }
        }



        private static bool _CanChangeSelfLoginName;
        public static bool CanChangeSelfLoginName
        {
            get { return _CanChangeSelfLoginName; }
        }

        private static bool _CanChangeOtherLoginName;
        public static bool CanChangeOtherLoginName
        {
            get { return _CanChangeOtherLoginName; }
        }

        private static bool _CanChangeSelfPasswort;
        public static bool CanChangeSelfPasswort
        {
            get { return _CanChangeSelfPasswort; }
        }

        private static bool _CanChangeOtherPasswort;
        public static bool CanChangeOtherPasswort
        {
            get { return _CanChangeOtherPasswort; }
        }

        private static bool _CanChangeSelfRule;
        public static bool CanChangeSelfRule
        {
            get { return _CanChangeSelfRule; }
        }

        private static bool _CanChangeOtherRules;
        public static bool CanChangeOtherRules
        {
            get { return _CanChangeOtherRules; }
        }

        private static bool _CanDeleteSelfLogin;
        public static bool CanDeleteSelfLogin
        {
            get { return _CanDeleteSelfLogin; }
        }

        private static bool _CanDeleteOtherUser;
        public static bool CanDeleteOtherUser
        {
            get { return _CanDeleteOtherUser; }
        }

        private static bool _CanDeleteOtherData;
        public static bool CanDeleteOtherData
        {
            get { return _CanDeleteOtherData; }
        }

        private static bool _CanAddData;
        public static bool CanAddData
        {
            get { return _CanAddData; }
        }

        private static bool _CanChangeData;
        public static bool CanChangeData
        {
            get { return _CanChangeData; }
        }

    }
}
