using System;

namespace Dorrezo.Evlerio.Services.HausarztPlus.Core.Verifier.Contract
{
    /// <summary>
    /// One configured name and value pair for a validator; the value is stored as a string and
    /// converted by the consuming validator.
    /// </summary>
    public class ValidatorSetupAttribute
    {
        /// <summary>
        /// Id of the instance created by the consumer (and recieved from the verifier)
        /// </summary>
        public virtual Guid Id
        {
            get;
            set;
        }

        /// <summary>
        /// Id of the attribute given by the Verifier for identification purposes
        /// </summary>
        public virtual long AttributeId
        {
            get;
            set;
        }

        /// <summary>
        ///  name of the Attribute as given by the Verifier
        /// </summary>
        public virtual string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Value of the attribute as recieved by the verifier
        /// </summary>
        public virtual string Value
        {
            get;
            set;
        }


        /// <summary>
        /// flag indicating whether the attribute is required by the verifier
        /// </summary>
        public virtual bool Required
        {
            get;
            set;
        }

        /// <summary>
        /// Description of the Attribute given by the Verifier
        /// </summary>
        public virtual string Description
        {
            get;
            set;
        }

        /// <summary>
        /// Attribute gerade Data-Type
        /// </summary>
        public virtual string AttributeType
        {
            get;
            set;
        }

        /// <summary>
        /// Prints "Mandatory" or "Optional" from the Required flag.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}, {1}, {2}, {3}, {4}", Id, Name, Value, AttributeType, (Required ? "Mandatory" : "Optional"));
        }
    }

}
