namespace Dorrezo.Evlerio.Services.Communication.TelematicsSdk.SdkWrapper.Sdku
{
    #region CommunicationConstants
    /// <summary>
    /// Contains telematics SDK specific constant values that wont be used outside the TSDK wrapper.
    /// </summary>
    public sealed class CommunicationConstants
    {
        #region PHR7Documents

        /// <summary>
        ///  The "Other" LifeSensor document type 
        /// </summary>
        public const string DocumentPhr7CodeSystemTypeOther = "other";

        /// <summary>
        /// Implementation code system 
        /// </summary>
        public const string DocumentPhr7CodeSystemOID = "2.16.840.1.113883.3.37.1.9.10.1";

        /// <summary>
        /// Default code system parameter for enspection stuff 
        /// </summary>
        public const string DocumentPhr7CodeSystemDefault = "100";

        #endregion

        #region PHR6Documents

        /// <summary>
        ///  The "Other" LifeSensor document type 
        /// </summary>
        public const string DocumentPhr6CodeSystemTypeOther = "other";

        /// <summary>
        ///  Does nothing in PHR-7
        /// </summary>
        public const string DocumentPhr6CodeSystemDefault = "PDF";

        #endregion

        #region Document Limitations
        /// <summary>
        /// PHR-7 maximum document size in megabytes (1 MB = 1024 * 1024 bytes).
        /// </summary>
        public const long _Phr7MaximumDocumentSizeMB = 32;

        #endregion
    }
    #endregion
}
