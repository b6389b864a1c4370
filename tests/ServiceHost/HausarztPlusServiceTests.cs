using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using Dorrezo.Evlerio.Client;
using Dorrezo.Evlerio.Tests.Security;
using Xunit;

namespace Dorrezo.Evlerio.Tests.ServiceHost
{
    /// <summary>
    /// 005 in the host: its start asks for its own service through Common's ServiceManager, which
    /// the host fills with the services it serves; the service then answers over SOAP. 083's
    /// HausarztPlusServiceProxy cannot be built under Mono (two of its types share the XML name
    /// Message), so one of its web methods is called as the proxy declares it.
    /// </summary>
    public class HausarztPlusServiceTests : IClassFixture<HostFixture>
    {
        private readonly HostFixture _Host;

        public HausarztPlusServiceTests(HostFixture host)
        {
            _Host = host;
            SecurityServiceTests.AddTestUser();
            AppRuntime.SetContextData(SecurityServiceTests.Login, "geheim", 0);
        }

        [Fact]
        public void TheHostStartsTheModuleAndItsServiceAnswers()
        {
            using (AppSettingProxy proxy = _Host.Address(new AppSettingProxy(), "HausarztPlusService"))
            {
                Assert.Equal("evlerio", proxy.GetAppSetting("databaseInstance"));
            }
        }

        [WebServiceBinding(Name = "HausarztPlusServiceBinding", Namespace = "http://services.example/p4m")]
        public class AppSettingProxy : WebServiceAccessBase
        {
            public AppSettingProxy()
            {
                ServiceName = "HausarztPlusService";
            }

            [SoapDocumentMethod("http://services.example/p4m/GetAppSetting", RequestNamespace = "http://services.example/p4m", ResponseNamespace = "http://services.example/p4m", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
            public string GetAppSetting(string appSettingName)
            {
                return (string)Invoke("GetAppSetting", new object[] { appSettingName })[0];
            }
        }
    }
}
