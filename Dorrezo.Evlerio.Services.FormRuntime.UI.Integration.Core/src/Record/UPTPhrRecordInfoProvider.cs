using Dorrezo.Evlerio.Beo.Phr;
using Dorrezo.Evlerio.Services.FormRuntime.UI.Contract;
using Dorrezo.Fxr;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    /// <summary>
    /// A <see cref="UPTPhrRecordInfoProvider"/>.
    /// </summary>
    public class UPTPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        private const string _DisplayName = "[UPT]";
        /// <summary>
        /// One form version only; other UPT versions get no provider.
        /// </summary>
        private static readonly FormResolutionKey _ResolutionKey = FormularDefinitions.Muster07;

        /// <summary>
        /// Initializes a new instance of the <see cref="UPTPhrRecordInfoProvider"/> class.
        /// </summary>
        public UPTPhrRecordInfoProvider()
            : base(_DisplayName)
        {
            AddSupportedForm(_ResolutionKey);
        }

        /// <summary>
        /// Gets the type of the <see cref="SystemEntryType"/> record entry.
        /// </summary>
        /// <returns>The <see cref="SystemEntryType"/>.</returns>
        public override SystemEntryType GetRecordEntryType()
        {
            // The texts come from the base class; only the entry type is set here.
            return SystemEntryType.FormUpt;
        }
    }
}
