/*
 * Groups a list of KTStammsatz records with a single Guid that marks one EKK entry, so both can be
 * passed around as one value.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Beo.KT
{
    /// <summary>
    /// Model Klasse füf KT Stammsätze die eine EKK-Verknüpfung haben
    /// </summary>
    public class KTStammsaetzeWithEKK
    {
        private List<KTStammsatz> _KTStammsaetze;
        /// <summary>
        /// Guid.Empty until set. Code that reads it can use Guid.Empty to mean that no entry is
        /// marked.
        /// </summary>
        private Guid _MarkedEKK;

        /// <summary>
        /// The list is shared by reference and is null until assigned.
        /// </summary>
        public List<KTStammsatz> KTStammsaetze
        {
            get
            {
                return _KTStammsaetze;
            }

            set
            {
                _KTStammsaetze = value;
            }
        }

        public Guid MarkedEKK
        {
            get
            {
                return _MarkedEKK;
            }

            set
            {
                _MarkedEKK = value;
            }
        }
    }
}
