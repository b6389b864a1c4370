/*
 * Result holder pairing a DiMusOperationOutcome with settable free-text details.
 */
namespace Dorrezo.Evlerio.Client.Services
{
    public class DiMusOperationStatus
    {
        public string Details { get; set; }
        public DiMusOperationOutcome OutCome { get; set; }
    }
}
