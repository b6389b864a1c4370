/*
 * Carries two selection-check results: a diagnosis-with-attachment flag and an excluded-entries
 * message.
 */
namespace Dorrezo.Evlerio.Services.Communications.Pxs.ClientModule {
    internal sealed class SelectionCheckReport {
        public bool SelectionContainsDiagnosisWithAttachment { get; set; }

        public string ExcludedEntriesMessage { get; set; }
    }
}
