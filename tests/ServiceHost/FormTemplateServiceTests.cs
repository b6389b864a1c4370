using System;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Services.FormRuntime.Entity.Contract.FormTemplateClient;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>010's template proxy against the host's FormTemplateService (103 DynFormsDataAccess) and MariaDB.</summary>
    public class FormTemplateServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;

        public FormTemplateServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        /// <summary>
        /// Of a form stored in two versions the newest is listed; each version's template is read
        /// by its valid-from day, and a day no version starts on is answered as failed.
        /// </summary>
        [Fact]
        public void TheNewestFormsAreListedAndATemplateIsReadByItsDay()
        {
            string name = "Muster" + Guid.NewGuid().ToString("N").Substring(0, 8);
            RoundRobinServiceTests.Run("INSERT INTO DynFormDefinition (Name, ValidFrom, DisplayName, Description, FormDef) VALUES "
                + "('" + name + "', '2020-01-01', 'Muster alt', 'alt', '<Form v=\"1\"/>'), ('" + name + "', '2024-07-01', 'Muster neu', 'neu', '<Form v=\"2\"/>')");
            try
            {
                using (FormTemplateServiceProxy proxy = _Host.Address(new FormTemplateServiceProxy(), "FormTemplateService"))
                {
                    ListAllKnownFormsResponse list = proxy.ListAllKnownForms();
                    Assert.True(list.Succesful);
                    FormInfoDto form = Assert.Single(list.Forms, f => f.UniqueName == name);
                    Assert.Equal(new DateTime(2024, 7, 1), form.ValidFrom);
                    Assert.Equal("Muster neu", form.DisplayName);

                    Assert.Equal("<Form v=\"1\"/>", proxy.GetTemplate(new GetTemplateRequest { UniqueName = name, ValidFrom = new DateTime(2020, 1, 1) }).Template);
                    GetTemplateResponse missing = proxy.GetTemplate(new GetTemplateRequest { UniqueName = name, ValidFrom = new DateTime(2021, 1, 1) });
                    Assert.False(missing.Succesful);
                    Assert.Null(missing.Template);
                }
            }
            finally
            {
                RoundRobinServiceTests.Run("DELETE FROM DynFormDefinition WHERE Name = '" + name + "'");
            }
        }
    }
}
