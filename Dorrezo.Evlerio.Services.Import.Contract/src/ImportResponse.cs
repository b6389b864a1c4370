/*
 * Result of ImportPatientData: counts of imported and faulty patients, plus the error list.
 */
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.Import.Contract
{
    public class ImportResponse
    {
        public int ImportedPatientCount { get; set; }

        public int FaultyPatientCount { get; set; }

        public List<ImportError> Errors { get; set; }
    }
}
