using System;
using System.Collections.Generic;

namespace Dorrezo.Common.FHIR
{
    /// <summary>
    /// FHIR list of medication base structure, aggregates entries
    /// bound to one patient
    /// </summary>
    public class FHIRList : FHIRResource
    {
        /// <summary>
        /// default constructor for the FHIR lsit
        /// </summary>
        public FHIRList()
        {
            // Each new list gets a fresh random Id; set Id after construction to keep a stable
            // identity.
            this.Id = Guid.NewGuid().ToString();
            // https://www.hl7.org/fhir/list.html - ResourceType is given by class name and used for resource name in resulting bundle.
            this.Resourcename = "List";
        }

        /// <summary>
        /// current status of list e.g. completed, entered in error
        /// </summary>
        public ListStatus status
        {
            get;
            set;
        }

        /// <summary>
        /// type of list e.g. working (user created), changes(as list of updates), working (user designed list)
        /// </summary>
        public ListMode mode
        {
            get;
            set;
        }

        /// <summary>
        /// if list was deleted, it will stay in the system for documentation
        /// </summary>
        public bool deleted
        {
            get;
            set;
        }

        /// <summary>
        /// create xml fragment of this resource
        /// </summary>
        /// <returns>XML string</returns>
        public override string GetXmlFragment()
        {
            // Calling this on FHIRList itself always throws, so only subclasses that override it
            // can be serialised, and an entry holding a plain list throws from FHIREntry.
            throw new NotImplementedException("Please override in derived classes");
        }
    }
}
