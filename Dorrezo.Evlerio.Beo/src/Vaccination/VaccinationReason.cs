/*
 * Plain data holder linking a reason identifier to a vaccination identifier, with a code and a
 * name.
 */
using System.Resources;

namespace Dorrezo.Evlerio.Beo.Vaccination
    {
    public class VaccinationReason
        {
        public VaccinationReason()
            {

            }

        public long ReasonId { get; set; }
        public long VaccinationId { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        }
    }
