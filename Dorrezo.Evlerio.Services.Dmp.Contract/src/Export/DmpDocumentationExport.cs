using System;

namespace Dorrezo.Evlerio.Services.Dmp.Contract.Export
{
    /// <summary>
    /// One export of a documentation: when, by whom, from which originator, to which
    /// receiving office.
    /// </summary>
    public class DmpDocumentationExport
    {
        public DmpDocumentationExport()
        {
        }

        public DmpDocumentationExport(long dmpDocumentationId)
        {
            DmpDocumentationId = dmpDocumentationId;
        }

        public long DmpDocumentationId { get; set; }

        public Guid DatenannahmestellenId { get; set; }

        public string OrganizationIK { get; set; }

        public int KbvIdentifierDmp { get; set; }

        public int KV { get; set; }

        public int KTGruppe { get; set; }

        public DateTime? ExportedDate { get; set; }

        public long? UserId { get; set; }

        public string Originator { get; set; }
    }
}
