using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Dorrezo.Evlerio.Security.Wrapper
{
    /// <summary>
    /// Description of Error.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Error -> Id: {Id}, Message: {Message}")]
    [XmlRoot(ElementName = "Error", Namespace = "Dorrezo.Evlerio.Security.Wrapper")]
    public class Error
    {
        /// <summary>
        /// Kept as a string, so it can carry non-numeric codes.
        /// </summary>
        public string Id { get; set; }

        public string Message { get; set; }

        /// <summary>
        /// Default ctor.
        /// </summary>
        public Error()
        {
        }

        #region cloning
        /// <summary>
        /// Returns the deep copy of this object. 
        /// </summary>
        public Error Clone()
        {
            // Both members are strings, so a member-wise copy is enough for a full copy.
            Error c = new Error();
            c.Id = this.Id;
            c.Message = this.Message;

            return c;
        }

        #endregion    
    }
}
