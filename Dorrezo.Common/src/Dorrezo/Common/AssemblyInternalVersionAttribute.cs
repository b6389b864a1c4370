using System;

namespace Dorrezo.Common
{
    /// <summary>
    /// Define Attribute class for InternalVersion
    /// string is sufficient as restriction: only one AssemblyInternalVersion per assembly (not per file)
    /// this as opposed to general use of Assembly attributes - which in general are designed to be used in each file
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, Inherited = false, AllowMultiple = false)]
    public sealed class AssemblyInternalVersionAttribute : Attribute
    {
        /// <summary>
        /// The string is kept exactly as given. No format is checked, and null is accepted.
        /// </summary>
        private string _InternalVersion;

        /// <summary>
        /// Construct a new Attribute to specify InternalVersion
        /// </summary>
        /// <param name="version"></param>
        public AssemblyInternalVersionAttribute(string version)
        {
            _InternalVersion = version;
        }

        /// <summary>
        /// Retrieves version from Attribute
        /// </summary>
        public string Version
        {
            get
            {
                return _InternalVersion;
            }
        }
    }
}
