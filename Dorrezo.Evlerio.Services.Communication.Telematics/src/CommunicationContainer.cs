/*
 * Serializable holder that pairs a Communication object with an integer error status, both exposed
 * as plain get/set properties over private fields with no validation.
 */
using System;
using Dorrezo.Evlerio.Services.Common;
using Dorrezo.Common;

namespace Dorrezo.Evlerio.Services.Communication.Telematics
{
    [Serializable]
    public class CommunicationContainer
    {
        private int _ErrorStatus;
        private Dorrezo.Evlerio.Services.Communications.Communication _Communication;

        // Gets or Sets ErrorStatus
        public int ErrorStatus
        {
            get { return _ErrorStatus; }
            set { _ErrorStatus = value; }
        }

        // Gets or Sets Communication
        public Dorrezo.Evlerio.Services.Communications.Communication Communication
        {
            get { return _Communication; }
            set { _Communication = value; }
        }

        #region Contructors

        public CommunicationContainer()
        {
            // Zero is also the int default, so a new container starts with status zero and a null
            // Communication.
            ErrorStatus = 0;
        }

        #endregion
    }
}
