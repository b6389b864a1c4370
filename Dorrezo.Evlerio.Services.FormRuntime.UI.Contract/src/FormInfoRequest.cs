/*
 * Carries a form name, an identifying name, two optional dates and two optional flags; the
 * nullable properties let a caller leave a value unset, and nothing here checks or combines them.
 */
using System;

namespace Dorrezo.Evlerio.Services.FormRuntime.UI.Contract
{
    public class FormInfoRequest
    {
        public FormInfoRequest()
        {
        }

        public string FormName { get; set; }

        public DateTime? ValidFrom { get; set; }

        public DateTime? Date { get; set; }

        public bool? IsIntendedToPatients { get; set; }

        public bool? IsIntendedToCareProviders { get; set; }

        public string IdentifyingName { get; set; }
    }
}
