using System;
using Dorrezo.Evlerio.Services.Dmp.Contract.Xml.Data;

namespace Dorrezo.Evlerio.Services.Dmp.Contract.Export
{
    /// <summary>
    /// A documentation on its way through the export: its XML, the receiving office and
    /// the header values the file names and shipping lists are built from.
    /// </summary>
    public class DmpDocumentationContext
    {
        public DmpDocumentation DmpDoc { get; set; }

        public string XmlDoc { get; set; }

        public Guid DatenannahmestellenId { get; set; }

        public string Originator { get; set; }

        public string Recipient { get; set; }

        public string BSNR { get; set; }

        public string KrankenhausIK { get; set; }

        public string OrganizationIK { get; set; }

        public string KassenNr { get; set; }

        public string Versichertennummer { get; set; }

        public string PatientName { get; set; }

        public string DmpFallNummer { get; set; }

        public HeaderElementPreQ42014.Person Medic { get; set; }

        public int SequenceNumber { get; set; }
    }
}
