using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Security.Wrapper;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// Stellt eine Ansicht für einen bestimmten Patienten zur Verfügung. 
    /// Es enthält ein Liste von <see cref="IntegratedCareContractHasTeilnahme"/> und eine Liste mit freigeschaltenen Kontrakten.
    ///
    /// Wird nur in der UI verwendet, d. h. von den Elementen im Patientenstamm um diese anzuzeigen.
    /// </summary>
    public class PatientContractUiData
    {
        /// <summary>
        /// Patient the participations and enabled contracts below belong to.
        /// </summary>
        public Int64 PatientID
        {
            get;
            set;
        }

        public List<IntegratedCareContractHasTeilnahme> PatientParticipations
        {
            get;
            set;
        }

        /// <summary>
        /// Contracts enabled for this patient, stored as strings.
        /// </summary>
        public List<string> EnabledContracts
        {
            get;
            set;
        }
    }
}
