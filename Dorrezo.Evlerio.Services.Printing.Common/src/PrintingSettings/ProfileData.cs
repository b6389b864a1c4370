using System;

namespace Dorrezo.Evlerio.Services.Printing.Common.PrintingSettings
{
    [Serializable]
    public class ProfileData
    {
        public ProfileData()
        { }

        /// <summary>
        /// Gets or sets the cost center id.
        /// </summary>
        /// <value>The cost center id.</value>
        public long CostCenterId { get; set; }

        /// <summary>
        /// Gets or sets the name of the client.
        /// </summary>
        /// <value>The name of the client.</value>
        public string ClientName { get; set; }

        /// <summary>
        /// Gets or sets the printer profiles array.
        /// </summary>
        /// <value>The printer profiles.</value>
        public PrinterProfile[] PrinterProfiles { get; set; }

        /// <summary>
        /// Gets or sets the form profiles array.
        /// </summary>
        /// <value>The form profiles.</value>
        public FormProfile[] FormProfiles { get; set; }
    }
}
