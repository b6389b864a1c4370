/*
 * Static helper that gives user-management code its feature flags, lookups of the current user and
 * organisation, and two small utilities. Several flags are read from the license feature provider
 * on first access and then cached in nullable static fields for the life of the process. Others
 * are set by callers, fixed to true, or read again from the property service on every access. The
 * static constructor loads the organisation admin's initial password once and ignores any failure,
 * so the type still initialises. Password hashing and BSNR validation are stateless.
 */
#region Usings

using System;
using System.Security.Cryptography;
using System.Text;

using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Security;
using Dorrezo.Common;
using Dorrezo.Common.Util;


using Dorrezo.Evlerio.Services.Legacy.Contract;
using Patient = Dorrezo.Evlerio.Services.Legacy.Patient.Contract; 

using System.Windows;


#endregion

namespace Dorrezo.Evlerio.Module.UserManagement
{
    internal class UserManagementHelper
    {
        #region Konstanten

        private const string _PropertyOrganisationRoot = "//dbs/Security/Organisation";
        private const string _PropertyOrgaAdminPasswordField = "DefaultAdminPassword";
        private const string _AdditionalDefaultAdminPass = "0000";
        internal const string OrganisationAdminName = "Administrator";
        internal const string WaitRoom = "WaitRoom";
        #endregion
        #region Membervariablen

        /// <summary>
        /// For each nullable cache, null means the value has not been computed yet.
        /// </summary>
        private static System.Nullable<Boolean> _IsWELDELOR;
        private static Boolean _IsDMPEnabled;
        private static System.Nullable<Boolean> _DmpLicenceKeyIsExpired;
        private static bool _IsKVAbrechnungEnabled;
        private static bool _IsMovePatientEnabled;
        private static System.Nullable<Boolean> _IsP4M;
        private static System.Nullable<Boolean> _IsCurrentUserAdministrator;
        /// <summary>
        /// Stays null if the static constructor fails or finds no property container.
        /// </summary>
        private static string _OrganizationAdminInitialPassword;
        #endregion

        #region Konstruktor

        /// <summary>
        /// Runs once, before any static member is first used; any exception is swallowed, so the
        /// password field simply keeps its default.
        /// </summary>
        static UserManagementHelper()
        {
            try
            {
                IPropertyContainer PropOrganization = AppRuntime.PropertyService.GetPropertyContainer( World.Instance.ID, _PropertyOrganisationRoot, false );
                if( PropOrganization != null)
                {
                    // GetString returns the fallback constant when the field is absent.
                    _OrganizationAdminInitialPassword = PropOrganization.GetString(_PropertyOrgaAdminPasswordField, _AdditionalDefaultAdminPass );
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Eigenschaften


        /// <summary>
        /// Computed on first read and cached; if FeatureProvider is null the cached value is false
        /// and is never recomputed, even if a provider appears later.
        /// </summary>
        internal static Boolean IsWELDELOR
        {
            get
            {
                if( ! _IsWELDELOR.HasValue)
                {
                    if ( AppRuntime.FeatureProvider != null)
                        _IsWELDELOR = AppRuntime.FeatureProvider.hasFunction(AppClientLicenseFunction.WeldeLorAdaption);
                    else
                        _IsWELDELOR = false;
                }
                return _IsWELDELOR.Value;
            }
        }

        
        /// <summary>
        /// A plain flag with no lazy lookup; it stays false until a caller sets it.
        /// </summary>
        internal static Boolean IsDMPEnabled
        {
            get { return _IsDMPEnabled; }
            set { _IsDMPEnabled = value; }
        }


        /// <summary>
        /// Cached on first read; unlike IsWELDELOR, this does not check FeatureProvider for null
        /// first.
        /// </summary>
        internal static Boolean DmpLicenceKeyIsExpired
        {
            get
            {
                if( ! _DmpLicenceKeyIsExpired.HasValue)
                {
                    _DmpLicenceKeyIsExpired = AppRuntime.FeatureProvider.DmpLicenceKey ==
                        LicenceKeyValidation.LicenceKeyExpired;
                }
                return _DmpLicenceKeyIsExpired.Value;
            }
        }


        /// <summary>
        /// Reuses IsP4M's cached license check, so it always equals IsP4M.
        /// </summary>
        internal static Boolean IsLaborEnabled
        {
            get { return IsP4M;
            }
        }


        internal static Boolean IsKVAbrechnungEnabled
        {
            get { return _IsKVAbrechnungEnabled; }
            set { _IsKVAbrechnungEnabled = value; }
        }


        internal static Boolean IsPrivatAbrechnungEnabled
        {
            get { return IsP4M;
            }
        }


        internal static Boolean IsStatisticEnabled
        {
            get { return true; }
        }


        /// <summary>
        /// Reads the property container again on every access, so a changed setting is picked up
        /// without a restart; the backing field only keeps the last result.
        /// </summary>
        internal static Boolean IsMovePatientEnabled
        {
            get
            {
                if (AppRuntime.PropertyService.GetPropertyContainer(0, UncPathHelper.BuildDbsUncPath(UncPathHelper.ExtractPath("/System/PatientFromOtherCostCenter/")), false).
                                                GetBoolean(UncPathHelper.ExtractKey("ShowPatientCCButton"), false))//falls erlaubt/vorhanden
                {
                    _IsMovePatientEnabled = true;
                }
                else
                {
                    _IsMovePatientEnabled = false;
                }
                return _IsMovePatientEnabled;
            }
        }


        internal static Boolean IsShowPricesInStatisticEnabled
        {
            get { return true; }
        }


        internal static Boolean IsP4M
        {
            get
            {
                if( ! _IsP4M.HasValue)
                {
                    _IsP4M = AppRuntime.FeatureProvider.hasFunction( AppClientLicenseFunction.P4MLicence);
                }
                return _IsP4M.Value;
            }
        }


        /// <summary>
        /// Evaluated again on every access rather than served from the cache; any exception while
        /// reading the current user's type yields false.
        /// </summary>
        internal static Boolean IsCurrentUserAdministrator
        {
            get
            {
                try
                {
                    _IsCurrentUserAdministrator = World.Instance.CurrentUser.Type == UserTypes.Administrator;
                    return _IsCurrentUserAdministrator.Value;
                }
                catch
                {
                    return false;
                }
            }
        }


        internal static String OrganizationAdminInitialPassword
        {
            get { return _OrganizationAdminInitialPassword; }
        }

       
        /// <summary>
        /// Throws InvalidOperationException when there are no organisations; EPrescriptionReader
        /// users get the first organisation, and every other user type gets its own.
        /// </summary>
        internal static Organisation ActiveOrganization
        {
            get
            {
                if(World.Instance.Organisations.Length < 1)
                {
                    throw new InvalidOperationException("no organizations available");
                }

                Organisation Result = null;

                if (World.Instance.CurrentUser.Type != UserTypes.EPrescriptionReader)
                {
                    Result = World.Instance.CurrentUser.Organisation;
                }
                else
                {
                    Result = World.Instance.Organisations[0];
                }
                return Result;
            }
        }

        #endregion
        
        #region Methoden



        /// <summary>
        /// Hashes the password's UTF-8 bytes with MD5 and appends each byte as two lowercase hex
        /// digits, giving a 32-character string. For example, byte 0x0A becomes "0a". A null
        /// password throws inside Encoding.GetBytes.
        /// </summary>
        internal static string GetEncryptedPassword(string password)
        {
            string Result = "";
            byte[] bytesToBeEncrypted = Encoding.UTF8.GetBytes(password);
            byte[] passwordHash = MD5.Create().ComputeHash(bytesToBeEncrypted);

            foreach(byte cByteValue in passwordHash)
            {
                Result += cByteValue.ToString("x2");
            }
            return Result;
        }

 
        /// <summary>
        /// Only reports the problem: it shows a warning box when validation fails and returns
        /// normally either way, so callers get no result to act on.
        /// </summary>
        internal static void ValidateBSNR( String BSNR )
        {
            if( !BSNRValidator.ValidateBsnr( BSNR, false))
            {
                System.Windows.Forms.MessageBox.Show( string.Format( SR.GUI_Message_InvalidKVNr, "BSNR"), "Hinweis", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
            }
        }
        #endregion

    }
}
