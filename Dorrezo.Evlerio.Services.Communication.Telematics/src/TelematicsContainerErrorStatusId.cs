namespace Dorrezo.Evlerio.Services.Communication.Telematics
{
    /// <summary>
    /// Values of TelematicsContainer.ErrorStatus; Ok (0) means no failure was recorded.
    /// </summary>
    public enum TelematicsContainerErrorStatusId
    {
        Ok = 0,
        TelematicsContainerNewFailed,
        FailedCommunicationBackendServiceProxy,
        FailedEhrSystemResults
    }
}
