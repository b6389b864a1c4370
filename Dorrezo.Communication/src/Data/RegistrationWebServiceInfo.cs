using Dorrezo.Common.Cda;

namespace Dorrezo.Communication.Data
{
    /// <summary>
    /// Describes a registered web service, adding text fields to the identifier it inherits.
    /// </summary>
    public class RegistrationWebServiceInfo : InstanceIdentifier
    {
        #region Public Properties
        /// <summary>Gets or sets the description.</summary>      
		public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        /// <summary>Gets or sets the WSDL location.</summary>  
		public string WsdlLocation
        {
            get { return _WsdlLocation; }
            set { _WsdlLocation = value; }
        }
        /// <summary>Gets or sets the version number.</summary>      
		public string Version
        {
            get { return _Version; }
            set { _Version = value; }
        }
        #endregion

        #region Private Fields
        private string _Description;
        private string _WsdlLocation;
        private string _Version;
        #endregion
    }
}
