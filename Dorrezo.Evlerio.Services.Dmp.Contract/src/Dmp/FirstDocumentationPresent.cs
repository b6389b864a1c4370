/*
 * Pairs a program identifier with a flag that tells whether a first documentation exists for it.
 * IDmpService.AreFirstDocumentationPresent returns these records, one for each entry.
 */
using Dorrezo.Evlerio.Services.Dmp.Contract.Dto;

namespace Dorrezo.Evlerio.Services.Dmp.Contract.Dmp
{
    public class FirstDocumentationPresent
    {
        public FirstDocumentationPresent() { }

        public FirstDocumentationPresent(DmpKbvIdentifier identifier, bool present)
        {
            this.KbvIdentifier = identifier;
            this.IsFirstDocumentationPresent = present;
        }

        public DmpKbvIdentifier KbvIdentifier { get; set; }

        public bool IsFirstDocumentationPresent { get; set; }
    }
}
