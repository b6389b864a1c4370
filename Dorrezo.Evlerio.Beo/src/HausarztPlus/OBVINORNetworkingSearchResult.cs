using System;
using System.Collections.Generic;
using Dorrezo.Evlerio.Beo.Common;

namespace Dorrezo.Evlerio.Beo.HausarztPlus
{
    /// <summary>
    /// One recipient found in the OBVINOR networking directory: a practice (with its doctors), a
    /// hospital, or a recipient group (<see cref="RecipientGroupId"/> other than 0). A failed
    /// search comes back as an entry carrying the error.
    /// </summary>
    [Serializable]
    public class OBVINORNetworkingSearchResult : OBVINORError
    {
        private List<OBVINORNetworkingDoctor> _Doctors = new List<OBVINORNetworkingDoctor>();

        /// <summary>0 for a practice or hospital, else the id of the recipient group.</summary>
        public long RecipientGroupId { get; set; }

        /// <summary>Id of the document data row the recipient was read from.</summary>
        public long ID { get; set; }

        public string BSNR { get; set; }

        public int IK { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string Address { get; set; }

        public string Street { get; set; }

        public string ZIP { get; set; }

        public string City { get; set; }

        public List<OBVINORNetworkingDoctor> Doctors
        {
            get { return _Doctors; }
            set { _Doctors = value ?? new List<OBVINORNetworkingDoctor>(); }
        }
    }

    /// <summary>A doctor of a networked practice.</summary>
    [Serializable]
    public class OBVINORNetworkingDoctor
    {
        /// <summary>Id of the document data row the doctor was read from.</summary>
        public long ID { get; set; }

        public string LANR { get; set; }

        public string Name { get; set; }
    }
}
