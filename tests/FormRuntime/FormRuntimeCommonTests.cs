using System;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Common;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Core;
using Xunit;

namespace Dorrezo.Evlerio.Tests.FormRuntime
{
    /// <summary>
    /// The form runtime's shared types (090): the central-print token with which a saved form is
    /// sent to the central print and opened again from it (004 creates it, 050's print driver
    /// parses it), and the ribbon locator of a form template.
    /// </summary>
    public class FormRuntimeCommonTests
    {
        [Fact]
        public void CentralPrintTokenOpensTheRecordItNames()
        {
            string token = CentralPrintToken.CreateToken(4711, RegistryType.DefaultReferenceRecord, DisplayContext.Dialog);

            FormConfiguration configuration = CentralPrintToken.ParseToken(token);

            Assert.Equal(4711, configuration.RecordId);
            Assert.Equal(RegistryType.DefaultReferenceRecord, configuration.RegistryType);
            Assert.Equal(DisplayContext.Dialog, configuration.DisplayAs);
        }

        [Fact]
        public void CentralPrintTokenWithoutAStoredRecordIsRefused()
        {
            string token = CentralPrintToken.CreateToken(0, RegistryType.Phr, DisplayContext.SubView);

            var error = Assert.Throws<ArgumentException>(() => CentralPrintToken.ParseToken(token));
            Assert.False(string.IsNullOrEmpty(error.Message));
        }

        [Fact]
        public void LocatorTakesTabGroupAndGalleryAndRefusesOtherShapes()
        {
            var locator = new Locator("/Eigene Formulare/Eigene Formulare/FormularChart");

            Assert.Equal("Eigene Formulare", locator.Tab);
            Assert.Equal("Eigene Formulare", locator.Group);
            Assert.Equal("FormularChart", locator.Chart);
            Assert.Null(locator.PopUp);
            Assert.Throws<ArgumentException>(() => new Locator("Tab/Group"));
            Assert.Throws<ArgumentException>(() => new Locator("/Tab/Gr*up"));
        }

        [Fact]
        public void ValidFormVersionIsTheLatestThatHasAlreadyBegun()
        {
            var current = new FormInfo { UniqueName = "Muster_1", ValidFrom = new DateTime(2020, 1, 1) };
            var next = new FormInfo { UniqueName = "Muster_1", ValidFrom = DateTime.Today.AddYears(1) };
            var service = new FormInfoService(new Templates(current, next), new InstanceTracker());

            Assert.Same(current, service.GetValidFormInfo("Muster_1", DateTime.Today));
        }

        /// <summary>The form templates the backend lists.</summary>
        private sealed class Templates : IFormTemplateAgent
        {
            private readonly FormInfo[] _Templates;
            public Templates(params FormInfo[] templates) { _Templates = templates; }
            public FormInfo[] ListAllKnownTemplates() => _Templates;
            public void RefreshKnownTemplates() { }
            public string GetTemplate(Dorrezo.Fxr.FormResolutionKey key) => null;
            public void BeginListAllKnownTemplates(ListAllKnownTemplatesCompletedDelegate loadedCallback) => loadedCallback(_Templates);
        }
    }
}
