/*
 * Checks the typed password by hashing it with MD5 and comparing the lowercase hex digest with the
 * string stored under System/Temp/LoginPassword in the property service, then reports the outcome
 * to the view.
 */
using System;
using System.Text;
using Dorrezo.Common;
using Dorrezo.Evlerio.Client.UI;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using System.Security.Cryptography;

namespace Dorrezo.Evlerio.Module.HausarztPlus.ContractManagementS3C
{
    public class PasswordDialogPresenter
    {
        #region private fields
        IPasswordDialogView _View;
        #endregion

        #region constructor/destructor
        public PasswordDialogPresenter(IPasswordDialogView view)
        {
            Guard.ArgumentNotNull<IPasswordDialogView>(view, "View");
            _View = view;
        }
        #endregion

        #region public methods
        public void CheckPassword()
        {
            // Eingabe-Passwort wird mittels MD5 gehashet

            string sAlter = AppRuntime.PropertyService.GetPropertyContainer(0L, UncPathHelper.BuildSysUncPath(UncPathHelper.ExtractPath("System/Temp/LoginPassword")), false).GetString(UncPathHelper.ExtractKey("System/Temp/LoginPassword"), string.Empty);

            byte[] utf8Text = Encoding.UTF8.GetBytes(_View.Password);

            StringBuilder builder = new StringBuilder();
            using (HashAlgorithm md5 = MD5.Create())
            {
                byte[] Hash = md5.ComputeHash(utf8Text);
                foreach (byte b in Hash)
                {
                    // The x2 format writes each byte as two lowercase hex digits, so 10 becomes
                    // "0a" and the 16-byte digest yields 32 characters.
                    builder.AppendFormat("{0:x2}", b);
                }
            }
            _View.Password = string.Empty;
            // string.Equals is ordinal and case-sensitive, so the stored value must be in the same
            // lowercase hex form to match.
            _View.HandleResult( sAlter.Equals(builder.ToString()));
        }

    #endregion
    }
}
