namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Integration.Core.Record
{
    using System;
    using Dorrezo.Evlerio.Beo.Phr;
    using Dorrezo.Fxr;

    /// <summary>
    /// Phr info provider for the aw form.
    /// </summary>
    public class AwPhrRecordInfoProvider : PhrRecordInfoProviderBase
    {
        /// <summary>
        /// Local name for the Aw, this is a short prefix indicating the type
        /// (maker) of form.
        /// </summary>
        private const string _DisplayName = "[AW]";

        /// <summary>
        /// Initializes a new instance of the <see cref="AwPhrRecordInfoProvider"/> class.
        /// </summary>
        public AwPhrRecordInfoProvider()
            : base(_DisplayName)
        {
            // The two keys share one form name and differ only by their validity date, so each
            // dated version must be registered on its own.
            foreach (FormResolutionKey key in _FormKeys)
            {
                AddSupportedForm(key);
            }
        }

        /// <summary>
        /// Gets the system entry type required for a specific form type.
        /// </summary>
        /// <returns>Gets the system entry type required for a specific form type.</returns>
        public override SystemEntryType GetRecordEntryType()
        {
            // Both dated versions file under this entry type.
            return SystemEntryType.FormAttestWunsch;
        }

        /// <summary>
        /// A list of supported resolution keys.
        /// </summary>
        private static readonly FormResolutionKey[] _FormKeys = new[]
            {
                new FormResolutionKey("UnerwuenschteAW", new DateTime(2008, 7, 1)),
                new FormResolutionKey("UnerwuenschteAW", new DateTime(2009, 7, 1))
            };
    }
}
