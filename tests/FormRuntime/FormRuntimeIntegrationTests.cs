using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record;
using Dorrezo.Fxr;
using Xunit;

namespace Dorrezo.Evlerio.Tests.FormRuntime
{
    /// <summary>
    /// The record texts behind 004's integration service, which 050 builds at its start: each known
    /// form (079's FormularDefinitions, keys by name alone) has its provider, an unknown one none.
    /// </summary>
    public class FormRuntimeIntegrationTests
    {
        [Fact]
        public void EachKnownFormHasItsRecordTextProviderAndAnUnknownOneNone()
        {
            PhrRecordInfoService service = new PhrRecordInfoService();

            Assert.True(service.HasProvider(FormularDefinitions.MusterAFK));
            Assert.True(service.HasProvider(new FormResolutionKey(FormularDefinitions.MusterAFK.UniqueName)));
            Assert.False(service.HasProvider(new FormResolutionKey("Kein_Formular")));
        }
    }
}
