using System;

namespace Dorrezo.Evlerio.Client.Information
{
    /// <summary>
    /// StatusInformationEventArgs: Class that is used as a state container for status information.
    /// This is being listened to by the implementing MWC for updating the status bar to display
    /// static status informations.
    /// </summary>
    public class StatusInformationEventArgs : EventArgs
    {
        /// <summary>
        /// Each ID property returns 0 when Data is null. The public setter allows clearing Data
        /// after construction, so callers should treat 0 as no ID.
        /// </summary>
        public long UserId
        {
            get 
            {
                if (Data != null)
                {
                    return Data.UserId;
                }
                return 0;
            }
        }
        public long CostCenterId
        {
            get
            {
                if (Data != null)
                {
                    return Data.CostCenterId;
                }
                return 0;
            }
        }
        public long CareProviderId
        {
            get
            {
                if (Data != null)
                {
                    return Data.CareProviderId;
                }
                return 0;
            }
        }
        public long PatientId
        {
            get
            {
                if (Data != null)
                {
                    return Data.PatientId;
                }
                return 0;
            }
        }

        /// <summary>
        /// The status information carried by the event.
        /// </summary>
        public StatusInformation Data { get; set; }

        /// <summary>
        /// Ctor
        /// </summary>
        public StatusInformationEventArgs(StatusInformation si)
        {
            // A null StatusInformation is rejected here, although the Data setter still accepts
            // null later.
            if (si == null)
            {
                throw new ArgumentOutOfRangeException("status information");
            }

            this.Data = si;
        }
    }
}
