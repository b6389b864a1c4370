using System;
using System.Diagnostics;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    /// <summary>
    /// Represents the doctor type.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("DoctorType -> Id: {Id}, Name: {Name}")]    
    public class DoctorType
    {
        /// <summary>
        /// Gets or sets the id.
        /// </summary>
        /// <value>The id.</value>
        public Int32 Id { get; set; }
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public String Name { get; set; }
    }
}
