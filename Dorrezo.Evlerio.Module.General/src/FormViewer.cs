/*
 * Creates a form through FormFactory when constructed and shows it on request. ShowContactForm
 * first fills the "Lizenznr" and "produktversion" labels with the user's licence key and the
 * application title and version.
 */
using System;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr.Elements;

namespace Dorrezo.Evlerio.Module.General
{
    internal class FormViewer
    {
        readonly IClientForm _Form;

        public FormViewer(string formName, DateTime validFrom)
        {
            var formFactory = new FormFactory(formName, validFrom);
            _Form = formFactory.Create();
        }

        public void ShowContactForm()
        {
            var lizenzLabel = _Form.FindByIdAndCast<Label>("Lizenznr");
            var produktLabel = _Form.FindByIdAndCast<Label>("produktversion");

            lizenzLabel.Text = World.Instance.CurrentUser.Organisation.LicenceKey;
            // Title and version are joined with a single space.
            produktLabel.Text = AppRuntime.ContentManager.ApplicationTitle + " " + AppRuntime.ContentManager.ApplicationVersion;
            
            Show();
        }

        public void Show()
        {
            _Form.ShowView();
        }
    }
}
