using System;
using Dorrezo.Communication.Data;
using Dorrezo.Evlerio.Services.Communications;

namespace Dorrezo.Evlerio.Services.Communication.Telematics
{
    /// <summary>
    /// This class is representating a BinaryData
    /// </summary>
    [Serializable]
    public class BinaryDataContainer : OperationContainer
    {
        /// <summary>
        /// Serialise is used when this class is returned with a WCF(Web Service) 
        /// </summary>
        public BinaryDataContainer()
        {
        }

        /// <summary>
        /// Gets or Sets BinaryData
        /// </summary>
        public byte[] BinaryData
        {
            // The array is handed out and stored by reference; callers that change it afterwards
            // change the container's content.
            get { return _BinaryData; }
            set { _BinaryData = value; }
        }

        private byte[] _BinaryData;
    }
}
