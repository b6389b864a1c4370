/*
 * Shows the login dialog on its own message loop and lets other callers close or refresh it while
 * it is open. PerformLogin keeps the dialog in a field until the loop ends, and TearDownModule and
 * RefreshUI act only while that field is set. GetFeatureProvider builds a feature provider from a
 * stored client-type number.
 */
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.PropertyService.Common;
using Dorrezo.Common;
using System;

namespace Dorrezo.Evlerio.Module.General
{
    public class LoginInitialization : Client.ILoginInitialization
    {
        private LoginDialog _loginDialog;
        private const string _ClientTypeProperty = "ClientType";

        // At the moment, all calls uses this InstancePartyId
        private const long _InstancePartyId = 0; 
        private readonly string _ProviderPath = UncPathHelper.BuildUncPath(WellKnownPropertyStore.PatientModule, new string[]{"/General/FeatureProvider/"});

        public LoginInitialization()
        {
        }

        /// <summary>
        /// Handles the Login of user
        /// </summary>
        public void PerformLogin()
        {
            _loginDialog = new LoginDialog(AppRuntime.ContentManager);
            // Blocks until the dialog closes; meanwhile the field lets TearDownModule and
            // RefreshUI reach the dialog.
            System.Windows.Forms.Application.Run(_loginDialog);
            _loginDialog = null;
        }

        /// <summary>
        /// Close the login window
        /// </summary>
        public void TearDownModule()
        {
            CloseLogin();
        }

        /// <summary>
        /// This method is deprecated. At the moment FeatureProvider is set by app.config values.
        /// </summary>
        [Obsolete("This method is deprecated. At the moment FeatureProvider is set by app.config values.")]
        public AppFeatureProvider GetFeatureProvider()
        {
            IPropertyContainer providerProperty = AppRuntime.PropertyService.GetPropertyContainer(_InstancePartyId, _ProviderPath, false);
            AppClientType clientType = AppClientType.Viewer;
            // A missing property yields 0; any number not defined in AppClientType, say 99, leaves
            // the Viewer default.
            int clientVal = providerProperty.GetInt32(_ClientTypeProperty, 0);


            if (Enum.IsDefined(typeof(AppClientType), clientVal))
            {
                clientType = (AppClientType)clientVal;
            }

            return new AppFeatureProvider(clientType, null, null);
        }

        private delegate void FadeOutDelegate();

        /// <summary>
        /// Close the login window
        /// </summary>
        private void CloseLogin()
        {
            // Copied to a local so the checks and the Invoke use one instance even if PerformLogin
            // clears the field meanwhile.
            LoginDialog loginDialog = _loginDialog;
            if (loginDialog != null && loginDialog.InvokeRequired)
            {
                // Invoke runs FadeOut on the dialog's thread and waits for it to finish.
                loginDialog.Invoke(new FadeOutDelegate(loginDialog.FadeOut));
            }
        }

        public void RefreshUI()
        {
            if (_loginDialog != null)
            {
                _loginDialog.RefreshUI(AppRuntime.ContentManager, false);
            }
        }
    }
}
