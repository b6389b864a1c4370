using System;
using System.Collections.Generic;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract
{
    /// <summary>
    /// The configuration of one validator instance, with its identity, error properties and
    /// attributes.
    /// </summary>
    public class ValidatorSetupData
    {
        public ValidatorSetupData()
        {
            // The collection is created here and its setter is private, so callers fill it but
            // cannot replace it.
            Attributes = new List<ValidatorSetupAttribute>();
        }

        /// <summary>
        /// Id of the instance created by the consumer (and recieved from the verifier)
        /// </summary>
        public virtual Guid Id
        {
            get; 
            set;
        }

        /// <summary>
        /// Id of the validator given by the Verifier
        /// </summary>
        public virtual long ValidatorId
        {
            get; 
            set;
        }

        /// <summary>
        /// Name of the validator as given by the Verifier
        /// </summary>
        public virtual string Name
        {
            get; 
            set;
        }

        /// <summary>
        /// Errorproperties as given by the Verifier
        /// </summary>
        public virtual VerifierErrorProperties ErrorProperties
        {
            get; 
            set;
        }

        /// <summary>
        /// Validator Merkmale as given by the Verifier
        /// </summary>
        public virtual ValidatorIdentity ValidatorIdentity
        {
            get; 
            set;
        }

        /// <summary>
        /// List of Attributes as given by the verifier
        /// </summary>
        public virtual ICollection<ValidatorSetupAttribute> Attributes
        {
            get;
            private set;
        }

        public override string ToString()
        {
            return string.Format("{0} ({1}), {2}", Id, Name, Attributes.Count);
        }
    }
}
