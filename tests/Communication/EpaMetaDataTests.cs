using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Dorrezo.Evlerio.Beo.Phr;
using SOLVORO.Evlerio.Services.Communication.Contract.ePA.Backend;
using SOLVORO.Evlerio.Services.Communication.Contract.ePA.easyTI;
using Xunit;
using TypeCode = SOLVORO.Evlerio.Services.Communication.Contract.ePA.MetaData.TypeCode;

namespace Dorrezo.Evlerio.Tests.Communication
{
    public class EpaMetaDataTests
    {
        [Fact]
        public void LaboratoryAndXRayEntriesMapToTheirOwnCategoriesBothWays()
        {
            Assert.Same(TypeCode.ErgebnisseDiagnostik, TypeCode.FromSystemEntryType(SystemEntryType.Labor));
            Assert.Same(TypeCode.ErgebnissebildgebenderDiagnostik, TypeCode.FromSystemEntryType(SystemEntryType.Röntgenbefund));
            Assert.Equal(SystemEntryType.Labor, TypeCode.FromTypeCode(new easyTIsystemCode { code = "BEFU" }));
            Assert.Equal(SystemEntryType.Röntgenbefund, TypeCode.FromTypeCode(new easyTIsystemCode { code = "BILD" }));
        }

        [Fact]
        public void AnInformationCallWithoutAnInsurantSendsNoInsurantId()
        {
            var handler = new RecordingHandler();
            var service = new Information_Service(new HttpClient(handler) { BaseAddress = new System.Uri("http://localhost/") });

            service.GetRecordStatusAsync("Evlerio").Wait();

            Assert.Equal("/information/api/v1/ehr", handler.Request.RequestUri.AbsolutePath);
            Assert.False(handler.Request.Headers.Contains("x-insurantid"));
        }

        /// <summary>Answers every request with 200 and keeps the last one.</summary>
        private sealed class RecordingHandler : HttpMessageHandler
        {
            public HttpRequestMessage Request;

            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                Request = request;
                return Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(string.Empty) });
            }
        }
    }
}
