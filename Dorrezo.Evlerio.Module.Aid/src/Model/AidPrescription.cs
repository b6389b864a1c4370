/*
 * Plain data holder for a saved aid prescription, whose AidIds map each aid Guid to an int count.
 */
using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Module.Aid.Model
{
    internal class AidPrescription
    {
        public String Description
        {
            get;
            set;
        }

        public DateTime CreatedDate
        {
            get;
            set;
        }

        public Guid ID
        {
            get;
            set;
        }

        public SortedList<Guid, int> AidIds
        {
            get;
            set;
        }
    }
}
