/*
 * Carries the query options sent with a DMP request, marked both for DataContract serialization
 * and for field-based Serializable serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Dorrezo.Evlerio.Services.Dmp.Contract
{
    [Serializable]
    [DataContract]
    public class DmpQueryContext
    {
        private bool _IncludeExportDetails;
        private string _VKNR;
        /// <summary>
        /// Should this request send ExportDetails back?
        /// </summary>
        [DataMember]
        public bool IncludeExportDetails
        {
            get { return _IncludeExportDetails; }
            set { _IncludeExportDetails = value; }
        }
        /// <summary>
        /// Verwaltungskennr
        /// </summary>
        [DataMember]
        public string VKNR
        {
            get { return _VKNR; }
            set { _VKNR = value; }
        }
        /// <summary>
        /// Contextvariables
        /// </summary>
        [DataMember]
        public long CostCenterId { get; set; }
        /// <summary>
        /// A nullable id, unlike CostCenterId, which defaults to 0 when never set.
        /// </summary>
        [DataMember]
        public long? ScheinId { get; set; }
    }
}
