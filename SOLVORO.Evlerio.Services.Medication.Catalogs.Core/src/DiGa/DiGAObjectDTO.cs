using System;
using Dorrezo.Common.FHIRSerializable;

namespace SOLVORO.Evlerio.Services.Medication.Catalogs.Core.DiGa
{
    /// <summary>
    /// One DiGA directory bundle as DiGaService.GetDigaInfoObject hands it on: the parsed FHIR
    /// bundle and whether a refresh archived the expired cache content, and under which timestamp.
    /// </summary>
    internal class DiGAObjectDTO
    {
        public FHIRBundle DiGAObjectContents { get; set; }

        public bool OldObjectWasSavedOnRefresh { get; set; }

        public DateTime? OldCacheTimeStampAfterRefresh { get; set; }
    }
}
