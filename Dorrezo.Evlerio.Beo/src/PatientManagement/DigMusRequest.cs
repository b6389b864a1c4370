using System;
using Dorrezo.Evlerio.Beo.Analyses.SmartObjects;

namespace Dorrezo.Evlerio.Beo.PatientManagement
{
    /// <summary>
    /// Class DigMusRequest
    /// </summary>
    public class DigMusRequest
    {
        /// <summary>
        /// Member variable
        /// </summary>
        private long? _CareProviderId = new long?();

        /// <summary>
        /// Initializes a new instance of the <see cref="DigMusRequest"/> class.
        /// </summary>
        public DigMusRequest()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="DigMusRequest"/> class.
        /// </summary>
        /// <param name="costCenterId">The cost center id.</param>
        public DigMusRequest(long costCenterId) : this()
        {
            CostCenterId = costCenterId;
        }

        /// <summary>
        /// Gets or sets the cost center id.
        /// </summary>
        /// <value>The cost center id.</value>
        public long CostCenterId { set; get; }

        /// <summary>
        /// Gets or sets the patient id.
        /// </summary>
        /// <value>The patient id.</value>
        public long PatientId { set; get; }

        /// <summary>
        /// Gets or sets the start date.
        /// </summary>
        /// <value>The start date.</value>
        public DateTime StartDate { set; get; }

        /// <summary>
        /// Gets or sets the max date.
        /// </summary>
        /// <value>The max date.</value>
        public DateTime MaxDate { set; get; }

        /// <summary>
        /// Gets or sets the patient nr.
        /// </summary>
        /// <value>The patient nr.</value>
        public int PatientNr { set; get; }

        /// <summary>
        /// Gets or sets the care provider id.
        /// </summary>
        /// <value>The care provider id.</value>
        public long? CareProviderId 
        { 
            set { _CareProviderId = value; }
            get 
            { 
                //Is nullable and has a value less than or equal to 0
                if (_CareProviderId.HasValue && _CareProviderId.Value <= 0)
                {
                    //Set empty
                    return new long?();
                }
                else
                {
                    //Just retrieve
                    return _CareProviderId;
                }
            }
        }

        /// <summary>
        /// Gets or sets the state.
        /// </summary>
        /// <value>The state.</value>
        public DigMusStates State { set; get; }

        /// <summary>
        /// Separate from State; uses DigMusDocumentType rather than the SignedDocumentType used on
        /// the rows.
        /// </summary>
        public DigMusDocumentType DocumentType { set; get; }
    }
}
