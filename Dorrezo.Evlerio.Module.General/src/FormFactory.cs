/*
 * Builds a client form from a named template that is valid from a given date. The form opens as a
 * dialog and creates a reference record when saved. Users other than the admin type are also bound
 * to their selected cost center.
 */
using System;
using Dorrezo.Evlerio.Client.Services;
using Dorrezo.Evlerio.Security;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;

namespace Dorrezo.Evlerio.Module.General
{
    internal class FormFactory
    {
        readonly string _FormName;
        readonly DateTime _ValidFrom;

        public FormFactory(string formName, DateTime validFrom)
        {
            _FormName = formName;
            _ValidFrom = validFrom;
        }

        /// <summary>
        /// These field initializers run before the constructor body, so both services are resolved
        /// as each factory is created.
        /// </summary>
        readonly IFormFactoryService _FormFactoryService = ServiceManager.GetService<IFormFactoryService>();
        readonly IUserManagementService _UserManagementService = ServiceManager.GetService<IUserManagementService>();

        public IClientForm Create()
        {
            IFormCreationExpression expression = From.TemplateIdentifiedBy(_FormName, _ValidFrom)
                .DisplayedAsDialog().WithDisabledUnsafedDataProtection().WhenSavedCreatesReferenceRecord();

            // Only the admin user type skips the cost center binding.
            if (World.Instance.CurrentUser.Type != UserTypes.DORREZOAdmin)
                expression.WithBinding(_UserManagementService.GetSelectedCostCenter());

            return _FormFactoryService.CreateForm( expression );
        }
    }
}
